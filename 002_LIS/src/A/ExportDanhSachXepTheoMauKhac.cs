/*
 * Reads the commune's parcels that are flagged DN and not eligible into one table, with their
 * owner, the owner's kind and the page and order already stored. It then writes the table in
 * blocks, each with a heading and a column row, followed by the totals and the signer. Rows are
 * ordered by whether the kind is GDC, then by locality, page and order.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

namespace A
{
    /// <summary>Writes the list of parcels not eligible for a certificate, by the owners' locality.</summary>
    class ExportDanhSachXepTheoMauKhac
    {
        /// <summary>
        /// Writes StartupPath\&lt;MaXa&gt;\&lt;MaXa&gt;DSChuaDuDkCapGiay.xls from the page and order the screen
        /// wrote into ThuaDat (TrangCDDKCG, ThuTuDSCDDKCG), then the totals of TrangCuoiDSCDDKCG and
        /// the signature block.
        /// </summary>
        public void ExportDanhSachXep1(ProgressBar prbar, string strTenDonVi, string strTenKhuVuc, string strGiamDoc)
        {
            // Abs treats a yes/no field stored as -1 the same as one stored as 1.
            DataTable t = XmlExcel.Bang("Select Ho_CSD & ' ' & Ten_CSD As HoTen, TENTC, Dia_DanhO, Dia_Chi, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, NguonGocTat, VietTat, TrangCDDKCG, ThuTuDSCDDKCG"
                + " From ChuSD a, ThuaDat b, DTSD c Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and c.Ma_DTSD = a.Ma_DTSD and Abs(DN) = 1 and Abs(DuDieuKienCapGiay) = 0 and b.Ma_Xa = ?"
                + " Order By VietTat <> 'GDC', Dia_DanhO, TrangCDDKCG, ThuTuDSCDDKCG", GlobalDefining.strMaXa);
            StreamWriter sw = XmlExcel.Mo(XmlExcel.ThuMuc() + GlobalDefining.strMaXa + "DSChuaDuDkCapGiay.xls", "DSChuaDuDKCapGiay", 9);
            XmlExcel.Tieu(sw, 9, strTenKhuVuc.ToUpper() + " - " + strTenDonVi.ToUpper());
            XmlExcel.Tieu(sw, 9, "DANH SÁCH CÁC TRƯỜNG HỢP CHƯA ĐỦ ĐIỀU KIỆN CẤP GIẤY CHỨNG NHẬN");
            string nhom = null;
            foreach (DataRow r in t.Rows)
            {
                // Owners of kind GDC are grouped by their locality and all others under "Các tổ
                // chức": a GDC owner of "Thôn 1" on page 3 gives "Thôn 1 - Trang số: 3".
                string trang = (r["VietTat"].ToString() == "GDC" ? r["Dia_DanhO"].ToString() : "Các tổ chức") + " - Trang số: " + r["TrangCDDKCG"];
                // A block starts whenever the heading differs from the previous row's; nhom starts
                // as null, so the first row always opens one.
                if (trang != nhom)
                {
                    XmlExcel.Tieu(sw, 9, trang);
                    XmlExcel.Dong(sw, true, "STT", "Tên chủ sử dụng", "Địa chỉ", "Tờ bản đồ", "Thửa số", "Diện tích", "Mục đích", "Nguồn gốc", "Lý do");
                    nhom = trang;
                }
                XmlExcel.Dong(sw, false, r["ThuTuDSCDDKCG"], r["TENTC"].ToString().Trim() != "" ? r["TENTC"] : r["HoTen"], r["Dia_Chi"],
                    r["SH_BD"], r["Ma_Thua"], r["Dien_Tich"], r["Ma_MDSD"], r["NguonGocTat"], "");
                if (prbar.Value < prbar.Maximum) prbar.PerformStep();
            }
            XmlExcel.Tieu(sw, 9, "TỔNG HỢP");
            XmlExcel.Dong(sw, true, "Địa danh", "Số chủ", "Số thửa", "Diện tích");
            // The totals come from TrangCuoiDSCDDKCG for this commune, one row per locality.
            foreach (DataRow r in XmlExcel.Bang("Select * From TrangCuoiDSCDDKCG Where Ma_Xa = ? Order By Dia_DanhO", GlobalDefining.strMaXa).Rows)
                XmlExcel.Dong(sw, false, r["Dia_DanhO"], r["SoChu"], r["SoThua"], r["DienTich"]);
            XmlExcel.Tieu(sw, 9, strGiamDoc);
            XmlExcel.Het(sw);
        }
    }
}
