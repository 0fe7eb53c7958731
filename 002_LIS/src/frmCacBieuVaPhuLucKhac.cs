/*
 * Builds statistical tables for one commune as Excel files and opens them, from a single Windows
 * Forms dialog. The constructor opens a connection, reads place names, levels and codes through
 * A.MDamCls, copies the current district and province codes into the static GlobalDefining, and
 * closes the connection. One button numbers every parcel's statistics page and its position within
 * its map sheet by writing back to Thuadat. The other builds the report picked by the radio
 * buttons, through A.ExpDataCls or through taoPhuLuc16 for the sheet summary, and opens the file
 * with the shell. Output goes to a folder named after GlobalDefining.strMaXa under the startup
 * folder, and the queries here share the _strSql field and the _oProcessData helper.
 */
#region

using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using LIS.Components;
using emunType = LIS.Components.emunType;

#endregion

namespace LIS
{
    /// <summary>
    /// JustOnly returns the instance held in the static fForm and creates one only when none is
    /// held. Closing the form sets fForm back to null, so the next JustOnly call builds a fresh
    /// form and reruns the constructor's database reads.
    /// </summary>
    public class frmCacBieuVaPhuLucKhac : Form
    {
        /// <summary>
        /// Database helper behind every query and update in this form. ConnectDB takes the SQL
        /// text, and the select results are read afterwards from oDataSet.Tables[0].
        /// </summary>
        private readonly ProcessData _oProcessData;
        /// <summary>
        /// Supplies the title text and the place values read once in the constructor.
        /// </summary>
        private readonly A.MDamCls _oMdamClsCls;
        /// <summary>
        /// These readonly strings are filled once per instance. Data changed while the form is open
        /// is not picked up until the form is closed and JustOnly builds a new one.
        /// </summary>
        private readonly string _strTenTinh;
        private readonly string _strTenXa;
        private readonly string _strCapXa;
        private readonly string _strMaTinh;
        private readonly string _strMaHuyen;
        /// <summary>
        /// Scratch buffer for SQL text that each method overwrites before its query. getSoTT and
        /// getSoTTBD overwrite it in the middle of taoPhuLuc16's loop, and this works only because
        /// taoPhuLuc16 never reads it again after those calls.
        /// </summary>
        private string _strSql;
        /// <summary>
        /// _strCapTinh, _strCapHuyen and _strTenHuyen are passed, in that order, to every report
        /// builder in btnOpen_Click.
        /// </summary>
        private readonly string _strCapTinh;
        private readonly string _strCapHuyen;
        private readonly string _strTenHuyen;
        private readonly System.Data.OleDb.OleDbCommand _cmd;

        /// <summary>
        /// Holds the parcel list read by taoThongTinSoTo; the numbering loop walks this table,
        /// which is captured before any update is sent.
        /// </summary>
        private DataTable _dataTable;
        /// <summary>
        /// The one instance handed out by JustOnly. It is static, so it outlives any caller, and
        /// only the FormClosing handler clears it.
        /// </summary>
        public static frmCacBieuVaPhuLucKhac fForm;
        private Panel _panel;
        private Label _lblTieuDe;
        private GroupBox _groupBox1;
        private RadioButton _rb13A;
        private RadioButton _rbPhuLuc16;
        private RadioButton _rbPhuLuc07;
        private RadioButton _rbPhuLuc12;
        private RadioButton _rbPhuLuc15;
        private MyXPButton _btnOpen;
        private MyXPButton _btnThongTin;
        private Panel _panel2;
        private Label _label1;
        private Panel panel1;
        /// <summary>
        /// Progress bar shared by both buttons. The designer sets Step to 1 and leaves Maximum at
        /// the control's default of 100, and the wrap-around checks in both loops are built around
        /// that limit.
        /// </summary>
        private ProgressBar _prbar;
        private Label _label9;
        private Label _label10;
        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer _components = null;

        /// <summary>
        /// Every lay* read happens between OpenConnect and Close on the same oConnect, so new reads
        /// belong inside that span. The title label gets layXa's result, and the remaining values
        /// fill the readonly fields.
        /// </summary>
        public frmCacBieuVaPhuLucKhac()
        {
            InitializeComponent();
            _oProcessData = new ProcessData();
            _cmd = new System.Data.OleDb.OleDbCommand();
            _oMdamClsCls = new A.MDamCls();
            _oProcessData.OpenConnect();
            _lblTieuDe.Text = _oMdamClsCls.layXa(_oProcessData.oConnect);
            _strTenTinh = _oMdamClsCls.layTenTinh(_oProcessData.oConnect);
            _strTenXa = _oMdamClsCls.layTenXa(_oProcessData.oConnect);
            _strCapXa = _oMdamClsCls.layCapXa(_oProcessData.oConnect);
            _strMaTinh = _oMdamClsCls.layMaTinh(_oProcessData.oConnect);
            _strMaHuyen = _oMdamClsCls.layMaHuyen(_oProcessData.oConnect);
            _strCapTinh = _oMdamClsCls.layCapTinh(_oProcessData.oConnect);
            _strCapHuyen = _oMdamClsCls.layCapHuyen(_oProcessData.oConnect);
            _strTenHuyen = _oMdamClsCls.layTenHuyen(_oProcessData.oConnect);
            // These two lines write static GlobalDefining fields, so constructing the form changes
            // state that code outside this class can see.
            GlobalDefining.strMaHuyen = _oMdamClsCls.layMaHuyenHienHanh(_oProcessData.oConnect);
            GlobalDefining.strMaTinh = _oMdamClsCls.layMaTinhHienHanh(_oProcessData.oConnect);
            // Closed once the reads are done; the later queries in this form go through ConnectDB
            // and do not call OpenConnect again.
            _oProcessData.oConnect.Close();
        }

        /// <summary>
        /// Returns the open instance if there is one, otherwise constructs a new form, which runs
        /// all of the constructor's database reads.
        /// </summary>
        public static frmCacBieuVaPhuLucKhac JustOnly()
        {
            if (fForm == null)
                fForm = new frmCacBieuVaPhuLucKhac();
            return fForm;
        }

        /// <summary>
        /// Clearing fForm lets JustOnly create a new form next time; if it stayed set, JustOnly
        /// would keep returning this closed instance.
        /// </summary>
        private void frmCacBieuVaPhuLucKhac_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        /// <summary>
        /// Runs the page numbering, then shows the confirmation. taoThongTinSoTo catches nothing,
        /// so an exception from it skips the message and propagates out of the click handler.
        /// </summary>
        private void btnThongTin_Click(object sender, EventArgs e)
        {
            taoThongTinSoTo();
            DialogResult s = MessageBox.Show(@"Đã tạo thông tin chung cho các biểu và phụ lục !", GlobalDefining.messCaption);
        }

