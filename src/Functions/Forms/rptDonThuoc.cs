/*
 * Binds a Crystal Reports report to the embedded rptDonThuoc.rpt resource through rptDonThuoc, and
 * exposes it to report caching through the CachedrptDonThuoc component.
 * CachedrptDonThuoc.CreateReport builds a fresh rptDonThuoc and gives it the component's Site.
 * Section1 to Section5 give typed access to the report's sections by position. Every property
 * setter here is empty, so assigned values are discarded and the getters keep returning fixed
 * values.
 */
using CrystalDecisions.Shared;
using System;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;
using System.Drawing;

namespace ExpenseManager.Functions.Forms
{
    public class rptDonThuoc : ReportClass
    {
        public rptDonThuoc()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                return "rptDonThuoc.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Namespace-qualified name used to find the embedded report resource, so it must match the
        /// manifest name the .rpt file is embedded under.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "ExpenseManager.Functions.Forms.rptDonThuoc.rpt";
            }
            set
            {
            }
        }
        

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Sections are taken by index 0 to 4 in definition order, so Section1 through
                // Section5 depend on the report keeping at least five sections in that order.
                return base.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }
    }



    /// <summary>
    /// Cache-facing wrapper: its property getters return fixed values, and it creates reports on
    /// demand instead of holding one.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptDonThuoc : Component, ICachedReport
    {
        public CachedrptDonThuoc()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Returns false, so database logon info is not shared between cached report
                // instances.
                return false;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the library's default cache lifetime; the setter cannot change it.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            // A new report instance is built on every call; copying Site lets the report use the
            // same container services as this component.
            rptDonThuoc rpt = new rptDonThuoc();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null for every request, so no request-specific cache key is produced here.
            String key = null;

            return key;
        }
    }
}
