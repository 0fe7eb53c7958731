/*
 * Writes a SpreadsheetML workbook that lists the ThuaDat rows whose DN and DuDieuKienCapGiay flags
 * are set, with data from CHUSD and LoaiDat, laid out as printable pages. The single method runs
 * top to bottom: it picks the output path from radCaNhan, writes fixed workbook settings and the
 * style table, then the title block, then builds and runs a query through FDB.ConnectDB and
 * streams one 13-cell sheet row per result row. Paging is simulated inside one worksheet with two
 * local counters, iDem for the position on the page and iDem2 for the page number, so that a
 * column header opens each page and two closing rows end it. Every StyleID used by the rows must
 * exist in the style table, and the table and workbook closing tags follow the loop before the
 * writer is closed. Form controls decide the file name, query filters, sort order, heading wording
 * and address format, and the progress bar steps once per row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Globalization;
using System.Security;
using LIS.Components;

namespace LIS
{
    public partial class frmDanhSachCongKhaiDDKCG : Form
    {
        #region frmDanhSachCongKhaiDDKCG
        /// <summary>
        /// Writes the whole workbook in one pass and then reports completion in a message box. It
        /// takes no arguments and reads all its choices from the form's radio buttons and check
        /// boxes, so those must be set before it runs. StreamWriter opened on a path replaces any
        /// existing file, so each call overwrites the previous list of the same kind.
        /// </summary>
        private void btnTaoCVDK_Click()
        {
            // Reset again just before the query. It goes up once each time Ma_CSD differs from the
            // previous row's value, so it counts runs of consecutive rows with the same Ma_CSD,
            // and that count depends on the sort order chosen for the query.
            int demTo = 0;

            // Receives the number of rows the query returned. The loop compares the zero-based
            // index i with Sothuadat - 1 to recognise the final row and close the table there; it
            // stays 0 when the query yields no table.
            int Sothuadat = 0;
            string strFile = "";

            // The two file names differ only in their suffix, so both layouts can exist side by
            // side in the same folder. The same radCaNhan choice later selects the Ma_DTSD filter
            // and several header captions, so the file name and the content it holds always
            // correspond.
            if (radCaNhan.Checked == true)
            {
                // The path has the shape StartupPath\strMaXa\strMaXa followed by the suffix; with
                // strMaXa = "ABC" it ends in \ABC\ABCDSDuDieuKien7.xls. The folder named by
                // strMaXa must already exist, because StreamWriter does not create directories and
                // throws when one is missing.
                strFile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "DSDuDieuKien7.xls";
            }
            else
            {
                strFile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "ToChucDuDieuKien7.xls";
            }

            // A StreamWriter built from a path alone writes UTF-8 without a byte-order mark. The
            // XML declaration below names no encoding, and XML readers then assume UTF-8, which
            // matches, so the Vietnamese text in headers and data is read back correctly; a
            // different writer encoding would need an encoding attribute in the declaration.
            StreamWriter sw = new StreamWriter(strFile);
            sw.WriteLine("<?xml version='1.0'?> ");
            // The mso-application processing instruction tells Windows and Excel to open this
            // plain XML text as a spreadsheet. It must sit after the XML declaration and before
            // the root Workbook element.
            sw.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            // The default namespace and the ss prefix both map to the spreadsheet namespace, so
            // unprefixed elements such as Row, Cell and Data and the ss:-prefixed attributes
            // belong to the same schema; the o, x and html prefixes are declared for the office,
            // excel and HTML elements and attributes used further on.
            sw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine("  xmlns:o='urn:schemas-microsoft-com:office:office'");
            sw.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel'");
            sw.WriteLine("  xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            // Fixed document metadata: nothing in this block depends on the query or the form, and
            // it only surfaces as file properties.
            sw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            sw.WriteLine(" <Author>NguoiLap</Author> ");
            sw.WriteLine(" <LastAuthor>NguoiSua</LastAuthor> ");
            sw.WriteLine(" <LastPrinted>2012-04-10T07:33:38Z</LastPrinted> ");
            sw.WriteLine(" <Created>2006-09-16T00:32:45Z</Created> ");
            sw.WriteLine(" <LastSaved>2012-04-10T07:34:39Z</LastSaved> ");
            sw.WriteLine(" <Company>Don Vi Mau</Company> ");
            sw.WriteLine(" <Version>12.00</Version> ");
            sw.WriteLine(" </DocumentProperties>");
            // Window geometry for the opened workbook. ProtectStructure set to True stops sheets
            // from being added, deleted or renamed in Excel, while ProtectWindows False leaves the
            // window free to move and resize.
            sw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            sw.WriteLine(" <WindowHeight>8850</WindowHeight> ");
            sw.WriteLine(" <WindowWidth>11355</WindowWidth> ");
            sw.WriteLine(" <WindowTopX>480</WindowTopX> ");
            sw.WriteLine(" <WindowTopY>60</WindowTopY> ");
            sw.WriteLine(" <ProtectStructure>True</ProtectStructure> ");
            sw.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
            sw.WriteLine(" </ExcelWorkbook> ");
            // Style table. Every ss:StyleID used by a Row or Cell further down must be defined
            // inside this block, and Excel treats a reference to an undefined style as a load
            // error. The IDs are opaque labels; only the match between a definition here and its
            // references matters, so renaming one means renaming every reference.
            sw.WriteLine(" <Styles>");
            // The Default style covers every cell that sets no number format of its own; its Fixed
            // format shows numbers with two decimals.
            sw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            sw.WriteLine(" <NumberFormat ss:Format='Fixed'/>");
            sw.WriteLine(" </Style>");
            // The m-prefixed styles are centred, bold 11-point Times New Roman with a thin line on
            // every side. The header cells that span both header rows with MergeDown use two of
            // them, so each merged block is boxed as a single cell.
            sw.WriteLine(" <Style ss:ID='m38044096'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m38044196'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m38043912'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m38043932'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m38043952'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m24576100'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            // s62 and s139 style the left block of the title: left-aligned, wrapped 13-point text.
            // s62 is also marked unlocked, which only has an effect if the sheet is protected
            // later in Excel.
            sw.WriteLine(" <Style ss:ID='s62'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/>");
            sw.WriteLine(" <Protection ss:Protected='0'/>");
            sw.WriteLine(" </Style>");
            // s65 and s69 style the right block of the title; s69 adds a single underline, and it
            // is the style of the second title line on that side.
            sw.WriteLine(" <Style ss:ID='s65'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s66'>");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s67'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s69'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1' ss:Underline='Single'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s71'>");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s72'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1' ss:Underline='Single'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s74'>");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s75'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s77'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s78'>");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            // s81 is used as a row-level style; a cell's own StyleID overrides it, so in those
            // rows it only reaches cells that are not written or carry no style.
            sw.WriteLine(" <Style ss:ID='s81'>");
            sw.WriteLine(" <Font ss:FontName='Arial'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s83'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            // s85 styles the blank merged spacer row written at the top of each page.
            sw.WriteLine(" <Style ss:ID='s85'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" </Style>");
            // s87 right-aligns the page-number line that starts each page and draws a rule beneath
            // it, separating it from the column header.
            sw.WriteLine(" <Style ss:ID='s87'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" </Style>");
            // The data-cell styles s95 and s153 to s168 share one frame: solid left and right
            // borders with a dotted bottom border, so consecutive data rows are divided by dotted
            // lines while the column lines stay solid. They differ only in alignment, font size
            // and number format.
            sw.WriteLine(" <Style ss:ID='s95'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s107'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s108'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s109'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s139'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' ss:Underline='Single'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s145'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s146'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Italic='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s153'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s154'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            // s165 applies the format '0', so a value of 12.6 displays as 13 while the stored
            // value stays 12.6; the SH_BD column uses it.
            sw.WriteLine(" <Style ss:ID='s165'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" <NumberFormat ss:Format='0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s166'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            // s167 shows one decimal through '0.0': 245.37 displays as 245.4 and 245 as 245.0.
            // Both area columns use it. s168 carries the same format for the last column, but that
            // column's data is written as String, and a number format has no effect on string
            // cells.
            sw.WriteLine(" <Style ss:ID='s167'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s168'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            sw.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine(" </Style>");
            // s175 to s177 carry only a top border. They make up the second closing row of each
            // page, drawing the solid line under the last bordered row so the table is shut at the
            // page end.
            sw.WriteLine(" <Style ss:ID='s175'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s176'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s177'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s178'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" </Style>");
            // The header styles s179 to s186 split the outline between the two header rows: s179,
            // s181, s182 and s183 have no bottom border, and s184 and s186 have no top border, so
            // a caption written as one word in the upper row and the rest in the lower row reads
            // as one boxed cell.
            sw.WriteLine(" <Style ss:ID='s179'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s181'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s182'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s183'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s184'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s186'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s187'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s188'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            // s189 is the large bold centred style of the main heading line of the title block.
            sw.WriteLine(" <Style ss:ID='s189'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" </Styles>");
            // The heading line starts with the first wording. chkBienDongDDKCG is tested after
            // chkCapLaiCap_Doi, so when both boxes are checked the later assignment wins and its
            // wording is used.
            string tieu_de = "Các trường hợp đủ điều kiện cấp Giấy chứng nhận quyền sử dụng đất,";
            if (chkCapLaiCap_Doi.Checked == true)
                tieu_de = "Các trường hợp đủ điều kiện cấp lại, cấp đổi Giấy chứng nhận quyền sử dụng đất,";

            if (chkBienDongDDKCG.Checked == true)
                tieu_de = "Các trường hợp đủ điều kiện đăng ký biến động về Giấy chứng nhận quyền sử dụng đất,";

            // One worksheet holds the whole list. Pages are not marked with Excel page breaks;
            // they are produced by repeating the page header rows and writing closing rows after
            // every 16 or 24 data rows.
            sw.WriteLine(" <Worksheet ss:Name='DSDuDKCapGiay'>");
            // ExpandedColumnCount and ExpandedRowCount must be at least as large as the columns
            // and rows actually written, or Excel rejects the table. The row count is set very
            // high, so the total number of rows does not have to be known before writing starts.
            sw.WriteLine(" <Table ss:ExpandedColumnCount='16' ss:ExpandedRowCount='9999999' x:FullColumns='1'");
            sw.WriteLine("  x:FullRows='1' ss:DefaultRowHeight='15'>");
            // Column widths are in points and apply to columns 1 to 13 in order; AutoFitWidth set
            // to 0 keeps Excel from resizing them to their content.
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.75'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='99'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='29.25'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='100.75'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='100.75'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='100.75'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.5'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='41.25'/>");
            // Span='1' repeats this width for one further column, so this element covers columns 9
            // and 10. The next element therefore states ss:Index='11' explicitly, and changing the
            // span would require changing that index to match.
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='32' ss:Span='1'/>");
            sw.WriteLine(" <Column ss:Index='11' ss:AutoFitWidth='0' ss:Width='50.5'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='31.25'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.5'/>");
            // Two-block title: MergeAcross='3' joins four columns, A to D, on the left, and
            // MergeAcross='6' joins the next seven, E to K. The three trailing styled cells fill
            // L, M and N.
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.25'>");
            // strTinh is upper-cased with the current culture's rules and inserted as-is, without
            // escaping, so it must not contain XML markup characters such as < or &.
            sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s62'><Data ss:Type='String'>ỦY BAN NHÂN DÂN " + strTinh.ToUpper() + "</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s65'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>");
            sw.WriteLine(" <Cell ss:StyleID='s66'/>");
            sw.WriteLine(" <Cell ss:StyleID='s66'/>");
            sw.WriteLine(" <Cell ss:StyleID='s66'/>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.25'>");
            // The runs of spaces before and after strHuyen are part of the cell text; they place
            // the upper-cased name toward the middle of the left-aligned merged block.
            sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s139'><Data ss:Type='String'>                " + strHuyen.ToUpper() + "              </Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s69'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>");
            sw.WriteLine(" <Cell ss:StyleID='s71'/>");
            sw.WriteLine(" <Cell ss:StyleID='s71'/>");
            sw.WriteLine(" <Cell ss:StyleID='s71'/>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.25'>");
            // This line is fixed text; nothing from the data or the form is inserted into it.
            sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s75'><Data ss:Type='String'>                   Số:              /DSTB-</Data></Cell>");
            sw.WriteLine(" <Cell ss:StyleID='s72'/>");
            sw.WriteLine(" <Cell ss:StyleID='s72'/>");
            sw.WriteLine(" <Cell ss:StyleID='s74'/>");
            sw.WriteLine(" <Cell ss:StyleID='s69'/>");
            sw.WriteLine(" <Cell ss:StyleID='s69'/>");
            sw.WriteLine(" <Cell ss:StyleID='s69'/>");
            sw.WriteLine(" <Cell ss:StyleID='s69'/>");
            sw.WriteLine(" <Cell ss:StyleID='s71'/>");
            sw.WriteLine(" <Cell ss:StyleID='s71'/>");
            sw.WriteLine(" <Cell ss:StyleID='s71'/>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
            // The three heading lines each merge 13 columns through MergeAcross='12', matching the
            // 13 data columns below, so they are centred over the printed table.
            sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s189'><Data ss:Type='String'>DANH SÁCH CÔNG KHAI</Data></Cell>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
            // tieu_de is the wording chosen above from the two check boxes; the next line
            // continues the same sentence.
            sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s83'><Data ss:Type='String'>" + tieu_de + "</Data></Cell>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.75'>");
            sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s83'><Data ss:Type='String'>quyền sở hữu nhà ở và tài sản khác gắn liền với đất</Data></Cell>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0875' ss:StyleID='s81'>");
            // strDiaDanh follows a fixed prefix. The row-level s81 style has no visible effect
            // here because the cell's own s145 overrides it.
            sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s145'><Data ss:Type='String'>Tại " + strDiaDanh + "</Data></Cell>");
            sw.WriteLine(" </Row>");

            demTo = 0;
            // The three tables are joined by WHERE conditions rather than JOIN syntax, so a
            // ThuaDat row without a matching Ma_CSD in CHUSD or a matching land-use code in
            // LoaiDat drops out. Abs(...)=1 accepts a flag stored as either 1 or -1, the value
            // some databases store for true. Ho_CSD and Ten_CSD are joined with two spaces and
            // returned as HoTen, the name shown in the second column.
            strcoma = "SELECT a.Ma_CSD, b.ThuTuDSDDKCG, b.TrangDDKCG, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, NAM_SINH, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, " +
                " b.SH_BD, b.Dien_Tich, b.DienTichTho, b.Ma_Thua, c.MDSuDung, b.NguonGoc, b.NguonGocTat, b.ThoiDiemSuDungDat, a.Ma_Xa " +
                " ,SoNha,SoPhatHanhGCN, SoGCN, MaVach, b.Dia_Danh, LoaiDon " +
                "  FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c " +
                " WHERE a.Ma_CSD=b.Ma_CSD AND b.MA_MDSD=c.MDSuDung AND Abs(DN)=1 AND Abs([DuDieuKienCapGiay])=1 ";
            // Each optional clause begins with a space and "and" because it is appended to a WHERE
            // clause that already holds conditions; the ORDER BY must be the last text added.
            if (radCaNhan.Checked == true)
            {
                strcoma += " and a.Ma_DTSD = '1' ";
            }
            else
            {
                strcoma += " and a.Ma_DTSD <> '1' ";
            }

            // Unless rdThuHoach is checked, the list is limited to a single LoaiDon value. The
            // string returned by strLoaiDon_ThuHoach is placed directly after the equals sign, so
            // it must already be a valid SQL literal for that column.
            if (rdThuHoach.Checked != true)
            {
                strcoma = strcoma + " and LoaiDon =  " + strLoaiDon_ThuHoach();
            }
            // The order matters beyond appearance: rows are numbered and paged in exactly the
            // order returned, and runs of equal Ma_CSD are counted only between neighbouring rows.
            // The first option sorts by the codeten columns, then Ho_CSD, Dia_danh and Ma_CSD; the
            // other sorts by SH_BD and then ma_Thua.
            if (rdDungBanDoCu.Checked == true)
            {
                strcoma += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD, b.Dia_danh, a.Ma_CSD ";
            }
            else
            {
                strcoma += " order by Sh_BD, ma_Thua ";
            }

            // ConnectDB runs the query and leaves its result in FDB.oDataSet, of which only the
            // first table is read. If no table is produced the loop is skipped, and the file still
            // gets its closing tags and holds just the title rows.
            FDB.ConnectDB(strcoma);
            // i is the zero-based index of the current row across the whole list. i + 1 is printed
            // as the running number, which carries on across pages instead of restarting on each
            // one.
            int i = 0;
            if (FDB.oDataSet.Tables.Count > 0)
            {
                dt = FDB.oDataSet.Tables[0];

                Sothuadat = dt.Rows.Count;
                string strDiaDanhO = "";
                string strDiaChi = "";
                string strNguongocCapPhep = "";

                string strNguongocTat = "";

                // NHANG and NSO are data rows per page: the first page holds NSO = 16 and every
                // later page NHANG = 24. With 50 rows, page 1 gets rows 1 to 16, page 2 rows 17 to
                // 40 and page 3 rows 41 to 50.
                int NHANG = 24;

                int NSO = 16;
                // iDem is the 1-based position of the current row on its page and iDem2 the
                // current page number. Both change only at the end of a loop pass, so iDem equal
                // to 1 at the start of a pass means this row opens a new page.
                int iDem = 1;
                int iDem2 = 1;
                // strChuSD holds the previous row's Ma_CSD. Starting empty makes the first row
                // count as a new run unless its own trimmed Ma_CSD is also empty.
                string strChuSD = "";
                bool bInChu = true;
                foreach (DataRow row in dt.Rows)
                {
                    // Page header block: a blank spacer row, the page-number line built from
                    // iDem2, then a two-row column header. It is written before the first data row
                    // of every page, including page 1 directly after the title.
                    if (iDem == 1)
                    {
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.1875' ss:StyleID='s81'>");
                        sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s85'/>");
                        sw.WriteLine(" </Row>");
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.25' ss:StyleID='s81'>");
                        sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s87'><Data ss:Type='String'>Trang số: " + iDem2 + "</Data></Cell>");
                        sw.WriteLine(" </Row>");
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
                        sw.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Số</Data></Cell>");
                        // Three captions depend on radCaNhan, the same choice that selected the
                        // Ma_DTSD filter, so the headings match the kind of rows listed. The third
                        // data column is filled from Nam_Sinh in both layouts.
                        if (radCaNhan.Checked == true)
                        {
                            // MergeDown='1' makes this cell also occupy its column in the next
                            // header row, so that row must skip the column; the second header row
                            // does this through ss:Index.
                            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Họ và tên</Data></Cell>");
                        }
                        else
                        {
                            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Tên tổ chức</Data></Cell>");
                        }
                        if (radCaNhan.Checked == true)
                        {
                            sw.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Năm</Data></Cell>");
                        }
                        else
                        {
                            sw.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>GP</Data></Cell>");
                        }
                        if (radCaNhan.Checked == true)
                        {
                            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell>");
                        }
                        else
                        {
                            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ trụ sở</Data></Cell>");
                        }


                        // Columns 5 and 6 also span both header rows. From column 7 on, each
                        // caption is split: its first word is written in this row and the rest in
                        // the next row under the same column.
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ thửa đất</Data></Cell>");
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096' ><Data ss:Type='String'>Mã vạch</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Số</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Số </Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Tờ</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Thửa</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Diện tích</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Đất ở </Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Mục đích</Data></Cell>");
                        sw.WriteLine(" </Row>");
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
                        // Cell placement in this row: the first cell falls in column 1,
                        // ss:Index='3' jumps over column 2, which the MergeDown cell above covers,
                        // and ss:Index='7' jumps over columns 4 to 6 for the same reason; the
                        // remaining cells then fill columns 8 to 13 in sequence. Any change to a
                        // MergeDown above requires updating these indexes.
                        sw.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>TT</Data></Cell>");
                        if (radCaNhan.Checked == true)
                        {
                            sw.WriteLine(" <Cell ss:Index='3' ss:StyleID='s186'><Data ss:Type='String'>sinh</Data></Cell>");
                        }
                        else
                        {
                            sw.WriteLine(" <Cell ss:Index='3' ss:StyleID='s186'><Data ss:Type='String'>ĐKKD</Data></Cell>");
                        }

                        sw.WriteLine(" <Cell ss:Index='7' ss:StyleID='s186'><Data ss:Type='String'>GCN</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>vào sổ</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s186'><Data ss:Type='String'>bản đồ</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s186'><Data ss:Type='String'>số</Data></Cell>");
                        // The two area headings use rich text: an ss:Data element carrying the
                        // HTML namespace lets B, Sup and Font mark the unit with a superscript 2.
                        // The two WriteLine calls together form one cell, so the element must stay
                        // split exactly where it opens and closes.
                        sw.WriteLine(" <Cell ss:StyleID='s184'><ss:Data ss:Type='String'");
                        sw.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s184'><ss:Data ss:Type='String'");
                        sw.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>sử dụng</Data></Cell>");
                        sw.WriteLine(" </Row>");
                    }

                    // Cleared for every row so that text built for the previous row never carries
                    // over.
                    strDiaChi = "";
                    // The address column normally shows Dia_danhO. When the trimmed Dia_danhO
                    // equals that one literal, the text is rebuilt from Dia_Chi instead; the
                    // comparison is exact and case-sensitive.
                    strDiaDanhO = row["Dia_danhO"].ToString().Trim();
                    if (strDiaDanhO == "Xâm canh")
                    {
                        strDiaDanhO = row["Dia_Chi"].ToString();
                        string[] arr = new string[] { };
                        char[] charSeparators = new char[] { ' ' };
                        // Dia_Chi is split on single spaces, so two adjacent spaces produce an
                        // empty token that still counts toward the token total and adds a space to
                        // the lengths checked below. With eight tokens or fewer, strDiaDanhO keeps
                        // the whole Dia_Chi, untrimmed.
                        arr = strDiaDanhO.Split(charSeparators);
                        // Only texts of nine tokens or more are shortened. The first seven words
                        // always form the start, and the 33- and 40-character limits decide
                        // whether one more word is added or the seventh is dropped; the remaining
                        // words are collected into strDiaChi.
                        if (arr.Length > 8)
                        {
                            strDiaDanhO = arr[0].ToString().Trim() + " " + arr[1].ToString().Trim() + " " + arr[2].ToString().Trim();
                            strDiaDanhO = strDiaDanhO + " " + arr[3].ToString().Trim() + " " + arr[4].ToString().Trim();
                            strDiaDanhO = strDiaDanhO + " " + arr[5].ToString().Trim() + " " + arr[6].ToString().Trim();
                            // Trace with ten three-letter words: seven words give 27 characters,
                            // under 33, so the eighth is added for 31; that is still under 33 and
                            // there are more than nine tokens, so the ninth is added for 35 and
                            // only the tenth goes to strDiaChi. Each check measures the text
                            // before the next word is added, so the result can pass 33.
                            if (strDiaDanhO.Length < 33)
                            {
                                strDiaDanhO = strDiaDanhO + " " + arr[7].ToString().Trim();
                                if (strDiaDanhO.Length < 33)
                                {
                                    // With exactly nine tokens there is no tenth, so the ninth
                                    // word is not added to strDiaDanhO; it alone becomes
                                    // strDiaChi.
                                    if (arr.Length > 9)
                                    {
                                        strDiaDanhO = strDiaDanhO + " " + arr[8].ToString().Trim();
                                        for (int j = 9; j < arr.Length; j++)
                                        {
                                            strDiaChi = strDiaChi + " " + arr[j].ToString().Trim();
                                        }
                                    }
                                    else
                                    {
                                        for (int j = 8; j < arr.Length; j++)
                                        {
                                            strDiaChi = strDiaChi + " " + arr[j].ToString().Trim();
                                        }
                                    }
                                }
                                else
                                {
                                    // Here the eighth word has already brought the text to 33
                                    // characters or more, so everything from the ninth token on
                                    // goes to strDiaChi.
                                    for (int j = 8; j < arr.Length; j++)
                                    {
                                        strDiaChi = strDiaChi + " " + arr[j].ToString().Trim();
                                    }
                                }
                            }
                            else
                            {
                                // Seven words already reach 33 characters. Above 40 the seventh
                                // word is dropped, leaving six; between 33 and 40 all seven stay.
                                // Example: seven six-letter words make 48 characters, so six
                                // remain, 41 characters, and words seven onward go to strDiaChi.
                                if (strDiaDanhO.Length > 40)
                                {
                                    strDiaDanhO = arr[0].ToString().Trim() + " " + arr[1].ToString().Trim() + " " + arr[2].ToString().Trim();
                                    strDiaDanhO = strDiaDanhO + " " + arr[3].ToString().Trim() + " " + arr[4].ToString().Trim();
                                    strDiaDanhO = strDiaDanhO + " " + arr[5].ToString().Trim();
                                    for (int j = 6; j < arr.Length; j++)
                                    {
                                        strDiaChi = strDiaChi + " " + arr[j].ToString().Trim();
                                    }
                                }
                                else
                                {
                                    for (int j = 7; j < arr.Length; j++)
                                    {
                                        strDiaChi = strDiaChi + " " + arr[j].ToString().Trim();
                                    }
                                }
                            }
                            // Every collected word is added after a leading space, so this trim
                            // removes the space in front of the first one.
                            strDiaChi = strDiaChi.Trim();
                        }
                    }
                    else
                    {
                        // For other rows a non-empty SoNha is placed before Dia_danhO, and when
                        // chkGhiTinh is checked strDiaDanh is appended after a comma. With SoNha
                        // "12", Dia_danhO "X" and the box checked, the cell reads "12 X, "
                        // followed by strDiaDanh.
                        if (row["SoNha"].ToString().Trim() != "")
                        {
                            if (chkGhiTinh.Checked == true)
                            {
                                strDiaDanhO = row["SoNha"].ToString().Trim() + " " + strDiaDanhO + ", " + strDiaDanh;
                            }
                            else
                            {
                                strDiaDanhO = row["SoNha"].ToString().Trim() + " " + strDiaDanhO;
                            }
                        }
                        else
                        {
                            if (chkGhiTinh.Checked == true)
                            {
                                strDiaDanhO = strDiaDanhO + ", " + strDiaDanh;
                            }
                        }
                    }

                    // When radTheoNguonGocTat is checked, a NguonGoc text of six or more
                    // space-separated tokens is split after the fifth: the first five go to
                    // strNguongocCapPhep and the rest, trimmed, to strNguongocTat; shorter texts
                    // stay whole in strNguongocCapPhep.
                    strNguongocTat = "";
                    if (radTheoNguonGocTat.Checked == true)
                    {
                        strNguongocCapPhep = row["NguonGoc"].ToString();

                        string[] arr = new string[] { };
                        char[] charSeparators = new char[] { ' ' };
                        arr = strNguongocCapPhep.Split(charSeparators);
                        if (arr.Length > 5)
                        {
                            strNguongocCapPhep = arr[0].ToString().Trim() + " " + arr[1].ToString().Trim() + " " + arr[2].ToString().Trim();
                            strNguongocCapPhep = strNguongocCapPhep + " " + arr[3].ToString().Trim() + " " + arr[4].ToString().Trim();

                            for (int j = 5; j < arr.Length; j++)
                            {
                                strNguongocTat = strNguongocTat + " " + arr[j].ToString().Trim();
                            }
                            strNguongocTat = strNguongocTat.Trim();
                        }
                    }

                    // Comparing with the previous row's Ma_CSD marks the first row of each run:
                    // demTo goes up and bInChu becomes true there, while later rows of the same
                    // run set bInChu to false. Only neighbouring rows are compared, so a Ma_CSD
                    // that reappears after a different value starts a new run.
                    if (strChuSD != row["Ma_CSD"].ToString().Trim())
                    {
                        demTo++;
                        bInChu = true;
                    }
                    else
                    {
                        bInChu = false;
                    }

                    // One data row of exactly 13 cells. Each branch below writes one cell, filled
                    // or empty, so every value lands in its column; leaving a cell out in any
                    // branch would shift all later values one column to the left.
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.1575'>");
                    // i + 1 is an int, so it is written as plain digits with no grouping, which is
                    // what a Number cell requires.
                    sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='Number'>" + (i + 1) + "</Data></Cell>");
                    // SecurityElement.Escape replaces <, >, &, double quote and apostrophe with
                    // XML entities, so names and addresses that contain them keep the XML well
                    // formed.
                    sw.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + SecurityElement.Escape(row["HoTen"].ToString()) + "</Data></Cell>");
                    // Nam_Sinh fills the third column in both layouts; a DBNull value converts to
                    // an empty string.
                    sw.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + SecurityElement.Escape(row["Nam_Sinh"].ToString()) + "</Data></Cell>");


                    sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>" + SecurityElement.Escape(strDiaDanhO) + "</Data></Cell>");

                    // An empty Dia_danh gives a styled cell with no Data element, which keeps the
                    // borders and the column position.
                    if (row["Dia_danh"].ToString() != "")
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>" + SecurityElement.Escape(row["Dia_danh"].ToString()) + "</Data></Cell>");
                    }
                    else
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s153'></Cell>");
                    }

                    // A value that is empty or exactly "0" is treated as absent and leaves the
                    // cell blank; SoPhatHanhGCN, SoGCN and DienTichTho use the same test. A DBNull
                    // value converts to an empty string and takes the blank branch too.
                    if (row["MaVach"].ToString() != "" && row["MaVach"].ToString() != "0")
                    {
                        // MaVach is written as a String cell, so a long run of digits keeps every
                        // digit and any leading zeros instead of being read as a number.
                        sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>" + row["MaVach"].ToString() + "</Data></Cell>");
                    }
                    else
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s153'></Cell>");
                    }

                    if (row["SoPhatHanhGCN"].ToString() != "" && row["SoPhatHanhGCN"].ToString() != "0")
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>" + row["SoPhatHanhGCN"].ToString() + "</Data></Cell>");
                    }
                    else
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s153'></Cell>");
                    }
                    // SoGCN is written as "CH" followed by the number padded to at least five
                    // digits: 42 becomes CH00042 and 123456 becomes CH123456. When the text is not
                    // a whole number, TryParse leaves temp at 0 and the cell reads CH00000.
                    if (row["SoGCN"].ToString() != "" && row["SoGCN"].ToString() != "0")
                    {
                        int temp;
                        bool ok = Int32.TryParse(row["SoGCN"].ToString(), out temp);
                        sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>CH" + String.Format("{0:00000}", temp) + "</Data></Cell>");
                    }
                    else
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'></Data></Cell>");
                    }

                    // These cells are typed as Number, so their values are converted with the
                    // invariant culture to get a "." decimal point; under a culture that uses a
                    // comma, 123.5 would otherwise come out as "123,5", which a Number cell cannot
                    // hold.
                    sw.WriteLine(" <Cell ss:StyleID='s165'><Data ss:Type='Number'>" + Convert.ToString(row["SH_BD"], CultureInfo.InvariantCulture) + "</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s166'><Data ss:Type='Number'>" + Convert.ToString(row["Ma_Thua"], CultureInfo.InvariantCulture) + "</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + Convert.ToString(row["Dien_Tich"], CultureInfo.InvariantCulture) + "</Data></Cell>");

                    if (row["DienTichTho"].ToString() != "" && row["DienTichTho"].ToString() != "0")
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + Convert.ToString(row["DienTichTho"], CultureInfo.InvariantCulture) + "</Data></Cell>");
                    }
                    else
                    {
                        // The blank cell keeps the s167 style so the column borders continue down
                        // the page.
                        sw.WriteLine("<Cell ss:StyleID='s167'/>");
                    }

                    // MDSuDung comes from LoaiDat through the join on MA_MDSD and fills the
                    // thirteenth and last column.
                    sw.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + row["MDSuDung"].ToString() + "</Data></Cell>");
                    sw.WriteLine(" </Row>");

                    // A page ends after the 16th row of page 1 or the 24th row of any later page,
                    // and the closing rows are written then. The three branches exclude each
                    // other, so when the last data row also ends a page the closing rows are
                    // written once, not twice.
                    if (iDem == NSO && iDem2 == 1)//dong cuoi cung cua trang
                    {
                        // Closing rows: first an empty row in the data styles, giving one blank
                        // bordered line at the foot of the page, then a row of top-border-only
                        // styles that draws the line beneath it.
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s165'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s167'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s167'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s168'/>");
                        sw.WriteLine(" </Row>");
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s176'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s177'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s177'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s176'/>");
                        sw.WriteLine(" </Row>");

                    }
                    else if (iDem == NHANG && iDem2 != 1)//dong cuoi cung cua trang
                    {
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s165'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s167'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s167'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s168'/>");
                        sw.WriteLine(" </Row>");
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s176'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s177'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s177'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s176'/>");
                        sw.WriteLine(" </Row>");
                    }
                    else if (i == Sothuadat - 1)
                    {
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s165'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s167'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s167'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s168'/>");
                        sw.WriteLine(" </Row>");
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s176'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s177'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s177'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s176'/>");
                        sw.WriteLine(" </Row>");
                    }



                    // After a page ends, iDem is set to 0 so the increment below brings it to 1,
                    // and the next row opens a new page with its header. Trace: after row 16,
                    // iDem2 becomes 2 and iDem 1; row 17 starts page 2, which ends after row 40
                    // when iDem reaches 24.
                    if (iDem == NSO && iDem2 == 1)
                    {
                        iDem = 0;
                        iDem2 = iDem2 + 1;
                    }

                    // This test cannot fire on the same pass as the one above: on page 1 iDem2 is
                    // 1, and once the first test has run iDem is 0, which no longer equals NHANG.
                    if (iDem == NHANG && iDem2 != 1)
                    {
                        iDem = 0;
                        iDem2 = iDem2 + 1;
                    }

                    iDem = iDem + 1;

                    // Stored after the comparison with the previous value, so the next row is
                    // compared with this one.
                    strChuSD = row["Ma_CSD"].ToString().Trim();
                    i++;
                    // jDem counts rows since the progress bar was last reset; after more than 100
                    // rows the bar is set back to zero, so on long lists it restarts rather than
                    // tracking the total.
                    jDem++;

                    if (jDem > 100)
                    {
                        jDem = 0;
                        ProgressBar1.Value = 0;
                    }

                    // PerformStep adds the bar's Step to its Value once for every row written.
                    ProgressBar1.PerformStep();
                }
            }

            // The closing tags are written whether or not any rows were found, so the file always
            // ends as a complete workbook.
            sw.WriteLine(" </Table>");
            sw.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
            // Print setup: landscape orientation, zero header and footer margins, and page margins
            // given in inches.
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
            // View state when Excel opens the sheet: zoom of 115 percent, the top visible row and
            // the active cell of pane 3.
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
            // Protection switches for objects and scenarios, plus the Allow entries that keep
            // formatting, column and row sizing and sorting available if the sheet is protected in
            // Excel.
            sw.WriteLine(" <ProtectObjects>False</ProtectObjects> ");
            sw.WriteLine(" <ProtectScenarios>False</ProtectScenarios> ");
            sw.WriteLine(" <AllowFormatCells/> ");
            sw.WriteLine(" <AllowSizeCols/> ");
            sw.WriteLine(" <AllowSizeRows/> ");
            sw.WriteLine(" <AllowSort/> ");
            sw.WriteLine(" </WorksheetOptions> ");
            sw.WriteLine(" </Worksheet> ");
            sw.WriteLine(" </Workbook> ");
            // Closing flushes the buffered text to disk and releases the file; until then the file
            // on disk may be incomplete and stays held by the writer.
            sw.Close();


            // The bar is cleared only after the file has been closed, and the message box then
            // blocks until it is dismissed.
            ProgressBar1.Value = 0;
            MessageBox.Show("Da tao xong danh sach du dieu kien cap giay chung nhan!", GlobalDefining.messCaption);
        }
        #endregion
    }
}
