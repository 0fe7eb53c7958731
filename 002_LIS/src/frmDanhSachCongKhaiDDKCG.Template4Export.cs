/*
 * Exports the parcels flagged as eligible for a certificate as an Excel XML Spreadsheet
 * (SpreadsheetML) file. The file goes in a subfolder of the application folder named after the
 * commune code. The method writes the XML by hand in a fixed order: workbook header and styles, a
 * total-area query, the title and column-header rows, one row per parcel from a second query with
 * a subtotal per owner, a grand total, and page settings. Both queries use the same joins and
 * filters, taken from the form's radio buttons and check boxes, so the grand total covers the same
 * parcels that are listed. Form fields such as sSql, tbWord, sv and iG are reused as working
 * state, and the progress bar steps once per parcel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.IO;
using LIS.Components;
using Microsoft.CSharp;

namespace LIS
{
    public partial class frmDanhSachCongKhaiDDKCG : Form
    {
        #region Formatted and Export
        /// <summary>
        /// Takes no arguments: every option comes from controls on the form. The output is built in
        /// one pass with a single StreamWriter, and the method ends by resetting the progress bar
        /// and showing a message box.
        /// </summary>
        private void sbXuatDuLieu_Click()
        {
            // Dem is the number shown in the STT column. It counts owner groups, not parcels, and
            // rises each time Ma_CSD changes from one row to the next.
            int Dem = 0;
            // TongDT holds the grand total area from the SUM query. It stays 0 if that query gives
            // no table or a NULL sum.
            double TongDT = 0;

            string sPath = "";

            // radioButton1 chooses between owners whose Ma_DTSD is '1' and all other owners. The
            // same choice filters both queries below, and here it picks a separate file name so
            // the two lists don't overwrite each other.
            if (radioButton1.Checked)
            {
                sPath = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "DSDuDieuKien5.xls";
            }
            else
            {
                sPath = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "ToChucDuDieuKien5.xls";
            }

            // The folder named after GlobalDefining.strMaXa must already exist, or the
            // StreamWriter constructor throws DirectoryNotFoundException. An existing file at this
            // path is overwritten. StreamWriter writes UTF-8 by default, which matches the XML
            // declaration with no encoding attribute, so the Vietnamese text is read correctly.
            StreamWriter sw = new StreamWriter(sPath);
            sw.WriteLine("<?xml version='1.0'?>");
            // The mso-application processing instruction lets Excel recognise this XML as a
            // workbook even though the file has an .xls extension.
            sw.WriteLine(" <?mso-application progid='Excel.Sheet'?>");
            sw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine("  xmlns:o='urn:schemas-microsoft-com:office:office'");
            sw.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel'");
            sw.WriteLine("  xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // The document properties are fixed literals and are written the same way on every
            // export; they don't depend on the current user or time.
            sw.WriteLine("  <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            sw.WriteLine("   <Author>author.example</Author>");
            sw.WriteLine("   <LastAuthor>UserOne</LastAuthor>");
            sw.WriteLine("   <LastPrinted>2018-07-24T02:49:08Z</LastPrinted>");
            sw.WriteLine("   <Created>2017-11-17T04:18:55Z</Created>");
            sw.WriteLine("   <LastSaved>2018-07-24T02:53:59Z</LastSaved>");
            sw.WriteLine("   <Company>http://company.example</Company>");
            sw.WriteLine("   <Version>16.00</Version>");
            sw.WriteLine("  </DocumentProperties>");
            sw.WriteLine("  <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            sw.WriteLine("   <AllowPNG/>");
            sw.WriteLine("  </OfficeDocumentSettings>");
            sw.WriteLine("  <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine("   <WindowHeight>7545</WindowHeight>");
            sw.WriteLine("   <WindowWidth>20490</WindowWidth>");
            sw.WriteLine("   <WindowTopX>32767</WindowTopX>");
            sw.WriteLine("   <WindowTopY>32767</WindowTopY>");
            sw.WriteLine("   <ProtectStructure>False</ProtectStructure>");
            sw.WriteLine("   <ProtectWindows>False</ProtectWindows>");
            sw.WriteLine("  </ExcelWorkbook>");
            // Each ss:ID declared here is cited by the cells below. s17 and s18 are the centred
            // and left default column styles; s19, s20, s21, s22 and s30 are bordered cell styles;
            // s23, s27 and s29 are bold 13-point heading styles. Renaming a style means changing
            // every cell that cites it.
            sw.WriteLine(" <Styles>  ");
            sw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>  ");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>  ");
            sw.WriteLine(" <Borders/>  ");
            sw.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>  ");
            sw.WriteLine(" <Interior/>  ");
            sw.WriteLine(" <NumberFormat/>  ");
            sw.WriteLine(" <Protection/>  ");
            sw.WriteLine(" </Style>  ");
            sw.WriteLine(" <Style ss:ID='s16' ss:Name='Normal_Sheet1'>  ");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>  ");
            sw.WriteLine(" <Borders/>  ");
            sw.WriteLine(" <Font ss:FontName='Arial' ss:Color='#000000'/>  ");
            sw.WriteLine(" <Interior/>  ");
            sw.WriteLine(" <NumberFormat/>  ");
            sw.WriteLine(" <Protection/>  ");
            sw.WriteLine(" </Style>  ");
            sw.WriteLine(" <Style ss:ID='s17'>  ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("   ss:Color='#000000'/>  ");
            sw.WriteLine(" </Style>  ");
            sw.WriteLine(" <Style ss:ID='s18'>  ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>  ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("   ss:Color='#000000'/>  ");
            sw.WriteLine(" </Style>  ");
            sw.WriteLine(" <Style ss:ID='s19'>  ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            sw.WriteLine(" <Borders>  ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" </Borders>  ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("  ss:Color='#000000'/>  ");
            sw.WriteLine(" </Style>  ");
            // s20 inherits from s16 through ss:Parent and adds borders, wrapping and a 12-point
            // size. It is the centred style used for most data cells and blank filler cells.
            sw.WriteLine(" <Style ss:ID='s20' ss:Parent='s16'>  ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>  ");
            sw.WriteLine(" <Borders>  ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" </Borders>  ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine(" ss:Color='#000000'/>  ");
            sw.WriteLine(" <Interior/>  ");
            sw.WriteLine(" </Style>  ");
            // s21 is the left-aligned wrapping style used for owner name, spouse, address and land
            // origin, where text can run long.
            sw.WriteLine(" <Style ss:ID='s21'>  ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>  ");
            sw.WriteLine(" <Borders>  ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" </Borders>  ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'");
            sw.WriteLine(" ss:Size='11'/>  ");
            sw.WriteLine(" </Style>  ");
            sw.WriteLine(" <Style ss:ID='s22'>  ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>  ");
            sw.WriteLine(" <Borders>  ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" </Borders>  ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'");
            sw.WriteLine("  ss:Color='#000000' ss:Bold='1'/>  ");
            sw.WriteLine(" </Style>  ");
            sw.WriteLine(" <Style ss:ID='s23'>  ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>  ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'");
            sw.WriteLine("  ss:Color='#000000' ss:Bold='1'/>  ");
            sw.WriteLine(" </Style>  ");
            sw.WriteLine(" <Style ss:ID='s27'>  ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/>  ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'");
            sw.WriteLine("  ss:Color='#000000' ss:Bold='1'/>  ");
            sw.WriteLine(" </Style>  ");
            sw.WriteLine(" <Style ss:ID='s29'>  ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>  ");
            sw.WriteLine(" <Borders/>  ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'");
            sw.WriteLine(" ss:Color='#000000' ss:Bold='1'/>  ");
            sw.WriteLine(" </Style>  ");
            // s30 right-aligns numbers. It is used for the area column: each parcel's area, the
            // Cộng subtotals and the TỔNG CỘNG total.
            sw.WriteLine(" <Style ss:ID='s30'>  ");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>  ");
            sw.WriteLine(" <Borders>  ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            sw.WriteLine(" </Borders>  ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("   ss:Color='#000000'/>  ");
            sw.WriteLine(" </Style>  ");
            sw.WriteLine(" </Styles>  ");

            // The default wording is overridden by ckb_CapLai. rdbDKBD is tested last, so when
            // both are set its wording wins.
            string sXinCap = "đủ điều kiện cấp Giấy chứng nhận QSDĐ,";
            if (ckb_CapLai.Checked) sXinCap = "đủ điều kiện cấp lại, cấp đổi Giấy chứng nhận QSDĐ,";
            if (rdbDKBD.Checked) sXinCap = "đủ điều kiện đăng ký biến động về Giấy chứng nhận QSDĐ,";

            string sXinCap1 = "cấp giấy chứng nhận";
            if (ckb_CapLai.Checked) sXinCap1 = "cấp lại, cấp đổi giấy chứng nhận";
            if (rdbDKBD.Checked) sXinCap1 = "đăng ký biến động về giấy chứng nhận";
      
     
            // Doubling single quotes keeps the commune code from ending the SQL string literal
            // early. The result is read through sv.oDataSet after ConnectDB, as with the queries
            // below.
            sSql = "select Distinct Dia_Danh from ThuaDat a, ChuSD b Where a.Ma_CSD = b.Ma_CSD ";
            sSql += " and abs(DN) = 1 and  Abs(DuDieuKienCapGiay)=1 ";
            sSql = sSql + "  and a.Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'   order by Dia_Danh";
            sv.ConnectDB(sSql);

            // This SUM query and the row query further down must keep identical FROM and WHERE
            // clauses so TongDT equals the sum of the listed areas. Any filter added to one has to
            // be added to the other.
            sSql = "SELECT  ";
            sSql += " sum(b.Dien_Tich) as tong ";
            sSql += "  FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c ";
            // Abs(...)=1 accepts a flag stored either as 1 or as -1, so both forms of a true value
            // select the parcel.
            sSql += " WHERE a.Ma_CSD=b.Ma_CSD AND b.MA_MDSD=c.MDSuDung AND Abs(DN)=1 AND Abs([DuDieuKienCapGiay])=1 ";

            if (radioButton1.Checked)
            {
                sSql += " and a.Ma_DTSD = '1' ";
            }
            else
            {
                sSql += " and a.Ma_DTSD <> '1' ";
            }

            // Unless rdbAll is checked, only the application type from GetLoaiDon is listed. Its
            // value is appended as written, with no quotes added.
            if (!rdbAll.Checked)
            {
                sSql = sSql + " and LoaiDon =  " + GetLoaiDon();
            }

            // For province code "40" the list is narrowed to a fixed set of land-use codes, and
            // the title further down changes to match.
            if (GlobalDefining.strMaTinh == "40")
            {
                sSql += "and (Ma_MDSD = 'CLN' or Ma_MDSD = 'BHK' or Ma_MDSD = 'NHK' or Ma_MDSD = 'RSX' or Ma_MDSD = 'RPH' or Ma_MDSD = 'RDD' or Ma_MDSD = 'NTS' ";
                sSql += " or Ma_MDSD = 'LMU' or Ma_MDSD = 'NKH'   or Ma_MDSD = 'LUC' or Ma_MDSD = 'LUK' or Ma_MDSD = 'LUN' or Ma_MDSD = 'LUA') ";
            }

            sv.ConnectDB(sSql);
            // A SUM with no GROUP BY returns one row even when nothing matches, so Rows[0] exists.
            // The sum is then NULL: ToString gives an empty string, TryParse fails, and TongDT
            // becomes 0.
            if (sv.oDataSet.Tables.Count > 0)
            {
                tbWord = sv.oDataSet.Tables[0];
                DataRow dr = tbWord.Rows[0];
                double.TryParse(dr["tong"].ToString().Trim(), out TongDT);
            }
      



            // ExpandedColumnCount must cover the widest row. Every row written below totals ten
            // cells, counting merged ones; for example the subtotal row is 1 + 3 merged + 4 + 1 +
            // 1.
            sw.WriteLine("<Worksheet ss:Name='Chuan'>  ");
            sw.WriteLine("  <Table ss:ExpandedColumnCount='10' ss:ExpandedRowCount='99999' x:FullColumns='1'  ");
            sw.WriteLine("   x:FullRows='1' ss:StyleID='s17' ss:DefaultRowHeight='20.0625'>  ");
            // In order, the ten columns are STT, owner, spouse, address, map sheet, parcel number,
            // land type, field name, area and origin.
            sw.WriteLine(" <Column ss:StyleID='s17' ss:AutoFitWidth='0' ss:Width='27.75'/> ");
            sw.WriteLine(" <Column ss:StyleID='s18' ss:AutoFitWidth='0' ss:Width='102'/> ");
            sw.WriteLine(" <Column ss:StyleID='s18' ss:AutoFitWidth='0' ss:Width='106.5'/> ");
            sw.WriteLine(" <Column ss:StyleID='s18' ss:AutoFitWidth='0' ss:Width='93.75'/> ");
            sw.WriteLine(" <Column ss:StyleID='s17' ss:AutoFitWidth='0' ss:Width='30.75'/> ");
            sw.WriteLine(" <Column ss:StyleID='s17' ss:AutoFitWidth='0' ss:Width='40.5'/> ");
            sw.WriteLine(" <Column ss:StyleID='s17' ss:AutoFitWidth='0' ss:Width='42.75'/> ");
            sw.WriteLine(" <Column ss:StyleID='s17' ss:AutoFitWidth='0' ss:Width='54'/> ");
            sw.WriteLine(" <Column ss:StyleID='s17' ss:AutoFitWidth='0' ss:Width='49.5'/> ");
            sw.WriteLine(" <Column ss:StyleID='s17' ss:AutoFitWidth='0' ss:Width='141'/> ");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='41.25'>  ");
            // &#10; is an XML line break, so the cell shows two lines. The header cells are merged
            // across 3 and 6 columns, plus one single cell, which fills all ten columns.
            sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s27'><Data ss:Type='String'>UBND " + tenDonViHanhChinh.ToUpper() + "&#10;HĐ ĐK ĐẤT ĐAI</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID='s23'/> ");
            sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s27'><Data ss:Type='String'>  CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM&#10; Độc lập - Tự do - Hạnh phúc</Data></Cell>  ");
            sw.WriteLine(" </Row> ");

            // The title cell spans all ten columns and holds HTML-style rich text. It is spread
            // over several WriteLine calls whose pieces must join into one well-formed ss:Data
            // element.
            sw.WriteLine("<Row ss:AutoFitHeight='0' ss:Height='88.5'> ");
            sw.WriteLine("   <Cell ss:MergeAcross='9' ss:StyleID='s29'>" +
                "<ss:Data ss:Type='String' ");
            // Only the title wording depends on the province. The '<Font ' tag opened at the end
            // of either branch is completed by the attributes on the next WriteLine.
            if (GlobalDefining.strMaTinh != "40")
            {
                sw.WriteLine("      xmlns='http://www.w3.org/TR/REC-html40'>" +
                "<B><Font html:Color='#000000'>DANH SÁCH&#10;CÁC TRƯỜNG HỢP ĐỦ ĐIỀU KIỆN CẤP GIẤY CHỨNG NHẬN QUYỀN SỬ DỤNG ĐẤT</Font>" +
                "<Font ");
            }
            else
            {
                sw.WriteLine("      xmlns='http://www.w3.org/TR/REC-html40'>" +
                "<B><Font html:Color='#000000'>DANH SÁCH&#10;CÁC TRƯỜNG HỢP ĐỦ ĐIỀU KIỆN CẤP GIẤY CHỨNG NHẬN QUYỀN SỬ DỤNG ĐẤT NÔNG NGHIỆP</Font>" +
                "<Font ");
            }
            sw.WriteLine("        html:Size='14' html:Color='#000000'>&#10;</Font></B>" +
                "<Font html:Size='14' ");
            // The day and month are left as blank spaces to be filled in by hand; only the current
            // year is written.
            sw.WriteLine("      html:Color='#000000'>(</Font><I><Font html:Color='#000000'>Kèm theo biên bản công khai ngày "
                + "     tháng     năm  " + DateTime.Now.Year + " của HĐ ĐKĐĐ " + tenDonViHanhChinh + ")"
                + "</Font></I></ss:Data></Cell> ");
            sw.WriteLine("  </Row> ");
            // This is the column-header row in bold style s22. The STT header also carries an
            // Excel cell comment.
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='68.25'> ");
            sw.WriteLine("    <Cell ss:StyleID='s22'><Data ss:Type='String'>STT</Data><Comment ");
            sw.WriteLine("      ss:Author='Admin'><ss:Data xmlns='http://www.w3.org/TR/REC-html40'><B><Font ");
            sw.WriteLine("         html:Face='Tahoma' html:Size='8' html:Color='#000000'>Admin:</Font></B><Font ");
            sw.WriteLine("        html:Face='Tahoma' html:Size='8' html:Color='#000000'>&#10;</Font></ss:Data></Comment></Cell> ");
            sw.WriteLine("    <Cell ss:StyleID='s22'><Data ss:Type='String'>Chủ sử dụng đất</Data></Cell> ");
            sw.WriteLine("    <Cell ss:StyleID='s22'><Data ss:Type='String'>Họ tên vợ</Data></Cell> ");
            sw.WriteLine("    <Cell ss:StyleID='s22'><Data ss:Type='String'>Địa chỉ</Data></Cell> ");
            sw.WriteLine("    <Cell ss:StyleID='s22'><Data ss:Type='String'>Tờ bản đồ</Data></Cell> ");
            sw.WriteLine("    <Cell ss:StyleID='s22'><Data ss:Type='String'>Thửa đất số</Data></Cell> ");
            sw.WriteLine("    <Cell ss:StyleID='s22'><Data ss:Type='String'>Loại đất</Data></Cell> ");
            sw.WriteLine("    <Cell ss:StyleID='s22'><Data ss:Type='String'>Xứ đồng</Data></Cell> ");
            sw.WriteLine("    <Cell ss:StyleID='s22'><Data ss:Type='String'>Diện tích</Data></Cell> ");
            sw.WriteLine("    <Cell ss:StyleID='s22'><Data ss:Type='String'>Nguồn gốc sử dụng đất</Data></Cell> ");
            sw.WriteLine("   </Row> ");

            // Dem is set to zero right before the row loop, so the first owner group is numbered
            // 1.
            Dem = 0;

            // This row query returns one row per eligible parcel, joined with its owner and land
            // type. HoTen joins Ho_CSD and Ten_CSD with two spaces between them.
            sSql = "SELECT a.Ma_CSD, b.ThuTuDSDDKCG, b.TrangDDKCG, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, HoTenVoChong, a.Ma_DTSD, NAM_SINH, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, ";

            sSql += " b.SH_BD, b.Dien_Tich, b.DienTichTho, b.Ma_Thua, c.MDSuDung, b.NguonGoc, b.NguonGocTat, b.ThoiDiemSuDungDat,  a.Ma_Xa ";
            sSql += " ,SoNha,SoPhatHanhGCN, SoGCN, LoaiDon ";
            sSql += "  FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c ";
            sSql += " WHERE a.Ma_CSD=b.Ma_CSD AND b.MA_MDSD=c.MDSuDung AND Abs(DN)=1 AND Abs([DuDieuKienCapGiay])=1 ";

            if (radioButton1.Checked)
            {
                sSql += " and a.Ma_DTSD = '1' ";
            }
            else
            {
                sSql += " and a.Ma_DTSD <> '1' ";
            }

            if (!rdbAll.Checked)
            {
                sSql = sSql + " and LoaiDon =  " + GetLoaiDon();
            }

            if (GlobalDefining.strMaTinh == "40")
            {
                sSql += "and (Ma_MDSD = 'CLN' or Ma_MDSD = 'BHK' or Ma_MDSD = 'NHK' or Ma_MDSD = 'RSX' or Ma_MDSD = 'RPH' or Ma_MDSD = 'RDD' or Ma_MDSD = 'NTS' ";
                sSql += " or Ma_MDSD = 'LMU' or Ma_MDSD = 'NKH'   or Ma_MDSD = 'LUC' or Ma_MDSD = 'LUK' or Ma_MDSD = 'LUN' or Ma_MDSD = 'LUA') ";
            }

            // With rdbSapXep, rows are sorted by the owner's address and sort-key columns, which
            // keeps each owner's parcels together. Otherwise they follow map sheet and parcel
            // number. Grouping only joins consecutive rows with the same Ma_CSD, so in that order
            // one owner can appear as several numbered groups.
            if (rdbSapXep.Checked)
            {
                sSql += " order by a.Dia_danhO, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, a.Ma_CSD, Ho_CSD, b.Dia_danh";
            }
            else
            {
                sSql += " order by Sh_BD, ma_Thua ";
            }



            sv.ConnectDB(sSql);

            // If ConnectDB gives no table, no parcel rows are written, but the TỔNG CỘNG row and
            // the sheet footer still are, so the file is still complete.
            if (sv.oDataSet.Tables.Count > 0)
            {
                tbWord = sv.oDataSet.Tables[0];

                int soThuaTrongMotCSD = tbWord.Rows.Count;

                string DiaChi = "";
                string XuDong;
                string Nguon = "";
                string So_NguonGoc = "";

                // These set the page-part sizes: with rdb7dong the first part holds 16 rows and
                // later parts 24; otherwise they hold 12 and 16.
                int nRowSoTo = 24;
                int nRowThua = 16;
                if (!rdb7dong.Checked)
                {
                    nRowSoTo = 16;
                    nRowThua = 12;
                }
                int nRowPerPart = 1;
                int nNumOfPart = 1;

                // oldCSD holds the previous row's owner. Because it starts empty, the first row
                // counts as a new owner unless its trimmed Ma_CSD is also empty.
                string oldCSD = "";
                bool bFirstRow = true;


                int so_thua_tren_ds = 0;
                int so_thua_trong_csd = 0;
                // dien_tich_trong_csd is the current parcel's area, and tongQSDT is the running
                // area of the current owner group.
                double dien_tich_trong_csd = 0;
                double tongQSDT = 0;

                foreach (DataRow dr in tbWord.Rows)
                {
                    // A blank or unparsable area makes TryParse set the value to 0, so that parcel
                    // adds nothing to the subtotal.
                    double.TryParse(dr["Dien_Tich"].ToString().Trim(), out dien_tich_trong_csd);

                    XuDong = "";
                    DiaChi = dr["Dia_danhO"].ToString().Trim();
                    // When Dia_danhO is 'Xâm canh', the stored Dia_Chi is shown as it is, with no
                    // house number or commune name added.
                    if (DiaChi == "Xâm canh" || DiaChi == "Xâm canh" || DiaChi == "Xâm canh" || DiaChi == "Xâm canh")
                    {
                        DiaChi = dr["Dia_Chi"].ToString();
                    }
                    else
                    {
                        // Otherwise any house number goes in front, and with rdb7dong the commune
                        // name tenxa is added. For example, SoNha '12' and Dia_danhO 'Thôn A' give
                        // '12 Thôn A, ' followed by tenxa.
                        if (dr["SoNha"].ToString().Trim() != "")
                        {
                            if (rdb7dong.Checked)
                            {
                                DiaChi = dr["SoNha"].ToString().Trim() + " " + DiaChi + ", " + tenxa;
                            }
                            else
                            {
                                DiaChi = dr["SoNha"].ToString().Trim() + " " + DiaChi;
                            }
                        }
                        else
                        {
                            if (rdb7dong.Checked)
                            {
                                DiaChi = DiaChi + ", " + tenxa;
                            }
                        }
                    }
                    So_NguonGoc = "";

                    // rdbSoNguonGoc shows the full land-origin text from NguonGoc; otherwise the
                    // short form from NguonGocTat is shown.
                    if (rdbSoNguonGoc.Checked)
                    {
                        Nguon = dr["NguonGoc"].ToString();
                    }
                    else
                    {
                        Nguon = dr["NguonGocTat"].ToString();
                    }

                    // A new Ma_CSD starts a new group: Dem rises, and the previous group's Cộng
                    // row is written first, but only if that group had more than one parcel.
                    // Example: owner A has 100 and 50, then owner B has 30. A's first row gives
                    // Dem=1, tongQSDT=100, count 1. A's second row makes it 150 and 2. B's row
                    // sees Dem=2 and count 2, so it writes Cộng 150, then resets to 30 and 1.
                    if (oldCSD != dr["Ma_CSD"].ToString().Trim())
                    {
                        Dem++;
                        bFirstRow = true;
                        if (Dem > 1 && so_thua_trong_csd > 1)
                        {
                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='33'>  ");
                            sw.WriteLine(" <Cell ss:StyleID='s19'><Data ss:Type='String'></Data></Cell>  ");
                            sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s20'><Data ss:Type='String'>Cộng</Data></Cell>  ");
                            sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
                            sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
                            sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
                            sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
                            // tongQSDT is written using the invariant number format, because Excel
                            // XML expects a dot as the decimal separator.
                            sw.WriteLine(" <Cell ss:StyleID='s30'><Data ss:Type='Number'>" + tongQSDT.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>  ");
                            sw.WriteLine(" <Cell ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>  ");
                            sw.WriteLine(" </Row> ");
                        }
                        // The new group starts with this parcel's area and a parcel count of one.
                        // This is what the next owner change compares against.
                        tongQSDT = dien_tich_trong_csd;
                        so_thua_trong_csd = 1;
                    }
                    else
                    {
                        // Later rows of the same owner leave the STT, name, spouse and address
                        // cells blank, so those details appear once per group.
                        bFirstRow = false;
                        tongQSDT += dien_tich_trong_csd;
                        so_thua_trong_csd += 1;
                    }
                    // A long address (39 characters or more) gets a 77-point row, but only on a
                    // group's first row, where the address is printed. All other rows are 33
                    // points.
                    if (DiaChi.Length < 39)
                    {
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='33'>  ");
                    }
                    else
                    {
                        if (bFirstRow == true)
                        {
                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='77'>  ");
                        }
                        else
                        {
                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='33'>  ");
                        }
                    }


                    if (bFirstRow == true)
                    {
                        // SecurityElement.Escape turns &, <, >, quotes and apostrophes into XML
                        // entities, so names and addresses can't break the markup.
                        sw.WriteLine(" <Cell ss:StyleID='s19'><Data ss:Type='String'>" + Dem + "</Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s21'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["HoTen"].ToString()) + "</Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s21'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["HoTenVoChong"].ToString()) + "</Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s21'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(DiaChi) + "</Data></Cell>  ");
                    }
                    else
                    {
                        // These blank bordered cells keep each row at ten cells, so the parcel
                        // columns after them line up.
                        sw.WriteLine(" <Cell ss:StyleID='s19'><Data ss:Type='String'></Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");

                    }

                    // Map sheet and parcel number are written from the raw column text as Number
                    // cells. The area uses the invariant culture so its decimal separator is a
                    // dot, as in 150.5.
                    sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='Number'>" + dr["SH_BD"].ToString() + "</Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='Number'>" + dr["Ma_Thua"].ToString() + "</Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'>" + dr["MDSuDung"].ToString() + "</Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["Dia_Danh"].ToString()) + "</Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s30'><Data ss:Type='Number'>" + Convert.ToString(dr["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s21'><Data ss:Type='String'>" +
                        System.Security.SecurityElement.Escape(Nguon) + "</Data></Cell>  ");
                    sw.WriteLine(" </Row> ");

                    // nRowPerPart counts rows in the current page part. With rdb7dong, after the
                    // 16th row of part 1 it equals 16, resets to 0, part 2 begins, and the
                    // increment below makes it 1. After that, a part closes every 24 rows.
                    if (nRowPerPart == nRowThua && nNumOfPart == 1)
                    {
                        nRowPerPart = 0;
                        nNumOfPart += 1;
                    }
                    if (nRowPerPart == nRowSoTo && nNumOfPart != 1)
                    {
                        nRowPerPart = 0;
                        nNumOfPart += 1;
                    }

                    nRowPerPart += 1;
                    // oldCSD is updated only after the row is written, so the owner test at the
                    // top of the next pass compares against this row.
                    oldCSD = dr["Ma_CSD"].ToString().Trim();

                    so_thua_tren_ds++;

                    // Once iG passes 100, both iG and the bar start again at 0. On a long list the
                    // bar loops instead of stopping at its end.
                    iG++;
                    if (iG > 100) { iG = 0; ProgressBar1.Value = 0; }
                    ProgressBar1.PerformStep();
                }

                // Inside the loop a subtotal is written only when the next owner begins, so the
                // last group's subtotal is written here, under the same more-than-one-parcel rule.
                if (Dem > 1 && so_thua_trong_csd > 1)
                {
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='33'>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s19'><Data ss:Type='String'></Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s20'><Data ss:Type='String'>Cộng</Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s30'><Data ss:Type='Number'>" + tongQSDT.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>  ");
                    sw.WriteLine(" </Row> ");
                }
            }

            // The grand-total row is always written. It shows TongDT from the SUM query, not a sum
            // of the subtotals.
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='33'>  ");
            sw.WriteLine(" <Cell ss:StyleID='s19'><Data ss:Type='String'></Data></Cell>  ");
            sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s20'><Data ss:Type='String'>TỔNG CỘNG</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID='s20'><Data ss:Type='String'></Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID='s30'><Data ss:Type='Number'>" + TongDT.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>  ");
            sw.WriteLine(" </Row> ");

            sw.WriteLine(" </Table>");
            // Page setup: landscape orientation, zero header and footer margins, and fixed page
            // margins.
            sw.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
            sw.WriteLine(" <PageSetup> ");
            sw.WriteLine(" <Layout x:Orientation='Landscape'/>");
            sw.WriteLine(" <Header x:Margin='0'/> ");
            sw.WriteLine(" <Footer x:Margin='0'/> ");
            sw.WriteLine(" <PageMargins x:Bottom='0.5' x:Left='0.7' x:Right='0.4' x:Top='0.5'/> ");
            sw.WriteLine(" </PageSetup> ");
            sw.WriteLine(" <Unsynced/> ");
            sw.WriteLine(" <Print> ");
            sw.WriteLine(" <ValidPrinterInfo/> ");
            sw.WriteLine(" <PaperSizeIndex>9</PaperSizeIndex> ");
            sw.WriteLine(" <HorizontalResolution>300</HorizontalResolution> ");
            sw.WriteLine(" <VerticalResolution>300</VerticalResolution> ");
            sw.WriteLine(" </Print> ");
            sw.WriteLine(" <Zoom>115</Zoom> ");
            sw.WriteLine(" <Selected/> ");
            sw.WriteLine(" <TopRowVisible>3</TopRowVisible> ");
            sw.WriteLine(" <Panes> ");
            sw.WriteLine(" <Pane> ");
            sw.WriteLine(" <Number>3</Number> ");
            sw.WriteLine(" <ActiveRow>1</ActiveRow> ");
            sw.WriteLine(" <ActiveCol>5</ActiveCol> ");
            sw.WriteLine(" </Pane> ");
            sw.WriteLine(" </Panes> ");
            sw.WriteLine(" <ProtectObjects>False</ProtectObjects> ");
            sw.WriteLine(" <ProtectScenarios>False</ProtectScenarios> ");
            sw.WriteLine(" <AllowFormatCells/> ");
            sw.WriteLine(" <AllowSizeCols/> ");
            sw.WriteLine(" <AllowSizeRows/> ");
            sw.WriteLine(" <AllowSort/> ");
            sw.WriteLine(" </WorksheetOptions> ");
            sw.WriteLine(" </Worksheet> ");
            sw.WriteLine(" </Workbook> ");
            // Close flushes the buffered text and releases the file. It comes before the message
            // that tells the user to open the file in Excel.
            sw.Close();
            ProgressBar1.Value = 0;
            // The progress bar has already been reset before this confirmation message is shown.
            MessageBox.Show("Da tao xong danh sach du dieu kien cap giay chung nhan, vui long xem file excel !", GlobalDefining.messCaption);
        }
        #endregion
    }
}
