/*
 * Builds a comparison report as an Excel XML spreadsheet (SpreadsheetML), saves it under the
 * program's BieuMau folder and opens it. The click handler writes the whole workbook line by line
 * through one StreamWriter, in this order: document properties, a shared style table, sheet one
 * from a join of CHUSD and ThuaDat, sheet two from the SoSanhDuLieuBanDo table, and an empty third
 * sheet. Sheets one and two share the same title block and signature footer. Each data pass runs
 * its query through Global.ConnectDB, reads the first table of Global.oDataSet into the form's
 * dtDanhSach field, writes one 15-cell row per record and steps the pb1 progress bar. Cells name
 * styles by ID, and the header merges, the data cells and the relative formula all depend on one
 * fixed column order, so a change to one must be matched in the others.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;


namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac : Form
    {
        /// <summary>
        /// Writes the file in strict document order: XML header, styles, sheet one, sheet two,
        /// sheet three, then it closes the writer and opens the file. Each element is written
        /// straight to the writer and nothing is built in memory first, so an exception part way
        /// through leaves a partly written file at the target path.
        /// </summary>
        private void btnIn_Click(object sender, EventArgs e)
        {
            // Running row number for the STT column. It restarts at 1 for each sheet, and on sheet
            // one it also marks the first data row for the owner-name test.
            int i;
            string xacnhanTBCN = null;

            // Relative path under the startup folder. The same relative path is built again as
            // strname before the file is opened, so the two strings must change together.
            string b = "BieuMau\\DSSoSanhDaDanhKy.xls";


            // The path is joined with backslashes, so the BieuMau folder must already exist under
            // Application.StartupPath. StreamWriter creates or overwrites the file but not the
            // folder. It also throws if another process holds the file open, for example an
            // earlier copy of this report still open in Excel.
            string catalogfile = Application.StartupPath + "\\" + b;
            // StreamWriter(string) writes UTF-8 without a byte order mark. The XML declaration
            // below names no encoding, so the parser also reads the file as UTF-8, and the
            // Vietnamese literals and converted names keep their characters.
            StreamWriter testData = new StreamWriter(catalogfile);
            testData.WriteLine("<?xml version='1.0'?>");
            // This processing instruction tells Office that the XML is a spreadsheet, even though
            // the file has an .xls extension.
            testData.WriteLine("<?mso-application progid='Excel.Sheet'?>");

            // The default namespace and the ss prefix are bound to the same spreadsheet namespace.
            // That lets unprefixed elements such as Worksheet, Row and Cell resolve together with
            // prefixed attributes such as ss:StyleID. The x prefix carries the Excel-specific
            // attributes such as x:FullRows and x:Orientation.
            testData.WriteLine(
                "<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            testData.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            testData.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
            testData.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            testData.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // Fixed document properties, the same in every generated file. None of them depend on
            // the query results.
            testData.WriteLine(
                " <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            testData.WriteLine("  <Author>ReportUser</Author>");
            testData.WriteLine("  <LastAuthor>ReportUser</LastAuthor>");
            testData.WriteLine("  <LastPrinted>2013-05-29T01:35:57Z</LastPrinted>");
            testData.WriteLine("  <Created>2013-05-27T01:41:48Z</Created>");
            testData.WriteLine("  <LastSaved>2013-06-12T03:03:26Z</LastSaved>");
            testData.WriteLine("  <Company>home</Company>");
            testData.WriteLine("  <Version>14.00</Version>");
            testData.WriteLine(" </DocumentProperties>");
            testData.WriteLine(
                " <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            testData.WriteLine("  <AllowPNG/>");
            testData.WriteLine(" </OfficeDocumentSettings>");
            // Window size and position, used only when the workbook is displayed. They have no
            // effect on the data or the printout.
            testData.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            testData.WriteLine(" <WindowHeight>8850</WindowHeight>");
            testData.WriteLine(" <WindowWidth>15195</WindowWidth>");
            testData.WriteLine(" <WindowTopX>0</WindowTopX>");
            testData.WriteLine(" <WindowTopY>90</WindowTopY>");
            // Both set to False, so the user can still add, move and resize sheets and windows in
            // the opened file.
            testData.WriteLine("  <ProtectStructure>False</ProtectStructure>");
            testData.WriteLine("  <ProtectWindows>False</ProtectWindows>");
            testData.WriteLine(" </ExcelWorkbook>");
            // Every ss:StyleID used in the rows below must be defined in this block. Renaming an
            // ID here means renaming every cell that uses it. The Default style (Calibri 11,
            // bottom-aligned) applies to any cell that names no style and whose row names none
            // either.
            testData.WriteLine(" <Styles>");
            testData.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            testData.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            testData.WriteLine(" <Borders/>");
            testData.WriteLine(
                " <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>");
            testData.WriteLine(" <Interior/>");
            testData.WriteLine(" <NumberFormat/>");
            testData.WriteLine(" <Protection/>");
            testData.WriteLine(" </Style>");
            // The m73855… styles share a thin continuous border on all four sides, centring on
            // both axes and bold Times New Roman 12. Some of them add WrapText so long headings
            // break inside their merged block. The merged header cells use them, and in the footer
            // m73855912 covers the merged first two columns, so each merged area draws a complete
            // grid.
            testData.WriteLine(" <Style ss:ID='m73855872'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='m73855892'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            // m73855912 has no WrapText. The footer row below uses it for its merged, empty cell
            // in columns 1–2.
            testData.WriteLine(" <Style ss:ID='m73855912'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='m73855424'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='m73855444'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='m73855464'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='m73855484'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='m73855504'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='m73855524'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            // s62 only sets a 14 point font and has no borders. The blank spacer rows are made of
            // s62 cells, so they take space without drawing grid lines.
            testData.WriteLine(" <Style ss:ID='s62'>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'" +
                "    ss:Color='#000000'/>");
            testData.WriteLine(" </Style>");
            // s63 and s67 are used only as row-level styles on the footer rows. Each cell in those
            // rows names its own style, so these two only apply to cells beyond the ones written.
            testData.WriteLine(" <Style ss:ID='s63'>");
            testData.WriteLine(
                " <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='12' ss:Color='#000000'/>");
            testData.WriteLine(" </Style>");
            // s64 wraps text and centres it vertically. The note row gives it to the unmerged
            // cells on either side of the wrapped note.
            testData.WriteLine(" <Style ss:ID='s64'>");
            testData.WriteLine(" <Alignment ss:Vertical='Center' ss:WrapText='1'/>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'" +
                "    ss:Color='#000000'/>");
            testData.WriteLine(" </Style>");
            // s65 is a bordered, bold body style. The second footer row uses it in columns 6 and
            // 11, which hold the two area values and the difference in the data rows above.
            testData.WriteLine(" <Style ss:ID='s65'>");
            testData.WriteLine(" <Alignment ss:Vertical='Center'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            // s66 is the bordered, centred, wrapping bold style of the single-column header cells.
            // It is used for the So sánh thay đổi cell in the first header row and for every cell
            // of the second header row.
            testData.WriteLine(" <Style ss:ID='s66'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='s67'>");
            testData.WriteLine(
                " <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'" +
                "    ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            // s68, s97 and s71 style the signing block. s68 is for the centred date lines, s97 for
            // the bold signer titles and s71 for the italic hints under each title.
            testData.WriteLine(" <Style ss:ID='s68'>");
            testData.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000'/>");
            testData.WriteLine(" </Style>");
            // s70 is the 14 point bold title style, used for the report heading row and for one
            // blank footer cell.
            testData.WriteLine(" <Style ss:ID='s70'>");
            testData.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='s71'>");
            testData.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Italic='1'/>");
            testData.WriteLine(" </Style>");
            // s73 is the main body style: four thin borders, vertical centring and plain Times New
            // Roman 12. Numbers, names, blanks and the formula cell all use it, so the grid lines
            // run unbroken along each data row.
            testData.WriteLine(" <Style ss:ID='s73'>");
            testData.WriteLine(" <Alignment ss:Vertical='Center'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000'/>");
            testData.WriteLine(" </Style>");
            // s74 centres the text inside the border. Land-use codes use it.
            testData.WriteLine(" <Style ss:ID='s74'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000'/>");
            testData.WriteLine(" </Style>");
            // s75 is bordered like s73 but uses Calibri 12. Only the last column, 15, uses it, in
            // both the data rows and the footer rows.
            testData.WriteLine(" <Style ss:ID='s75'>");
            testData.WriteLine(" <Alignment ss:Vertical='Center'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='12' ss:Color='#000000'/>");
            testData.WriteLine(" </Style>");
            // s76 only centres vertically. It is the row-level style of the data rows and of the
            // first two footer rows.
            testData.WriteLine(" <Style ss:ID='s76'>");
            testData.WriteLine(" <Alignment ss:Vertical='Center'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='s77'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1' ss:Italic='1'/>");
            testData.WriteLine(" </Style>");
            // s78, s79 and s80 are the centred 13 point styles of the title block: bold, plain,
            // and bold underlined.
            testData.WriteLine(" <Style ss:ID='s78'>");
            testData.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='s79'>");
            testData.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'" +
                "    ss:Color='#000000'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='s80'>");
            testData.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'" +
                "    ss:Color='#000000' ss:Bold='1' ss:Underline='Single'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" <Style ss:ID='s97'>");
            testData.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000' ss:Bold='1'/>");
            testData.WriteLine(" </Style>");
            // s98 right-aligns the text inside the border. Map sheet and parcel numbers are
            // written as String cells, and this style lines them up on the right like numbers
            // while Excel keeps their text as written.
            testData.WriteLine(" <Style ss:ID='s98'>");
            testData.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            testData.WriteLine(" <Borders>");
            testData.WriteLine(
                " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(
                " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            testData.WriteLine(" </Borders>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                "    ss:Color='#000000'/>");
            testData.WriteLine(" </Style>");
            // s111 centres and wraps 13 point text. The note row uses it for its long merged cell.
            testData.WriteLine(" <Style ss:ID='s111'>");
            testData.WriteLine(
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            testData.WriteLine(
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'" +
                "    ss:Color='#000000'/>");
            testData.WriteLine(" </Style>");
            testData.WriteLine(" </Styles>");

            // First sheet: one row per parcel joined to its owner. The current fields (SH_BD,
            // Ma_Thua, Ma_MDSD, Dien_Tich) appear beside the fields with the Cu suffix (ToCu,
            // ThuaCu, MDSDCu, DienTichCu).
            testData.WriteLine(
                "<Worksheet ss:Name='Sheet1'>");
            // ExpandedColumnCount and ExpandedRowCount give the table's extent, and Excel refuses
            // to load a table whose rows or columns go past them. Fifteen matches the widest rows
            // below. The sheet has 9 fixed rows before the data and 6 after, so the data can fill
            // at most 99999 − 15 = 99984 rows.
            testData.WriteLine("  <Table ss:ExpandedColumnCount='15' ss:ExpandedRowCount='99999' x:FullColumns='1'");
            testData.WriteLine("   x:FullRows='1' >");
            // Widths are in points, and AutoFitWidth='0' stops Excel from widening a column to fit
            // its content. The first five entries set columns 1–5. Column 6 is skipped and keeps
            // the default width, then ss:Index='7' restarts the count, so the next eight entries
            // set columns 7–14. Column 15 also keeps the default width.
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.5'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='105.75'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='30'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='29.25'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='62.25'/>");
            testData.WriteLine(" <Column ss:Index='7' ss:AutoFitWidth='0' ss:Width='32.25'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='66'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='50.25'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='39'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='49.5'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57'/>");
            // Title rows: MergeAcross='11' joins 11 extra cells to the first, so the text spans
            // columns 1–12. Two styled empty cells then fill columns 13 and 14.
            testData.WriteLine(" <Row ss:Height='16.5'>");
            testData.WriteLine(
                " <Cell ss:MergeAcross='11' ss:StyleID='s78'><Data ss:Type='String'>" +
                "CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM" + "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s78'/>");
            testData.WriteLine(" <Cell ss:StyleID='s78'/>");
            testData.WriteLine(" </Row>");
            // Second title line, with the same span as the row above. The s80 style underlines it.
            testData.WriteLine(" <Row ss:Height='16.5'>");
            testData.WriteLine(
                " <Cell ss:MergeAcross='11' ss:StyleID='s80'><Data ss:Type='String'>" +
                "Độc lập - Tự do - Hạnh phúc " + "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s80'/>");
            testData.WriteLine(" <Cell ss:StyleID='s78'/>");
            testData.WriteLine(" </Row>");
            // Spacer row of 14 empty s62 cells. It keeps an 18.75 point gap between the title
            // lines and the report heading.
            testData.WriteLine(" <Row ss:Height='18.75'>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" </Row>");
            // Report heading for sheet one. It spans columns 1–12 like the title rows and is
            // followed by two padding cells.
            testData.WriteLine(" <Row ss:Height='18.75'>");
            testData.WriteLine(
                " <Cell ss:MergeAcross='11' ss:StyleID='s70'><Data ss:Type='String'>" +
                "DANH SÁCH SO SÁNH DỮ LIỆU ĐÃ ĐĂNG KÝ GIỮA MELLAZA VÀ EXCEL " +
                "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s70'/>");
            testData.WriteLine(" <Cell ss:StyleID='s70'/>");
            testData.WriteLine(" </Row>");
            // AutoFitHeight='0' fixes this row at 42.75 points, so the wrapped note does not make
            // Excel resize it. One s64 cell fills column 1, the note merges columns 2–11
            // (MergeAcross='9'), and three more s64 cells fill columns 12–14.
            testData.WriteLine(
                " <Row ss:AutoFitHeight='0' ss:Height='42.75'>");
            testData.WriteLine(" <Cell ss:StyleID='s64'/>");
            testData.WriteLine(
                " <Cell ss:MergeAcross='9' ss:StyleID='s111'><Data ss:Type='String'>" +
                "(Những thửa đất . . . . ., diện tích thay đổi là do sai số kết quả 2 lần đo đạc)" +
                "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s64'/>");
            testData.WriteLine(" <Cell ss:StyleID='s64'/>");
            testData.WriteLine(" <Cell ss:StyleID='s64'/>");
            testData.WriteLine(" </Row>");

            testData.WriteLine(" <Row ss:Height='16.5'>");
            testData.WriteLine(
                " <Cell ss:MergeAcross='11' ss:StyleID='s78'><Data ss:Type='String'>" +
                xacnhanTBCN + "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s79'/>");
            testData.WriteLine(" <Cell ss:StyleID='s79'/>");
            testData.WriteLine(" </Row>");
            // Spacer row before the column headers, identical to the one above the report heading.
            testData.WriteLine(" <Row ss:Height='18.75'>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" </Row>");

            // Fixed at 30 points by AutoFitHeight='0'. With the 48 point row below, the merged
            // headings have 78 points of height to wrap into.
            testData.WriteLine(
                " <Row ss:AutoFitHeight='0' ss:Height='30'>");
            // Two-row header. STT, the owner name and the four columns from Diện tích tăng/ giảm
            // onward use MergeDown='1'. The two MergeAcross='3' groups cover columns 3–6 (MELLAZA)
            // and 7–10 (spreadsheet list). With the single cell for column 11, the row covers all
            // 15 columns.
            testData.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855444'><Data ss:Type='String'>STT" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855464'><Data ss:Type='String'>Họ và tên" +
                               "               chủ sử dụng đất</Data></Cell>");
            testData.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='m73855524'><Data ss:Type='String'>Thông tin thửa đất theo phần mềm MELLAZA" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='m73855484'><Data ss:Type='String'>Thông tin thửa đất theo EXCEL DS đã đăng ký" +
                               "</Data></Cell>");
            // This cell has no MergeDown, so the second header row gives column 11 its own
            // sub-heading.
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>So sánh thay đổi" +
                               "</Data></Cell>");
            // These four cells take columns 12–15 and cover both header rows.
            testData.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855424'><Data ss:Type='String'>Diện tích tăng/ giảm" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855504'><Data ss:Type='String'>Địa chỉ đất " +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855892'><Data ss:Type='String'>Địa chỉ đất trên MELLAZA" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855872'><Data ss:Type='String'>Họ và tên chủ sd trên EXCEL" +
                               "</Data></Cell>");
            testData.WriteLine(" </Row>");
            // Columns 1–2 and 12–15 of this row are covered by the MergeDown cells above, so the
            // row starts at ss:Index='3' and writes only columns 3–11. A cell written into a
            // covered position would clash with the merge.
            testData.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='48'>");
            testData.WriteLine(" <Cell ss:Index='3' ss:StyleID='s66'><Data ss:Type='String'>Tờ bản đồ" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Số thửa" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Mục đích sử dụng" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Diện tich (m2)" +
                               "</Data></Cell>");
            // Columns 7–10 repeat the four sub-headings of columns 3–6, one set for each of the
            // two groups in the row above.
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Tờ bản đồ" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Số thửa" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Mục đích sử dụng" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Diện tích (m2)" +
                               "</Data></Cell>");
            // Sub-heading for column 11. It sits under So sánh thay đổi and labels the formula
            // cell of each data row.
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Diện tích tăng/ giảm" +
                               "</Data></Cell>");
            testData.WriteLine(" </Row>");

            string sSQL = "";
            // The & operator joins the owner's family name and given name with two spaces into
            // HoTen. The FROM list with the WHERE equality is an inner join, so owners without a
            // parcel and parcels without a matching Ma_CSD are left out. ABS(DN)=1 keeps rows
            // whose DN is 1 or -1.
            sSQL += "SELECT a.Ma_CSD, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, b.SH_BD, ";
            sSQL += " Ma_MDSD, MDSDCu, b.Dien_Tich, b.DienTichTho, QuaTrinhThayDoi,LyDo,  b.Ma_Thua, b.NguonGoc, b.NguonGocTat, a.Ma_Xa ";
            sSQL += " , ToCu, ThuaCu, DienTichCu,DienTichXayDungCu,DienTichSanCu,TenCongTrinhCu,ThoiHanSoHuuCu,HinhThucSoHuuChungCu,NamHoanThanhXayDungCu FROM CHUSD AS a, ThuaDat AS b ";
            sSQL += " WHERE a.Ma_CSD = b.Ma_CSD And ABS(DN)=1 ";
            // Rows are sorted by map sheet and parcel, not by owner. An owner's parcels are next
            // to each other only when that order puts them together, and the owner-name test in
            // the loop works on that adjacency.
            sSQL += " ORDER BY SH_BD, Ma_Thua ";
            // The loop below reads the first table of Global.oDataSet after this call. The second
            // sheet later calls Global.ConnectDB again and reads the same object, so each loop has
            // to follow its own query directly.
            Global.ConnectDB(sSQL);

            i = 1;
            // Owner id of the previous row. It is seeded from the first row below so that the
            // first comparison has a value to test against.
            string ma_sdt = "";
            double dttongsocu = 0;
            double dttongso = 0;
            double dttongsothembot = 0;
            double dttongsothembotcu = 0;
            double a;
            // A missing table or an empty table both skip the loop. Sheet one is then written with
            // only its header and footer, and dtDanhSach keeps whatever it held before.
            if (Global.oDataSet.Tables.Count > 0 && Global.oDataSet.Tables[0].Rows.Count > 0)
            {
                // dtDanhSach is a field of the form, so the table stays reachable after the
                // handler returns. The second pass overwrites it when its own query returns rows.
                dtDanhSach = Global.oDataSet.Tables[0];
                DataRow r = dtDanhSach.Rows[0];
                // Seeding with the first row's own id makes the owner test below false on the
                // first pass. The i == 1 term is what still prints the first owner's name.
                ma_sdt = r["Ma_CSD"].ToString();


                foreach (DataRow dr in dtDanhSach.Rows)
                {

                    Double.TryParse(dr["DienTichCu"].ToString(), out a);
                    dttongsocu = dttongsocu + a;
                    dttongsothembotcu = dttongsothembotcu + a;

                    Double.TryParse(dr["Dien_Tich"].ToString(), out a);
                    dttongso = dttongso + a;
                    dttongsothembot = dttongsothembot + a;

                    // Each data row writes exactly 15 cells in column order. The header merges and
                    // the relative formula both depend on that count and order.
                    testData.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");


                    // STT column: the running number i as a Number cell. An int is written with no
                    // decimal separator, so the current culture does not change it.
                    testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='Number'>" + i + "</Data></Cell>");
                    // The name is printed only on the first row or when the owner differs from the
                    // previous row. With owners A, A, B, A in sort order, rows 1, 3 and 4 show a
                    // name and row 2 is blank. Every branch still writes one cell, so column 2
                    // never shifts.
                    if (ma_sdt != dr["Ma_CSD"].ToString() || i == 1)
                    {
                        // After Trim, a name made only of spaces counts as empty and gives an
                        // empty cell.
                        if (dr["HoTen"].ToString().Trim() != string.Empty)
                        {
                            // TCVN3ToUnicode runs first and SecurityElement.Escape second. Any &,
                            // <, >, quote or apostrophe in the converted text becomes an XML
                            // entity, so it cannot end the Data element early.
                            testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(TCVN3ToUnicode(dr["HoTen"].ToString())) + "</Data></Cell>");  //HoTen
                        }
                        else
                        {
                            testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'></Data></Cell>");  //HoTen
                        }
                    }
                    else
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'></Data></Cell>");  //HoTen
                    }

                    // Map sheet, parcel number and use code are String cells, so Excel keeps their
                    // text as written, including leading zeros, instead of reading them as
                    // numbers.
                    testData.WriteLine(" <Cell ss:StyleID='s98'><Data ss:Type='String'>" + dr["SH_BD"].ToString() + "</Data></Cell>");
                    testData.WriteLine(" <Cell ss:StyleID='s98'><Data ss:Type='String'>" + dr["Ma_Thua"].ToString() + "</Data></Cell>");

                    testData.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>" + dr["Ma_MDSD"].ToString() + "</Data></Cell>");
                    // Number cells need text Excel can read as a number. An empty field leaves a
                    // blank cell, the same as in the footer rows.
                    testData.WriteLine(Cell("s73", "Number", Convert.ToString(dr["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture)));

                    // Columns 7–10 take the Cu fields in the same order as columns 3–6. The
                    // formula below depends on Dien_Tich being in column 6 and DienTichCu in
                    // column 10.
                    testData.WriteLine(" <Cell ss:StyleID='s98'><Data ss:Type='String'>" + dr["ToCu"].ToString() + "</Data></Cell>");
                    testData.WriteLine(" <Cell ss:StyleID='s98'><Data ss:Type='String'>" + dr["ThuaCu"].ToString() + "</Data></Cell>");
                    testData.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>" + dr["MDSDCu"].ToString() + "</Data></Cell>");
                    testData.WriteLine(Cell("s73", "Number", Convert.ToString(dr["DienTichCu"], System.Globalization.CultureInfo.InvariantCulture)));

                    // R1C1-relative formula. Offsets -1 and -5 from column 11 point at column 10
                    // and column 6, so the cell shows the spreadsheet-list area minus the MELLAZA
                    // area. For 248 against 250.5 it shows -2.5. The 0 in Data is only the cached
                    // result until Excel recalculates. Moving any column before this one changes
                    // what the offsets point at.
                    testData.WriteLine(" <Cell ss:StyleID='s73' ss:Formula='=RC[-1]-RC[-5]'><Data ss:Type='Number'>0</Data></Cell>");
                    // Column 12 is written empty under its Diện tích tăng/ giảm heading. Only
                    // column 11 carries the computed difference.
                    testData.WriteLine(" <Cell ss:StyleID='s73'></Cell>");

                    // Columns 13–15 take Dia_Danh, NamHoanThanhXayDungCu and TenCongTrinhCu. Each
                    // of these fields goes through an if/else that writes a cell even when the
                    // value is empty or only spaces, so no later column moves left.
                    if (dr["Dia_Danh"].ToString().Trim() != string.Empty)
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(TCVN3ToUnicode(dr["Dia_Danh"].ToString())) + "</Data></Cell>");
                    }
                    else
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'></Data></Cell>");
                    }

                    if (dr["NamHoanThanhXayDungCu"].ToString().Trim() != "")
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>" + TCVN3ToUnicode(dr["NamHoanThanhXayDungCu"].ToString()) + "</Data></Cell>");
                    }
                    else
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'></Data></Cell>");
                    }

                    // Column 15 uses s75 rather than s73, which matches the last cell of the
                    // footer rows.
                    if (dr["TenCongTrinhCu"].ToString().Trim() != string.Empty)
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s75'><Data ss:Type='String'>" + TCVN3ToUnicode(dr["TenCongTrinhCu"].ToString()) + "</Data></Cell>");
                    }
                    else
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s75'><Data ss:Type='String'></Data></Cell>");
                    }

                    testData.WriteLine(" </Row>");

                    // pb1 rises by one per row and wraps around. Starting from 0, rows 1–100 raise
                    // it to 100 and row 101 sets it back to 0, so the bar shows activity rather
                    // than the share of rows done.
                    if (pb1.Value < 100)
                        pb1.Value++;
                    else
                        pb1.Value = 0;

                    // Updated after the row is written, so the next row is compared with this
                    // row's owner.
                    ma_sdt = dr["Ma_CSD"].ToString();
                    i++;
                }
            }

            // Dong cuoi
            testData.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");

            // A bordered empty row closes the grid under the data: columns 1–14 use s73 and column
            // 15 uses s75. It is written even when the query returned no rows.
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s75'/> ");
            testData.WriteLine(" </Row> ");
            testData.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");
            // Columns 1–2 merged, then columns 3–15. The cells in columns 6 and 11 use s65 and
            // are blank.
            testData.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='m73855912'><Data ss:Type='String'></Data></Cell> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s65'/>");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s65'/>");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s75'/> ");
            testData.WriteLine(" </Row> ");

            // Spacer between the bordered rows and the signing block, made of 14 empty s62 cells.
            testData.WriteLine(" <Row ss:Height='18.75'>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" </Row> ");
            // Only the year comes from the clock. The day and month are left as gaps in the text,
            // to be filled in by hand.
            int iYear = System.DateTime.Now.Year;
            testData.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s63'>");
            // The four date cells merge columns 1–2, 3–6, 7–9 and 10–12 (MergeAcross 1, 3, 2 and
            // 2), and two plain cells fill columns 13–14. The title and hint rows below use the
            // same spans, so each date, title and hint lines up in one block.
            testData.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s68'><Data ss:Type='String'>Ngày   tháng    năm " + iYear + "</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s68'><Data ss:Type='String'>Ngày   tháng    năm " + iYear + "</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s68'><Data ss:Type='String'>Ngày   tháng    năm " + iYear + "</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s68'><Data ss:Type='String'>Ngày   tháng    năm " + iYear + "</Data></Cell> ");
            testData.WriteLine(" <Cell ss:StyleID='s68'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s68'/> ");
            testData.WriteLine(" </Row> ");
            testData.WriteLine(" <Row ss:Height='18.75' ss:StyleID='s67'>");
            // Four signer titles, one for each span set in the date row above. The trailing s97
            // and s70 cells only pad columns 13–14.
            testData.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s97'><Data ss:Type='String'>Người lập bảng</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s97'><Data ss:Type='String'>Thủ trưởng đơn vị thi công</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s97'><Data ss:Type='String'>Cán bộ địa chính xã</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s97'><Data ss:Type='String'>Chủ tịch UBND xã</Data></Cell> ");
            testData.WriteLine(" <Cell ss:StyleID='s97'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s70'/> ");
            testData.WriteLine(" </Row> ");
            testData.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s63'>");
            // The hint under each title reads either signature plus full name or signature plus
            // seal, matching the four blocks above.
            testData.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s71'><Data ss:Type='String'>(Ký tên, họ tên)</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s71'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s71'><Data ss:Type='String'>(Ký tên, họ tên)</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s71'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
            testData.WriteLine(" <Cell ss:StyleID='s71'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s71'/> ");
            testData.WriteLine(" </Row> ");
            testData.WriteLine(" </Table> ");
            // Page setup used when printing: landscape orientation, header and footer margins of
            // 0.3 and page margins of 0.7 to 0.75, in inches.
            testData.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            testData.WriteLine("   <PageSetup>");
            testData.WriteLine("   <Layout x:Orientation='Landscape'/>");
            testData.WriteLine("   <Header x:Margin='0.3'/>");
            testData.WriteLine("   <Footer x:Margin='0.3'/>");
            testData.WriteLine("   <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/>");
            testData.WriteLine("  </PageSetup>");
            testData.WriteLine("  <Print>");
            testData.WriteLine("  <ValidPrinterInfo/>");
            testData.WriteLine("  <HorizontalResolution>600</HorizontalResolution>");
            testData.WriteLine("  <VerticalResolution>600</VerticalResolution>");
            testData.WriteLine(" </Print>");
            // Selected, TopRowVisible and the Pane entries only choose the active cell and the
            // scroll position when the file is opened. They change nothing in the data or the
            // printout.
            testData.WriteLine(" <Selected/>");
            testData.WriteLine(" <TopRowVisible>3</TopRowVisible>");
            testData.WriteLine(" <Panes>");
            testData.WriteLine("  <Pane>");
            testData.WriteLine("  <Number>3</Number>");
            testData.WriteLine("  <ActiveRow>28</ActiveRow>");
            testData.WriteLine(" <ActiveCol>12</ActiveCol>");
            testData.WriteLine("  </Pane>");
            testData.WriteLine(" </Panes>");
            testData.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            testData.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            testData.WriteLine(" </WorksheetOptions>");
            testData.WriteLine(" </Worksheet>");

            // Sheet 2
            testData.WriteLine("<Worksheet ss:Name='DSKhongCoTrongMELLAZA'>");
            // Same extent and the same 99984-row data limit as the first sheet, since the fixed
            // rows around the data are the same.
            testData.WriteLine("  <Table ss:ExpandedColumnCount='15' ss:ExpandedRowCount='99999' x:FullColumns='1'");
            testData.WriteLine("   x:FullRows='1' >");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.5'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='105.75'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='30'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='29.25'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='62.25'/>");
            testData.WriteLine(" <Column ss:Index='7' ss:AutoFitWidth='0' ss:Width='32.25'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='66'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='50.25'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='39'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='49.5'/>");
            testData.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57'/>");
            testData.WriteLine(" <Row ss:Height='16.5'>");
            testData.WriteLine(
                " <Cell ss:MergeAcross='11' ss:StyleID='s78'><Data ss:Type='String'>" +
                "CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM" + "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s78'/>");
            testData.WriteLine(" <Cell ss:StyleID='s78'/>");
            testData.WriteLine(" </Row>");
            testData.WriteLine(" <Row ss:Height='16.5'>");
            testData.WriteLine(
                " <Cell ss:MergeAcross='11' ss:StyleID='s80'><Data ss:Type='String'>" +
                "Độc lập - Tự do - Hạnh phúc " + "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s80'/>");
            testData.WriteLine(" <Cell ss:StyleID='s78'/>");
            testData.WriteLine(" </Row>");
            testData.WriteLine(" <Row ss:Height='18.75'>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" </Row>");
            testData.WriteLine(" <Row ss:Height='18.75'>");
            // The only title text that differs from sheet one. The note row and the title block
            // around it are the same.
            testData.WriteLine(
                " <Cell ss:MergeAcross='11' ss:StyleID='s70'><Data ss:Type='String'>" +
                "DANH SÁCH DỮ LIỆU EXCEL KHÔNG CÓ TRONG PHẦN MỀM MELLAZA, VÀ NGƯỢC LẠI " +
                "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s70'/>");
            testData.WriteLine(" <Cell ss:StyleID='s70'/>");
            testData.WriteLine(" </Row>");
            testData.WriteLine(
                " <Row ss:AutoFitHeight='0' ss:Height='42.75'>");
            testData.WriteLine(" <Cell ss:StyleID='s64'/>");
            testData.WriteLine(
                " <Cell ss:MergeAcross='9' ss:StyleID='s111'><Data ss:Type='String'>" +
                "(Những thửa đất . . . . ., diện tích thay đổi là do sai số kết quả 2 lần đo đạc)" +
                "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s64'/>");
            testData.WriteLine(" <Cell ss:StyleID='s64'/>");
            testData.WriteLine(" <Cell ss:StyleID='s64'/>");
            testData.WriteLine(" </Row>");

            testData.WriteLine(" <Row ss:Height='16.5'>");
            testData.WriteLine(
                " <Cell ss:MergeAcross='11' ss:StyleID='s78'><Data ss:Type='String'>" +
                xacnhanTBCN + "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s79'/>");
            testData.WriteLine(" <Cell ss:StyleID='s79'/>");
            testData.WriteLine(" </Row>");
            testData.WriteLine(" <Row ss:Height='18.75'>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/>");
            testData.WriteLine(" </Row>");

            testData.WriteLine(
                " <Row ss:AutoFitHeight='0' ss:Height='30'>");
            testData.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855444'><Data ss:Type='String'>STT" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855464'><Data ss:Type='String'>Họ và tên" +
                               "               chủ sử dụng đất</Data></Cell>");
            // On this sheet the two groups are swapped: columns 3–6 are the spreadsheet list and
            // 7–10 are MELLAZA.
            testData.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='m73855524'><Data ss:Type='String'>Thông tin thửa đất theo DS đã đăng ký EXCEL " +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='m73855484'><Data ss:Type='String'>Thông tin thửa đất theo phần mềm MELLAZA" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>So sánh thay đổi" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855424'><Data ss:Type='String'>Diện tích tăng/ giảm" +
                               "</Data></Cell>");
            // Columns 13–15 are headed differently from sheet one. In the loop, column 13 shows
            // LoaiDuLieu, column 14 shows DiaChiDat and column 15 is written empty.
            testData.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855504'><Data ss:Type='String'>Loại dữ liệu" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855892'><Data ss:Type='String'>Địa chỉ thửa đất" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855872'><Data ss:Type='String'>Ghi chú" +
                               "</Data></Cell>");
            testData.WriteLine(" </Row>");
            // Same rule as on sheet one: ss:Index='3' skips the two columns covered by the
            // MergeDown cells above, and the row ends at column 11.
            testData.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='48'>");
            testData.WriteLine(" <Cell ss:Index='3' ss:StyleID='s66'><Data ss:Type='String'>Tờ bản đồ" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Số thửa" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Mục đích sử dụng" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Diện tich (m2)" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Tờ bản đồ" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Số thửa" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Mục đích sử dụng" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Diện tích (m2)" +
                               "</Data></Cell>");
            testData.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Diện tích tăng/ giảm" +
                               "</Data></Cell>");
            testData.WriteLine(" </Row>");

            sSQL = "";
            // SELECT * makes the loop read columns by name: HoVaTenCSD, LoaiDuLieu, ToBanDo,
            // ThuaSo, MaMDSD, DienTich and DiaChiDat. If one of them is missing from the table,
            // the DataRow indexer throws ArgumentException.
            sSQL += "SELECT * FROM SoSanhDuLieuBanDo ";
            // Sorting by LoaiDuLieu in descending order puts rows that have a value ahead of rows
            // where it is empty. Within each group the rows run by map sheet, then parcel.
            sSQL += " ORDER BY LoaiDuLieu DESC,ToBanDo, ThuaSo  ";
            Global.ConnectDB(sSQL);


            // Numbering restarts at 1. There is no owner grouping on this sheet, so every row
            // prints its own name.
            i = 1;
            // As on sheet one, a missing or empty table skips the loop and leaves only the header
            // and footer.
            if (Global.oDataSet.Tables.Count > 0 && Global.oDataSet.Tables[0].Rows.Count > 0)
            {
                dtDanhSach = Global.oDataSet.Tables[0];
                DataRow r = dtDanhSach.Rows[0];
                foreach (DataRow dr in dtDanhSach.Rows)
                {
                    testData.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");


                    testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='Number'>" + i + "</Data></Cell>");
                    // Same Trim test and the same convert-then-escape order as the name cell on
                    // sheet one.
                    if (dr["HoVaTenCSD"].ToString().Trim() != string.Empty)
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(TCVN3ToUnicode(dr["HoVaTenCSD"].ToString())) + "</Data></Cell>");  //HoTen
                    }
                    else
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'></Data></Cell>");  //HoTen
                    }


                    // A non-empty LoaiDuLieu puts map sheet, parcel, use code and area in columns
                    // 3–6 and leaves columns 7–10 empty. An empty LoaiDuLieu does the reverse.
                    // Both branches write eight cells, so the formula and the columns after it
                    // stay in place.
                    if (dr["LoaiDuLieu"].ToString().Trim() != string.Empty)
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s98'><Data ss:Type='String'>" + dr["ToBanDo"].ToString() + "</Data></Cell>");
                        testData.WriteLine(" <Cell ss:StyleID='s98'><Data ss:Type='String'>" + dr["ThuaSo"].ToString() + "</Data></Cell>");

                        testData.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>" + dr["MaMDSD"].ToString() + "</Data></Cell>");
                        testData.WriteLine(Cell("s73", "Number", Convert.ToString(dr["DienTich"], System.Globalization.CultureInfo.InvariantCulture)));

                        // The empty cells in columns 7–10 give the formula a 0 to read from column
                        // 10.
                        testData.WriteLine(" <Cell ss:StyleID='s73'/>");
                        testData.WriteLine(" <Cell ss:StyleID='s73'/>");
                        testData.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'></Data></Cell>");
                        testData.WriteLine(" <Cell ss:StyleID='s73'/>");
                    }
                    else
                    {
                        // The mirror of the branch above: columns 3–6 are empty, so the formula
                        // reads 0 from column 6.
                        testData.WriteLine(" <Cell ss:StyleID='s98'><Data ss:Type='String'></Data></Cell>");
                        testData.WriteLine(" <Cell ss:StyleID='s98'><Data ss:Type='String'></Data></Cell>");

                        testData.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'></Data></Cell>");
                        testData.WriteLine(" <Cell ss:StyleID='s73'/>");

                        // These two cells are typed Number, so the text written must read as a
                        // plain number for Excel to load the cell. The other branch writes the
                        // same fields as String.
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='Number'>" + dr["ToBanDo"].ToString() + "</Data></Cell>");
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='Number'>" + dr["ThuaSo"].ToString() + "</Data></Cell>");

                        testData.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>" + dr["MaMDSD"].ToString() + "</Data></Cell>");
                        testData.WriteLine(Cell("s73", "Number", Convert.ToString(dr["DienTich"], System.Globalization.CultureInfo.InvariantCulture)));
                    }
                    // Column 10 minus column 6, and an empty cell counts as 0. A row with
                    // LoaiDuLieu set and DienTich 120 shows -120, and a row without it shows 120,
                    // so the sign tells which group holds the area.
                    testData.WriteLine(" <Cell ss:StyleID='s73' ss:Formula='=RC[-1]-RC[-5]'><Data ss:Type='Number'>0</Data></Cell>");
                    // Column 12 is left empty, as on sheet one.
                    testData.WriteLine(" <Cell ss:StyleID='s73'></Cell>");

                    // Column 13 repeats LoaiDuLieu as text, so the reader sees the value that
                    // chose the branch above.
                    if (dr["LoaiDuLieu"].ToString().Trim() != string.Empty)
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>" + TCVN3ToUnicode(dr["LoaiDuLieu"].ToString()) + "</Data></Cell>");
                    }
                    else
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'></Data></Cell>");
                    }

                    // Column 14 is the parcel address. It is converted and escaped like the name,
                    // and it is blank when the field is empty or only spaces.
                    if (dr["DiaChiDat"].ToString().Trim() != string.Empty)
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(TCVN3ToUnicode(dr["DiaChiDat"].ToString())) + "</Data></Cell>");
                    }
                    else
                    {
                        testData.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'></Data></Cell>");
                    }

                    // Column 15 is written as an empty s75 cell, which keeps the row at 15 cells
                    // and the border on the last column.
                    testData.WriteLine(" <Cell ss:StyleID='s75'/>");


                    testData.WriteLine(" </Row>");

                    // Same wrap-around stepping as on sheet one. The bar continues from where the
                    // first pass left it.
                    if (pb1.Value < 100)
                        pb1.Value++;
                    else
                        pb1.Value = 0;

                    i++;
                }
            }

            // Dong cuoi
            testData.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");

            // Same closing border row and footer as sheet one, with the same column spans.
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s75'/> ");
            testData.WriteLine(" </Row> ");
            testData.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");
            testData.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='m73855912'><Data ss:Type='String'></Data></Cell> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s65'/>");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s65'/>");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s73'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s75'/> ");
            testData.WriteLine(" </Row> ");

            testData.WriteLine(" <Row ss:Height='18.75'>");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s62'/> ");
            testData.WriteLine(" </Row> ");
            // Unlike sheet one, these date lines carry no year. Day, month and year are all left
            // as gaps.
            testData.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s63'>");
            testData.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s68'><Data ss:Type='String'>Ngày   tháng    năm </Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s68'><Data ss:Type='String'>Ngày   tháng    năm </Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s68'><Data ss:Type='String'>Ngày   tháng    năm </Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s68'><Data ss:Type='String'>Ngày   tháng    năm </Data></Cell> ");
            testData.WriteLine(" <Cell ss:StyleID='s68'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s68'/> ");
            testData.WriteLine(" </Row> ");
            testData.WriteLine(" <Row ss:Height='18.75' ss:StyleID='s67'>");
            testData.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s97'><Data ss:Type='String'>Người lập bảng</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s97'><Data ss:Type='String'>Thủ trưởng đơn vị thi công</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s97'><Data ss:Type='String'>Cán bộ địa chính xã</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s97'><Data ss:Type='String'>Chủ tịch UBND xã</Data></Cell> ");
            testData.WriteLine(" <Cell ss:StyleID='s97'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s70'/> ");
            testData.WriteLine(" </Row> ");
            testData.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s63'>");
            testData.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s71'><Data ss:Type='String'>(Ký tên, họ tên)</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s71'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s71'><Data ss:Type='String'>(Ký tên, họ tên)</Data></Cell> ");
            testData.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s71'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
            testData.WriteLine(" <Cell ss:StyleID='s71'/> ");
            testData.WriteLine(" <Cell ss:StyleID='s71'/> ");
            testData.WriteLine(" </Row> ");
            testData.WriteLine(" </Table> ");
            // Same print and view settings as the first sheet.
            testData.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            testData.WriteLine("   <PageSetup>");
            testData.WriteLine("   <Layout x:Orientation='Landscape'/>");
            testData.WriteLine("   <Header x:Margin='0.3'/>");
            testData.WriteLine("   <Footer x:Margin='0.3'/>");
            testData.WriteLine("   <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/>");
            testData.WriteLine("  </PageSetup>");
            testData.WriteLine("  <Print>");
            testData.WriteLine("  <ValidPrinterInfo/>");
            testData.WriteLine("  <HorizontalResolution>600</HorizontalResolution>");
            testData.WriteLine("  <VerticalResolution>600</VerticalResolution>");
            testData.WriteLine(" </Print>");
            testData.WriteLine(" <Selected/>");
            testData.WriteLine(" <TopRowVisible>3</TopRowVisible>");
            testData.WriteLine(" <Panes>");
            testData.WriteLine("  <Pane>");
            testData.WriteLine("  <Number>3</Number>");
            testData.WriteLine("  <ActiveRow>28</ActiveRow>");
            testData.WriteLine(" <ActiveCol>12</ActiveCol>");
            testData.WriteLine("  </Pane>");
            testData.WriteLine(" </Panes>");
            testData.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            testData.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            testData.WriteLine(" </WorksheetOptions>");
            testData.WriteLine(" </Worksheet>");


            // sheet 3
            testData.WriteLine(" <Worksheet ss:Name='Sheet3'>");
            testData.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
            testData.WriteLine("   x:FullRows='1'>");
            testData.WriteLine("  </Table>");
            testData.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            testData.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            testData.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            testData.WriteLine("  </WorksheetOptions>");
            testData.WriteLine(" </Worksheet>");

            // Closing the Workbook element ends the document, so every Worksheet above must
            // already be closed by this point.
            testData.WriteLine("</Workbook>");
            // Close flushes the buffered text to disk and releases the file. This has to happen
            // before the file is opened, or the program opening it could find it locked or
            // incomplete.
            testData.Close();
            // Resets the bar after both sheets are written, whatever value the wrap-around left it
            // at.
            pb1.Value = 0;

            // Mo file
            string strname = "BieuMau\\DSSoSanhDaDanhKy.xls";
            FileInfo TheFile = new FileInfo(Application.StartupPath + "\\" + strname);
            // The check only guards the open. Nothing is shown to the user when the file is
            // missing.
            if (TheFile.Exists)
            {
                // Process.Start with a document path has the shell open it in the program
                // registered for .xls. The report then opens outside this application, and the
                // handler returns without waiting for it.
                Process.Start(Application.StartupPath + "\\" + strname);
            }
        }
    }
}
