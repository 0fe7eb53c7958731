/*
 * Exports rows that join CHUSD, ThuaDat and LoaiDat, where DN is set and DuDieuKienCapGiay is
 * clear, into an Excel XML Spreadsheet 2003 file written line by line as plain text. createEXCEL
 * picks the output path, writes the workbook header, a fixed style table, column widths and a
 * title block. It then runs one query through OConnection and writes one or two sheet rows for
 * each result row. The controls rChonMTD, rdSDDNamgiu, rTheoTo, rDacapGiay and chkgiaithich select
 * the layout, owner filter, sort order, file name and origin text. The form members sTemp,
 * tbltemp, demsodong and progressBar1 serve as shared working state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LIS.Components;

using System.IO;
using System.Globalization;
using System.Security;


namespace LIS
{
    public partial class frmDanhSachCongKhaiChuaDDKCG : Form
    {
        #region tao ds du cap giay
        /// <summary>
        /// Writes the whole workbook in one pass, from the XML declaration to the closing Workbook
        /// tag, with no rewinding, so text must be emitted in document order. Every StyleID used by
        /// a Cell must already be defined in the Styles block above it, and each row may hold at
        /// most the 14 cells declared in ExpandedColumnCount. When the file is closed, the method
        /// resets the progress bar and shows a message box. It returns nothing, and any failure
        /// surfaces as an exception from the stream, the query or a cell conversion.
        /// </summary>
        private void createEXCEL()
        {
            // Counts owner changes: it goes up each time a row's Ma_CSD differs from the previous
            // row's. It is set to zero again just before the query.
            int demso = 0;
            string tenFile = "";
            // Only the file name depends on rDacapGiay, choosing the variant ending in 2 or 3; the
            // query below ignores that control. rdSDDNamgiu picks between the two name stems,
            // giving four possible paths under StartupPath\strMaXa\, each prefixed with strMaXa.
            if (rDacapGiay.Checked) {
                if (rdSDDNamgiu.Checked) { tenFile = System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "DSChuaDuDieuKien2.xls"; }
                else { tenFile = System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "ToChucChuaDuDieuKien2.xls"; }
            }
            else { 
                if (rdSDDNamgiu.Checked) { tenFile = System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "DSChuaDuDieuKien3.xls"; }
                else { tenFile = System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "ToChucChuaDuDieuKien3.xls"; } 
            }
            // StreamWriter(string) creates or overwrites the file and writes UTF-8 by default.
            // This matches the XML declaration, which names no encoding, so the Vietnamese text in
            // the cells reads back correctly. If the strMaXa folder under StartupPath does not
            // exist, the constructor throws DirectoryNotFoundException before anything is written.
            StreamWriter Exceloutput = new StreamWriter(tenFile);

            // The XML declaration must be the very first text in the file. The mso-application
            // processing instruction that follows tells Office to open this XML as an Excel
            // workbook, even though the file keeps the .xls extension.
            Exceloutput.WriteLine("<?xml version='1.0'?> ");
            Exceloutput.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            // The default namespace and the ss prefix both map to the spreadsheet schema, so
            // unprefixed elements such as Row and Cell and prefixed attributes such as ss:StyleID
            // belong to the same vocabulary. The html namespace is declared here so that the
            // rich-text header cells further down can use B, Sup and Font tags.
            Exceloutput.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            Exceloutput.WriteLine("  xmlns:o='urn:schemas-microsoft-com:office:office'");
            Exceloutput.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel'");
            Exceloutput.WriteLine("  xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            Exceloutput.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            // Document properties are fixed text written on every export and do not reflect the
            // data or the user running it.
            Exceloutput.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            Exceloutput.WriteLine(" <Author>Example Author</Author> ");
            Exceloutput.WriteLine(" <LastAuthor>Example Editor</LastAuthor> ");
            Exceloutput.WriteLine(" <LastPrinted>2012-04-10T07:33:38Z</LastPrinted> ");
            Exceloutput.WriteLine(" <Created>2006-09-16T00:32:45Z</Created> ");
            Exceloutput.WriteLine(" <LastSaved>2012-04-10T07:34:39Z</LastSaved> ");
            Exceloutput.WriteLine(" <Company>Example Company</Company> ");
            Exceloutput.WriteLine(" <Version>12.00</Version> ");
            Exceloutput.WriteLine(" </DocumentProperties>");

            // Window geometry is fixed. ProtectStructure set to True locks the workbook structure,
            // so users cannot add, delete or rename sheets. ProtectWindows set to False leaves the
            // window arrangement free.
            Exceloutput.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            Exceloutput.WriteLine(" <WindowHeight>8850</WindowHeight> ");
            Exceloutput.WriteLine(" <WindowWidth>11355</WindowWidth> ");
            Exceloutput.WriteLine(" <WindowTopX>480</WindowTopX> ");
            Exceloutput.WriteLine(" <WindowTopY>60</WindowTopY> ");
            Exceloutput.WriteLine(" <ProtectStructure>True</ProtectStructure> ");
            Exceloutput.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
            Exceloutput.WriteLine(" </ExcelWorkbook> ");
            // Style definitions shared by every cell below. Each ss:ID written here is referenced
            // by an ss:StyleID attribute later, so renaming or removing one here without changing
            // its users breaks the file when Excel loads it.
            Exceloutput.WriteLine(" <Styles>");
            // The Default style applies the Fixed number format to any cell whose own style does
            // not set a NumberFormat.
            Exceloutput.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            Exceloutput.WriteLine(" <NumberFormat ss:Format='Fixed'/>");
            Exceloutput.WriteLine(" </Style>");
            // These m-prefixed styles are bold, centred, 11-point Times New Roman with borders.
            // The vertical header cells that span two rows via MergeDown use m38044196 and
            // m38044096.
            Exceloutput.WriteLine(" <Style ss:ID='m38044096'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='m38044196'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='m38043912'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='m38043932'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='m38043952'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='m24576100'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            // s62 wraps text, aligns it left, and clears cell protection with Protected='0'. The
            // first title cell uses it, so the locality name can wrap inside its four merged
            // columns.
            Exceloutput.WriteLine(" <Style ss:ID='s62'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/>");
            Exceloutput.WriteLine(" <Borders/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/>");
            Exceloutput.WriteLine(" <Protection ss:Protected='0'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s65'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            // s66, s71, s72 and s74 are borderless or unbordered styles. They fill the empty
            // trailing cells of the title rows, so those rows reach all 14 declared columns with
            // consistent fonts.
            Exceloutput.WriteLine(" <Style ss:ID='s66'>");
            Exceloutput.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s67'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/>");
            Exceloutput.WriteLine(" <Borders/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s69'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1' ss:Underline='Single'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s71'>");
            Exceloutput.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s72'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/>");
            Exceloutput.WriteLine(" <Borders/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1' ss:Underline='Single'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s74'>");
            Exceloutput.WriteLine(" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
            Exceloutput.WriteLine(" <Borders/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s75'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s77'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s78'>");
            Exceloutput.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s81'>");
            Exceloutput.WriteLine(" <Font ss:FontName='Arial'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s83'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s85'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            Exceloutput.WriteLine(" </Style>");
            // s87 gives right-aligned text with only a bottom border. It is used for the
            // page-number line above each page's table header, and the border draws the line
            // directly above the header row.
            Exceloutput.WriteLine(" <Style ss:ID='s87'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Top'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            Exceloutput.WriteLine(" </Style>");
            // s95 is the address cell style. It has a dotted bottom border and solid left and
            // right borders, and uses 10-point text. Dotted lines separate records inside a page
            // while the solid sides keep the column grid.
            Exceloutput.WriteLine(" <Style ss:ID='s95'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            Exceloutput.WriteLine(" <NumberFormat/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s107'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" <NumberFormat/>");
            Exceloutput.WriteLine(" </Style>");
            // s108 and s109 are bold, right-aligned styles with the 0.0 number format, shown with
            // one decimal place.
            Exceloutput.WriteLine(" <Style ss:ID='s108'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s109'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s139'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/>");
            Exceloutput.WriteLine(" <Borders/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' ss:Underline='Single'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s145'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s146'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Italic='1'/>");
            Exceloutput.WriteLine(" </Style>");
            // s153 and s154 are the main data-cell styles: dotted bottom, solid sides, centred or
            // left-aligned text. Their sizes differ: s153 uses 10-point and s154 uses 11-point.
            Exceloutput.WriteLine(" <Style ss:ID='s153'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            Exceloutput.WriteLine(" <NumberFormat/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s154'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            Exceloutput.WriteLine(" <NumberFormat/>");
            Exceloutput.WriteLine(" </Style>");
            // s165 uses the 0 number format, so a whole-number map-sheet value has no decimals.
            // s166 leaves the number format empty and right-aligns the cell.
            Exceloutput.WriteLine(" <Style ss:ID='s165'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            Exceloutput.WriteLine(" <NumberFormat ss:Format='0'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s166'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            Exceloutput.WriteLine(" <NumberFormat/>");
            Exceloutput.WriteLine(" </Style>");
            // s167 and s168 show numbers with one decimal. For example, a Dien_Tich of 125.55
            // appears as 125.6, while the cell still holds 125.55.
            Exceloutput.WriteLine(" <Style ss:ID='s167'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            Exceloutput.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s168'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            Exceloutput.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            Exceloutput.WriteLine(" </Style>");
            // s175, s176 and s177 have only a top border. The last row written for each page uses
            // them, so their top edge closes the page's table under the blank dotted row.
            Exceloutput.WriteLine(" <Style ss:ID='s175'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s176'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" <NumberFormat/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s177'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s178'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Top'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            Exceloutput.WriteLine(" </Style>");
            // s179 through s188 are the bordered header styles. Some leave out the bottom or right
            // edge, so that the two stacked header rows look like a single caption cell for each
            // column.
            Exceloutput.WriteLine(" <Style ss:ID='s179'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s181'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s182'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s183'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s184'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s186'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            // s187 turns on WrapText, so the long time-of-use caption in the second layout wraps
            // inside its two-row merged cell instead of spilling into the next column.
            Exceloutput.WriteLine(" <Style ss:ID='s187'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            Exceloutput.WriteLine(" <NumberFormat/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" <Style ss:ID='s188'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            Exceloutput.WriteLine(" <Borders>");
            Exceloutput.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            Exceloutput.WriteLine(" ss:Color='#000000'/>");
            Exceloutput.WriteLine(" </Borders>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            // s189 is the large bold centred style used for the main title row.
            Exceloutput.WriteLine(" <Style ss:ID='s189'>");
            Exceloutput.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            Exceloutput.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/>");
            Exceloutput.WriteLine(" </Style>");
            Exceloutput.WriteLine(" </Styles>");
            // This caption is split across two rows. The text continues in the hard-coded cell of
            // the following title row.
            string cauchu1 = "Các trường hợp chưa đủ điều kiện cấp Giấy chứng nhận quyền sử dụng đất,";
            // The workbook has a single worksheet, and every row below is written into its one
            // Table element.
            Exceloutput.WriteLine(" <Worksheet ss:Name='DSDuDKCapGiay'>");
            // ExpandedColumnCount must be at least the widest row. The title rows below reach
            // exactly 14 cells, so adding a cell there means raising this count. ExpandedRowCount
            // is set far above any real row total, so the row count never has to be computed
            // before writing.
            Exceloutput.WriteLine(" <Table ss:ExpandedColumnCount='14' ss:ExpandedRowCount='9999999' x:FullColumns='1'");
            Exceloutput.WriteLine("  x:FullRows='1' ss:DefaultRowHeight='15'>");
            // When rChonMTD is checked, the layout has 11 columns and includes certificate-number
            // columns; otherwise it has 11 columns ending in time of use and origin. The widths
            // here must match the cell order written in the data rows below.
            if (rChonMTD.Checked)
            {
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.75'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='99'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='29.25'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='258.75'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.5'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='41.25'/>");
                // ss:Span='1' applies this width to two columns, the seventh and eighth. The next
                // Column element therefore carries ss:Index='9' to continue after the spanned
                // pair.
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='32' ss:Span='1'/>");
                Exceloutput.WriteLine(" <Column ss:Index='9' ss:AutoFitWidth='0' ss:Width='50.5'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='31.25'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.5'/>");
            }
            else
            {
                // In the alternative layout the address column is narrower, at 165.75 instead of
                // 258.75. This is why the address text below is cut into two lines for this
                // layout.
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.75'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='99'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='29.25'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='165.75'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='31'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='32.25'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.75'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='61.5'/>");
                Exceloutput.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='120.25'/>");
            }
            // The first title row has a 4-column merge (MergeAcross 3) plus a 7-column merge
            // (MergeAcross 6), covering the 11 table columns. The three empty s66 cells then fill
            // columns 12 to 14.
            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.25'>");
            // sTenXa is upper-cased and added after the fixed prefix inside the merged left block.
            Exceloutput.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s62'><Data ss:Type='String'>ỦY BAN NHÂN DÂN " + sTenXa.ToUpper() + "</Data></Cell>");
            Exceloutput.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s65'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s66'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s66'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s66'/>");
            Exceloutput.WriteLine(" </Row>");

            // The second title row has the same 4 + 7 split as the first. The leading and trailing
            // spaces around sTenHuyen centre it visually inside a left-aligned cell that is bold
            // and underlined.
            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.25'>");
            Exceloutput.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s139'><Data ss:Type='String'>                " + sTenHuyen.ToUpper() + "              </Data></Cell>");
            Exceloutput.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s69'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s71'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s71'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s71'/>");
            Exceloutput.WriteLine(" </Row>");

            // The third title row holds the fixed document-number text in the left 4 columns, then
            // ten styled empty cells. Together they fill columns 5 to 14 exactly.
            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.25'>");
            Exceloutput.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s75'><Data ss:Type='String'>                   Số:              /DSTB-</Data></Cell>");

            Exceloutput.WriteLine(" <Cell ss:StyleID='s72'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s72'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s74'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s69'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s69'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s69'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s69'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s71'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s71'/>");
            Exceloutput.WriteLine(" <Cell ss:StyleID='s71'/>");
            Exceloutput.WriteLine(" </Row>");
            // The main title and the two caption rows below each merge 11 columns (MergeAcross
            // 10), so they span the full table width in both layouts.
            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
            Exceloutput.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s189'><Data ss:Type='String'>DANH SÁCH CÔNG KHAI</Data></Cell>");
            Exceloutput.WriteLine(" </Row>");
            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
            Exceloutput.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s83'><Data ss:Type='String'>" + cauchu1 + "</Data></Cell>");
            Exceloutput.WriteLine(" </Row>");
            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.75'>");
            Exceloutput.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s83'><Data ss:Type='String'>quyền sở hữu nhà ở và tài sản khác gắn liền với đất</Data></Cell>");
            Exceloutput.WriteLine(" </Row>");
            // The row-level StyleID s81 applies to cells in the row that have no style of their
            // own. The cell itself uses s145 and shows the value of sXamCanh after the fixed
            // prefix.
            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0875' ss:StyleID='s81'>");
            Exceloutput.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s145'><Data ss:Type='String'>Tại " + sXamCanh + "</Data></Cell>");
            Exceloutput.WriteLine(" </Row>");
         

            demso = 0;
            // The query is built in the form field sTemp. The & operator joins Ho_CSD and Ten_CSD
            // with two spaces into the HoTen column read below. The SELECT list decides which
            // column names the loop can read from each DataRow.
            sTemp = "SELECT a.Ma_CSD, b.ThuTuDSCDDKCG, b.TrangCDDKCG, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, NAM_SINH, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, ";
            sTemp += " b.SH_BD, b.Dien_Tich, b.DienTichTho, b.Ma_Thua, c.MDSuDung, b.NguonGoc, b.NguonGocTat, b.ThoiDiemSuDungDat, a.Ma_Xa ";
            sTemp += " ,SoNha,SoPhatHanhGCN, SoGCN, LoaiDon ";
            sTemp += "  FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c ";
            // The tables are joined through WHERE equalities on Ma_CSD and on MA_MDSD = MDSuDung.
            // Wrapping DN and DuDieuKienCapGiay in Abs makes the tests hold whether a true flag is
            // stored as 1 or as -1, so only rows with DN set and DuDieuKienCapGiay clear are kept.
            sTemp += " WHERE a.Ma_CSD=b.Ma_CSD AND b.MA_MDSD=c.MDSuDung AND Abs(DN)=1 AND Abs([DuDieuKienCapGiay])=0 ";
            
            // rdSDDNamgiu keeps owners whose Ma_DTSD is exactly '1'; otherwise every other Ma_DTSD
            // value is kept. The header captions for the name and address columns switch on the
            // same control, so they stay consistent with this filter.
            if (rdSDDNamgiu.Checked) { sTemp += " and a.Ma_DTSD = '1' "; }
            else { sTemp += " and a.Ma_DTSD <> '1' "; }
            

            // The sort order matters for the owner-change logic below. A repeated Ma_CSD is only
            // detected when rows of the same owner are adjacent. The codetendc ordering sorts on
            // Ma_CSD after Ho_CSD, which keeps those rows close together. Ordering by SH_BD and
            // Ma_Thua can separate them, so each return of an owner counts as a new change.
            if (rTheoTo.Checked)
            {
                sTemp += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD, a.Ma_CSD, b.Dia_danh ";
            }
            else
            {
                sTemp += " order by SH_BD,Ma_Thua ";
            }
            
            // The query text is passed to OConnection.ConnectDB, and the results are read
            // afterwards from OConnection.oDataSet. If it holds no tables, the loop is skipped and
            // the file contains only the title block.
            OConnection.ConnectDB(sTemp);
            // sotrang holds the total number of result rows. It is used only to detect the last
            // record so that the final page gets its closing rows.
            int sotrang = 0;
            // sDiaChi and sDiaChi1 hold the first and second lines of the address. sNguonGoc and
            // sNguonGoc1 do the same for the origin text. All four are reset or rebuilt for each
            // record.
            string sDiaChi = "";
            string sDiaChi1 = "";
            string sNguonGoc = "";
            string sNguonGoc1 = "";
            // These are the records per page. By default page 1 holds socotineo records (16) and
            // later pages hold socot records (24). Without rChonMTD each record takes two sheet
            // rows, so the counts drop to 12 and 16, giving 24 and 32 sheet rows of data.
            int socot = 24;
            int socotineo = 16;
            if (!rChonMTD.Checked)
            {
                socot = 16;
                socotineo = 12;
            }
            // danh is the record's 1-based position within the current page; the value 1 triggers
            // the page header. solantrang is the current page number shown in the header.
            int danh = 1;
            int solantrang = 1;
            // sCSDcu holds the Ma_CSD of the previous record. Comparing against it marks the first
            // record of each run of the same owner.
            string sCSDcu = "";
            // bCSD is true when the current record starts a new owner run. In the two-row layout
            // it decides whether the second address line is printed or left blank.
            bool bCSD = true;
            
            // iStt is the zero-based index of the record across all pages. Its value plus one is
            // written as the running serial number, and it is compared with sotrang - 1 to find
            // the last record.
            int iStt = 0;
            if (OConnection.oDataSet.Tables.Count > 0)
            {
                // The result table is kept in the form field tbltemp. Rows are processed in the
                // order the query returned them.
                tbltemp = OConnection.oDataSet.Tables[0];
                sotrang = tbltemp.Rows.Count;

                // For each record the loop runs the same sequence: page header if needed, address
                // and origin splitting, owner-change check, data rows, page closing if needed,
                // then counter updates. The counters must be updated last, because the closing
                // test reads their values for the record just written.
                foreach (DataRow dr in tbltemp.Rows)
                {
                    // danh equals 1 for the first record of every page. This holds at the start
                    // and after each page-break reset, so every page repeats the page number and
                    // both header rows.
                    if (danh == 1)
                    {

                        if (rChonMTD.Checked)
                        {
                            // A blank merged row separates the pages. It is followed by the
                            // right-aligned page number built from solantrang.
                            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.1875' ss:StyleID='s81'>");
                            Exceloutput.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s85'/>");
                            Exceloutput.WriteLine(" </Row>");
                            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.25' ss:StyleID='s81'>");
                            Exceloutput.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s87'><Data ss:Type='String'>Trang số: " + solantrang + "</Data></Cell>");
                            Exceloutput.WriteLine(" </Row>");
                            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
                            // Each caption is split over two header rows, with the word on this
                            // row and its continuation in the same column of the next row. Name
                            // and address are instead single cells merged down over both rows.
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Số</Data></Cell>");
                            // The name and address captions switch on rdSDDNamgiu, matching the
                            // Ma_DTSD filter in the query.
                            if (rdSDDNamgiu.Checked)
                            { Exceloutput.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Họ và tên</Data></Cell>"); }
                            else { Exceloutput.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Tên tổ chức</Data></Cell>"); }
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Năm</Data></Cell>");
                            if (rdSDDNamgiu.Checked)
                            { Exceloutput.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell>");}
                            else{ Exceloutput.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ trụ sở</Data></Cell>"); }
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Số</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Số </Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Tờ</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Thửa</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Diện tích</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Đất ở </Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Mục đích</Data></Cell>");
                            Exceloutput.WriteLine(" </Row>");
                            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
                            // The cells that are merged down from the row above occupy columns 2
                            // and 4 of this row. ss:Index='3' and ss:Index='5' skip over them, and
                            // without those indexes every later caption would shift one column to
                            // the left.
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>TT</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:Index='3' ss:StyleID='s186'><Data ss:Type='String'>sinh</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:Index='5' ss:StyleID='s186'><Data ss:Type='String'>GCN</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>vào sổ</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s186'><Data ss:Type='String'>bản đồ</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s186'><Data ss:Type='String'>số</Data></Cell>");
                            // The unit caption is written as rich text. The ss:Data element
                            // carries the html namespace, so B and Sup render a bold (m²) with a
                            // superscript 2. The line break inside the element is part of the same
                            // XML tag.
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s184'><ss:Data ss:Type='String'");
                            Exceloutput.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s184'><ss:Data ss:Type='String'");
                            Exceloutput.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>sử dụng</Data></Cell>");
                            Exceloutput.WriteLine(" </Row>");
                        }
                        else
                        {
                            // The alternative header uses the same pairing scheme. Here the
                            // time-of-use and origin captions are merged down in columns 10 and
                            // 11, so the second header row stops after column 9.
                            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='16.1875' ss:StyleID='s81'>");
                            Exceloutput.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s85'/>");
                            Exceloutput.WriteLine(" </Row>");
                            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.25' ss:StyleID='s81'>");
                            Exceloutput.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s87'><Data ss:Type='String'>Trang số: " + solantrang + "</Data></Cell>");
                            Exceloutput.WriteLine(" </Row>");
                            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.75'>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Số</Data></Cell>");
                            if (rdSDDNamgiu.Checked)
                            { Exceloutput.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Họ và tên</Data></Cell>"); }
                            else { Exceloutput.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Tên tổ chức</Data></Cell>"); }
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Năm</Data></Cell>");
                            if (rdSDDNamgiu.Checked)
                            { Exceloutput.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell>"); }
                            else { Exceloutput.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ trụ sở</Data></Cell>"); }
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Tờ</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Thửa </Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Diện tích</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Đất ở </Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Mục đích</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s187'><Data ss:Type='String'>Thời điểm bắt đầu sử dụng đất</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s188'><Data ss:Type='String'>Nguồn gốc sử dụng đất</Data></Cell>");
                            Exceloutput.WriteLine(" </Row>");
                            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.75'>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>TT</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:Index='3' ss:StyleID='s186'><Data ss:Type='String'>sinh</Data></Cell>");
                            // In this layout, ss:Index='5' skips the merged address column. The
                            // cells written after it fill columns 5 to 9, and columns 10 and 11
                            // come from the merged cells above.
                            Exceloutput.WriteLine(" <Cell ss:Index='5' ss:StyleID='s186'><Data ss:Type='String'>bản đồ</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>số</Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s186'><ss:Data ss:Type='String'");
                            Exceloutput.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s186'><ss:Data ss:Type='String'");
                            Exceloutput.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>sử dụng</Data></Cell>");
                            Exceloutput.WriteLine(" </Row>");
                        }
                    }
                    // sDiaChi1 is cleared for every record, so a second address line from the
                    // previous record never carries over. It stays empty unless the long-address
                    // split below fills it.
                    sDiaChi1 = "";
                    sDiaChi = dr["Dia_danhO"].ToString().Trim();
                    // When the trimmed Dia_danhO equals the listed text, the printed address comes
                    // from the full Dia_Chi column. Otherwise the address is built from Dia_danhO,
                    // SoNha and sXamCanh.
                    if (sDiaChi == "Xâm canh" || sDiaChi == "Xâm canh" || sDiaChi == "Xâm canh" || sDiaChi == "Xâm canh")
                    {
                        sDiaChi = dr["Dia_Chi"].ToString();
                        char[] splitter = { ' ' };
                        string[] arrItem = new string[0];
                        // The address is split on single spaces. A run of two spaces produces an
                        // empty entry, and empty entries count as words in the limits below.
                        arrItem = sDiaChi.Split(splitter);
                        // Addresses of 8 words or fewer stay whole in sDiaChi with no second line.
                        // Longer ones are cut at a word boundary chosen by length. The first line
                        // starts as words 0 to 6, joined by single spaces.
                        if (arrItem.Length > 8)
                        {
                            sDiaChi = arrItem[0].ToString().Trim() + " " + arrItem[1].ToString().Trim() + " " + arrItem[2].ToString().Trim();
                            sDiaChi = sDiaChi + " " + arrItem[3].ToString().Trim() + " " + arrItem[4].ToString().Trim();
                            sDiaChi = sDiaChi + " " + arrItem[5].ToString().Trim() + " " + arrItem[6].ToString().Trim();
                            // If the first seven words are shorter than 33 characters, word 7 is
                            // added. For example, if words 0 to 6 join to 30 characters and word 7
                            // has 4 letters, the result is 35 characters, so the remaining words
                            // from index 8 move to the second line.
                            if (sDiaChi.Length < 33)
                            {
                                sDiaChi = sDiaChi + " " + arrItem[7].ToString().Trim();
                                // If the line is still under 33 characters after word 7 is added,
                                // a ninth word may also stay on the first line. This happens only
                                // when at least 10 words exist, so that the second line does not
                                // end up empty.
                                if (sDiaChi.Length < 33)
                                {
                                    if (arrItem.Length > 9)
                                    {
                                        // Word 8 joins the first line, and every word from index 9
                                        // onward goes to the second line, each one prefixed with a
                                        // space.
                                        sDiaChi = sDiaChi + " " + arrItem[8].ToString().Trim();
                                        for (int i = 9; i < arrItem.Length; i++)
                                        {
                                            sDiaChi1 = sDiaChi1 + " " + arrItem[i].ToString().Trim();
                                        }
                                    }
                                    else
                                    {
                                        // With exactly 9 words, word 8 alone becomes the second
                                        // line.
                                        for (int i = 8; i < arrItem.Length; i++)
                                        {
                                            sDiaChi1 = sDiaChi1 + " " + arrItem[i].ToString().Trim();
                                        }
                                    }
                                }
                                else {
                                    // When adding word 7 reaches 33 characters or more, every word
                                    // from index 8 onward becomes the second line.
                                    for (int i = 8; i < arrItem.Length; i++)
                                     {
                                        sDiaChi1 = sDiaChi1 + " " + arrItem[i].ToString().Trim();
                                    }
                                }
                            }
                            else
                            {
                                // When the first seven words alone already reach 33 characters,
                                // the first line is rebuilt shorter if it exceeds 40. For example,
                                // at 45 characters only words 0 to 5 are kept and words from index
                                // 6 go to the second line. Between 33 and 40 the seven words stay.
                                if (sDiaChi.Length > 40)
                                {
                                    sDiaChi = arrItem[0].ToString().Trim() + " " + arrItem[1].ToString().Trim() + " " + arrItem[2].ToString().Trim();
                                    sDiaChi = sDiaChi + " " + arrItem[3].ToString().Trim() + " " + arrItem[4].ToString().Trim();
                                    sDiaChi = sDiaChi + " " + arrItem[5].ToString().Trim();
                                    for (int i = 6; i < arrItem.Length; i++)
                                    {
                                        sDiaChi1 = sDiaChi1 + " " + arrItem[i].ToString().Trim();
                                    }
                                }
                                else
                                {
                                    for (int i = 7; i < arrItem.Length; i++)
                                    {
                                        sDiaChi1 = sDiaChi1 + " " + arrItem[i].ToString().Trim();
                                    }
                                }
                            }
                            // Trimming removes the leading space that the concatenation loops add
                            // before the first word of the second line.
                            sDiaChi1 = sDiaChi1.Trim();
                        }

                    }
                    else
                    {
                        // For other addresses, a non-empty SoNha is placed before Dia_danhO. Only
                        // the rChonMTD layout also appends sXamCanh after a comma, since its
                        // address column is wider.
                        if (dr["SoNha"].ToString().Trim() != "")
                        {
                            if (rChonMTD.Checked)
                            {
                                sDiaChi = dr["SoNha"].ToString().Trim() + " " + sDiaChi + ", " + sXamCanh;
                            }
                            else
                            {
                                sDiaChi = dr["SoNha"].ToString().Trim() + " " + sDiaChi;
                            }
                        }
                        else
                        {
                            // With no SoNha, the rChonMTD layout still appends sXamCanh. The other
                            // layout keeps the trimmed Dia_danhO unchanged.
                            if (rChonMTD.Checked)
                            {
                                sDiaChi = sDiaChi + ", " + sXamCanh;
                            }
                        }
                    }
                    // sNguonGoc1 is cleared for every record. When chkgiaithich is unchecked,
                    // sNguonGoc is left as it was, because the row below then prints NguonGocTat
                    // instead.
                    sNguonGoc1 = "";
                    if (chkgiaithich.Checked)
                    {
                        sNguonGoc = dr["NguonGoc"].ToString();
                        char[] splitter = { ' ' };
                        string[] arrItem1 = new string[0];
                        // The full origin text is split on single spaces. If it has more than 5
                        // words, the first 5 stay on the first line and the rest move to the
                        // second. For example, seven words a b c d e f g give "a b c d e" and "f
                        // g". At 5 words or fewer the text stays whole.
                        arrItem1 = sNguonGoc.Split(splitter);
                        if (arrItem1.Length > 5)
                        {
                            sNguonGoc = arrItem1[0].ToString().Trim() + " " + arrItem1[1].ToString().Trim() + " " + arrItem1[2].ToString().Trim();
                            sNguonGoc = sNguonGoc + " " + arrItem1[3].ToString().Trim() + " " + arrItem1[4].ToString().Trim();
                            for (int i = 5; i < arrItem1.Length; i++)
                            {
                                sNguonGoc1 = sNguonGoc1 + " " + arrItem1[i].ToString().Trim();
                            }
                            sNguonGoc1 = sNguonGoc1.Trim();
                        }
                    }

                    

                    // The Ma_CSD comparison is trimmed on both sides, matching how sCSDcu is
                    // stored at the end of the loop. A new owner increments demso and sets bCSD; a
                    // repeated owner clears bCSD.
                    if (sCSDcu != dr["Ma_CSD"].ToString().Trim())
                    {
                        demso++;
                        bCSD = true;
                    }
                    else
                    {
                        bCSD = false;
                    }
                    // The rChonMTD layout writes one sheet row of 11 cells per record. The other
                    // layout writes two rows, with the second carrying the wrapped address and
                    // origin lines.
                    if (rChonMTD.Checked)
                    {
                        Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.1575'>");
                        // The serial number is iStt + 1, so the numbering runs on across pages
                        // instead of restarting on each page.
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='Number'>" + (iStt + 1) + "</Data></Cell>");
                        // SecurityElement.Escape replaces <, >, &, " and ' with XML entities. A
                        // name containing &, for example, then does not break the XML.
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + SecurityElement.Escape(dr["HoTen"].ToString()) + "</Data></Cell>");
                        // Nam_Sinh is read by this spelling although the query selects NAM_SINH.
                        // DataTable column lookup falls back to a case-insensitive match, so both
                        // names resolve to the same column.
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + dr["Nam_Sinh"].ToString() + "</Data></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>" + SecurityElement.Escape(sDiaChi) + "</Data></Cell>");
                        // An empty SoPhatHanhGCN, or a value of "0", leaves the cell empty but
                        // keeps the s153 style. This ensures the bordered grid still has all 11
                        // cells.
                        if (dr["SoPhatHanhGCN"].ToString() != "" && dr["SoPhatHanhGCN"].ToString() != "0")
                        {
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>" + dr["SoPhatHanhGCN"].ToString() + "</Data></Cell>");
                        }
                        else
                        {
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'></Cell>");
                        }
                        if (dr["SoGCN"].ToString() != "" && dr["SoGCN"].ToString() != "0")
                        {
                            int sovaosoGCN;
                            // SoGCN is parsed to an int and zero-padded to five digits after the
                            // CH prefix. For example, "123" becomes CH00123 and 123456 becomes
                            // CH123456. A value that does not parse, such as "12A", leaves
                            // sovaosoGCN at 0 and prints CH00000.
                            int.TryParse(dr["SoGCN"].ToString(),out sovaosoGCN);
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>CH" + string.Format("{0:00000}", sovaosoGCN) + "</Data></Cell>");
                        }
                        else
                        {
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'></Data></Cell>");
                        }
                        // SH_BD and Ma_Thua are written as Number cells using their plain ToString
                        // text. Their values must therefore read as numbers for the cell to be
                        // valid.
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s165'><Data ss:Type='Number'>" + dr["SH_BD"].ToString() + "</Data></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s166'><Data ss:Type='Number'>" + dr["Ma_Thua"].ToString() + "</Data></Cell>");
                        // The InvariantCulture conversion always writes a dot as the decimal
                        // separator, which Number cells require. For example, 125.5 stays "125.5"
                        // even when the current culture would format it as "125,5".
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + Convert.ToString(dr["Dien_Tich"], CultureInfo.InvariantCulture) + "</Data></Cell>");
                        // A DienTichTho that is empty or "0" gets a styled empty cell instead of a
                        // number, so the column stays blank for parcels without that area.
                        if (dr["DienTichTho"].ToString() != "" && dr["DienTichTho"].ToString() != "0")
                        {
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + Convert.ToString(dr["DienTichTho"], CultureInfo.InvariantCulture) + "</Data></Cell>");
                        }
                        else
                        {
                            Exceloutput.WriteLine("<Cell ss:StyleID='s167'/>");
                            
                        }
                       
                        // MDSuDung is written as a String cell with no escaping.
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + dr["MDSuDung"].ToString() + "</Data></Cell>");

                        Exceloutput.WriteLine(" </Row>");
                    }
                    else
                    {
                        // The first of the two rows in this layout holds the identifying fields
                        // plus time of use and origin, giving 11 cells that match the 11 column
                        // widths declared for this layout.
                        Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='13.7575'>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='Number'>" + (iStt + 1) + "</Data></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + SecurityElement.Escape(dr["HoTen"].ToString()) + "</Data></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + dr["Nam_Sinh"].ToString() + "</Data></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>" + SecurityElement.Escape(sDiaChi) + "</Data></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='Number'>" + dr["SH_BD"].ToString() + "</Data></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='Number'>" + dr["Ma_Thua"].ToString() + "</Data></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + Convert.ToString(dr["Dien_Tich"], CultureInfo.InvariantCulture) + "</Data></Cell>");
                        if (dr["DienTichTho"].ToString() != "" && dr["DienTichTho"].ToString() != "0")
                        {
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + Convert.ToString(dr["DienTichTho"], CultureInfo.InvariantCulture) + "</Data></Cell>");
                        }
                        else
                        {
                            Exceloutput.WriteLine("<Cell ss:StyleID='s167'/>");

                        }
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + dr["MDSuDung"].ToString() + "</Data></Cell>");
                        // ThoiDiemSuDungDat is written as text exactly as the row returns it.
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + dr["ThoiDiemSuDungDat"].ToString() + "</Data></Cell>");
                        // With chkgiaithich checked, the first line of the split origin text is
                        // printed. Otherwise the short NguonGocTat column is printed and no second
                        // line is used.
                        if (chkgiaithich.Checked)
                        {
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>" + SecurityElement.Escape(sNguonGoc) + "</Data></Cell>");
                        }
                        else
                        {
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>" + SecurityElement.Escape(dr["NguonGocTat"].ToString()) + "</Data></Cell>");
                        }

                        Exceloutput.WriteLine(" </Row>");
                        // The second row repeats the styles so the borders continue down the grid.
                        // Only the address column and the last column carry text: the address
                        // continuation and the origin continuation.
                        Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='13.7575'>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        // The address continuation is printed only on the first record of an owner
                        // run. Later parcels of the same owner leave it blank, so the long address
                        // is not repeated.
                        if(bCSD){Exceloutput.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>" + SecurityElement.Escape(sDiaChi1) + "</Data></Cell>");}
                        else {Exceloutput.WriteLine(" <Cell ss:StyleID='s95'></Cell>");}
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        Exceloutput.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        if (chkgiaithich.Checked)
                        {
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + SecurityElement.Escape(sNguonGoc1) + "</Data></Cell>");
                        }
                        else
                        {
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        }
                        Exceloutput.WriteLine(" </Row>");
                    }

                    // The page closes after this record when the page is full or the record is the
                    // last one: record 16 on page 1, or record 24 on a later page, in the default
                    // layout. Because the conditions are joined with OR, a record that is both the
                    // last one and fills its page closes the page only once.
                    if (((danh == socotineo) && (solantrang == 1)) || ((danh == socot) && !(solantrang == 1)) || (iStt == sotrang - 1))
                    {
                        if (rChonMTD.Checked)
                        {
                            // The first closing row is a blank row in the data styles. It keeps
                            // the dotted grid one row below the last record.
                            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s154'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s154'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s154'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s165'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s167'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s167'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s168'/>");
                            Exceloutput.WriteLine(" </Row>");

                            // The second closing row uses the top-bordered styles, so a solid line
                            // closes the page's table.
                            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s176'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s177'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s177'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s176'/>");
                            Exceloutput.WriteLine(" </Row>");
                        }
                        else
                        {
                            // Without rChonMTD the closing pair is written at the shorter row
                            // height used by the two-row record layout. The cells are the same 11
                            // styles.
                            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='13.7575'>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s154'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s154'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s154'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s165'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s153'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s167'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s167'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s168'/>");
                            Exceloutput.WriteLine(" </Row>");

                            Exceloutput.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='13.7575'>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s175'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s176'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s177'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s177'/>");
                            Exceloutput.WriteLine(" <Cell ss:StyleID='s176'/>");
                            Exceloutput.WriteLine(" </Row>");
                        }

                    }
                    // The page-break reset sets danh to 0 and moves to the next page. The
                    // increment below then makes danh 1 for the next record, which triggers a
                    // fresh header. For example, with the default counts, record 17 starts page 2
                    // and record 41 starts page 3.
                    if ((danh == socotineo) && (solantrang == 1))
                    {
                        danh = 0;
                        solantrang++;
                    }
                    // This check cannot fire right after the first one, because danh is already 0
                    // by then and socot is greater than 0. Each page therefore advances solantrang
                    // exactly once.
                    if ((danh == socot) && !(solantrang == 1))
                    {
                        danh = 0;
                        solantrang++;
                    }
                    danh++;
                    // The trimmed Ma_CSD is saved only after the rows are written, so the next
                    // record compares itself against this one.
                    sCSDcu = dr["Ma_CSD"].ToString().Trim();
                    iStt++;
                    // demsodong is a form field that counts processed records. Each time it passes
                    // 100 it goes back to 0 and the bar is emptied, so the bar cycles rather than
                    // showing overall progress.
                    demsodong++;
                    if (demsodong > 100)
                    {
                        demsodong = 0;
                        progressBar1.Value = 0;
                    }
                    // PerformStep advances the bar by its Step value, and the bar stops at its
                    // Maximum.
                    progressBar1.PerformStep();
                }
            }


            // The Table element closes after the last data row. The worksheet options that follow
            // are fixed and do not depend on the data.
            Exceloutput.WriteLine(" </Table>");
            Exceloutput.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
            Exceloutput.WriteLine(" <PageSetup> ");
            // Pages print in landscape with zero header and footer margins. Page margins are given
            // in inches.
            Exceloutput.WriteLine(" <Layout x:Orientation='Landscape'/>");
            Exceloutput.WriteLine(" <Header x:Margin='0'/> ");
            Exceloutput.WriteLine(" <Footer x:Margin='0'/> ");
            Exceloutput.WriteLine(" <PageMargins x:Bottom='0.5' x:Left='0.7' x:Right='0.4' x:Top='0.5'/> ");
            Exceloutput.WriteLine(" </PageSetup> ");
            Exceloutput.WriteLine(" <Unsynced/> ");
            Exceloutput.WriteLine(" <Print> ");
            Exceloutput.WriteLine(" <ValidPrinterInfo/> ");
            Exceloutput.WriteLine(" <PaperSizeIndex>9</PaperSizeIndex> ");
            Exceloutput.WriteLine(" <HorizontalResolution>300</HorizontalResolution> ");
            Exceloutput.WriteLine(" <VerticalResolution>300</VerticalResolution> ");
            Exceloutput.WriteLine(" </Print> ");
            Exceloutput.WriteLine(" <Zoom>115</Zoom> ");
            Exceloutput.WriteLine(" <Selected/> ");
            Exceloutput.WriteLine(" <TopRowVisible>3</TopRowVisible> ");
            Exceloutput.WriteLine(" <Panes> ");
            Exceloutput.WriteLine(" <Pane> ");
            Exceloutput.WriteLine(" <Number>3</Number> ");
            Exceloutput.WriteLine(" <ActiveRow>1</ActiveRow> ");
            Exceloutput.WriteLine(" <ActiveCol>5</ActiveCol> ");
            Exceloutput.WriteLine(" </Pane> ");
            Exceloutput.WriteLine(" </Panes> ");
            // Object and scenario protection are off, and the Allow elements keep formatting,
            // resizing and sorting available on the sheet.
            Exceloutput.WriteLine(" <ProtectObjects>False</ProtectObjects> ");
            Exceloutput.WriteLine(" <ProtectScenarios>False</ProtectScenarios> ");
            Exceloutput.WriteLine(" <AllowFormatCells/> ");
            Exceloutput.WriteLine(" <AllowSizeCols/> ");
            Exceloutput.WriteLine(" <AllowSizeRows/> ");
            Exceloutput.WriteLine(" <AllowSort/> ");
            Exceloutput.WriteLine(" </WorksheetOptions> ");
            Exceloutput.WriteLine(" </Worksheet> ");
            // The closing Workbook tag must come last. If anything is written after it, the XML
            // document is no longer well-formed.
            Exceloutput.WriteLine(" </Workbook> ");

            // Close flushes the buffered text to disk and releases the file. Until this call the
            // file may be incomplete on disk.
            Exceloutput.Close();

            // The bar is reset once the file is complete, and the message box then blocks until
            // the user dismisses it, using GlobalDefining.messCaption as the title.
            progressBar1.Value = 0;
            MessageBox.Show("Da tao xong danh sach chua du dieu kien cap giay chung nhan!", GlobalDefining.messCaption);
        }
        #endregion taodsdutcgcn
    }
}
