/*
 * Builds an Excel workbook in SpreadsheetML, the XML form Excel reads through the mso-application
 * processing instruction. It lists every ThuaDat row whose Ma_Xa equals GlobalDefining.strMaXa and
 * whose Ma_CSD equals txt_LK, saves the result as a .xls file under the application's startup
 * folder and then opens it. btnQuyChuan_Click first derives a folder segment, a file name and two
 * heading texts from form controls. It then streams fixed XML in order: a header, a style table,
 * eight heading rows, one row per query result, and closing rows with the row count and summed
 * area. The query result is not returned by goDB.ConnectDB but read afterwards from goDB.oDataSet,
 * so the query must run before that table is read. The writer is closed before the file is opened,
 * and any exception inside the try block ends in a single message box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Data;
using LIS.Components;
namespace LIS
{
    public partial class FrmDangKy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the form's controls, builds the target folder and file name, writes the whole
        /// workbook through one StreamWriter and opens the result. It takes no arguments and
        /// returns nothing. Its inputs come from form controls, GlobalDefining, goDB and strSQL;
        /// its outputs are the file on disk, the started process and, on failure, a message box.
        /// Running it again for the same folder and name replaces the earlier file, because the
        /// StreamWriter(string) constructor truncates an existing file instead of appending to it.
        /// </summary>
        private void btnQuyChuan_Click()
        {
            // Joins the two trimmed boxes with one space, so an empty txtHo gives a value that
            // starts with a space. The unmodified strHoTen is the text shown, escaped, in the
            // heading row that follows the two title rows.
            string strHoTen = txtHo.Text.Trim() + " " + txtTen.Text.Trim();
            // Starts as a copy of strHoTen and becomes the file name after the space removal
            // below. Strings are immutable and the later line reassigns strFName, so strHoTen
            // keeps its spaces for the heading.
            string strFName = strHoTen;
            string strDiaChi = txtSoNha.Text.Trim();

            string strToADD = txtToanDiaChi.Text.Trim();

            string strQuocTich = cmbQuocTich.Text.Trim();
            string strTinhTrang = txt_tinhsohuu.Text.Trim();
            if (cmb_laduIen.Text.Trim() == "") strTinhTrang = "";
            // Running sum of the parsed Dien_Tich values, printed in the total-area row. It stays
            // 0 when the query yields no table or no rows, and any value that fails to parse adds
            // 0.
            double lngTongDienTich = 0;
            // Number of result rows, printed in the parcel-count row. It is read from Rows.Count,
            // and because the loop writes one sheet row per DataRow it ends equal to the last
            // intSTT.
            int numRecord = 0;
            // Trimmed txtDanToc. Later in the method it is rebuilt into the text shown after "Địa
            // chỉ:" in the heading, so from that point it no longer holds the plain box value.
            string strDanToc = txtDanToc.Text.Trim();
            // Uses the untrimmed box text and becomes the last folder segment of the output path,
            // kept separate from strDanToc so rebuilding strDanToc later does not move the file.
            string strDanTocCap4 = txtDanToc.Text;
            // An empty box falls back to "CN", so the folder segment is not built from an empty
            // entry. The test is on the untrimmed text, so only a truly empty box takes this
            // fallback.
            if (strDanTocCap4 == "") strDanTocCap4 = "CN";
            // Passed through locDau and then stripped of every space. For letters that locDau
            // leaves as they are, "A B" ends as "AB". This happens before strDanToc is rebuilt, so
            // the folder name never includes txtQuocTich or txtThuyetDanh.
            strDanTocCap4 = locDau(strDanTocCap4).Replace(" ", "");
            // Gives the file name the same treatment as the folder segment. With txtHo "Ab" and
            // txtTen "Cd", strHoTen is "Ab Cd", and if locDau leaves those letters unchanged the
            // name becomes "AbCd", saved as AbCd.xls.
            strFName = locDau(strFName).Replace(" ", "");
            //locdau
            string strMaDatNgheNghiepCar1 = "";
            // Text for column 7 of each parcel row. It is declared outside the loop, but every
            // branch of the Ma_MDSD test assigns it for each row, so no value carries over from
            // the previous parcel.
            string strMaDatNgheNghiep = "";
            //tao file vi tri
            if (!Directory.Exists(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\PhieuXetDuyet"))
            {
                // Creates StartupPath\strMaXa\PhieuXetDuyet when it is missing.
                // Directory.CreateDirectory also creates any missing parent folder, so a strMaXa
                // folder that does not exist yet is created along the way.
                Directory.CreateDirectory(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\PhieuXetDuyet");
            }
            // Second level: one subfolder per strDanTocCap4 value, so exports are grouped by that
            // box under each strMaXa. For example, strMaXa "X1" with strDanTocCap4 "AB" gives
            // StartupPath\X1\PhieuXetDuyet\AB.
            if (!Directory.Exists(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\PhieuXetDuyet\" + strDanTocCap4))
            {
                Directory.CreateDirectory(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\PhieuXetDuyet\" + strDanTocCap4);
            }
            // Exact, case-sensitive comparison against three spellings only; any other casing,
            // such as all capitals, takes the else branch. When one matches, the heading text is
            // replaced wholesale by txtXamCanhDanToc, with neither txtQuocTich nor txtThuyetDanh
            // added.
            if (strDanToc == "Xâm canh" || strDanToc == "Xâm Canh" || strDanToc == "xâm canh")
            {
                // Taken as typed, without trimming, and written after "Địa chỉ:" in the heading.
                strDanToc = txtXamCanhDanToc.Text;
            }
            else
            {
                // Otherwise the heading text is the trimmed box value, a comma and a space, then
                // txtQuocTich as typed. For example, "A" and "B" give "A, B". An empty txtQuocTich
                // still leaves the trailing ", ".
                strDanToc = strDanToc + ", " + txtQuocTich.Text;
                // The test is on the trimmed text, so a box holding only spaces adds nothing. A
                // real value is prepended untrimmed with one space: "C" turns "A, B" into "C A,
                // B".
                if (txtThuyetDanh.Text.Trim() != "")
                {
                    strDanToc = txtThuyetDanh.Text + " " + strDanToc;
                }
            }
            // Full output path built from the same pieces as the two folders above. For example,
            // StartupPath\X1\PhieuXetDuyet\AB\AbCd.xls. The .xls extension is kept even though the
            // content written below is XML.
            string strFilePath = Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\PhieuXetDuyet\" + strDanTocCap4 + @"\" + strFName + @".xls";
            // If another process holds the target file open, the StreamWriter constructor throws
            // an IOException and control jumps to the catch, whose message asks for Excel files to
            // be closed. Exceptions from the query, the DataRow reads or Process.Start end in the
            // same catch with the same message.
            try
            {
                // StreamWriter(string) creates or overwrites the file and writes UTF-8 by default.
                // The XML declaration below names no encoding, which XML readers take to mean
                // UTF-8, so the Vietnamese text in the sheet is read back as written.
                StreamWriter swSignedFiles = new StreamWriter(strFilePath);
                //xls project
                swSignedFiles.WriteLine("<?xml version='1.0'?>");
                // This processing instruction tells Office to open the XML as an Excel workbook
                // rather than as a plain XML document.
                swSignedFiles.WriteLine("<?mso-application progid='Excel.Sheet'?>");
                // The root element sets the spreadsheet namespace as the default and declares the
                // o, x, ss and html prefixes. Every prefixed name used later, such as ss:StyleID,
                // x:Ticked and html:Color, depends on these declarations, and the file is not
                // well-formed XML without them.
                swSignedFiles.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
                swSignedFiles.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
                swSignedFiles.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
                swSignedFiles.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
                swSignedFiles.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
                // The document properties are fixed literals, written the same way on every export
                // and never taken from the form.
                swSignedFiles.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
                swSignedFiles.WriteLine("  <Author>NguoiLapBieu</Author>");
                swSignedFiles.WriteLine("  <LastAuthor>Nguoi Sua Bieu</LastAuthor>");
                swSignedFiles.WriteLine("  <LastPrinted>2017-07-20T11:40:26Z</LastPrinted>");
                swSignedFiles.WriteLine("  <Created>2006-06-29T01:44:13Z</Created>");
                swSignedFiles.WriteLine("  <LastSaved>2017-07-20T11:41:24Z</LastSaved>");
                swSignedFiles.WriteLine("  <Company>DonViMau</Company>");
                swSignedFiles.WriteLine("  <Version>11.6360</Version>");
                swSignedFiles.WriteLine(" </DocumentProperties>");
                // Window size and position, plus structure and window protection switched off.
                // These settings change only how Excel presents the workbook, not the cell
                // contents.
                swSignedFiles.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
                swSignedFiles.WriteLine("  <WindowHeight>6540</WindowHeight>");
                swSignedFiles.WriteLine("  <WindowWidth>11340</WindowWidth>");
                swSignedFiles.WriteLine("  <WindowTopX>360</WindowTopX>");
                swSignedFiles.WriteLine("  <WindowTopY>15</WindowTopY>");
                swSignedFiles.WriteLine("  <ProtectStructure>False</ProtectStructure>");
                swSignedFiles.WriteLine("  <ProtectWindows>False</ProtectWindows>");
                swSignedFiles.WriteLine(" </ExcelWorkbook>");
                // The style table. Every ss:StyleID used later by a Table, Column, Row or Cell
                // element must match an ss:ID defined inside this block, so adding a cell with a
                // new look means adding its Style element here as well.
                swSignedFiles.WriteLine(" <Styles>");
                // Named default style. The other styles fall back to it for any property they
                // leave unset.
                swSignedFiles.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Borders/>");
                swSignedFiles.WriteLine("   <Font/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("   <NumberFormat/>");
                swSignedFiles.WriteLine("   <Protection/>");
                swSignedFiles.WriteLine("  </Style>");
                // s21 is the table-wide style set on the Table element and on column 1. s22 to s24
                // are the column defaults: s22 is centred 12-point Times New Roman, s23 is 8-point
                // Times New Roman and s24 is 8-point in the default font.
                swSignedFiles.WriteLine("  <Style ss:ID='s21'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s22'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s23'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s24'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Font ss:Size='8'/>");
                swSignedFiles.WriteLine("  </Style>");
                // s25 is plain 12-point Times New Roman and fills the cells beside the second note
                // line. s27 is the row style of the title rows and of most closing rows.
                swSignedFiles.WriteLine("  <Style ss:ID='s25'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s27'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Font x:Family='Swiss' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                // Bold, left-aligned 12-point text, used for the empty cell at column 2 of the
                // second note line.
                swSignedFiles.WriteLine("  <Style ss:ID='s29'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                swSignedFiles.WriteLine("  </Style>");
                // s30 to s33 are top-aligned with an empty Interior. s30 is the row style of the
                // spacer, caption, numbering and parcel rows. s33, s31 and s32 style the empty
                // filler cells from column 9 to column 19 of those rows.
                swSignedFiles.WriteLine("  <Style ss:ID='s30'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Top'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s31'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Top'/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s32'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Top'/>");
                swSignedFiles.WriteLine("   <Font ss:Size='8'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s33'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Top'/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                // s39 to s42 draw a box on all four sides and differ only in horizontal alignment,
                // bold and text wrapping.
                swSignedFiles.WriteLine("  <Style ss:ID='s39'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font x:Family='Swiss' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s40'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s41'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Center'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s42'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                // s43 to s46, together with s60 and s62 further down, style the empty row written
                // after the last parcel. s43 has all four borders; the others have left, right and
                // top only. The result is a line under the last data row and short side borders
                // below it.
                swSignedFiles.WriteLine("  <Style ss:ID='s43'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font x:Family='Swiss' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s44'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s45'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Center'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s46'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                // s47 and s48 combine a thin top border with bold text, and s49 has a top border
                // with regular text. Together they style columns 2 to 8 of the parcel-count row.
                swSignedFiles.WriteLine("  <Style ss:ID='s47'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s48'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s49'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                // Italic, left-aligned 12-point text, used for the three note lines in column 1
                // and the short spacer row above them.
                swSignedFiles.WriteLine("  <Style ss:ID='s50'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                // Bold, centred 12-point text, used for the form label in column 8 and for the
                // caption above the signature hint.
                swSignedFiles.WriteLine("  <Style ss:ID='s53'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                swSignedFiles.WriteLine("  </Style>");
                // s59 and s60 right-align text, and s61 and s62 left-align and wrap it. s59 and
                // s61 draw all four borders; s60 and s62 leave out the bottom one.
                swSignedFiles.WriteLine("  <Style ss:ID='s59'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s60'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s61'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s62'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                // s63 to s65 repeat the fonts and alignment of s47 to s49 without any border and
                // are used in the total-area row. Only the parcel-count row above it therefore
                // carries the horizontal line.
                swSignedFiles.WriteLine("  <Style ss:ID='s63'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Borders/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s64'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Borders/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s65'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Borders/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                // Bold text with no border, used for the five empty cells beside the first note
                // line.
                swSignedFiles.WriteLine("  <Style ss:ID='s69'>");
                swSignedFiles.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                // 14-point bold, centred, used for the two merged title rows.
                swSignedFiles.WriteLine("  <Style ss:ID='s82'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/>");
                swSignedFiles.WriteLine("  </Style>");
                // Italic, centred, used for the place-and-year line and the signing hint in
                // columns 7 and 8.
                swSignedFiles.WriteLine("  <Style ss:ID='s86'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/>");
                swSignedFiles.WriteLine("  </Style>");
                // 13-point bold, centred, used for the two heading lines that show strHoTen and
                // the address text.
                swSignedFiles.WriteLine("  <Style ss:ID='s100'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'/>");
                swSignedFiles.WriteLine("  </Style>");
                // s108 and s109 are the caption styles: centred both ways, wrapping, bold, with
                // thin lines on all four sides. s108 also sets the font colour explicitly and adds
                // an empty Interior.
                swSignedFiles.WriteLine("  <Style ss:ID='s108'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
                swSignedFiles.WriteLine("    ss:Color='#000000' ss:Bold='1'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s109'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                swSignedFiles.WriteLine("  </Style>");
                // s111 to s114 are the parcel-cell styles. They draw left, right and bottom lines
                // but no top line, so each data row's bottom line separates it from the next. s111
                // centres the row number, s112 centres and wraps, s113 wraps left-aligned text,
                // and s114 right-aligns the area text.
                swSignedFiles.WriteLine("  <Style ss:ID='s111'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s112'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
                swSignedFiles.WriteLine("    ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s113'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s114'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Right' ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
                swSignedFiles.WriteLine("    ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                // s115 to s118 are boxed variants with centred, left or right alignment.
                swSignedFiles.WriteLine("  <Style ss:ID='s115'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s116'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
                swSignedFiles.WriteLine("    ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s117'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine("  <Style ss:ID='s118'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Right' ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
                swSignedFiles.WriteLine("    ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                // Same as s118 but adds the number format '0.0', which shows a numeric cell with
                // one decimal place.
                swSignedFiles.WriteLine("  <Style ss:ID='s119'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Right' ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
                swSignedFiles.WriteLine("    ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("   <NumberFormat ss:Format='0.0'/>");
                swSignedFiles.WriteLine("  </Style>");
                // Thin box on all four sides, centred and wrapping, used for the "(1)" to "(8)"
                // numbering row under the captions.
                swSignedFiles.WriteLine("  <Style ss:ID='s121'>");
                swSignedFiles.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                swSignedFiles.WriteLine("   <Borders>");
                swSignedFiles.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
                swSignedFiles.WriteLine("     ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   </Borders>");
                swSignedFiles.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'");
                swSignedFiles.WriteLine("    ss:Color='#000000'/>");
                swSignedFiles.WriteLine("   <Interior/>");
                swSignedFiles.WriteLine("  </Style>");
                swSignedFiles.WriteLine(" </Styles>");
                // The first worksheet holds the whole form. The two worksheets written after it
                // contain only options and no cells.
                swSignedFiles.WriteLine(" <Worksheet ss:Name='Sheet1'>");
                // ExpandedColumnCount and ExpandedRowCount give the table's extent, and Excel
                // rejects the file if a row or column goes beyond them. The widest rows fill
                // exactly 19 columns. The form writes 8 heading rows and 7 closing rows, which
                // leaves room for 10000 − 15 = 9985 parcel rows.
                swSignedFiles.WriteLine("  <Table ss:ExpandedColumnCount='19' ss:ExpandedRowCount='10000' x:FullColumns='1'");
                swSignedFiles.WriteLine("   x:FullRows='1' ss:StyleID='s21' ss:DefaultRowHeight='17.4375'>");
                // Column widths are fixed in points, and AutoFitWidth='0' stops Excel from
                // resizing them to fit the content. Column 1 carries the row number.
                swSignedFiles.WriteLine("   <Column ss:StyleID='s21' ss:AutoFitWidth='0' ss:Width='36'/>");
                // ss:Span='1' means this definition covers one extra column, so it sets both
                // columns 2 and 3. That is why the next definition jumps to ss:Index='4'.
                swSignedFiles.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='55.5' ss:Span='1'/>");
                // Column 4 carries the place text from Dia_Danh. Columns 5, 6 and 7 follow without
                // an Index, each taking the next position.
                swSignedFiles.WriteLine("   <Column ss:Index='4' ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='118.5'/>");
                swSignedFiles.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='63.75'/>");
                swSignedFiles.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='117.75'/>");
                swSignedFiles.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='85.5'/>");
                // Column 8, the widest at 192.75, carries NguonGoc. Columns from here on default
                // to the smaller s23 and s24 fonts.
                swSignedFiles.WriteLine("   <Column ss:StyleID='s23' ss:AutoFitWidth='0' ss:Width='192.75'/>");
                // Covers columns 9 and 10 through its one-column span. Column 11 follows
                // explicitly.
                swSignedFiles.WriteLine("   <Column ss:StyleID='s23' ss:AutoFitWidth='0' ss:Width='65.25' ss:Span='1'/>");
                swSignedFiles.WriteLine("   <Column ss:Index='11' ss:StyleID='s23' ss:AutoFitWidth='0'/>");
                // ss:Span='7' covers eight columns, 12 to 19, which matches the declared column
                // count of 19.
                swSignedFiles.WriteLine("   <Column ss:StyleID='s24' ss:AutoFitWidth='0' ss:Span='7'/>");
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0'>");
                // ss:Index='8' places the form label directly in column 8, leaving columns 1 to 7
                // of the first row empty.
                swSignedFiles.WriteLine("    <Cell ss:Index='8' ss:StyleID='s53'><Data ss:Type='String'>Mẫu số 04c/ĐK</Data></Cell>");
                swSignedFiles.WriteLine("   </Row>");
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='25.5' ss:StyleID='s27'>");
                // MergeAcross='7' joins the starting column with 7 more, so the title spans
                // columns 1 to 8 (1 + 7 = 8). The three s22 cells after it are columns 9 to 11.
                swSignedFiles.WriteLine("    <Cell ss:MergeAcross='7' ss:StyleID='s82'><Data ss:Type='String'>DANH SÁCH CÁC THỬA ĐẤT</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("   </Row>");
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='19.5' ss:StyleID='s27'>");
                // Second title line, merged across the same eight columns with the same style.
                swSignedFiles.WriteLine("    <Cell ss:MergeAcross='7' ss:StyleID='s82'><Data ss:Type='String'>CỦA CÙNG MỘT NGƯỜI SỬ DỤNG, NGƯỜI ĐƯỢC GIAO QUẢN LÝ</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("   </Row>");
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s27'>");
                // SecurityElement.Escape replaces &, <, >, " and ' with XML entities. Without it,
                // a name containing & or < would make the file malformed and Excel would refuse to
                // open it.
                swSignedFiles.WriteLine("    <Cell ss:MergeAcross='7' ss:StyleID='s100'><Data ss:Type='String'>(Kèm theo Đơn đăng ký đất đai và tài sản gắn liền với đất của: " + System.Security.SecurityElement.Escape(strHoTen) + ")</Data></Cell>");
                swSignedFiles.WriteLine("   </Row>");
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s27'>");
                // Shows the strDanToc text built earlier: either txtXamCanhDanToc, or the box
                // value, comma and txtQuocTich with the optional txtThuyetDanh prefix. It is
                // escaped the same way as the name.
                swSignedFiles.WriteLine("    <Cell ss:MergeAcross='7' ss:StyleID='s100'><Data ss:Type='String'>Địa chỉ: " + System.Security.SecurityElement.Escape(strDanToc) + "</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("   </Row>");
                // Spacer row. Its first cell starts at column 2 through ss:Index='2', and 18 cells
                // follow through column 19, so column 1 is left empty.
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='15.75' ss:StyleID='s30'>");
                swSignedFiles.WriteLine("    <Cell ss:Index='2' ss:StyleID='s33'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s33'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s33'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s33'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s33'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s33'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s33'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s33'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s31'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s31'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("   </Row>");
                // Caption row. The cell order here fixes the column meaning that each parcel row
                // must follow: number, Ma_Thua, SH_BD, Dia_Danh, Dien_Tich, Ma_MDSD, term text and
                // NguonGoc.
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='59.25' ss:StyleID='s30'>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s108'><Data ss:Type='String'>Số thứ tự</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s108'><Data ss:Type='String'>Thửa đất số </Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s108'><Data ss:Type='String'>Tờ bản đồ số</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s109'><Data ss:Type='String'>Địa chỉ thửa đất</Data></Cell>");
                // This caption uses ss:Data with the HTML namespace, which allows mixed formatting
                // inside one cell: bold text, colour and a superscript 2 for the square-metre
                // unit. A plain Data element cannot carry formatting.
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s108'><ss:Data ss:Type='String'");
                swSignedFiles.WriteLine("      xmlns='http://www.w3.org/TR/REC-html40'><B><Font html:Color='#000000'>Diện tích (m</Font><Sup><Font");
                swSignedFiles.WriteLine("         html:Color='#000000'>2</Font></Sup><Font html:Color='#000000'>)</Font></B></ss:Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s108'><Data ss:Type='String'>Mục đích sử dụng đất</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s108'><Data ss:Type='String'>Thời hạn sử dụng đất</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s108'><Data ss:Type='String'>Nguồn gốc sử dụng đất</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s33'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s31'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s31'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("   </Row>");
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s30'>");
                // x:Ticked='1' records the value as text entered with a leading apostrophe, so
                // "(1)" stays literal text in Excel instead of being read as a negative number.
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s121'><Data ss:Type='String' x:Ticked='1'>(1)</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s121'><Data ss:Type='String' x:Ticked='1'>(2)</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s121'><Data ss:Type='String' x:Ticked='1'>(3)</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s121'><Data ss:Type='String' x:Ticked='1'>(4)</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s121'><Data ss:Type='String' x:Ticked='1'>(5)</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s121'><Data ss:Type='String' x:Ticked='1'>(6)</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s121'><Data ss:Type='String' x:Ticked='1'>(7)</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s121'><Data ss:Type='String' x:Ticked='1'>(8)</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s33'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s31'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s31'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                swSignedFiles.WriteLine("   </Row>");

                // Row counter for column 1. It is incremented before each row is written, so
                // numbering starts at 1.
                int intSTT = 0;
                // Plain assignment with = rather than +=, so any earlier text in strSQL is
                // discarded before the clauses below are appended.
                strSQL = " Select SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, Dia_Danh, GhiChu, ";
                strSQL += " ToCu, ThuaCu, DienTichCu, MDSDCu, SoPhatHanhCu, SoVaoSoGCNCu, NgayCapCu,HanSuDungCu, LoaiDon, NguonGoc, DuDieuKienCapGiay,HanSuDung,DienTichTho,DienTich2,HanSuDungDatO  ";
                // Restricts the rows to the current GlobalDefining.strMaXa.
                strSQL += " from ThuaDat Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                // Doubles each single quote in txt_LK so the value stays inside the quoted
                // literal. For example, a'b becomes 'a''b' in the SQL text.
                strSQL += " and Ma_CSD = '" + txt_LK.Text.Replace("'", "''") + "'";
                // Runs the query. The rows are read afterwards from goDB.oDataSet, not from a
                // return value, so this call must happen before the table check below.
                goDB.ConnectDB(strSQL);

                // With no result table, the loop is skipped, numRecord and the total stay 0, and
                // the file still gets its heading and closing rows.
                if (goDB.oDataSet.Tables.Count > 0)
                {
                    DataTable dtbl = goDB.oDataSet.Tables[0];
                    numRecord = dtbl.Rows.Count;

                    // These hold per-row values but are declared outside the loop; the two
                    // assignments at the top of each pass reset the old-area and difference
                    // values.
                    double dblDienTichTruocVanVe = 0;
                    double dblDienTichSuDung = 0;
                    double dblDienTichChenhLech = 0;
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        intSTT = intSTT + 1;
                        dblDienTichTruocVanVe = 0;
                        dblDienTichChenhLech = 0;
                        // double.TryParse sets its out value to 0 on failure, and a DBNull field's
                        // ToString() is an empty string. An empty or non-numeric Dien_Tich
                        // therefore counts as 0. Parsing follows the current culture's number
                        // format.
                        bool ok2 = double.TryParse(dr["Dien_Tich"].ToString(), out dblDienTichSuDung);
                        bool ok = double.TryParse(dr["DienTichCu"].ToString(), out dblDienTichTruocVanVe);
                        dblDienTichChenhLech = dblDienTichSuDung - dblDienTichTruocVanVe;
                        // For example, Dien_Tich values "120.5", "" and "80" add 120.5 + 0 + 80 =
                        // 200.5 to the total.
                        lngTongDienTich = lngTongDienTich + dblDienTichSuDung;
                        // The empty-code test uses the untrimmed text. A code made only of spaces
                        // passes this test but trims to length 0 below and takes the single-value
                        // branch.
                        if (dr["Ma_MDSD"].ToString() != "")
                        {
                            strMaDatNgheNghiepCar1 = dr["Ma_MDSD"].ToString().Trim();
                            // A trimmed code longer than 4 characters selects the two-part text.
                            // For example, a 7-character code with HanSuDungDatO "A" and HanSuDung
                            // "B" gives "A, B", while a 3-character code gives just "B".
                            if (strMaDatNgheNghiepCar1.Length > 4)
                            {
                                strMaDatNgheNghiep = dr["HanSuDungDatO"].ToString().Trim() + ", " + dr["HanSuDung"].ToString().Trim();
                            }
                            else
                            {
                                strMaDatNgheNghiep = dr["HanSuDung"].ToString().Trim();
                            }
                        }
                        else
                        {
                            // With no Ma_MDSD, the term cell is written empty.
                            strMaDatNgheNghiep = "";
                        }
                        // Fixed row height of 33.75 points with AutoFitHeight='0'. Long wrapped
                        // text in columns 4 or 8 may therefore be clipped rather than grow the
                        // row.
                        swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='33.75' ss:StyleID='s30'>");

                        // The row number is the only typed Number cell in the data rows; every
                        // other value is written as String.
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s111'><Data ss:Type='Number'>" + intSTT + "</Data></Cell>");
                        // Columns 2 and 3 take Ma_Thua and then SH_BD, matching the caption order.
                        // Each field is escaped before being placed between the Data tags.
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s112'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["Ma_Thua"].ToString()) + "</Data></Cell>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s112'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["SH_BD"].ToString()) + "</Data></Cell>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s113'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["Dia_Danh"].ToString()) + "</Data></Cell>");
                        // Column 5 shows the raw Dien_Tich text, not the parsed double. The sheet
                        // therefore keeps the database's formatting while the total below uses the
                        // parsed values.
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s114'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["Dien_Tich"].ToString()) + "</Data></Cell>");
                        // Column 6 writes Ma_MDSD untrimmed, unlike the trimmed copy used for the
                        // length test.
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s112'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["Ma_MDSD"].ToString()) + "</Data></Cell>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s112'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strMaDatNgheNghiep) + "</Data></Cell>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s113'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["NguonGoc"].ToString()) + "</Data></Cell>");
                        // Eleven filler cells carry the row through column 19, the same width as
                        // the caption and numbering rows.
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s33'/>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s31'/>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s31'/>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                        swSignedFiles.WriteLine("    <Cell ss:StyleID='s32'/>");
                        swSignedFiles.WriteLine("   </Row>");
                    }
                }



                // An empty row whose styles close the grid: s43 boxes column 1, and the rest draw
                // left, right and top lines, placing a line under the last parcel row.
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='25.5' ss:StyleID='s27'>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s43'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s44'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s45'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s46'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s60'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s45'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s45'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s62'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("   </Row>");
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='20.25' ss:StyleID='s27'>");
                // Parcel count starting at column 2, bold, with a top border. numRecord is
                // concatenated as a plain integer.
                swSignedFiles.WriteLine("    <Cell ss:Index='2' ss:StyleID='s47'><Data ss:Type='String' x:Ticked='1'>- Tổng số thửa sử dụng:  " + numRecord + "</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s47'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s48'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s47'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s47'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s48'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s49'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("   </Row>");
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s27'>");
                // Total area from lngTongDienTich, formatted by the default double-to-string
                // conversion of the current culture; no rounding is applied first.
                swSignedFiles.WriteLine("    <Cell ss:Index='2' ss:StyleID='s63'><Data ss:Type='String' x:Ticked='1'>- Tổng Diện tích sử dụng: " + lngTongDienTich + "</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s63'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s64'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s63'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s63'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s64'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s65'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("   </Row>");
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='11.25' ss:StyleID='s27'>");
                // Short spacer row: italic cells in columns 3 to 6, then ss:Index='10' skips to
                // columns 10 and 11.
                swSignedFiles.WriteLine("    <Cell ss:Index='3' ss:StyleID='s50'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s50'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s50'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s50'/>");
                swSignedFiles.WriteLine("    <Cell ss:Index='10' ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("   </Row>");
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s27'>");
                // First of three note lines in column 1. The following cells hold no data, so the
                // long text spills visually over them.
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s50'><Data ss:Type='String'>Ghi chú: Mẫu này sử dụng cho trường hợp người sử dụng nhiều thửa đất nông nghiệp</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s69'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s69'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s69'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s69'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s69'/>");
                // Place and year line merged over columns 7 and 8. cboCapXa.Text comes first, and
                // only the current year is filled in; the day and month stay dotted blanks to be
                // written by hand.
                swSignedFiles.WriteLine("    <Cell ss:MergeAcross='1' ss:StyleID='s86'><Data ss:Type='String'>" + cboCapXa.Text + ", ngày . . . . tháng . . . . năm " + System.DateTime.Now.Year.ToString() + "</Data></Cell>");
                // ss:Index='10' jumps past column 9, which the merge above does not cover.
                swSignedFiles.WriteLine("    <Cell ss:Index='10' ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("   </Row>");
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s27'>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s50'><Data ss:Type='String'>có nhu cầu cấp chung 01 GCN và trường hợp người được nhà nước giao quản lý đất</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s29'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s25'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s25'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s25'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s25'/>");
                // Signer caption merged over columns 7 and 8, directly under the date line.
                swSignedFiles.WriteLine("    <Cell ss:MergeAcross='1' ss:StyleID='s53'><Data ss:Type='String'>Người viết đơn</Data></Cell>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s22'/>");
                swSignedFiles.WriteLine("   </Row>");
                swSignedFiles.WriteLine("   <Row ss:AutoFitHeight='0'>");
                swSignedFiles.WriteLine("    <Cell ss:StyleID='s50'><Data ss:Type='String'>đăng ký nhiều thửa đất.</Data></Cell>");
                // ss:Index='7' places the signing hint under the caption in columns 7 and 8,
                // skipping the empty columns 2 to 6.
                swSignedFiles.WriteLine("    <Cell ss:Index='7' ss:MergeAcross='1' ss:StyleID='s86'><Data ss:Type='String'>(Ký và ghi rõ họ tên, đóng dấu - nếu có)</Data></Cell>");
                swSignedFiles.WriteLine("   </Row>");
               
                swSignedFiles.WriteLine("  </Table>");
                // Print and view settings for Sheet1. They affect page layout and the selected
                // cell, not the data.
                swSignedFiles.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                swSignedFiles.WriteLine("   <PageSetup>");
                // Centres the printed table horizontally on the page.
                swSignedFiles.WriteLine("    <Layout x:CenterHorizontal='1'/>");
                // Page margins in inches: narrow left, right and bottom, with a wider top.
                swSignedFiles.WriteLine("    <PageMargins x:Bottom='0.15' x:Left='0.25' x:Right='0.25' x:Top='0.5'/>");
                swSignedFiles.WriteLine("   </PageSetup>");
                swSignedFiles.WriteLine("   <Unsynced/>");
                swSignedFiles.WriteLine("   <Print>");
                swSignedFiles.WriteLine("    <ValidPrinterInfo/>");
                swSignedFiles.WriteLine("    <PaperSizeIndex>9</PaperSizeIndex>");
                // Prints at 73 percent so the wide columns fit across the page.
                swSignedFiles.WriteLine("    <Scale>73</Scale>");
                swSignedFiles.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
                swSignedFiles.WriteLine("    <VerticalResolution>600</VerticalResolution>");
                swSignedFiles.WriteLine("   </Print>");
                // Marks Sheet1 as the selected worksheet when the workbook opens.
                swSignedFiles.WriteLine("   <Selected/>");
                swSignedFiles.WriteLine("   <Panes>");
                swSignedFiles.WriteLine("    <Pane>");
                swSignedFiles.WriteLine("     <Number>3</Number>");
                swSignedFiles.WriteLine("     <ActiveRow>8</ActiveRow>");
                swSignedFiles.WriteLine("     <ActiveCol>4</ActiveCol>");
                swSignedFiles.WriteLine("    </Pane>");
                swSignedFiles.WriteLine("   </Panes>");
                swSignedFiles.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                swSignedFiles.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                swSignedFiles.WriteLine("  </WorksheetOptions>");
                swSignedFiles.WriteLine(" </Worksheet>");
                // Sheet2 and Sheet3 hold only protection options and no cells.
                swSignedFiles.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                swSignedFiles.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                swSignedFiles.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                swSignedFiles.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                swSignedFiles.WriteLine("  </WorksheetOptions>");
                swSignedFiles.WriteLine(" </Worksheet>");
                swSignedFiles.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                swSignedFiles.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                swSignedFiles.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                swSignedFiles.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                swSignedFiles.WriteLine("  </WorksheetOptions>");
                swSignedFiles.WriteLine(" </Worksheet>");
                // Closes the root element; nothing may follow it in the file.
                swSignedFiles.WriteLine("</Workbook>");
                // Closing flushes the buffered text and releases the file handle. This has to
                // happen before Process.Start, otherwise the viewer could find the file incomplete
                // or still locked.
                swSignedFiles.Close();
                if (File.Exists(strFilePath))
                {
                    // Process.Start with a file path opens the file in the program associated with
                    // its extension; the method does not wait for it.
                    Process proc = Process.Start(strFilePath);
                }
            }
            catch
            {
                // Reached from any exception thrown inside the try block. It shows one fixed
                // message, asking to close open Excel files, under GlobalDefining.messCaption,
                // with no exception detail.
                DialogResult res = MessageBox.Show("Vui lòng dong het cac file Excel lai!", GlobalDefining.messCaption);
            }
        }
    }

}
