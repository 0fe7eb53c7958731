/*
 * Builds a spreadsheet report of land users whose ID numbers (the owner number in So_CMND or the
 * CMNDVC number) are shared by more than one owner record in the current commune, and opens that
 * report on request. The constructor reads the commune title through oSys and keeps it in
 * lblTieuDe and vXa. The create button makes sure a folder named after GlobalDefining.strMaXa
 * exists under the startup path. PrintCapGiayChungNhan then runs one query for the distinct
 * numbers and one query per number, writing SpreadsheetML rows whenever consecutive result rows
 * share a number but differ in Ma_CSD. The open button starts the file built from the same path,
 * and JustOnly hands out the instance held in fForm, which the FormClosing handler clears.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
namespace LIS
{
    /// <summary>
    /// A small window with two buttons, one that generates the duplicate-number workbook and one
    /// that opens it. The progress bar at the bottom is visible only while the workbook is being
    /// written.
    /// </summary>
    public class frmKTTrungCMND : System.Windows.Forms.Form
    {
		/// <summary>
		/// Shared data-access object. The constructor uses its oConnect for the settings reads.
		/// PrintCapGiayChungNhan calls ConnectDB with a query and then reads the rows from
		/// oDataSet.Tables[0]. The numbers from the first query are copied into an array before any
		/// per-number query is issued, so the two result sets are never read side by side.
		/// </summary>
		private LIS.Components.ProcessData oProcessData=new LIS.Components.ProcessData();
		/// <summary>
		/// Holds the SQL text being built. Both queries in PrintCapGiayChungNhan reuse it, and each
		/// starts with a plain assignment, so no text from the previous query carries over.
		/// </summary>
		private string strSql;
		private string strMaThongKe;
		private string strQuanHuyen;
		private string strPhuongXa; 
		private string strMaDVHC;
		private string strDVHC;
		private string strDSuPhuong;
		private string strMaHuyen;
		/// <summary>
		/// Settings reader. Every call takes the open oProcessData.oConnect, and all calls happen
		/// in the constructor between OpenConnect and Close.
		/// </summary>
		private LIS.SYSTEM.Define oSys = new LIS.SYSTEM.Define();
		private LIS.CnConvert oConvert=new LIS.CnConvert();
        /// <summary>
        /// Single shared instance handed out by JustOnly. It is set back to null when the form
        /// closes, so a later call builds a fresh form instead of returning the closed one.
        /// </summary>
        public static frmKTTrungCMND fForm = null;
        private Panel panel1;
        private LIS.Components.MyXPButton btnOpenDanhSach;
        private ProgressBar prbar;
        private Panel panel2;
        private Panel panel3;
        private Label lblTieuDe;
        private LIS.Components.MyXPButton btnKetQuaCapGiay;
        private Panel panel6;
        /// <summary>
        /// Copy of the title text, embedded (XML-escaped) in the report's "Tại ..." title row.
        /// </summary>
        private string vXa= null;
        private IContainer components = null;

        /// <summary>
        /// Builds the controls and prepares the progress bar as a hidden 0–100 gauge that steps by
        /// one. It then opens the connection once, performs all settings reads, and closes the
        /// connection before returning, so the idle form holds no open connection.
        /// </summary>
        public frmKTTrungCMND()
        {
            InitializeComponent();
            // The 0–100 range must agree with the wrap test in PrintCapGiayChungNhan, which resets
            // Value to 0 once it reaches 100. The fixed value 68 set there must also stay inside
            // this range, because ProgressBar throws when Value is set outside Minimum..Maximum.
            prbar.Minimum = 0;
            prbar.Maximum = 100;
            prbar.Step = 1;
            // Hidden until the create button runs; btnInKetQua_Click shows it and hides it again
            // afterwards.
            prbar.Visible = false;
            // Every oSys read below receives oProcessData.oConnect, so the connection has to be
            // open before the first read.
            oProcessData.OpenConnect();
            // The label text and vXa come from this single read. The title shown on the form
            // therefore matches the title printed in the report for the life of this form.
            lblTieuDe.Text = oConvert.StandardNumber(oSys.ReadSoSoHM(oProcessData.oConnect));
            vXa = lblTieuDe.Text;
            strMaThongKe = oSys.ReadMaTinhHuyen(oProcessData.oConnect);
            strQuanHuyen = oConvert.StandardNumber(oSys.ReadTenHuyen(oProcessData.oConnect));
            strPhuongXa = oSys.ReadTenXa(oProcessData.oConnect);
            strMaDVHC = oConvert.StandardNumber(oSys.ReadMaXa(oProcessData.oConnect));
            strDVHC = oConvert.StandardNumber(oSys.ReadTenDVHC(oProcessData.oConnect));
            strDSuPhuong = oSys.ReadTenDVHC(oProcessData.oConnect);
            strMaHuyen = oSys.ReadMaHuyen(oProcessData.oConnect);
            // Closed before the constructor returns. Nothing later in this form uses oConnect
            // directly; the report queries go through ConnectDB.
            oProcessData.oConnect.Close();
        }
        /// <summary>
        /// Returns the shared form, creating it on the first call or after the previous one was
        /// closed. Code that calls new directly gets a separate window that is not tracked in
        /// fForm.
        /// </summary>
        public static frmKTTrungCMND JustOnly()
        {
            if (fForm == null)
                fForm = new frmKTTrungCMND();
            return fForm;
        }
        /// <summary>
        /// Wired to FormClosing in InitializeComponent. Clearing fForm is what lets JustOnly build
        /// a new window after this one is closed.
        /// </summary>
        private void frmPerson_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            fForm = null;
        }

        /// <summary>
        /// Create-button handler. It shows the progress bar, ensures the per-commune output folder
        /// exists, writes the report, confirms with a message box, then hides the bar. The folder
        /// must exist before PrintCapGiayChungNhan runs, because its StreamWriter opens a file
        /// inside that folder and does not create folders.
        /// </summary>
        private void btnInKetQua_Click(object sender, EventArgs e)
        {
            prbar.Visible = true;
            // The folder is named by GlobalDefining.strMaXa, directly under the program's startup
            // folder. PrintCapGiayChungNhan and btnViewCapGiayChungNhanXLS_Click build the same
            // prefix, so the three paths must change together.
            string path = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa;

            // Determine whether the directory exists.
            if (!Directory.Exists(path))
            {
                // Try to create the directory.
                DirectoryInfo di = Directory.CreateDirectory(path);
            }
            // Runs on the UI thread and returns only after the whole file has been written and
            // closed.
            PrintCapGiayChungNhan();
            // Shown whether or not any shared numbers were found; a report with no data rows still
            // counts as finished.
            MessageBox.Show("Đã tạo xong danh sách các chủ sử dụng cần kiểm tra lại CMND !", LIS.Components.GlobalDefining.messCaption);
            // Hiding the bar again leaves the form as the constructor set it up for the next run.
            prbar.Visible = false;
        }
        /// <summary>
        /// Writes the report as a SpreadsheetML workbook in order: fixed header and styles, title
        /// and column-header rows, one query for the commune's distinct ID numbers, then one query
        /// per number. Consecutive rows of each per-number result are compared to find numbers held
        /// by different Ma_CSD values, and a fixed footer carrying the current date closes the
        /// file. Rows are written as soon as a match is seen, so the output follows query order and
        /// nothing is sorted afterwards.
        /// </summary>
        private void PrintCapGiayChungNhan()
        {
            int i;
            // File name is the commune code followed by TrungCMND.xls; for example, a code of 0123
            // gives 0123TrungCMND.xls inside the folder 0123.
            string strFileName = LIS.Components.GlobalDefining.strMaXa + "TrungCMND.xls";
            // This full path must stay identical to the one rebuilt in
            // btnViewCapGiayChungNhanXLS_Click, or the open button will report that no list
            // exists.
            string strPath = Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + strFileName;
            // StreamWriter(string) creates or overwrites the file and writes UTF-8. The XML
            // declaration below names no encoding, which XML readers take as UTF-8, so the writer
            // and the declaration agree for the Vietnamese text. Keep the two in step if either
            // changes.
            StreamWriter objWriter = new StreamWriter(strPath);
            // Prepares the commune code for SQL string literals: null becomes an empty string and
            // each single quote is doubled, so O'X becomes O''X and the literal stays closed.
            string strMaXaSql = (LIS.Components.GlobalDefining.strMaXa ?? "").Replace("'", "''");

            // The inner UNION gathers both the So_CMND and the CMNDVC numbers of every owner
            // record linked to a parcel in the commune. The union's single column takes the name
            // So_CMND from its first branch, so the outer WHERE drops nulls from both sources.
            // UNION already removes duplicates, and DISTINCT keeps the result a list of unique
            // numbers either way.
            strSql = " select distinct So_CMND from";
            strSql += " (";
            strSql += " select So_CMND  ";
            strSql += " FROM ChuSD  a,  ThuaDat b   ";
            strSql += " Where a.Ma_CSD = b.Ma_CSD ";
            // The commune filter appears in both branches so CMNDVC numbers belonging to parcels
            // in other communes are excluded too.
            strSql += " and b.Ma_Xa = '" + strMaXaSql + "'";
            strSql += " union ";
            strSql += " select CMNDVC  ";
            strSql += " FROM ChuSD  a,  ThuaDat b   ";
            strSql += " Where a.Ma_CSD = b.Ma_CSD ";
            strSql += " and b.Ma_Xa = '" + strMaXaSql + "' ";
            strSql += " )";
            strSql += " Where So_CMND is not null ";
            // The query runs now, but its rows are read from oProcessData.oDataSet only after the
            // header rows are written, and before any other ConnectDB call.
            oProcessData.ConnectDB(strSql);

            // mangSoCMND keeps the numbers from the first query so that each per-number query can
            // reuse oDataSet; count is its length and the bound of the per-number loop.
            string[] mangSoCMND;
            int count = 0;

            // From here to the worksheet table, everything is constant markup: the declaration,
            // the mso-application instruction that marks the XML as an Excel workbook, namespaces,
            // document properties and window settings.
            objWriter.WriteLine("<?xml version='1.0'?>");
            objWriter.WriteLine(" <?mso-application progid='Excel.Sheet'?>");
            objWriter.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            objWriter.WriteLine("  xmlns:o='urn:schemas-microsoft-com:office:office'");
            objWriter.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel'");
            objWriter.WriteLine("  xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            objWriter.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // Document properties are fixed text and do not vary with the data or the run.
            objWriter.WriteLine("  <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            objWriter.WriteLine("   <Author>DoanQuocTuan</Author>");
            objWriter.WriteLine("  <LastAuthor>Doan Quoc Tuan</LastAuthor>");
            objWriter.WriteLine("  <LastPrinted>2014-12-08T10:43:52Z</LastPrinted>");
            objWriter.WriteLine("  <Created>2006-06-29T01:44:13Z</Created>");
            objWriter.WriteLine("  <LastSaved>2014-12-08T10:43:50Z</LastSaved>");
            objWriter.WriteLine("   <Company>HoaSen</Company>");
            objWriter.WriteLine("   <Version>15.00</Version>");
            objWriter.WriteLine("  </DocumentProperties>");
            objWriter.WriteLine("  <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            objWriter.WriteLine("   <AllowPNG/>");
            objWriter.WriteLine(" </OfficeDocumentSettings>");
            objWriter.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            objWriter.WriteLine("  <WindowHeight>7755</WindowHeight>");
            objWriter.WriteLine("  <WindowWidth>20490</WindowWidth>");
            objWriter.WriteLine("  <WindowTopX>0</WindowTopX>");
            objWriter.WriteLine("  <WindowTopY>0</WindowTopY>");
            objWriter.WriteLine("   <ProtectStructure>False</ProtectStructure>");
            objWriter.WriteLine("   <ProtectWindows>False</ProtectWindows>");
            objWriter.WriteLine("  </ExcelWorkbook>");
            // Every style id defined in this block is referenced by ss:StyleID further down. A
            // cell naming an id that is not defined here makes the workbook fail to load, so
            // rename both sides together.
            objWriter.WriteLine("   <Styles>");
            objWriter.WriteLine("   <Style ss:ID='Default' ss:Name='Normal'>");
            objWriter.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Borders/>");
            objWriter.WriteLine("   <Font ss:FontName='Arial'/>");
            objWriter.WriteLine("   <Interior/>");
            objWriter.WriteLine("   <NumberFormat/>");
            objWriter.WriteLine("   <Protection/>");
            objWriter.WriteLine("   </Style>");
            // These six m-prefixed styles are identical: bold 12-point, centred both ways,
            // wrapped, with a thin border on all four sides. Each one serves a single merged
            // column-header cell.
            objWriter.WriteLine("   <Style ss:ID='m237859128'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='m237859148'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='m237857752'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='m237857772'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='m237857792'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='m237857812'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='m237857832'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            objWriter.WriteLine("   </Style>");
            // s62 is the table's default style (see the Table element). s63 gives the first eight
            // columns a centred 12-point font, and s65 and s66 give the trailing columns an
            // 8-point font.
            objWriter.WriteLine("   <Style ss:ID='s62'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s63'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s65'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s66'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Arial' ss:Size='8'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s67'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s70'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'" +
                                         "    ss:Underline='Single'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s71'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s72'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s74'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s76'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s77'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Arial' ss:Size='12'/>");
            objWriter.WriteLine("   </Style>");
            // s90 draws only a right border. Column 1 of each data row uses it, so the grid's left
            // edge is the right edge of that narrow margin cell.
            objWriter.WriteLine("   <Style ss:ID='s90'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            objWriter.WriteLine("   </Style>");
            // s91 and s94 differ only in the bottom border weight. Data cells use s91, and the
            // closing row below the data uses s94 to give the grid its bottom edge.
            objWriter.WriteLine("   <Style ss:ID='s91'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s94'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s99'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Italic='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s100'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s102'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/>");
            objWriter.WriteLine("   <Interior/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s104'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8' ss:Italic='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s105'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New RomanH' x:Family='Swiss' ss:Bold='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s106'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s107'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/>");
            objWriter.WriteLine("   <Interior/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s109'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            objWriter.WriteLine("   <Interior/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s110'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            objWriter.WriteLine("   <Interior/>");
            objWriter.WriteLine("   </Style>");
            // s113 and s118 are right-aligned with the text number format '@', used for the ID
            // column. The ID is also written as String data, so digits such as leading zeros stay
            // as typed.
            objWriter.WriteLine("   <Style ss:ID='s113'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            objWriter.WriteLine("   <NumberFormat ss:Format='@'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s118'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            objWriter.WriteLine("   <NumberFormat ss:Format='@'/>");
            objWriter.WriteLine("   </Style>");
            // s119 and s120 are left-aligned text styles for names and addresses. s120 is the
            // closing-row variant with a weight-1 bottom border.
            objWriter.WriteLine("   <Style ss:ID='s119'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            objWriter.WriteLine("   </Style>");
            objWriter.WriteLine("   <Style ss:ID='s120'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            objWriter.WriteLine("   </Style>");

            // s121 is s119 with a red font. The data loop chooses it for name cells when the two
            // rows being compared carry different names.
            objWriter.WriteLine("   <Style ss:ID='s121'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ss:Color='#000000'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Color='#FF0000' />");
            objWriter.WriteLine("   </Style>");

            // s122 is the Chủ thể header cell. It matches the merged headers except that it has no
            // bottom border, because this header is not merged down over the second header row.
            objWriter.WriteLine("   <Style ss:ID='s122'>");
            objWriter.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            objWriter.WriteLine("   <Borders>");
            objWriter.WriteLine("   <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            objWriter.WriteLine("   </Borders>");
            objWriter.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            objWriter.WriteLine("   </Style>");

            objWriter.WriteLine("   </Styles>");
            // The data sheet. Its table declares 21 columns and up to 9999 rows, and every row
            // written below must stay within those counts. A row with more than 21 cells, or more
            // than 9999 rows in total, no longer matches the declaration.
            objWriter.WriteLine(" <Worksheet ss:Name='TrungCMND'>");
            objWriter.WriteLine("   <Table ss:ExpandedColumnCount='21' ss:ExpandedRowCount='9999' x:FullColumns='1'");
            objWriter.WriteLine("    x:FullRows='1' ss:StyleID='s62' ss:DefaultRowHeight='17.4375'>");
            // Column layout: 1 margin, 2 STT, 3 name, 4 birth year, 5 ID number, 6 address, 7 map
            // sheet, 8 parcel, 9 Chủ thể. The Span on the twelfth definition covers columns 12–13,
            // Index 14 resumes the count, and Span 6 covers columns 15–21, reaching the declared
            // 21.
            objWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='21'/>");
            objWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='27'/>");
            objWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='105.75'/>");
            objWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='51'/>");
            objWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='82.5'/>");
            objWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='132.75'/>");
            objWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='44.25'/>");
            objWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='53.25'/>");
            objWriter.WriteLine("  <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='59.25'/>");
            objWriter.WriteLine("  <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='60'/>");
            objWriter.WriteLine("  <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='60'/>");
            objWriter.WriteLine("  <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='65.25' ss:Span='1'/>");
            objWriter.WriteLine("  <Column ss:Index='14' ss:StyleID='s65' ss:AutoFitWidth='0'/>");
            objWriter.WriteLine("  <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Span='6'/>");

            // Two heading rows, each merged over columns 1–8 (MergeAcross 7 means the cell plus
            // seven more).
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s67'> ");
            objWriter.WriteLine("  <Cell ss:MergeAcross='7'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell> ");
            objWriter.WriteLine("   </Row>");
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s67'> ");
            objWriter.WriteLine("  <Cell ss:MergeAcross='7' ss:StyleID='s70'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell> ");
            objWriter.WriteLine("   </Row>");
            // A 21-cell spacer row: eight s72 cells for columns 1–8, then thirteen s74 cells for
            // columns 9–21.
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='21' ss:StyleID='s71'> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s74'/>");
            objWriter.WriteLine("   </Row>");
            // Three title rows, each a blank column-1 cell followed by a cell merged over columns
            // 2–8 (MergeAcross 6).
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0'> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:MergeAcross='6' ss:StyleID='s76'><Data ss:Type='String'>DANH SÁCH CHỦ SỬ DỤNG</Data></Cell> ");
            objWriter.WriteLine("   </Row>");
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0'> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:MergeAcross='6' ss:StyleID='s76'><Data ss:Type='String'>CẦN KIỂM TRA LẠI DO TRÙNG SỐ CMND</Data></Cell> ");
            objWriter.WriteLine("   </Row>");
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0'> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            // vXa is the commune title read in the constructor.
            objWriter.WriteLine("  <Cell ss:MergeAcross='6' ss:StyleID='s76'><Data ss:Type='String'>Tại " + System.Security.SecurityElement.Escape(vXa) + "</Data></Cell> ");
            objWriter.WriteLine("   </Row>");
            // Two empty spacer rows of 21 styled cells each, placed before the column headers.
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s77'> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("   </Row>");
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s77'> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("   </Row>");
            // First header row. The seven headers with MergeDown 1 occupy columns 2–8 of this row
            // and of the next one. Chủ thể in column 9 is a single cell.
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s77'> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:MergeDown='1' ss:StyleID='m237857752'><Data ss:Type='String'>STT</Data></Cell> ");
            objWriter.WriteLine("  <Cell ss:MergeDown='1' ss:StyleID='m237857772'><Data ss:Type='String'>Họ và tên</Data></Cell> ");
            objWriter.WriteLine("  <Cell ss:MergeDown='1' ss:StyleID='m237857792'><Data ss:Type='String'>Năm sinh</Data></Cell> ");
            objWriter.WriteLine("  <Cell ss:MergeDown='1' ss:StyleID='m237857812'><Data ss:Type='String'>Số CMND</Data></Cell> ");
            objWriter.WriteLine("  <Cell ss:MergeDown='1' ss:StyleID='m237857832'><Data ss:Type='String'>Địa chỉ</Data></Cell> ");
            objWriter.WriteLine("  <Cell ss:MergeDown='1' ss:StyleID='m237859128'><Data ss:Type='String'>Số tờ bản đồ</Data></Cell> ");
            objWriter.WriteLine("  <Cell ss:MergeDown='1' ss:StyleID='m237859148'><Data ss:Type='String'>Số thứ tự thửa đất</Data></Cell> ");
            objWriter.WriteLine("  <Cell  ss:StyleID='s122'><Data ss:Type='String'>Chủ thể</Data></Cell> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("   </Row>");
            // Second header row. Index 9 jumps past columns 2–8, which the merged-down cells above
            // already cover; writing cells into those columns would clash with the merges.
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s77'> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:Index='9' ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s66'/>");
            objWriter.WriteLine("   </Row>");



            // When the first query yields no table, the per-number pass is skipped and the file
            // gets only its header and footer.
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable myTable = oProcessData.oDataSet.Tables[0];
                count = myTable.Rows.Count;
                // One slot per distinct number; with 3 rows, i fills indices 0, 1 and 2 in result
                // order.
                mangSoCMND = new string[count];
                i = 0;
                foreach (DataRow nRow in myTable.Rows)
                {
                    // The query excludes nulls, so ToString returns the stored number text rather
                    // than the empty text of DBNull.
                    mangSoCMND[i] = nRow["So_CMND"].ToString();
                    i++;
                    // The bar steps once per number and wraps from 100 back to 0. Starting from 0,
                    // a value of 100 is reached after 100 numbers and reset on the 101st, so 250
                    // numbers leave the bar at 48.
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
                // The numbers are already copied into mangSoCMND, so the table is no longer
                // needed.
                myTable.Dispose();
                // Previous-row state. The loop compares each result row with the row just before
                // it, and these variables hold that earlier row's values. They are not cleared
                // between numbers.
                string vMaCSD = "";
                string vSoCMND = "";
                string vHoVaTen = "";
                string vNamSinh = "";
                string vSoTo = "";
                string vSoThua = "";
                string vDiaDanhO = "";
                string vChuThe = "1";
                // count2 counts the rows written for the current number and is reset after each
                // number. va is the STT printed once per group, starting at 1.
                int count2 = 0; int va = 1;
                // Sets the bar to 68 before the per-number pass, whatever value the first pass
                // left.
                prbar.Value = 68;
                // One query per distinct number, so 400 numbers mean 400 separate queries.
                for (i = 0; i < count; i++)
                {
                    // Per-number query. Owner rows (ChuThe 1) and CMNDVC rows (ChuThe 0) of the
                    // commune are unioned under the first branch's column names and then narrowed
                    // to a single number. Both branches return Ma_CSD, the owner record that the
                    // number belongs to, which is what the comparison below tests.
                    strSql = " Select * from ( ";
                    strSql += " SELECT HO_CSD + ' ' +  TEN_CSD as HoVaTen , ";
                    strSql += " NAM_SINH,Dia_danho, SO_CMND, NGAY_CAP, CAP_TAI, ";
                    strSql += " SH_BD, Ma_Thua,  1 as ChuThe, a.Ma_CSD  ";
                    strSql += " FROM ChuSD  a,  ThuaDat b   ";
                    strSql += " Where a.Ma_CSD = b.Ma_CSD ";
                    strSql += " and b.Ma_Xa = '" + strMaXaSql + "'";
                    strSql += " and SO_CMND is not null ";
                    strSql += " union ";
                    // Bracket-quoted because the column name contains parentheses and a slash.
                    strSql += " SELECT [HO_TEN(V/C)] as HoVaTen , ";
                    strSql += " NamSinhVC,DiaChiVC, CMNDVC, NgayCapVC, CapTaiVC, ";
                    strSql += " SH_BD, Ma_Thua,  0 as ChuThe, a.Ma_CSD  ";
                    strSql += " FROM ChuSD  a,  ThuaDat b   ";
                    strSql += " Where a.Ma_CSD = b.Ma_CSD ";
                    strSql += " and b.Ma_Xa = '" + strMaXaSql + "'";
                    strSql += " and CMNDVC is not null ";
                    strSql += ")";
                    // The number is quote-doubled, like the commune code, before it is placed in
                    // the literal.
                    strSql += " Where So_CMND = '" + mangSoCMND[i].Replace("'", "''") + "'";
                    oProcessData.ConnectDB(strSql);
                    if (oProcessData.oDataSet.Tables.Count > 0)
                    {
                        DataTable theTable = oProcessData.oDataSet.Tables[0];
                        // Rows are compared in the order the result set delivers them; the query
                        // specifies no ordering.
                        foreach (DataRow theRow in theTable.Rows)
                        {
                            // A match needs the same number as the previous row and a different
                            // Ma_CSD. Example for one number with rows (Ma_CSD 10, name X), (10,
                            // X), (25, Y): row 2 has the same Ma_CSD as row 1, so nothing is
                            // written. Row 3 differs from 10, so row 2 is written with STT 1 and
                            // row 3 is written below it.
                            if (vSoCMND == theRow["So_CMND"].ToString() && vMaCSD != theRow["Ma_CSD"].ToString())
                            {
                                // The previous row is written only on the first match for this
                                // number, opening the group. Each later match adds one row, so
                                // three different owner records sharing a number give three rows
                                // under one STT.
                                if (count2 == 0)
                                {
                                    objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s63'>");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s90'/>");
                                    // The group's STT, written as Number data in column 2.
                                    objWriter.WriteLine("  <Cell ss:StyleID='s91'><Data ss:Type='Number'>" + va + "</Data></Cell> ");
                                    // Name style: s119 when the previous and current names are
                                    // equal, red s121 when they differ. The same test chooses the
                                    // style for the current row below, so both rows of a first
                                    // pair get the same colour.
                                    if (vHoVaTen == theRow["HoVaTen"].ToString())
                                    {
                                        objWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oConvert.StandardNumber(vHoVaTen)) + "</Data></Cell> ");
                                    }
                                    else
                                    {
                                        objWriter.WriteLine("  <Cell ss:StyleID='s121'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oConvert.StandardNumber(vHoVaTen)) + "</Data></Cell> ");
                                    }

                                    // A blank birth year is written as an empty cell, so empty
                                    // text never lands in a Number-typed Data element.
                                    objWriter.WriteLine(vNamSinh.Trim() == "" ? "  <Cell ss:StyleID='s91'/>" : "  <Cell ss:StyleID='s91'><Data ss:Type='Number'>" + vNamSinh + "</Data></Cell> ");
                                    // The ID is written as XML-escaped String data with the text
                                    // format, like the other text cells.
                                    objWriter.WriteLine("  <Cell ss:StyleID='s113'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(vSoCMND) + "</Data></Cell> ");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oConvert.StandardNumber(vDiaDanhO)) + "</Data></Cell> ");
                                    // Map sheet and parcel number are written as Number data
                                    // exactly as they come from the row.
                                    objWriter.WriteLine("  <Cell ss:StyleID='s91'><Data ss:Type='Number'>" + vSoTo + "</Data></Cell> ");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s91'><Data ss:Type='Number'>" + vSoThua + "</Data></Cell> ");
                                    // Chủ thể column, written as String: "1" for an owner-number
                                    // row, "0" for a CMNDVC row.
                                    objWriter.WriteLine("  <Cell ss:StyleID='s91'><Data ss:Type='String'>" + vChuThe + "</Data></Cell> ");
                                    // Twelve empty s65 cells fill columns 10–21 so the row reaches
                                    // the 21 declared columns.
                                    objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                    objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                    objWriter.WriteLine("   </Row>");
                                    // The STT advances only after a group's first row, so each
                                    // group gets exactly one number.
                                    va++;
                                }
                                // The current row: a blank STT cell, then the same column order as
                                // the previous-row block above.
                                objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s63'>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s90'/>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s91'/>");

                                if (vHoVaTen == theRow["HoVaTen"].ToString())
                                {
                                    objWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oConvert.StandardNumber(theRow["HoVaTen"].ToString())) + "</Data></Cell> ");
                                }
                                else
                                {
                                    objWriter.WriteLine("  <Cell ss:StyleID='s121'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oConvert.StandardNumber(theRow["HoVaTen"].ToString())) + "</Data></Cell> ");
                                }

                                // The query names these columns NAM_SINH and Dia_danho. The row is
                                // read as Nam_Sinh and Dia_DanhO, which works because the DataRow
                                // name lookup falls back to a case-insensitive match.
                                objWriter.WriteLine(theRow["Nam_Sinh"].ToString().Trim() == "" ? "  <Cell ss:StyleID='s91'/>" : "  <Cell ss:StyleID='s91'><Data ss:Type='Number'>" + theRow["Nam_Sinh"].ToString() + "</Data></Cell> ");
                                objWriter.WriteLine("  <Cell ss:StyleID='s113'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(theRow["So_CMND"].ToString()) + "</Data></Cell> ");
                                objWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oConvert.StandardNumber(theRow["Dia_DanhO"].ToString())) + "</Data></Cell> ");
                                objWriter.WriteLine("  <Cell ss:StyleID='s91'><Data ss:Type='Number'>" + theRow["SH_BD"].ToString() + "</Data></Cell> ");
                                objWriter.WriteLine("  <Cell ss:StyleID='s91'><Data ss:Type='Number'>" + theRow["Ma_Thua"].ToString() + "</Data></Cell> ");
                                // Chủ thể of the current row, taken from the constant each query
                                // branch selects.
                                objWriter.WriteLine("  <Cell ss:StyleID='s91'><Data ss:Type='String'>" + theRow["ChuThe"].ToString() + "</Data></Cell> ");
                                objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
                                objWriter.WriteLine("   </Row>");
                                // Marks that this number's group is open, so the next match adds
                                // only its own row.
                                count2++;
                            }
                            // The current row becomes the previous row for the next comparison,
                            // whether or not it was written.
                            vChuThe = theRow["ChuThe"].ToString();
                            vMaCSD = theRow["Ma_CSD"].ToString();
                            vSoCMND = theRow["So_CMND"].ToString();
                            vHoVaTen = theRow["HoVaTen"].ToString();
                            vNamSinh = theRow["Nam_Sinh"].ToString();
                            vDiaDanhO = theRow["Dia_DanhO"].ToString();
                            vSoTo = theRow["SH_BD"].ToString();
                            vSoThua = theRow["Ma_Thua"].ToString();
                            // The same wrapping step as in the first pass, taken once per result
                            // row.
                            if (prbar.Value < 100)
                                prbar.Value++;
                            else
                                prbar.Value = 0;
                        }
                    }
                    // Resetting count2 makes the next number's first match write its previous row
                    // and take a new STT.
                    count2 = 0;
                }
            }

            // After all the data comes one empty row in the data-row styles, then a row of
            // bottom-bordered styles that closes the grid.
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s63'>");
            objWriter.WriteLine("  <Cell ss:StyleID='s90'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s91'></Cell> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s119'></Cell> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s91'></Cell> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s113'></Cell> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s119'></Cell> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s91'></Cell> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s91'></Cell> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s91'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("   </Row>");


            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s63'>");
            objWriter.WriteLine("  <Cell ss:StyleID='s90'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s94'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s94'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s94'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s118'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s120'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s94'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s94'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s94'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("   </Row>");
            // Blank spacer row between the grid and the date line.
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s63'>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("   </Row>");
            // Date line: an empty cell merged over columns 2–5, then the date merged over columns
            // 6–8 (MergeAcross 2).
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s99'>");
            objWriter.WriteLine("  <Cell ss:StyleID='s100'/>");
            objWriter.WriteLine("  <Cell ss:MergeAcross='3' ss:StyleID='s102'/>");
            // Day and month are printed without zero padding.
            objWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='s102'><Data ss:Type='String'>Ngày " + DateTime.Now.Day + " tháng " + DateTime.Now.Month + " năm " + DateTime.Now.Year + "</Data></Cell> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s104'/>");
            objWriter.WriteLine("   </Row>");
            // Signature caption row. Its merged cells over columns 2–5 and 7–8 are present but
            // carry no text.
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s105'>");
            objWriter.WriteLine("  <Cell ss:StyleID='s106'/>");
            objWriter.WriteLine("  <Cell ss:MergeAcross='3' ss:StyleID='s107'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s107'/>");
            objWriter.WriteLine("  <Cell ss:MergeAcross='1' ss:StyleID='s107'/>");
            objWriter.WriteLine("   </Row>");
            // Four blank rows (s109 in columns 2–8) that leave room for signatures.
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s63'>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("   </Row>");

            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s63'>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("   </Row>");

            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s63'>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("   </Row>");

            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s63'>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("   </Row>");
            // Signature name row; its merged cells are present but empty.
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s63'>");
            objWriter.WriteLine("  <Cell ss:StyleID='s72'/>");
            objWriter.WriteLine("  <Cell ss:MergeAcross='3' ss:StyleID='s110'><Data ss:Type='String'></Data></Cell> ");
            objWriter.WriteLine("  <Cell ss:StyleID='s109'/>");
            objWriter.WriteLine("  <Cell ss:MergeAcross='1' ss:StyleID='s110'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("   </Row>");
            // Index 9 starts this row at column 9, leaving columns 1–8 empty.
            objWriter.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s63'>");
            objWriter.WriteLine("  <Cell ss:Index='9' ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("  <Cell ss:StyleID='s65'/>");
            objWriter.WriteLine("   </Row>");



            // Closes the table, then adds fixed page setup, print and pane settings that do not
            // depend on the data.
            objWriter.WriteLine(" </Table> ");
            objWriter.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            objWriter.WriteLine("   <PageSetup>");
            objWriter.WriteLine("   <Layout x:CenterHorizontal='1'/>");
            objWriter.WriteLine("  <PageMargins x:Bottom='0.15' x:Left='0.25' x:Right='0.25' x:Top='0.5'/>");
            objWriter.WriteLine("  </PageSetup>");
            objWriter.WriteLine("  <Unsynced/>");
            objWriter.WriteLine("  <Print>");
            objWriter.WriteLine("  <ValidPrinterInfo/>");
            objWriter.WriteLine("  <PaperSizeIndex>9</PaperSizeIndex>");
            objWriter.WriteLine("  <HorizontalResolution>600</HorizontalResolution>");
            objWriter.WriteLine("  <VerticalResolution>600</VerticalResolution>");
            objWriter.WriteLine(" </Print>");
            objWriter.WriteLine(" <Selected/>");
            // DoNotDisplayZeros makes cells that hold zero appear blank in the sheet view.
            objWriter.WriteLine("<DoNotDisplayZeros/>");
            objWriter.WriteLine(" <Panes>");
            objWriter.WriteLine("  <Pane>");
            objWriter.WriteLine("  <Number>3</Number>");
            objWriter.WriteLine("  <ActiveRow>28</ActiveRow>");
            objWriter.WriteLine(" <ActiveCol>7</ActiveCol>");
            objWriter.WriteLine("  </Pane>");
            objWriter.WriteLine(" </Panes>");
            objWriter.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            objWriter.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            objWriter.WriteLine(" </WorksheetOptions>");

            objWriter.WriteLine(" </Worksheet>");
            // A second, empty worksheet named Sheet3 with a one-cell table.
            objWriter.WriteLine(" <Worksheet ss:Name='Sheet3'>");
            objWriter.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
            objWriter.WriteLine("   x:FullRows='1'>");
            objWriter.WriteLine("  </Table>");
            objWriter.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            objWriter.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            objWriter.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            objWriter.WriteLine("  </WorksheetOptions>");
            objWriter.WriteLine(" </Worksheet>");

            objWriter.WriteLine("</Workbook>");
            // Closing flushes the buffered text and releases the file. Until this runs, the end of
            // the workbook may not yet be on disk.
            objWriter.Close();
            // Resets the bar so the next run starts counting from 0.
            prbar.Value = 0;
        }


        /// <summary>
        /// Open-button handler. It rebuilds the same path PrintCapGiayChungNhan writes to; if the
        /// file exists, it passes the path to Process.Start to open it, otherwise it asks the user
        /// to generate the list first. The returned Process is not used.
        /// </summary>
        private void btnViewCapGiayChungNhanXLS_Click(object sender, EventArgs e)
        {
            // Must produce exactly the path built in PrintCapGiayChungNhan, from the same
            // GlobalDefining.strMaXa value.
            FileInfo theFile1 = new FileInfo(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "TrungCMND.xls");
            if (theFile1.Exists)
            {
                Process startInfo = Process.Start(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "TrungCMND.xls");
            }
            else
            {
                // Shown when no report has been generated yet for the current commune code.
                MessageBox.Show("Vui lòng tạo thông tin danh sách các chủ sử dụng trùng CMND !", LIS.Components.GlobalDefining.messCaption);
            }
        }

        #region Code sinh bởi Windows Form Designer

        /// <summary>
        /// Standard designer disposal: releases the components container when disposing, then
        /// disposes the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Builds the controls and wires them up. btnKetQuaCapGiay runs btnInKetQua_Click to create
        /// the report, btnOpenDanhSach runs btnViewCapGiayChungNhanXLS_Click to open it, and
        /// FormClosing runs frmPerson_Closing. lblTieuDe fills the top band, and prbar sits just
        /// above the bottom strip panel2.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnOpenDanhSach = new LIS.Components.MyXPButton();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.btnKetQuaCapGiay = new LIS.Components.MyXPButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.btnOpenDanhSach);
            this.panel1.Controls.Add(this.prbar);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lblTieuDe);
            this.panel1.Controls.Add(this.btnKetQuaCapGiay);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(388, 261);
            this.panel1.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(385, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 261);
            this.panel6.TabIndex = 571;
            // 
            // btnOpenDanhSach
            // 
            this.btnOpenDanhSach.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenDanhSach.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenDanhSach.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenDanhSach.Location = new System.Drawing.Point(38, 186);
            this.btnOpenDanhSach.Name = "btnOpenDanhSach";
            this.btnOpenDanhSach.Size = new System.Drawing.Size(306, 26);
            this.btnOpenDanhSach.TabIndex = 524;
            this.btnOpenDanhSach.Text = "Mở danh sách các chủ sử dụng trùng CMND, CCCD";
            this.btnOpenDanhSach.UseVisualStyleBackColor = true;
            this.btnOpenDanhSach.Click += new System.EventHandler(this.btnViewCapGiayChungNhanXLS_Click);
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(-1, 234);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(386, 18);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 523;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(-1, 253);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(386, 8);
            this.panel2.TabIndex = 522;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(-2, 46);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(386, 8);
            this.panel3.TabIndex = 521;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(2, -1);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(382, 46);
            this.lblTieuDe.TabIndex = 520;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnKetQuaCapGiay
            // 
            this.btnKetQuaCapGiay.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnKetQuaCapGiay.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnKetQuaCapGiay.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnKetQuaCapGiay.Location = new System.Drawing.Point(38, 125);
            this.btnKetQuaCapGiay.Name = "btnKetQuaCapGiay";
            this.btnKetQuaCapGiay.Size = new System.Drawing.Size(306, 26);
            this.btnKetQuaCapGiay.TabIndex = 519;
            this.btnKetQuaCapGiay.Text = "Tạo thông tin danh sách chủ sử dụng trùng CMND, CCCD";
            this.btnKetQuaCapGiay.UseVisualStyleBackColor = true;
            this.btnKetQuaCapGiay.Click += new System.EventHandler(this.btnInKetQua_Click);
            // 
            // frmKTTrungCMND
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 261);
            this.Controls.Add(this.panel1);
            this.Name = "frmKTTrungCMND";
            this.Text = "Thông tin chủ sử dụng trùng CMND, CCCD";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPerson_Closing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
