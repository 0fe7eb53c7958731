/*
 * Loads one sheet of an Excel workbook into a grid, then writes its rows as new records into the
 * ChuSD and ThuaDat tables. The user picks a file with btnOpenFileDlg. ShowPreData lists the
 * workbook's tables through GetTableExcel, shows a frmSelectTable dialog, reads the static
 * SelectedTable and fills dtExcel through GetDataTableExcel. btnChuyenThongTin then runs
 * ChuyenThongTinVaoChuoi over dtExcel. The lookup helpers all share oProcess, its oDataSet and the
 * strSQL field, so each call overwrites the previous query's text and result. JustOnly hands out
 * one shared instance until that form closes.
 */
#region

using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ADODB;

#endregion

namespace LIS
{
    public class frmLayThongTinTuSoMucKe : Form
    {
        #region Methods

        /// <summary>
        /// Reads the title and the district, province and other codes once, through a connection
        /// opened and closed here, and seeds intMaxThuaDaChuyen from GetMaKHSD; an empty code
        /// becomes "0", while other non-numeric text makes int.Parse throw and the form is not
        /// built.
        /// </summary>
        public frmLayThongTinTuSoMucKe()
        {
            InitializeComponent();
            oProcess = new LIS.Components.ProcessData();
            oCmd = new OleDbCommand();
            oUltility = new LIS.Components.Utility();
            oConvertFont = new LIS.Components.ConvertFont();
            // The bar counts 0 to 100 in single steps and stays hidden until a transfer runs.
            prbar.Minimum = 0;
            prbar.Maximum = 100;
            prbar.Step = 1;
            prbar.Visible = false;
            // Open Connection
            oProcess.OpenConnect();

            lblTieuDe.Text = oUltility.GetNameDM_Huyen(oProcess.oConnect);
            strMaHuyen = oUltility.GetMaHuyen(oProcess.oConnect);
            strMaTinh = oUltility.GetMaTinh(oProcess.oConnect);
            strMaXa = oUltility.GetMaLoaiDB(oProcess.oConnect);

            strUnicodeKHSD = oUltility.GetUnicodeKHSD(oProcess.oConnect);
            strMaThuaDaChuyen = oUltility.GetMaKHSD(oProcess.oConnect);

            if (strMaThuaDaChuyen == "")
                strMaThuaDaChuyen = "0";
            oProcess.oConnect.Close();

            intMaxThuaDaChuyen = int.Parse(strMaThuaDaChuyen);
            oTranslate = new LIS.Components.Translate();
        }

        /// <summary>
        /// Clearing the static instance makes the next JustOnly call build a fresh form instead of
        /// returning a closed one.
        /// </summary>
        private void frmLayThongTinTuSoMucKe_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        /// <summary>
        /// Returns the one open instance, creating it on the first call or after the previous one
        /// has closed.
        /// </summary>
        public static frmLayThongTinTuSoMucKe JustOnly()
        {
            if (fForm == null)
                fForm = new frmLayThongTinTuSoMucKe();
            return fForm;
        }

