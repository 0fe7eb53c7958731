/*
 * Writes a land-use-right list as a SpreadsheetML XML workbook, saved with an .xls extension in a
 * subfolder named by the commune code under the application's startup folder. Everything happens
 * in one method, in a fixed order. It picks the file name from its flag and writes the workbook
 * header and style table. It then writes the title and a two-row column header, runs one
 * parameterised query and writes one 12-cell row per record, and finishes with the closing rows,
 * signature block and page setup. It shares state with the rest of the form through members it
 * reads or overwrites: strSql, dt, ketNoi.oDataSet, strXa, strNoiKy, UBND, chkXapxep and
 * progressBar1. The XML is written line by line in document order, so each element opened here
 * must also be closed here for Excel to load the file.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Security;
using System.Windows.Forms;

namespace LIS
{
    public partial class frmDanhSachDeNghiCapDoiBienDong : Form
    {
        /// <summary>
        /// Builds one of two lists from the same template. When bSelect is true, the rows are
        /// owners whose Ma_DTSD is '1' and the file ends in DSDeNghiCapDoiBienDong.xls. When false,
        /// they are owners whose Ma_DTSD is anything else, saved to a file ending in
        /// DSTCCapDoiBienDong.xls. Both files sit in the same folder, so running both choices
        /// leaves two separate files. An earlier file with the same name is overwritten. Nothing is
        /// returned: the outputs are the file, the shared members it sets and the closing message
        /// box.
        /// </summary>
        private void CreatWorkBookToExcel(bool bSelect)
        {
            // Running serial number for the STT column. It is set to 1 just before the data rows
            // and raised once per written row, so after the loop it equals the record count plus
            // one.
            int i;
            // The file name is the commune code followed by a fixed base name; for example, a code
            // of 001 gives 001DSDeNghiCapDoiBienDong.xls.
            String strRptFileName = LIS.Components.GlobalDefining.strMaXa + "DSDeNghiCapDoiBienDong" + ".xls";
            if (!bSelect)
                strRptFileName = LIS.Components.GlobalDefining.strMaXa + "DSTCCapDoiBienDong" + ".xls";
            // The target folder is the startup folder plus a subfolder named by the same commune
            // code. It ends in a backslash so the file name can be appended directly. The
            // subfolder must already exist: the StreamWriter below does not create folders and
            // throws if the folder is missing.
            string strMyDocuments = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\";
            string strCheckFile = strMyDocuments + strRptFileName;
            // Opening by path creates the file or truncates an existing one, and writes UTF-8 by
            // default. The XML declaration names no encoding, which XML readers take to mean
            // UTF-8, so the Vietnamese text in headings and data is read back correctly.
            StreamWriter sw = new StreamWriter(strCheckFile);
            sw.WriteLine("<?xml version='1.0'?>");
            // This processing instruction tells Windows and Office to open the file as an Excel
            // workbook even though its content is XML.
            sw.WriteLine("<?mso-application progid='Excel.Sheet'?>");
            // The default namespace and the ss prefix are bound to the same spreadsheet URI, so
            // unprefixed elements and ss: attributes both belong to the schema Excel reads. The x
            // prefix is used later on attributes such as x:Family and x:FullColumns.
            sw.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine(@" xmlns:o='urn:schemas-microsoft-com:office:office'");
            sw.WriteLine(@" xmlns:x='urn:schemas-microsoft-com:office:excel'");
            sw.WriteLine(@" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine(@" xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // Fixed metadata written into every export; none of it depends on the data.
            sw.WriteLine(@" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            sw.WriteLine(@"  <Author>DemoUser</Author>");
            sw.WriteLine(@"  <LastAuthor>DemoUser</LastAuthor>");
            sw.WriteLine(@"  <LastPrinted>2013-05-29T01:35:57Z</LastPrinted>");
            sw.WriteLine(@"  <Created>2013-05-27T01:41:48Z</Created>");
            sw.WriteLine(@"  <LastSaved>2013-06-12T03:03:26Z</LastSaved>");
            sw.WriteLine(@"  <Company>home</Company>");
            sw.WriteLine(@"  <Version>14.00</Version>");
            sw.WriteLine(@" </DocumentProperties>");
            sw.WriteLine(@" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            sw.WriteLine(@"  <AllowPNG/>");
            sw.WriteLine(@" </OfficeDocumentSettings>");
            // Window size and position used when Excel first opens the workbook. Structure and
            // window protection are off, so users can edit and rearrange the sheets.
            sw.WriteLine(@" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine(@" <WindowHeight>8850</WindowHeight>");
            sw.WriteLine(@" <WindowWidth>15195</WindowWidth>");
            sw.WriteLine(@" <WindowTopX>0</WindowTopX>");
            sw.WriteLine(@" <WindowTopY>90</WindowTopY>");
            sw.WriteLine(@"  <ProtectStructure>False</ProtectStructure>");
            sw.WriteLine(@"  <ProtectWindows>False</ProtectWindows>");
            sw.WriteLine(@" </ExcelWorkbook>");
            // Every ss:StyleID used later by a Column, Row or Cell must match an ss:ID declared in
            // this block. Renaming or deleting a style here without updating the cells that use it
            // leaves those cells referring to a style that does not exist.
            sw.WriteLine(" <Styles>");
            // Default is the base style, and each other style overrides only the parts it lists.
            // Cells without a StyleID therefore get Arial with bottom alignment.
            sw.WriteLine(@" <Style ss:ID='Default' ss:Name='Normal'>");
            sw.WriteLine(@" <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine(@" <Borders/>");
            sw.WriteLine(@" <Font ss:FontName='Arial'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" <NumberFormat/>");
            sw.WriteLine(@" <Protection/>");
            sw.WriteLine(@" </Style>");
            // This style and the next, m64876584, are identical bordered, bold, centred header
            // styles. They are used by the place-name and full-name header cells.
            sw.WriteLine(@" <Style ss:ID='m64876564'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='m64876584'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            // s62 is set on the header and data rows as a row-level style; any cell that carries
            // its own StyleID overrides it.
            sw.WriteLine(@" <Style ss:ID='s62'>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            // s63 has no top border and s69 has no bottom border. The two stacked cells in column
            // 12 of the header (s69 above s63) therefore read as one box holding two lines of
            // heading.
            sw.WriteLine(@" <Style ss:ID='s63'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            // s64 is the main header cell style; s65 is the same style with wrapping, used for the
            // area-difference heading in its narrow column.
            sw.WriteLine(@" <Style ss:ID='s64'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s65'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            // s66 pads the empty cells of the first row, s67 right-aligns the bold form label in
            // column 12, and s68 is the default style that the Column element gives column 12.
            sw.WriteLine(@" <Style ss:ID='s66'>");
            sw.WriteLine(@" <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s67'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            sw.WriteLine(@" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s68'>");
            sw.WriteLine(@" <Font ss:FontName='Arial' ss:Color='#000000'/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s69'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            // s74 to s79 and s80 to s85 are used only by the two empty closing rows below the
            // data. They draw side and bottom borders so the table grid is closed. s77 and s83
            // carry a one-decimal thousands format, but the cells that use them are written empty.
            sw.WriteLine(@" <Style ss:ID='s74'>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s75'>");
            sw.WriteLine(@" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' ss:Size='11' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s76'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' ss:Size='11' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s77'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' ss:Size='11' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" <NumberFormat ss:Format='#,##0.0'/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s78'>");
            sw.WriteLine(@" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' ss:Size='9' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s79'>");
            sw.WriteLine(@" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s80'>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s81'>");
            sw.WriteLine(@" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' ss:Size='11' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s82'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' ss:Size='11' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s83'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' ss:Size='11' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" <NumberFormat ss:Format='#,##0.0'/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s84'>");
            sw.WriteLine(@" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' ss:Size='9' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s85'>");
            sw.WriteLine(@" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            // These are the plain, non-bold body styles. s87 is centred and used for most data
            // cells, and s89 adds wrapping and is used for the formula cell in column 8.
            sw.WriteLine(@" <Style ss:ID='s86'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s87'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s88'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s89'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s90'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s91'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            // s104 to s108 are borderless text styles for the heading and signature area. s107 (16
            // pt bold) is for the title and s108 (14 pt bold) for the blank line and the commune
            // line. s104 (left-aligned, wrapped) is for the page-count sentence, s105 (italic) for
            // place and date, and s106 (bold) for the signing line.
            sw.WriteLine(@" <Style ss:ID='s104'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(@" <Borders/>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s105'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Color='#000000'" +
    @"    ss:Italic='1'/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s106'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Color='#000000'" +
    @"    ss:Bold='1'/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s107'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='16' ss:Color='#000000'" +
    @"    ss:Bold='1'/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(@" <Style ss:ID='s108'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Color='#000000'" +
    @"    ss:Bold='1'/>");
            sw.WriteLine(@" </Style>");
            // s109 is the left-aligned body style used for the place-name, full-name and reason
            // columns, which hold longer text than the centred code columns.
            sw.WriteLine(@" <Style ss:ID='s109'>");
            sw.WriteLine(@" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/>");
            sw.WriteLine(@" <Borders>");
            sw.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(@" </Borders>");
            sw.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Color='#000000'/>");
            sw.WriteLine(@" <Interior/>");
            sw.WriteLine(@" </Style>");
            sw.WriteLine(" </Styles>");
            // Main worksheet; its name appears on the sheet tab and must be unique within the
            // workbook.
            sw.WriteLine(@" <Worksheet ss:Name='01DCCT'>");
            // ExpandedColumnCount must cover the widest row (12 cells here) and ExpandedRowCount
            // must cover every row written. Excel treats a table with more rows or columns than
            // these counts as invalid. There are 13 fixed rows (7 above the data, 6 below), so up
            // to 99986 records fit within 99999.
            sw.WriteLine(@"  <Table ss:ExpandedColumnCount='12' ss:ExpandedRowCount='99999' x:FullColumns='1'");
            sw.WriteLine(@"   x:FullRows='1'>");
            // Column widths are in points for columns 1 to 12, and AutoFitWidth='0' keeps them
            // fixed. ss:Span repeats a width over the following columns and ss:Index jumps to a
            // column. So the fourth element covers columns 4 and 5, the next 6 to 8, then 9 to 11,
            // and column 12 is the widest.
            sw.WriteLine(@" <Column ss:AutoFitWidth='0' ss:Width='35.25'/> ");
            sw.WriteLine(@" <Column ss:AutoFitWidth='0' ss:Width='66.75'/> ");
            sw.WriteLine(@" <Column ss:AutoFitWidth='0' ss:Width='107.25'/> ");
            sw.WriteLine(@" <Column ss:AutoFitWidth='0' ss:Width='40.5' ss:Span='1'/> ");
            sw.WriteLine(@" <Column ss:Index='6' ss:AutoFitWidth='0' ss:Width='51' ss:Span='2'/> ");
            sw.WriteLine(@" <Column ss:Index='9' ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='2'/> ");
            sw.WriteLine(@" <Column ss:Index='12' ss:StyleID='s68' ss:AutoFitWidth='0' ss:Width='150.75'/> ");
            // Row 1: the first cell starts at column 3, and nine empty s66 cells fill columns 3 to
            // 11. This places the form label in column 12, at the right edge.
            sw.WriteLine(@" <Row ss:AutoFitHeight='0' ss:Height='21.9375'> ");
            sw.WriteLine(@" <Cell ss:Index='3' ss:StyleID='s66'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s66'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s66'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s66'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s66'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s66'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s66'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s66'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s66'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s67'><Data ss:Type='String'>Mẫu 01/ĐCCT</Data></Cell> ");
            sw.WriteLine(@" </Row> ");
            sw.WriteLine(@" <Row ss:AutoFitHeight='0' ss:Height='21.9375'> ");
            // The title spans columns 2 to 12, because MergeAcross counts the extra columns: Index
            // 2 plus 10 ends at 12.
            sw.WriteLine(@" <Cell ss:Index='2' ss:MergeAcross='10' ss:StyleID='s107'><Data ss:Type='String'>" +
    @"DANH SÁCH ĐỀ NGHỊ CẤP ĐỔI, CẤP" +
    @" LẠI, CẤP BIẾN ĐỘNG QUYỀN SỬ DỤNG ĐẤT</Data></Cell> ");
            sw.WriteLine(@" </Row> ");
            sw.WriteLine(@" <Row ss:AutoFitHeight='0' ss:Height='21.9375'> ");
            // A blank merged line under the title; it holds empty text, so only its height and
            // style show.
            sw.WriteLine(@" <Cell ss:Index='2' ss:MergeAcross='10' ss:StyleID='s108'><Data ss:Type='String'></Data></Cell> ");
            sw.WriteLine(@" </Row> ");

            sw.WriteLine(@" <Row ss:AutoFitHeight='0' ss:Height='21.9375'> ");
            // strXa is placed into the cell text exactly as the form holds it, merged over columns
            // 3 to 12 (Index 3 plus 9).
            sw.WriteLine(@" <Cell ss:Index='3' ss:MergeAcross='9' ss:StyleID='s108'><Data ss:Type='String'>" + strXa + "</Data></Cell> ");
            sw.WriteLine(@" </Row> ");

            // A thin spacer row with no cells, separating the heading block from the table.
            sw.WriteLine(@" <Row ss:AutoFitHeight='0' ss:Height='8.0625'/> ");
            // First of two header rows. Cells with MergeDown='1' occupy this row and the next, so
            // the second row must skip those columns. The area heading spans columns 6 to 8 and
            // the land-use heading spans columns 9 and 10, above their sub-headings.
            sw.WriteLine(@" <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s62'> ");
            sw.WriteLine(@" <Cell ss:MergeDown='1' ss:StyleID='s64'><Data ss:Type='String'>STT</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:MergeDown='1' ss:StyleID='m64876564'><Data ss:Type='String'>Địa danh đất</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:MergeDown='1' ss:StyleID='m64876584'><Data ss:Type='String'>Họ và tên</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:MergeDown='1' ss:StyleID='s64'><Data ss:Type='String'>Tờ BĐ</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:MergeDown='1' ss:StyleID='s64'><Data ss:Type='String'>Số thửa</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:MergeAcross='2' ss:StyleID='s64'><Data ss:Type='String'>Diện tích</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:MergeAcross='1' ss:StyleID='s64'><Data ss:Type='String'>MĐSD</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:MergeDown='1' ss:StyleID='s64'><Data ss:Type='String'>Nguồn gốc</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:StyleID='s69'><Data ss:Type='String'>Lý do thay đổi</Data></Cell> ");
            sw.WriteLine(@" </Row> ");
            // Second header row. Index 6 jumps past the five merged-down cells, then columns 6 to
            // 10 get the new, old and difference area sub-headings and the new and old land-use
            // sub-headings. Index 12 skips column 11, because the origin heading above merges down
            // into it.
            sw.WriteLine(@" <Row ss:AutoFitHeight='0' ss:Height='24' ss:StyleID='s62'> ");
            sw.WriteLine(@" <Cell ss:Index='6' ss:StyleID='s64'><Data ss:Type='String'>(mới)</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:StyleID='s64'><Data ss:Type='String'>(cũ)</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:StyleID='s65'><Data ss:Type='String'>Số chênh DT</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:StyleID='s64'><Data ss:Type='String'>(mới)</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:StyleID='s64'><Data ss:Type='String'>(cũ)</Data></Cell> ");
            sw.WriteLine(@" <Cell ss:Index='12' ss:StyleID='s63'><Data ss:Type='String'>(quy trình thay đổi)</Data></Cell> ");
            sw.WriteLine(@" </Row> ");

            // Access-style SQL, where the & operator joins surname and given name with two spaces.
            // It joins owners to parcels on both owner id and commune code. Abs(DN)=1 matches DN
            // values of 1 or -1, and LoaiDon must be non-zero. The text is kept in the shared
            // strSql member, replacing any earlier query.
            strSql = "SELECT a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, b.SH_BD, ";
            strSql += " Ma_MDSD, MDSDCu, b.Dien_Tich, b.DienTichTho, QuaTrinhThayDoi,LyDo,  b.Ma_Thua, b.NguonGoc, b.NguonGocTat, a.Ma_Xa ";
            strSql += " , ToCu, ThuaCu, DienTichCu FROM CHUSD AS a, ThuaDat AS b ";
            strSql += " WHERE a.Ma_CSD=b.Ma_CSD AND  Abs(DN)=1 and LoaiDon <> 0 ";
            // The single ? placeholder is positional and is filled with the commune code passed
            // next to the query. Adding another ? before it would shift that binding.
            strSql += " and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? ";

            // This flag picks the same subset as the file name chosen at the top. A row whose
            // Ma_DTSD is NULL matches neither comparison in SQL, so it appears in neither list.
            if (bSelect)
            {
                strSql += " and a.Ma_DTSD = '1' ";
            }
            else
            {
                strSql += " and a.Ma_DTSD <> '1' ";
            }
            // When the box is unchecked, rows sort by the codetendc and codeten columns, then
            // owner id and surname, then sheet and parcel. When it is checked, they sort by sheet
            // and parcel only. The STT numbers follow whichever order is chosen.
            if (!chkXapxep.Checked)
            {
                strSql += " ORDER BY  codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, a.Ma_CSD , Ho_CSD,  SH_BD, Ma_Thua ";
            }
            else
            {
                strSql += " ORDER BY  SH_BD, Ma_Thua ";
            }
            // The commune code goes in as the ? parameter. The result is read afterwards from
            // ketNoi.oDataSet.
            ketNoi.oDataSet = new DataSet();
            ketNoi.oDataSet.Tables.Add(A.XmlExcel.Bang(strSql, LIS.Components.GlobalDefining.strMaXa));
            i = 1;

            // If there is no table, or a table with no rows, the loop writes nothing. The file
            // still gets its header, closing rows and signature block, giving an empty list.
            if (ketNoi.oDataSet.Tables.Count > 0)
            {
                // dt is a shared member; after this method it still refers to the exported table.
                dt = ketNoi.oDataSet.Tables[0];
                foreach (DataRow row in dt.Rows)
                {

                    // Each record becomes one row of exactly 12 cells, in the header's column
                    // order and without ss:Index, so each cell lands in the next column. Adding or
                    // removing a cell shifts every later column and breaks the formula's relative
                    // offsets.
                    sw.WriteLine(@"  <Row ss:AutoFitHeight='0' ss:Height='24' ss:StyleID='s62'> ");
                    // STT is written as a Number; with 3 records the column reads 1, 2, 3 in query
                    // order.
                    sw.WriteLine(@"  <Cell ss:StyleID='s87'><Data ss:Type='Number'>" + i + @"</Data></Cell> ");

                    // SecurityElement.Escape turns <, >, &, the double quote and the apostrophe
                    // into XML entities, so free text such as a name containing & cannot break the
                    // XML. These two text cells put a space in front of the value.
                    sw.WriteLine(@"  <Cell ss:StyleID='s109'><Data ss:Type='String'> " + SecurityElement.Escape(row["Dia_danh"].ToString()) + @"</Data></Cell> ");
                    sw.WriteLine(@"  <Cell ss:StyleID='s109'><Data ss:Type='String'> " + SecurityElement.Escape(row["HoTen"].ToString()) + @"</Data></Cell> ");
                    // Sheet and parcel numbers are String cells, so Excel keeps them as text; a
                    // value of 05 stays 05 instead of becoming 5.
                    sw.WriteLine(@"  <Cell ss:StyleID='s87'><Data ss:Type='String'>" + SecurityElement.Escape(row["SH_BD"].ToString()) + @"</Data></Cell> ");
                    sw.WriteLine(@"  <Cell ss:StyleID='s87'><Data ss:Type='String'>" + SecurityElement.Escape(row["Ma_Thua"].ToString()) + @"</Data></Cell> ");
                    // Areas are written in invariant culture as Number cells; an empty area gives
                    // an empty cell. The formula in column 8 reads these two cells.
                    sw.WriteLine(row["Dien_Tich"] == DBNull.Value ? @"  <Cell ss:StyleID='s87'/> " : @"  <Cell ss:StyleID='s87'><Data ss:Type='Number'>" + Convert.ToString(row["Dien_Tich"], CultureInfo.InvariantCulture) + @"</Data></Cell> ");
                    // The old area follows the same rule as the new area above; the two fill
                    // columns 6 and 7, which the next cell subtracts. Invariant culture keeps a
                    // dot as the decimal mark, which the Number type needs: 152.3 stays 152.3 even
                    // when the current culture uses a comma.
                    sw.WriteLine(row["DienTichCu"] == DBNull.Value ? @"  <Cell ss:StyleID='s87'/> " : @"  <Cell ss:StyleID='s87'><Data ss:Type='Number'>" + Convert.ToString(row["DienTichCu"], CultureInfo.InvariantCulture) + @"</Data></Cell> ");
                    // This is an R1C1 formula: RC[-2] and RC[-1] are columns 6 and 7 of the same
                    // row, so the cell shows the new area minus the old. For example, 150 and
                    // 120.5 give 29.5. An empty cell counts as 0, so a missing old area makes the
                    // difference equal to the new area. The empty Data element is a placeholder
                    // that Excel fills when it calculates the formula.
                    sw.WriteLine(@"  <Cell ss:StyleID='s89' ss:Formula='=RC[-2]-RC[-1]'><Data ss:Type='Number'></Data></Cell> ");
                    // The new and old land-use codes fill columns 9 and 10 under the land-use
                    // heading, escaped like the other text.
                    sw.WriteLine(@"  <Cell ss:StyleID='s87'><Data ss:Type='String'>" + SecurityElement.Escape(row["Ma_MDSD"].ToString()) + @"</Data></Cell> ");
                    sw.WriteLine(@"  <Cell ss:StyleID='s87'><Data ss:Type='String'>" + SecurityElement.Escape(row["MDSDCu"].ToString()) + @"</Data></Cell> ");
                    // Column 11, under the origin heading, takes NguonGocTat.
                    sw.WriteLine(@"  <Cell ss:StyleID='s87'><Data ss:Type='String'>" + SecurityElement.Escape(row["NguonGocTat"].ToString()) + @"</Data></Cell> ");
                    // Column 12, under the reason heading, uses the left-aligned style because
                    // reasons can be long.
                    sw.WriteLine(@"  <Cell ss:StyleID='s109'><Data ss:Type='String'>" + SecurityElement.Escape(row["LyDo"].ToString()) + @"</Data></Cell> ");
                    sw.WriteLine(@"  </Row> ");
                    // The bar rises by one per row and drops to 0 once it has reached 100, so it
                    // cycles rather than tracking a percentage. Starting from 0, 250 rows go 1 to
                    // 100, then 0, then 1 to 100, then 0, and end on 48. Setting Value above the
                    // control's Maximum throws, so this relies on Maximum being at least 100.
                    if (progressBar1.Value < 100)
                        progressBar1.Value = progressBar1.Value + 1;
                    else
                        progressBar1.Value = 0;
                    i++;
                }
            }
            // A blank bordered row after the data, with 12 cells in the data styles (s89 in column
            // 8). The grid therefore runs one row past the last record, or shows one empty row
            // when there are no records.
            sw.WriteLine(@" <Row ss:AutoFitHeight='0' ss:Height='24' ss:StyleID='s62'> ");
            sw.WriteLine(@" <Cell ss:StyleID='s87'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s87'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s87'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s87'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s87'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s87'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s87'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s89'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s87'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s87'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s87'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s87'/> ");
            sw.WriteLine(@" </Row> ");
            // This row and the next are empty rows whose cell styles give side and bottom borders,
            // closing the table's grid; their cells hold no data.
            sw.WriteLine(@" <Row ss:AutoFitHeight='0' ss:Height='20.0625'> ");
            sw.WriteLine(@" <Cell ss:StyleID='s80'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s81'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s81'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s82'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s82'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s83'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s83'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s83'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s84'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s84'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s84'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s85'/> ");
            sw.WriteLine(@" </Row> ");
            sw.WriteLine(@" <Row ss:AutoFitHeight='0' ss:Height='20.0625'> ");
            sw.WriteLine(@" <Cell ss:StyleID='s74'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s75'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s75'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s76'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s76'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s77'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s77'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s77'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s78'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s78'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s78'/> ");
            sw.WriteLine(@" <Cell ss:StyleID='s79'/> ");
            sw.WriteLine(@" </Row> ");
            // Page-count sentence with dotted blanks to be filled in by hand, merged over columns
            // 7 to 12.
            sw.WriteLine(@" <Row ss:AutoFitHeight='0' ss:Height='35.75'>");
            sw.WriteLine(@" <Cell ss:Index='7' ss:MergeAcross='5' ss:StyleID='s104'><Data ss:Type='String'>" +
    @"Bản danh sách này có . . . . . . . trang, được đánh số từ trang . . . . . . đến" +
    @" trang . . . . . . . . .</Data></Cell> ");
            sw.WriteLine(@" </Row> ");
            sw.WriteLine(@" <Row ss:Height='15.75'>");
            // Place and date line: strNoiKy goes before the comma and the date is left as dotted
            // blanks. It is merged over columns 10 to 12, like the signing line below.
            sw.WriteLine(@" <Cell ss:Index='10' ss:MergeAcross='2' ss:StyleID='s105'><Data ss:Type='String'>" + strNoiKy + ", " +
    @"ngày . . . . . . . tháng . . . . . . . năm . . . . . . .</Data></Cell> ");
            sw.WriteLine(@" </Row> ");
            sw.WriteLine(@" <Row ss:Height='15.75'>");
            // The signing line is a fixed prefix followed by the UBND value, inserted as it is.
            sw.WriteLine(@" <Cell ss:Index='10' ss:MergeAcross='2' ss:StyleID='s106'><Data ss:Type='String'>TM. UBND " + UBND + "</Data></Cell> ");
            sw.WriteLine(@" </Row> ");
            // The table ends here; WorksheetOptions must follow the Table inside the Worksheet, so
            // any further rows have to be written before this line.
            sw.WriteLine(@" </Table> ");
            sw.WriteLine(@" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine(@"   <PageSetup>");
            // Landscape orientation with small margins gives the 12 columns more width on the
            // printed page.
            sw.WriteLine(@"   <Layout x:Orientation='Landscape'/>");
            sw.WriteLine(@"   <PageMargins x:Bottom='0' x:Left='0.25' x:Right='0' x:Top='0.25'/>");
            sw.WriteLine(@"  </PageSetup>");
            // Fixed printer settings stored with the sheet, including a print resolution of 300 by
            // 300.
            sw.WriteLine(@"  <Print>");
            sw.WriteLine(@"  <ValidPrinterInfo/>");
            sw.WriteLine(@"  <PaperSizeIndex>9</PaperSizeIndex>");
            sw.WriteLine(@"  <HorizontalResolution>300</HorizontalResolution>");
            sw.WriteLine(@"  <VerticalResolution>300</VerticalResolution>");
            sw.WriteLine(@" </Print>");
            // Selected makes this the active sheet when the workbook opens; the pane entry sets
            // the cell the cursor starts on.
            sw.WriteLine(@" <Selected/>");
            sw.WriteLine(@" <Panes>");
            sw.WriteLine(@"  <Pane>");
            sw.WriteLine(@"  <Number>3</Number>");
            sw.WriteLine(@"  <ActiveRow>28</ActiveRow>");
            sw.WriteLine(@" <ActiveCol>7</ActiveCol>");
            sw.WriteLine(@"  </Pane>");
            sw.WriteLine(@" </Panes>");
            sw.WriteLine(@" <ProtectObjects>False</ProtectObjects>");
            sw.WriteLine(@" <ProtectScenarios>False</ProtectScenarios>");
            sw.WriteLine(@" </WorksheetOptions>");
            sw.WriteLine(@" </Worksheet>");
            // Second worksheet with an empty 1 by 1 table and no Row elements.
            sw.WriteLine(@" <Worksheet ss:Name='Sheet3'>");
            sw.WriteLine(@"  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
            sw.WriteLine(@"   x:FullRows='1'>");
            sw.WriteLine(@"  </Table>");
            sw.WriteLine(@"  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine(@"   <ProtectObjects>False</ProtectObjects>");
            sw.WriteLine(@"   <ProtectScenarios>False</ProtectScenarios>");
            sw.WriteLine(@"  </WorksheetOptions>");
            sw.WriteLine(@" </Worksheet>");
            // Closes the root element; everything above must be balanced for the workbook to
            // parse.
            sw.WriteLine(@"</Workbook>");
            // Close flushes the buffered text to disk and releases the file. It must run before
            // the workbook is opened; until then the file may be incomplete or still held by this
            // writer.
            sw.Close();
            // The progress bar is reset only after the file is complete.
            progressBar1.Value = 0;
            // The message does not give the path: the workbook is at strCheckFile, that is, the
            // startup folder, then the commune subfolder, then the chosen file name.
            MessageBox.Show("Da tao xong ket qua cap giay chung nhan, vui long xem file excel !", LIS.Components.GlobalDefining.messCaption);
        }
    }
}