        /// <summary>
        /// Assigns each parcel of the current commune a statistics page (TrangThongKe) and a
        /// running position within its map sheet (ThuTuThongKe). Rows arrive ordered by sheet, then
        /// parcel, and all three counters restart when SH_BD changes. soThua starts at 4 and is
        /// raised before the page test, so page 1 takes 15 parcels and each later page 20. Parcels
        /// 1 to 15 land on page 1; parcel 16 lifts soThua to 20, which resets it to 0 on page 2;
        /// parcels 16 to 35 fill page 2; parcel 36 opens page 3.
        /// </summary>
        private void taoThongTinSoTo()
        {
            // Makes sure the commune's output folder exists; btnOpen_Click and taoPhuLuc16 use the
            // same folder.
            string T = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            if (!Directory.Exists(T))
            {
                Directory.CreateDirectory(T);
            }

            // N holds the previous row's SH_BD. Starting it at "0" forces a counter reset on the
            // first row. If the first sheet really is "0", no reset happens, but the starting
            // values equal the reset values, so the numbering comes out the same.
            string N = "0";
            // Counts rows since the progress bar was last set back to 0.
            int NguyenDu = 0;
            // Single quotes are doubled so the commune code stays inside its SQL string literal,
            // and a null code becomes an empty string.
            string strMaXaSql = (GlobalDefining.strMaXa ?? string.Empty).Replace("'", "''");
            // Joins owners to parcels of this commune. GROUP BY over every selected column folds
            // identical joined rows into one. The per-sheet counter reset depends on the ORDER BY
            // SH_BD, Ma_Thua.
            _strSql = "Select SH_BD, Ma_Thua, a.Ma_CSD, MA_MDSD, HO_CSD, TEN_CSD, TENTC from CHUSD a, THUADAT b ";
            _strSql += " Where a.Ma_CSD = b.Ma_CSD  and a.Ma_Xa = '" + strMaXaSql + "'  ";
            _strSql += " Group by  SH_BD, Ma_Thua, a.Ma_CSD, ";
            _strSql += " MA_MDSD, HO_CSD, TEN_CSD, TENTC ";
            _strSql += " ORDER BY SH_BD, Ma_Thua ";
            _oProcessData.ConnectDB(_strSql);
            // When no table comes back, nothing is numbered and the bar is left as it was.
            if (_oProcessData.oDataSet.Tables.Count > 0)
            {
                // soThua counts slots on the current page, soTrang is the page number, and ThuTu
                // is the parcel's position within its sheet; all three restart per sheet.
                int soThua = 4;
                int soTrang = 1;
                int ThuTu = 0;
                _dataTable = _oProcessData.oDataSet.Tables[0];
                foreach (DataRow dr in _dataTable.Rows)
                {
                    // SH_BD is compared as text against the previous row only, so a sheet change
                    // is seen only between neighbouring rows; that is why the query must stay
                    // ordered by SH_BD.
                    if (N != dr["SH_BD"].ToString())
                    {
                        soThua = 4;
                        soTrang = 1;
                        ThuTu = 0;									// ThuTu thua
                    }
                    soThua = soThua + 1;
                    ThuTu = ThuTu + 1;
                    // The page break: a count of 20 moves to the next page and sets the slot
                    // counter to 0, so the parcel that triggers the break becomes the first on the
                    // new page.
                    if (soThua > 19)
                    {
                        soThua = 0;
                        soTrang = soTrang + 1;
                    }
                    // One UPDATE per row, keyed by sheet, parcel and commune. SH_BD and Ma_Thua
                    // are written without quotes, so those columns are matched as numbers. If the
                    // select returns the same sheet and parcel twice, the later row's values are
                    // the ones kept, and ThuTu still advances for both rows.
                    _strSql = "Update Thuadat set TrangThongKe = " + soTrang + ", ThuTuThongKe = " + ThuTu ;
                    _strSql += "   Where  SH_BD = " + dr["SH_BD"] + "  and Ma_Thua = " + dr["Ma_Thua"] + " and Ma_Xa = '" + strMaXaSql + "'";
                    _oProcessData.ConnectDB(_strSql);
                    // Remember this sheet for the change test on the next row.
                    N = dr["SH_BD"].ToString();
                    NguyenDu = NguyenDu + 1;
                    // The bar goes back to 0 after every 101 rows. With Step 1 and Maximum 100 it
                    // cycles rather than staying full, so it shows activity, not how much is done.
                    if (NguyenDu > 100)
                    {
                        NguyenDu = 0;
                        _prbar.Value = 0;
                    }
                    _prbar.PerformStep();
                }
                // Clear the bar once every row has been updated.
                _prbar.Value = 0;
            }
        }

