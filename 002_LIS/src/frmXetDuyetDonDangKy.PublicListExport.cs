/*
 * Writes a public-notice list of land registration records as an XML spreadsheet (the Excel 2003
 * XML format) saved with an .xls extension, then shows a completion message and opens the file.
 * The single method CongKhaiCapGiay reads filter settings from the form's controls and builds a
 * query string in the form's sSelect member. It passes that string with GlobalDefining.strMaXa to
 * A.XmlExcel.Bang and stores the returned table in a new OleDB.oDataSet. All output goes through
 * one StreamWriter in document order: workbook properties and styles, the title block, a paginated
 * two-row entry per record, the notice and signature footer, then print options. The writer must
 * be closed before the file is opened at the end.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using LIS.Components;

namespace LIS
{
    public partial class frmXetDuyetDonDangKy : Form
    {
        /// <summary>
        /// lDuDieuKien picks the list. True selects records whose DuDieuKienCapGiay flag is set and
        /// writes the ...CongKhaiDDK6.xls file. False selects records where the flag is 0 and
        /// writes ...CongKhaiKDDK6.xls. The method returns nothing; its results are the file on
        /// disk, a reset progress bar, a message box and the opened file. It also replaces
        /// OleDB.oDataSet and overwrites the form's sSelect, so code that reads either afterwards
        /// sees this export's table and the completion message, not an earlier query.
        /// </summary>
        private void CongKhaiCapGiay(Boolean lDuDieuKien)
        {
            int irow = 0;
            // Holds the number of fetched records. The loop compares its zero-based record counter
            // with iTongSoH - 1 to know when it is on the last record and must close the table
            // frame.
            int iTongSoH=0;
            // Raw text of the review-round box. It filters the query only when non-empty, and it
            // is shown unchanged in the final message.
            string dotXetDuyet = txtLanXetDuyet.Text;
            // Day, month and year joined by hyphens without zero padding, used as a file-name
            // prefix so each day's export gets its own file. Running the same export twice on one
            // day overwrites the earlier file, because StreamWriter opened on a path truncates an
            // existing file. The prefix is read once here, so the same value is used both to
            // create the file and to open it.
            string AppPath = DateTime.Now.Day + "-" + DateTime.Now.Month + "-" + DateTime.Now.Year;            
            // The output folder is per commune: the startup folder, then the
            // GlobalDefining.strMaXa code, then CongKhaiXetDuyet.
            String sDirectory = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\CongKhaiXetDuyet";
            // Directory.CreateDirectory also creates the intermediate commune folder when it is
            // absent, so a first export on a fresh installation still finds a place to write.
            if (!Directory.Exists(sDirectory))
            {
                Directory.CreateDirectory(sDirectory);
            }
            
            string sFileName = "";
            String sDn = "";
            // The two outcomes use different file names, so the eligible and ineligible lists for
            // the same day can exist side by side without overwriting each other.
            if (lDuDieuKien)
            {
                sFileName = GlobalDefining.strMaXa +"CongKhaiDDK6.xls";
                sDn = "đủ điều kiện ";
            }
            else
            {
                sFileName = GlobalDefining.strMaXa + "CongKhaiKDDK6.xls";
                sDn = "không đủ điều kiện ";
            }
                      
            if (!Directory.Exists(sDirectory))
            {
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\CongKhaiXetDuyet");
            }
           
            // The final path is the folder followed by the date prefix, joined directly to the
            // file name with no separator. For example, prefix d-m-yyyy and strMaXa X give
            // ...\X\CongKhaiXetDuyet\d-m-yyyyXCongKhaiDDK6.xls. The same concatenation is repeated
            // in the Process.Start call at the end and must stay identical to this one.
            string path = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\CongKhaiXetDuyet\\" + AppPath + sFileName;
            
           
            // A StreamWriter opened on a path writes UTF-8, which matches the XML declaration
            // below: it names no encoding, so readers assume UTF-8, and the Vietnamese text is
            // read back correctly. The constructor creates or truncates the file. It throws if
            // another program holds the file open with a lock, for example when the previous
            // export is still open in Excel.
            StreamWriter sw = new StreamWriter(path);
            // An XML declaration may only appear at the very start of the document, so nothing may
            // be written to the stream before this line.
            sw.WriteLine("<?xml version='1.0'?> ");
            // This processing instruction marks the XML as an Excel workbook. That is why a file
            // with an .xls extension but plain XML content opens as a spreadsheet.
            sw.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            // The default namespace and the ss prefix both point at the spreadsheet schema, so
            // unprefixed elements such as Row and Cell and the ss: attributes are read in the same
            // vocabulary. The html namespace declared here is needed by the rich-text header cells
            // further down.
            sw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
            sw.WriteLine("  xmlns:o='urn:schemas-microsoft-com:office:office' ");
            sw.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel' ");
            sw.WriteLine("  xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
            sw.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            // Document properties are fixed literals written into every export. They are not
            // derived from the data, the user or the time of the run.
            sw.WriteLine("  <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            sw.WriteLine("   <Author>Tran Minh Duc</Author> ");
            sw.WriteLine("   <LastAuthor>Tran Minh Duc</LastAuthor> ");
            sw.WriteLine("   <LastPrinted>2014-08-20T14:02:22Z</LastPrinted> ");
            sw.WriteLine("   <Created>2014-08-20T09:46:34Z</Created> ");
            sw.WriteLine("   <LastSaved>2014-08-20T14:01:56Z</LastSaved> ");
            sw.WriteLine("   <Version>15.00</Version> ");
            sw.WriteLine("  </DocumentProperties> ");
            sw.WriteLine("  <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'> ");
            sw.WriteLine("   <AllowPNG/> ");
            sw.WriteLine("  </OfficeDocumentSettings> ");
            // Window size and position only affect how Excel first displays the workbook; they
            // change no cell content.
            sw.WriteLine("  <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            sw.WriteLine("   <WindowHeight>7755</WindowHeight> ");
            sw.WriteLine("   <WindowWidth>20490</WindowWidth> ");
            sw.WriteLine("   <WindowTopX>0</WindowTopX> ");
            sw.WriteLine("   <WindowTopY>0</WindowTopY> ");
            sw.WriteLine("   <ProtectStructure>False</ProtectStructure> ");
            sw.WriteLine("   <ProtectWindows>False</ProtectWindows> ");
            sw.WriteLine("  </ExcelWorkbook> ");
            // Every ss:ID declared here is referenced by a StyleID in the cells below. Renaming or
            // removing a style must be matched in every cell that names it. The m-prefixed styles
            // are bold, centred, wrapped header styles with heavy top and bottom borders. The
            // s-prefixed ones cover the title text, the record cells, the page-closing row and the
            // footer.
            sw.WriteLine(" <Styles> ");
            sw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'> ");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
            sw.WriteLine(" <Borders/> ");
            sw.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/> ");
            sw.WriteLine(" <Interior/> ");
            sw.WriteLine(" <NumberFormat/> ");
            sw.WriteLine(" <Protection/> ");
            sw.WriteLine(" </Style> ");
            // Header styles repeat the same font, alignment and borders. m298693112 differs by a
            // heavy left edge and m298693072 by a heavy right edge; they sit at the outer ends of
            // the column-title row so the frame looks heavier at its sides.
            sw.WriteLine(" <Style ss:ID='m298698520'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m298698540'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m298698560'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m298698580'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            // This style is shared by the name, birth-year and address title cells. m298693052 is
            // likewise shared by the origin and attached-assets titles.
            sw.WriteLine(" <Style ss:ID='m298698084'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m298698104'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m298698124'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m298693032'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m298693052'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m298693072'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m298693092'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m298693112'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            // Plain 12-point text, used for the filler cells that keep a row's width at 13
            // columns.
            sw.WriteLine(" <Style ss:ID='s62'> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            // Left-aligned 12-point text, used for the district line and for the short spacer row
            // before the records.
            sw.WriteLine(" <Style ss:ID='s63'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            // Right-aligned so the page number sits against the right edge of the last column.
            sw.WriteLine(" <Style ss:ID='s75'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            // Used only by the blank row that starts the footer.
            sw.WriteLine(" <Style ss:ID='s76'> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            // s83 to s88 are the record-row styles. A dotted bottom border separates the two lines
            // of each record and the records from one another. s83 carries the heavy left edge of
            // the frame, and s87 and s88 carry the heavy right edge. Alignment varies by column:
            // left for names and addresses, centred for codes, right for areas.
            sw.WriteLine(" <Style ss:ID='s83'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s84'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' /> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s85'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' /> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s86'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s87'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s88'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Justify' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            // s89 to s93 form the closing row under each page's table. A continuous heavy bottom
            // border closes the frame, and s89 and s93 again carry the heavy left and right edges.
            sw.WriteLine(" <Style ss:ID='s89'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s90'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Justify' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s91'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s92'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s93'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Justify' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            // Italic centred text, used for the place-and-date line and the signature hints in the
            // footer.
            sw.WriteLine(" <Style ss:ID='s94'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Italic='1'/> ");
            sw.WriteLine(" </Style> ");
            // Bold centred text for the national heading that spans the right part of the first
            // row.
            sw.WriteLine(" <Style ss:ID='s99'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            // Wraps text, so the long complaint sentence in the footer fits inside its taller
            // merged row.
            sw.WriteLine(" <Style ss:ID='s101'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s102'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            // The largest font in the sheet, reserved for the list title.
            sw.WriteLine(" <Style ss:ID='s103'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s104'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s105'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            // Vertically centred, used for the document-number cell.
            sw.WriteLine(" <Style ss:ID='s107'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s108'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            sw.WriteLine(" </Style> ");
            // Smaller 9-point text for the form-number label in the last column of the first row.
            sw.WriteLine(" <Style ss:ID='s110'> ");
            sw.WriteLine(" <Alignment ss:Vertical='Center'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9'    ss:Color='#000000' ss:Bold='0'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" </Styles> ");
            
            // sDieukien builds the eligibility phrase inserted into the subtitle. It starts with
            // the eligible or ineligible wording, then adds the certificate type from the two
            // checkboxes. With neither box ticked, the generic certificate wording is used. With
            // both ticked, the reissue wording and then the change-registration wording are both
            // appended, in that order.
            String sDieukien="đủ điều kiện ";
            if (lDuDieuKien)
            {
                sDieukien = "đủ điều kiện ";
            }
            else
            {
                sDieukien = "không đủ điều kiện ";
            }
            if (!chkLoaiGiayMoi.Checked && !chkLoaiBienDong.Checked)
            {
                sDieukien = sDieukien + "cấp Giấy chứng nhận QSDĐ,";
            }
            else
            {
                if (chkLoaiGiayMoi.Checked)
                    sDieukien = sDieukien + "cấp lại, cấp đổi Giấy chứng nhận QSDĐ,";
                if (chkLoaiBienDong.Checked)
                    sDieukien = sDieukien + " đăng ký biến động về Giấy chứng nhận QSDĐ,";
            }
            String sTieude = "cấp giấy chứng nhận";

            // If both boxes are ticked, the second assignment wins and sTieude keeps the
            // change-registration wording.
            if (chkLoaiGiayMoi.Checked)
                sTieude = "cấp lại, cấp đổi giấy chứng nhận";
            if (chkLoaiBienDong.Checked)
                sTieude = "đăng ký biến động về giấy chứng nhận";
            sw.WriteLine(" <Worksheet ss:Name='CongKhaiDDK'> ");
            // ExpandedColumnCount must equal the 13 Column elements, and no row may hold more than
            // 13 cells. ExpandedRowCount only needs to be at least the number of rows actually
            // written. A large constant lets rows be streamed before the record count is known.
            sw.WriteLine("<Table ss:ExpandedColumnCount='13' ss:ExpandedRowCount='999999' x:FullColumns='1'   x:FullRows='1' ss:DefaultRowHeight='15'> ");
            // Column widths in points, in report-column order: number, name, birth year, address,
            // map sheet, parcel, area, residential area, land-use purpose, time of use, origin,
            // attached assets, dispute status.
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='30.25'/>  ");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='99'/>  ");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.25'/>  ");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='139.25'/>  ");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33.75'/>  ");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33.25'/>  ");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='42.5'/>  ");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='31.25'/>  ");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57'/>  ");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='45.25'/>  ");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='121.25'/>  ");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='52'/>  ");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='52'/>  ");
            // First heading row. The left block spans 4 columns (MergeAcross 3), the centre block
            // spans 8 columns (MergeAcross 7), and the form number takes the last column: 4 + 8 +
            // 1 = 13.
            sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
            sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s63'><Data ss:Type='String'>UBND " + sTenHuyen.ToUpper() + "</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s99'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>  ");
            	sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Mẫu số 06/ĐK</Data></Cell>  ");
            sw.WriteLine(" </Row> ");
            sw.WriteLine(" <Row ss:Height='15.75'> ");
            // The commune name is upper-cased like the district name above it. Both come from form
            // members, not from the query.
            sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s102'><Data ss:Type='String'>UBND " + sTenXa.ToUpper() + "</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s104'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" </Row> ");
            sw.WriteLine(" <Row ss:Height='15.75'> ");
            // The document number is left blank for filling in by hand. After the 4-column merge,
            // 9 filler cells complete the 13 columns.
            sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s107'><Data ss:Type='String'>Số:        /DSTB-</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" </Row> ");
            // A blank spacer row of 13 styled cells between the heading and the title.
            sw.WriteLine(" <Row ss:Height='15.75'> ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" </Row> ");
            sw.WriteLine(" <Row ss:Height='16.75'>");
            // Title and subtitle each span all 13 columns (MergeAcross 12). The subtitle carries
            // the sDieukien phrase built above.
            sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s103'><Data ss:Type='String'>DANH SÁCH CÔNG KHAI</Data></Cell>  ");
            sw.WriteLine(" </Row> ");
            sw.WriteLine(" <Row ss:Height='15.00'> ");
            sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s104'><Data ss:Type='String'>Kết quả kiểm tra hồ sơ đăng ký, " + sDieukien + " quyền sở hữu nhà ở và tài sản khác gắn liền với đất</Data></Cell>  ");
            sw.WriteLine(" </Row> ");
            sw.WriteLine(" <Row ss:Height='15.00'> ");
            // sTaiXaPhuong supplies the place line under the subtitle.
            sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s105'><Data ss:Type='String'>Tại " + sTaiXaPhuong + "</Data></Cell>  ");
            sw.WriteLine(" </Row> ");
            // A short 10.75-point spacer row; it separates the title block from the first page
            // header.
            sw.WriteLine(" <Row ss:Height='10.75'> ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            sw.WriteLine(" </Row> ");
            // irow restarts at zero for the owner count kept in the loop.
            irow = 0;
            // The query takes owner fields from CHUSD (a) and parcel fields from ThuaDat (b),
            // joined on the owner code. The join to LoaiDat (c) on the land-use purpose code drops
            // any parcel whose code has no matching LoaiDat row. The & operator and Val are
            // Access-style SQL, so HoTen is the surname, two spaces, then the given name.
            // Abs(DN)=1 accepts both 1 and the -1 that Access uses for true.
            sSelect = "SELECT a.Ma_CSD, b.ThuTuDSDDKCG, b.TrangDDKCG, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, NAM_SINH, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, ";
            sSelect += " b.SH_BD, b.Dien_Tich, b.DienTichTho, b.Ma_Thua, b.MA_MDSD, b.NguonGoc, b.NguonGocTat, b.ThoiDiemSuDungDat, a.Ma_Xa ";
            sSelect += " ,SoNha,SoPhatHanhGCN, SoGCN, LoaiDon ";
            sSelect += "  FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c ";
            sSelect += " WHERE a.Ma_CSD=b.Ma_CSD AND b.MA_MDSD=c.MDSuDung AND Abs(DN)=1  ";
            // The commune must match on both tables. The single ? is a positional placeholder, and
            // it is the only one in the query text.
            sSelect += " and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? ";
            // The eligible list tests Abs(...)=1, so both 1 and -1 count. The ineligible list
            // requires exactly 0. A record whose flag is Null therefore appears in neither list.
            if (lDuDieuKien)
            {
                sSelect += " and abs(DuDieuKienCapGiay) = 1 ";
            }
            else
            {
                sSelect += " and DuDieuKienCapGiay = 0 ";
            }
            // Only records with owner type code '1' are listed.
            sSelect += " and a.Ma_DTSD = '1' ";
            
            // The round filter is added only when the text box is not empty. If the text is not a
            // whole number, including text made only of spaces, TryParse leaves iDotXetDuyet at 0
            // and the filter becomes DotXetDuyet = 0. For example, '3' gives DotXetDuyet = 3 and
            // 'abc' gives DotXetDuyet = 0. The value is an int, so only digits reach the SQL text.
            if (dotXetDuyet != "")
            {
                int iDotXetDuyet;
                int.TryParse(dotXetDuyet.Trim(), out iDotXetDuyet);
                sSelect = sSelect + " and DotXetDuyet = " + iDotXetDuyet;
            }
            // Unless the all-records option is selected, the value returned by sLoaiDon() is
            // appended without quotes as the LoaiDon condition. It must therefore already be valid
            // literal text for the query.
            if (!optThuTuTatCa.Checked)
            {
                sSelect = sSelect + " and LoaiDon =  " + sLoaiDon();
            }
            

            // Sort keys group records by the codeten columns, then by surname, place and owner
            // code, which keeps one owner's records together. Val(SoGCN) orders certificate
            // numbers numerically, so '9' comes before '10', where a text sort would put '10'
            // first. The owner count in the loop relies on this grouping.
            sSelect += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD, b.Dia_danh, a.Ma_CSD, val(SoGCN) ";
            // A new DataSet replaces any previous one, so Tables[0] below is this query's table
            // and not one left from an earlier export.
            OleDB.oDataSet = new DataSet();
            // The query text and the commune code are passed to A.XmlExcel.Bang, and the table it
            // returns becomes the DataSet's first table.
            OleDB.oDataSet.Tables.Add(A.XmlExcel.Bang(sSelect, GlobalDefining.strMaXa));
            
            DataTable tbl;            

            // Records are written only when the DataSet holds a table. With zero rows the loop
            // body never runs, so no page header or column titles are written, and the sheet goes
            // straight from the title block to the footer.
            if (OleDB.oDataSet.Tables.Count > 0)
            {
                tbl = OleDB.oDataSet.Tables[0];
                iTongSoH = tbl.Rows.Count;
                string sDiaChiTuongDoi="";
                string sDiaChi="";
                string sNguonGoc="";
                string sNguonGocb="";
                // Pagination limits count records, not sheet rows. Page 1 holds 16 records and
                // each later page 24. Each record takes two sheet rows, and each page adds a
                // three-row header.
                int intLimitRow = 24;
                int intsoRow1 = 16;
                // iRowIndex is the 1-based position of the current record on its page, and
                // iPageIndex is the number printed in the page header. soTT counts records from 0
                // across all pages and drives the printed sequence number.
                int iRowIndex = 1;
                int iPageIndex = 1;
                string sMa_CSD = "";
                String sMDSD="";
                bool lCon = true;
                int soTT = 0;
                // For each record the loop writes, in order: the page header if the record is
                // first on its page, a first line with the main values, a second line carrying
                // address and origin overflow, and a closing border row if the record ends a page
                // or the list.
                foreach (DataRow rowTable in tbl.Rows)
                {
                    // Page header: a row with the page number, then the column titles. Each title
                    // cell uses MergeDown 1 to span two rows. The empty 23.25-point row written
                    // after the titles is the second row those merged cells occupy, so it must
                    // stay for the first record to start below the merged area.
                    if (iRowIndex == 1)
                    {
                        sw.WriteLine(" <Row ss:Height='17.75'> ");
                        sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        // The page number goes in the 13th column, after 12 filler cells, so it
                        // lines up with the table's right edge.
                        sw.WriteLine(" <Cell ss:StyleID='s75'><Data ss:Type='String'>Trang số: " + iPageIndex + "</Data></Cell>  ");
                        sw.WriteLine(" </Row> ");                        
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='33.75'>");
                        // &#10; is a line-feed character reference. With WrapText in the style, it
                        // breaks the title onto two lines.
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693112'><Data ss:Type='String'>Số&#10;TT</Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>Tên người sử dụng đất, chủ sở hữu tài sản gắn liền với đất</Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>Năm sinh</Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698520'><Data ss:Type='String'>Tờ bản đồ số</Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698540'><Data ss:Type='String'>Thửa đất số</Data></Cell>  ");
                        // The area titles are rich text: ss:Data in the HTML namespace lets the 2
                        // of m² be a superscript. The opening tag continues on the next WriteLine,
                        // so the two lines must be edited together to keep the markup well formed.
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698560'><ss:Data ss:Type='String'      xmlns='http://www.w3.org/TR/REC-html40'><B><Font html:Color='#000000'>Diện tích đất (m</Font><Sup><Font  ");
                        sw.WriteLine("    html:Color='#000000'>2</Font></Sup><Font html:Color='#000000'>)</Font></B></ss:Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693092'><ss:Data ss:Type='String'      xmlns='http://www.w3.org/TR/REC-html40'><B><Font html:Color='#000000'>Đất ở (m</Font><Sup><Font  ");
                        sw.WriteLine("     html:Color='#000000'>2</Font></Sup><Font html:Color='#000000'>)</Font></B></ss:Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698580'><Data ss:Type='String'>Mục đích sử dụng đất</Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693032'><Data ss:Type='String'>Thời điểm       sử dụng&#10; đất</Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693052'><Data ss:Type='String'>Nguồn gốc sử dụng đất</Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693052'><Data ss:Type='String'>Tài sản gắn liền với đất</Data></Cell>  ");
                        sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693072'><Data ss:Type='String'>Tình trạng tranh chấp</Data></Cell>  ");
                        sw.WriteLine(" </Row> ");
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='23.25'/>  ");
                    }
                    // sDiaChi is the second-line overflow of the address. It must be cleared for
                    // every record, because only the word-splitting branch below fills it.
                    sDiaChi = "";
                    // The first address line normally comes from Dia_danhO.
                    sDiaChiTuongDoi = rowTable["Dia_danhO"].ToString().Trim();
                    // When Dia_danhO is the 'Xâm canh' marker, the full address in Dia_Chi is
                    // shown instead and split by words across the record's two lines. An address
                    // of 8 words or fewer stays whole on the first line.
                    if (sDiaChiTuongDoi == "Xâm canh" || sDiaChiTuongDoi == "Xâm canh" || sDiaChiTuongDoi == "Xâm canh" || sDiaChiTuongDoi == "Xâm canh")
                    {
                        sDiaChiTuongDoi = rowTable["Dia_Chi"].ToString();
                        string[] saDiaChi = new string[0];
                        char[] sep = { ' ' };
                        // Splitting on single spaces keeps empty entries. Doubled spaces therefore
                        // count as words toward the limits below and reappear as doubled spaces in
                        // the rebuilt text.
                        saDiaChi = sDiaChiTuongDoi.Split(sep);
                        if (saDiaChi.Length > 8)
                        {
                            // The first line starts with words 0 to 6, which is seven words.
                            sDiaChiTuongDoi = saDiaChi[0].ToString().Trim() + " " + saDiaChi[1].ToString().Trim() + " " + saDiaChi[2].ToString().Trim();
                            sDiaChiTuongDoi = sDiaChiTuongDoi + " " + saDiaChi[3].ToString().Trim() + " " + saDiaChi[4].ToString().Trim();
                            sDiaChiTuongDoi = sDiaChiTuongDoi + " " + saDiaChi[5].ToString().Trim() + " " + saDiaChi[6].ToString().Trim();
          
                            // Under 33 characters there is room for more, so word 7 is added. If
                            // the line is still under 33 characters and the address has at least
                            // 10 words, word 8 is added too, and the rest goes to the second line.
                            // Example with ten 3-letter words: seven words are 27 characters, word
                            // 7 makes 31, and word 8 makes 35. Only word 9 goes to the second
                            // line. With exactly nine words, word 8 goes below instead.
                            if (sDiaChiTuongDoi.Length < 33)
                            {
                                sDiaChiTuongDoi = sDiaChiTuongDoi + " " + saDiaChi[7].ToString().Trim();
                                if (sDiaChiTuongDoi.Length < 33)
                                {
                                    if (saDiaChi.Length > 9)
                                    {
                                        sDiaChiTuongDoi = sDiaChiTuongDoi + " " + saDiaChi[8].ToString().Trim();
                                        for (int j = 9; j < saDiaChi.Length; j++)
                                        {
                                            sDiaChi = sDiaChi + " " + saDiaChi[j].ToString().Trim();
                                        }
                                    }
                                    else
                                    {
                                        for (int j = 8; j < saDiaChi.Length; j++)
                                        {
                                            sDiaChi = sDiaChi + " " + saDiaChi[j].ToString().Trim();
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 8; j < saDiaChi.Length; j++)
                                    {
                                        sDiaChi = sDiaChi + " " + saDiaChi[j].ToString().Trim();
                                    }
                                }                                    
                            } else 
                            {
                                // Here the seven words already take 33 characters or more. Above
                                // 40 characters, the first line is cut back to six words (0 to 5)
                                // and everything from word 6 goes below. From 33 to 40 characters,
                                // the seven words stay and everything from word 7 goes below.
                                if(sDiaChiTuongDoi.Length > 40)
                                {
                                    sDiaChiTuongDoi = saDiaChi[0].ToString().Trim() + " " + saDiaChi[1].ToString().Trim() + " " + saDiaChi[2].ToString().Trim();
                                    sDiaChiTuongDoi = sDiaChiTuongDoi + " " + saDiaChi[3].ToString().Trim() + " " + saDiaChi[4].ToString().Trim();
                                    sDiaChiTuongDoi = sDiaChiTuongDoi + " " + saDiaChi[5].ToString().Trim();
                                    for (int j = 6; j < saDiaChi.Length; j++)
                                    {
                                        sDiaChi = sDiaChi + " " + saDiaChi[j].ToString().Trim();
                                    }
                                }
                                else
                                {                                   
                                    for (int j = 7; j < saDiaChi.Length; j++)
                                    {
                                        sDiaChi = sDiaChi + " " + saDiaChi[j].ToString().Trim();
                                    }
                                }
                            }
                            // Removes the leading space added before the first overflow word.
                            sDiaChi = sDiaChi.Trim();
                        }
                    }
                    else
                    {
                        // Otherwise the house number, if any, is put before the place name. For
                        // example, SoNha '12' and Dia_danhO 'Thon A' give '12 Thon A'. In this
                        // case the second address line stays empty.
                        if (rowTable["SoNha"].ToString().Trim() != "")
                        {
                            sDiaChiTuongDoi = rowTable["SoNha"].ToString().Trim() + " " + sDiaChiTuongDoi;
                        }
                    }                    
                    
                    
                    // sNguonGocb is the second-line overflow of the land origin and is cleared for
                    // every record.
                    sNguonGocb = "";
                    // With the detailed-origin option, the full NguonGoc text is split by words.
                    // More than five words puts words 0 to 4 on the first line and the rest on the
                    // second; five or fewer stay whole on the first line. Without the option, the
                    // short NguonGocTat text is used as it is and the second line stays empty.
                    if (optNguonGocCu.Checked)
                    {
                        sNguonGoc = rowTable["NguonGoc"].ToString();
                        string[] saSoNguonGoc = new string[0];
                        char[] sep = { ' ' };
                        saSoNguonGoc = sNguonGoc.Split(sep);
                        if (saSoNguonGoc.Length > 5)
                        {
                            sNguonGoc = saSoNguonGoc[0].ToString().Trim() + " " + saSoNguonGoc[1].ToString().Trim() + " " + saSoNguonGoc[2].ToString().Trim();
                            sNguonGoc = sNguonGoc + " " + saSoNguonGoc[3].ToString().Trim() + " " + saSoNguonGoc[4].ToString().Trim();
                            for (int j = 5; j < saSoNguonGoc.Length; j++)
                            {
                                sNguonGocb = sNguonGocb + " " + saSoNguonGoc[j].ToString().Trim();
                            }
                            sNguonGocb = sNguonGocb.Trim();
                        }                        
                    }
                    else
                    {
                        sNguonGoc = rowTable["NguonGocTat"].ToString();
                    }
                    // A purpose code longer than 5 characters is treated as a combined code. Each
                    // '*' becomes '+', then the last character is dropped, so 'AB*CD*' becomes
                    // 'AB+CD+' and then 'AB+CD'. Codes of 5 characters or fewer are printed
                    // unchanged.
                    sMDSD = rowTable["Ma_MDSD"].ToString().Trim();
                    if (sMDSD.Length > 5)
                    {
                        sMDSD = sMDSD.Replace("*", "+");
                        sMDSD = sMDSD.Substring(0, sMDSD.Length - 1);
                    }
                    // irow counts owners rather than records. It advances only when the owner code
                    // differs from the previous record's, and lCon is true on the first record of
                    // each owner. This depends on the query's sort keeping one owner's records
                    // together, and on sMa_CSD being updated at the end of the loop body.
                    if (sMa_CSD != rowTable["Ma_CSD"].ToString().Trim())
                    {
                        irow++;
                        lCon = true;
                    }
                    else
                    {
                        lCon = false;
                    }
                    // First line of the record, one cell per column. The sequence number is soTT +
                    // 1, so numbering runs 1, 2, 3 across all pages without restarting on a new
                    // page.
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.05'>");
                    sw.WriteLine(" <Cell ss:StyleID='s83'><Data ss:Type='Number'>" + (soTT + 1) + "</Data></Cell>  ");
                    // SecurityElement.Escape replaces <, >, &, quotes and apostrophes with XML
                    // entities. Names, addresses and other free text taken from the database
                    // therefore cannot break the markup.
                    sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(rowTable["HoTen"].ToString()) + "</Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(rowTable["Nam_Sinh"].ToString()) + "</Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(sDiaChiTuongDoi) + "</Data></Cell>  ");
                    // Map sheet and parcel number are written as String cells, so they display
                    // exactly as stored rather than being reformatted as numbers.
                    sw.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + rowTable["SH_BD"].ToString() + "</Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + rowTable["Ma_Thua"].ToString() + "</Data></Cell>  ");
                    // Areas are formatted with InvariantCulture, so the decimal separator is a
                    // period whatever the machine's regional settings. A Number cell written with
                    // a comma as decimal separator would not be read as a number.
                    sw.WriteLine(" <Cell ss:StyleID='s86'><Data ss:Type='Number'>" + Convert.ToString(rowTable["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>  ");
                    // The residential area cell is left empty when its text is empty or exactly
                    // '0', so parcels without residential land show a blank instead of zero.
                    if (rowTable["DienTichTho"].ToString() != "" && rowTable["DienTichTho"].ToString() != "0")
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s86'><Data ss:Type='Number'>" + Convert.ToString(rowTable["DienTichTho"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>");
                    }
                    else
                    {
                        sw.WriteLine("<Cell ss:StyleID='s86'/>");
                    }
                    sw.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(sMDSD) + "</Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(rowTable["ThoiDiemSuDungDat"].ToString()) + "</Data></Cell>  ");
                    // Detailed origin is left-aligned (s84) because it continues on the record's
                    // second line. The short form is centred (s85).
                    if (optNguonGocCu.Checked)
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(sNguonGoc) + "</Data></Cell>  ");
                    }
                    else
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(sNguonGoc) + "</Data></Cell>  ");
                    }
                    
                    // The attached-assets and dispute-status columns are written empty for filling
                    // in by hand. s87 carries the heavy right edge of the frame.
                    sw.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'></Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s87'><Data ss:Type='String'></Data></Cell>  ");
                    sw.WriteLine(" </Row> ");
                    // Second line of the record. Every cell is styled so the borders continue, but
                    // only the address overflow and the origin overflow carry text. Its 13 cells
                    // must stay in the same column order as the first line.
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='13.7575'>");
                    sw.WriteLine(" <Cell ss:StyleID='s83'/>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s84'/>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s84'/>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(sDiaChi) + "</Data></Cell>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s85'/>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s85'/>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s86'/>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s86'/>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s86'/>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s85'/>  ");

                    // The origin overflow uses the same alignment choice as the first line, so
                    // both parts of a split origin line up.
                    if (optNguonGocCu.Checked)
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(sNguonGocb) + "</Data></Cell>  ");
                    }
                    else
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(sNguonGocb) + "</Data></Cell>  ");
                    }
                    sw.WriteLine(" <Cell ss:StyleID='s85'/>  ");
                    sw.WriteLine(" <Cell ss:StyleID='s88'/>  ");
                    sw.WriteLine(" </Row> ");
                    // The frame is closed with a heavy bottom row when the record is the last on
                    // its page (the 16th on page 1, the 24th on later pages) or the last record
                    // overall. Because this is a single condition, a record that is both writes
                    // the row only once.
                    if ((intsoRow1 == iRowIndex && iPageIndex == 1) || (intLimitRow == iRowIndex && iPageIndex != 1) || (soTT == iTongSoH-1))
                    {
                        sw.WriteLine(" <Row ss:Height='15.75'> ");
                        sw.WriteLine(" <Cell ss:StyleID='s89'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s90'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s90'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s90'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s92'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s92'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        sw.WriteLine(" <Cell ss:StyleID='s93'/>  ");
                        sw.WriteLine(" </Row> ");
                    }
                    // Page-break bookkeeping. After record 16 on page 1, iRowIndex becomes 0 and
                    // the page becomes 2; the increment below then makes iRowIndex 1, so the next
                    // record writes a new header with page 2. This first-page check runs first and
                    // resets iRowIndex to 0, so the later-page check cannot fire in the same pass.
                    // Example: 45 records give 16 on page 1, 24 on page 2 and 5 on page 3.
                    if (iRowIndex == intsoRow1 && iPageIndex == 1)
                    {
                        iRowIndex = 0;
                        iPageIndex = iPageIndex + 1;
                    }
                    if ((iRowIndex == intLimitRow) && (iPageIndex != 1))
                    {
                        iRowIndex = 0;
                        iPageIndex = iPageIndex + 1;
                    }
                    iRowIndex = iRowIndex + 1;

                    // Saved for the owner comparison on the next record. It must be set after that
                    // comparison, not before it.
                    sMa_CSD = rowTable["Ma_CSD"].ToString().Trim();
                    // Advanced last, so the sequence number and the last-record test above both
                    // see the zero-based index of the current record.
                    soTT++;
                }
            }
            // The footer starts with a blank row of 13 cells. It is written whether or not any
            // records were found.
            sw.WriteLine(" <Row> ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            sw.WriteLine(" </Row> ");						
            sw.WriteLine(" <Row ss:Height='15.75'> ");
            // Notice-period sentence, with the dates and the place left as dots to be filled in by
            // hand.
            sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s108'><Data ss:Type='String'>Danh sách này được công khai trong thời gian 15 ngày, kể từ ngày…/…/…, đến ngày…/…/…Tại địa điểm:...................................................</Data></Cell>  ");
            sw.WriteLine(" </Row> ");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='28.5'>");
            // The complaint notice sits in a taller 28.5-point row so the wrapped sentence fits
            // across the 13 merged columns.
            sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s101'><Data ss:Type='String'>Người không đồng ý với kết quả thẩm tra trên đây thì gửi đơn đến UBND xã, phường, thị trấn để giải quyết; sau thời gian trên Nhà nước sẽ không xem xét giải quyết./</Data></Cell>  ");
            sw.WriteLine(" </Row> ");
            sw.WriteLine(" <Row ss:Height='15.75'> ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" </Row> ");
            sw.WriteLine(" <Row ss:Height='15.75'> ");
            // Signature block: 4 merged columns on the left, 3 filler cells, and 6 merged columns
            // on the right (MergeAcross 5), so 4 + 3 + 6 = 13. sNoiKy supplies the place name
            // before the blank date.
            sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s104'><Data ss:Type='String'>Xác nhận của đại diện những người sử dụng đất </Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s94'><Data ss:Type='String'>" + sNoiKy + ", ngày …...  tháng …...  năm ……</Data></Cell>  ");
            sw.WriteLine(" </Row> ");
            sw.WriteLine(" <Row ss:Height='15.75'> ");
            sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s104'><Data ss:Type='String'>về việc đã công khai danh sách này</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s104'><Data ss:Type='String'>TM. ỦY BAN NHÂN DÂN</Data></Cell>  ");
            sw.WriteLine(" </Row> ");
            sw.WriteLine(" <Row ss:Height='15.75'> ");
            sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s94'><Data ss:Type='String'>(Ký, ghi rõ họ, tên và địa chỉ)</Data></Cell>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s94'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell>  ");
            sw.WriteLine(" </Row> ");           
            // The table must close before WorksheetOptions, which belongs inside the same
            // Worksheet element after the Table.
            sw.WriteLine(" </Table>");
            // Print setup uses landscape orientation and fixed margins in inches. These settings
            // and the view settings below only affect printing and how Excel first shows the
            // sheet, not the data.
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
            // Closing the Workbook element completes the document. An export stopped before this
            // point leaves an unterminated XML file that will not open.
            sw.WriteLine(" </Workbook> ");           
            // Close flushes the buffered text and releases the file. It must come before
            // Process.Start so the file that is opened is complete and not locked by this writer.
            sw.Close();
           
            // Resets the form's progress bar once the export is done.
            prgXuat.Value = 0;
            // sSelect is reused for the message text, so after this method it no longer holds the
            // query.
            sSelect = "Đã tạo xong danh sách công khai đủ điều kiện cấp giấy đợt ";
            if (!lDuDieuKien)
                sSelect = "Đã tạo xong danh sách công khai không đủ điều kiện cấp giấy đợt ";
            // The round is shown as typed in the text box, even when the query filter used 0
            // because the text did not parse.
            MessageBox.Show(sSelect + txtLanXetDuyet.Text + "!", GlobalDefining.messCaption);            
            // Opens the file that was just written. The path expression must match the one used to
            // create it, and it uses the same date prefix captured at the start.
            System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\CongKhaiXetDuyet\\" + AppPath + sFileName);           
        }
    }
}
