/*
 * Lists the scanned PDF files under a folder the user picks and writes that list as a
 * SpreadsheetML workbook. Each folder or file-name key is looked up in the ThuaDat table to fill
 * in the other pair of values, and a second action prefixes strMaXa onto PDF names inside
 * sub-folders. The constructor reads the Get_* values once through A.Data, btnOpenFolder_Click
 * fills txtPath, and btnDanhSachExcel_Click picks a generator from the folder-layout option. Every
 * generator writes DSFileHoSoQuet.xls into the application's strMaXa sub-folder, runs one query
 * per key through the shared ProcessData, then shows a message and opens the file. The generators
 * share txtPath, the option and check boxes read at run time, the strSQL field, and a progress bar
 * that wraps from 100 back to 0.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LIS
{
    /// <summary>
    /// All scanning, querying and file writing runs synchronously inside the click handlers on the
    /// UI thread. One open instance is handed out through the static fForm field.
    /// </summary>
    public class frmReadFileNameHoSoQuet : System.Windows.Forms.Form
    {
        #region Khai bao bien
        /// <summary>
        /// The shared data helper. The constructor opens and closes its oConnect around the
        /// lookups. Each generator passes the current strSQL to ConnectDB and then reads the result
        /// from oDataSet.Tables[0], so a query must finish before its values are read.
        /// </summary>
        private LIS.Components.ProcessData myData;
        /// <summary>
        /// A single field reused by every generator and rebuilt for each folder or file key. The
        /// Ma_Xa filter is always appended last, after the pair or number condition.
        /// </summary>
        private string strSQL = null;
        /// <summary>
        /// These fields are filled once in the constructor from the A.Data lookups. Of them, only
        /// strTenXa is read later in this class, as the name shown in every report title.
        /// </summary>
        private string strMaTinh = null;
        private string strMaHuyen = null;
        private string strMaXa = null;
        private string strTenTinh = null;
        private string strTenHuyen = null;
        private string strTenXa = null;
        private string strTenTinhHT = null;
        private string strTenHuyenHT = null;
        private string strTenXaHT = null;
        /// <summary>
        /// xltext supplies Chuoi_Viet_Hoa_Chu_Dau for the title cell and, in ReadXML, for the
        /// old-value cells. xlData supplies the Get_* lookups, which are called only in the
        /// constructor.
        /// </summary>
        private A.Text xltext;
        private A.Data xlData;
        private DataTable oTable = null;
        /// <summary>
        /// Holds the instance that JustOnly hands out. The FormClosing handler sets it back to
        /// null, so a closed form is not returned again.
        /// </summary>
        public static frmReadFileNameHoSoQuet fForm;
        #endregion
        #region Khai bao control
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtPath;
        private LIS.Components.MyXPButton btnDanhSachExcel;
        private System.Windows.Forms.Label label7;
        private LIS.Components.MyXPButton btnOpenFolder;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FolderBrowserDialog oForderBrowserDialog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// optFolder selects the flat layout, with PDFs directly in the chosen folder, and
        /// optSubFolder selects the layout with one sub-folder per key. btnDanhSachExcel_Click
        /// reads only optSubFolder's Checked state to choose the generator.
        /// </summary>
        private System.Windows.Forms.RadioButton optFolder;
        private System.Windows.Forms.RadioButton optSubFolder;
        /// <summary>
        /// These two boxes are kept as an exclusive pair by their CheckedChanged handlers. The
        /// generators read only chkToThuaMoi and treat its unchecked state as the old-pair layout,
        /// so chkToThuaCu matters only through that pairing.
        /// </summary>
        private System.Windows.Forms.CheckBox chkToThuaCu;
        private System.Windows.Forms.CheckBox chkToThuaMoi;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// The constructor sets the range to 0–100 with step 1. The generators add one per folder,
        /// row or run and reset to 0 once the value reaches 100, so the bar shows activity rather
        /// than the fraction done.
        /// </summary>
        private System.Windows.Forms.ProgressBar prbar;
        private LIS.Components.MyXPButton btnAddMaXa;
        /// <summary>
        /// Only ReadXML and ReadXML_SubFolder read this box. When it is checked, a sub-folder name
        /// is taken whole as a SoPhatHanhGCN value instead of being split at a dash into a pair.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSoPhatHanh;
        private System.Windows.Forms.Panel panel6;
        #endregion
        private int _Print = 0;
        /// <summary>
        /// The designer container that Dispose releases. InitializeComponent never assigns it, so
        /// it stays null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because every later statement touches controls or
        /// the progress bar that it creates.
        /// </summary>
        public frmReadFileNameHoSoQuet()
        {
            InitializeComponent();
            myData = new LIS.Components.ProcessData();
            xltext = new A.Text();
            xlData = new A.Data();
            // The wrap tests in the generators compare Value with 100. A Maximum lower than 100
            // would therefore make the Value increment throw ArgumentOutOfRangeException before
            // the reset branch is reached.
            this.prbar.Minimum = 0;
            this.prbar.Maximum = 100;
            this.prbar.Step = 1;
            this.prbar.Visible = false;
            // The connection is open only for the seven lookups below and is closed straight after
            // them. The queries the generators run later go through ConnectDB instead.
            myData.OpenConnect();

            // The title label and strTenXaHT both take the Get_TenXa text. strTenXa instead takes
            // Get_TenXaDayDu, and that is the value each report title shows after
            // Chuoi_Viet_Hoa_Chu_Dau.
            this.lblTieuDe.Text = xlData.Get_TenXa(myData.oConnect);
            strMaTinh = xlData.Get_MaTinh(myData.oConnect);
            strMaHuyen = xlData.Get_MaHuyen(myData.oConnect);
            strMaXa = xlData.Get_MaXa(myData.oConnect);
            strTenTinhHT = xlData.Get_TenTinh(myData.oConnect);
            strTenHuyenHT = xlData.Get_TenHuyen(myData.oConnect);
            strTenXaHT = xlData.Get_TenXa(myData.oConnect);
            strTenXa = xlData.Get_TenXaDayDu(myData.oConnect);

            myData.oConnect.Close();
            strTenTinh = "";
            if ((LIS.Components.GlobalDefining.strMaTinh == "44") || (LIS.Components.GlobalDefining.strMaTinh == "14"))
            {
                optFolder.Checked = true;
                optSubFolder.Checked = false;
            }
            else
            {
                optFolder.Checked = false;
                optSubFolder.Checked = true;
            }
            // This test runs after the strMaTinh test, so the strSubFolder setting gives the final
            // mode. Any value other than empty text or "0" picks the sub-folder layout, and a null
            // value counts as set, because null differs from both strings. Each change of Checked
            // raises the handlers wired in InitializeComponent, so chkSoPhatHanh's Enabled state
            // follows the chosen mode.
            if ((LIS.Components.GlobalDefining.strSubFolder != "") && (LIS.Components.GlobalDefining.strSubFolder != "0"))
            {
                optSubFolder.Checked = true;
                optFolder.Checked = false;
            }
            else
            {
                optSubFolder.Checked = false;
                optFolder.Checked = true;
            }
            //TaoFolder
            string folder = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa;
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(folder);
            }
        }
        /// <summary>
        /// Returns the cached form while one is open and builds one otherwise, so repeated calls
        /// give the same window until it closes.
        /// </summary>
        public static frmReadFileNameHoSoQuet JustOnly()
        {
            if (fForm == null) fForm = new frmReadFileNameHoSoQuet();
            return fForm;
        }
        /// <summary>
        /// Clearing the static reference on close is what lets the next JustOnly call construct a
        /// fresh form.
        /// </summary>
        private void frmReadFileNameHoSoQuet_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            fForm = null;
        }

        /// <summary>
        /// Only an OK result copies the chosen path into txtPath, and Cancel keeps the earlier
        /// text. The browser starts at MyComputer and hides the new-folder button, so only an
        /// existing folder can be picked.
        /// </summary>
        private void btnOpenFolder_Click(object sender, System.EventArgs e)
        {
            oForderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            oForderBrowserDialog.ShowNewFolderButton = false;
            DialogResult result = oForderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string folderName = oForderBrowserDialog.SelectedPath;
                txtPath.Text = folderName;
            }
        }

        // gia tri chuoi dua vao cau lenh SQL
        private static string ChuoiSQL(string strGiaTri)
        {
            // Null becomes empty text, so a caller that wraps the result in quotes still produces
            // a valid literal, '' .
            if (strGiaTri == null) return "";
            // Each single quote is doubled, which is how SQL writes a quote inside a quoted
            // literal: O'Ha becomes O''Ha. Callers add the surrounding quotes themselves.
            return strGiaTri.Replace("'", "''");
        }
        // gia tri so dua vao cau lenh SQL
        private static string SoSQL(string strGiaTri)
        {
            long lGiaTri;
            // Only a plain integer is accepted after trimming, parsed with the invariant culture.
            // " 12 " and "-3" pass; "12a", "9.pdf", "1,5" and any value outside the long range
            // fail.
            if (strGiaTri != null && long.TryParse(strGiaTri.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out lGiaTri))
                return lGiaTri.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // Null or non-integer input gives the bare word NULL in place of a number, so the text
            // put into the statement is never raw input.
            return "NULL";
        }

        /// <summary>
        /// Handles a two-level sub-folder layout: each top-level folder is a key, and each folder
        /// inside it becomes one spreadsheet row listing up to six PDFs. As it goes, it copies
        /// those PDFs up into the key folder and deletes each inner folder recursively, so a run
        /// changes the folder tree on disk.
        /// </summary>
        private void ReadXML()
        {
            // The bar is shown for the whole run and hidden again at the end of the method.
            this.prbar.Visible = true;
            // Kiem tra tao file excel
            int iRow = 1;
            DirectoryInfo di = new DirectoryInfo(txtPath.Text);

            int iA = txtPath.Text.LastIndexOf('\\');
            iA++;
            string iB = txtPath.Text.Substring(0, iA - 1);

            // dirs, from the trimmed path, drives the row loop. dirsname, from the untrimmed text
            // through di, is used only to decide whether any sub-folders exist at all.
            string[] dirs = System.IO.Directory.GetDirectories(txtPath.Text.Trim());

            //TimKiemFile
            DirectoryInfo[] dirsname = di.GetDirectories("*", SearchOption.TopDirectoryOnly);

            // Creates the output folder again, so the write below has a target even if the folder
            // was removed after the constructor ran.
            string folder = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa;
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.DirectoryInfo di1 = System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa);
            }

            // With no sub-folders, only a message is shown and no workbook is written or touched.
            if (dirsname.Length != 0)
            {
                // A stop message replaces the whole report when the output folder is missing.
                if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa))
                {
                    DialogResult oDl;
                    oDl = System.Windows.Forms.MessageBox.Show("Vui lòng chọn tạo thư mục \\" + LIS.Components.GlobalDefining.strMaXa + " để lưu file Excel !", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else
                {
                    // Every generator uses this same path, so each run replaces the previous list.
                    // A StreamWriter built from a path creates the file or truncates an existing
                    // one.
                    string outFile = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls";
                    // Create new file
                    System.IO.StreamWriter os = new StreamWriter(outFile);
                    // What follows is SpreadsheetML, Excel's XML workbook format, saved under an
                    // .xls name. The mso-application instruction marks the XML as an Excel sheet
                    // so that it opens in Excel.
                    os.WriteLine("<?xml version='1.0'?> ");
                    os.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                    os.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                    os.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                    os.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                    os.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                    os.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                    os.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                    os.WriteLine(" <Author>NguyenVanA</Author> ");
                    os.WriteLine(" <LastAuthor>NguyenVanA</LastAuthor> ");
                    os.WriteLine(" <Created>2011-09-30T01:56:16Z</Created> ");
                    os.WriteLine(" <LastSaved>2011-09-30T02:39:09Z</LastSaved> ");
                    os.WriteLine(" <Version>12.00</Version> ");
                    os.WriteLine(" </DocumentProperties> ");
                    os.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                    os.WriteLine(" <WindowHeight>9870</WindowHeight> ");
                    os.WriteLine("  <WindowWidth>15195</WindowWidth> ");
                    os.WriteLine(" <WindowTopX>120</WindowTopX> ");
                    os.WriteLine(" <WindowTopY>60</WindowTopY> ");
                    os.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
                    os.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
                    os.WriteLine(" </ExcelWorkbook> ");
                    // Style IDs used by the cells below: s21 is bold, centred and wrapped header
                    // text, s23 is plain 12-point text, s25 is centred 12-point text, and s27 is
                    // the large title. s22 and s26 are declared as well.
                    os.WriteLine(" <Styles>");
                    os.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
                    os.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
                    os.WriteLine(" <Borders/>");
                    os.WriteLine(" <Font ss:FontName='Arial'/>");
                    os.WriteLine(" <Interior/>");
                    os.WriteLine(" <NumberFormat/>");
                    os.WriteLine(" <Protection/>");
                    os.WriteLine(" </Style>");
                    os.WriteLine(" <Style ss:ID='s21'>");
                    os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                    os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                    os.WriteLine(" </Style>");
                    os.WriteLine(" <Style ss:ID='s22'>");
                    os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                    os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                    os.WriteLine(" </Style>");
                    os.WriteLine(" <Style ss:ID='s23'>");
                    os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                    os.WriteLine(" </Style>");
                    os.WriteLine(" <Style ss:ID='s25'>");
                    os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                    os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                    os.WriteLine(" </Style>");
                    os.WriteLine(" <Style ss:ID='s26'>");
                    os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                    os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                    os.WriteLine(" <NumberFormat ss:Format='Short Date'/>");
                    os.WriteLine(" </Style>");
                    os.WriteLine(" <Style ss:ID='s27'>");
                    os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                    os.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='18' ss:Color='#000080'    ss:Bold='1'/>");
                    os.WriteLine(" </Style>");
                    os.WriteLine(" </Styles>");
                    // The first sheet takes its name from strMaXa and holds all the data. The two
                    // sheets after it are empty.
                    os.WriteLine(" <Worksheet ss:Name='" + LIS.Components.GlobalDefining.strMaXa + "'>");
                    // The Expanded counts must be at least the real size of the table. The widest
                    // row here has 14 cells, and the row total, title and header rows included,
                    // has to stay within 99999.
                    os.WriteLine(" <Table ss:ExpandedColumnCount='21' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1'>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='35.25'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.5'/>");
                    // The two key columns change width with chkSoPhatHanh: narrow for a sheet and
                    // plot pair, wide for a SoPhatHanhGCN value and its joined pairs.
                    if (!chkSoPhatHanh.Checked)
                    {
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.5'/>");
                    }
                    else
                    {
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.75'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150.5'/>");
                    }
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150.5'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='120'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='100'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='90'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='70'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='70'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='70'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='70'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='58.25'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='59.25'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='43.75'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='70.25'/>");
                    // ss:Span='1' repeats this width for one more column, so this element covers
                    // two columns.
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>");
                    os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57.25'/>");
                    os.WriteLine(" <Row ss:AutoFitHeight='0'>");
                    // The title cell spans ten columns (MergeAcross 9) and two rows (MergeDown 1).
                    // The empty Row element that follows is the second row of that merge, so the
                    // title ends up two rows tall.
                    os.WriteLine(" <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data  ss:Type='String'>Danh sách  file Hồ sơ quét tại " + xltext.Chuoi_Viet_Hoa_Chu_Dau(strTenXa) + "</Data></Cell>");
                    os.WriteLine(" </Row>");
                    os.WriteLine(" <Row ss:AutoFitHeight='0'/>");
                    os.WriteLine(" <Row ss:Height='16.75'>");
                    // Every header cell has MergeDown 1, so it covers this row and the empty 15.75
                    // row written after it. Data therefore starts on the fifth sheet row.
                    os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>");
                    os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ và tên hiện tại</Data></Cell>");
                    // The header labels for the two key columns switch with the same chkSoPhatHanh
                    // test as the column widths, so labels and widths always agree.
                    if (!chkSoPhatHanh.Checked)
                    {
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa số</Data></Cell>");
                    }
                    else
                    {
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Số phát hành</Data></Cell>");
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ-Thửa</Data></Cell>");
                    }
                    os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy chứng nhận</Data></Cell>");
                    os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ </Data></Cell>");
                    os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ tên</Data></Cell>");
                    os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Số phát hành</Data></Cell>");
                    os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Số vào sổ</Data></Cell>");
                    os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Ngày cấp</Data></Cell>");
                    os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Cấp lịch sử</Data></Cell>");
                    // The two old-value headers change in the same way: SPH cũ and Tờ-Thửa cũ
                    // label the joined lists built in number mode, and Tờ cũ and Thửa cũ label the
                    // single pair.
                    if (!chkSoPhatHanh.Checked)
                    {
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ cũ</Data></Cell>");
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa cũ</Data></Cell>");
                    }
                    else
                    {
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>SPH cũ</Data></Cell>");
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ-Thửa cũ</Data></Cell>");
                    }
                    // This blank header matches the blank cell that ends every data row, so the
                    // cell counts line up.
                    os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>");
                    os.WriteLine(" </Row>");
                    os.WriteLine(" <Row ss:Height='15.75'>");
                    os.WriteLine(" </Row>");
                    // These locals carry the parsed and looked-up values from one key folder to
                    // the next. Any of them not reassigned in an iteration keeps what the previous
                    // folder left.
                    string strSoThuaBD = "";
                    string strToBD = "";
                    string strSH_BD = "";
                    string strMa_Thua = "";
                    string strToCu = "";
                    string strThuaCu = "";
                    string strSoPH = "";

                    foreach (string dir in dirs)
                    {
                        strSQL = "";
                        int iA1 = 0;
                        int iB1 = 0;
                        // Takes the last path segment as the folder name; for "D:\scan\1-9" that
                        // is "1-9".
                        iB1 = dir.LastIndexOf('\\');
                        iB1++;
                        string iname = dir.Substring(iB1);
                        // The name is split at its first dash: "1-9" gives "1" and "9". With no
                        // dash, IndexOf returns -1, the left part keeps the previous folder's
                        // value, and the whole name becomes the right part. A dash in first place
                        // leaves the left part unchanged in the same way.
                        iB1 = iname.IndexOf('-');
                        if (iB1 > 0)
                            strSoThuaBD = iname.Substring(0, iB1);
                        iB1++;
                        strToBD = iname.Substring(iB1);

                        // In pair mode both halves go through SoSQL, so a half like "1a" turns
                        // into NULL. The query compares the pair with SH_BD and Ma_Thua whichever
                        // pair box is checked.
                        if (!chkSoPhatHanh.Checked)
                        {
                            strSQL = "Select SH_BD, Ma_Thua, ToCu, ThuaCu, SoPhatHanhGCN, SoPhatHanhCu   From ThuaDat ";
                            strSQL = strSQL + " Where  SH_BD = " + SoSQL(strSoThuaBD) + " and Ma_Thua = " + SoSQL(strToBD);
                        }
                        else
                        {
                            // In number mode the whole folder name is the SoPhatHanhGCN value and
                            // is quoted as text.
                            strSoPH = iname;
                            strSQL = "Select SH_BD, Ma_Thua, ToCu, ThuaCu, SoPhatHanhGCN, SoPhatHanhCu   From ThuaDat ";
                            strSQL = strSQL + " Where  SoPhatHanhGCN = '" + ChuoiSQL(strSoPH) + "' ";
                        }
                        // Both forms of the query end with the Ma_Xa filter, so only rows carrying
                        // the current strMaXa can match.
                        strSQL = strSQL + " and Ma_Xa = '" + ChuoiSQL(LIS.Components.GlobalDefining.strMaXa) + "'";
                        // The statement is handed to ConnectDB, and the code below reads its
                        // result from oDataSet.Tables[0].
                        myData.ConnectDB(strSQL);

                        // Defaults set before the lookup. With chkToThuaMoi checked, the folder's
                        // pair is shown as the current pair and the old cells start empty.
                        // Otherwise the pair is shown as old and the current pair as "?". For
                        // example, in old mode with folder "5-7" and no match, the cells read "?",
                        // "?", "5", "7".
                        if (chkToThuaMoi.Checked)
                        {
                            strSH_BD = strSoThuaBD;
                            strMa_Thua = strToBD;
                            strToCu = "";
                            strThuaCu = "";
                        }
                        else
                        {
                            strSH_BD = "?";
                            strMa_Thua = "?";
                            strToCu = strSoThuaBD;
                            strThuaCu = strToBD;
                        }

                        // With no table or no row, the defaults above stay in place.
                        if (myData.oDataSet.Tables.Count > 0)
                        {
                            DataTable dt = myData.oDataSet.Tables[0];
                            if (dt.Rows.Count > 0)
                            {
                                // In pair mode only the first matching row is used, even when
                                // several match. It fills whichever side the defaults left open.
                                if (!chkSoPhatHanh.Checked)
                                {
                                    System.Data.DataRow dr = dt.Rows[0];
                                    if (chkToThuaMoi.Checked)
                                    {
                                        strToCu = dr["ToCu"].ToString();
                                        strThuaCu = dr["ThuaCu"].ToString();
                                    }
                                    else
                                    {
                                        strSH_BD = dr["SH_BD"].ToString();
                                        strMa_Thua = dr["Ma_Thua"].ToString();
                                    }
                                }
                                else
                                {
                                    // In number mode all matching rows are joined. For rows (3,
                                    // 12, A1, 5, 7) and (3, 13, A2, 5, 8), given as SH_BD,
                                    // Ma_Thua, SoPhatHanhCu, ToCu, ThuaCu, the key cell gets
                                    // "3-12+3-13", the first old cell "A1+A2" and the second
                                    // "5-7+5-8".
                                    strSH_BD = strSoPH;
                                    strMa_Thua = "";
                                    strToCu = "";
                                    strThuaCu = "";
                                    int i = 0;
                                    foreach (System.Data.DataRow dr in dt.Rows)
                                    {
                                        if (i > 0)
                                        {
                                            // Every row after the first puts a '+' before its
                                            // pair. The old lists get a '+' only when they already
                                            // hold text, so an empty first value adds no leading
                                            // '+'.
                                            strMa_Thua = strMa_Thua + "+";
                                            if (strToCu != "")
                                                strToCu = strToCu + "+";
                                            if (strThuaCu != "")
                                                strThuaCu = strThuaCu + "+";
                                        }
                                        strMa_Thua = strMa_Thua + dr["SH_BD"].ToString() + "-" + dr["Ma_Thua"].ToString();
                                        if (dr["SoPhatHanhCu"].ToString() != "")
                                            strToCu = strToCu + dr["SoPhatHanhCu"].ToString();
                                        if (dr["ToCu"].ToString() != "")
                                            strThuaCu = strThuaCu + dr["ToCu"].ToString() + "-" + dr["ThuaCu"].ToString();
                                        i++;
                                    }
                                }

                            }
                        }
                        // The folders inside the key folder are visited in the reverse of the
                        // order GetDirectories returns. i1 counts them, so the first one visited
                        // carries the STT number and later ones get a blank STT cell.
                        string[] subdirs = System.IO.Directory.GetDirectories(dir);
                        int i1 = 0;
                        foreach (string subdir in Enumerable.Reverse(subdirs))
                        {
                            // Only the PDFs lying directly inside the inner folder are listed.
                            // Deeper folders are not searched.
                            string[] entries = System.IO.Directory.GetFiles(subdir, "*.pdf", SearchOption.TopDirectoryOnly);
                            os.WriteLine(" <Row ss:Height='16.75'> ");
                            if (i1 == 0)
                            {
                                os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + iRow + "</Data></Cell>");
                            }
                            else
                            {
                                os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'></Data></Cell>");
                            }
                            // The second column is always blank in the data rows.
                            os.WriteLine(" <Cell ss:StyleID='s23'></Cell>");

                            // Every row of one key folder repeats the same two key values.
                            os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strSH_BD + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strMa_Thua + "</Data></Cell>");

                            // The loop writes and copies at most six files. When i reaches 5, the
                            // index jumps to the end after this file, so the seventh PDF onward
                            // gets no cell and is not copied.
                            for (int i = 0; i < entries.Length; i++)
                            {
                                iA1 = entries[i].LastIndexOf('\\');
                                iA1++;
                                string iname1 = entries[i].Substring(iA1);
                                os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + iname1 + "</Data></Cell>");
                                // The copy that follows overwrites a file of the same name already
                                // in the key folder. Because inner folders are visited in reverse
                                // order, the copy from the folder visited last is the one that
                                // remains.
                                if (i == 5) i = entries.Length;

                                // Copy file
                                System.IO.File.Copy(subdir + "\\" + iname1, dir + "\\" + iname1, true);
                            }
                            // Pads the row to exactly six file cells so the cells after it stay
                            // aligned: two PDFs give two names and four empty cells.
                            if (entries.Length < 6)
                            {
                                for (int iNhay = entries.Length; iNhay < 6; iNhay++)
                                {
                                    os.WriteLine(" <Cell ss:StyleID='s25'></Cell>");
                                }
                            }
                            // The three cells after the files depend on position. The second inner
                            // folder visited (i1 == 1) gets 1 and the old values through
                            // Chuoi_Viet_Hoa_Chu_Dau. The first gets a blank, and later ones get
                            // their own index with blank old values.
                            if (i1 == 1)
                            {
                                os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>1</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + xltext.Chuoi_Viet_Hoa_Chu_Dau(strToCu) + "</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + xltext.Chuoi_Viet_Hoa_Chu_Dau(strThuaCu) + "</Data></Cell>");
                            }
                            else
                            {
                                if (i1 == 0)
                                {
                                    os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'></Data></Cell>");
                                }
                                else
                                {
                                    os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + i1 + "</Data></Cell>");
                                }
                                os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'></Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'></Data></Cell>");
                            }
                            // A blank cell closes each row, matching the blank header cell.
                            os.WriteLine(" <Cell ss:StyleID='s25'></Cell>");
                            os.WriteLine(" </Row>");
                            // Resets to 0 instead of going past Maximum 100. The bar fills over
                            // the first 100 inner folders and drops to 0 on the 101st.
                            if (prbar.Value < 100)
                            {
                                prbar.Value++;
                            }
                            else
                            {
                                prbar.Value = 0;
                            }
                            i1++;
                            // xoa thu muc con
                            System.IO.DirectoryInfo folderDelete = new System.IO.DirectoryInfo(subdir);
                            folderDelete.Delete(true);
                        }
                        // Advances once per key folder, however many inner folders it had.
                        iRow++;
                    }
                    // Closes the data table. The worksheet options and the two empty sheets that
                    // follow do not depend on the data.
                    os.WriteLine(" </Table>");
                    os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                    os.WriteLine(" <Print>");
                    os.WriteLine(" <ValidPrinterInfo/>");
                    os.WriteLine(" <HorizontalResolution>1200</HorizontalResolution>");
                    os.WriteLine(" <VerticalResolution>1200</VerticalResolution>");
                    os.WriteLine(" </Print>");
                    os.WriteLine(" <Selected/>");
                    os.WriteLine(" <Panes>");
                    os.WriteLine(" <Pane>");
                    os.WriteLine(" <Number>3</Number>");
                    os.WriteLine(" <ActiveRow>4</ActiveRow>");
                    os.WriteLine(" <ActiveCol>2</ActiveCol>");
                    os.WriteLine(" </Pane>");
                    os.WriteLine(" </Panes>");
                    os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                    os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                    os.WriteLine(" </WorksheetOptions>");
                    os.WriteLine(" </Worksheet>");
                    // Two empty sheets, Sheet2 and Sheet3, give the workbook three sheets in all.
                    os.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                    os.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
                    os.WriteLine(" </Table>");
                    os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                    os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                    os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                    os.WriteLine(" </WorksheetOptions>");
                    os.WriteLine(" </Worksheet>");
                    os.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                    os.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
                    os.WriteLine(" </Table>");
                    os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                    os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                    os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                    os.WriteLine(" </WorksheetOptions>");
                    os.WriteLine(" </Worksheet>");
                    // The closing Workbook tag has to be written before Close. Close flushes the
                    // buffered text and releases the file, so Excel can open it next.
                    os.WriteLine(" </Workbook>");
                    os.Close();
                    prbar.Value = 0;
                    // iRow above 1 means at least one key folder was written. MessageBox.Show
                    // blocks until it is dismissed, so the file opens only after the user has read
                    // the message.
                    if (iRow > 1)
                    {
                        DialogResult dlag;
                        dlag = System.Windows.Forms.MessageBox.Show("Đã tạo được Danh sách tên file từ thư mục lưu Hồ sơ quét.\nVui lòng Save as file Excel này để sử dụng sau này.\nFile Excel này dùng để cập nhật tên file Hồ sơ quét vào phần mềm MELLAZA.", LIS.Components.GlobalDefining.messCaption);
                        FileInfo finfo = new FileInfo(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls");
                        // Process.Start receives the workbook path itself, which opens it in the
                        // program registered for .xls files.
                        if (finfo.Exists)
                        {
                            System.Diagnostics.Process.Start(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls");
                        }
                    }
                    else
                    {
                        DialogResult dlag;
                        dlag = System.Windows.Forms.MessageBox.Show("Không tìm thấy file Hồ sơ quét trong" + txtPath.Text + ", vui lòng kiểm tra lại !", LIS.Components.GlobalDefining.messCaption);
                    }
                }
            }
            else
            {
                // Shown when the chosen folder has no sub-folders.
                DialogResult dlag;
                dlag = System.Windows.Forms.MessageBox.Show("Không có thư mục con nào !", LIS.Components.GlobalDefining.messCaption);
            }
            // Hidden at the end of every branch, including the message-only ones.
            this.prbar.Visible = false;
        }
        /// <summary>
        /// Handles a one-level layout: each sub-folder of the chosen folder is one key and exactly
        /// one row, and its PDFs are only listed, never copied, moved or deleted. This is the
        /// generator used in sub-folder mode, and its writing runs inside a try so any exception
        /// ends in a failure message.
        /// </summary>
        private void ReadXML_SubFolder()
        {
            this.prbar.Visible = true;
            // Kiem tra tao file excel
            int iRow = 1;
            // dirsname drives both the empty check and the row loop here, so rows follow the order
            // GetDirectories returns.
            DirectoryInfo di = new DirectoryInfo(txtPath.Text);

            //TimKiemFile
            DirectoryInfo[] dirsname = di.GetDirectories("*", SearchOption.TopDirectoryOnly);

            // Creates the output folder when needed, just as ReadXML does, so the Exists test
            // below finds it.
            string folder = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa;
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.DirectoryInfo di1 = System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa);
            }

            // With no sub-folders, the method shows a message and writes nothing.
            if (dirsname.Length != 0)
            {
                if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa))
                {
                    DialogResult oDl;
                    oDl = System.Windows.Forms.MessageBox.Show("Vui lòng chọn tạo thư mục \\" + LIS.Components.GlobalDefining.strMaXa + " để lưu file Excel !", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else
                {
                    // The try covers creating the file, running every query and writing every row.
                    // Any exception is turned into the failure message below instead of reaching
                    // the caller.
                    try
                    {
                        // The same fixed output path as the other generators, so this run replaces
                        // any earlier list.
                        string outFile = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls";
                        // Create new file
                        System.IO.StreamWriter os = new StreamWriter(outFile);
                        os.WriteLine("<?xml version='1.0'?> ");
                        os.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                        os.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                        os.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                        os.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                        os.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                        os.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                        os.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                        os.WriteLine(" <Author>NguyenVanA</Author> ");
                        os.WriteLine(" <LastAuthor>NguyenVanA</LastAuthor> ");
                        os.WriteLine(" <Created>2011-09-30T01:56:16Z</Created> ");
                        os.WriteLine(" <LastSaved>2011-09-30T02:39:09Z</LastSaved> ");
                        os.WriteLine(" <Version>12.00</Version> ");
                        os.WriteLine(" </DocumentProperties> ");
                        os.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                        os.WriteLine(" <WindowHeight>9870</WindowHeight> ");
                        os.WriteLine("  <WindowWidth>15195</WindowWidth> ");
                        os.WriteLine(" <WindowTopX>120</WindowTopX> ");
                        os.WriteLine(" <WindowTopY>60</WindowTopY> ");
                        os.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
                        os.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
                        os.WriteLine(" </ExcelWorkbook> ");
                        os.WriteLine(" <Styles>");
                        os.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
                        os.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
                        os.WriteLine(" <Borders/>");
                        os.WriteLine(" <Font ss:FontName='Arial'/>");
                        os.WriteLine(" <Interior/>");
                        os.WriteLine(" <NumberFormat/>");
                        os.WriteLine(" <Protection/>");
                        os.WriteLine(" </Style>");
                        os.WriteLine(" <Style ss:ID='s21'>");
                        os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                        os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                        os.WriteLine(" </Style>");
                        os.WriteLine(" <Style ss:ID='s22'>");
                        os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                        os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                        os.WriteLine(" </Style>");
                        os.WriteLine(" <Style ss:ID='s23'>");
                        os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                        os.WriteLine(" </Style>");
                        os.WriteLine(" <Style ss:ID='s25'>");
                        os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                        os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                        os.WriteLine(" </Style>");
                        os.WriteLine(" <Style ss:ID='s26'>");
                        os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                        os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                        os.WriteLine(" <NumberFormat ss:Format='Short Date'/>");
                        os.WriteLine(" </Style>");
                        os.WriteLine(" <Style ss:ID='s27'>");
                        os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                        os.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='18' ss:Color='#000080'    ss:Bold='1'/>");
                        os.WriteLine(" </Style>");
                        os.WriteLine(" </Styles>");
                        os.WriteLine(" <Worksheet ss:Name='" + LIS.Components.GlobalDefining.strMaXa + "'>");
                        // Each data row here has 13 cells: STT, a blank cell, two key cells, six
                        // file cells, two old-value cells and a closing blank cell.
                        os.WriteLine(" <Table ss:ExpandedColumnCount='20' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1'>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='35.25'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.5'/>");
                        // The key columns widen in number mode, where a cell can hold a
                        // SoPhatHanhGCN value or several pairs joined with '+'.
                        if (!chkSoPhatHanh.Checked)
                        {
                            os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>");
                            os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.5'/>");
                        }
                        else
                        {
                            os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.75'/>");
                            os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150.5'/>");
                        }
                        // The six wide columns after the key columns hold the six file-name slots.
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150.5'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='81'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68.25'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='59.25'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='43.75'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='74.25'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>");
                        os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57.25'/>");
                        os.WriteLine(" <Row ss:AutoFitHeight='0'>");
                        // Same title cell as in ReadXML: ten columns by two rows, with the empty
                        // row after it completing the merge.
                        os.WriteLine(" <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data  ss:Type='String'>Danh sách  file Hồ sơ quét tại " + xltext.Chuoi_Viet_Hoa_Chu_Dau(strTenXa) + "</Data></Cell>");
                        os.WriteLine(" </Row>");
                        os.WriteLine(" <Row ss:AutoFitHeight='0'/>");
                        os.WriteLine(" <Row ss:Height='16.75'>");
                        // The header row and the empty 15.75 row after it together form the
                        // two-row merged header.
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>");
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ và tên</Data></Cell>");
                        if (!chkSoPhatHanh.Checked)
                        {
                            os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
                            os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa số</Data></Cell>");
                        }
                        else
                        {
                            os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Số phát hành</Data></Cell>");
                            os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ-Thửa</Data></Cell>");
                        }
                        // Six numbered file headers, one for each of the padded file slots in
                        // every data row.
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy chứng nhận</Data></Cell>");
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ </Data></Cell>");
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 3</Data></Cell>");
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 4</Data></Cell>");
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 5</Data></Cell>");
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 6</Data></Cell>");
                        if (!chkSoPhatHanh.Checked)
                        {
                            os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ cũ</Data></Cell>");
                            os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa cũ</Data></Cell>");
                        }
                        else
                        {
                            os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>SPH cũ</Data></Cell>");
                            os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ-Thửa cũ</Data></Cell>");
                        }
                        os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>");
                        os.WriteLine(" </Row>");
                        os.WriteLine(" <Row ss:Height='15.75'>");
                        os.WriteLine(" </Row>");
                        // These carry values across iterations. In pair mode a name without a dash
                        // leaves the pair as the previous folder set it.
                        string strSoThuaBD = "";
                        string strToBD = "";
                        string strSH_BD = "";
                        string strMa_Thua = "";
                        string strToCu = "";
                        string strThuaCu = "";
                        string strSoPH = "";
                        // Each entry yields exactly one row, whether or not it holds any PDFs.
                        for (int iDir = 0; iDir < dirsname.Length; iDir++)
                        {
                            //kiem tra va lay data
                            strSQL = "";
                            int iA1 = 0;

                            // The name is split at its first dash: "12-345" gives "12" and "345",
                            // and "1-9-2" gives "1" and "9-2". In new-pair mode SoSQL turns "9-2"
                            // into NULL.
                            if (!chkSoPhatHanh.Checked)
                            {
                                iA1 = dirsname[iDir].Name.IndexOf('-');
                                if (iA1 != -1)
                                {
                                    strSoThuaBD = dirsname[iDir].Name.Substring(0, iA1);
                                    strToBD = dirsname[iDir].Name.Substring(iA1 + 1);
                                    strSQL = "Select SH_BD, Ma_Thua, ToCu, ThuaCu, SoPhatHanhGCN, SoPhatHanhCu   From ThuaDat ";
                                    // The pair mode picks the query columns. New pairs are
                                    // compared as numbers with SH_BD and Ma_Thua, and old pairs as
                                    // quoted text with ToCu and ThuaCu, so an old value like "05"
                                    // must equal the stored text exactly.
                                    if (chkToThuaMoi.Checked)
                                    {
                                        strSQL = strSQL + " Where  SH_BD = " + SoSQL(strSoThuaBD) + " and Ma_Thua = " + SoSQL(strToBD);
                                    }
                                    else
                                    {
                                        strSQL = strSQL + " Where  ToCu = '" + ChuoiSQL(strSoThuaBD) + "' and ThuaCu = '" + ChuoiSQL(strToBD) + "'";
                                    }
                                }
                            }
                            else
                            {
                                // In number mode the whole folder name is the SoPhatHanhGCN value,
                                // and the parsed pair from earlier folders is not refreshed.
                                strSoPH = dirsname[iDir].Name;
                                strSQL = "Select SH_BD, Ma_Thua, ToCu, ThuaCu, SoPhatHanhGCN, SoPhatHanhCu   From ThuaDat ";
                                strSQL = strSQL + " Where  SoPhatHanhGCN = '" + ChuoiSQL(strSoPH) + "' ";
                            }
                            // The Ma_Xa filter is appended to whichever condition was built,
                            // limiting matches to the current strMaXa.
                            strSQL = strSQL + " and Ma_Xa = '" + ChuoiSQL(LIS.Components.GlobalDefining.strMaXa) + "'";
                            // Runs the lookup. Every branch below reads only the first table of
                            // oDataSet.
                            myData.ConnectDB(strSQL);

                            // Defaults before the lookup: new-pair mode shows the folder's pair as
                            // current with empty old cells, and old-pair mode shows "?" for the
                            // current pair and the folder's pair as old. For example, old mode
                            // with folder "5-7" and a match of SH_BD 2 and Ma_Thua 40 gives "2",
                            // "40", "5", "7".
                            if (chkToThuaMoi.Checked)
                            {
                                strSH_BD = strSoThuaBD;
                                strMa_Thua = strToBD;
                                strToCu = "";
                                strThuaCu = "";
                            }
                            else
                            {
                                strSH_BD = "?";
                                strMa_Thua = "?";
                                strToCu = strSoThuaBD;
                                strThuaCu = strToBD;

                            }

                            // With no table or no rows, the defaults stay in place for this row.
                            if (myData.oDataSet.Tables.Count > 0)
                            {
                                DataTable dt = myData.oDataSet.Tables[0];
                                if (dt.Rows.Count > 0)
                                {
                                    // Pair mode takes only the first matching row and fills just
                                    // the side the defaults left open.
                                    if (!chkSoPhatHanh.Checked)
                                    {
                                        System.Data.DataRow dr = dt.Rows[0];
                                        if (chkToThuaMoi.Checked)
                                        {
                                            strToCu = dr["ToCu"].ToString();
                                            strThuaCu = dr["ThuaCu"].ToString();
                                        }
                                        else
                                        {
                                            strSH_BD = dr["SH_BD"].ToString();
                                            strMa_Thua = dr["Ma_Thua"].ToString();
                                        }
                                    }
                                    else
                                    {
                                        // Number mode joins every matching row: the key cell gets
                                        // "SH_BD-Ma_Thua" pairs joined by '+', the first old cell
                                        // gets the non-empty SoPhatHanhCu values, and the second
                                        // gets "ToCu-ThuaCu" for rows with a ToCu.
                                        strSH_BD = strSoPH;
                                        strMa_Thua = "";
                                        strToCu = "";
                                        strThuaCu = "";
                                        int i = 0;
                                        foreach (System.Data.DataRow dr in dt.Rows)
                                        {
                                            if (i > 0)
                                            {
                                                strMa_Thua = strMa_Thua + "+";
                                                if (strToCu != "")
                                                    strToCu = strToCu + "+";
                                                if (strThuaCu != "")
                                                    strThuaCu = strThuaCu + "+";
                                            }
                                            strMa_Thua = strMa_Thua + dr["SH_BD"].ToString() + "-" + dr["Ma_Thua"].ToString();
                                            if (dr["SoPhatHanhCu"].ToString() != "")
                                                strToCu = strToCu + dr["SoPhatHanhCu"].ToString();
                                            if (dr["ToCu"].ToString() != "")
                                                strThuaCu = strThuaCu + dr["ToCu"].ToString() + "-" + dr["ThuaCu"].ToString();
                                            i++;
                                        }
                                    }

                                }
                            }
                            // Rebuilds the folder path from txtPath and the folder name. Only
                            // top-level PDFs are listed, and the order GetFiles returns decides
                            // which six appear.
                            string[] entries = System.IO.Directory.GetFiles(txtPath.Text + "\\" + dirsname[iDir].Name, "*.pdf", SearchOption.TopDirectoryOnly);

                            os.WriteLine(" <Row ss:Height='16.75'> ");
                            // Every row gets its own STT number here, because each sub-folder is
                            // exactly one row.
                            os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + iRow + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s23'></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strSH_BD + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strMa_Thua + "</Data></Cell>");

                            for (int i = 0; i < entries.Length; i++)
                            {
                                // LastIndexOfAny accepts either slash, so only the name after the
                                // last separator is kept: "D:\s\1-9\A.pdf" yields "A.pdf".
                                iA1 = entries[i].LastIndexOfAny(new[] { '\\', '/' });
                                iA1++;
                                string iname1 = entries[i].Substring(iA1);
                                os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + iname1 + "</Data></Cell>");
                                // After the sixth name the index jumps to the end, so at most six
                                // names are written.
                                if (i == 5) i = entries.Length;
                            }
                            // Pads the row to six file cells; a folder with no PDFs gets six empty
                            // cells.
                            if (entries.Length < 6)
                            {
                                for (int iNhay = entries.Length; iNhay < 6; iNhay++)
                                {
                                    os.WriteLine(" <Cell ss:StyleID='s25'></Cell>");
                                }
                            }

                            // The old values are written as they are, without the
                            // Chuoi_Viet_Hoa_Chu_Dau step that ReadXML applies.
                            os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strToCu + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strThuaCu + "</Data></Cell>");

                            os.WriteLine(" <Cell ss:StyleID='s25'></Cell>");
                            os.WriteLine(" </Row>");
                            // Counts rows, so after the loop iRow equals the number of sub-folders
                            // plus one.
                            iRow++;
                            // Resets to 0 instead of going past Maximum 100, which would throw.
                            if (prbar.Value < 100)
                            {
                                prbar.Value++;
                            }
                            else
                            {
                                prbar.Value = 0;
                            }
                        }
                        os.WriteLine(" </Table>");
                        os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                        os.WriteLine(" <Print>");
                        os.WriteLine(" <ValidPrinterInfo/>");
                        os.WriteLine(" <HorizontalResolution>1200</HorizontalResolution>");
                        os.WriteLine(" <VerticalResolution>1200</VerticalResolution>");
                        os.WriteLine(" </Print>");
                        os.WriteLine(" <Selected/>");
                        os.WriteLine(" <Panes>");
                        os.WriteLine(" <Pane>");
                        os.WriteLine(" <Number>3</Number>");
                        os.WriteLine(" <ActiveRow>4</ActiveRow>");
                        os.WriteLine(" <ActiveCol>2</ActiveCol>");
                        os.WriteLine(" </Pane>");
                        os.WriteLine(" </Panes>");
                        os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                        os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                        os.WriteLine(" </WorksheetOptions>");
                        os.WriteLine(" </Worksheet>");
                        os.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                        os.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
                        os.WriteLine(" </Table>");
                        os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                        os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                        os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                        os.WriteLine(" </WorksheetOptions>");
                        os.WriteLine(" </Worksheet>");
                        os.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                        os.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
                        os.WriteLine(" </Table>");
                        os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                        os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                        os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                        os.WriteLine(" </WorksheetOptions>");
                        os.WriteLine(" </Worksheet>");
                        os.WriteLine(" </Workbook>");
                        // Close flushes the buffered XML and releases the file before
                        // Process.Start tries to open it.
                        os.Close();
                        prbar.Value = 0;
                        // dirsname was checked to be non-empty, so at least one row was written
                        // and this branch runs whenever the loop finished.
                        if (iRow > 1)
                        {
                            DialogResult dlag;
                            dlag = System.Windows.Forms.MessageBox.Show("Đã tạo được Danh sách tên file từ thư mục lưu Hồ sơ quét.\nVui lòng Save as file Excel này để sử dụng sau này.\nFile Excel này dùng để cập nhật tên file Hồ sơ quét vào phần mềm MELLAZA.", LIS.Components.GlobalDefining.messCaption);
                            FileInfo finfo = new FileInfo(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls");
                            if (finfo.Exists)
                            {
                                System.Diagnostics.Process.Start(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls");
                            }
                        }
                        else
                        {
                            DialogResult dlag;
                            dlag = System.Windows.Forms.MessageBox.Show("Không tìm thấy file Hồ sơ quét trong" + txtPath.Text + ", vui lòng kiểm tra lại !", LIS.Components.GlobalDefining.messCaption);
                        }
                    }
                    catch
                    {
                        // Any exception after the try started ends here, and the message is the
                        // only report; the exception itself is not shown.
                        System.Windows.Forms.MessageBox.Show("Không tạo được Danh sách tên file từ thư mục lưu Hồ sơ quét  !", LIS.Components.GlobalDefining.messCaption);
                    }
                }
            }
            else
            {
                DialogResult dlag;
                dlag = System.Windows.Forms.MessageBox.Show("Không có thư mục con nào !", LIS.Components.GlobalDefining.messCaption);
            }
            // The bar is hidden on every path, including after the catch.
            this.prbar.Visible = false;
        }
        /// <summary>
        /// Handles the flat layout: every PDF directly in the chosen folder is read, and a key is
        /// taken from the second and third dash-separated parts of its name. Consecutive files with
        /// the same key are grouped into one row in the File_pdf buffer, and all rows are written
        /// after the scan.
        /// </summary>
        private void ExcelHSQ_KhongCoThuMucCon()
        {
            this.prbar.Visible = true;
            // Kiem tra tao file excel
            int iRow = 1;
            DirectoryInfo di = new DirectoryInfo(txtPath.Text);

            //TimKiemFile
            DirectoryInfo[] dirsname = di.GetDirectories("*", SearchOption.TopDirectoryOnly);
            // Unlike the sub-folder generators, this one does not create the output folder; it
            // stops with a message when the folder is missing.
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa))
            {
                DialogResult oDl;
                oDl = System.Windows.Forms.MessageBox.Show("Vui lòng chọn tạo thư mục MELLAZA\\" + LIS.Components.GlobalDefining.strMaXa + " để lưu file Excel !", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {
                // Same output path as the other generators, so this run replaces the previous
                // list.
                string outFile = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls";
                // Create new file
                System.IO.StreamWriter os = new StreamWriter(outFile);
                os.WriteLine("<?xml version='1.0'?> ");
                os.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                os.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                os.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                os.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                os.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                os.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                os.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                os.WriteLine(" <Author>NguyenVanA</Author> ");
                os.WriteLine(" <LastAuthor>NguyenVanA</LastAuthor> ");
                os.WriteLine(" <Created>2011-09-30T01:56:16Z</Created> ");
                os.WriteLine(" <LastSaved>2011-09-30T02:39:09Z</LastSaved> ");
                os.WriteLine(" <Version>12.00</Version> ");
                os.WriteLine(" </DocumentProperties> ");
                os.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                os.WriteLine(" <WindowHeight>9870</WindowHeight> ");
                os.WriteLine("  <WindowWidth>15195</WindowWidth> ");
                os.WriteLine(" <WindowTopX>120</WindowTopX> ");
                os.WriteLine(" <WindowTopY>60</WindowTopY> ");
                os.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
                os.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
                os.WriteLine(" </ExcelWorkbook> ");
                os.WriteLine(" <Styles>");
                os.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
                os.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
                os.WriteLine(" <Borders/>");
                os.WriteLine(" <Font ss:FontName='Arial'/>");
                os.WriteLine(" <Interior/>");
                os.WriteLine(" <NumberFormat/>");
                os.WriteLine(" <Protection/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s21'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s22'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s23'>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s25'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s26'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                os.WriteLine(" <NumberFormat ss:Format='Short Date'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s27'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                os.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='18' ss:Color='#000080'    ss:Bold='1'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" </Styles>");
                os.WriteLine(" <Worksheet ss:Name='" + LIS.Components.GlobalDefining.strMaXa + "'>");
                // The row layout matches ReadXML_SubFolder: 13 cells, with six file slots and two
                // old-value cells.
                os.WriteLine(" <Table ss:ExpandedColumnCount='20' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1'>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='35.25'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.5'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.5'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150.5'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='81'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68.25'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='59.25'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='43.75'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='74.25'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57.25'/>");
                os.WriteLine(" <Row ss:AutoFitHeight='0'>");
                os.WriteLine(" <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data  ss:Type='String'>Danh sách  file Hồ sơ quét tại " + xltext.Chuoi_Viet_Hoa_Chu_Dau(strTenXa) + "</Data></Cell>");
                os.WriteLine(" </Row>");
                os.WriteLine(" <Row ss:AutoFitHeight='0'/>");
                os.WriteLine(" <Row ss:Height='16.75'>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ và tên</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa số</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy chứng nhận</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ </Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 3</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 4</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 5</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 6</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ cũ</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa cũ</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>");
                os.WriteLine(" </Row>");
                os.WriteLine(" <Row ss:Height='15.75'>");
                os.WriteLine(" </Row>");
                // strSoThuaBD and strToBD remember the previous file's key, which is how runs of
                // files with the same key are found.
                string strSoThuaBD = "";
                string strToBD = "";
                string strSH_BD = "";
                string strMa_Thua = "";
                string strToCu = "";
                string strThuaCu = "";

                // Takes only PDFs directly in the folder, in the order GetFiles returns. Grouping
                // joins only neighbouring files, and GetFiles promises no particular order.
                string[] arrFile = Directory.GetFiles(txtPath.Text, "*.pdf", SearchOption.TopDirectoryOnly); // danh sach cac file
                string[,] File_pdf;
                int iSL_File = 0;
                iSL_File = arrFile.Length;
                // One buffer row per file is the most groups the scan can produce. Columns 0–1
                // hold the key values, column 2 the first file, columns 3–7 up to five more files,
                // and columns 8–9 the old values.
                File_pdf = new string[arrFile.Length, 10];
                // iNSo is the index of the current group, -1 before the first file. i1 is the next
                // free file slot in that group, starting at 3.
                int iNSo = -1;
                int i1 = 3;
                for (int iDir = 0; iDir < arrFile.Length; iDir++)
                {
                    string[] arrFMaXa;
                    string M_Folder = "0";
                    string P_Folder = "0";
                    string MaHuyen = "0";

                    string[] entries1;

                    // Takes the file name after the last slash of either kind.
                    int iA = arrFile[iDir].LastIndexOfAny(new[] { '\\', '/' });
                    iA++;
                    string iname = arrFile[iDir].Substring(iA);
                    // The split is on '-' over the file name. For "32155-1-9-X.pdf", the parts
                    // are "32155", "1", "9" and "X.pdf", which gives sheet "1" and plot "9".
                    arrFMaXa = iname.Split('-');
                    // Missing parts keep the "0" defaults: "scan.pdf" gives the key ("0", "0"),
                    // and "32155-1-9.pdf" gives ("1", "9.pdf"), because the extension stays on the
                    // last part.
                    if (arrFMaXa.Length > 1)
                        M_Folder = arrFMaXa[1].Trim();
                    if (arrFMaXa.Length > 2)
                        P_Folder = arrFMaXa[2].Trim();

                    // The comma split is taken but the loop runs once, so only the text before the
                    // first comma is used as the plot value: "9,10" gives "9".
                    entries1 = P_Folder.Split(',');
                    for (int j = 0; j < 1; j++)
                    {
                        MaHuyen = entries1[j];
                        // A key that differs from the previous file's key starts a new group. The
                        // same key met again after a different one also starts a new group.
                        if (strSoThuaBD != M_Folder || strToBD != MaHuyen)
                        {
                            // Before a new group starts, the unused file slots of the group just
                            // finished are set to empty text. Slots that are never written stay
                            // null, which prints the same way.
                            if (iNSo > 0)
                            {
                                int iCheck = i1;
                                while (iCheck < 8)
                                {
                                    File_pdf[iNSo, iCheck] = "";
                                    iCheck++;
                                }
                            }
                            // Moves to a new buffer row, which the code below fills with the key
                            // values, the first file name and the old values.
                            iNSo++;
                            //Laydata
                            strSQL = "Select SH_BD, Ma_Thua, ToCu, ThuaCu   From ThuaDat ";
                            // New-pair mode compares the key numerically with SH_BD and Ma_Thua.
                            // Old-pair mode compares it as quoted text with ToCu and ThuaCu.
                            if (chkToThuaMoi.Checked)
                            {
                                strSQL = strSQL + " Where  SH_BD = " + SoSQL(M_Folder) + " and Ma_Thua = " + SoSQL(MaHuyen);
                            }
                            else
                            {
                                strSQL = strSQL + " Where  ToCu = '" + ChuoiSQL(M_Folder) + "' and ThuaCu = '" + ChuoiSQL(MaHuyen) + "'";
                            }
                            strSQL = strSQL + " and Ma_Xa = '" + ChuoiSQL(LIS.Components.GlobalDefining.strMaXa) + "'";
                            myData.ConnectDB(strSQL);

                            // Defaults mirror the sub-folder generators: in new mode the key is
                            // the current pair and the old cells are empty; in old mode the
                            // current pair is "?" and the key is the old pair.
                            if (chkToThuaMoi.Checked)
                            {
                                strSH_BD = M_Folder;
                                strMa_Thua = MaHuyen;
                                strToCu = "";
                                strThuaCu = "";
                            }
                            else
                            {
                                strSH_BD = "?";
                                strMa_Thua = "?";
                                strToCu = M_Folder;
                                strThuaCu = MaHuyen;
                            }

                            // Only the first matching row is used. It fills the old pair in new
                            // mode, or the current pair in old mode.
                            if (myData.oDataSet.Tables.Count > 0)
                            {
                                DataTable dt = myData.oDataSet.Tables[0];
                                if (dt.Rows.Count > 0)
                                {
                                    System.Data.DataRow dr = dt.Rows[0];
                                    if (chkToThuaMoi.Checked)
                                    {
                                        strToCu = dr["ToCu"].ToString();
                                        strThuaCu = dr["ThuaCu"].ToString();
                                    }
                                    else
                                    {
                                        strSH_BD = dr["SH_BD"].ToString();
                                        strMa_Thua = dr["Ma_Thua"].ToString();
                                    }
                                }
                            }
                            // The group's fixed cells are written once, when the group starts;
                            // later files of the group only add names.
                            File_pdf[iNSo, 0] = strSH_BD;
                            File_pdf[iNSo, 1] = strMa_Thua;
                            File_pdf[iNSo, 2] = iname;
                            // Resetting i1 to 3 makes the next file with the same key land in the
                            // first extra slot.
                            i1 = 3;
                            File_pdf[iNSo, 8] = strToCu;
                            File_pdf[iNSo, 9] = strThuaCu;
                        }
                        else
                        {
                            // Files that share the key fill slots 3 to 7. A group's seventh file
                            // onward is dropped. Example: files A, B, C with key (1, 9) give one
                            // row with A in slot 2, B in slot 3 and C in slot 4.
                            if (i1 < 8)
                            {
                                File_pdf[iNSo, i1] = iname;
                                i1++;
                            }
                        }
                        // Stores this file's key as the key the next file is compared against.
                        strSoThuaBD = M_Folder;
                        strToBD = MaHuyen;
                    }
                }
                // Writes one row per group, from 0 to iNSo. With no PDFs iNSo stays -1, no row is
                // written, iRow stays 1 and the not-found message follows. Null slots print as
                // empty text, because string concatenation treats null as empty.
                for (int i = 0; i <= iNSo; i++)
                {
                    os.WriteLine(" <Row ss:Height='16.75'> ");
                    os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + iRow + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + File_pdf[i, 0] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + File_pdf[i, 1] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + File_pdf[i, 2] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + File_pdf[i, 3] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + File_pdf[i, 4] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + File_pdf[i, 5] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + File_pdf[i, 6] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + File_pdf[i, 7] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + File_pdf[i, 8] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + File_pdf[i, 9] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s25'></Cell>");
                    os.WriteLine(" </Row>");
                    iRow++;
                }
                // Here the bar moves only once per run, after all rows have been written.
                if (prbar.Value < 100)
                {
                    prbar.Value = prbar.Value + 1;
                }
                else
                {
                    prbar.Value = 0;
                }
                os.WriteLine(" </Table>");
                os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                os.WriteLine(" <Print>");
                os.WriteLine(" <ValidPrinterInfo/>");
                os.WriteLine(" <HorizontalResolution>1200</HorizontalResolution>");
                os.WriteLine(" <VerticalResolution>1200</VerticalResolution>");
                os.WriteLine(" </Print>");
                os.WriteLine(" <Selected/>");
                os.WriteLine(" <Panes>");
                os.WriteLine(" <Pane>");
                os.WriteLine(" <Number>3</Number>");
                os.WriteLine(" <ActiveRow>4</ActiveRow>");
                os.WriteLine(" <ActiveCol>2</ActiveCol>");
                os.WriteLine(" </Pane>");
                os.WriteLine(" </Panes>");
                os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                os.WriteLine(" </WorksheetOptions>");
                os.WriteLine(" </Worksheet>");
                os.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                os.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
                os.WriteLine(" </Table>");
                os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                os.WriteLine(" </WorksheetOptions>");
                os.WriteLine(" </Worksheet>");
                os.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                os.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
                os.WriteLine(" </Table>");
                os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                os.WriteLine(" </WorksheetOptions>");
                os.WriteLine(" </Worksheet>");
                os.WriteLine(" </Workbook>");
                // Close flushes and releases the file so that it can be opened right afterwards.
                os.Close();
                prbar.Value = 0;
                // iRow above 1 means at least one group was written, which needs at least one PDF
                // in the folder.
                if (iRow > 1)
                {
                    DialogResult dlag;
                    dlag = System.Windows.Forms.MessageBox.Show("Đã tạo được Danh sách tên file từ thư mục lưu Hồ sơ quét.\nVui lòng Save as file Excel này để sử dụng sau này.\nFile Excel này dùng để cập nhật tên file Hồ sơ quét vào phần mềm MELLAZA.", LIS.Components.GlobalDefining.messCaption);
                    FileInfo finfo = new FileInfo(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls");
                    if (finfo.Exists)
                    {
                        System.Diagnostics.Process.Start(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls");
                    }
                }
                else
                {
                    DialogResult dlag;
                    dlag = System.Windows.Forms.MessageBox.Show("Không tìm thấy file Hồ sơ quét trong" + txtPath.Text + ", vui lòng kiểm tra lại !", LIS.Components.GlobalDefining.messCaption);
                }
            }
            this.prbar.Visible = false;
        }

        /// <summary>
        /// The flat generator btnDanhSachExcel_Click runs in flat mode. It groups files exactly
        /// like ExcelHSQ_KhongCoThuMucCon, except that the third dash-separated part is used whole
        /// as the plot value, with no comma split.
        /// </summary>
        private void ExcelHSQ_KhongCoTMC_XaKhac()
        {
            this.prbar.Visible = true;
            // Kiem tra tao file excel
            int iRow = 1;
            DirectoryInfo di = new DirectoryInfo(txtPath.Text);

            //TimKiemFile
            DirectoryInfo[] dirsname = di.GetDirectories("*", SearchOption.TopDirectoryOnly);
            // The output folder is not created here. When it is missing, only a stop message is
            // shown and nothing is read.
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa))
            {
                DialogResult oDl;
                oDl = System.Windows.Forms.MessageBox.Show("Vui lòng chọn tạo thư mục MELLAZA\\" + LIS.Components.GlobalDefining.strMaXa + " để lưu file Excel !", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {
                // The same fixed output path as every other generator, replaced on each run.
                string outFile = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls";
                // Create new file
                System.IO.StreamWriter os = new StreamWriter(outFile);
                os.WriteLine("<?xml version='1.0'?> ");
                os.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                os.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                os.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                os.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                os.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                os.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                os.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                os.WriteLine(" <Author>NguyenVanA</Author> ");
                os.WriteLine(" <LastAuthor>NguyenVanA</LastAuthor> ");
                os.WriteLine(" <Created>2011-09-30T01:56:16Z</Created> ");
                os.WriteLine(" <LastSaved>2011-09-30T02:39:09Z</LastSaved> ");
                os.WriteLine(" <Version>12.00</Version> ");
                os.WriteLine(" </DocumentProperties> ");
                os.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                os.WriteLine(" <WindowHeight>9870</WindowHeight> ");
                os.WriteLine("  <WindowWidth>15195</WindowWidth> ");
                os.WriteLine(" <WindowTopX>120</WindowTopX> ");
                os.WriteLine(" <WindowTopY>60</WindowTopY> ");
                os.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
                os.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
                os.WriteLine(" </ExcelWorkbook> ");
                os.WriteLine(" <Styles>");
                os.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
                os.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
                os.WriteLine(" <Borders/>");
                os.WriteLine(" <Font ss:FontName='Arial'/>");
                os.WriteLine(" <Interior/>");
                os.WriteLine(" <NumberFormat/>");
                os.WriteLine(" <Protection/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s21'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s22'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s23'>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s25'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s26'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                os.WriteLine(" <NumberFormat ss:Format='Short Date'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s27'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                os.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='18' ss:Color='#000080'    ss:Bold='1'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" </Styles>");
                os.WriteLine(" <Worksheet ss:Name='" + LIS.Components.GlobalDefining.strMaXa + "'>");
                // Each data row has 13 cells. The Expanded column count of 20 only has to be at
                // least that.
                os.WriteLine(" <Table ss:ExpandedColumnCount='20' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1'>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='35.25'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.5'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.5'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150.5'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='81'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68.25'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='59.25'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='43.75'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='74.25'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57.25'/>");
                os.WriteLine(" <Row ss:AutoFitHeight='0'>");
                os.WriteLine(" <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data  ss:Type='String'>Danh sách  file Hồ sơ quét tại " + xltext.Chuoi_Viet_Hoa_Chu_Dau(strTenXa) + "</Data></Cell>");
                os.WriteLine(" </Row>");
                os.WriteLine(" <Row ss:AutoFitHeight='0'/>");
                os.WriteLine(" <Row ss:Height='16.75'>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ và tên</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa số</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy chứng nhận</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ </Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 3</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 4</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 5</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 6</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ cũ</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa cũ</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>");
                os.WriteLine(" </Row>");
                os.WriteLine(" <Row ss:Height='15.75'>");
                os.WriteLine(" </Row>");
                string strSoThuaBD = "";
                string strToBD = "";
                string strSH_BD = "";
                string strMa_Thua = "";
                string strToCu = "";
                string strThuaCu = "";
                string[] arrFMaXa;

                // Only PDFs in the top level of txtPath are read, and grouping follows the order
                // GetFiles returns.
                string[] arrFile = Directory.GetFiles(txtPath.Text, "*.pdf", SearchOption.TopDirectoryOnly); // danh sach cac files
                string[,] File_pdf;
                // One buffer row per file is enough, because a group holds at least one file.
                File_pdf = new string[arrFile.Length, 10];
                // iNSo starts at -1, so the first file's key change makes it 0. i1 is the next
                // free file slot, 3 to 7.
                int iNSo = -1;
                int i1 = 3;
                for (int iDir = 0; iDir < arrFile.Length; iDir++)
                {
                    string M_Folder = "0";
                    string P_Folder = "0";
                    // Either slash counts as the separator; the file name is the text after the
                    // last one.
                    int iA1 = arrFile[iDir].LastIndexOfAny(new[] { '\\', '/' });
                    iA1++;
                    string iname = arrFile[iDir].Substring(iA1);
                    // Parts 1 and 2 of the dash split form the key, and part 0 is skipped. For
                    // "32155-1-9-A.pdf" the key is ("1", "9"). For "32155-1-9.pdf" it is ("1",
                    // "9.pdf"), which SoSQL turns into NULL in new-pair mode.
                    arrFMaXa = iname.Split('-');
                    if (arrFMaXa.Length > 1)
                        M_Folder = arrFMaXa[1].Trim();
                    if (arrFMaXa.Length > 2)
                        P_Folder = arrFMaXa[2].Trim();

                    // A new key starts a new group. A key that comes back after a different one
                    // makes a second group with its own row and query.
                    if (strSoThuaBD != M_Folder || strToBD != P_Folder)
                    {
                        // Blanks the unused file slots of the previous group. Unset slots are
                        // null, which prints the same as empty text.
                        if (iNSo > 0)
                        {
                            int iCheck = i1;
                            while (iCheck < 8)
                            {
                                File_pdf[iNSo, iCheck] = "";
                                iCheck++;
                            }
                        }
                        // Opens the next buffer row for this key.
                        iNSo++;
                        //Laydata
                        strSQL = "Select SH_BD, Ma_Thua, ToCu, ThuaCu   From ThuaDat ";
                        // New pairs are compared numerically through SoSQL, and old pairs as
                        // quoted text through ChuoiSQL.
                        if (chkToThuaMoi.Checked)
                        {
                            strSQL = strSQL + " Where  SH_BD = " + SoSQL(M_Folder) + " and Ma_Thua = " + SoSQL(P_Folder);
                        }
                        else
                        {
                            strSQL = strSQL + " Where  ToCu = '" + ChuoiSQL(M_Folder) + "' and ThuaCu = '" + ChuoiSQL(P_Folder) + "'";
                        }
                        // The Ma_Xa filter limits matches to the current strMaXa in both modes.
                        strSQL = strSQL + " and Ma_Xa = '" + ChuoiSQL(LIS.Components.GlobalDefining.strMaXa) + "'";

                        // One query per group, not per file, because files continuing a group skip
                        // this branch.
                        myData.ConnectDB(strSQL);

                        // The default cells when no row matches: in new mode the key plus empty
                        // old cells, in old mode "?" plus the key as the old pair.
                        if (chkToThuaMoi.Checked)
                        {
                            strSH_BD = M_Folder;
                            strMa_Thua = P_Folder;
                            strToCu = "";
                            strThuaCu = "";
                        }
                        else
                        {
                            strSH_BD = "?";
                            strMa_Thua = "?";
                            strToCu = M_Folder;
                            strThuaCu = P_Folder;
                        }

                        // Only the first matching row is used, and it fills the side the defaults
                        // left open.
                        if (myData.oDataSet.Tables.Count > 0)
                        {
                            DataTable dt = myData.oDataSet.Tables[0];
                            if (dt.Rows.Count > 0)
                            {
                                System.Data.DataRow dr = dt.Rows[0];
                                if (chkToThuaMoi.Checked)
                                {
                                    strToCu = dr["ToCu"].ToString();
                                    strThuaCu = dr["ThuaCu"].ToString();
                                }
                                else
                                {
                                    strSH_BD = dr["SH_BD"].ToString();
                                    strMa_Thua = dr["Ma_Thua"].ToString();
                                }
                            }
                        }
                        // The fixed cells of the group are stored when it starts. Later files of
                        // the group only fill slots 3 to 7.
                        File_pdf[iNSo, 0] = strSH_BD;
                        File_pdf[iNSo, 1] = strMa_Thua;
                        File_pdf[iNSo, 2] = iname;
                        // The next file with the same key goes into slot 3.
                        i1 = 3;
                        File_pdf[iNSo, 8] = strToCu;
                        File_pdf[iNSo, 9] = strThuaCu;
                    }
                    else
                    {
                        // Up to five more files per group are kept, in slots 3 to 7; further names
                        // are dropped.
                        if (i1 < 8)
                        {
                            File_pdf[iNSo, i1] = iname;
                            i1++;
                        }
                    }
                    // Stores this file's key as the key the next file is compared against.
                    strSoThuaBD = M_Folder;
                    strToBD = P_Folder;
                }

                // Writes the buffered groups in order, one row each, with STT numbers from 1.
                for (int i = 0; i <= iNSo; i++)
                {
                    os.WriteLine(" <Row ss:Height='16.75'> ");
                    os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + iRow + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + File_pdf[i, 0] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + File_pdf[i, 1] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + File_pdf[i, 2] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + File_pdf[i, 3] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + File_pdf[i, 4] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + File_pdf[i, 5] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + File_pdf[i, 6] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + File_pdf[i, 7] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + File_pdf[i, 8] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + File_pdf[i, 9] + "</Data></Cell>");
                    os.WriteLine(" <Cell ss:StyleID='s25'></Cell>");
                    os.WriteLine(" </Row>");
                    iRow++;
                }
                // The bar advances once per run here rather than once per row.
                if (prbar.Value < 100)
                {
                    prbar.Value = prbar.Value + 1;
                }
                else
                {
                    prbar.Value = 0;
                }
                os.WriteLine(" </Table>");
                os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                os.WriteLine(" <Print>");
                os.WriteLine(" <ValidPrinterInfo/>");
                os.WriteLine(" <HorizontalResolution>1200</HorizontalResolution>");
                os.WriteLine(" <VerticalResolution>1200</VerticalResolution>");
                os.WriteLine(" </Print>");
                os.WriteLine(" <Selected/>");
                os.WriteLine(" <Panes>");
                os.WriteLine(" <Pane>");
                os.WriteLine(" <Number>3</Number>");
                os.WriteLine(" <ActiveRow>4</ActiveRow>");
                os.WriteLine(" <ActiveCol>2</ActiveCol>");
                os.WriteLine(" </Pane>");
                os.WriteLine(" </Panes>");
                os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                os.WriteLine(" </WorksheetOptions>");
                os.WriteLine(" </Worksheet>");
                os.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                os.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
                os.WriteLine(" </Table>");
                os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                os.WriteLine(" </WorksheetOptions>");
                os.WriteLine(" </Worksheet>");
                os.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                os.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
                os.WriteLine(" </Table>");
                os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                os.WriteLine(" </WorksheetOptions>");
                os.WriteLine(" </Worksheet>");
                os.WriteLine(" </Workbook>");
                // Close flushes the XML so that the file is complete before it is opened.
                os.Close();
                prbar.Value = 0;
                // iRow above 1 means at least one PDF produced a row.
                if (iRow > 1)
                {
                    DialogResult dlag;
                    dlag = System.Windows.Forms.MessageBox.Show("Đã tạo được Danh sách tên file từ thư mục lưu Hồ sơ quét.\nVui lòng Save as file Excel này để sử dụng sau này.\nFile Excel này dùng để cập nhật tên file Hồ sơ quét vào phần mềm MELLAZA.", LIS.Components.GlobalDefining.messCaption);
                    FileInfo finfo = new FileInfo(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls");
                    if (finfo.Exists)
                    {
                        System.Diagnostics.Process.Start(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls");
                    }
                }
                else
                {
                    DialogResult dlag;
                    dlag = System.Windows.Forms.MessageBox.Show("Không tìm thấy file Hồ sơ quét trong" + txtPath.Text + ", vui lòng kiểm tra lại !", LIS.Components.GlobalDefining.messCaption);
                }
            }
            // Hidden on both branches of the output-folder check.
            this.prbar.Visible = false;
        }
        /// <summary>
        /// A flat-layout variant that writes a row at every step instead of once per group. arrDong
        /// is one reusable row, and every file, or in old-pair mode every key inside a file name,
        /// emits that row as it stands. In new-pair mode, files A and B with the same key give two
        /// rows: the first lists A, the second lists A with B in slot 3.
        /// </summary>
        private void ReadXML_KhongCoThuMucCon()
        {
            this.prbar.Visible = true;
            // Kiem tra tao file excel
            int iRow = 1;
            DirectoryInfo di = new DirectoryInfo(txtPath.Text);

            //TimKiemFile
            DirectoryInfo[] dirsname = di.GetDirectories("*", SearchOption.TopDirectoryOnly);

            // The output folder has to exist already, because this method does not create it.
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa))
            {
                DialogResult oDl;
                oDl = System.Windows.Forms.MessageBox.Show("Vui lòng chọn tạo thư mục MELLAZA\\" + LIS.Components.GlobalDefining.strMaXa + " để lưu file Excel !", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {
                // Same fixed output path, replaced on each run.
                string outFile = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls";
                // Create new file
                System.IO.StreamWriter os = new StreamWriter(outFile);
                os.WriteLine("<?xml version='1.0'?> ");
                os.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                os.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                os.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                os.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                os.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                os.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                os.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                os.WriteLine(" <Author>NguyenVanA</Author> ");
                os.WriteLine(" <LastAuthor>NguyenVanA</LastAuthor> ");
                os.WriteLine(" <Created>2011-09-30T01:56:16Z</Created> ");
                os.WriteLine(" <LastSaved>2011-09-30T02:39:09Z</LastSaved> ");
                os.WriteLine(" <Version>12.00</Version> ");
                os.WriteLine(" </DocumentProperties> ");
                os.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                os.WriteLine(" <WindowHeight>9870</WindowHeight> ");
                os.WriteLine("  <WindowWidth>15195</WindowWidth> ");
                os.WriteLine(" <WindowTopX>120</WindowTopX> ");
                os.WriteLine(" <WindowTopY>60</WindowTopY> ");
                os.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
                os.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
                os.WriteLine(" </ExcelWorkbook> ");
                os.WriteLine(" <Styles>");
                os.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
                os.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
                os.WriteLine(" <Borders/>");
                os.WriteLine(" <Font ss:FontName='Arial'/>");
                os.WriteLine(" <Interior/>");
                os.WriteLine(" <NumberFormat/>");
                os.WriteLine(" <Protection/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s21'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s22'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s23'>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s25'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s26'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                os.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                os.WriteLine(" <NumberFormat ss:Format='Short Date'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" <Style ss:ID='s27'>");
                os.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                os.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='18' ss:Color='#000080'    ss:Bold='1'/>");
                os.WriteLine(" </Style>");
                os.WriteLine(" </Styles>");
                os.WriteLine(" <Worksheet ss:Name='" + LIS.Components.GlobalDefining.strMaXa + "'>");
                os.WriteLine(" <Table ss:ExpandedColumnCount='20' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1'>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='35.25'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.5'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.5'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150.5'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='81'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68.25'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='59.25'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='43.75'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='74.25'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>");
                os.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57.25'/>");
                os.WriteLine(" <Row ss:AutoFitHeight='0'>");
                os.WriteLine(" <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data  ss:Type='String'>Danh sách  file Hồ sơ quét tại " + xltext.Chuoi_Viet_Hoa_Chu_Dau(strTenXa) + "</Data></Cell>");
                os.WriteLine(" </Row>");
                os.WriteLine(" <Row ss:AutoFitHeight='0'/>");
                os.WriteLine(" <Row ss:Height='16.75'>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ và tên</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa số</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy chứng nhận</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ </Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 3</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 4</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 5</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file 6</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ cũ</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa cũ</Data></Cell>");
                os.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>");
                os.WriteLine(" </Row>");
                os.WriteLine(" <Row ss:Height='15.75'>");
                os.WriteLine(" </Row>");
                string strSoThuaBD = "";
                string strToBD = "";
                string strSH_BD = "";
                string strMa_Thua = "";
                string strToCu = "";
                string strThuaCu = "";
                string[,] File_pdf;
                // A single ten-cell row buffer, with the same slot layout as File_pdf in the other
                // flat methods. It is reused across keys and only partly reset, so any cell that
                // is not overwritten keeps earlier text.
                string[] arrDong = new string[10];

                // Only top-level PDFs are read, in the order GetFiles returns.
                string[] arrFile = Directory.GetFiles(txtPath.Text, "*.pdf", SearchOption.TopDirectoryOnly); // danh sach cac file
                File_pdf = new string[arrFile.Length, 10];
                // iNSo counts keys seen, starting at -1. i1 is the next free file slot in arrDong.
                int iNSo = -1;
                int i1 = 3;
                for (int iDir = 0; iDir < arrFile.Length; iDir++)
                {
                    string[] arrFMaXa;
                    string M_Folder = "0";
                    string P_Folder = "0";
                    int iA1 = arrFile[iDir].LastIndexOfAny(new[] { '\\', '/' });
                    iA1++;
                    string iname = arrFile[iDir].Substring(iA1);
                    // Parts 1 and 2 of the dash split give the sheet and plot, with "0" kept for
                    // any part that is missing.
                    arrFMaXa = iname.Split('-');
                    if (arrFMaXa.Length > 1)
                        M_Folder = arrFMaXa[1].Trim();
                    if (arrFMaXa.Length > 2)
                        P_Folder = arrFMaXa[2].Trim();
                    // New-pair mode treats the third part as one key. Old-pair mode can expand it
                    // into several keys.
                    if (chkToThuaMoi.Checked)
                    {
                        // A key different from the previous file's starts a new group, with a
                        // fresh query and fresh fixed cells.
                        if (strSoThuaBD != M_Folder || strToBD != P_Folder)
                        {
                            if (iNSo > 0)
                            {
                                for (int iCheck = i1; iCheck < 8; iCheck++)
                                {
                                    File_pdf[iNSo, iCheck] = "";
                                    arrDong[iCheck] = "";
                                }
                            }
                            iNSo++;
                            //Laydata
                            strSQL = "Select SH_BD, Ma_Thua, ToCu, ThuaCu   From ThuaDat ";
                            // New-pair lookup compares the key numerically through SoSQL and
                            // limits it to the current strMaXa.
                            strSQL = strSQL + " Where  SH_BD = " + SoSQL(M_Folder) + " and Ma_Thua = " + SoSQL(P_Folder);
                            strSQL = strSQL + " and Ma_Xa = '" + ChuoiSQL(LIS.Components.GlobalDefining.strMaXa) + "'";
                            myData.ConnectDB(strSQL);

                            // Defaults before the lookup: the key is the current pair and the old
                            // cells are empty until a matching row fills them.
                            strSH_BD = M_Folder;
                            strMa_Thua = P_Folder;
                            strToCu = "";
                            strThuaCu = "";

                            if (myData.oDataSet.Tables.Count > 0)
                            {
                                DataTable dt = myData.oDataSet.Tables[0];
                                if (dt.Rows.Count > 0)
                                {
                                    System.Data.DataRow dr = dt.Rows[0];
                                    strToCu = dr["ToCu"].ToString();
                                    strThuaCu = dr["ThuaCu"].ToString();
                                }
                            }
                            // The first file of a group goes into slot 2. Slots 3 to 7 fill as
                            // more files with the same key follow.
                            arrDong[0] = strSH_BD;
                            arrDong[1] = strMa_Thua;
                            arrDong[2] = iname;
                            i1 = 3;
                            arrDong[8] = strToCu;
                            arrDong[9] = strThuaCu;
                        }
                        else
                        {
                            // A continuing file takes the next slot among 3 to 7 and is dropped
                            // once they are full.
                            if (i1 < 8)
                            {
                                arrDong[i1] = iname;
                                i1++;
                            }
                        }
                        strSoThuaBD = M_Folder;
                        strToBD = P_Folder;
                        // The row is written after every file, so a group of n files produces n
                        // rows, each listing the files seen so far.
                        os.WriteLine(" <Row ss:Height='16.75'> ");
                        os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + iRow + "</Data></Cell>");
                        os.WriteLine(" <Cell ss:StyleID='s23'></Cell>");
                        os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + arrDong[0] + "</Data></Cell>");
                        os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + arrDong[1] + "</Data></Cell>");
                        os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[2] + "</Data></Cell>");
                        os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[3] + "</Data></Cell>");
                        os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[4] + "</Data></Cell>");
                        os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[5] + "</Data></Cell>");
                        os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[6] + "</Data></Cell>");
                        os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[7] + "</Data></Cell>");
                        os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + arrDong[8] + "</Data></Cell>");
                        os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + arrDong[9] + "</Data></Cell>");
                        os.WriteLine(" <Cell ss:StyleID='s25'></Cell>");
                        os.WriteLine(" </Row>");
                        iRow++;
                        if (prbar.Value < 100)
                        {
                            prbar.Value = prbar.Value + 1;
                        }
                        else
                        {
                            prbar.Value = 0;
                        }
                    }
                    else
                    {
                        // Old-pair mode: the third part can carry several plot numbers and a
                        // second key after ';'.
                        string[] entries;

                        // The plot part is cut at its first ';' and then split on ','. Each comma
                        // piece is its own key, with its own query and row. Example:
                        // "32155-1-9,10;2-4-X.pdf" splits on '-' into "32155", "1", "9,10;2", "4",
                        // "X.pdf", so sheet "1" with plots "9" and "10" gives two rows.
                        string[] entries1 = P_Folder.Split(';');
                        if (entries1.Length != 0)
                            P_Folder = entries1[0];
                        entries = P_Folder.Split(',');
                        for (int j = 0; j < entries.Length; j++)
                        {
                            P_Folder = entries[j];
                            // Each comma piece is compared with the previous key. A repeat of the
                            // same piece only adds the file name to the next slot.
                            if (strSoThuaBD != M_Folder || strToBD != P_Folder)
                            {
                                if (iNSo > 0)
                                {
                                    for (int iCheck = i1; iCheck < 8; iCheck++)
                                    {
                                        arrDong[iCheck] = "";
                                    }
                                }
                                iNSo++;
                                //Laydata
                                strSQL = "Select SH_BD, Ma_Thua, ToCu, ThuaCu   From ThuaDat ";
                                // Old pairs are compared as quoted text with ToCu and ThuaCu,
                                // limited to the current strMaXa.
                                strSQL = strSQL + " Where  ToCu = '" + ChuoiSQL(M_Folder) + "' and ThuaCu = '" + ChuoiSQL(P_Folder) + "'";
                                strSQL = strSQL + " and Ma_Xa = '" + ChuoiSQL(LIS.Components.GlobalDefining.strMaXa) + "'";
                                myData.ConnectDB(strSQL);
                                // In old mode the current pair shows "?" until a matching row
                                // supplies SH_BD and Ma_Thua, and the key stays in the old cells.
                                strSH_BD = "?";
                                strMa_Thua = "?";
                                strToCu = M_Folder;
                                strThuaCu = P_Folder;
                                if (myData.oDataSet.Tables.Count > 0)
                                {
                                    DataTable dt = myData.oDataSet.Tables[0];
                                    if (dt.Rows.Count > 0)
                                    {
                                        System.Data.DataRow dr = dt.Rows[0];
                                        strSH_BD = dr["SH_BD"].ToString();
                                        strMa_Thua = dr["Ma_Thua"].ToString();

                                    }
                                }
                                // Each key row shows the whole file name in slot 2, so one file
                                // can appear on several rows.
                                arrDong[0] = strSH_BD;
                                arrDong[1] = strMa_Thua;
                                arrDong[2] = iname;
                                i1 = 3;
                                arrDong[8] = strToCu;
                                arrDong[9] = strThuaCu;
                            }
                            else
                            {
                                if (i1 < 8)
                                {
                                    arrDong[i1] = iname;
                                    i1++;
                                }
                            }
                            strSoThuaBD = M_Folder;
                            strToBD = P_Folder;
                            // Every comma piece writes its own row immediately and advances STT.
                            os.WriteLine(" <Row ss:Height='16.75'> ");
                            os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + iRow + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s23'></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + arrDong[0] + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + arrDong[1] + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[2] + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[3] + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[4] + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[5] + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[6] + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[7] + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + arrDong[8] + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + arrDong[9] + "</Data></Cell>");
                            os.WriteLine(" <Cell ss:StyleID='s25'></Cell>");
                            os.WriteLine(" </Row>");
                            iRow++;
                            if (prbar.Value < 100)
                            {
                                prbar.Value = prbar.Value + 1;
                            }
                            else
                            {
                                prbar.Value = 0;
                            }
                        }
                        // The full path is split on ';' here, not just the name, and only the
                        // second piece is read. In the example above it is "2-4-X.pdf", giving
                        // sheet "2", plot "4" and one more row with the same file name. A ';'
                        // anywhere in the folder path also splits at this point.
                        string[] entries2 = arrFile[iDir].Split(';');
                        if (entries2.Length > 1)
                        {
                            string P_Folder_1 = entries2[1];
                            // The second piece is split on '-' from its start, so its sheet is
                            // part 0 and its plot is part 1.
                            string[] entries3 = P_Folder_1.Split('-');
                            if (entries3.Length != 0)
                                M_Folder = entries3[0].Trim();
                            if (entries3.Length > 1)
                                P_Folder = entries3[1].Trim();

                            entries1 = P_Folder.Split(';');
                            if (entries1.Length != 0)
                                P_Folder = entries1[0];
                            // The plot value is again cut at ';' and split on ',', so
                            // "2-4,5-X.pdf" after the ';' gives keys (2, 4) and (2, 5).
                            entries = P_Folder.Split(',');

                            for (int j = 0; j < entries.Length; j++)
                            {
                                P_Folder = entries[j];
                                // Same key-change test as above. Because the remembered key
                                // carries over from the first half of the name, an identical key
                                // does not start a new group.
                                if (strSoThuaBD != M_Folder || strToBD != P_Folder)
                                {
                                    if (iNSo > 0)
                                    {
                                        for (int iCheck = i1; iCheck < 8; iCheck++)
                                        {
                                            arrDong[iCheck] = "";
                                        }
                                    }
                                    iNSo++;
                                    //Laydata
                                    strSQL = "Select SH_BD, Ma_Thua, ToCu, ThuaCu   From ThuaDat ";
                                    // Old-pair text lookup for the keys after the ';', limited to
                                    // the current strMaXa like the others.
                                    strSQL = strSQL + " Where  ToCu = '" + ChuoiSQL(M_Folder) + "' and ThuaCu = '" + ChuoiSQL(P_Folder) + "'";
                                    strSQL = strSQL + " and Ma_Xa = '" + ChuoiSQL(LIS.Components.GlobalDefining.strMaXa) + "'";
                                    myData.ConnectDB(strSQL);
                                    strSH_BD = "?";
                                    strMa_Thua = "?";
                                    strToCu = M_Folder;
                                    strThuaCu = P_Folder;
                                    if (myData.oDataSet.Tables.Count > 0)
                                    {
                                        DataTable dt = myData.oDataSet.Tables[0];
                                        if (dt.Rows.Count > 0)
                                        {
                                            System.Data.DataRow dr = dt.Rows[0];
                                            strSH_BD = dr["SH_BD"].ToString();
                                            strMa_Thua = dr["Ma_Thua"].ToString();
                                        }
                                    }
                                    arrDong[0] = strSH_BD;
                                    arrDong[1] = strMa_Thua;
                                    arrDong[2] = iname;
                                    i1 = 3;
                                    arrDong[8] = strToCu;
                                    arrDong[9] = strThuaCu;
                                }
                                else
                                {
                                    if (i1 < 8)
                                    {
                                        arrDong[i1] = iname;
                                        i1++;
                                    }
                                }
                                strSoThuaBD = M_Folder;
                                strToBD = P_Folder;
                                // One row per key from the second half as well, written straight
                                // away.
                                os.WriteLine(" <Row ss:Height='16.75'> ");
                                os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + iRow + "</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s23'></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + arrDong[0] + "</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + arrDong[1] + "</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[2] + "</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[3] + "</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[4] + "</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[5] + "</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[6] + "</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + arrDong[7] + "</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + arrDong[8] + "</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + arrDong[9] + "</Data></Cell>");
                                os.WriteLine(" <Cell ss:StyleID='s25'></Cell>");
                                os.WriteLine(" </Row>");
                                iRow++;
                                if (prbar.Value < 100)
                                {
                                    prbar.Value = prbar.Value + 1;
                                }
                                else
                                {
                                    prbar.Value = 0;
                                }
                            }
                        }
                    }
                }
                // Closes the table after the last file. The rest is the same fixed trailer as in
                // the other generators.
                os.WriteLine(" </Table>");
                os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                os.WriteLine(" <Print>");
                os.WriteLine(" <ValidPrinterInfo/>");
                os.WriteLine(" <HorizontalResolution>1200</HorizontalResolution>");
                os.WriteLine(" <VerticalResolution>1200</VerticalResolution>");
                os.WriteLine(" </Print>");
                os.WriteLine(" <Selected/>");
                os.WriteLine(" <Panes>");
                os.WriteLine(" <Pane>");
                os.WriteLine(" <Number>3</Number>");
                os.WriteLine(" <ActiveRow>4</ActiveRow>");
                os.WriteLine(" <ActiveCol>2</ActiveCol>");
                os.WriteLine(" </Pane>");
                os.WriteLine(" </Panes>");
                os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                os.WriteLine(" </WorksheetOptions>");
                os.WriteLine(" </Worksheet>");
                os.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                os.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
                os.WriteLine(" </Table>");
                os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                os.WriteLine(" </WorksheetOptions>");
                os.WriteLine(" </Worksheet>");
                os.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                os.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
                os.WriteLine(" </Table>");
                os.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                os.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                os.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                os.WriteLine(" </WorksheetOptions>");
                os.WriteLine(" </Worksheet>");
                os.WriteLine(" </Workbook>");
                // Close flushes the XML so the file can be opened right after.
                os.Close();
                prbar.Value = 0;
                // iRow above 1 means at least one row was written, which needs at least one PDF.
                if (iRow > 1)
                {
                    DialogResult dlag;
                    dlag = System.Windows.Forms.MessageBox.Show("Đã tạo được Danh sách tên file từ thư mục lưu Hồ sơ quét.\nVui lòng Save as file Excel này để sử dụng sau này.\nFile Excel này dùng để cập nhật tên file Hồ sơ quét vào phần mềm MELLAZA.", LIS.Components.GlobalDefining.messCaption);
                    FileInfo finfo = new FileInfo(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls");
                    if (finfo.Exists)
                    {
                        System.Diagnostics.Process.Start(Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSFileHoSoQuet.xls");
                    }
                }
                else
                {
                    DialogResult dlag;
                    dlag = System.Windows.Forms.MessageBox.Show("Không tìm thấy file Hồ sơ quét trong" + txtPath.Text + ", vui lòng kiểm tra lại !", LIS.Components.GlobalDefining.messCaption);
                }
            }
            // Hidden at the end of the method on both branches.
            this.prbar.Visible = false;
        }
        #region Addition
        private void btnAddMaXa_Click(object sender, EventArgs e)
        {
            // The Yes/No prompt guards a rename on disk; any answer other than Yes leaves the
            // files as they are.
            if (MessageBox.Show("Bạn muốn thêm mã xã vào đầu của tên tất cả các file pdf có trong thư mục " + txtPath.Text + " này không?", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                Addition_MaXa();
            }
        }
        /// <summary>
        /// Renames PDFs in place inside each sub-folder of txtPath whose name has a dash, putting
        /// strMaXa and a dash in front. With strMaXa "123", "1-9\A.pdf" becomes "1-9\123-A.pdf".
        /// Folders without a dash are skipped, and no spreadsheet is written.
        /// </summary>
        private void Addition_MaXa()
        {
            this.prbar.Visible = true;
            int iRow = 1;
            DirectoryInfo di = new DirectoryInfo(txtPath.Text);

            //TimKiemFile
            DirectoryInfo[] dirsname = di.GetDirectories("*", SearchOption.TopDirectoryOnly);
            // With no sub-folders, the method only shows a message and renames nothing.
            if (dirsname.Length != 0)
            {
                for (int iDir = 0; iDir < dirsname.Length; iDir++)
                {
                    int iA = 0;
                    string M_Folder = "";
                    string P_Folder = "";
                    // Only sub-folders whose name contains a dash are processed.
                    iA = dirsname[iDir].Name.IndexOf('-');
                    if (iA != -1)
                    {
                        M_Folder = dirsname[iDir].Name.Substring(0, iA);
                        P_Folder = dirsname[iDir].Name.Substring(iA + 1);
                        // Only PDFs directly in the sub-folder are renamed; deeper folders are
                        // left alone.
                        string[] entries = System.IO.Directory.GetFiles(txtPath.Text + "\\" + dirsname[iDir].Name, "*.pdf", SearchOption.TopDirectoryOnly);
                        for (int i = 0; i < entries.Length; i++)
                        {
                            string strOld = entries[i];
                            iA = entries[i].LastIndexOfAny(new[] { '\\', '/' });
                            // The folder part is kept so that the renamed file stays in the same
                            // folder.
                            string path = entries[i].Substring(0, iA);
                            iA++;
                            string _Name = entries[i].Substring(iA);
                            // At i == 5 the index jumps to the end after this file, so at most six
                            // PDFs per folder are renamed.
                            if (i == 5) i = entries.Length;
                            // The new name is the old one with strMaXa and a dash in front. Each
                            // run adds the prefix again to files that already carry it.
                            string _Path = path + "\\" + LIS.Components.GlobalDefining.strMaXa + "-" + _Name;
                            // File.Move throws IOException when a file with the target name
                            // already exists. Nothing catches it here, so the run stops with the
                            // earlier renames already done.
                            System.IO.File.Move(strOld, _Path);
                        }
                        iRow++;
                    }
                    // The bar moves once per sub-folder, dash or not, and resets to 0 once it
                    // reaches 100.
                    if (prbar.Value < 100)
                    {
                        prbar.Value = prbar.Value + 1;
                    }
                    else
                    {
                        prbar.Value = 0;
                    }
                }

                prbar.Value = 0;
                DialogResult dlag;
                // This message is shown whenever sub-folders exist, whether or not any of them had
                // a dash or held PDFs.
                dlag = System.Windows.Forms.MessageBox.Show("Đã tạo thêm Mã xã vào tất cả đầu các tên file pdf.", LIS.Components.GlobalDefining.messCaption);

            }
            else
            {
                DialogResult dlag;
                dlag = System.Windows.Forms.MessageBox.Show("Không có thư mục con nào !", LIS.Components.GlobalDefining.messCaption);
            }
            this.prbar.Visible = false;
        }
        #endregion
        private void btnDanhSachExcel_Click(object sender, EventArgs e)
        {
            // A non-empty path is required, and only an empty one shows the message; text made
            // only of spaces passes this test.
            if (txtPath.Text != "")
            {
                // The layout option picks the generator. Sub-folder mode runs ReadXML_SubFolder
                // and flat mode runs ExcelHSQ_KhongCoTMC_XaKhac, for any strMaTinh value.
                if (optSubFolder.Checked)
                {
                    if (LIS.Components.GlobalDefining.strMaTinh != "91")
                    {
                        ReadXML_SubFolder();
                    }
                    else
                    {
                        ReadXML_SubFolder();
                    }
                }
                else
                {
                    if (LIS.Components.GlobalDefining.strMaTinh == "84")
                    {
                        ExcelHSQ_KhongCoTMC_XaKhac();
                    }
                    else
                    {
                        ExcelHSQ_KhongCoTMC_XaKhac();
                    }
                }
            }
            else
            {
                DialogResult dlag;
                dlag = System.Windows.Forms.MessageBox.Show("Vui lòng chọn thư mục lưu file Hồ sơ quét!", LIS.Components.GlobalDefining.messCaption);
            }
        }
        /// <summary>
        /// Keeps exactly one of the two pair boxes checked. Checking or clearing one sets the other
        /// to the opposite value. That change raises the other handler, which then sets this box to
        /// the value it already has, so no further event follows.
        /// </summary>
        private void chkTo_Moi_CheckedChanged(object sender, EventArgs e)
        {
            if (chkToThuaMoi.Checked)
            {
                chkToThuaCu.Checked = false;
            }
            else
            {
                chkToThuaCu.Checked = true;
            }
        }
        /// <summary>
        /// The mirror of the handler above. Clearing chkToThuaCu checks chkToThuaMoi, and the
        /// result is always one box checked.
        /// </summary>
        private void chkTo_Cu_CheckedChanged(object sender, EventArgs e)
        {
            if (chkToThuaCu.Checked)
            {
                chkToThuaMoi.Checked = false;
            }
            else
            {
                chkToThuaMoi.Checked = true;
            }
        }
        /// <summary>
        /// Checking one radio button in groupBox4 clears the other, so a single mode switch runs
        /// both radio handlers. Together they keep chkSoPhatHanh enabled only in sub-folder mode.
        /// </summary>
        private void optFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (optFolder.Checked)
            {
                chkSoPhatHanh.Enabled = false;
                // A number-mode check left on while entering flat mode forces chkToThuaMoi on, and
                // through its handler chkToThuaCu off. chkSoPhatHanh itself stays checked but
                // disabled, and the flat generators do not read it.
                if (chkSoPhatHanh.Checked)
                    chkToThuaMoi.Checked = true;
            }
            else
            {
                chkSoPhatHanh.Enabled = true;
            }
        }
        /// <summary>
        /// Mirrors optFolder_CheckedChanged, so the Enabled state comes out the same whichever
        /// handler runs last.
        /// </summary>
        private void optSubFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (optSubFolder.Checked)
            {
                chkSoPhatHanh.Enabled = true;
            }
            else
            {
                chkSoPhatHanh.Enabled = false;
                if (chkSoPhatHanh.Checked)
                    chkToThuaMoi.Checked = true;
            }
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base Form release its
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
        /// Builds and lays out the controls and starts with optSubFolder and chkToThuaMoi checked.
        /// It wires the Click, CheckedChanged and FormClosing handlers after those Checked values
        /// are set, so the starting values raise no events.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkSoPhatHanh = new System.Windows.Forms.CheckBox();
            this.btnAddMaXa = new LIS.Components.MyXPButton();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.chkToThuaCu = new System.Windows.Forms.CheckBox();
            this.chkToThuaMoi = new System.Windows.Forms.CheckBox();
            this.optFolder = new System.Windows.Forms.RadioButton();
            this.optSubFolder = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnDanhSachExcel = new LIS.Components.MyXPButton();
            this.label7 = new System.Windows.Forms.Label();
            this.btnOpenFolder = new LIS.Components.MyXPButton();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.oForderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkSoPhatHanh);
            this.groupBox4.Controls.Add(this.btnAddMaXa);
            this.groupBox4.Controls.Add(this.prbar);
            this.groupBox4.Controls.Add(this.panel3);
            this.groupBox4.Controls.Add(this.chkToThuaCu);
            this.groupBox4.Controls.Add(this.chkToThuaMoi);
            this.groupBox4.Controls.Add(this.optFolder);
            this.groupBox4.Controls.Add(this.optSubFolder);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.txtPath);
            this.groupBox4.Controls.Add(this.btnDanhSachExcel);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.btnOpenFolder);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.Color.SteelBlue;
            this.groupBox4.Location = new System.Drawing.Point(1, 55);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(561, 341);
            this.groupBox4.TabIndex = 532;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Đọc ra Excel danh sách file có trong thư mục lưu hồ sơ quét";
            // 
            // chkSoPhatHanh
            // 
            this.chkSoPhatHanh.AutoSize = true;
            this.chkSoPhatHanh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSoPhatHanh.ForeColor = System.Drawing.Color.Black;
            this.chkSoPhatHanh.Location = new System.Drawing.Point(225, 116);
            this.chkSoPhatHanh.Name = "chkSoPhatHanh";
            this.chkSoPhatHanh.Size = new System.Drawing.Size(227, 17);
            this.chkSoPhatHanh.TabIndex = 600;
            this.chkSoPhatHanh.Text = "Tên thư mục con  theo Số phát hành GCN";
            this.chkSoPhatHanh.UseVisualStyleBackColor = true;
            // 
            // btnAddMaXa
            // 
            this.btnAddMaXa.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnAddMaXa.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnAddMaXa.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnAddMaXa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddMaXa.ForeColor = System.Drawing.Color.Black;
            this.btnAddMaXa.Location = new System.Drawing.Point(12, 136);
            this.btnAddMaXa.Name = "btnAddMaXa";
            this.btnAddMaXa.Size = new System.Drawing.Size(193, 26);
            this.btnAddMaXa.TabIndex = 598;
            this.btnAddMaXa.Text = "Thêm Mã xã vào đầu tên file pdf";
            this.btnAddMaXa.UseVisualStyleBackColor = true;
            this.btnAddMaXa.Click += new System.EventHandler(this.btnAddMaXa_Click);
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(0, 194);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(559, 12);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 597;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Location = new System.Drawing.Point(0, 209);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(561, 132);
            this.panel3.TabIndex = 596;
            // 
            // label4
            // 
            this.label4.AllowDrop = true;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(74, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(259, 15);
            this.label4.TabIndex = 594;
            this.label4.Text = "Ví dụ: D:\\HuyenA\\32155\\32155-1-9-A013588.pdf";
            // 
            // label3
            // 
            this.label3.AllowDrop = true;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(51, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(472, 15);
            this.label3.TabIndex = 593;
            this.label3.Text = "- Nếu không dùng thư mục con thì tên file nên đặt có thông tin Tờ bản đồ - Thửa đất số";
            // 
            // label1
            // 
            this.label1.AllowDrop = true;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(51, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(357, 15);
            this.label1.TabIndex = 592;
            this.label1.Text = "- Nếu sử dụng các thư mục con nên đặt là Tờ bản đồ- Thửa đất số";
            // 
            // label16
            // 
            this.label16.AllowDrop = true;
            this.label16.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(74, 63);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(481, 34);
            this.label16.TabIndex = 591;
            this.label16.Text = "Ví dụ:       File quét (của tờ 1 thửa số 9 có số phát hành GCN là AB013588) lưu như sau:                       D:\\HuyenA\\32155\\1-9\\32155-GCN-A013588.pdf";
            // 
            // label15
            // 
            this.label15.AllowDrop = true;
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(51, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(503, 15);
            this.label15.TabIndex = 590;
            this.label15.Text = "Ví dụ:      D:\\HuyenA\\32155 thì vào phần mềm FileZilla  chọn \"Set at Home dir\" là \"D\\HuyenA\"";
            // 
            // label14
            // 
            this.label14.AllowDrop = true;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(51, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(362, 15);
            this.label14.TabIndex = 589;
            this.label14.Text = "Thư mục chứa file Hồ sơ quét nên đặt là: Tên Huyện (quận)\\Mã xã ";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(4, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 22);
            this.label9.TabIndex = 588;
            this.label9.Text = "Chú ý:";
            // 
            // chkToThuaCu
            // 
            this.chkToThuaCu.AutoSize = true;
            this.chkToThuaCu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkToThuaCu.ForeColor = System.Drawing.Color.Black;
            this.chkToThuaCu.Location = new System.Drawing.Point(225, 93);
            this.chkToThuaCu.Name = "chkToThuaCu";
            this.chkToThuaCu.Size = new System.Drawing.Size(258, 17);
            this.chkToThuaCu.TabIndex = 595;
            this.chkToThuaCu.Text = "Tên thư mục con  (hoặc tên file) theo tờ - thửa cũ";
            this.chkToThuaCu.UseVisualStyleBackColor = true;
            this.chkToThuaCu.CheckedChanged += new System.EventHandler(this.chkTo_Cu_CheckedChanged);
            // 
            // chkToThuaMoi
            // 
            this.chkToThuaMoi.AutoSize = true;
            this.chkToThuaMoi.Checked = true;
            this.chkToThuaMoi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkToThuaMoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkToThuaMoi.ForeColor = System.Drawing.Color.Black;
            this.chkToThuaMoi.Location = new System.Drawing.Point(225, 71);
            this.chkToThuaMoi.Name = "chkToThuaMoi";
            this.chkToThuaMoi.Size = new System.Drawing.Size(262, 17);
            this.chkToThuaMoi.TabIndex = 594;
            this.chkToThuaMoi.Text = "Tên thư mục con  (hoặc tên file) theo tờ - thửa mới";
            this.chkToThuaMoi.UseVisualStyleBackColor = true;
            this.chkToThuaMoi.CheckedChanged += new System.EventHandler(this.chkTo_Moi_CheckedChanged);
            // 
            // optFolder
            // 
            this.optFolder.AutoSize = true;
            this.optFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optFolder.ForeColor = System.Drawing.Color.Black;
            this.optFolder.Location = new System.Drawing.Point(58, 93);
            this.optFolder.Name = "optFolder";
            this.optFolder.Size = new System.Drawing.Size(133, 17);
            this.optFolder.TabIndex = 589;
            this.optFolder.Text = "Không có thư mục con";
            this.optFolder.UseVisualStyleBackColor = true;
            this.optFolder.CheckedChanged += new System.EventHandler(this.optFolder_CheckedChanged);
            // 
            // optSubFolder
            // 
            this.optSubFolder.AutoSize = true;
            this.optSubFolder.Checked = true;
            this.optSubFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optSubFolder.ForeColor = System.Drawing.Color.Black;
            this.optSubFolder.Location = new System.Drawing.Point(58, 71);
            this.optSubFolder.Name = "optSubFolder";
            this.optSubFolder.Size = new System.Drawing.Size(100, 17);
            this.optSubFolder.TabIndex = 588;
            this.optSubFolder.TabStop = true;
            this.optSubFolder.Text = "Có thư mục con";
            this.optSubFolder.UseVisualStyleBackColor = true;
            this.optSubFolder.CheckedChanged += new System.EventHandler(this.optSubFolder_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AllowDrop = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(210, 163);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(346, 34);
            this.label2.TabIndex = 585;
            this.label2.Text = "File Excel danh sách này là đầu vào của phần mềm MELLAZA  (dùng để cập nhật tên file hồ sơ quét vào phần mềm)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtPath
            // 
            this.txtPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPath.Location = new System.Drawing.Point(225, 37);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(223, 21);
            this.txtPath.TabIndex = 522;
            // 
            // btnDanhSachExcel
            // 
            this.btnDanhSachExcel.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnDanhSachExcel.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnDanhSachExcel.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnDanhSachExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDanhSachExcel.ForeColor = System.Drawing.Color.Black;
            this.btnDanhSachExcel.Location = new System.Drawing.Point(225, 136);
            this.btnDanhSachExcel.Name = "btnDanhSachExcel";
            this.btnDanhSachExcel.Size = new System.Drawing.Size(324, 26);
            this.btnDanhSachExcel.TabIndex = 520;
            this.btnDanhSachExcel.Text = "Danh sách file có trong thư mục lưu Hồ sơ quét  (Excel)";
            this.btnDanhSachExcel.UseVisualStyleBackColor = true;
            this.btnDanhSachExcel.Click += new System.EventHandler(this.btnDanhSachExcel_Click);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(9, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(288, 20);
            this.label7.TabIndex = 519;
            this.label7.Text = "Thư mục (Folder) lưu File Hồ sơ quét";
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFolder.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFolder.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenFolder.ForeColor = System.Drawing.Color.Black;
            this.btnOpenFolder.Location = new System.Drawing.Point(454, 34);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(95, 26);
            this.btnOpenFolder.TabIndex = 516;
            this.btnOpenFolder.Text = "Mở chọn Folder";
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(4, 4);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(558, 34);
            this.lblTieuDe.TabIndex = 533;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Location = new System.Drawing.Point(3, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(557, 8);
            this.panel1.TabIndex = 534;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(1, 391);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(561, 8);
            this.panel2.TabIndex = 536;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(562, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 399);
            this.panel6.TabIndex = 609;
            // 
            // frmReadFileNameHoSoQuet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 400);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTieuDe);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox4);
            this.MaximizeBox = false;
            this.Name = "frmReadFileNameHoSoQuet";
            this.Text = "Danh sách tên file từ thư mục lưu Hồ sơ quét";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReadFileNameHoSoQuet_FormClosing);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
