/*
 * Loads one worksheet of an Excel workbook into a grid, then checks row by row that the scanned
 * files it names exist on disk, and writes the files not found to an XML spreadsheet report.
 * btnSelectTable_Click lists the workbook's tables through GetTableExcel and lets the user pick
 * one in frmSelectTable. It then reads that table with GetDataTableExcel into the shared
 * dtDuLieuExcel field and binds it to dgvXemExcel. btnBrowse_Click fills txtThuMucHoSoQuet, the
 * base folder for the check, and btnCheckDataExcel_Click walks dtDuLieuExcel, builds each file
 * path from that folder and strMaXa, and tests it with File.Exists. The check will not start while
 * the folder is blank or missing or the grid has no data source, so a sheet must be loaded first.
 * ExistRecord2 and the two getmaxMSHoSoQuet overloads query the HoSoQuet table through oProcessDB
 * and share the strQuery field for the command text.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;


namespace LIS
{
    public partial class frmImportThongTinHoSoQuet : Form
    {
        // Import thông tin từ file excel
        #region HĐ import file excel

        private void btnSelectTable_Click()
        {
            // A blank or whitespace-only path does nothing. The test trims the text, but the
            // untrimmed text is what is passed to GetTableExcel and GetDataTableExcel.
            if (txtFileExcel.Text.Trim() != string.Empty)

            {
                // Any exception from opening the workbook, showing the dialog or reading the sheet
                // ends up as a message box, and dtDuLieuExcel and the grid keep what they held
                // before.
                try
                {
                    // strTable can end in null slots, because GetTableExcel always returns a fixed
                    // 100-element array.
                    string[] strTable = GetTableExcel(txtFileExcel.Text);


                    frmSelectTable f = new frmSelectTable( strTable,3);
                    DialogResult result = f.ShowDialog(this);
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here by hand; the dialog result itself is never examined.
                    f.Dispose();

                    // SelectedTable is read only after the dialog has closed. The sheet is loaded
                    // only when that value is neither empty nor null, whichever button closed the
                    // dialog.
                    if (SelectedTable != string.Empty & SelectedTable != null)
                    {
                        // dtDuLieuExcel is the table btnCheckDataExcel_Click iterates later, so
                        // loading another sheet replaces everything that check will scan.
                        dtDuLieuExcel = GetDataTableExcel(txtFileExcel.Text, SelectedTable);

                        // Binding the DefaultView makes dgvXemExcel.DataSource non-null, which is
                        // the condition btnCheckDataExcel_Click tests before it will run.
                        this.dgvXemExcel.DataSource = dtDuLieuExcel.DefaultView;

                    }
                }
                catch (Exception ex)
                {
                    // The exception message is the only feedback, shown without a caption or icon.
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }
        /// <summary>
        /// Returns the last six characters of strSoseri as a number with leading zeros dropped.
        /// Example: "AB00012345" has ten characters, so its tail is "012345", which parses to 12345
        /// and comes back as "12345". A string of seven or fewer characters leaves strSql empty and
        /// gives "0". A null strSoseri throws at the Length test.
        /// </summary>
        private string getMSTKHC(string strSoseri)
        {
            string strSql = "";
            if (strSoseri.Length > 7)
            {
                strSql = strSoseri.Substring(strSoseri.Length - 6);
            }

            long numtemp = 0;
            // TryParse sets numtemp to 0 when it fails, so an empty or non-numeric tail becomes
            // "0". A minus sign inside the six characters is kept: "ABC-12345" yields "-12345".
            long.TryParse(strSql, out numtemp);
            strSql = (numtemp).ToString();
            return strSql;
        }
        /// <summary>
        /// Reads every row of one worksheet or named table into a new DataTable and returns it.
        /// Table is placed inside square brackets exactly as given, so it has to match a name as
        /// GetTableExcel lists it.
        /// </summary>
        public static System.Data.DataTable GetDataTableExcel(string strFileName, string Table)
        {
            string strConn;
            // This reader picks the provider from the text after the last '.', as GetTableExcel
            // does. HDR=Yes makes the first sheet row the column names. IMEX=1 reads
            // mixed-type columns as text.
            string[] ExtPath = strFileName.Split('.');
            // The extension test is case-sensitive and only an exact "xls" selects Jet.
            // "Book.XLS", "Book.xlsx" and a path with no dot all go to the ACE 12.0 provider.
            if (ExtPath.Length > 1 && ExtPath[ExtPath.Length - 1] == "xls")
            {
                strConn = "Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 8.0;HDR=Yes;IMEX=1\";";
            }
            else
            {
                strConn = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 12.0;HDR=Yes;IMEX=1\";";
            }
            OleDbConnection cnn = new OleDbConnection(strConn);
            // The connection is disposed in the finally block, so it is released after a normal
            // return and also when Open or Fill throws.
            try
            {
            cnn.Open();
            string strCommand;
            strCommand = "SELECT * FROM [" + Table + "]";
            OleDbDataAdapter oda = new OleDbDataAdapter(strCommand, cnn);
            DataSet ds = new DataSet();
            // Fill creates one table in the empty DataSet, which is why Tables[0] is the result;
            // because of HDR=Yes, that table's column names come from the sheet's first row.
            int NumRecord = oda.Fill(ds);
            return ds.Tables[0];
            }
            finally
            {
                cnn.Dispose();
            }
        }
        /// <summary>
        /// Lists the names of the workbook's tables, as seen through an ADOX catalog over an ADODB
        /// connection, in catalog order. The array always has 100 elements: kept names fill it from
        /// index 0, and every slot after the last one stays null.
        /// </summary>
        public static string[] GetTableExcel(string strFileName)
        {
            string[] strTableName = new string[100];
            ADOX.Catalog catalog = new ADOX.Catalog();
            ADOX.Table Table;
            ADODB.Connection cnn;

            cnn = new ADODB.Connection();

            string[] ExtPath = strFileName.Split('.');
            string conStr;
            // Same extension rule and connection string as GetDataTableExcel, so listing a
            // workbook and reading one of its sheets go through the same provider.
            if (ExtPath.Length > 1 && ExtPath[ExtPath.Length - 1] == "xls")
            {
                conStr = "Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 8.0;HDR=Yes;IMEX=1\";";

            }
            else
            {
                conStr = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 12.0;HDR=Yes;IMEX=1\";";
            }

            // Open is called with empty user and password and option 0. It runs before the try, so
            // a failed open throws straight to the caller with no connection to close.
            cnn.Open(conStr, "", "", 0);
            try
            {
            // The catalog can enumerate tables only once ActiveConnection is set, so this
            // assignment has to come before the loop.
            catalog.ActiveConnection = cnn;

            if (catalog.Tables.Count > 0)
            {
                int i = 0;
                foreach (ADOX.Table Table_loopVariable in catalog.Tables)
                {
                    Table = Table_loopVariable;
                    // Entries whose Type is not "TABLE" are skipped without using a slot, so i
                    // counts kept names only. For types "TABLE", another type, "TABLE", the two
                    // kept names land at indices 0 and 1.
                    if (Table.Type == "TABLE")
                    {
                        strTableName[i] = Table.Name;
                        i++;
                    }

                }
            }
            }
            finally
            {
                // Close runs in the finally block, so the connection is closed even when
                // enumerating the catalog throws.
                cnn.Close();
            }


            return strTableName;
        }


        #endregion

        /// <summary>
        /// Lets the user pick the base folder for the file check, starting at My Computer and with
        /// no new-folder button. On OK the chosen path replaces txtThuMucHoSoQuet; on Cancel the
        /// text box keeps its value.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {

            fbdChonThuMuc.RootFolder = Environment.SpecialFolder.MyComputer;
            fbdChonThuMuc.ShowNewFolderButton = false;
            DialogResult result = fbdChonThuMuc.ShowDialog();
            if (result == DialogResult.OK)
            {

                string sPath = fbdChonThuMuc.SelectedPath;
                txtThuMucHoSoQuet.Text = sPath;

            }
        }
        /// <summary>
        /// Returns true when HoSoQuet has at least one row whose SoHieuToBanDo and SoThuTuThua
        /// equal the parsed arguments and whose MSXa equals GlobalDefining.strMaXa. If either
        /// argument does not parse as a long, false is returned and no query runs.
        /// </summary>
        private Boolean ExistRecord2(string SoHieuToBanDo, string SoThuTuThua)
         {
            bool Existed = false;
            long soHieuToBanDo, soThuTuThua;
            if (!long.TryParse(SoHieuToBanDo, out soHieuToBanDo) || !long.TryParse(SoThuTuThua, out soThuTuThua))
            {
                return Existed;
            }
            // Only the parsed numbers are written into the SQL, so "007" matches 7. strMaXa has
            // its single quotes doubled, and a null strMaXa becomes an empty string. strQuery is a
            // shared field that both getmaxMSHoSoQuet overloads also overwrite.
            strQuery = "SELECT * from HoSoQuet  Where SoHieuToBanDo = " + soHieuToBanDo;
            strQuery = strQuery  + " and SoThuTuThua = " + soThuTuThua + " and MSXa = '" + (LIS.Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";


            // The answer is taken from the first table of oProcessDB.oDataSet after ConnectDB; if
            // that data set holds no table, the method returns false.
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable tablechuki = oProcessDB.oDataSet.Tables[0];
                if (tablechuki.Rows.Count > 0)
                {
                    Existed = true;
                }
                tablechuki.Dispose();


            }
            return Existed;
        }
        /// <summary>
        /// Returns, as text, the largest MSHoSoQuet in the whole HoSoQuet table, with no MSXa
        /// filter. On an empty table MAX yields NULL, whose DBNull.ToString() is "", so the method
        /// returns "0" in that case.
        /// </summary>
        private string getmaxMSHoSoQuet()
        {
            string strMSHoSoQuet = "0";
            strQuery = "SELECT Max(MSHoSoQuet) as maxHoSoQuet from HoSoQuet";


            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable tablechuki = oProcessDB.oDataSet.Tables[0];
                if (tablechuki.Rows.Count > 0)
                {
                    DataRow tablechuki1 = tablechuki.Rows[0];
                    if (tablechuki.Rows[0]["maxHoSoQuet"].ToString() != "")
                    {
                        strMSHoSoQuet = tablechuki.Rows[0]["maxHoSoQuet"].ToString();

                    }
                }
                tablechuki.Dispose();


            }
            return strMSHoSoQuet;
        }

        /// <summary>
        /// Despite the alias, returns the MSHoSoQuet of the first row whose SoHieuToBanDo,
        /// SoThuTuThua and MSXa match, not a maximum. With several matches, which row comes first
        /// is up to the database, since the query has no ORDER BY. Returns "0" when an argument is
        /// not a valid long, when no row matches, or when the value is NULL.
        /// </summary>
        private string getmaxMSHoSoQuet(string SoHieuToBanDo, string SoThuTuThua)
        {
            string strMSHoSoQuet = "0";
            long soHieuToBanDo, soThuTuThua;
            if (!long.TryParse(SoHieuToBanDo, out soHieuToBanDo) || !long.TryParse(SoThuTuThua, out soThuTuThua))
            {
                return strMSHoSoQuet;
            }
            strQuery = "SELECT MSHoSoQuet as maxHoSoQuet from HoSoQuet  Where SoHieuToBanDo = " + soHieuToBanDo;
            strQuery = strQuery + " and SoThuTuThua = " + soThuTuThua + " and MSXa = '" + (LIS.Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";


            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable tablechuki = oProcessDB.oDataSet.Tables[0];
                if (tablechuki.Rows.Count > 0)
                {
                    DataRow tablechuki1 = tablechuki.Rows[0];
                    if (tablechuki.Rows[0]["maxHoSoQuet"].ToString() != "")
                    {
                        strMSHoSoQuet = tablechuki.Rows[0]["maxHoSoQuet"].ToString();

                    }
                }
                tablechuki.Dispose();


            }
            return strMSHoSoQuet;
        }
        /// <summary>
        /// Checks the rows of dtDuLieuExcel for their listed scanned files and writes the files not
        /// found to StartupPath\&lt;strMaXa&gt;\DSFileLoi.xls, then reports the result.
        /// Preconditions are tested in this order: txtThuMucHoSoQuet is filled, that folder exists,
        /// the grid is bound, and StartupPath\&lt;strMaXa&gt; exists. The first one that fails
        /// shows its message and stops the check.
        /// </summary>
        private void btnCheckDataExcel_Click(object sender, EventArgs e)
        {
            prbThucHien.Visible = true;
            
            // sott counts every row of dtDuLieuExcel, whether checked or not; rows 0 and 1 are
            // never checked.
            int sott = 0;
            string strHoSoQuet = "";
            string strToThua = "";
            // This local MSHoSoQuet has nothing to do with the getmaxMSHoSoQuet queries. It
            // numbers report rows from 1 and ends one above the number of rows written.
            int MSHoSoQuet = 1;
            // Set when any data row throws, so that the final message does not claim every file
            // exists.
            bool checkRowError = false;


            if (this.txtThuMucHoSoQuet.Text == "")
            {
                DialogResult result = MessageBox.Show("Vui lòng chọn thư mục lưu file Excel Hồ sơ quét Vilis2.0 !", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!Directory.Exists(this.txtThuMucHoSoQuet.Text))
            {
                DialogResult result = MessageBox.Show("Vui lòng chọn thư mục Set at Home dir của phần mềm FileZilla  !\n Đặt tên thư mục là: Tên Huyện(Quận)   Ví dụ: D:\\DamDoi", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (dgvXemExcel.DataSource != null)
            {
                //Kiểm tra trong thư mục có tồn tại hay không?
                if (!Directory.Exists( Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa ))
                {
                    // The check stops here before any report file is created, and it hides the
                    // progress bar itself because it returns early.
                    DialogResult result = MessageBox.Show("Vui lòng chọn tạo thư mục MELLAZA\\" + LIS.Components.GlobalDefining.strMaXa +" để lưu file Excel !", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    prbThucHien.Visible = false;
                    return;
                }
                string strFileName; 
                // The report is SpreadsheetML XML written as plain text under an .xls name; the
                // mso-application line lets Excel open it as a workbook. new StreamWriter replaces
                // any earlier DSFileLoi.xls.
                strFileName= Application.StartupPath + "\\" +LIS.Components.GlobalDefining.strMaXa + "\\DSFileLoi.xls";

                StreamWriter writer = new StreamWriter(strFileName);
                
                String strFolder;
                // All file lookups start from the chosen folder plus a subfolder named after
                // strMaXa, ending in a backslash so that names can be appended directly.
                strFolder = this.txtThuMucHoSoQuet.Text + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\";
                
                writer.WriteLine("<?xml version='1.0'?> ");
                writer.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                writer.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                writer.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                writer.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                writer.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                writer.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                writer.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                writer.WriteLine(" <Author>NguoiDung</Author> ");
                writer.WriteLine(" <LastAuthor>NguoiDung</LastAuthor> ");
                writer.WriteLine(" <Created>2011-09-30T01:56:16Z</Created> ");
                writer.WriteLine(" <LastSaved>2011-09-30T02:39:09Z</LastSaved> ");
                writer.WriteLine(" <Version>12.00</Version> ");
                writer.WriteLine(" </DocumentProperties> ");
                writer.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                writer.WriteLine(" <WindowHeight>9870</WindowHeight> ");
                writer.WriteLine("  <WindowWidth>15195</WindowWidth> ");
                writer.WriteLine(" <WindowTopX>120</WindowTopX> ");
                writer.WriteLine(" <WindowTopY>60</WindowTopY> ");
                writer.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
                writer.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
                writer.WriteLine(" </ExcelWorkbook> ");
                writer.WriteLine(" <Styles>");
                writer.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
                writer.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
                writer.WriteLine(" <Borders/>");
                writer.WriteLine(" <Font ss:FontName='Arial'/>");
                writer.WriteLine(" <Interior/>");
                writer.WriteLine(" <NumberFormat/>");
                writer.WriteLine(" <Protection/>");
                writer.WriteLine(" </Style>");
                writer.WriteLine(" <Style ss:ID='s21'>");
                writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                writer.WriteLine(" </Style>");
                writer.WriteLine(" <Style ss:ID='s22'>");
                writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                writer.WriteLine(" </Style>");
                writer.WriteLine(" <Style ss:ID='s23'>");
                writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                writer.WriteLine(" </Style>");
                writer.WriteLine(" <Style ss:ID='s25'>");
                writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                writer.WriteLine(" </Style>");
                writer.WriteLine(" <Style ss:ID='s26'>");
                writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                writer.WriteLine(" <NumberFormat ss:Format='Short Date'/>");
                writer.WriteLine(" </Style>");
                writer.WriteLine(" <Style ss:ID='s27'>");
                writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                writer.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='18' ss:Color='#000080'" + "    ss:Bold='1'/>");
                writer.WriteLine(" </Style>");
                writer.WriteLine(" </Styles>");


                // The first worksheet, named after strMaXa, holds the report; Sheet2 and Sheet3
                // follow it empty.
                writer.WriteLine(" <Worksheet ss:Name='" + LIS.Components.GlobalDefining.strMaXa + "'>");

                // ExpandedColumnCount is 18, matching the 17 Column elements below, since the one
                // with Span='1' covers two columns.
                writer.WriteLine(" <Table ss:ExpandedColumnCount='18' ss:ExpandedRowCount='99999' x:FullColumns='1'" + "   x:FullRows='1'>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='35.25'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.5'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.5'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150.5'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='81'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68.25'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='59.25'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='43.75'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='74.25'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>");
                writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57.25'/>");
               
                writer.WriteLine(" <Row ss:AutoFitHeight='0'>");
                // The title spans ten columns (MergeAcross 9) and two rows (MergeDown 1) and
                // includes sTenDiaPhuong; the empty Row element after it is the second row that
                // the title covers.
                writer.WriteLine(" <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data " + " ss:Type='String'>Danh sách tên file Hồ sơ quét không tìm thấy tại " + sTenDiaPhuong + "</Data></Cell>");
                writer.WriteLine(" </Row>");
                writer.WriteLine(" <Row ss:AutoFitHeight='0'/>");
                writer.WriteLine(" <Row ss:Height='16.75'>");
                // Each header cell is merged down over two rows, and the empty row after them
                // fills that second row, so report data starts on the fifth row of the sheet.
                writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>");
                writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ và tên</Data></Cell>");
                writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
                writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa số</Data></Cell>");
                writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy chứng nhận</Data></Cell>");
                writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 1" + "</Data></Cell>");
                writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 2</Data></Cell>");
                writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 3</Data></Cell>");
                writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 4</Data></Cell>");
                writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 5</Data></Cell>");
                writer.WriteLine(" </Row>");
                writer.WriteLine(" <Row ss:Height='15.75'>");
                writer.WriteLine(" </Row>");
                foreach (DataRow row in dtDuLieuExcel.Rows)
                {
                    // Rows 0 and 1 of dtDuLieuExcel are skipped. Because HDR=Yes already turned
                    // the sheet's first line into column names, checking starts at the fourth line
                    // of the sheet.
                    if (sott > 1)
                    {
                        // A row that throws (a sheet with fewer than nine columns, say) is left out
                        // of the report, and the loop goes on with the next row; the result message
                        // then does not say that all files exist.
                        try {

                            // Column 2 goes into strToThua and column 3 into strHoSoQuet; both can
                            // form the subfolder name and both are copied into the report. Column
                            // 1 is written to the report only, and columns 4 to 8 hold the five
                            // file names.
                            strToThua = row[2].ToString().Trim();
                            strHoSoQuet = row[3].ToString().Trim();

                            // Every flag starts true, so an empty file-name cell counts as found
                            // and never puts a row into the report by itself.
                            bool checkFileGCN = true;
                            bool checkFileGTD1 = true, checkFileGTD2 = true, checkFileGTD3 = true;
                            bool checkFileGTD4 = true;

                            bool CheckEmptyRecordRow = false;
                            if (rbThuMucSoPhatHanh.Checked == false)
                            {
                                // Without rbThuMucSoPhatHanh checked, a row is
                                // checked only when both column 2 and column 3 are non-empty. When
                                // it is checked, column 2 alone is enough.
                                if ((strToThua != "" ) && (strHoSoQuet != ""))   CheckEmptyRecordRow = true;

                            }
                            else
                            {
                                if ((strToThua != ""))   CheckEmptyRecordRow = true;
                            }

                            // Rows that fail the emptiness rule are passed over without a report
                            // row and without a progress step.
                            if (CheckEmptyRecordRow)
                            {
                                //Kiểm tra file Ho so quet -> Dua vao file Excel

                                //Đường dẫn Folder tương ứng với TB, TT
                                string strPath = strFolder;
                                if (chkCoThuMucCon.Checked)
                                {
                                    if (rbThuMucSoPhatHanh.Checked == false)
                                    {
                                        // Example: with strFolder "D:\DamDoi\<strMaXa>\", sheet
                                        // "12" and parcel "34" give "D:\DamDoi\<strMaXa>\12-34\".
                                        // With rbThuMucSoPhatHanh checked the
                                        // folder is just "12\". When
                                        // chkCoThuMucCon is unchecked, files
                                        // are looked up directly in strFolder.
                                        strPath = strFolder+ strToThua + "-" + strHoSoQuet + "\\";
                                    }
                                    else
                                    {
                                        strPath = strFolder +  strToThua + "\\";
                                    }
                                }

                                //Đường dẫn & tên file trong từng Folder
                                string strPathAndFileGCN;
                                string strPathAndFileGTD1;
                                string strPathAndFileGTD2;
                                string strPathAndFileGTD3;
                                string strPathAndFileGTD4;

                                // Each non-empty cell is trimmed and appended to strPath as it is.
                                // With strPath "D:\DamDoi\<strMaXa>\12-34\" and cell "gcn.pdf",
                                // the file checked is "D:\DamDoi\<strMaXa>\12-34\gcn.pdf".
                                if (row[4].ToString().Trim() != "")
                                {
                                    strPathAndFileGCN = strPath + row[4].ToString().Trim();
                                    checkFileGCN = File.Exists(strPathAndFileGCN);
                                }
                                if (row[5].ToString().Trim() != "")
                                {
                                    strPathAndFileGTD1 = strPath + row[5].ToString().Trim();
                                    checkFileGTD1 = File.Exists(strPathAndFileGTD1);
                                }
                                if (row[6].ToString().Trim() != "")
                                {
                                    strPathAndFileGTD2 = strPath + row[6].ToString().Trim();
                                    checkFileGTD2 = File.Exists(strPathAndFileGTD2);
                                }
                                if (row[7].ToString().Trim() != "")
                                {
                                    strPathAndFileGTD3 = strPath + row[7].ToString().Trim();
                                    checkFileGTD3 = File.Exists(strPathAndFileGTD3);
                                }
                                if (row[8].ToString().Trim() != "")
                                {
                                    strPathAndFileGTD4 = strPath + row[8].ToString().Trim();
                                    checkFileGTD4 = File.Exists(strPathAndFileGTD4);
                                }

                                //Trường hợp không tìm thấy file -> Thêm vào file Excel
                                int i = 0;
                                // A report row is written when any of the five flags is false; the
                                // non-short-circuit & evaluates all five and gives the same result
                                // as &&.
                                if (!(checkFileGCN &checkFileGTD1& checkFileGTD2 & checkFileGTD3 & checkFileGTD4 ))
                                {
                                    // Each written row has nine cells: the running number, column
                                    // 1, strToThua, strHoSoQuet, then one cell per file column in
                                    // sheet order. A file cell holds the file name only when that
                                    // file was not found and is left empty otherwise.
                                    writer.WriteLine(" <Row ss:Height='16.75'> ");
                                    writer.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + MSHoSoQuet + "</Data></Cell>");
                                    writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + row[1].ToString().Trim() + "</Data></Cell>");
                                    writer.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strToThua + "</Data></Cell>");
                                    writer.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strHoSoQuet + "</Data></Cell>");
                                    if (!checkFileGCN)
                                    {
                                        writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + row[4].ToString().Trim() + "</Data></Cell>");
                                    }
                                    else
                                    {
                                        writer.WriteLine(" <Cell ss:StyleID='s23'></Cell>");
                                    }
                                    if (!checkFileGTD1)
                                    {
                                        writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + row[5].ToString().Trim() + "</Data></Cell>");
                                    }
                                    else
                                    {
                                        writer.WriteLine(" <Cell ss:StyleID='s23'></Cell>");
                                    }
                                    if (!checkFileGTD2)
                                    {
                                        writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + row[6].ToString().Trim() + "</Data></Cell>");
                                    }
                                    else
                                    {
                                        writer.WriteLine(" <Cell ss:StyleID='s23'></Cell>");
                                    }
                                    if (!checkFileGTD3)
                                    {
                                        writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + row[7].ToString().Trim() + "</Data></Cell>");
                                    }
                                    else
                                    {
                                        writer.WriteLine(" <Cell ss:StyleID='s23'></Cell>");
                                    }
                                    if (!checkFileGTD4)
                                    {
                                        writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + row[8].ToString().Trim() + "</Data></Cell>");
                                    }
                                    else
                                    {
                                        writer.WriteLine(" <Cell ss:StyleID='s23'></Cell>");
                                    }
                                    writer.WriteLine(" </Row>");
                                    // MSHoSoQuet advances only when a row is written, so report
                                    // numbers run 1, 2, 3 without gaps even when rows with all
                                    // files found lie between them.
                                    MSHoSoQuet = MSHoSoQuet + 1;
                                }
                                i = i + 1;
                                if (i > 100)
                                {
                                    i = 0;
                                    prbThucHien.Value = 0;

                                }
                                // The progress bar moves one step for each row that passed the
                                // emptiness rule.
                                prbThucHien.PerformStep();
                            }
                        } catch
                        {
                            checkRowError = true;
                        }
                    }
                    // sott advances for every row, including skipped rows and rows that threw, so
                    // skipping the first two depends on row position alone.
                    sott = sott + 1;
                }
                // Closes the report table and adds worksheet options that select this sheet; the
                // two worksheets after it are empty one-cell sheets.
                writer.WriteLine(" </Table>");
                writer.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                writer.WriteLine(" <Print>");
                writer.WriteLine(" <ValidPrinterInfo/>");
                writer.WriteLine(" <HorizontalResolution>1200</HorizontalResolution>");
                writer.WriteLine(" <VerticalResolution>1200</VerticalResolution>");
                writer.WriteLine(" </Print>");
                writer.WriteLine(" <Selected/>");
                writer.WriteLine(" <Panes>");
                writer.WriteLine(" <Pane>");
                writer.WriteLine(" <Number>3</Number>");
                writer.WriteLine(" <ActiveRow>4</ActiveRow>");
                writer.WriteLine(" <ActiveCol>2</ActiveCol>");
                writer.WriteLine(" </Pane>");
                writer.WriteLine(" </Panes>");
                writer.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                writer.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                writer.WriteLine(" </WorksheetOptions>");
                writer.WriteLine(" </Worksheet>");
                writer.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                writer.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'" + "   x:FullRows='1'>");
                writer.WriteLine(" </Table>");
                writer.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                writer.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                writer.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                writer.WriteLine(" </WorksheetOptions>");
                writer.WriteLine(" </Worksheet>");
                writer.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                writer.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'" + "   x:FullRows='1'>");
                writer.WriteLine(" </Table>");
                writer.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                writer.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                writer.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                writer.WriteLine(" </WorksheetOptions>");
                writer.WriteLine(" </Worksheet>");

                writer.WriteLine(" </Workbook>");

                // Closing the writer flushes the XML to disk before the file may be opened below.
                writer.Close();
                prbThucHien.Value = 0;
                // When MSHoSoQuet is 1 and no row threw, every file was found, so the report holds
                // only headers and is not opened.
                if (MSHoSoQuet == 1 && !checkRowError)
                {
                    MessageBox.Show("Tất cả các file ảnh quét đều có !", LIS.Components.GlobalDefining.messCaption);
                }
                else
                {
                    MessageBox.Show("Có file ảnh quét không có thực\n Bạn vui lòng kiểm tra lại.", LIS.Components.GlobalDefining.messCaption);
                    // The report is opened in its associated program through Process.Start, using
                    // the same path the writer used.
                    if (File.Exists(Application.StartupPath + "\\"  + LIS.Components.GlobalDefining.strMaXa + "\\DSFileLoi.xls"))
                    {
                        System.Diagnostics.Process.Start(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileLoi.xls");
                    }
                }

            }
            else
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi kiểm tra file!", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Every path that reaches this line hides the progress bar, including the precondition
            // failures above.
            prbThucHien.Visible = false;
        }

        /// <summary>
        /// Opens the template workbook Template\HoSoQuetVilis.xls under the application folder in
        /// its associated program. Any exception from Process.Start, such as a missing file, shows
        /// the not-found message instead.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(Application.StartupPath + "\\Template\\HoSoQuetVilis.xls");
            }
            catch
            {
                MessageBox.Show("Không tìm thấy mẫu file Hồ sơ quét!", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void rdSoHieuNhieuHoSo_CheckedChanged(object sender, EventArgs e)
        {
            // Each handler reacts only when its own radio button becomes checked, so the two
            // together decide whether grpTenThuMucCon is visible.
            if (chkCoThuMucCon.Checked) { grpTenThuMucCon.Visible = true; }
        }

        /// <summary>
        /// This handler can only hide grpTenThuMucCon, and it tests chkKhongThuMucCon rather than
        /// its own radio button; showing the group again is left to
        /// rdSoHieuNhieuHoSo_CheckedChanged.
        /// </summary>
        private void rdSoHieuMotHoSo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkKhongThuMucCon.Checked)
            {
                grpTenThuMucCon.Visible = false;
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // componentContainer is disposed only on an explicit Dispose, not from
            // the finalizer path.
            if (disposing && componentContainer != null)
            {
                componentContainer.Dispose();
            }
            // base.Dispose runs on both paths, so the Form releases its own resources whether
            // disposing is true or false.
            base.Dispose(disposing);
        }
    }
}
