namespace ExpenseManager.Functions.Forms
{
/// <summary>
/// Strongly typed wrapper over the embedded report layout rptPhieuInKhongDonThuoc.rpt.
/// </summary>
public class rptPhieuInKhongDonThuoc : CrystalDecisions.CrystalReports.Engine.ReportClass
{
	public override string ResourceName
	{
		get
		{
			return "rptPhieuInKhongDonThuoc.rpt";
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
			return "ExpenseManager.Functions.Forms.rptPhieuInKhongDonThuoc.rpt";
		}
		set
		{
			// do nothing
		}
	}
}
}
