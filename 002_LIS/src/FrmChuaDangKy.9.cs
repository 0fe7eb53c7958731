using System;
using System.Globalization;
using System.Windows.Forms;


namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {

        private static string SoNguyen(string giaTri)
        {
            long _so;
            if (!long.TryParse(giaTri.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out _so))
                return "null";
            return _so.ToString(CultureInfo.InvariantCulture);
        }

        private bool KiemTraDauVaoThuaGoc()
        {

            var _kq = true;
            double _DienTichGoc = 0;
            double _DienTichGocSuDungRieng = 0;
            double _DienTichGocSuDungChung = 0;
            double _DienTichQuyHoach = 0;

            double.TryParse(txtDienTichThua.Text.Trim(), out _DienTichGoc);
            double.TryParse(txtDienTich1.Text.Trim(), out _DienTichGocSuDungRieng);
            double.TryParse(txtDienTich2.Text.Trim(), out _DienTichGocSuDungChung);
            double.TryParse(txtDienTich3.Text.Trim(), out _DienTichQuyHoach);
            return _kq;

        }

        private bool KiemTraDauVaoThua()
        {

            var _kq = true;
            double _DienTichGoc = 0;
            double _DientichSuDungRieng = 0;
            double _DienTichSuDungChung = 0;
            double _DienTichQuyHOach = 0;

            double.TryParse(txtDienTichThua.Text.Trim(), out _DienTichGoc);
            double.TryParse(txtDienTich1.Text.Trim(), out _DientichSuDungRieng);
            double.TryParse(txtDienTich2.Text.Trim(), out _DienTichSuDungChung);
            double.TryParse(txtDienTich3.Text.Trim(), out _DienTichQuyHOach);
            return _kq;

        }

        private string UpdateMucDichSuDung()
        {
            
            double _DienTich = 0;
            if (!grpMucDich2.Visible)
                double.TryParse(txtDienTichThua.Text.Trim(), out _DienTich);
            else
                double.TryParse(txtDienTich1.Text.Trim(), out _DienTich);


            c3a5284bda04829d1197efa2211707da5 = "Update MucDichSuDung Set ";
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " DienTich = " + _DienTich.ToString(CultureInfo.InvariantCulture) + " ";
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", SoThuTuThua = " + SoNguyen(txtSoThua.Text);
            if (txtMucDich1.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDung = '" + txtMucDich1.Text.Replace("'", "''") + "'";
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", MaLoaiDat = '" + MaLoaidatChu(txtMucDich1.Text) + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            if (txtMucDichGCN1.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungGCN = '" + txtMucDichGCN1.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (txtMucDich1.Text != "")
                {
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungGCN = '" + MaMucDichChinhTheoGCN(txtMucDich1.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }

            if (txtMucDichQuyHoach1.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungQuyHoach = '" + txtMucDichQuyHoach1.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungQuyHoach = null ";
            }
            if (txtMucDichChiTiet1.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungChiTiet = '" + txtMucDichChiTiet1.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungChiTiet = null ";
            }

            if (txtHanSuDung1.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  HanSuDung = '" + txtHanSuDung1.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (txtMucDich1.Text != "ONT" && txtMucDich1.Text != "ODT")
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  HanSuDung = null ";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ", HanSuDung = 'Lâu dài' ";
                }
            }
            if (txtNguonGoc1.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  NguonGoc = '" + txtNguonGoc1.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  NguonGoc = null ";
            }

            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  SuDungChung =  " + chkSuDungChung1.Checked.ToString();
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichChinh =  " + chkMucDichChinh1.Checked.ToString();


            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where MSMucDichSuDung = " + SoNguyen(txtMSMucDich1.Text);

            return c3a5284bda04829d1197efa2211707da5;
        }

        private string UpdateMucDichSuDungGoc()
        {
            c3a5284bda04829d1197efa2211707da5 = "Update MucDichSuDung Set DienTich = '" + txtDienTich2.Text.Trim().Replace("'", "''") + "'";
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", SoThuTuThua = " + SoNguyen(txtSoThua.Text);

            if (cboMucDich2.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDung = '" + cboMucDich2.Text.Replace("'", "''") + "'";
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", MaLoaiDat = '" + MaLoaidatChu(cboMucDich2.Text) + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            if (txtMucDichGCN2.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungGCN = '" + txtMucDichGCN2.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (cboMucDich2.Text != "")
                {
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungGCN = '" + MaMucDichChinhTheoGCN(cboMucDich2.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }

            if (txtMucDichQuyHoach2.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungQuyHoach = '" + txtMucDichQuyHoach2.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungQuyHoach = null ";
            }
            if (txtMucDichChiTiet2.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungChiTiet = '" + txtMucDichChiTiet2.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungChiTiet = null ";
            }

            if (txtHanSuDung2.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  HanSuDung = '" + txtHanSuDung2.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (cboMucDich2.Text != "ONT" && cboMucDich2.Text != "ODT")
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  HanSuDung = null ";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ", HanSuDung = 'Lâu dài' ";
                }
            }
            if (cboNguonGocMD2.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  NguonGoc = '" + cboNguonGocMD2.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  NguonGoc = null ";
            }

            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  SuDungChung =  " + chkSuDungChung2.Checked.ToString();
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichChinh =  " + chkMucDichChinh2.Checked.ToString();

            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where MSMucDichSuDung = " + SoNguyen(txtMSMucDich2.Text);

            return c3a5284bda04829d1197efa2211707da5;
        }

        private string UpdateSuDungChung()
        {
            c3a5284bda04829d1197efa2211707da5 = "Update MucDichSuDung Set DienTich = '" + txtDienTich3.Text.Trim().Replace("'", "''") + "'";
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", SoThuTuThua = " + SoNguyen(txtSoThua.Text);

            if (cboMucDich3.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDung = '" + cboMucDich3.Text.Replace("'", "''") + "'";
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", MaLoaiDat = '" + MaLoaidatChu(cboMucDich3.Text) + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            if (txtMucDichGCN3.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungGCN = '" + txtMucDichGCN3.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (cboMucDich3.Text != "")
                {
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungGCN = '" + MaMucDichChinhTheoGCN(cboMucDich3.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }

            if (txtMucDichQuyHoach3.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungQuyHoach = '" + txtMucDichQuyHoach3.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungQuyHoach = null ";
            }
            if (txtMucDichChiTiet3.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungChiTiet = '" + txtMucDichChiTiet3.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungChiTiet = null ";
            }

            if (txtHanSuDung3.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  HanSuDung = '" + txtHanSuDung3.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (cboMucDich3.Text != "ONT" && cboMucDich3.Text != "ODT")
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  HanSuDung = null ";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ", HanSuDung = 'Lâu dài' ";
                }
            }
            if (cboNguonGocMD3.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  NguonGoc = '" + cboNguonGocMD3.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  NguonGoc = null ";
            }

            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  SuDungChung =  " + chkSuDungChung3.Checked.ToString();
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichChinh =  " + chkMucDichChinh3.Checked.ToString();

            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where MSMucDichSuDung = " + SoNguyen(txtMSMucDich3.Text);

            return c3a5284bda04829d1197efa2211707da5;
        }
    }
}
