/*
 * Builds an Excel XML Spreadsheet workbook on disk. The workbook lists the land parcels whose
 * eligibility flag `DuDieuKienCapGiay` is 0 and whose `DN` flag is set, and the user is told when
 * the file is finished. The `ckDatO` check box picks one of two variants: owners with `Ma_DTSD`
 * equal to '1' or all others. That choice changes the file name, the SQL filter and two column
 * captions. The method writes a fixed header with every cell style, then a title block built from
 * the form's heading strings, then one worksheet row per query row. Those rows are split into
 * printed pages of 16 rows on the first page and 24 after it, and each page carries its own page
 * number, column header and closing border rows.
 */
namespace LIS
{
    public partial class frmDanhSachCongKhaiChuaDDKCG : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments and works entirely through the form's fields (`strSQL`, `oTable`,
        /// `oDataAccess`, `iValue`, the heading strings) and controls. It reads check boxes and
        /// steps `progressBar1`, so it has to run on the thread that owns the form. The whole
        /// export happens in one synchronous pass from opening the file to the final message box.
        /// </summary>
        private void XuatDanhSachChuaDuDieuKien()
        {
            // Starts at zero and is increased each time a row's `Ma_CSD` differs from the previous
            // row's. It therefore counts runs of the same owner code, which equals the number of
            // distinct owners only when the chosen ordering keeps an owner's parcels together.
            int i = 0;
            // Receives the number of result rows. The loop compares its zero-based row index with
            // `y - 1` to find the last row, so the closing border rows are written even when the
            // last page is only partly filled.
            int y = 0;
            // Full output path: a subfolder of the application's startup folder named after
            // `strMaXa`, with the same code also put in front of the file name.
            string Path;

            // The same `ckDatO` test later chooses the SQL filter on `Ma_DTSD` and the name and
            // address captions, so the file name always matches the kind of owner written into it.
            if (ckDatO.Checked)
                Path = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "DSChuaDuDieuKien5.xls";
            else
                Path = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "ToChucChuaDuDieuKien5.xls";
                
            // `StreamWriter(path)` creates or overwrites the file and writes UTF-8 text. That
            // suits the XML declaration below, which names no encoding, and lets the Vietnamese
            // strings pass through unchanged. If the `strMaXa` subfolder does not exist, the
            // constructor throws before anything is written.
            System.IO.StreamWriter oXls = new System.IO.StreamWriter(Path);

            // Every line of the workbook is written as literal XML text in document order, so
            // elements have to be opened and closed by hand. An element opened here but closed
            // elsewhere in the method must stay balanced when lines are added or removed.
            oXls.WriteLine("<?xml version='1.0'?> ");
            // This processing instruction marks the text as an Excel XML spreadsheet, so Excel
            // opens it as a workbook even though the file carries an `.xls` extension.
            oXls.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            // The `ss`, `x`, `o` and `html` prefixes declared on the root are used by all later
            // elements. The `html` namespace is what the rich-text header cells rely on to print
            // square metres with a superscript 2.
            oXls.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            oXls.WriteLine("  xmlns:o='urn:schemas-microsoft-com:office:office'");
            oXls.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel'");
            oXls.WriteLine("  xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            oXls.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            // Fixed workbook metadata that is written the same way on every export; nothing from
            // the query reaches this block.
            oXls.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            oXls.WriteLine(" <Author>MinhAn</Author> ");
            oXls.WriteLine(" <LastAuthor>QuocBao</LastAuthor> ");
            oXls.WriteLine(" <LastPrinted>2012-04-10T07:33:38Z</LastPrinted> ");
            oXls.WriteLine(" <Created>2006-09-16T00:32:45Z</Created> ");
            oXls.WriteLine(" <LastSaved>2012-04-10T07:34:39Z</LastSaved> ");
            oXls.WriteLine(" <Company>Cong ty Vi du</Company> ");
            oXls.WriteLine(" <Version>12.00</Version> ");
            oXls.WriteLine(" </DocumentProperties>");
            // Window size and position are fixed values. `ProtectStructure` set to True locks the
            // sheet structure of the workbook, while the cells keep the permissions listed in the
            // worksheet options at the end.
            oXls.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            oXls.WriteLine(" <WindowHeight>8850</WindowHeight> ");
            oXls.WriteLine(" <WindowWidth>11355</WindowWidth> ");
            oXls.WriteLine(" <WindowTopX>480</WindowTopX> ");
            oXls.WriteLine(" <WindowTopY>60</WindowTopY> ");
            oXls.WriteLine(" <ProtectStructure>True</ProtectStructure> ");
            oXls.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
            oXls.WriteLine(" </ExcelWorkbook> ");
            // Every `ss:StyleID` referenced later by a cell, a row or a column must be declared in
            // this block. To give a cell a new look, add a `Style` element here with a fresh ID
            // and then refer to it. The IDs are only labels to match on.
            oXls.WriteLine(" <Styles>");
            // The Default style applies to any cell that names no style, giving it the Fixed
            // number format.
            oXls.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            oXls.WriteLine(" <NumberFormat ss:Format='Fixed'/>");
            oXls.WriteLine(" </Style>");
            // The m-prefixed styles are bold, centred and boxed. `m38044196` and `m38044096` are
            // used by the name and address captions, which merge down over both header rows, so
            // their borders have to enclose the two-row cell.
            oXls.WriteLine(" <Style ss:ID='m38044096'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='m38044196'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='m38043912'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='m38043932'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='m38043952'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='m24576100'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            // `s62` is left-aligned, wrapping, 13 pt text without borders and unprotected. It is
            // used for the committee line in the top-left heading block.
            oXls.WriteLine(" <Style ss:ID='s62'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/>");
            oXls.WriteLine(" <Borders/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/>");
            oXls.WriteLine(" <Protection ss:Protected='0'/>");
            oXls.WriteLine(" </Style>");
            // `s65` and `s69` are centred bold 11 pt styles for the heading on the right. `s69`
            // adds an underline and also fills the empty cells of the document-number row.
            oXls.WriteLine(" <Style ss:ID='s65'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s66'>");
            oXls.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s67'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/>");
            oXls.WriteLine(" <Borders/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s69'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1' ss:Underline='Single'/>");
            oXls.WriteLine(" </Style>");
            // `s71` and `s74` are bold 14 pt styles used only on empty filler cells, so they
            // affect row appearance but show no text.
            oXls.WriteLine(" <Style ss:ID='s71'>");
            oXls.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s72'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/>");
            oXls.WriteLine(" <Borders/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1' ss:Underline='Single'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s74'>");
            oXls.WriteLine(" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
            oXls.WriteLine(" <Borders/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s75'>");
            // `s75` is the plain left-aligned 11 pt style for the document-number cell.
            oXls.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s77'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s78'>");
            oXls.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s81'>");
            oXls.WriteLine(" <Font ss:FontName='Arial'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s83'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            // `s85` is a centred, borderless 11 pt style for the blank spacer row that starts each
            // page.
            oXls.WriteLine(" <Style ss:ID='s85'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            oXls.WriteLine(" </Style>");
            // `s87` is right-aligned with only a bottom line. It holds the page-number label
            // directly above each page's column header.
            oXls.WriteLine(" <Style ss:ID='s87'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Top'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            oXls.WriteLine(" </Style>");
            // `s95` and the `s153`–`s168` styles share one pattern: continuous left and right
            // borders with a dotted bottom border. Stacked data rows therefore read as ruled lines
            // inside boxed columns.
            oXls.WriteLine(" <Style ss:ID='s95'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            oXls.WriteLine(" <NumberFormat/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s107'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" <NumberFormat/>");
            oXls.WriteLine(" </Style>");
            // `s108` and `s109` show one decimal place and are right-aligned for numeric totals.
            // With format '0.0', a stored 123.45 displays as 123.5 while the cell value itself
            // stays unchanged.
            oXls.WriteLine(" <Style ss:ID='s108'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s109'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            oXls.WriteLine(" </Style>");
            // `s139` is bold, underlined, wrapping 13 pt text for the agency line under the
            // committee name.
            oXls.WriteLine(" <Style ss:ID='s139'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/>");
            oXls.WriteLine(" <Borders/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' ss:Underline='Single'/>");
            oXls.WriteLine(" </Style>");
            // `s145` is the centred 11 pt style for the location line in the title block; `s146`
            // is its italic counterpart.
            oXls.WriteLine(" <Style ss:ID='s145'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s146'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Italic='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s153'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            oXls.WriteLine(" <NumberFormat/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s154'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            oXls.WriteLine(" <NumberFormat/>");
            oXls.WriteLine(" </Style>");
            // `s165` uses number format '0', so map sheet numbers in column 7 display as whole
            // numbers.
            oXls.WriteLine(" <Style ss:ID='s165'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            oXls.WriteLine(" <NumberFormat ss:Format='0'/>");
            oXls.WriteLine(" </Style>");
            // `s166` right-aligns parcel numbers without forcing a number format.
            oXls.WriteLine(" <Style ss:ID='s166'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            oXls.WriteLine(" <NumberFormat/>");
            oXls.WriteLine(" </Style>");
            // `s167` displays areas with one decimal place, for example 250 as 250.0. It is also
            // used for the blank residential-area cell, so that column keeps its ruled look.
            oXls.WriteLine(" <Style ss:ID='s167'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            oXls.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            oXls.WriteLine(" </Style>");
            // `s168` is the centred, dotted-bottom style for the land-use code, the columns about
            // the old parcel and the blank note column.
            oXls.WriteLine(" <Style ss:ID='s168'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            oXls.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            oXls.WriteLine(" </Style>");
            // `s175`, `s176` and `s177` have only a top border. They make up the second closing
            // row of each page, drawing the line that ends the framed table.
            oXls.WriteLine(" <Style ss:ID='s175'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s176'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" <NumberFormat/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s177'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s178'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Top'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            oXls.WriteLine(" </Style>");
            // `s179` and `s181`–`s183` have no bottom border, so each caption in the first header
            // row runs visually into the cell below it. `s184` and `s186` close the second header
            // row with a bottom line.
            oXls.WriteLine(" <Style ss:ID='s179'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s181'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s182'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s183'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s184'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s186'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s187'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            oXls.WriteLine(" <NumberFormat/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s188'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            oXls.WriteLine(" <Borders>");
            oXls.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            oXls.WriteLine(" ss:Color='#000000'/>");
            oXls.WriteLine(" </Borders>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            oXls.WriteLine(" <Style ss:ID='s189'>");
            oXls.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            oXls.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/>");
            oXls.WriteLine(" </Style>");
            // The styles block ends here. The single worksheet follows, and its cells may only use
            // IDs declared above.
            oXls.WriteLine(" </Styles>");

            // First half of the list title; the next title row continues the sentence with the
            // words about house ownership and other attached assets.
            string sDeNghi= "Các trường hợp chưa đủ điều kiện cấp Giấy chứng nhận quyền sử dụng đất,";

            // The sheet name must not contain characters Excel forbids in sheet names, such as a
            // slash or a colon. Any change to this name has to respect that rule.
            oXls.WriteLine(" <Worksheet ss:Name='DSDuDKCapGiay'>");
            // `ExpandedRowCount` is set far above any row count this loop can produce, so the
            // declared bound never falls below the number of rows written. `ExpandedColumnCount`
            // 18 covers the 16 columns each row fills.
            oXls.WriteLine(" <Table ss:ExpandedColumnCount='18' ss:ExpandedRowCount='9999999' x:FullColumns='1'");
            oXls.WriteLine("  x:FullRows='1' ss:DefaultRowHeight='15'>");
            // Widths are in points for columns 1 to 16 in order. The element with `Span='1'`
            // covers both columns 7 and 8, which is why the next element states `Index='9'`
            // explicitly rather than relying on position.
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.75'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='80'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='29.25'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='88.75'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.5'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.25'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='32' ss:Span='1'/>");
            oXls.WriteLine(" <Column ss:Index='9' ss:AutoFitWidth='0' ss:Width='50.5'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='31.25'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.5'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='32.5'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='46.5'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='45.5'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.5'/>");
            oXls.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='46.5'/>");
            // `MergeAcross` counts the additional columns, so 3 spans columns 1 to 4 and 6 spans
            // columns 5 to 11. The three `s66` cells then occupy columns 12 to 14.
            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.25'>");
            // `strTenUyBan` is inserted in upper case after the fixed committee prefix. It is
            // written without XML escaping, unlike the data cells below.
            oXls.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s62'><Data ss:Type='String'>ỦY BAN NHÂN DÂN " + strTenUyBan.ToUpper() + "</Data></Cell>");
            oXls.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s65'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>");
            oXls.WriteLine(" <Cell ss:StyleID='s66'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s66'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s66'/>");
            oXls.WriteLine(" </Row>");
            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.25'>");
            // `strCoQuan` is upper-cased and padded with spaces on both sides inside a
            // left-aligned merged cell, which moves the text toward the middle of columns 1 to 4.
            oXls.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s139'><Data ss:Type='String'>                " + strCoQuan.ToUpper() + "              </Data></Cell>");
            oXls.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s69'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>");
            oXls.WriteLine(" <Cell ss:StyleID='s71'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s71'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s71'/>");
            oXls.WriteLine(" </Row>");
            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.25'>");
            // The number line keeps only spaces where the document number would go, followed by
            // the fixed suffix.
            oXls.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s75'><Data ss:Type='String'>                   Số:              /DSTB-</Data></Cell>");
            oXls.WriteLine(" <Cell ss:StyleID='s72'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s72'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s74'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s69'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s69'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s69'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s69'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s71'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s71'/>");
            oXls.WriteLine(" <Cell ss:StyleID='s71'/>");
            oXls.WriteLine(" </Row>");
            // `MergeAcross='15'` makes the title span all 16 columns, which keeps it centred over
            // the whole table.
            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
            oXls.WriteLine(" <Cell ss:MergeAcross='15' ss:StyleID='s189'><Data ss:Type='String'>DANH SÁCH CÔNG KHAI</Data></Cell>");
            oXls.WriteLine(" </Row>");
            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
            oXls.WriteLine(" <Cell ss:MergeAcross='15' ss:StyleID='s83'><Data ss:Type='String'>" + sDeNghi + "</Data></Cell>");
            oXls.WriteLine(" </Row>");
            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.75'>");
            oXls.WriteLine(" <Cell ss:MergeAcross='15' ss:StyleID='s83'><Data ss:Type='String'>quyền sở hữu nhà ở và tài sản khác gắn liền với đất</Data></Cell>");
            oXls.WriteLine(" </Row>");
            // The row-level `s81` style applies to row cells not written explicitly, while the
            // merged location cell uses `s145`.
            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0875' ss:StyleID='s81'>");
            oXls.WriteLine(" <Cell ss:MergeAcross='15' ss:StyleID='s145'><Data ss:Type='String'>Tại " + strXaPhuong + "</Data></Cell>");
            oXls.WriteLine(" </Row>");


                // Resets the owner-run counter before the query is run, so it counts only rows of
                // this export.
                i = 0;
                // The query joins owners (a), parcels (b) and land-use types (c) through
                // conditions in the WHERE clause. `HoTen` joins surname and given name with two
                // spaces using `&`. Unqualified columns such as `SoNha` or `NAM_SINH` must exist
                // in exactly one of the three tables for the query to resolve.
                strSQL = "SELECT a.Ma_CSD, b.ThuTuDSCDDKCG, b.TrangCDDKCG, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, NAM_SINH, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, ";
                strSQL += " b.SH_BD, b.Dien_Tich, b.DienTichTho, b.Ma_Thua, c.MDSuDung, b.NguonGoc, b.NguonGocTat, b.ThoiDiemSuDungDat, a.Ma_Xa ";
                strSQL += " ,SoNha,SoPhatHanhGCN, SoGCN, LoaiDon, ToCu, ThuaCu,MDSDCu, DienTichCu ";
                strSQL += "  FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c ";
                // `Abs` makes the filter match a flag stored as either 1 or -1 for true and 0 for
                // false. Only rows with the `DN` flag set and the eligibility flag cleared are
                // listed.
                strSQL += " WHERE a.Ma_CSD=b.Ma_CSD AND b.MA_MDSD=c.MDSuDung AND Abs(DN)=1 AND Abs([DuDieuKienCapGiay])=0 ";
                // `Ma_DTSD` is compared as text against '1'. The residential variant keeps only
                // that code and the other variant keeps everything else, so together the two
                // exports cover every code.
                if (ckDatO.Checked)
                    strSQL += " and a.Ma_DTSD = '1' ";
                else
                    strSQL += " and a.Ma_DTSD <> '1' ";

                // When `rbTheoMaHS` is checked, rows follow the chain of code columns and then
                // owner and place, so an owner's parcels stay adjacent. Otherwise they are sorted
                // by map sheet and parcel number, and the same owner can appear in separate runs.
                if (rbTheoMaHS.Checked)
                    strSQL += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD, a.Ma_CSD, b.Dia_danh ";
                else
                    strSQL += " order by SH_BD,Ma_Thua ";

                // `ConnectDB` runs `strSQL` and leaves its results in `oDataAccess.oDataSet`. Only
                // the first table of that data set is read here.
                oDataAccess.ConnectDB(strSQL);

                // With no result table the loop is skipped but the closing XML is still written.
                // The file then holds only the heading and title block, without a page number or
                // column header.
                if (oDataAccess.oDataSet.Tables.Count > 0)
                {
                    // `oTable` is a form field, so after the export it still refers to the last
                    // result table.
                    oTable = oDataAccess.oDataSet.Tables[0];
                    y = oTable.Rows.Count;
                    // `strDiaDanh` holds the address shown in column 4. `strTrichYeu` receives the
                    // trailing words that are split off a long address.
                    string strDiaDanh = "";
                    string strTrichYeu = "";
                    // `strNguonGoc` keeps its value from row to row when `ckTatNguongGoc` is
                    // unchecked, because only `strNguonGocTat` is cleared at the start of each
                    // row.
                    string strNguonGoc = "", strNguonGocTat = "";

                    int i1 = 24;//Số thửa tối đa trong 1 trang tiếp
                    int i2 = 16;//Số thửa tối đa trong 1 trang đầu
                    // One-based position of the current row on its printed page. Whenever it
                    // equals 1, a fresh page header is written before the data row.
                    int i3 = 1;
                    // Page number printed in the "Trang số" label. It also selects which limit
                    // applies: `i2` on page 1 and `i1` on later pages.
                    int iTrang = 1;
                    // Owner code of the previous row. It starts empty, so the first row with a
                    // non-blank `Ma_CSD` always counts as a new owner.
                    string strMaHS = "";
                    // Set on every row to whether the owner code changed from the previous row.
                    bool bTang = true;

                    // Zero-based index of the current result row. It drives both the serial number
                    // in column 1 and the last-row test that closes the final page.
                    int iVTT = 0;
                    foreach (System.Data.DataRow oRow in oTable.Rows)
                    {
                        // True for the first row and for the first row after every page break,
                        // because the break resets `i3` to 0 and the increment at the end of the
                        // loop raises it to 1.
                        if (i3 == 1)
                        {
                            // Blank spacer row merged over columns 1 to 11, separating each page
                            // from the content above it.
                            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.1875' ss:StyleID='s81'>");
                            oXls.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s85'/>");
                            oXls.WriteLine(" </Row>");

                            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.25' ss:StyleID='s81'>");
                            // `iTrang` is inserted as text, for example "Trang số: 2" on the
                            // second page.
                            oXls.WriteLine(" <Cell ss:MergeAcross='15' ss:StyleID='s87'><Data ss:Type='String'>Trang số: " + iTrang + "</Data></Cell>");
                            oXls.WriteLine(" </Row>");

                            // First header row. The name and address captions merge down
                            // (`MergeDown='1'`) into the second header row; the other captions are
                            // split into two halves across the rows.
                            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
                            oXls.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Số</Data></Cell>");
                            // Residential owners are listed by personal name and the other variant
                            // by organisation name, matching the value chosen later for column 2.
                            if (ckDatO.Checked)
                                oXls.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Họ và tên</Data></Cell>");
                            else
                                oXls.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Tên tổ chức</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Năm</Data></Cell>");
                            // The address caption likewise switches between a permanent residence
                            // address and a head-office address.
                            if (ckDatO.Checked)
                                oXls.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell>");
                            else
                                oXls.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ trụ sở</Data></Cell>");


                            // Columns 5 to 16 in order: certificate issue number, record number,
                            // map sheet, parcel, area, residential area, use purpose, old sheet,
                            // old parcel, old area, old land type and note.
                            oXls.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Số</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Số </Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Tờ</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Thửa</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Diện tích</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Đất ở </Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Mục đích</Data></Cell>");

                            oXls.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Số tờ</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Số thửa</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Diện tích</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Loại đất</Data></Cell>");

                            oXls.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Ghi chú</Data></Cell>");
                            oXls.WriteLine(" </Row>");

                            // Second header row. Columns 2 and 4 are already filled by the merged
                            // captions above, so `ss:Index='3'` and `ss:Index='5'` jump over them
                            // to keep the later cells in the right columns.
                            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
                            oXls.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>TT</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:Index='3' ss:StyleID='s186'><Data ss:Type='String'>sinh</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:Index='5' ss:StyleID='s186'><Data ss:Type='String'>GCN</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>vào sổ</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s186'><Data ss:Type='String'>bản đồ</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s186'><Data ss:Type='String'>số</Data></Cell>");
                            // This cell uses `ss:Data` with the `html` namespace so the `B` and
                            // `Sup` tags render a bold unit with a superscript 2. A plain `Data`
                            // element would show the tags as literal text.
                            oXls.WriteLine(" <Cell ss:StyleID='s184'><ss:Data ss:Type='String'");
                            oXls.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s184'><ss:Data ss:Type='String'");
                            oXls.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>sử dụng</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>cũ</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>cũ</Data></Cell>");
                            // The old-area caption uses the same rich-text form as the two area
                            // captions above, prefixed with the word for "old".
                            oXls.WriteLine(" <Cell ss:StyleID='s184'><ss:Data ss:Type='String'");
                            oXls.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>cũ (m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>cũ</Data></Cell>");
                            oXls.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'></Data></Cell>");
                            oXls.WriteLine(" </Row>");
                        }

                        //Xử lý địa chỉ thường trú
                        strTrichYeu = ""; strDiaDanh = oRow["Dia_danhO"].ToString().Trim();

                        // When the residence place name matches the marker text in this condition,
                        // the address is taken from `Dia_Chi` instead. It is then cut into a
                        // display part and a remainder by counting words.
                        if (strDiaDanh == "Xâm canh" || strDiaDanh == "Xâm canh" || strDiaDanh == "Xâm canh" || strDiaDanh == "Xâm canh")
                        {
                            // `Dia_Chi` is taken without trimming, so leading spaces become empty
                            // tokens in the split below.
                            strDiaDanh = oRow["Dia_Chi"].ToString();

                            char[] arrayChar = {' '};
                            string[] sa = new string[0];
                            // The split uses single spaces and keeps empty entries. Two spaces in
                            // a row add an empty token that counts toward the length tests and
                            // adds an extra space when words are joined again.
                            sa = strDiaDanh.Split(arrayChar);

                            // Only addresses of more than 8 tokens are shortened. Shorter ones
                            // keep the whole `Dia_Chi` text and leave `strTrichYeu` empty.
                            if (sa.Length > 8)
                            {
                                // Joins the first seven tokens with single spaces as the starting
                                // display part; their lengths then decide how much more is added.
                                strDiaDanh = sa[0].ToString().Trim() + " " + sa[1].ToString().Trim() + " " + sa[2].ToString().Trim();
                                strDiaDanh = strDiaDanh + " " + sa[3].ToString().Trim() + " " + sa[4].ToString().Trim();
                                strDiaDanh = strDiaDanh + " " + sa[5].ToString().Trim() + " " + sa[6].ToString().Trim();

                                // Under 33 characters the eighth token is added. For example,
                                // seven tokens totalling 28 characters plus " " and a 3-letter
                                // eighth word give 32, which is still under 33, so a ninth token
                                // may follow.
                                if (strDiaDanh.Length < 33)
                                {
                                    strDiaDanh = strDiaDanh + " " + sa[7].ToString().Trim();

                                    if (strDiaDanh.Length < 33)
                                    {
                                        // A ninth token is added to the display only when a tenth
                                        // exists. For exactly nine tokens the ninth moves into
                                        // `strTrichYeu` instead.
                                        if (sa.Length > 9)
                                        {
                                            strDiaDanh = strDiaDanh + " " + sa[8].ToString().Trim();

                                            // Tokens from index 9 onward form the remainder, each
                                            // prefixed with a space; the leading space is trimmed
                                            // after the branches.
                                            for (int j = 9; j < sa.Length; j++)
                                                strTrichYeu = strTrichYeu + " " + sa[j].ToString().Trim();
                                        }
                                        else
                                        {
                                            for (int j = 8; j < sa.Length; j++)
                                                strTrichYeu = strTrichYeu + " " + sa[j].ToString().Trim();
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the eighth token pushes the length to 33 or
                                        // more; the display keeps eight tokens and the rest go to
                                        // the remainder.
                                        for (int j = 8; j < sa.Length; j++)
                                            strTrichYeu = strTrichYeu + " " + sa[j].ToString().Trim();
                                    }
                                }
                                else
                                {
                                    // If the first seven tokens already exceed 40 characters, the
                                    // display is cut back to six tokens and everything from the
                                    // seventh token onward becomes the remainder.
                                    if (strDiaDanh.Length > 40)
                                    {
                                        strDiaDanh = sa[0].ToString().Trim() + " " + sa[1].ToString().Trim() + " " + sa[2].ToString().Trim();
                                        strDiaDanh = strDiaDanh + " " + sa[3].ToString().Trim() + " " + sa[4].ToString().Trim();
                                        strDiaDanh = strDiaDanh + " " + sa[5].ToString().Trim();

                                        for (int j = 6; j < sa.Length; j++)
                                            strTrichYeu = strTrichYeu + " " + sa[j].ToString().Trim();
                                    }
                                    else
                                    {
                                        // Between 33 and 40 characters the seven tokens stay as
                                        // they are and the remainder starts at the eighth token.
                                        for (int j = 7; j < sa.Length; j++)
                                            strTrichYeu = strTrichYeu + " " + sa[j].ToString().Trim();
                                    }
                                }

                                // Removes the leading space left by the joining loops, so the
                                // remainder starts with a word.
                                strTrichYeu = strTrichYeu.Trim();
                            }
                        }
                        else
                        {
                            // Normal addresses use the trimmed `Dia_danhO`, with the house number
                            // in front when `SoNha` is not blank.
                            if (oRow["SoNha"].ToString().Trim() != "")
                            {
                                // `ckDiaChi` appends ", " and `strXaPhuong`, so the address names
                                // the commune. For example, house "12" and place "Thôn A" give "12
                                // Thôn A, " followed by the commune text.
                                if (ckDiaChi.Checked)
                                    strDiaDanh = oRow["SoNha"].ToString().Trim() + " " + strDiaDanh + ", " + strXaPhuong;
                                else
                                    strDiaDanh = oRow["SoNha"].ToString().Trim() + " " + strDiaDanh;
                            }
                            else
                            {
                                // Without a house number, the commune is appended only when
                                // `ckDiaChi` is checked; otherwise the place name is used alone.
                                if (ckDiaChi.Checked)
                                {
                                    strDiaDanh = strDiaDanh + ", " + strXaPhuong;
                                }
                            }
                        }

                        //Xử lý nguồn gốc
                        strNguonGocTat = "";
                        // When `ckTatNguongGoc` is checked, the origin text is split the same way
                        // as the address: the first five words stay in `strNguonGoc` and the rest
                        // go to `strNguonGocTat`.
                        if (ckTatNguongGoc.Checked)
                        {
                            strNguonGoc = oRow["NguonGoc"].ToString();

                            char[] arrayChar = { ' ' };
                            string[] sa = new string[0];

                            sa = strNguonGoc.Split(arrayChar);

                            // Only texts of more than 5 tokens are split. Shorter ones stay whole
                            // in `strNguonGoc` and leave `strNguonGocTat` empty.
                            if (sa.Length > 5)
                            {
                                strNguonGoc = sa[0].ToString().Trim() + " " + sa[1].ToString().Trim() + " " + sa[2].ToString().Trim();
                                strNguonGoc = strNguonGoc + " " + sa[3].ToString().Trim() + " " + sa[4].ToString().Trim();

                                for (int j = 5; j < sa.Length; j++)
                                    strNguonGocTat = strNguonGocTat + " " + sa[j].ToString().Trim();

                                strNguonGocTat = strNguonGocTat.Trim();
                            }
                        }

                        //Đếm số chủ sử dụng
                        if (strMaHS != oRow["Ma_CSD"].ToString().Trim())
                        {
                            // A changed owner code marks the start of a new owner run. Comparing
                            // only with the previous row means a code that comes back after other
                            // owners counts again.
                            i++;
                            bTang = true;
                        }
                        else
                        {
                            // Consecutive rows with the same owner code leave the counter
                            // unchanged.
                            bTang = false;
                        }

                        // One data row with 16 cells in the column order of the header. Each text
                        // value passes through `SecurityElement.Escape`, which replaces `<`, `>`,
                        // `&` and quote characters, so an ampersand in a name cannot break the
                        // XML.
                        oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.1575'>");
                        // The serial number runs across all pages and parcels (1, 2, 3 …) rather
                        // than restarting per page or per owner.
                        oXls.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='Number'>" + (iVTT + 1) + "</Data></Cell>");
                        // In the organisation variant a non-blank `TENTC` is shown. Otherwise the
                        // combined surname and given name from the query are used, including for
                        // organisations without a stored name.
                        oXls.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(!ckDatO.Checked && oRow["TENTC"].ToString().Trim() != "" ? oRow["TENTC"].ToString() : oRow["HoTen"].ToString()) + "</Data></Cell>");
                        // DataRow lookup by name ignores case when there is no exact match, so
                        // `Nam_Sinh` finds the `NAM_SINH` column selected in the query.
                        oXls.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRow["Nam_Sinh"].ToString()) + "</Data></Cell>");
                        oXls.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strDiaDanh) + "</Data></Cell>");

                        // An empty value or "0" counts as no issue number, and the cell is written
                        // empty so its borders remain.
                        if (oRow["SoPhatHanhGCN"].ToString() != "" && oRow["SoPhatHanhGCN"].ToString() != "0")
                            oXls.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRow["SoPhatHanhGCN"].ToString()) + "</Data></Cell>");
                        else
                            oXls.WriteLine(" <Cell ss:StyleID='s153'></Cell>");

                        // Record numbers are shown as "CH" plus at least five digits: "123"
                        // becomes "CH00123", and values above 99999 keep all their digits. If
                        // `TryParse` fails, the number is 0 and the cell shows "CH00000".
                        if (oRow["SoGCN"].ToString() != "" && oRow["SoGCN"].ToString() != "0")
                        {
                            int iSoSerrial;
                            bool blnTryParse = System.Int32.TryParse(oRow["SoGCN"].ToString(), out iSoSerrial);
                            oXls.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>CH" + string.Format("{0:00000}", iSoSerrial) + "</Data></Cell>");
                        }
                        else
                            oXls.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'></Data></Cell>");

                        // Numeric cells use the invariant culture, so decimals are written with a
                        // dot as the XML format requires, whatever the Windows regional settings
                        // say. A comma separator would make the Number cell invalid.
                        oXls.WriteLine(" <Cell ss:StyleID='s165'><Data ss:Type='Number'>" + System.Convert.ToString(oRow["SH_BD"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>");
                        oXls.WriteLine(" <Cell ss:StyleID='s166'><Data ss:Type='Number'>" + System.Convert.ToString(oRow["Ma_Thua"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>");
                        oXls.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + System.Convert.ToString(oRow["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>");
                        // Residential area is written only when present and non-zero. Otherwise a
                        // self-closing cell keeps the column's border style.
                        if (oRow["DienTichTho"].ToString() != "" && oRow["DienTichTho"].ToString() != "0")
                        {
                            oXls.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + System.Convert.ToString(oRow["DienTichTho"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>");
                        }
                        else
                            oXls.WriteLine("<Cell ss:StyleID='s167'/>");
                        // Text columns from here on use `s168`, even for the old area, which is
                        // written as a string rather than a number.
                        oXls.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRow["MDSuDung"].ToString()) + "</Data></Cell>");

                        oXls.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRow["ToCu"].ToString()) + "</Data></Cell>");
                        oXls.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRow["ThuaCu"].ToString()) + "</Data></Cell>");
                        oXls.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRow["DienTichCu"].ToString()) + "</Data></Cell>");
                        oXls.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRow["MDSDCu"].ToString()) + "</Data></Cell>");
                        // Note column, written empty on every row so its ruled border continues
                        // down the page.
                        oXls.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'></Data></Cell>");

                        oXls.WriteLine(" </Row>");

                        // A page closes when it reaches 16 rows on page 1 or 24 rows on later
                        // pages, or at the last result row. For 20 rows: row 16 closes page 1,
                        // rows 17 to 20 fill page 2, and row 20 closes it because `iVTT` equals `y
                        // - 1`.
                        if ((i3 == i2 && iTrang == 1) || (i3 == i1 && iTrang != 1) || iVTT == y - 1)
                        {
                            //Thêm dòng tạo khung
                            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
                            // Padding row of empty cells in the data styles, so each column's side
                            // borders run one row below the last entry.
                            oXls.WriteLine(" <Cell ss:StyleID='s153'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s154'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s154'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s154'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s153'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s153'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s165'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s153'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s167'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s167'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s168'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s168'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s168'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s168'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s168'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s168'/>");
                            oXls.WriteLine(" </Row>");

                            // Closing row whose top borders draw the bottom line of the framed
                            // table across all 16 columns.
                            oXls.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
                            oXls.WriteLine(" <Cell ss:StyleID='s175'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s175'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s175'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s175'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s175'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s175'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s175'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s176'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s177'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s177'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s176'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s176'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s176'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s176'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s176'/>");
                            oXls.WriteLine(" <Cell ss:StyleID='s176'/>");
                            oXls.WriteLine(" </Row>");
                        }

                        // After the 16th row of page 1 the position resets and the page number
                        // rises to 2. The increment below makes the next row position 1, which
                        // writes the next page header.
                        if (i3 == i2 && iTrang == 1)
                        {
                            i3 = 0;
                            iTrang++;
                        }
                        // This test cannot fire in the same pass as the one above, because `i3`
                        // has just become 0. It handles every later page at 24 rows.
                        if (i3 == i1 && iTrang != 1)
                        {
                            i3 = 0;
                            iTrang++;
                        }
                        i3++;
                        // Saved after the row is written, so the next row's owner test compares
                        // against this row.
                        strMaHS = oRow["Ma_CSD"].ToString().Trim();
                        iVTT = iVTT + 1;

                        // `iValue` wraps after passing 100 and the bar is set back to 0, so the
                        // bar keeps cycling on large exports instead of stopping at its maximum.
                        iValue = iValue + 1;
                        if (iValue > 100)
                        {
                            iValue = 0;
                            progressBar1.Value = 0;
                        }
                        // `PerformStep` advances the bar by its Step value once per data row.
                        progressBar1.PerformStep();
                    }
                }
                // Closes the table, then writes print and view settings for the single sheet, and
                // finally closes the worksheet and the workbook root.
                oXls.WriteLine(" </Table>");
                oXls.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
                oXls.WriteLine(" <PageSetup> ");
                // Pages print in landscape with zero header and footer margins. The page margins
                // are given in inches.
                oXls.WriteLine(" <Layout x:Orientation='Landscape'/>");
                oXls.WriteLine(" <Header x:Margin='0'/> ");
                oXls.WriteLine(" <Footer x:Margin='0'/> ");
                oXls.WriteLine(" <PageMargins x:Bottom='0.5' x:Left='0.7' x:Right='0.4' x:Top='0.5'/> ");
                oXls.WriteLine(" </PageSetup> ");
                oXls.WriteLine(" <Unsynced/> ");
                oXls.WriteLine(" <Print> ");
                oXls.WriteLine(" <ValidPrinterInfo/> ");
                oXls.WriteLine(" <PaperSizeIndex>9</PaperSizeIndex> ");
                oXls.WriteLine(" <HorizontalResolution>300</HorizontalResolution> ");
                oXls.WriteLine(" <VerticalResolution>300</VerticalResolution> ");
                oXls.WriteLine(" </Print> ");
                // View state on opening: 115 % zoom, the sheet selected, and the active cell in
                // the third pane.
                oXls.WriteLine(" <Zoom>115</Zoom> ");
                oXls.WriteLine(" <Selected/> ");
                oXls.WriteLine(" <TopRowVisible>3</TopRowVisible> ");
                oXls.WriteLine(" <Panes> ");
                oXls.WriteLine(" <Pane> ");
                oXls.WriteLine(" <Number>3</Number> ");
                oXls.WriteLine(" <ActiveRow>1</ActiveRow> ");
                oXls.WriteLine(" <ActiveCol>5</ActiveCol> ");
                oXls.WriteLine(" </Pane> ");
                oXls.WriteLine(" </Panes> ");
                // Because of the protection at workbook level, these options keep cell formatting,
                // column and row sizing and sorting available to the user.
                oXls.WriteLine(" <ProtectObjects>False</ProtectObjects> ");
                oXls.WriteLine(" <ProtectScenarios>False</ProtectScenarios> ");
                oXls.WriteLine(" <AllowFormatCells/> ");
                oXls.WriteLine(" <AllowSizeCols/> ");
                oXls.WriteLine(" <AllowSizeRows/> ");
                oXls.WriteLine(" <AllowSort/> ");
                oXls.WriteLine(" </WorksheetOptions> ");
                oXls.WriteLine(" </Worksheet> ");
                oXls.WriteLine(" </Workbook> ");
                // `Close` flushes the buffered text and releases the file, so Excel can open it
                // afterwards. Anything written after this point would throw.
                oXls.Close();
                // Resets the progress bar once the file is complete.
                progressBar1.Value = 0;

                // Shown only after the writer has closed, so the file on disk is complete when the
                // user reads the message. The returned button choice is stored but not acted on.
                System.Windows.Forms.DialogResult oDialogResult = System.Windows.Forms.MessageBox.Show("Da tao xong danh sach chua du dieu kien cap giay chung nhan!", LIS.Components.GlobalDefining.messCaption);
        }
    }
}
