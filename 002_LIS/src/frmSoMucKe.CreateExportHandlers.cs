/*
 * Merges and relabels land-register (SoMucKe) rows, fills owner sort codes and drives the register
 * export for this form, all through SQL strings sent to oData. Each query runs through
 * oData.ConnectDB, and the rows are then read from oData.oDataSet.Tables[0]. Updates and deletes
 * run through oData.DoSQL, so the caller sees only the changed database. btnTachthongtin_Click
 * runs TaoThongTinChungMucKe first, then TaoSoMucKe, which prepares the data and then calls
 * XuatSoMucKe. The other handlers only switch control states or open the built Excel file. Long
 * loops advance a shared progress bar that wraps from 100 back to 0.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class frmSoMucKe : Form
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null gives an empty string.
        /// </summary>
        private static string SqlEscape(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Walks one parcel at a time (same SH_BD and Ma_Thua) and folds runs of consecutive rows
        /// with the same MDSuDung into one row. The values of the previous row are kept in iSHBD,
        /// iTHua, iMDSD and iMSSoMucKe. It issues its SQL while reading, so rows already deleted
        /// stay in the loaded table but are gone from the database.
        /// </summary>
        private void CHINH_MUC_DICH_SU_DUNG_GCN_Sql(ProgressBar prbar)
        {
            string strSQL;
            int iCheck = 0;
            string iSHBD = "";
            string iTHua = "";
            string iMDSD = "";
            string iMSSoMucKe = "";
            string iMSSoMucKeNext = "";
            string strTachThua = "0";
            string iMSSoMucKeBefore = "";
            double dectdientich = 0;
            double decDienTich = 0;
            int i = 0;
            bool bCongdon = false;
            bool bTachthua = false;

          
            // Only rows whose MucDichSuDungGhep is longer than three characters take part; all
            // other rows are left untouched.
            strSQL = "select MSSoMucKe, SH_BD, Ma_Thua, TachThua, MDSuDung, DienTich  from SoMucKe Where len(MucDichSuDungGhep) > 3 ";
            // The ordering matters: rows with equal MDSuDung must be adjacent inside a parcel for
            // the run detection below to work.
            strSQL = strSQL + " order by SH_BD, Ma_Thua, MDSuDung, TachThua ";
            oData.ConnectDB(strSQL);

            if (oData.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        // If DienTich does not parse, TryParse leaves decDienTich at 0, so that
                        // row adds nothing to the summed area.
                        bool IsNumeric = double.TryParse(r["DienTich"].ToString(), out decDienTich);
                        // Compares against the previous row; on the first row iSHBD is empty, so
                        // the parcel-change branch runs.
                        if ((iSHBD == r["SH_BD"].ToString() && iTHua == r["Ma_Thua"].ToString()))
                        {
                            // iMSSoMucKeNext holds the latest row of this parcel with TachThua
                            // "0", and iMSSoMucKeBefore holds the one seen just before it.
                            if (r["TachThua"].ToString() == "0")
                            {
                                iMSSoMucKeBefore = iMSSoMucKeNext;
                                iMSSoMucKeNext = r["MSSoMucKe"].ToString();
                            }
                            // Same purpose as the previous row: its area is added and the previous
                            // row is deleted, so the last row of a run survives and carries the
                            // sum.
                            if (iMDSD == r["MDSuDung"].ToString())
                            {
                                dectdientich = dectdientich + decDienTich;
                                i = i + 1;
                                strDo = "Delete from SoMucke ";
                                strDo = strDo + " Where SH_BD = " + iSHBD + " and Ma_Thua = " + iTHua;
                                strDo = strDo + " and MSSoMucKe  =  " + iMSSoMucKe;
                                bool a = oData.DoSQL(strDo);
                                bCongdon = true;
                            }
                            else
                            {
                                //Neu cong don, Update lai mssomucke dau
                                if (bCongdon)
                                {
                                    // A run just ended, so the surviving last row of that run
                                    // (still in iMSSoMucKe) receives the summed area, e.g. rows of
                                    // 10 and 5 give 15.
                                    strDo = "Update SoMucKe set DienTich = " + dectdientich.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                    strDo = strDo + " Where SH_BD = " + iSHBD + " and Ma_Thua = " + iTHua;
                                    strDo = strDo + " and MSSoMucKe = " + iMSSoMucKe;
                                    bool a = oData.DoSQL(strDo);
                                }
                                bCongdon = false;
                                // iCheck counts MDSuDung changes that land on rows with TachThua
                                // other than "0". From the second such change on, bTachthua marks
                                // the parcel for the area-only close. The first row of a parcel is
                                // never counted.
                                if (r["TachThua"].ToString() != "0")
                                {
                                    if ((iCheck) > 0)
                                        bTachthua = true;      //khac muc dich su dung

                                    iCheck++;
                                }
                                // A new purpose starts a new sum, seeded with this row's area.
                                dectdientich = decDienTich;
                            }

                        }
                        else
                        {

                            if (r["TachThua"].ToString() == "0")
                            {
                                iMSSoMucKeBefore = iMSSoMucKeNext;
                                iMSSoMucKeNext = r["MSSoMucKe"].ToString();
                            }


                            // The parcel has changed, so the previous parcel's merge is closed
                            // here. When this row has TachThua "0", iMSSoMucKeNext already holds
                            // this new parcel's row. That is why the previous parcel is then matched
                            // through iMSSoMucKeBefore, and otherwise through iMSSoMucKeNext.
                            if (bCongdon)
                            {
                                //Neu cong don, Update lai mssomucke dau
                                if (bTachthua)
                                {
                                    strDo = "Update SoMucKe set DienTich = " + dectdientich.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                    strDo = strDo + " Where SH_BD = " + iSHBD + " and Ma_Thua = " + iTHua;
                                    strDo = strDo + " and MSSoMucKe = " + iMSSoMucKe;
                                    bool a = oData.DoSQL(strDo);
                                }
                                else
                                {
                                    // Example: rows X1 and X2, both LUA with TachThua "0". X2
                                    // deletes X1 and makes Next = X2. A new parcel row with
                                    // TachThua "0" then moves X2 into Before, so X2 is kept and
                                    // relabelled with the last MDSuDung. This branch rewrites
                                    // MDSuDung only, not DienTich.
                                    string sKeep = r["TachThua"].ToString() == "0" ? iMSSoMucKeBefore : iMSSoMucKeNext;
                                    strDo = "Delete from SoMucke ";
                                    strDo = strDo + " Where SH_BD = " + iSHBD + " and Ma_Thua = " + iTHua;
                                    strDo = strDo + " and MSSoMucKe  <>  " + sKeep;
                                    bool a1 = oData.DoSQL(strDo);
                                    //update lai mssomucke dau
                                    strDo = "Update SoMucKe set MDSuDung = '" + SqlEscape(iMDSD) + "'";
                                    strDo = strDo + " Where SH_BD = " + iSHBD + " and Ma_Thua = " + iTHua;
                                    strDo = strDo + " and MSSoMucKe = " + sKeep;
                                    bool a = oData.DoSQL(strDo);
                                }
                            }
                            // Resets the per-parcel state so the new parcel starts with only this
                            // row's area and no pending merge.
                            dectdientich = decDienTich;
                            bCongdon = false;
                            bTachthua = false;
                            iCheck = 0;
                        }

                        // Saved after both branches so the next row compares against this one, and
                        // so deletes and updates above refer to the row just passed.
                        iSHBD = r["SH_BD"].ToString();
                        iTHua = r["Ma_Thua"].ToString();
                        iMDSD = r["MDSuDung"].ToString();
                        iMSSoMucKe = r["MSSoMucKe"].ToString();
                        strTachThua = r["TachThua"].ToString();

                        // The bar only cycles to show activity; it does not reflect the share of
                        // rows done.
                        if (prbar.Value < 100)
                            prbar.Value += 1;
                        else
                            prbar.Value = 0;
                    }

                    // The last parcel has no following row to close it, so the same close runs
                    // here. No new row shifted the keys, so iMSSoMucKeNext is the row kept.
                    if (bCongdon)
                    {
                        //Neu cong don, Update lai mssomucke dau
                        if (bTachthua)
                        {
                            strDo = "Update SoMucKe set DienTich = " + dectdientich.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            strDo = strDo + " Where SH_BD = " + iSHBD + " and Ma_Thua = " + iTHua;
                            strDo = strDo + " and MSSoMucKe = " + iMSSoMucKe;
                            oData.DoSQL(strDo);
                        }
                        else
                        {
                            strDo = "Delete from SoMucke ";
                            strDo = strDo + " Where SH_BD = " + iSHBD + " and Ma_Thua = " + iTHua;
                            strDo = strDo + " and MSSoMucKe  <>  " + iMSSoMucKeNext;
                            oData.DoSQL(strDo);
                            //update lai mssomucke dau
                            strDo = "Update SoMucKe set MDSuDung = '" + SqlEscape(iMDSD) + "'";
                            strDo = strDo + " Where SH_BD = " + iSHBD + " and Ma_Thua = " + iTHua;
                            strDo = strDo + " and MSSoMucKe = " + iMSSoMucKeNext;
                            oData.DoSQL(strDo);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// For each distinct MDSuDung, looks up the certificate purpose in LoaiDat and writes it to
        /// MucDichSuDungGCN on every SoMucKe row with that purpose. A purpose with no LoaiDat row
        /// gets an empty string.
        /// </summary>
        private void setMucdichtong(ProgressBar prbar)
        {
            string strsql = "select Distinct MDSuDung from SoMucKe ";
            oData.ConnectDB(strsql);
            if (oData.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        strsql = "update SoMucKe set MucDichSuDungGCN = '" + SqlEscape(getMucDichGCN(dr["MDSuDung"].ToString())) + "'";
                        strsql = strsql + " Where MDSuDung  = '" + SqlEscape(dr["MDSuDung"].ToString()) + "'";
                        bool bk = oData.DoSQL(strsql);

                        if (prbar.Value < 100)
                            prbar.Value += 1;
                        else
                            prbar.Value = 0;
                    }
                }

            }
        }

        /// <summary>
        /// Returns MDSuDungGCN from the first LoaiDat row that matches sMDSDat, or an empty string
        /// when there is none. It reuses the shared strDo and oData.oDataSet, which the caller must
        /// not rely on after this call.
        /// </summary>
        private string getMucDichGCN(string sMDSDat)
        {
            string sMucDichGBCN = "";
            strDo = "Select MDSuDungGCN   From LoaiDat  Where  MDSuDung = '" + SqlEscape(sMDSDat) + "'";
            oData.ConnectDB(strDo);

            if (oData.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataRow ReadRow = dt.Rows[0];
                    sMucDichGBCN = ReadRow["MDSuDungGCN"].ToString();
                }
            }

            return sMucDichGBCN;
        }

        /// <summary>
        /// Builds the general register information first, then the register itself with bSo set to
        /// true, and hides the bar when done.
        /// </summary>
        private void btnTachthongtin_Click(object sender, EventArgs e)
        {
            prbMKe.Visible = true;
            TaoThongTinChungMucKe(prbMKe);
            TaoSoMucKe(true, prbMKe);
            prbMKe.Value = 0;
            prbMKe.Visible = false;
            MessageBox.Show("Đã tạo xong thông tin sổ mục kê!", GlobalDefining.messCaption);
        }

        /// <summary>
        /// The order matters: the rows are updated by land purpose before the book count is built,
        /// and the export runs last. A count of zero or less clears the label.
        /// </summary>
        public void TaoSoMucKe(bool bSo, ProgressBar prbar)
        {
            SoMucKeUpdateTheoMDSD(prbar);
            int iSDKT = TaoThongtinSDKT();
            if (iSDKT > 0)
            {
                lbTongQuyen.Text = "Tổng cộng " + iSDKT.ToString() + " quyển sổ";
            }
            else
            {
                lbTongQuyen.Text = "";
            }
            

            XuatSoMucKe(bSo, prbar);
        }

        /// <summary>
        /// Turns the radio-button choices into the integer codes ConLaySoMucKe expects and passes
        /// them, along with the checkbox states, to the exporter.
        /// </summary>
        private void XuatSoMucKe(bool bSo, ProgressBar prbar)
        {
            VBKK.clsExecSoMucke oSo=new VBKK.clsExecSoMucke();
            // Buttons are tested in a fixed order: rdMnha gives 1, rdKdungcong gives 3, rdKthue
            // gives 5, and anything else gives 2.
            int iNS = 2;
            if (rdMnha.Checked)
            {
                iNS = 1;
            }
            else
            {
                if (rdKdungcong.Checked)
                {
                    iNS = 3;
                }
                else
                {
                    if (rdKthue.Checked)
                    {
                        iNS = 5;
                    }
                    else
                    {
                        iNS = 2;
                    }
                }
            }
            // 0 when neither rdF4 nor rdL4 is checked; if both were checked, rdL4 (2) would win
            // because it is tested last.
            int iSC = 0;
            if (rdF4.Checked) iSC = 1;
            if (rdL4.Checked) iSC = 2;
            oSo.ConLaySoMucKe(prbar, cbThuaDat.Checked, chSomat2mat.Checked, cbLoaiTren.Checked, GlobalDefining.strMaTinh, cbTongHopThue.Checked, rdAo.Checked, 
                cbLoadaingan.Checked, cbLoaiDat.Checked, iSC, rdThuc.Checked, chXuatSoToPho.Checked, rbDU11.Checked, rbDU12.Checked, rbDu33.Checked,
                iNS, bSo);
        }

        /// <summary>
        /// Shows "Excel A3" on the button while it is checked and "Excel A4" otherwise.
        /// </summary>
        private void rdA3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdA3.Checked)
            {
                rdA3.Text = "Excel A3";
            }
            else
            {
                rdA3.Text = "Excel A4";
            }
        }

        private void chkInraGiay_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// cbLoaiTren and remarkid are usable only while the two-sided register option is checked.
        /// </summary>
        private void chkTenConSoMat_CheckedChanged(object sender, EventArgs e)
        {
            if (chSomat2mat.Checked)
            {
                cbLoaiTren.Enabled = true;
                remarkid.Enabled = true;
            }
            else
            {
                cbLoaiTren.Enabled = false;
                remarkid.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the exported workbook from the commune's subfolder: StartupPath\strMaXa\strMaXa +
        /// "SoMucKe.xls", or "SoMucKe2.xls" when chXuatSoToPho is checked. If the file does not
        /// exist, it asks the user to create it first.
        /// </summary>
        private void cmdExcel_Click(object sender, EventArgs e)
        {
            string sSoExcel = "";
            sSoExcel = GlobalDefining.strMaXa + "SoMucKe.xls";            
            if (chXuatSoToPho.Checked) sSoExcel = GlobalDefining.strMaXa + "SoMucKe2.xls";
            FileInfo f = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + sSoExcel);
            if (f.Exists)
            {

                // Process.Start on a file path opens it with the program Windows has registered
                // for .xls files.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + sSoExcel);
            }
            else
            {
                MessageBox.Show("Vui long Tao thong tin So muc ke Excel !", GlobalDefining.messCaption);
            }
        }

        /// <summary>
        /// Fills empty owner names, sets the land-use term for ONT and ODT parcels, then writes
        /// sort-code columns for every owner of the current commune. Any exception is caught and
        /// ignored, so the updates already made stay in place and the rest are skipped.
        /// </summary>
        private void Update_SHBD()
        {
            OleDbCommand MyCommand = new OleDbCommand();
            string HOCSD = string.Empty;
            string TENCSD = string.Empty;
            string HOTENCSD = string.Empty;
    
            try
            {
                // Null name parts become ".." so the name-based sort codes below always have text
                // to work on.
                strQuery = "Update CHUSD Set TEN_CSD = '..'  Where TEN_CSD is null ";
                oData.DoSQL(strQuery);
                strQuery = "Update CHUSD Set HO_CSD = '..'  Where HO_CSD is null ";
                bool bHo = oData.DoSQL(strQuery);
                strQuery = "Update ThuaDat set HanSuDung = 'Lâu dài'   Where  Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT'";
                oData.DoSQL(strQuery);
                strQuery = "Select Ma_CSD, HO_CSD, TEN_CSD from CHUSD  Where Ma_Xa = '" + SqlEscape(GlobalDefining.strMaXa) + "'  Order by TEN_CSD,HO_CSD ";
                // The reader runs on oData.oConnect while DoSQL issues updates inside the loop, so
                // both use the same connection object.
                oData.OpenConnect();
                MyCommand.CommandText = strQuery;
                MyCommand.Connection = oData.oConnect;
                string[] tLines;
                OleDbDataReader reader = MyCommand.ExecuteReader();
                while (reader.Read())
                {
                    HOCSD = reader["HO_CSD"].ToString().Trim();
                    TENCSD = string.Empty;
                    HOTENCSD = string.Empty;
                    if (HOCSD != string.Empty)
                    {
                        // Splits HO_CSD on single spaces into three parts. For example, "A B C D"
                        // gives HOCSD A, TENCSD B and HOTENCSD C, and the fourth token is dropped.
                        // Two spaces in a row give an empty token.
                        if (HOCSD.IndexOf(' ') != -1)
                        {
                            tLines = HOCSD.Split(' ');
                            HOCSD = tLines[0];
                            TENCSD = tLines[1];
                            if (tLines.Length > 2)
                            {
                                HOTENCSD = tLines[2];
                            }
                            else
                            {
                                HOTENCSD = string.Empty;
                            }
                        }
                        else
                        {
                            TENCSD = "";
                            HOTENCSD = string.Empty;
                        }
                    }
                    // Rows with an empty TEN_CSD get zero codes instead of computed ones.
                    strDo = reader["Ten_CSD"].ToString().Trim();
                    if (strDo != string.Empty)
                    {
                        strQuery = "Update CHUSD set ";
                        // The sortCHUSD results are placed into the SQL without quotes, so they
                        // must be numeric text.
                        strQuery = strQuery + " codetendc = " + oCodeTC.sortCHUSD(strDo);
                        strQuery = strQuery + ", codeten = " + oCodeTC.sortCHUSD(strDo, 0);
                        strQuery = strQuery + ", codeten2 = " + oCodeTC.sortCHUSD(strDo, 1);
                        strQuery = strQuery + ", codeten3 = " + oCodeTC.sortCHUSD(strDo, 2);
                        strQuery = strQuery + ", codeten4 = " + oCodeTC.sortCHUSD(strDo, 3);
                        strQuery = strQuery + ", codeten5 = " + oCodeTC.sortCHUSD(strDo, 4);
                        strQuery = strQuery + ", codeten6 = " + oCodeTC.sortCHUSD(strDo, 5);
                        strQuery = strQuery + ", codeten7 = " + oCodeTC.sortCHUSD(HOCSD, 0);
                        strQuery = strQuery + ", codeten8 = " + oCodeTC.sortCHUSD(TENCSD, 0);
                        strQuery = strQuery + ", codeten89 = " + oCodeTC.sortCHUSD(HOTENCSD, 0);
                        strQuery = strQuery + "  Where Ma_Xa = '" + SqlEscape(GlobalDefining.strMaXa) + "' and Ma_CSD = '" + SqlEscape(reader["Ma_CSD"].ToString()) + "'";
                    }
                    else
                    {
                        strQuery = "Update CHUSD set ";
                        strQuery += " codetendc = 0 ";
                        strQuery += ", codeten = 0 ";
                        strQuery += ", codeten2 = 0 ";
                        strQuery += ", codeten3 = 0 ";
                        strQuery += ", codeten4 = 0 ";
                        strQuery += ", codeten5 = 0 ";
                        strQuery += ", codeten6 = 0 ";
                        strQuery += ", codeten7 = 0 ";
                        strQuery += ", codeten8 = 0 ";
                        strQuery = strQuery + "  Where Ma_Xa = '" + SqlEscape(GlobalDefining.strMaXa) + "' and Ma_CSD = '" + SqlEscape(reader["Ma_CSD"].ToString()) + "'";
                    }
                    bool bUpdate = oData.DoSQL(strQuery);
                    // The bar is the form's own prbMKe, not a parameter, and wraps at 100 like the
                    // other loops.
                    if (prbMKe.Value < 100)
                        prbMKe.Value += 1;
                    else
                        prbMKe.Value = 0;
                }
            }
            catch
            {
                
            }

        }

        /// <summary>
        /// Any change to this checkbox, checked or unchecked, selects rbDU11.
        /// </summary>
        private void chkPolygon_CheckedChanged(object sender, EventArgs e)
        {
            rbDU11.Checked = true;
        }

        /// <summary>
        /// Disposes the designer's component container on an explicit dispose, then lets Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
