/*
 * Exports the rows of one SQL query as an Excel XML (SpreadsheetML) workbook saved under an .xls
 * name below the startup folder, then shows a completion message. PrintXMLXetDuyetDoiBienDong
 * writes the workbook header and a fixed style table first. It then writes a sheet with seven
 * title rows, a two-row column header, one or more rows per owner, two bordered closing rows and
 * an empty second sheet. The flag argument picks both the file name and whether rows with Ma_DTSD
 * = '1' or all other rows are exported. Owner rows, continuation rows and spouse rows share the
 * locals s1 to s8, j and n, and the nested WriteSpouseRow reads spouse values saved from the
 * previous row, so it must run before the loop overwrites them.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using LIS.Components;

namespace LIS
{
    public partial class frmDanhSachDeNghiCapDoiBienDong : Form
    {
        /// <summary>
        /// Builds the whole workbook in one forward pass over a single query result and returns
        /// nothing; the result is the file on disk plus a message box. Passing true exports rows
        /// whose owner has Ma_DTSD = '1' under the first file name, and passing false exports every
        /// other row under the second name, so the two calls split the same data between two files.
        /// </summary>
        private void PrintXMLXetDuyetDoiBienDong(bool flag)
        {
            // n is the running number put in column 1 of each owner row. It starts at 1 and is
            // advanced on every data row, owner or continuation, so it does not count owners.
            int n = 1;
            // s1 to s7 and strDiaChiVC carry the spouse title and details of the row just written,
            // plus its Ma_CSD in s4, into the next iteration for the spouse-only row. s8 holds the
            // current row's spouse name for a continuation row.
            string s1, s2, s3, s4, s5, s6,s7,s8,strDiaChiVC;
           
            // j counts the rows already written for the current owner: 0 before the owner row, 1
            // right after it, 2 after the first continuation row, and so on. Its value decides
            // whether the next row carries spouse details, blanks, or first triggers a spouse-only
            // row.
            int i = 0, j=0;
            // Both names get the strMaXa value as a prefix, so with strMaXa "X01" the file is
            // X01DSDeNghiCapDoiBienDong3.xls when flag is true and X01DSTCCapDoiBienDong3.xls when
            // it is false. Each run for the same strMaXa and flag writes to the same name.
            string strtenfile = GlobalDefining.strMaXa + "DSDeNghiCapDoiBienDong3.xls";
            if (!flag)
                strtenfile = GlobalDefining.strMaXa + "DSTCCapDoiBienDong3.xls";

            // strMaXa is used twice, once as the sub-folder under the startup folder and once as
            // the file name prefix, giving <StartupPath>\X01\X01DSTCCapDoiBienDong3.xls for the
            // example above.
            string KqFile = Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\" + strtenfile;
            // The StreamWriter(string) constructor creates the file or overwrites an existing one
            // and writes UTF-8. It throws if the strMaXa folder is missing or the file is locked,
            // for example while still open in Excel, and then none of the export below runs.
            System.IO.StreamWriter f = new System.IO.StreamWriter(KqFile);

            // The declaration names no encoding, so XML readers assume UTF-8, which matches the
            // writer's default encoding. The Vietnamese literals and field values written below
            // rely on that match to come out intact.
            f.WriteLine("<?xml version='1.0'?>");
            // This processing instruction lets the file be recognised as an Excel workbook even
            // though its content is XML; together with the .xls name it makes the file open in
            // Excel directly.
            f.WriteLine("<?mso-application progid='Excel.Sheet'?>");
            // The default namespace and the ss prefix point to the same spreadsheet URI, so
            // unprefixed elements like Row and Cell and prefixed attributes like ss:StyleID belong
            // together. The o, x and html prefixes declared next are needed by DocumentProperties,
            // the x: attributes and the WorksheetOptions block.
            f.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            f.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            f.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
            f.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            f.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // The document properties are fixed text written the same way on every export. They do
            // not reflect the user running the export or the time of the run.
            f.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            f.WriteLine("  <Author>ReportAuthor</Author>");
            f.WriteLine("  <LastAuthor>ReportAuthor</LastAuthor>");
            f.WriteLine("  <LastPrinted>2013-05-29T01:35:57Z</LastPrinted>");
            f.WriteLine("  <Created>2013-05-27T01:41:48Z</Created>");
            f.WriteLine("  <LastSaved>2013-06-12T03:03:26Z</LastSaved>");
            f.WriteLine("  <Company>home</Company>");
            f.WriteLine("  <Version>14.00</Version>");
            f.WriteLine(" </DocumentProperties>");
            // AllowPNG only sets how Office may save embedded images. The sheet has no images, so
            // it does not change what is shown.
            f.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            f.WriteLine("  <AllowPNG/>");
            f.WriteLine(" </OfficeDocumentSettings>");
            // The window size, position and tab ratio only affect how Excel first opens the
            // workbook. Structure and window protection are switched off, so the user can edit,
            // move or add sheets freely.
            f.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            f.WriteLine(" <WindowHeight>7935</WindowHeight>");
            f.WriteLine(" <WindowWidth>15480</WindowWidth>");
            f.WriteLine(" <WindowTopX>0</WindowTopX>");
            f.WriteLine(" <WindowTopY>0</WindowTopY>");
            f.WriteLine(" <TabRatio>335</TabRatio>");
            f.WriteLine("  <ProtectStructure>False</ProtectStructure>");
            f.WriteLine("  <ProtectWindows>False</ProtectWindows>");
            f.WriteLine(" </ExcelWorkbook>");
            // Every cell and column below refers to one of these styles by its ss:ID. Renaming or
            // removing an ID here means changing each reference to it, since the IDs are only
            // labels.
            f.WriteLine(" <Styles> ");
            // The Default style applies to any cell that names no style, giving it 12-point Times
            // New Roman with bottom vertical alignment.
            f.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'> ");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
            f.WriteLine(" <Borders/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' ss:Size='12'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat/> ");
            f.WriteLine(" <Protection/> ");
            f.WriteLine(" </Style> ");
            // s56 and s58 are named styles. Later styles such as s83, s86 and s100 name them in
            // ss:Parent and inherit their settings, overriding only the properties they list.
            f.WriteLine(" <Style ss:ID='s56' ss:Name='Normal 2'> ");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
            f.WriteLine(" <Borders/> ");
            f.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat/> ");
            f.WriteLine(" <Protection/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s58' ss:Name='Normal_Sheet2'> ");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
            f.WriteLine(" <Borders/> ");
            f.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat/> ");
            f.WriteLine(" <Protection/> ");
            f.WriteLine(" </Style> ");
            // The m-prefixed styles serve the merged cells in the first header row. Each has
            // borders on all four sides, centred alignment and WrapText, which lets the &#10; line
            // breaks in the header text show as two lines.
            f.WriteLine(" <Style ss:ID='m186609936'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            // Format '@' is Excel's text format. It keeps typed entries as text, for example
            // stopping a later edit like 0123 from losing its leading zero.
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='m186609956'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='m186609976'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='m186610016'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='m186608896'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='m186608916'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='m186609056'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='m186609076'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            // s65 is bold, 14-point and centred, and it is used for the two heading lines at the
            // top and for the empty filler cells of the title rows.
            f.WriteLine(" <Style ss:ID='s65'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='14' ss:Color='#000000' ss:Bold='1'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s66'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            // s67 is the table's default style and also the style of several columns, so cells
            // that name no style of their own still get Times New Roman with centred vertical
            // alignment and a white fill.
            f.WriteLine(" <Style ss:ID='s67'> ");
            f.WriteLine(" <Alignment ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s68'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='14' ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s69'> ");
            f.WriteLine(" <Alignment ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='14' ss:Color='#000000' ss:Bold='1'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s70'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='14' ss:Color='#000000' ss:Bold='1'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s71'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='13' ss:Color='#000000' ss:Bold='1'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            // Format '0.0' shows a number with one decimal, so 12.345 appears as 12.3. It only
            // affects numeric cells, and the cells that use s72 here are empty.
            f.WriteLine(" <Style ss:ID='s72'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='14' ss:Color='#000000' ss:Bold='1'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" <NumberFormat ss:Format='0.0'/> ");
            f.WriteLine(" </Style> ");
            // s73 adds a single underline at 14 points and is used for the motto line in row 2.
            f.WriteLine(" <Style ss:ID='s73'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='14' ss:Color='#000000' ss:Underline='Single'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            // 'Short Date' makes a numeric date value display in the system's short date form.
            // Like the other formats, it has no effect on the empty cells that use s74.
            f.WriteLine(" <Style ss:ID='s74'> ");
            f.WriteLine(" <Alignment ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='14' ss:Color='#000000' ss:Underline='Single'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" <NumberFormat ss:Format='Short Date'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s75'> ");
            f.WriteLine(" <Alignment ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='14' ss:Color='#000000' ss:Underline='Single'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s76'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='14' ss:Color='#000000' ss:Bold='1'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" <NumberFormat ss:Format='Short Date'/> ");
            f.WriteLine(" </Style> ");
            // Format '00' pads a number to two digits, turning 7 into 07. s77 serves header cells
            // that hold String data, so the format does not change the header text.
            f.WriteLine(" <Style ss:ID='s77'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" <NumberFormat ss:Format='00'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s78'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s79'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" <NumberFormat ss:Format='0.0'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s80'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" <NumberFormat ss:Format='Short Date'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s81'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            // s82 is used in column 1 of every data, spouse and continuation row. It has left,
            // right and bottom borders but no top border, and the style of the row above supplies
            // the missing line.
            f.WriteLine(" <Style ss:ID='s82'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" </Style> ");
            // s83 takes its base settings from s58 and adds the 'Fixed' format, which shows two
            // decimals, so 3 would appear as 3.00 in a numeric cell.
            f.WriteLine(" <Style ss:ID='s83' ss:Parent='s58'> ");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='Fixed'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s84'> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s85'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s86' ss:Parent='s56'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s87'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='00'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s88'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s89' ss:Parent='s56'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='Fixed'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s90' ss:Parent='s58'> ");
            f.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='Fixed'/> ");
            f.WriteLine(" </Style> ");
            // Styles s90 to s104 add a top border to the three borders of s82. This is what gives
            // each data cell a full box, since the data rows use these styles.
            f.WriteLine(" <Style ss:ID='s91'> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            // s92 is text-formatted with a box border and is used for the land-use code and the
            // old sheet and parcel numbers, so codes are kept exactly as written.
            f.WriteLine(" <Style ss:ID='s92'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s93' ss:Parent='s56'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            // s94 has no number format, so Excel's General format applies. It is used for the
            // sheet, parcel and area columns, where Number data shows as plain numbers.
            f.WriteLine(" <Style ss:ID='s94'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s95' ss:Parent='s56'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='Fixed'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s96'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s98' ss:Parent='s56'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s99'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s100' ss:Parent='s58'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s101' ss:Parent='s56'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s102' ss:Parent='s56'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            // The C# literal "mmm\\-yy" produces mmm\-yy in the file, and Excel reads the
            // backslash as "show the next character literally". It would show a numeric date as
            // short month name, hyphen and two-digit year, but the s103 cells below carry String
            // data and are shown as written.
            f.WriteLine(" <Style ss:ID='s103'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='mmm\\-yy'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s104' ss:Parent='s56'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s107' ss:Parent='s56'> ");
            f.WriteLine(" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            // s116 closes the final column of the first closing row. It carries the same box
            // border as the other closing cells but with wrapping turned on.
            f.WriteLine(" <Style ss:ID='s116'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s132'> ");
            f.WriteLine(" <Alignment ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s133'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s134'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='00'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s136'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='0.0'/> ");
            f.WriteLine(" </Style> ");
            // Format '000000000' pads a number to nine digits, so 12345 would show as 000012345.
            // It is used only on an empty cell of the first closing row.
            f.WriteLine(" <Style ss:ID='s138'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='000000000'/> ");
            f.WriteLine(" </Style> ");
            // s765, s766 and s767 are column-level defaults referenced from the Column elements
            // below. They set left alignment, one-decimal and short-date formats for cells in
            // those columns that do not name a style of their own.
            f.WriteLine(" <Style ss:ID='s765'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s766'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" <NumberFormat ss:Format='0.0'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s767'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" <NumberFormat ss:Format='Short Date'/> ");
            f.WriteLine(" </Style> ");
            // s839 is the largest style, bold at 16 points, and it is used only for the merged
            // list title in row 4.
            f.WriteLine(" <Style ss:ID='s839'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Size='16' ss:Color='#000000' ss:Bold='1'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            // s842 and s845 have no right border because they sit on cells merged across several
            // columns. The right edge of a merged range comes from the neighbouring cell's style.
            f.WriteLine(" <Style ss:ID='s842'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s845'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='163' x:Family='Roman'    ss:Color='#000000'/> ");
            f.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
            f.WriteLine(" <NumberFormat ss:Format='00'/> ");
            f.WriteLine(" </Style> ");
            // Styles s854 to s860 are used by the second closing row. They use explicit weight-1
            // bottom borders to draw the bottom line of the table.
            f.WriteLine(" <Style ss:ID='s854'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s855'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s856'> ");
            f.WriteLine(" <Alignment ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s857'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='000000000'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s858'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='@'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s859'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" <NumberFormat ss:Format='00'/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" <Style ss:ID='s860'> ");
            f.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            f.WriteLine(" <Borders> ");
            f.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            f.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
            f.WriteLine(" </Borders> ");
            f.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
            f.WriteLine(" <Interior/> ");
            f.WriteLine(" </Style> ");
            f.WriteLine(" </Styles> ");
            // The first worksheet holds the whole report. Its table must end before
            // WorksheetOptions, because SpreadsheetML expects the elements in that order.
            f.WriteLine("<Worksheet ss:Name='DSCapDoiBienDong'> ");
            // The 26 declared columns match the 26 cells written in every row below. The row bound
            // leaves room for 99999 - 11 = 99988 owner, continuation and spouse rows after the 7
            // title, 2 header and 2 closing rows.
            f.WriteLine(" <Table ss:ExpandedColumnCount='26' ss:ExpandedRowCount='99999' x:FullColumns='1' ");
            // s67 becomes the style for any cell outside a styled column or row. Widths and
            // heights here and in the Column and Row elements are in points.
            f.WriteLine(" x:FullRows='1' ss:StyleID='s67' ss:DefaultColumnWidth='47.25' ");
            f.WriteLine("  ss:DefaultRowHeight='18'> ");
            // One Column element per column, in order from column 1. The ss:Index values further
            // down must agree with the spans before them, or later widths would land on the wrong
            // columns.
            f.WriteLine(" <Column ss:StyleID='s67' ss:AutoFitWidth='0' ss:Width='28.5'/> ");
            f.WriteLine(" <Column ss:StyleID='s67' ss:AutoFitWidth='0' ss:Width='48.75'/> ");
            f.WriteLine(" <Column ss:StyleID='s765' ss:AutoFitWidth='0' ss:Width='109.5'/> ");
            f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='30.75'/> ");
            f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='57'/> ");
            f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='63.75'/> ");
            f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='80.25'/> ");
            f.WriteLine(" <Column ss:StyleID='s67' ss:AutoFitWidth='0' ss:Width='128.25'/> ");
            f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='27'/> ");
            f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='24'/> ");
            f.WriteLine(" <Column ss:StyleID='s766' ss:AutoFitWidth='0' ss:Width='39.75'/> ");
            f.WriteLine(" <Column ss:StyleID='s766' ss:AutoFitWidth='0' ss:Width='39.75'/> ");
            f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='63'/> ");
            // ss:Span counts the extra columns, so Span='2' applies this width and style to
            // columns 14, 15 and 16. That is why the next element states Index 17.
            f.WriteLine(" <Column ss:StyleID='s767' ss:AutoFitWidth='0' ss:Width='66.75' ss:Span='2'/> ");
            f.WriteLine(" <Column ss:Index='17' ss:StyleID='s767' ss:AutoFitWidth='0' ss:Width='59.25'/> ");
            f.WriteLine(" <Column ss:StyleID='s67' ss:AutoFitWidth='0' ss:Width='30.75'/> ");
            f.WriteLine(" <Column ss:StyleID='s67' ss:AutoFitWidth='0' ss:Width='34.5'/> ");
            f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='48'/> ");
            f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='48'/> ");
            f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='43.5'/> ");
            f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='48.75'/> ");
            // Span='1' covers columns 24 and 25, leaving column 26, the parcel address column, to
            // the explicit Index 26 element.
            f.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='60' ss:Span='1'/> ");
            f.WriteLine(" <Column ss:Index='26' ss:StyleID='s67' ss:AutoFitWidth='0' ss:Width='102'/> ");
            // Row 1 puts the first heading in merged columns 1 to 3 and the national heading in
            // columns 6 to 26. MergeAcross='20' spans 21 columns, so 6 + 20 ends exactly at the
            // 26th column.
            f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.5'> ");
            f.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s65'><Data ss:Type='String'>ỦY BAN NHÂN DÂN</Data></Cell> ");
            // ss:Index='5' jumps past column 4, leaving it without a cell, so the gap between the
            // two merged blocks appears as empty space.
            f.WriteLine(" <Cell ss:Index='5' ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:MergeAcross='20' ss:StyleID='s65'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell> ");
            f.WriteLine(" </Row> ");
            f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'> ");
            // XaPhuong is upper-cased with ToUpper, which uses the current culture, and placed
            // under the first heading in the same merged columns 1 to 3.
            f.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s65'><Data ss:Type='String'>" + XaPhuong.ToUpper() + "</Data></Cell> ");
            f.WriteLine(" <Cell ss:Index='5' ss:StyleID='s68'/> ");
            f.WriteLine(" <Cell ss:MergeAcross='20' ss:StyleID='s73'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell> ");
            f.WriteLine(" </Row> ");
            // Row 3 writes 26 empty cells only to carry styles across the full width. Moving or
            // dropping a cell would shift the styles of every cell after it.
            f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s69'/> ");
            f.WriteLine(" <Cell ss:StyleID='s70'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s71'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s72'/> ");
            f.WriteLine(" <Cell ss:StyleID='s73'/> ");
            f.WriteLine(" <Cell ss:StyleID='s73'/> ");
            f.WriteLine(" <Cell ss:StyleID='s74'/> ");
            f.WriteLine(" <Cell ss:StyleID='s74'/> ");
            f.WriteLine(" <Cell ss:StyleID='s74'/> ");
            f.WriteLine(" <Cell ss:StyleID='s74'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s75'/> ");
            f.WriteLine(" </Row> ");
            f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.25'> ");
            // MergeAcross='25' joins all 26 columns, so the title is centred over the whole table
            // width.
            f.WriteLine(" <Cell ss:MergeAcross='25' ss:StyleID='s839'><Data ss:Type='String'>DANH SÁCH XÉT DUYỆT</Data></Cell> ");
            f.WriteLine(" </Row> ");
            f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='16.5'> ");
            // CapHuyen is appended to the fixed prefix "Tại " in a full-width merged cell, giving
            // the second title line.
            f.WriteLine(" <Cell ss:MergeAcross='25' ss:StyleID='s65'><Data ss:Type='String'>Tại " + CapHuyen + "</Data></Cell> ");
            f.WriteLine(" </Row> ");
            // Rows 6 and 7 are spacers with 26 styled empty cells each, separating the titles from
            // the column header.
            f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='12'> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s69'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s72'/> ");
            f.WriteLine(" <Cell ss:StyleID='s72'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s76'/> ");
            f.WriteLine(" <Cell ss:StyleID='s76'/> ");
            f.WriteLine(" <Cell ss:StyleID='s76'/> ");
            f.WriteLine(" <Cell ss:StyleID='s76'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" </Row> ");
            f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15'> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s69'/> ");
            f.WriteLine(" <Cell ss:StyleID='s70'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s72'/> ");
            f.WriteLine(" <Cell ss:StyleID='s72'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s76'/> ");
            f.WriteLine(" <Cell ss:StyleID='s76'/> ");
            f.WriteLine(" <Cell ss:StyleID='s76'/> ");
            f.WriteLine(" <Cell ss:StyleID='s76'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" <Cell ss:StyleID='s65'/> ");
            f.WriteLine(" </Row> ");

            // The column header spans two rows. Cells with MergeDown='1' fill both rows, which is
            // why the second header row starts at column 9 and leaves column 26 out.
            f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21'> ");
            f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m186608896'><Data ss:Type='String'>Số&#10;TT</Data></Cell> ");
            // MergeAcross='1' covers columns 2 and 3. Data rows put the title (for example Ông or
            // Bà) in column 2 and the full name in column 3 beneath this heading.
            f.WriteLine(" <Cell ss:MergeAcross='1' ss:MergeDown='1' ss:StyleID='m186608916'><Data      ss:Type='String'>Tên người&#10;sử dụng đất</Data></Cell> ");
            f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m186609056'><Data ss:Type='String'>Năm&#10;Sinh</Data></Cell> ");
            f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m186609076'><Data ss:Type='String'>Số CMND</Data></Cell> ");
            f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m186609936'><Data ss:Type='String'>Ngày cấp</Data></Cell> ");
            f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m186609956'><Data ss:Type='String'>Nơi cấp</Data></Cell> ");
            f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m186609976'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell> ");
            // MergeAcross='8' joins columns 9 to 17, the nine current-parcel columns named in the
            // second header row: sheet, parcel, area, residential area, land type, term, origin,
            // register number and issue number.
            f.WriteLine(" <Cell ss:MergeAcross='8' ss:StyleID='s845'><Data ss:Type='String'>Thông tin thửa đất</Data></Cell> ");
            // MergeAcross='7' joins columns 18 to 25, the eight columns of the previously issued
            // certificate, so the two groups together end at column 25.
            f.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s842'><Data ss:Type='String'>Giấy CNQSD đất đã cấp</Data></Cell> ");
            // Column 26, the parcel address, is merged down over both header rows, so the second
            // header row writes nothing for it.
            f.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m186610016'><Data ss:Type='String'>Địa chỉ&#10;thửa đất</Data></Cell> ");
            f.WriteLine(" </Row> ");
            // ss:Index='9' starts this row after the eight columns already filled by the
            // merged-down cells above. Its nine cells then cover columns 9 to 17.
            f.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='37.5'> ");
            f.WriteLine(" <Cell ss:Index='9' ss:StyleID='s77'><Data ss:Type='String'>Số tờ&#10;bản đồ</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Số&#10;thửa</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>Diện tích&#10;(m2)</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>Đất ở &#10;(m2)</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Loại đất</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s80'><Data ss:Type='String'>Thời hạn&#10;sử dụng</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s80'><Data ss:Type='String'>Nguồn góc sử dụng</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='String'>Số vào sổ cấp GCNQSDĐ</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='String'>Số phát hành GCNQSDĐ</Data></Cell> ");
            // These eight cells fill columns 18 to 25, the same order the data rows use for ToCu,
            // ThuaCu, DienTichCu, DienTichThoCu, MDSDCu, HanSuDungCu, SoVaoSoGCNCu and
            // SoPhatHanhCu.
            f.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>Số tờ&#10;bản đồ</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Số&#10;thửa</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Diện tích&#10;(m2)</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Đất ở &#10;(m2)</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Loại đất</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='String'>Thời hạn&#10;sử dụng</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='String'>Số vào sổ cấp GCNQSDĐ</Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='String'>Số phát hành GCNQSDĐ</Data></Cell> ");
            f.WriteLine(" </Row> ");

            sSQL1 = "Select Distinct Ho_CSD, Ten_CSD, a.Ma_CSD from ChuSD a, ThuaDat b ";
            sSQL1 += " Where a.Ma_CSD = b.Ma_CSD and LoaiDon <> 0 ";
            octhongtinchung.ConnectDB(sSQL1);
            if (octhongtinchung.oDataSet.Tables.Count > 0)
            {
                i = octhongtinchung.oDataSet.Tables[0].Rows.Count;
            }

            // The & operator joins Ho_CSD, two spaces and Ten_CSD into the HoTen column, so "X"
            // and "Y" give "X  Y". Columns taken from ThuaDat use the b alias, and the loop reads
            // every selected column by name.
            sSQL1 = "SELECT a.Ma_CSD, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, Gioi_Tinh, ChuHo,a.Ma_DTSD, SoNha, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, b.SH_BD, SoPhatHanhGCN,  SoGCN, ";
            sSQL1 += " Nam_Sinh, So_CMND, Ngay_Cap, Cap_Tai,NamSinhVC, CMNDVC, NgayCapVC, CapTaiVC, DiaChiVC,  ";
            // HO_TEN(V/C) contains parentheses and a slash, so it must stay in square brackets
            // here. The loop reads it under the same bracket-free name, "HO_TEN(V/C)".
            sSQL1 += " [HO_TEN(V/C)], Ma_MDSD, MDSDCu, b.Dien_Tich, b.DienTichTho, DienTichThoCu, QuaTrinhThayDoi,LyDo,  b.Ma_Thua, b.NguonGoc, b.NguonGocTat, a.Ma_Xa ";
            sSQL1 += " , ToCu, ThuaCu, DienTichCu,NgayCapCu,  SoVaoSoGCNCu,SoPhatHanhCu, HanSuDung, HanSuDungCu FROM CHUSD AS a, ThuaDat AS b ";
            // Abs(DN)=1 accepts rows whose DN is 1 or -1. Rows with LoaiDon equal to 0 are left
            // out, and owner and parcel must also share Ma_Xa.
            sSQL1 += " WHERE a.Ma_CSD=b.Ma_CSD AND  Abs(DN)=1 and LoaiDon <> 0 ";
            // The query carries one positional placeholder, compared against b.Ma_Xa.
            // GlobalDefining.strMaXa is the only other value passed along with the query text
            // below.
            sSQL1 += " and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? ";
            // The two branches are complementary, so calls with true and with false between them
            // cover every owner's Ma_DTSD value except nulls, which match neither comparison.
            if (flag)
            {
                sSQL1 += " and a.Ma_DTSD = '1' ";
            }
            else
            {
                sSQL1 += " and a.Ma_DTSD <> '1' ";
            }
            // The loop starts a new owner block whenever Ma_CSD differs from the previous row.
            // This ordering decides which rows of one owner end up adjacent; an owner whose rows
            // are split by another owner's rows gets a second owner row.
            sSQL1 += " ORDER BY  a.Dia_danhO, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, a.Ma_CSD , Ho_CSD,  SH_BD, Ma_Thua ";

            // A new DataSet replaces the one left by the earlier ConnectDB call, so Tables[0]
            // below is the table added here and nothing else.
            octhongtinchung.oDataSet = new DataSet();
            octhongtinchung.oDataSet.Tables.Add(A.XmlExcel.Bang(sSQL1, GlobalDefining.strMaXa));
            // These resets set up the first iteration. With s4 empty, the first row opens an owner
            // block unless its Ma_CSD is itself empty, and with j at 0 no spouse-only row is
            // written before the first owner.
            n = 1;
            j = 0;
            s4 = "";
            s5 = "";
            s6 = "";
            s7 = "";
            s8 = "";
            s2 = "";
            strDiaChiVC = "";
            s3 = "";
            s1 = "";
            if (octhongtinchung.oDataSet.Tables.Count > 0)
            {
                // The table is also kept in the form's dt member, so it stays reachable after the
                // export ends.
                dt = octhongtinchung.oDataSet.Tables[0];
                // Rows are handled in query order. Each row writes exactly one sheet row, and a
                // spouse-only row may come before it when the owner changes.
                foreach (DataRow row in dt.Rows)
                {
                    // s9 to s12 and DiaChiSD are rebuilt for every row. s9 is the owner's title,
                    // s10 the spouse title, s11 the name and s12 the spouse address.
                    string s9 = "";
                    
                    string s10 = "";
                    string s11 = "";
                    string s12 = "";
                    string DiaChiSD = "";
                    // Convert.ToBoolean on the text only accepts True or False, in any letter
                    // case. An empty string from a null field, or text like 0 or 1, throws
                    // FormatException and stops the export with the file left open.
                    if (!System.Convert.ToBoolean(row["Gioi_Tinh"].ToString()))
                    {
                        if (!System.Convert.ToBoolean(row["ChuHo"].ToString()))
                        {
                            s9 = "Bà";
                        }
                        else
                        {
                            s9 = "Hộ bà";
                        }
                        // A false Gioi_Tinh gives the owner a female title, Bà or Hộ bà when ChuHo
                        // is true, and the spouse title "Và ông". The other branch mirrors this
                        // with Ông and "Và bà".
                        s10 = "Và ông";
                    }
                    else
                    {
                        if (!System.Convert.ToBoolean(row["ChuHo"].ToString()))
                        {
                            s9 = "Ông ";
                        }
                        else
                        {
                            s9 = "Hộ ông";
                        }

                        s10 = "Và bà";
                    }
                    // HoTen is the joined family and given name from the query, written later into
                    // column 3 of the owner row.
                    s11 = row["HoTen"].ToString();
                    // When Dia_DanhO is not "Xâm canh" after trimming, the owner's address is
                    // built from Dia_DanhO and SoNha. Otherwise the Dia_Chi field is used
                    // unchanged.
                    if (row["Dia_DanhO"].ToString().Trim() != "Xâm canh" && row["Dia_DanhO"].ToString().Trim() != "Xâm canh" && row["Dia_DanhO"].ToString().Trim() != "Xâm canh")
                    {
                        DiaChiSD = row["Dia_DanhO"].ToString();
                        // A non-empty house number is put in front with a comma, so SoNha "12" and
                        // Dia_DanhO "Thôn A" give "12, Thôn A". Dia_DanhO itself is used
                        // untrimmed.
                        if (row["SoNha"].ToString() != "") DiaChiSD = row["SoNha"].ToString() + ", " + DiaChiSD;
                    }
                    else
                    {
                        DiaChiSD = row["Dia_Chi"].ToString();
                    }

                    // s12 takes the spouse address only for this row. An empty DiaChiVC leaves it
                    // empty either way.
                    if (row["DiaChiVC"].ToString() != "")
                    {
                        s12 = row["DiaChiVC"].ToString();

                    }
                    else
                    {
                        s12 = "";
                    }
                    // Without a spouse name, s8, the spouse title s10 and the spouse address s12
                    // are cleared. NamSinhVC, CMNDVC, NgayCapVC and CapTaiVC are still read from
                    // the row when a continuation row prints spouse details.
                    if (row["HO_TEN(V/C)"].ToString() != "")
                    {
                        s8 = row["HO_TEN(V/C)"].ToString();
                    }
                    else
                    {
                        s8 = "";
                        s10 = ""; s12 = "";
                    }

                    
                    double dt1 = 0, dtt = 0, dt2 = 0, dtt2 = 0;

                    double.TryParse(row["DienTichCu"].ToString(), out dt2);
                    double.TryParse(row["Dien_Tich"].ToString(), out dt1);
                   
                    bool bb1 = double.TryParse(row["DienTichTho"].ToString(), out dtt);
                    if (row["MDSDCu"].ToString().Trim() == "T" || row["MDSDCu"].ToString().Trim() == "ONT" || row["MDSDCu"].ToString().Trim() == "ODT")
                    {
                        dtt2 = dt2;
                        dt2 = 0;
                       
                    }
                    if (row["Ma_MDSD"].ToString().Trim() == "ONT" || row["Ma_MDSD"].ToString().Trim() == "ODT")
                    {
                        dtt = dt1;
                        dt1 = 0;
                    }
                    dt1 = dt1 - dtt;// diện tích trừ diện tích thổ
                    // Trace for owner A on three rows followed by owner B on one row with a
                    // spouse. Row 1 opens A (n 1, j becomes 1), row 2 prints A's spouse beside the
                    // parcel (j 2), row 3 leaves the person columns blank (j 3), and row 4 opens B
                    // as number 4 (j 1). The spouse-only row for B follows after the loop.
                    if (s4 != row["Ma_CSD"].ToString())
                    {
                        // j equal to 1 means the previous owner got only an owner row, so its
                        // spouse never appeared in a continuation row. At this point s1 to s7
                        // still hold that previous row's values, because the assignments at the
                        // end of the loop have not yet run for this row.
                        if (j == 1)
                        {
                            if (s6.Trim() != "")
                            {
                                WriteSpouseRow();
                            }
                        }
                        // The owner row writes 26 cells: eight person cells, nine current-parcel
                        // cells, eight previous-certificate cells and the parcel address. This
                        // matches the header columns and the declared column count.
                        f.WriteLine(" <Row ss:AutoFitHeight='0'>");
                        // n appears as a Number cell, so owner A on three rows and owner B after
                        // it are numbered 1 and 4, because n also advanced on A's two continuation
                        // rows.
                        f.WriteLine(" <Cell ss:StyleID='s82'><Data ss:Type='Number'>" + n + "</Data></Cell> ");
                        // s9 is one of the fixed title literals chosen above. It needs no escaping
                        // because it contains no XML special characters.
                        f.WriteLine(" <Cell ss:StyleID='s100'><Data ss:Type='String'>" + s9 + "</Data></Cell> ");
                        // SecurityElement.Escape replaces &, <, >, quotes and apostrophes with XML
                        // entities, so a name such as "A & B" does not break the file.
                        f.WriteLine(" <Cell ss:StyleID='s101'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(s11) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["Nam_Sinh"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["So_CMND"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["Ngay_Cap"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["Cap_Tai"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s101'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(DiaChiSD) + "</Data></Cell> ");
                        // SH_BD and Ma_thua go in as Number cells straight from the column text.
                        // The text must therefore be a plain number for Excel to accept the cell.
                        f.WriteLine(" <Cell ss:StyleID='s94'><Data ss:Type='Number'>" + row["SH_BD"].ToString() + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s94'><Data ss:Type='Number'>" + row["Ma_thua"].ToString() + "</Data></Cell> ");
                        // Columns 11 and 12 are produced by NumberCell from style s94 and the raw
                        // Dien_Tich and DienTichTho values rather than by inline Data elements.
                        f.WriteLine(NumberCell("s94", row["Dien_Tich"]));
                        f.WriteLine(NumberCell("s94", row["DienTichTho"]));
                        // Asterisks become spaces, the ends are trimmed, and inner spaces become
                        // plus signs. So "ONT*CLN" is written as "ONT+CLN", and "ONT*" as just
                        // "ONT".
                        f.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["Ma_MDSD"].ToString().Replace('*',' ').Trim().Replace(' ','+')) + "</Data></Cell> ");
                        // x:Ticked='1' marks the value as if typed with a leading apostrophe, so
                        // Excel keeps the term, origin and certificate numbers as text even when
                        // they look like numbers or dates.
                        f.WriteLine(" <Cell ss:StyleID='s103'><Data ss:Type='String' x:Ticked='1'>" + System.Security.SecurityElement.Escape(row["HanSuDung"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s103'><Data ss:Type='String' x:Ticked='1'>" + System.Security.SecurityElement.Escape(row["NguonGocTat"].ToString()) + "</Data></Cell> ");
                        // The register number shown is whatever SoVaoSoDuaLen returns for SoGCN
                        // and Ma_DTSD, escaped like the other text cells.
                        f.WriteLine(" <Cell ss:StyleID='s103'><Data ss:Type='String' x:Ticked='1'>" + System.Security.SecurityElement.Escape(SoVaoSoDuaLen(row["SoGCN"].ToString(), row["Ma_DTSD"].ToString())) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s103'><Data ss:Type='String' x:Ticked='1'>" + System.Security.SecurityElement.Escape(row["SoPhatHanhGCN"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["ToCu"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["ThuaCu"].ToString()) + "</Data></Cell> ");
                        // DienTichCu is written as a String cell from the raw column text, so it
                        // shows exactly as stored rather than being reformatted as a number.
                        f.WriteLine(" <Cell ss:StyleID='s94'><Data ss:Type='String'>" + row["DienTichCu"].ToString() + "</Data></Cell> ");
                        // A previous residential area of "0" or an empty value leaves the cell
                        // blank. Any other text, including "0.0", is written as it stands.
                        if (row["DienTichThoCu"].ToString() != "0" && row["DienTichThoCu"].ToString() != "")
                        {
                            f.WriteLine(" <Cell ss:StyleID='s94'><Data ss:Type='String'>" + row["DienTichThoCu"].ToString() + "</Data></Cell> ");
                        }
                        else
                        {
                            f.WriteLine(" <Cell ss:StyleID='s94'></Cell> ");
                        }
                        f.WriteLine(" <Cell ss:StyleID='s104'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["MDSDCu"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s103'><Data ss:Type='String' x:Ticked='1'>" + System.Security.SecurityElement.Escape(row["HanSuDungCu"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s104'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["SoVaoSoGCNCu"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s104'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["SoPhatHanhCu"].ToString()) + "</Data></Cell> ");
                        // Column 26 holds the parcel's place name b.Dia_danh, which is read here
                        // as Dia_Danh. Column-name lookup in a DataRow ignores letter case unless
                        // the table is set to be case-sensitive.
                        f.WriteLine(" <Cell ss:StyleID='s93'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["Dia_Danh"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" </Row> ");
                        // j goes back to 0 for the new owner and then rises to 1 at the end of the
                        // iteration, which marks that only the owner row exists so far.
                        j = 0;
                    }
                    else
                    {
                        // This row continues the same owner. The parcel and certificate columns
                        // are filled as in the owner row, and only the first eight cells differ.
                        f.WriteLine(" <Row ss:AutoFitHeight='0'>");
                        // The first continuation row, where j is 1, carries the spouse in the
                        // person columns. Because of this, owners with two or more rows never get
                        // a separate spouse-only row.
                        if (j == 1)
                        {
                            f.WriteLine(" <Cell ss:StyleID='s82'></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s100'><Data ss:Type='String'>" + s10 + "</Data></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s101'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(s8) + "</Data></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["NamSinhVC"].ToString()) + "</Data></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["CMNDVC"].ToString()) + "</Data></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["NgayCapVC"].ToString()) + "</Data></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["CapTaiVC"].ToString()) + "</Data></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s101'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(s12) + "</Data></Cell> ");

                        }
                        else
                        {
                            // From the third row of an owner on, the eight person cells are
                            // written empty but styled, keeping the borders and the 26-cell width.
                            f.WriteLine(" <Cell ss:StyleID='s82'></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s100'><Data ss:Type='String'></Data></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s101'><Data ss:Type='String'></Data></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'></Data></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'></Data></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'></Data></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'></Data></Cell> ");
                            f.WriteLine(" <Cell ss:StyleID='s93'><Data ss:Type='String'></Data></Cell> ");
                        }
                        // These 18 parcel and certificate cells repeat the owner-row logic
                        // exactly. A change to a column's content must be made in both branches.
                        f.WriteLine(" <Cell ss:StyleID='s94'><Data ss:Type='Number'>" + row["SH_BD"].ToString() + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s94'><Data ss:Type='Number'>" + row["Ma_thua"].ToString() + "</Data></Cell> ");
                        f.WriteLine(NumberCell("s94", row["Dien_Tich"]));
                        f.WriteLine(NumberCell("s94", row["DienTichTho"]));
                        f.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["Ma_MDSD"].ToString().Replace('*', ' ').Trim().Replace(' ', '+')) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s103'><Data ss:Type='String' x:Ticked='1'>" + System.Security.SecurityElement.Escape(row["HanSuDung"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s103'><Data ss:Type='String' x:Ticked='1'>" + System.Security.SecurityElement.Escape(row["NguonGocTat"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s103'><Data ss:Type='String' x:Ticked='1'>" + System.Security.SecurityElement.Escape(SoVaoSoDuaLen(row["SoGCN"].ToString(), row["Ma_DTSD"].ToString())) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s103'><Data ss:Type='String' x:Ticked='1'>" + System.Security.SecurityElement.Escape(row["SoPhatHanhGCN"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["ToCu"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["ThuaCu"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s94'><Data ss:Type='String'>" + row["DienTichCu"].ToString() + "</Data></Cell> ");
                        if (row["DienTichThoCu"].ToString() != "0" && row["DienTichThoCu"].ToString() != "")
                        {
                            f.WriteLine(" <Cell ss:StyleID='s94'><Data ss:Type='String'>" + row["DienTichThoCu"].ToString() + "</Data></Cell> ");
                        }
                        else
                        {
                            f.WriteLine(" <Cell ss:StyleID='s94'></Cell> ");
                        }
                        f.WriteLine(" <Cell ss:StyleID='s104'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["MDSDCu"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s103'><Data ss:Type='String' x:Ticked='1'>" + System.Security.SecurityElement.Escape(row["HanSuDungCu"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s104'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["SoVaoSoGCNCu"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s104'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["SoPhatHanhCu"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" <Cell ss:StyleID='s93'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(row["Dia_Danh"].ToString()) + "</Data></Cell> ");
                        f.WriteLine(" </Row> ");

                    }

                    // These are saved for the spouse-only row at 1036, which is written once the
                    // next owner begins (after the loop for the last one). The spouse title comes
                    // from the owner's sex: a woman's spouse is "Và ông".
                    s4 = row["Ma_CSD"].ToString();
                    s3 = row["CMNDVC"].ToString();
                    s7 = row["NgayCapVC"].ToString();
                    s2 = row["CapTaiVC"].ToString();
                    s5 = row["NamSinhVC"].ToString();
                    strDiaChiVC = row["DiaChiVC"].ToString();
                    s6 = row["HO_TEN(V/C)"].ToString();
                    if (!System.Convert.ToBoolean(row["Gioi_Tinh"].ToString()))
                    {
                        s1 = "Và ông";
                    }
                    else
                    {
                        s1 = "Và bà";
                    }
                    // oThongTin.Value rises by one per row and drops to 0 once it has reached 100,
                    // so it cycles rather than tracking progress. Starting from 0, it reads 0
                    // after 101 rows and 49 after 150.
                    if (oThongTin.Value < 100)
                    {
                        oThongTin.Value = oThongTin.Value + 1;
                    }
                    else
                    {
                        oThongTin.Value = 0;
                    }
                    // j now counts this row. For example, it becomes 1 after an owner row and 2
                    // after the first continuation row.
                    j = j + 1;
                    // n is raised here for every data row. This is why owner numbers step by the
                    // previous owner's row count instead of by one.
                    n = n + 1;
                    

                }
            }
            // The last owner with a single parcel row still needs the spouse row.
            if (j == 1 && s6.Trim() != "")
            {
                // No later row has overwritten s1 to s7, so they still describe the last data row.
                // For an empty result j stays 0 and no spouse row is written.
                WriteSpouseRow();
            }
            // After the decrement, n equals the number of data rows read from the query, not
            // counting spouse-only rows. For the earlier trace it is 4.
            n = n - 1;
            // The first closing row writes 26 empty boxed cells so the table keeps its border
            // width below the data.
            f.WriteLine(" <Row ss:AutoFitHeight='0'> ");
            f.WriteLine(" <Cell ss:StyleID='s82'><Data ss:Type='String'></Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s96'/> ");
            f.WriteLine(" <Cell ss:StyleID='s132'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s138'/> ");
            f.WriteLine(" <Cell ss:StyleID='s133'/> ");
            f.WriteLine(" <Cell ss:StyleID='s132'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s133'/> ");
            f.WriteLine(" <Cell ss:StyleID='s133'/> ");
            f.WriteLine(" <Cell ss:StyleID='s133'/> ");
            f.WriteLine(" <Cell ss:StyleID='s133'/> ");
            f.WriteLine(" <Cell ss:StyleID='s134'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s99'/> ");
            f.WriteLine(" <Cell ss:StyleID='s116'/> ");
            f.WriteLine(" </Row> ");
            // The second closing row uses the s854 to s860 styles, which draw the table's bottom
            // line across all 26 columns.
            f.WriteLine(" <Row ss:AutoFitHeight='0'> ");
            f.WriteLine(" <Cell ss:StyleID='s854'><Data ss:Type='String'></Data></Cell> ");
            f.WriteLine(" <Cell ss:StyleID='s855'/> ");
            f.WriteLine(" <Cell ss:StyleID='s856'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s857'/> ");
            f.WriteLine(" <Cell ss:StyleID='s858'/> ");
            f.WriteLine(" <Cell ss:StyleID='s856'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s858'/> ");
            f.WriteLine(" <Cell ss:StyleID='s858'/> ");
            f.WriteLine(" <Cell ss:StyleID='s858'/> ");
            f.WriteLine(" <Cell ss:StyleID='s858'/> ");
            f.WriteLine(" <Cell ss:StyleID='s859'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s854'/> ");
            f.WriteLine(" <Cell ss:StyleID='s860'/> ");
            f.WriteLine(" </Row> ");
            f.WriteLine("</Table>");


            // The page is set to landscape with margins given in inches. All 26 columns need the
            // width of a landscape page.
            f.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            f.WriteLine("   <PageSetup>");
            f.WriteLine("   <Layout x:Orientation='Landscape'/>");
            f.WriteLine("   <PageMargins x:Bottom='0.23' x:Left='0.24' x:Right='0.17' x:Top='0.2'/>");
            f.WriteLine("  </PageSetup>");
            f.WriteLine("  <Print>");
            f.WriteLine("  <ValidPrinterInfo/>");
            f.WriteLine("  <PaperSizeIndex>9</PaperSizeIndex>");
            // Printing is scaled to 75 percent, which together with landscape orientation fits
            // more of the 26 columns on each printed page.
            f.WriteLine("  <Scale>75</Scale>");
            f.WriteLine("  <HorizontalResolution>300</HorizontalResolution>");
            f.WriteLine("  <VerticalResolution>300</VerticalResolution>");
            f.WriteLine(" </Print>");
            f.WriteLine(" <Selected/>");
            // With DoNotDisplayZeros, numeric cells holding 0, such as a zero area, appear empty
            // on screen and on paper.
            f.WriteLine("  <DoNotDisplayZeros/>");
            f.WriteLine(" <Panes>");
            f.WriteLine("  <Pane>");
            f.WriteLine("  <Number>3</Number>");
            f.WriteLine("  <ActiveRow>28</ActiveRow>");
            f.WriteLine(" <ActiveCol>7</ActiveCol>");
            f.WriteLine("  </Pane>");
            f.WriteLine(" </Panes>");
            // Object and scenario protection are switched off, leaving the sheet fully editable.
            f.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            f.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            f.WriteLine(" </WorksheetOptions>");
            f.WriteLine(" </Worksheet>");
            // A second, empty worksheet follows with a declared table of one row and one column.
            // The export writes nothing into it.
            f.WriteLine(" <Worksheet ss:Name='Sheet3'>");
            f.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
            f.WriteLine("   x:FullRows='1'>");
            f.WriteLine("  </Table>");
            f.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            f.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            f.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            f.WriteLine("  </WorksheetOptions>");
            f.WriteLine(" </Worksheet>");
            // Closing Workbook completes the XML document. Any element written after it would make
            // the file unreadable as XML.
            f.WriteLine("</Workbook>");
            // Close flushes the buffered text and releases the file. Until it runs the file on
            // disk can be incomplete and stays locked against other writers.
            f.Close();
            //Khởi tạo lại thanh progressbar
            oThongTin.Value = 0;

            // The message appears only after the file is closed, so opening the workbook at that
            // point sees the complete content.
            MessageBox.Show("Da tao xong ket qua cap giay chung nhan, vui long xem file excel !", GlobalDefining.messCaption);


            // The spouse row under the owner's row: "Và ông" or "Và bà", the spouse's name and details.
            void WriteSpouseRow()
            {
                // The local function captures f, s1 to s7 and strDiaChiVC by reference and reads
                // them when called, not when declared. This is why the call inside the loop must
                // come before those locals are reassigned for the current row.
                f.WriteLine(" <Row ss:AutoFitHeight='0'>");
                f.WriteLine(" <Cell ss:StyleID='s82'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s100'><Data ss:Type='String'>" + s1 + "</Data></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s101'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(s6) + "</Data></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(s5) + "</Data></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(s3) + "</Data></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(s7) + "</Data></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s102'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(s2) + "</Data></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s101'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strDiaChiVC) + "</Data></Cell> ");
                // After the eight person cells, 18 empty styled cells fill columns 9 to 26, so the
                // spouse row keeps the table's borders and its 26-cell width.
                f.WriteLine(" <Cell ss:StyleID='s94'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s94'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s94'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s94'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s92'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s103'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s103'/> ");
                f.WriteLine(" <Cell ss:StyleID='s103'/> ");
                f.WriteLine(" <Cell ss:StyleID='s103'/> ");
                f.WriteLine(" <Cell ss:StyleID='s92'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s92'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s94'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s94'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s104'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s103'></Cell> ");
                f.WriteLine(" <Cell ss:StyleID='s103'/> ");
                f.WriteLine(" <Cell ss:StyleID='s104'/> ");
                f.WriteLine(" <Cell ss:StyleID='s93'></Cell> ");
                f.WriteLine(" </Row> ");
            }
        }
    }
}
