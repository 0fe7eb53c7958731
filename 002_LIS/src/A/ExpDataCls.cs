/*
 * Each form opens its workbook through Mo, which names the file after the chosen commune's code
 * and writes a title line and a place line across 24 columns. It then writes rows through XmlExcel
 * and closes the workbook with Het. Forms 13A and 12 copy whole statistics tables, and appendix 07
 * reads ThuaDat grouped per map sheet. Appendix 15 joins parcels to their owners and starts a new
 * heading and column row whenever the sheet or page changes.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

namespace A
{
    /// <summary>
    /// Writes the statistics forms and appendices of the "other forms and appendices" screen as
    /// StartupPath\&lt;MaXa&gt;\&lt;MaXa&gt;&lt;form&gt;.xls. Forms 13A and 12 take the land statistics tables
    /// (filled by the land statistics screen), appendix 07 the totals per map sheet and appendix
    /// 15 the parcels by sheet, page and order (numbered by the screen's "general information").
    /// </summary>
    class ExpDataCls
    {
        public void taoBieu13A(ProgressBar prbar, string strTinh, string strHuyen, string strXa)
        {
            StreamWriter sw = Mo("Bieu13A", "BẢNG THỐNG KÊ DIỆN TÍCH, LOẠI ĐẤT THEO HIỆN TRẠNG (BIỂU 13A)", strTinh, strHuyen, strXa);
            XmlExcel.Ghi(sw, XmlExcel.Bang("Select * From TKDatDai"));
            XmlExcel.Het(sw);
        }

        public void taoPhuLuc12(ProgressBar prbar, string strTinh, string strHuyen, string strXa)
        {
            StreamWriter sw = Mo("PhuLuc1213A16", "BẢNG THỐNG KÊ DIỆN TÍCH TỰ NHIÊN (PHỤ LỤC 12)", strTinh, strHuyen, strXa);
            XmlExcel.Ghi(sw, XmlExcel.Bang("Select * From TKDatNongNghiep"));
            // Both tables go into the same workbook, one after the other, in this order.
            XmlExcel.Ghi(sw, XmlExcel.Bang("Select * From TKDatPhiNongNghiep"));
            XmlExcel.Het(sw);
        }

        public void taoPhuLuc07(ProgressBar prbar, string strTinh, string strHuyen, string strXa)
        {
            StreamWriter sw = Mo("PhuLuc07", "BẢNG TỔNG HỢP SỐ THỬA, DIỆN TÍCH, CHỦ SỬ DỤNG THEO CÁC MẢNH BẢN ĐỒ ĐỊA CHÍNH (PHỤ LỤC 07)", strTinh, strHuyen, strXa);
            XmlExcel.Dong(sw, true, "Tờ bản đồ", "Số thửa", "Diện tích (m2)", "Số chủ sử dụng");
            // One row per map sheet, in sheet order, with its parcel count, summed area and owner
            // count, for the commune chosen in GlobalDefining.
            foreach (DataRow r in XmlExcel.Bang("Select SH_BD, Count(Ma_Thua) As SoThua, Sum(Dien_Tich) As DienTich, Count(Distinct Ma_CSD) As SoChu"
                + " From ThuaDat Where Ma_Xa = ? Group By SH_BD Order By SH_BD", GlobalDefining.strMaXa).Rows)
            {
                XmlExcel.Dong(sw, false, r.ItemArray);
                // Steps only while below Maximum, so a list longer than the bar just leaves it
                // full.
                if (prbar.Value < prbar.Maximum) prbar.PerformStep();
            }
            XmlExcel.Het(sw);
        }

        public void taoPhuLuc15(ProgressBar prbar, string strMaXa, string strTinh, string strHuyen, string strXa)
        {
            StreamWriter sw = Mo("PhuLuc15", "THỐNG KÊ DIỆN TÍCH ĐẤT ĐAI THEO HIỆN TRẠNG ĐO ĐẠC (PHỤ LỤC 15)", strTinh, strHuyen, strXa);
            // Null matches no key, so the first row always opens a block.
            string trang = null;
            foreach (DataRow r in XmlExcel.Bang("Select SH_BD, TrangThongKe, ThuTuThongKe, Ma_Thua, Dien_Tich, Ma_MDSD, Ho_CSD & ' ' & Ten_CSD As HoTen, TENTC"
                + " From ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? Order By SH_BD, TrangThongKe, ThuTuThongKe", strMaXa).Rows)
            {
                // The key joins sheet and page: sheet 5, page 2 gives "5-2", and a following row
                // keyed "5-3" opens a new block.
                if (r["SH_BD"] + "-" + r["TrangThongKe"] != trang)
                {
                    trang = r["SH_BD"] + "-" + r["TrangThongKe"];
                    XmlExcel.Tieu(sw, 6, "Tờ bản đồ số " + r["SH_BD"] + " - Trang " + r["TrangThongKe"]);
                    XmlExcel.Dong(sw, true, "STT", "Thửa số", "Diện tích (m2)", "Mục đích sử dụng", "Tên chủ sử dụng", "Ghi chú");
                }
                // The organisation name TENTC is shown when it is not blank; otherwise the owner's
                // family and given names, joined in the query, are shown.
                XmlExcel.Dong(sw, false, r["ThuTuThongKe"], r["Ma_Thua"], r["Dien_Tich"], r["Ma_MDSD"], r["TENTC"].ToString().Trim() != "" ? r["TENTC"] : r["HoTen"], "");
                if (prbar.Value < prbar.Maximum) prbar.PerformStep();
            }
            XmlExcel.Het(sw);
        }

        static StreamWriter Mo(string bieu, string tieuDe, string strTinh, string strHuyen, string strXa)
        {
            StreamWriter sw = XmlExcel.Mo(XmlExcel.ThuMuc() + GlobalDefining.strMaXa + bieu + ".xls", bieu, 24);
            XmlExcel.Tieu(sw, 24, tieuDe);
            XmlExcel.Tieu(sw, 24, strXa + ", " + strHuyen + ", " + strTinh);
            return sw;
        }
    }
}