        /// <summary>
        /// Builds the report for the checked radio button, then hands the expected file path to
        /// Process.Start, which opens it with the program registered for .xls. Each option has its
        /// own if, but the five radio buttons share one group box, so only one branch runs per
        /// click. When the file is missing after building, a reminder to generate the data first is
        /// shown instead.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Starts the bar at 50; in the Phụ lục 16 path, taoPhuLuc16 then raises it by one per
            // sheet.
            _prbar.Value = 50;
            // A single exporter instance serves whichever branch runs.
            A.ExpDataCls ExpDataCls = new A.ExpDataCls();
            if (_rb13A.Checked)
            {
                ExpDataCls.taoBieu13A(_prbar, _strCapTinh, _strCapHuyen, _strTenHuyen);
                // Every report here follows the path pattern startup folder, then commune code
                // folder, then commune code plus the report name and .xls.
                FileInfo fInfo = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "Bieu13A.xls");
                // The existence check runs after the builder, so a builder that writes no file
                // leads to the reminder message rather than an error.
                if (fInfo.Exists)
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "Bieu13A.xls");
                }
                else
                {
                    DialogResult s = MessageBox.Show(@"Vui lòng tạo thông tin biểu 13A !", GlobalDefining.messCaption);
                }
            }
            // Phụ lục 16 is the only report built inside this class, by taoPhuLuc16, which
            // receives the same three place values as the exporters.
            if (_rbPhuLuc16.Checked)
            {
                taoPhuLuc16(_prbar, _strCapTinh, _strCapHuyen, _strTenHuyen);
                FileInfo fInfo = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "PhuLuc16.xls");
                if (fInfo.Exists)
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "PhuLuc16.xls");
                }
                else
                {
                    MessageBox.Show(@"Vui lòng tạo thông tin biểu 13B !", GlobalDefining.messCaption);
                }
            }
            if (_rbPhuLuc07.Checked)
            {
                ExpDataCls.taoPhuLuc07(_prbar, _strCapTinh, _strCapHuyen, _strTenHuyen);
                FileInfo fInfo = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "PhuLuc07.xls");
                if (fInfo.Exists)
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "PhuLuc07.xls");
                }
                else
                {
                    DialogResult s = MessageBox.Show(@"Vui lòng tạo thông tin phụ lục 07 !", GlobalDefining.messCaption);
                }
            }
            if (_rbPhuLuc15.Checked)
            {
                // Unlike the other exporter calls, taoPhuLuc15 also takes the commune code, as its
                // second argument.
                ExpDataCls.taoPhuLuc15(_prbar, GlobalDefining.strMaXa, _strCapTinh, _strCapHuyen, _strTenHuyen);
                FileInfo fInfo = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "PhuLuc15.xls");
                if (fInfo.Exists)
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "PhuLuc15.xls");
                }
                else
                {
                    MessageBox.Show(@"Vui lòng tạo thông tin phụ lục 15 !", GlobalDefining.messCaption);
                }
            }
            // The file for this option is named PhuLuc1213A16, not PhuLuc12, and the existence
            // check and Process.Start both use that name.
            if (_rbPhuLuc12.Checked)
            {
                ExpDataCls.taoPhuLuc12(_prbar, _strCapTinh, _strCapHuyen, _strTenHuyen);
                FileInfo fInfo = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "PhuLuc1213A16.xls");
                if (fInfo.Exists)
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "PhuLuc1213A16.xls");
                }
                else
                {
                    MessageBox.Show(@"Vui lòng tạo thông tin phụ lục 12, 13A, 16 !", GlobalDefining.messCaption);
                }
            }
            // Reset the bar after whichever branch ran.
            _prbar.Value = 0;
        }
        /// <summary>
        /// Counts distinct owners holding parcels on sheet iTTBD whose Ma_DTSD is 10, 11 or 12.
        /// GROUP BY Ma_CSD gives one row per owner, and the row count is returned as text. Returns
        /// "0" when no table comes back. taoPhuLuc16 writes the result in the "quản lý đất" column.
        /// </summary>
        private string getSoTTBD(string iTTBD)
        {
            string N = "0";
            _strSql = " SELECT  b.Ma_CSD  ";
            _strSql += " From  ChuSD a,  ThuaDat b  ";
            _strSql += " Where  a.Ma_CSD = b.ma_CSD and  (Ma_DTSD = '10' or Ma_DTSD = '11'  or ma_DTSD ='12') ";
            // iTTBD is inserted without quotes as a number; taoPhuLuc16 passes the text of an
            // SH_BD value.
            _strSql += " and SH_BD = " + iTTBD;
            _strSql += " Group by   b.Ma_CSD ";
            _oProcessData.ConnectDB(_strSql);
            if (_oProcessData.oDataSet.Tables.Count > 0)
            {
                N = _oProcessData.oDataSet.Tables[0].Rows.Count.ToString();
            }
            return N;
        }
        /// <summary>
        /// Counts distinct owners on the sheet whose Ma_DTSD is none of 10, 11 and 12, for the "sử
        /// dụng đất" column. A row with a NULL Ma_DTSD fails both the &lt;&gt; tests here and the =
        /// tests in getSoTTBD, so that owner falls in neither count. An owner with one parcel coded
        /// 11 and another coded otherwise on the same sheet is counted once here and once in
        /// getSoTTBD.
        /// </summary>
        private string getSoTT(string iTTBD)
        {
            string N = "0";
            _strSql = " SELECT  b.Ma_CSD";
            _strSql += " From  ChuSD a,  ThuaDat b  ";
            _strSql += " Where  a.Ma_CSD = b.ma_CSD and  (Ma_DTSD <> '10' and Ma_DTSD <> '11'  and ma_DTSD <>'12') ";
            _strSql += " and SH_BD = " + iTTBD;
            _strSql += " Group by  b.Ma_CSD ";
            _oProcessData.ConnectDB(_strSql);
            if (_oProcessData.oDataSet.Tables.Count > 0)
            {
                N = _oProcessData.oDataSet.Tables[0].Rows.Count.ToString();
            }
            return N;
        }
        /// <summary>
        /// Writes the per-sheet summary as an Excel XML spreadsheet (SpreadsheetML) under a .xls
        /// name. The file holds title rows, a two-row column header, one row per map sheet, a total
        /// row whose formulas Excel computes on opening, and the signature block. The three string
        /// arguments appear in bold in the location line, and pBar advances once per sheet.
        /// </summary>
        private void taoPhuLuc16(ProgressBar pBar, string strTinh, string strHuyen, string strXa)
        {
            //Bat dau xd excel
            _strSql = " SELECT SH_BD,  count(SH_BD) AS SoTo, Sum(Dien_Tich) AS DienTich ";
            // Per sheet, SoTo counts ThuaDat rows (parcels) and DienTich sums their Dien_Tich; the
            // loop below walks these rows in DefaultView order.
            _strSql += " FROM ThuaDat GROUP BY SH_BD ";
            _oProcessData.ConnectDB(_strSql);
            // Read without checking Tables.Count; if ConnectDB produces no table, the indexing
            // throws before any file is opened.
            DataTable dtSoTo = _oProcessData.oDataSet.Tables[0];
            // Counts owners per sheet among parcels whose Ma_DTSD is not 10, 11 or 12. The
            // innermost select pairs each sheet with each owner once. The middle level groups
            // those pairs again, so each stays one row. The outer COUNT then gives the number of
            // owners on each sheet.
            _strSql = " SELECT SH_BD, count(SoChu) AS TongChuSuDung from ( ";
            _strSql += "  SELECT  SH_BD, count(Ma_CSD) as SoChu ";
            _strSql += " from ( ";
            _strSql += " SELECT  SH_BD, b.Ma_CSD ";
            _strSql += " From  ChuSD a,  ThuaDat b  ";
            _strSql += " Where  a.Ma_CSD = b.ma_CSD and Ma_DTSD <> '10' and Ma_DTSD <> '11'  and ma_DTSD <>'12' ";
            _strSql += " Group by  SH_BD, b.Ma_CSD )";
            _strSql += " Group by  SH_BD, Ma_CSD )";
            _strSql += " Group by SH_BD ";
            _oProcessData.ConnectDB(_strSql);
            DataTable dtTongChuSuDung = _oProcessData.oDataSet.Tables[0];
            // Same three-level nesting with the opposite condition, giving per-sheet owner counts
            // for codes 10, 11 and 12.
            _strSql = " SELECT SH_BD, count(SoChu) AS TongChuSuDung from ( ";
            _strSql += "  SELECT  SH_BD, count(Ma_CSD) as SoChu ";
            _strSql += " from ( ";
            _strSql += " SELECT  SH_BD, b.Ma_CSD ";
            _strSql += " From  ChuSD a,  ThuaDat b  ";
            _strSql += " Where  a.Ma_CSD = b.ma_CSD and  (Ma_DTSD = '10' or Ma_DTSD = '11'  or ma_DTSD ='12') ";
            _strSql += " Group by  SH_BD, b.Ma_CSD )";
            _strSql += " Group by  SH_BD, Ma_CSD )";
            _strSql += " Group by SH_BD ";
            _oProcessData.ConnectDB(_strSql);
            DataTable dtTongChuSuDung2 = _oProcessData.oDataSet.Tables[0];
            // CreateDirectory does nothing when the folder already exists, so no existence test is
            // needed here.
            Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa);
            // The StreamWriter replaces any earlier file and writes UTF-8. That matches the XML
            // declaration, which names no encoding, so the Vietnamese text is read correctly. The
            // writer stays open until the Close at the end of the method.
            StreamWriter fileXML = new StreamWriter(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "PhuLuc16.xls");

            // The mso-application processing instruction tells Windows to open this XML file with
            // Excel.
            fileXML.WriteLine("<?xml version='1.0'?>");
            fileXML.WriteLine("<?mso-application progid='Excel.Sheet'?>");
            fileXML.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            fileXML.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            fileXML.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
            fileXML.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            fileXML.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // Document properties and window settings are fixed text written the same way into
            // every file; none of them depend on the data.
            fileXML.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            fileXML.WriteLine("  <Author>Pham Duc Long</Author>");
            fileXML.WriteLine("  <LastAuthor>Thu Ha</LastAuthor>");
            fileXML.WriteLine("  <LastPrinted>2010-10-15T09:15:13Z</LastPrinted>");
            fileXML.WriteLine("  <Created>2014-05-16T00:32:45Z</Created>");
            fileXML.WriteLine("  <LastSaved>2014-06-05T02:33:31Z</LastSaved>");
            fileXML.WriteLine("  <Company>Mellaza</Company>");
            fileXML.WriteLine("  <Version>11.6360</Version>");
            fileXML.WriteLine(" </DocumentProperties>");
            fileXML.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            fileXML.WriteLine("  <WindowHeight>8850</WindowHeight>");
            fileXML.WriteLine("  <WindowWidth>11355</WindowWidth>");
            fileXML.WriteLine("  <WindowTopX>480</WindowTopX>");
            fileXML.WriteLine("  <WindowTopY>60</WindowTopY>");
            fileXML.WriteLine("  <TabRatio>388</TabRatio>");
            fileXML.WriteLine("  <ProtectStructure>False</ProtectStructure>");
            fileXML.WriteLine("  <ProtectWindows>False</ProtectWindows>");
            fileXML.WriteLine("  </ExcelWorkbook>");
            // Each ss:StyleID used by a cell below is declared in this block, so a new cell style
            // needs a matching entry here.
            fileXML.WriteLine("  <Styles> ");
            fileXML.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  </Style> ");
            // The m-prefixed styles are bold, centred and bordered on all four sides; two of them
            // go on the header cells that merge down two rows.
            fileXML.WriteLine("  <Style ss:ID='m21837314'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='m21837324'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='m21841460'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='m21841470'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='m21841490'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='m21841500'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s22'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s24'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s25'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s26'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='13'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s27'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1' ss:Underline='Single'/> ");
            fileXML.WriteLine("  </Style> ");
            // s28 draws only a bottom border; it is used on the blank merged row just above the
            // column header, forming the table's top edge.
            fileXML.WriteLine("  <Style ss:ID='s28'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s36'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s37'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            // s38 to s41 are the data row styles: solid side borders with a dotted bottom border
            // between rows. s40 right-aligns and shows one decimal place for the area column.
            fileXML.WriteLine("  <Style ss:ID='s38'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
            fileXML.WriteLine("  <NumberFormat/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s39'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s40'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
            fileXML.WriteLine("  <NumberFormat ss:Format='0.0'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s41'> ");
            fileXML.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
            fileXML.WriteLine("  </Style> ");
            // s42 to s46 are the total row styles, bold and bordered on all sides. s43 shows a
            // whole number, and s45 shows one decimal place for the area total.
            fileXML.WriteLine("  <Style ss:ID='s42'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s43'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  <NumberFormat ss:Format='0'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s44'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  <NumberFormat/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s45'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  <NumberFormat ss:Format='0.0'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s46'> ");
            fileXML.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            // s49 has only a top border and closes off the table; s50 to s59 are the plain, italic
            // and bold footer text styles.
            fileXML.WriteLine("  <Style ss:ID='s49'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Borders> ");
            fileXML.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            fileXML.WriteLine("  </Borders> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s50'> ");
            fileXML.WriteLine("  <Font ss:Italic='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s52'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10' ss:Italic='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s53'> ");
            fileXML.WriteLine("  <Font ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s55'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10' ss:Bold='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s57'> ");
            fileXML.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='9' ss:Italic='1'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s58'> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  <Style ss:ID='s59'> ");
            fileXML.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
            fileXML.WriteLine("  </Style> ");
            fileXML.WriteLine("  </Styles> ");
            // The worksheet name must match the sheet name used inside the Print_Titles reference
            // on the next lines.
            fileXML.WriteLine("  <Worksheet ss:Name='PhuLuc16'> ");
            fileXML.WriteLine("<Names>");
            // Print_Titles is the name Excel uses for rows repeated at the top of each printed
            // page; the header cells tagged with NamedCell Print_Titles are marked as part of it.
            fileXML.WriteLine("<NamedRange ss:Name='Print_Titles' ss:RefersTo='=PhuLuc16!R10:R11'/>");
            fileXML.WriteLine("</Names>");
            // Seven columns, matching the seven cells of each data and total row and the
            // MergeAcross of 6 on the title rows. The table must not hold more rows than the 9999
            // declared here.
            fileXML.WriteLine("  <Table ss:ExpandedColumnCount='7' ss:ExpandedRowCount='9999' x:FullColumns='1'   x:FullRows='1'> ");
            fileXML.WriteLine("  <Column ss:AutoFitWidth='0' ss:Width='30.75'/> ");
            fileXML.WriteLine("  <Column ss:AutoFitWidth='0' ss:Width='40.5'/> ");
            fileXML.WriteLine("  <Column ss:AutoFitWidth='0' ss:Width='50.75'/> ");
            fileXML.WriteLine("  <Column ss:AutoFitWidth='0' ss:Width='68.25'/> ");
            fileXML.WriteLine("  <Column ss:AutoFitWidth='0' ss:Width='68.5'/> ");
            fileXML.WriteLine("  <Column ss:AutoFitWidth='0' ss:Width='80.25'/> ");
            fileXML.WriteLine("  <Column ss:AutoFitWidth='0' ss:Width='119.5'/> ");
            // In the title block each row is a single cell merged across all seven columns, since
            // MergeAcross 6 adds six cells to the first.
            fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='20.25'>");
            fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s25'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>");
            fileXML.WriteLine("   </Row>");
            fileXML.WriteLine("   <Row ss:AutoFitHeight='0' >");
            fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s27'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>");
            fileXML.WriteLine("   </Row>");
            fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='23.25'>");
            fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s24'><Data ss:Type='String'></Data></Cell>");
            fileXML.WriteLine("   </Row>");
            fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='23.25'>");
            fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s24'><Data ss:Type='String'>BẢNG TỔNG HỢP</Data></Cell>");
            fileXML.WriteLine("   </Row>");
            fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='24'>");
            fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s24'><Data ss:Type='String'>SỐ THỬA, DIỆN TÍCH, SỐ CHỦ SỬ DỤNG, QUẢN LÝ ĐẤT THEO </Data></Cell>");
            fileXML.WriteLine("   </Row>");
            fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='24'>");
            fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s24'><Data ss:Type='String'>HIỆN TRẠNG ĐO ĐẠC LẬP BẢN ĐỒ ĐỊA CHÍNH</Data></Cell>");
            fileXML.WriteLine("   </Row>");
            fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='21'>");
            // Uses html-namespaced rich text so the three arguments can be set in bold inside one
            // cell.
            fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s26'><ss:Data ss:Type='String'");
            fileXML.WriteLine("      xmlns='http://www.w3.org/TR/REC-html40'><B>" + strTinh + "</B>, <B>" + strHuyen + "</B>, <B>" + strXa + "</B></ss:Data></Cell>");
            fileXML.WriteLine("   </Row>");
            fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
            // Empty merged cell whose bottom border draws the top line of the table.
            fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s28'><Data ss:Type='String'></Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            fileXML.WriteLine("   </Row>");
            // The column header spans two rows. STT and Ghi chú merge down one row, so the second
            // header row starts at column 2 through ss:Index and writes only columns 2 to 6.
            fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='15.9375'>");
            fileXML.WriteLine("    <Cell ss:MergeDown='1' ss:StyleID='m21841460'><Data ss:Type='String'>STT</Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            fileXML.WriteLine("    <Cell ss:StyleID='s36'><Data ss:Type='String'>Tờ</Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            fileXML.WriteLine("    <Cell ss:StyleID='s36'><Data ss:Type='String'>Tổng số</Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            fileXML.WriteLine("    <Cell ss:StyleID='s36'><Data ss:Type='String'>Tổng số chủ</Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            fileXML.WriteLine("    <Cell ss:StyleID='s36'><Data ss:Type='String'>Tổng số chủ</Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            fileXML.WriteLine("    <Cell ss:StyleID='s36'><Data ss:Type='String'>Diện tích</Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            fileXML.WriteLine("    <Cell ss:MergeDown='1' ss:StyleID='m21841470'><Data ss:Type='String'>Ghi chú</Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            fileXML.WriteLine("   </Row>");
            fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
            fileXML.WriteLine("    <Cell ss:Index='2' ss:StyleID='s37'><Data ss:Type='String'>bản đồ</Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            fileXML.WriteLine("    <Cell ss:StyleID='s37'><Data ss:Type='String'>thửa</Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            fileXML.WriteLine("    <Cell ss:StyleID='s37'><Data ss:Type='String'>sử dụng đất</Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            fileXML.WriteLine("    <Cell ss:StyleID='s37'><Data ss:Type='String'>quản lý đất</Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            // Rich text again, this time for the superscript 2 in the area unit.
            fileXML.WriteLine("    <Cell ss:StyleID='s37'><ss:Data ss:Type='String'");
            fileXML.WriteLine("      xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data><NamedCell ss:Name='Print_Titles'/></Cell>");
            fileXML.WriteLine("   </Row>");
            // k counts data rows and drives the total formulas and the footer choice. stt is the
            // printed sequence number and equals k + 1 whenever a row is written.
            int k = 0;
            int stt = 1;
            // One row per map sheet from the per-sheet query; an empty result writes no data rows
            // and leaves k at 0.
            for (int i = 0; i <= dtSoTo.DefaultView.Count - 1; i++)
            {
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
                fileXML.WriteLine("    <Cell ss:StyleID='s38'><Data ss:Type='Number'>" + stt + "</Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s38'><Data ss:Type='Number'>" + dtSoTo.DefaultView[i]["SH_BD"] + "</Data></Cell>");
                // SoTo is the number of parcels on the sheet.
                fileXML.WriteLine("    <Cell ss:StyleID='s38'><Data ss:Type='Number'>" + dtSoTo.DefaultView[i]["SoTo"] + "</Data></Cell>");
                // Two more queries run for every sheet, so building time grows with the sheet
                // count. Column 4 gets owners outside codes 10, 11 and 12, and column 5 gets
                // owners with those codes.
                fileXML.WriteLine("    <Cell ss:StyleID='s38'><Data ss:Type='Number'>" + getSoTT(dtSoTo.DefaultView[i]["SH_BD"].ToString()) + "</Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s39'><Data ss:Type='Number'>" + getSoTTBD(dtSoTo.DefaultView[i]["SH_BD"].ToString()) + "</Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s40'><Data ss:Type='Number'>" + dtSoTo.DefaultView[i]["DienTich"] + "</Data></Cell>");
                // Empty notes column, kept so every row has seven bordered cells.
                fileXML.WriteLine("    <Cell ss:StyleID='s41'><Data ss:Type='String'></Data></Cell>");
                fileXML.WriteLine("   </Row>");
                k = k + 1;
                stt = stt + 1;
                // Raises the bar by one per sheet and wraps to 0 once it sits at 100. Starting
                // from the 50 set by btnOpen_Click, the 50th sheet brings it to 100, and the 51st
                // sets it back to 0.
                if (pBar.Value < 100)
                    pBar.Value++;
                else
                    pBar.Value = 0;
            }
            // Footer layout depends on the data row count. Below 32 rows the totals and the
            // signature block follow straight after the data. From 32 rows on, blank bordered rows
            // are added before the signatures. Both branches sum the same columns of the total
            // row.
            if (k < 32)
            {
                // A blank data-styled row between the data and the totals; the formulas below skip
                // it by ending at R[-2].
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
                fileXML.WriteLine("    <Cell ss:StyleID='s38'/>");
                fileXML.WriteLine("    <Cell ss:StyleID='s38'/>");
                fileXML.WriteLine("    <Cell ss:StyleID='s39'/>");
                fileXML.WriteLine("    <Cell ss:StyleID='s38'/>");
                fileXML.WriteLine("    <Cell ss:StyleID='s38'/>");
                fileXML.WriteLine("    <Cell ss:StyleID='s40'/>");
                fileXML.WriteLine("    <Cell ss:StyleID='s41'/>");
                fileXML.WriteLine("   </Row>");
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='20.0625'>");
                fileXML.WriteLine("    <Cell ss:StyleID='s42'><Data ss:Type='String'>Tổng</Data></Cell>");
                // Relative R1C1 ranges measured from the total row: R[-(k+1)] is the first data
                // row and R[-2] the last. With k = 3 the range is R[-4]C:R[-2]C, covering the
                // three data rows. With k = 0 it becomes R[-1]C:R[-2]C, the blank row and the last
                // header row, which hold no numbers, so the result is 0. Column 2 counts sheets,
                // while columns 3 to 6 sum.
                fileXML.WriteLine("    <Cell ss:StyleID='s43' ss:Formula='=COUNT(R[-" + (k + 1) + "]C:R[-2]C)'><Data");
                fileXML.WriteLine("      ss:Type='Number'></Data></Cell>");
                // C keeps each formula in its own column, so the same text sums parcels, the two
                // owner counts and the area in turn.
                fileXML.WriteLine("    <Cell ss:StyleID='s44' ss:Formula='=SUM(R[-" + (k + 1) + "]C:R[-2]C)'><Data ss:Type='Number'></Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s44' ss:Formula='=SUM(R[-" + (k + 1) + "]C:R[-2]C)'><Data ss:Type='Number'></Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s44' ss:Formula='=SUM(R[-" + (k + 1) + "]C:R[-2]C)'><Data ss:Type='Number'></Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s45' ss:Formula='=SUM(R[-" + (k + 1) + "]C:R[-2]C)'><Data ss:Type='Number'></Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s46'><Data ss:Type='String'></Data></Cell>");
                fileXML.WriteLine("   </Row>");
                // A top-bordered row that closes the table.
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
                fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s49'/>");
                fileXML.WriteLine("   </Row>");
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625' ss:StyleID='s50'>");
                // Four date placeholders, each carrying the current year from the local clock,
                // spaced inside one merged cell to sit above the four signature titles.
                fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s52'><Data ss:Type='String'>Ngày….tháng… năm " + DateTime.Now.Year + "    Ngày….tháng… năm " + DateTime.Now.Year + "     Ngày….tháng… năm " + DateTime.Now.Year + "     Ngày….tháng… năm " + DateTime.Now.Year + "</Data></Cell>");
                fileXML.WriteLine("   </Row>");
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625' ss:StyleID='s53'>");
                // Signature titles; the next row continues them and the row after adds the signing
                // instructions, with spaces inside the text doing the column alignment.
                fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s55'><Data ss:Type='String'>             Người lập               Thủ trưởng                Công chức địa chính                                    Chủ tịch</Data></Cell>");
                fileXML.WriteLine("   </Row>");
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625' ss:StyleID='s53'>");
                fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s55'><Data ss:Type='String'>                                          đơn vị thi đo đạc                           cấp xã                                           UBND cấp xã</Data></Cell>");
                fileXML.WriteLine("   </Row>");
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
                fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s57'><Data ss:Type='String'>      (Ký, ghi rõ họ tên) (Ký, ghi rõ họ tên, đóng dấu)          (Ký, ghi rõ họ tên)                            (Ký, ghi rõ họ tên, đóng dấu)</Data></Cell>");
                fileXML.WriteLine("   </Row>");
            }
            else
            {
                // From here the footer repeats the short branch, apart from the padding loop
                // before the signature rows.
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
                fileXML.WriteLine("    <Cell ss:StyleID='s38'/>");
                fileXML.WriteLine("    <Cell ss:StyleID='s38'/>");
                fileXML.WriteLine("    <Cell ss:StyleID='s39'/>");
                fileXML.WriteLine("    <Cell ss:StyleID='s38'/>");
                fileXML.WriteLine("    <Cell ss:StyleID='s38'/>");
                fileXML.WriteLine("    <Cell ss:StyleID='s40'/>");
                fileXML.WriteLine("    <Cell ss:StyleID='s41'/>");
                fileXML.WriteLine("   </Row>");
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='20.0625'>");
                fileXML.WriteLine("    <Cell ss:StyleID='s42'><Data ss:Type='String'>Tổng</Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s43' ss:Formula='=COUNT(R[-" + (k + 1) + "]C:R[-2]C)'><Data");
                fileXML.WriteLine("      ss:Type='Number'></Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s44' ss:Formula='=SUM(R[-" + (k + 1) + "]C:R[-2]C)'><Data ss:Type='Number'></Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s44' ss:Formula='=SUM(R[-" + (k + 1) + "]C:R[-2]C)'><Data ss:Type='Number'></Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s44' ss:Formula='=SUM(R[-" + (k + 1) + "]C:R[-2]C)'><Data ss:Type='Number'></Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s45' ss:Formula='=SUM(R[-" + (k + 1) + "]C:R[-2]C)'><Data ss:Type='Number'></Data></Cell>");
                fileXML.WriteLine("    <Cell ss:StyleID='s46'><Data ss:Type='String'></Data></Cell>");
                fileXML.WriteLine("   </Row>");
                // Pads with 41 − k top-bordered rows: k = 32 adds 9 and k = 41 adds none. For k
                // above 41 the loop does not run, and the single row after it is always written.
                for (int i = 1; i <= 41 - k; i++)
                {
                    fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
                    fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s49'/>");
                    fileXML.WriteLine("   </Row>");
                }
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
                fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s49'/>");
                fileXML.WriteLine("   </Row>");
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625' ss:StyleID='s50'>");
                fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s52'><Data ss:Type='String'>Ngày….tháng… năm " + DateTime.Now.Year + "    Ngày….tháng… năm " + DateTime.Now.Year + "     Ngày….tháng… năm " + DateTime.Now.Year + "     Ngày….tháng… năm " + DateTime.Now.Year + "</Data></Cell>");
                fileXML.WriteLine("   </Row>");
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625' ss:StyleID='s53'>");
                fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s55'><Data ss:Type='String'>             Người lập               Thủ trưởng                Công chức địa chính                                    Chủ tịch</Data></Cell>");
                fileXML.WriteLine("   </Row>");
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625' ss:StyleID='s53'>");
                fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s55'><Data ss:Type='String'>                                          đơn vị thi đo đạc                           cấp xã                                           UBND cấp xã</Data></Cell>");
                fileXML.WriteLine("   </Row>");
                fileXML.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
                fileXML.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s57'><Data ss:Type='String'>      (Ký, ghi rõ họ tên) (Ký, ghi rõ họ tên, đóng dấu)          (Ký, ghi rõ họ tên)                            (Ký, ghi rõ họ tên, đóng dấu)</Data></Cell>");
                fileXML.WriteLine("   </Row>");
            }
            // Closes the table; WorksheetOptions then sets margins, print settings and display
            // options.
            fileXML.WriteLine("  </Table>");
            fileXML.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            fileXML.WriteLine("   <PageSetup>");
            fileXML.WriteLine("    <Header x:Margin='0'/>");
            fileXML.WriteLine("    <Footer x:Margin='0'/>");
            // Margins are given in inches.
            fileXML.WriteLine("    <PageMargins x:Bottom='0.4' x:Right='0.4' x:Top='0.5'/>");
            fileXML.WriteLine("   </PageSetup>");
            fileXML.WriteLine("   <Print>");
            fileXML.WriteLine("    <ValidPrinterInfo/>");
            fileXML.WriteLine("    <PaperSizeIndex>9</PaperSizeIndex>");
            fileXML.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
            fileXML.WriteLine("    <VerticalResolution>600</VerticalResolution>");
            fileXML.WriteLine("   </Print>");
            fileXML.WriteLine("   <Selected/>");
            // DoNotDisplayZeros hides zero values, so a count or total of 0 shows as an empty
            // cell.
            fileXML.WriteLine("   <DoNotDisplayZeros/>");
            // Panes and ActiveRow only record where the selection sits when the file opens.
            fileXML.WriteLine("   <Panes>");
            fileXML.WriteLine("    <Pane>");
            fileXML.WriteLine("     <Number>3</Number>");
            fileXML.WriteLine("     <ActiveRow>6</ActiveRow>");
            fileXML.WriteLine("    </Pane>");
            fileXML.WriteLine("   </Panes>");
            fileXML.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            fileXML.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            fileXML.WriteLine("   <AllowFormatCells/>");
            fileXML.WriteLine("   <AllowSizeCols/>");
            fileXML.WriteLine("   <AllowSizeRows/>");
            fileXML.WriteLine("   <AllowSort/>");
            fileXML.WriteLine("  </WorksheetOptions>");
            fileXML.WriteLine(" </Worksheet>");
            fileXML.WriteLine("</Workbook>");
            // Close flushes the buffered text. Without it the file could be cut short, yet the
            // existence check in btnOpen_Click would still find it and open it.
            fileXML.Close();
        }
        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container when called with disposing true; the base Form then
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a title label over a coloured strip, a group box holding the five
        /// report radio buttons, the two action buttons and the notes, then the progress bar. The
        /// radio buttons share the group box, so only one can be checked, and _rbPhuLuc16 starts
        /// checked. The buttons are wired to btnOpen_Click and btnThongTin_Click, and FormClosing
        /// to the handler that clears fForm. Some control Name strings differ from their field
        /// names, and the code here uses only the fields.
        /// </summary>
        private void InitializeComponent()
        {
            this._panel = new System.Windows.Forms.Panel();
            this._lblTieuDe = new System.Windows.Forms.Label();
            this._groupBox1 = new System.Windows.Forms.GroupBox();
            this._label1 = new System.Windows.Forms.Label();
            this._label10 = new System.Windows.Forms.Label();
            this._label9 = new System.Windows.Forms.Label();
            this._rb13A = new System.Windows.Forms.RadioButton();
            this._rbPhuLuc12 = new System.Windows.Forms.RadioButton();
            this._rbPhuLuc07 = new System.Windows.Forms.RadioButton();
            this._rbPhuLuc16 = new System.Windows.Forms.RadioButton();
            this._rbPhuLuc15 = new System.Windows.Forms.RadioButton();
            this._btnOpen = new LIS.Components.MyXPButton();
            this._btnThongTin = new LIS.Components.MyXPButton();
            this._panel2 = new System.Windows.Forms.Panel();
            this._prbar = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this._groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this._panel.BackColor = System.Drawing.Color.SteelBlue;
            this._panel.Location = new System.Drawing.Point(1, 51);
            this._panel.Name = "panel1";
            this._panel.Size = new System.Drawing.Size(536, 10);
            this._panel.TabIndex = 522;
            // 
            // _lblTieuDe
            // 
            this._lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this._lblTieuDe.Location = new System.Drawing.Point(1, 3);
            this._lblTieuDe.Name = "lblTieuDe";
            this._lblTieuDe.Size = new System.Drawing.Size(532, 45);
            this._lblTieuDe.TabIndex = 521;
            this._lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this._groupBox1.Controls.Add(this._label1);
            this._groupBox1.Controls.Add(this._label10);
            this._groupBox1.Controls.Add(this._label9);
            this._groupBox1.Controls.Add(this._rbPhuLuc15);
            this._groupBox1.Controls.Add(this._rbPhuLuc12);
            this._groupBox1.Controls.Add(this._rbPhuLuc07);
            this._groupBox1.Controls.Add(this._rbPhuLuc16);
            this._groupBox1.Controls.Add(this._rb13A);
            this._groupBox1.Controls.Add(this._btnOpen);
            this._groupBox1.Controls.Add(this._btnThongTin);
            this._groupBox1.Location = new System.Drawing.Point(4, 60);
            this._groupBox1.Name = "groupBox1";
            this._groupBox1.Size = new System.Drawing.Size(529, 272);
            this._groupBox1.TabIndex = 530;
            this._groupBox1.TabStop = false;
            // 
            // label1
            // 
            this._label1.AutoSize = true;
            this._label1.Location = new System.Drawing.Point(45, 39);
            this._label1.Name = "label1";
            this._label1.Size = new System.Drawing.Size(462, 13);
            this._label1.TabIndex = 539;
            this._label1.Text = "(Tham khảo thêm thống kê diện tích, số thửa Excel bên Menu: Thông tin tờ bản đồ v" +
    "à thửa đất)";
            // 
            // label10
            // 
            this._label10.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._label10.ForeColor = System.Drawing.Color.Black;
            this._label10.Location = new System.Drawing.Point(1, 234);
            this._label10.Name = "label10";
            this._label10.Size = new System.Drawing.Size(532, 38);
            this._label10.TabIndex = 538;
            this._label10.Text = "Chúng ta phải tạo thông tin thống kê đất đai trước khi tạo thông tin biểu và các phụ" +
    " lục (Liên quan tới phụ lục 12, 15, chúng ta vào Menu \"Đăng ký đất đai\", chọn \"Thống" +
    " kê diện tích đất đai \")";
            // 
            // label9
            // 
            this._label9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._label9.ForeColor = System.Drawing.Color.Red;
            this._label9.Location = new System.Drawing.Point(3, 219);
            this._label9.Name = "label9";
            this._label9.Size = new System.Drawing.Size(104, 23);
            this._label9.TabIndex = 537;
            this._label9.Text = "Chú ý:";
            // 
            // rb13A
            // 
            this._rb13A.AutoSize = true;
            this._rb13A.Location = new System.Drawing.Point(20, 92);
            this._rb13A.Name = "rb13A";
            this._rb13A.Size = new System.Drawing.Size(307, 17);
            this._rb13A.TabIndex = 532;
            this._rb13A.Text = "Bảng thống kê diện tích, loại đất theo hiện trạng (Biểu 13A)";
            this._rb13A.UseVisualStyleBackColor = true;
            // 
            // rbPhuLuc15
            // 
            this._rbPhuLuc15.AutoSize = true;
            this._rbPhuLuc15.Location = new System.Drawing.Point(20, 119);
            this._rbPhuLuc15.Name = "rbPhuLuc15";
            this._rbPhuLuc15.Size = new System.Drawing.Size(325, 17);
            this._rbPhuLuc15.TabIndex = 536;
            this._rbPhuLuc15.Text = "Thống kê diện tích đất đai theo hiện trạng đo đạc (Phụ lục 15)";
            this._rbPhuLuc15.UseVisualStyleBackColor = true;
            // 
            // rbPhuLuc12
            // 
            this._rbPhuLuc12.AutoSize = true;
            this._rbPhuLuc12.Location = new System.Drawing.Point(20, 64);
            this._rbPhuLuc12.Name = "rbPhuLuc12";
            this._rbPhuLuc12.Size = new System.Drawing.Size(241, 17);
            this._rbPhuLuc12.TabIndex = 535;
            this._rbPhuLuc12.Text = "Bảng thống kê diện tích tự nhiên (Phụ lục 12)";
            this._rbPhuLuc12.UseVisualStyleBackColor = true;
            // 
            // rbPhuLuc07
            // 
            this._rbPhuLuc07.AutoSize = true;
            this._rbPhuLuc07.Location = new System.Drawing.Point(20, 19);
            this._rbPhuLuc07.Name = "rbPhuLuc07";
            this._rbPhuLuc07.Size = new System.Drawing.Size(463, 17);
            this._rbPhuLuc07.TabIndex = 534;
            this._rbPhuLuc07.Text = "Bảng tổng hợp số thửa diện tích, chủ sử dụng theo các mảnh bản đồ địa chính (Phụ l" +
    "ục 07)";
            this._rbPhuLuc07.UseVisualStyleBackColor = true;
            // 
            // rbPhuLuc16
            // 
            this._rbPhuLuc16.AutoSize = true;
            this._rbPhuLuc16.Checked = true;
            this._rbPhuLuc16.Location = new System.Drawing.Point(20, 146);
            this._rbPhuLuc16.Name = "rbPhuLuc16";
            this._rbPhuLuc16.Size = new System.Drawing.Size(418, 17);
            this._rbPhuLuc16.TabIndex = 533;
            this._rbPhuLuc16.TabStop = true;
            this._rbPhuLuc16.Text = "Bảng tổng hợp số thửa, diện tích, chủ sử dụng theo hiện trạng đo đạc (Phụ lục 16)" +
    "";
            this._rbPhuLuc16.UseVisualStyleBackColor = true;
            // 
            // btnOpen
            // 
            this._btnOpen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this._btnOpen.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this._btnOpen.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this._btnOpen.Location = new System.Drawing.Point(312, 181);
            this._btnOpen.Name = "btnOpen";
            this._btnOpen.Size = new System.Drawing.Size(184, 26);
            this._btnOpen.TabIndex = 531;
            this._btnOpen.Text = "Mở Biểu và Phụ lục";
            this._btnOpen.UseVisualStyleBackColor = true;
            this._btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnThongTin
            // 
            this._btnThongTin.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this._btnThongTin.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this._btnThongTin.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this._btnThongTin.Location = new System.Drawing.Point(48, 181);
            this._btnThongTin.Name = "btnThongTin";
            this._btnThongTin.Size = new System.Drawing.Size(184, 26);
            this._btnThongTin.TabIndex = 530;
            this._btnThongTin.Text = "Tạo thông tin chung các phụ lục";
            this._btnThongTin.UseVisualStyleBackColor = true;
            this._btnThongTin.Click += new System.EventHandler(this.btnThongTin_Click);
            // 
            // panel2
            // 
            this._panel2.BackColor = System.Drawing.Color.SteelBlue;
            this._panel2.Location = new System.Drawing.Point(1, 350);
            this._panel2.Name = "panel2";
            this._panel2.Size = new System.Drawing.Size(537, 8);
            this._panel2.TabIndex = 538;
            // 
            // prbar
            // 
            this._prbar.Location = new System.Drawing.Point(1, 335);
            this._prbar.Name = "prbar";
            this._prbar.Size = new System.Drawing.Size(532, 15);
            this._prbar.Step = 1;
            this._prbar.TabIndex = 539;
            // 
            // panel6
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Location = new System.Drawing.Point(537, 0);
            this.panel1.Name = "panel6";
            this.panel1.Size = new System.Drawing.Size(3, 357);
            this.panel1.TabIndex = 602;
            // 
            // frmCacBieuVaPhuLucKhac
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 359);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._prbar);
            this.Controls.Add(this._panel2);
            this.Controls.Add(this._groupBox1);
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lblTieuDe);
            this.MaximizeBox = false;
            this.Name = "frmCacBieuVaPhuLucKhac";
            this.Text = "Các biểu và phụ lục khác";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCacBieuVaPhuLucKhac_FormClosing);
            this._groupBox1.ResumeLayout(false);
            this._groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
