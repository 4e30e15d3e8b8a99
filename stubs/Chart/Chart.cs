// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's assembly of that name is a non-working stub:
// Series.Add, ChartAreas.Add and SaveImage throw NotImplementedException). Only the members src/ calls: a doughnut
// chart with its titles and legend, drawn with System.Drawing and saved as a PNG.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Doughnut = 18 }

    public enum ChartImageFormat { Png = 1 }

    public class Chart : Control
    {
        private static readonly Color[] palette = { Color.SteelBlue, Color.OrangeRed, Color.Goldenrod, Color.SeaGreen, Color.MediumPurple, Color.Sienna, Color.HotPink };

        public ChartList<Title> Titles { get; } = new ChartList<Title>();
        public ChartList<Series> Series { get; } = new ChartList<Series>();
        public ChartList<Legend> Legends { get; } = new ChartList<Legend>();
        public ChartList<ChartArea> ChartAreas { get; } = new ChartList<ChartArea>();

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Width, Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    Draw(g);
                }
                // Always writes PNG, whatever format asks for, while the library's SaveImage
                // writes the format requested.
                bmp.Save(imageFileName, ImageFormat.Png);
            }
        }

        private void Draw(Graphics g)
        {
            g.Clear(Color.White);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float top = 4;
            foreach (Title t in Titles)
            {
                SizeF sz = g.MeasureString(t.Text, Font, Width);
                g.DrawString(t.Text, Font, Brushes.Black, new RectangleF(0, top, Width, sz.Height), new StringFormat { Alignment = StringAlignment.Center });
                top += sz.Height + 2;
            }
            List<DataPoint> points = Series.Count > 0 ? Series[0].Points : new List<DataPoint>();
            float legend = Legends.Count > 0 && Legends[0].Enabled ? points.Count * (Font.Height + 2) + 4 : 0;
            float d = Math.Max(10, Math.Min(Width - 8, Height - top - legend - 4));
            RectangleF pie = new RectangleF((Width - d) / 2, top, d, d);
            double sum = 0;
            foreach (DataPoint p in points) sum += p.YValue;
            float start = -90;
            for (int i = 0; i < points.Count && sum > 0; i++)
            {
                float sweep = (float)(points[i].YValue * 360 / sum);
                using (SolidBrush b = new SolidBrush(palette[i % palette.Length])) g.FillPie(b, pie.X, pie.Y, pie.Width, pie.Height, start, sweep);
                start += sweep;
            }
            g.DrawEllipse(Pens.Gray, pie);
            if (Series.Count > 0 && Series[0].ChartType == SeriesChartType.Doughnut)
            {
                RectangleF hole = RectangleF.Inflate(pie, -d / 4, -d / 4);
                g.FillEllipse(Brushes.White, hole);
                g.DrawEllipse(Pens.Gray, hole);
            }
            if (legend == 0) return;
            float y = pie.Bottom + 4;
            for (int i = 0; i < points.Count; i++, y += Font.Height + 2)
            {
                using (SolidBrush b = new SolidBrush(palette[i % palette.Length])) g.FillRectangle(b, 8, y + 2, Font.Height - 4, Font.Height - 4);
                g.DrawString(points[i].AxisLabel, Font, Brushes.Black, 8 + Font.Height, y);
            }
        }
    }

    // The chart's named collections (Titles, Series, Legends, ChartAreas): Add(name) makes and appends an element.
    public class ChartList<T> : List<T> where T : ChartElement, new()
    {
        public T Add(string name)
        {
            T e = new T { Name = name };
            Add(e);
            return e;
        }
    }

    public class ChartElement
    {
        public string Name { get; set; }
    }

    public class Title : ChartElement
    {
        public string Text { get; set; } = "";
    }

    public class Legend : ChartElement
    {
        public bool Enabled { get; set; } = true;
    }

    public class ChartArea : ChartElement
    {
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
    }

    public class ChartArea3DStyle
    {
        /// <summary>
        /// Stored but never read by Draw, so the chart is always drawn flat, unlike the library,
        /// which draws the area in 3D when this is set.
        /// </summary>
        public bool Enable3D { get; set; }
    }

    public class Series : ChartElement
    {
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        public string AxisLabel { get; set; }
        public double YValue { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        // One point per x value, labelled with it, its value the matching item of the first y sequence.
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            // Only the first y sequence is read; the library keeps every sequence as further y
            // values of each point.
            IEnumerator y = yValues[0].GetEnumerator();
            foreach (object x in xValue)
            {
                y.MoveNext();
                Add(new DataPoint { AxisLabel = Convert.ToString(x), YValue = Convert.ToDouble(y.Current) });
            }
        }
    }
}
