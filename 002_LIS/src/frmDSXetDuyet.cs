/*
 * Builds a spreadsheet of ThuaDat rows joined to their ChuSD owners for the code in
 * GlobalDefining.strMaXa, with one worksheet per distinct Dia_DanhO value, and opens that
 * spreadsheet on request. The constructor opens the connection, reads the header names through
 * clsDMHanhChinh, keeps them in fields and closes the connection again. btnDanhSach_Click creates
 * the output folder and calls TaoDSXetDuyet, which writes SpreadsheetML XML text one write at a
 * time through a StreamWriter. For each worksheet it runs a row query and walks the rows with
 * running counters to emit owner rows, spouse rows and subtotal rows. btnOpenDanhSach_Click
 * rebuilds the same folder and file name and hands the file to the shell, so both handlers must
 * keep the same naming rule. JustOnly hands out a cached instance, and the FormClosing handler
 * clears it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.ComponentModel;
using System.IO;
using LIS;
using LIS.Components;
using A;
namespace LIS
{
    /// <summary>
    /// Form with two actions: build the list file and open the list file built earlier. The header
    /// values are read once in the constructor and reused for every worksheet of every build. A
    /// change to those values in the database therefore only shows up in a new instance, which
    /// JustOnly creates after the current form has been closed.
    /// </summary>
    public class frmDSXetDuyet : Form
    {
        private System.Windows.Forms.Panel panel1;
        private LIS.Components.MyXPButton btnOpenDanhSach;
        private LIS.Components.MyXPButton btnDanhSach;
        private System.Windows.Forms.RadioButton optGiaDinhCaNhan;
        private System.Windows.Forms.RadioButton optToChuc;
        /// <summary>
        /// Data helper shared by the constructor and TaoDSXetDuyet. The constructor uses its
        /// oConnect directly. TaoDSXetDuyet runs its queries through ConnectDB and reads the first
        /// table of oDataSet after each call, so each query's result must be consumed before the
        /// next ConnectDB call.
        /// </summary>
        private ProcessData oProcessData;
        /// <summary>
        /// Progress indicator for a build. The constructor fixes its range to 0–100 with step 1 and
        /// hides it. btnDanhSach_Click makes it visible, and TaoDSXetDuyet adds one per data row.
        /// </summary>
        private System.Windows.Forms.ProgressBar prbar;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Receives a copy of the lblTieuDe text in the constructor. The folder, file-name and
        /// query code in this class read GlobalDefining.strMaXa instead of this field.
        /// </summary>
        string strMaXa = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblTieuDe;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Query text reused for the distinct Dia_DanhO query and then rebuilt from scratch for
        /// each worksheet's row query. Because each assignment starts a new string, no clause from
        /// one worksheet carries over to the next.
        /// </summary>
        string strSQL;

        OleDbCommand con;
        string strMaHuyen;
        /// <summary>
        /// Raw GetTenXaKy result. It is passed through mChuyenMaVNI2Unicode only where it is
        /// written into the place-and-date text above the signatures.
        /// </summary>
        string strNameXem;
        string strTenDonVi;
        /// <summary>
        /// Converted once through mChuyenMaVNI2Unicode here. TaoDSXetDuyet therefore escapes it but
        /// does not convert it again; converting it twice would feed already converted text back
        /// into the converter.
        /// </summary>
        string strTenHuyen;
        /// <summary>
        /// Kept unconverted. Every use in TaoDSXetDuyet passes it through mChuyenMaVNI2Unicode
        /// before escaping: in the second header row (also upper-cased), in the location row and at
        /// the end of the subtitle.
        /// </summary>
        string strTenXa;
        /// <summary>
        /// Converted GetTenTinhThanh value that closes the location row of every worksheet.
        /// strTenTinh holds the same getter's result without conversion.
        /// </summary>
        string strNames;
        string strTenTinh;
        string strNguoiQD;

        /// <summary>
        /// Source of the names shown in the label and the sheet headers. Each getter is called with
        /// the open oProcessData.oConnect, so the calls must stay between OpenConnect and Close in
        /// the constructor.
        /// </summary>
        clsDMHanhChinh fc;
        /// <summary>
        /// Text converter applied to the name and text columns before they are escaped and written.
        /// Dates such as Ngay_Cap and NgayCapVC, map sheet, parcel number and area values are
        /// written without it.
        /// </summary>
        clsChuyenMa oChuyenMa;

        /// <summary>
        /// Builds the controls, creates the helpers and reads every header value inside one
        /// open-connection window. The order matters. InitializeComponent must run first, because
        /// prbar and lblTieuDe are configured right after it. OpenConnect must come before the fc
        /// getters, since each getter reads through oProcessData.oConnect, and Close ends that
        /// window before the form is shown.
        /// </summary>
        public frmDSXetDuyet()
        {

            InitializeComponent();
            oProcessData = new LIS.Components.ProcessData();
            con = new OleDbCommand();
            fc = new clsDMHanhChinh();
            oChuyenMa = new clsChuyenMa();
            // Progress range used by TaoDSXetDuyet, which adds one per written data row and wraps
            // back to 0 after reaching 100. The bar starts hidden so it only appears once a build
            // begins.
            prbar.Minimum = 0;
            prbar.Maximum = 100;
            prbar.Step = 1;
            prbar.Visible = false;

            // The connection stays open only for the getter calls below and is closed before the
            // constructor returns. The form therefore holds no open connection between clicks, and
            // TaoDSXetDuyet goes through ConnectDB for its own queries.
            this.oProcessData.OpenConnect();
            // The label shows the GetTenTinh result as returned, without passing it through the
            // converter.
            this.lblTieuDe.Text = fc.GetTenTinh(this.oProcessData.oConnect);
            strMaXa = lblTieuDe.Text;
            
            // The getters below store some values raw and some converted. strTenDonVi, strTenHuyen
            // and strNames go through mChuyenMaVNI2Unicode here; strTenXa and strNameXem are kept
            // raw and converted at each use. Anyone adding a new use of one of these fields must
            // check which form it holds to avoid converting twice or not at all.
            strMaHuyen = fc.GetMaHuyen(this.oProcessData.oConnect);
            strNameXem = fc.GetTenXaKy(this.oProcessData.oConnect);
            strTenDonVi = oChuyenMa.mChuyenMaVNI2Unicode(fc.GetTenDonVi(this.oProcessData.oConnect));
            strTenXa = fc.GetTenXa(oProcessData.oConnect);
            strTenHuyen = oChuyenMa.mChuyenMaVNI2Unicode(fc.GetTenHuyen(this.oProcessData.oConnect));
            strNames = oChuyenMa.mChuyenMaVNI2Unicode(fc.GetTenTinhThanh(this.oProcessData.oConnect));
            strTenTinh = fc.GetTenTinhThanh(this.oProcessData.oConnect);
            strNguoiQD = fc.GetNguoiQD(this.oProcessData.oConnect);

            this.oProcessData.oConnect.Close();
        }


        #region Default instance

        /// <summary>
        /// Cached instance handed out by JustOnly. It is public and static, so any code can read
        /// it, and the FormClosing handler resets it to null when the form closes.
        /// </summary>
        public static frmDSXetDuyet fForm;

        /// <summary>
        /// Returns the cached form, creating it on the first call or on the first call after the
        /// previous form closed. The constructor reads the database, so only those creating calls
        /// perform the header reads; every other call reuses the values already loaded.
        /// </summary>
        public static frmDSXetDuyet JustOnly()
        {

            if (fForm == null)
                fForm = new frmDSXetDuyet();
            return fForm;
        }


        #endregion


        // This notice the parent that Form control is now being closed
        private void frmDSXetDuyet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the cache makes the next JustOnly call build a fresh form with freshly read
            // header values instead of returning this closing instance.
            fForm = null;
        }


        /// <summary>
        /// Entry point for building the list: it prepares the output folder and then builds the
        /// file for whichever radio option is checked. InitializeComponent leaves both options
        /// disabled with optGiaDinhCaNhan checked, so as set up there the optGiaDinhCaNhan variant
        /// is the one produced.
        /// </summary>
        private void btnDanhSach_Click(object sender, EventArgs e)
        {
            // Shown before the build starts. TaoDSXetDuyet puts its value back to 0 at the end but
            // does not hide it again.
            prbar.Visible = true;
            // The output folder is named after GlobalDefining.strMaXa, directly under
            // Application.StartupPath. For a code of 00123 the folder is StartupPath\00123.
            // btnOpenDanhSach_Click and TaoDSXetDuyet build the same folder path from the same
            // value, so all three must change together.
            string strdir = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "";
            // The StreamWriter in TaoDSXetDuyet does not create missing folders, so the folder
            // must exist before the call below. CreateDirectory also creates any missing parent
            // folders and returns a DirectoryInfo that is not used further.
            if (!Directory.Exists(strdir))
            {
                DirectoryInfo di = Directory.CreateDirectory(strdir);

            }
            // Passes true for the optGiaDinhCaNhan variant and false for the other. Inside
            // TaoDSXetDuyet the flag picks both the file name and the Ma_DTSD filter of every row
            // query.
            TaoDSXetDuyet(optGiaDinhCaNhan.Checked);


        }

        /// <summary>
        /// Opens a list built earlier instead of building one. The file name follows the same rule
        /// as TaoDSXetDuyet: code + DSXetDuyet.xls when optGiaDinhCaNhan is checked, and code +
        /// DSXetDuyetToChuc.xls otherwise, inside the folder named after the code.
        /// </summary>
        private void btnOpenDanhSach_Click(object sender, EventArgs e)
        {
            string strSheetXetDuyet = "DSXetDuyet.xls";
            if (!optGiaDinhCaNhan.Checked)
                strSheetXetDuyet = "DSXetDuyetToChuc.xls";

            // Example: with code 00123 and optGiaDinhCaNhan checked, the path is
            // StartupPath\00123\00123DSXetDuyet.xls. The code appears both as the folder name and
            // as the file-name prefix.
            FileInfo file = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa
                    + "\\" + GlobalDefining.strMaXa + strSheetXetDuyet + "");
            // The existence check comes first, so a missing file leads to the message below
            // instead of a failed launch.
            if (file.Exists)
            {
                // Process.Start with a file path lets the shell open the file in whatever
                // application is registered for .xls. The content is SpreadsheetML XML despite the
                // extension, so that application has to read the XML form.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa
                    + "\\" + GlobalDefining.strMaXa + strSheetXetDuyet + "");
                

            }
            else
            {
                // Shown when nothing has been built yet for the chosen option. The returned
                // DialogResult is stored but not inspected.
                DialogResult mg = MessageBox.Show("Vui long Tao thong tin cap doi, cap lai, dang ky bien dong !",
                 GlobalDefining.messCaption);
            }
        }

        
        /// <summary>
        /// Writes the whole workbook for one option in a single pass: fixed XML prolog, properties
        /// and styles, then one Worksheet per distinct Dia_DanhO value of the current code, then a
        /// fixed empty Sheet1 and the closing tag. The text is written piece by piece, so every
        /// opened element must be closed in the same order. Cells refer to style IDs declared in
        /// the Styles block, and the row loop keeps running counters to decide where each owner's
        /// block starts and ends. On completion it resets the progress bar and shows a message.
        /// </summary>
        private void TaoDSXetDuyet(bool blnCaNhan)
        {
            // blnCaNhan true gives code + DSXetDuyet.xls and false gives code +
            // DSXetDuyetToChuc.xls, the same names btnOpenDanhSach_Click looks for.
            string strFileName = GlobalDefining.strMaXa + "DSXetDuyet.xls";
            if(!blnCaNhan)
                 strFileName =GlobalDefining.strMaXa + "DSXetDuyetToChuc.xls";

            // Same folder that btnDanhSach_Click creates. Calling this method without that folder
            // in place makes the StreamWriter constructor throw before anything is written.
            string strCurDir = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + strFileName + "";
            // This StreamWriter constructor replaces any existing file of the same name and
            // encodes text as UTF-8. The XML declaration below names no encoding, so readers
            // assume UTF-8, which matches the Vietnamese literals written into the cells.
            System.IO.StreamWriter f = new System.IO.StreamWriter(strCurDir);




            // Current year, printed into the subtitle and into the place-and-date text. The
            // document number, day and month in those texts are left as dots to be filled in by
            // hand.
            int iYear = System.DateTime.Now.Year;
            // The mso-application processing instruction marks the XML as an Excel spreadsheet.
            // The namespaces declared on Workbook, including html, are used by prefixed names
            // later on, such as html:Face in the last column title, so they must stay declared
            // here.
            f.WriteLine("<?xml version='1.0'?>");
            f.WriteLine("<?mso-application progid='Excel.Sheet'?>");
            f.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            f.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            f.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
            f.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            f.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // DocumentProperties, OfficeDocumentSettings and ExcelWorkbook carry fixed metadata
            // and window settings; nothing in them depends on the data being exported.
            f.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            f.WriteLine("  <Author>NguoiLap</Author>");
            f.WriteLine("  <LastAuthor>NguoiLap</LastAuthor>");
            f.WriteLine("  <LastPrinted>2013-05-29T01:35:57Z</LastPrinted>");
            f.WriteLine("  <Created>2013-05-27T01:41:48Z</Created>");
            f.WriteLine("  <LastSaved>2013-06-12T03:03:26Z</LastSaved>");
            f.WriteLine("  <Company>home</Company>");
            f.WriteLine("  <Version>14.00</Version>");
            f.WriteLine(" </DocumentProperties>");
            f.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            f.WriteLine("  <AllowPNG/>");
            f.WriteLine(" </OfficeDocumentSettings>");
            f.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            f.WriteLine(" <WindowHeight>8850</WindowHeight>");
            f.WriteLine(" <WindowWidth>15195</WindowWidth>");
            f.WriteLine(" <WindowTopX>0</WindowTopX>");
            f.WriteLine(" <WindowTopY>90</WindowTopY>");
            f.WriteLine("  <ProtectStructure>False</ProtectStructure>");
            f.WriteLine("  <ProtectWindows>False</ProtectWindows>");
            f.WriteLine(" </ExcelWorkbook>");
            // Every ss:StyleID named by a Table, Column, Row or Cell below must be declared in
            // this block, so changing an ID here means changing each reference to it. Styles with
            // ss:Parent inherit from s56 and override only what they restate.
            f.WriteLine(" <Styles>");
            f.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat/>");
            f.WriteLine(" <Protection/>");
            f.WriteLine(" </Style>");
            // s56 is the parent named by the ss:Parent styles further down. It repeats the Default
            // settings, so a child style differs only in the alignment, borders, font and format
            // it lists.
            f.WriteLine(" <Style ss:ID='s56' ss:Name='Normal_Sheet1 (2)'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat/>");
            f.WriteLine(" <Protection/>");
            f.WriteLine(" </Style>");
            // m198898336 is the bordered, bold, centred text style of the merged 'Tổng số thửa'
            // cell in every owner subtotal row, both inside the row loop and after it.
            f.WriteLine(" <Style ss:ID='m198898336' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m198898356' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            // The m-prefixed styles from here to m243488940 are the column-title styles. Each has
            // a thin border on all four sides and a centred bold Times New Roman font. The ones
            // with WrapText let long titles break inside their two-row merged cell; they are used
            // by the titles in columns 3, 7, 10, 13 and 14.
            f.WriteLine(" <Style ss:ID='m198898376'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m198898396'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m198898416'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m198898436'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m198898456'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m198898000' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m243489236'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m243489276'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m243488820'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m243488840'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m243488860'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m243488880'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            // m243488900 differs from its neighbours only by the '@' text number format. It is
            // used by the title cell of column 5.
            f.WriteLine(" <Style ss:ID='m243488900'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m243488920'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='m243488940'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            // s63 to s69 are the plain defaults named by the Table, Column and Row elements of
            // every worksheet. s63 is the table default, s64 to s68 set the column and row styles,
            // and s69 fills gap cells in the header rows.
            f.WriteLine(" <Style ss:ID='s63'>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s64'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s65'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s66'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s67'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11'/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s68'>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s69'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s72'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11'/>");
            f.WriteLine(" </Style>");
            
            f.WriteLine(" <Style ss:ID='s74'>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11'/>");
            f.WriteLine(" </Style>");
           
            
            f.WriteLine(" <Style ss:ID='s77'>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            // From s79 on come the data-row styles. Top and bottom borders without a weight sit
            // next to left and right borders of weight 1. '@' marks text format and '0.0' shows
            // one decimal place.
            f.WriteLine(" <Style ss:ID='s79'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s82' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s83'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s84'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s87'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            // s90, s91 and s92 style the left-hand cells of every subtotal row. Their bottom
            // border of weight 1 closes the owner block visually above the next owner's first row.
            f.WriteLine(" <Style ss:ID='s90' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s91' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s92'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            
            // s103 styles the first cell of the blank rows that pad the signature area at the foot
            // of each worksheet.
            f.WriteLine(" <Style ss:ID='s103'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" </Style>");
            
            f.WriteLine(" <Style ss:ID='s105'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s106'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s107'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/>");
            f.WriteLine(" </Style>");
            // s108 to s113 and s119 style the owner and parcel rows. s112 is for STT, birth year,
            // ID and origin, s108 for the name, and s119 and s109 for issue date and place. s110
            // covers map sheet, parcel number and land use, s111 has the '0.0' area format, and
            // s113 is for the address.
            f.WriteLine(" <Style ss:ID='s108'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s109' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s110'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s111'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s112'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s113'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s114'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s115'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s116'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s117'>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s118' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s119'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s120'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s121' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s122' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s123' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s124' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s125' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s126'>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s127'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s128'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s129'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s130' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s131'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s132'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s133'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s134' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            // s135 has a d/m/yyyy date format and no right border. It styles the HanSuDung column
            // of the data rows, whose values are written as String cells.
            f.WriteLine(" <Style ss:ID='s135'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='[$-1010000]d/m/yyyy;@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s136' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='[$-1010000]d/m/yyyy;@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s137' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='[$-1010000]d/m/yyyy;@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s138'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='[$-1010000]d/m/yyyy;@'/>");
            f.WriteLine(" </Style>");

            f.WriteLine(" <Style ss:ID='s139'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
            f.WriteLine(" </Style>");

            

            // s140 to s144 style the italic bold totals row of each worksheet. The extra spaces
            // spliced into some of the Font strings only separate attributes inside the tag, so
            // they have no effect on the style.
            f.WriteLine(" <Style ss:ID='s140' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'" + " " + "   ss:Italic='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s141' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1' ss:Italic='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s142' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1' ss:Italic='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s143' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'" + " " + "   ss:Italic='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s144' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'" + " " + "   ss:Italic='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            f.WriteLine(" </Style>");
            // s145 is the bold one-decimal style of the subtotal cell that carries the SUM
            // formula. It has no left border, and s196 on the merged 'Tổng diện tích:' label
            // beside it has no right border. Together the two styles draw one closed box.
            f.WriteLine(" <Style ss:ID='s145' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s146'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s147'>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s148'>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Italic='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" </Style>");

            f.WriteLine(" <Style ss:ID='s149'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            f.WriteLine(" <Style ss:ID='s150'>");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11'/>");
            f.WriteLine(" </Style>");

            f.WriteLine(" <Style ss:ID='s194'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
            f.WriteLine(" </Style>");
            // s195 is the 14-point bold title style. s207 to s209 are the 12-point styles of the
            // location row, the subtitle and the header spacers, and s211 adds the single
            // underline used for the two headings in the second header row.
            f.WriteLine(" <Style ss:ID='s195'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/>");
            f.WriteLine(" </Style>");

            f.WriteLine(" <Style ss:ID='s196' ss:Parent='s56'>");
            f.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders>");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            f.WriteLine(" </Borders>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");


            f.WriteLine(" <Style ss:ID='s207'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/>");
            f.WriteLine(" </Style>");



            f.WriteLine(" <Style ss:ID='s208'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/>");
            f.WriteLine(" </Style>");

            f.WriteLine(" <Style ss:ID='s209'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
            f.WriteLine(" </Style>");

            f.WriteLine(" <Style ss:ID='s211'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'" + " " + "   ss:Underline='Single'/>");
            f.WriteLine(" </Style>");
            // s212 is the '@' text style used for both copies of the place-and-date text above the
            // signatures.
            f.WriteLine(" <Style ss:ID='s212'>");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            f.WriteLine(" <Borders/>");
            f.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>");
            f.WriteLine(" <Interior/>");
            f.WriteLine(" <NumberFormat ss:Format='@'/>");
            f.WriteLine(" </Style>");
            // Styles must be closed before the first Worksheet, because the worksheets below refer
            // to the IDs declared here.
            f.WriteLine(" </Styles>");


            // Lists the distinct Dia_DanhO values of rows where ThuaDat and ChuSD match on Ma_CSD
            // and Ma_Xa, abs(DN) is 1 and Ma_Xa is the current code. Each value becomes one
            // worksheet, in sorted order. The Ma_DTSD filter is not applied here, so a value that
            // only has rows of the other option still gets a worksheet whose data block is empty.
            strSQL = "select Distinct Dia_DanhO from ThuaDat a, ChuSD b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
            strSQL += " and abs(DN) = 1  ";
            // Single quotes in the code are doubled so the value stays one SQL string literal. A
            // null code is replaced by an empty string instead of throwing during concatenation.
            strSQL += "  and a.Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'   order by Dia_DanhO";

            // ConnectDB runs the query, and the result is read from the first table of
            // oProcessData.oDataSet. When that set has no table, no worksheet for any Dia_DanhO
            // value is written and the workbook holds only Sheet1.
            oProcessData.ConnectDB(strSQL);
            int maxThon = 0;
            string[] ArThon;
            if (this.oProcessData.oDataSet.Tables.Count > 0)
            {


                // dtbData is a field shared with the per-worksheet query further down, which
                // reassigns it after each ConnectDB call.
                dtbData = this.oProcessData.oDataSet.Tables[0];
                maxThon = dtbData.Rows.Count;
                // The values are copied into ArThon before any per-worksheet query runs. The list
                // therefore no longer depends on dtbData, which is disposed right after and later
                // reassigned from each new query result.
                ArThon = new string[maxThon];
                int iThon = 0;

                foreach (DataRow dr1 in dtbData.Rows)
                {
                    // Trimmed but unconverted value. It is used this way in the row query's WHERE
                    // clause and in the location-row comparison, and it is converted only for the
                    // sheet name and the displayed location.
                    ArThon[iThon] = dr1["Dia_DanhO"].ToString().Trim();

                    iThon++;
                }


                dtbData.Dispose();
                // One pass writes one complete Worksheet element: sheet header rows, column
                // titles, the data block for that Dia_DanhO value, the totals and signature rows,
                // and the WorksheetOptions. All counters for the data block are declared inside
                // the pass, so numbering and totals restart on every sheet.
                for (int i = 0; i < maxThon; i++)
                {
                    // The sheet name is the converted Dia_DanhO value. It is escaped because it
                    // sits inside a single-quoted attribute, and SecurityElement.Escape turns an
                    // apostrophe into &apos; so the attribute is not cut short.
                    f.WriteLine(" <Worksheet ss:Name='" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(ArThon[i])) + "'>");
                    // ExpandedColumnCount 15 and ExpandedRowCount 99999 are fixed bounds that the
                    // written rows must stay within. The caption rows at the foot reach column 15
                    // with their last cell (merge over 11–14, then one more cell), so 15 is the
                    // exact width used.
                    f.WriteLine(" <Table ss:ExpandedColumnCount='15' ss:ExpandedRowCount='99999' x:FullColumns='1'");
                    f.WriteLine("  x:FullRows='1' ss:StyleID='s63' ss:DefaultRowHeight='15'>");
                    // Column widths from left to right: column 1 is 24 and column 2 is 137.25.
                    // ss:Span='1' makes one element cover two columns, so Width 39 sets columns 6
                    // and 7 and the next element names ss:Index 8. Likewise Width 57.75 covers
                    // columns 12 and 13 before ss:Index 14.
                    f.WriteLine(" <Column ss:StyleID='s64' ss:AutoFitWidth='0' ss:Width='24'/>");
                    f.WriteLine(" <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='137.25'/>");
                    f.WriteLine(" <Column ss:StyleID='s66' ss:Width='30.75'/>");
                    f.WriteLine(" <Column ss:StyleID='s65' ss:Width='52.5'/>");
                    f.WriteLine(" <Column ss:StyleID='s67' ss:AutoFitWidth='0' ss:Width='53.25'/>");
                    f.WriteLine(" <Column ss:StyleID='s65' ss:Width='39' ss:Span='1'/>");
                    f.WriteLine(" <Column ss:Index='8' ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='36.75'/>");
                    f.WriteLine(" <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='42.75'/>");
                    f.WriteLine(" <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='57'/>");
                    f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='53.25'/>");
                    f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='57.75' ss:Span='1'/>");
                    f.WriteLine(" <Column ss:Index='14' ss:StyleID='s68' ss:AutoFitWidth='0' ss:Width='60'/>");

                    // First header row. MergeAcross 2 joins columns 1–3 on the left, column 4
                    // stays as a gap, and MergeAcross 7 joins columns 5–12 on the right, leaving
                    // one styled cell in column 13.
                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s68'>");
                    f.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s107'><Data ss:Type='String'>ỦY BAN NHÂN DÂN</Data></Cell>");
                    f.WriteLine(" <Cell ss:StyleID='s69'/>");
                    f.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s107'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>");
                    f.WriteLine(" <Cell ss:StyleID='s107'/>");
                    f.WriteLine(" </Row>");
                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0625' ss:StyleID='s68'>");
                    // The raw strTenXa is converted, upper-cased and escaped, in that order.
                    // Escaping last keeps an entity such as &amp; from being upper-cased into a
                    // form that XML readers reject.
                    f.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s211'><Data ss:Type='String'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(strTenXa).ToUpper()) + "</Data></Cell>");
                    f.WriteLine(" <Cell ss:StyleID='s69'/>");
                    // ss:Index 7 skips columns 5 and 6, leaving them empty, and MergeAcross 3
                    // spans columns 7–10. The three styled cells after it fill columns 11–13.
                    f.WriteLine(" <Cell ss:Index='7' ss:MergeAcross='3' ss:StyleID='s211'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>");
                    f.WriteLine(" <Cell ss:StyleID='s139'/>");
                    f.WriteLine(" <Cell ss:StyleID='s139'/>");
                    f.WriteLine(" <Cell ss:StyleID='s106'/>");
                    f.WriteLine(" </Row>");
                    // Third header row. It holds only styles, leaving a gap under the two headings
                    // before the title.
                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0625' ss:StyleID='s68'>");
                    f.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s208'/>");
                    f.WriteLine(" <Cell ss:StyleID='s69'/>");
                    f.WriteLine(" <Cell ss:StyleID='s69'/>");
                    f.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s209'/>");
                    f.WriteLine(" </Row>");
                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='22.5' ss:StyleID='s68'>");
                    // MergeAcross 13 stretches the title across all 14 data columns, from column 1
                    // to column 14.
                    f.WriteLine(" <Cell ss:MergeAcross='13' ss:StyleID='s195'><Data ss:Type='String'>DANH SÁCH XÉT DUYỆT CHI TIẾT CỦA HỘI ĐỒNG TƯ VẤN ĐẤT ĐAI</Data></Cell>");
                    f.WriteLine(" </Row>");

                    // Location row. One of two wordings is chosen by comparing the lower-cased raw
                    // Dia_DanhO value with a fixed literal. Both wordings join the converted
                    // village value, the converted strTenXa, and the already converted strTenHuyen
                    // and strNames, separated by commas.
                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75' ss:StyleID='s68'>");
                    if (ArThon[i].ToLower() != "Xâm canh")
                    {
                    f.WriteLine(" <Cell ss:MergeAcross='13' ss:StyleID='s207'><Data ss:Type='String'>Tại " +
                       XmlText(oChuyenMa.mChuyenMaVNI2Unicode(ArThon[i])) + ", "
                        + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(strTenXa)) + ", "
                        + XmlText(strTenHuyen) + ", "
                        + XmlText(strNames) + "</Data></Cell>");
                    
                    }
                    else
                    {
                        f.WriteLine(" <Cell ss:MergeAcross='13' ss:StyleID='s207'><Data ss:Type='String'>" +
                      XmlText(oChuyenMa.mChuyenMaVNI2Unicode(ArThon[i])) + " tại "
                       + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(strTenXa)) + ", "
                       + XmlText(strTenHuyen) + ", "
                       + XmlText(strNames) + "</Data></Cell>");
                        
                    }
                    f.WriteLine(" </Row>");

                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75' ss:StyleID='s68'>");

                    // The subtitle ends with strTenXa converted and escaped. On every sheet the
                    // same raw field feeds three places: the second header row, the location row
                    // and this subtitle.
                    f.WriteLine(" <Cell ss:MergeAcross='13' ss:StyleID='s208'><Data ss:Type='String'>(Kèm theo biên bản xét duyệt số ... ngày ... tháng ... năm " + iYear + " của hội đồng tư vấn đất đai "
                         + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(strTenXa)) + ")</Data></Cell>");


                    

                    f.WriteLine(" </Row>");
                    // Blank spacer row between the subtitle and the column titles, merged across
                    // the 14 data columns.
                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.5' ss:StyleID='s66'>");
                    f.WriteLine(" <Cell ss:MergeAcross='13' ss:StyleID='s209'/>");
                    f.WriteLine(" </Row>");
                    // Column titles. Each cell has MergeDown 1, so it covers this row and the
                    // next. The empty s74 row written after the row query fills that second row,
                    // and data rows start below it. Without that empty row, the first owner row
                    // would land inside the merged title cells.
                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='20.0625' ss:StyleID='s66'>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m243488860'><Data ss:Type='String'>STT</Data></Cell>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m243488820'><Data ss:Type='String'>Họ và tên</Data></Cell>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m243488840'><Data ss:Type='String'>Năm sinh</Data></Cell>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m243489236'><Data ss:Type='String'>Số CMND</Data></Cell>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m243488900'><Data ss:Type='String'>Ngày cấp</Data></Cell>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m243488920'><Data ss:Type='String'>Nơi cấp</Data></Cell>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m198898376'><Data ss:Type='String'>Số tờ bản đồ</Data></Cell>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m198898396'><Data ss:Type='String'>Số thửa</Data></Cell>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m198898416'><Data ss:Type='String'>Diện tích</Data></Cell>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m198898436'><Data ss:Type='String'>Mục đích sử dụng</Data></Cell>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m198898456'><Data ss:Type='String'>Địa chỉ đất</Data></Cell>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m243488940'><Data ss:Type='String'>Nguồn gốc</Data></Cell>");
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m243489276'><Data ss:Type='String'>Thời hạn sử dụng</Data></Cell>");

                    // The last title is rich text: an ss:Data element whose default namespace is
                    // set to html, so B and Font are read as HTML formatting. The element is split
                    // over three writes that must stay together and in this order.
                    f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m243488880'><ss:Data ss:Type='String'");
                    f.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B><Font html:Face='Times New Roman'");
                    f.WriteLine("     x:Family='Swiss'>Ý kiến HĐ</Font></B></ss:Data></Cell>");
                    f.WriteLine(" </Row>");


                    // Row query for one worksheet; each result row is one ThuaDat record joined to
                    // its ChuSD owner. HoTen joins Ho_CSD and Ten_CSD with two spaces using the
                    // Access SQL & operator. HO_TEN(V/C) is bracketed because its name contains
                    // parentheses and a slash.
                    strSQL = "SELECT a.Ma_CSD, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, NAM_SINH,SO_CMND, NGAY_CAP, CAP_TAI, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, b.SH_BD ";
                    strSQL += " ,[HO_TEN(V/C)], NamSinhVC, CMNDVC, NgayCapVC, CapTaiVC, DuDieuKienCapGiay ";
                    strSQL += " ,Gioi_Tinh, ChuHo, DongChuSuDung, GioiTinhDongSuDung, VoChong ";
                    strSQL += " ,Ma_MDSD, MDSDCu, b.Dien_Tich, b.DienTichTho, HanSuDung,LyDo,  b.Ma_Thua, b.NguonGoc, b.NguonGocTat, a.Ma_Xa ";
                    strSQL += " , ToCu, ThuaCu, DienTichCu FROM CHUSD AS a, ThuaDat AS b ";
                    // The Dia_DanhO value is quoted with its apostrophes doubled, the same way as
                    // the code below. It is the trimmed raw value, so it matches the stored text,
                    // not the converted sheet name.
                    strSQL += " WHERE a.Ma_CSD=b.Ma_CSD AND  Abs(DN)=1 and Dia_DanhO = '" + ArThon[i].Replace("'", "''") + "'"; 
                    strSQL += " and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
                    // This is where the two file variants differ: rows with Ma_DTSD equal to '1'
                    // for blnCaNhan, and rows with Ma_DTSD different from '1' otherwise.
                    if (blnCaNhan)
                    {
                        strSQL += " and a.Ma_DTSD = '1' " ;
                    }
                    else 
                    {
                        strSQL += " and a.Ma_DTSD <> '1' " ;
                    }
                    // Row order drives the grouping below. A new numbered entry starts whenever
                    // Ma_CSD differs from the previous row, so the rows of one owner must come out
                    // next to each other. Within one owner, rows follow Dia_danh, SH_BD and
                    // Ma_Thua.
                    strSQL += " ORDER BY  codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD, a.Ma_CSD ,Dia_danh, SH_BD, Ma_Thua ";

                    oProcessData.ConnectDB(strSQL);
                    // Running state for one worksheet, all reset here for each Dia_DanhO value.
                    // iSTT is the number the next owner will receive, so it stays one above the
                    // number of owners written. lngMaThua counts rows of the current owner,
                    // tongSoThua counts all data rows, and dblTongDienTich sums their areas.
                    int iSTT = 1;
                    string maCSD="";
                    double dblDienTich = 0;
                    double dblTongDienTich = 0;
                    double dienTichThua = 0;
                    // v3 to v7 hold, in order, the spouse name text, birth year, ID number, issue
                    // date and issue place taken from the previous row. They are filled after each
                    // row is written and used by the next row or by the closing rows of an owner.
                    string v = "";
                    string v2 = "";
                    string v3 = "";
                    string v4 = "";
                    string v5 = "";
                    string v6 = "";
                    string v7 = "";
                    // strDangTen and the boolean flags are overwritten from every row before they
                    // are used. Their initial values are never written into the sheet.
                    string strDangTen = "Đủ ĐK";
                    bool blnNam = true;
                    bool blnChuHo = true;
                    bool blnDongCSD = false;
                    bool blnGioitinhDong = true;
                    bool blnVochong = true;
                    bool blnDuDKCap = true;
                    int lngMaThua = 1;
                    int tongSoThua = 0;
                    // This empty row is the lower half of the two-row column titles. It is written
                    // even when the query returns no rows, so the title merge is always complete.
                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='20.0625' ss:StyleID='s74'/>");
                    if (this.oProcessData.oDataSet.Tables.Count > 0)
                    {
                        // Only the first table of the data set is read. If the query produced no
                        // table or no rows, the loop writes nothing, iSTT stays 1, and the closing
                        // blocks after the loop skip themselves.
                        dtbData = this.oProcessData.oDataSet.Tables[0];
                        if (dtbData.Rows.Count > 0)
                        {
                            // maCSD starts as the first row's owner. Together with the iSTT == 1
                            // test below, this makes the first row open a new entry without
                            // writing any closing rows first.
                            DataRow dr = dtbData.Rows[0];
                            maCSD = dr["Ma_CSD"].ToString();

                        
                        // Each result row becomes one spreadsheet row. An owner's first row opens
                        // an entry with the number and owner details. The second row of the same
                        // owner carries the spouse details, and the third and later rows leave
                        // those six cells blank. Columns 7–14 always come from the row itself.
                        foreach (DataRow dr1 in dtbData.Rows)
                        {
                            v = "";
                            // Each flag column is read through its string form. Convert.ToBoolean
                            // accepts True or False in any letter case and throws FormatException
                            // for anything else, including the empty string that DBNull gives. An
                            // empty value in any of these six columns therefore stops the whole
                            // build with an exception.
                            blnNam = Convert.ToBoolean(dr1["Gioi_Tinh"].ToString());
                            blnChuHo = Convert.ToBoolean(dr1["ChuHo"].ToString());
                            blnDongCSD = Convert.ToBoolean(dr1["DongChuSuDung"].ToString());
                            blnGioitinhDong = Convert.ToBoolean(dr1["GioiTinhDongSuDung"].ToString());
                            blnVochong = Convert.ToBoolean(dr1["VoChong"].ToString());
                            blnDuDKCap = Convert.ToBoolean(dr1["dudieukiencapgiay"].ToString());
                            // Prefix for the owner name, from ChuHo and Gioi_Tinh. ChuHo true
                            // gives 'Hộ ông ' or 'Hộ bà ', and ChuHo false gives 'Ông ' or 'Bà '.
                            // Gioi_Tinh true picks the first of each pair.
                            if (blnChuHo)
                            {
                                if (blnNam)
                                {
                                    v = "Hộ ông ";

                                }
                                else
                                {
                                    v = "Hộ bà ";
                                }
                            }
                            else
                            {
                                if (blnNam)
                                {
                                    v = "Ông ";

                                }
                                else
                                {
                                    v = "Bà ";
                                }
                            }

                            // The last column's text comes from dudieukiencapgiay on the current
                            // row, so each data row gets its own value even within one owner.
                            if (!blnDuDKCap)
                            {
                                strDangTen = "Không đủ ĐK";
                            }
                            else
                            {
                                strDangTen = "Đủ ĐK";
                            }
                            // TryParse uses the current culture and leaves 0 when the text cannot
                            // be read. An empty or unreadable area therefore adds nothing to the
                            // totals, but the row is still written.
                            bool result = double.TryParse(dr1["Dien_Tich"].ToString(), out dienTichThua);
                            dblDienTich += dienTichThua;
                            // dblTongDienTich is the sheet-wide sum printed in the totals row. The
                            // per-owner subtotals come from SUM formulas over the area column
                            // instead.
                            dblTongDienTich += dienTichThua;
                            
                            // A row opens a new owner entry when its Ma_CSD differs from the
                            // previous row, or when it is the first row (iSTT still 1). Before the
                            // new entry opens, the previous owner's block is closed: first a
                            // spouse row if that owner had only one row, then the subtotal row.
                            if (maCSD != dr1["Ma_CSD"].ToString() || iSTT == 1)
                            {
                                // The previous owner had one row, so the spouse details saved from
                                // that row had no second row to go on; they get a row of their own
                                // here, with columns 7–14 blank. Example: owner A with a single
                                // row followed by owner B writes A's row, A's spouse row, A's
                                // subtotal, then B's first row.
                                if (lngMaThua == 1 && !(iSTT == 1))
                                {
                                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s77'>");
                                    f.WriteLine(" <Cell ss:StyleID='s112'></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>" +  XmlText(v3) + "</Data></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s112'><Data ss:Type='Number'>" + XmlText(v4) + "</Data></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s112'><Data ss:Type='Number'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(v5)) + "</Data></Cell>");

                                    f.WriteLine(" <Cell ss:StyleID='s119'><Data ss:Type='String'>" + XmlText(v6) + "</Data></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s109'><Data ss:Type='String'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(v7)) + "</Data></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s110'></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s110'>></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s111'></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s110'></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s113'><Data ss:Type='String'> </Data></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s112'><Data ss:Type='String'></Data></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s135'><Data ss:Type='String'></Data></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s87'><Data ss:Type='String'></Data></Cell>");
                                    f.WriteLine(" </Row>");
                                }
                                // Subtotal row for the previous owner. It is skipped for the very
                                // first row, since no owner is open yet.
                                if (!(iSTT == 1))
                                {
                                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s77'>");
                                    f.WriteLine(" <Cell ss:StyleID='s92'/>");
                                    f.WriteLine(" <Cell ss:StyleID='s90'/>");
                                    f.WriteLine(" <Cell ss:StyleID='s91'/>");
                                    f.WriteLine(" <Cell ss:StyleID='s91'/>");
                                    f.WriteLine(" <Cell ss:StyleID='s118'/>");
                                    f.WriteLine(" <Cell ss:StyleID='s118'/>");
                                    f.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s196'><Data ss:Type='String'>Tổng diện tích:</Data></Cell>");
                                    if (!(lngMaThua == 1))
                                    {
                                        
                                        // Formula in R1C1 relative form that sums the same column
                                        // over the owner's rows just above. Example: lngMaThua = 3
                                        // gives =SUM(R[-3]C:R[-1]C), covering exactly the three
                                        // data rows. The cell sits in column 9 (six single cells
                                        // plus a two-column merge come before it), which is the
                                        // area column.
                                        f.WriteLine(" <Cell ss:StyleID='s145'" + " "
                                            + "ss:Formula='" + "=SUM(R[-" + lngMaThua + "]C:R[-1]C)'" + ">"
                                            + "<Data ss:Type='Number'>2819.5</Data></Cell>");
                                    }
                                    else
                                    {
                                        // With a single row, the spouse row written above sits
                                        // between the data row and this subtotal. The range is
                                        // therefore the one cell two rows up, R[-2]C. The spouse
                                        // row is written even when it is blank, so this offset
                                        // always holds.
                                        f.WriteLine(" <Cell ss:StyleID='s145' ss:Formula='=SUM(R[-2]C:R[-2]C)'>" +
                                        "<Data ss:Type='Number'>2819.5</Data></Cell>");
                                    }
                                  
                                    // The count shown is lngMaThua, the number of rows of the
                                    // owner just closed, not a count of distinct parcels.
                                    f.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='m198898336'><Data ss:Type='String'>Tổng số thửa: " + lngMaThua + "</Data></Cell>");

                                    f.WriteLine(" <Cell ss:StyleID='s136'/>");
                                    f.WriteLine(" <Cell ss:StyleID='s92'/>");
                                    f.WriteLine(" </Row>");

                                }

                                // Reset for the owner being opened; its first row counts as 1.
                                lngMaThua = 1;

                                f.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s77'>");


                                // The STT cell shows iSTT before the increment below, so owners
                                // are numbered 1, 2, 3 in order of appearance, starting again on
                                // every worksheet.
                                f.WriteLine("" + " <Cell ss:StyleID='s112'>" +
                                    "<Data ss:Type='Number'>" + iSTT + "</Data></Cell>");


                                // v is one of four fixed prefixes and is written without escaping;
                                // the name itself is converted and escaped. The text reads prefix,
                                // colon, then Ho_CSD and Ten_CSD separated by two spaces.
                                f.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>" + v
                                   + ": "
                                   + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(dr1["HoTen"].ToString()))
                                   + "</Data></Cell>");

                                // Birth year and ID number are converted, escaped and written into
                                // Number-typed cells.
                                f.WriteLine(" <Cell ss:StyleID='s112'><Data ss:Type='Number'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(dr1["Nam_sinh"].ToString())) + "</Data></Cell>");
                                f.WriteLine(" <Cell ss:StyleID='s112'><Data ss:Type='Number'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(dr1["So_CMND"].ToString())) + "</Data></Cell>");

                                // Ngay_Cap is escaped but not converted, unlike Cap_Tai beside it.
                                f.WriteLine(" <Cell ss:StyleID='s119'><Data ss:Type='String'>" + XmlText(dr1["Ngay_Cap"].ToString()) + "</Data></Cell>");
                                f.WriteLine(" <Cell ss:StyleID='s109'><Data ss:Type='String'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(dr1["Cap_Tai"].ToString())) + "</Data></Cell>");

                                // Incremented only when an entry opens, so after the loop iSTT is
                                // one more than the number of owners on the sheet.
                                iSTT++;
                            }
                            else
                            {
                                // Another row of the current owner. After the increment, lngMaThua
                                // equals this row's position within the owner: 2 for the second
                                // row, 3 for the third, and so on.
                                lngMaThua++;


                                // Third and later rows get six empty leading cells. Only the
                                // second row carries the spouse details, so each owner shows them
                                // once.
                                if (lngMaThua != 2)
                                {
                                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s77'>");
                                    f.WriteLine(" <Cell ss:StyleID='s112'></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'></Data></Cell>");

                                    f.WriteLine(" <Cell ss:StyleID='s112'></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s112'>></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s119'><Data ss:Type='String'></Data></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s109'><Data ss:Type='String'></Data></Cell>");
                                }

                                else
                                {
                                    // Second row of an owner. Its six leading cells hold the
                                    // spouse text, birth year, ID number, issue date and place
                                    // saved from the owner's first row. When that row had no
                                    // spouse name, v3 to v7 are empty and the cells come out
                                    // blank.
                                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s77'>");
                                    f.WriteLine(" <Cell ss:StyleID='s112'></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>" + XmlText(v3) + "</Data></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s112'><Data ss:Type='Number'>" + XmlText(v4) + "</Data></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s112'><Data ss:Type='Number'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(v5)) + "</Data></Cell>");

                                    f.WriteLine(" <Cell ss:StyleID='s119'><Data ss:Type='String'>" + XmlText(v6) + "</Data></Cell>");
                                    f.WriteLine(" <Cell ss:StyleID='s109'><Data ss:Type='String'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(v7)) + "</Data></Cell>");
                                }





                            }
                            // Columns 7 to 14 are filled the same way for every data row: map
                            // sheet and parcel number as Number cells, then area, land use,
                            // address, origin, term and the condition text.
                            f.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='Number'>" + XmlText(dr1["SH_BD"].ToString()) + "</Data></Cell>");
                            f.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='Number'>" + XmlText(dr1["Ma_Thua"].ToString()) + "</Data></Cell>");
                            // The area is formatted with the invariant culture, so the Number cell
                            // always uses a dot as the decimal separator whatever the regional
                            // settings. A DBNull value gives an empty string here.
                            f.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>" + Convert.ToString(dr1["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>");
                            f.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(dr1["Ma_MDSD"].ToString())) + "</Data></Cell>");
                            f.WriteLine(" <Cell ss:StyleID='s113'><Data ss:Type='String'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(dr1["Dia_danh"].ToString())) + "</Data></Cell>");
                            f.WriteLine(" <Cell ss:StyleID='s112'><Data ss:Type='String'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(dr1["NguonGocTat"].ToString())) + "</Data></Cell>");
                            f.WriteLine(" <Cell ss:StyleID='s135'><Data ss:Type='String'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(dr1["HanSuDung"].ToString())) + "</Data></Cell>");
                            // strDangTen is always one of two fixed literals, so it is written
                            // without escaping.
                            f.WriteLine(" <Cell ss:StyleID='s87'><Data ss:Type='String'>" + strDangTen + "</Data></Cell>");


                            f.WriteLine(" </Row>");
                            // Counts every data row of the sheet, across owners, for the 'Tổng số
                            // thửa' text in the totals row at the foot.
                            tongSoThua = tongSoThua + 1;
                            v3 = "";
                            v2 = "";
                            v6 = "";
                             v4 = ""; v5 = ""; v7 = "";
                            // Spouse details are taken from the row just written and held for the
                            // next row or for the closing rows. v3 is non-empty only when
                            // HO_TEN(V/C) still has text after trimming and conversion; otherwise
                            // v4 to v7 stay empty as well.
                            v3 = oChuyenMa.mChuyenMaVNI2Unicode(dr1["HO_TEN(V/C)"].ToString().Trim());
                            if (v3 != "")
                            {
                                v4 = dr1["NamSinhVC"].ToString().Trim();
                                v5 = dr1["CMNDVC"].ToString().Trim();
                                v6 = dr1["NgayCapVC"].ToString().Trim();
                                v7 = dr1["CapTaiVC"].ToString().Trim();
                                // Spouse prefix. When DongChuSuDung is true, GioiTinhDongSuDung
                                // decides it, with true giving 'Ông '. Otherwise the prefix is the
                                // opposite of the owner's Gioi_Tinh, so a male owner gets 'Bà '
                                // and a female owner 'Ông '.
                                if (blnDongCSD)
                                {
                                    if (blnGioitinhDong)
                                    {
                                        v2 = "Ông ";
                                    }
                                    else
                                    {
                                        v2 = "Bà ";
                                    }
                                }
                                else
                                {
                                    if (blnNam)
                                    {
                                        v2 = "Bà ";
                                    }
                                    else
                                    {
                                        v2 = "Ông ";
                                    }
                                }
                                // The final spouse text is prefix, colon, name, matching the form
                                // of the owner text.
                                v3 = v2 + ": " + v3;
                            }
                            // Progress moves one step per data row and wraps: once it is 100, the
                            // next row sets 0. It is not reset between worksheets. Example: 250
                            // rows in total end at 48, because rows 1–100 reach 100, row 101
                            // resets, rows 102–201 reach 100 again, row 202 resets, and rows
                            // 203–250 reach 48.
                            if (prbar.Value < 100)
                            {
                                prbar.Value += 1;
                            }
                            else
                            {
                                prbar.Value = 0;
                            }
                            // Remembered for the owner-change test on the next row.
                            maCSD = dr1["Ma_CSD"].ToString();


                        }
                        }
                    }
                    // Cho truong hop 1 thua
                   
                    if (lngMaThua == 1 && !(iSTT == 1))
                    {

                        // Closing rows for the last owner of the sheet, which the loop never
                        // writes because they are only emitted when a following owner opens. As in
                        // the loop, a single-row owner first gets its spouse row, then the
                        // subtotal. The last cell uses s127, where the in-loop copy uses s87.
                        f.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s77'>");
                        f.WriteLine(" <Cell ss:StyleID='s112'></Cell>");
                        f.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>" + XmlText(v3) + "</Data></Cell>");
                        f.WriteLine(" <Cell ss:StyleID='s112'><Data ss:Type='Number'>" + XmlText(v4) + "</Data></Cell>");
                        f.WriteLine(" <Cell ss:StyleID='s112'><Data ss:Type='Number'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(v5)) + "</Data></Cell>");

                        f.WriteLine(" <Cell ss:StyleID='s119'><Data ss:Type='String'>" + XmlText(v6) + "</Data></Cell>");
                        f.WriteLine(" <Cell ss:StyleID='s109'><Data ss:Type='String'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(v7)) + "</Data></Cell>");
                        f.WriteLine(" <Cell ss:StyleID='s110'></Cell>");
                        f.WriteLine(" <Cell ss:StyleID='s110'>></Cell>");
                        f.WriteLine(" <Cell ss:StyleID='s111'></Cell>");
                        f.WriteLine(" <Cell ss:StyleID='s110'></Cell>");
                        f.WriteLine(" <Cell ss:StyleID='s113'><Data ss:Type='String'> </Data></Cell>");
                        f.WriteLine(" <Cell ss:StyleID='s112'><Data ss:Type='String'></Data></Cell>");
                        f.WriteLine(" <Cell ss:StyleID='s135'><Data ss:Type='String'></Data></Cell>");
                        f.WriteLine(" <Cell ss:StyleID='s127'><Data ss:Type='String'></Data></Cell>");
                        f.WriteLine(" </Row>");
                    }

                    // Subtotal for the last owner, built the same way as the in-loop one,
                    // including the R[-2]C case for a single row. lngMaThua still counts that
                    // owner's rows, since nothing resets it after the loop.
                    if (!(iSTT == 1))
                    {
                        f.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s77'>");
                        f.WriteLine(" <Cell ss:StyleID='s92'/>");
                        f.WriteLine(" <Cell ss:StyleID='s90'/>");
                        f.WriteLine(" <Cell ss:StyleID='s91'/>");
                        f.WriteLine(" <Cell ss:StyleID='s91'/>");
                        f.WriteLine(" <Cell ss:StyleID='s118'/>");
                        f.WriteLine(" <Cell ss:StyleID='s118'/>");
                        f.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s196'><Data ss:Type='String'>Tổng diện tích:</Data></Cell>");
                        if (!(lngMaThua == 1))
                        {

                         f.WriteLine(" <Cell ss:StyleID='s145'" + " "
                                           + "ss:Formula='" + "=SUM(R[-" + lngMaThua + "]C:R[-1]C)'" + ">"
                                           + "<Data ss:Type='Number'>2819.5</Data></Cell>");
                        }
                        else
                        {
                            f.WriteLine(" <Cell ss:StyleID='s145' ss:Formula='=SUM(R[-2]C:R[-2]C)'>" +
                            "<Data ss:Type='Number'>2819.5</Data></Cell>");
                        }

                        f.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='m198898336'><Data ss:Type='String'>Tổng số thửa: " + lngMaThua + "</Data></Cell>");
                       
                        f.WriteLine(" <Cell ss:StyleID='s136'/>");
                        f.WriteLine(" <Cell ss:StyleID='s92'/>");
                        f.WriteLine(" </Row>");

                    }
                    
                    // Blank row separating the data block from the sheet totals, with column 15
                    // reached by its last cell.
                    f.WriteLine(" <Row ss:AutoFitHeight='0'>");
                    f.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s72'><Data ss:Type='String'></Data></Cell>");
                    f.WriteLine(" <Cell ss:Index='5' ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:Index='10' ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s65'><Data ss:Type='String'></Data></Cell>");
                    f.WriteLine(" <Cell ss:StyleID='s150'/>");
                    f.WriteLine(" </Row>");
                    
                    // Turns the next-number counter into the owner count. Three owners leave iSTT
                    // at 4, so 3 is printed; an empty query leaves 1, so 0 is printed.
                    iSTT--;
                    f.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s77'>");
                    f.WriteLine(" <Cell ss:StyleID='s120'/>");
                    f.WriteLine(" <Cell ss:StyleID='s147'/>");
                    f.WriteLine(" <Cell ss:StyleID='s140'><Data ss:Type='String'>Tổng số hộ: " + iSTT + "</Data></Cell>");

                    f.WriteLine(" <Cell ss:StyleID='s141'/>");
                    f.WriteLine(" <Cell ss:StyleID='s141'/>");
                    f.WriteLine(" <Cell ss:StyleID='s142'/>");
                    f.WriteLine(" <Cell ss:StyleID='s148'/>");
                    // The sheet-wide area sum is joined into a String cell using the current
                    // culture's default number formatting. Unlike the Number cells above, its
                    // decimal separator follows the regional settings.
                    f.WriteLine(" <Cell ss:StyleID='s143'><Data ss:Type='String'>Tổng diện tích: " + dblTongDienTich + "</Data></Cell>");
                    f.WriteLine(" <Cell ss:StyleID='s144'/>");
                    // tongSoThua counts data rows, one per ThuaDat record returned, not owners.
                    f.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s141'><Data ss:Type='String'>Tổng số thửa: " + tongSoThua + "</Data></Cell>");
                    f.WriteLine(" <Cell ss:StyleID='s126'/>");
                    f.WriteLine(" </Row>");
                    
                    f.WriteLine(" <Row ss:AutoFitHeight='0'>");
                    // strNameXem is converted and escaped here and printed the same way on both
                    // sides, followed by the year; the day and month remain dots.
                    f.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s212'><Data ss:Type='String'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(strNameXem)) + ", ngày ... tháng ... năm " + iYear + "</Data></Cell>");
                    f.WriteLine(" <Cell ss:StyleID='s72'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:Index='10' ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s212'><Data ss:Type='String'>" + XmlText(oChuyenMa.mChuyenMaVNI2Unicode(strNameXem)) + ", ngày ... tháng ... năm " + iYear + "</Data></Cell>");
                    f.WriteLine(" <Cell ss:StyleID='s149'/>");
                    f.WriteLine(" </Row>");
                    f.WriteLine(" <Row ss:AutoFitHeight='0'>");
                    // Signature captions: the left one is merged over columns 1–3, and the right
                    // one is merged over columns 11–14 after the ss:Index 10 gap cell.
                    f.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s72'><Data ss:Type='String'>Công chức địa chính</Data></Cell>");
                    f.WriteLine(" <Cell ss:Index='5' ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:Index='10' ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s65'><Data ss:Type='String'>Chủ tịch UBND</Data></Cell>");

                    f.WriteLine(" <Cell ss:StyleID='s150'/>");
                    f.WriteLine(" </Row>");
                    // Empty padding rows that leave room for signatures; their cells carry only
                    // styles and no data.
                    f.WriteLine(" <Row ss:AutoFitHeight='0'>");
                    f.WriteLine(" <Cell ss:StyleID='s103'/>");
                    f.WriteLine(" <Cell ss:StyleID='s72'/>");
                    f.WriteLine(" <Cell ss:Index='5' ss:StyleID='s65'/>");
                    f.WriteLine(" <Cell ss:Index='7' ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:Index='9' ss:StyleID='s65'/>");
                    f.WriteLine(" <Cell ss:Index='11' ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" </Row>");
                    f.WriteLine(" <Row ss:AutoFitHeight='0'>");
                    f.WriteLine(" <Cell ss:StyleID='s103'/>");
                    f.WriteLine(" <Cell ss:StyleID='s72'/>");
                    f.WriteLine(" <Cell ss:Index='5' ss:StyleID='s65'/>");
                    f.WriteLine(" <Cell ss:Index='7' ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:Index='9' ss:StyleID='s65'/>");
                    f.WriteLine(" <Cell ss:Index='11' ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" </Row>");
                    f.WriteLine(" <Row ss:AutoFitHeight='0'>");
                    f.WriteLine(" <Cell ss:StyleID='s103'/>");
                    f.WriteLine(" <Cell ss:StyleID='s72'/>");
                    f.WriteLine(" <Cell ss:Index='5' ss:StyleID='s65'/>");
                    f.WriteLine(" <Cell ss:Index='7' ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:Index='9' ss:StyleID='s65'/>");
                    f.WriteLine(" <Cell ss:Index='11' ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" </Row>");
                    f.WriteLine(" <Row ss:AutoFitHeight='0'>");
                    f.WriteLine(" <Cell ss:StyleID='s103'/>");
                    f.WriteLine(" <Cell ss:StyleID='s72'><Data ss:Type='String'></Data></Cell>");
                    f.WriteLine(" <Cell ss:StyleID='s103'/>");
                    f.WriteLine(" <Cell ss:StyleID='s72'/>");
                    f.WriteLine(" <Cell ss:StyleID='s72'/>");
                    f.WriteLine(" <Cell ss:StyleID='s72'/>");
                    f.WriteLine(" <Cell ss:StyleID='s74'/>");
                    f.WriteLine(" <Cell ss:StyleID='s72'/>");
                    f.WriteLine(" <Cell ss:StyleID='s72'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" <Cell ss:StyleID='s63'/>");
                    f.WriteLine(" </Row>");
                    f.WriteLine(" <Row ss:AutoFitHeight='0'>");
                    f.WriteLine(" <Cell ss:StyleID='s103'/>");
                    f.WriteLine(" <Cell ss:StyleID='s72'/>");
                    f.WriteLine(" </Row>");
                    // WorksheetOptions sets landscape printing, the header, footer and page
                    // margins, and the pane and cursor position shown on opening. Every worksheet
                    // written by the loop is marked Selected.
                    f.WriteLine(" </Table> ");
                    f.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                    f.WriteLine("   <PageSetup>");
                    f.WriteLine("   <Layout x:Orientation='Landscape'/>");
                    f.WriteLine("   <Header x:Margin='0.3'/>");
                    f.WriteLine("   <Footer x:Margin='0.3'/>");
                    f.WriteLine("   <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/>");
                    f.WriteLine("  </PageSetup>");
                    f.WriteLine("  <Print>");
                    f.WriteLine("  <ValidPrinterInfo/>");
                    f.WriteLine("  <HorizontalResolution>600</HorizontalResolution>");
                    f.WriteLine("  <VerticalResolution>600</VerticalResolution>");
                    f.WriteLine(" </Print>");
                    f.WriteLine(" <Selected/>");
                    f.WriteLine(" <TopRowVisible>3</TopRowVisible>");
                    f.WriteLine(" <Panes>");
                    f.WriteLine("  <Pane>");
                    f.WriteLine("  <Number>3</Number>");
                    f.WriteLine("  <ActiveRow>28</ActiveRow>");
                    f.WriteLine(" <ActiveCol>12</ActiveCol>");
                    f.WriteLine("  </Pane>");
                    f.WriteLine(" </Panes>");
                    f.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                    f.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                    f.WriteLine(" </WorksheetOptions>");

                    f.WriteLine(" </Worksheet>");

                }
            }

            // A fixed empty Sheet1 is written after the Dia_DanhO sheets, so the workbook still
            // contains a worksheet when no Dia_DanhO value was found.
            f.WriteLine(" <Worksheet ss:Name='Sheet1'>");
            f.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
            f.WriteLine("   x:FullRows='1'>");
            f.WriteLine("  </Table>");
            f.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            f.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            f.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            f.WriteLine("  </WorksheetOptions>");
            f.WriteLine(" </Worksheet>");
            f.WriteLine("</Workbook>");
            // Close flushes the buffered text and releases the file; until then the file on disk
            // is incomplete and btnOpenDanhSach_Click would open a partial workbook.
            f.Close();
            // Progress returns to 0 after a build; the bar stays visible.
            prbar.Value = 0;
            // Shown only when every step above completed. An exception earlier leaves the method
            // before this message.
            DialogResult m = MessageBox.Show("Da tao xong ket qua cap giay chung nhan, vui long xem file excel !",
              GlobalDefining.messCaption);
        }

        /// <summary>
        /// Escapes &amp;, &lt;, &gt;, double quote and apostrophe as XML entities, and turns null
        /// into an empty string. Any database value can therefore be placed inside element text or
        /// inside the single-quoted sheet-name attribute.
        /// </summary>
        private static string XmlText(string s)
        {
            return System.Security.SecurityElement.Escape(s ?? "");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null unless something assigns it, and InitializeComponent as shown
            // does not, so the check guards the call. The base Dispose still runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOpenDanhSach = new LIS.Components.MyXPButton();
            this.optToChuc = new System.Windows.Forms.RadioButton();
            this.optGiaDinhCaNhan = new System.Windows.Forms.RadioButton();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.btnDanhSach = new LIS.Components.MyXPButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.btnOpenDanhSach);
            this.panel1.Controls.Add(this.optToChuc);
            this.panel1.Controls.Add(this.optGiaDinhCaNhan);
            this.panel1.Controls.Add(this.prbar);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lblTieuDe);
            this.panel1.Controls.Add(this.btnDanhSach);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(386, 261);
            this.panel1.TabIndex = 0;
            // 
            // btnOpenDanhSach
            // 
            this.btnOpenDanhSach.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenDanhSach.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenDanhSach.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenDanhSach.Location = new System.Drawing.Point(37, 203);
            this.btnOpenDanhSach.Name = "btnOpenDanhSach";
            this.btnOpenDanhSach.Size = new System.Drawing.Size(312, 26);
            this.btnOpenDanhSach.TabIndex = 552;
            this.btnOpenDanhSach.Text = "Mở danh sách chi tiết xét duyệt của hội đồng tư vấn đất đai";
            this.btnOpenDanhSach.UseVisualStyleBackColor = true;
            this.btnOpenDanhSach.Click += new System.EventHandler(this.btnOpenDanhSach_Click);
            // 
            // optToChuc
            // 
            this.optToChuc.AutoSize = true;
            this.optToChuc.Enabled = false;
            this.optToChuc.Location = new System.Drawing.Point(144, 77);
            this.optToChuc.Name = "optToChuc";
            this.optToChuc.Size = new System.Drawing.Size(65, 17);
            this.optToChuc.TabIndex = 551;
            this.optToChuc.Text = "Tổ chức";
            this.optToChuc.UseVisualStyleBackColor = true;
            // 
            // optGiaDinhCaNhan
            // 
            this.optGiaDinhCaNhan.AutoSize = true;
            this.optGiaDinhCaNhan.Checked = true;
            this.optGiaDinhCaNhan.Enabled = false;
            this.optGiaDinhCaNhan.Location = new System.Drawing.Point(144, 111);
            this.optGiaDinhCaNhan.Name = "optGiaDinhCaNhan";
            this.optGiaDinhCaNhan.Size = new System.Drawing.Size(122, 17);
            this.optGiaDinhCaNhan.TabIndex = 550;
            this.optGiaDinhCaNhan.TabStop = true;
            this.optGiaDinhCaNhan.Text = "Hộ gia đình cá nhân";
            this.optGiaDinhCaNhan.UseVisualStyleBackColor = true;
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(-1, 234);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(386, 18);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 549;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(-1, 253);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(386, 8);
            this.panel2.TabIndex = 548;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(-2, 46);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(386, 8);
            this.panel3.TabIndex = 547;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(2, -1);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(382, 46);
            this.lblTieuDe.TabIndex = 546;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDanhSach
            // 
            this.btnDanhSach.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnDanhSach.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnDanhSach.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnDanhSach.Location = new System.Drawing.Point(79, 150);
            this.btnDanhSach.Name = "btnDanhSach";
            this.btnDanhSach.Size = new System.Drawing.Size(215, 26);
            this.btnDanhSach.TabIndex = 545;
            this.btnDanhSach.Text = "Tạo thông tin chi tiết xét duyệt";
            this.btnDanhSach.UseVisualStyleBackColor = true;
            this.btnDanhSach.Click += new System.EventHandler(this.btnDanhSach_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(383, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 259);
            this.panel6.TabIndex = 613;
            // 
            // frmDSXetDuyet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 261);
            this.Controls.Add(this.panel1);
            this.Name = "frmDSXetDuyet";
            this.Text = "Danh sách chi tiết xét duyệt";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDSXetDuyet_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Table field reused for the distinct Dia_DanhO result and then for each per-worksheet row
        /// query. It persists between calls but is only read inside TaoDSXetDuyet, right after the
        /// query that filled it.
        /// </summary>
        private System.Data.DataTable dtbData;
        
    }
}
