using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Updates the commune's existing parcels from a land-index (sổ mục kê) workbook laid out as
    /// frmLayThongTinTuSoMucKe reads it (A map sheet, B parcel number, E area, F land-use code,
    /// G any text = eligible for a certificate), read from its first sheet the same way. Rows
    /// whose parcel is not in ThuaDat are left out; frmLayThongTinTuSoMucKe adds new ones.
    /// </summary>
    public class frmCapNhatTuSoMucKe : frmDanhSachTheoXa<frmCapNhatTuSoMucKe>
    {
        public TextBox txtFileName = new TextBox();
        public Button btnChonFile = new Button(), btnCapNhatThua = new Button();
        public Label lblKetQua = new Label();

        public frmCapNhatTuSoMucKe()
        {
            Text = "Cập nhật thông tin từ sổ mục kê";
            ThemDongChonFile(txtFileName, btnChonFile, "Chọn file excel", "Excel files | *.xls;*.xlsx",
                btnCapNhatThua, "Cập nhật thửa đất từ sổ mục kê", btnCapNhatThua_Click, lblKetQua);
        }

        void btnCapNhatThua_Click(object sender, EventArgs e)
        {
            int iThua = 0;
            try
            {
                string strFile = txtFileName.Text.Trim();
                DataTable tbl = frmLayThongTinTuSoMucKe.GetDataTableExcel(strFile, frmLayThongTinTuSoMucKe.GetTableExcel(strFile)[0]);
                using (System.Data.OleDb.OleDbConnection cn = new System.Data.OleDb.OleDbConnection(GlobalDefining.sConn))
                {
                    cn.Open();
                    foreach (DataRow r in tbl.Rows)
                    {
                        int to, thua;
                        double dt;
                        if (!int.TryParse(r[0].ToString().Trim(), out to) || !int.TryParse(r[1].ToString().Trim(), out thua) || to == 0 || thua == 0) continue;
                        double.TryParse(r[4].ToString().Trim().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dt);
                        string mdsd = r[5].ToString().Trim();
                        DataTable tblLD = Doc("Select Ma_LD from LoaiDat Where MDSuDung = ?", mdsd);
                        iThua += Lenh("Update ThuaDat Set Dien_Tich = ?, Ma_MDSD = ?, Ma_LD = ?, DuDieuKienCapGiay = ? Where Ma_Xa = ? and SH_BD = ? and Ma_Thua = ?",
                            cn, dt, mdsd, tblLD.Rows.Count > 0 ? tblLD.Rows[0][0] : null, r[6].ToString().Trim() != "", GlobalDefining.strMaXa, to, thua).ExecuteNonQuery();
                    }
                }
                lblKetQua.Text = "Đã cập nhật " + iThua + " thửa";
            }
            catch (Exception ex)
            {
                lblKetQua.Text = ex.Message;
            }
        }
    }
}
