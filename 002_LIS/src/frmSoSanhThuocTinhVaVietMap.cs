/*
 * Puts two parcel databases side by side and writes their differences to a spreadsheet. The left
 * half reads the database behind cnGIS, filtered by GlobalDefining.strMaXa. The right half reads
 * an .mdb file the user opens through OLE DB. Picking an SH_BD value on the left loads that group
 * on both sides, then colours the count and area labels red where they differ. ExportExcel walks
 * every ThuaDat row of the .mdb file and looks each one up on the cnGIS side by SH_BD and Ma_Thua.
 * It writes a SpreadsheetML workbook with one row per mismatch or missing match. Both sides share
 * the strSQL, dtbDatabase and strToBanDo fields, so each loader overwrites what the previous one
 * left there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.OleDb;
using LIS.Common;
using LIS.Components;
using System.Diagnostics;
using System.Globalization;

namespace LIS
{
    /// <summary>
    /// A single form holds both data sources. The cnGIS side is loaded in the constructor. The .mdb
    /// side is loaded only after btnOpenFileDlg_Click has opened conn, and ExportExcel and
    /// LoadThuaDatVietMap read through that connection.
    /// </summary>
    public class frmSoSanhThuocTinhVaVietMap : Form
    {
        /// <summary>
        /// Holds the one open instance handed out by JustOnly. The FormClosing handler resets it to
        /// null so that a later call builds a fresh form.
        /// </summary>
        public static frmSoSanhThuocTinhVaVietMap fForm = null;
        private Panel panel1;
        private Panel panel5;
        private GroupBox groupBox3;
        private TextBox txtPath;
        private MyXPButton btnOpenFileDlg;
        private GroupBox groupBox1;
        private Label lbFile;
        private ProgressBar prbar;
        private MyXPButton btnOpenFile;
        private MyXPButton btnExportExcel;
        private GroupBox groupBox4;
        private Panel panel6;
        private ListView lvwToBanDo2;
        private ColumnHeader colToBanDo2;
        private TextBox txtTongDienTichTo2;
        private TextBox txtTongThua2;
        private TextBox txtBanDo2;
        private Label label5;
        private Label label6;
        private Label label7;
        private Panel panel7;
        private DataGridView dgvThuaDat2;
        private Label lbThongTinTongHop2;
        private GroupBox groupBox2;
        private Panel panel4;
        private ListView lvwToBanDo;
        private ColumnHeader colToBanDo;
        private TextBox txtTongDienTichTo;
        private TextBox txtTongThua;
        private TextBox txtBanDo;
        private Label label11;
        private Label label10;
        private Label label9;
        private Panel panel3;
        private DataGridView dgvThuaDat;
        private Label lbThongTinTongHop;
        private Label lblTieuDe;
        private Panel panel2;
        private Panel panel8;
        /// <summary>
        /// Scratch buffer for the SQL text. Every loader and GetSqlThuaDat and GetSqlThuaDatVietMap
        /// overwrite it, so its value is only meaningful right after the line that assigned it.
        /// </summary>
        private string strSQL = "";
        /// <summary>
        /// Holds the last grid query built by GetSqlThuaDat or GetSqlThuaDatVietMap. The
        /// constructor and both grid loaders reassign it before running it.
        /// </summary>
        private string strSqlBanDo;
        /// <summary>
        /// SH_BD value selected on the cnGIS side; it is pasted straight into the SH_BD filter of
        /// LoadThuaDat and GetSqlThuaDat. Empty means nothing is selected yet, and LoadToBanDo then
        /// picks the first list item.
        /// </summary>
        private string strToBanDo1 = string.Empty;
        /// <summary>
        /// ToBD value used on the .mdb side. lvwToBanDo_SelectedIndexChanged copies strToBanDo1
        /// into it, so both grids show the same group number.
        /// </summary>
        private string strToBanDo2 = string.Empty;
        /// <summary>
        /// Jet 4.0 connection string built from the chosen .mdb path; conn is created from it.
        /// </summary>
        private string strConnectionString = "";
        private string strAccessToShare = "";
        private string strTenDonVi;
        private string strDiaDanh;
        private string strTenTinh;
        private string strTenHuyen;
        private string strTenXa;
        private string strMaXaDonVi;
        /// <summary>
        /// Opened in btnOpenFileDlg_Click and left open for the life of the form. It is null until
        /// a file has been chosen, so every .mdb query depends on that click having happened first.
        /// </summary>
        private OleDbConnection conn;
        /// <summary>
        /// Shared scratch table: each loader points it at the result table it has just filled
        /// before reading row 0.
        /// </summary>
        private DataTable dtbDatabase;
        /// <summary>
        /// Count of distinct Ma_Thua values for the selected SH_BD on the cnGIS side; ClearThongTin
        /// resets it to 0.
        /// </summary>
        private int intSoThua1 = 0;
        /// <summary>
        /// Row count of ThuaDat for the selected ToBD in the .mdb file; ClearThongTin2 resets it to
        /// 0.
        /// </summary>
        private int intSoThua2 = 0;
        CommonFuc Common = null;
        GlobalInfo globalInfo = null;
        /// <summary>
        /// Wrapper around the cnGIS database; the code sends SQL through ConnectDB and reads the
        /// result back from oDataSet.Tables[0].
        /// </summary>
        ProcessData cnGIS = null;

        /// <summary>
        /// Created once in the constructor and reused, so the last chosen file name stays in the
        /// dialog between clicks.
        /// </summary>
        private OpenFileDialog dlgOpenFile;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, reads the unit's header texts once, then fills the cnGIS side. The
        /// .mdb side stays empty until a file is opened.
        /// </summary>
        public frmSoSanhThuocTinhVaVietMap()
        {
            InitializeComponent();

            cnGIS = new ProcessData();
            globalInfo = new GlobalInfo();
            Common = new CommonFuc();
            // The connection is opened only for the Common.Get* reads below and is closed again
            // right after them; the later ConnectDB calls go through cnGIS on their own.
            cnGIS.OpenConnect();
            // The same unit name is read twice: once for the title label and once into
            // strTenDonVi, which ExportExcel writes uppercased into the workbook title row.
            this.lblTieuDe.Text = Common.GetTenDonVi(cnGIS.oConnect);
            strDiaDanh = Common.GetDiaDanh(cnGIS.oConnect);
            strTenTinh = Common.GetTenTinh(cnGIS.oConnect);
            strTenHuyen = Common.GetTenHuyen(cnGIS.oConnect);
            strTenXa = Common.GetTenXa(cnGIS.oConnect);
            strMaXaDonVi = Common.GetMaXa(cnGIS.oConnect);
            strTenDonVi = Common.GetTenDonVi(cnGIS.oConnect);
            cnGIS.oConnect.Close();
            // ExportExcel uses a 0..1000 range with a step of 1 and wraps the bar back to 0, so it
            // shows activity rather than a true fraction of rows done.
            prbar.Minimum = 0;
            prbar.Maximum = 1000;
            prbar.Step = 1;
            dlgOpenFile = new OpenFileDialog();
            // strToBanDo1 is still empty here, so this builds the unfiltered query ordered by
            // SH_BD and Ma_Thua. LoadThuaDat rebuilds it once a value has been chosen.
            strSqlBanDo = GetSqlThuaDat();
            // LoadToBanDo must run before LoadThongTinTongHop. It selects the first SH_BD value
            // and fills the grid, and LoadThongTinTongHop then overwrites strSQL and dtbDatabase.
            LoadToBanDo();
            LoadThongTinTongHop();
        }

        /// <summary>
        /// Returns the single cached form and creates it on first use or after the form has been
        /// closed.
        /// </summary>
        public static frmSoSanhThuocTinhVaVietMap JustOnly()
        {
            if ((fForm == null))
                fForm = new frmSoSanhThuocTinhVaVietMap();

            return fForm;
        }
        #region "event"

        /// <summary>
        /// Clearing the static reference lets JustOnly build a new instance next time instead of
        /// returning a closed form.
        /// </summary>
        private void frmSoSanhThuocTinhVaVietMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; null becomes
        /// an empty string. Example: O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a cell value into SQL number text using the invariant culture. It returns the
        /// literal NULL for null, DBNull or text that does not parse. NumberStyles.Float allows a
        /// sign, a decimal point and an exponent but no thousands separator. So "12" gives 12, "
        /// 3.50 " gives 3.50 and "12,5" gives NULL. In ExportExcel, a condition such as SH_BD =
        /// NULL matches no row, so such a row ends up in the not-found branch.
        /// </summary>
        private static string SqlNumber(object value)
        {
            decimal number;
            if (value == null || value == DBNull.Value
                || !decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(),
                                     NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return "NULL";
            }

            return number.ToString(CultureInfo.InvariantCulture);
        }

        //          SoSanhThuocTinhVaVietMap: Dùng để tạo bảng khác nhau giữa thuộc tính và không gian địa chính

        private void btnOpenFileDlg_Click(object sender, System.EventArgs e)
        {
            //Open access.
            dlgOpenFile.Filter = "Access files (Mellaza)| *.mdb";
            // Setting the filter and starting location before each ShowDialog keeps the dialog on
            // .mdb files whichever way it was left.
            dlgOpenFile.InitialDirectory = Application.ExecutablePath;
            if ((dlgOpenFile.ShowDialog() == DialogResult.OK))
            {
                // The second operand is the dialog's own option flag, which is true by default;
                // the file itself is not re-checked here.
                if (((dlgOpenFile.FileName != null)
                            && dlgOpenFile.CheckFileExists))
                {
                    txtPath.Text = dlgOpenFile.FileName;
                    // Jet 4.0 OLE DB provider string with the chosen path as the data source.
                    strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source = "
                                + dlgOpenFile.FileName + " ;Persist Security Info=False";
                    strAccessToShare = strConnectionString;
                    conn = new OleDbConnection(strConnectionString);
                    // The connection is opened and kept open, because the loaders and ExportExcel
                    // all reuse conn without reopening it.
                    conn.Open();
                    // The group list is filled first, so LoadThuaDatVietMap inside it can fill the
                    // grid for the selected value before the totals label is set.
                    LoadToBanDoVietMap();
                    LoadThongTinTongHopVietMap();
                }
            }
        }

        /// <summary>
        /// Fills lvwToBanDo2 with the distinct ToBD values of the .mdb file in ascending order. It
        /// selects the first one only when no value was chosen before, then loads its rows.
        /// </summary>
        private void LoadToBanDoVietMap()
        {
            strSQL = "Select  ToBD from ThuaDat  ";
            strSQL += "  Group by ToBD  order by  ToBD  ";
            OleDbCommand cmd = new OleDbCommand(strSQL, conn);
            OleDbDataAdapter adt = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adt.Fill(ds);
            lvwToBanDo2.Items.Clear();
            ListCommon lCommon = new ListCommon();
            lCommon.InitialListToBD(lvwToBanDo2, ds.Tables[0]);
            ds.Dispose();

            if ((lvwToBanDo2.Items.Count > 0))
            {
                // When a second file is opened, the earlier strToBanDo2 is kept, so the grid shows
                // that same ToBD value in the new file.
                if ((strToBanDo2 == string.Empty))
                {
                    lvwToBanDo2.Items[0].Selected = true;
                    strToBanDo2 = lvwToBanDo2.Items[0].Text;
                    txtBanDo2.Text = strToBanDo2;
                }

                LoadThuaDatVietMap();
            }
        }

        /// <summary>
        /// Writes the .mdb totals into lbThongTinTongHop2: the summed DienTich in m2 and in ha,
        /// then the row count. Example: a sum of 12345.678 shows as 12345.68 m2 = 1.23 ha, because
        /// the value is divided by 10000 before being rounded to 2 places.
        /// </summary>
        private void LoadThongTinTongHopVietMap()
        {
            string strSum = "0";
            lbThongTinTongHop2.Text = "";
            strSQL = "Select   Sum(DienTich) As a from ThuaDat  ";
            OleDbCommand cmd = new OleDbCommand(strSQL, conn);
            OleDbDataAdapter adt = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adt.Fill(ds);
            if ((ds.Tables.Count > 0))
            {
                dtbDatabase = ds.Tables[0];
                if ((dtbDatabase.Rows.Count > 0))
                {
                    Double dbDT = 0;
                    // A NULL sum, as from an empty table, converts to an empty string. TryParse
                    // then leaves dbDT at 0, so the label shows 0 m2 = 0 ha.
                    double.TryParse(dtbDatabase.Rows[0]["a"].ToString(), out dbDT);
                    lbThongTinTongHop2.Text = "Tổng diện tích là: " + Math.Round(dbDT, 2) + " m2 ";
                    dbDT = dbDT / 10000;
                    dbDT = Math.Round(dbDT, 2);
                    lbThongTinTongHop2.Text = lbThongTinTongHop2.Text + "    = " + dbDT + " ha";
                }
            }

            ds.Dispose();
            // The count is the number of returned rows, not a distinct count. Duplicate ToBD/TCT
            // pairs are each counted.
            strSQL = "Select   ToBD, TCT from ThuaDat   ";
            cmd = new OleDbCommand(strSQL, conn);
            adt = new OleDbDataAdapter(cmd);
            ds = new DataSet();
            adt.Fill(ds);
            // If the query yields no table, the empty catch keeps strSum at "0" instead of failing
            // the load.
            try
            {
                strSum = ds.Tables[0].Rows.Count.ToString();
            }
            catch
            {
            }
            ;

            lbThongTinTongHop2.Text = lbThongTinTongHop2.Text + ", Tổng số thửa: " + strSum;
            ds.Dispose();
        }

        /// <summary>
        /// Writes the cnGIS totals into lbThongTinTongHop for the current GlobalDefining.strMaXa,
        /// in the same format as LoadThongTinTongHopVietMap.
        /// </summary>
        private void LoadThongTinTongHop()
        {
            string strSum = "0";
            strSQL = "Select Sum(Dien_Tich) As a from THUADAT Where Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' ";
            cnGIS.ConnectDB(strSQL);

            if ((cnGIS.oDataSet.Tables.Count > 0))
            {
                dtbDatabase = cnGIS.oDataSet.Tables[0];
                if ((dtbDatabase.Rows.Count > 0))
                {
                    Double dbDT = 0;
                    double.TryParse(dtbDatabase.Rows[0]["a"].ToString(), out dbDT);
                    lbThongTinTongHop.Text = "Tổng diện tích là: " + Math.Round(dbDT, 2) + " m2 ";
                    dbDT = dbDT / 10000;
                    dbDT = Math.Round(dbDT, 2);
                    lbThongTinTongHop.Text = lbThongTinTongHop.Text + "    = " + dbDT + " ha";
                }
            }

            // Counting goes through the join with CHUSD, so a THUADAT row with no matching Ma_CSD
            // is left out of the count but is still in the area sum above.
            strSQL = "SELECT  SH_BD, Ma_Thua from CHUSD a, THUADAT b  ";
            strSQL = strSQL + " Where a.Ma_CSD = b.Ma_CSD  and b.Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' ";
            strSQL += " order by SH_BD, Ma_Thua ";
            cnGIS.ConnectDB(strSQL);
            try
            {
                strSum = cnGIS.oDataSet.Tables[0].Rows.Count.ToString();
            }
            catch
            {
            }
            ;

            lbThongTinTongHop.Text = lbThongTinTongHop.Text + ", Tổng số thửa: " + strSum;
        }

        /// <summary>
        /// Fills lvwToBanDo with the distinct SH_BD values for the current strMaXa. It picks the
        /// first value when none is selected, then loads that group's rows.
        /// </summary>
        private void LoadToBanDo()
        {
            strSQL = "Select SH_BD from ThuaDat Where Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' Group by SH_BD";
            strSQL += " order by SH_BD ";
            cnGIS.ConnectDB(strSQL);
            lvwToBanDo.Items.Clear();
            ListCommon lCommon = new ListCommon();
            // Reads Tables[0] without checking the table count, so this relies on ConnectDB having
            // produced a result table.
            lCommon.InitialListToBD(lvwToBanDo, cnGIS.oDataSet.Tables[0]);

            if ((lvwToBanDo.Items.Count > 0))
            {
                if ((strToBanDo1 == string.Empty))
                {
                    lvwToBanDo.Items[0].Selected = true;
                    strToBanDo1 = lvwToBanDo.Items[0].Text;
                    txtBanDo.Text = strToBanDo1;
                }

                LoadThuaDat();
            }
        }

        /// <summary>
        /// Loads the cnGIS side for strToBanDo1: the distinct Ma_Thua count, the area sum and the
        /// grid rows. With no selection it only refreshes the grid.
        /// </summary>
        private void LoadThuaDat()
        {
            dgvThuaDat.Refresh();
            if ((strToBanDo1 != string.Empty))
            {
                // strToBanDo1 is pasted unquoted, so the SH_BD filter expects a numeric value; it
                // comes from the list item text filled by LoadToBanDo.
                strSQL = "Select DISTINCT Ma_Thua from ThuaDat Where Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' and SH_BD = " + strToBanDo1;
                cnGIS.ConnectDB(strSQL);
                intSoThua1 = cnGIS.oDataSet.Tables[0].Rows.Count;
                txtTongThua.Text = intSoThua1.ToString();
                strSQL = "Select Sum(Dien_Tich) as a from ThuaDat Where Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' and SH_BD = " + strToBanDo1 + " ";
                cnGIS.ConnectDB(strSQL);
                if ((cnGIS.oDataSet.Tables.Count > 0))
                {
                    dtbDatabase = cnGIS.oDataSet.Tables[0];
                    if ((dtbDatabase.Rows.Count > 0))
                    {
                        // Rounded to 2 decimals like the spatial box, because SoSanhThongTin
                        // compares the two texts.
                        Double dbDT = 0;
                        double.TryParse(dtbDatabase.Rows[0]["a"].ToString(), out dbDT);
                        txtTongDienTichTo.Text = Math.Round(dbDT, 2).ToString();
                    }
                }

                // The grid query is rebuilt here rather than reused from the constructor, because
                // strToBanDo1 may have changed since then.
                strSqlBanDo = GetSqlThuaDat();
                cnGIS.ConnectDB(strSqlBanDo);
                // The table is named BD and bound by that name; the column lookups below fail if
                // the query's column names or the HoTen alias change.
                cnGIS.oDataSet.Tables[0].TableName = "BD";
                dgvThuaDat.DataSource = cnGIS.oDataSet.Tables["BD"];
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
        /// Returns the grid query for the cnGIS side, joining ThuaDat (b) to ChuSD (a) on Ma_CSD.
        /// HoTen is Ho_CSD and Ten_CSD joined by a space. With a selected SH_BD the rows are
        /// filtered to it and ordered by Ma_Thua. Without one, all rows of the strMaXa are ordered
        /// by SH_BD, then Ma_Thua. The result is also left in strSQL.
        /// </summary>
        private string GetSqlThuaDat()
        {
            if ((strToBanDo1 != string.Empty))
            {
                strSQL = "Select Ma_Thua, Dien_Tich, Ma_MDSD ";
                strSQL += ",Dia_Danh, Ho_CSD & ' ' & Ten_CSD as HoTen ";
                strSQL = strSQL + " From ThuaDat b, ChuSD a Where a.Ma_CSD = b.Ma_CSD and SH_BD = " + strToBanDo1 + "  ";
                strSQL = strSQL + " and b.Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' order by Ma_Thua ";
            }
            else
            {
                strSQL = "Select Ma_Thua, Dien_Tich,  Ma_MDSD ";
                strSQL += ",Dia_Danh , Ho_CSD & ' ' & Ten_CSD as HoTen ";
                strSQL += " From ThuaDat b, ChuSD a Where a.Ma_CSD = b.Ma_CSD   ";
                strSQL = strSQL + " and b.Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' order by SH_BD, Ma_Thua ";
            }

            return strSQL;
        }

        /// <summary>
        /// Writes the difference workbook as SpreadsheetML text, line by line. It writes the
        /// styles, title and header rows, then one data row per differing or unmatched .mdb row,
        /// then a closing place and date line. The file is replaced on each run.
        /// </summary>
        private void ExportExcel()
        {
            int STT = 1;
            string folderPath;
            // Output goes into a subfolder named after strMaXa next to the executable; it is
            // created on first export.
            folderPath = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            if ((Directory.Exists(folderPath) == false))
            {
                DirectoryInfo DI = Directory.CreateDirectory(folderPath);
            }

            // btnOpenFile_Click rebuilds this exact path by hand, so the two must be changed
            // together.
            string strPath = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "KhacNhauViNaLanvaVietMap.xls";
            lbFile.Text = strPath;
            // StreamWriter(path) overwrites an existing file and writes UTF-8. That matches the
            // XML declaration below, which names no encoding and so defaults to UTF-8.
            StreamWriter sw = new StreamWriter(strPath);
            // header  
            sw.WriteLine("<?xml version=\'1.0\'?> ");
            sw.WriteLine(" <?mso-application progid=\'Excel.Sheet\'?> ");
            sw.WriteLine(" <Workbook xmlns=\'urn:schemas-microsoft-com:office:spreadsheet\' ");
            sw.WriteLine(" xmlns:o=\'urn:schemas-microsoft-com:office:office\' ");
            sw.WriteLine(" xmlns:x=\'urn:schemas-microsoft-com:office:excel\' ");
            sw.WriteLine(" xmlns:ss=\'urn:schemas-microsoft-com:office:spreadsheet\' ");
            sw.WriteLine(" xmlns:html=\'http://www.w3.org/TR/REC-html40\'> ");
            sw.WriteLine(" <DocumentProperties xmlns=\'urn:schemas-microsoft-com:office:office\'> ");
            sw.WriteLine(" <Author>Tran Thi Binh</Author> ");
            sw.WriteLine(" <LastAuthor>Tran Thi Binh</LastAuthor> ");
            sw.WriteLine(" <Created>2015-09-30T01:56:16Z</Created> ");
            sw.WriteLine(" <LastSaved>2016-06-09T06:39:33Z</LastSaved> ");
            sw.WriteLine(" <Version>15.00</Version> ");
            sw.WriteLine(" </DocumentProperties> ");
            sw.WriteLine(" <ExcelWorkbook xmlns=\'urn:schemas-microsoft-com:office:excel\'> ");
            sw.WriteLine(" <WindowHeight>7755</WindowHeight> ");
            sw.WriteLine(" <WindowWidth>20490</WindowWidth> ");
            sw.WriteLine(" <WindowTopX>0</WindowTopX> ");
            sw.WriteLine(" <WindowTopY>0</WindowTopY> ");
            sw.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
            sw.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
            sw.WriteLine(" </ExcelWorkbook> ");

            // Data cells use s64 (centred text), s65 (right-aligned text) and s81 (left-aligned
            // wrapped text). s98 is the same bordered text cell with a red font, used to mark each
            // differing value. The data styles set NumberFormat '@', so Excel keeps the values as
            // text.
            sw.WriteLine("  <Styles> ");
            sw.WriteLine("  <Style ss:ID=\'Default\' ss:Name=\'Normal\'> ");
            sw.WriteLine("  <Alignment ss:Vertical=\'Bottom\'/> ");
            sw.WriteLine("  <Borders/> ");
            sw.WriteLine("  <Font ss:FontName=\'Arial\' x:Family=\'Swiss\' ss:Size=\'11\' ss:Color=\'#000000\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  <NumberFormat/> ");
            sw.WriteLine("  <Protection/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s91\' ss:Name=\'Normal 2\'> ");
            sw.WriteLine("  <Alignment ss:Vertical=\'Bottom\'/> ");
            sw.WriteLine("  <Borders/> ");
            sw.WriteLine("  <Font ss:FontName=\'Calibri\' x:Family=\'Swiss\' ss:Size=\'11\' ss:Color=\'#000000\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  <NumberFormat/> ");
            sw.WriteLine("  <Protection/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'m286260792\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Center\'/> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Color=\'#000000\' ss:Bold=\'1\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'m286260812\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Center\' ss:WrapText=\'1\'/> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Color=\'#000000\' ss:Bold=\'1\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'m286260832\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Center\'/> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Color=\'#000000\' ss:Bold=\'1\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'m286260852\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Center\'/> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Color=\'#000000\' ss:Bold=\'1\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'m286260872\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Center\'/> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Color=\'#000000\' ss:Bold=\'1\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s62\'> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Size=\'11\' ss:Color=\'#000000\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s63\'> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Color=\'#000000\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s64\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Center\'/> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Color=\'#000000\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  <NumberFormat ss:Format=\'@\'/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s65\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Right\' ss:Vertical=\'Center\'/> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Color=\'#000000\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  <NumberFormat ss:Format=\'@\'/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s66\'> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Size=\'11\' ss:Color=\'#000000\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s67\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Center\'/> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  <NumberFormat ss:Format=\'@\'/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s68\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Right\' ss:Vertical=\'Center\'/> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  <NumberFormat ss:Format=\'@\'/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s69\'> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Size=\'11\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s80\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Left\' ss:Vertical=\'Center\' ss:WrapText=\'1\'/> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  <NumberFormat ss:Format=\'@\'/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s81\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Left\' ss:Vertical=\'Center\' ss:WrapText=\'1\'/> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Color=\'#000000\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  <NumberFormat ss:Format=\'@\'/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s84\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Center\'/> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Size=\'12\' ss:Color=\'#000000\' ss:Bold=\'1\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  </Style> ");
            // s98 is the only style with a red font; ExportExcel picks it for every cell whose
            // comparison failed.
            sw.WriteLine("  <Style ss:ID=\'s98\'>");
            sw.WriteLine("    <Alignment ss:Horizontal=\'Left\' ss:Vertical=\'Center\' ss:WrapText=\'1\'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/>");
            sw.WriteLine("    <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/>");
            sw.WriteLine("     <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/>");
            sw.WriteLine("    <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/>");
            sw.WriteLine("    </Borders>");
            sw.WriteLine("    <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'");
            sw.WriteLine("     ss:Color=\'#FF0000\'/>");
            sw.WriteLine("    <Interior/>");
            sw.WriteLine("    <NumberFormat ss:Format=\'@\'/>");
            sw.WriteLine("   </Style>");
            sw.WriteLine("  <Style ss:ID=\'s125\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Center\'/> ");
            sw.WriteLine("  <Borders> ");
            sw.WriteLine("  <Border ss:Position=\'Bottom\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Left\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Right\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  <Border ss:Position=\'Top\' ss:LineStyle=\'Continuous\' ss:Weight=\'1\'/> ");
            sw.WriteLine("  </Borders> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:Family=\'Roman\' ss:Color=\'#000000\'" +
                "    ss:Bold=\'1\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s127\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Center\' ss:WrapText=\'1\'/> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:CharSet=\'163\' x:Family=\'Roman\'" +
                "    ss:Size=\'12\' ss:Color=\'#000000\' ss:Bold=\'1\'/> ");
            sw.WriteLine("  <Interior/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s132\' ss:Parent=\'s91\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Bottom\' ss:WrapText=\'1\'/> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:Family=\'Roman\' ss:Size=\'12\'" +
                "    ss:Color=\'#000000\' ss:Bold=\'1\'/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s133\' ss:Parent=\'s91\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Bottom\' ss:WrapText=\'1\'/> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:Family=\'Roman\' ss:Size=\'12\'" +
                "    ss:Color=\'#000000\' ss:Italic=\'1\'/> ");
            sw.WriteLine("  </Style> ");
            sw.WriteLine("  <Style ss:ID=\'s142\' ss:Parent=\'s91\'> ");
            sw.WriteLine("  <Alignment ss:Horizontal=\'Center\' ss:Vertical=\'Bottom\' ss:WrapText=\'1\'/> ");
            sw.WriteLine("  <Font ss:FontName=\'Times New Roman\' x:Family=\'Roman\' ss:Size=\'12\'" +
                "    ss:Color=\'#000000\' ss:Bold=\'1\'/> ");
            sw.WriteLine("  </Style> ");

            sw.WriteLine("  </Styles> ");
            // ExpandedColumnCount is 9, matching the nine Column entries and the nine cells per
            // data row.
            sw.WriteLine("<Worksheet ss:Name=\'eLand-VietMap\'> ");
            sw.WriteLine(" <Table ss:ExpandedColumnCount=\'9\' ss:ExpandedRowCount=\'99999\' x:FullColumns=\'1\' ");
            sw.WriteLine("   x:FullRows=\'1\' ss:StyleID=\'s62\' ss:DefaultColumnWidth=\'54\' ");
            sw.WriteLine("   ss:DefaultRowHeight=\'15\'> ");
            sw.WriteLine(" <Column ss:StyleID=\'s62\' ss:AutoFitWidth=\'0\' ss:Width=\'30\'/>  ");
            sw.WriteLine(" <Column ss:StyleID=\'s62\' ss:AutoFitWidth=\'0\' ss:Width=\'32.25\'/>  ");
            sw.WriteLine(" <Column ss:StyleID=\'s62\' ss:AutoFitWidth=\'0\' ss:Width=\'46.5\'/>  ");
            sw.WriteLine(" <Column ss:StyleID=\'s62\' ss:Width=\'120\'/>  ");
            sw.WriteLine(" <Column ss:StyleID=\'s62\' ss:Width=\'43.5\'/>  ");
            sw.WriteLine(" <Column ss:StyleID=\'s62\' ss:Width=\'45.75\'/>  ");
            sw.WriteLine(" <Column ss:StyleID=\'s62\' ss:Width=\'108.75\'/>  ");
            sw.WriteLine(" <Column ss:StyleID=\'s62\' ss:Width=\'43.5\'/>  ");
            sw.WriteLine(" <Column ss:StyleID=\'s62\' ss:Width=\'45.75\'/>  ");

            // MergeAcross 8 spans the first cell over all nine columns.
            sw.WriteLine("<Row ss:AutoFitHeight=\'0\'> ");
            sw.WriteLine(" <Cell ss:MergeAcross=\'8\' ss:StyleID=\'s132\'><Data ss:Type=\'String\'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>  ");
            sw.WriteLine(" </Row>  ");
            sw.WriteLine("<Row ss:AutoFitHeight=\'0\'> ");
            sw.WriteLine(" <Cell ss:MergeAcross=\'8\' ss:StyleID=\'s132\'><Data ss:Type=\'String\'>Độc lập-Tự do-Hạnh phúc</Data></Cell>  ");
            sw.WriteLine(" </Row>  ");
            sw.WriteLine("<Row ss:AutoFitHeight=\'0\'> ");
            sw.WriteLine(" <Cell ss:StyleID=\'s142\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s142\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s142\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s142\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s142\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s142\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s142\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s142\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s142\'/>  ");
            sw.WriteLine(" </Row>  ");

            sw.WriteLine("<Row ss:AutoFitHeight=\'0\' ss:Height=\'43.5\'>");
            // &#10; is an XML line break inside the cell. The s127 style wraps text, so the title
            // shows on two lines.
            sw.WriteLine(" <Cell ss:MergeAcross=\'8\' ss:StyleID=\'s127\'><Data ss:Type=\'String\'>BẢNG SO SÁNH SỰ SAI KHÁC GIỮA CƠ SỞ DỮ LIỆU:" +
                "&#10;THUỘC TÍNH (eLAND) VÀ KHÔNG GIAN (VIETMAP)</Data></Cell>  ");
            sw.WriteLine(" </Row>  ");

            sw.WriteLine("<Row ss:AutoFitHeight=\'0\' ss:Height=\'16.5\'>");
            // strTenDonVi comes from the constructor. A null value there would throw at ToUpper
            // before any data row is written.
            sw.WriteLine(" <Cell ss:MergeAcross=\'8\' ss:StyleID=\'s84\'><Data ss:Type=\'String\'>" + strTenDonVi.ToUpper() + "</Data></Cell>  ");
            sw.WriteLine(" </Row>  ");

            sw.WriteLine(" <Row ss:AutoFitHeight=\'0\' ss:Height=\'8.25\'>");
            sw.WriteLine(" <Cell ss:StyleID=\'s63\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s63\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s63\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s63\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s63\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s63\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s63\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s63\'/>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s63\'/>  ");
            sw.WriteLine(" </Row>  ");

            // The first three headings use MergeDown 1 to cover both header rows. The two
            // MergeAcross 2 cells each cover three columns: columns 4 to 6 for the cnGIS values
            // and 7 to 9 for the .mdb values.
            sw.WriteLine(" <Row ss:AutoFitHeight=\'0\' ss:Height=\'20.0625\'>  ");
            sw.WriteLine(" <Cell ss:MergeDown=\'1\' ss:StyleID=\'m286260792\'><Data ss:Type=\'String\'>STT</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:MergeDown=\'1\' ss:StyleID=\'m286260812\'><Data ss:Type=\'String\'>Tờ BĐ&#10;" +
                " số</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:MergeDown=\'1\' ss:StyleID=\'m286260832\'><Data ss:Type=\'String\'>Số" +
                " thửa</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:MergeAcross=\'2\' ss:StyleID=\'m286260852\'><Data ss:Type=\'String\'>" +
                "Dữ liệu thuộc (eLand)</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:MergeAcross=\'2\' ss:StyleID=\'m286260872\'><Data ss:Type=\'String\'>" +
                "Dữ liệu không gian (VietMap)</Data></Cell>  ");
            sw.WriteLine(" </Row>  ");
            sw.WriteLine(" <Row ss:AutoFitHeight=\'0\' ss:Height=\'20.0625\'>  ");
            // Index 4 skips the three columns already covered by the merged cells of the row
            // above.
            sw.WriteLine(" <Cell ss:Index=\'4\' ss:StyleID=\'s125\'><Data ss:Type=\'String\'>Họ tên chủ" +
                "</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s125\'><Data ss:Type=\'String\'>Loại đất</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s125\'><Data ss:Type=\'String\'>Diện tích</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s125\'><Data ss:Type=\'String\'>Họ tên chủ</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s125\'><Data ss:Type=\'String\'>Loại đất</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID=\'s125\'><Data ss:Type=\'String\'>Diện tích</Data></Cell>  ");
            sw.WriteLine(" </Row>  ");

            // The loop runs only over rows of the .mdb file, ordered by ToBD then TCT. A cnGIS row
            // with no counterpart in the file therefore never appears in the workbook.
            strSQL = "Select   ToBD, TCT, DienTich, LRD, TenChu, XuDong, DiaChi from ThuaDat ";
            strSQL += " order by  ToBD, TCT ";
            OleDbCommand cmd = new OleDbCommand(strSQL, conn);
            OleDbDataAdapter adt = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adt.Fill(ds);
            if ((ds.Tables.Count > 0))
            {
                DataTable dtb = ds.Tables[0];
                // These flags keep their values between rows but are reassigned before use
                // whenever a match is found, so their starting true values do not affect the
                // output.
                bool check = true;
                bool shcheck = true;
                bool dtcheck = true;
                bool Namecheck = true;
                double dblD1;
                double dblD2;
                string strC;
                string strD;
                string strE;
                string strF;

                // Each .mdb row costs one query against cnGIS, filtered by strMaXa, SH_BD = ToBD
                // and Ma_Thua = TCT.
                foreach (DataRow dtr in dtb.Rows)
                {
                    strSQL = " Select * ";
                    strSQL += " from ChuSD a , ThuaDat b  ";
                    strSQL = strSQL + " Where a.Ma_CSD = b.Ma_CSD and b.ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' ";
                    strSQL = strSQL + " and SH_BD = " + SqlNumber(dtr["ToBD"]);
                    strSQL = strSQL + " and Ma_Thua = " + SqlNumber(dtr["TCT"]);

                    // strC, strD and strF are cleared per row; strE is not, but it is only read
                    // after being reassigned in the match branch.
                    strC = "";
                    strD = "";
                    strF = "";
                    cnGIS.ConnectDB(strSQL);
                    if ((cnGIS.oDataSet.Tables.Count > 0))
                    {
                        dtbDatabase = cnGIS.oDataSet.Tables[0];
                        if ((dtbDatabase.Rows.Count > 0))
                        {
                            DataRow dtrDatabase;
                            Boolean b1;
                            Boolean b2;
                            // Only the first joined row is compared when several ChuSD rows match
                            // the same parcel.
                            dtrDatabase = dtbDatabase.Rows[0];
                            // TryParse sets the value to 0 on failure, so an empty area on one
                            // side compares as 0.
                            b1 = double.TryParse(dtr["DienTich"].ToString(), out dblD1);
                            b2 = double.TryParse(dtrDatabase["Dien_Tich"].ToString(), out dblD2);
                            // Both areas are rounded to one decimal before the equality test, so
                            // small differences vanish. Example: 120.04 and 119.96 both become
                            // 120.0 and count as equal, but 120.06 and 119.94 become 120.1 and
                            // 119.9 and are reported.
                            dblD1 = Math.Round(dblD1, 1);
                            dblD2 = Math.Round(dblD2, 1);
                            strC = dtrDatabase["Ma_MDSD"].ToString().Trim();
                            strF = dtrDatabase["Ho_CSD"].ToString().Trim() + " " + dtrDatabase["Ten_CSD"].ToString().Trim();
                            strD = dtr["TenChu"].ToString().Trim();
                            strE = dtr["LRD"].ToString().Trim();

                            // Three separate checks: area (dtcheck), the LRD code against Ma_MDSD
                            // (shcheck), and TenChu against the name built from Ho_CSD and Ten_CSD
                            // (Namecheck). Each one picks the style for its own pair of cells.
                            dtcheck = dblD1 == dblD2;
                            shcheck = strE == strC;
                            Namecheck = strF == strD;
                            // First name exception: when both name parts on the cnGIS side are "."
                            // and TenChu is empty, the names count as equal, even though strF is
                            // ". .".
                            if (((dtrDatabase["Ho_CSD"].ToString().Trim() == ".")
                                        && ((dtrDatabase["Ten_CSD"].ToString().Trim() == ".")
                                        && (strD == "")))) Namecheck = true;
                            // Second name exception: when Ten_CSD is "." and Ho_CSD alone equals
                            // TenChu, the names count as equal. Example: Ho_CSD "ABC", Ten_CSD
                            // ".", TenChu "ABC" gives strF "ABC ." which differs, but this rule
                            // accepts it.
                            if (((dtrDatabase["Ten_CSD"].ToString().Trim() == ".")
                                        && (dtrDatabase["Ho_CSD"].ToString().Trim() == strD))) Namecheck = true;
                            // The non-short-circuit & gives the same boolean result as && here. A
                            // row passes only when the LRD code, the name and the rounded area all
                            // match.
                            check = strE == strC & Namecheck;
                            check = check && dblD1 == dblD2;
                            // Only failing rows are written, and STT numbers the written rows 1,
                            // 2, 3 in output order, not the source row order.
                            if (!(check))
                            {
                                sw.WriteLine(" <Row ss:AutoFitHeight=\'0\' ss:Height=\'12.9375\'>");
                                sw.WriteLine("    <Cell ss:StyleID=\'s64\'><Data ss:Type=\'Number\'>" + STT + "</Data></Cell>");
                                // Columns 2 and 3 show SH_BD and Ma_Thua from the cnGIS row, which
                                // are equal to the ToBD and TCT used to find it.
                                sw.WriteLine("    <Cell ss:StyleID=\'s64\'><Data ss:Type=\'String\'>" + dtrDatabase["SH_BD"].ToString()
                                + "</Data></Cell>");
                                sw.WriteLine("    <Cell ss:StyleID=\'s64\'><Data ss:Type=\'String\'>" + dtrDatabase["Ma_Thua"].ToString()
                                + "</Data></Cell>");
                                // Cells 4 to 6 carry the cnGIS values (name, Ma_MDSD, area) and
                                // cells 7 to 9 the .mdb values (TenChu, LRD, DienTich). Within
                                // each pair of related cells both get s98 when that check failed.
                                if (!Namecheck)
                                {
                                    sw.WriteLine("    <Cell ss:StyleID=\'s98\'><Data ss:Type=\'String\'>" + strF + "</Data></Cell>");
                                }
                                else
                                {
                                    sw.WriteLine("    <Cell ss:StyleID=\'s81\'><Data ss:Type=\'String\'>" + strF + "</Data></Cell>");
                                }

                                if (!shcheck)
                                {
                                    sw.WriteLine("    <Cell ss:StyleID=\'s98\'><Data ss:Type=\'String\'>" + strC
                                    + "</Data></Cell>");
                                }
                                else
                                {
                                    sw.WriteLine("    <Cell ss:StyleID=\'s64\'><Data ss:Type=\'String\'>" + strC + "</Data></Cell>");
                                }

                                if (!dtcheck)
                                {
                                    // Areas are written as the rounded doubles converted with the
                                    // current culture, so the decimal separator in the sheet
                                    // follows the machine's regional settings.
                                    sw.WriteLine("    <Cell ss:StyleID=\'s98\'><Data ss:Type=\'String\'>" + dblD2
                                    + "</Data></Cell>");
                                }
                                else
                                {
                                    sw.WriteLine("    <Cell ss:StyleID=\'s65\'><Data ss:Type=\'String\'>" + dblD2
                                    + "</Data></Cell>");
                                }

                                if (!Namecheck)
                                {
                                    sw.WriteLine("    <Cell ss:StyleID=\'s98\'><Data ss:Type=\'String\'>" + strD
                                    + "</Data></Cell>");
                                }
                                else
                                {
                                    sw.WriteLine("    <Cell ss:StyleID=\'s81\'><Data ss:Type=\'String\'>" + strD + "</Data></Cell>");
                                }

                                if (!shcheck)
                                {
                                    sw.WriteLine("    <Cell ss:StyleID=\'s98\'><Data ss:Type=\'String\'>" + strE
                                    + "</Data></Cell>");
                                }
                                else
                                {
                                    sw.WriteLine("    <Cell ss:StyleID=\'s64\'><Data ss:Type=\'String\'>" + strE + "</Data></Cell>");
                                }

                                if (!dtcheck)
                                {
                                    sw.WriteLine("    <Cell ss:StyleID=\'s98\'><Data ss:Type=\'String\'>" + dblD1
                                    + "</Data></Cell>");
                                }
                                else
                                {
                                    sw.WriteLine("    <Cell ss:StyleID=\'s65\'><Data ss:Type=\'String\'>" + dblD1
                                    + "</Data></Cell>");
                                }

                                sw.WriteLine("    </Row>");
                                STT++;
                            }
                        }
                        else
                        {
                            // No cnGIS row matched, so the cnGIS cells stay empty and all three
                            // .mdb values are written in red. DienTich is written unrounded here.
                            sw.WriteLine(" <Row ss:AutoFitHeight=\'0\' ss:Height=\'12.9375\'>");
                            sw.WriteLine("    <Cell ss:StyleID=\'s64\'><Data ss:Type=\'Number\'>" + STT + "</Data></Cell>");
                            sw.WriteLine("    <Cell ss:StyleID=\'s64\'><Data ss:Type=\'String\'>" + dtr["ToBD"].ToString()
                            + "</Data></Cell>");
                            sw.WriteLine("    <Cell ss:StyleID=\'s64\'><Data ss:Type=\'String\'>" + dtr["TCT"].ToString()
                            + "</Data></Cell>");
                            sw.WriteLine("    <Cell ss:StyleID=\'s81\'><Data ss:Type=\'String\'></Data></Cell>");

                            sw.WriteLine("    <Cell ss:StyleID=\'s64\'><Data ss:Type=\'String\'></Data></Cell>");
                            sw.WriteLine("    <Cell ss:StyleID=\'s65\'><Data ss:Type=\'String\'></Data></Cell>");
                            sw.WriteLine("    <Cell ss:StyleID=\'s81\'><Data ss:Type=\'String\'>" + dtr["TenChu"].ToString().Trim()
                            + "</Data></Cell>");
                            sw.WriteLine("    <Cell ss:StyleID=\'s98\'><Data ss:Type=\'String\'>" + dtr["LRD"].ToString().Trim()
                            + "</Data></Cell>");
                            sw.WriteLine("    <Cell ss:StyleID=\'s98\'><Data ss:Type=\'String\'>" + dtr["DienTich"].ToString()
                            + "</Data></Cell>");
                            sw.WriteLine("    </Row>");

                            STT++;
                        }
                    }

                    // The bar rises by 1 per row and PerformStep adds another Step. At 1000 it
                    // drops back to 0. Example: from 998 a row gives 999 then 1000; the next row
                    // resets to 0 and steps to 1.
                    if ((prbar.Value < 1000))
                    {
                        prbar.Value = (prbar.Value + 1);
                    }
                    else
                    {
                        prbar.Value = 0;
                    }

                    prbar.PerformStep();
                }
            }

            // A bordered empty row closes the data block, followed by two unbordered spacer rows.
            sw.WriteLine("  <Row ss:AutoFitHeight=\'0\'>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s66\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s66\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s66\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s66\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s66\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s66\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s66\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s66\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s66\'/>  ");
            sw.WriteLine("  </Row>  ");


            sw.WriteLine("  <Row ss:AutoFitHeight=\'0\'>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            sw.WriteLine("  </Row>  ");

            sw.WriteLine("<Row ss:AutoFitHeight=\'0\'> ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            sw.WriteLine("  <Cell ss:StyleID=\'s133\'/>  ");
            // The first four cells are empty and the fifth merges across columns 5 to 9, holding
            // the place name and today's day, month and year.
            sw.WriteLine(" <Cell ss:MergeAcross=\'4\' ss:StyleID=\'s133\'><Data ss:Type=\'String\'>" + strDiaDanh + ", ngày " +
            System.DateTime.Now.Day + " tháng " + System.DateTime.Now.Month +
            " năm " + System.DateTime.Now.Year + "</Data></Cell>  ");
            sw.WriteLine(" </Row>  ");

            // Closing tags and sheet options. Without the closing Table, Worksheet and Workbook
            // tags the file would not parse.
            sw.WriteLine("  </Table> ");
            sw.WriteLine(" <WorksheetOptions xmlns=\'urn:schemas-microsoft-com:office:excel\'> ");
            sw.WriteLine("   <PageSetup> ");
            sw.WriteLine("   <Header x:Margin=\'0.3\'/> ");
            sw.WriteLine("   <Footer x:Margin=\'0.3\'/> ");
            sw.WriteLine("    <PageMargins x:Bottom=\'0.75\' x:Left=\'0.7\' x:Right=\'0.7\' x:Top=\'0.75\'/> ");
            sw.WriteLine("   </PageSetup> ");
            sw.WriteLine("   <Print> ");
            sw.WriteLine("    <ValidPrinterInfo/> ");
            sw.WriteLine("    <HorizontalResolution>600</HorizontalResolution> ");
            sw.WriteLine("    <VerticalResolution>600</VerticalResolution> ");
            sw.WriteLine("   </Print> ");
            sw.WriteLine("   <TabColorIndex>13</TabColorIndex> ");
            sw.WriteLine("   <Selected/> ");
            sw.WriteLine("   <Panes> ");
            sw.WriteLine("   <Pane> ");
            sw.WriteLine("    <Number>3</Number> ");
            sw.WriteLine("     <ActiveRow>17</ActiveRow> ");
            sw.WriteLine("     <ActiveCol>32</ActiveCol> ");
            sw.WriteLine("    </Pane> ");
            sw.WriteLine("   </Panes> ");
            sw.WriteLine("   <ProtectObjects>False</ProtectObjects> ");
            sw.WriteLine("  <ProtectScenarios>False</ProtectScenarios> ");
            sw.WriteLine("   </WorksheetOptions> ");
            sw.WriteLine("  </Worksheet> ");
            sw.WriteLine(" </Workbook> ");
            // Closing the writer flushes the buffered text to disk; the progress bar is reset for
            // the next run.
            sw.Close();
            prbar.Value = 0;
        }

        /// <summary>
        /// Refuses to export until txtPath holds text, since ExportExcel reads through conn, which
        /// is only opened after a file is chosen. It shows a message when the export has finished.
        /// </summary>
        private void btnExportExcel_Click(object sender, System.EventArgs e)
        {
            if (txtPath.Text.Trim() == "")
            {
                DialogResult dlr = MessageBox.Show("vui lòng chọn file VietMap để so sánh khác nhau với thuộc tính !",
                                                   GlobalDefining.messCaption);
                return;
            }

            ExportExcel();
            DialogResult dlr1 = MessageBox.Show("Đã tạo thông tin so sánh khác nhau giữa thuộc tính và không gian" +
                                                        " địa chính !", GlobalDefining.messCaption);
            return;
        }

        /// <summary>
        /// Opens the last exported workbook by handing its path to Process.Start. If no export
        /// exists for the current strMaXa yet, it shows a message instead.
        /// </summary>
        private void btnOpenFile_Click(object sender, System.EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "KhacNhauViNaLanvaVietMap.xls") == true)
            {
                Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "KhacNhauViNaLanvaVietMap.xls");
            }
            else
            {
                DialogResult dlr = MessageBox.Show("Vui lòng tạo thông tin so sánh khác nhau giữa thuộc tính và không"
                                        + " gian địa chính !", GlobalDefining.messCaption);
            }
        }

        /// <summary>
        /// Selecting a value on the cnGIS side loads it, forces the .mdb side to the same ToBD
        /// value and then colours the totals that differ. A deselect with no item selected only
        /// clears the cnGIS boxes.
        /// </summary>
        private void lvwToBanDo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ClearThongTin();
            if (lvwToBanDo.SelectedItems.Count > 0)
            {
                strToBanDo1 = lvwToBanDo.Items[lvwToBanDo.SelectedIndices[0]].Text;
                txtBanDo.Text = strToBanDo1;
                LoadThuaDat();
                ClearThongTin2();
                strToBanDo2 = strToBanDo1;
                txtBanDo2.Text = strToBanDo1;
                try
                {
                    // Failures loading the .mdb side are swallowed, for example when no file is
                    // open yet and conn is null, so the cnGIS side still shows its data. The
                    // comparison then runs against the cleared .mdb boxes.
                    LoadThuaDatVietMap();
                }
                catch
                {
                }

                SoSanhThongTin();
            }
        }

        /// <summary>
        /// Clears the cnGIS summary boxes and count before a new selection is loaded.
        /// </summary>
        private void ClearThongTin()
        {
            txtBanDo.Text = "";
            txtTongDienTichTo.Text = "";
            txtTongThua.Text = "";
            intSoThua1 = 0;
        }

        /// <summary>
        /// Clears the .mdb summary boxes and count before the .mdb side is reloaded.
        /// </summary>
        private void ClearThongTin2()
        {
            txtBanDo2.Text = "";
            txtTongDienTichTo2.Text = "";
            txtTongThua2.Text = "";
            intSoThua2 = 0;
        }

        /// <summary>
        /// Compares the two sides by their displayed text after trimming, not by number. This works
        /// because both area boxes hold values rounded to 2 places and both count boxes hold
        /// integer text. A difference paints the related boxes and labels red; equality restores
        /// black and dark blue.
        /// </summary>
        private void SoSanhThongTin()
        {
            if ((txtTongThua.Text.Trim() != txtTongThua2.Text.Trim()))
            {
                txtTongThua.ForeColor = Color.Red;
                txtTongThua.ForeColor = Color.Red;
                label6.ForeColor = Color.Red;
                label10.ForeColor = Color.Red;
            }
            else
            {
                txtTongThua.ForeColor = Color.Black;
                txtTongThua.ForeColor = Color.Black;
                label6.ForeColor = Color.DarkBlue;
                label10.ForeColor = Color.Black;
            }

            if ((txtTongDienTichTo.Text.Trim() != txtTongDienTichTo2.Text.Trim()))
            {
                txtTongDienTichTo.ForeColor = Color.Red;
                txtTongDienTichTo2.ForeColor = Color.Red;
                label5.ForeColor = Color.Red;
                label11.ForeColor = Color.Red;
            }
            else
            {
                txtTongDienTichTo.ForeColor = Color.Black;
                txtTongDienTichTo2.ForeColor = Color.Black;
                label5.ForeColor = Color.DarkBlue;
                label11.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Loads the .mdb side for strToBanDo2: the row count of ThuaDat for that ToBD, the rounded
        /// DienTich sum and the grid rows. With no value chosen it only refreshes the grid.
        /// </summary>
        private void LoadThuaDatVietMap()
        {
            dgvThuaDat2.Refresh();
            if ((strToBanDo2 != string.Empty))
            {
                strSQL = "Select  TCT from ThuaDat Where  ";
                // strToBanDo2 is pasted unquoted, so the ToBD filter expects a numeric value, as
                // copied from the cnGIS list.
                strSQL = strSQL + "   ToBD = " + strToBanDo2 + " ";
                OleDbCommand cmd = new OleDbCommand(strSQL, conn);
                OleDbDataAdapter adt = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                adt.Fill(ds);
                intSoThua2 = ds.Tables[0].Rows.Count;
                txtTongThua2.Text = intSoThua2.ToString();
                ds.Dispose();
                strSQL = "Select   Sum(DienTich) as a from ThuaDat Where   ";
                strSQL = strSQL + "  ToBD = " + strToBanDo2 + "";
                cmd = new OleDbCommand(strSQL, conn);
                adt = new OleDbDataAdapter(cmd);
                ds = new DataSet();
                adt.Fill(ds);
                if ((ds.Tables.Count > 0))
                {
                    dtbDatabase = ds.Tables[0];
                    if ((dtbDatabase.Rows.Count > 0))
                    {
                        Double dbDT = 0;
                        double.TryParse(dtbDatabase.Rows[0]["a"].ToString(), out dbDT);
                        // Rounded to 2 places and converted with the current culture, the same as
                        // the cnGIS box, so SoSanhThongTin's text comparison lines up.
                        txtTongDienTichTo2.Text = Math.Round(dbDT, 2).ToString();
                    }
                }

                ds.Dispose();
                strSqlBanDo = GetSqlThuaDatVietMap();
                cmd = new OleDbCommand(strSqlBanDo, conn);
                adt = new OleDbDataAdapter(cmd);
                DataSet dsBanDo = new DataSet();
                adt.Fill(dsBanDo);
                // The table is named BD and bound by that name. The column lookups below need the
                // exact names returned by GetSqlThuaDatVietMap.
                dsBanDo.Tables[0].TableName = "BD";
                dgvThuaDat2.DataSource = dsBanDo.Tables["BD"];
                dgvThuaDat2.Columns["TCT"].HeaderText = "Thửa";
                dgvThuaDat2.Columns["TCT"].Width = 55;
                dgvThuaDat2.Columns["DienTich"].HeaderText = "DT";
                dgvThuaDat2.Columns["DienTich"].Width = 65;
                // This format shows at least one and at most three decimals when DienTich is
                // numeric. For example, 125 shows as 125.0 and 12.34567 as 12.346.
                dgvThuaDat2.Columns["DienTich"].DefaultCellStyle.Format = "0.0##";
                dgvThuaDat2.Columns["LRD"].HeaderText = "MDSD";
                dgvThuaDat2.Columns["LRD"].Width = 65;
                dgvThuaDat2.Columns["XuDong"].HeaderText = "ĐC đất";
                dgvThuaDat2.Columns["XuDong"].Width = 95;
                dgvThuaDat2.Columns["TenChu"].HeaderText = "Tên";
                dgvThuaDat2.Columns["TenChu"].Width = 95;
            }
        }

        /// <summary>
        /// Returns the .mdb grid query: TCT, DienTich, LRD, XuDong and TenChu from ThuaDat, ordered
        /// by TCT. It is filtered to strToBanDo2 when one is set. The result is also left in
        /// strSQL.
        /// </summary>
        private string GetSqlThuaDatVietMap()
        {
            if ((strToBanDo2 != string.Empty))
            {
                strSQL = " Select TCT, DienTich, ";
                strSQL += " LRD,  XuDong, TenChu ";
                strSQL += " from ThuaDat ";
                strSQL = strSQL + " Where ToBD = " + strToBanDo2;
                strSQL += " order by TCT  ";
            }
            else
            {
                strSQL = " Select TCT, DienTich, ";
                strSQL += " LRD,  XuDong, TenChu ";
                strSQL += " from ThuaDat ";
                strSQL += " order by TCT  ";
            }

            return strSQL;
        }

        #endregion

        /// <summary>
        /// Disposes the designer components container before the base form releases its controls;
        /// conn is not touched here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all controls. The left group holds the cnGIS list, summary boxes and
        /// grid, and the right group holds the same for the .mdb file. Only lvwToBanDo gets a
        /// SelectedIndexChanged handler, so choosing in lvwToBanDo2 does not reload anything. The
        /// three buttons and FormClosing are wired here to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnOpenFileDlg = new Components.MyXPButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbFile = new System.Windows.Forms.Label();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.btnOpenFile = new Components.MyXPButton();
            this.btnExportExcel = new Components.MyXPButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lvwToBanDo2 = new System.Windows.Forms.ListView();
            this.colToBanDo2 = new System.Windows.Forms.ColumnHeader();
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
            this.colToBanDo = new System.Windows.Forms.ColumnHeader();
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
            this.panel1.SuspendLayout();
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
            // panel1
            // 
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.lblTieuDe);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(991, 547);
            this.panel1.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.SteelBlue;
            this.panel8.Location = new System.Drawing.Point(987, 1);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(3, 545);
            this.panel8.TabIndex = 615;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.SteelBlue;
            this.panel5.Location = new System.Drawing.Point(-7, 537);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(997, 8);
            this.panel5.TabIndex = 544;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtPath);
            this.groupBox3.Controls.Add(this.btnOpenFileDlg);
            this.groupBox3.Location = new System.Drawing.Point(485, 484);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(497, 49);
            this.groupBox3.TabIndex = 545;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Chọn mở file bản đồ VietMap";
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
            this.btnOpenFileDlg.BtnShape = Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = Components.emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new System.Drawing.Point(351, 17);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(143, 26);
            this.btnOpenFileDlg.TabIndex = 552;
            this.btnOpenFileDlg.Text = "Mở file không gian (*.mdb)";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbFile);
            this.groupBox1.Controls.Add(this.prbar);
            this.groupBox1.Controls.Add(this.btnOpenFile);
            this.groupBox1.Controls.Add(this.btnExportExcel);
            this.groupBox1.Location = new System.Drawing.Point(5, 478);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(467, 59);
            this.groupBox1.TabIndex = 543;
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
            this.btnOpenFile.BtnShape = Components.emunType.BtnShape.Rectangle;
            this.btnOpenFile.BtnStyle = Components.emunType.XPStyle.Default;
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
            this.btnExportExcel.BtnShape = Components.emunType.BtnShape.Rectangle;
            this.btnExportExcel.BtnStyle = Components.emunType.XPStyle.Default;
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
            this.groupBox4.Location = new System.Drawing.Point(483, 50);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(502, 425);
            this.groupBox4.TabIndex = 542;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Dữ liệu bản đồ VietMap";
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
            this.colToBanDo2});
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
            // 
            // colToBanDo2
            // 
            this.colToBanDo2.Text = "Tờ bản đồ";
            this.colToBanDo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colToBanDo2.Width = 68;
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
            this.dgvThuaDat2.Location = new System.Drawing.Point(-1, 1);
            this.dgvThuaDat2.MultiSelect = false;
            this.dgvThuaDat2.Name = "dgvThuaDat2";
            this.dgvThuaDat2.RowHeadersWidth = 5;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvThuaDat2.RowsDefaultCellStyle = dataGridViewCellStyle10;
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
            this.groupBox2.Location = new System.Drawing.Point(-2, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(477, 425);
            this.groupBox2.TabIndex = 541;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dữ liệu thuộc tính Mellaza";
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
            this.colToBanDo});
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
            // colToBanDo
            // 
            this.colToBanDo.Text = "Tờ bản đồ";
            this.colToBanDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colToBanDo.Width = 68;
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
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvThuaDat.RowsDefaultCellStyle = dataGridViewCellStyle11;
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
            this.lblTieuDe.Location = new System.Drawing.Point(-2, 1);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(989, 34);
            this.lblTieuDe.TabIndex = 539;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(-12, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(999, 10);
            this.panel2.TabIndex = 540;
            // 
            // frmSoSanhThuocTinhVaVietMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(991, 547);
            this.Controls.Add(this.panel1);
            this.Name = "frmSoSanhThuocTinhVaVietMap";
            this.Text = "So sánh không gian VietMap và thuộc tính MELLAZA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSoSanhThuocTinhVaVietMap_FormClosing);
            this.panel1.ResumeLayout(false);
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
    }
}
