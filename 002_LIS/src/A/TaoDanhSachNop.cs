using System.Data;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

namespace A
{
    /// <summary>Writes the list of applications handed in (danh sách nộp đơn đăng ký).</summary>
    class TaoDanhSachNop
    {
        /// <summary>
        /// Writes StartupPath\&lt;MaXa&gt;\&lt;MaXa&gt;DSNopDonDK.xls from table DaDangKy as the screen has
        /// numbered it: residents (GDC) by locality, then the other users, each by page and order.
        /// strLoaiDon "0"/"1"/"2" keeps that kind of application, "3" keeps all.
        /// </summary>
        public void fTaoDanhSachNopPhong(ProgressBar prbar, string strUBBang, string strThanhPhoBang, string strThanhPhoBang_Drop, string strLoaiDon)
        {
            string sql = " Order By DTSuDung <> 'GDC', DiaDanh, Trang, ThuTu";
            DataTable t = strLoaiDon == "3" ? XmlExcel.Bang("Select * From DaDangKy Where Ma_Xa = ?" + sql, GlobalDefining.strMaXa)
                : XmlExcel.Bang("Select * From DaDangKy Where Ma_Xa = ? and LoaiDon = ?" + sql, GlobalDefining.strMaXa, int.Parse(strLoaiDon));
            StreamWriter sw = XmlExcel.Mo(XmlExcel.ThuMuc() + GlobalDefining.strMaXa + "DSNopDonDK.xls", "DSNopDon", 11);
            XmlExcel.Tieu(sw, 11, strUBBang.ToUpper() + " - " + strThanhPhoBang);
            XmlExcel.Tieu(sw, 11, "DANH SÁCH NỘP ĐƠN ĐĂNG KÝ CẤP GIẤY CHỨNG NHẬN");
            string nhom = null;
            foreach (DataRow r in t.Rows)
            {
                string dd = r["DTSuDung"].ToString() == "GDC" ? r["DiaDanh"].ToString() : "Các tổ chức";
                string trang = dd + " - Trang số: " + r["Trang"];
                if (trang != nhom)
                {
                    XmlExcel.Tieu(sw, 11, trang);
                    XmlExcel.Dong(sw, true, "TT", "Họ và tên", "Địa chỉ", "Tờ bản đồ", "Thửa số", "Diện tích", "Đất ở", "Mục đích", "Nguồn gốc", "Loại đơn", "Ghi chú");
                    nhom = trang;
                }
                string ten = r["TENTC"].ToString().Trim() != "" ? r["TENTC"].ToString() : r["Ho"] + " " + r["Ten"];
                XmlExcel.Dong(sw, false, r["ThuTu"], ten, r["DiaChi"], r["ToBanDo"], r["ThuaSo"], r["DienTich"], r["DienTichTho"], r["MDSuDung"], r["NguonGoc"], r["LoaiDon"], "");
                if (prbar.Value < prbar.Maximum) prbar.PerformStep();
            }
            XmlExcel.Het(sw);
        }
    }
}
