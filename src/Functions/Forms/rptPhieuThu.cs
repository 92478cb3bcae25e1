namespace ExpenseManager.Functions.Forms
{
/// <summary>
/// Strongly typed wrapper over the embedded report layout rptPhieuThu.rpt.
/// </summary>
public class rptPhieuThu : CrystalDecisions.CrystalReports.Engine.ReportClass
{
	public override string ResourceName
	{
		get
		{
			return "rptPhieuThu.rpt";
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
			return "ExpenseManager.Functions.Forms.rptPhieuThu.rpt";
		}
		set
		{
			// do nothing
		}
	}
}
}
