using System;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : System.Windows.Forms.Form
    {
        #region CHUC NANG
        /// <summary>
        /// Returns the text unchanged when it parses as a whole number in the invariant culture,
        /// otherwise the literal "null" so the SQL gets NULL. For example, "12" stays "12", while
        /// "", "12a" and a value beyond the long range all become "null".
        /// </summary>
        private static string LaySoNguyen(string giaTri)
        {
            long so;
            if (long.TryParse(giaTri, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out so))
            {
                return giaTri;
            }
            return "null";
        }

        #region dang ky cap moi Dat
        /// <summary>
        /// Validation for a new registration. It returns false and shows an error only when the
        /// area box does not hold a number greater than zero. The other parsed boxes do not affect
        /// the result.
        /// </summary>
        bool kiemtrathongissuc_cm()
        {
            bool ok = true;
            double dDienTich = 0, dgioilach_ma = 0, dgioilach_qly = 0, dgioilatd = 0;
            bool flag3 = Double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out dDienTich);
            Double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out dgioilach_ma);
            bool flag4 = Double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out dgioilach_qly);
            bool flag5 = Double.TryParse(c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim(), out dgioilatd);

            // Written as !(x > 0) rather than x <= 0 so that a NaN area is rejected too. Text that
            // fails to parse leaves the area at 0, which is also rejected.
            if (!(dDienTich > 0))
            {
                ok = false;
                DialogResult r = MessageBox.Show("Vui long xem lai dien tich ! ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ok;
            }
            return ok;
        }
        #endregion
        #region dang ky bien dong Dat
        /// <summary>
        /// Validation for a change registration. It uses the same rule as the new-registration
        /// check: only an area greater than zero passes.
        /// </summary>
        bool kiemtrathongissuc_bd()
        {
            bool ok = true;
            double dDienTich = 0, dgioilach_ma = 0, dgioilach_qly = 0, dgioilatd = 0;
            bool flag3 = Double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out dDienTich);
            Double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out dgioilach_ma);
            bool flag4 = Double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out dgioilach_qly);
            Double.TryParse(c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim(), out dgioilatd);

            if (!(dDienTich > 0))
            {
                ok = false;
                DialogResult r = MessageBox.Show("Vui long xem lai dien tich ! ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ok;
            }
            return ok;
        }

        #endregion
        #region Cap nhat mucdichsudung Dang ky cap moi
        /// <summary>
        /// Builds the UPDATE for a newly registered parcel and stores it in the shared field as
        /// well as returning it. Each field that is left empty is written as NULL or a fixed
        /// default.
        /// </summary>
        private string updatemucdichsudung_diachi()
        {
            double dien_tich = 0;
            // The area comes from one of two boxes, depending on whether that control is shown. If
            // the text does not parse, the area is written as 0.
            if (ca773cf0f5b3b80b092c4f576e423acdc.Visible != true)
            {
                Double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out dien_tich);
            }
            else
            {
                Double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out dien_tich);
            }
            // Plain assignment, not +=, so any statement left in the shared field by an earlier
            // call is discarded.
            c3a5284bda04829d1197efa2211707da5 = "Update MucDichSuDung Set ";
            c3a5284bda04829d1197efa2211707da5 += " DienTich = " + dien_tich.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
            c3a5284bda04829d1197efa2211707da5 += ", SoThuTuThua = " + LaySoNguyen(c5f960efb419c9076bf09d5592f3716ac.Text.Trim());
            // Text is not trimmed here, so a value made only of spaces counts as filled in.
            if (cd6dd7de756234320d0e3d69744e1dc93.Text != "")
            {
                // Single quotes are doubled so the text stays inside its SQL string literal. For
                // example, O'Ha becomes 'O''Ha'.
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDung = '" + cd6dd7de756234320d0e3d69744e1dc93.Text.Replace("'", "''") + "'";
                c3a5284bda04829d1197efa2211707da5 += ", MaLoaiDat = '" + GetMaloaidat(cd6dd7de756234320d0e3d69744e1dc93.Text) + "'";
            }
            else
            {
                // With no purpose entered, the purpose and the land-type code are always set
                // together, to BCS and 55.
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }
            // Certificate wording typed by the user wins. Otherwise it is derived from the
            // purpose, or set to BCS when the purpose is empty too.
            if (ccfa378ea4fdb733f4c4308a08d81babd.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = '" + ccfa378ea4fdb733f4c4308a08d81babd.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (cd6dd7de756234320d0e3d69744e1dc93.Text != "")
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = '" + GetMucdichsudungGCN(cd6dd7de756234320d0e3d69744e1dc93.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }
            if (cd619d45efeeb3afe12bc6dbe62dd84c1.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungQuyHoach = '" + cd619d45efeeb3afe12bc6dbe62dd84c1.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungQuyHoach = null ";
            }
            if (c1002a0857f2452406fe5dfe845246680.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungChiTiet = '" + c1002a0857f2452406fe5dfe845246680.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungChiTiet = null ";
            }
            // An entered term is used as typed. When it is empty, only the exact, case-sensitive
            // codes ONT and ODT get the default term; every other purpose gets NULL.
            if (ca10e9fbe5fdf0a1ccce368afe4d3452e.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  HanSuDung = '" + ca10e9fbe5fdf0a1ccce368afe4d3452e.Text.Replace("'", "''") + "'";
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
                c3a5284bda04829d1197efa2211707da5 += ",  NguonGoc = '" + c12c86e5dc81ba5f0ee5f3587293fa9b0.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  NguonGoc = null ";
            }
            // Checked.ToString() writes the bare word True or False into the statement.
            c3a5284bda04829d1197efa2211707da5 += ",  SuDungChung =  " + chkSuDungChung1.Checked.ToString();
            c3a5284bda04829d1197efa2211707da5 += ",  MucDichChinh =  " + chkMucDichChinh1.Checked.ToString();
            // An id that is not a whole number becomes "= null". In SQL that comparison is never
            // true, so no row is updated.
            c3a5284bda04829d1197efa2211707da5 += " Where MSMucDichSuDung = " + LaySoNguyen(c846a06dde36d3adefcbf9825f9945e6c.Text.Trim());
            return c3a5284bda04829d1197efa2211707da5;
        }
        #endregion

        #region cap nhat bien dong
        /// <summary>
        /// Builds the UPDATE for a change registration. It follows the same per-field defaults as
        /// the new-registration builder, but reads from the change tab's controls.
        /// </summary>
        private string updatemucdichsudung_bd()
        {
            // Here the area is not parsed. It is stored as quoted text, trimmed and with single
            // quotes doubled.
            c3a5284bda04829d1197efa2211707da5 = "Update MucDichSuDung Set DienTich = '" + c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim().Replace("'", "''") + "'";
            c3a5284bda04829d1197efa2211707da5 += ", SoThuTuThua = " + LaySoNguyen(c5f960efb419c9076bf09d5592f3716ac.Text.Trim());
            if (c7c139174acdd2b2de50ea346c3f59d36.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDung = '" + c7c139174acdd2b2de50ea346c3f59d36.Text.Replace("'", "''") + "'";
                c3a5284bda04829d1197efa2211707da5 += ", MaLoaiDat = '" + GetMaloaidat(c7c139174acdd2b2de50ea346c3f59d36.Text) + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            if (caa6641fff6af0cfc53da3ac92c0e86cd.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = '" + caa6641fff6af0cfc53da3ac92c0e86cd.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (c7c139174acdd2b2de50ea346c3f59d36.Text != "")
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = '" + GetMucdichsudungGCN(c7c139174acdd2b2de50ea346c3f59d36.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }
            if (ca1dbc5a9649fdec50dcd2a8838cdb18d.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungQuyHoach = '" + ca1dbc5a9649fdec50dcd2a8838cdb18d.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungQuyHoach = null ";
            }
            if (cc30ae90176282c6924fa5187f3fc02c5.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungChiTiet = '" + cc30ae90176282c6924fa5187f3fc02c5.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungChiTiet = null ";
            }
            if (c00c01b3e5bdf672d9253d84d0cd1d97a.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  HanSuDung = '" + c00c01b3e5bdf672d9253d84d0cd1d97a.Text.Replace("'", "''") + "'";
            }
            else
            {
                // An empty term defaults only for ONT or ODT, matched exactly against this tab's
                // purpose box.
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
                c3a5284bda04829d1197efa2211707da5 += ",  NguonGoc = '" + c5113bd5d06ed5283d0d18d1a89597e84.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  NguonGoc = null ";
            }
            c3a5284bda04829d1197efa2211707da5 += ",  SuDungChung =  " + chkSuDungChung2.Checked.ToString();
            c3a5284bda04829d1197efa2211707da5 += ",  MucDichChinh =  " + chkMucDichChinh2.Checked.ToString();
            // A non-numeric id produces "= null", which matches no row.
            c3a5284bda04829d1197efa2211707da5 += " Where MSMucDichSuDung = " + LaySoNguyen(c073d0d2d8e0230939f2ba20928141560.Text.Trim());
            return c3a5284bda04829d1197efa2211707da5;
        }
        #endregion

        #region chinh ly
        /// <summary>
        /// Builds the UPDATE for a correction. It follows the same per-field defaults as the other
        /// two builders, but reads the correction tab's controls.
        /// </summary>
        private string updatemucdichsudung_chinhly()
        {
            // The area is stored as quoted text taken straight from the correction area box.
            c3a5284bda04829d1197efa2211707da5 = "Update MucDichSuDung Set DienTich = '" + c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim().Replace("'", "''") + "'";
            c3a5284bda04829d1197efa2211707da5 += ", SoThuTuThua = " + LaySoNguyen(c5f960efb419c9076bf09d5592f3716ac.Text.Trim());
            if (c720a9365227ed912ade79dd5d2bbf5a5.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDung = '" + c720a9365227ed912ade79dd5d2bbf5a5.Text.Replace("'", "''") + "'";
                c3a5284bda04829d1197efa2211707da5 += ", MaLoaiDat = '" + GetMaloaidat(c720a9365227ed912ade79dd5d2bbf5a5.Text) + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            if (c84ce7db17008d5059e92a8ed10448c8a.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = '" + c84ce7db17008d5059e92a8ed10448c8a.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (c720a9365227ed912ade79dd5d2bbf5a5.Text != "")
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = '" + GetMucdichsudungGCN(c720a9365227ed912ade79dd5d2bbf5a5.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }
            if (ca23a20c30ffeebb2947be50ab371678c.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungQuyHoach = '" + ca23a20c30ffeebb2947be50ab371678c.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungQuyHoach = null ";
            }
            if (c5df4883b3630ff1c0afb88062236aed0.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungChiTiet = '" + c5df4883b3630ff1c0afb88062236aed0.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  MucDichSuDungChiTiet = null ";
            }
            if (c1ad8663679961edfab93e71a7bf3fcb1.Text != "")
            {
                c3a5284bda04829d1197efa2211707da5 += ",  HanSuDung = '" + c1ad8663679961edfab93e71a7bf3fcb1.Text.Replace("'", "''") + "'";
            }
            else
            {
                // An empty term defaults only for ONT or ODT, matched exactly against this tab's
                // purpose box.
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
                c3a5284bda04829d1197efa2211707da5 += ",  NguonGoc = '" + c2a9e8872766a6b8ac3dbb8632f62f480.Text.Replace("'", "''") + "'";
            }
            else
            {
                c3a5284bda04829d1197efa2211707da5 += ",  NguonGoc = null ";
            }
            c3a5284bda04829d1197efa2211707da5 += ",  SuDungChung =  " + chkSuDungChung3.Checked.ToString();
            c3a5284bda04829d1197efa2211707da5 += ",  MucDichChinh =  " + c6ca11e0be273707afd694ca1cfee6116.Checked.ToString();
            // A non-numeric id produces "= null", which matches no row.
            c3a5284bda04829d1197efa2211707da5 += " Where MSMucDichSuDung = " + LaySoNguyen(c568f3b87b0e860eb54ee2eb50476d392.Text.Trim());
            return c3a5284bda04829d1197efa2211707da5;
        }
        #endregion
        #endregion
    }
}
