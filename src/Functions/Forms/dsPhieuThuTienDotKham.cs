/*
 * Collects the tables behind a payment receipt and the paid-receipt list in one DataSet. Column
 * names and types come from ReportTable, and the field instances are the ones registered in
 * Tables, so rows added through a field are the rows in the set.
 */
using System.Data;

namespace ExpenseManager.Functions.Forms
{
    /// <summary>
    /// Data of the payment receipt (rptPhieuThu) and of the list of paid receipts
    /// (rptDanhSachDaThanhToan).
    /// </summary>
    public class dsPhieuThuTienDotKham : DataSet
    {
        public readonly PhieuThuTienDotKhamTable tbPhieuThuTienDotKham = new PhieuThuTienDotKhamTable();
        public readonly ThongTinThanhToanTable tbThongTinThanhToan = new ThongTinThanhToanTable();
        public readonly InDanhSachDaThanhToanTable tbInDanhSachDaThanhToan = new InDanhSachDaThanhToanTable();

        public dsPhieuThuTienDotKham()
        {
            DataSetName = "dsPhieuThuTienDotKham";
            Tables.AddRange(new DataTable[] { tbPhieuThuTienDotKham, tbThongTinThanhToan, tbInDanhSachDaThanhToan });
        }

        public class PhieuThuTienDotKhamTable : ReportTable
        {
            /// <summary>
            /// Logo is the tenth of twenty-seven columns here, so the tenth value passed to
            /// AddtbPhieuThuTienDotKhamRow must be a byte array; every other column holds text.
            /// </summary>
            public PhieuThuTienDotKhamTable() : base("tbPhieuThuTienDotKham", "Ngay", "Thang", "Nam", "TenBenhNhan", "DiaChi", "DienThoai",
                "NguoiThu", "SoTien", "ConNo", "Logo", "DiaChiPhongKham", "DienThoaiPhongKham", "Fax", "Email", "WebSite", "SoPhieuThu",
                "NgaySinh", "GioiTinh", "CMND", "DiDong", "EmailBenhNhan", "TenPhongKham", "SoBaoHiem", "NoiDangKyBaoHiem",
                "NgaySinhNgay", "NgaySinhThang", "NgaySinhNam") { }

            public DataRow AddtbPhieuThuTienDotKhamRow(params object[] values) { return Rows.Add(values); }
        }

        public class ThongTinThanhToanTable : ReportTable
        {
            public ThongTinThanhToanTable() : base("tbThongTinThanhToan", "TongNoTruocThanhToan", "TienGiamGia", "TongThanhToan",
                "TongNoSauThanhToan", "GhiChu") { }

            public DataRow AddtbThongTinThanhToanRow(params object[] values) { return Rows.Add(values); }
        }

        public class InDanhSachDaThanhToanTable : ReportTable
        {
            public InDanhSachDaThanhToanTable() : base("tbInDanhSachDaThanhToan", "SoPhieuThu", "NgayThu", "GiamGia", "ThanhToan", "GhiChu",
                "TongGiamGia", "TongThanhToan") { }

            /// <summary>
            /// Amounts such as ThanhToan and TongThanhToan are string columns, so numbers passed
            /// here are stored as text, and the totals are repeated on every row rather than kept
            /// in a separate row.
            /// </summary>
            public DataRow AddtbInDanhSachDaThanhToanRow(params object[] values) { return Rows.Add(values); }
        }
    }
}
