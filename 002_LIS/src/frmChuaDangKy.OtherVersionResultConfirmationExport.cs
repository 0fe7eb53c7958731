/*
 * Builds a form that confirms the survey results for one land user's parcels, then opens it in
 * Excel. InPhieuXacNhan reads the owner name, spouse name and address fields from the form's text
 * boxes, makes sure a per-locality folder exists under the application's startup directory, and
 * writes a SpreadsheetML XML workbook line by line through a StreamWriter. The parcel table comes
 * from a ThuaDat query filtered by GlobalDefining.strMaXa and the code typed in textBox1, and a
 * parcel count and area total are written under it. The member m_strMaXa chooses between two
 * heading variants. Once the writer is closed, the file is handed to the shell to open, and any
 * exception inside the try ends in one message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using LIS.Components;
using System.Data.SqlClient;
namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing; all of its input comes from form members:
        /// txtTenCSD, txtHoCSD, txtHoVC, txtDiaChi, txtTinhTrangCu, textBox1, m_strMaXa,
        /// m_DataAccess and m_msCommand, plus GlobalDefining.strMaXa. Its effects are a folder tree
        /// and a file under Application.StartupPath, followed by a shell launch of that file.
        /// Calling it again for the same owner and locality rewrites the same path, because the
        /// StreamWriter constructor used below creates or truncates the file.
        /// </summary>
        private void InPhieuXacNhan()
        {
            // The printed owner name joins the two trimmed boxes with one space, txtTenCSD first
            // and then txtHoCSD; for example "Ab" and "Cd" give "Ab Cd". This string is printed
            // twice on the sheet, once in the owner row and once under the left signature space,
            // and it is also the starting point of the file name.
            string tenCSD = txtTenCSD.Text.Trim() + " " + txtHoCSD.Text.Trim();
            // Only txtHoVC feeds the spouse row. It is trimmed and written unchanged, so an empty
            // box leaves the merged spouse name cell blank on the printed form.
            string tenVoChong = txtHoVC.Text.Trim();
            // tenFile starts as the printed name and becomes the bare file name further down,
            // after locDau and space removal. tenCSD itself keeps its spaces for the printed
            // cells.
            string tenFile = tenCSD;
            // iTongDienTich accumulates the parsed area of every returned parcel, and iDienTich
            // receives each single parse result. Both are doubles, so fractional areas such as
            // 85.6 keep their fractional part in the sum.
            double iTongDienTich = 0;
            double iDienTich = 0;
            // iTong holds the number of parcel rows the query returned. It stays 0 when the data
            // set holds no table, and the total row then shows that 0.
            int iTong = 0;

            string strDiaChi = txtDiaChi.Text.Trim();
            // The address printed in row 5 starts from this dotted placeholder rather than from
            // the text box, so the printed row shows a dotted blank like the other fill-in fields.
            // txtDiaChi is still read below, but only to choose the folder.
            strDiaChi = " . . . . . . . . . . . . . . . . . . .";
            
            // The folder name comes from the raw, untrimmed txtDiaChi text. An empty box falls
            // back to "CN", so every sheet still lands in a named subfolder.
            string strThon = txtDiaChi.Text;
            if ( strThon == "" )
                strThon = "CN";
            // locDau is applied and then every space is removed, so the locality becomes a single
            // path segment. The file name on the next line gets the same treatment, which keeps
            // the folder name and the file name in the same form.
            strThon = locDau(strThon).Replace(" ", "");
            tenFile = locDau(tenFile).Replace(" ", "");
            // Folders are nested as
            // StartupPath\<GlobalDefining.strMaXa>\GiaoNhanDienTich\<locality>.
            // Directory.CreateDirectory builds any missing parent folders and does nothing when
            // the folder already exists. These calls run before the try block, so if a folder
            // cannot be created, for example without write rights, the exception leaves the method
            // without the message box.
            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich"))
            {
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich");
            }
            // The per-locality folder groups together all sheets whose address text gives the same
            // locality, so owners from one locality end up side by side.
            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich\\"+strThon))
            {
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich\\"+ strThon);
            }
            
            if (strDiaChi == "Xâm canh" || strDiaChi == "Xâm Canh" || strDiaChi == "xâm canh")
            {
                strDiaChi = txtTinhTrangTT.Text;
            }
            else
            {
                // The printed address becomes the dotted placeholder, then a comma and a space,
                // then the text of txtTinhTrangCu. Row 5 of the sheet shows it after the "5. Địa
                // chỉ:" label.
                strDiaChi = strDiaChi + ", " + txtTinhTrangCu.Text;
            }
            
            // The path ends in .xls although the content is SpreadsheetML XML. The .xls extension
            // ties the file to Excel for the shell launch at the end, and Excel may ask for
            // confirmation when it notices that the extension and the content differ. Example: if
            // strMaXa is "01" and the locality and owner strings come out as ThonA and AbCd, the
            // file is StartupPath\01\GiaoNhanDienTich\ThonA\AbCd.xls.
            string strFileName = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich\\"+strThon+"\\" + tenFile + ".xls";
            // Everything from opening the writer to launching the file sits inside this try. A
            // locked file, a database error or an I/O failure therefore all end in the same catch
            // and the same fixed message.
            try
            {
                // The StreamWriter(string) constructor creates or overwrites the file and writes
                // UTF-8. It throws when another program still holds the file, for example Excel
                // with the previous sheet for the same owner still open, and that is the case the
                // catch's message speaks to.
                StreamWriter sw = new StreamWriter(strFileName);
                // The XML declaration names no encoding, so readers treat the file as UTF-8; this
                // matches the writer and keeps the Vietnamese text intact. The mso-application
                // processing instruction on the next line marks this XML as an Excel workbook.
                sw.WriteLine("<?xml version='1.0'?> ");
                sw.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                // The root Workbook element makes the SpreadsheetML namespace the default and
                // binds the ss, o, x and html prefixes. Every later ss:, x: and o: attribute
                // depends on these bindings, so none of them can be removed while attributes with
                // that prefix remain.
                sw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                sw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                sw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                sw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                sw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                // The document properties are fixed text copied into every file. Excel shows them
                // in the file's properties; they do not change the sheet's layout or data.
                sw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                sw.WriteLine("  <Author>NguyenThanhTam</Author> ");
                sw.WriteLine("  <LastAuthor>HoangDuc</LastAuthor> ");
                sw.WriteLine("  <LastPrinted>2013-07-24T07:33:46Z</LastPrinted> ");
                sw.WriteLine("  <Created>2006-06-29T01:44:13Z</Created> ");
                sw.WriteLine("  <LastSaved>2013-07-24T07:33:44Z</LastSaved> ");
                sw.WriteLine("  <Company>ThanhTam</Company> ");
                sw.WriteLine("  <Version>14.00</Version> ");
                sw.WriteLine(" </DocumentProperties> ");
                sw.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'> ");
                sw.WriteLine("  <AllowPNG/> ");
                sw.WriteLine(" </OfficeDocumentSettings> ");
                // The window size and position only affect how Excel's window first appears.
                // ProtectStructure and ProtectWindows set to False leave the workbook structure
                // and windows unprotected.
                sw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                sw.WriteLine("  <WindowHeight>6540</WindowHeight> ");
                sw.WriteLine("  <WindowWidth>11340</WindowWidth> ");
                sw.WriteLine("   <WindowTopX>360</WindowTopX> ");
                sw.WriteLine("  <WindowTopY>15</WindowTopY> ");
                sw.WriteLine("  <ProtectStructure>False</ProtectStructure> ");
                sw.WriteLine("  <ProtectWindows>False</ProtectWindows> ");
                sw.WriteLine("  </ExcelWorkbook> ");
                // Each Style defined here is referenced by its ss:ID from the Table, Column, Row
                // and Cell elements below. An ID used in the table without a matching definition
                // here makes Excel report a load problem, so a new style must be added to this
                // block before any cell uses it.
                sw.WriteLine("  <Styles> ");

                // The Default style named Normal is the base that every other style inherits from.
                // Properties a style leaves out, such as borders on s21, fall back to this one.
                sw.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'> ");
                sw.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Borders/> ");
                sw.WriteLine("  <Font ss:FontName='Arial'/> ");
                sw.WriteLine("  <Interior/> ");
                sw.WriteLine("  <NumberFormat/> ");
                sw.WriteLine("  <Protection/> ");
                sw.WriteLine("  </Style> ");
                // The m53385xxx styles all have the same content: centered both ways, wrapped
                // text, thin borders on all four sides, and 12-point Times New Roman. Each is used
                // by one heading cell of the parcel table, and wrapping lets long headings such as
                // "Số thửa chính thức" break across the two merged rows.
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
                // s21 is the table-wide default set on the Table element. It centers any cell that
                // has no style of its own.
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
                // s41 has only a right border. It sits in column A of the parcel rows, so its
                // border draws the left edge of the table, because the s42 cells to its right
                // carry only bottom and right borders.
                sw.WriteLine("  <Style ss:ID='s41'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Borders> ");
                sw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                sw.WriteLine("  </Borders> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                sw.WriteLine("  </Style> ");
                // s42 is a centered 12-point cell with a bottom and a right border and forms the
                // grid of the parcel rows. s43 has the same layout, with a weight given on its
                // bottom border as well.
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
                // s55, s56 and s59 are bold 12-point cells with all four borders, aligned left,
                // right and center respectively. The total row uses them, so its label, count and
                // area sum each sit in a closed box.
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
                // s57 and s58 are right-aligned cells with a bottom and a right border. s58 is
                // used for the area column, so the numbers line up on their right edge.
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
                // s60 is bold 10-point text for the signature labels. s49 is the bold 12-point
                // style of the owner's name under the left signature space, and s50 is the 9-point
                // italic style of the dates and the signing hints.
                sw.WriteLine("  <Style ss:ID='s60'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='10' ss:Bold='1'/> ");
                sw.WriteLine("  <Interior/> ");
                sw.WriteLine("  </Style> ");
                // s136 to s138 are centered Times New Roman styles in 14 points, 8 points and the
                // default size. The spacer rows and the trailing cells of the signature rows use
                // them.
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
                // s145 to s150 are 13-point bold heading styles: s145 and s146 are centered, s147
                // is also underlined, s148 is right-aligned, and s150 is right-aligned italic. The
                // national heading rows, the "Phụ lục 3a" row and the empty row under the titles
                // use them.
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
                // The attribute list is split into two literals joined with +. The extra spaces
                // before ss:Underline are allowed between XML attributes, so the tag still parses.
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'" +
                    "    ss:Underline='Single'/> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s148'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'" +
                " /> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  <Style ss:ID='s150'> ");
                sw.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                // XML allows the spaces around the = in ss:Italic = '1', so this attribute is read
                // like the others.
                sw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' " +
                "ss:Italic = '1' /> ");
                sw.WriteLine("  </Style> ");
                sw.WriteLine("  </Styles> ");
                // Sheet1 holds the whole form; the Sheet2 and Sheet3 written at the end are empty.
                sw.WriteLine("  <Worksheet ss:Name='Sheet1'> ");
                // ss:ExpandedColumnCount matches the 22 columns declared below, and
                // ss:ExpandedRowCount sets the table at 99 rows. Excel reports a load problem when
                // more rows are written than this count. The fixed rows written here number 38, or
                // 37 when m_strMaXa is "40", so one row per parcel fits for up to 61 parcels, or
                // 62. The tag continues on the next line.
                sw.WriteLine(" <Table ss:ExpandedColumnCount='22' ss:ExpandedRowCount='99' x:FullColumns='1'");
                // ss:DefaultRowHeight applies to rows that give no ss:Height. Every row below sets
                // AutoFitHeight='0', so Excel keeps the set heights instead of sizing rows to
                // their text.
                sw.WriteLine("  x:FullRows='1' ss:StyleID='s21' ss:DefaultRowHeight='17.4375'> ");
                // The first eight columns, A to H, form the printed form, with widths given in
                // points. A is a narrow 21-point margin, B holds the running number, and H is the
                // widest at 139.75 points for the note or signature column.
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
                // ss:Span='1' repeats this column once, so it covers L and M. The next Column
                // names its position with ss:Index='14' (N), and ss:Span='7' on the last one
                // covers O to V. In total, 11 single columns + 2 + 1 + 8 = 22, the
                // ExpandedColumnCount.
                sw.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='65.25' ss:Span='1'/>");
                sw.WriteLine("  <Column ss:Index='14' ss:StyleID='s26' ss:AutoFitWidth='0'/>");
                sw.WriteLine("  <Column ss:StyleID='s27' ss:AutoFitWidth='0' ss:Span='7'/>");
                // m_strMaXa is a member separate from the GlobalDefining.strMaXa used for the
                // folder and the query, and it picks the heading layout. Any value other than "40"
                // prints the two-line national heading across A to H; "40" prints a single
                // right-aligned "Phụ lục 3a" row instead. The same test changes the last column
                // heading further down, and the two branches differ by one row in the count
                // against ExpandedRowCount.
                if (m_strMaXa != "40")
                {
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                    // MergeAcross='7' joins the starting cell with the next seven. A cell starting
                    // in column A therefore spans A to H, the full width of the printed form.
                    sw.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s145'> <Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>   ");
                    sw.WriteLine(" </Row> ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                    sw.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s147'> <Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>   ");
                    sw.WriteLine(" </Row> ");
                
                }else{
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                    sw.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s148'> <Data ss:Type='String'>Phụ lục 3a</Data></Cell>   ");
                    sw.WriteLine(" </Row> ");
                
                }
                // This 21-point spacer row fills all 22 columns with style-only cells: eight s35
                // cells for A to H, s136 for I, and thirteen s137 cells for J to V. The other
                // blank rows repeat the same 22-position pattern with their own styles.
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
                // Title rows leave column A as an empty s35 cell and merge B to H with
                // MergeAcross='6'. The title is centered over the form's printed width in bold
                // 12-point s36.
                sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'>PHIẾU XÁC NHẬN KẾT QUẢ</Data></Cell>   ");
                
                
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'>ĐO ĐẠC HIỆN TRẠNG THỬA ĐẤT</Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                // An empty merged row in s150 adds vertical space between the titles and the body
                // of the form.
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
                // The project description and the surveying unit are fixed strings, the same on
                // every sheet. The continuation line starts with a run of spaces, which indents
                // its text inside the merged cell.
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
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>2. Đơn vị đo đạc: Công ty Trắc địa Mẫu </Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                sw.WriteLine(" <Cell ss:StyleID='s37'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>3. Chủ sử dụng đất: </Data></Cell>   ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                // tenCSD goes into the cell unchanged, spaces included, so the printed name reads
                // as typed in the two name boxes, unlike the file name derived from it.
                sw.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s38'> <Data ss:Type='String'>" + tenCSD + "</Data></Cell>   ");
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
                // For the owner, only the nationality is pre-filled. Ethnicity, phone, ID number
                // and issue details stay as dotted blanks to be completed on paper.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>- Quốc tịch: Việt Nam       ;  dân tộc: . . . . . . . . . . .  ;  số điện thoại (nếu có): . . . . . . . . . . . </Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>- Số CMND(HK): . . . . . . . . . . .  ;  Ngày cấp: . . . . . . . . . . .  ;  Nơi cấp: . . . . . . . . . . . </Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                // The spouse row repeats the owner row's layout, with tenVoChong in the merged E–F
                // cell, so both names line up in the same column.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>- Vợ (chồng):  </Data></Cell>   ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s38'> <Data ss:Type='String'>" + tenVoChong + "</Data></Cell>   ");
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
                // Unlike the owner's, the spouse's nationality is also left as a dotted blank.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>- Quốc tịch: . . . . . . . . . . . ;  dân tộc: . . . . . . . . . . . ;  số điện thoại (nếu có): . . . . . . . . . . . </Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>- Số CMND(HK): . . . . . . . . . . . . ;  Ngày cấp: . . . . . . . . . . . ;  Nơi cấp: . . . . . . . . . . . </Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                // The address assembled near the top follows the "5. Địa chỉ:" label inside one
                // merged B–H cell.
                sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s39'> <Data ss:Type='String'>5. Địa chỉ: " + strDiaChi + "</Data></Cell>   ");
                sw.WriteLine(" </Row> ");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                sw.WriteLine(" <Cell ss:StyleID='s39'/>");
                // The legal papers, boundary changes and disputes lines are fixed labels followed
                // by dotted lines; no form field feeds them.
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
                // Two blank rows separate the questionnaire from the parcel table. The first uses
                // s39 for B to H and the second uses s35.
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
                // The heading row starts the parcel table at column B. Each of its seven headings
                // uses MergeDown='1', so it also fills the row below, giving a bordered heading
                // two rows high in its m53385xxx style.
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385140'> <Data ss:Type='String'>STT</Data></Cell>   ");
                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385000'> <Data ss:Type='String'>Số tờ BĐĐC</Data></Cell>   ");
                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385020'> <Data ss:Type='String'>Số thửa chính thức</Data></Cell>   ");
                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385040'> <Data ss:Type='String'>Diện tích (m2)</Data></Cell>   ");
                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385080'> <Data ss:Type='String'>Địa chỉ thửa đất</Data></Cell>   ");
                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385060'> <Data ss:Type='String'>Mục đích sử dụng</Data></Cell>   ");
                // When m_strMaXa is "40", the last heading reads "Ký nhận" instead of "Ghi chú".
                // In both cases the data rows leave this column empty.
                if (m_strMaXa != "40")
                {
                    sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385120'> <Data ss:Type='String'>Ghi chú</Data></Cell>   ");
                }
                else
                    sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385120'> <Data ss:Type='String'>Ký nhận</Data></Cell>   ");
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
                // i numbers the parcel rows from 1 in the order the data set returns them. The
                // query has no ORDER BY, so that order is the one the database delivers.
                int i = 0;
                // The command text is built in the form member m_msCommand. It selects the map
                // sheet, parcel code, area, use code, place name and note columns of ThuaDat,
                // filtered by Ma_Xa equal to GlobalDefining.strMaXa.
                m_msCommand = " Select SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, Dia_Danh, GhiChu  from ThuaDat Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                // Single quotes in textBox1 are doubled, which is how SQL Server writes a quote
                // inside a string literal. A value A'B is therefore sent as 'A''B' and matches a
                // stored A'B.
                m_msCommand += " and Ma_CSD = '" + textBox1.Text.Replace("'", "''") + "'";
                // After ConnectDB, the code reads the result from m_DataAccess.oDataSet. When that
                // data set holds no table, the parcel loop is skipped and the count and area total
                // stay 0.
                m_DataAccess.ConnectDB(m_msCommand);
                if (m_DataAccess.oDataSet.Tables.Count > 0)
                {
                    DataTable dt = m_DataAccess.oDataSet.Tables[0];
                    // iTong takes the row count directly, so it equals the final value of i after
                    // the loop.
                    iTong = dt.Rows.Count;
                    foreach (DataRow dr in dt.Rows)
                    {
                        i = i + 1;
                        // TryParse sets iDienTich to 0 when parsing fails, so a null area, whose
                        // ToString is an empty string, adds nothing to the total. ToString and
                        // TryParse both use the current culture, so a numeric value round-trips.
                        // Example: areas 120.5, null and 80 give an iTongDienTich of 200.5.
                        bool bTong = double.TryParse(dr["Dien_Tich"].ToString(), out iDienTich);
                        iTongDienTich = iTongDienTich + iDienTich;
                        sw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                        sw.WriteLine("<Cell ss:StyleID='s41'/> ");
                        sw.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + i + "</Data></Cell> ");
                        sw.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + dr["SH_BD"].ToString() + "</Data></Cell> ");
                        sw.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + dr["Ma_Thua"].ToString() + "</Data></Cell> ");
                        // The area is formatted with the invariant culture, so its decimal
                        // separator is always a point, which SpreadsheetML expects in Number data.
                        // For example, 120.5 is written as "120.5" even where the system culture
                        // would write "120,5".
                        sw.WriteLine("<Cell ss:StyleID='s58'><Data ss:Type='Number'>" + Convert.ToString(dr["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                        sw.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='String'>" + dr["Dia_Danh"].ToString() + "</Data></Cell> ");
                        // The use code is trimmed, each '*' is turned into a space, the result is
                        // trimmed again, and each remaining space becomes '+'. Example: " AB*CD "
                        // becomes "AB*CD", then "AB CD", then "AB+CD". "AB*" ends as "AB", because
                        // the space left by the trailing '*' is trimmed off before the last
                        // replace.
                        sw.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='String'>" + dr["Ma_MDSD"].ToString().Trim().Replace('*', ' ').Trim().Replace(' ', '+') + "</Data></Cell> ");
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
                // Two empty rows follow the parcels with the same s41 and s42 styles, so the table
                // grid continues below the last parcel.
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
                // The total row merges B and C for the "Tổng" label, puts the parcel count iTong
                // in D, leaves E as an empty boxed cell and puts the area sum in F, all in bold
                // boxed styles. The sum uses the invariant culture for the same reason as each
                // single area.
                sw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                sw.WriteLine("<Cell ss:StyleID='s41'/> ");
                sw.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s55'><Data ss:Type='String'>Tổng</Data></Cell> ");
                sw.WriteLine("<Cell ss:StyleID='s59'><Data ss:Type='Number'>" + iTong + "</Data></Cell> ");
                sw.WriteLine("<Cell ss:StyleID='s55'/> ");
                sw.WriteLine("<Cell ss:StyleID='s56'><Data ss:Type='Number'>" + iTongDienTich.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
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
                // A blank s35 row separates the table from the date and signature block.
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
                // Both signature blocks get a date line with the day left as dots and the month
                // and year taken from the clock at export time. The month has no leading zero, so
                // a seventh month prints as "tháng 7". The left date spans B to D, E and F–G stay
                // empty, and the right date sits in H.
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
                // The signature labels follow the same column split: the receiving signature spans
                // B to D and the surveying officer's label sits in H. The cells between them stay
                // empty, which keeps the two blocks apart.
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
                // This 17-point row holds the italic "(Ký tên, ghi rõ họ tên)" hint under each
                // label.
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
                // One blank row and three s52 rows leave vertical room for handwritten signatures
                // between the hint and the printed name.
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
                // The owner's printed name appears in bold under the left signature space, across
                // B to D; the right block gets no printed name.
                sw.WriteLine(" <Row ss:AutoFitHeight='0'  ss:StyleID='s138'> ");
                sw.WriteLine(" <Cell ss:StyleID='s35'/>");
                sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s49'><Data ss:Type='String'>" + tenCSD + "</Data></Cell> ");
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
                // Closing the Table ends the rows that count against ExpandedRowCount. The
                // WorksheetOptions that follow set up printing: the page is centered horizontally,
                // the margins are in inches (0.15 bottom, 0.25 left and right, 0.5 top), and the
                // printer resolution is 600 by 600. They also set the pane and active cell Excel
                // opens on.
                sw.WriteLine("</Table>");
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
                // Sheet2 and Sheet3 are empty one-cell tables, so the workbook opens with three
                // sheets and all content on the first.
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
                // The closing Workbook tag must be the last thing written. A file cut short before
                // it is not well-formed XML, and Excel will not read it.
                sw.WriteLine("</Workbook>");
                // Close flushes the buffered text to disk and releases the file handle. It has to
                // run before Process.Start, so that Excel opens the complete file and is not
                // blocked by this writer.
                sw.Close();
                // Process.Start with a file path opens the file through the shell with the
                // application registered for .xls. Nothing is launched if the file is not found
                // after writing.
                if (File.Exists(strFileName))
                {
                    System.Diagnostics.Process.Start(strFileName);
                }
            }
            catch
            {
                // Any exception thrown inside the try, whether from the writer, the query or the
                // launch, shows this same message, which asks the user to close all Excel files.
                // The method then returns without rethrowing.
                MessageBox.Show("Vui lòng dong het cac file Excel lai!", GlobalDefining.messCaption);
            }
        }
    }
}
