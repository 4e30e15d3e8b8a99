// Stand-in for Emgu CV 2.x (the OpenCV wrapper; no registry serves the 2.x line). Only the members src/ calls.
// The image work is real, on System.Drawing: load, grey conversion, histogram equalisation, region of interest, save.
// Face detection is a plain stand-in (no served package detects faces here, and the Haar cascade files are absent and
// not read): it finds one face, the centred square half as wide as the image's shorter side, so the cropping code runs.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    public class Image<TColor, TDepth>
    {
        private Bitmap bmp;

        // Files are read and written through System.IO (not GDI+'s own file calls), so the program's Windows paths
        // are mapped under Mono (MONO_IOMAP) as its other file calls are.
        public Image(string fileName)
        {
            using (MemoryStream m = new MemoryStream(File.ReadAllBytes(fileName)))
            using (Bitmap file = new Bitmap(m))
            {
                bmp = new Bitmap(file);
            }
        }

        private Image(Bitmap b)
        {
            bmp = b;
        }

        public int Width { get { return ROI.IsEmpty ? bmp.Width : ROI.Width; } }

        public int Height { get { return ROI.IsEmpty ? bmp.Height : ROI.Height; } }

        // Operations after this see only this rectangle; Rectangle.Empty is the whole image again.
        public Rectangle ROI { get; set; }

        public Image<TOtherColor, TOtherDepth> Convert<TOtherColor, TOtherDepth>()
        {
            Bitmap b = new Bitmap(bmp);
            if (typeof(TOtherColor) == typeof(Gray))
            {
                Map(b, (r, g, bl) => (int)(0.299 * r + 0.587 * g + 0.114 * bl));
            }
            return new Image<TOtherColor, TOtherDepth>(b);
        }

        // Spreads the grey levels over 0..255 by their cumulative histogram.
        public void _EqualizeHist()
        {
            int[] hist = new int[256];
            Map(bmp, (r, g, b) => { hist[r]++; return r; });
            int[] lut = new int[256];
            int sum = 0, total = hist.Sum(), first = hist.First(h => h > 0);
            for (int i = 0; i < 256; i++)
            {
                sum += hist[i];
                lut[i] = total == first ? i : (int)Math.Round(255.0 * (sum - first) / (total - first));
            }
            Map(bmp, (r, g, b) => Math.Max(0, lut[r]));
        }

        public MCvAvgComp[][] DetectHaarCascade(HaarCascade haarObj)
        {
            return DetectHaarCascade(haarObj, 1.1, 3, HAAR_DETECTION_TYPE.DO_CANNY_PRUNING, Size.Empty);
        }

        // One array of faces for each channel of the image.
        public MCvAvgComp[][] DetectHaarCascade(HaarCascade haarObj, double scaleFactor, int minNeighbors, HAAR_DETECTION_TYPE flag, Size minSize)
        {
            int side = Math.Min(Width, Height) / 2;
            MCvAvgComp[] faces = side < minSize.Width || side < minSize.Height || side == 0 ? new MCvAvgComp[0]
                : new[] { new MCvAvgComp { rect = new Rectangle((Width - side) / 2, (Height - side) / 2, side, side), neighbors = minNeighbors } };
            return new[] { faces };
        }

        public void Save(string fileName)
        {
            using (Bitmap b = ROI.IsEmpty ? new Bitmap(bmp) : bmp.Clone(ROI, bmp.PixelFormat))
            using (FileStream f = File.Create(fileName))
            {
                string ext = Path.GetExtension(fileName).ToLowerInvariant();
                b.Save(f, ext == ".png" ? ImageFormat.Png : ext == ".bmp" ? ImageFormat.Bmp : ImageFormat.Jpeg);
            }
        }

        // Sets each pixel of the region of interest to the grey level f(r, g, b) returns.
        private void Map(Bitmap b, Func<int, int, int, int> f)
        {
            Rectangle area = ROI.IsEmpty ? new Rectangle(0, 0, b.Width, b.Height) : ROI;
            BitmapData d = b.LockBits(area, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            int[] px = new int[d.Stride / 4 * area.Height];
            Marshal.Copy(d.Scan0, px, 0, px.Length);
            for (int i = 0; i < px.Length; i++)
            {
                int v = Math.Min(255, f((px[i] >> 16) & 255, (px[i] >> 8) & 255, px[i] & 255));
                px[i] = (px[i] & unchecked((int)0xFF000000)) | (v << 16) | (v << 8) | v;
            }
            Marshal.Copy(px, 0, d.Scan0, px.Length);
            b.UnlockBits(d);
        }
    }

    // A Haar cascade; the file is not read (see the top of this file).
    public class HaarCascade
    {
        public HaarCascade(string fileName)
        {
        }
    }

    // A camera capture; only declared by src/, never opened.
    public class Capture
    {
    }
}

namespace Emgu.CV.Structure
{
    public struct Bgr
    {
    }

    public struct Gray
    {
    }

    public struct MCvAvgComp
    {
        public Rectangle rect;
        public int neighbors;
    }
}

namespace Emgu.CV.CvEnum
{
    public enum HAAR_DETECTION_TYPE
    {
        DO_CANNY_PRUNING = 1
    }
}
