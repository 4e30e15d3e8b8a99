/*
 * Supplies the Crystal Reports caching layer with a new CrystalReport1 document on each request,
 * along with fixed cache settings. Every property returns a constant, and every setter discards
 * its value, so caching stays on, logon info is never shared, and the timeout is always the
 * library default.
 */
namespace TorveLix.Report {
    using System.Drawing;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    
    
    [ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
    public class CachedCrystalReport1 : Component, ICachedReport {
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual ReportDocument CreateReport() {
            CrystalReport1 report = new CrystalReport1();
            // Gives the new report this component's Site, so it runs in the same container
            // context.
            report.Site = this.Site;
            return report;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // A null key adds nothing custom to the cache key.
            string key = null;
            return key;
        }
    }
}
