/*
 * Builds SQL UPDATE statements for the MucDichSuDung table from the form's inputs, plus two
 * positive-area checks. There are three builder variants, one for each panel: the base panel
 * (suffix 1), the panel with suffix 2, and the panel with suffix 3. Each builder writes the
 * statement into the form's strQuery member and also returns it, so any earlier text in strQuery
 * is replaced. Blank inputs fall back to fixed codes, to null, or, for HanSuDung, to a value
 * chosen by the purpose code. The row is picked by the numeric MSMucDich box of its panel.
 */
using System;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : System.Windows.Forms.Form
    {
        #region CHUC NANG
        /// <summary>
        /// Returns the input unchanged when it parses as a 64-bit integer under invariant culture,
        /// and otherwise returns the SQL literal null. For example, "42" gives "42", while "4a", ""
        /// and values beyond the range of long all give "null". The Integer style accepts a leading
        /// sign and surrounding whitespace.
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
        bool kiemtrathongissuc_cm()
        {
            bool ok = true;
            double dDienTich = 0, dgioilach_ma = 0, dgioilach_qly = 0, dgioilatd = 0;
            // TryParse uses the current culture and leaves 0 on failure, so an empty or
            // non-numeric area ends up failing the check below.
            Double.TryParse(txtDienTichThua.Text.Trim(), out dDienTich);
            Double.TryParse(txtDienTich1.Text.Trim(), out dgioilach_ma);
            Double.TryParse(txtDienTich2.Text.Trim(), out dgioilach_qly);
            Double.TryParse(txtDienTich3.Text.Trim(), out dgioilatd);

            // Written as !(x > 0) so that NaN is rejected along with zero and negative values,
            // since NaN > 0 is false.
            if (!(dDienTich > 0))
            {
                ok = false;
                MessageBox.Show("Vui long xem lai dien tich ! ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ok;
            }
            return ok;
        }
        #endregion
        #region dang ky bien dong Dat
        bool kiemtrathongissuc_bd()
        {
            bool ok = true;
            double dDienTich = 0, dgioilach_ma = 0, dgioilach_qly = 0, dgioilatd = 0;
            // The area tested here comes from txtDienTich2, the same box whose text
            // updatemucdichsudung_bd writes as DienTich.
            Double.TryParse(txtDienTich2.Text.Trim(), out dDienTich);
            Double.TryParse(txtDienTich1.Text.Trim(), out dgioilach_ma);
            Double.TryParse(txtDienTich2.Text.Trim(), out dgioilach_qly);
            Double.TryParse(txtDienTich3.Text.Trim(), out dgioilatd);

            if (!(dDienTich > 0))
            {
                ok = false;
                MessageBox.Show("Vui long xem lai dien tich ! ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ok;
            }
            return ok;
        }

        #endregion
        #region Cap nhat mucdichsudung Dang ky cap moi
        private string updatemucdichsudung_diachi()
        {
            double dien_tich = 0;
            // When grpMucDich2 is hidden, the area comes from the parcel box; otherwise it comes
            // from txtDienTich1.
            if (grpMucDich2.Visible != true)
            {
                Double.TryParse(txtDienTichThua.Text.Trim(), out dien_tich);
            }
            else
            {
                Double.TryParse(txtDienTich1.Text.Trim(), out dien_tich);
            }
            strQuery = "Update MucDichSuDung Set ";
            // Formatting with invariant culture always writes '.' as the decimal point, whatever
            // the parse culture was. For example, 125.5 is written as "125.5". A failed parse
            // writes 0.
            strQuery += " DienTich = " + dien_tich.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
            strQuery += ", SoThuTuThua = " + LaySoNguyen(txtSoThua.Text.Trim());
            // Text comparisons here are not trimmed, so a box holding only spaces counts as
            // filled.
            if (txtMucDich1.Text != "")
            {
                // Single quotes are doubled before the text goes inside the SQL literal. For
                // example, O'X is written as 'O''X'.
                strQuery += ",  MucDichSuDung = '" + txtMucDich1.Text.Replace("'", "''") + "'";
                strQuery += ", MaLoaiDat = '" + GetMaloaidat(txtMucDich1.Text) + "'";
            }
            else
            {
                // With no purpose given, both the purpose and the land-type code fall back to
                // fixed values.
                strQuery += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }
            if (txtMucDichGCN1.Text != "")
            {
                strQuery += ",  MucDichSuDungGCN = '" + txtMucDichGCN1.Text.Replace("'", "''") + "'";
            }
            else
            {
                // With no GCN purpose given, the GCN purpose is derived from the purpose text, or
                // set to 'BCS' when that text is also blank.
                if (txtMucDich1.Text != "")
                {
                    strQuery += ",  MucDichSuDungGCN = '" + GetMucdichsudungGCN(txtMucDich1.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    strQuery += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }
            if (txtMucDichQuyHoach1.Text != "")
            {
                strQuery += ",  MucDichSuDungQuyHoach = '" + txtMucDichQuyHoach1.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDungQuyHoach = null ";
            }
            if (txtMucDichChiTiet1.Text != "")
            {
                strQuery += ",  MucDichSuDungChiTiet = '" + txtMucDichChiTiet1.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDungChiTiet = null ";
            }
            if (txtHanSuDung1.Text != "")
            {
                strQuery += ",  HanSuDung = '" + txtHanSuDung1.Text.Replace("'", "''") + "'";
            }
            else
            {
                // A blank term becomes 'Lâu dài' only when the purpose is exactly "ONT" or "ODT".
                // The comparison is case-sensitive and untrimmed. Every other purpose gets null.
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
                strQuery += ",  NguonGoc = '" + txtNguonGoc1.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  NguonGoc = null ";
            }
            // bool.ToString() yields True or False, which goes in unquoted, so the target SQL must
            // accept these as boolean literals.
            strQuery += ",  SuDungChung =  " + chkSuDungChung1.Checked.ToString();
            strQuery += ",  MucDichChinh =  " + chkMucDichChinh1.Checked.ToString();
            // If the MS box is not an integer, the clause becomes "= null". That comparison is
            // never true in SQL, so the update changes no rows.
            strQuery += " Where MSMucDichSuDung = " + LaySoNguyen(txtMSMucDich1.Text.Trim());
            return strQuery;
        }
        #endregion

        #region cap nhat bien dong
        private string updatemucdichsudung_bd()
        {
            // Here DienTich is written as the quoted raw text with its quotes doubled. It is not
            // parsed, so converting it to a number is left to the database. For example, "12.5"
            // becomes '12.5'.
            strQuery = "Update MucDichSuDung Set DienTich = '" + txtDienTich2.Text.Trim().Replace("'", "''") + "'";
            strQuery += ", SoThuTuThua = " + LaySoNguyen(txtSoThua.Text.Trim());
            // Every builder takes SoThuTuThua from the shared txtSoThua box; a non-integer entry
            // writes null.
            if (cboMucDich2.Text != "")
            {
                strQuery += ",  MucDichSuDung = '" + cboMucDich2.Text.Replace("'", "''") + "'";
                // The purpose text is passed to GetMaloaidat as typed, while the GCN lookup below
                // receives the quote-doubled text.
                strQuery += ", MaLoaiDat = '" + GetMaloaidat(cboMucDich2.Text) + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            if (txtMucDichGCN2.Text != "")
            {
                strQuery += ",  MucDichSuDungGCN = '" + txtMucDichGCN2.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (cboMucDich2.Text != "")
                {
                    strQuery += ",  MucDichSuDungGCN = '" + GetMucdichsudungGCN(cboMucDich2.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    strQuery += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }
            if (txtMucDichQuyHoach2.Text != "")
            {
                strQuery += ",  MucDichSuDungQuyHoach = '" + txtMucDichQuyHoach2.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDungQuyHoach = null ";
            }
            if (txtMucDichChiTiet2.Text != "")
            {
                strQuery += ",  MucDichSuDungChiTiet = '" + txtMucDichChiTiet2.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDungChiTiet = null ";
            }
            if (txtHanSuDung2.Text != "")
            {
                strQuery += ",  HanSuDung = '" + txtHanSuDung2.Text.Replace("'", "''") + "'";
            }
            else
            {
                // The same rule as the base panel applies: a blank term defaults to 'Lâu dài' only
                // for the exact codes "ONT" and "ODT".
                if (cboMucDich2.Text != "ONT" && cboMucDich2.Text != "ODT")
                {
                    strQuery += ",  HanSuDung = null ";
                }
                else
                {
                    strQuery += ", HanSuDung = 'Lâu dài' ";
                }
            }

            // For this panel, the source of the land comes from a combo box rather than a text
            // box.
            if (cboNguonGocMD2.Text != "")
            {
                strQuery += ",  NguonGoc = '" + cboNguonGocMD2.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  NguonGoc = null ";
            }
            strQuery += ",  SuDungChung =  " + chkSuDungChung2.Checked.ToString();
            strQuery += ",  MucDichChinh =  " + chkMucDichChinh2.Checked.ToString();
            // The row key comes from this panel's own MS box, so each builder updates the row of
            // its own panel.
            strQuery += " Where MSMucDichSuDung = " + LaySoNguyen(txtMSMucDich2.Text.Trim());
            return strQuery;
        }
        #endregion

        #region chinh ly
        private string updatemucdichsudung_chinhly()
        {
            // This builder mirrors updatemucdichsudung_bd but reads the suffix-3 controls.
            // DienTich is again taken as quoted raw text with no numeric check.
            strQuery = "Update MucDichSuDung Set DienTich = '" + txtDienTich3.Text.Trim().Replace("'", "''") + "'";
            strQuery += ", SoThuTuThua = " + LaySoNguyen(txtSoThua.Text.Trim());
            if (cboMucDich3.Text != "")
            {
                strQuery += ",  MucDichSuDung = '" + cboMucDich3.Text.Replace("'", "''") + "'";
                strQuery += ", MaLoaiDat = '" + GetMaloaidat(cboMucDich3.Text) + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
            }

            if (txtMucDichGCN3.Text != "")
            {
                strQuery += ",  MucDichSuDungGCN = '" + txtMucDichGCN3.Text.Replace("'", "''") + "'";
            }
            else
            {
                if (cboMucDich3.Text != "")
                {
                    // If the purpose contains a quote, the doubled form is what goes to
                    // GetMucdichsudungGCN.
                    strQuery += ",  MucDichSuDungGCN = '" + GetMucdichsudungGCN(cboMucDich3.Text.Replace("'", "''")) + "'";
                }
                else
                {
                    strQuery += ",  MucDichSuDungGCN = 'BCS' ";
                }
            }
            if (txtMucDichQuyHoach3.Text != "")
            {
                strQuery += ",  MucDichSuDungQuyHoach = '" + txtMucDichQuyHoach3.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDungQuyHoach = null ";
            }
            if (txtMucDichChiTiet3.Text != "")
            {
                strQuery += ",  MucDichSuDungChiTiet = '" + txtMucDichChiTiet3.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  MucDichSuDungChiTiet = null ";
            }
            if (txtHanSuDung3.Text != "")
            {
                strQuery += ",  HanSuDung = '" + txtHanSuDung3.Text.Replace("'", "''") + "'";
            }
            else
            {
                // A blank term becomes 'Lâu dài' only when cboMucDich3 holds exactly "ONT" or
                // "ODT".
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
                strQuery += ",  NguonGoc = '" + cboNguonGocMD3.Text.Replace("'", "''") + "'";
            }
            else
            {
                strQuery += ",  NguonGoc = null ";
            }
            // As in the other builders, the checkbox states go in as unquoted True or False.
            strQuery += ",  SuDungChung =  " + chkSuDungChung3.Checked.ToString();
            strQuery += ",  MucDichChinh =  " + chkMucDichChinh3.Checked.ToString();
            // A non-integer key gives "= null", so the statement matches no row.
            strQuery += " Where MSMucDichSuDung = " + LaySoNguyen(txtMSMucDich3.Text.Trim());
            return strQuery;
        }
        #endregion
        #endregion
    }
}