        /// <summary>
        /// Select and show data of an Excel Sheet
        /// </summary>
        private void ShowPreData()
        {
            // Nothing happens when the file box is blank or only spaces. Any failure while reading
            // the workbook is shown in a message box rather than thrown, and dtExcel and the grid
            // keep their old data.
            if (txtFileName.Text.Trim() != string.Empty)
            {
                try
                {
                    string[] listtable = GetTableExcel(txtFileName.Text);
                    frmSelectTable oFrm = new frmSelectTable(listtable, 7);
                    oFrm.ShowDialog(this);
                    oFrm.Dispose();
                    // SelectedTable is read after the dialog closes; if it is null or empty,
                    // dtExcel and the grid are left unchanged.
                    if ((SelectedTable != string.Empty) && (SelectedTable != null))
                    {
                        dtExcel = GetDataTableExcel(txtFileName.Text, SelectedTable);
                        // Binding the grid is what lets ChuyenThongTinVaoChuoi run later, since it
                        // only proceeds when the grid has a data source.
                        dgvExcel.DataSource = dtExcel.DefaultView;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Opens the workbook through the Jet 4.0 OLE DB provider; HDR=Yes makes the first sheet
        /// row the column names and IMEX=1 reads mixed-type columns as text. The table name goes
        /// inside brackets unchanged, so it must be spelled as GetTableExcel returns it.
        /// </summary>
        public static DataTable GetDataTableExcel(string strFileName, string Table)
        {
            using (OleDbConnection MyConnection = new OleDbConnection(
                "Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 8.0;HDR=Yes;IMEX=1\";"))
            {
                MyConnection.Open();
                string sqlQuery = "SELECT * FROM [" + Table + "]";
                using (OleDbDataAdapter MyCommand = new OleDbDataAdapter(sqlQuery, MyConnection))
                {
                    DataSet ds = new DataSet();
                    int count = MyCommand.Fill(ds);
                    // Fill puts the query result into the DataSet's first table, which is
                    // returned; the connection closes when the using block ends.
                    return ds.Tables[0];
                }
            }
        }

        /// <summary>
        /// Lists the workbook's tables through ADOX over an ADODB connection with the same
        /// connection string as GetDataTableExcel. The result always has 100 slots: kept names fill
        /// it from index 0 in catalog order and the rest stay null, so callers must skip nulls.
        /// </summary>
        public static string[] GetTableExcel(string strFileName)
        {
            string[] tableUse = new string[100];
            ADOX.Catalog catalog1 = new ADOX.Catalog();
            ADOX.Table table1 = new ADOX.Table();
            ADODB.Connection cn1 = new ADODB.Connection();
            cn1.Open("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + strFileName +
                     "; Extended Properties = \"Excel 8.0;HDR=Yes;IMEX=1\";", "", "", 0);
            try
            {
                catalog1.ActiveConnection = cn1;
                if (catalog1.Tables.Count > 0)
                {
                    int ii = 0;
                    foreach (ADOX.Table table2 in catalog1.Tables)
                    {
                        table1 = table2;
                        // Only entries whose Type is "TABLE" are kept; other catalog entries are
                        // skipped without using a slot.
                        if (table1.Type == "TABLE")
                        {
                            tableUse[ii] = table1.Name;
                            ii++;
                        }
                    }
                }
            }
            finally
            {
                // Closes the connection even when reading the catalog throws; the Open call itself
                // comes before the try.
                cn1.Close();
            }
            return tableUse;
        }


        private void btnOpenFileDlg_Click(object sender, EventArgs e)
        {
            OpenFileDialog oDlg = new OpenFileDialog();
            oDlg.Filter = "Excel files | *.xls;*.xlsx";
            oDlg.InitialDirectory = Application.ExecutablePath;
            // Only after OK is the path copied into the text box and the preview loaded, so
            // cancelling leaves the current file and grid as they are.
            if (oDlg.ShowDialog() == DialogResult.OK)
                if ((oDlg.FileName != null) && (oDlg.CheckFileExists == true))
                {
                    txtFileName.Text = oDlg.FileName;
                    ShowPreData();
                    Application.DoEvents();
                }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// it's becomes it''s; null gives an empty string.
        /// </summary>
        private static string SqlText(string strValue)
        {
            if (strValue == null)
                return string.Empty;
            return strValue.Replace("'", "''");
        }

        //Kiểm tra xem thửa đất trong bảng ThuaDat có tồn tại không
        private bool KiemTraThuaDat(string strSoTo, string strSoThua)
        {
            // Both numbers must parse as integers or the answer is false without a query; the
            // parsed integers go into the SQL unquoted. The result is true when ThuaDat has any
            // row with that SH_BD and Ma_Thua, in any commune, since Ma_Xa is not filtered.
            bool bStatus = false;
            int iSoTo;
            int iSoThua;
            if (!int.TryParse(strSoTo, out iSoTo) || !int.TryParse(strSoThua, out iSoThua))
                return bStatus;
            strSQL = "select * From ThuaDat Where SH_BD = " + iSoTo + "  and Ma_Thua = " + iSoThua;
            oProcess.ConnectDB(strSQL);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                DataTable oTbl = oProcess.oDataSet.Tables[0];
                if (oTbl.Rows.Count > 0)
                    bStatus = true;
            }
            return bStatus;
        }

        private string GetMaDTSD(string strKyHieu)
        {
            // Falls back to "3" when no DTSD row has this VietTat or its Ma_DTSD is empty: with no
            // rows, Rows[0] throws and the empty catch keeps the default. Only the first matching
            // row counts.
            string strMa = "3";
            strSQL = "select Ma_DTSD From DTSD Where VietTat = '" + SqlText(strKyHieu) + "'";
            oProcess.ConnectDB(strSQL);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                DataTable oTbl = oProcess.oDataSet.Tables[0];
                try
                {
                    if (oTbl.Rows[0]["Ma_DTSD"].ToString() != "")
                        strMa = oTbl.Rows[0]["Ma_DTSD"].ToString();
                }
                catch
                {
                }
            }
            return strMa;
        }

        private string GetMaLoaiDat(string strMaMDSD)
        {
            // Same pattern over LoaiDat: the Ma_LD of the first row whose MDSuDung matches, else
            // "3". ChuyenThongTinVaoChuoi also passes joined codes such as "ONT+ODT" here, which
            // fall back to "3" unless LoaiDat holds that exact text.
            string strMa = "3";
            strSQL = "select Ma_LD From LoaiDat Where MDSuDung = '" + SqlText(strMaMDSD) + "'";
            oProcess.ConnectDB(strSQL);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                DataTable oTbl = oProcess.oDataSet.Tables[0];
                try
                {
                    if (oTbl.Rows[0]["Ma_LD"].ToString() != "")
                        strMa = oTbl.Rows[0]["Ma_LD"].ToString();
                }
                catch
                {
                }
            }
            return strMa;
        }

        private string GetNguonGocGCN(string strMaMDSD)
        {
            // Returns MDSuDungGCN of the first matching LoaiDat row, or "BCS" when there is no row
            // or the value is empty.
            string strMa = "BCS";
            strSQL = "select MDSuDungGCN From LoaiDat Where MDSuDung = '" + SqlText(strMaMDSD) + "'";
            oProcess.ConnectDB(strSQL);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                DataTable oTbl = oProcess.oDataSet.Tables[0];
                try
                {
                    if (oTbl.Rows[0]["MDSuDungGCN"].ToString() != "")
                    {
                        strMa = oTbl.Rows[0]["MDSuDungGCN"].ToString();
                    }
                }
                catch
                {
                }
            }
            return strMa;
        }

        private string GetNguonGocDatText(string strMaMDSD)
        {
            // Looks up the full NguonGoc text for a short code, keeping the built-in default
            // sentence when no non-empty value is found.
            string strMa = "Công nhận QSDĐ như giao đất không thu tiền sử dụng đất";
            strSQL = "select NguonGoc From NguonGoc Where NguonGocTat = '" + SqlText(strMaMDSD) + "'";
            oProcess.ConnectDB(strSQL);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                DataTable oTbl = oProcess.oDataSet.Tables[0];
                try
                {
                    if (oTbl.Rows[0]["NguonGoc"].ToString() != "")
                        strMa = oTbl.Rows[0]["NguonGoc"].ToString();
                }
                catch
                {
                }
            }
            return strMa;
        }

