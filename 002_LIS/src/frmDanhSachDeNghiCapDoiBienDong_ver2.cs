/*
 * Builds an XML Spreadsheet (SpreadsheetML) workbook listing land-use records and writes it with a
 * StreamWriter to a file under the application folder, then reports completion in a message box.
 * kekaka writes everything in document order: a fixed prologue and style table, a title and a
 * three-row column header, one data row per record from the table built with strSQL (plus a second
 * row when a spouse name exists), then a totals row and signature rows. The blDeNghi flag picks
 * both the output file name and the Ma_DTSD filter, and the chkSapXepTheoSHB check box picks the
 * sort order. Counters and the area sum live in locals during the loop and are printed only after
 * it, while the form's progress bar moves once per record.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using LIS.Components;

namespace LIS
{
    public partial class frmDanhSachDeNghiCapDoiBienDong : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the whole workbook in one forward pass. A StreamWriter cannot go back, so nothing
        /// above the loop can depend on the data: record counts and the area total are gathered in
        /// locals and written only in the closing rows. A true blDeNghi selects records whose
        /// Ma_DTSD is '1'. A false one selects every other Ma_DTSD and writes to a second file
        /// name, so the two lists never overwrite each other. The method returns nothing; its
        /// results are the file on disk, the reset progress bar and the message box.
        /// </summary>
        private void kekaka(bool blDeNghi)
        {
            // iDem numbers the records for the STT column. It starts at 1, so the first record
            // shows 1. It grows once per record, not once per written row, and is decremented once
            // after the loop. After that it equals the number of records, and it is 0 when the
            // query returns no rows.
            int iDem = 1;
            // Both possible names begin with the code in GlobalDefining.strMaXa, so each code gets
            // its own pair of files. Running again with the same code and flag replaces the
            // earlier file of that name.
            string strFileName = GlobalDefining.strMaXa + "DSDeNghiCapDoiBienDong6.xls";

            if (blDeNghi == false)
                strFileName = GlobalDefining.strMaXa + "DSTCCapDoiBienDong6.xls";
            // The path is the startup folder, then a subfolder named after strMaXa, then the file
            // name. For a code X it becomes StartupPath\X\XDSDeNghiCapDoiBienDong6.xls. Nothing in
            // this method creates the subfolder, so it must already exist. If it does not, the
            // StreamWriter constructor throws before anything is written.
            string tmp = System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + strFileName;
            // A StreamWriter given only a path creates the file or truncates an existing one, and
            // writes UTF-8 without a byte-order mark. The XML declaration written next names no
            // encoding, so readers assume UTF-8, which matches. The Vietnamese labels and data
            // rely on this pairing. If the file is still open in another program, the constructor
            // throws and no part of the report is written.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(tmp);
            sw.WriteLine("<?xml version='1.0'?>");
            // The mso-application processing instruction tells Windows and Office to open the file
            // with Excel as a spreadsheet, even though the content is XML rather than a binary
            // workbook.
            sw.WriteLine("<?mso-application progid='Excel.Sheet'?>");
            // The default namespace is the spreadsheet one. The o, x, ss and html prefixes
            // declared on these lines are the only prefixes used in the rest of the document. Any
            // new element or attribute must use one of them, or the XML is no longer well formed
            // and will not load.
            sw.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            sw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
            sw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // The document properties are fixed text, written the same way on every run. None of
            // their values come from the query or from the time of the run.
            sw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            sw.WriteLine("  <Author>ReportAuthor</Author>");
            sw.WriteLine("  <LastAuthor>ReportCompany</LastAuthor>");
            sw.WriteLine("  <LastPrinted>2016-11-01T07:20:20Z</LastPrinted>");
            sw.WriteLine("  <Created>2013-05-27T01:41:48Z</Created>");
            sw.WriteLine("  <LastSaved>2016-11-01T08:35:31Z</LastSaved>");
            sw.WriteLine("  <Company>ReportCompany</Company>");
            sw.WriteLine("  <Version>16.0</Version>");
            sw.WriteLine(" </DocumentProperties>");
            sw.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            sw.WriteLine("  <AllowPNG/>");
            sw.WriteLine(" </OfficeDocumentSettings>");
            // The window size, window position and protection flags are constants. They only
            // affect how Excel first shows the workbook window, not the sheet content or the
            // printout.
            sw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine("  <WindowHeight>7500</WindowHeight>");
            sw.WriteLine("  <WindowWidth>20490</WindowWidth>");
            sw.WriteLine("  <WindowTopX>32760</WindowTopX>");
            sw.WriteLine("  <WindowTopY>32760</WindowTopY>");
            sw.WriteLine("  <ProtectStructure>False</ProtectStructure>");
            sw.WriteLine("  <ProtectWindows>False</ProtectWindows>");
            sw.WriteLine(" </ExcelWorkbook>");
            // Every StyleID named on a Table, Column, Row or Cell further down must match one of
            // the IDs defined in this block. Renaming or deleting a style here means finding and
            // updating every cell that refers to it. Adding a new cell style means defining it
            // here first.
            sw.WriteLine(" <Styles>");
            // The Default style is the base that all other styles build on. Each style below names
            // its own font, Times New Roman in most cases, so Arial shows only where a cell falls
            // back entirely to Default.
            sw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Arial'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" <Protection/>");
            sw.WriteLine(" </Style>");
            // The styles whose IDs start with m belong to the column header in rows 4 to 6. This
            // one is used only by the STT cell in column 1. Its double left and double top borders
            // start the double outline of the table. The double right borders of columns 16 and
            // the double bottom borders of the closing row complete it.
            sw.WriteLine(" <Style ss:ID='m2391340821948'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            // Both group headings in row 4 use this style: the one merged over columns 2 to 8 and
            // the one over columns 9 to 13. Its right border has weight 2 and no colour, so each
            // merged range ends with a heavier line than the weight-1 lines around it.
            sw.WriteLine(" <Style ss:ID='m2391340821968'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340821988'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            // This style and the next two serve the row-4 headings of columns 14, 15 and 16, which
            // reach down to row 6. All three keep the double top border, so the top rule runs
            // unbroken across the whole header.
            sw.WriteLine(" <Style ss:ID='m2391340822008'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340822028'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            // This is the heading of column 16. Its double right border closes the outline on the
            // right side. It lines up with s80 in the data rows and s87 in the closing row, which
            // also have double right borders.
            sw.WriteLine(" <Style ss:ID='m2391340822048'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            // This style and the eleven after it, up to m2391340823404, are the row-5 sub-headings
            // for columns 2 to 13. They sit under the group headings, so they use plain single top
            // borders instead of the double rule.
            sw.WriteLine(" <Style ss:ID='m2391340822068'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340821680'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340821700'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340821720'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340821740'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340821760'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340821780'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340821800'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            // In the format '0;[Red]0', the part after the semicolon is the format for negative
            // numbers, in red and without a minus sign. For example, -5 would show as a red 5.
            // These header cells hold text, so the format only takes effect if a number is typed
            // into them.
            sw.WriteLine(" <NumberFormat ss:Format='0;[Red]0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340821820'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" <NumberFormat ss:Format='0;[Red]0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340821840'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" <NumberFormat ss:Format='0;[Red]0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340821860'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            // This is the sub-heading of column 8. It repeats the heavier weight-2 right edge of
            // its group heading, marking the end of the left group. Its font sets no ss:Size, so
            // it uses the default size rather than the 12 used by its neighbours.
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color = '#000000'");
            sw.WriteLine(" ss:Bold = '1' /> ");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m2391340823404'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" <NumberFormat ss:Format='0;[Red]0'/>");
            sw.WriteLine(" </Style>");
            // Styles s62 to s72 have no borders. s62 is the table default. s63 to s69 are used as
            // column defaults and s70 to s72 as row styles for the title and header rows. A column
            // or row style shows only on cells that name no StyleID of their own.
            sw.WriteLine(" <Style ss:ID='s62'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s63'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s64'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'");
            sw.WriteLine("ss:Color='#FF0000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s65'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#FF0000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s66'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#FF0000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s67'>");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#FF0000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s68'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s69'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s70'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s71'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s72'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/> ");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            // s73 to s80 are the data-row styles. Each has a dotted bottom border, so the one or
            // two rows of a record are set apart with a light line while the columns keep solid
            // sides. s73 is for column 1 and carries the double left border of the outline. The
            // '@' number format keeps a cell as text if it is edited later in Excel.
            sw.WriteLine(" <Style ss:ID='s73'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color = '#000000' /> ");
            sw.WriteLine(" <NumberFormat ss:Format='@'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s74'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            // TNKeyUni-Times must be installed on the machine that opens the file. If it is not,
            // Excel substitutes another font for the owner name and address columns.
            sw.WriteLine(" <Font ss:FontName='TNKeyUni-Times' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine(" <NumberFormat ss:Format='@'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine("<Style ss:ID='s75'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='TNKeyUni-Times' x:Family='Roman' ss:Color = '#000000' /> ");
            sw.WriteLine("<NumberFormat ss:Format='@'/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s76'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            // s76 styles the sheet and parcel cells, old and new. All of them are written as
            // String data, and a number format never applies to string cells, so the '0' format
            // here does not change what they show.
            sw.WriteLine("<NumberFormat ss:Format='0'/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s77'>");
            sw.WriteLine("<Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            // s77 right-aligns its cells and shows Number cells with one decimal. For example, an
            // area of 120.55 displays as 120.6, but the cell still holds 120.55, so the difference
            // formula subtracts the full values. The cells in this style that are written as
            // String, such as DienTichThoCu, are shown exactly as written.
            sw.WriteLine("<NumberFormat ss:Format='0.0'/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s78'>");
            sw.WriteLine("<Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<NumberFormat ss:Format='@'/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s79'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<NumberFormat ss:Format='@'/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s80'>");
            sw.WriteLine("<Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            // s80 is used for column 16 of each data row. Its double right border continues the
            // outer frame between the header style above and s87 in the closing row.
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color = '#000000' /> ");
            sw.WriteLine("<NumberFormat ss:Format='@'/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s81'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("<Borders>");
            // s81 to s87, together with s98, style the closing row under the data. Each of them
            // has a double bottom border, which draws the bottom rule of the outline. s81 adds the
            // double left border at column 1 and s87 the double right border at column 16.
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s82'>");
            sw.WriteLine("<Alignment ss:Vertical='Center'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s83'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s84'>");
            sw.WriteLine("<Alignment ss:Vertical='Center'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s85'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<NumberFormat/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s86'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s87'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s88'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s89'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s90'>");
            sw.WriteLine("<Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s91'>");
            sw.WriteLine("<Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("<NumberFormat/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s92'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s93'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s94'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color = '#000000' /> ");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s95'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s96'>");
            sw.WriteLine("<Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s97'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color = '#000000' /> ");
            sw.WriteLine("<NumberFormat ss:Format='@'/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s98'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("<Borders>");
            // s98 is placed at column 8 of the closing row. It repeats the weight-2 right edge
            // used by the column-8 header styles.
            sw.WriteLine("<Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine("<Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color = '#000000' /> ");
            sw.WriteLine("</Style>");
            // s128 is the italic style of the date line in the signature block. s93, defined
            // above, is the bold style of the totals and signature titles.
            sw.WriteLine("<Style ss:ID='s128'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'");
            sw.WriteLine("ss:Color='#000000' ss:Italic='1'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s132'>");
            sw.WriteLine("<Alignment ss:Horizontal='Left' ss:Vertical='Center'/>");
            sw.WriteLine("<Borders>");
            sw.WriteLine("<Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'");
            sw.WriteLine("ss:Color='#000000'/>");
            sw.WriteLine("</Borders>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1' ss:Italic='1'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            // s142 wraps text, so the &#10; line breaks inside the row-1 title cells show as two
            // lines. The row height of 42 set further down leaves room for both lines.
            sw.WriteLine("<Style ss:ID='s142'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold = '1' /> ");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID='s143'>");
            sw.WriteLine("<Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("<Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='16'");
            sw.WriteLine("ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine("<Interior/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("</Styles>");
            // The worksheet name is repeated inside both NamedRange references. Renaming the sheet
            // means changing the text in all three places, or the named ranges point to a sheet
            // that does not exist.
            sw.WriteLine("<Worksheet ss:Name = 'DSCapDoiGiayChungNhan'>");
            sw.WriteLine("<Names>");
            // _FilterDatabase is a hidden name fixed to rows 7 to 9 and columns 1 to 17. Row 7 is
            // the first data row, because the title and header take rows 1 to 6 and row 2 is left
            // blank. The range is written as literal text and does not grow with the number of
            // records.
            sw.WriteLine("<NamedRange ss:Name='_FilterDatabase' ss:RefersTo='=DSCapDoiGiayChungNhan!R7C1:R9C17'");
            sw.WriteLine(" ss:Hidden = '1' /> ");
            // Print_Titles covers rows 4 to 6, the three-row column header, so Excel repeats that
            // header at the top of every printed page.
            sw.WriteLine(" <NamedRange ss:Name = 'Print_Titles' ss:RefersTo = '=DSCapDoiGiayChungNhan!R4:R6' /> ");
            sw.WriteLine("</Names>");
            // ExpandedColumnCount must be at least the widest row, and all rows here stay within
            // 17 columns. ExpandedRowCount must be at least the number of rows written. That is 6
            // rows up to the end of the header, one or two per record, and 6 closing rows. For
            // example, 100 records that all have spouses give 6 + 200 + 6 = 212 rows, far below
            // 99999.
            sw.WriteLine("<Table ss:ExpandedColumnCount='17' ss:ExpandedRowCount='99999' x:FullColumns='1'");
            sw.WriteLine(" x:FullRows = '1' ss:StyleID = 's62' ss:DefaultRowHeight = '15.75' >");
            // Column widths are in points and AutoFitWidth='0' keeps Excel from resizing them.
            // Column 1 is narrow because it only holds the running number.
            sw.WriteLine("   <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='46.5'/>");
            sw.WriteLine("   <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='135'/>");
            sw.WriteLine("   <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='135.75'/>");
            sw.WriteLine("   <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='44.25'/>");
            sw.WriteLine("   <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='60'/>");
            // ss:Span='1' makes this one element cover two columns, 6 and 7. The next element
            // therefore states Index='8' explicitly. If the span is changed, that Index must be
            // checked so the later widths still land on the intended columns.
            sw.WriteLine("   <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='66.75' ss:Span='1'/>");
            sw.WriteLine("   <Column ss:Index='8' ss:StyleID='s62' ss:Width='48.75'/>");
            sw.WriteLine("   <Column ss:StyleID='s64' ss:AutoFitWidth='0' ss:Width='130.5'/>");
            sw.WriteLine("   <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='99.75'/>");
            sw.WriteLine("   <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='27.75'/>");
            sw.WriteLine("   <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='35.25'/>");
            sw.WriteLine("   <Column ss:StyleID='s67' ss:AutoFitWidth='0' ss:Width='55.5'/>");
            sw.WriteLine("   <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='72'/>");
            sw.WriteLine("   <Column ss:StyleID='s68' ss:AutoFitWidth='0' ss:Width='51'/>");
            sw.WriteLine("   <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='208.5'/>");
            sw.WriteLine("   <Column ss:StyleID='s69' ss:AutoFitWidth='0'/>");
            // Row 1 holds two titles side by side. The first is merged over columns 1 to 3
            // (MergeAcross 2) and puts tenxa in upper case after a line break. The second is
            // merged over columns 4 to 16 (MergeAcross 12). Together they cover 3 + 13 = 16
            // columns and leave column 17 empty.
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='42'>");
            sw.WriteLine("   <Cell ss:MergeAcross='2' ss:StyleID='s142'><Data ss:Type='String'>ỦY BAN NHÂN DÂN&#10;" + tenxa.ToUpper() + "</Data></Cell>");
            sw.WriteLine("   <Cell ss:MergeAcross='12' ss:StyleID='s142'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM&#10;Độc lập-Tự do-Hạnh phúc</Data></Cell>");
            sw.WriteLine("   </Row>");
            // ss:Index='3' skips row 2, which therefore stays blank. The main title is merged over
            // columns 1 to 16 (MergeAcross 15), and column 17 gets only an empty s71 cell.
            sw.WriteLine("   <Row ss:Index='3' ss:AutoFitHeight='0' ss:Height='43.5' ss:StyleID='s70'>");
            sw.WriteLine("   <Cell ss:MergeAcross='15' ss:StyleID='s143'><Data ss:Type='String'>DANH SÁCH HỘ GIA ĐÌNH CÁ NHÂN KÊ KHAI ĐĂNG KÝ CẤP ĐỔI GCNQSD ĐẤT</Data></Cell>");
            sw.WriteLine("   <Cell ss:StyleID='s71'/>");
            sw.WriteLine("   </Row>");
            // Row 4 lays out the header. STT spans rows 4 to 6 (MergeDown 2). The first group
            // covers columns 2 to 8 (MergeAcross 6) and the second covers columns 9 to 13
            // (MergeAcross 4). Columns 14, 15 and 16 each span rows 4 to 6. That gives 1 + 7 + 5 +
            // 3 = 16 columns, the same as the data cells that carry values.
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='30.75' ss:StyleID='s72'>");
            // Each header cell is split over two WriteLine calls. The break falls inside the
            // NamedCell tag, where XML treats it as whitespace, so the split does not change the
            // parsed cell. NamedCell marks the cell as part of the Print_Titles range.
            sw.WriteLine("   <Cell ss:MergeDown='2' ss:StyleID='m2391340821948'><Data ss:Type='String'>STT</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeAcross='6' ss:StyleID='m2391340821968'><Data ss:Type='String'>Theo hồ sơ đang quản lý</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeAcross='4' ss:StyleID='m2391340821968'><Data ss:Type='String'>Theo hồ sơ đo đạc bản đồ địa chính mới</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='2' ss:StyleID='m2391340822008'><Data ss:Type='String'>Loại đất &#10;theo hiện trạng</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='2' ss:StyleID='m2391340822028'><Data ss:Type='String'>Chênh lệch diện tích (m2)</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='2' ss:StyleID='m2391340822048'><Data ss:Type='String'>Nội dung biến động</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='31.5' ss:StyleID='s72'>");
            // Row 5 starts at Index 2 because column 1 is still covered by the STT merge from row
            // 4. It writes twelve sub-headings for columns 2 to 13, each reaching into row 6
            // (MergeDown 1). Columns 14 to 16 get no cells here because the row-4 merges already
            // cover them.
            sw.WriteLine("   <Cell ss:Index='2' ss:MergeDown='1' ss:StyleID='m2391340822068'><Data");
            sw.WriteLine("ss:Type = 'String' > Họ tên chủ sử dụng &#10; đất (người đại diện)</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='1' ss:StyleID='m2391340821780'><Data ss:Type='String'>Địa chỉ CSD</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='1' ss:StyleID='m2391340821800'><Data ss:Type='String'>Tờ BĐ</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='1' ss:StyleID='m2391340821820'><Data ss:Type='String'>Số thửa</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='1' ss:StyleID='m2391340821840'><Data ss:Type='String'>Diện tích (m2)</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='1' ss:StyleID='m2391340823404'><Data ss:Type='String'>Diện tích&#10; đất ở</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='1' ss:StyleID='m2391340821860'><Data ss:Type='String'>Loại đất GCN</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='1' ss:StyleID='m2391340821680'><Data ss:Type='String'>Họ tên chủ sử dụng&#10; đất (người đại diện)</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='1' ss:StyleID='m2391340821700'><Data ss:Type='String'>Địa chỉ thửa đất</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='1' ss:StyleID='m2391340821720'><Data ss:Type='String'>Tờ BĐ</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='1' ss:StyleID='m2391340821740'><Data ss:Type='String'>Số thửa</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   <Cell ss:MergeDown='1' ss:StyleID='m2391340821760'><Data ss:Type='String'>Diện tích (m2)</Data><NamedCell");
            sw.WriteLine("ss:Name = 'Print_Titles' /> </Cell>");
            sw.WriteLine("   </Row>");
            // Row 6 is written empty, with only its height set. All of its cells are covered by
            // merges that start in rows 4 and 5, and writing cells there would conflict with those
            // merges.
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18.75' ss:StyleID='s72'/>");

            // strSQL is not declared in this method, so this assignment replaces whatever text it
            // held before. The query joins CHUSD and ThuaDat through the WHERE clause on Ma_CSD
            // and Ma_Xa. It uses & to join Ho_CSD, two spaces and Ten_CSD into HoTen, which the
            // loop later reads as the owner name.
            strSQL = "SELECT a.Ma_CSD, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, Gioi_Tinh, ChuHo,a.Ma_DTSD, SoNha, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, b.SH_BD, SoPhatHanhGCN,  SoGCN, ";
            strSQL += " Nam_Sinh, So_CMND, Ngay_Cap, Cap_Tai,NamSinhVC, CMNDVC, NgayCapVC, CapTaiVC, DiaChiVC,  ";
            strSQL += " [HO_TEN(V/C)], HoTenVoChong, Ma_MDSD, MDSDCu, b.Dien_Tich, b.DienTichTho, DienTichThoCu, QuaTrinhThayDoi,LyDo,  b.Ma_Thua, b.NguonGoc, b.NguonGocTat, a.Ma_Xa ";
            strSQL += " ,NguoiSDCu, DiaChiCu,  ToCu, ThuaCu, DienTichCu,NgayCapCu,  SoVaoSoGCNCu,SoPhatHanhCu, HanSuDung, HanSuDungCu FROM CHUSD AS a, ThuaDat AS b ";
            // Abs(DN)=1 accepts a DN of either 1 or -1. The single ? placeholder stands for
            // ThuaDat's Ma_Xa. LoaiDon <> 0, appended below, applies whichever branch of the
            // Ma_DTSD filter is taken.
            strSQL += " WHERE a.Ma_CSD=b.Ma_CSD AND  Abs(DN)=1 ";
            strSQL += " and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? ";
            // The two branches split the records by Ma_DTSD: exactly '1' for a true blDeNghi,
            // anything else for false. A row whose Ma_DTSD is NULL fails both comparisons in SQL,
            // so it appears in neither list.
            if (blDeNghi == true)
            {
                strSQL += " and a.Ma_DTSD = '1' ";
            }
            else
            {
                strSQL += " and a.Ma_DTSD <> '1' ";
            }
            strSQL += " and LoaiDon <> 0 ";
            // When the check box is clear, rows are sorted by the codeten… columns first, then by
            // Ma_CSD, Ho_CSD, sheet and parcel. When it is checked, only sheet and parcel order
            // the rows. The STT numbers follow whichever order comes back, because iDem simply
            // counts rows as they are read.
            if (chkSapXepTheoSHB.Checked == false)
            {
                strSQL += " ORDER BY  codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, a.Ma_CSD , Ho_CSD,  SH_BD, Ma_Thua ";
            }
            else
            {
                strSQL += " ORDER BY  SH_BD, Ma_Thua ";
            }

            // The commune code goes in as the ? parameter. The check below handles the case where
            // no table came back, and then only the totals and signature rows are written.
            myDataService.oDataSet = new DataSet();
            // A new DataSet replaces whatever myDataService.oDataSet held before. The DataTable
            // returned by A.XmlExcel.Bang becomes its only table, at index 0, which is the one the
            // loop reads.
            myDataService.oDataSet.Tables.Add(A.XmlExcel.Bang(strSQL, GlobalDefining.strMaXa));



            iDem = 1;
            // tongThua collects one record's new area and is added into tongCSD at the end of each
            // pass, then reset. As a result, tongCSD ends as the sum of Dien_Tich over all
            // records; records of 120.5 and 80 give 200.5. iDem2 starts at 0 and also rises once
            // per record.
            double tongCSD = 0; double tongThua = 0; int iDem2 = 0;
            double dblDienTichMoi; double dblDienTichCu; double clD;
            string hovachong = "";
            string tenchu;
            string Sobiendong = "", nguoisdtmoi;
            if (myDataService.oDataSet.Tables.Count > 0)
            {
                // oTable is not a local, so after this method returns it still refers to the table
                // just written out.
                oTable = myDataService.oDataSet.Tables[0];
                foreach (DataRow oRow in oTable.Rows)
                {
                    hovachong = "";
                    // A DBNull value prints as an empty string, which TryParse rejects, so a
                    // missing area counts as 0. For a numeric column, both ToString and TryParse
                    // use the current culture, so the value comes through the round trip
                    // unchanged.
                    dblDienTichMoi = double.TryParse(oRow["Dien_Tich"].ToString(), out dblDienTichMoi) ? dblDienTichMoi : 0;
                    dblDienTichCu = double.TryParse(oRow["DienTichCu"].ToString(), out dblDienTichCu) ? dblDienTichCu : 0;

                    tongThua = tongThua + dblDienTichMoi;
                    // clD is the new area minus the old one. For example, 120.5 and 100 give 20.5.
                    // When DienTichCu is missing, it counts as 0, so clD equals the new area and
                    // is non-zero unless the new area is also 0 or missing.
                    clD = dblDienTichMoi - dblDienTichCu;


                    tenchu = oRow["HoTen"].ToString();
                    // DataRow lookups by column name ignore case when no exact match exists. That
                    // is why keys such as Dia_DanhO and Ma_thua still find the Dia_danhO and
                    // Ma_Thua columns named in the query.
                    hovachong = oRow["HoTenVoChong"].ToString();

                    // An empty HoTenVoChong leaves hovachong empty, and then no second row is
                    // written for this record. Otherwise the name gets one of two prefixes.
                    // Gioi_Tinh printing as "True" (a boolean column) or "1" picks the first
                    // prefix. Anything else, including the empty text of DBNull, picks the second.
                    if (hovachong != "")
                    {
                        if (oRow["Gioi_Tinh"].ToString() == "True" || oRow["Gioi_Tinh"].ToString() == "1")
                            hovachong = "Vợ: " + hovachong;
                        else
                            hovachong = "Chồng: " + hovachong;
                    }

                    nguoisdtmoi = oRow["Dia_DanhO"].ToString();
                    // The comparison trims the value and lowercases it, so " Xâm Canh " also
                    // matches. In that case the address column shows Dia_Chi instead of Dia_DanhO.
                    // Any other value, including an empty one, is shown as it is.
                    if (oRow["Dia_DanhO"].ToString().ToLower().Trim() == "xâm canh")
                    {
                        nguoisdtmoi = oRow["Dia_Chi"].ToString();
                    }


                    // The comparison is exact, so any non-zero difference, however small, sets the
                    // label. Equal areas parsed from identical text give exactly 0 and leave
                    // column 16 empty.
                    if (clD != 0)
                    {
                        Sobiendong = "Chênh lệch giữa 2 lần đo";
                    }
                    else
                        Sobiendong = "";

                    #region "INSERT ROW"


                    //--- data -1
                    sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625' ss:StyleID='s63'>");
                    // The record number is written as String data, not as a Number. Its s73 style
                    // carries the double left border, so every data row continues the outline down
                    // column 1.
                    sw.WriteLine("   <Cell ss:StyleID='s73'><Data ss:Type='String'>" + iDem + "</Data></Cell>");
                    // The owner name appears twice, in column 2 under the old records and in
                    // column 9 under the new ones. SecurityElement.Escape turns &, <, >, " and '
                    // into XML entities, so a name such as "A & B" still leaves the cell well
                    // formed.
                    sw.WriteLine("   <Cell ss:StyleID='s74'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(tenchu) + "</Data></Cell>");
                    sw.WriteLine("   <Cell ss:StyleID='s75'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(nguoisdtmoi) + "</Data></Cell>");
                    sw.WriteLine("   <Cell ss:StyleID='s76'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRow["ToCu"].ToString()) + "</Data></Cell>");
                    sw.WriteLine("   <Cell ss:StyleID='s76'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRow["ThuaCu"].ToString()) + "</Data></Cell>");
                    // This cell is typed as a Number, so DienTichCu is written in invariant
                    // culture. The formula in column 15 reads this cell.
                    sw.WriteLine(NumberCell("s77", oRow["DienTichCu"]));
                    // DienTichThoCu is written as String data, so the one-decimal format of s77
                    // does not change it. Excel shows the text exactly as it came from the row.
                    sw.WriteLine("   <Cell ss:StyleID='s77'><Data ss:Type='String'>" + oRow["DienTichThoCu"].ToString() + "</Data></Cell>");
                    sw.WriteLine("   <Cell ss:StyleID='s79'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRow["MDSDCu"].ToString()) + "</Data></Cell>");
                    sw.WriteLine("   <Cell ss:StyleID='s74'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(tenchu) + "</Data></Cell>");
                    sw.WriteLine("   <Cell ss:StyleID='s75'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRow["Dia_Danh"].ToString()) + "</Data></Cell>");
                    sw.WriteLine("   <Cell ss:StyleID='s76'><Data ss:Type='String'>" + oRow["SH_BD"].ToString() + "</Data></Cell>");
                    sw.WriteLine("   <Cell ss:StyleID='s76'><Data ss:Type='String'>" + oRow["Ma_thua"].ToString() + "</Data></Cell>");
                    sw.WriteLine(NumberCell("s77", oRow["Dien_Tich"]));
                    // The land-type code has each '*' changed to a space, is trimmed, and then has
                    // each remaining space changed to '+'. For example, "AB*CD" becomes "AB+CD"
                    // and "AB*" becomes "AB". "AB**CD" becomes "AB++CD", because every star gives
                    // its own plus sign.
                    sw.WriteLine("   <Cell ss:StyleID='s79'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRow["Ma_MDSD"].ToString().Replace('*', ' ').Trim().Replace(' ', '+')) + "</Data></Cell>");
                    // This is column 15. RC[-2] points to column 13, the new area Dien_Tich, and
                    // RC[-9] points to column 6, the old area DienTichCu. With 120.5 and 100 it
                    // shows 20.5. The references are relative, so adding or removing a cell before
                    // this one in the row would make them point at the wrong columns.
                    sw.WriteLine("   <Cell ss:StyleID='s77' ss:Formula='=RC[-2]-RC[-9]'><Data ss:Type='Number'>379.29999999999995</Data></Cell>");
                    // Column 16 holds the label chosen above, or nothing when clD is 0.
                    sw.WriteLine("   <Cell ss:StyleID='s80'><Data ss:Type='String'>" + Sobiendong + "</Data></Cell>");
                    // An empty cell fills column 17 so that every data row reaches the 17 columns
                    // declared on the Table.
                    sw.WriteLine("   <Cell ss:StyleID='s69'/>");
                    sw.WriteLine("   </Row>");

                    //--- data- 2 
                    if (hovachong != "")
                    {
                        // The spouse row is written only when hovachong is non-empty. It puts the
                        // prefixed name in columns 2 and 9, under the owner name in both groups.
                        // Every other cell is empty but styled with the same side borders, so the
                        // column lines run through both rows of the record. Each cell also carries
                        // a _FilterDatabase NamedCell.
                        sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625' ss:StyleID='s63'>");
                        sw.WriteLine("   <Cell ss:StyleID='s73'><NamedCell ss:Name = '_FilterDatabase' /> </Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s74'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(hovachong) + "</Data><NamedCell");
                        sw.WriteLine("ss:Name='_FilterDatabase'/> </Cell> ");
                        sw.WriteLine("   <Cell ss:StyleID='s75'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s76'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s76'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s77'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s77'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s78'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s74'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(hovachong) + "</Data><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s75'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s76'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s76'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s77'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s79'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s77'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s80'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   <Cell ss:StyleID='s69'><NamedCell ss:Name='_FilterDatabase'/></Cell>");
                        sw.WriteLine("   </Row>");


                    }
                    #endregion "INSERT ROW"
                    // iDem grows only after both rows of a record, so it counts records, not sheet
                    // rows. Three records with one spouse give four data rows but still number 1
                    // to 3.
                    iDem++;

                    // Adding tongThua into tongCSD and then zeroing tongThua makes tongCSD the sum
                    // of every record's Dien_Tich.
                    tongCSD = tongCSD + tongThua;
                    tongThua = 0;

                    iDem2++;

                    // The bar advances by one per record up to 100, then jumps back to 0, so it
                    // cycles rather than showing a percentage. For example, it reaches 100 after
                    // 100 records, record 101 sets it to 0 and record 102 sets it to 1.
                    if (myProgressBar.Value < 100)
                        myProgressBar.Value = myProgressBar.Value + 1;
                    else
                        myProgressBar.Value = 0;
                }

            }
            // This undoes the head start of 1, so iDem becomes the record count. Three records
            // leave it at 4 before this line and 3 after it. With no records it goes from 1 to 0.
            iDem--;
            #region "insert bang ket"
            // The closing row has no data. Its sixteen styled cells draw the double bottom rule
            // under the table, with s81 and s87 turning the corners at columns 1 and 16.
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
            sw.WriteLine("   <Cell ss:StyleID='s81'/>");
            sw.WriteLine("   <Cell ss:StyleID='s82'/>");
            sw.WriteLine("   <Cell ss:StyleID='s83'/>");
            sw.WriteLine("   <Cell ss:StyleID='s83'/>");
            sw.WriteLine("   <Cell ss:StyleID='s83'/>");
            sw.WriteLine("   <Cell ss:StyleID='s82'/>");
            sw.WriteLine("   <Cell ss:StyleID='s82'/>");
            sw.WriteLine("   <Cell ss:StyleID='s98'/>");
            sw.WriteLine("   <Cell ss:StyleID='s84'/>");
            sw.WriteLine("   <Cell ss:StyleID='s83'/>");
            sw.WriteLine("   <Cell ss:StyleID='s85'/>");
            sw.WriteLine("   <Cell ss:StyleID='s85'/>");
            sw.WriteLine("   <Cell ss:StyleID='s82'/>");
            sw.WriteLine("   <Cell ss:StyleID='s83'/>");
            sw.WriteLine("   <Cell ss:StyleID='s86'/>");
            sw.WriteLine("   <Cell ss:StyleID='s87'/>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='23' ss:StyleID='s72'>");
            sw.WriteLine("    <Cell ss:StyleID='s93'/>");
            sw.WriteLine("    <Cell ss:StyleID='s93'/>");
            // Both counts rise once per record, so the household total (iDem) and the parcel total
            // (iDem2) printed here always show the same number.
            sw.WriteLine("    <Cell ss:MergeAcross='1' ss:StyleID='s93'><Data ss:Type='String'>Tổng số hộ: " + iDem.ToString() + "</Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s93'/>");
            sw.WriteLine("    <Cell ss:StyleID='s93'/>");
            sw.WriteLine("    <Cell ss:StyleID='s93'/>");
            // ToString("0.00") rounds to two decimals and uses the current culture's decimal
            // separator. For example, 200.5 prints as "200.50" on a machine whose separator is a
            // dot. The value is part of a String cell, so Excel does not reformat it.
            sw.WriteLine("    <Cell ss:MergeAcross='1' ss:StyleID='s93'><Data ss:Type='String'>Tổng diện tích: " + tongCSD.ToString("0.00") + "</Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s93'/>");
            sw.WriteLine("    <Cell ss:StyleID='s93'/>");
            sw.WriteLine("    <Cell ss:StyleID='s93'/>");
            sw.WriteLine("    <Cell ss:StyleID='s93'/>");
            sw.WriteLine("    <Cell ss:MergeAcross='2' ss:StyleID='s93'><Data ss:Type='String'>Tổng số thửa: " + iDem2.ToString() + "</Data></Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18.75' ss:StyleID='s72'>");
            // These two signature title rows and the date row use the same column split, columns 1
            // to 9 and 10 to 16. The date and role rows after this one split further into 1–5,
            // 6–9, 10–15 and 16.
            sw.WriteLine("   <Cell ss:MergeAcross='8' ss:StyleID='s93'><Data ss:Type='String'>UBND XÃ " + tenxa.ToUpper() + "</Data></Cell>");
            sw.WriteLine("   <Cell ss:MergeAcross='6' ss:StyleID='s93'/>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18.75' ss:StyleID='s72'>");
            // The year comes from the system clock at the moment the file is written. Day and
            // month are left blank. The fourth date cell, in column 16, has no year at all.
            sw.WriteLine("   <Cell ss:MergeAcross='4' ss:StyleID='s128'><Data ss:Type='String'>Ngày    tháng    năm " + System.DateTime.Now.Year + "</Data></Cell>");
            sw.WriteLine("   <Cell ss:MergeAcross='3' ss:StyleID='s128'><Data ss:Type='String'>Ngày    tháng     năm " + System.DateTime.Now.Year + "</Data></Cell>");
            sw.WriteLine("   <Cell ss:MergeAcross='5' ss:StyleID='s128'/>");
            sw.WriteLine("   <Cell ss:StyleID='s128'><Data ss:Type='String'>Ngày      tháng      năm  </Data></Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18.75' ss:StyleID='s72'>");
            sw.WriteLine("   <Cell ss:MergeAcross='4' ss:StyleID='s93'><Data ss:Type='String'>Cán bộ địa chính</Data></Cell>");
            sw.WriteLine("   <Cell ss:MergeAcross='3' ss:StyleID='s93'><Data ss:Type='String'>Chủ tịch</Data></Cell>");
            sw.WriteLine("   <Cell ss:MergeAcross='5' ss:StyleID='s93'/>");
            sw.WriteLine("   <Cell ss:StyleID='s93'><Data ss:Type='String'> Giám đốc</Data></Cell>");
            sw.WriteLine("   </Row>");
            // The final row only holds styled empty cells. It is the last row of the table, and
            // the row count stays far below ExpandedRowCount.
            sw.WriteLine("   <Row ss:AutoFitHeight='0'>");
            sw.WriteLine("   <Cell ss:StyleID='s92'/>");
            sw.WriteLine("   <Cell ss:StyleID='s92'/>");
            sw.WriteLine("   <Cell ss:StyleID='s92'/>");
            sw.WriteLine("   <Cell ss:StyleID='s92'/>");
            sw.WriteLine("   <Cell ss:StyleID='s92'/>");
            sw.WriteLine("   <Cell ss:StyleID='s92'/>");
            sw.WriteLine("   <Cell ss:StyleID='s92'/>");
            sw.WriteLine("   <Cell ss:StyleID='s94'/>");
            sw.WriteLine("   <Cell ss:StyleID='s95'/>");
            sw.WriteLine("   <Cell ss:StyleID='s88'/>");
            sw.WriteLine("   <Cell ss:StyleID='s89'/>");
            sw.WriteLine("   <Cell ss:StyleID='s89'/>");
            sw.WriteLine("   <Cell ss:StyleID='s90'/>");
            sw.WriteLine("   <Cell ss:StyleID='s89'/>");
            sw.WriteLine("   <Cell ss:StyleID='s96'/>");
            sw.WriteLine("   <Cell ss:StyleID='s92'/>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("</Table> ");
            // The page is set to landscape. The header, footer and page margins are given in
            // inches.
            sw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine("   <PageSetup>");
            sw.WriteLine("    <Layout x:Orientation='Landscape'/>");
            sw.WriteLine("    <Header x:Margin='0.3'/>");
            sw.WriteLine("    <Footer x:Margin='0.27'/>");
            sw.WriteLine("    <PageMargins x:Bottom='0.15' x:Left='0.21' x:Right='0.19' x:Top='0.32'/>");
            sw.WriteLine("   </PageSetup>");
            sw.WriteLine("   <Unsynced/>");
            sw.WriteLine("   <Print>");
            sw.WriteLine("    <ValidPrinterInfo/>");
            sw.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
            sw.WriteLine("    <VerticalResolution>600</VerticalResolution>");
            sw.WriteLine("   </Print>");
            sw.WriteLine("   <Selected/>");
            // DoNotDisplayZeros hides zero values on the sheet. As a result, the formula in column
            // 15 shows blank when the old and new areas are equal, and an old area of 0 in column
            // 6 also shows blank.
            sw.WriteLine("   <DoNotDisplayZeros/>");
            // The pane settings only decide which cell is selected when Excel first opens the
            // sheet. They have no effect on the content or on printing.
            sw.WriteLine("   <Panes>");
            sw.WriteLine("    <Pane>");
            sw.WriteLine("     <Number>3</Number>");
            sw.WriteLine("     <ActiveRow>55</ActiveRow>");
            sw.WriteLine("     <ActiveCol>13</ActiveCol>");
            sw.WriteLine("    </Pane>");
            sw.WriteLine("   </Panes>");
            sw.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            sw.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            sw.WriteLine("  </WorksheetOptions>");
            sw.WriteLine(" </Worksheet>");
            // A second worksheet, Sheet1, is added with no table, only its options, so the
            // workbook opens with two tabs.
            sw.WriteLine(" <Worksheet ss:Name='Sheet1'>");
            sw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            sw.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            sw.WriteLine("  </WorksheetOptions>");
            sw.WriteLine(" </Worksheet>");
            sw.WriteLine("</Workbook>");
            #endregion
            // Close flushes the buffered text and releases the file. Until this line runs the file
            // on disk is incomplete, and another program opening it would find cut-off XML.
            sw.Close();
            // The progress bar is reset only after the file is closed, so a 0 there means the
            // write has finished.
            myProgressBar.Value = 0;

            // The message is shown only after the file is complete. GlobalDefining.messCaption
            // supplies the dialog title.
            System.Windows.Forms.MessageBox.Show("Da tao xong Danh sach Cac ho so Đk cap đoi giay chung nhan, vui long xem file excel !", GlobalDefining.messCaption);
        }
    }
}
