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

            double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out _DienTichGoc);
            double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out _DienTichGocSuDungRieng);
            double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out _DienTichGocSuDungChung);
            double.TryParse(c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim(), out _DienTichQuyHoach);
            return _kq;

        }

        private bool KiemTraDauVaoThua()
        {

            var _kq = true;
            double _DienTichGoc = 0;
            double _DientichSuDungRieng = 0;
            double _DienTichSuDungChung = 0;
            double _DienTichQuyHOach = 0;

            double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out _DienTichGoc);
            double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out _DientichSuDungRieng);
            double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out _DienTichSuDungChung);
            double.TryParse(c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim(), out _DienTichQuyHOach);
            return _kq;

        }

        private string UpdateMucDichSuDung()
        {
            
            double _DienTich = 0;
            if (!ca773cf0f5b3b80b092c4f576e423acdc.Visible)
                double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out _DienTich);
            else
                double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out _DienTich);


            c3a5284bda04829d1197efa2211707da5 = "Update MucDichSuDung Set ";
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " DienTich = " + _DienTich.ToString(CultureInfo.InvariantCulture) + " ";
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", SoThuTuThua = " + SoNguyen(c5f960efb419c9076bf09d5592f3716ac.Text);
            if (cd6dd7de756234320d0e3d69744e1dc93.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDung = '" + cd6dd7de756234320d0e3d69744e1dc93.Text.Replace("'", "''") + "'";
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", MaLoaiDat = '" + MaLoaidatChu(cd6dd7de756234320d0e3d69744e1dc93.Text) + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            if (ccfa378ea4fdb733f4c4308a08d81babd.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungGCN = '" + ccfa378ea4fdb733f4c4308a08d81babd.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (cd6dd7de756234320d0e3d69744e1dc93.Text != "")
                {
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungGCN = '" + MaMucDichChinhTheoGCN(cd6dd7de756234320d0e3d69744e1dc93.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }

            if (cd619d45efeeb3afe12bc6dbe62dd84c1.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungQuyHoach = '" + cd619d45efeeb3afe12bc6dbe62dd84c1.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungQuyHoach = null ";
            }
            if (c1002a0857f2452406fe5dfe845246680.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungChiTiet = '" + c1002a0857f2452406fe5dfe845246680.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungChiTiet = null ";
            }

            if (ca10e9fbe5fdf0a1ccce368afe4d3452e.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  HanSuDung = '" + ca10e9fbe5fdf0a1ccce368afe4d3452e.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (cd6dd7de756234320d0e3d69744e1dc93.Text != "ONT" && cd6dd7de756234320d0e3d69744e1dc93.Text != "ODT")
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  HanSuDung = null ";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ", HanSuDung = 'Lâu dài' ";
                }
            }
            if (c12c86e5dc81ba5f0ee5f3587293fa9b0.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  NguonGoc = '" + c12c86e5dc81ba5f0ee5f3587293fa9b0.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  NguonGoc = null ";
            }

            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  SuDungChung =  " + chkSuDungChung1.Checked.ToString();
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichChinh =  " + chkMucDichChinh1.Checked.ToString();


            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where MSMucDichSuDung = " + SoNguyen(c846a06dde36d3adefcbf9825f9945e6c.Text);

            return c3a5284bda04829d1197efa2211707da5;
        }

        private string UpdateMucDichSuDungGoc()
        {
            c3a5284bda04829d1197efa2211707da5 = "Update MucDichSuDung Set DienTich = '" + c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim().Replace("'", "''") + "'";
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", SoThuTuThua = " + SoNguyen(c5f960efb419c9076bf09d5592f3716ac.Text);

            if (c7c139174acdd2b2de50ea346c3f59d36.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDung = '" + c7c139174acdd2b2de50ea346c3f59d36.Text.Replace("'", "''") + "'";
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", MaLoaiDat = '" + MaLoaidatChu(c7c139174acdd2b2de50ea346c3f59d36.Text) + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            if (caa6641fff6af0cfc53da3ac92c0e86cd.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungGCN = '" + caa6641fff6af0cfc53da3ac92c0e86cd.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (c7c139174acdd2b2de50ea346c3f59d36.Text != "")
                {
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungGCN = '" + MaMucDichChinhTheoGCN(c7c139174acdd2b2de50ea346c3f59d36.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }

            if (ca1dbc5a9649fdec50dcd2a8838cdb18d.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungQuyHoach = '" + ca1dbc5a9649fdec50dcd2a8838cdb18d.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungQuyHoach = null ";
            }
            if (cc30ae90176282c6924fa5187f3fc02c5.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungChiTiet = '" + cc30ae90176282c6924fa5187f3fc02c5.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungChiTiet = null ";
            }

            if (c00c01b3e5bdf672d9253d84d0cd1d97a.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  HanSuDung = '" + c00c01b3e5bdf672d9253d84d0cd1d97a.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (c7c139174acdd2b2de50ea346c3f59d36.Text != "ONT" && c7c139174acdd2b2de50ea346c3f59d36.Text != "ODT")
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  HanSuDung = null ";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ", HanSuDung = 'Lâu dài' ";
                }
            }
            if (c5113bd5d06ed5283d0d18d1a89597e84.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  NguonGoc = '" + c5113bd5d06ed5283d0d18d1a89597e84.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  NguonGoc = null ";
            }

            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  SuDungChung =  " + chkSuDungChung2.Checked.ToString();
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichChinh =  " + chkMucDichChinh2.Checked.ToString();

            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where MSMucDichSuDung = " + SoNguyen(c073d0d2d8e0230939f2ba20928141560.Text);

            return c3a5284bda04829d1197efa2211707da5;
        }

        private string UpdateSuDungChung()
        {
            c3a5284bda04829d1197efa2211707da5 = "Update MucDichSuDung Set DienTich = '" + c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim().Replace("'", "''") + "'";
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", SoThuTuThua = " + SoNguyen(c5f960efb419c9076bf09d5592f3716ac.Text);

            if (c720a9365227ed912ade79dd5d2bbf5a5.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDung = '" + c720a9365227ed912ade79dd5d2bbf5a5.Text.Replace("'", "''") + "'";
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", MaLoaiDat = '" + MaLoaidatChu(c720a9365227ed912ade79dd5d2bbf5a5.Text) + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            if (c84ce7db17008d5059e92a8ed10448c8a.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungGCN = '" + c84ce7db17008d5059e92a8ed10448c8a.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (c720a9365227ed912ade79dd5d2bbf5a5.Text != "")
                {
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungGCN = '" + MaMucDichChinhTheoGCN(c720a9365227ed912ade79dd5d2bbf5a5.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }

            if (ca23a20c30ffeebb2947be50ab371678c.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungQuyHoach = '" + ca23a20c30ffeebb2947be50ab371678c.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungQuyHoach = null ";
            }
            if (c5df4883b3630ff1c0afb88062236aed0.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichSuDungChiTiet = '" + c5df4883b3630ff1c0afb88062236aed0.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungChiTiet = null ";
            }

            if (c1ad8663679961edfab93e71a7bf3fcb1.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  HanSuDung = '" + c1ad8663679961edfab93e71a7bf3fcb1.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (c720a9365227ed912ade79dd5d2bbf5a5.Text != "ONT" && c720a9365227ed912ade79dd5d2bbf5a5.Text != "ODT")
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  HanSuDung = null ";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ", HanSuDung = 'Lâu dài' ";
                }
            }
            if (c2a9e8872766a6b8ac3dbb8632f62f480.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  NguonGoc = '" + c2a9e8872766a6b8ac3dbb8632f62f480.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  NguonGoc = null ";
            }

            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  SuDungChung =  " + chkSuDungChung3.Checked.ToString();
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MucDichChinh =  " + c6ca11e0be273707afd694ca1cfee6116.Checked.ToString();

            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where MSMucDichSuDung = " + SoNguyen(c568f3b87b0e860eb54ee2eb50476d392.Text);

            return c3a5284bda04829d1197efa2211707da5;
        }
    }
}
