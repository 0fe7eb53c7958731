/*
 * Writes a land-parcel list for the commune code in GlobalDefining.strMaXa as a hand-built
 * SpreadsheetML workbook, then tells the user the file is ready. toXLS writes the XML prolog, a
 * fixed style table, the title block and two header rows. It then queries owners joined with their
 * parcels and streams one row per result. A subtotal row is inserted whenever the owner code
 * changes between consecutive rows, followed by a grand total and a signature block. NumberCell
 * formats the old and new area cells of each detail row. The flag passed to toXLS picks both the
 * output file name and the Ma_DTSD filter, while optMaCu picks the sort order. Running totals are
 * locals, but the query text, DataSet and DataTable go into fields, so each call replaces what the
 * previous export left there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class frmDanhSachDeNghiCapDoiBienDong : Form
    {
        /// <summary>
        /// Writes the workbook in a single forward pass straight to the stream, without building
        /// the XML in memory. Element order in the file is exactly the order of the WriteLine
        /// calls, and each Row and Cell must be closed before the next one opens. DTSDKhac1 true
        /// selects owners whose Ma_DTSD is '1' and the first file name. False selects every other
        /// Ma_DTSD value and the second file name.
        /// </summary>
        private void toXLS(bool DTSDKhac1)
        {
            // Serial number for the STT column. It starts at 1 and rises by one per parcel row;
            // subtotal and total rows do not use up a number. Its value 1 also marks the very
            // first record, so that record's owner name is printed.
            int iSTT;

            // The commune code prefixes the name, so exports for different communes get different
            // files. Repeated exports with the same code and flag replace the earlier file. For
            // example, with strMaXa "07" the true branch yields "07DSDeNghiCapDoiBienDong2.xls".
            string fileName = GlobalDefining.strMaXa + "DSDeNghiCapDoiBienDong2.xls";
            if (!DTSDKhac1)
                fileName = GlobalDefining.strMaXa + "DSTCCapDoiBienDong2.xls";

            // The file goes into a subfolder named after the commune code under the application's
            // startup folder, e.g. StartupPath\07\07DSDeNghiCapDoiBienDong2.xls. That folder must
            // already exist: the StreamWriter constructor does not create directories and throws
            // DirectoryNotFoundException instead.
            string fullFileName = System.Windows.Forms.Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\" + fileName;
            // StreamWriter(string) creates the file or truncates an existing one, and encodes text
            // as UTF-8. This matches the XML declaration below, which has no encoding attribute
            // and so defaults to UTF-8, and it keeps the Vietnamese diacritics in captions and
            // data intact.
            StreamWriter write = new StreamWriter(fullFileName);

            // The mso-application instruction and the Workbook root with its namespaces form the
            // SpreadsheetML 2003 layout. The ss:, x: and o: prefixes used throughout the rest of
            // the output depend on the bindings declared here.
            write.WriteLine("<?xml version='1.0'?>");
            write.WriteLine("<?mso-application progid='Excel.Sheet'?>");
            write.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            write.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            write.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
            write.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            write.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // Fixed metadata written identically into every export; none of it reflects the
            // current run or the data.
            write.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            write.WriteLine("  <Author>NguyenAn</Author>");
            write.WriteLine("  <LastAuthor>NguyenAn</LastAuthor>");
            write.WriteLine("  <LastPrinted>2013-05-29T01:35:57Z</LastPrinted>");
            write.WriteLine("  <Created>2013-05-27T01:41:48Z</Created>");
            write.WriteLine("  <LastSaved>2013-06-12T03:03:26Z</LastSaved>");
            write.WriteLine("  <Company>home</Company>");
            write.WriteLine("  <Version>14.00</Version>");
            write.WriteLine(" </DocumentProperties>");
            write.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            write.WriteLine("  <AllowPNG/>");
            write.WriteLine(" </OfficeDocumentSettings>");
            // Window size, position and protection flags only affect how Excel first displays the
            // workbook, not its content.
            write.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            write.WriteLine(" <WindowHeight>8850</WindowHeight>");
            write.WriteLine(" <WindowWidth>15195</WindowWidth>");
            write.WriteLine(" <WindowTopX>0</WindowTopX>");
            write.WriteLine(" <WindowTopY>90</WindowTopY>");
            write.WriteLine("  <ProtectStructure>False</ProtectStructure>");
            write.WriteLine("  <ProtectWindows>False</ProtectWindows>");
            write.WriteLine(" </ExcelWorkbook>");
            // Every ss:StyleID used later must match one ID defined in this block exactly. A cell
            // with no StyleID falls back to the Default style. Many styles below differ only in
            // wrapping, alignment, italic or bold.
            write.WriteLine(" <Styles>");
            write.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            write.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            write.WriteLine(" <Borders/>");
            write.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>");
            write.WriteLine(" <Interior/>");
            write.WriteLine(" <NumberFormat/>");
            write.WriteLine(" <Protection/>");
            write.WriteLine(" </Style>");
            // Bordered, centred, bold 12pt Times New Roman. All the m-prefixed styles that follow
            // are this style with or without wrapping, and they appear only on merged header and
            // total cells.
            write.WriteLine(" <Style ss:ID='m73855872'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='m73855892'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='m73855912'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='m73855424'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='m73855444'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='m73855464'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='m73855484'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='m73855504'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='m73855524'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            // s62 is used only on the empty spacer rows: 14pt text with no borders.
            write.WriteLine(" <Style ss:ID='s62'>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'" +
                " ss:Color='#000000'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s63'>");
            write.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='12' ss:Color='#000000'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s64'>");
            write.WriteLine(" <Alignment ss:Vertical='Center' ss:WrapText='1'/>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'" +
                " ss:Color='#000000'/>");
            write.WriteLine(" </Style>");
            // s65 adds a bold font to the bordered cell. The subtotal and grand-total area cells
            // use it, so sums stand out from the plain s73 detail cells.
            write.WriteLine(" <Style ss:ID='s65'>");
            write.WriteLine(" <Alignment ss:Vertical='Center'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s66'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s67'>");
            write.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'" +
                " ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s68'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s70'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s71'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Italic='1'/>");
            write.WriteLine(" </Style>");
            // s73 is the plain bordered cell used for most detail data. s74 is the same style
            // centred, used for land-use codes. s98 is the same style right-aligned, used for the
            // old sheet and parcel columns.
            write.WriteLine(" <Style ss:ID='s73'>");
            write.WriteLine(" <Alignment ss:Vertical='Center'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s74'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s75'>");
            write.WriteLine(" <Alignment ss:Vertical='Center'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='12' ss:Color='#000000'/>");
            write.WriteLine(" </Style>");
            // s76 appears only as the row-level style of detail and total rows; every cell in
            // those rows carries its own style as well.
            write.WriteLine(" <Style ss:ID='s76'>");
            write.WriteLine(" <Alignment ss:Vertical='Center'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s77'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1' ss:Italic='1'/>");
            write.WriteLine(" </Style>");
            // s78, s79 and s80 are the 13pt centred styles of the title lines. s80 adds the
            // underline used on the second heading line.
            write.WriteLine(" <Style ss:ID='s78'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s79'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'" +
                " ss:Color='#000000'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s80'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'" +
                " ss:Color='#000000' ss:Bold='1' ss:Underline='Single'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s97'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000' ss:Bold='1'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s98'>");
            write.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            write.WriteLine(" <Borders>");
            write.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            write.WriteLine(" </Borders>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'" +
                " ss:Color='#000000'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" <Style ss:ID='s111'>");
            write.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            write.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'" +
                " ss:Color='#000000'/>");
            write.WriteLine(" </Style>");
            write.WriteLine(" </Styles>");
            // ExpandedColumnCount must be at least the widest row, which is fifteen cells for
            // detail and total rows. ExpandedRowCount is set far above any expected row count
            // because the declared count may not be smaller than the number of rows actually
            // written.
            write.WriteLine("<Worksheet ss:Name='Sheet1'>");
            write.WriteLine("  <Table ss:ExpandedColumnCount='15' ss:ExpandedRowCount='99999' x:FullColumns='1'");
            write.WriteLine("   x:FullRows='1' >");
            // Widths are in points. Columns 1 to 5 are listed in order. The ss:Index='7' entry
            // skips column 6, which keeps the default width, and the entries after it set columns
            // 8 to 14. Column 15 is not listed.
            write.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.5'/>");
            write.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='105.75'/>");
            write.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='30'/>");
            write.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='29.25'/>");
            write.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='62.25'/>");
            write.WriteLine(" <Column ss:Index='7' ss:AutoFitWidth='0' ss:Width='32.25'/>");
            write.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33'/>");
            write.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='66'/>");
            write.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='50.25'/>");
            write.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51'/>");
            write.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='39'/>");
            write.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='49.5'/>");
            write.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57'/>");
            // MergeAcross='11' spans the starting cell plus eleven more, so each heading line sits
            // centred over columns 1 to 12. The two trailing cells fill columns 13 and 14.
            write.WriteLine(" <Row ss:Height='16.5'>");
            write.WriteLine(" <Cell ss:MergeAcross='11' ss:StyleID='s78'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s78'/>");
            write.WriteLine(" <Cell ss:StyleID='s78'/>");
            write.WriteLine(" </Row>");
            write.WriteLine(" <Row ss:Height='16.5'>");
            write.WriteLine(" <Cell ss:MergeAcross='11' ss:StyleID='s80'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc </Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s80'/>");
            write.WriteLine(" <Cell ss:StyleID='s78'/>");
            write.WriteLine(" </Row>");
            write.WriteLine(" <Row ss:Height='18.75'>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" </Row>");
            write.WriteLine(" <Row ss:Height='18.75'>");
            write.WriteLine(" <Cell ss:MergeAcross='11' ss:StyleID='s70'><Data ss:Type='String'>DANH SÁCH ĐỀ NGHỊ CẤP ĐỔI, CẤP LẠI, BIẾN ĐỘNG GIẤY CHỨNG NHẬN QSDĐ</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s70'/>");
            write.WriteLine(" <Cell ss:StyleID='s70'/>");
            write.WriteLine(" </Row>");
            // Height is fixed at 42.75pt with AutoFitHeight off. The wrapped note in the merged
            // cell, columns 2 to 11, keeps this height whatever its length.
            write.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='42.75'>");
            write.WriteLine(" <Cell ss:StyleID='s64'/>");
            write.WriteLine(" <Cell ss:MergeAcross='9' ss:StyleID='s111'><Data ss:Type='String'>(Những thửa đất . . . . ., diện tích thay đổi là do sai số kết quả 2 lần đo đạc)</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s64'/>");
            write.WriteLine(" <Cell ss:StyleID='s64'/>");
            write.WriteLine(" <Cell ss:StyleID='s64'/>");
            write.WriteLine(" </Row>");
            write.WriteLine(" <Row ss:Height='16.5'>");
            // The string form of txtXa is placed in a twelve-column merged caption line below the
            // title.
            write.WriteLine(" <Cell ss:MergeAcross='11' ss:StyleID='s78'><Data ss:Type='String'>" + txtXa + "</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s79'/>");
            write.WriteLine(" <Cell ss:StyleID='s79'/>");
            write.WriteLine(" </Row>");
            write.WriteLine(" <Row ss:Height='18.75'>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" <Cell ss:StyleID='s62'/>");
            write.WriteLine(" </Row>");
            // STT, the owner name and the last four columns use MergeDown='1' so they span both
            // header rows. The two MergeAcross='3' cells each cover four columns: columns 3 to 6
            // head ToCu, ThuaCu, MDSDCu and DienTichCu, and columns 7 to 10 head SH_BD, Ma_Thua,
            // Ma_MDSD and Dien_Tich. Column 11 heads the per-parcel difference.
            write.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='30'>");
            write.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855444'><Data ss:Type='String'>STT</Data></Cell>");
            write.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855464'><Data ss:Type='String'>Họ và tên               chủ sử dụng đất</Data></Cell>");
            write.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='m73855524'><Data ss:Type='String'>Thông tin thửa đất theo GCN đã cấp</Data></Cell>");
            write.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='m73855484'><Data ss:Type='String'>Thông tin thửa đất theo BĐĐC chính quy</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>So sánh thay đổi</Data></Cell>");
            write.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855424'><Data ss:Type='String'>Diện tích tăng/ giảm</Data></Cell>");
            write.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855504'><Data ss:Type='String'>Địa chỉ đất</Data></Cell>");
            write.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855892'><Data ss:Type='String'>Nguyên nhân</Data></Cell>");
            write.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m73855872'><Data ss:Type='String'>Ghi chú</Data></Cell>");
            write.WriteLine(" </Row>");
            // ss:Index='3' starts this row at column 3 because columns 1 and 2 are already
            // occupied by the merged-down cells above. The nine captions fill columns 3 to 11, and
            // columns 12 to 15 are covered from the row above. Removing or adding a MergeDown
            // above requires changing this index too.
            write.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='48'>");
            write.WriteLine(" <Cell ss:Index='3' ss:StyleID='s66'><Data ss:Type='String'>Tờ bản đồ</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Số thửa</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Mục đích sử dụng</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Diện tich (m2)</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Tờ bản đồ</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Số thửa</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Mục đích sử dụng</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Diện tích (m2)</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Diện tích tăng/ giảm</Data></Cell>");
            write.WriteLine(" </Row>");
            // Access-style SQL: & joins strings, so HoTen is the family and given name separated
            // by two spaces. The implicit join of CHUSD (a) and ThuaDat (b) yields one row per
            // matching owner–parcel pair. The text is rebuilt from scratch into the shared strSQL
            // field, discarding whatever it held before.
            strSQL = "SELECT a.Ma_CSD, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, b.Dia_danh," +
                     " a.Dia_danhO, a.Dia_Chi, b.SH_BD, ";
            strSQL += " Ma_MDSD, MDSDCu, b.Dien_Tich, b.DienTichTho, QuaTrinhThayDoi,LyDo,  b.Ma_Thua," +
                " b.NguonGoc, b.NguonGocTat, a.Ma_Xa ";
            strSQL += " , ToCu, ThuaCu, DienTichCu FROM CHUSD AS a, ThuaDat AS b ";
            // Only rows with Abs(DN) equal to 1 and LoaiDon 1 or 2 qualify. The single ?
            // placeholder restricts b.Ma_Xa, and a.Ma_Xa is tied to it by the join condition, so
            // both tables are limited to one commune.
            strSQL += " WHERE a.Ma_CSD=b.Ma_CSD AND  Abs(DN)=1 and (LoaiDon = 1 or LoaiDon = 2)  ";
            strSQL += " and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? ";
            // Same flag as the file name: true keeps Ma_DTSD equal to '1', false keeps every other
            // value. Under SQL comparison rules, rows with a NULL Ma_DTSD match neither branch and
            // are never exported.
            if (DTSDKhac1)
            {
                strSQL += " and a.Ma_DTSD = '1' ";
            }
            else
            {
                strSQL += " and a.Ma_DTSD <> '1' ";
            }
            // Unchecked sorts by the code columns, then owner, sheet and parcel, so an owner's
            // parcels are adjacent whenever those leading code columns agree for them. Checked
            // sorts only by map sheet and parcel number. In that case an owner whose parcels are
            // scattered gets a separate subtotal for each run of consecutive rows.
            if (!optMaCu.Checked)
            {
                strSQL += " ORDER BY  codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6," +
                          " codeten7, codeten8, codeten89, a.Ma_CSD , Ho_CSD,  SH_BD, Ma_Thua ";
            }
            else
            {
                strSQL += " ORDER BY  SH_BD, Ma_Thua ";
            }
            // A fresh DataSet replaces whatever oDatabase.oDataSet held before. The table returned
            // by A.XmlExcel.Bang for this query text and commune code becomes its only table.
            oDatabase.oDataSet = new DataSet();
            oDatabase.oDataSet.Tables.Add(A.XmlExcel.Bang(strSQL, GlobalDefining.strMaXa));
            iSTT = 1;
            string strMaCSD = "";
            // dbDienTichTheoGT sums DienTichCu and dbDienTichTheoMoi sums Dien_Tich within the
            // current owner group, and both are reset after each subtotal. dbDienTichTheoCatThua
            // and dbDienTichTheoCu hold the same two sums over all rows for the grand total.
            double dbDienTichTheoCu = 0, dbDienTichTheoMoi = 0, dbDienTichTheoCatThua = 0, dbDienTichTheoGT = 0, dbValue = 0;
            // With no table or no rows, the loop and the final subtotal are skipped. The blank
            // row, the grand total (written as 0 and 0) and the signature block are still written,
            // so an empty export is still a complete workbook.
            if (oDatabase.oDataSet.Tables.Count > 0 && oDatabase.oDataSet.Tables[0].Rows.Count > 0)
            {
                oDataTable = oDatabase.oDataSet.Tables[0];
                // Seeding strMaCSD with the first row's owner code makes the change test below
                // false on the first record. Without it, an empty subtotal row would be written
                // before any data.
                DataRow row = oDataTable.Rows[0];
                strMaCSD = row["Ma_CSD"].ToString();
                foreach (DataRow r in oDataTable.Rows)
                {
                    // When the owner code differs from the previous row, the previous group is
                    // closed with its subtotal before this row is written. For example, owners A,
                    // A, B produce detail A, detail A, a subtotal of the two A rows, then detail
                    // B.
                    if (strMaCSD != r["Ma_CSD"].ToString())
                    {
                        write.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");
                        write.WriteLine(" <Cell ss:StyleID='s73'/>");
                        write.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>Tổng</Data></Cell>");
                        write.WriteLine(" <Cell ss:StyleID='s73'/>");
                        write.WriteLine(" <Cell ss:StyleID='s73'/>");
                        write.WriteLine(" <Cell ss:StyleID='s73'/>");
                        // A zero group sum is written as an empty cell rather than 0, so a group
                        // whose areas are all blank or unparsable shows nothing here.
                        // InvariantCulture keeps the decimal separator a dot on any Windows
                        // locale, as SpreadsheetML numbers require.
                        if (dbDienTichTheoGT != 0)
                            write.WriteLine(" <Cell ss:StyleID='s65'><Data ss:Type='Number'>" + dbDienTichTheoGT.ToString(CultureInfo.InvariantCulture) + "</Data></Cell>");
                        else
                            write.WriteLine(" <Cell ss:StyleID='s65'></Cell>");
                        write.WriteLine(" <Cell ss:StyleID='s65'/>");
                        write.WriteLine(" <Cell ss:StyleID='s65'/>");
                        write.WriteLine(" <Cell ss:StyleID='s65'/>");
                        if (dbDienTichTheoMoi != 0)
                            write.WriteLine(" <Cell ss:StyleID='s65'><Data ss:Type='Number'>" + dbDienTichTheoMoi.ToString(CultureInfo.InvariantCulture) + "</Data></Cell>");
                        else
                            write.WriteLine(" <Cell ss:StyleID='s65'></Cell>");
                        // These are R1C1 formulas. In the eleventh cell, RC[-1]-RC[-5] is column
                        // 10 minus column 6: the group's new area minus its old area. In the
                        // twelfth cell, RC[-2]-RC[-6] reaches the same two columns, so both cells
                        // show the same difference. The 0 in Data is only a cached value that
                        // Excel replaces on recalculation; e.g. old 120.5 and new 118 give -2.5.
                        write.WriteLine(" <Cell ss:StyleID='s65' ss:Formula='=RC[-1]-RC[-5]'><Data ss:Type='Number'>0</Data></Cell>");
                        write.WriteLine(" <Cell ss:StyleID='s65' ss:Formula='=RC[-2]-RC[-6]'><Data ss:Type='Number'>0</Data></Cell>");
                        write.WriteLine(" <Cell ss:StyleID='s65'/>");
                        write.WriteLine(" <Cell ss:StyleID='s73'/>");
                        write.WriteLine(" <Cell ss:StyleID='s75'/>");
                        write.WriteLine(" </Row>");
                        // Only the per-group sums are reset here; the grand totals keep
                        // accumulating across all groups.
                        dbDienTichTheoMoi = 0;
                        dbDienTichTheoGT = 0;
                    }
                    // double.TryParse sets dbValue to 0 when the text is empty or not a number,
                    // and a DBNull field renders as an empty string. Such rows add nothing to
                    // either sum. Parsing uses the current culture, the same culture ToString used
                    // to render a numeric field.
                    double.TryParse(r["DienTichCu"].ToString(), out dbValue);
                    dbDienTichTheoGT += dbValue;
                    // The old area is added to both the group sum and the grand total. The next
                    // lines do the same for the new area in Dien_Tich.
                    dbDienTichTheoCatThua += dbValue;
                    double.TryParse(r["Dien_Tich"].ToString(), out dbValue);
                    dbDienTichTheoMoi += dbValue;
                    dbDienTichTheoCu += dbValue;
                    write.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");
                    write.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='Number'>" + iSTT.ToString() + "</Data></Cell>");
                    // strMaCSD still holds the previous row's owner here, because it is updated
                    // only at the end of the iteration. The owner name therefore appears on the
                    // first parcel of each group and is left blank on that owner's later parcels.
                    // iSTT == 1 covers the first record, whose comparison is false because of the
                    // seeding above.
                    if (strMaCSD != r["Ma_CSD"].ToString() || iSTT == 1)
                        write.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(r["HoTen"].ToString()) + "</Data></Cell>");
                    else
                        write.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'></Data></Cell>");
                    // Columns 3 to 5 hold the old map sheet, old parcel number and old land-use
                    // code as String cells, so blank or non-numeric values are kept as text.
                    write.WriteLine(" <Cell ss:StyleID='s98'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(r["ToCu"].ToString()) + "</Data></Cell>");
                    write.WriteLine(" <Cell ss:StyleID='s98'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(r["ThuaCu"].ToString()) + "</Data></Cell>");
                    write.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(r["MDSDCu"].ToString()) + "</Data></Cell>");
                    // Column 6 is the old area. NumberCell writes an empty cell for a blank value
                    // instead of an empty Number element.
                    write.WriteLine(NumberCell("s73", r["DienTichCu"]));
                    // Columns 7 and 8 hold the current map sheet and parcel number, written as
                    // Number cells directly from the field text.
                    write.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='Number'>" + r["SH_BD"].ToString() + "</Data></Cell>");
                    write.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='Number'>" + r["Ma_Thua"].ToString() + "</Data></Cell>");
                    write.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(r["Ma_MDSD"].ToString()) + "</Data></Cell>");
                    // Column 10 is the new area. The formula cell that follows computes column 10
                    // minus column 6, the change for this parcel; e.g. 250 new against 245.3 old
                    // gives 4.7.
                    write.WriteLine(NumberCell("s73", r["Dien_Tich"]));
                    write.WriteLine(" <Cell ss:StyleID='s73' ss:Formula='=RC[-1]-RC[-5]'><Data ss:Type='Number'>0</Data></Cell>");
                    write.WriteLine(" <Cell ss:StyleID='s73'></Cell>");
                    // The selected column is named Dia_danh. The "Dia_Danh" lookup still finds it
                    // because DataRow column lookup falls back to a case-insensitive match.
                    // Columns 12, 14 and 15 are blank bordered cells, so the grid continues to the
                    // right edge.
                    write.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(r["Dia_Danh"].ToString()) + "</Data></Cell>");
                    write.WriteLine(" <Cell ss:StyleID='s73'></Cell>");
                    write.WriteLine(" <Cell ss:StyleID='s75'/>");
                    write.WriteLine(" </Row>");
                    // The bar climbs one step per parcel and wraps to 0 after reaching 100, so it
                    // shows activity rather than percent complete. Setting Value above the bar's
                    // Maximum throws, so this relies on Maximum being at least 100.
                    if (ProgessBar.Value < 100)
                        ProgessBar.Value += 1;
                    else
                        ProgessBar.Value = 0;
                    // The owner code is stored only after the row is written, so the name test
                    // above compares against the previous owner.
                    strMaCSD = r["Ma_CSD"].ToString();
                    iSTT += 1;
                }
                // Inside the loop a subtotal is written only when the owner changes, so the last
                // group's subtotal is written here. It uses the same cell layout and the same two
                // difference formulas.
                write.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");
                write.WriteLine(" <Cell ss:StyleID='s73'/>");
                write.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>Tổng</Data></Cell>");
                write.WriteLine(" <Cell ss:StyleID='s73'/>");
                write.WriteLine(" <Cell ss:StyleID='s73'/>");
                write.WriteLine(" <Cell ss:StyleID='s73'/>");
                if (dbDienTichTheoGT != 0)
                    write.WriteLine(" <Cell ss:StyleID='s65'><Data ss:Type='Number'>" + dbDienTichTheoGT.ToString(CultureInfo.InvariantCulture) + "</Data></Cell>");
                else
                    write.WriteLine(" <Cell ss:StyleID='s65'></Cell>");
                write.WriteLine(" <Cell ss:StyleID='s65'/>");
                write.WriteLine(" <Cell ss:StyleID='s65'/>");
                write.WriteLine(" <Cell ss:StyleID='s65'/>");
                if (dbDienTichTheoMoi != 0)
                    write.WriteLine(" <Cell ss:StyleID='s65'><Data ss:Type='Number'>" + dbDienTichTheoMoi.ToString(CultureInfo.InvariantCulture) + "</Data></Cell>");
                else
                    write.WriteLine(" <Cell ss:StyleID='s65'></Cell>");
                write.WriteLine(" <Cell ss:StyleID='s65' ss:Formula='=RC[-1]-RC[-5]'><Data ss:Type='Number'>0</Data></Cell>");
                write.WriteLine(" <Cell ss:StyleID='s65' ss:Formula='=RC[-2]-RC[-6]'><Data ss:Type='Number'>0</Data></Cell>");
                write.WriteLine(" <Cell ss:StyleID='s65'/>");
                write.WriteLine(" <Cell ss:StyleID='s73'/>");
                write.WriteLine(" <Cell ss:StyleID='s75'/>");
                write.WriteLine(" </Row>");
            }
            // A blank bordered row of fifteen cells separates the last subtotal from the grand
            // total.
            write.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s75'/> ");
            write.WriteLine(" </Row> ");
            // The first two columns merge for the caption. The sum of all old areas goes in the
            // sixth cell and the sum of all new areas in the eleventh. Both are always written as
            // numbers, including 0 when there was no data.
            write.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");
            write.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='m73855912'><Data ss:Type='String'>Tổng cộng</Data></Cell> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s65'><Data ss:Type='Number'>" + dbDienTichTheoCatThua.ToString(CultureInfo.InvariantCulture) + "</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s65'><Data ss:Type='Number'>" + dbDienTichTheoCu.ToString(CultureInfo.InvariantCulture) + "</Data></Cell>");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s73'/> ");
            write.WriteLine(" <Cell ss:StyleID='s75'/> ");
            write.WriteLine(" </Row> ");
            // Spacer row between the table and the signature block.
            write.WriteLine(" <Row ss:Height='18.75'>");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" <Cell ss:StyleID='s62'/> ");
            write.WriteLine(" </Row> ");
            // Only the current year is filled in. The day and month in the date line are left as
            // spaces to be written by hand.
            int iYear = System.DateTime.Now.Year;
            // The signature block has four column groups spanning 2, 4, 3 and 3 columns. The date,
            // title and note rows below repeat the same spans, so each caption lines up over its
            // signature space.
            write.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s63'>");
            write.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s68'><Data ss:Type='String'>Ngày   tháng    năm " + iYear.ToString() + "</Data></Cell> ");
            write.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s68'><Data ss:Type='String'>Ngày   tháng    năm " + iYear.ToString() + "</Data></Cell> ");
            write.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s68'><Data ss:Type='String'>Ngày   tháng    năm " + iYear.ToString() + "</Data></Cell> ");
            write.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s68'><Data ss:Type='String'>Ngày   tháng    năm " + iYear.ToString() + "</Data></Cell> ");
            write.WriteLine(" <Cell ss:StyleID='s68'/> ");
            write.WriteLine(" <Cell ss:StyleID='s68'/> ");
            write.WriteLine(" </Row> ");
            write.WriteLine(" <Row ss:Height='18.75' ss:StyleID='s67'>");
            write.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s97'><Data ss:Type='String'>Người lập bảng</Data></Cell> ");
            write.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s97'><Data ss:Type='String'>Thủ trưởng đơn vị thi công</Data></Cell> ");
            write.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s97'><Data ss:Type='String'>Cán bộ địa chính xã</Data></Cell> ");
            write.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s97'><Data ss:Type='String'>Chủ tịch UBND xã</Data></Cell> ");
            write.WriteLine(" <Cell ss:StyleID='s97'/> ");
            write.WriteLine(" <Cell ss:StyleID='s70'/> ");
            write.WriteLine(" </Row> ");
            write.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s63'>");
            write.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s71'><Data ss:Type='String'>(Ký tên, họ tên)</Data></Cell> ");
            write.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s71'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
            write.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s71'><Data ss:Type='String'>(Ký tên, họ tên)</Data></Cell> ");
            write.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s71'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
            write.WriteLine(" <Cell ss:StyleID='s71'/> ");
            write.WriteLine(" <Cell ss:StyleID='s71'/> ");
            write.WriteLine(" </Row> ");
            // The table ends here. The worksheet options print the sheet in landscape with fixed
            // margins in inches, and the pane and active-cell values only set where the cursor
            // first appears.
            write.WriteLine(" </Table> ");
            write.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            write.WriteLine("   <PageSetup>");
            write.WriteLine("   <Layout x:Orientation='Landscape'/>");
            write.WriteLine("   <Header x:Margin='0.3'/>");
            write.WriteLine("   <Footer x:Margin='0.3'/>");
            write.WriteLine("   <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/>");
            write.WriteLine("  </PageSetup>");
            write.WriteLine("  <Print>");
            write.WriteLine("  <ValidPrinterInfo/>");
            write.WriteLine("  <HorizontalResolution>600</HorizontalResolution>");
            write.WriteLine("  <VerticalResolution>600</VerticalResolution>");
            write.WriteLine(" </Print>");
            write.WriteLine(" <Selected/>");
            write.WriteLine(" <TopRowVisible>3</TopRowVisible>");
            write.WriteLine(" <Panes>");
            write.WriteLine("  <Pane>");
            write.WriteLine("  <Number>3</Number>");
            write.WriteLine("  <ActiveRow>28</ActiveRow>");
            write.WriteLine(" <ActiveCol>12</ActiveCol>");
            write.WriteLine("  </Pane>");
            write.WriteLine(" </Panes>");
            write.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            write.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            write.WriteLine(" </WorksheetOptions>");
            write.WriteLine(" </Worksheet>");
            // A second worksheet with an empty one-cell table and no rows.
            write.WriteLine(" <Worksheet ss:Name='Sheet3'>");
            write.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
            write.WriteLine("   x:FullRows='1'>");
            write.WriteLine("  </Table>");
            write.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            write.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            write.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            write.WriteLine("  </WorksheetOptions>");
            write.WriteLine(" </Worksheet>");
            write.WriteLine("</Workbook>");
            // Closing the writer flushes the buffered text and releases the file. Until then the
            // file on disk is incomplete and cannot be opened by Excel.
            write.Close();
            // The bar is reset only after the file is complete, and then the user is told to open
            // the workbook.
            ProgessBar.Value = 0;
            DialogResult traloi = MessageBox.Show("Da tao xong ket qua cap giay chung nhan, vui long xem file excel !",
                    GlobalDefining.messCaption);
        }

        /// <summary>
        /// Builds one cell for an area value. Convert.ToString with InvariantCulture renders a
        /// double such as 12.5 as "12.5" on any locale, and turns null or DBNull into an empty
        /// string. Empty or whitespace-only text yields a styled cell with no Data element, so
        /// Excel shows a blank. Any other text is written as a Number as it stands.
        /// </summary>
        private static string NumberCell(string styleId, object value)
        {
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (text == null || text.Trim().Length == 0)
                return " <Cell ss:StyleID='" + styleId + "'></Cell>";
            return " <Cell ss:StyleID='" + styleId + "'><Data ss:Type='Number'>" + text + "</Data></Cell>";
        }
    }
}
