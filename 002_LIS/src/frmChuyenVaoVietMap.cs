using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Writes the commune's owner and parcel attributes into a VietMap map file (.mdb, table
    /// Thuadat, the columns frmLayThongTinTuVietMap and frmCapNhatTuVietMap read back): owner name
    /// TenChu, address DiaChi, land address XuDong, area DienTich and land-use code LRD of the parcel
    /// with the same map sheet ToBD and parcel number TCT.
    /// </summary>
    public class frmChuyenVaoVietMap : frmDanhSachTheoXa<frmChuyenVaoVietMap>
    {
        public TextBox txtFileName = new TextBox();
        public Button btnChonFile = new Button(), btnChuyen = new Button();
        public Label lblKetQua = new Label();

        public frmChuyenVaoVietMap()
        {
            Text = "Chuyển thông tin vào bản đồ VietMap";
            ThemDongChonFile(txtFileName, btnChonFile, "Chọn file bản đồ VietMap (*.mdb)", "Access files (VietMap) | *.mdb",
                btnChuyen, "Chuyển vào VietMap", btnChuyen_Click, lblKetQua);
        }

        void btnChuyen_Click(object sender, EventArgs e)
        {
            int iThua = 0;
            try
            {
                DataTable tbl = Doc("Select a.HO_CSD, a.Ten_CSD, a.Dia_Chi, b.SH_BD, b.Ma_Thua, b.Dia_Danh, b.Dien_Tich, b.Ma_MDSD from ChuSD a, ThuaDat b"
                    + " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ?", GlobalDefining.strMaXa);
                using (OleDbConnection cn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source = " + txtFileName.Text.Trim() + "; Persist Security Info=False"))
                {
                    cn.Open();
                    foreach (DataRow r in tbl.Rows)
                        iThua += Lenh("Update Thuadat Set TenChu = ?, DiaChi = ?, XuDong = ?, DienTich = ?, LRD = ? Where Trim(ToBD) = ? and TCT = ?", cn,
                            (r["HO_CSD"] + " " + r["Ten_CSD"]).Trim(), r["Dia_Chi"], r["Dia_Danh"], r["Dien_Tich"], r["Ma_MDSD"], r["SH_BD"].ToString(), r["Ma_Thua"]).ExecuteNonQuery();
                }
                lblKetQua.Text = "Đã chuyển " + iThua + " thửa vào VietMap";
            }
            catch (Exception ex)
            {
                lblKetQua.Text = ex.Message;
            }
        }
    }
}
