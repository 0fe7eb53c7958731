/*
 * Builds SQL UPDATE statements for the MucDichSuDung table from three groups of land-use inputs on
 * the form, with each group's row chosen by its own MSMucDichSuDung id. SoNguyen turns
 * whole-number fields into SQL text, and an unparseable value becomes the literal null. Typed text
 * is put inside quotes with each apostrophe doubled. Empty boxes fall back to fixed defaults or to
 * null. Each builder overwrites the form's strQuery member and returns it, so a caller must use
 * that result before it calls another builder.
 */
using System;
using System.Globalization;
using System.Windows.Forms;


namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {

        /// <summary>
        /// Parses the trimmed text as a long using invariant culture and returns its plain digits,
        /// or the bare word null when parsing fails. For example, " 042 " gives "42", "-7" gives
        /// "-7", "12a" or an empty string gives "null", and a value past the long range also gives
        /// "null". A null argument throws at Trim.
        /// </summary>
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

        /// <summary>
        /// Builds the update for the first purpose group and keys it by txtMSMucDich1. Every SET
        /// clause after the first begins with a comma, so clauses can be added or removed without
        /// changing the others.
        /// </summary>
        private string UpdateMucDichSuDung()
        {
            
            double _DienTich = 0;
            // While the second group is hidden, the whole-parcel area is used. Otherwise the area
            // in the first group's own box is used. If the text fails to parse, TryParse leaves 0,
            // so 0 is written.
            if (!grpMucDich2.Visible)
                double.TryParse(txtDienTichThua.Text.Trim(), out _DienTich);
            else
                double.TryParse(txtDienTich1.Text.Trim(), out _DienTich);


            strQuery = "Update MucDichSuDung Set ";
            // The area is parsed with the current culture but written in invariant format, so the
            // SQL always uses a dot, for example 12.5.
            strQuery = strQuery + " DienTich = " + _DienTich.ToString(CultureInfo.InvariantCulture) + " ";
            // An unparseable parcel number writes SoThuTuThua = null.
            strQuery = strQuery + ", SoThuTuThua = " + SoNguyen(txtSoThua.Text);
            // A typed purpose code is stored and is also passed to MaLoaidatChu, whose result
            // fills MaLoaiDat. An empty box writes the fixed pair BCS and 55 instead.
            if (txtMucDich1.Text != "")
            {
                strQuery = strQuery + ",  MucDichSuDung = '" + txtMucDich1.Text.Replace("'", "''") + "'";
                strQuery = strQuery + ", MaLoaiDat = '" + MaLoaidatChu(txtMucDich1.Text) + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            // The certificate purpose comes from its own box if filled. Otherwise it comes from
            // MaMucDichChinhTheoGCN applied to the purpose code, which already has its apostrophes
            // doubled. If both boxes are empty it is BCS.
            if (txtMucDichGCN1.Text != "")
            {
                strQuery = strQuery + ",  MucDichSuDungGCN = '" + txtMucDichGCN1.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (txtMucDich1.Text != "")
                {
                    strQuery = strQuery + ",  MucDichSuDungGCN = '" + MaMucDichChinhTheoGCN(txtMucDich1.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    strQuery += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }

            // Empty optional fields are written as SQL null, not as empty strings.
            if (txtMucDichQuyHoach1.Text != "")
            {
                strQuery = strQuery + ",  MucDichSuDungQuyHoach = '" + txtMucDichQuyHoach1.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDungQuyHoach = null ";
            }
            if (txtMucDichChiTiet1.Text != "")
            {
                strQuery = strQuery + ",  MucDichSuDungChiTiet = '" + txtMucDichChiTiet1.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDungChiTiet = null ";
            }

            // With no term typed, 'Lâu dài' is written only when the purpose is exactly ONT or
            // ODT. The comparison is case-sensitive, so "ont" gives null.
            if (txtHanSuDung1.Text != "")
            {
                strQuery = strQuery + ",  HanSuDung = '" + txtHanSuDung1.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (txtMucDich1.Text != "ONT" && txtMucDich1.Text != "ODT")
                {
                    strQuery += ",  HanSuDung = null ";
                }
                else
                {
                    strQuery += ", HanSuDung = 'Lâu dài' ";
                }
            }
            if (txtNguonGoc1.Text != "")
            {
                strQuery = strQuery + ",  NguonGoc = '" + txtNguonGoc1.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  NguonGoc = null ";
            }

            // The checkbox values are written unquoted as the words True or False that
            // bool.ToString produces.
            strQuery = strQuery + ",  SuDungChung =  " + chkSuDungChung1.Checked.ToString();
            strQuery = strQuery + ",  MucDichChinh =  " + chkMucDichChinh1.Checked.ToString();


            // If the id text does not parse, the clause becomes "= null", which under standard SQL
            // comparison matches no row.
            strQuery = strQuery + " Where MSMucDichSuDung = " + SoNguyen(txtMSMucDich1.Text);

            // The same string is also left in strQuery.
            return strQuery;
        }

        /// <summary>
        /// Builds the same SET list as UpdateMucDichSuDung for the second group, but it reads the
        /// purpose and origin from combo boxes. DienTich is taken from txtDienTich2 without parsing
        /// and is sent as a quoted string literal exactly as typed after trimming.
        /// </summary>
        private string UpdateMucDichSuDungGoc()
        {
            strQuery = "Update MucDichSuDung Set DienTich = '" + txtDienTich2.Text.Trim().Replace("'", "''") + "'";
            strQuery = strQuery + ", SoThuTuThua = " + SoNguyen(txtSoThua.Text);

            // Same purpose-code rule as the first group: the combo text is stored and passed to
            // MaLoaidatChu, or BCS and 55 are written when it is empty.
            if (cboMucDich2.Text != "")
            {
                strQuery = strQuery + ",  MucDichSuDung = '" + cboMucDich2.Text.Replace("'", "''") + "'";
                strQuery = strQuery + ", MaLoaiDat = '" + MaLoaidatChu(cboMucDich2.Text) + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            if (txtMucDichGCN2.Text != "")
            {
                strQuery = strQuery + ",  MucDichSuDungGCN = '" + txtMucDichGCN2.Text.Replace("'", "''") + "'";
            }
            else
            {
                // With the certificate box empty, the code is derived from the combo's purpose, or
                // it falls back to BCS.
                if (cboMucDich2.Text != "")
                {
                    strQuery = strQuery + ",  MucDichSuDungGCN = '" + MaMucDichChinhTheoGCN(cboMucDich2.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    strQuery += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }

            if (txtMucDichQuyHoach2.Text != "")
            {
                strQuery = strQuery + ",  MucDichSuDungQuyHoach = '" + txtMucDichQuyHoach2.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDungQuyHoach = null ";
            }
            if (txtMucDichChiTiet2.Text != "")
            {
                strQuery = strQuery + ",  MucDichSuDungChiTiet = '" + txtMucDichChiTiet2.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDungChiTiet = null ";
            }

            if (txtHanSuDung2.Text != "")
            {
                strQuery = strQuery + ",  HanSuDung = '" + txtHanSuDung2.Text.Replace("'", "''") + "'";
            }
            else
            {
                // The ONT/ODT check uses the combo text exactly as displayed.
                if (cboMucDich2.Text != "ONT" && cboMucDich2.Text != "ODT")
                {
                    strQuery += ",  HanSuDung = null ";
                }
                else
                {
                    strQuery += ", HanSuDung = 'Lâu dài' ";
                }
            }
            if (cboNguonGocMD2.Text != "")
            {
                strQuery = strQuery + ",  NguonGoc = '" + cboNguonGocMD2.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  NguonGoc = null ";
            }

            strQuery = strQuery + ",  SuDungChung =  " + chkSuDungChung2.Checked.ToString();
            strQuery = strQuery + ",  MucDichChinh =  " + chkMucDichChinh2.Checked.ToString();

            // The row is chosen by the second group's id, with the same null outcome for
            // unparseable text.
            strQuery = strQuery + " Where MSMucDichSuDung = " + SoNguyen(txtMSMucDich2.Text);

            return strQuery;
        }

        /// <summary>
        /// Builds the update for the third group with the same layout as the second. It takes the
        /// area as quoted text from txtDienTich3 and reads the cboMucDich3 and cboNguonGocMD3
        /// combos.
        /// </summary>
        private string UpdateSuDungChung()
        {
            strQuery = "Update MucDichSuDung Set DienTich = '" + txtDienTich3.Text.Trim().Replace("'", "''") + "'";
            strQuery = strQuery + ", SoThuTuThua = " + SoNguyen(txtSoThua.Text);

            if (cboMucDich3.Text != "")
            {
                strQuery = strQuery + ",  MucDichSuDung = '" + cboMucDich3.Text.Replace("'", "''") + "'";
                strQuery = strQuery + ", MaLoaiDat = '" + MaLoaidatChu(cboMucDich3.Text) + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            if (txtMucDichGCN3.Text != "")
            {
                strQuery = strQuery + ",  MucDichSuDungGCN = '" + txtMucDichGCN3.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (cboMucDich3.Text != "")
                {
                    // Certificate purpose fallback: the explicit box first, then the code derived
                    // from cboMucDich3, then BCS.
                    strQuery = strQuery + ",  MucDichSuDungGCN = '" + MaMucDichChinhTheoGCN(cboMucDich3.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    strQuery += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }

            if (txtMucDichQuyHoach3.Text != "")
            {
                strQuery = strQuery + ",  MucDichSuDungQuyHoach = '" + txtMucDichQuyHoach3.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDungQuyHoach = null ";
            }
            if (txtMucDichChiTiet3.Text != "")
            {
                strQuery = strQuery + ",  MucDichSuDungChiTiet = '" + txtMucDichChiTiet3.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDungChiTiet = null ";
            }

            if (txtHanSuDung3.Text != "")
            {
                strQuery = strQuery + ",  HanSuDung = '" + txtHanSuDung3.Text.Replace("'", "''") + "'";
            }
            else
            {
                // An empty term becomes 'Lâu dài' only for the exact purposes ONT or ODT, and null
                // otherwise.
                if (cboMucDich3.Text != "ONT" && cboMucDich3.Text != "ODT")
                {
                    strQuery += ",  HanSuDung = null ";
                }
                else
                {
                    strQuery += ", HanSuDung = 'Lâu dài' ";
                }
            }
            if (cboNguonGocMD3.Text != "")
            {
                strQuery = strQuery + ",  NguonGoc = '" + cboNguonGocMD3.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  NguonGoc = null ";
            }

            // The third group's shared-use and main-purpose flags are written as bare True or
            // False.
            strQuery = strQuery + ",  SuDungChung =  " + chkSuDungChung3.Checked.ToString();
            strQuery = strQuery + ",  MucDichChinh =  " + chkMucDichChinh3.Checked.ToString();

            // The third group's row is chosen by txtMSMucDich3 through SoNguyen.
            strQuery = strQuery + " Where MSMucDichSuDung = " + SoNguyen(txtMSMucDich3.Text);

            return strQuery;
        }
    }
}
