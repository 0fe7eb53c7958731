/*
 * Builds an Excel-readable XML spreadsheet (SpreadsheetML) that lists land parcels marked in the
 * database as meeting the eligibility flags. It writes the file one line at a time to a path under
 * the application folder. Form checkboxes pick the output file name, the SQL filter and ordering,
 * the column headings, and how addresses and origin texts are split. The output goes in a fixed
 * order: workbook properties, then named styles, then a title block, then two sheet rows per
 * record with a column header repeated at the top of each printed page, then a notice and
 * signature footer. The method reads and updates shared form fields: oSQL, oDatabase, dtDDK,
 * soTam, progressBar and the strTen… name strings.
 */
namespace LIS
{
    using LIS.Components;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Security;
    using System.Windows.Forms;

    public partial class frmDanhSachCongKhaiDDKCG : Form
    {
        /// <summary>
        /// Writes the whole workbook in a single pass with no second pass and no rewind. Every
        /// style ID that a row references must already be declared in the Styles block above the
        /// worksheet. Every table row must stay within the 13 columns declared on the Table
        /// element. Paging is counted in records rather than sheet rows. Each record takes two
        /// sheet rows, and the first page holds fewer records than the later pages.
        /// </summary>
        private void tuDanhSachDuDieuKienCapGCNSangExcel()
        {
            int num4 = 0;
            // Is set later to the number of fetched records, so that the loop can recognise the
            // last record and close its page with a bottom-border row.
            int num3 = 0;
            string str = "";
            // The two file names differ only by suffix. Which one is used follows the same
            // checkbox that later switches the SQL between Ma_DTSD = '1' and Ma_DTSD <> '1'. Each
            // kind of list therefore overwrites only its own file.
            if (this.ckNguoiSuDung.Checked)
            {
                // strMaXa is used twice: once as the sub-folder under the startup path and once as
                // the file-name prefix. That folder must already exist, or opening the writer
                // throws.
                str = Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\" + GlobalDefining.strMaXa + @"CongKhaiDDK6.xls";
            }
            else
            {
                str = Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\" + GlobalDefining.strMaXa + @"CongKhaiToChucDDK6.xls";
            }
            // StreamWriter(string) creates the file or truncates an existing one, and writes UTF-8
            // by default. The file stays open until Close near the end of the method.
            StreamWriter writer = new StreamWriter(str);
            // The declaration names no encoding, so XML readers assume UTF-8. That matches the
            // writer's default. Changing the writer's encoding would need a matching encoding
            // attribute here so that the Vietnamese text is read back correctly.
            writer.WriteLine("<?xml version='1.0'?> ");
            // The mso-application processing instruction lets Windows and Office recognise this
            // XML file as an Excel workbook, even though it carries an .xls extension.
            writer.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            // The default namespace and the ss, o, x and html prefixes declared here are needed by
            // the attributes written later, such as ss:StyleID, x:Family and html:Color. Removing
            // any of them makes the file invalid XML.
            writer.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
            writer.WriteLine("  xmlns:o='urn:schemas-microsoft-com:office:office' ");
            writer.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel' ");
            writer.WriteLine("  xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
            writer.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            // These metadata values are fixed text and are written the same way on every export.
            // Nothing in them is taken from the query results.
            writer.WriteLine("  <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            writer.WriteLine("   <Author>Tran Minh Duc</Author> ");
            writer.WriteLine("   <LastAuthor>Tran Minh Duc</LastAuthor> ");
            writer.WriteLine("   <LastPrinted>2014-08-20T14:02:22Z</LastPrinted> ");
            writer.WriteLine("   <Created>2014-08-20T09:46:34Z</Created> ");
            writer.WriteLine("   <LastSaved>2014-08-20T14:01:56Z</LastSaved> ");
            writer.WriteLine("   <Version>15.00</Version> ");
            writer.WriteLine("  </DocumentProperties> ");
            writer.WriteLine("  <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'> ");
            writer.WriteLine("   <AllowPNG/> ");
            writer.WriteLine("  </OfficeDocumentSettings> ");
            // These are fixed window size and position settings for the workbook when it opens.
            // They do not affect the data or the printed layout.
            writer.WriteLine("  <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            writer.WriteLine("   <WindowHeight>7755</WindowHeight> ");
            writer.WriteLine("   <WindowWidth>20490</WindowWidth> ");
            writer.WriteLine("   <WindowTopX>0</WindowTopX> ");
            writer.WriteLine("   <WindowTopY>0</WindowTopY> ");
            writer.WriteLine("   <ProtectStructure>False</ProtectStructure> ");
            writer.WriteLine("   <ProtectWindows>False</ProtectWindows> ");
            writer.WriteLine("  </ExcelWorkbook> ");
            // Each Style element defines one ss:ID that rows refer to by name. A row that cites an
            // ID not declared in this block makes Excel reject the file, so renaming a style means
            // changing every cell that uses it.
            writer.WriteLine(" <Styles> ");
            // Cells that carry no StyleID inherit this Default style. The explicit styles below
            // override only the properties they list.
            writer.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'> ");
            writer.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
            writer.WriteLine(" <Borders/> ");
            writer.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/> ");
            writer.WriteLine(" <Interior/> ");
            writer.WriteLine(" <NumberFormat/> ");
            writer.WriteLine(" <Protection/> ");
            writer.WriteLine(" </Style> ");
            // The m-prefixed styles are for the column header cells. They are centred, wrapped and
            // bold at 11 pt, with weight-2 top and bottom borders and weight-1 sides. They differ
            // only in side weights: m298693112 has a heavy left side and is used for the first
            // column, and m298693072 has a heavy right side and is used for the last column.
            // Together they give the header band a heavy outer frame.
            writer.WriteLine(" <Style ss:ID='m298698520'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='m298698540'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='m298698560'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='m298698580'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='m298698084'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='m298698104'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='m298698124'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='m298693032'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='m298693052'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='m298693072'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='m298693092'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='m298693112'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            // Styles s62 to s76 are plain Times New Roman text with no borders. They fill title,
            // spacer and footer cells, so those areas print without grid lines.
            writer.WriteLine(" <Style ss:ID='s62'> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s63'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s75'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s76'> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            // Styles s83 to s88 are for data rows. Each has a dotted bottom edge, so the two sheet
            // rows of a record and neighbouring records are divided by dots rather than solid
            // lines. s83 adds a heavy left side for column one, and s87 and s88 add a heavy right
            // side for column thirteen. s84 is left-aligned, s85 centred and s86 right-aligned for
            // numbers.
            writer.WriteLine(" <Style ss:ID='s83'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s84'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' /> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s85'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' /> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s86'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s87'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s88'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Justify' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            // Styles s89 to s93 copy the data-row side borders but use a solid weight-2 bottom.
            // They appear only in the extra row written when a page ends, which closes the boxed
            // table on that page.
            writer.WriteLine(" <Style ss:ID='s89'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s90'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Justify' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s91'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s92'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s93'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Justify' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            writer.WriteLine(" <Borders> ");
            writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            writer.WriteLine(" </Borders> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            // These centred and left-aligned styles differ mainly in size, bold and italic. s103
            // at 14 pt bold is for the main title, s104 and s99 at 12 pt bold are for headings,
            // and s94 italic is for the notes under the signature lines.
            writer.WriteLine(" <Style ss:ID='s94'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Italic='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s99'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s101'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s102'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s103'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s104'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s105'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s107'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" <Style ss:ID='s108'> ");
            writer.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            writer.WriteLine(" </Style> ");
            // s110 uses a smaller 9 pt font and is used only for the form-number cell at the right
            // end of the first title row.
            writer.WriteLine(" <Style ss:ID='s110'> ");
            writer.WriteLine(" <Alignment ss:Vertical='Center'/> ");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9'    ss:Color='#000000' ss:Bold='0'/> ");
            writer.WriteLine(" </Style> ");
            writer.WriteLine(" </Styles> ");
            // The subtitle fragment defaults to the general case. If both checkboxes are ticked,
            // the later ckDangKyBienDong assignment overwrites the ckSoLieuChuaChinh one, so the
            // change-registration wording wins.
            string dieukien = "đủ điều kiện cấp Giấy chứng nhận QSDĐ,";
            if (this.ckSoLieuChuaChinh.Checked)
            {
                dieukien = "đủ điều kiện cấp lại, cấp đổi Giấy chứng nhận QSDĐ,";
            }
            if (this.ckDangKyBienDong.Checked)
            {
                dieukien = "đủ điều kiện đăng ký biến động về Giấy chứng nhận QSDĐ,";
            }
            string capgcn = "cấp giấy chứng nhận";
            if (this.ckSoLieuChuaChinh.Checked)
            {
                capgcn = "cấp lại, cấp đổi giấy chứng nhận";
            }
            if (this.ckDangKyBienDong.Checked)
            {
                capgcn = "đăng ký biến động về giấy chứng nhận";
            }
            this.oSQL = "select Distinct Dia_Danh from ThuaDat a, ChuSD b Where a.Ma_CSD = b.Ma_CSD ";
            this.oSQL = this.oSQL + " and abs(DN) = 1 and  Abs(DuDieuKienCapGiay)=1 ";
            this.oSQL = this.oSQL + "  and a.Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'   order by Dia_Danh";
            this.oDatabase.ConnectDB(this.oSQL);
            // ExpandedColumnCount is 13, so every row must add up to at most 13 columns once
            // MergeAcross spans are counted. ExpandedRowCount is a fixed upper bound that has to
            // stay at or above the number of rows actually written.
            writer.WriteLine(" <Worksheet ss:Name='CongKhaiDDK'> ");
            writer.WriteLine("<Table ss:ExpandedColumnCount='13' ss:ExpandedRowCount='999999' x:FullColumns='1'   x:FullRows='1' ss:DefaultRowHeight='15'> ");
            // There is one Column element per sheet column, in order. In data rows they hold:
            // ordinal, HoTen, Nam_Sinh, address, SH_BD, Ma_Thua, Dien_Tich, DienTichTho, MDSuDung,
            // ThoiDiemSuDungDat, origin text, and two columns left blank. AutoFitWidth 0 keeps
            // these widths fixed.
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='30.25'/>  ");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='99'/>  ");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.25'/>  ");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='139.25'/>  ");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33.75'/>  ");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33.25'/>  ");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='42.5'/>  ");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='31.25'/>  ");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57'/>  ");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='45.25'/>  ");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='121.25'/>  ");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='52'/>  ");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='52'/>  ");
            // The cell spans add up to the 13 columns: a 4-column merge (MergeAcross 3), an
            // 8-column merge (MergeAcross 7), and one single cell at column 13. ToUpper follows
            // the current culture, which upper-cases Vietnamese letters.
            writer.WriteLine(" <Row ss:AutoFitHeight='0'> ");
            writer.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s63'><Data ss:Type='String'>UBND " + this.strTenHuyen.ToUpper() + "</Data></Cell>  ");
            writer.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s99'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>  ");
            writer.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Mẫu số 06/ĐK</Data></Cell>  ");
            writer.WriteLine(" </Row> ");
            // This row keeps the same 4 + 8 + 1 split as the row above, so the district and
            // commune lines sit under each other on the left and the two national heading lines
            // sit under each other in the centre.
            writer.WriteLine(" <Row ss:Height='15.75'> ");
            writer.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s102'><Data ss:Type='String'>UBND " + this.strTenXa.ToUpper() + "</Data></Cell>  ");
            writer.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s104'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" </Row> ");
            // A 4-column merge plus nine empty s62 cells makes 13 columns. The number field is
            // left as spaces to be filled in by hand.
            writer.WriteLine(" <Row ss:Height='15.75'> ");
            writer.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s107'><Data ss:Type='String'>Số:        /DSTB-</Data></Cell>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" </Row> ");
            // This blank spacer row lists all 13 columns explicitly so that they carry the s62
            // font.
            writer.WriteLine(" <Row ss:Height='15.75'> ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" </Row> ");
            // MergeAcross 12 spans all 13 columns, so the title is centred over the full table
            // width.
            writer.WriteLine(" <Row ss:Height='16.75'>");
            writer.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s103'><Data ss:Type='String'>DANH SÁCH CÔNG KHAI</Data></Cell>  ");
            writer.WriteLine(" </Row> ");
            writer.WriteLine(" <Row ss:Height='15.00'> ");
            // The subtitle is built around the dieukien fragment chosen above. It therefore
            // changes with the reissue and change-registration checkboxes.
            writer.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s104'><Data ss:Type='String'>Kết quả kiểm tra hồ sơ đăng ký, " + dieukien + " quyền sở hữu nhà ở và tài sản khác gắn liền với đất</Data></Cell>  ");
            writer.WriteLine(" </Row> ");
            writer.WriteLine(" <Row ss:Height='15.00'> ");
            // strTenPhuong is inserted without escaping, inside a merged cell that spans the full
            // width.
            writer.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s105'><Data ss:Type='String'>Tại " + this.strTenPhuong + "</Data></Cell>  ");
            writer.WriteLine(" </Row> ");
            // This short spacer row separates the title block from the first page's header band.
            writer.WriteLine(" <Row ss:Height='10.75'> ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            writer.WriteLine(" </Row> ");
            num4 = 0;
            // Ho_CSD and Ten_CSD are joined with the & operator and two spaces, and the result is
            // aliased HoTen. The fields listed here are the columns the loop reads by name later:
            // Dia_danhO, Dia_Chi, SoNha, NguonGoc, NguonGocTat and so on. Removing one from this
            // list makes the matching row[...] lookup throw.
            this.oSQL = "SELECT  a.Ma_CSD, b.ThuTuDSDDKCG, b.TrangDDKCG, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, NAM_SINH, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, ";
            this.oSQL = this.oSQL + " b.SH_BD, b.Dien_Tich, b.DienTichTho, b.Ma_Thua, c.MDSuDung, b.NguonGoc, b.NguonGocTat, b.ThoiDiemSuDungDat, a.Ma_Xa ";
            this.oSQL = this.oSQL + " ,SoNha,SoPhatHanhGCN, SoGCN, LoaiDon ";
            this.oSQL = this.oSQL + "  FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c ";
            // The rows are restricted to owners joined to their parcels and the parcels' land-use
            // type. Abs lets a stored true pass whether the database keeps it as 1 or as -1.
            this.oSQL = this.oSQL + " WHERE a.Ma_CSD=b.Ma_CSD AND b.MA_MDSD=c.MDSuDung AND Abs(DN)=1 AND Abs([DuDieuKienCapGiay])=1 ";
            // This owner-type filter agrees with the file-name choice at the top of the method.
            // The ticked case lists only Ma_DTSD '1', and the unticked case lists every other
            // owner type.
            if (this.ckNguoiSuDung.Checked)
            {
                this.oSQL = this.oSQL + " and a.Ma_DTSD = '1' ";
            }
            else
            {
                this.oSQL = this.oSQL + " and a.Ma_DTSD <> '1' ";
            }
            // Unless ckAll is ticked, the list is narrowed to one LoaiDon. The value from
            // getMaLoaiDon is appended without quotes, so it has to be something the SQL accepts
            // as a literal as it stands.
            if (!this.ckAll.Checked)
            {
                this.oSQL = this.oSQL + " and LoaiDon =  " + this.getMaLoaiDon();
            }
            // The ordering sets the ordinal sequence in the sheet, because ordinals come from the
            // loop index and not from the data.
            if (this.ckTheoThuTu.Checked)
            {
                // This sorts by the codetendc and codeten… columns, then by surname, place name
                // and owner code.
                this.oSQL = this.oSQL + " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD, b.Dia_danh, a.Ma_CSD";
            }
            else
            {
                // Otherwise rows are sorted by map sheet (Sh_BD) and then by parcel number.
                this.oSQL = this.oSQL + " order by Sh_BD, ma_Thua ";
            }
            // After ConnectDB, the result is read from oDatabase.oDataSet, replacing whatever the
            // earlier query left there.
            this.oDatabase.ConnectDB(this.oSQL);
            // If the data set has no table, the loop is skipped entirely. No header band and no
            // page-closing row are written, but the footer and the rest of the file still are, so
            // the workbook stays well-formed.
            if (this.oDatabase.oDataSet.Tables.Count > 0)
            {
                this.dtDDK = this.oDatabase.oDataSet.Tables[0];
                // An empty table gives num3 = 0. The loop then does not run, and the footer
                // follows the title block directly.
                num3 = this.dtDDK.Rows.Count;
                string text = "";
                string text2 = "";
                string text3 = "";
                // Page capacity is counted in records, and each record is two sheet rows. num5 is
                // the limit for later pages and num6 for the first page. Ticked: 16 records on
                // page 1 and 24 after. Unticked: 12 on page 1 and 16 after. The first page is
                // smaller because the title block shares it.
                int num5 = 24;
                int num6 = 0x10;
                if (!this.chkSoToRiengBiet.Checked)
                {
                    num5 = 0x10;
                    num6 = 12;
                }
                // num7 is the record's 1-based position on the current page, and num8 is the page
                // number printed in the header band. Both start at 1, so the first record triggers
                // the first header.
                int num7 = 1;
                int num8 = 1;
                string text5 = "";
                bool flag = true;
                // num9 is the zero-based index of the record across the whole list. num9 + 1 is
                // printed as the ordinal, and num9 == num3 - 1 marks the last record.
                int num9 = 0;
                foreach (DataRow row in this.dtDDK.Rows)
                {
                    // The header band is written only when a record opens a page, meaning num7 is
                    // 1. It consists of a page-number row and a two-row column header.
                    if (num7 == 1)
                    {
                        writer.WriteLine(" <Row ss:Height='17.75'> ");
                        writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        // Twelve blank cells followed by this cell put the page number in column
                        // 13, right-aligned by style s75.
                        writer.WriteLine(" <Cell ss:StyleID='s75'><Data ss:Type='String'>Trang số: " + num8 + "</Data></Cell>  ");
                        writer.WriteLine(" </Row> ");
                        // Every header cell here uses MergeDown='1', so each one covers this row
                        // and the row after it. That gives 13 two-row-tall header cells.
                        writer.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='33.75'>");
                        // &#10; is a character reference for a line feed. With WrapText in the
                        // style, the label prints on two lines.
                        writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693112'><Data ss:Type='String'>Số&#10;TT</Data></Cell>  ");
                        // Three header labels depend on ckNguoiSuDung: the name column, the
                        // birth-year or licence column, and the address column. The data cells
                        // under them follow the same switch at 655.
                        if (this.ckNguoiSuDung.Checked)
                        {
                            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>Tên người sử dụng đất, chủ sở hữu tài sản gắn liền với đất</Data></Cell>  ");
                        }
                        else
                        {
                            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>Tên tổ chức sử dụng đất, chủ sở hữu tài sản gắn liền với đất</Data></Cell>  ");
                        }
                        if (this.ckNguoiSuDung.Checked)
                        {
                            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>Năm sinh</Data></Cell>  ");
                        }
                        else
                        {
                            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>GPĐKKD</Data></Cell>  ");
                        }
                        if (this.ckNguoiSuDung.Checked)
                        {
                            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell>  ");
                        }
                        else
                        {
                            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>Địa chỉ trụ sở</Data></Cell>  ");
                        }
                        writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698520'><Data ss:Type='String'>Tờ bản đồ số</Data></Cell>  ");
                        writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698540'><Data ss:Type='String'>Thửa đất số</Data></Cell>  ");
                        // This cell is rich text. ss:Data uses the HTML namespace so that B, Font
                        // and Sup can format the unit with a superscript 2. The element continues
                        // on the next WriteLine, and the two writes must stay together or the XML
                        // breaks.
                        writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698560'><ss:Data ss:Type='String'      xmlns='http://www.w3.org/TR/REC-html40'><B><Font html:Color='#000000'>Diện tích đất (m</Font><Sup><Font  ");
                        writer.WriteLine("    html:Color='#000000'>2</Font></Sup><Font html:Color='#000000'>)</Font></B></ss:Data></Cell>  ");
                        writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693092'><ss:Data ss:Type='String'      xmlns='http://www.w3.org/TR/REC-html40'><B><Font html:Color='#000000'>Đất ở (m</Font><Sup><Font  ");
                        writer.WriteLine("     html:Color='#000000'>2</Font></Sup><Font html:Color='#000000'>)</Font></B></ss:Data></Cell>  ");
                        writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698580'><Data ss:Type='String'>Mục đích sử dụng đất</Data></Cell>  ");
                        // Runs of spaces and a &#10; line feed inside the label control where the
                        // wrapped text breaks.
                        writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693032'><Data ss:Type='String'>Thời điểm       sử dụng&#10; đất</Data></Cell>  ");
                        writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693052'><Data ss:Type='String'>Nguồn gốc sử dụng đất</Data></Cell>  ");
                        writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693052'><Data ss:Type='String'>Tài sản gắn liền với đất</Data></Cell>  ");
                        writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693072'><Data ss:Type='String'>Tình trạng tranh chấp</Data></Cell>  ");
                        writer.WriteLine(" </Row> ");
                        // This empty row is the second row covered by the MergeDown cells above
                        // it. Without it, the first data row would land inside the merged header
                        // cells.
                        writer.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='23.25'/>  ");
                    }
                    // text2 holds the address overflow shown on the record's second sheet row. It
                    // is cleared for each record because it is built by appending.
                    text2 = "";
                    // By default the address is the trimmed Dia_danhO. The branches below either
                    // replace it with Dia_Chi split over two lines, or add the house number and
                    // ward name to it.
                    text = row["Dia_danhO"].ToString().Trim();
                    // For this specific Dia_danhO value, the full Dia_Chi is used instead and
                    // split by word count and length into a first line (text) and a second line
                    // (text2).
                    if ((((text == "Xâm canh") || (text == "Xâm canh")) || (text == "Xâm canh")) || (text == "Xâm canh"))
                    {
                        text = row["Dia_Chi"].ToString();
                        // Split on a single space keeps empty entries. Double spaces therefore add
                        // empty pieces, which count toward the more-than-8 test and add extra
                        // spaces when the pieces are joined again.
                        char[] separator = new char[] { ' ' };
                        string[] strArray = new string[0];
                        strArray = text.Split(separator);
                        // Only addresses with more than eight pieces are split. With eight or
                        // fewer, the whole Dia_Chi, untrimmed, stays on the first line and text2
                        // stays empty.
                        if (strArray.Length > 8)
                        {
                            // The first line starts as pieces one to seven. Its length then
                            // decides how many more pieces move up. Example: ten pieces whose
                            // first seven come to 30 characters. That is under 33, so piece eight
                            // is added; if that makes 36, pieces nine and ten go to the second
                            // line.
                            text = strArray[0].ToString().Trim() + " " + strArray[1].ToString().Trim() + " " + strArray[2].ToString().Trim();
                            text = text + " " + strArray[3].ToString().Trim() + " " + strArray[4].ToString().Trim();
                            text = text + " " + strArray[5].ToString().Trim() + " " + strArray[6].ToString().Trim();
                            // 0x21 is 33. A first line shorter than this after seven pieces gets
                            // the eighth piece too.
                            if (text.Length < 0x21)
                            {
                                text = text + " " + strArray[7].ToString().Trim();
                                // If the line is still under 33 characters after adding piece
                                // eight, a ninth piece may be added when there are more than nine
                                // pieces.
                                if (text.Length < 0x21)
                                {
                                    if (strArray.Length > 9)
                                    {
                                        // With ten or more pieces, piece nine joins the first line
                                        // and pieces ten onward form the second line.
                                        text = text + " " + strArray[8].ToString().Trim();
                                        for (int j = 9; j < strArray.Length; j++)
                                        {
                                            text2 = text2 + " " + strArray[j].ToString().Trim();
                                        }
                                    }
                                    else
                                    {
                                        // With exactly nine pieces, the first line keeps eight
                                        // pieces and the ninth alone goes to the second line.
                                        for (int k = 8; k < strArray.Length; k++)
                                        {
                                            text2 = text2 + " " + strArray[k].ToString().Trim();
                                        }
                                    }
                                }
                                else
                                {
                                    // Adding piece eight brought the line to 33 characters or
                                    // more, so everything from piece nine onward goes to the
                                    // second line.
                                    for (int n = 8; n < strArray.Length; n++)
                                    {
                                        text2 = text2 + " " + strArray[n].ToString().Trim();
                                    }
                                }
                            }
                            else
                            {
                                // If seven pieces already exceed 40 characters, the first line is
                                // rebuilt from six pieces and everything from piece seven onward
                                // goes to the second line.
                                if (text.Length > 40)
                                {
                                    text = strArray[0].ToString().Trim() + " " + strArray[1].ToString().Trim() + " " + strArray[2].ToString().Trim();
                                    text = text + " " + strArray[3].ToString().Trim() + " " + strArray[4].ToString().Trim();
                                    text = text + " " + strArray[5].ToString().Trim();
                                    for (int m = 6; m < strArray.Length; m++)
                                    {
                                        text2 = text2 + " " + strArray[m].ToString().Trim();
                                    }
                                }
                                else
                                {
                                    // Between 33 and 40 characters, the first line keeps seven
                                    // pieces and the rest, from piece eight onward, goes to the
                                    // second line.
                                    for (int num13 = 7; num13 < strArray.Length; num13++)
                                    {
                                        text2 = text2 + " " + strArray[num13].ToString().Trim();
                                    }
                                }
                            }
                            // Each overflow piece was appended with a leading space, so trimming
                            // removes the first one before text2 is written.
                            text2 = text2.Trim();
                        }
                    }
                    else if (row["SoNha"].ToString().Trim() != "")
                    {
                        // When SoNha is present, it is placed in front of the place name. If
                        // chkSoToRiengBiet is ticked, the ward name is also added after a comma.
                        // That is the same checkbox that sets the larger page sizes.
                        if (this.chkSoToRiengBiet.Checked)
                        {
                            text = row["SoNha"].ToString().Trim() + " " + text + ", " + this.strTenPhuong;
                        }
                        else
                        {
                            text = row["SoNha"].ToString().Trim() + " " + text;
                        }
                    }
                    else if (this.chkSoToRiengBiet.Checked)
                    {
                        // Without a house number, a ticked chkSoToRiengBiet still adds the ward
                        // name. Unticked, the trimmed Dia_danhO is used as it stands.
                        text = text + ", " + this.strTenPhuong;
                    }
                    // str2 holds the origin-text overflow for the record's second sheet row. It
                    // stays empty unless the full origin text is longer than five pieces.
                    string str2 = "";
                    if (this.ckThongTinDayDu.Checked)
                    {
                        // With ckThongTinDayDu ticked, the full NguonGoc is used. If it has more
                        // than five space-separated pieces, the first five stay on the first row
                        // and the rest move to the second. Example: a seven-word origin puts words
                        // one to five above and words six and seven below.
                        text3 = row["NguonGoc"].ToString();
                        char[] chArray2 = new char[] { ' ' };
                        string[] strArray2 = new string[0];
                        strArray2 = text3.Split(chArray2);
                        if (strArray2.Length > 5)
                        {
                            text3 = strArray2[0].ToString().Trim() + " " + strArray2[1].ToString().Trim() + " " + strArray2[2].ToString().Trim();
                            text3 = text3 + " " + strArray2[3].ToString().Trim() + " " + strArray2[4].ToString().Trim();
                            for (int num14 = 5; num14 < strArray2.Length; num14++)
                            {
                                str2 = str2 + " " + strArray2[num14].ToString().Trim();
                            }
                            str2 = str2.Trim();
                        }
                    }
                    else
                    {
                        // The short form NguonGocTat is written on one row without splitting, so
                        // the second-row origin cell is left empty.
                        text3 = row["NguonGocTat"].ToString();
                    }
                    if (text5 != row["Ma_CSD"].ToString().Trim())
                    {
                        num4++;
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                    // This is the first of the record's two sheet rows and holds every database
                    // value. It writes exactly 13 cells so the borders line up with the header.
                    writer.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.05'>");
                    // The ordinal comes from the loop position, not from ThuTuDSDDKCG. It always
                    // runs 1, 2, 3… in query order.
                    writer.WriteLine(" <Cell ss:StyleID='s83'><Data ss:Type='Number'>" + ((num9 + 1)) + "</Data></Cell>  ");
                    // SecurityElement.Escape turns &, <, >, quotes and apostrophes into XML
                    // entities, so a name containing them does not break the file.
                    writer.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + SecurityElement.Escape(row["HoTen"].ToString()) + "</Data></Cell>  ");
                    // Only the individual-owner list shows Nam_Sinh. The organisation list writes
                    // an empty cell, which keeps the column in place under its header.
                    if (this.ckNguoiSuDung.Checked)
                    {
                        writer.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + row["Nam_Sinh"].ToString() + "</Data></Cell>  ");
                    }
                    else
                    {
                        writer.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'></Data></Cell>  ");
                    }
                    // This is the address first line built above, escaped in the same way as the
                    // name.
                    writer.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + SecurityElement.Escape(text) + "</Data></Cell>  ");
                    // SH_BD and Ma_Thua are written as String cells, so Excel keeps them as
                    // entered rather than converting them to numbers.
                    writer.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + row["SH_BD"].ToString() + "</Data></Cell>  ");
                    writer.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + row["Ma_Thua"].ToString() + "</Data></Cell>  ");
                    // InvariantCulture formats the area with a '.' decimal point, which
                    // SpreadsheetML Number data requires, whatever the machine's regional settings
                    // are.
                    writer.WriteLine(" <Cell ss:StyleID='s86'><Data ss:Type='Number'>" + Convert.ToString(row["Dien_Tich"], CultureInfo.InvariantCulture) + "</Data></Cell>  ");
                    // Residential area is shown only when its default text is neither empty nor
                    // exactly "0". Otherwise a blank cell with the same style is written, so the
                    // row still has 13 cells.
                    if ((row["DienTichTho"].ToString() != "") && (row["DienTichTho"].ToString() != "0"))
                    {
                        writer.WriteLine(" <Cell ss:StyleID='s86'><Data ss:Type='Number'>" + Convert.ToString(row["DienTichTho"], CultureInfo.InvariantCulture) + "</Data></Cell>");
                    }
                    else
                    {
                        writer.WriteLine("<Cell ss:StyleID='s86'/>");
                    }
                    // MDSuDung comes from the LoaiDat join. Only parcels whose MA_MDSD matches a
                    // LoaiDat row are listed at all.
                    writer.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + row["MDSuDung"].ToString() + "</Data></Cell>  ");
                    writer.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + row["ThoiDiemSuDungDat"].ToString() + "</Data></Cell>  ");
                    // Full origin text is written left-aligned (s84) because it wraps. The short
                    // code is centred (s85). Both are escaped.
                    if (this.ckThongTinDayDu.Checked)
                    {
                        writer.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + SecurityElement.Escape(text3) + "</Data></Cell>  ");
                    }
                    else
                    {
                        writer.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + SecurityElement.Escape(text3) + "</Data></Cell>  ");
                    }
                    // The two trailing columns are left empty to be filled in by hand. The last
                    // one uses s87 for the heavy right edge.
                    writer.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'></Data></Cell>  ");
                    writer.WriteLine(" <Cell ss:StyleID='s87'><Data ss:Type='String'></Data></Cell>  ");
                    writer.WriteLine(" </Row> ");
                    // This is the second sheet row of the record. It carries only the address and
                    // origin overflow, while its empty cells keep the same side borders so the
                    // record looks like one tall box.
                    writer.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='13.7575'>");
                    writer.WriteLine(" <Cell ss:StyleID='s83'/>  ");
                    writer.WriteLine(" <Cell ss:StyleID='s84'/>  ");
                    writer.WriteLine(" <Cell ss:StyleID='s84'/>  ");
                    // text2 is empty unless the Dia_Chi split ran, so for most addresses this cell
                    // prints blank.
                    writer.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + SecurityElement.Escape(text2) + "</Data></Cell>  ");
                    writer.WriteLine(" <Cell ss:StyleID='s85'/>  ");
                    writer.WriteLine(" <Cell ss:StyleID='s85'/>  ");
                    writer.WriteLine(" <Cell ss:StyleID='s86'/>  ");
                    writer.WriteLine(" <Cell ss:StyleID='s86'/>  ");
                    writer.WriteLine(" <Cell ss:StyleID='s86'/>  ");
                    writer.WriteLine(" <Cell ss:StyleID='s85'/>  ");
                    // The alignment here mirrors the first row's origin cell, so the continuation
                    // lines up with its first part.
                    if (this.ckThongTinDayDu.Checked)
                    {
                        writer.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + SecurityElement.Escape(str2) + "</Data></Cell>  ");
                    }
                    else
                    {
                        writer.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + SecurityElement.Escape(str2) + "</Data></Cell>  ");
                    }
                    writer.WriteLine(" <Cell ss:StyleID='s85'/>  ");
                    // s88 repeats the heavy right edge on the last column of the continuation row.
                    writer.WriteLine(" <Cell ss:StyleID='s88'/>  ");
                    writer.WriteLine(" </Row> ");
                    // A heavy bottom row is added when a page fills up, either num6 records on
                    // page 1 or num5 on later pages, or after the last record. Example, unticked:
                    // records 12, 28, 44… close pages. If 20 records exist, record 20 closes page
                    // 2 early.
                    if ((((num7 == num6) && (num8 == 1)) || ((num7 == num5) && (num8 != 1))) || (num9 == (num3 - 1)))
                    {
                        writer.WriteLine(" <Row ss:Height='15.75'> ");
                        writer.WriteLine(" <Cell ss:StyleID='s89'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s90'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s90'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s90'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s92'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s92'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        writer.WriteLine(" <Cell ss:StyleID='s93'/>  ");
                        writer.WriteLine(" </Row> ");
                    }
                    // The first-page test runs first and sets num7 to 0. That stops the later-page
                    // test from also firing in the same pass. num7++ then makes it 1, so the next
                    // record writes a new header band with the page number raised by one.
                    if ((num7 == num6) && (num8 == 1))
                    {
                        num7 = 0;
                        num8++;
                    }
                    // From page 2 onward, the limit is num5. Example, unticked: page 2 holds
                    // records 13 to 28, because num7 runs from 1 at record 13 to 16 at record 28.
                    if ((num7 == num5) && (num8 != 1))
                    {
                        num7 = 0;
                        num8++;
                    }
                    // Incrementing here, after any reset, means num7 is 1 exactly when the next
                    // record begins a page.
                    num7++;
                    text5 = row["Ma_CSD"].ToString().Trim();
                    num9++;
                    // soTam is a form-level counter that outlives this call. After it passes 100,
                    // it and the bar are reset to zero, so the bar keeps cycling instead of
                    // stopping at its end.
                    this.soTam++;
                    if (this.soTam > 100)
                    {
                        this.soTam = 0;
                        this.progressBar.Value = 0;
                    }
                    // PerformStep advances the bar by its Step once per record.
                    this.progressBar.PerformStep();
                }
            }
            // The footer starts with a blank 13-cell row. It is written whether or not any records
            // were found.
            writer.WriteLine(" <Row> ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            writer.WriteLine(" </Row> ");
            writer.WriteLine(" <Row ss:Height='15.75'> ");
            // MergeAcross 12 spans the full width for the public-notice period line. Its date and
            // place blanks are filled in by hand.
            writer.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s108'><Data ss:Type='String'>Danh sách này được công khai trong thời gian 15 ngày, kể từ ngày…/…/…, đến ngày…/…/…Tại địa điểm:...................................................</Data></Cell>  ");
            writer.WriteLine(" </Row> ");
            // AutoFitHeight 0 with a fixed height of 28.5 leaves room for the wrapped s101 text to
            // show on two lines.
            writer.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='28.5'>");
            writer.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s101'><Data ss:Type='String'>Người không đồng ý với kết quả thẩm tra trên đây thì gửi đơn đến UBND xã, phường, thị trấn để giải quyết; sau thời gian trên Nhà nước sẽ không xem xét giải quyết./</Data></Cell>  ");
            writer.WriteLine(" </Row> ");
            // This blank spacer row separates the notice from the signature blocks.
            writer.WriteLine(" <Row ss:Height='15.75'> ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" </Row> ");
            // Each signature row splits the 13 columns as a 4-column merge on the left, three
            // blank cells, and a 6-column merge on the right. The two signature blocks stay
            // aligned across the three rows.
            writer.WriteLine(" <Row ss:Height='15.75'> ");
            writer.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s104'><Data ss:Type='String'>Xác nhận của đại diện những người sử dụng đất </Data></Cell>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            // strDiaDanhKy is the place name in front of the blank date. It is inserted without
            // escaping.
            writer.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s94'><Data ss:Type='String'>" + this.strDiaDanhKy + ", ngày …...  tháng …...  năm ……</Data></Cell>  ");
            writer.WriteLine(" </Row> ");
            writer.WriteLine(" <Row ss:Height='15.75'> ");
            writer.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s104'><Data ss:Type='String'>về việc đã công khai danh sách này</Data></Cell>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s104'><Data ss:Type='String'>TM. ỦY BAN NHÂN DÂN</Data></Cell>  ");
            writer.WriteLine(" </Row> ");
            writer.WriteLine(" <Row ss:Height='15.75'> ");
            writer.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s94'><Data ss:Type='String'>(Ký, ghi rõ họ, tên và địa chỉ)</Data></Cell>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            writer.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s94'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell>  ");
            writer.WriteLine(" </Row> ");
            // Table must be closed before WorksheetOptions, because SpreadsheetML expects that
            // element after the table inside the Worksheet.
            writer.WriteLine(" </Table>");
            // This page setup applies only to this sheet: landscape orientation, zero header and
            // footer margins, and fixed page margins in inches.
            writer.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
            writer.WriteLine(" <PageSetup> ");
            writer.WriteLine(" <Layout x:Orientation='Landscape'/>");
            writer.WriteLine(" <Header x:Margin='0'/> ");
            writer.WriteLine(" <Footer x:Margin='0'/> ");
            writer.WriteLine(" <PageMargins x:Bottom='0.5' x:Left='0.7' x:Right='0.4' x:Top='0.5'/> ");
            writer.WriteLine(" </PageSetup> ");
            writer.WriteLine(" <Unsynced/> ");
            // The fixed print settings are written on every export. They do not depend on the
            // data.
            writer.WriteLine(" <Print> ");
            writer.WriteLine(" <ValidPrinterInfo/> ");
            writer.WriteLine(" <PaperSizeIndex>9</PaperSizeIndex> ");
            writer.WriteLine(" <HorizontalResolution>300</HorizontalResolution> ");
            writer.WriteLine(" <VerticalResolution>300</VerticalResolution> ");
            writer.WriteLine(" </Print> ");
            // Zoom, TopRowVisible, Panes and the active cell set only the view Excel shows when
            // the file opens.
            writer.WriteLine(" <Zoom>115</Zoom> ");
            writer.WriteLine(" <Selected/> ");
            writer.WriteLine(" <TopRowVisible>3</TopRowVisible> ");
            writer.WriteLine(" <Panes> ");
            writer.WriteLine(" <Pane> ");
            writer.WriteLine(" <Number>3</Number> ");
            writer.WriteLine(" <ActiveRow>1</ActiveRow> ");
            writer.WriteLine(" <ActiveCol>5</ActiveCol> ");
            writer.WriteLine(" </Pane> ");
            writer.WriteLine(" </Panes> ");
            // The protection flags are false, and the Allow elements keep formatting, resizing and
            // sorting available when the sheet is opened.
            writer.WriteLine(" <ProtectObjects>False</ProtectObjects> ");
            writer.WriteLine(" <ProtectScenarios>False</ProtectScenarios> ");
            writer.WriteLine(" <AllowFormatCells/> ");
            writer.WriteLine(" <AllowSizeCols/> ");
            writer.WriteLine(" <AllowSizeRows/> ");
            writer.WriteLine(" <AllowSort/> ");
            writer.WriteLine(" </WorksheetOptions> ");
            writer.WriteLine(" </Worksheet> ");
            writer.WriteLine(" </Workbook> ");
            // Close flushes the buffered text and releases the file. Until it runs, the file on
            // disk is incomplete and Excel cannot open it.
            writer.Close();
            // The bar is set back to empty once the file is complete, whatever point it had cycled
            // to.
            this.progressBar.Value = 0;
            // The completion message, titled with GlobalDefining.messCaption, is shown only after
            // the file is closed. It is also shown when no records matched.
            MessageBox.Show("Da tao xong danh sach du dieu kien cap giay chung nhan, vui long xem file excel !", GlobalDefining.messCaption);
        }
    }
}