        private void TranferCode()
        {
            // For every ThuaDat row of the commune in GlobalDefining.strMaXa, writes its SH_BD and
            // Ma_Thua, unquoted as numbers, into codeten8 and codeten9 of the CHUSD row with the
            // same Ma_CSD and Ma_Xa.
            strSQL = "Select Ma_CSD, SH_BD, Ma_Thua From ThuaDat where Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";
            oProcess.ConnectDB(strSQL);
            if (oProcess.oDataSet.Tables[0].Rows.Count > 0)
            {
                DataTable oTable = oProcess.oDataSet.Tables[0];
                foreach (DataRow dr in oTable.Rows)
                {
                    strSQL = "Update CHUSD Set codeten8 = " + dr["SH_BD"].ToString() + ", codeten9 = " + dr["Ma_Thua"].ToString ();
                    strSQL = strSQL + " Where Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "' and Ma_CSD = '" + SqlText(dr["Ma_CSD"].ToString()) + "'";
                    oProcess.DoSQL(strSQL);
                    // The bar moves one step per row and wraps to 0 after 100, so with more than
                    // 100 rows it shows activity, not the share done.
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
            oProcess.CloseDB();
        }

        private void btnChuyenThongTin_Click(object sender, EventArgs e)
        {
            // The transfer runs synchronously inside this handler, so the bar is visible only
            // while it works and is reset afterwards.
            prbar.Visible = true;
            ChuyenThongTinVaoChuoi();
            prbar.Value = 0;
            prbar.Visible = false;
        }

        /// <summary>
        /// Walks dtExcel by column position: 0 SH_BD, 1 Ma_Thua, 2 holder text, 3 VietTat for
        /// GetMaDTSD, 4 area, 5 MDSuDung, 6 a mark whose presence sets DuDieuKienCapGiay, 7 a
        /// serial whose presence sets DN. A row with both numbers nonzero and a holder other than
        /// "Thửa bỏ" or "Thửa bớt" is a main row and inserts one ChuSD and one ThuaDat record;
        /// every other row is a sub-row of the last main row.
        /// </summary>
        private void ChuyenThongTinVaoChuoi()
        {
            // A preview must be loaded first; the rows themselves come from dtExcel, not from the
            // grid.
            if (dgvExcel.DataSource != null)
            {
                string strSHBD = "";
                string strHoTen = "";
                string strHo = "";
                string strMDSD = "";
                string strSerialGPCN = "";
                double dDienTich = 0;
                // Chu ho va vo, chong
                bool IsVo = true;
                bool IsVC = true;
                // Read again on each run, so a second run counts on after the owners the first one added.
                int.TryParse(oUltility.GetMaKHSD(oProcess.oConnect), out intMaxThuaDaChuyen);
                // If the code does not parse, TryParse leaves 0, so the first new owner gets
                // Ma_CSD 1.
                long ct = intMaxThuaDaChuyen;
                int SH_BD = 0;
                int Ma_Thua = 0;
                // iPos has two jobs: inside a main row it holds string positions for splitting the
                // holder text, and between main rows it counts the sub-rows seen since the last
                // main row.
                int iPos = 0;
                string strEmail = "";
                double dou1 = 0;
                // dDTBoi, iTempThua and iTempSHBD keep the last main row's area and numbers, so a
                // later pair of sub-rows can still update that parcel.
                double dDTBoi = 0;
                int iTempThua = 0;
                int iTempSHBD = 0;
                // strTem1 and strTem2 take the purposes of the first and second sub-row, dou1 the
                // first sub-row's area, and bTT whether the latest sub-row had a column 6 mark.
                string strTem1 = "";
                string strTem2 = "";
                string strTem3 = "";
                string strMaDTSD = "";
                bool bTT = false;
                foreach (DataRow dr in dtExcel.Rows)
                {
                    strSHBD = dr[0].ToString().Trim();
                    string strMaThuaDuoc = dr[1].ToString().Trim();
                    // A blank or non-numeric number parses to 0, which makes the row a sub-row.
                    int.TryParse(strSHBD, out SH_BD);
                    int.TryParse(strMaThuaDuoc, out Ma_Thua);
                    strHoTen = dr[2].ToString().Trim();
                    if (SH_BD != 0 && Ma_Thua != 0 && strHoTen != "Thửa bỏ" && strHoTen != "Thửa bớt")
                    {
                        // xac nhan thua truoc do khac
                        if (iPos == 2)
                        {
                            // The previous parcel is updated only when it had exactly two sub-rows
                            // and both had a purpose; with one, three or more sub-rows nothing is
                            // written and their values are dropped at the reset below.
                            if (strTem1 != "" && strTem2 != "")
                            {
                                // Stars become spaces and are trimmed before joining, so purposes
                                // "ONT*" and "ODT" give "ONT+ODT".
                                strTem3 = strTem1.Replace('*', ' ').Trim() + "+" + strTem2.Replace('*', ' ').Trim();
                                // Update moi cua 2 thua dat do
                                strSQL = "Update ThuaDat Set ";
                                // Dien_Tich keeps the main row's own area while DienTichTho takes
                                // the first sub-row's area.
                                strSQL += " Dien_Tich = " + dDTBoi.ToString(CultureInfo.InvariantCulture);
                                strSQL += ", DienTichTho = " + dou1.ToString(CultureInfo.InvariantCulture);
                                strSQL += ", NguonGocDatO =  'CNQ-CTT'  ";
                                // strMDSD still holds the second sub-row's column 5 here, the same
                                // text as strTem2, since the current row's value is read only
                                // further down.
                                if (strMDSD != "")
                                {
                                    strSQL = strSQL + " , Ma_MDSD = '" + SqlText(strTem3) + "'";
                                    // C# reads strSQL before calling GetMaLoaiDat, so the lookup's
                                    // own overwrite of strSQL is discarded by this assignment;
                                    // moving the call into a separate statement after the text is
                                    // partly built would lose that text.
                                    strSQL = strSQL + ", Ma_LD = '" + SqlText(GetMaLoaiDat(strTem3)) + "'";
                                    // bTT comes from the second sub-row, the last one read before
                                    // this main row.
                                    if (bTT)
                                        strSQL += ", DuDieuKienCapGiay = true ";
                                    else
                                        strSQL += ", DuDieuKienCapGiay = false ";
                                }
                                strSQL += " Where ";
                                // SH_BD has already been parsed from the current row, while the
                                // update is meant for the previous parcel. The WHERE clause
                                // therefore uses the sheet and parcel numbers kept from that
                                // previous parcel.
                                strSQL += " SH_BD = " + iTempSHBD + " and Ma_Thua = " + iTempThua;
                                strSQL = strSQL + " and Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";
                                bool IsOK1 = oProcess.DoSQL(strSQL);
                            }
                        } 
                        strHoTen = dr[2].ToString().Trim();
                        // GetMaDTSD runs before the ChuSD statement is started, because it
                        // overwrites strSQL.
                        strMaDTSD = GetMaDTSD(dr[3].ToString().Trim());
                        strMDSD = dr[5].ToString().Trim();
                        strSerialGPCN = dr[7].ToString().Trim();
                        // A comma becomes a dot before parsing, so "12,5" reads as 12.5; a value
                        // with both separators such as "1,234.5" becomes "1.234.5", fails to parse
                        // and gives an area of 0.
                        double.TryParse(dr[4].ToString().Trim().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dDienTich);
                        // chu ho la ai
                        iPos = strHoTen.IndexOf(":");
                        // Text before the first colon is the prefix: "Hộ ông: A B C" gives prefix
                        // "Hộ ông" and holder "A B C". A colon at position 0 or no colon leaves
                        // the whole text as holder, with prefix "Ông".
                        if (iPos > 0)
                        {
                            strHo = strHoTen.Substring(0, iPos);
                            strHoTen = strHoTen.Substring(iPos + 1).Trim();
                        }
                        else
                            strHo = "Ông";
                        // The holder is split at its last space: "A B C" writes "A B" to Ho_CSD
                        // and "C", kept in strEmail, to Ten_CSD; a single word leaves strEmail as
                        // "." and the whole word in Ho_CSD.
                        iPos = strHoTen.LastIndexOf(' ');
                        if (iPos > 0)
                        {
                            strEmail = strHoTen.Substring(iPos).Trim();
                            strHoTen = strHoTen.Substring(0, iPos).Trim();
                        }
                        else
                        {
                            strEmail = ".";
                        }
                        // A prefix containing "Hộ" or "hộ" sets ChuHo, and one containing "Ông" or
                        // "ông" sets Gioi_Tinh; the default prefix "Ông" gives ChuHo false and
                        // Gioi_Tinh true.
                        if (strHo.Contains("Hộ") || strHo.Contains("hộ"))
                            IsVC = true;
                        else IsVC = false;
                        if (strHo.Contains("Ông") || strHo.Contains("ông"))
                            IsVo = true;
                        else IsVo = false;
                        // Resets the sub-row counter and group values, so the sub-rows that follow
                        // belong to this main row.
                        iPos = 0;
                        iTempThua = Ma_Thua;
                        iTempSHBD = SH_BD;
                        dDTBoi = dDienTich;
                        dou1 = 0;
                        strTem1 = "";
                        strTem2 = "";
                        // ct is the new Ma_CSD, counted on from the largest code in use. Both inserts below
                        // use it to link the land user to its parcel.
                        ct++;
                        // Both name parts pass through TranslateToLatin and then SqlText; an empty
                        // part is written as '.'.
                        strSQL = "Insert into ChuSD(Ma_CSD, Ho_CSD, Ten_CSD, ChuHo, Gioi_Tinh," +
                                 "  Ma_DTSD, DN  ";
                        strSQL += ", Ma_Xa ) Values(  '" + ct + "' ";
                        if (strHoTen != "")
                            strSQL = strSQL + ", '" + SqlText(oTranslate.TranslateToLatin(strHoTen)) + "'";
                        else
                            strSQL += ", '.' ";
                        if (strEmail != "")
                            strSQL = strSQL + ", '" + SqlText(oTranslate.TranslateToLatin(strEmail)) + "'";
                        else
                            strSQL += ", '.' ";

                        // bool.ToString writes True or False straight into the SQL text.
                        strSQL = strSQL + " , " + IsVC.ToString();
                        strSQL = strSQL + " , " + IsVo.ToString();
                        if (strMaDTSD != "")
                            strSQL = strSQL + " , '" + SqlText(strMaDTSD) + "'";
                        else
                            strSQL += " , '1'";
                        if (strSerialGPCN == "")
                            strSQL += ", False ";
                        else
                            strSQL += ", True ";
                        strSQL = strSQL + " , '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "' )";

                        bool IsOK = oProcess.DoSQL(strSQL);
                        // xet thua dat
                        strSQL = "Insert into ThuaDat(Ma_CSD, Ma_Xa, SH_BD, Ma_Thua , Dien_Tich, LoaiDon, ";
                        strSQL += " HinhThucSoHuu, NguonGocTat, NguonGoc, DuDieuKienCapGiay, Ma_MDSD, ma_LD) ";
                        strSQL += " Values(  '" + ct + "' ";
                        strSQL = strSQL + " , '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "' ";
                        strSQL = strSQL + " , " + SH_BD + ", " + Ma_Thua;//SH_BD, ma_thua
                        // Doubles are written with the invariant culture, so the SQL text always
                        // uses a dot as the decimal separator.
                        strSQL += " ,  " + dDienTich.ToString(CultureInfo.InvariantCulture);
                        // LoaiDon is written as 0 and HinhThucSoHuu as 5 for every imported
                        // parcel.
                        strSQL += " ,0,  5  ";
                        // Only the purposes ONT and ODT get the CNQ-CTT origin; every other
                        // purpose, blank included, gets CNQ-KTT.
                        if (strMDSD == "ONT" || strMDSD == "ODT")
                        {
                            strSQL += ", 'CNQ-CTT', 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất' ";
                        }
                        else
                        {
                            strSQL += ", 'CNQ-KTT', 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  ";
                        }
                        if (dr[6].ToString().Trim() != "")
                            strSQL += ",  true ";
                        else
                            strSQL += ",  false ";
                        // A blank purpose writes 'BCS' and '55' instead of a lookup; otherwise, as
                        // above, strSQL is read before GetMaLoaiDat overwrites it.
                        if (strMDSD != "")
                        {
                            strSQL = strSQL + " , '" + SqlText(strMDSD) + "'";
                            strSQL = strSQL + ",  '" + SqlText(GetMaLoaiDat(strMDSD)) + "'";
                        }
                        else
                        {
                            strSQL = strSQL + ", 'BCS', '55' ";
                        }
                        strSQL += " ) ";
                        bool IsOKThua = oProcess.DoSQL(strSQL);

                        // Same wrapping progress step as in TranferCode.
                        if (prbar.Value < 100)
                            prbar.Value++;
                        else
                            prbar.Value = 0;
                    }
                    else //Nhom Thua Bot (luu thong tin cu qua dien tich moi
                    {
                        // lap 1 lan lay dien tich la cua thua truoc do va lap 2 lay len roi' cong vao va xac nhan dieu kien cap giay
                        strMDSD = dr[5].ToString().Trim();
                        // Dien_TichHL
                        double.TryParse(dr[4].ToString().Trim().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dDienTich);
                        // The first sub-row after a main row sets strTem1 and dou1, the second
                        // sets strTem2, and later ones only move iPos and bTT. Two sub-rows before
                        // any main row are applied by the first main row to SH_BD 0 and Ma_Thua 0.
                        if (iPos == 0)
                        {
                            strTem1 = strMDSD;
                            dou1 = dDienTich;
                        }
                        if (iPos == 1)
                        {
                            strTem2 = strMDSD;
                        }
                        // Each sub-row overwrites bTT, so the update uses the mark of the last
                        // sub-row read.
                        if (dr[6].ToString().Trim() != "")
                        {
                            bTT = true;
                        }
                        else
                        {
                            bTT = false;
                        }
                        iPos++;
                    }
                }
                // Noi bat lan 2 nhu quay lai 
                if (iPos == 2)
                {
                    // A last main row followed by exactly two sub-rows has no later main row to
                    // trigger its update, so it is done here; this copy does not set NguonGocDatO.
                    if (strTem1 != "" && strTem2 != "")
                    {
                        strTem3 = strTem1.Replace('*', ' ').Trim() + "+" + strTem2.Replace('*', ' ').Trim();
                        // Update moi cua 2 thua dat do
                        strSQL = "Update ThuaDat Set ";
                        strSQL += " Dien_Tich = " + dDTBoi.ToString(CultureInfo.InvariantCulture);
                        strSQL += ", DienTichTho = " + dou1.ToString(CultureInfo.InvariantCulture);
                        if (strMDSD != "")
                        {
                            strSQL = strSQL + " , Ma_MDSD = '" + SqlText(strTem3) + "'";
                            strSQL = strSQL + ", Ma_LD = '" + SqlText(GetMaLoaiDat(strTem3)) + "'";
                            if (bTT)
                                strSQL += ", DuDieuKienCapGiay = true ";
                            else
                                strSQL += ", DuDieuKienCapGiay = false ";
                        }
                        strSQL += " Where ";
                        strSQL += " SH_BD = " + iTempSHBD + " and Ma_Thua = " + iTempThua;
                        strSQL = strSQL + " and Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";
                        oProcess.DoSQL(strSQL);
                    }
                }
                MessageBox.Show("Đã lấy xong dữ liệu từ file Excel !");
            }
            else
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }

        private void btnThongTinTongHopToBanDo_Click(object sender, EventArgs e)
        {
            // Opens the summary form modally; this form waits until it closes.
            frmThongTinTongHopToThua f = new frmThongTinTongHopToThua();
            f.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer's component container, then lets Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panels, labels, file box, grid, progress bar and buttons, and wires the three
        /// button Click handlers and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.chkUnicode = new System.Windows.Forms.CheckBox();
            this.btnChuyenThongTin = new LIS.Components.MyXPButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvExcel = new System.Windows.Forms.DataGridView();
            this.btnOpenFileDlg = new LIS.Components.MyXPButton();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnThongTinTongHopToBanDo = new LIS.Components.MyXPButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(-2, 45);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(697, 8);
            this.panel3.TabIndex = 563;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(2, -2);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(693, 46);
            this.lblTieuDe.TabIndex = 562;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnThongTinTongHopToBanDo);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.prbar);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.chkUnicode);
            this.panel1.Controls.Add(this.btnChuyenThongTin);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.dgvExcel);
            this.panel1.Controls.Add(this.btnOpenFileDlg);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.txtFileName);
            this.panel1.Controls.Add(this.lblTieuDe);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(699, 500);
            this.panel1.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(694, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 499);
            this.panel6.TabIndex = 598;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 426);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(236, 13);
            this.label2.TabIndex = 577;
            this.label2.Text = "Vui lòng thêm dòng vào trên cùng của mỗi sheet";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(0, 425);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 576;
            this.label9.Text = "Chú ý:";
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(2, 478);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(689, 12);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 575;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 16);
            this.label1.TabIndex = 567;
            this.label1.Text = "File";
            // 
            // chkUnicode
            // 
            this.chkUnicode.AutoSize = true;
            this.chkUnicode.Checked = true;
            this.chkUnicode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUnicode.Location = new System.Drawing.Point(535, 432);
            this.chkUnicode.Name = "chkUnicode";
            this.chkUnicode.Size = new System.Drawing.Size(149, 17);
            this.chkUnicode.TabIndex = 561;
            this.chkUnicode.Text = "Font File Excel là Unicode";
            this.chkUnicode.UseVisualStyleBackColor = true;
            // 
            // btnChuyenThongTin
            // 
            this.btnChuyenThongTin.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnChuyenThongTin.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnChuyenThongTin.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnChuyenThongTin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChuyenThongTin.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnChuyenThongTin.Location = new System.Drawing.Point(48, 454);
            this.btnChuyenThongTin.Name = "btnChuyenThongTin";
            this.btnChuyenThongTin.Size = new System.Drawing.Size(315, 22);
            this.btnChuyenThongTin.TabIndex = 565;
            this.btnChuyenThongTin.Text = "Lấy thông tin từ Sổ mục kê đất đai";
            this.btnChuyenThongTin.UseVisualStyleBackColor = true;
            this.btnChuyenThongTin.Click += new System.EventHandler(this.btnChuyenThongTin_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(-2, 490);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(697, 10);
            this.panel2.TabIndex = 566;
            // 
            // dgvExcel
            // 
            this.dgvExcel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExcel.Location = new System.Drawing.Point(3, 99);
            this.dgvExcel.Name = "dgvExcel";
            this.dgvExcel.Size = new System.Drawing.Size(686, 324);
            this.dgvExcel.TabIndex = 564;
            // 
            // btnOpenFileDlg
            // 
            this.btnOpenFileDlg.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new System.Drawing.Point(437, 60);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(170, 26);
            this.btnOpenFileDlg.TabIndex = 560;
            this.btnOpenFileDlg.Text = "Chọn file excel";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(48, 64);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(360, 20);
            this.txtFileName.TabIndex = 559;
            // 
            // btnThongTinTongHopToBanDo
            // 
            this.btnThongTinTongHopToBanDo.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnThongTinTongHopToBanDo.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnThongTinTongHopToBanDo.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnThongTinTongHopToBanDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThongTinTongHopToBanDo.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnThongTinTongHopToBanDo.Location = new System.Drawing.Point(426, 454);
            this.btnThongTinTongHopToBanDo.Name = "btnThongTinTongHopToBanDo";
            this.btnThongTinTongHopToBanDo.Size = new System.Drawing.Size(265, 22);
            this.btnThongTinTongHopToBanDo.TabIndex = 599;
            this.btnThongTinTongHopToBanDo.Text = "Xem thông tin tổng hợp tờ bản đồ";
            this.btnThongTinTongHopToBanDo.UseVisualStyleBackColor = true;
            this.btnThongTinTongHopToBanDo.Click += new System.EventHandler(this.btnThongTinTongHopToBanDo_Click);
            // 
            // frmLayThongTinTuSoMucKe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 500);
            this.Controls.Add(this.panel1);
            this.Name = "frmLayThongTinTuSoMucKe";
            this.Text = "Lấy thông tin từ sổ mục kê";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLayThongTinTuSoMucKe_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Fields

        /// <summary>
        /// Database helper behind every query: ConnectDB fills its oDataSet and DoSQL runs
        /// statements.
        /// </summary>
        private LIS.Components.ProcessData oProcess;
        /// <summary>
        /// Text of the statement being built or last run; each lookup helper overwrites it.
        /// </summary>
        private string strSQL;
        private OleDbCommand oCmd;
        private LIS.Components.Utility oUltility;
        /// <summary>
        /// The sheet loaded by ShowPreData; ChuyenThongTinVaoChuoi reads its rows.
        /// </summary>
        private DataTable dtExcel;
        private LIS.Components.ConvertFont oConvertFont;
        private string strMaTinh;
        private string strMaHuyen;
        private string strMaXa;
        private LIS.Components.Translate oTranslate;
        /// <summary>
        /// Static, so it outlives each dialog; ShowPreData reads it once the table picker closes.
        /// </summary>
        public static string SelectedTable = string.Empty;
        /// <summary>
        /// The instance handed out by JustOnly; null when no form is open.
        /// </summary>
        public static frmLayThongTinTuSoMucKe fForm;
        private string strUnicodeKHSD;
        /// <summary>
        /// Starting point for new Ma_CSD values, set in the constructor and read again before each
        /// transfer.
        /// </summary>
        private int intMaxThuaDaChuyen = 0;
        private string strMaThuaDaChuyen = "0";

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ProgressBar prbar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkUnicode;
        private LIS.Components.MyXPButton btnChuyenThongTin;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvExcel;
        private LIS.Components.MyXPButton btnOpenFileDlg;
        private System.Windows.Forms.TextBox txtFileName;
        private LIS.Components.MyXPButton btnThongTinTongHopToBanDo;

        #endregion
    }
}
