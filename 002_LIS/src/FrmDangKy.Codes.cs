/*
 * Adds, edits, reassigns and deletes land parcels for the current commune by building SQL text and
 * running it through oDT.DoSQL against the THUADAT, DangKy and MucDichSuDung tables. A parcel is
 * identified by the commune code GlobalDefining.strMaXa, a map sheet number and a parcel number;
 * these come from the fields sohto and sothua or from the form's text boxes. The shared field
 * strSQL holds the main parcel statement and strSQLDetail holds the follow-up statements, so each
 * helper overwrites whatever the previous one built. In the delete and edit paths the dependent
 * DangKy and MucDichSuDung statements run only after the main parcel statement reports success.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;
using System.Xml.Serialization;
using LIS.Components;
using LIS.Components.Utils;
using MessageBox = System.Windows.Forms.MessageBox;

namespace LIS
{
    partial class FrmDangKy
    {
        /// <summary>
        /// Deletes the selected parcel in two stages. If its owner code ds_CSD is a real owner, the
        /// parcel is only re-tagged with owner '-1' in all three tables, which the confirmation
        /// text calls the recycle bin. If ds_CSD is already "-1", the rows carrying that marker are
        /// removed for good.
        /// </summary>
        private void DoDeleteThua(object sender, EventArgs e)
        {

            // Both sheet and parcel must be selected; an empty value in either means nothing has
            // been picked, so only a prompt is shown.
            if ((sohto == string.Empty) || (sothua == string.Empty))
            {
                DialogResult dr = MessageBox.Show("Vui long chon thua dat muon xoa !", LIS.Components.GlobalDefining.messCaption);
            }
            else
            {
                // The owner code decides the stage: any value other than "-1" is a soft delete,
                // and "-1" means the parcel is already binned and can be purged.
                if (ds_CSD != "-1")
                {
                    if ((MessageBox.Show("Ban muon xoa thua dat nay khong? Neu ban xoa thi thua dat cua Chu su dung nay se sang thung rac. ", LIS.Components.GlobalDefining.messCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Stop)) == DialogResult.Yes)
                    {
                        // Only THUADAT's result decides success here. The MucDichSuDung and DangKy
                        // updates below run only when this update succeeds.
                        strSQL = "Update THUADAT "
                        + " Set Ma_CSD = '-1', DaDangKy = False "
                        + " Where Ma_Xa = '" + GlobalDefining.strMaXa + "' "
                        + " and SH_BD = " + sohto;
                        strSQL = strSQL + " and Ma_Thua = " + sothua;


                        bool dolink = oDT.DoSQL(strSQL);
                        if (dolink)
                        {
                            strSQL = "Update MucDichSuDung "
                            + " Set MSChu = '-1' "
                            + " Where MSXa = '" + GlobalDefining.strMaXa + "' "
                            + " and SoHieuToBanDo = " + sohto;
                            strSQL = strSQL + " and SoThuTuThua = " + sothua;
                            oDT.DoSQL(strSQL);

                            strSQL = "Update DangKy "
                            + " Set MSChu = '-1', DangKy = False "
                            + " Where MSXa = '" + GlobalDefining.strMaXa + "' "
                            + " and SoHieuToBanDo = " + sohto;
                            strSQL = strSQL + "  and SoThuTuThua = " + sothua;
                            bool dolink1 = oDT.DoSQL(strSQL);
                            DialogResult dr = MessageBox.Show("Da chuyen thua nay sang thung rac !", LIS.Components.GlobalDefining.messCaption);
                            DoClick();
                        }
                        else
                        {
                            MessageBox.Show("Chua xoa duoc, vui long lam lai !", LIS.Components.GlobalDefining.messCaption);
                        }
                    }
                }
                else
                {
                    if ((MessageBox.Show("Ban muon xoa thua dat nay khong? Neu ban xoa thi thua dat nay se mat. ", LIS.Components.GlobalDefining.messCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Stop)) == DialogResult.Yes)
                    {
                        // The Ma_CSD = '-1' filter limits the hard delete to binned rows, so a
                        // parcel that still has a real owner matches no row in any of the three
                        // deletes.
                        strSQL = "Delete from THUADAT "
                        + " Where Ma_CSD = '-1' "
                        + " and Ma_Xa = '" + GlobalDefining.strMaXa + "' "
                        + " and SH_BD = " + sohto;
                        strSQL = strSQL + " and Ma_Thua = " + sothua;
                        bool dolink = oDT.DoSQL(strSQL);
                        if (dolink)
                        {
                            strSQL = "Delete from MucDichSuDung "
                             + " Where MSChu = '-1' "
                             + " and MSXa = '" + GlobalDefining.strMaXa + "' "
                             + " and SoHieuToBanDo = " + sohto;
                            strSQL = strSQL + " and SoThuTuThua = " + sothua;
                            oDT.DoSQL(strSQL);

                            strSQL = "Delete from DangKy "
                            + " Where MSChu = '-1' "
                            + " and MSXa = '" + GlobalDefining.strMaXa + "' "
                            + " and SoHieuToBanDo = " + sohto;
                            strSQL = strSQL + " and SoThuTuThua = " + sothua;
                            bool dolink1 = oDT.DoSQL(strSQL);
                            DialogResult dr = MessageBox.Show("Da xoa thua dat nay!", LIS.Components.GlobalDefining.messCaption);
                            DoClick();
                        }
                        else
                        {
                            DialogResult dr = MessageBox.Show("Chua xoa duoc, vui long lam lai !", LIS.Components.GlobalDefining.messCaption);
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update = true edits the parcel currently selected as sohto/sothua. Update = false
        /// inserts a parcel typed into the text boxes, or reassigns it if it already exists. Both
        /// edit branches run strUpdateKey first, and the DangKy row is rewritten only if that
        /// statement succeeds.
        /// </summary>
        private void DoCapNhat(bool Update)
        {
            if (Update)
            {
                // The comparison is on trimmed text, so " 12 " matches sothua "12" and is treated
                // as an edit in place. "012" does not match, so it is handled as a renumbering.
                if (_MaThua.Text.Trim() == sothua)
                {
                    if(CheckValidInput())
                    {
                        bool dolink = oDT.DoSQL(strUpdateKey());
                        if (dolink)
                        {
                            UpdateMDSD_DNBD(chkDNBD.Checked, sohto, sothua);
                            DialogResult dr = MessageBox.Show("Da cap nhat thong tin Thua dat nay!", LIS.Components.GlobalDefining.messCaption);
                        }
                        else
                        {
                            DialogResult dr = MessageBox.Show("Chua cap nhat duoc, vui long lam lai !", LIS.Components.GlobalDefining.messCaption);
                        }
                    }
                  }
                    else
                    {
                    if (CheckValidInput())
                    {
                        // Renumbering needs confirmation because the old parcel number stops
                        // existing once DangKy is moved to the new number.
                        if (MessageBox.Show("Ban co dong y thay the thua " + sothua + " bang thua so " + _MaThua.Text + " khong ?\n"
                                           + "Neu dong y thi thua so " + sothua + " thuoc to ban do " + sohto + " se mat.", LIS.Components.GlobalDefining.messCaption,
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
                        {
                            bool dolink = oDT.DoSQL(strUpdateKey());
                            if (dolink)
                            {
                                // This four-argument overload also rewrites SoThuTuThua in DangKy,
                                // from the old sothua to the number typed in _MaThua, so
                                // registration follows the renumbered parcel.
                                UpdateMDSD_DNBD(chkDNBD.Checked, sohto, sothua, _MaThua.Text);

                                DoClick();
                                DialogResult dr = MessageBox.Show("Da cap nhat thong tin Thua dat nay!", LIS.Components.GlobalDefining.messCaption);
                            }
                            else
                            {
                                // The failure text points to the most likely cause: the target
                                // parcel number already exists on that sheet.
                                MessageBox.Show("Chua cap nhat duoc, vui long lam lai.\n"
                                                    + "Kiem tra lai xem thua " + _MaThua.Text + "(" + _SoHieuToBanDo.Text + ") da co nen khong the thay the duoc! ", LIS.Components.GlobalDefining.messCaption);
                            }
                        }
                    }
                 }
           }
            //Insert

            else
            {
                // The insert path normalises the typed numbers and looks the parcel up with a
                // reader on the manually opened connection. An existing parcel is offered for
                // transfer to the current owner ds_CSD. A new parcel is validated, inserted into
                // THUADAT through strInsertKey and then registered in DangKy.
                try
                {
                    // SoNguyen throws on empty, non-numeric or out-of-range text, which jumps to
                    // the catch block and shows the generic failure message. Valid input comes
                    // back in canonical form, for example "007" becomes "7".
                    string strShbd = SoNguyen(_SoHieuToBanDo.Text.Trim());
                    string strThua = SoNguyen(_MaThua.Text.Trim());

                    oCMD = new OleDbCommand();

                    // The connection must be open for ExecuteReader. It is closed again both after
                    // the normal flow and in the catch block.
                    oDT.oConnect.Open();

                    // The join on Ma_CSD means a parcel counts as existing only if its owner row
                    // is also present in ChuSD for this commune. Otherwise the code falls through
                    // to the insert branch.
                    strSQL = "Select * From ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and SH_BD = " + strShbd
                            + " and Ma_Thua = " + strThua + " and a.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                    oCMD = new OleDbCommand(strSQL, oDT.oConnect);
                    reader = oCMD.ExecuteReader();
                    if (reader.Read())
                    {
                        FrmConfirmMessage objFrmConfirm = new FrmConfirmMessage();

                        string ChuSD = reader["Ho_CSD"].ToString() + " " + reader["Ten_CSD"].ToString();
                        // DN is compared as text; a boolean column yields "True" through ToString,
                        // which selects the "already registered" wording in the prompt.
                        string DangKy = reader["DN"].ToString();
                        string mess = " (Thua nay chua duoc Dang ky)";
                        if (DangKy == "True")
                            mess = " (Thua nay da Dang ky)";
                        // The transfer statement is built before asking and runs only if the user
                        // answers Yes.
                        strSQL = "Update ThuaDat set Ma_CSD = " + ds_CSD
                            + " Where Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                        strSQL = strSQL + " and SH_BD = " + strShbd + " and Ma_Thua = " + strThua;

                        if (MessageBox.Show("Bạn muốn chuyển  thửa đất này" + mess + " tu " + ChuSD + "  sang " + _TenChuSoHuu.Text + " khong ?", LIS.Components.GlobalDefining.messCaption,
                           MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
                        {
                            bool dolink = oDT.DoSQL(strSQL);
                            // flagAdd is set once the statement has run, whatever DoSQL returned;
                            // the insert branch below does the same before checking dolink.
                            flagAdd = true;
                        }
                    }
                    else
                    {
                        if (CheckValidNewInput())
                        {
                            bool dolink = oDT.DoSQL(strInsertKey());
                            flagAdd = true;
                            if (dolink)
                            {
                                // The DangKy row uses the normalised sheet and parcel numbers, so
                                // it matches the keys written by the parcel insert.
                                InsertNewDKBD(chkDNBD.Checked, strShbd, strThua, _SoPhatHanh.Text.Trim(), _MaVach.Text.Trim());
                                MessageBox.Show("Đã lưu thông tin thửa đất mới này!", LIS.Components.GlobalDefining.messCaption);
                            }
                            else
                            {
                                MessageBox.Show("Chưa thêm được thửa đất, vui lòng làm lại !", LIS.Components.GlobalDefining.messCaption);
                                
                            }
                        }
                    }
                    // The reader is closed before the connection, and DoClick then reloads using
                    // the raw typed sheet and parcel numbers.
                    oCMD.Dispose();
                    reader.Close();
                    oDT.oConnect.Close();
                    DoClick(_SoHieuToBanDo.Text.Trim(), _MaThua.Text.Trim());
                }
                catch
                {
                    // The reader may be null or still open, depending on where the exception
                    // occurred, so both are checked before the connection is closed.
                    if (reader != null && !reader.IsClosed) reader.Close();
                    oDT.oConnect.Close();
                    MessageBox.Show("Chưa thêm được thửa đất, vui lòng làm lại !", LIS.Components.GlobalDefining.messCaption);
                }
            }
        }

       #region Execute SQL

        /// <summary>
        /// Parses with NumberStyles.Integer and the invariant culture, so surrounding spaces and a
        /// leading sign are accepted: "  -05" becomes "-5". The result is safe to splice into SQL
        /// as a bare number. Empty, decimal or out-of-range text throws.
        /// </summary>
        private static string SoNguyen(string s)
        {
            return long.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Keeps three optional land-use rows (CTK, Lan and QH) in step with the form. Each row has
        /// its own key box and area box. A key with a positive area updates the row, a key with a
        /// zero or unparsable area deletes it, and no key with a positive area inserts a new row.
        /// </summary>
        private void AddMucDichSuDung()
        {
            #region upate MDSD
            // The CTK update statement runs here before any area check, and runs again below when
            // the CTK row exists and its area is positive.
            bool dolink1 = oDT.DoSQL(sqlMSDungChungCTK());

            // A failed TryParse leaves the area at 0, so an unreadable area for an existing row
            // leads to that row being deleted.
            double DienTich = 0, DienTichC = 0, DienTichQ = 0;
            double.TryParse(txt_DTDungChung.Text.Trim(), out DienTichC);
            bool isDT = double.TryParse(txt_DienTich.Text.Trim(), out DienTichQ);

            // The CTK area comes from the allocated-area box when rdoGiao is shown, and from the
            // taxable-area box otherwise; the insert call below uses the same choice.
            if (!rdoGiao.Visible)
            {
                bool isdt = double.TryParse(txt_DienTichTinhThue.Text.Trim(), out DienTich);

            }
            else
            {
                bool istdt = double.TryParse(txt_DienTichGiao.Text.Trim(), out DienTich);
            }



            if (_MSDungChungCTK.Text != "")
            {
                if (DienTich > 0)
                {
                    bool dolink6 = oDT.DoSQL(sqlMSDungChungCTK());
                }
                else
                {
                    DeleteMucDichSuDung(_MSDungChungCTK.Text);
                }
            }
            else
            {
                if (DienTich > 0)
                {
                    // The raw text is passed on; InsertByMucDich parses it again and rounds it, so
                    // a tiny value such as 0.04 passes the check here but is not inserted.
                    InsertByMucDich(sohto, sothua, rdoGiao.Visible ? txt_DienTichGiao.Text : txt_DienTichTinhThue.Text, mnuMucDichCTK.Text, txt_SoHieuGCNCTK.Text, txtMDSDGCNCTK.Text,
                                txtMDSDQhCTK.Text, mnuThoiHanCTK.Text, mnuCNieuCTK.Text, chkGiao.Checked, chkSDChungCTK.Checked);
                }
            }
            if (_MSDungChungLan.Text != "")
            {
                if (DienTichC > 0)
                {
                    bool doSQLLN = oDT.DoSQL(sqlMSDungChungLan());
                }
                else
                {
                    DeleteMucDichSuDung(_MSDungChungLan.Text);
                }

            }
            else
            {
                if (DienTichC > 0)
                {
                    InsertByMucDich(sohto, sothua, txt_DTDungChung.Text, mnuMucDichLan.Text, mnuSoHieuGCNLan.Text, txtMDSDGCNLan.Text,
                                    txtMDSDQhLan.Text, mnuThoiHanLan.Text, mnuCNieuLan.Text, chkGDLan.Checked, chkSDChungLan.Checked);
                }
            }
            if (_MSDungChungQH.Text != "")
            {
                if (DienTichQ > 0)
                {
                    bool dolink6 = oDT.DoSQL(sqlMSDungChungQH());
                }
                else
                {
                    DeleteMucDichSuDung(_MSDungChungQH.Text);
                }


            }
            else
            {
                if (DienTichQ > 0)
                {
                    InsertByMucDich(sohto, sothua, txt_DienTich.Text, mnuMucDichQH.Text, mnuSoHieuGCNQH.Text, txtMDSDGCNQH.Text,
                                    txtMDSDQhQH.Text, mnuThoiHanQH.Text, mnuCNieuQH.Text, chkGDQH.Checked, chkSDChungQH.Checked);
                }
            }
            #endregion
        }

        /// <summary>
        /// Rewrites the DangKy row for the given sheet and parcel in this commune: the registration
        /// flag, the issue number and the barcode. Quotes in the issue number are doubled, and an
        /// empty issue number is stored as null.
        /// </summary>
        private void UpdateMDSD_DNBD(bool isdanhangBD, string strshbd, string strt)
        {
            // bool.ToString() gives True or False, which is written into the SQL as a literal.
            strSQLDetail = "Update DangKy set DangKy = " + isdanhangBD.ToString() + " ";
            if (_SoPhatHanh.Text.Trim() != "")
            {
                strSQLDetail = strSQLDetail + ", SoPhatHanh = '" + _SoPhatHanh.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLDetail += ", SoPhatHanh = null ";
            }
            if (_MaVach.Text.Trim() != "")
            {
                Int64 i = 0;
                bool isInt = Int64.TryParse(_MaVach.Text.Trim(), out i);
                // The barcode is kept only if it parses to a non-zero Int64, and it is stored as
                // typed: "0123" is written as '0123'. "000" parses to 0 and "12A" fails to parse,
                // so both become null.
                if (i != 0)
                {
                    strSQLDetail = strSQLDetail + ", MaVach = '" + _MaVach.Text.Trim() + "'";
                }
                else
                {
                    strSQLDetail += ", MaVach = null";
                }
            }
            else { strSQLDetail += ", MaVach = null"; }



            strSQLDetail = strSQLDetail + " Where SoHieuToBanDo = " + strshbd + " and SoThuTuThua = " + strt;
            strSQLDetail = strSQLDetail + " and MSXa = '" + GlobalDefining.strMaXa + "'";
            bool dolink2 = oDT.DoSQL(strSQLDetail);
        }

        /// <summary>
        /// Same as the three-argument overload, but it also moves the DangKy row to the new parcel
        /// number strthua. The WHERE clause still matches the old number strt.
        /// </summary>
        private void UpdateMDSD_DNBD(bool isdanhangBD, string strshbd, string strt, string strthua)
        {
            long thua;
            // A new number that is not an integer stops the method before any SQL is built, so
            // DangKy keeps the old number.
            if (!long.TryParse(strthua.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out thua))
            {
                return;
            }
            strSQLDetail = "Update DangKy set DangKy = " + isdanhangBD.ToString() + ", SoThuTuThua = " + thua.ToString(CultureInfo.InvariantCulture);
            if (_SoPhatHanh.Text.Trim() != "")
            {
                strSQLDetail = strSQLDetail + ", SoPhatHanh = '" + _SoPhatHanh.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLDetail += ", SoPhatHanh = null ";
            }
            if (_MaVach.Text.Trim() != "")
            {
                Int64 i = 0;
                Int64.TryParse(_MaVach.Text.Trim(), out i);
                if (i != 0)
                {
                    strSQLDetail = strSQLDetail + ", MaVach = '" + _MaVach.Text.Trim() + "'";
                }
                else
                {
                    strSQLDetail += ", MaVach = null";
                }
            }
            else { strSQLDetail += ", MaVach = null"; }



            strSQLDetail = strSQLDetail + " Where SoHieuToBanDo = " + strshbd + " and SoThuTuThua = " + strt;
            strSQLDetail = strSQLDetail + " and MSXa = '" + GlobalDefining.strMaXa + "'";
            oDT.DoSQL(strSQLDetail);
        }

        /// <summary>
        /// Inserts one MucDichSuDung row for the current owner ds_CSD, and only when the area is
        /// positive after rounding. Values are appended in the same order as the column list, so
        /// any new column needs its value at the matching position. Empty arguments are replaced
        /// with fixed defaults or null.
        /// </summary>
        private void InsertByMucDich(string ssohto, string ssothua, string sDienTich, string smucdich, string sohieugcn, string smucdichsdgcn,
                                    string smucdichquyhoach, string sthoihan, string snguongoc, bool bgiao, bool bsdchung)
        {
            double DienTich = 0;
            // TryParse uses the current culture and leaves 0 on failure. Rounding to one decimal
            // turns 12.04 into 12.0 and 0.04 into 0, and a zero area skips the insert.
            double.TryParse(sDienTich, out DienTich);
            DienTich = Math.Round(DienTich, 1);
            if (DienTich > 0)
            {
                strSQLDetail = "Insert into MucDichSuDung(MSXa, MSChu, DienTich, SoHieuToBanDo, SoThuTuThua, MucDichSuDung, MaLoaiDat, "
                + " MucDichSuDungGCN, ";
                strSQLDetail += " MucDichSuDungQuyHoach, "
                        + " MucDichSuDungChiTiet, HanSuDung, NguonGoc, MucDichChinh, SuDungChung ) Values( ";
                // The invariant culture keeps the decimal point as '.' whatever the machine's
                // regional settings are.
                strSQLDetail = strSQLDetail + "'" + GlobalDefining.strMaXa + "', '" + ds_CSD + "', " + DienTich.ToString(CultureInfo.InvariantCulture);
                strSQLDetail = strSQLDetail + " , " + ssohto + ", " + ssothua;
                if (smucdich != "")
                {
                    // A given purpose fills both the purpose name and the land-type code looked up
                    // from it through _TimMaLoaiDatTuTen.
                    strSQLDetail = strSQLDetail + ", '" + smucdich.Replace("'", "''") + "', '" + _TimMaLoaiDatTuTen(smucdich) + "' ";
                }
                else
                {
                    strSQLDetail += ", 'BCS', '55' ";
                }
                if (sohieugcn != "")
                {
                    strSQLDetail = strSQLDetail + ", '" + sohieugcn.Replace("'", "''") + "' ";
                }
                else
                {
                    // Without a certificate value, this position is derived from the purpose
                    // through _TimMaLoaiDatMoi, or falls back to a fixed code when the purpose is
                    // empty too.
                    if (smucdich != "")
                    {
                        strSQLDetail = strSQLDetail + ", '" + _TimMaLoaiDatMoi(smucdich) + "' ";
                    }
                    else
                    {
                        strSQLDetail += ", 'BCS' ";
                    }
                }


                if (smucdichsdgcn != "")
                {
                    strSQLDetail = strSQLDetail + ", '" + smucdichsdgcn.Replace("'", "''") + "' ";
                }
                else
                {
                    strSQLDetail += ", null ";
                }

                if (smucdichquyhoach != "")
                {
                    strSQLDetail = strSQLDetail + ", '" + smucdichquyhoach.Replace("'", "''") + "' ";
                }
                else
                {
                    strSQLDetail += ", null ";
                }

                if (sthoihan != "")
                {
                    strSQLDetail = strSQLDetail + ", '" + sthoihan.Replace("'", "''") + "' ";
                }
                else
                {
                    // When no term is given, only the purpose codes ONT and ODT get a fixed term
                    // text; the match is exact and case-sensitive. Any other purpose gets null.
                    if ((smucdich == "ONT") || (smucdich == "ODT"))
                    {
                        strSQLDetail += ", 'Lâu dài' ";
                    }
                    else
                    {
                        strSQLDetail += ", null ";
                    }

                }

                if (snguongoc != "")
                {
                    strSQLDetail = strSQLDetail + ", '" + snguongoc.Replace("'", "''") + "' ";
                }
                else
                {
                    strSQLDetail += ", 'CNQ-KTT' ";
                }

                // Both flags are written as True/False literals; they are the last two values and
                // close the VALUES list.
                strSQLDetail = strSQLDetail + ",  " + bgiao.ToString();
                strSQLDetail = strSQLDetail + ",  " + bsdchung.ToString() + ")";

                bool dolink2 = oDT.DoSQL(strSQLDetail);
            }
        }

        /// <summary>
        /// Inserts the DangKy row for a newly added parcel, filling seven columns in order. An
        /// empty issue number, or one that is exactly "0", becomes null. The barcode follows the
        /// same non-zero Int64 rule as the update methods.
        /// </summary>
        private void InsertNewDKBD(bool isdanhangBD, string strshbd, string strthua, string strPhatHanh, string strVach)
        {
            strSQLDetail = "Insert into DangKy(MSXa, MSChu, DonDangKy, SoHieuToBanDo, SoThuTuThua, ";
            strSQLDetail += " SoPhatHanh,  Mavach ) Values( ";
            strSQLDetail = strSQLDetail + "'" + GlobalDefining.strMaXa + "', '" + ds_CSD + "', " + _DonDangKy();
            strSQLDetail = strSQLDetail + " , " + strshbd + ", " + strthua;
            if ((strPhatHanh != "") && (strPhatHanh != "0"))
            {
                strSQLDetail = strSQLDetail + ", '" + strPhatHanh.Replace("'", "''") + "' ";
            }
            else
            {
                strSQLDetail += ", null ";
            }
            if (strVach != "")
            {
                Int64 i = 0;
                bool isInt = Int64.TryParse(strVach, out i);
                if (i != 0)
                {
                    strSQLDetail = strSQLDetail + ", '" + strVach + "'";
                }
                else
                {
                    strSQLDetail += ", null";
                }
            }
            else { strSQLDetail += ", null"; }
            strSQLDetail += " )";
            oDT.DoSQL(strSQLDetail);
        }

        /// <summary>
        /// The key is spliced in unquoted, so strma must be numeric text such as the contents of a
        /// land-use key box.
        /// </summary>
        private void DeleteMucDichSuDung(string strma)
        {
            bool dolink3 = oDT.DoSQL("Delete from MucDichSuDung Where MSMucDichSuDung = " + strma);
        }
        #endregion
    }
}
