/*
 * Shows a per-map-sheet summary of the current commune's land parcels and exports it as an Excel
 * XML workbook. The constructor builds one UNION query over ThuaDat. LoadGridData then runs it
 * through ProcessData and binds the result to dgvDTSD, so the grid is filled once, when the form
 * is created. btnExport_Click creates a folder named after GlobalDefining.strMaXa, has ToExcel
 * write the grid's rows there, and opens the file if it exists. JustOnly and the FormClosing
 * handler share the static fForm, so callers get one open form back until it closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using LIS.Components;
using System.Data.SQLite;
using System.Globalization;

namespace LIS
{
    public partial class frmThongTinTongHopToThua : Form
    {
        /// <summary>
        /// Runs the summary query; its oDataSet holds the table that stays bound to the grid for
        /// the form's lifetime.
        /// </summary>
        private ProcessData oProcessdata = null;

        private string sSql;
        private OleDbCommand oOleDbCommand;
        private string sMaMDSD_TuiTin;
        private string sMaMDSD_TuiDon;
        private string sDienTichTuiDon;
        private string sToaDoX;
        private string sToaDoY;
        /// <summary>
        /// Built once in the constructor and read only by LoadGridData.
        /// </summary>
        private string sql;
        /// <summary>
        /// Used only by ToExcel, to convert the GlobalDefining.strTieuDe title before it is written
        /// into the workbook.
        /// </summary>
        private A.PublicFunction oPublic;
        private int nSoluongdv;
        private DataTable dTonggop;
        /// <summary>
        /// Instance handed out by JustOnly and set back to null when that form closes. A form
        /// created directly with new is never stored here.
        /// </summary>
        public static frmThongTinTongHopToThua fForm;
        private int i_val = 0;
	public frmThongTinTongHopToThua()
	{
		InitializeComponent();
        oProcessdata = new ProcessData(); oPublic = new A.PublicFunction();
		lblTieuDe.Text = GlobalDefining.strTieuDe;
        // The five SELECTs must keep the same column order. Under UNION the result columns take
        // the first SELECT's aliases (SH_BD, Ma_MDSD, soThua, DienTich, DienTichDatO, matDoThua),
        // and LoadGridData looks columns up by exactly those names. Renaming an alias in this
        // first SELECT breaks those lookups.
        sql = " SELECT  SH_BD, Ma_MDSD, count(Ma_Thua) as soThua, Round(sum(Dien_Tich), 1) as DienTich, Round(Sum(DienTichTho), 1) as DienTichDatO  ";
        // Commune filter appended to every SELECT. Doubling single quotes stops a code that
        // contains one from ending the SQL literal early. A null code becomes an empty one, so the
        // query returns no parcels rather than failing.
        string sXa = " Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "' ";
        // First part: for land uses other than ONT and ODT, the residential area is the summed
        // DienTichTho column, and density is left blank.
        sql += " , '' as matDoThua from ThuaDat Where Ma_MDSD <> 'ONT'  and  Ma_MDSD <> 'ODT' and " + sXa;
        sql += " Group by SH_BD, Ma_MDSD ";
        // UNION rather than UNION ALL, so a row that is identical in two parts appears only once.
        sql += " union ";
        // Second part: for ONT and ODT parcels the whole summed Dien_Tich is reported as
        // residential area, not DienTichTho.
        sql += "SELECT SH_BD, Ma_MDSD, count(Ma_Thua) as soThua, Round(sum(Dien_Tich), 1) as DienTich, Round(Sum(Dien_Tich), 1) as DienTichDatO  ";
        sql += ", '' as matDoThua from ThuaDat Where (Ma_MDSD = 'ONT'  or  Ma_MDSD = 'ODT') and " + sXa;
        sql += " Group by SH_BD, Ma_MDSD ";
        sql += " union ";
        // Per-sheet total row; & joins text here, giving labels such as ' Tổng tờ số 12'. Density
        // is parcel count times 10000 divided by summed area. For example, 30 parcels over an area
        // of 15000 give 20.
        sql += " Select SH_BD,  ' Tổng tờ số ' & SH_BD as Ma_MDSD, count(Ma_Thua) as SoThua,Round(sum(Dien_Tich),1) as DienTich, 0 as DienTichDatO  ";
        sql += " , Round(count(Ma_Thua)*10000/sum(Dien_Tich), 2) as matDoThua  from ThuaDat Where " + sXa;
        sql += " group by SH_BD ";
        sql += " union ";
        // Commune-wide totals per land use, all grouped under the SH_BD value '9999' and labelled
        // 'Tổng: ' plus the land-use code.
        sql += " Select '9999', 'Tổng: ' & Ma_MDSD, count(Ma_Thua) as SoThua,Round(sum(Dien_Tich), 1) as DienTich, 0 as DienTichDatO ";
        sql += " , Round(count(Ma_Thua) * 10000 / sum(Dien_Tich), 2) as matDoThua  from ThuaDat Where " + sXa;
        sql += " group by Ma_MDSD ";
        sql += " union ";
        // Grand total over every parcel of the commune. With no GROUP BY, this part yields exactly
        // one row.
        sql += " Select '9999', ' TỔNG TẤT CẢ', count(Ma_Thua) as SoThua,Round(sum(Dien_Tich), 1) as DienTich, 0 as DienTichDatO ";
        sql += ", Round(count(Ma_Thua) * 10000 / sum(Dien_Tich), 2) as matDoThua  from ThuaDat Where " + sXa;
        // The query runs inside the constructor, so each new instance reloads the data from the
        // database.
        LoadGridData();
	}

    /// <summary>
    /// Returns the stored instance, or builds a new one, which runs the summary query again. It
    /// does not show the form; the caller does that.
    /// </summary>
    public static frmThongTinTongHopToThua JustOnly()
    {
        
        if (fForm == null)
            fForm = new frmThongTinTongHopToThua();
        return fForm;
    }

     private void frmThongTinTongHopToThua_FormClosing(object sender, FormClosingEventArgs e)
     {
         // Clearing the reference makes the next JustOnly call build a fresh form instead of
         // returning this closed one.
         fForm = null;
     }

    /// <summary>
    /// Writes the grid as tab-separated text: a title line, then the column headers plus a share
    /// column, then one line per row with each cell value and its area percentage.
    /// </summary>
    private void export_to_excel(DataGridView grView, string FileName)
    {
        string headerString = " THONG TIN TO BAN DO \r\n";
        string sSo = "";
        double dCapDo = 0;
        double dTong = 0;
        double dDientich = 0;

        for (int i = 0; i < grView.Columns.Count; i++)
        {
            headerString = headerString.ToString() + Convert.ToString(grView.Columns[i].HeaderText) + "\t";
        }
        headerString = headerString.ToString() + "Ty le dien tich" + "\t";
        
        string stOutput = "";
        stOutput += headerString + "\r\n";   //ghi cac dong

        // RowCount - 1 skips the grid's last row. That row is the empty new-row entry, because
        // AllowUserToAddRows keeps its default of true.
        for (int i = 0; i < grView.RowCount - 1; i++)
        {
            
            string stLine = "";
            // dTong is reset only at the first row of each run of equal SH_BD values, and every
            // row in that run is measured against it. For example, if a run starts with an area of
            // 2000, a later row of 500 gets 25 and the first row gets 100.
            if (sSo != grView.Rows[i].Cells[0].Value.ToString())
            {
                double.TryParse(grView.Rows[i].Cells[3].Value.ToString(), out dTong);
            }
            double.TryParse(grView.Rows[i].Cells[3].Value.ToString(), out dDientich);
            // There is no zero check here: when dTong is 0, the double division gives infinity or
            // NaN instead of throwing.
            dCapDo = Math.Round(dDientich / dTong * 100, 2);
            for (int j = 0; j < grView.Rows[i].Cells.Count; j++)
            {
                
                stLine = stLine.ToString() + Convert.ToString(grView.Rows[i].Cells[j].Value) + "\t";
                
            }
            stLine = stLine + (dCapDo.ToString()) + "\t";
            
            stOutput += stLine + "\r\n";
            sSo = grView.Rows[i].Cells[0].Value.ToString(); 
        }
        // ISO-8859-1 stores one byte per character. Characters it lacks, which includes most
        // Vietnamese letters, are replaced with '?'.
        Encoding utf8 = Encoding.GetEncoding("ISO-8859-1");
        byte[] output = utf8.GetBytes(stOutput);
        // FileMode.Create overwrites any file already at FileName.
        FileStream fs = new FileStream(FileName, FileMode.Create);
        BinaryWriter bw = new BinaryWriter(fs);
        bw.Write(output, 0, output.Length);
        bw.Flush();
        bw.Close();
        fs.Close();
    }

    /// <summary>
    /// Copies the string's UTF-16 code units exactly as they sit in memory, two bytes per
    /// character, with no encoding step. For example, "AB" gives four bytes.
    /// </summary>
    private static byte[] GetBytes(string str)
    {
        byte[] bytes = new byte[str.Length * sizeof(char)];
        System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
        return bytes;
    }
    private void btnExport_Click(object sender, EventArgs e)
    {
        
        // The export folder under the application directory is named after the commune code.
        // ToExcel writes into this folder without creating it, so it has to exist first.
        string exportDir = Application.StartupPath + "\\" + GlobalDefining.strMaXa;

        if (!System.IO.Directory.Exists(exportDir))
        {
            System.IO.DirectoryInfo myFolder = System.IO.Directory.CreateDirectory(exportDir);
        }
        
        // The file is named after the commune code plus ToBanDo.xls. Its content is SpreadsheetML
        // XML even though the extension is .xls.
        ToExcel(dgvDTSD, GlobalDefining.strMaXa + "ToBanDo.xls", "ThongTinTo", "THÔNG TIN TỜ BẢN ĐỒ");

        // Rebuilds the same path that ToExcel writes to; if one changes, the other must change
        // with it.
        string sFilePath = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "ToBanDo.xls";
        System.IO.FileInfo fFile = new System.IO.FileInfo(sFilePath);

        if (fFile.Exists)
        {
            System.Diagnostics.Process.Start(sFilePath);
        }
        else
        {
            // Reached only when no file exists at that path. An exception thrown inside ToExcel
            // ends the handler before this check is made.
            MessageBox.Show("Vui lòng export thông tin ra excel trước khi mở xem !", GlobalDefining.messCaption);
        }
    }

    /// <summary>
    /// Writes the grid as an Excel XML workbook with four parts. First comes a header block of
    /// motto, title and subtitle. Then one bordered row per grid row, with a serial number and an
    /// area share. Then a dated signature block. Last comes an empty second sheet.
    /// </summary>
    private void ToExcel(DataGridView grView, string XMLfilename, string Sheetname,string sTieuDe)
    {
        // Given a path, StreamWriter overwrites any existing file and writes UTF-8, which is the
        // default encoding for the XML declaration written below.
        StreamWriter fsw = new StreamWriter(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + XMLfilename);

        // sodong is the grid column count. The sheet adds two columns, STT in front and the share
        // column at the end, so sodong2 is the full width. MergeAcross counts extra cells, so
        // sodong1 spans that width. For example, 6 grid columns give 8 cells and MergeAcross 7.
        int sodong = grView.Columns.Count;
        int sodong1 = sodong + 1;
        int sodong2 = sodong + 2;
        int i = 1;

        fsw.WriteLine("<?xml version='1.0'?>");
        fsw.WriteLine("<?mso-application progid='Excel.Sheet'?>");
        fsw.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
        fsw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
        fsw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
        fsw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
        fsw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
        fsw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
        fsw.WriteLine("  <Author>Tran Thi Hoa</Author>");
        fsw.WriteLine("  <LastAuthor>Tran Thi Hoa</LastAuthor>");
        fsw.WriteLine("  <Created>2014-08-19T07:40:06Z</Created>");
        fsw.WriteLine("  <LastSaved>2014-08-19T08:43:59Z</LastSaved>");
        fsw.WriteLine("  <Version>15.00</Version>");
        fsw.WriteLine(" </DocumentProperties>");
        fsw.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
        fsw.WriteLine("  <AllowPNG/>");
        fsw.WriteLine(" </OfficeDocumentSettings>");
        fsw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
        fsw.WriteLine("  <WindowHeight>7755</WindowHeight>");
        fsw.WriteLine("  <WindowWidth>20490</WindowWidth>");
        fsw.WriteLine("  <WindowTopX>0</WindowTopX>");
        fsw.WriteLine("  <WindowTopY>0</WindowTopY>");
        fsw.WriteLine("  <ActiveSheet>0</ActiveSheet>");
        fsw.WriteLine("  <ProtectStructure>False</ProtectStructure>");
        fsw.WriteLine("  <ProtectWindows>False</ProtectWindows>");
        fsw.WriteLine(" </ExcelWorkbook>");
        fsw.WriteLine(" <Styles>   ");
        fsw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>   ");
        fsw.WriteLine(" <Alignment ss:Vertical='Bottom'/>   ");
        fsw.WriteLine(" <Borders/>   ");
        fsw.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>   ");
        fsw.WriteLine(" <Interior/>   ");
        fsw.WriteLine(" <NumberFormat/>   ");
        fsw.WriteLine(" <Protection/>   ");
        fsw.WriteLine(" </Style>   ");
        fsw.WriteLine(" <Style ss:ID='s63'>   ");
        fsw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>   ");
        fsw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>   ");
        fsw.WriteLine(" </Style>   ");
        fsw.WriteLine(" <Style ss:ID='s64'>   ");
        fsw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>   ");
        fsw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1' ss:Underline='Single'/>   ");
        fsw.WriteLine(" </Style>   ");
        fsw.WriteLine(" <Style ss:ID='s67'>   ");
        fsw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>   ");
        fsw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='16'    ss:Color='#000000' ss:Bold='1'/>   ");
        fsw.WriteLine(" </Style>   ");
        fsw.WriteLine(" <Style ss:ID='s68'>   ");
        fsw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'    ss:Color='#000000'/>   ");
        fsw.WriteLine(" </Style>   ");
        fsw.WriteLine(" <Style ss:ID='s70'>   ");
        fsw.WriteLine(" <Borders>   ");
        fsw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>   ");
        fsw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>   ");
        fsw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>   ");
        fsw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>   ");
        fsw.WriteLine(" </Borders>   ");
        fsw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>   ");
        fsw.WriteLine(" </Style>   ");
        fsw.WriteLine(" <Style ss:ID='s72'>   ");
        fsw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>   ");
        fsw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Italic='1'/>   ");
        fsw.WriteLine(" </Style>   ");
        fsw.WriteLine(" <Style ss:ID='s73'>   ");
        fsw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>   ");
        fsw.WriteLine(" <Borders>   ");
        fsw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>   ");
        fsw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>   ");
        fsw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>   ");
        fsw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>   ");
        fsw.WriteLine(" </Borders>   ");
        fsw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000' ss:Bold='1'/>   ");
        fsw.WriteLine(" </Style>   ");
        fsw.WriteLine(" <Style ss:ID='s74'>   ");
        fsw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>   ");
        fsw.WriteLine(" <Borders>   ");
        fsw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>   ");
        fsw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>   ");
        fsw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>   ");
        fsw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>   ");
        fsw.WriteLine(" </Borders>   ");
        fsw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>   ");
        fsw.WriteLine(" </Style>   ");
        fsw.WriteLine(" </Styles>   ");

        fsw.WriteLine("<Worksheet ss:Name='" + Sheetname + "'> ");
        // ExpandedColumnCount has to cover every column used, which is sodong2. ExpandedRowCount
        // is only a generous upper bound on rows.
        fsw.WriteLine(" <Table ss:ExpandedColumnCount='" + sodong2 + "' ss:ExpandedRowCount='99999' x:FullColumns='1' ");
        fsw.WriteLine("   x:FullRows='1' ss:DefaultRowHeight='15'> ");
        // One narrow STT column plus sodong + 1 wider ones gives the sodong2 column definitions.
        fsw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='38.25'/>  ");
        for (int j = 0; j < sodong + 1; j++)
            fsw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='77.25'/>  ");

        fsw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.75'> ");
        fsw.WriteLine(" <Cell ss:MergeAcross='" + sodong1 + "' ss:StyleID='s63'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell> ");
        fsw.WriteLine(" </Row> ");
        fsw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.75'> ");
        fsw.WriteLine(" <Cell ss:MergeAcross='" + sodong1 + "' ss:StyleID='s64'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell> ");
        fsw.WriteLine(" </Row> ");
        fsw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.75'> ");
        // A blank spacer row holds one styled empty cell for each of the sodong + 2 columns.
        for (int j = 0; j < sodong + 2; j++)
            fsw.WriteLine(" <Cell ss:StyleID='s64'/>  ");
        fsw.WriteLine(" </Row> ");
        fsw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21.75'>");
        fsw.WriteLine(" <Cell ss:MergeAcross='" + sodong1 + "' ss:StyleID='s67'><Data ss:Type='String'> " + sTieuDe + " </Data></Cell> ");
        fsw.WriteLine(" </Row> ");
        fsw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
        // Only this subtitle goes through oPublic.UnicodeCharsToUniEscape. The other text is
        // written as it is.
        fsw.WriteLine(" <Cell ss:MergeAcross='" + sodong1 + "' ss:StyleID='s63'><Data ss:Type='String'>" + oPublic.UnicodeCharsToUniEscape(GlobalDefining.strTieuDe) + "</Data></Cell> ");
        fsw.WriteLine(" </Row> ");

        //sheet 1
        fsw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'> ");
        for (int j = 0; j < sodong + 2; j++)
            fsw.WriteLine(" <Cell ss:StyleID='s68'/>  ");
        fsw.WriteLine(" </Row> ");
        fsw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='49.5'> ");

        // Header row: STT, then each grid header, then the share column, in the same order as the
        // data rows below.
        fsw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>STT</Data></Cell> ");
        for (int j = 0; j < grView.Columns.Count; j++)
        {
            fsw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>" + grView.Columns[j].HeaderText + "</Data></Cell> ");
        }
        fsw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>Tỷ lệ % diện tích</Data></Cell> ");
        fsw.WriteLine(" </Row> ");

        string sSo = "";
        double dDientich = 0;
        double dTong = 0;
        double dCapDo = 0;
        for (int rows = 0; rows < grView.RowCount - 1; rows++)
        {
            
            // dTong changes only when SH_BD differs from the previous row's, so the first row of
            // each run is the base for the whole run.
            if (sSo != grView.Rows[rows].Cells[0].Value.ToString())
            {
                double.TryParse(grView.Rows[rows].Cells[3].Value.ToString(), out dTong);
            }
            double.TryParse(grView.Rows[rows].Cells[3].Value.ToString(), out dDientich);
            // A base area that is zero or unparsable gives a share of 0, since TryParse leaves
            // dTong at 0 on failure.
            if (dTong == 0)
                dCapDo = 0;
            else
                dCapDo = Math.Round(dDientich / dTong * 100, 2);
            fsw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='16.5'> ");
            // i numbers the written data rows from 1 and goes up once per row.
            fsw.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='Number'>" + i + "</Data></Cell> ");
            for (int cols = 0; cols < sodong; cols++)
            {
                string sNumber = "Number";
                // Column 1 (Ma_MDSD) and empty values are typed as text. Every other grid value is
                // written as a Number cell.
                if (cols == 1)
                    sNumber = "String";
                // InvariantCulture writes decimals with a dot, as Number cells require, whatever
                // the machine's culture. A null cell converts to an empty string and is typed as
                // text.
                string sTenChu = Convert.ToString(grView.Rows[rows].Cells[cols].Value, CultureInfo.InvariantCulture);
                if (sTenChu == "")
                    sNumber = "String";
                
                // Stars become spaces, the ends are trimmed, and any spaces left are replaced with
                // '+'. For example, 'LUC*CLN' becomes 'LUC+CLN' and '*BHK' becomes 'BHK'. Spaces
                // that were already in such a value also become '+'.
                if (sTenChu.IndexOf('*') != -1)
                {
                    sTenChu = sTenChu.Replace('*', ' ').Trim().Replace(' ', '+');
                }
                
                fsw.WriteLine(" <Cell ss:StyleID='s70'><Data ss:Type='" + sNumber + "'>" + sTenChu + "</Data></Cell> ");
            }
            // The share is formatted with InvariantCulture for the same decimal-point reason.
            fsw.WriteLine(" <Cell ss:StyleID='s70'><Data ss:Type='Number'>" + dCapDo.ToString(CultureInfo.InvariantCulture) + "</Data></Cell> ");
            fsw.WriteLine(" </Row> ");
            i = i + 1;
            // Storing this row's SH_BD lets the next row tell whether a new run starts.
            sSo = grView.Rows[rows].Cells[0].Value.ToString();
        }

        // Footer: two blank rows, then the date row and the checker row. Each of those puts sodong
        // empty cells first, so its two-cell merge lands in the last two columns.
        fsw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'> ");
        for (int j = 0; j < sodong + 2; j++)
            fsw.WriteLine(" <Cell ss:StyleID='s68'/>  ");
        fsw.WriteLine(" </Row> ");
        fsw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'> ");
        for (int j = 0; j < sodong + 2; j++)
            fsw.WriteLine(" <Cell ss:StyleID='s68'/>  ");
        fsw.WriteLine(" </Row> ");
        fsw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'> ");
        for (int j = 0; j < sodong; j++)
            fsw.WriteLine(" <Cell ss:StyleID='s68'/>  ");
        // The day is left as spaces. Month and year come from DateTime.Now as unpadded numbers.
        fsw.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s72'><Data ss:Type='String'>Ngày     tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data></Cell> ");
        fsw.WriteLine(" </Row> ");
        fsw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'> ");
        for (int j = 0; j < sodong; j++)
            fsw.WriteLine(" <Cell ss:StyleID='s68'/>  ");
        fsw.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s63'><Data ss:Type='String'>NGƯỜI KIỂM TRA</Data></Cell> ");
        fsw.WriteLine(" </Row> ");

        // Page setup prints landscape with narrow margins; the pane entries set where the cursor
        // starts when the sheet opens.
        fsw.WriteLine("</Table>");
        fsw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
        fsw.WriteLine("  <PageSetup>");
        fsw.WriteLine("    <Layout x:Orientation='Landscape'/>");
        fsw.WriteLine("    <Header x:Margin='0.3'/>");
        fsw.WriteLine("    <Footer x:Margin='0.3' />");
        fsw.WriteLine("    <PageMargins x:Bottom='0.5' x:Left='0.6'");
        fsw.WriteLine("     x:Right='0.5' x:Top='0.5'/>");
        fsw.WriteLine("   </PageSetup>");

        fsw.WriteLine("   <Print>");
        fsw.WriteLine("    <ValidPrinterInfo/>");
        fsw.WriteLine("    <PaperSizeIndex>8</PaperSizeIndex>");
        fsw.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
        fsw.WriteLine("    <VerticalResolution>600</VerticalResolution>");
        fsw.WriteLine("   </Print>");
        fsw.WriteLine("   <TabColorIndex>11</TabColorIndex>");
        fsw.WriteLine("<DoNotDisplayZeros/>");
        fsw.WriteLine("   <Panes>");
        fsw.WriteLine("    <Pane>");
        fsw.WriteLine("     <Number>3</Number>");
        fsw.WriteLine("     <ActiveRow>12</ActiveRow>");
        fsw.WriteLine("     <ActiveCol>4</ActiveCol>");
        fsw.WriteLine("    </Pane>");
        fsw.WriteLine("   </Panes>");
        fsw.WriteLine("   <ProtectObjects>False</ProtectObjects>");
        fsw.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
        fsw.WriteLine("  </WorksheetOptions>");
        fsw.WriteLine("</Worksheet>");

        // The second sheet is empty, with one expanded row and column.
        fsw.WriteLine(" <Worksheet ss:Name='Sheet2'> ");
        fsw.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1' ");
        fsw.WriteLine("   x:FullRows='1'> ");
        fsw.WriteLine("  </Table> ");
        fsw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
        fsw.WriteLine("   <PageSetup> ");
        fsw.WriteLine("   <Header x:Margin='0.3'/> ");
        fsw.WriteLine("    <Footer x:Margin='0.3'/> ");
        fsw.WriteLine("   <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/> ");
        fsw.WriteLine("   </PageSetup> ");

        fsw.WriteLine("   <ProtectObjects>False</ProtectObjects> ");
        fsw.WriteLine("   <ProtectScenarios>False</ProtectScenarios> ");
        fsw.WriteLine(" </WorksheetOptions> ");
        fsw.WriteLine(" </Worksheet> ");

        fsw.WriteLine("</Workbook> ");
        // Close flushes the buffered text; until it runs, the file on disk may be incomplete.
        fsw.Close();
    }

    /// <summary>
    /// Runs sql through ProcessData, names the first result table NGSD and binds it to the grid.
    /// The grid's columns are generated from that table, so the lookups below must use the query's
    /// aliases.
    /// </summary>
    private void LoadGridData()
    {
        oProcessdata.ConnectDB(sql);
        oProcessdata.oDataSet.Tables[0].TableName = "NGSD";
        dgvDTSD.DataSource = oProcessdata.oDataSet.Tables["NGSD"];
        // Headers and widths are set by name after binding. The six widths add up to 568 pixels,
        // inside the grid's 630-pixel width.
        dgvDTSD.Columns["SH_BD"].HeaderText = "Tờ BĐ";
        dgvDTSD.Columns["SH_BD"].Width = 65;
        dgvDTSD.Columns["Ma_MDSD"].HeaderText = "Mục đích SD";
        dgvDTSD.Columns["Ma_MDSD"].Width = 99;
        dgvDTSD.Columns["soThua"].HeaderText = "Tổng số thửa";
        dgvDTSD.Columns["soThua"].Width = 75;
        dgvDTSD.Columns["DienTich"].HeaderText = "Tổng diện tích";
        dgvDTSD.Columns["DienTich"].Width = 115;
        dgvDTSD.Columns["DienTichDatO"].HeaderText = "Diện tích thổ";
        dgvDTSD.Columns["DienTichDatO"].Width = 99;
        dgvDTSD.Columns["matDoThua"].HeaderText = "Mật độ thửa/tờ bản đồ(ha)";
        dgvDTSD.Columns["matDoThua"].Width = 115;
        
    }
}
}
