using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Barcodes and certificate register numbers (SoGCN) of the commune's parcels: edited in the
    /// grid, or an empty barcode built from the register number the way FrmChuaDangKy builds it:
    /// province code + commune code + two-digit year + the number padded to six digits.
    /// </summary>
    public class frmCapNhatMaVachSoVaoSo : frmDanhSachTheoXa<frmCapNhatMaVachSoVaoSo>
    {
        public Button btnTaoMaVach;

        public frmCapNhatMaVachSoVaoSo()
            : base("Cập nhật mã vạch theo số vào sổ",
                "Select SH_BD, Ma_Thua, SoPhatHanhGCN, SoGCN, MaVach, Ma_Xa from ThuaDat Where Ma_Xa = ? Order by SH_BD, Ma_Thua",
                "MaVachSoVaoSo", true)
        {
            btnTaoMaVach = ThemNut("Tạo mã vạch từ số vào sổ", btnTaoMaVach_Click);
        }

        void btnTaoMaVach_Click(object sender, EventArgs e)
        {
            foreach (DataRow r in tblDanhSach.Rows)
            {
                long so;
                if (r["MaVach"].ToString().Trim() == "" && long.TryParse(r["SoGCN"].ToString().Trim(), out so) && so > 0)
                    r["MaVach"] = GlobalDefining.strMaTinh + GlobalDefining.strMaXa + DateTime.Now.Year.ToString().Substring(2) + so.ToString("000000");
            }
            btnCapNhat_Click(sender, e);
        }
    }
}
