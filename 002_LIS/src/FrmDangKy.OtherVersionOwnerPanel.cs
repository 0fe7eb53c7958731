/*
 * Builds SQL text that writes the form's values back to a CHUSD row, and loads and reacts to the
 * ThuaDat rows linked to the same code. The two getters serve two panels: SqlUpdateCSD reads the
 * main panel's controls and SqlUpdateCSD_HKD reads the HKD panel's controls. Both finish with the
 * same WHERE on strMaKD and GlobalDefining.strMaXa, so strMaKD must hold the target code before
 * either is read. Both overwrite the shared strSQL field and return it. BlankControls restores the
 * same defaults the first getter falls back to. LoadLstThua fills lstThua from ThuaDat, and
 * choosing a row there stores its SH_BD and Ma_Thua in strShBD and strMaThua and passes them to
 * TestShowAt.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LIS.Components;
namespace LIS
{
	/// <summary>
	/// Summary description for FrmDangKy.
	/// </summary>
	public partial class FrmDangKy : System.Windows.Forms.Form
	{

        /// <summary>
        /// The UPDATE is rebuilt from the current control values on every read, so two reads can
        /// differ if the user edits in between. Most text fields follow one pattern: when the
        /// trimmed text is not empty it is written as a quoted literal with each single quote
        /// doubled, so O'Neil becomes 'O''Neil'; otherwise the column is set to null. A few columns
        /// use a fixed default instead of null.
        /// </summary>
        private string SqlUpdateCSD
        {
            get
            {
                strSQL = " Update CHUSD Set ";
                // bool.ToString() returns "True" or "False", so each check box is written
                // unquoted, e.g. "ChuHo = True".
                strSQL += "  ChuHo = " + Chk_ChuHo.Checked.ToString();
                strSQL += ", Gioi_Tinh =  " + chk_GTinh.Checked.ToString();
                strSQL += ", VoChong = " + chk_VoChong.Checked.ToString();
                strSQL += ", DongChuSuDung =  " + chk_DongChuSD.Checked.ToString();
                strSQL += ", GioiTinhDongSuDung = " + chk_GioiTinhDCSD.Checked.ToString();
                strSQL += ", DN = " + chk_DN.Checked.ToString();
                if (TxtTen.Text.Trim() != "")
                {
                    strSQL = strSQL + ", HO_CSD = '" + TxtTen.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", HO_CSD = null ";
                }
                if (TxtHo.Text.Trim() != "")
                {
                    strSQL = strSQL + ", Ten_CSD = '" + TxtHo.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", Ten_CSD = null ";
                }
                if (txtcmnnd.Text.Trim() != "")
                {
                    strSQL = strSQL + ", So_CMND = '" + txtcmnnd.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", So_CMND = null ";
                }
                // The empty test trims NgayCap, but the text that is stored is not trimmed, so
                // surrounding spaces reach the column; NgayCapVC below is handled the same way.
                if (NgayCap.Text.Trim() != "")
                {
                    strSQL = strSQL + ", Ngay_cap = '" + NgayCap.Text.Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", Ngay_cap = null ";
                }
                if (Txt_CapTai.Text.Trim() != "")
                {
                    strSQL = strSQL + ", Cap_Tai = '" + Txt_CapTai.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    // With no issuing place typed, a document type of "CCCD" still gets the fixed
                    // issuer 'Cục Cảnh sát', which is the same text BlankControls puts in
                    // Txt_CapTai; any other type stores null.
                    if (cbo_LoaiGT1.Text.Trim() == "CCCD")
                    {
                        strSQL += ", Cap_Tai = 'Cục Cảnh sát'";
                    }
                    else
                    {
                        strSQL += ", Cap_Tai = null ";
                    }
                }
                if (cmdNamSinh.Text.Trim() != "")
                {
                    strSQL = strSQL + ", Nam_Sinh = '" + cmdNamSinh.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", Nam_Sinh = null ";
                }
                if (cmdNamMat.Text.Trim() != "")
                {
                    strSQL = strSQL + ", NamMat = '" + cmdNamMat.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", NamMat = null ";
                }
                if (cmdCMNDChong.Text.Trim() != "")
                {
                    strSQL = strSQL + ", CMNDVC = '" + cmdCMNDChong.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", CMNDVC = null ";
                }
                if (cmdNgayCapVC.Text.Trim() != "")
                {
                    strSQL = strSQL + ", NgayCapVC = '" + cmdNgayCapVC.Text.Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", NgayCapVC = null ";
                }
                if (cmdCapTaiChong.Text.Trim() != "")
                {
                    strSQL = strSQL + ", CapTaiVC = '" + cmdCapTaiChong.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    // The second document follows the same rule: an empty cmdCapTaiChong with
                    // cmdLoaiGiayToChong set to "CCCD" writes CapTaiVC = 'Cục Cảnh sát'.
                    if (cmdLoaiGiayToChong.Text.Trim() == "CCCD")
                    {
                        strSQL += ", CapTaiVC = 'Cục Cảnh sát'";
                    }
                    else
                    {
                        strSQL += ", CapTaiVC = null ";
                    }
                }

                if (cmdNamSinhChong.Text.Trim() != "")
                {
                    strSQL = strSQL + ", NamSinhVC = '" + cmdNamSinhChong.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", NamSinhVC = null ";
                }
                if (cmdHoKhau.Text.Trim() != "")
                {
                    strSQL = strSQL + ",So_HoKhau = '" + cmdHoKhau.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", So_HoKhau = null ";
                }
                if (cmdNgayCapHK.Text.Trim() != "")
                {
                    strSQL = strSQL + ", NgayCapHK = '" + cmdNgayCapHK.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", NgayCapHK = null ";
                }
                // This field is tested and written without Trim, so text made only of spaces is
                // stored as spaces rather than null; cmdDiaDanhCN_HKD in the other getter behaves
                // the same way.
                if (cmdDiaDanhCN.Text != "")
                {
                    strSQL = strSQL + ", Dia_DanhO = '" + cmdDiaDanhCN.Text.Replace("'", "''") + "' ";
                }
                else
                {
                    strSQL += ", Dia_DanhO = null ";
                }
                if (cmdDiaChiCN.Text.Trim() != "")
                {
                    strSQL = strSQL + ", Dia_Chi = '" + cmdDiaChiCN.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", Dia_Chi = null ";
                }

                if (txtHoTen_VC.Text.Trim() != "")
                {
                    // One text box fills two columns, [HO_TEN(V/C)] and HoTenVoChong, with the
                    // same value, and both become null together when it is empty. The brackets are
                    // required because that column name contains parentheses and a slash.
                    strSQL = strSQL + ",  [HO_TEN(V/C)] = '" + txtHoTen_VC.Text.Trim().Replace("'", "''") + "'";
                    strSQL = strSQL + ",  HoTenVoChong = '" + txtHoTen_VC.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", [HO_TEN(V/C)] = null ";
                    strSQL += ", HoTenVoChong = null ";
                }
                if (cmdDiaChiChong.Text.Trim() != "")
                {
                    strSQL = strSQL + ",  DiaChiVC = '" + cmdDiaChiChong.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", DiaChiVC = null ";
                }
                if (cmdQuocTich1.Text.Trim() != "")
                {
                    strSQL = strSQL + ",  QuocTichVC = '" + cmdQuocTich1.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", QuocTichVC = null ";
                }
                if (cbo_LoaiGT1.Text.Trim() != "")
                {
                    strSQL = strSQL + ",  LoaiGiayTo1 = '" + cbo_LoaiGT1.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", LoaiGiayTo1 = null ";
                }
                if (cmdLoaiGiayToChong.Text.Trim() != "")
                {
                    strSQL = strSQL + ",  LoaiGiayTo2 = '" + cmdLoaiGiayToChong.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", LoaiGiayTo2 = null ";
                }
                if (txtNamMatVC.Text.Trim() != "")
                {
                    strSQL = strSQL + ", NamMatVC = '" + txtNamMatVC.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", NamMatVC = null ";
                }
                if (TxtDienThoai.Text.Trim() != "")
                {
                    strSQL = strSQL + ", DienThoai = '" + TxtDienThoai.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", DienThoai = null ";
                }
                if (cmdTenToChuc.Text.Trim() != "")
                {
                    strSQL = strSQL + ",  TenTC = '" + cmdTenToChuc.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", TenTC = null ";
                }

                if (txtSoNha.Text.Trim() != "")
                {
                    strSQL = strSQL + ", SoNha = '" + txtSoNha.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", SoNha = null ";
                }
                if (Txt_QuocTich.Text.Trim() != "")
                {
                    strSQL = strSQL + ",QuocTich = '" + Txt_QuocTich.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    // An empty nationality is stored as 'Việt Nam' rather than null, which matches
                    // the text BlankControls sets in Txt_QuocTich.
                    strSQL += ", QuocTich = 'Việt Nam' ";
                }
                if (Txt_NgheNghiep.Text.Trim() != "")
                {
                    strSQL = strSQL + ", NgheNghiep = '" + Txt_NgheNghiep.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", NgheNghiep = null ";
                }
                if (cmbTGSD.Text.Trim() != "")
                {
                    strSQL = strSQL + " ,Ma_DTSD = '" + cmbTGSD.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    // When cmbTGSD is empty, Ma_DTSD falls back to '1'; SqlUpdateCSD_HKD uses '3'
                    // in the same case.
                    strSQL += " ,Ma_DTSD ='1'";
                }
                // These two columns take the combo's SelectedValue rather than its text, and that
                // value is not quote-escaped. When the text is empty they default to '1'. If the
                // text is set but SelectedValue is null, the concatenation produces ''.
                if (cmbDanToc.Text != "")
                {
                    strSQL = strSQL + ", MSDanToc1 = '" + cmbDanToc.SelectedValue + "'";
                }
                else
                {
                    strSQL += ", MSDanToc1 = '1'";
                }
                if (cmdDanToc2.Text != "")
                {
                    strSQL = strSQL + ", MSDanToc2 = '" + cmdDanToc2.SelectedValue + "'";
                }
                else
                {
                    strSQL += ", MSDanToc2 = '1'";
                }

                // Only the row that matches both strMaKD and GlobalDefining.strMaXa is changed. A
                // null strMaKD concatenates as an empty string, so the clause then reads Ma_CSD =
                // ''.
                strSQL = strSQL + "  Where Ma_CSD = '" + strMaKD + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                return strSQL;
            }
        }

        /// <summary>
        /// Builds the UPDATE for the HKD panel, which touches a smaller set of columns than
        /// SqlUpdateCSD. It also overwrites strSQL, so the text returned by one getter must be used
        /// before the other getter is read.
        /// </summary>
        private string SqlUpdateCSD_HKD
        {
            get
            {
                strSQL = " Update CHUSD Set ";
                // DN is the first assignment and has no leading comma. Every later clause starts
                // with a comma, so the SET list stays well formed whichever branches run.
                strSQL = strSQL + " DN = " + chk_DN_HKD.Checked.ToString();
                if (cmdTenToChuc.Text.Trim() != "")
                {
                    // The organisation name fills both HO_CSD and TenTC while Ten_CSD is cleared;
                    // for example "ABC" gives HO_CSD = 'ABC', Ten_CSD = null, TenTC = 'ABC'.
                    strSQL = strSQL + ", HO_CSD = '" + cmdTenToChuc.Text.Trim().Replace("'", "''") + "'";
                    strSQL += ", Ten_CSD = null ";
                    strSQL = strSQL + ", TenTC = '" + cmdTenToChuc.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", HO_CSD = null ";
                    strSQL += ", Ten_CSD = null ";
                    strSQL += ", TenTC = null ";
                }

                if (TxtSoGPKD.Text.Trim() != "")
                {
                    // The document number is always written to So_CMND. The blocks below may also
                    // copy it into a column chosen by the document type.
                    strSQL = strSQL + ", So_CMND = '" + TxtSoGPKD.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", So_CMND = null ";
                }

                string loaiGT = "";

                // loaiGT keeps the combo text only when it is exactly "Q§TL" or "GPKD". Any other
                // text, including empty, leaves loaiGT empty, and then the type-specific columns
                // below are neither set nor cleared.
                switch (cboLoaiGT1_HKD.Text.Trim())
                {
                    case "Q§TL":
                    case "GPKD":
                        loaiGT = cboLoaiGT1_HKD.Text.Trim();

                        break;
                }

                // Example: type "GPKD" with number "123" adds GiayPhepDKKD = '123' after So_CMND =
                // '123'. The same type with an empty number writes GiayPhepDKKD = null. So_QDTL is
                // left unchanged in both cases.
                if (TxtSoGPKD.Text.Trim() != "")
                {
                    if (loaiGT == "Q§TL")
                    {
                        strSQL = strSQL + ", So_QDTL = '" + TxtSoGPKD.Text.Trim().Replace("'", "''") + "'";
                    }
                    else if (loaiGT == "GPKD")
                    {
                        strSQL = strSQL + ", GiayPhepDKKD = '" + TxtSoGPKD.Text.Trim().Replace("'", "''") + "'";
                    }
                }
                else
                {
                    if (loaiGT == "Q§TL")
                    {
                        strSQL += ", So_QDTL =  null ";
                    }
                    else if (loaiGT == "GPKD")
                    {
                        strSQL += ", GiayPhepDKKD =  null ";
                    }

                }

                // The date goes to Ngay_cap and, depending on loaiGT, also to NGAY_QD or
                // NgayCapDKKD. As in SqlUpdateCSD, the empty check trims the text but the stored
                // text is untrimmed.
                if (NgayCapGPKD.Text.Trim() != "")
                {
                    strSQL = strSQL + ", Ngay_cap = '" + NgayCapGPKD.Text.Replace("'", "''") + "'";

                    if (loaiGT == "Q§TL")
                    {
                        strSQL = strSQL + ", NGAY_QD = '" + NgayCapGPKD.Text.Replace("'", "''") + "'";
                    }
                    else if (loaiGT == "GPKD")
                    {
                        strSQL = strSQL + ", NgayCapDKKD = '" + NgayCapGPKD.Text.Replace("'", "''") + "'";
                    }

                }
                else
                {
                    strSQL += ", Ngay_cap = null ";
                    if (loaiGT == "Q§TL")
                    {
                        strSQL += ", NGAY_QD =  null ";
                    }
                    else if (loaiGT == "GPKD")
                    {
                        strSQL += ", NgayCapDKKD =  null ";
                    }

                }
                if (cmb_CapTaiGPKD.Text.Trim() != "")
                {
                    strSQL = strSQL + ", Cap_Tai = '" + cmb_CapTaiGPKD.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", Cap_Tai = null ";
                }
                if (cmdDiaDanhCN_HKD.Text != "")
                {
                    strSQL = strSQL + ", Dia_DanhO = '" + cmdDiaDanhCN_HKD.Text.Replace("'", "''") + "' ";
                }
                else
                {
                    strSQL += ", Dia_DanhO = null ";
                }
                if (cmdDiaChi_HKD.Text.Trim() != "")
                {
                    strSQL = strSQL + ", Dia_Chi = '" + cmdDiaChi_HKD.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", Dia_Chi = null ";
                }
                // LoaiGiayTo1 stores the raw combo text even when loaiGT stayed empty. An unlisted
                // type is therefore saved here even though no type-specific column changes.
                if (cboLoaiGT1_HKD.Text.Trim() != "")
                {
                    strSQL = strSQL + ",  LoaiGiayTo1 = '" + cboLoaiGT1_HKD.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", LoaiGiayTo1 = null ";
                }
                if (TxtDienThoai_HKD.Text.Trim() != "")
                {
                    strSQL = strSQL + ", DienThoai = '" + TxtDienThoai_HKD.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", DienThoai = null ";
                }
                if (txtSoNha_HKD.Text.Trim() != "")
                {
                    strSQL = strSQL + ", SoNha = '" + txtSoNha_HKD.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", SoNha = null ";
                }


                if (cmbTGSDHKD.Text.Trim() != "")
                {
                    strSQL = strSQL + " ,Ma_DTSD = '" + cmbTGSDHKD.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    // An empty cmbTGSDHKD gives Ma_DTSD = '3' for this panel.
                    strSQL += " ,Ma_DTSD = '3'";
                }

                strSQL = strSQL + "  Where Ma_CSD = '" + strMaKD + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                return strSQL;
            }
        }
        /// <summary>
        /// refresh tab first
        /// </summary>
        private void BlankControls()
        {
            Common.ClsProcess Process = new Common.ClsProcess();
            // The shared connection is opened before the controls are reset and closed once the
            // last one is set.
            this.cnn.oConnect.Open();
            TxtTen.Text = null;
            TxtHo.Text = null;
            TxtTenDem.Text = null;
            txtcmnnd.Text = null;
            cmdNamSinh.Text = null;
            cmdNamMat.Text = null;
            NgayCap.Text = null;
            // These defaults match the fallbacks in SqlUpdateCSD: the issuer text 'Cục Cảnh sát'
            // and the nationality 'Việt Nam'.
            Txt_CapTai.Text = "Cục Cảnh sát";
            cmdHoKhau.Text = null;
            Txt_QuocTich.Text = "Việt Nam";
            cmdQuocTich1.Text = null;
            cmdDiaChiCN.Text = null;
            txtSoNha.Text = null;
            txtHoTen_VC.Text = null;
            cmdNamSinhChong.Text = null;
            txtNamMatVC.Text = null;
            cmdCMNDChong.Text = null;
            cmdNgayCapVC.Text = null;
            cmdCapTaiChong.Text = null;
            cmdDiaChiChong.Text = null;
            TxtDienThoai.Text = null;
            Txt_NgheNghiep.Text = null;
            cmbQuocTich.SelectedValue = "1";
            // Both document types start as "CCCD". Because cmdCapTaiChong is cleared just above,
            // an untouched form saved through SqlUpdateCSD writes CapTaiVC = 'Cục Cảnh sát'
            // through the CCCD fallback.
            cbo_LoaiGT1.Text = "CCCD";
            cmdLoaiGiayToChong.Text = "CCCD";
            // Four boxes start checked, and chk_GioiTinhDCSD and chk_DongChuSD start unchecked.
            // SqlUpdateCSD writes these states as True or False.
            Chk_ChuHo.Checked = true;
            chk_GTinh.Checked = true;
            chk_VoChong.Checked = true;
            chk_GioiTinhDCSD.Checked = false;
            chk_DN.Checked = true;
            chk_DongChuSD.Checked = false;
            cmdTenToChuc.Text = null;
            cmbDoiTuong.SelectedValue = "3";
            // The HKD type combo is emptied rather than given a default. Until a type is picked,
            // SqlUpdateCSD_HKD writes LoaiGiayTo1 = null and leaves So_QDTL, GiayPhepDKKD and
            // their dates alone.
            cboLoaiGT1_HKD.Text = "";
            NgayCapGPKD.Text = null;
            cmb_CapTaiGPKD.Text = null;
            chk_DN_HKD.Checked = true;
            TxtDienThoai_HKD.Text = null;
            TxtSoGPKD.Text = null;
            txtSoNha_HKD.Text = null;
            cmdDiaChi_HKD.Text = null;
            cmbDanToc.SelectedValue = 1;
            cmdDanToc2.SelectedValue = 1;
            this.cnn.oConnect.Close();
        }
        /// <summary>
        ///  Load data to Disply Grid
        /// </summary>
        private void LoadLstThua()
        {
            // Selects SH_BD first and Ma_Thua second. Later code reads an item's Text as SH_BD and
            // SubItems[1] as Ma_Thua, which relies on this column order.
            sTSql = "Select SH_BD, Ma_Thua From ThuaDat Where Ma_CSD ='" + strMaKD + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
            this.cnn.ConnectDB(sTSql);
            lstThua.Items.Clear();
            Common.ClsGrid TheGrid1 = new Common.ClsGrid();
            // The list is filled from the first table of the data set that ConnectDB just loaded,
            // so the query must run first.
            TheGrid1.FillListView(lstThua, this.cnn.oDataSet.Tables[0]);
            Common.ClsProcess Process = new Common.ClsProcess();
            txtMsk.Text = Process.GetMsk(this.cnn.oConnect, strMaKD);
            // The total comes from CountThua through the connection rather than from
            // lstThua.Items.Count.
            this.labTongThua.Text = "Tổng Thửa:    " + Process.CountThua(this.cnn.oConnect, strMaKD);
            this.Txt_Msk.Text = strMaKD;
            // When at least one row exists, the first row is selected and its two values are
            // copied into strShBD and strMaThua. When there are no rows, both fields keep whatever
            // they held before.
            if (lstThua.Items.Count > 0)
            {
                lstThua.Items[0].Selected = true;
                strShBD = lstThua.Items[0].Text;
                strMaThua = lstThua.Items[0].SubItems[1].Text;
            }
        }
        /// <summary>
        /// Loads the same query as the other overload, but instead of picking the first row it asks
        /// FocusItem to find the row given by the two passed values. It does not set strShBD or
        /// strMaThua itself.
        /// </summary>
        private void LoadLstThua(string ItemToFocus_SoThua, string ItemToFocus_ToBando)
        {
            sTSql = "Select SH_BD, Ma_Thua From ThuaDat Where Ma_CSD ='" + strMaKD + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
            this.cnn.ConnectDB(sTSql);
            lstThua.Items.Clear();
            Common.ClsGrid TheGrid1 = new Common.ClsGrid();
            TheGrid1.FillListView(lstThua, this.cnn.oDataSet.Tables[0]);
            Common.ClsProcess Process = new Common.ClsProcess();
            txtMsk.Text = Process.GetMsk(this.cnn.oConnect, strMaKD);
            this.labTongThua.Text = "Tổng Thửa:    " + Process.CountThua(this.cnn.oConnect, strMaKD);
            this.Txt_Msk.Text = strMaKD;

            if (lstThua.Items.Count > 0)
            {
                TheGrid1.FocusItem(lstThua, ItemToFocus_SoThua, ItemToFocus_ToBando);
            }
        }

        private void lstThua_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // ListView raises this event also when the selection becomes empty, for example
            // between leaving one row and selecting another. The count check keeps
            // SelectedIndices[0] from being read at that moment.
            if (lstThua.SelectedItems.Count > 0)
            {
                //Lay chi so cua ban ghi vua chon
                strShBD = lstThua.Items[lstThua.SelectedIndices[0]].Text;
                strMaThua = lstThua.Items[lstThua.SelectedIndices[0]].SubItems[1].Text;
                // dsBanDo is cleared and disposed, and oBanDo disposed, before TestShowAt is
                // called with the newly chosen SH_BD and Ma_Thua pair.
                dsBanDo.Clear();
                dsBanDo.Dispose();
                oBanDo.Dispose();
                //Hien thi mot ban


                TestShowAt(strShBD, strMaThua);
            }
        }
    }
}
