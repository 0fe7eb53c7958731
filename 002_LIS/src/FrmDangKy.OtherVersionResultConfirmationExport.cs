/*
 * Builds a survey-result confirmation form for the land user shown on the registration form, saves
 * it as an XML Spreadsheet 2003 workbook and opens it. XuatPhieuXacNhan reads the owner and spouse
 * names and the address from the form's text boxes. It creates a folder per GlobalDefining.strMaXa
 * value and per address under the application directory, and names the file after the owner. The
 * workbook is then written in one pass: fixed styles, a heading block and owner section, one table
 * row per ThuaDat row matching Ma_Xa and Ma_CSD, a totals row, and the signature block. The parcel
 * count and summed area are gathered while the parcel rows are written and appear in the totals
 * row below them.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using LIS.Components;
using System.Data.SqlClient;
using System.IO;
using System.Drawing;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. All input comes from form controls (txtHo,
        /// txtTen, txtHoVo, txtDiaChi, txtDiaChiKhac, btnMCSD) and from the members strMaHuyen,
        /// strHuyenTinh, strSQL, oConnect and GlobalDefining. Folder creation runs before the try
        /// block, so an exception from Directory.CreateDirectory reaches the caller. Everything
        /// from opening the stream to launching the file is covered by the catch at the end.
        /// Calling it twice for the same name and address rewrites the same file.
        /// </summary>
        private void XuatPhieuXacNhan()
        {
            // The full name is the trimmed surname and the trimmed given name joined by one space;
            // with both boxes empty it is a single space. This text is printed twice on the sheet,
            // in the owner row and under the left signature area, while a reduced copy names the
            // file.
            string CSD = txtHo.Text.Trim() + " " + txtTen.Text.Trim();
            // The spouse name is taken from one box and only trimmed. An empty box leaves the
            // spouse name cell blank, but the spouse row and its dotted detail rows are still
            // written.
            string VCSD = txtHoVo.Text.Trim();
            string TenCSD = CSD;
            String loaiCSD = "CHỦ HỘ";
            // These are running totals for the totals row. dientich is the out target of
            // Double.TryParse for each parcel, so it is overwritten on every row, and a value that
            // fails to parse becomes 0 and adds nothing. With no parcels, both totals stay 0 and
            // the totals row still prints 0 and 0.
            double tongdientich = 0, dientich = 0;
            int tongthua = 0;
            String diadiem = txtDiaChi.Text.Trim();
            if (strMaHuyen == "40") diadiem = " . . . . . . . . . . . . . . . . . . .";
            diadiem = " . . . . . . . . . . . . . . . . . . .";
            // DiaChi serves only as a folder name. An empty address box maps to the folder CN, so
            // an owner without an address still gets a folder of their own under GiaoNhanDienTich.
            String DiaChi = txtDiaChi.Text;
            if (DiaChi == "") DiaChi = "CN";
            // After locDau, Replace drops every space character, so the result is used as one path
            // segment without spaces. For example, a locDau result of 'Thon A' becomes the folder
            // 'ThonA'.
            DiaChi = locDau(DiaChi).Replace(" ", "");
            // The file name is reduced the same way from the full name. Owners whose names reduce
            // to the same text under the same address share one path, and the later export
            // replaces the earlier file.
            TenCSD = locDau(TenCSD).Replace(" ", "");

            // This builds the folder chain StartupPath, strMaXa, GiaoNhanDienTich, DiaChi before
            // the StreamWriter is opened. StreamWriter does not create missing directories, so
            // without these steps its constructor would throw. The existence checks make repeat
            // runs skip folders that are already present.
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich"))
            {
                System.IO.DirectoryInfo oDir = System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich");
            }
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich\\" + DiaChi))
            {
                System.IO.DirectoryInfo oDir = System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich\\" + DiaChi);
            }
            // String == compares exactly and with case, so only these three spellings select the
            // first branch. Any other capitalisation goes to the else branch.
            if (diadiem == "Xâm canh" || diadiem == "Xâm Canh" || diadiem == "xâm canh")
            {
                // In this branch, item 5 prints the text of txtDiaChiKhac as typed, with no
                // strHuyenTinh appended.
                diadiem = txtDiaChiKhac.Text;
            }
            else
            {
                // Otherwise strHuyenTinh follows after a comma and a space, so the printed address
                // has the form '<diadiem>, <strHuyenTinh>'.
                diadiem = diadiem + ", " + strHuyenTinh;
            }
            if (chkChuHo.Checked == false) loaiCSD = "CHỦ";
            // The content written is SpreadsheetML XML, not the binary .xls format. Excel opens it
            // under this extension but may first warn that the content and the extension differ.
            String Filename = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich\\" + DiaChi + "\\" + TenCSD + ".xls";

            // One catch guards everything from opening the file to launching it. A file that is
            // still open in Excel makes the StreamWriter constructor fail with an IOException,
            // which is the case the message in the catch speaks to.
            try
            {
                // new StreamWriter(path) creates the file or truncates an existing one, and writes
                // UTF-8 without a byte order mark. The XML declaration below names no encoding,
                // and XML then defaults to UTF-8, so the Vietnamese text in the cells reads back
                // correctly.
                System.IO.StreamWriter sw = new StreamWriter(Filename);
                sw.WriteLine("<?xml version='1.0'?> ");
                // The mso-application processing instruction marks this XML document as an Excel
                // workbook, so Windows and Office open it in Excel rather than in an XML viewer.
                sw.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                // The root declares the default spreadsheet namespace and the o, x, ss and html
                // prefixes; ss and the default namespace are the same URN. Every prefix used later
                // (ss:, x:) must stay declared here, or the document will not parse.
                sw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                sw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                sw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                sw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                sw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                // The document properties are fixed text, written the same on every export.
                // Nothing here is taken from the form or the clock, so the file's author and time
                // properties do not describe this export.
                sw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                sw.WriteLine("  <Author>NguyenVanA</Author> ");
                sw.WriteLine("  <LastAuthor>TranVanB</LastAuthor> ");
                sw.WriteLine("  <LastPrinted>2013-07-24T07:33:46Z</LastPrinted> ");
                sw.WriteLine("  <Created>2006-06-29T01:44:13Z</Created> ");
                sw.WriteLine("  <LastSaved>2013-07-24T07:33:44Z</LastSaved> ");
                sw.WriteLine("  <Company>CongTyMau</Company> ");
                sw.WriteLine("  <Version>14.00</Version> ");
                sw.WriteLine(" </DocumentProperties> ");
                sw.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'> ");
                sw.WriteLine("  <AllowPNG/> ");
                sw.WriteLine(" </OfficeDocumentSettings> ");
                // The workbook window size, the window position and the two protection switches
                // are constants. They affect only how Excel first shows the window, not the sheet
                // content.
                sw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                sw.WriteLine("  <WindowHeight>6540</WindowHeight> ");
                sw.WriteLine("  <WindowWidth>11340</WindowWidth> ");
                sw.WriteLine("   <WindowTopX>360</WindowTopX> ");
                sw.WriteLine("  <WindowTopY>15</WindowTopY> ");
                sw.WriteLine("  <ProtectStructure>False</ProtectStructure> ");
                sw.WriteLine("  <ProtectWindows>False</ProtectWindows> ");
                sw.WriteLine("  </ExcelWorkbook> ");
                // Styles are declared once and referred to by ss:StyleID from the table, columns,
                // rows and cells. Each ID used later must appear in this block, so renaming or
                // removing a style means changing every reference below. The Default style sets
                // Arial and bottom alignment for properties that other styles leave out.
                sw.WriteLine("  <Styles> ");
                sw.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'> ");
                sw.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Borders/> ");
                sw.WriteLine("  <Font ss:FontName='Arial'/> ");
                sw.WriteLine("  <Interior/> ");
                sw.WriteLine("  <NumberFormat/> ");
                sw.WriteLine("  <Protection/> ");
                sw.WriteLine("  </Style> ");
                // The m533850xx styles are identical: centred both ways, wrapped text, a thin
                // border on all four sides, Times New Roman 12. Each is used by exactly one of the
                // seven parcel table headings, so any heading can be restyled on its own.
                sw.WriteLine("  <Style ss:ID='m53385000'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='m53385020'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='m53385040'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='m53385060'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='m53385080'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='m53385120'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='m53385140'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                // s21 is the style of the whole table and s22 the style of columns A to H, so
                // empty cells there still take centred Times New Roman.
                sw.WriteLine("  <Style ss:ID='s21'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s22'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s23'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Arial' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s24'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s25'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Arial' ss:Size='14'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s26'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s27'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Arial' ss:Size='8'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s28'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s29'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s30'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s31'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Italic='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s32'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Italic='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s33'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8' ss:Italic='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s34'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New RomanH' x:Family='Swiss' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s35'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s36'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s37'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s38'> ");
                sw.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s39'> ");
                sw.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s40'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                // s41 to s43 draw a right border, and s42 and s43 add a bottom border, with s42
                // leaving its weight unspecified. In the parcel and trailing rows, column A uses
                // s41 and columns B to H use s42, which together draw the grid lines of the table.
                sw.WriteLine("  <Style ss:ID='s41'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s42'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s43'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s44'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s45'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");

                // s48 to s52 and s60 carry an empty Interior element and differ only in alignment,
                // size, bold and italics. s50 (9 pt italic) serves the date lines and signing
                // hints, s60 (10 pt bold) the signature captions, s49 the owner name under the
                // signature, and s52 the blank signature rows.
                sw.WriteLine("  <Style ss:ID='s48'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                sw.WriteLine("  <Interior/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s49'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                sw.WriteLine("  <Interior/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s50'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9' ss:Italic='1'/> ");
                sw.WriteLine("  <Interior/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s51'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/> ");
                sw.WriteLine("  <Interior/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s52'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  <Interior/> ");
                sw.WriteLine("  </Style> ");
                // s55, s56 and s59 are bold with borders on all four sides, for the totals row.
                // s55 takes the label and the empty cells, s59 the parcel count and s56, right
                // aligned, the area total. s57 and s58 match s42 but align right; s58 holds each
                // parcel's area so the numbers line up on the right.
                sw.WriteLine("  <Style ss:ID='s55'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s56'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s57'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s58'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s59'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s60'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='10' ss:Bold='1'/> ");
                sw.WriteLine("  <Interior/> ");
                sw.WriteLine("  </Style> ");
                // s145 to s150 are the 13 pt bold styles of the heading block. s145 is plain, s147
                // is underlined for the motto line, s148 is right aligned for the appendix label,
                // and s150 is right aligned and italic for the empty line under the title. s146
                // serves as the row style of most text rows.
                sw.WriteLine("  <Style ss:ID='s136'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s137'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s138'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s145'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s146'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s147'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'    ss:Underline='Single'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s148'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' /> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s150'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' ss:Italic = '1' /> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  </Styles> ");
                // Sheet1 holds the whole form. Sheet2 and Sheet3, written at the end, hold no
                // data.
                sw.WriteLine("  <Worksheet ss:Name='Sheet1'> ");

                // Excel checks ExpandedColumnCount and ExpandedRowCount against the cells and rows
                // actually present, and reports a load problem when the table exceeds them. Every
                // row below is padded to exactly 22 cells. The fixed rows number 38 (37 when
                // strMaHuyen is "40", which has a one-row heading), so 99 leaves room for 61
                // parcel rows, or 62 in the "40" case.
                sw.WriteLine(" <Table ss:ExpandedColumnCount='22' ss:ExpandedRowCount='99' x:FullColumns='1'");
                sw.WriteLine("  x:FullRows='1' ss:StyleID='s21' ss:DefaultRowHeight='17.4375'> ");
                sw.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='21'/>");
                sw.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='27'/>");
                sw.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='38.25'/>");
                sw.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='52.25'/>");
                sw.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='69'/>");
                sw.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='108.75'/>");
                sw.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='66.5'/>");
                sw.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='139.75'/>");
                sw.WriteLine("  <Column ss:StyleID='s25' ss:AutoFitWidth='0' ss:Width='22.5'/>");
                sw.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='59.25'/>");
                sw.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='60'/>");
                sw.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='65.25' ss:Span='1'/>");
                sw.WriteLine("  <Column ss:Index='14' ss:StyleID='s26' ss:AutoFitWidth='0'/>");
                sw.WriteLine("  <Column ss:StyleID='s27' ss:AutoFitWidth='0' ss:Span='7'/>");
                // When strMaHuyen equals "40", the heading is a single right-aligned row labelled
                // Phụ lục 3a. For any other value it is two centred rows, the country heading and
                // the underlined motto. Both versions merge the first cell across eight columns, A
                // to H.
                if (strMaHuyen != "40")
                {
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                    sw.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s145'> <Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>   ");
                    sw.WriteLine(" </Row> ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                    sw.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s147'> <Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>   ");
                    sw.WriteLine(" </Row> ");
                }
                else
                {
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                    sw.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s148'> <Data ss:Type='String'>Phụ lục 3a</Data></Cell>   ");
                    sw.WriteLine(" </Row> ");
                }

                // This is a 21-point spacer row with one styled, empty cell in each of the 22
                // columns. Like the other padding rows, it writes cells only so that their styles
                // apply.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21' ss:StyleID='s138'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s136'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" </Row> ");
                // The two-line title starts in column B: an empty A cell, then a cell merged over
                // six more columns, covering B to H.
                sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'>PHIẾU XÁC NHẬN KẾT QUẢ</Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'>ĐO ĐẠC HIỆN TRẠNG THỬA ĐẤT</Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                // The first cell of this row spans A to H and holds an empty string, which gives a
                // blank line in the s150 style under the title.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s150'> <Data ss:Type='String'></Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s25'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" </Row> ");
                // Items 1 and 2 are fixed text for the survey project and the surveying unit;
                // neither the database nor the form supplies them. The second line continues the
                // project text, and its leading spaces indent it under the first line.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>1. Đo đạc theo dự án: Xây dựng hệ thống hồ sơ địa chính 21 xã</Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>                                   thuộc 02 huyện Văn Lãng và Tràng Định, tỉnh Lạng Sơn</Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>2. Đơn vị đo đạc: Công ty Trắc địa Sao Mai </Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                // In the owner row, column B holds the label, C and D are empty, the name goes in
                // a bold cell merged over E and F, and G holds the dotted birth-date blanks.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                sw.WriteLine(" <Cell ss:StyleID='s37'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>3. Chủ sử dụng đất: </Data></Cell>   ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                // The name printed here is CSD itself, with accents and spaces, unlike the reduced
                // TenCSD used for the file name.
                sw.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s38'> <Data ss:Type='String'>" + CSD + "</Data></Cell>   ");
                sw.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Sinh ngày . . . . . tháng . . . . . năm: . . . . . </Data></Cell>   ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s25'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" </Row> ");
                // Nationality is printed as a fixed value. The ethnic group, phone, identity card
                // number and issue details are not filled from the form; they print as dotted
                // lines to be completed by hand.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>- Quốc tịch: Việt Nam       ;  dân tộc: . . . . . . . . . . .  ;  số điện thoại (nếu có): . . . . . . . . . . . </Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>- Số CMND(HK): . . . . . . . . . . .  ;  Ngày cấp: . . . . . . . . . . .  ;  Nơi cấp: . . . . . . . . . . . </Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                // The spouse row repeats the owner row layout, with VCSD in the merged E to F
                // cell. In the two detail rows that follow, nationality is a dotted blank as well,
                // not a printed value.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>- Vợ (chồng):  </Data></Cell>   ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s38'> <Data ss:Type='String'>" + VCSD + "</Data></Cell>   ");
                sw.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Sinh ngày . . . . . tháng . . . . . năm: . . . . . </Data></Cell>   ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s25'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>- Quốc tịch: . . . . . . . . . . . ;  dân tộc: . . . . . . . . . . . ;  số điện thoại (nếu có): . . . . . . . . . . . </Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>- Số CMND(HK): . . . . . . . . . . . . ;  Ngày cấp: . . . . . . . . . . . ;  Nơi cấp: . . . . . . . . . . . </Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                // Item 5 prints diadiem as built before the try block: either the text of the
                // alternate address box, or the value followed by strHuyenTinh.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>5. Địa chỉ: " + diadiem + "</Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                // The items on legal papers, boundary changes and disputes are fixed prompts with
                // dotted blanks. No data from ThuaDat or from the form goes into them.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>6. Giấy tờ pháp lý về quyền sử dụng đất: . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . .</Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>- Loại giấy tờ hiện có: . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . , diện tích trên giấy . . . . . m2 hoặc (ha) </Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>- Tình hình thay đổi ranh giới thửa đất so với khi có giấy tờ: . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . </Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>6. Tình hình tranh chấp sử dụng đất: . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . .</Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s25'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s25'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" </Row> ");
                // The parcel table heading spans two sheet rows, because each of the seven heading
                // cells uses MergeDown='1' to cover the row below. Column A stays an ordinary
                // empty cell. The last heading reads Ký nhận when strMaHuyen is "40" and Ghi chú
                // otherwise; the parcel rows leave that column empty in both cases.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                // From B to H the headings are STT, Số tờ BĐĐC, Số thửa chính thức, Diện tích
                // (m2), Địa chỉ thửa đất, Mục đích sử dụng and the last column. Each parcel row
                // writes k, SH_BD, Ma_Thua, Dien_Tich, Dia_Danh and Ma_MDSD in the same order.
                // Adding or moving a column therefore means changing both places and the padding
                // count.
                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385140'> <Data ss:Type='String'>STT</Data></Cell>   ");
                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385000'> <Data ss:Type='String'>Số tờ BĐĐC</Data></Cell>   ");
                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385020'> <Data ss:Type='String'>Số thửa chính thức</Data></Cell>   ");
                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385040'> <Data ss:Type='String'>Diện tích (m2)</Data></Cell>   ");
                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385080'> <Data ss:Type='String'>Địa chỉ thửa đất</Data></Cell>   ");
                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385060'> <Data ss:Type='String'>Mục đích sử dụng</Data></Cell>   ");
                if (strMaHuyen != "40")
                {
                    sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385120'> <Data ss:Type='String'>Ghi chú</Data></Cell>   ");
                }
                else
                {
                    sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385120'> <Data ss:Type='String'>Ký nhận</Data></Cell>   ");
                }

                sw.WriteLine(" <Cell ss:StyleID='s25'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" </Row> ");
                // This second heading row may only write cells outside the merged areas. After
                // column A, ss:Index='9' jumps to column I, because B to H are still covered by
                // the MergeDown cells above. Cells written into B to H here would overlap those
                // merges.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:Index='9' ss:StyleID='s25'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s26'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" <Cell ss:StyleID='s27'/>");
                sw.WriteLine(" </Row> ");

                // k numbers the parcel rows from 1 and fills the STT column. It counts rows
                // written, not parcel numbers.
                int k = 0;
                // The query takes every ThuaDat row whose Ma_Xa equals GlobalDefining.strMaXa and
                // whose Ma_CSD equals the text of btnMCSD. strSQL is a member of the form, not a
                // local, so this assignment replaces whatever it held before. With no ORDER BY,
                // the parcels appear in whatever order the database returns them.
                strSQL = " Select SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, Dia_Danh, GhiChu  from ThuaDat Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";

                // Each single quote in the button text is doubled so it stays inside the SQL
                // string literal; for example, O'Ha becomes O''Ha.
                strSQL += " and Ma_CSD = '" + btnMCSD.Text.Replace("'", "''") + "'";
                // ConnectDB is given the SQL text, and its result is read afterwards from
                // oConnect.oDataSet. If that data set holds no table, the parcel loop is skipped
                // and the sheet shows the table heading, the blank rows and a totals row of 0 and
                // 0.
                oConnect.ConnectDB(strSQL);
                if (oConnect.oDataSet.Tables.Count > 0)
                {
                    DataTable dt = oConnect.oDataSet.Tables[0];

                    // tongthua is the number of rows returned and is set before the loop, so it
                    // also counts rows whose area fails to parse.
                    tongthua = dt.Rows.Count;
                    foreach (DataRow oRow in dt.Rows)
                    {
                        k++;
                        // For a numeric column, ToString and TryParse both use the current
                        // culture, so they agree on the decimal separator. On failure, for example
                        // a DBNull that becomes an empty string, TryParse sets dientich to 0.
                        // Example: areas 120.5, 80 and NULL give tongdientich 200.5 and tongthua
                        // 3.
                        bool isFloat = Double.TryParse(oRow["Dien_Tich"].ToString(), out dientich);
                        tongdientich += dientich;
                        sw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                        sw.WriteLine("<Cell ss:StyleID='s41'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + k + "</Data></Cell> ");
                        // SH_BD and Ma_Thua are written with ss:Type='Number', so Excel stores
                        // them as numbers. Their text is inserted exactly as ToString returns it.
                        sw.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + oRow["SH_BD"].ToString() + "</Data></Cell> ");
                        sw.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + oRow["Ma_Thua"].ToString() + "</Data></Cell> ");
                        // The area uses the invariant culture, because a SpreadsheetML Number cell
                        // expects '.' as its decimal separator. Under a culture that formats the
                        // value as 120,5, the cell would otherwise not hold 120.5.
                        sw.WriteLine("<Cell ss:StyleID='s58'><Data ss:Type='Number'>" + Convert.ToString(oRow["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                        sw.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='String'>" + oRow["Dia_Danh"].ToString() + "</Data></Cell> ");
                        // The Ma_MDSD value is trimmed, each '*' becomes a space, the result is
                        // trimmed again and every remaining space becomes '+'. Example: ' ONT*CLN
                        // ' gives 'ONT CLN' and then 'ONT+CLN'. 'LUC*' gives 'LUC ' and then
                        // 'LUC', so a trailing star leaves no '+'. Two stars in a row give two
                        // plus signs.
                        sw.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='String'>" + oRow["Ma_MDSD"].ToString().Trim().Replace('*', ' ').Trim().Replace(' ', '+') + "</Data></Cell> ");
                        // Column H gets a bordered empty cell so the grid continues under the last
                        // heading; the query does not fill it.
                        sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s24'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                        sw.WriteLine("</Row>");
                    }
                }

                // Two blank bordered rows follow the parcels, so the grid continues below the last
                // parcel before the totals row.
                sw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                sw.WriteLine("<Cell ss:StyleID='s41'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s24'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("</Row>");
                sw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                sw.WriteLine("<Cell ss:StyleID='s41'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s42'/> ");
                sw.WriteLine("<Cell ss:StyleID='s24'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("</Row>");
                // In the totals row, the label Tổng is merged over B and C, column D gets
                // tongthua, and the summed area follows; both values are Number cells. With three
                // parcels of 120.5, 80 and 0 m2, this row shows 3 and 200.5.
                sw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                sw.WriteLine("<Cell ss:StyleID='s41'/> ");
                sw.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s55'><Data ss:Type='String'>Tổng</Data></Cell> ");
                sw.WriteLine("<Cell ss:StyleID='s59'><Data ss:Type='Number'>" + tongthua + "</Data></Cell> ");
                sw.WriteLine("<Cell ss:StyleID='s55'/> ");
                // The double is turned into text with the invariant culture, so the decimal
                // separator written here is always '.', whatever the regional settings. This value
                // sits in the sixth cell of the row. It is not in line with the area column of the
                // parcel rows, which is column E.
                sw.WriteLine("<Cell ss:StyleID='s56'><Data ss:Type='Number'>" + tongdientich.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                sw.WriteLine("<Cell ss:StyleID='s55'/> ");
                sw.WriteLine("<Cell ss:StyleID='s55'/> ");
                sw.WriteLine("<Cell ss:StyleID='s24'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("</Row>");
                sw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s24'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("</Row>");

                // Both date lines leave the day as dots and fill month and year from DateTime.Now
                // at the moment of export, without zero padding, so the seventh month prints as
                // 'tháng 7'. The left line is merged over B to D and the right one sits in column
                // H, with E, F and G between them.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21' ss:StyleID='s138'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s50'><Data ss:Type='String'>Ngày . . . tháng " + DateTime.Now.Month.ToString() + " năm " + DateTime.Now.Year.ToString() + "</Data></Cell> ");
                sw.WriteLine(" <Cell ss:StyleID='s50'></Cell> ");
                sw.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s50'></Cell> ");
                sw.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'>Ngày . . . tháng " + DateTime.Now.Month.ToString() + " năm " + DateTime.Now.Year.ToString() + "</Data></Cell> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" </Row> ");
                // The signature captions line up with the date cells: the receiving signature over
                // B to D and the surveying officer in H.
                sw.WriteLine(" <Row ss:AutoFitHeight='0'  ss:StyleID='s138'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s60'><Data ss:Type='String'>CHỮ KÝ NHẬN</Data></Cell> ");
                sw.WriteLine(" <Cell ss:StyleID='s60'><Data ss:Type='String'></Data></Cell> ");
                sw.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s60'><Data ss:Type='String'></Data></Cell> ");
                sw.WriteLine(" <Cell ss:StyleID='s60'><Data ss:Type='String'>CÁN BỘ ĐO ĐẠC</Data></Cell> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" </Row> ");
                // This 17-point row puts the sign-and-write-your-name hint under each caption, in
                // the same B to D and H positions.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17' ss:StyleID='s138'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s50'><Data ss:Type='String'>(Ký tên, ghi rõ họ tên)</Data></Cell> ");
                sw.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'></Data></Cell> ");
                sw.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s50'><Data ss:Type='String'></Data></Cell> ");
                sw.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'>(Ký tên, ghi rõ họ tên)</Data></Cell> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" </Row> ");
                // Four blank rows sit between the signing hint and the printed name and leave room
                // for handwritten signatures. The last three use s52 in B to H, which has no
                // border.
                sw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s24'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("</Row>");
                sw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s24'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("</Row>");
                sw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s24'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("</Row>");
                sw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                sw.WriteLine("<Cell ss:StyleID='s35'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s52'/> ");
                sw.WriteLine("<Cell ss:StyleID='s24'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("</Row>");
                // The owner name CSD is printed again in bold under the left signature area, B to
                // D. The cells under the surveying officer caption are left blank.
                sw.WriteLine(" <Row ss:AutoFitHeight='0'  ss:StyleID='s138'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s49'><Data ss:Type='String'>" + CSD + "</Data></Cell> ");
                sw.WriteLine(" <Cell ss:StyleID='s60'><Data ss:Type='String'></Data></Cell> ");
                sw.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s60'><Data ss:Type='String'></Data></Cell> ");
                sw.WriteLine(" <Cell ss:StyleID='s60'><Data ss:Type='String'></Data></Cell> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" <Cell ss:StyleID='s137'/>");
                sw.WriteLine(" </Row> ");
                sw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                sw.WriteLine("<Cell ss:Index='9' ss:StyleID='s24'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("<Cell ss:StyleID='s26'/> ");
                sw.WriteLine("</Row>");
                sw.WriteLine("</Table>");
                // Page setup centres the sheet horizontally and sets the margins. The Print block
                // fixes the paper size index and a print resolution of 600 by 600, and Panes sets
                // the active cell shown on opening. None of it depends on the data.
                sw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                sw.WriteLine("   <PageSetup>");
                sw.WriteLine("   <Layout x:CenterHorizontal='1'/>");
                sw.WriteLine("    <PageMargins x:Bottom='0.15' x:Left='0.25' x:Right='0.25' x:Top='0.5'/>");
                sw.WriteLine("   </PageSetup>");
                sw.WriteLine("   <Unsynced/>");
                sw.WriteLine("   <Print>");
                sw.WriteLine("   <ValidPrinterInfo/>");
                sw.WriteLine("    <PaperSizeIndex>9</PaperSizeIndex>");
                sw.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
                sw.WriteLine("    <VerticalResolution>600</VerticalResolution>");
                sw.WriteLine("   </Print>");
                sw.WriteLine("   <Selected/>");
                sw.WriteLine("   <Panes>");
                sw.WriteLine("    <Pane>");
                sw.WriteLine("     <Number>3</Number>");
                sw.WriteLine("    <ActiveRow>2</ActiveRow>");
                sw.WriteLine("    <ActiveCol>8</ActiveCol>");
                sw.WriteLine("    </Pane>");
                sw.WriteLine("   </Panes>");
                sw.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                sw.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                sw.WriteLine("  </WorksheetOptions>");

                sw.WriteLine(" </Worksheet>");
                // Sheet2 and Sheet3 are empty one-cell tables that add nothing to the form.
                sw.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                sw.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                sw.WriteLine("   x:FullRows='1'>");
                sw.WriteLine("  </Table>");
                sw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                sw.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                sw.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                sw.WriteLine("  </WorksheetOptions>");
                sw.WriteLine(" </Worksheet>");
                sw.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                sw.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                sw.WriteLine("   x:FullRows='1'>");
                sw.WriteLine("  </Table>");
                sw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                sw.WriteLine("  <ProtectObjects>False</ProtectObjects>");
                sw.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                sw.WriteLine("  </WorksheetOptions>");
                sw.WriteLine(" </Worksheet>");
                sw.WriteLine("</Workbook>");
                // Close flushes the buffered text and releases the file handle. It must come
                // before Process.Start, or Excel could find the file still locked or only partly
                // written.
                sw.Close();
                // Process.Start receives the document path rather than a program, so the file
                // opens with whatever the system associates with .xls.
                if (File.Exists(Filename))
                {
                    System.Diagnostics.Process.Start(Filename);
                }
            }
            catch
            {
                // Every exception in the try block ends here, whether it comes from opening the
                // file, the query or the launch. The same message asks the user to close all Excel
                // files; no exception detail is shown and nothing is rethrown.
                DialogResult result3 = MessageBox.Show("Vui lòng dong het cac file Excel lai!", GlobalDefining.messCaption);
            }
        }
    }
}
