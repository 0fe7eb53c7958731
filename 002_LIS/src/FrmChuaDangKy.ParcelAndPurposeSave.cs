/*
 * Saves and deletes land parcels and their land-use purpose rows for the current owner. It builds
 * SQL text from form fields and runs it through oProcessDB.DoSQL. A delete first moves a parcel to
 * owner code '-1' in THUADAT, MucDichSuDung and DangKy, and deleting a parcel that already has
 * that code removes its rows. OnChkGCN_Click either updates the selected parcel (possibly under a
 * new number) and syncs up to three purpose slots through CapNhat_BANG_DangKy, or, when unchecked,
 * looks up the typed sheet and parcel and either reassigns it to the current owner or inserts it
 * as new. The fields strSoTo, strSoThua, sMaCSD, sSQL and strQuery are shared, and each step
 * overwrites sSQL or strQuery before running it.
 */
#region
using System;
using System.Windows.Forms;
using LIS.Components;
#endregion
namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        #region "Methods"

        /// <summary>
        /// Deletes the selected parcel in two stages keyed on sMaCSD. An owned parcel is only
        /// reassigned to owner '-1' with its registration flags cleared. A parcel whose owner is
        /// already '-1' is physically deleted. The user must confirm each stage.
        /// </summary>
        private void OnCmdThuTuXoa_Click(object sender, EventArgs e)
        {
            // A sheet number and a parcel number are both required, because they are spliced into
            // the WHERE clauses below as bare numbers.
            if (strSoThua == string.Empty || strSoTo == string.Empty)
            {
                DialogResult result = MessageBox.Show("Vui long chon thua dat muon xoa !", GlobalDefining.messCaption);
            }
            else
            {
                // '-1' is the owner code this method assigns on the first delete, so any other
                // value means the parcel still belongs to a real owner.
                if (sMaCSD != "-1") 
                {
                    if(MessageBox.Show("Ban muon xoa thua dat nay khong? Neu ban xoa thi thua dat cua Chu su dung nay se sang thung rac. ", GlobalDefining.messCaption, 
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)                
                    {
                        // THUADAT goes first. The purpose and registration tables are only touched
                        // if this update succeeds, so a failure leaves all three tables unchanged.
                        this.sSQL = "Update THUADAT  Set Ma_CSD = '-1' , DaDangKy = False  Where Ma_Xa = '" + GlobalDefining.strMaXa + "' " +
                            " and SH_BD = " + strSoTo + " and Ma_Thua = " + strSoThua;
                       bool _d = this.oProcessDB.DoSQL(this.sSQL);
                            if (_d)
                            {
                                // The MucDichSuDung and DangKy updates are not checked. The
                                // success message is shown whatever they return.
                                this.sSQL = "Update MucDichSuDung  Set MSChu = '-1'  Where MSXa = '" + GlobalDefining.strMaXa + "' "+
                                    " and SoHieuToBanDo = " + strSoTo + " and SoThuTuThua = " + strSoThua;
                                this.oProcessDB.DoSQL(this.sSQL);

                                // DangKy is reassigned to '-1' and unregistered in the same way as
                                // THUADAT, so the second-stage delete below can find it by MSChu =
                                // '-1'.
                                this.sSQL = "Update DangKy  Set MSChu = '-1', DangKy = False  Where MSXa = '" + GlobalDefining.strMaXa + "' "+
                                        " and SoHieuToBanDo = " + strSoTo + "  and SoThuTuThua = " + strSoThua;
                                this.oProcessDB.DoSQL(this.sSQL);

                            MessageBox.Show("Da chuyen thua nay sang thung rac !", GlobalDefining.messCaption);
                            Show_MDSD();
                        }
                            else
                        {
                            DialogResult result = MessageBox.Show("Chua xoa duoc, vui long lam lai !",
                                                                  GlobalDefining.messCaption);
                        }
                    }
                }
                else
                {
                    if (MessageBox.Show("Ban muon xoa thua dat nay khong? Neu ban xoa thi thua dat nay se mat. ", GlobalDefining.messCaption,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)                
                    {
                        // Each delete also requires the owner code '-1'. A parcel that still has a
                        // real owner in a table is never removed from that table here.
                        this.sSQL = "Delete from THUADAT  Where Ma_CSD = '-1'  and Ma_Xa = '" + GlobalDefining.strMaXa + "' " +
                               " and SH_BD = " + strSoTo + " and Ma_Thua = " + strSoThua ;
                            bool _d = this.oProcessDB.DoSQL(this.sSQL);
                            if (_d)
                            {
                                // As in the first stage, only the THUADAT result decides between
                                // the success and failure messages.
                                this.sSQL = "Delete from MucDichSuDung  Where MSChu = '-1'  and MSXa = '" + GlobalDefining.strMaXa + "' " +
                                    " and SoHieuToBanDo = " + strSoTo + " and SoThuTuThua = " + strSoThua;
                                this.oProcessDB.DoSQL(this.sSQL);

                                this.sSQL = "Delete from DangKy  Where MSChu = '-1'  and MSXa = '" + GlobalDefining.strMaXa + "' " +
                                    " and SoHieuToBanDo = " + strSoTo + " and SoThuTuThua = " + strSoThua;
                                this.oProcessDB.DoSQL(this.sSQL);
                               
                                MessageBox.Show("Da xoa thua dat nay!", GlobalDefining.messCaption);
                                Show_MDSD();
                            }
                            else
                            {
                                MessageBox.Show("Chua xoa duoc, vui long lam lai !",
                                            GlobalDefining.messCaption);
                            }
                        }
                }
            }
        }
        

        /// <summary>
        /// Save handler with two modes. When checked, it updates the parcel loaded into the form
        /// (strSoTo/strSoThua). When unchecked, it works on the sheet and parcel typed in
        /// txtSoTo/txtSoThua: it transfers the parcel if it exists, or inserts it otherwise.
        /// </summary>
        private void OnChkGCN_Click(bool p_bChecked)
        {
            if (p_bChecked)
            {
                // An unchanged parcel number means a plain update. A different number means the
                // stored parcel is replaced by the typed one, which needs an extra confirmation.
                if (txtSoThua.Text.Trim() == strSoThua)
                {
                    if (CheckControlConstraint())
                    {
                        // The parcel row is saved before the purpose slots. The slots and the
                        // ThuaDat purpose summary are only rewritten if this succeeds.
                        bool _bResult = oProcessDB.DoSQL(StringSQL_CapNhat_SO());

                        if (_bResult)
                        {
                            CapNhat_BANG_DangKy();

                            // This overload gets no new parcel number. The renumbering branch
                            // below passes txtSoThua.Text as a fourth argument.
                            Update_ThuaDat_MucDichSuDung(chkCapNhatMDSD.Checked, strSoTo, strSoThua);

                            DialogResult result = MessageBox.Show("Da cap nhat thong tin Thua dat nay!",
                                                                          GlobalDefining.messCaption);
                        }
                        else
                        {
                            DialogResult result = MessageBox.Show("Chua cap nhat duoc, vui long lam lai !",
                                                                  GlobalDefining.messCaption);
                        }
                    }
                }
                else
                {
                    if (CheckControlConstraint())
                    {
                        // The prompt warns that the old parcel number on this sheet will be lost.
                        // The failure message below suggests that the typed number may already
                        // exist on the sheet.
                        if (MessageBox.Show( "Ban co dong y thay the thua " + strSoThua + " bang thua so " + txtSoThua.Text + " khong ?" +
                        "\nNeu dong y thi thua so " + strSoThua + " thuoc to ban do " + strSoTo + " se mat.", GlobalDefining.messCaption,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                    {
                        bool _bResult = oProcessDB.DoSQL(StringSQL_CapNhat_SO());
                        if (_bResult)
                        {
                            // The purpose slots are saved under strSoThua, the number loaded into
                            // the form, not the typed one. Renumbering them is left to the
                            // four-argument Update_ThuaDat_MucDichSuDung call.
                            CapNhat_BANG_DangKy();
                            //
                            Update_ThuaDat_MucDichSuDung(chkCapNhatMDSD.Checked,
                                                         strSoTo, strSoThua, this.txtSoThua.Text);
                            //
                            Show_MDSD();
                            //
                            DialogResult result = MessageBox.Show("Da cap nhat thong tin Thua dat nay!",
                                                                          GlobalDefining.messCaption);
                        }
                        else
                        {
                            DialogResult result = MessageBox.Show("Chua cap nhat duoc, vui long lam lai." +
                                                                  "\nKiem tra lai xem thua " + this.txtSoThua.Text + "(" + txtSoTo.Text + ") da co nen khong the thay the duoc! ",
                                                                  GlobalDefining.messCaption);
                        }
                        }
                    }
                }
            }
            else
            {
                // This branch opens oProcessDB.oConnect itself for the lookup reader. The finally
                // block closes it again even if parsing or a query throws.
                try
                {
                    oCommand = new System.Data.OleDb.OleDbCommand();
                    this.oProcessDB.oConnect.Open();

                    // long.Parse rejects non-numeric sheet or parcel text with an exception, which
                    // lands in the catch block. It also normalises input such as "007" to "7"
                    // before it goes into the SQL.
                    sSQL = "Select * From ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD" +
                            " and SH_BD = " + long.Parse(txtSoTo.Text.Trim()).ToString() + " and Ma_Thua = " + long.Parse(txtSoThua.Text.Trim()).ToString()
                            + " and a.Ma_Xa = b.Ma_Xa and a.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";

                    oCommand = new System.Data.OleDb.OleDbCommand(sSQL, this.oProcessDB.oConnect);
                    
                    oReader = oCommand.ExecuteReader();

                    // A matching row means the parcel already exists in this commune under some
                    // owner, so it is offered for transfer rather than inserted.
                    if (oReader.Read())
                    {
                        //
                        ViewChuSD test = new ViewChuSD();
                        //
                        string _tenCSDcu = oReader["Ho_CSD"].ToString() + " " + oReader["Ten_CSD"].ToString();
                        // The DN column read as text decides the note in the prompt: only the
                        // exact string "True" counts as registered.
                        string _tenCSD = oReader["DN"].ToString();
                        string _tenCSDText = " (Thua nay chua duoc Dang ky)";
                        if (_tenCSD == "True")
                            _tenCSDText = " (Thua nay da Dang ky)";


                        // The transfer statement is built before the prompt but only runs after
                        // the user answers Yes. On No, nothing is changed.
                        sSQL = "Update ThuaDat set Ma_CSD = " + sMaCSD + " Where Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                        sSQL += " and SH_BD = " + txtSoTo.Text.Trim() + " and Ma_Thua = " + txtSoThua.Text.Trim();

                        if (MessageBox.Show("Bạn muốn chuyển  thửa đất này" + _tenCSDText
                                            + " tu " + _tenCSDcu + "  sang " + txtHoTenCSD.Text + " khong ?",
                                            GlobalDefining.messCaption, MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Hand) == DialogResult.Yes)
                        {
                            // ThuaDat is reassigned first, then the purpose rows of the same
                            // parcel follow to the new owner. Neither result is checked.
                            this.oProcessDB.DoSQL(this.sSQL);
                            //
                            sSQL = "Update MucDichSuDung set MSChu = " + sMaCSD + " Where MSXa = '" + GlobalDefining.strMaXa + "' ";
                            sSQL += " and SoHieuToBanDo = " + txtSoTo.Text.Trim() + " and SoThuTuThua = " + txtSoThua.Text.Trim();
                            bool _a =this.oProcessDB.DoSQL(this.sSQL);
                            //
                            bDaCoThua = true;
                        }
                    }
                    else
                    {
                        // No existing parcel: a new one is inserted, but only after
                        // CheckControlConstraint passes.
                        if (CheckControlConstraint())
                        {                            
                            // bDaCoThua is set right after the insert attempt, whether or not the
                            // insert succeeded.
                            bool _bResult = oProcessDB.DoSQL(StringSQL_ThemThuaMoi());
                            //
                            bDaCoThua = true;
                            //
                            if (_bResult)
                            {
                                // Registration data and the first purpose row are only written
                                // after the new parcel row has been stored.
                                CapNhat_BANG_DangKy_ThuaMoi();
                                                                
                            ThemMDSD(false, txtSoTo.Text.Trim(),
                                                           txtSoThua.Text.Trim(),
                                                           txtMucDichChiTietThuaMoi.Text.Trim(), txtHanSuDungThuaMoi.Text.Trim());

                                DialogResult result = MessageBox.Show("Đã lưu thông tin thửa đất mới này!", GlobalDefining.messCaption);
                            }
                            else
                            {
                                MessageBox.Show("Chưa thêm được thửa đất, vui lòng làm lại !", GlobalDefining.messCaption);
                            }
                        }
                    }
                    
                    //
                    oCommand.Dispose();
                    // The reader is closed here and again in finally. The second close comes after
                    // the first and leaves the reader closed as before.
                    oReader.Close();

                    // The connection is closed before Show_MDSD runs, so the refresh does not run
                    // while this method's connection is still open.
                    this.oProcessDB.oConnect.Close();
                    Show_MDSD(txtSoTo.Text.Trim(), txtSoThua.Text.Trim());
                }
                catch
                {
                    DialogResult result = MessageBox.Show("Chưa thêm được thửa đất, vui lòng làm lại !", GlobalDefining.messCaption);
                }
                finally
                {
                    // oReader can still be null if an exception occurs before ExecuteReader, hence
                    // the check.
                    if (oReader != null)
                        oReader.Close();
                    this.oProcessDB.oConnect.Close();
                }

            }
        }

        /// <summary>
        /// Saves the three purpose slots of the loaded parcel. For each slot, a stored row id
        /// (txtMSMucDichN) and a positive area decide the action. With id and area the row is
        /// updated, with an id but no area it is deleted, and with an area but no id a new row is
        /// inserted. With neither, nothing happens.
        /// </summary>
        private void CapNhat_BANG_DangKy()
        {
            // UpdateMucDichSuDung runs once here for every call. Slot 1 may run it again below.
            bool _bResult = oProcessDB.DoSQL(UpdateMucDichSuDung());
            //
            double _nDientichOld = 0;
            // Slots 2 and 3 get their areas from txtDienTich2 and txtDienTich3. Text that cannot
            // be parsed leaves 0, which counts as "no area".
            double _nDientichMD1 = 0;
            double _nDientichMD2 = 0;            
            //
            Double.TryParse(txtDienTich2.Text.Trim(), out _nDientichMD1);
            Double.TryParse(txtDienTich3.Text.Trim(), out _nDientichMD2);
            //
            if (!grpMucDich2.Visible)
            {
                // With the second-slot group hidden, the whole parcel area stands in for slot 1.
                // Otherwise slot 1's own area field is used.
                Double.TryParse(txtDienTichThua.Text.Trim(), out _nDientichOld);
            }
            else
                Double.TryParse(txtDienTich1.Text.Trim(), out _nDientichOld);
            
            //
                if (txtMSMucDich1.Text != "")
                {
                    // Example: a stored slot-1 row whose area box is empty or "0" is deleted
                    // instead of updated.
                    if (_nDientichOld > 0)
                    {
                        _bResult =this.oProcessDB.DoSQL(UpdateMucDichSuDung());
                    }
                    else
                    {
                        Delete_MDSD(txtMSMucDich1.Text);
                    }
                }
                else
                {
                    if (_nDientichOld > 0)
                    {
                        ThemMucDichSuDung(strSoTo, strSoThua,
                             txtDienTich1.Text, txtMucDich1.Text,
                             txtMucDichGCN1.Text, txtMucDichQuyHoach1.Text,
                             txtMucDichChiTiet1.Text, txtHanSuDung1.Text,
                             txtNguonGoc1.Text, chkSuDungChung1.Checked,
                             this.chkMucDichChinh1.Checked
                             );
                    }
                }
            //
                if (txtMSMucDich2.Text != "")
                {
                    // Slot 2 is updated with UpdateMucDichSuDungGoc and inserted from the
                    // cboMucDich2/cboNguonGocMD2 combo boxes rather than text boxes.
                    if (_nDientichMD1 > 0)
                    {
                        this.oProcessDB.DoSQL(UpdateMucDichSuDungGoc());
                    }
                    else
                    {
                        Delete_MDSD(txtMSMucDich2.Text);
                    }
                }
                else
                {
                    if (_nDientichMD1 > 0)
                    {
                        ThemMucDichSuDung(strSoTo, strSoThua,
                                 txtDienTich2.Text, cboMucDich2.Text,
                                 txtMucDichGCN2.Text, txtMucDichQuyHoach2.Text,
                                 txtMucDichChiTiet2.Text, txtHanSuDung2.Text,
                                 cboNguonGocMD2.Text, this.chkSuDungChung2.Checked,
                                 this.chkMucDichChinh2.Checked);
                    }
                }
            //
                if (txtMSMucDich3.Text != "")
                {
                    // Slot 3 is updated with UpdateSuDungChung and otherwise follows the same
                    // update/delete/insert rule as the other slots.
                    if (_nDientichMD2 > 0)
                    {
                        _bResult =this.oProcessDB.DoSQL(UpdateSuDungChung());
                    }
                    else
                    {
                        Delete_MDSD(txtMSMucDich3.Text);
                    }
                }
                else
                {
                    if (_nDientichMD2 > 0)
                    {
                        ThemMucDichSuDung(strSoTo, strSoThua,
                                 txtDienTich3.Text, cboMucDich3.Text,
                                 txtMucDichGCN3.Text, txtMucDichQuyHoach3.Text,
                                 txtMucDichChiTiet3.Text, txtHanSuDung3.Text,
                                 cboNguonGocMD3.Text, this.chkSuDungChung3.Checked,
                                 this.chkMucDichChinh3.Checked);
                    }
                }
        }

        /// <summary>
        /// Inserts one MucDichSuDung row for the current owner (sMaCSD) and commune. An area that
        /// rounds to 0 or is not a number inserts nothing. Empty text fields receive default
        /// values.
        /// </summary>
        private void ThemMucDichSuDung(string p_sSHBD, string p_sMaThua, string p_sDienTich, string p_sMDSD,
                                       string p_sMDSD_GCN, string p_sMDSD_QH, string p_sMDSD_CT, string p_sHanSD,
                                       string p_sNguonGoc, bool p_bThuaChinh, bool p_bChinhCu)
        {
            double _nDientich = 0;
            Double.TryParse(p_sDienTich, out _nDientich);
            // The area is rounded to one decimal before the zero test. For example "120.46" is
            // stored as 120.5, and "0.04" rounds to 0 and is skipped.
            _nDientich = Math.Round(_nDientich, 1);
            if (_nDientich > 0)
            {
                // The column list is fixed. Each value appended below fills these columns strictly
                // in this order, so adding or moving a column means changing both places.
                strQuery = "Insert into MucDichSuDung(MSXa, MSChu, DienTich, SoHieuToBanDo, SoThuTuThua, MucDichSuDung, MaLoaiDat,  MucDichSuDungGCN, ";
                strQuery += " MucDichSuDungQuyHoach,  MucDichSuDungChiTiet, HanSuDung, NguonGoc, MucDichChinh, SuDungChung ) Values( ";
                // The area is written with the invariant culture so the decimal separator is
                // always a dot, even though the TryParse above used the current culture.
                strQuery += "'" + GlobalDefining.strMaXa + "', '" + sMaCSD + "', " + _nDientich.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // After the sheet and parcel come the defaults for empty fields. A missing purpose
                // becomes 'BCS' with land type '55'. A missing certificate purpose is derived from
                // the purpose, or 'BCS'. A missing term becomes 'Lâu dài' only for ONT or ODT,
                // otherwise null. A missing origin becomes 'CNQ-KTT'.
                strQuery += " , " + p_sSHBD + ", " + p_sMaThua;
                //
                if (p_sMDSD != "")
                    strQuery += ", '" + p_sMDSD + "', '" + MaLoaidatChu(p_sMDSD) + "' ";
                else
                    strQuery += ", 'BCS', '55' ";
                //
                if (p_sMDSD_GCN != "")
                    strQuery += ", '" + p_sMDSD_GCN.Replace("'", "''") + "' ";
                else if (p_sMDSD != "")
                    strQuery += ", '" + MaMucDichChinhTheoGCN(p_sMDSD) + "' ";
                else
                    strQuery += ", 'BCS' ";
                //
                if (p_sMDSD_QH != "")
                    strQuery += ", '" + p_sMDSD_QH.Replace("'", "''") + "' ";
                else
                    strQuery += ", null ";
                //
                if (p_sMDSD_CT != "")
                    strQuery += ", '" + p_sMDSD_CT.Replace("'", "''") + "' ";
                else
                    strQuery += ", null ";
                //
                if (p_sHanSD != "")
                    strQuery += ", '" + p_sHanSD.Replace("'", "''") + "' ";
                else if (p_sMDSD != "ONT" && p_sMDSD != "ODT")
                    strQuery += ", null ";
                else
                    strQuery += ", 'Lâu dài' ";
                //
                if (p_sNguonGoc != "")
                    strQuery += ", '" + p_sNguonGoc.Replace("'", "''") + "' ";
                else
                    strQuery += ", 'CNQ-KTT' ";
                //
                strQuery += ",  " + p_bChinhCu.ToString();
                // Values are matched by position, so p_bChinhCu fills MucDichChinh and
                // p_bThuaChinh fills SuDungChung. The callers pass the chkMucDichChinh and
                // chkSuDungChung boxes in that way. bool.ToString yields True/False, the same
                // boolean literals used by the other statements here.
                strQuery += ", " + p_bThuaChinh.ToString() + ")";
                this.oProcessDB.DoSQL(strQuery);
            }
        }
        

        /// <summary>
        /// Deletes one purpose row by its key. The id is concatenated unquoted, so it must be
        /// numeric text.
        /// </summary>
        private void Delete_MDSD(string p_sMDSD)
        {
            this.oProcessDB.DoSQL("Delete from MucDichSuDung Where MSMucDichSuDung = " + p_sMDSD);
        }
        
        /// <summary>
        /// Recomputes slot 2 as the remainder of the parcel area after slot 1. It then removes the
        /// slot-3 row and refreshes the list.
        /// </summary>
        private void OnChkCheckedChanged(object sender, EventArgs e)
        {
            double _nDientich = 0;
            double _nDientichOld = 0;
            double _nDientichMD1 = 0;
            double _nDientichMD2 = 0;

            Double.TryParse(txtDienTichThua.Text.Trim(), out _nDientich);

            Double.TryParse(txtDienTich1.Text.Trim(), out _nDientichOld);

            Double.TryParse(txtDienTich2.Text.Trim(), out _nDientichMD1);

            Double.TryParse(txtDienTich3.Text.Trim(), out _nDientichMD2);

            // Without a positive parcel area, slot 2 and the parcel purpose summary are left
            // unchanged, but slot 3 is still deleted below.
            if (_nDientich > 0)
            {
                // Example: parcel 500 and slot 1 350 give slot 2 = 150. That value is shown in
                // txtDienTich2 and written to the row whose id is in txtMSMucDich2.
                _nDientichMD1 = _nDientich - _nDientichOld;
                txtDienTich2.Text = _nDientichMD1.ToString();
                strQuery = "update MucDichSuDung set DienTich = " + _nDientichMD1.ToString(System.Globalization.CultureInfo.InvariantCulture) + " Where MSMucDichSuDung = " + txtMSMucDich2.Text;
                strQuery = strQuery + " and MSXa = '" + GlobalDefining.strMaXa + "'";
                bool _bResult = this.oProcessDB.DoSQL(strQuery);
                //    
                strQuery = "Update ThuaDat set Ma_MDSD = '" + txtMucDich1.Text.Replace("'", "''") + "+" + cboMucDich2.Text.Replace("'", "''") + "' ";
                // The parcel's Ma_MDSD becomes the two purpose codes joined by '+', for example
                // "ONT+CLN", matching the two remaining slots.
                strQuery = strQuery + " Where SH_BD = " + SqlNumber(txtSoTo.Text) + " and Ma_Thua = " + SqlNumber(txtSoThua.Text);
                strQuery = strQuery + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                _bResult = this.oProcessDB.DoSQL(strQuery);
            }
            //
            strQuery = "Delete from MucDichSuDung Where MSMucDichSuDung = " + txtMSMucDich3.Text;
            // The slot-3 row is deleted on every call, limited to the current commune.
            strQuery = strQuery + " and MSXa = '" + GlobalDefining.strMaXa + "'";
            this.oProcessDB.DoSQL(strQuery);
            Show_MDSD();
        }

        #endregion
    }
}
