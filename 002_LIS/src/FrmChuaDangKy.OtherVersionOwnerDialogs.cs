/*
 * Event handlers for a registration form that move between dialogs and fill the form from one
 * CHUSD record. Selecting a row in lvwColumnSort stores its code in the shared field Ma_CSD and
 * calls loadfrmTable4. loadfrmTable4 reads the record for that code and the global commune code,
 * then picks a tab and fills either the household fields or the organization fields. The
 * owner-info button later passes that same Ma_CSD to frmDongChuSuDung, so it reflects the last row
 * selected. Database access reuses the form's oCmd, oReader and objPro.oConnect fields, opened and
 * closed within a single load.
 */
using System;
using System.Windows.Forms;
using LIS.RegistrationInformationBook;
using LIS.Components;
using System.Data.OleDb;
using System.Data.SQLite;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        private void btnNext_Click(object sender, EventArgs e)
        {
            // This form is closed and disposed before FrmDangKy is created, and ShowDialog then
            // blocks until FrmDangKy is dismissed.
            this.Close();
            this.Dispose();
            FrmDangKy f = new FrmDangKy();

            DialogResult DlgResult;
            DlgResult = f.ShowDialog();
        }

        private void btn_ThongTinChuSuDung_Click(object sender, EventArgs e)
        {
            frmDongChuSuDung f = new frmDongChuSuDung();
            // The title prefix comes from two checkboxes: chkchuho picks the household forms and
            // chkgioitinh picks between the two genders, so chkchuho checked with chkgioitinh
            // unchecked gives "Hộ bà".
            string tenchu;
            if (chkchuho.Checked)
            {
                if (chkgioitinh.Checked)
                {
                    tenchu = "Hộ ông";
                }
                else
                {
                    tenchu = "Hộ bà";
                }
            }
            else
            {
                if (chkgioitinh.Checked)
                {
                    tenchu = "Ông";
                }
                else
                {
                    tenchu = "Bà";
                }
            }
            // The child form is shown non-modally first and then receives Ma_CSD, the prefix and
            // the trimmed surname and given name.
            f.Show();
            f.loadDataParaChuSuDung(Ma_CSD, tenchu, txtHo.Text.Trim(), txtTen.Text.Trim());
        }

        private void btnKhuPho_Click1(object sender, EventArgs e)
        {
            // Opens frmKhuPho non-modally; nothing is passed to it or read back.
            frmKhuPho f = new frmKhuPho();
            f.Show();
        }

        private void onKeyUpEventHandler(object sender, EventArgs e)
        {
            // With no row selected nothing happens; with several, only the first selected index is
            // used.
            if (lvwColumnSort.SelectedItems.Count > 0)
            {
                Ma_CSD = lvwColumnSort.Items[lvwColumnSort.SelectedIndices[0]].Text;
                txtMa_CSD.Text = Ma_CSD;
                loadfrmTable4(Ma_CSD);
            }
        }
        /// <summary>
        /// Loads one owner record by code and commune, chooses the tab from MA_DTSD, fills the
        /// matching controls, resets map-sheet and parcel selection and enables the edit buttons.
        /// </summary>
        private void loadfrmTable4(string Ma_CSD)
        {
            oCmd = new OleDbCommand();
            // The connection is opened before the try block, and the finally block closes it again
            // whatever happens inside.
            objPro.oConnect.Open();
            try
            {
            // OleDb binds '?' placeholders by position, so the two parameters must be added in
            // this order; their names are not used for matching.
            strdta = "Select * From CHUSD Where Ma_CSD = ?  and Ma_Xa = ? ";
            oCmd = new OleDbCommand(strdta, objPro.oConnect);
            oCmd.Parameters.AddWithValue("@Ma_CSD", Ma_CSD ?? string.Empty);
            oCmd.Parameters.AddWithValue("@Ma_Xa", LIS.Components.GlobalDefining.strMaXa ?? string.Empty);
            oReader = oCmd.ExecuteReader();
            // Only the first matching row is read; if none matches, the form and button states are
            // left as they were.
            if (oReader.Read())
            {
                strMa_DTSD = oReader["MA_DTSD"].ToString();
                // MA_DTSD "1" is the household case. Any other value selects the second tab and
                // copies whatever txtTenCSD held before this record into txtHoVaTen; the
                // organization branch below sets both again from the new row.
                if (strMa_DTSD != "1")
                {
                    TabPage myTabPage = this.tabManager.TabPages[1];
                    this.tabManager.SelectedTab = myTabPage;
                    
                    if (txtTenCSD.Text != string.Empty)
                    {
                        txtHoVaTen.Text = txtTenCSD.Text;
                    }
                }
                else
                {
                    TabPage myTabPage = this.tabManager.TabPages[0];
                    this.tabManager.SelectedTab = myTabPage;
                }
                // Used only for ModifyDiaDanh, which needs the open connection passed in.
                LIS.RegistrationInformationBook.ClassRegistration redIndividual = new RegistrationInformationBook.ClassRegistration();

                if (strMa_DTSD == "1") //hộ gia đình
                {
                    txtHo.Text = oReader["Ho_CSD"].ToString();
                    txtTen.Text = oReader["Ten_CSD"].ToString();
                    // Builds the full name from the two boxes just filled, e.g. "Nguyen" and "An"
                    // give "Nguyen An".
                    txtHoVaTen.Text = txtHo.Text + " " + txtTen.Text;
                    txtSoCMND.Text = oReader["SO_CMND"].ToString();
                    txtNam_Sinh.Text = oReader["NAM_SINH"].ToString();
                    txtMat.Text = oReader["NamMat"].ToString();
                    txtNgay_Cap.Text = oReader["NGAY_CAP"].ToString();
                    txtCap_Tai.Text = oReader["CAP_TAI"].ToString();
                    txtQuocTich.Text = oReader["QuocTich"].ToString();
                    txtSoHK.Text = oReader["SO_HOKHAU"].ToString();
                    txtNgayHK.Text = oReader["NgayCapHK"].ToString();
                    txtDiaTaikhu.Text = oReader["DIA_CHI"].ToString();
                    txtSonha.Text = oReader["SoNha"].ToString();
                    txtVC.Text = oReader["HO_TEN(V/C)"].ToString();
                    txtNamSinhVC.Text = oReader["NamSinhVC"].ToString();
                    txtNamMatVC.Text = oReader["NamMatVC"].ToString();
                    txtCMNDVC.Text = oReader["CMNDVC"].ToString();
                    txtNgayCapVC.Text = oReader["NgayCapVC"].ToString();
                    txtCapTaiVC.Text = oReader["CapTaiVC"].ToString();
                    txtQuocTichVC.Text = oReader["QuocTichVC"].ToString();
                    txtNgheNghiep.Text = oReader["NgheNghiep"].ToString();
                    txtDienThoai.Text = oReader["DienThoai"].ToString();
                    cboLoaiGiayTo.Text = oReader["LoaiGiayTo1"].ToString();
                    cboLoaiGiayTo2.Text = oReader["LoaiGiayTo2"].ToString();
                    cboMa_DTSD.SelectedValue = oReader["MA_DTSD"].ToString();

                    // Convert.ToBoolean on a string accepts only "True" or "False" in any case;
                    // other text, including an empty value, throws FormatException, which leaves
                    // the method after the finally block runs.
                    chkchuho.Checked = Convert.ToBoolean(oReader["CHUHO"].ToString());
                    chkgioitinh.Checked = Convert.ToBoolean(oReader["Gioi_Tinh"].ToString());
                    chkVC.Checked = Convert.ToBoolean(oReader["VoChong"].ToString());
                    chkggioitinh.Checked = Convert.ToBoolean(oReader["GioiTinhDongSuDung"].ToString());
                    chkThuongTru.Checked = Convert.ToBoolean(oReader["DN"].ToString());
                    chkdong.Checked = Convert.ToBoolean(oReader["DongChuSuDung"].ToString());
                    strMa_DTSD = oReader["MA_DTSD"].ToString();
                    //Xu ly de lay noi cap
                    if (oReader["Dia_danho"].ToString() != string.Empty)
                    {
                        // The ModifyDiaDanh result is shown in cboDiaDanhmSo and also used as the
                        // selected value of cblDiaDanh, after which cblDiaDanh's text is
                        // overwritten with the raw stored place name.
                        cboDiaDanhmSo.Text = redIndividual.ModifyDiaDanh(objPro.oConnect, oReader["Dia_danho"].ToString());
                        cblDiaDanh.SelectedValue = cboDiaDanhmSo.Text;
                        cblDiaDanh.Text = oReader["Dia_danho"].ToString();
                        // Three capitalisations of the same place name are matched; in that case a
                        // non-empty DIA_CHI is written to the address box.
                        if (cblDiaDanh.Text.Trim() == "xâm canh" || cblDiaDanh.Text.Trim() == "Xâm canh" || cblDiaDanh.Text.Trim() =="Xâm Canh")
                        {
                            if (oReader["DIA_CHI"].ToString() != "") txtDiaTaikhu.Text = oReader["DIA_CHI"].ToString(); // doi dia chi
                        }                        
                    }
                    else
                    {
                        cboDiaDanhmSo.Text = string.Empty;
                        cblDiaDanh.Text = string.Empty;
                    }
                    // Despite its name, the note box is filled from the DiaChiVC column.
                    txtGhiChuDTC.Text = oReader["DiaChiVC"].ToString();
                    // The ethnic-code combos are set only for non-empty codes, so an empty code
                    // leaves the previous selection in place.
                    if(oReader["MSDanToc1"].ToString() != string.Empty)
                    {
                        cboMSDanToc1.SelectedValue = oReader["MSDanToc1"].ToString();
                    }

                    if(oReader["MSDanToc2"].ToString() != string.Empty)
                    {
                        cboMSDanToc2.SelectedValue = oReader["MSDanToc2"].ToString();
                    }
                }
                else //doanh nghiep
                {
                    // An organization name is used when present; a blank one (after trimming)
                    // falls back to surname plus given name.
                    if (oReader["TenTC"].ToString().Trim() == "")
                    {
                        txtTenCSD.Text = oReader["Ho_CSD"].ToString() + " " + oReader["Ten_CSD"].ToString();
                    }
                    else
                    {
                        txtTenCSD.Text = oReader["TenTC"].ToString();
                    }
                    txtHoVaTen.Text = txtTenCSD.Text;
               
                    // An empty SO_CMND leaves the previous text here; the document-type check
                    // below may replace or clear it.
                    if (oReader["SO_CMND"].ToString() != "")
                    {
                        txtSoCMND2.Text = oReader["SO_CMND"].ToString();
                    }
                    string strMa_GT = oReader["LoaiGiayTo1"].ToString().Trim();
                    // One of the five listed codes clears both the type and the number, including
                    // a number just copied from SO_CMND. Any other code is shown, and for two
                    // specific codes the number comes from So_QDTL or GiayPhepDKKD instead.
                    if (strMa_GT != "CMND" && strMa_GT != "CCCD" && strMa_GT != "CMQ§" && strMa_GT != "GKS" && strMa_GT != "Hé chiÕu")
                    {
                        cboLoaiGiayTo1.Text = oReader["LoaiGiayTo1"].ToString().Trim();
                        if(strMa_GT == "Q§TL")
                        {
                            if (oReader["So_QDTL"].ToString() != "")
                            {
                                txtSoCMND2.Text = oReader["So_QDTL"].ToString();
                            }
                            else
                            {
                                txtSoCMND2.Text = "";
                            }
                        }
                        else if(strMa_GT =="GPKD")
                        {
                            if (oReader["GiayPhepDKKD"].ToString() != "")
                            {
                                txtSoCMND2.Text = oReader["GiayPhepDKKD"].ToString();
                            }
                            else
                            {
                                txtSoCMND2.Text = "";
                            }
                        }

                    }
                    else
                    {
                        cboLoaiGiayTo1.Text = "";
                        txtSoCMND2.Text = "";
                    }
                    // The issue date takes the first non-empty value of NGAY_CAP, NGAY_QD and
                    // NgayCapDKKD, otherwise it is blank.
                    if (oReader["NGAY_CAP"].ToString() != "")
                    {
                        txtNgayCap2.Text = oReader["NGAY_CAP"].ToString();
                    }
                    else
                    {
                        if(oReader["NGAY_QD"].ToString() != "")
                        {
                            txtNgayCap2.Text = oReader["NGAY_QD"].ToString();
                        }
                        else
                        {
                            if(oReader["NgayCapDKKD"].ToString() != "")
                            {
                                txtNgayCap2.Text = oReader["NgayCapDKKD"].ToString();
                            }
                            else
                            {
                                txtNgayCap2.Text = "";
                            }
                        }
                    }
                    // The issuing place takes CAP_TAI, then CoQuanQDTL, otherwise it is blank.
                    if (oReader["CAP_TAI"].ToString() != "")
                    {
                        txtCapTai.Text = oReader["CAP_TAI"].ToString();
                    }
                    else
                    {
                        if(oReader["CoQuanQDTL"].ToString() != "")
                        {
                            txtCapTai.Text = oReader["CoQuanQDTL"].ToString();
                        }
                        else
                        {
                            txtCapTai.Text = "";
                        }
                    }
                    txtDienThoaiDN.Text = oReader["DienThoai"].ToString();
                    txtLoaiDoiTuong2.Text = oReader["MA_DTSD"].ToString();
                    cboMa_DTSD2.SelectedValue = oReader["MA_DTSD"].ToString();
                    //Xu ly de lay noi cap
                    if (oReader["Dia_danho"].ToString() != string.Empty)
                    {
                        cboDiaDanhCapGCNQSDD.Text = redIndividual.ModifyDiaDanh(objPro.oConnect, oReader["Dia_danho"].ToString());
                        cblDiaDanh2.SelectedValue = cboDiaDanhCapGCNQSDD.Text;
                        cblDiaDanh2.Text = oReader["Dia_danho"].ToString();
                        // Unlike the household branch, txtDiaChi is not filled anywhere else here,
                        // so the address appears only for these place names with a non-empty
                        // DIA_CHI.
                        if (cblDiaDanh2.Text.Trim() == "xâm canh" || cblDiaDanh2.Text.Trim() == "Xâm canh" || cblDiaDanh2.Text.Trim() == "Xâm Canh")
                        {
                            if (oReader["DIA_CHI"].ToString() != "") txtDiaChi.Text = oReader["DIA_CHI"].ToString(); // doi dia chi
                        }
                       
                    }
                    else
                    {
                        cboDiaDanhCapGCNQSDD.Text = string.Empty;
                        cblDiaDanh2.Text = string.Empty;
                    }
                    chkThuongTru2.Checked = Convert.ToBoolean(oReader["DN"].ToString());
                    txtSONHA2.Text = oReader["SoNha"].ToString();
                }
                // The previous map-sheet and parcel choice is cleared before loadcboToBanDoTD
                // refills the sheet list for the newly loaded owner.
                cboMaTo1.Text = null;
                strMaThua = null;
                strMaTo = null;
                // After a load, editing is disabled while cancel, save and next become available.
                btn_Sua.Enabled = false;
                btn_Huy.Enabled = true;
                btnSave.Enabled = true;
                btnNext.Enabled = true;
                loadcboToBanDoTD();
                btn_Huy.Enabled = true; 

            }
            }
            finally
            {
            // Runs even when a read or conversion throws. oReader is a field, so the null check
            // covers the case where no reader was ever assigned.
            oCmd.Dispose();
            if (oReader != null) oReader.Close();
            objPro.oConnect.Close();
            }

        }
    }
}
