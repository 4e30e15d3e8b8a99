// Stand-in for the Crystal Reports viewer control (CrystalDecisions.Windows.Forms), which can't be had here.
// Only the members src/ calls. It shows the report it is handed as it is: the compname and caption formula values
// above a read-only grid of the report's rows (rep01, rep02 ...; photos shown as images).
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly Label lbCompName = new Label();
        private readonly Label lbCaption = new Label();
        private readonly DataGridView gvReport = new DataGridView();
        private object reportSource;

        public CrystalReportViewer()
        {
            lbCompName.Dock = DockStyle.Top;
            lbCompName.Height = 24;
            lbCompName.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
            lbCompName.TextAlign = ContentAlignment.MiddleCenter;
            lbCaption.Dock = DockStyle.Top;
            lbCaption.Height = 22;
            lbCaption.TextAlign = ContentAlignment.MiddleCenter;
            gvReport.Dock = DockStyle.Fill;
            gvReport.ReadOnly = true;
            gvReport.AllowUserToAddRows = false;
            gvReport.AllowUserToDeleteRows = false;
            gvReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            gvReport.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            gvReport.DataBindingComplete += delegate
            {
                foreach (DataGridViewColumn c in gvReport.Columns)
                    if (c is DataGridViewImageColumn) ((DataGridViewImageColumn)c).ImageLayout = DataGridViewImageCellLayout.Zoom;
            };
            Controls.Add(gvReport);
            Controls.Add(lbCaption);
            Controls.Add(lbCompName);
        }

        /// <summary>
        /// These view and toolbar settings are only stored. The stub draws no toolbar, group tree
        /// or logo, so setting them changes nothing on screen, unlike the real viewer, where they
        /// show or hide those parts.
        /// </summary>
        public int ActiveViewIndex { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowCopyButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowLogo { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public int ToolPanelWidth { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; ShowReport(); }
        }

        public override void Refresh()
        {
            ShowReport();
            base.Refresh();
        }

        /// <summary>
        /// Only the compname and caption formula values and the bound table are shown. The real
        /// viewer renders the report's layout.
        /// </summary>
        private void ShowReport()
        {
            ReportDocument doc = reportSource as ReportDocument;
            lbCompName.Text = doc == null ? "" : doc.DataDefinition.FormulaFields["compname"].Value;
            lbCaption.Text = doc == null ? "" : doc.DataDefinition.FormulaFields["caption"].Value;
            gvReport.DataSource = doc == null ? null : doc.Data;
        }
    }
}
