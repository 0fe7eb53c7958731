/*
 * Writes the unapplied-parcels list as a SpreadsheetML workbook. It reads the commune's ChuaDangKy
 * rows and opens the file through XmlExcel. It writes two titles, then a page title and header row
 * each time Trang changes, and one numbered row per parcel. Het closes the writer, so it comes
 * last.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

namespace A
{
    partial class TaoDanhSachChuaNop
    {
        /// <summary>
        /// Writes StartupPath\&lt;MaXa&gt;\&lt;MaXa&gt;DSChuaNopDonDK.xls, the parcels whose users have not
        /// applied, from table ChuaDangKy as the screen has paged it. The users' names are shown only
        /// when bHoTen is set.
        /// </summary>
        public void TaoDSThuaBiThieu(ProgressBar prbar, string strTenXa, string strLoaiHuyenXa, string strSo, bool bHoTen)
        {
            DataTable t = XmlExcel.Bang("Select * From ChuaDangKy Where Ma_Xa = ? Order By Trang, ToBanDo, ThuaSo", GlobalDefining.strMaXa);
            StreamWriter sw = XmlExcel.Mo(XmlExcel.ThuMuc() + GlobalDefining.strMaXa + "DSChuaNopDonDK.xls", "DSChuaNopDon", 9);
            XmlExcel.Tieu(sw, 9, "DANH SÁCH CÁC THỬA ĐẤT CHƯA NỘP ĐƠN ĐĂNG KÝ");
            XmlExcel.Tieu(sw, 9, (strLoaiHuyenXa + " " + strTenXa).Trim());
            string trang = null;
            int i = 0;
            foreach (DataRow r in t.Rows)
            {
                // Ordering by Trang keeps each page's rows together, so each page gets one
                // heading. Since trang starts null, the first row always opens one.
                if (r["Trang"].ToString() != trang)
                {
                    trang = r["Trang"].ToString();
                    XmlExcel.Tieu(sw, 9, "Trang số: " + trang);
                    XmlExcel.Dong(sw, true, "STT", "Tờ bản đồ", "Thửa số", "Diện tích", "Mục đích", "Họ và tên", "Địa chỉ", "Địa danh thửa đất", "Đối tượng");
                }
                // i runs across pages, so numbering continues rather than restarting on each page.
                i++;
                XmlExcel.Dong(sw, false, i, r["ToBanDo"], r["ThuaSo"], r["DienTich"], r["MDSuDung"], bHoTen ? r["Ho"] + " " + r["Ten"] : "",
                    r["DiaDanh"], r["DiaDanhDat"], r["DTSuDung"]);
                if (prbar.Value < prbar.Maximum) prbar.PerformStep();
            }
            XmlExcel.Het(sw);
        }
    }
}
