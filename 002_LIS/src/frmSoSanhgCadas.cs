/*
 * Compares parcel data from the program's local land database with parcel data from a .gtp project
 * file. The local data is queried through ProcessData for the commune code in
 * GlobalDefining.strMaXa, and the project file is opened as an SQLite database. Each side has its
 * own sheet list, per-sheet parcel count and area boxes, parcel grid and whole-area summary;
 * picking a sheet on either list loads the same sheet number on both sides and colors the count
 * and area pairs red where their texts differ. The local side loads in the constructor, while the
 * project-file side and the export need _con, which exists only after a file has been picked. The
 * export walks every registered parcel row of the project file, looks up the local parcel with the
 * same sheet and parcel numbers, and writes rows that are missing locally or differ in owner, use
 * code or area to an XML spreadsheet. Methods share the scratch fields strSQL and dt_LandLot plus
 * the two sheet numbers, and JustOnly keeps a single open instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.OleDb;
using System.IO;
using System.Data.SQLite;
using System.Drawing.Imaging;
using LIS.Components;

namespace LIS
{
    public class frmSoSanhgCadas : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handle to the local database. The constructor uses its oConnect for the header lookups,
        /// and every later local query goes through ConnectDB, with the result read back from
        /// pd.oDataSet right after the call and before the next query is issued.
        /// </summary>
        LIS.Components.ProcessData pd;
        /// <summary>
        /// Receives the grid query built in the constructor; the grid method builds its own copy
        /// through Get_Land_Query_String rather than reading this field.
        /// </summary>
        string strQuery;
        private string strXaId;
        /// <summary>
        /// Scratch SQL text shared by most methods, including Get_Land_Query_String and
        /// Get_Panel_Query_String, which also write it as a side effect. Each method assigns it
        /// before use, so its value between calls carries no meaning.
        /// </summary>
        string strSQL;
        /// <summary>
        /// Unit name printed in the report's closing line, in front of the current day, month and
        /// year.
        /// </summary>
        string strTenDonVi;
        string strDiaChi;
        string strHUYEN;
        string strTINH;
        string strXa;
        /// <summary>
        /// Commune name for the report's title row, where export_excel upper-cases it, so it must
        /// be non-null before an export runs.
        /// </summary>
        string strXaName;
        string strThongTin;
        private DataSet ds_congnghi;
        private DataSet ds_LandLot;
        string File_Excel_RESULT;
        ADO _ado;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private OleDbCommand cmd1;
        /// <summary>
        /// Connection to the opened project file. It stays null until btnOpenFileDlg_Click
        /// succeeds, and set_database2, Fill_lbThongTinTongHop2, Fill_dgv_Part2 and export_excel
        /// all run their queries on it.
        /// </summary>
        private SQLiteConnection _con;
        private string _connect;
        /// <summary>
        /// Scratch table reused for the single-row SUM results of both sides; each summary query
        /// overwrites it and the value is read only right after that query.
        /// </summary>
        DataTable dt_LandLot;
        /// <summary>
        /// The single open instance handed out by JustOnly; frmSoSanhgCadas_FormClosing sets it
        /// back to null.
        /// </summary>
        public static frmSoSanhgCadas fForm = null;
        /// <summary>
        /// Map sheet number shown on the local side. Empty means none chosen, which makes
        /// Fill_LandLot pick the first list item and makes Get_Land_Query_String drop the sheet
        /// filter.
        /// </summary>
        string SoHieuToBanDo = string.Empty;
        /// <summary>
        /// Map sheet number shown on the project-file side, kept in step with SoHieuToBanDo by both
        /// list handlers. When it is empty, set_database2 picks the file's first sheet and
        /// Fill_dgv_Part2 skips its queries.
        /// </summary>
        string SoHieuToBanDo2 = string.Empty;
        string strConnect = "";
        /// <summary>
        /// Distinct parcel count of the local sheet, set by Fill_dgv_Part and zeroed by
        /// clear_text_toBanDo.
        /// </summary>
        int icount_thua = 0;
        /// <summary>
        /// Distinct parcel count of the project-file sheet, set by Fill_dgv_Part2 and zeroed by
        /// Fill_clear_panel_txt_tong_thua_error.
        /// </summary>
        int icount_to = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Returns the open form if there is one, otherwise builds a new one, which runs the
        /// constructor and all its local queries again. After the form closes the field is null, so
        /// the next call creates a fresh form.
        /// </summary>
        public static frmSoSanhgCadas JustOnly()
        {
            if (fForm == null)
                fForm = new frmSoSanhgCadas();
            return fForm;
        }
        /// <summary>
        /// Loads everything the local side needs at once: header strings from the open connection,
        /// then the sheet list, the first sheet's grid and the commune totals. The project-file
        /// side stays empty until a .gtp file is picked.
        /// </summary>
        public frmSoSanhgCadas()
        {
            // Controls must exist before the lookups below write into lblTieuDe, the progress bar
            // and the lists.
            InitializeComponent();
            pd = new LIS.Components.ProcessData();
            _ado = new ADO();
            // The header lookups take the raw connection, so it is opened before the first lookup
            // and closed after the last one.
            pd.OpenConnect();
            // The title label and strXaName come from the same lookup.
            lblTieuDe.Text = _ado.fnc_getXaName_Selected(pd.oConnect);
            strTenDonVi = _ado.fnc_getDonVi(pd.oConnect);
            strDiaChi = _ado.fnc_getDiaChiDonVi(pd.oConnect);
            strHUYEN = _ado.fnc_getHuyenName(pd.oConnect);
            strTINH = _ado.fnc_getTinhName(pd.oConnect);
            strXa = _ado.fnc_getXaName(pd.oConnect);
            strXaName = _ado.fnc_getXaName_Selected(pd.oConnect);
            // Only the header lookups use this connection; the later local queries go through
            // ConnectDB.
            pd.oConnect.Close();
            // The bar runs from 0 to 1000 in single steps; export_excel wraps it back to 0 on
            // reaching the maximum, so it shows activity rather than a share of the work done.
            prbar.Minimum = 0;
            prbar.Maximum = 1000;
            prbar.Step = 1;

            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();

            // Built while SoHieuToBanDo is still empty, so this is the unfiltered query for the
            // whole commune.
            strQuery = Get_Land_Query_String();
            // Fill_LandLot selects the first sheet and fills the grid, then the commune-wide
            // totals are written to lbThongTinTongHop.
            Fill_LandLot();
            Fill_Mellaza_lbThongTinTongHop();
        }

        /// <summary>
        /// Clearing the static instance lets JustOnly build a new form next time instead of
        /// returning this closed one.
        /// </summary>
        private void frmSoSanhgCadas_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        private void btnOpenFileDlg_Click(object sender, System.EventArgs e)
        {
            // Only .gtp files are offered; the initial directory is set from the executable's full
            // path, file name included.
            openFileDialog1.Filter = "gCadas files | *.gtp";
            openFileDialog1.InitialDirectory = Application.ExecutablePath;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // CheckFileExists is the dialog's option flag and is on by default; with it on,
                // the dialog refuses names of missing files before OK returns.
                if (openFileDialog1.FileName != null && openFileDialog1.CheckFileExists)
                {
                    txtPath.Text = openFileDialog1.FileName;

                    // The connection string is the chosen path followed by the fixed part taken
                    // from GtpFile; the path is inserted as is, without quoting.
                    _connect = "Data Source = " + openFileDialog1.FileName + " ";

                    _connect += GtpFile.PasswordPart;

                    strConnect = _connect;

                    // Each successful pick opens a new connection and assigns it to _con, and
                    // every later query on this side uses the newest one.
                    _con = new SQLiteConnection(_connect);
                    _con.Open();
                    // The sheet list and grid are filled before the whole-file totals, and both
                    // read from the connection just opened.
                    set_database2();
                    Fill_lbThongTinTongHop2();
                }
            }
        }

        /// <summary>
        /// Lists every distinct SoHieuToBanDo in the project file, in ascending order, in
        /// lvwToBanDo2, then fills the second grid. A sheet is picked automatically only when
        /// SoHieuToBanDo2 is empty. Otherwise the earlier number is kept even if the new file lacks
        /// it, and in that case the count and area both show 0.
        /// </summary>
        public void set_database2()
        {
            strSQL = " Select  SoHieuToBanDo "
                   + " from ThuaDat  "
                   + "  Group by SoHieuToBanDo  order by  SoHieuToBanDo  ";

            SQLiteCommand cmd = new SQLiteCommand(strSQL, _con);

            SQLiteDataAdapter num1 = new SQLiteDataAdapter(cmd);
            DataSet dtt = new DataSet();
            num1.Fill(dtt);
            lvwToBanDo2.Items.Clear();

            ListViewHelper _lv = new ListViewHelper();
            // The handlers and this method read each item's Text as the sheet number.
            _lv.fillListViewControl(lvwToBanDo2, dtt.Tables[0]);
            dtt.Dispose();
            // With an empty file nothing is selected and Fill_dgv_Part2 is not called, so the
            // second grid and its totals keep whatever they showed before.
            if (lvwToBanDo2.Items.Count > 0)
            {
                if (SoHieuToBanDo2 == string.Empty)
                {
                    // Once the list has a window handle, setting Selected can raise
                    // lvwToBanDo2_SelectedIndexChanged. That handler sets SoHieuToBanDo2 from the
                    // selection and refills both sides.
                    lvwToBanDo2.Items[0].Selected = true;
                    SoHieuToBanDo2 = lvwToBanDo2.Items[0].Text;
                    txtBanDo2.Text = SoHieuToBanDo2;
                }
                Fill_dgv_Part2();
            }
        }
        //Fill_lbThongTinTongHop2
        private void Fill_lbThongTinTongHop2()
        {
            // Writes the whole-file totals into lbThongTinTongHop2: first the area summed over
            // every ThuaDat row, in m2 and in hectares, then the number of distinct
            // sheet-and-parcel pairs. The count stays "0" if the second query returns no table.
            string total_row = "0";
            lbThongTinTongHop2.Text = "";
            strSQL = "Select   Sum(DienTich) As a from ThuaDat   ";

            SQLiteCommand cmd = new SQLiteCommand(strSQL, _con);

            SQLiteDataAdapter num1 = new SQLiteDataAdapter(cmd);
            DataSet dtt = new DataSet();
            num1.Fill(dtt);
            if (dtt.Tables.Count > 0)
            {
                dt_LandLot = dtt.Tables[0];
                if (dt_LandLot.Rows.Count > 0)
                {
                    double dTongDTTuQS = 0;
                    // SUM over an empty table gives NULL, whose text is empty, so TryParse fails
                    // and the total stays 0.
                    double.TryParse(dt_LandLot.Rows[0]["a"].ToString(), out dTongDTTuQS);
                    lbThongTinTongHop2.Text = "Tổng diện tích là: " + Math.Round(dTongDTTuQS, 2) + " m2 ";
                    // Example: a sum of 123456.789 shows as 123456.79 m2; dividing by 10000 gives
                    // 12.3456789, which is rounded to 12.35 ha.
                    dTongDTTuQS = dTongDTTuQS / 10000;
                    dTongDTTuQS = Math.Round(dTongDTTuQS, 2);
                    lbThongTinTongHop2.Text += "    = " + dTongDTTuQS + " ha";
                }
            }
            dtt.Dispose();

            // Grouping by both numbers counts a parcel once even when ThuaDat holds several rows
            // for it, while the same parcel number on two sheets counts twice.
            strSQL = "Select  SoHieuToBanDo, SoThuTuThua from ThuaDat "
                 + "  Group by SoHieuToBanDo, SoThuTuThua   ";
            cmd = new SQLiteCommand(strSQL, _con);
            num1 = new SQLiteDataAdapter(cmd);
            dtt = new DataSet();
            num1.Fill(dtt);
            try
            {
                total_row = dtt.Tables[0].Rows.Count.ToString();
            }
            catch { }
            lbThongTinTongHop2.Text = lbThongTinTongHop2.Text + ", Tổng số thửa: " + total_row;
            dtt.Dispose();
        }

        //Fill_Mellaza_lbThongTinTongHop
        private void Fill_Mellaza_lbThongTinTongHop()
        {
            // Writes the local totals for the current commune code into lbThongTinTongHop, using
            // the same m2 and hectare arithmetic as the project-file side.
            string total_row = "0";
            strSQL = "Select Sum(Dien_Tich) As a from THUADAT Where Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
            pd.ConnectDB(strSQL);
            if (pd.oDataSet.Tables.Count > 0)
            {
                dt_LandLot = pd.oDataSet.Tables[0];
                if (dt_LandLot.Rows.Count > 0)
                {
                    double dTongDTTuQS = 0;
                    // A NULL or unparseable sum leaves the total at 0; the result flag is not
                    // consulted.
                    bool a = double.TryParse(dt_LandLot.Rows[0]["a"].ToString(), out dTongDTTuQS);
                    lbThongTinTongHop.Text = "Tổng diện tích là: " + Math.Round(dTongDTTuQS, 2) + " m2 ";
                    dTongDTTuQS = dTongDTTuQS / 10000;
                    dTongDTTuQS = Math.Round(dTongDTTuQS, 2);
                    lbThongTinTongHop.Text += "    = " + dTongDTTuQS + " ha";
                }
            }
            // The count is the number of rows of the owner-parcel join, so parcels whose Ma_CSD
            // has no CHUSD row are not counted, and rows are not grouped per parcel as they are on
            // the project-file side.
            strSQL = "SELECT  SH_BD, Ma_Thua from CHUSD a, THUADAT b  ";
            strSQL = strSQL + " Where a.Ma_CSD = b.Ma_CSD  and b.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
            strSQL += " order by SH_BD, Ma_Thua ";
            pd.ConnectDB(strSQL);
            try
            {
                total_row = pd.oDataSet.Tables[0].Rows.Count.ToString();
            }
            catch { }
            lbThongTinTongHop.Text = lbThongTinTongHop.Text + ", Tổng số thửa: " + total_row;
        }

        //Fill_LandLot
        private void Fill_LandLot()
        {
            // Lists the distinct SH_BD values of the current commune in lvwToBanDo and selects the
            // first one only while no sheet is chosen. The grid is then refilled for whatever
            // SoHieuToBanDo holds.
            strSQL = "Select SH_BD from ThuaDat Where Ma_Xa = '" + GlobalDefining.strMaXa + "' Group by SH_BD";
            strSQL = strSQL + " order by SH_BD ";
            pd.ConnectDB(strSQL);
            lvwToBanDo.Items.Clear();
            ListViewHelper _lv = new ListViewHelper();
            // Tables[0] is read without a check, so ConnectDB must leave a result table here.
            _lv.fillListViewControl(lvwToBanDo, pd.oDataSet.Tables[0]);
            if (lvwToBanDo.Items.Count > 0)
            {
                if (SoHieuToBanDo == string.Empty)
                {
                    lvwToBanDo.Items[0].Selected = true;
                    SoHieuToBanDo = lvwToBanDo.Items[0].Text;
                    txtBanDo.Text = SoHieuToBanDo;
                }
                Fill_dgv_Part();
            }
        }

        private void Fill_dgv_Part()
        {
            // Fills the local side for SoHieuToBanDo: the distinct parcel count goes into
            // txtTongThua, the summed area into txtTongDienTichTo and the owner-joined parcel list
            // into dgvThuaDat. With no sheet chosen, nothing is queried.
            dgvThuaDat.Refresh();
            if (SoHieuToBanDo != string.Empty)
            {
                // Get_Number_Literal turns the sheet text into a bare number when it parses as a
                // whole number, otherwise into a quoted string. DISTINCT makes a parcel number
                // with several rows on the sheet count once.
                strSQL = "Select DISTINCT Ma_Thua from ThuaDat Where Ma_Xa = '" + GlobalDefining.strMaXa + "' and SH_BD = " + Get_Number_Literal(SoHieuToBanDo);
                pd.ConnectDB(strSQL);

                icount_thua = pd.oDataSet.Tables[0].Rows.Count;
                txtTongThua.Text = icount_thua.ToString();
                // A sheet with no rows yields a NULL sum, which shows as empty text; the
                // project-file side shows 0 in that case, so the pair is colored red.
                strSQL = "Select Sum(Dien_Tich) as a from ThuaDat Where Ma_Xa = '" + GlobalDefining.strMaXa + "' and SH_BD = " + Get_Number_Literal(SoHieuToBanDo) + " ";
                pd.ConnectDB(strSQL);
                if (pd.oDataSet.Tables.Count > 0)
                {
                    dt_LandLot = pd.oDataSet.Tables[0];
                    if (dt_LandLot.Rows.Count > 0)
                    {
                        // The area sum is shown as its raw text, without rounding, while the
                        // project-file side rounds to two decimals.
                        // Fill_clear_panel_txt_tong_thua_error_ compares these two texts.
                        txtTongDienTichTo.Text = dt_LandLot.Rows[0]["a"].ToString();
                    }
                }
                strSQL = Get_Land_Query_String();

                pd.ConnectDB(strSQL);
                // The grid takes its columns from the query, and the header settings below look
                // them up by name. The select list must therefore keep Ma_Thua, Dien_Tich,
                // Ma_MDSD, Dia_Danh and HoTen.
                pd.oDataSet.Tables[0].TableName = "BD";
                dgvThuaDat.DataSource = pd.oDataSet.Tables["BD"];

                dgvThuaDat.Columns["Ma_Thua"].HeaderText = "Thửa";
                dgvThuaDat.Columns["Ma_Thua"].Width = 45;
                dgvThuaDat.Columns["Dien_Tich"].HeaderText = "DT";
                dgvThuaDat.Columns["Dien_Tich"].Width = 75;
                dgvThuaDat.Columns["Ma_MDSD"].HeaderText = "MDSD";
                dgvThuaDat.Columns["Ma_MDSD"].Width = 65;
                dgvThuaDat.Columns["Dia_Danh"].HeaderText = "ĐC đất";
                dgvThuaDat.Columns["Dia_Danh"].Width = 95;
                dgvThuaDat.Columns["HoTen"].HeaderText = "Tên chủ";
                dgvThuaDat.Columns["HoTen"].Width = 125;
            }
        }

        /// <summary>
        /// Builds the local grid query: parcels of the current commune joined to their owner, with
        /// HoTen formed from Ho_CSD, a space and Ten_CSD. With a sheet chosen it filters on SH_BD
        /// and sorts by Ma_Thua; otherwise it takes the whole commune sorted by sheet, then parcel.
        /// The text is also left in strSQL.
        /// </summary>
        private string Get_Land_Query_String()
        {
            if (SoHieuToBanDo != string.Empty)
            {

                strSQL = "Select Ma_Thua, Dien_Tich, Ma_MDSD "
                + ",Dia_Danh, Ho_CSD & ' ' & Ten_CSD as HoTen "
                    + " From ThuaDat b, ChuSD a Where a.Ma_CSD = b.Ma_CSD and SH_BD = " + Get_Number_Literal(SoHieuToBanDo) + "  "
                    + " and b.Ma_Xa = '" + GlobalDefining.strMaXa + "' order by Ma_Thua ";



            }
            else
            {
                strSQL = "Select Ma_Thua, Dien_Tich,  Ma_MDSD "
                 + ",Dia_Danh , Ho_CSD & ' ' & Ten_CSD as HoTen "
                    + " From ThuaDat b, ChuSD a Where a.Ma_CSD = b.Ma_CSD   "
                    + " and b.Ma_Xa = '" + GlobalDefining.strMaXa + "' order by SH_BD, Ma_Thua ";

            }
            return strSQL;
        }

        /// <summary>
        /// Writes the comparison report in three parts: a fixed XML spreadsheet header, then one
        /// row for each project-file parcel row that has no local match or differs in owner, use
        /// code or area, then a dated footer. Row numbers run 1, 2, 3 over written rows only. It
        /// needs _con to be open, and it overwrites the report each run.
        /// </summary>
        private void export_excel()
        {
            int stt = 1;
            // Reports go to a folder named after the commune code under the program folder, which
            // is created on first use.
            string path_bao_cao = System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            if (!Directory.Exists(path_bao_cao))
            {
                Directory.CreateDirectory(path_bao_cao);
            }

            // export_excel and btnOpenFile_Click must build this path the same way.
            string File_Path_BaoCao = System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "KhacNhauMELLAZAgCADAS.xls";
            lbFile.Text = File_Path_BaoCao;
            System.IO.StreamWriter obj_ExcelFile;
            // The writer uses UTF-8, and the XML declaration names no encoding, which XML reads as
            // UTF-8, so the Vietnamese text stays readable.
            obj_ExcelFile = new System.IO.StreamWriter(File_Path_BaoCao);

            obj_ExcelFile.WriteLine("<?xml version='1.0'?> ");
            obj_ExcelFile.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            obj_ExcelFile.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
            obj_ExcelFile.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
            obj_ExcelFile.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
            obj_ExcelFile.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
            obj_ExcelFile.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            obj_ExcelFile.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            obj_ExcelFile.WriteLine(" <Author>Nguyen Thanh Son</Author> ");
            obj_ExcelFile.WriteLine(" <LastAuthor>Nguyen Thanh Son</LastAuthor> ");
            obj_ExcelFile.WriteLine(" <Created>2015-09-30T01:56:16Z</Created> ");
            obj_ExcelFile.WriteLine(" <LastSaved>2016-06-09T06:39:33Z</LastSaved> ");
            obj_ExcelFile.WriteLine(" <Version>15.00</Version> ");
            obj_ExcelFile.WriteLine(" </DocumentProperties> ");
            obj_ExcelFile.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            obj_ExcelFile.WriteLine(" <WindowHeight>7755</WindowHeight> ");
            obj_ExcelFile.WriteLine(" <WindowWidth>20490</WindowWidth> ");
            obj_ExcelFile.WriteLine(" <WindowTopX>0</WindowTopX> ");
            obj_ExcelFile.WriteLine(" <WindowTopY>0</WindowTopY> ");
            obj_ExcelFile.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
            obj_ExcelFile.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
            obj_ExcelFile.WriteLine(" </ExcelWorkbook> ");
            // Data rows use these styles: s64 for centered text, s65 for right-aligned text, s81
            // for left-aligned wrapped text and s98 for the same wrapped text in red, which marks
            // a differing value. The styles whose IDs start with m format the two header rows.
            obj_ExcelFile.WriteLine("  <Styles> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
            obj_ExcelFile.WriteLine("  <Borders/> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  <NumberFormat/> ");
            obj_ExcelFile.WriteLine("  <Protection/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s91' ss:Name='Normal 2'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
            obj_ExcelFile.WriteLine("  <Borders/> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  <NumberFormat/> ");
            obj_ExcelFile.WriteLine("  <Protection/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='m286260792'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000' ss:Bold='1'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='m286260812'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000' ss:Bold='1'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='m286260832'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000' ss:Bold='1'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='m286260852'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000' ss:Bold='1'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='m286260872'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000' ss:Bold='1'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s62'> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='11' ss:Color='#000000'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s63'> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s64'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  <NumberFormat ss:Format='@'/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s65'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Center'/> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  <NumberFormat ss:Format='@'/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s66'> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='11' ss:Color='#000000'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s67'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  <NumberFormat ss:Format='@'/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s68'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Center'/> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  <NumberFormat ss:Format='@'/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s69'> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='11'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s80'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  <NumberFormat ss:Format='@'/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s81'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  <NumberFormat ss:Format='@'/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s84'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='12' ss:Color='#000000' ss:Bold='1'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s98'>");
            obj_ExcelFile.WriteLine("    <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
            obj_ExcelFile.WriteLine("   <Borders>");
            obj_ExcelFile.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            obj_ExcelFile.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            obj_ExcelFile.WriteLine("     <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            obj_ExcelFile.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            obj_ExcelFile.WriteLine("    </Borders>");
            obj_ExcelFile.WriteLine("    <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'");
            obj_ExcelFile.WriteLine("     ss:Color='#FF0000'/>");
            obj_ExcelFile.WriteLine("    <Interior/>");
            obj_ExcelFile.WriteLine("    <NumberFormat ss:Format='@'/>");
            obj_ExcelFile.WriteLine("   </Style>");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s125'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            obj_ExcelFile.WriteLine("  <Borders> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            obj_ExcelFile.WriteLine("  </Borders> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'    ss:Bold='1'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s127'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='12' ss:Color='#000000' ss:Bold='1'/> ");
            obj_ExcelFile.WriteLine("  <Interior/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s132' ss:Parent='s91'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s133' ss:Parent='s91'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Italic='1'/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  <Style ss:ID='s142' ss:Parent='s91'> ");
            obj_ExcelFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            obj_ExcelFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/> ");
            obj_ExcelFile.WriteLine("  </Style> ");
            obj_ExcelFile.WriteLine("  </Styles> ");
            obj_ExcelFile.WriteLine("<Worksheet ss:Name='MELLAZA + gCADAS'> ");
            // The table declares 9 columns and at most 99999 rows, so the written rows must stay
            // within that count. The column list below sets each column's width, and each
            // MergeAcross='8' title spans all 9 columns.
            obj_ExcelFile.WriteLine(" <Table ss:ExpandedColumnCount='9' ss:ExpandedRowCount='99999' x:FullColumns='1' ");
            obj_ExcelFile.WriteLine("   x:FullRows='1' ss:StyleID='s62' ss:DefaultColumnWidth='54' ");
            obj_ExcelFile.WriteLine("   ss:DefaultRowHeight='15'> ");
            obj_ExcelFile.WriteLine(" <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='30'/>  ");
            obj_ExcelFile.WriteLine(" <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='32.25'/>  ");
            obj_ExcelFile.WriteLine(" <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='46.5'/>  ");
            obj_ExcelFile.WriteLine(" <Column ss:StyleID='s62' ss:Width='120'/>  ");
            obj_ExcelFile.WriteLine(" <Column ss:StyleID='s62' ss:Width='43.5'/>  ");
            obj_ExcelFile.WriteLine(" <Column ss:StyleID='s62' ss:Width='45.75'/>  ");
            obj_ExcelFile.WriteLine(" <Column ss:StyleID='s62' ss:Width='108.75'/>  ");
            obj_ExcelFile.WriteLine(" <Column ss:StyleID='s62' ss:Width='43.5'/>  ");
            obj_ExcelFile.WriteLine(" <Column ss:StyleID='s62' ss:Width='45.75'/>  ");
            obj_ExcelFile.WriteLine("<Row ss:AutoFitHeight='0'> ");
            obj_ExcelFile.WriteLine(" <Cell ss:MergeAcross='8' ss:StyleID='s132'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" </Row>  ");
            obj_ExcelFile.WriteLine("<Row ss:AutoFitHeight='0'> ");
            obj_ExcelFile.WriteLine(" <Cell ss:MergeAcross='8' ss:StyleID='s132'><Data ss:Type='String'>Độc lập-Tự do-Hạnh phúc</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" </Row>  ");
            obj_ExcelFile.WriteLine("<Row ss:AutoFitHeight='0'> ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s142'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s142'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s142'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s142'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s142'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s142'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s142'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s142'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s142'/>  ");
            obj_ExcelFile.WriteLine(" </Row>  ");
            obj_ExcelFile.WriteLine("<Row ss:AutoFitHeight='0' ss:Height='43.5'>");
            // &#10; is a line break inside the cell text.
            obj_ExcelFile.WriteLine(" <Cell ss:MergeAcross='8' ss:StyleID='s127'><Data ss:Type='String'>BẢNG SO SÁNH SỰ SAI KHÁC GIỮA CƠ SỞ DỮ LIỆU:&#10; MELLAZA VÀ gCADAS</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" </Row>  ");
            obj_ExcelFile.WriteLine("<Row ss:AutoFitHeight='0' ss:Height='16.5'>");
            obj_ExcelFile.WriteLine(" <Cell ss:MergeAcross='8' ss:StyleID='s84'><Data ss:Type='String'>" + strXaName.ToUpper() + "</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" </Row>  ");
            obj_ExcelFile.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='8.25'>");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            obj_ExcelFile.WriteLine(" </Row>  ");
            obj_ExcelFile.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='20.0625'>  ");
            // The first three header cells span two rows through MergeDown='1', so the second
            // header row starts at column 4 through ss:Index='4'. Each of the two value groups
            // spans three columns.
            obj_ExcelFile.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m286260792'><Data ss:Type='String'>STT</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m286260812'><Data ss:Type='String'>Tờ BĐ&#10; số</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m286260832'><Data ss:Type='String'>Số thửa</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='m286260852'><Data ss:Type='String'>Dữ liệu Mellaza</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='m286260872'><Data ss:Type='String'>Dữ liệu gCadas</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" </Row>  ");
            obj_ExcelFile.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='20.0625'>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:Index='4' ss:StyleID='s125'><Data ss:Type='String'>Họ tên chủ</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s125'><Data ss:Type='String'>Loại đất</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s125'><Data ss:Type='String'>Diện tích</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s125'><Data ss:Type='String'>Họ tên chủ</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s125'><Data ss:Type='String'>Loại đất</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" <Cell ss:StyleID='s125'><Data ss:Type='String'>Diện tích</Data></Cell>  ");
            obj_ExcelFile.WriteLine(" </Row>  ");


            // Reads every registered parcel of the project file. The inner joins through
            // DangKyThua and Nguoi drop parcels with no registration or person, and a parcel with
            // several registered people gives one row per person, each compared with the same
            // local parcel.
            string str_Sql = " Select SoHieuToBanDo, SoThuTuThua, DienTich, "
                                 + " MucDichSuDungGhep,  a.DiaChi, HoTen  "
                                 + " from ThuaDat a, DangKyThua b, Nguoi c  "
                          + " Where a.ThuaDatID = b.ThuaDatID and b.NguoiID = c.NguoiID "
                          + " Group by  SoThuTuThua, DienTich, MucDichSuDungGhep,  a.DiaChi, HoTen  "
                          + " order by SoHieuToBanDo, SoThuTuThua  ";
            // All project-file rows are read first, then one local query runs per row, so run time
            // grows with the number of rows.
            SQLiteCommand cmd = new SQLiteCommand(str_Sql, _con);

            SQLiteDataAdapter num1 = new SQLiteDataAdapter(cmd);
            DataSet dtt = new DataSet();
            num1.Fill(dtt);
            if (dtt.Tables.Count > 0)
            {
                DataTable dt = dtt.Tables[0];
                // The flags and areas live outside the loop, but each row that finds a local match
                // sets them again before they are read.
                bool lDentich_giong = true;
                bool lMDSD_giong = true;
                bool lCHU_giong = true;
                bool Mdsd_dentich_Chu_giong = true;
                double Dientich_Mellaza = 0;
                double Dientich_gcadas = 0;
                foreach (DataRow row in dt.Rows)
                {
                    // The local parcel is found by sheet and parcel number within the current
                    // commune, with both numbers passed through Get_Number_Literal; only the first
                    // matching row is compared.
                    string strstrSql = " Select * ";

                    strstrSql += " from ChuSD a , ThuaDat b  ";
                    strstrSql = strstrSql + " Where a.Ma_CSD = b.Ma_CSD and b.ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                    strstrSql = strstrSql + " and SH_BD = " + Get_Number_Literal(row["SoHieuToBanDo"].ToString());
                    strstrSql = strstrSql + " and Ma_Thua = " + Get_Number_Literal(row["SoThuTuThua"].ToString());
                    // Mdsd_corect receives the local Ma_MDSD, chu_dat_sai the local owner name
                    // built from Ho_CSD and Ten_CSD, and Mdsd_sai the project file's HoTen.
                    string Mdsd_corect = "";
                    string Mdsd_sai = "";
                    string chu_dat_sai = "";
                    // The local result is read from pd.oDataSet right after this call; if no table
                    // comes back, nothing is written for this row.
                    pd.ConnectDB(strstrSql);
                    if (pd.oDataSet.Tables.Count > 0)
                    {
                        DataTable dtx = pd.oDataSet.Tables[0];
                        if (dtx.Rows.Count > 0)
                        {
                            DataRow rowx = dtx.Rows[0];
                            // The two names here are swapped against their sources:
                            // Dientich_Mellaza holds the project-file area and Dientich_gcadas
                            // holds the local area. The report columns follow the same swap.
                            bool dt1 = double.TryParse(row["DienTich"].ToString(), out Dientich_Mellaza);
                            bool dt2 = double.TryParse(rowx["Dien_Tich"].ToString(), out Dientich_gcadas);
                            // Both areas are rounded to one decimal before the comparison. For
                            // example, 150.26 and 150.3 both become 150.3 and match, while 150.24
                            // and 150.26 become 150.2 and 150.3 and differ. A value that does not
                            // parse counts as 0.
                            Dientich_Mellaza = Math.Round(Dientich_Mellaza, 1);
                            Dientich_gcadas = Math.Round(Dientich_gcadas, 1);
                            Mdsd_corect = rowx["Ma_MDSD"].ToString().Trim();
                            chu_dat_sai = rowx["Ho_CSD"].ToString().Trim() + " " + rowx["Ten_CSD"].ToString().Trim();
                            Mdsd_sai = row["HoTen"].ToString().Trim();
                            string str_MucDichSuDungGhep = row["MucDichSuDungGhep"].ToString().Trim();
                            lDentich_giong = Dientich_Mellaza == Dientich_gcadas ? true : false;
                            // Use codes match only when the trimmed texts are equal, including
                            // letter case.
                            lMDSD_giong = str_MucDichSuDungGhep == Mdsd_corect ? true : false;
                            // Owner names are compared ignoring letter case: each local part is
                            // trimmed and the parts are joined with a space. For example, Ho_CSD
                            // 'X Y' and Ten_CSD 'Z' match a file name of 'x y z'.
                            lCHU_giong = chu_dat_sai.ToLower() == Mdsd_sai.ToLower() ? true : false;

                            // A local owner stored as '.' in both parts matches a project-file row
                            // with an empty name.
                            if (rowx["Ho_CSD"].ToString().Trim() == "." && rowx["Ten_CSD"].ToString().Trim() == ".")
                            {
                                if (Mdsd_sai == "")
                                    lCHU_giong = true;

                            }
                            // A local owner with Ten_CSD '.' also matches when Ho_CSD alone equals
                            // the project-file name, and this test is case-sensitive. Example:
                            // Ho_CSD 'ABC' with Ten_CSD '.' matches a file name 'ABC', although
                            // the joined text 'ABC .' would not.
                            if (rowx["Ten_CSD"].ToString().Trim() == "." && rowx["Ho_CSD"].ToString().Trim() == Mdsd_sai)
                            {
                                 lCHU_giong = true;
                            }
							// A row counts as equal only when the use code, owner and area all
							// match; a single & on two bools gives the same result as &&.
							Mdsd_dentich_Chu_giong = str_MucDichSuDungGhep == Mdsd_corect &  lCHU_giong;
                            Mdsd_dentich_Chu_giong = Mdsd_dentich_Chu_giong && Dientich_Mellaza == Dientich_gcadas; 
							
                            // Only differing rows are written. Columns 4 to 6 take the local
                            // owner, use code and area, and columns 7 to 9 take the project-file
                            // ones, each shown in red (s98) when that value differs.
                            if (!Mdsd_dentich_Chu_giong)
                            {
                                obj_ExcelFile.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='12.9375'>");
                                obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s64'><Data ss:Type='Number'>" + stt + "</Data></Cell>");
                                // On a matched row the sheet and parcel numbers come from the
                                // local row; on an unmatched row they come from the project-file
                                // row.
                                obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s64'><Data ss:Type='String'>" + rowx["SH_BD"].ToString() + "</Data></Cell>");
                                obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s64'><Data ss:Type='String'>" + rowx["Ma_Thua"].ToString() + "</Data></Cell>");
                                if (!lCHU_giong)
                                {
                                    // One owner flag colors both owner cells, so a mismatch marks
                                    // the local name and the project-file name alike; use code and
                                    // area are colored the same way.
                                    obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s98'><Data ss:Type='String'>" + chu_dat_sai + "</Data></Cell>");
                                }
                                else
                                {
                                    obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s81'><Data ss:Type='String'>" + chu_dat_sai + "</Data></Cell>");
                                }
                                if (!lMDSD_giong)
                                {
                                    obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s98'><Data ss:Type='String'>" + Mdsd_corect + "</Data></Cell>");
                                }
                                else
                                {
                                    obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s64'><Data ss:Type='String'>" + Mdsd_corect + "</Data></Cell>");
                                }
                                if (!lDentich_giong)
                                {
                                    obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s98'><Data ss:Type='String'>" + Dientich_gcadas + "</Data></Cell>");
                                }
                                else
                                {
                                    obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s65'><Data ss:Type='String'>" + Dientich_gcadas + "</Data></Cell>");
                                }
                                if (!lCHU_giong)
                                {
                                    obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s98'><Data ss:Type='String'>" + Mdsd_sai + "</Data></Cell>");
                                }
                                else
                                {
                                    obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s81'><Data ss:Type='String'>" + Mdsd_sai + "</Data></Cell>");
                                }
                                if (!lMDSD_giong)
                                {
                                    obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s98'><Data ss:Type='String'>" + str_MucDichSuDungGhep + "</Data></Cell>");
                                }
                                else
                                {
                                    obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s64'><Data ss:Type='String'>" + str_MucDichSuDungGhep + "</Data></Cell>");
                                }
                                if (!lDentich_giong)
                                {
                                    obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s98'><Data ss:Type='String'>" + Dientich_Mellaza + "</Data></Cell>");
                                }
                                else
                                {
                                    obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s65'><Data ss:Type='String'>" + Dientich_Mellaza + "</Data></Cell>");
                                }
                                obj_ExcelFile.WriteLine("    </Row>");
                                stt += 1;
                            }                           
                        }
                        else
                        {
                            // No local parcel matched: the three local cells stay empty, the
                            // project file's use code and area are written in red, and its owner
                            // name uses the plain wrapped style.
                            obj_ExcelFile.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='12.9375'>");
                            obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s64'><Data ss:Type='Number'>" + stt + "</Data></Cell>");
                            obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s64'><Data ss:Type='String'>" + row["SoHieuToBanDo"].ToString() + "</Data></Cell>");
                            obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s64'><Data ss:Type='String'>" + row["SoThuTuThua"].ToString() + "</Data></Cell>");

                            obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s81'><Data ss:Type='String'></Data></Cell>");
                            obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s64'><Data ss:Type='String'></Data></Cell>");
                            obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s65'><Data ss:Type='String'></Data></Cell>");

                            obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s81'><Data ss:Type='String'>" + row["HoTen"].ToString().Trim() + "</Data></Cell>");
                            obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s98'><Data ss:Type='String'>" + row["MucDichSuDungGhep"].ToString().Trim() + "</Data></Cell>");
                           
                            obj_ExcelFile.WriteLine("    <Cell ss:StyleID='s98'><Data ss:Type='String'>" + row["DienTich"].ToString() + "</Data></Cell>");

                            obj_ExcelFile.WriteLine("    </Row>");
                            stt += 1;
                        }
                    }

                    // Each processed row moves the bar two units, one here and one from
                    // PerformStep, and at 1000 it drops to 0. Example: 998 becomes 999 and then
                    // 1000, and the next row gives 0 and then 1.
                    if (prbar.Value < 1000)
                        prbar.Value = prbar.Value + 1;
                    else
                        prbar.Value = 0;
                    prbar.PerformStep();
                }
            }

                              // tao dong trong AT
                              obj_ExcelFile.WriteLine("  <Row ss:AutoFitHeight='0'>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s66'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s66'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s66'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s66'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s66'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s66'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s66'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s66'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s66'/>  ");                    
                              obj_ExcelFile.WriteLine("  </Row>  ");
          
                              // After the bordered empty row, the footer adds a blank row and then
                              // a row whose last five columns, merged, hold the unit name and the
                              // current day, month and year in Vietnamese wording.
                              obj_ExcelFile.WriteLine("  <Row ss:AutoFitHeight='0'>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine("  </Row>  ");   
                              obj_ExcelFile.WriteLine("<Row ss:AutoFitHeight='0'> ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine("  <Cell ss:StyleID='s133'/>  ");
                              obj_ExcelFile.WriteLine(" <Cell ss:MergeAcross='4' ss:StyleID='s133'><Data ss:Type='String'>" + strTenDonVi + ", ngày " + DateTime.Now.Day + " tháng " + DateTime.Now.Month + " năm " + DateTime.Now.Year + "</Data></Cell>  ");
                              obj_ExcelFile.WriteLine(" </Row>  ");
          
                              // The worksheet options are fixed values for margins, print
                              // resolution, tab color and the active cell; none of them depends on
                              // the data.
                              obj_ExcelFile.WriteLine("  </Table> ");
                              obj_ExcelFile.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
                              obj_ExcelFile.WriteLine("   <PageSetup> ");
                              obj_ExcelFile.WriteLine("   <Header x:Margin='0.3'/> ");
                              obj_ExcelFile.WriteLine("   <Footer x:Margin='0.3'/> ");
                              obj_ExcelFile.WriteLine("    <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/> ");
                              obj_ExcelFile.WriteLine("   </PageSetup> ");
                              obj_ExcelFile.WriteLine("   <Print> ");
                              obj_ExcelFile.WriteLine("    <ValidPrinterInfo/> ");
                              obj_ExcelFile.WriteLine("    <HorizontalResolution>600</HorizontalResolution> ");
                              obj_ExcelFile.WriteLine("    <VerticalResolution>600</VerticalResolution> ");
                              obj_ExcelFile.WriteLine("   </Print> ");
                              obj_ExcelFile.WriteLine("   <TabColorIndex>13</TabColorIndex> ");
                              obj_ExcelFile.WriteLine("   <Selected/> ");
                              obj_ExcelFile.WriteLine("   <Panes> ");
                              obj_ExcelFile.WriteLine("   <Pane> ");
                              obj_ExcelFile.WriteLine("    <Number>3</Number> ");
                              obj_ExcelFile.WriteLine("     <ActiveRow>17</ActiveRow> ");
                              obj_ExcelFile.WriteLine("     <ActiveCol>32</ActiveCol> ");
                              obj_ExcelFile.WriteLine("    </Pane> ");
                              obj_ExcelFile.WriteLine("   </Panes> ");
                              obj_ExcelFile.WriteLine("   <ProtectObjects>False</ProtectObjects> ");
                              obj_ExcelFile.WriteLine("  <ProtectScenarios>False</ProtectScenarios> ");
                              obj_ExcelFile.WriteLine("   </WorksheetOptions> ");
                              obj_ExcelFile.WriteLine("  </Worksheet> ");
                              obj_ExcelFile.WriteLine(" </Workbook> ");
                              // Closing flushes the text to disk, so the report is complete only
                              // after this call; the bar is then reset for the next run.
                              obj_ExcelFile.Close();
                              prbar.Value = 0;
        }

        //btnExportExcel_Click
        private void btnExportExcel_Click(object sender, System.EventArgs e)
        {
            // The export runs only when txtPath holds text; the queries inside use _con, which is
            // opened when a file is picked through btnOpenFileDlg_Click.
            if (txtPath.Text.Trim() == "")
            {
                DialogResult dlr = MessageBox.Show("vui lòng chọn file gCadas (*.gtp) để so sánh khác nhau với thuộc tính !", GlobalDefining.messCaption);
                
            }
            else
            {
                // The message appears after export_excel returns and the report file is closed.
                export_excel();
                MessageBox.Show("Đã tạo thông tin so sánh khác nhau giữa thuộc tính và không gian địa chính !", GlobalDefining.messCaption);
            }
        }

        //btnOpenFile_Click
        private void btnOpenFile_Click(object sender, System.EventArgs e)
        {
            // The existing report is handed to the shell, which opens it with the program
            // registered for .xls files; without a report, the user is told to create one first.
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "KhacNhauMELLAZAgCADAS.xls"))
            {
                System.Diagnostics.Process prc = System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "KhacNhauMELLAZAgCADAS.xls");

            }
            else
            {
                MessageBox.Show("Vui lòng tạo thông tin so sánh khác nhau giữa thuộc tính và không gian địa chính !", GlobalDefining.messCaption);
          
            }
        }

        //lvwToBanDo_SelectedIndexChanged
        private void lvwToBanDo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clears the local boxes first. The event also fires when the old item is deselected
            // and nothing is selected yet; in that case the boxes stay empty until the event for
            // the new item arrives.
            clear_text_toBanDo();
            if (lvwToBanDo.SelectedItems.Count > 0)
            {
                // Takes the single selected sheet (MultiSelect is off) and refills the local side.
                // It then clears the project-file side and loads the same sheet number there, so
                // both sides' totals describe one sheet.
                SoHieuToBanDo = lvwToBanDo.Items[lvwToBanDo.SelectedIndices[0]].Text;
                txtBanDo.Text = SoHieuToBanDo;
                Fill_dgv_Part();
                Fill_clear_panel_txt_tong_thua_error();
                SoHieuToBanDo2 = SoHieuToBanDo;
                txtBanDo2.Text = SoHieuToBanDo;
                // Errors on the project-file side are discarded, so a failure there, such as
                // having no project file open, still leaves the local side updated.
                try
                {
                    Fill_dgv_Part2();
                }
                catch { }
                // Recoloring comes last because it compares texts that both sides have just filled
                // in.
                Fill_clear_panel_txt_tong_thua_error_();
            }
        }

        /// <summary>
        /// Empties the local sheet number, count and area boxes and zeroes icount_thua; text colors
        /// are left as they are.
        /// </summary>
        void clear_text_toBanDo()
        {
            txtBanDo.Text = "";
            txtTongDienTichTo.Text = "";
            txtTongThua.Text = "";
            icount_thua = 0;            
        }

        /// <summary>
        /// Empties the project-file sheet number, count and area boxes and zeroes icount_to; it
        /// checks nothing and sets no colors.
        /// </summary>
        void Fill_clear_panel_txt_tong_thua_error()
        {
            txtBanDo2.Text = "";
            txtTongDienTichTo2.Text = "";
            txtTongThua2.Text = "";
            icount_to = 0;
        }

        /// <summary>
        /// Compares the trimmed count texts and the trimmed area texts of the two sides as strings.
        /// Each pair and its labels turn red when the texts differ and go back to normal colors
        /// otherwise. Because this is a text comparison, '1200.5' and '1200.50' differ, and two
        /// empty boxes count as equal.
        /// </summary>
        void Fill_clear_panel_txt_tong_thua_error_()
        {
            if (txtTongThua.Text.Trim() != txtTongThua2.Text.Trim())
            {
                txtTongThua.ForeColor = System.Drawing.Color.Red;
                txtTongThua2.ForeColor = System.Drawing.Color.Red;
                label6.ForeColor = System.Drawing.Color.Red;
                label10.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                txtTongThua.ForeColor = System.Drawing.Color.Black;
                txtTongThua2.ForeColor = System.Drawing.Color.Black;
                // label6 returns to DarkBlue, its designer color, and label10 is set to Black;
                // label5 and label11 below follow the same pattern.
                label6.ForeColor = System.Drawing.Color.DarkBlue;
                label10.ForeColor = System.Drawing.Color.Black;
            }
            if (txtTongDienTichTo.Text.Trim() != txtTongDienTichTo2.Text.Trim())
            {
                txtTongDienTichTo.ForeColor = System.Drawing.Color.Red;
                txtTongDienTichTo2.ForeColor = System.Drawing.Color.Red;
                label5.ForeColor = System.Drawing.Color.Red;
                label11.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                txtTongDienTichTo.ForeColor = System.Drawing.Color.Black;
                txtTongDienTichTo2.ForeColor = System.Drawing.Color.Black;
                label5.ForeColor = System.Drawing.Color.DarkBlue;
                label11.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Turns a sheet or parcel number into SQL text. A whole number that parses as a long comes
        /// back as plain invariant digits; anything else comes back as a single-quoted string with
        /// each quote doubled. Examples: '007' gives 7, ' 12 ' gives 12, '12A' gives '12A', and O'B
        /// gives 'O''B'.
        /// </summary>
        private string Get_Number_Literal(string value)
        {
            long so;
            if (long.TryParse(value, out so))
                return so.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return "'" + value.Replace("'", "''") + "'";
        }

        private object Get_ToBanDo_Parameter(string soHieu)
        {
            long so;
            if (long.TryParse(soHieu, out so))
                return so;
            return soHieu;
        }

        /// <summary>
        /// Fills the project-file side for SoHieuToBanDo2 with three parameterized queries on _con:
        /// the distinct parcel count, the area sum rounded to two decimals, and the parcel grid
        /// from Get_Panel_Query_String2. With no sheet chosen it only refreshes the grid.
        /// </summary>
        private void Fill_dgv_Part2()
        {
            dgvThuaDat2.Refresh();
            if (SoHieuToBanDo2 != string.Empty)
            {
                strSQL = "Select  SoThuTuThua from ThuaDat Where  ";
                strSQL = strSQL + "   SoHieuToBanDo = @SoHieuToBanDo ";
                strSQL += " group by SoThuTuThua order by SoThuTuThua ";
          
                SQLiteCommand cmd = new SQLiteCommand(strSQL, _con);
                // Each new command needs its own parameter, so the sheet value is bound again
                // before every query.
                cmd.Parameters.AddWithValue("@SoHieuToBanDo", Get_ToBanDo_Parameter(SoHieuToBanDo2));
                SQLiteDataAdapter num1 = new SQLiteDataAdapter(cmd);
                DataSet dtt = new DataSet();
                int num = num1.Fill(dtt);
                icount_to = dtt.Tables[0].Rows.Count;
                txtTongThua2.Text = icount_to.ToString();
                dtt.Dispose();

                strSQL = "Select   Sum(DienTich) as a from ThuaDat Where   ";
                strSQL = strSQL + "  SoHieuToBanDo = @SoHieuToBanDo";

                cmd = new SQLiteCommand(strSQL, _con);
                cmd.Parameters.AddWithValue("@SoHieuToBanDo", Get_ToBanDo_Parameter(SoHieuToBanDo2));
                num1 = new SQLiteDataAdapter(cmd);
                DataSet dtt1 = new DataSet();
                num = num1.Fill(dtt1);
                if (dtt1.Tables.Count > 0)
                {
                    dt_LandLot = dtt1.Tables[0];
                    if (dt_LandLot.Rows.Count > 0)
                    {
                        double d = 0;
                        double.TryParse(dt_LandLot.Rows[0]["a"].ToString(), out d);
                        // Example: a sum of 5432.1049 shows as 5432.1; a sheet with no rows sums
                        // to NULL and shows 0.
                        txtTongDienTichTo2.Text = Math.Round(d,2).ToString();
                    }
                }
                dtt1.Dispose();
                strSQL = Get_Panel_Query_String2();

                cmd = new SQLiteCommand(strSQL, _con);
                cmd.Parameters.AddWithValue("@SoHieuToBanDo", Get_ToBanDo_Parameter(SoHieuToBanDo2));

                num1 = new SQLiteDataAdapter(cmd);
                DataSet dtt2 = new DataSet();
                num1.Fill(dtt2);
                // The grid takes its columns from Get_Panel_Query_String2's select list, and the
                // header settings below look them up by name, loaiMucDichSuDungKiemKeId included.
                dtt2.Tables[0].TableName = "BD";

                dgvThuaDat2.DataSource = dtt2.Tables["BD"];

                int count_row = dgvThuaDat2.RowCount;

                dgvThuaDat2.Columns["SoThuTuThua"].HeaderText = "Thửa";
                dgvThuaDat2.Columns["SoThuTuThua"].Width = 55;
                dgvThuaDat2.Columns["DienTich"].HeaderText = "DT";
                dgvThuaDat2.Columns["DienTich"].Width = 65;
                // '0.0##' shows at least one and at most three decimals: 12 appears as 12.0 and
                // 12.3456 as 12.346.
                dgvThuaDat2.Columns["DienTich"].DefaultCellStyle.Format = "0.0##";
                dgvThuaDat2.Columns["MucDichSuDungGhep"].HeaderText = "MDSD";
                dgvThuaDat2.Columns["MucDichSuDungGhep"].Width = 65;
                dgvThuaDat2.Columns["DiaChi"].HeaderText = "ĐC đất";
                dgvThuaDat2.Columns["DiaChi"].Width = 95;
                dgvThuaDat2.Columns["HoTen"].HeaderText = "Tên";
                dgvThuaDat2.Columns["HoTen"].Width = 95;
                dgvThuaDat2.Columns["loaiMucDichSuDungKiemKeId"].HeaderText = "LĐ ID";
                dgvThuaDat2.Columns["loaiMucDichSuDungKiemKeId"].Width = 75;
            }
        }
      
        /// <summary>
        /// Builds the project-file grid query. The CTE m keeps only parcels with at least one
        /// DaMucDichSuDung row, one row per use entry, and the left joins then add the address and
        /// person, left NULL for unregistered parcels. Grouping by every output column drops exact
        /// duplicates. A local strSQL hides the field, so the shared strSQL is left untouched.
        /// </summary>
        private string Get_Panel_Query_String2()
        {
            string strSQL;
            if (SoHieuToBanDo2 != string.Empty)
            {
                strSQL = " with m as ( ";
                strSQL += " Select a.ThuaDatID, a.SoThuTuThua, a.DienTich,  ";
                strSQL += " MucDichSuDungGhep,  d.loaiMucDichSuDungKiemKeId ";
                strSQL += " from ThuaDat a, DaMucDichSuDung d  ";
                strSQL += " Where a.ThuaDatID = d.ThuaDatID  ";
                strSQL = strSQL + " and a.SoHieuToBanDo = @SoHieuToBanDo )  ";
                // Left joins keep a parcel that has a use entry but no DangKyThua or nguoi row,
                // with empty DiaChi and HoTen.
                strSQL += " select m.SoThuTuThua, m.DienTich, MucDichSuDungGhep,  loaiMucDichSuDungKiemKeId, c.DiaChi, c.HoTen  "
                         + " from m left join DangKyThua b on b.ThuaDatID = m.ThuaDatID  "
                         + " left join nguoi c on b.NguoiID = c.NguoiID  "                   
                          + " Group by  m.SoThuTuThua, m.DienTich, MucDichSuDungGhep,  loaiMucDichSuDungKiemKeId, c.DiaChi, c.HoTen  "
                          + " order by m.SoThuTuThua  ";            
            }
            else
            {
                // Without a sheet, the same query covers the whole file and has no @SoHieuToBanDo
                // placeholder.
                strSQL = " with m as ( ";
                strSQL += " Select a.ThuaDatID, a.SoThuTuThua, a.DienTich,  ";
                strSQL += " MucDichSuDungGhep,  d.loaiMucDichSuDungKiemKeId ";
                strSQL += " from ThuaDat a, DaMucDichSuDung d  ";
                strSQL += " Where a.ThuaDatID = d.ThuaDatID  )  ";
                strSQL += " select m.SoThuTuThua, m.DienTich, MucDichSuDungGhep,  loaiMucDichSuDungKiemKeId, c.DiaChi, c.HoTen  "
                         + " from m left join DangKyThua b on b.ThuaDatID = m.ThuaDatID  "
                         + " left join nguoi c on b.NguoiID = c.NguoiID  "
                          + " Group by   m.SoThuTuThua, m.DienTich, MucDichSuDungGhep,  loaiMucDichSuDungKiemKeId, c.DiaChi, c.HoTen  "
                          + " order by m.SoThuTuThua  ";
            }
            return strSQL;
        }
        /// <summary>
        /// Builds a grid query with inner joins only, so parcels that lack a registration or person
        /// are left out. The sheet goes in as a literal through Get_Number_Literal rather than as a
        /// bound value. The text is written to the shared strSQL field as well as returned.
        /// </summary>
        private string Get_Panel_Query_String()
        {
            if (SoHieuToBanDo2 != string.Empty)
            {
                strSQL = " Select SoThuTuThua, DienTich, "                                  
                                 + " MucDichSuDungGhep,  a.DiaChi, HoTen  "
                                 + " from ThuaDat a, DangKyThua b, Nguoi c  "
                          + " Where a.ThuaDatID = b.ThuaDatID and b.NguoiID = c.NguoiID "
                          + " and SoHieuToBanDo = " + Get_Number_Literal(SoHieuToBanDo2) ;
                strSQL += " Group by  SoThuTuThua, DienTich, MucDichSuDungGhep,  a.DiaChi, HoTen  "                     
                          + " order by SoThuTuThua  ";
            }
            else
            {
                strSQL = " Select SoThuTuThua, DienTich, "
                                 + " MucDichSuDungGhep,  a.DiaChi , HoTen "
                                 + " from ThuaDat a, DangKyThua b, Nguoi c  "
                          + " Where a.ThuaDatID = b.ThuaDatID and b.NguoiID = c.NguoiID "
                    + " Group by  SoThuTuThua, DienTich, MucDichSuDungGhep,  a.DiaChi, HoTen  "
                          + " order by SoThuTuThua  ";               
            }
            return strSQL;
        }

        //lvwToBanDo2_SelectedIndexChanged
        private void lvwToBanDo2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Works like lvwToBanDo_SelectedIndexChanged with the sides swapped. The project-file
            // boxes are cleared and the chosen sheet is loaded there; the same number is then
            // loaded on the local side, where errors are discarded, before both pairs are
            // recolored.
            Fill_clear_panel_txt_tong_thua_error();
            if (lvwToBanDo2.SelectedItems.Count > 0)
            {
                SoHieuToBanDo2 = lvwToBanDo2.Items[lvwToBanDo2.SelectedIndices[0]].Text;
                txtBanDo2.Text = SoHieuToBanDo2;
                Fill_dgv_Part2();
                // clear_text_toBanDo runs only after the project-file side is filled, so it
                // empties just the local boxes that Fill_dgv_Part refills next.
                clear_text_toBanDo();
                SoHieuToBanDo = SoHieuToBanDo2;
                txtBanDo.Text = SoHieuToBanDo2;
                try
                {
                    Fill_dgv_Part();
                }
                catch { }           
                Fill_clear_panel_txt_tong_thua_error_();
            }
        }

        /// <summary>
        /// Releases the designer's component container, then lets the base form dispose its
        /// controls.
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
        /// Designer-built layout: the local side is in groupBox2 on the left and the project-file
        /// side in groupBox4 on the right. The export buttons and progress bar are in groupBox1 and
        /// file selection is in groupBox3, both along the bottom. Event wiring for the three
        /// buttons, both sheet lists and FormClosing is set here too.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnOpenFileDlg = new LIS.Components.MyXPButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbFile = new System.Windows.Forms.Label();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.btnOpenFile = new LIS.Components.MyXPButton();
            this.btnExportExcel = new LIS.Components.MyXPButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lvwToBanDo2 = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.txtTongDienTichTo2 = new System.Windows.Forms.TextBox();
            this.txtTongThua2 = new System.Windows.Forms.TextBox();
            this.txtBanDo2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.dgvThuaDat2 = new System.Windows.Forms.DataGridView();
            this.lbThongTinTongHop2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lvwToBanDo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.txtTongDienTichTo = new System.Windows.Forms.TextBox();
            this.txtTongThua = new System.Windows.Forms.TextBox();
            this.txtBanDo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvThuaDat = new System.Windows.Forms.DataGridView();
            this.lbThongTinTongHop = new System.Windows.Forms.Label();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvThuaDat2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvThuaDat)).BeginInit();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.SteelBlue;
            this.panel5.Location = new System.Drawing.Point(3, 538);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(993, 8);
            this.panel5.TabIndex = 558;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtPath);
            this.groupBox3.Controls.Add(this.btnOpenFileDlg);
            this.groupBox3.Location = new System.Drawing.Point(495, 484);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(497, 49);
            this.groupBox3.TabIndex = 559;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Chọn mở file gCadas";
            // 
            // txtPath
            // 
            this.txtPath.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPath.ForeColor = System.Drawing.Color.Black;
            this.txtPath.Location = new System.Drawing.Point(78, 18);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(267, 22);
            this.txtPath.TabIndex = 553;
            // 
            // btnOpenFileDlg
            // 
            this.btnOpenFileDlg.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new System.Drawing.Point(351, 17);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(143, 26);
            this.btnOpenFileDlg.TabIndex = 552;
            this.btnOpenFileDlg.Text = "Mở file gCadas (*.gtp)";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbFile);
            this.groupBox1.Controls.Add(this.prbar);
            this.groupBox1.Controls.Add(this.btnOpenFile);
            this.groupBox1.Controls.Add(this.btnExportExcel);
            this.groupBox1.Location = new System.Drawing.Point(15, 478);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(467, 59);
            this.groupBox1.TabIndex = 557;
            this.groupBox1.TabStop = false;
            // 
            // lbFile
            // 
            this.lbFile.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFile.ForeColor = System.Drawing.Color.Black;
            this.lbFile.Location = new System.Drawing.Point(-3, 6);
            this.lbFile.Name = "lbFile";
            this.lbFile.Size = new System.Drawing.Size(464, 21);
            this.lbFile.TabIndex = 551;
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(0, 52);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(467, 7);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 550;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOpenFile.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFile.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFile.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenFile.Location = new System.Drawing.Point(328, 26);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(133, 26);
            this.btnOpenFile.TabIndex = 549;
            this.btnOpenFile.Text = "   Mở file so sánh Excel";
            this.btnOpenFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnExportExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExportExcel.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnExportExcel.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnExportExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportExcel.Location = new System.Drawing.Point(92, 26);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(140, 26);
            this.btnExportExcel.TabIndex = 548;
            this.btnExportExcel.Text = "   Tạo thông tin so sánh ";
            this.btnExportExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportExcel.UseVisualStyleBackColor = true;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel6);
            this.groupBox4.Controls.Add(this.txtTongDienTichTo2);
            this.groupBox4.Controls.Add(this.txtTongThua2);
            this.groupBox4.Controls.Add(this.txtBanDo2);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.panel7);
            this.groupBox4.Controls.Add(this.lbThongTinTongHop2);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox4.Location = new System.Drawing.Point(493, 50);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(502, 425);
            this.groupBox4.TabIndex = 556;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Dữ liệu gCadas";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Controls.Add(this.lvwToBanDo2);
            this.panel6.Location = new System.Drawing.Point(1, 71);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(77, 354);
            this.panel6.TabIndex = 530;
            // 
            // lvwToBanDo2
            // 
            this.lvwToBanDo2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lvwToBanDo2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwToBanDo2.FullRowSelect = true;
            this.lvwToBanDo2.GridLines = true;
            this.lvwToBanDo2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwToBanDo2.HideSelection = false;
            this.lvwToBanDo2.HoverSelection = true;
            this.lvwToBanDo2.Location = new System.Drawing.Point(1, 1);
            this.lvwToBanDo2.MultiSelect = false;
            this.lvwToBanDo2.Name = "lvwToBanDo2";
            this.lvwToBanDo2.Size = new System.Drawing.Size(75, 350);
            this.lvwToBanDo2.TabIndex = 75;
            this.lvwToBanDo2.UseCompatibleStateImageBehavior = false;
            this.lvwToBanDo2.View = System.Windows.Forms.View.Details;
            this.lvwToBanDo2.SelectedIndexChanged += new System.EventHandler(this.lvwToBanDo2_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tờ bản đồ";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 68;
            // 
            // txtTongDienTichTo2
            // 
            this.txtTongDienTichTo2.Font = new System.Drawing.Font(".VnTime", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongDienTichTo2.ForeColor = System.Drawing.Color.Black;
            this.txtTongDienTichTo2.Location = new System.Drawing.Point(428, 42);
            this.txtTongDienTichTo2.Name = "txtTongDienTichTo2";
            this.txtTongDienTichTo2.Size = new System.Drawing.Size(71, 22);
            this.txtTongDienTichTo2.TabIndex = 529;
            this.txtTongDienTichTo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTongThua2
            // 
            this.txtTongThua2.BackColor = System.Drawing.SystemColors.Window;
            this.txtTongThua2.Font = new System.Drawing.Font(".VnTime", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongThua2.ForeColor = System.Drawing.Color.Black;
            this.txtTongThua2.Location = new System.Drawing.Point(243, 42);
            this.txtTongThua2.Name = "txtTongThua2";
            this.txtTongThua2.Size = new System.Drawing.Size(71, 22);
            this.txtTongThua2.TabIndex = 528;
            this.txtTongThua2.Text = "111";
            this.txtTongThua2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBanDo2
            // 
            this.txtBanDo2.Font = new System.Drawing.Font(".VnTime", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBanDo2.ForeColor = System.Drawing.Color.Black;
            this.txtBanDo2.Location = new System.Drawing.Point(70, 42);
            this.txtBanDo2.Name = "txtBanDo2";
            this.txtBanDo2.Size = new System.Drawing.Size(57, 23);
            this.txtBanDo2.TabIndex = 527;
            this.txtBanDo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.DarkBlue;
            this.label5.Location = new System.Drawing.Point(328, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 22);
            this.label5.TabIndex = 526;
            this.label5.Text = "Tổng diện tích tờ";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.DarkBlue;
            this.label6.Location = new System.Drawing.Point(160, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 22);
            this.label6.TabIndex = 525;
            this.label6.Text = "Tổng số thửa";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.DarkBlue;
            this.label7.Location = new System.Drawing.Point(4, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 22);
            this.label7.TabIndex = 524;
            this.label7.Text = "Tờ bản đồ";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.SteelBlue;
            this.panel7.Controls.Add(this.dgvThuaDat2);
            this.panel7.Location = new System.Drawing.Point(84, 71);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(419, 361);
            this.panel7.TabIndex = 522;
            // 
            // dgvThuaDat2
            // 
            this.dgvThuaDat2.AllowUserToAddRows = false;
            this.dgvThuaDat2.AllowUserToDeleteRows = false;
            this.dgvThuaDat2.BackgroundColor = System.Drawing.SystemColors.HighlightText;
            this.dgvThuaDat2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvThuaDat2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvThuaDat2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvThuaDat2.Location = new System.Drawing.Point(2, 1);
            this.dgvThuaDat2.MultiSelect = false;
            this.dgvThuaDat2.Name = "dgvThuaDat2";
            this.dgvThuaDat2.RowHeadersWidth = 5;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvThuaDat2.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvThuaDat2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvThuaDat2.Size = new System.Drawing.Size(415, 348);
            this.dgvThuaDat2.TabIndex = 49;
            // 
            // lbThongTinTongHop2
            // 
            this.lbThongTinTongHop2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbThongTinTongHop2.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbThongTinTongHop2.Location = new System.Drawing.Point(6, 16);
            this.lbThongTinTongHop2.Name = "lbThongTinTongHop2";
            this.lbThongTinTongHop2.Size = new System.Drawing.Size(465, 29);
            this.lbThongTinTongHop2.TabIndex = 519;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.txtTongDienTichTo);
            this.groupBox2.Controls.Add(this.txtTongThua);
            this.groupBox2.Controls.Add(this.txtBanDo);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.lbThongTinTongHop);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(8, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(477, 425);
            this.groupBox2.TabIndex = 555;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dữ liệu Mellaza";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SteelBlue;
            this.panel4.Controls.Add(this.lvwToBanDo);
            this.panel4.Location = new System.Drawing.Point(1, 71);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(77, 351);
            this.panel4.TabIndex = 530;
            // 
            // lvwToBanDo
            // 
            this.lvwToBanDo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvwToBanDo.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwToBanDo.FullRowSelect = true;
            this.lvwToBanDo.GridLines = true;
            this.lvwToBanDo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwToBanDo.HideSelection = false;
            this.lvwToBanDo.HoverSelection = true;
            this.lvwToBanDo.Location = new System.Drawing.Point(1, 1);
            this.lvwToBanDo.MultiSelect = false;
            this.lvwToBanDo.Name = "lvwToBanDo";
            this.lvwToBanDo.Size = new System.Drawing.Size(77, 348);
            this.lvwToBanDo.TabIndex = 75;
            this.lvwToBanDo.UseCompatibleStateImageBehavior = false;
            this.lvwToBanDo.View = System.Windows.Forms.View.Details;
            this.lvwToBanDo.SelectedIndexChanged += new System.EventHandler(this.lvwToBanDo_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Tờ bản đồ";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 68;
            // 
            // txtTongDienTichTo
            // 
            this.txtTongDienTichTo.BackColor = System.Drawing.SystemColors.Window;
            this.txtTongDienTichTo.Font = new System.Drawing.Font(".VnTime", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongDienTichTo.ForeColor = System.Drawing.Color.Black;
            this.txtTongDienTichTo.Location = new System.Drawing.Point(399, 42);
            this.txtTongDienTichTo.Name = "txtTongDienTichTo";
            this.txtTongDienTichTo.Size = new System.Drawing.Size(71, 22);
            this.txtTongDienTichTo.TabIndex = 529;
            this.txtTongDienTichTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTongThua
            // 
            this.txtTongThua.Font = new System.Drawing.Font(".VnTime", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongThua.ForeColor = System.Drawing.Color.Black;
            this.txtTongThua.Location = new System.Drawing.Point(227, 42);
            this.txtTongThua.Name = "txtTongThua";
            this.txtTongThua.Size = new System.Drawing.Size(71, 22);
            this.txtTongThua.TabIndex = 528;
            this.txtTongThua.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBanDo
            // 
            this.txtBanDo.Font = new System.Drawing.Font(".VnTime", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBanDo.ForeColor = System.Drawing.Color.Black;
            this.txtBanDo.Location = new System.Drawing.Point(65, 42);
            this.txtBanDo.Name = "txtBanDo";
            this.txtBanDo.Size = new System.Drawing.Size(54, 23);
            this.txtBanDo.TabIndex = 527;
            this.txtBanDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(301, 45);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(103, 22);
            this.label11.TabIndex = 526;
            this.label11.Text = "Tổng diện tích tờ";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(163, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 22);
            this.label10.TabIndex = 525;
            this.label10.Text = "Tổng thửa";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(4, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 22);
            this.label9.TabIndex = 524;
            this.label9.Text = "Tờ bản đồ";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Controls.Add(this.dgvThuaDat);
            this.panel3.Location = new System.Drawing.Point(82, 71);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(392, 354);
            this.panel3.TabIndex = 522;
            // 
            // dgvThuaDat
            // 
            this.dgvThuaDat.AllowUserToAddRows = false;
            this.dgvThuaDat.AllowUserToDeleteRows = false;
            this.dgvThuaDat.BackgroundColor = System.Drawing.SystemColors.HighlightText;
            this.dgvThuaDat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvThuaDat.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvThuaDat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvThuaDat.Location = new System.Drawing.Point(3, 1);
            this.dgvThuaDat.MultiSelect = false;
            this.dgvThuaDat.Name = "dgvThuaDat";
            this.dgvThuaDat.RowHeadersWidth = 5;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvThuaDat.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvThuaDat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvThuaDat.Size = new System.Drawing.Size(386, 348);
            this.dgvThuaDat.TabIndex = 49;
            // 
            // lbThongTinTongHop
            // 
            this.lbThongTinTongHop.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbThongTinTongHop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbThongTinTongHop.Location = new System.Drawing.Point(6, 16);
            this.lbThongTinTongHop.Name = "lbThongTinTongHop";
            this.lbThongTinTongHop.Size = new System.Drawing.Size(464, 29);
            this.lbThongTinTongHop.TabIndex = 519;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(8, 1);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(989, 34);
            this.lblTieuDe.TabIndex = 553;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(-2, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(999, 7);
            this.panel2.TabIndex = 554;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Location = new System.Drawing.Point(995, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(3, 545);
            this.panel1.TabIndex = 616;
            // 
            // frmSoSanhgCadas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(998, 547);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblTieuDe);
            this.Controls.Add(this.panel2);
            this.Name = "frmSoSanhgCadas";
            this.Text = "So sánh Mellaza và gCadas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSoSanhgCadas_FormClosing);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvThuaDat2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvThuaDat)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtPath;
        private LIS.Components.MyXPButton btnOpenFileDlg;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbFile;
        private System.Windows.Forms.ProgressBar prbar;
        private LIS.Components.MyXPButton btnOpenFile;
        private LIS.Components.MyXPButton btnExportExcel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// HoverSelection is on for both sheet lists, so resting the pointer on an item selects it
        /// and runs that list's handler with all its queries.
        /// </summary>
        private System.Windows.Forms.ListView lvwToBanDo2;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TextBox txtTongDienTichTo2;
        /// <summary>
        /// Starts with designer text until Fill_dgv_Part2 or the clearing routine replaces it.
        /// </summary>
        private System.Windows.Forms.TextBox txtTongThua2;
        private System.Windows.Forms.TextBox txtBanDo2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.DataGridView dgvThuaDat2;
        private System.Windows.Forms.Label lbThongTinTongHop2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ListView lvwToBanDo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TextBox txtTongDienTichTo;
        private System.Windows.Forms.TextBox txtTongThua;
        private System.Windows.Forms.TextBox txtBanDo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView dgvThuaDat;
        private System.Windows.Forms.Label lbThongTinTongHop;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
    }
}
