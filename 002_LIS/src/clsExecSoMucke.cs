using System.Data;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

namespace VBKK
{
    /// <summary>Writes the parcel-index book (sổ mục kê) of the chosen commune as a sheet.</summary>
    class clsExecSoMucke
    {
        /// <summary>
        /// Writes StartupPath\&lt;MaXa&gt;\&lt;MaXa&gt;SoMucKe.xls (SoMucKe2.xls when bToPho, the book by
        /// street sheet) from table SoMucKe as the screen built and paged it: by volume, page, map
        /// sheet and parcel, a parcel's split parts under it. The other options shape the printed
        /// page and do not change the rows.
        /// </summary>
        public void ConLaySoMucKe(ProgressBar prbar, bool bThuaDat, bool bHaiMat, bool bLoaiTren, string strMaTinh, bool bTongHopThue, bool bAo,
            bool bLoaiDaiNgan, bool bLoaiDat, int iSC, bool bThuc, bool bToPho, bool bDU11, bool bDU12, bool bDU33, int iNS, bool bSo)
        {
            string strFile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + (bToPho ? "SoMucKe2.xls" : "SoMucKe.xls");
            DataTable t = A.XmlExcel.Bang("Select * From SoMucKe Where Ma_Xa = ? Order By QuyenSoMucKe, TrangMucKe, SH_BD, Ma_Thua, TachThua", GlobalDefining.strMaXa);
            StreamWriter sw = A.XmlExcel.Mo(strFile, "SoMucKe", 7);
            A.XmlExcel.Tieu(sw, 7, "SỔ MỤC KÊ ĐẤT ĐAI");
            A.XmlExcel.Tieu(sw, 7, GlobalDefining.TenXa + " - " + GlobalDefining.TenHuyen + " - " + GlobalDefining.TenTinh);
            string trang = null;
            foreach (DataRow r in t.Rows)
            {
                string s = "Quyển số " + r["QuyenSoMucKe"] + " - Trang số " + r["TrangMucKe"] + " - Tờ bản đồ số " + r["SH_BD"];
                if (s != trang)
                {
                    A.XmlExcel.Tieu(sw, 7, s);
                    A.XmlExcel.Dong(sw, true, "Thửa số", "Tên người sử dụng, quản lý đất", "Đối tượng", "Diện tích (m2)", "Mục đích sử dụng", "Tách thửa", "Ghi chú");
                    trang = s;
                }
                string ten = r["TENTC"].ToString().Trim() != "" ? r["TENTC"].ToString() : (r["HO_CSD"] + " " + r["TEN_CSD"]).Trim();
                A.XmlExcel.Dong(sw, false, r["Ma_Thua"], ten, r["LoaiDoiTuong"], r["Dien_Tich"], r["MDSuDung"], r["TachThua"], r["GhiChu"]);
                if (prbar.Value < prbar.Maximum) prbar.PerformStep();
            }
            A.XmlExcel.Het(sw);
            prbar.Value = 0;
        }
    }
}
