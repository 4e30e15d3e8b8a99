// Stand-in for the Crystal Reports runtime (CrystalDecisions.CrystalReports.Engine), a report renderer that can't be had here.
// Only the members src/ calls. The .rpt layouts are not needed: a report is the table handed to SetDataSource plus
// its formula values (compname, caption); the viewer shows them in a grid, and printing writes them to a text file
// in the "TorveLix printer" folder under the temp folder, where a person can read what would have been printed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        public static readonly string PrinterFolder = Path.Combine(Path.GetTempPath(), "TorveLix printer");

        private readonly DataDefinition dataDefinition = new DataDefinition();
        internal string ReportName = "";
        internal DataTable Data;

        public DataDefinition DataDefinition { get { return dataDefinition; } }

        public virtual void Load(string filename)
        {
            ReportName = Path.GetFileNameWithoutExtension(filename.Replace('\\', '/'));
        }

        public virtual void SetDataSource(DataTable dataTable)
        {
            Data = dataTable;
        }

        public virtual void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            Directory.CreateDirectory(PrinterFolder);
            string file = Path.Combine(PrinterFolder, ReportName + " " + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt");
            StringBuilder sb = new StringBuilder();
            for (int copy = 0; copy < Math.Max(1, nCopies); copy++)
            {
                sb.AppendLine(dataDefinition.FormulaFields["compname"].Value);
                sb.AppendLine(dataDefinition.FormulaFields["caption"].Value);
                if (Data == null) continue;
                List<string> cells = new List<string>();
                foreach (DataColumn c in Data.Columns) cells.Add(c.ColumnName);
                sb.AppendLine(string.Join("\t", cells));
                foreach (DataRow r in Data.Rows)
                {
                    cells.Clear();
                    foreach (object v in r.ItemArray) cells.Add(v is byte[] ? "[image]" : Convert.ToString(v));
                    sb.AppendLine(string.Join("\t", cells));
                }
            }
            File.WriteAllText(file, sb.ToString(), Encoding.UTF8);
        }

        public virtual void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool reformatReportPageSettings)
        {
            PrintToPrinter(printerSettings.Copies, printerSettings.Collate, printerSettings.FromPage, printerSettings.ToPage);
        }
    }

    public class DataDefinition
    {
        private readonly FormulaFieldDefinitions formulaFields = new FormulaFieldDefinitions();

        public FormulaFieldDefinitions FormulaFields { get { return formulaFields; } }
    }

    public class FormulaFieldDefinitions
    {
        private readonly Dictionary<string, FormulaFieldDefinition> fields = new Dictionary<string, FormulaFieldDefinition>(StringComparer.OrdinalIgnoreCase);

        // The layouts that name the fields are absent: a field is there as soon as it is asked for.
        public FormulaFieldDefinition this[string fieldName]
        {
            get
            {
                FormulaFieldDefinition f;
                if (!fields.TryGetValue(fieldName, out f)) fields[fieldName] = f = new FormulaFieldDefinition();
                return f;
            }
        }
    }

    public class FormulaFieldDefinition
    {
        public string Text { get; set; }

        // The value a string formula such as 'Sample Co.' gives.
        internal string Value
        {
            get
            {
                string t = (Text ?? "").Trim();
                if (t.Length >= 2 && (t[0] == '\'' || t[0] == '"') && t[t.Length - 1] == t[0])
                    return t.Substring(1, t.Length - 2).Replace(new string(t[0], 2), t[0].ToString());
                return t;
            }
        }
    }
}
