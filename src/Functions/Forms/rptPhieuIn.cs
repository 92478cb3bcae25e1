/*
 * Wraps a compiled Crystal report layout as a typed class and offers a cacheable factory for it.
 * rptPhieuIn names its embedded .rpt resource and exposes its sections by position, while
 * CachedrptPhieuIn creates a fresh rptPhieuIn each time the report engine asks for one.
 */
namespace ExpenseManager.Functions.Forms
{
using System;
using System.ComponentModel;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
public class rptPhieuIn : CrystalDecisions.CrystalReports.Engine.ReportClass
{
	
	public  rptPhieuIn()
	{
	}
	
	/// <summary>
	/// The name is fixed; the setter ignores any value assigned to it.
	/// </summary>
	public override string ResourceName
	{
		get
		{
			return "rptPhieuIn.rpt";
		}
		set
		{
			// do nothing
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
            // do nothing
		}
	}

	public override string FullResourceName
	{
		get
		{
				// Combines the namespace with the report file name to identify the embedded
				// layout.
				return "ExpenseManager.Functions.Forms.rptPhieuIn.rpt";
		}
		set
		{
            // do nothing
		}
	}
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public CrystalDecisions.CrystalReports.Engine.Section Section1
	{
		get
		{
			// The section accessors index ReportDefinition.Sections from 0 to 5, so the layout
			// must have at least six sections.
			return this.ReportDefinition.Sections[0];
		}
	}
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public CrystalDecisions.CrystalReports.Engine.Section Section2
	{
		get
		{
			return this.ReportDefinition.Sections[1];
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section3
	{
		get
		{
			return this.ReportDefinition.Sections[2];
		}
	}
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public CrystalDecisions.CrystalReports.Engine.Section Section4
	{
		get
		{
			return this.ReportDefinition.Sections[3];
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
	{
		get
		{
			return this.ReportDefinition.Sections[4];
		}
	}
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public CrystalDecisions.CrystalReports.Engine.Section Section5
	{
		get
		{
			return this.ReportDefinition.Sections[5];
		}
	}
}


/// <summary>
/// Tells the caching report source that this report may be cached, uses no shared database logon
/// and expires after the library's default timeout; all setters ignore assignments.
/// </summary>
[global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public class CachedrptPhieuIn : Component, ICachedReport
{
	public CachedrptPhieuIn()
	{
	}
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public virtual bool IsCacheable
	{
		get
		{
			return true;
		}
		set
		{
			// Do nothing
		}
	}
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public virtual bool ShareDBLogonInfo
	{
		get
		{
			return false;
		}
		set
		{
			// Do nothing
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual TimeSpan CacheTimeOut
	{
		get
		{
			return CachedReportConstants.DEFAULT_TIMEOUT;
		}
		set
		{
			// Do nothing
		}
	}
	
	public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
	{		
	    rptPhieuIn rpt = new rptPhieuIn();
		
		// Copies this component's Site onto each new report.
		rpt.Site = this.Site;
		
		return rpt;
	}
	
    /// <summary>
    /// Always returns null, supplying no custom cache key.
    /// </summary>
    public virtual string GetCustomizedCacheKey(RequestContext request)
	{
	    string key = null;
		
        return key;
	}
	
}
}
