/*
 * Builds the text of one SQL INSERT statement that adds a row to the ThuaDat table from the
 * current contents of the FrmChuaDangKy form's controls. The single method inserTrans first lists
 * 66 column names, then appends one value per column in the same order, so each value reaches its
 * column by position alone. Most text boxes follow one pattern: trimmed text with single quotes
 * doubled and wrapped in quotes, or a bare null when empty. Whether dgSearch is visible decides
 * which controls feed a run of columns, and a few fields get fixed defaults, integer checks,
 * numeric formatting, or boolean and date literals instead.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using LIS.Class;
using LIS.Components;
using LIS.Classes;
using LIS;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Returns the statement as one string without running it; it reads control values and the
        /// strTaoMa field and changes no state. Every branch below appends exactly one value per
        /// column, so adding, removing or reordering a column means changing the list and its
        /// matching value step together, or every later value shifts into the wrong column.
        /// </summary>
        string inserTrans()
        {
            string query;
            // The column order here is what the Values list must follow: the first value goes to
            // Ma_CSD, the second to SH_BD and so on through DuDieuKienCapGiay, 66 in all.
            query = "Insert into ThuaDat(Ma_CSD, SH_BD, Ma_Thua, Ma_Xa,Dia_Danh, MA_MDSD, Ma_LD, MDSDKiemKe, MDSDQuyHoach, ";
            query += " MDSDDatO, MDSDChiTiet, MDSDChiTiet2, Dien_Tich, ";
            query += " MDSDCu,ToCu,ThuaCu,ThuaCuTach,DienTichCu, NguoiSDCu, HanSuDung,";
            query += " NguonGoc, NguonGocTat,  NguonGocDatO, NguonGocTat2, HanSuDungDatO,  HanSuDung2, DienTichTho, DienTich2,  ";
            query += " HanCheQSDD, ThuaSo, SoPhatHanhCu, SoVaoSoGCNCu, NgayCapCu, CoQuanCapCu, LyDo,";
            query += " GiayToKemTheo,QuaTrinhThayDoi, SoPhatHanhGCN, SoGCN,NgayCapGCN, SoHoSoGoc, NoiCapGCN,  ";
            query += " GhiChu, ThoiDiemBienDong,DienTichThoCu,HanSuDungCu,LoaiDon,HinhThucSoHuu,KyHieuBienDong, ";
            query += " HanCheQSDThuaLienKe ,NgayDangKyLanDau, NgayVaoSoDiaChinh, GiayToVeNguonGoc   ,";
            query += " MaVach, MaVachCu, ChuyenMotPhanDT,TachHop,NamThanhLapBDCu,MSLoaiGCN, CanCuPhapLy,NghiaVuTaiChinh, ";
            query += " DaDangKy, KhuDanCu, MucDichChinh, SuDungChung, DuDieuKienCapGiay ) ";

            // strTaoMa is inserted as is. User text is trimmed and every single quote doubled so
            // it stays inside its SQL literal, e.g. the text it's becomes 'it''s'.
            query += " Values( '" + strTaoMa + "','" + txtSHS.Text.Trim().Replace("'", "''") + "','" + txtThuaDat.Text.Trim().Replace("'", "''") + "'";
            // The commune code comes from the shared GlobalDefining.strMaXa and is inserted
            // without quote doubling.
            query += " ,'" + GlobalDefining.strMaXa + "'";
            // Unlike most fields, the test and the value use the untrimmed text, so an address of
            // only spaces is stored as spaces rather than null.
            if (txtDiaChiDat.Text != string.Empty)
                query += " ,'" + txtDiaChiDat.Text.Replace("'","''") + "'";
            else
                query += ",null";
            // A non-empty selection yields two values from the same text, CommonFuntion.Left with
            // 3 and CommonFuntion.Right with 2, filling MA_MDSD and Ma_LD. With nothing selected,
            // both columns get the fixed pair 'BCS' and '55'.
            if (cbMDSD.Text.Trim() != string.Empty)
            {
                query += " ,'"+CommonFuntion.Left(cbMDSD.Text.Trim(),3).Replace("'", "''")+"'";
                query += " ,'" + CommonFuntion.Right(cbMDSD.Text.Trim(), 2).Replace("'", "''")+"'";
            }
            else
            {
                query += ", 'BCS', '55' ";
            }
            if (txtMDKK.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtMDKK.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ", null ";
            }
            if (txtMDQH.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtMDQH.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ", null ";
            }
            // The next three values fill MDSDDatO, MDSDChiTiet and MDSDChiTiet2. With dgSearch
            // hidden, only the middle one carries txtDTR and the others are null. With it visible,
            // all three come from text boxes and are quoted even when empty, giving '' rather than
            // null.
            if (!dgSearch.Visible)
            {
                query += ",null ";
                query += ", '" + txtDTR.Text.Trim().Replace("'", "''") + "'";
                query += ",null ";

            }
            else
            {
                query += ", '" + txtDTR.Text.Trim().Replace("'", "''") + "'";
                query += ", '" + txtDTRODaXong.Text.Trim().Replace("'", "''") + "'";
                query += ", '" + txtDTRCTDaXong.Text.Trim().Replace("'", "''") + "'";
            }
            if (txtDienTich.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtDienTich.Text.Trim().Replace("'", "''") + "' ";
            }
            else
            {
                query += ",null ";
            }
            if (txtTenChu.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtTenChu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            if (txtHanSuDung.Text.Trim() != string.Empty)
            {
                query += ", '" + txtHanSuDung.Text.Trim().Replace("'", "''") + "'";

            }
            else
            {
                query += ",  null ";
            }
            if (txtNguonGoc.Text.Trim() != string.Empty)
            {
                query += ",'" + txtNguonGoc.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ", null ";
            }
            if (txtNGTat.Text.Trim() != string.Empty)
            {
                query += ",'" + txtNGTat.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ", null ";
            }
            if (txtNGODaXong.Text.Trim() != string.Empty)
            {
                query += ", '" + txtNGODaXong.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query+=", null ";
            }
            if (txtHanSuDungODaXong.Text.Trim() != string.Empty)
            {
                query+=", '" + txtHanSuDungODaXong.Text.Trim().Replace("'","''") + "'";
            }
            else
            {
                query += ", null ";
            }
            // Read before the branch but used only when dgSearch is hidden.
            string strDienTichTho = txtDTODaXong.Text.Trim();
            // Both branches append exactly nine values, filling the columns HanSuDung through
            // DienTich2, so the positions after this block stay aligned whichever branch runs.
            if (!dgSearch.Visible)
            {
                                if (strDienTichTho.Trim() != string.Empty)
                                {
                                    query += " ,'" + strDienTichTho.Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ",null";
                                }

                                if (txtSoPhatHanhCu.Text.Trim() != string.Empty)
                                {
                                    query += " ,'" + txtSoPhatHanhCu.Text.Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ",null";
                                }

                                // Tested untrimmed but inserted trimmed, so text of only spaces
                                // becomes '' instead of null.
                                if (txtHCQSDD.Text != "")
                                {
                                    query += ",'" + txtHCQSDD.Text.Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ", null ";
                                }
                                // Six fixed placeholders complete this branch's nine values. The
                                // last two are 0 rather than null, matching the numeric areas the
                                // visible branch writes into the same two columns.
                                query += ", null ";
                                query += ", null ";
                                query += ", null ";
                                query += ", null ";
                                query += ", 0 ";
                                query += ", 0 ";
                            }
                            else
                            {
                                // txtGTM is tested on trimmed text but inserted untrimmed.
                                // txtSoCu, txtPlaceOld and txtDecisionOld are tested untrimmed but
                                // inserted trimmed, so spaces alone become ''.
                                if (txtGTM.Text.Trim() != "")
                                {
                                    query += ", '" + txtGTM.Text.Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ",  null";
                                }
                                if (txtSoPhatHanhCu.Text.Trim() != "")
                                {
                                    query += ",  '" + txtSoPhatHanhCu.Text.Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ", null";
                                }
                                if (txtSoCu.Text != "")
                                {
                                    query += ", '" + txtSoCu.Text.Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ",   null ";
                                }
                                if (txtHCQSDD.Text != "")
                                {
                                    query += ",   '" + txtHCQSDD.Text.Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ",   null ";
                                }
                                if (txtPlaceOld.Text != "")
                                {
                                    query += ", '" + txtPlaceOld.Text.Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ",   null ";
                                }
                                if (txtDecisionOld.Text != "")
                                {
                                    query += ",  '" + txtDecisionOld.Text.Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ",  null ";
                                }
                                if (txtReason.Text.Trim() != "")
                                {
                                    query += ",'" + txtReason.Text.Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ", null";
                                }
                                if (txtArea.Text.Trim() != "")
                                {

                                    // The area is written as an unquoted number. The text is
                                    // parsed with the current culture, and if parsing fails
                                    // TryParse leaves area at 0, so unparsable text is stored as
                                    // 0.0. Formatting with the invariant culture and one decimal
                                    // always uses a dot, e.g. 1234.56 becomes 1234.6, so the
                                    // literal does not depend on the machine's decimal separator.
                                    double area = 0;
                                    bool trys = double.TryParse(txtArea.Text.Trim(), out area);
                                    query += ",  " + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", area) + " ";
                                }
                                else
                                {
                                    query += ",  0 ";
                                }
                                if (txtAreaC.Text.Trim() != "")
                                {
                                    // Same parse-and-format rule as the area above. An empty box
                                    // gives 0, and so does unparsable text.
                                    double area_c = 0;
                                    bool try_area_c = double.TryParse(txtAreaC.Text.Trim(), out area_c);
                                    query += ",  " + String.Format(CultureInfo.InvariantCulture, "{0:0.0}", area_c) + " ";

                                }
                                else
                                {
                                    query += ",  0 ";
                                }

                            }
            // From here to the end, the values follow one order for both dgSearch states, starting
            // at HanCheQSDD.
            if (txtHang.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtHang.Text.Trim().Replace("'","''") + "'";
            }
            else
            {
                query += ",null";
            }
            if (txtHanSuDung2.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtHanSuDung2.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            if (txtNgThuaHuong.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtNgThuaHuong.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            if (txtDTONguoiKhac.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtDTONguoiKhac.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            if (txtDTRDaXong.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtDTRDaXong.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null ";
            }
            if (txtDienTichODaXong.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtDienTichODaXong.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            if (txtThuaLK.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtThuaLK.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            if (txtOrg.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtOrg.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null ";
            }
            if (txtCreateDate.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtCreateDate.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null ";
            }
            if (txtSoPhatHanh.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtSoPhatHanh.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null ";
            }
            if (txtSoVaoSo.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtSoVaoSo.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            if (txtNgayCapGCN.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtNgayCapGCN.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            // The year is kept only if it parses as a whole number other than zero. The trimmed
            // text itself is quoted, not the parsed number, so 0012 is stored as '0012'. A value
            // of 0, or non-numeric text (TryParse leaves nam at 0), becomes null. No quote
            // doubling is needed, because text that parses as an integer holds no quote.
            if (txtNamTLBD.Text.Trim() != String.Empty)
            {
                long nam;

                bool vu = long.TryParse(txtNamTLBD.Text.Trim(), out nam);
                if (nam != 0)
                {
                    query += " ,'" + txtNamTLBD.Text.Trim() + "'";
                }
                else
                {
                    query += ",null";
                }
            }
            else
            {
                query += ",null ";
            }
            if (txtCanCu.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtCanCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null  ";
            }
            if (txtKhac.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtKhac.Text.Trim().Replace("'","''") + "'";
            }
            else
            {
                query += ",null ";
            }
            if (txtNTC.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtNTC.Text.Trim().Replace("'", "''") + "' ";
            }
            else
            {
                query += ",null ";
            }
            if (chkDD.Text.Trim() != string.Empty)
            {
                query += " ,'" + chkDD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            if (cboKDC.Text.Trim() != string.Empty)
            {
                query += " ,'" + cboKDC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            // When the box shows text, its SelectedValue is written unquoted as a numeric literal.
            // An empty box gives 0.
            if (cbMaBD.Text.Trim() != string.Empty)
            {
                query += ", " + cbMaBD.SelectedValue.ToString()+" ";
            }
            else
            {
                query += ", 0";
            }
            // Same pattern, defaulting to 5 when the box is empty.
            if (cboptMucDich.Text.Trim() != string.Empty)
            {
                query += ", " + cboptMucDich.SelectedValue.ToString() + " ";
            }
            else
            {
                query += ", 5 ";
            }
            if (txtKyHieu.Text.Trim() != string.Empty)
            {
                query += ", '" + txtKyHieu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            if (cbHTSH.Text.Trim() != string.Empty)
            {
                query += " ,'" + cbHTSH.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null ";
            }
            if (cbKHBD.Text.Trim() != string.Empty)
            {
                query += ", '" + cbKHBD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            if (cbHanLK.Text.Trim() != string.Empty)
            {
                query += ", '" + cbHanLK.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null";
            }
            if (txtNgayDKLD.Text.Trim() != string.Empty)
            {
                query += " ,'" + txtNgayDKLD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ",null ";
            }
            // Same rule as the year above: only a non-zero integer keeps the typed text, otherwise
            // null.
            if (txtMaVach.Text.Trim() != string.Empty)
            {
                long maVach;

                bool okMaVach = long.TryParse(txtMaVach.Text.Trim(), out maVach);
                if (maVach != 0)
                {
                    query += " ,'" + txtMaVach.Text.Trim() + "'";
                }
                else
                {
                    query += ",null";
                }
            }
            else
            {
                query += ",null";
            }
            // txtMaVachCu follows the same non-zero integer rule.
            if (txtMaVachCu.Text.Trim() != string.Empty)
            {
                long maVachCu;

                bool okMaVachCu = long.TryParse(txtMaVachCu.Text.Trim(), out maVachCu);
                if (maVachCu != 0)
                {
                    query += " ,'" + txtMaVachCu.Text.Trim() + "'";
                }
                else
                {
                    query += ",null";
                }
            }
            else
            {
                query += ",null";
            }
            if (txtChuyenMDT.Text.Trim() != string.Empty)
            {
                query += ",'" + txtChuyenMDT.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ", null ";
            }
            // This checkbox is written as the integer 1 or 0, whereas chkQlGV, chkDVC and
            // chkTruyEmTiep below are written as the bare words True and False.
            if (chkLK.Checked)
            {
                query += " , 1 ";
            }
            else
            {
                query += " , 0 ";
            }
            if (txsThuaLKTho.Text.Trim() != string.Empty)
            {
                query += ",'" + this.txsThuaLKTho.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ", null ";
            }
            // The selected value is quoted without quote doubling. An empty box falls back to
            // '11'.
            if (cboLoaiDon.Text != "")
            {
                query += "," + "'" + this.cboLoaiDon.SelectedValue + "'";
            }
            else
            {
                query += ", '11' ";
            }
            if (txsMTuThua.Text.Trim() != string.Empty)
            {
                query += "," + "'" + this.txsMTuThua.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ", null ";
            }

            if (txsMTuSo.Text.Trim() != string.Empty)
            {
                query += "," + "'" + this.txsMTuSo.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query += ", null ";
            }
            if (chkQlGV.Checked == true)
            {
                query += " , True ";
            }
            else
            {
                query += " , False ";
            }

            // bool.ToString gives True or False, the same literals the chkQlGV branch writes by
            // hand.
            query += " , " + chkDVC.Checked.ToString();
            // Both picker values are written as quoted day, month, year text. In a custom format,
            // the slash is replaced by the current culture's date separator, so the exact text
            // depends on the machine's regional settings.
            query += ",  '" + txtTGV1.Value.ToString("dd/MM/yyyy") + "'";
            query += ",  '" + txtTGV2.Value.ToString("dd/MM/yyyy") + "'"; 
            // This last value also closes the Values list with its parenthesis, so the statement
            // is only complete after this branch.
            if (chkTruyEmTiep.Checked == true)
            {
                query += " , True )";
            }
            else
            {
                query += " , False )";
            }

            // The caller receives the finished text; nothing here opens a connection or runs it.
            return query;

        }
    }
}
