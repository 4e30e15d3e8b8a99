// Stand-in for the report classes Crystal generates from Report1.rpt and CrystalReport1.rpt (absent), which
// src/report/CachedReport1.cs and CachedCrystalReport1.cs create: plain reports under those names.
using CrystalDecisions.CrystalReports.Engine;

namespace TorveLix.Report
{
    public class Report1 : ReportDocument
    {
        public Report1()
        {
            Load("Report1.rpt");
        }
    }

    public class CrystalReport1 : ReportDocument
    {
        public CrystalReport1()
        {
            Load("CrystalReport1.rpt");
        }
    }
}
