namespace ExpenseManager.Functions.Forms
{
/// <summary>
/// Strongly typed wrapper over the embedded report layout rptDanhSachDaThanhToan.rpt.
/// </summary>
public class rptDanhSachDaThanhToan : CrystalDecisions.CrystalReports.Engine.ReportClass
{
	public override string ResourceName
	{
		get
		{
			return "rptDanhSachDaThanhToan.rpt";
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
			return "ExpenseManager.Functions.Forms.rptDanhSachDaThanhToan.rpt";
		}
		set
		{
			// do nothing
		}
	}
}
}
