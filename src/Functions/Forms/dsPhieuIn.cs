/*
 * Holds the five tables behind a treatment slip in one DataSet. Each nested class fixes its column
 * names and order through ReportTable, and each field creates a fresh table that the constructor
 * registers, so every dsPhieuIn owns its own tables and callers fill them by position.
 */
using System.Data;

namespace ExpenseManager.Functions.Forms
{
    /// <summary>
    /// Data of the treatment slip (rptPhieuIn, rptPhieuInKhongDonThuoc), filled by frmPhieuIn.
    /// </summary>
    public class dsPhieuIn : DataSet
    {
        public readonly PhieuInTable tbPhieuIn = new PhieuInTable();
        public readonly DotKhamTable tbDotKham = new DotKhamTable();
        public readonly ThuThuatTable tbThuThuat = new ThuThuatTable();
        public readonly DonThuocTable tbDonThuoc = new DonThuocTable();
        public readonly LichHenKhamLaiTable tbLichHenKhamLai = new LichHenKhamLaiTable();

        public dsPhieuIn()
        {
            DataSetName = "dsPhieuIn";
            // Field initializers run before this body, so the tables already exist here; AddRange
            // keeps this order in Tables, giving tbPhieuIn index 0.
            Tables.AddRange(new DataTable[] { tbPhieuIn, tbDotKham, tbThuThuat, tbDonThuoc, tbLichHenKhamLai });
        }

        public class PhieuInTable : ReportTable
        {
            /// <summary>
            /// Logo comes first, so the first value passed to AddtbPhieuInRow must be a byte array;
            /// the other sixteen columns hold text.
            /// </summary>
            public PhieuInTable() : base("tbPhieuIn", "Logo", "TenPhongKham", "DiaChiPhongKham", "DienThoaiPhongKham", "Fax", "Email",
                "WebSite", "TenBenhNhan", "DiaChi", "DienThoai", "DiDong", "Tuoi", "GioiTinh", "MaBenhNhan", "Ngay", "Thang", "Nam") { }

            /// <summary>
            /// Values fill columns by position in the constructor's order; fewer values leave
            /// trailing columns at their default, and more than seventeen make Rows.Add throw.
            /// </summary>
            public DataRow AddtbPhieuInRow(params object[] values) { return Rows.Add(values); }
        }

        public class DotKhamTable : ReportTable
        {
            public DotKhamTable() : base("tbDotKham", "NgayKham", "DotKham", "GhiChu") { }

            public DataRow AddtbDotKhamRow(params object[] values) { return Rows.Add(values); }
        }

        public class ThuThuatTable : ReportTable
        {
            public ThuThuatTable() : base("tbThuThuat", "NgayThucHien", "TenThuThuat", "BacSi", "ThanhTien", "TongThanhTien", "TongBHYT",
                "TongKhongBHYT", "DonGia", "ThanhTienKhongBHYT", "ChietKhau", "SoLuong", "GhiChu") { }

            public DataRow AddtbThuThuatRow(params object[] values) { return Rows.Add(values); }
        }

        public class DonThuocTable : ReportTable
        {
            public DonThuocTable() : base("tbDonThuoc", "STT", "TenThuoc", "SoLuong", "DonVi", "CachDung", "GhiChu") { }

            /// <summary>
            /// With six columns, a call such as AddtbDonThuocRow("1", name) fills only STT and
            /// TenThuoc.
            /// </summary>
            public DataRow AddtbDonThuocRow(params object[] values) { return Rows.Add(values); }
        }

        public class LichHenKhamLaiTable : ReportTable
        {
            public LichHenKhamLaiTable() : base("tbLichHenKhamLai", "NgayHen", "NoiDung", "GioHen", "TieuDe", "NhanGio", "BacSi", "DienThoai") { }

            public DataRow AddtbLichHenKhamLaiRow(params object[] values) { return Rows.Add(values); }
        }
    }
}
