/*
 * Builds a review sheet for land-use certificate applications for one land user, writes it as an
 * Excel XML spreadsheet, and then opens it. XuatXetDuyet first reads the owner, spouse and region
 * boxes of the form and derives the address, the folder name and the file name. It then creates
 * the folder under the application's startup path and streams the whole workbook out line by line
 * with one StreamWriter. The workbook holds fixed metadata and style definitions, a heading block,
 * one row per parcel fetched from the ThuaDat table, a closing, total and signature block, and
 * page settings. Form text and parcel fields pass through EscapeXml before they land in a Data
 * element. Any exception on the way ends in one message box asking the user to close open Excel
 * files.
 */
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Exports the review sheet for the land user whose code is typed in txtSoHo. It relies on
        /// form members set up elsewhere: GlobalDefining.strMaXa names the commune folder and
        /// filters the query, and strTenXa, strVungApDung, sSQL, oDataAccess and locDau are used as
        /// they stand. The output path is
        /// StartupPath\&lt;strMaXa&gt;\PhieuXetDuyet\&lt;region&gt;\&lt;owner&gt;.xls. Nothing is
        /// returned; the result is the file on disk plus the program the shell opens it with.
        /// </summary>
        void XuatXetDuyet()
        {
            // Full name for the sheet: family name and given name, each trimmed, joined by one
            // space. With txtHo ' A B ' and txtTen 'C' this gives 'A B C'. If both boxes are empty
            // the result is a single space.
            string strCongHet = txtHo.Text.Trim() + " " + txtTen.Text.Trim();
            // Starts as the display name and is turned into the file name further down, so the
            // sheet title and the file name always come from the same input.
            string strTenFile = strCongHet;
            string strChit = "CHỦ HỘ";
            // The birth year and ID lines for owner and spouse use the raw box text, untrimmed, so
            // stray spaces typed in those boxes show up on the sheet. Each reads 'sinh năm <year>,
            // CMND số <number>'.
            string strThongTinQD = "sinh năm " + txtNSinhQD.Text + ", CMND số " + txtCMNDQD.Text;
            string strThongTinVC = "sinh năm " + txtNSinhVC.Text + ", CMND số " + txtCMNDVC.Text;

            // The spouse name cell prints this raw text. The detail line is cleared below when the
            // name is blank or only spaces, so the sheet does not show birth year and ID labels
            // with nothing after them.
            string strVC = txtVC.Text;
            if (strVC.Trim() == "")
                strThongTinVC = "";

            double dbtongSoThua = 0;

            double dbSoThua = 0;

            // Stays 0 unless a result table is read; it becomes the parcel count printed in the
            // summary row.
            int ITongSoHo = 0;

            // strVungDB keeps the trimmed region for the address line, while strFileName works on
            // the untrimmed text; the Replace further down strips every space from the file name
            // anyway.
            string strVungDB = txtVung.Text.Trim();
            string strFileName = txtVung.Text;
            // An empty region falls back to the folder name 'CN', so the path always has a region
            // level. Only the exact empty string triggers this fallback.
            if (strFileName == "")
                strFileName = "CN";
            // Folder name and file name both go through locDau and then lose every space. If
            // locDau returns them unchanged, a region 'Khu 1' becomes folder 'Khu1' and the owner
            // 'A B C' becomes file 'ABC.xls'.
            strFileName = locDau(strFileName).Replace(" ", "");
            strTenFile = locDau(strTenFile).Replace(" ", "");

            // Makes sure the PhieuXetDuyet folder under the commune folder exists.
            // Directory.CreateDirectory also creates any missing parents, such as the commune
            // folder itself, and leaves an existing folder alone.
            if (System.IO.Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet") == false)
            {
                System.IO.DirectoryInfo diPhieuXetDuyet = System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet");
            }
            // The region subfolder must exist before the StreamWriter opens a file inside it.
            // Otherwise the constructor throws, and the user sees the catch block's Excel message
            // instead.
            if (System.IO.Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet\\" + strFileName) == false)
            {
                System.IO.DirectoryInfo diPhieuXetDuyet = System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet\\" + strFileName);
            }

            // Region text equal to 'Xâm canh' in one of these three exact capitalisations takes
            // the address from txtDCQD alone. Any other spelling, such as extra inner spaces,
            // falls to the else branch.
            if (strVungDB == "Xâm canh" || strVungDB == "Xâm Canh" || strVungDB == "xâm canh")
            {
                strVungDB = txtDCQD.Text;
            }
            else
            {
                // Otherwise the address is the trimmed region followed by a comma and
                // strVungApDung.
                strVungDB = strVungDB + ", " + strVungApDung;

                // A non-empty txtDCVC goes in front, separated by one space. Example: region 'R',
                // strVungApDung 'V' and txtDCVC 'D' give 'D R, V'; with txtDCVC blank the address
                // is 'R, V'.
                if (txtDCVC.Text.Trim() != "")
                {
                    strVungDB = txtDCVC.Text + " " + strVungDB;
                }
            }

            if (chkChuHo.Checked == false)
                strChit = "CHỦ";

            // Full output path. The content written below is XML spreadsheet markup, not the
            // binary Excel format; Excel recognises it through the mso-application instruction.
            string strFileXML = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet\\" + strFileName + "\\" + strTenFile + ".xls";

            // Everything from creating the file to launching it runs inside one try block, so the
            // first failure skips the rest of the writing and the launch.
            try
            {
                // A StreamWriter built from a path alone writes UTF-8 and replaces any existing
                // file. It throws an IOException when the file is held open elsewhere, for
                // instance by Excel from an earlier export of the same land user.
                System.IO.StreamWriter pw = new System.IO.StreamWriter(strFileXML);
                // The XML declaration must be the very first text in the file, so this line has to
                // stay first and begin with '<'. It carries no encoding attribute, so readers
                // assume UTF-8, which matches the writer and keeps the Vietnamese text intact.
                pw.WriteLine("<?xml version='1.0'?> ");
                // This processing instruction marks the XML as an Excel workbook, so Excel and the
                // shell handle it as a spreadsheet rather than as plain XML.
                pw.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                // The default namespace is the spreadsheet namespace, so unprefixed elements such
                // as Styles, Table, Row and Cell belong to it. Attributes do not inherit a default
                // namespace, which is why every attribute below carries an ss: or x: prefix.
                pw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                pw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                pw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                pw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                pw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                // Fixed document metadata. None of it comes from the form or the database.
                pw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                pw.WriteLine("  <Author>TacGiaMau</Author> ");
                pw.WriteLine("  <LastAuthor>NguoiSuaMau</LastAuthor> ");
                pw.WriteLine("  <LastPrinted>2013-07-24T07:33:46Z</LastPrinted> ");
                pw.WriteLine("  <Created>2006-06-29T01:44:13Z</Created> ");
                pw.WriteLine("  <LastSaved>2013-07-24T07:33:44Z</LastSaved> ");
                pw.WriteLine("  <Company>CongTyMau</Company> ");
                pw.WriteLine("  <Version>14.00</Version> ");
                pw.WriteLine(" </DocumentProperties> ");
                pw.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'> ");
                pw.WriteLine("  <AllowPNG/> ");
                pw.WriteLine(" </OfficeDocumentSettings> ");
                // Fixed workbook window size and position, with structure and windows left
                // unprotected.
                pw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                pw.WriteLine("  <WindowHeight>6540</WindowHeight> ");
                pw.WriteLine("  <WindowWidth>11340</WindowWidth> ");
                pw.WriteLine("   <WindowTopX>360</WindowTopX> ");
                pw.WriteLine("  <WindowTopY>15</WindowTopY> ");
                pw.WriteLine("  <ProtectStructure>False</ProtectStructure> ");
                pw.WriteLine("  <ProtectWindows>False</ProtectWindows> ");
                pw.WriteLine("  </ExcelWorkbook> ");
                // Style table. Every ss:StyleID used further down by a Column, Row or Cell is
                // meant to match one of these IDs, so renaming or removing a style here means
                // updating every cell that names it.
                pw.WriteLine("  <Styles> ");
                // The default style applies to anything without a style of its own: Arial, bottom
                // aligned.
                pw.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Borders/> ");
                pw.WriteLine("  <Font ss:FontName='Arial'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  <NumberFormat/> ");
                pw.WriteLine("  <Protection/> ");
                pw.WriteLine("  </Style> ");
                // The m651041.. styles are used only by the merged cells of the first header row
                // of the parcel table. They are centered with all four thin borders and a bold
                // size 11 font: Arial for the STT cell, Times New Roman with wrapping for the
                // other headers.
                pw.WriteLine("  <Style ss:ID='m65104104'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                // No style in this table names an ss:Parent, so each bordered style repeats its
                // full border block instead of inheriting one. A change to the grid look has to be
                // made in every copy.
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='m65104124'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='m65104144'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='m65104164'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='m65104184'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='m65104204'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='m65104224'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='m65104244'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='m65104288'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");

                // Plain centered styles without borders. s62 is the table default and the style of
                // column 1, s63 the style of most columns, and s67 and s68 are row styles of the
                // heading block.
                pw.WriteLine("  <Style ss:ID='s62'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s63'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                // s64 is the style of column 15, s65 of columns 17 to 21, and s66 of columns 22 to
                // 29, as set by the Column elements below.
                pw.WriteLine("  <Style ss:ID='s64'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Arial' ss:Size='14'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s65'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s66'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Arial' ss:Size='8'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s67'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s68'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                // s69, s71 and s75 give no horizontal alignment, so text in them follows Excel's
                // general alignment; s71 adds a single underline.
                pw.WriteLine("  <Style ss:ID='s69'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s71'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'    ss:Underline='Single'/> ");
                pw.WriteLine("  </Style> ");
                // s73 is the row style of most body rows, and s76 left-aligns the bold owner,
                // spouse and address lines.
                pw.WriteLine("  <Style ss:ID='s73'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s75'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s76'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                pw.WriteLine("  </Style> ");
                // s77 to s81 are the styles of the spacer, header and parcel rows and of the
                // unused right-hand cells in those rows; s80 and s81 use Times New Roman in black,
                // s78 and s79 a size 8 font.
                pw.WriteLine("  <Style ss:ID='s77'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Top'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s78'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Top'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s79'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Top'/> ");
                pw.WriteLine("  <Font ss:FontName='Arial' ss:Size='8'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s80'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Top'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s81'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");

                // s92 styles the second header row: bottom, left and right borders but no top
                // edge, because the merged group headings above already draw their bottom border
                // there.
                pw.WriteLine("  <Style ss:ID='s92'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");

                pw.WriteLine("  <Style ss:ID='s100'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");

                // s107 is the centered, wrapping style with all four edges. It covers most cells
                // of each parcel row, including the two area-change cells, whether they are filled
                // or empty.
                pw.WriteLine("  <Style ss:ID='s107'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");

                // s121 to s124, like s192 further down, draw only a top border. The summary row
                // uses them across columns 2 to 18, which puts a line straight under the closing
                // rows of the table.
                pw.WriteLine("  <Style ss:ID='s121'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s122'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s123'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s124'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");

                // s125, italic, styles the date lines of the signature block; s126, bold size 11,
                // styles the titles under them.
                pw.WriteLine("  <Style ss:ID='s125'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s126'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");

                // s131 is the large bold title style; s145 and s146 are the bold centered
                // second-line headings, with s146 underlined.
                pw.WriteLine("  <Style ss:ID='s131'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
                pw.WriteLine("  </Style> ");

                pw.WriteLine("  <Style ss:ID='s145'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Borders/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s146'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'    ss:Underline='Single'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s165'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");

                pw.WriteLine("  <Style ss:ID='s166'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
                pw.WriteLine("  <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s167'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s168'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s169'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s170'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s171'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
                pw.WriteLine("  <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
                pw.WriteLine("  </Style> ");
                // s172 right-aligns the new area value, s173 left-aligns and wraps the place name
                // and the origin text, and s174 centers the application type; all three keep the
                // four-edge border used by s107.
                pw.WriteLine("  <Style ss:ID='s172'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s173'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s174'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s175'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s176'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#FF0000'/> ");
                pw.WriteLine("  </Style> ");
                // s177 to s189 style the two closing rows written after the parcel rows: s177 to
                // s183 have all four edges, while s184 to s189 draw only left, right and top.
                pw.WriteLine("  <Style ss:ID='s177'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s178'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s179'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s180'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s181'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s182'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s183'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s184'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s185'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s186'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s187'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s188'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s189'> ");
                pw.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                pw.WriteLine("  </Style> ");
                // s192 is the bold, top-bordered style of the summary label; s194 is the italic
                // style of the first date line.
                pw.WriteLine("  <Style ss:ID='s192'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Borders> ");
                pw.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                pw.WriteLine("  </Borders> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");
                pw.WriteLine("  <Style ss:ID='s194'> ");
                pw.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                pw.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/> ");
                pw.WriteLine("  <Interior/> ");
                pw.WriteLine("  </Style> ");

                pw.WriteLine("  </Styles> ");
                pw.WriteLine("  <Worksheet ss:Name='Sheet1'>");
                // ExpandedColumnCount has to cover every column in use: 18 single Column elements
                // for columns 1 to 18, one spanning 19 and 20, one at index 21 and one spanning 22
                // to 29 make exactly 29. ExpandedRowCount is 99, while the code writes 17 fixed
                // rows plus one per parcel, so it covers up to 82 parcels. Excel reports a load
                // problem for a table whose rows go past the declared count.
                pw.WriteLine("    <Table ss:ExpandedColumnCount='29' ss:ExpandedRowCount='99' x:FullColumns='1'");
                // Rows without their own ss:Height use the 17.4375 point default height, and s62
                // is the table-wide style for cells given no other.
                pw.WriteLine("     x:FullRows='1' ss:StyleID='s62' ss:DefaultRowHeight='17.4375'>");
                // Widths are in points; ss:AutoFitWidth='0' keeps them fixed instead of letting
                // Excel resize them.
                pw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='26.25'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='27'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='38.25'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='45'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='47.25'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='52.5'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='54.75'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='57.75'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='41.25'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='36.75'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='42.75'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='44.25'/> ");
                // Column 13, the parcel address column, is the widest of the first block at 106.5
                // points.
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='106.5'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='44.25'/> ");
                pw.WriteLine("  <Column ss:StyleID='s64' ss:AutoFitWidth='0' ss:Width='98.25'/> ");
                pw.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='29.25'/> ");
                pw.WriteLine("  <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='160.5'/> ");
                pw.WriteLine("  <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='90'/> ");
                // ss:Span counts extra columns, so Span='1' covers columns 19 and 20, and Span='7'
                // below covers columns 22 to 29.
                pw.WriteLine("  <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='65.25' ss:Span='1'/> ");
                // ss:Index='21' names the column explicitly; since the previous element ended at
                // column 20, it matches the position the columns would take anyway.
                pw.WriteLine("  <Column ss:Index='21' ss:StyleID='s65' ss:AutoFitWidth='0'/> ");
                pw.WriteLine("  <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Span='7'/> ");
                // First heading row: the commune name in upper case at column 2, styled cells for
                // columns 3 to 7, and the national heading at column 11. MergeAcross counts extra
                // cells, so 4 merges columns 11 to 15.
                pw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s67'> ");
                pw.WriteLine(" <Cell ss:Index='2' ss:StyleID='s75'><Data ss:Type='String'>UỶ BAN NHÂN DÂN " + strTenXa.ToUpper() + "</Data></Cell> ");
                pw.WriteLine(" <Cell ss:StyleID='s75'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s75'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s75'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s75'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s69'/> ");
                // The national heading has no style of its own, so it takes the row style s67,
                // which is bold and centered.
                pw.WriteLine(" <Cell ss:Index='11' ss:MergeAcross='4'><Data ss:Type='String'>CỘNG HOÀ XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell> ");
                pw.WriteLine(" </Row> ");
                pw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s67'> ");
                // The committee name is merged over columns 2 to 6 in bold s145; the next cell,
                // column 7, only gets s71.
                pw.WriteLine(" <Cell ss:Index='2' ss:MergeAcross='4' ss:StyleID='s145'><Data ss:Type='String'>HỘI ĐỒNG TƯ VẤN ĐẤT ĐAI</Data></Cell> ");
                pw.WriteLine(" <Cell ss:StyleID='s71'/> ");
                pw.WriteLine(" <Cell ss:Index='11' ss:MergeAcross='4' ss:StyleID='s146'><Data ss:Type='String'>Độc Lập - Tự Do - Hạnh Phúc</Data></Cell> ");
                pw.WriteLine(" </Row> ");
                // Separator row 15 points high with a line of asterisks under the committee name;
                // the merged pair at columns 8 and 9 stays empty.
                pw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15' ss:StyleID='s68'>");
                pw.WriteLine(" <Cell ss:Index='2' ss:MergeAcross='4'><Data ss:Type='String'>**********************</Data></Cell> ");
                pw.WriteLine(" <Cell ss:Index='8' ss:MergeAcross='1'/> ");
                pw.WriteLine(" </Row> ");
                // Title row. The title cell has no ss:Index, so it starts at column 1, and
                // MergeAcross='17' spans columns 1 to 18, the full width of the parcel table; the
                // three s63 cells are columns 19 to 21.
                pw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                pw.WriteLine(" <Cell ss:MergeAcross='17' ss:StyleID='s131'><Data ss:Type='String'>PHIẾU XÉT DUYỆT HỒ SƠ XIN CẤP GCNQSD ĐẤT</Data></Cell> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" </Row> ");
                // Thin 6.75 point spacer row that writes only styles: an empty merge over columns
                // 2 to 12 and styled cells for columns 14 to 18.
                pw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='6.75' ss:StyleID='s73'> ");
                pw.WriteLine(" <Cell ss:Index='2' ss:MergeAcross='10' ss:StyleID='s67'/> ");
                pw.WriteLine(" <Cell ss:Index='14' ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" </Row> ");
                // Owner line: the escaped full name merged over columns 2 to 8, then the birth
                // year and ID text over columns 9 to 12; index 17 resumes after the unused columns
                // 13 to 16.
                pw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                pw.WriteLine(" <Cell ss:Index='2' ss:MergeAcross='6' ss:StyleID='s76'><Data ss:Type='String'>Chủ sử dụng đất:  " + EscapeXml(strCongHet) + "</Data></Cell> ");
                pw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s76'><Data ss:Type='String'>" + EscapeXml(strThongTinQD) + "</Data></Cell> ");
                pw.WriteLine(" <Cell ss:Index='17' ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" </Row> ");
                // Spouse line with the same layout. With a blank spouse box, the left cell shows
                // only its label and the right cell is empty, because strThongTinVC was cleared
                // above.
                pw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                pw.WriteLine(" <Cell ss:Index='2' ss:MergeAcross='6' ss:StyleID='s76'><Data ss:Type='String'>Vợ (chồng):  " + EscapeXml(strVC) + "</Data></Cell> ");
                pw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s76'><Data ss:Type='String'>" + EscapeXml(strThongTinVC) + "</Data></Cell> ");
                pw.WriteLine(" <Cell ss:Index='17' ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" </Row> ");
                // Address line merged over columns 2 to 12. It shows whichever address the Xâm
                // canh test chose.
                pw.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                pw.WriteLine(" <Cell ss:Index='2' ss:MergeAcross='10' ss:StyleID='s76'><Data ss:Type='String'>Địa chỉ: " + EscapeXml(strVungDB) + "</Data></Cell> ");
                pw.WriteLine(" <Cell ss:Index='17' ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s63'/> ");
                pw.WriteLine(" </Row> ");
                // Spacer row 2.25 points high; the first cell at index 2 and the 27 after it give
                // styles to columns 2 to 29.
                pw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='2.25' ss:StyleID='s77'>");
                pw.WriteLine(" <Cell ss:Index='2' ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s81'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s81'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s81'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s78'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s78'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" </Row> ");

                // First header row of the parcel table. STT and the six single headers after the
                // two group headings use MergeDown='1', so each fills both header rows. 'Thông tin
                // cũ' spans columns 2 to 8, 'Thông tin mới' columns 9 to 12, and the single
                // headers take columns 13 to 18, matching the 18 data cells of each parcel row.
                pw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='20.25' ss:StyleID='s77'>");
                // STT has no ss:Index, so it lands in column 1 and also occupies column 1 of the
                // next row through its downward merge.
                pw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104104'><Data ss:Type='String'>STT</Data></Cell> ");
                pw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='m65104124'><Data ss:Type='String'>Thông tin cũ</Data></Cell> ");
                pw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='m65104144'><Data ss:Type='String'>Thông tin mới</Data></Cell> ");
                pw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104164'><Data ss:Type='String'>Địa chỉ     thửa đất</Data></Cell> ");
                pw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104184'><Data ss:Type='String'>Chênh lệch DT</Data></Cell> ");
                pw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104204'><Data ss:Type='String'>Nguyên nhân tăng giảm</Data></Cell> ");
                pw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104224'><Data ss:Type='String'>Loại đơn</Data></Cell> ");
                pw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104244'><Data ss:Type='String'>Nguồn gốc sử dụng đất, thời điểm sử dụng đất</Data></Cell> ");
                pw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104288'><Data ss:Type='String'>Ý kiến kết luận hội đồng</Data></Cell> ");
                // Eleven styled empty cells take columns 19 to 29.
                pw.WriteLine(" <Cell ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s78'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s78'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" </Row> ");

                // Second header row. It starts at index 2 because the merged-down STT cell already
                // holds column 1, and the eleven sub-headers fill columns 2 to 12: seven old
                // fields, then four new ones. Index 19 skips columns 13 to 18, which the
                // merged-down headers above occupy; a cell written there would overlap those
                // merges.
                pw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='27.75' ss:StyleID='s77'>");
                pw.WriteLine(" <Cell ss:Index='2' ss:StyleID='s92'><Data ss:Type='String'>Tờ BĐ</Data></Cell> ");
                pw.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>Thửa</Data></Cell> ");
                pw.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>L.đất</Data></Cell> ");
                pw.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>D.tích</Data></Cell> ");
                pw.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>Số p.hành</Data></Cell> ");
                pw.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>Số vào sổ</Data></Cell> ");
                pw.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>Ngày cấp</Data></Cell> ");
                // The second 'Tờ BĐ' begins the new-information group at column 9.
                pw.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>Tờ BĐ</Data></Cell> ");
                pw.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>Thửa</Data></Cell> ");
                pw.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>L.đất</Data></Cell> ");
                pw.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>D.tích</Data></Cell> ");
                pw.WriteLine(" <Cell ss:Index='19' ss:StyleID='s80'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s78'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s78'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" <Cell ss:StyleID='s79'/> ");
                pw.WriteLine(" </Row> ");

                // Running number for the STT column.
                int ISTT = 0;
                // Selects the new parcel fields, the old certificate fields, the application type,
                // the origin text and the eligibility flag for the ThuaDat rows of this commune
                // and land user. There is no ORDER BY, so parcels appear in whatever order the
                // database returns them.
                sSQL = " Select SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, Dia_Danh, GhiChu, ";

                sSQL += " ToCu, ThuaCu, DienTichCu, MDSDCu, SoPhatHanhCu, SoVaoSoGCNCu, NgayCapCu, LoaiDon, NguonGoc, DuDieuKienCapGiay  ";
                sSQL = sSQL + " from ThuaDat Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                // Single quotes in the land user code are doubled, so the typed value stays inside
                // its SQL string literal.
                sSQL = sSQL + " and Ma_CSD = '" + txtSoHo.Text.Replace("'", "''") + "'";
                // ConnectDB is given the query, and the lines below read its result from
                // oDataAccess.oDataSet.
                oDataAccess.ConnectDB(sSQL);

                // When no result table is present, no parcel rows are written and the parcel count
                // stays 0; the rest of the sheet is still produced.
                if (oDataAccess.oDataSet.Tables.Count > 0)
                {
                    System.Data.DataTable dt = oDataAccess.oDataSet.Tables[0];

                    // The summary row prints this value: the number of rows returned, one per
                    // parcel, not a sum of areas.
                    ITongSoHo = dt.Rows.Count;

                    // dbBienDong later receives the old area, and dbBienDongDT the new area minus
                    // the old one; both are reset at the top of each row.
                    double dbBienDong = 0;
                    double dbBienDongDT = 0;
                    string strLoaiS = "CĐ";

                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        // The number goes up before the row is written, so the first parcel is
                        // numbered 1 and the last one equals the row count.
                        ISTT += 1;

                        dbBienDong = 0;
                        dbBienDongDT = 0;
                        // The status starts as eligible. Below, it becomes 'Không đủ điều kiện'
                        // when DuDieuKienCapGiay converts to false. Convert.ToBoolean accepts
                        // 'True' or 'False' in any letter case and throws FormatException for
                        // anything else, including the empty text of a null field, which ends the
                        // export in the catch block.
                        string strTrangThai = "Đủ điều kiện";
                        // TryParse always assigns its out value, so dbSoThua never carries over
                        // from the previous row. A Dien_Tich that does not parse under the current
                        // culture, including an empty or null field, gives 0.
                        bool bSoThua = double.TryParse(dr["Dien_Tich"].ToString(), out dbSoThua);

                        // The old area is parsed the same way; a failed parse leaves dbBienDong at
                        // 0, which the test below treats as no old area.
                        bool bDTC = double.TryParse(dr["DienTichCu"].ToString(), out dbBienDong);
                        // Area change is new minus old. With a culture that uses '.' as its
                        // decimal separator, Dien_Tich '120.5' and DienTichCu '100' give 20.5.
                        dbBienDongDT = dbSoThua - dbBienDong;


                        dbtongSoThua = dbtongSoThua + dbSoThua;

                        //Xác định loại đơn
                        strLoaiS = "CĐ";
                        // Maps the LoaiDon code, compared as text: '0' gives CM, '2' gives BĐ and
                        // '3' gives CMBĐ. Any other value, including '1', an empty string or a
                        // null field, which prints as empty, keeps the default CĐ set just above.
                        if (dr["LoaiDon"].ToString() == "0")
                        {
                            strLoaiS = "CM";
                        }
                        else
                        {
                            if (dr["LoaiDon"].ToString() == "2")
                            {
                                strLoaiS = "BĐ";
                            }
                            else
                            {
                                if (dr["LoaiDon"].ToString() == "3")
                                {
                                    strLoaiS = "CMBĐ";
                                }
                            }
                        }
                        //End Xác định loại đơn

                        if (System.Convert.ToBoolean(dr["DuDieuKienCapGiay"].ToString()) == false)
                            strTrangThai = "Không đủ điều kiện";

                        // One parcel row, 33.75 points high, with exactly 18 data cells in header
                        // order: STT, seven old fields, four new fields, place name, area change,
                        // reason, application type, origin and status. Eleven styled empty cells
                        // follow, up to column 29. Adding or removing a data cell moves every
                        // later value out from under its header.
                        pw.WriteLine("<Row ss:AutoFitHeight='0' ss:Height='33.75' ss:StyleID='s77'>");
                        // STT is written as a Number cell; the int turns into text by plain
                        // concatenation.
                        pw.WriteLine("<Cell ss:StyleID='s170'><Data ss:Type='Number'>" + ISTT + "</Data></Cell>");
                        // Columns 2 to 8 carry the old certificate data exactly as stored in ToCu,
                        // ThuaCu, MDSDCu, DienTichCu, SoPhatHanhCu, SoVaoSoGCNCu and NgayCapCu; a
                        // null field prints as an empty cell.
                        pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + EscapeXml(dr["ToCu"].ToString()) + "</Data></Cell>");
                        pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + EscapeXml(dr["ThuaCu"].ToString()) + "</Data></Cell>");
                        pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + EscapeXml(dr["MDSDCu"].ToString()) + "</Data></Cell>");
                        // Both the old area here and the new area in column 12 are written as the
                        // raw database text in String cells, so Excel shows them as text, not as
                        // numbers.
                        pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + EscapeXml(dr["DienTichCu"].ToString()) + "</Data></Cell>");
                        pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + EscapeXml(dr["SoPhatHanhCu"].ToString()) + "</Data></Cell>");
                        pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + EscapeXml(dr["SoVaoSoGCNCu"].ToString()) + "</Data></Cell>");
                        // NgayCapCu is printed through its ToString form, so its appearance
                        // depends on the column's type and the current culture.
                        pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + EscapeXml(dr["NgayCapCu"].ToString()) + "</Data></Cell>");
                        // Columns 9 to 12 carry the current map sheet, parcel number, land use
                        // code and area.
                        pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + EscapeXml(dr["SH_BD"].ToString()) + "</Data></Cell>");
                        pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + EscapeXml(dr["Ma_Thua"].ToString()) + "</Data></Cell>");
                        pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + EscapeXml(dr["Ma_MDSD"].ToString()) + "</Data></Cell>");
                        pw.WriteLine("<Cell ss:StyleID='s172'><Data ss:Type='String'>" + EscapeXml(dr["Dien_Tich"].ToString()) + "</Data></Cell>");
                        // Column 13 holds the place name from Dia_Danh, left aligned and wrapped.
                        pw.WriteLine("<Cell ss:StyleID='s173'><Data ss:Type='String'>" + EscapeXml(dr["Dia_Danh"].ToString()) + "</Data></Cell>");
                        // The area change and its reason are filled only when the old area parsed
                        // to a non-zero value and the change is non-zero. Example: old 100 and new
                        // 120.5 write 20.5 and the fixed reason 'Do sai số đo đạc'. Old 100 with
                        // new 100, or no usable old area, write two empty cells, which keeps the
                        // row at 18 data cells.
                        if (dbBienDong != 0)
                        {
                            if (dbBienDongDT != 0)
                            {
                                // The double is concatenated using the current culture's default
                                // formatting, so a culture with a comma decimal separator shows
                                // 20,5; the cell type is String.
                                pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + dbBienDongDT + "</Data></Cell>");
                                pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>Do sai số đo đạc</Data></Cell>");
                            }
                            else
                            {
                                pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'></Data></Cell>");
                                pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'></Data></Cell>");
                            }
                        }
                        else
                        {
                            pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'></Data></Cell>");
                            pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'></Data></Cell>");
                        }
                        // strLoaiS and strTrangThai come only from the fixed literals above, so
                        // they go in without EscapeXml.
                        pw.WriteLine("<Cell ss:StyleID='s174'><Data ss:Type='String'>" + strLoaiS + "</Data></Cell>");
                        // Column 17 holds the origin text, left aligned and wrapped by s173.
                        pw.WriteLine("<Cell ss:StyleID='s173'><Data ss:Type='String'>" + EscapeXml(dr["NguonGoc"].ToString()) + "</Data></Cell>");
                        // Column 18 holds the eligibility result worked out from
                        // DuDieuKienCapGiay.
                        pw.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + strTrangThai + "</Data></Cell>");

                        // Eleven styled empty cells for columns 19 to 29, matching the header
                        // rows.
                        pw.WriteLine("<Cell ss:StyleID='s80'/>");
                        pw.WriteLine("<Cell ss:StyleID='s78'/>");
                        pw.WriteLine("<Cell ss:StyleID='s78'/>");
                        pw.WriteLine("<Cell ss:StyleID='s79'/>");
                        pw.WriteLine("<Cell ss:StyleID='s79'/>");
                        pw.WriteLine("<Cell ss:StyleID='s79'/>");
                        pw.WriteLine("<Cell ss:StyleID='s79'/>");
                        pw.WriteLine("<Cell ss:StyleID='s79'/>");
                        pw.WriteLine("<Cell ss:StyleID='s79'/>");
                        pw.WriteLine("<Cell ss:StyleID='s79'/>");
                        pw.WriteLine("<Cell ss:StyleID='s79'/>");
                        pw.WriteLine("</Row>");
                    }
                }


                // First closing row, written straight after the last parcel row, or after the
                // headers when no parcel was found. Columns 1 to 18 use the bordered s177 to s182
                // styles, and columns 19 to 21 use plain s63.
                pw.WriteLine("<Row ss:AutoFitHeight='0' ss:Height='26.25' ss:StyleID='s73'>");
                pw.WriteLine("<Cell ss:StyleID='s177'/> ");
                pw.WriteLine("<Cell ss:StyleID='s178'/> ");
                pw.WriteLine("<Cell ss:StyleID='s179'/> ");
                pw.WriteLine("<Cell ss:StyleID='s179'/> ");
                pw.WriteLine("<Cell ss:StyleID='s179'/> ");
                pw.WriteLine("<Cell ss:StyleID='s179'/> ");
                pw.WriteLine("<Cell ss:StyleID='s179'/> ");
                pw.WriteLine("<Cell ss:StyleID='s179'/> ");
                pw.WriteLine("<Cell ss:StyleID='s179'/> ");
                pw.WriteLine("<Cell ss:StyleID='s179'/> ");
                pw.WriteLine("<Cell ss:StyleID='s179'/> ");
                pw.WriteLine("<Cell ss:StyleID='s179'/> ");
                pw.WriteLine("<Cell ss:StyleID='s180'/> ");
                pw.WriteLine("<Cell ss:StyleID='s179'/> ");
                pw.WriteLine("<Cell ss:StyleID='s179'/> ");
                pw.WriteLine("<Cell ss:StyleID='s177'/> ");
                pw.WriteLine("<Cell ss:StyleID='s181'/> ");
                pw.WriteLine("<Cell ss:StyleID='s182'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("</Row> ");
                // Second closing row, 15 points high. Column 1 uses s183 with all four edges, and
                // columns 2 to 18 use s184 to s189, which draw left, right and top but no bottom
                // edge.
                pw.WriteLine("<Row ss:AutoFitHeight='0' ss:Height='15' ss:StyleID='s73'>");
                pw.WriteLine("<Cell ss:StyleID='s183'/> ");
                pw.WriteLine("<Cell ss:StyleID='s184'/> ");
                pw.WriteLine("<Cell ss:StyleID='s185'/> ");
                pw.WriteLine("<Cell ss:StyleID='s185'/> ");
                pw.WriteLine("<Cell ss:StyleID='s185'/> ");
                pw.WriteLine("<Cell ss:StyleID='s185'/> ");
                pw.WriteLine("<Cell ss:StyleID='s185'/> ");
                pw.WriteLine("<Cell ss:StyleID='s185'/> ");
                pw.WriteLine("<Cell ss:StyleID='s185'/> ");
                pw.WriteLine("<Cell ss:StyleID='s185'/> ");
                pw.WriteLine("<Cell ss:StyleID='s185'/> ");
                pw.WriteLine("<Cell ss:StyleID='s185'/> ");
                pw.WriteLine("<Cell ss:StyleID='s186'/> ");
                pw.WriteLine("<Cell ss:StyleID='s185'/> ");
                pw.WriteLine("<Cell ss:StyleID='s185'/> ");
                pw.WriteLine("<Cell ss:StyleID='s187'/> ");
                pw.WriteLine("<Cell ss:StyleID='s188'/> ");
                pw.WriteLine("<Cell ss:StyleID='s189'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("</Row> ");
                // Summary row: the label 'Tổng số thửa sử dụng' at column 2 and the parcel count
                // at column 6, with top-bordered cells across columns 2 to 18.
                pw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                pw.WriteLine("<Cell ss:Index='2' ss:StyleID='s192'><Data ss:Type='String'>Tổng số thửa sử dụng:            </Data></Cell> ");
                pw.WriteLine("<Cell ss:StyleID='s192'/> ");
                pw.WriteLine("<Cell ss:StyleID='s192'/> ");
                pw.WriteLine("<Cell ss:StyleID='s192'/> ");
                // ITongSoHo is the number of rows the query returned, so it equals the last STT
                // printed; it is 0 when no result table was read.
                pw.WriteLine("<Cell ss:StyleID='s121'><Data ss:Type='Number'>" + ITongSoHo + "</Data></Cell> ");
                pw.WriteLine("<Cell ss:StyleID='s121'/> ");
                pw.WriteLine("<Cell ss:StyleID='s121'/> ");
                pw.WriteLine("<Cell ss:StyleID='s121'/> ");
                pw.WriteLine("<Cell ss:StyleID='s121'/> ");
                pw.WriteLine("<Cell ss:StyleID='s121'/> ");
                pw.WriteLine("<Cell ss:StyleID='s121'/> ");
                pw.WriteLine("<Cell ss:StyleID='s121'/> ");
                pw.WriteLine("<Cell ss:StyleID='s121'/> ");
                pw.WriteLine("<Cell ss:StyleID='s122'/> ");
                pw.WriteLine("<Cell ss:StyleID='s123'/> ");
                pw.WriteLine("<Cell ss:StyleID='s124'/> ");
                pw.WriteLine("<Cell ss:StyleID='s124'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("</Row> ");
                // Date lines for the three signature blocks, at column 2, at columns 10 to 13 and
                // at columns 14 to 18. The day is left as dots to be filled in by hand, and month
                // and year come from the clock at export time; a run in March prints 'tháng 3'
                // followed by the year.
                pw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                pw.WriteLine("<Cell ss:Index='2' ss:StyleID='s194'><Data ss:Type='String'>Ngày . . . tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data></Cell> ");
                pw.WriteLine("<Cell ss:StyleID='s194'/> ");
                pw.WriteLine("<Cell ss:StyleID='s194'/> ");
                pw.WriteLine("<Cell ss:StyleID='s194'/> ");
                pw.WriteLine("<Cell ss:StyleID='s125'/> ");
                pw.WriteLine("<Cell ss:Index='10' ss:MergeAcross='3' ss:StyleID='s125'><Data ss:Type='String'>Ngày . . . tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data></Cell> ");
                pw.WriteLine("<Cell ss:MergeAcross='4' ss:StyleID='s125'><Data ss:Type='String'>Ngày . . . tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data></Cell> ");
                pw.WriteLine("<Cell ss:Index='20' ss:StyleID='s63'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("</Row> ");
                // Signature titles sit under the three date lines at matching columns: survey
                // officer, cadastral officer and council chairman.
                pw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                pw.WriteLine("<Cell ss:Index='2' ss:MergeAcross='3' ss:StyleID='s126'><Data ss:Type='String'>CÁN BỘ ĐO ĐẠC</Data></Cell> ");
                pw.WriteLine("<Cell ss:StyleID='s126'/> ");
                pw.WriteLine("<Cell ss:Index='10' ss:MergeAcross='3' ss:StyleID='s126'><Data ss:Type='String'>CÔNG CHỨC ĐỊA CHÍNH</Data></Cell> ");
                pw.WriteLine("<Cell ss:MergeAcross='4' ss:StyleID='s126'><Data ss:Type='String'>CHỦ TỊCH HỘI ĐỒNG</Data></Cell> ");
                pw.WriteLine("<Cell ss:Index='20' ss:StyleID='s63'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("</Row> ");
                // Last row of the table: styled empty cells for columns 2 to 16, then index 17 and
                // four more cells for columns 17 to 21.
                pw.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                pw.WriteLine("<Cell ss:Index='2' ss:StyleID='s76'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:StyleID='s75'/> ");
                pw.WriteLine("<Cell ss:Index='17' ss:StyleID='s63'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("<Cell ss:StyleID='s63'/> ");
                pw.WriteLine("</Row> ");

                // The table closes here; worksheet options for the main sheet follow.
                pw.WriteLine(" </Table>");
                pw.WriteLine("   <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                pw.WriteLine("    <PageSetup>");
                // Landscape layout, centered horizontally; the page margins on the next line are
                // in inches.
                pw.WriteLine("     <Layout x:Orientation='Landscape' x:CenterHorizontal='1'/>");
                pw.WriteLine("     <PageMargins x:Bottom='0.15' x:Left='0.25' x:Right='0.25' x:Top='0.5'/>");
                pw.WriteLine("    </PageSetup>");
                pw.WriteLine("    <Unsynced/>");
                pw.WriteLine("    <Print>");
                pw.WriteLine("     <ValidPrinterInfo/>");
                pw.WriteLine("     <PaperSizeIndex>9</PaperSizeIndex>");
                // Print scale of 73 percent.
                pw.WriteLine("     <Scale>73</Scale>");
                pw.WriteLine("     <HorizontalResolution>600</HorizontalResolution>");
                pw.WriteLine("     <VerticalResolution>600</VerticalResolution>");
                pw.WriteLine("    </Print>");
                pw.WriteLine("    <Selected/>");
                // A fixed saved cursor position, not derived from the rows actually written.
                pw.WriteLine("    <Panes>");
                pw.WriteLine("     <Pane>");
                pw.WriteLine("      <Number>3</Number>");
                pw.WriteLine("      <ActiveRow>27</ActiveRow>");
                pw.WriteLine("      <ActiveCol>13</ActiveCol>");
                pw.WriteLine("     </Pane>");
                pw.WriteLine("    </Panes>");
                pw.WriteLine("    <ProtectObjects>False</ProtectObjects>");
                pw.WriteLine("    <ProtectScenarios>False</ProtectScenarios>");
                pw.WriteLine("   </WorksheetOptions>");
                pw.WriteLine("  </Worksheet>");
                // Two empty placeholder sheets, each with a 1 by 1 table, complete the workbook;
                // they hold no data.
                pw.WriteLine("  <Worksheet ss:Name='Sheet2'>");
                pw.WriteLine("   <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                pw.WriteLine("    x:FullRows='1'>");
                pw.WriteLine("   </Table>");
                pw.WriteLine("   <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                pw.WriteLine("    <ProtectObjects>False</ProtectObjects>");
                pw.WriteLine("    <ProtectScenarios>False</ProtectScenarios>");
                pw.WriteLine("   </WorksheetOptions>");
                pw.WriteLine("  </Worksheet>");
                pw.WriteLine("  <Worksheet ss:Name='Sheet3'>");
                pw.WriteLine("   <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                pw.WriteLine("    x:FullRows='1'>");
                pw.WriteLine("   </Table>");
                pw.WriteLine("   <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                pw.WriteLine("    <ProtectObjects>False</ProtectObjects>");
                pw.WriteLine("    <ProtectScenarios>False</ProtectScenarios>");
                pw.WriteLine("   </WorksheetOptions>");
                pw.WriteLine("  </Worksheet>");
                pw.WriteLine(" </Workbook>");
                // The closing Workbook tag must be written before Close. Close flushes the
                // buffered text to disk and releases the file, so the next step can hand it to
                // another program.
                pw.Close();
                if (System.IO.File.Exists(strFileXML) == true)
                {
                    // Process.Start receives the bare file path; with shell execution this
                    // launches the program registered for the .xls extension.
                    System.Diagnostics.Process.Start(strFileXML);
                }
            }
            catch

            {
                // Every exception inside the try ends here with the same request to close open
                // Excel files, under the GlobalDefining.messCaption title. That covers creating
                // the file, running the query, converting a field and launching the file, and the
                // export is not retried.
                DialogResult IResult = MessageBox.Show("Vui lòng dong het cac file Excel lai!", GlobalDefining.messCaption);
            }
        }

        /// <summary>
        /// Escapes text for XML content with SecurityElement.Escape, which replaces &lt;, &gt;,
        /// &amp;, double quote and apostrophe with their entities; 'A &amp; B' becomes 'A &amp;amp;
        /// B'. Null input gives null back, which the surrounding string concatenation treats as
        /// empty.
        /// </summary>
        private static string EscapeXml(string s)
        {
            return System.Security.SecurityElement.Escape(s);
        }
    }
}
