/*
 * Writes a parcel review sheet for one land user as an XML spreadsheet (the SpreadsheetML format
 * that Excel reads), saves it as a .xls file, then opens it. cmdOK_Click first builds display
 * strings from the form's text boxes and combo boxes and works out a folder and file name. It then
 * writes, in this order, the workbook header, the style table, the title and owner rows, one table
 * row per parcel read from ThuaDat for the code in txtMaCSD, and fixed footer and signature rows.
 * Cells choose their look by naming a style ID, so every StyleID used in a row must be defined in
 * the Styles block written earlier. Failures inside the try block end in one message box instead
 * of propagating.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
	public partial class FrmDangKy : System.Windows.Forms.Form
	{
        /// <summary>
        /// Takes no parameters and returns nothing. Its inputs are the current control values plus
        /// GlobalDefining.strMaXa and strTenXa, and its outputs are the saved file and the launched
        /// viewer. The steps must run in this order: build strings, create folders, compute the
        /// path, then stream the XML from top to bottom. A StreamWriter can only append, and the
        /// workbook needs Styles before Worksheet and each row's cells in column order.
        /// </summary>
        private void cmdOK_Click()
        {
            // Surname and given name are trimmed separately and joined by one space. For example,
            // "  X " and "Y" give "X Y". If both boxes are blank, hoten is a single space. The
            // untouched display form is kept for the owner row, and sFileName is a copy that is
            // reshaped into a file name further down.
            string hoten = txtHo.Text.Trim() + " " + txtTen.Text.Trim();
            string sFileName = hoten;
            // Starts as "CHỦ HỘ" and becomes "CHỦ" when chkCheckHGD is unchecked. Nothing else in
            // the method changes it.
            string strsochuho = "CHỦ HỘ";



            // The owner's year and ID text are taken from the boxes without trimming. With year
            // 1970 and ID 123, this yields "sinh năm 1970, CMND số 123". The text lands in the
            // merged cell beside the owner's name.
            string chuthuba = "sinh năm " + txtNamSinh.Text + ", CMND số " + txtCMND.Text;
            // Built the same way as the owner's line, but for the spouse fields txtNamSinhVo and
            // txtSCMNDVo.
            string chuthubb = "sinh năm " + txtNamSinhVo.Text + ", CMND số " + txtSCMNDVo.Text;
            String vodonghopvochong = txtVoDongHopVoChong.Text;
            
            // When the spouse name is blank after trimming, the spouse detail is cleared. The
            // spouse row then shows only its label, not "sinh năm , CMND số " with empty values. A
            // name of "   " counts as blank here.
            if (vodonghopvochong.Trim() == "")
                chuthubb = "";

            // ttdoudt receives each parcel's parsed new area in turn. ttdoudtvo adds those areas
            // up across all rows. tongtuavaCong ends up holding the number of parcel rows and is
            // printed in the footer. All three start at zero, so they stay zero if the query
            // returns no table.
            double ttdoudt = 0;
            double ttdoudtvo= 0;
            int tongtuavaCong=0;
            // Starts as the trimmed type text. It is only used to test for the "Xâm canh" case
            // before it is replaced by the address text shown in the "Địa chỉ:" row.
            string strnguongoc = cboLoaiDoiTuong.Text.Trim(); 
                 
            // The untrimmed type text names the subfolder. An empty selection falls back to "CN",
            // so every sheet has a folder level even when no type is chosen.
            string strLoai = cboLoaiDoiTuong.Text;
            if (strLoai == "")
                strLoai = "CN";
            // Both the folder name and the file name go through locDau, and then every space is
            // removed. Neither path part contains spaces, and "X Y" becomes locDau's output with
            // the gap removed.
            strLoai = locDau(strLoai).Replace(" ", "");
            sFileName = locDau(sFileName).Replace(" ", "");

            // Creates the per-commune base folder under the application folder when it is missing,
            // then the type subfolder inside it. Both steps run before the try block. An error
            // while creating a folder therefore propagates out of this method instead of reaching
            // the message box below.
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet"))
            {
                System.IO.DirectoryInfo objDirectory = System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet");
            }
            // The type subfolder keeps sheets of different types apart. Two users with the same
            // cleaned name but different types do not overwrite each other.
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet\\" + strLoai))
            {
                System.IO.DirectoryInfo objDirectory = System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet\\" + strLoai);
            }
            // Only these three exact spellings of the trimmed type match. Any other casing, such
            // as all capitals, takes the else branch and is treated as an ordinary type.
            if (strnguongoc == "Xâm canh" || strnguongoc == "Xâm Canh" || strnguongoc == "xâm canh")
            {               
                // For this type, the address row shows the text of cboSoTo alone. The type name
                // and address fields are not used.
                strnguongoc = cboSoTo.Text;                
            }
            else {
                // For other types, the address is the type, a comma, and txtDChi. With type "T",
                // txtDChi "D" and txtAp "A", the steps give "T, D" and then "A T, D". When txtAp
                // is blank the result stays "T, D".
                strnguongoc = strnguongoc + ", " + txtDChi.Text ;
                // The blank check trims txtAp, but the prefix that is added uses the untrimmed
                // text, so any spaces the user typed around it are kept.
                if (txtAp.Text.Trim() != "")
                {
                    strnguongoc = txtAp.Text + " " + strnguongoc;
                }                
            }

            // Runs after the address is built and does not affect it. It only switches strsochuho
            // between its two literals.
            if (chkCheckHGD.Checked == false)
                strsochuho = "CHỦ";
            // Full path layout: StartupPath\strMaXa\PhieuXetDuyet\strLoai\sFileName.xls. With
            // StartupPath "C:\App", commune "01", type folder "CN" and file name "AB", the path is
            // C:\App\01\PhieuXetDuyet\CN\AB.xls. Exporting the same user again writes to the same
            // path and replaces the earlier sheet.
            string filename = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet\\" + strLoai + "\\" + sFileName + ".xls";
            // Covers everything from opening the file to launching it: the file open, the query,
            // the per-row parsing and conversions, and the many writes. An exception at any of
            // these points skips the rest and goes to the catch block.
            try
            {
                // A StreamWriter built from a path creates the file or overwrites an existing one,
                // and writes UTF-8. If another program holds the file open, the constructor throws
                // an IOException before anything is written, and control goes to the catch block.
                System.IO.StreamWriter objStrWriter = new System.IO.StreamWriter(filename);

                // The XML declaration names no encoding, so readers assume UTF-8. That matches the
                // writer and keeps the Vietnamese text intact. The mso-application processing
                // instruction marks the document as an Excel workbook, so it opens as a
                // spreadsheet despite the .xls extension.
                objStrWriter.WriteLine("<?xml version='1.0'?> ");
                objStrWriter.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                // Declares the default spreadsheet namespace and the o, x, ss and html prefixes.
                // Every later ss: and x: attribute depends on these bindings. Removing one would
                // make the rest of the document invalid.
                objStrWriter.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                objStrWriter.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                objStrWriter.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                objStrWriter.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                objStrWriter.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
           

                // Fixed document metadata, followed by the OfficeDocumentSettings and
                // ExcelWorkbook window blocks. None of it depends on the exported record, so it is
                // identical in every file.
                objStrWriter.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                objStrWriter.WriteLine("  <Author>DormeTra</Author> ");
                objStrWriter.WriteLine("  <LastAuthor>CyneNor</LastAuthor> ");
                objStrWriter.WriteLine("  <LastPrinted>2013-07-24T07:33:46Z</LastPrinted> ");
                objStrWriter.WriteLine("  <Created>2006-06-29T01:44:13Z</Created> ");
                objStrWriter.WriteLine("  <LastSaved>2013-07-24T07:33:44Z</LastSaved> ");
                objStrWriter.WriteLine("  <Company>DalviLin</Company> ");
                objStrWriter.WriteLine("  <Version>14.00</Version> ");
                objStrWriter.WriteLine(" </DocumentProperties> ");
                objStrWriter.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'> ");
                objStrWriter.WriteLine("  <AllowPNG/> ");
                objStrWriter.WriteLine(" </OfficeDocumentSettings> ");
                objStrWriter.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                objStrWriter.WriteLine("  <WindowHeight>6540</WindowHeight> ");
                objStrWriter.WriteLine("  <WindowWidth>11340</WindowWidth> ");
                objStrWriter.WriteLine("   <WindowTopX>360</WindowTopX> ");
                objStrWriter.WriteLine("  <WindowTopY>15</WindowTopY> ");               
                objStrWriter.WriteLine("  <ProtectStructure>False</ProtectStructure> ");
                objStrWriter.WriteLine("  <ProtectWindows>False</ProtectWindows> ");
                objStrWriter.WriteLine("  </ExcelWorkbook> ");
                // The Styles block must come before the Worksheet. Each Style has a unique ss:ID
                // that cells below refer to by name. The IDs are only labels, so renaming or
                // removing one here means changing every StyleID that uses it in the rows further
                // down.
                objStrWriter.WriteLine("  <Styles> ");
                // The Default style (Arial, bottom-aligned) is the base that every other style and
                // unstyled cell inherits from.
                objStrWriter.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Borders/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Arial'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  <NumberFormat/> ");
                objStrWriter.WriteLine("  <Protection/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='m65104104'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='m65104124'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='m65104144'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='m65104164'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='m65104184'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='m65104204'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='m65104224'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='m65104244'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='m65104288'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                // Plain, centred, unbordered styles. s62 is the table and first-column default,
                // s63 to s66 are the column defaults set below, and s67 and s68 serve the title
                // rows. They differ only in font face, size and weight.
                objStrWriter.WriteLine("  <Style ss:ID='s62'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s63'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s64'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Arial' ss:Size='14'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s65'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s66'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Arial' ss:Size='8'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s67'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s68'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                // Left-aligned bold styles for header-block cells. s71 adds a single underline.
                objStrWriter.WriteLine("  <Style ss:ID='s69'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s71'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'    ss:Underline='Single'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s73'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s75'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                // Left-aligned bold 12-point text. The owner, spouse and address lines use it so
                // long names run to the right inside their merged cells.
                objStrWriter.WriteLine("  <Style ss:ID='s76'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  </Style> ");
                // Top-aligned, unbordered styles. The spacer rows and the filler cells to the
                // right of the table use them so those cells stay blank and borderless.
                objStrWriter.WriteLine("  <Style ss:ID='s77'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Top'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s78'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Top'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s79'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Top'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Arial' ss:Size='8'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s80'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Top'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s81'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                // s92 formats the second header row. It has left, right and bottom borders but no
                // top border, because the merged header cells directly above already draw that
                // edge.
                objStrWriter.WriteLine("  <Style ss:ID='s92'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                // s100 and s107 are the regular, non-bold data cell styles. s107 has borders on
                // all four sides and is the default for most parcel fields. s100 leaves out the
                // top border. Borders written without ss:Weight take the format's default line
                // weight.
                objStrWriter.WriteLine("  <Style ss:ID='s100'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s107'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s121'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s122'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s123'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s124'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s125'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s126'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s131'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s145'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Borders/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s146'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'    ss:Underline='Single'/> ");
                objStrWriter.WriteLine("  </Style> ");
                // s165 to s169 draw left, right and bottom borders only, and vary in alignment,
                // wrapping and fill. The s170 to s176 series adds a top border. Of that series,
                // s170 holds the centred row number, s172 right-aligns the new area, s173
                // left-aligns free text such as the place and source, and s174 centres the form
                // type. s176 has a red font.
                objStrWriter.WriteLine("  <Style ss:ID='s165'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s166'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
                objStrWriter.WriteLine("  <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s167'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s168'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s169'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s170'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s171'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
                objStrWriter.WriteLine("  <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s172'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s173'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s174'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s175'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s176'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#FF0000'/> ");
                objStrWriter.WriteLine("  </Style> ");
                // Footer border styles. s177 to s182 close the data table with top and bottom
                // edges. s183 to s189 drop the bottom edge for the row beneath them. Their pairing
                // across columns lines up with the column widths declared below.
                objStrWriter.WriteLine("  <Style ss:ID='s177'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s178'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s179'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s180'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s181'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s182'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s183'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s184'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s185'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s186'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s187'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s188'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s189'> ");
                objStrWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                objStrWriter.WriteLine("  </Style> ");
                // s192 is bold with a top rule, used under the total label. s194 is italic for the
                // date lines, and s125 and s126 are the italic and bold centred styles of the
                // signature area.
                objStrWriter.WriteLine("  <Style ss:ID='s192'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Borders> ");
                objStrWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'     ss:Color='#000000'/> ");
                objStrWriter.WriteLine("  </Borders> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  <Style ss:ID='s194'> ");
                objStrWriter.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                objStrWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/> ");
                objStrWriter.WriteLine("  <Interior/> ");
                objStrWriter.WriteLine("  </Style> ");
                objStrWriter.WriteLine("  </Styles> ");
                // The first sheet holds all the content. ExpandedColumnCount 29 must match the
                // widest row, and each body row below fills exactly 29 columns. ExpandedRowCount
                // 99 declares the row extent. There are 11 fixed header rows and 6 footer rows, so
                // with 3 parcels the sheet has 20 rows, and the declared extent leaves room for 82
                // parcel rows.
                objStrWriter.WriteLine("  <Worksheet ss:Name='Sheet1'>");
                objStrWriter.WriteLine("    <Table ss:ExpandedColumnCount='29' ss:ExpandedRowCount='99' x:FullColumns='1'");
                objStrWriter.WriteLine("     x:FullRows='1' ss:StyleID='s62' ss:DefaultRowHeight='17.4375'>");
                // Column widths in points, in column order. The first 18 elements are columns 1 to
                // 18. Span='1' covers two columns (19 and 20), Index='21' jumps to column 21, and
                // Span='7' covers 22 to 29, for a total of 29. Column 13, at 106.5, is the widest
                // table column and holds the parcel address.
                objStrWriter.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='26.25'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='27'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='38.25'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='45'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='47.25'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='52.5'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='54.75'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='57.75'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='41.25'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='36.75'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='42.75'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='44.25'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='106.5'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='44.25'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s64' ss:AutoFitWidth='0' ss:Width='98.25'/> ");                
                objStrWriter.WriteLine("  <Column ss:StyleID='s63' ss:AutoFitWidth='0' ss:Width='29.25'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='160.5'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='90'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='65.25' ss:Span='1'/> ");
                objStrWriter.WriteLine("  <Column ss:Index='21' ss:StyleID='s65' ss:AutoFitWidth='0'/> ");
                objStrWriter.WriteLine("  <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Span='7'/> ");
                // Row 1. The commune heading starts at column 2 and is followed by filler cells
                // for columns 3 to 7. Index='11' then skips to column 11, and MergeAcross='4'
                // joins columns 11 to 15 for the national heading. strTenXa is upper-cased before
                // it is inserted.
                objStrWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s67'> ");
                objStrWriter.WriteLine(" <Cell ss:Index='2' ss:StyleID='s75'><Data ss:Type='String'>UỶ BAN NHÂN DÂN " + strTenXa.ToUpper() + "</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s69'/> ");
                objStrWriter.WriteLine(" <Cell ss:Index='11' ss:MergeAcross='4'><Data ss:Type='String'>CỘNG HOÀ XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell> ");
                objStrWriter.WriteLine(" </Row> ");
                objStrWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s67'> ");                
                // Row 2 repeats the layout of row 1: columns 2 to 6 on the left and 11 to 15 on
                // the right. The two heading blocks therefore stack directly beneath each other.
                objStrWriter.WriteLine(" <Cell ss:Index='2' ss:MergeAcross='4' ss:StyleID='s145'><Data ss:Type='String'>HỘI ĐỒNG TƯ VẤN ĐẤT ĐAI</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s71'/> ");
                objStrWriter.WriteLine(" <Cell ss:Index='11' ss:MergeAcross='4' ss:StyleID='s146'><Data ss:Type='String'>Độc Lập - Tự Do - Hạnh Phúc</Data></Cell> ");
                objStrWriter.WriteLine(" </Row> ");
                // Row 3 is a 15-point separator under the left heading block (columns 2 to 6),
                // plus an empty merge of columns 8 and 9.
                objStrWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15' ss:StyleID='s68'>");
                objStrWriter.WriteLine(" <Cell ss:Index='2' ss:MergeAcross='4'><Data ss:Type='String'>**********************</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:Index='8' ss:MergeAcross='1'/> ");
                objStrWriter.WriteLine(" </Row> ");
                // The main title has no Index, so it starts at column 1. MergeAcross='17' spans
                // columns 1 to 18, the width of the bordered table, and three plain cells fill
                // columns 19 to 21.
                objStrWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                objStrWriter.WriteLine(" <Cell ss:MergeAcross='17' ss:StyleID='s131'><Data ss:Type='String'>PHIẾU XÉT DUYỆT HỒ SƠ XIN CẤP GCNQSD ĐẤT</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" </Row> ");
                // A 6.75-point spacer row between the title and the owner block.
                objStrWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='6.75' ss:StyleID='s73'> ");
                objStrWriter.WriteLine(" <Cell ss:Index='2' ss:MergeAcross='10' ss:StyleID='s67'/> ");
                objStrWriter.WriteLine(" <Cell ss:Index='14' ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" </Row> ");
                objStrWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                // Owner row. The name is passed through SecurityElement.Escape, which turns &, <,
                // >, quotes and apostrophes into entities so the name cannot break the XML. The
                // name spans columns 2 to 8, the year and ID text spans 9 to 12, and Index='17'
                // skips to the filler cells 17 to 21.
                objStrWriter.WriteLine(" <Cell ss:Index='2' ss:MergeAcross='6' ss:StyleID='s76'><Data ss:Type='String'>Chủ sử dụng đất:  " + System.Security.SecurityElement.Escape(hoten) + "</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s76'><Data ss:Type='String'>" + chuthuba  + "</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:Index='17' ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" </Row> ");
                objStrWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                // Spouse row with the same column layout as the owner row. When the spouse name is
                // blank, chuthubb was cleared earlier and the detail cell is written empty.
                objStrWriter.WriteLine(" <Cell ss:Index='2' ss:MergeAcross='6' ss:StyleID='s76'><Data ss:Type='String'>Vợ (chồng):  " + System.Security.SecurityElement.Escape(vodonghopvochong) + "</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s76'><Data ss:Type='String'>" + chuthubb + "</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:Index='17' ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" </Row> ");
                objStrWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                // The address built earlier is escaped and merged across columns 2 to 12.
                objStrWriter.WriteLine(" <Cell ss:Index='2' ss:MergeAcross='10' ss:StyleID='s76'><Data ss:Type='String'>Địa chỉ: " + System.Security.SecurityElement.Escape(strnguongoc) + "</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:Index='17' ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine(" </Row> ");
                // A 2.25-point spacer row of empty top-aligned cells covering columns 2 to 29,
                // directly above the bordered table.
                objStrWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='2.25' ss:StyleID='s77'>");
                objStrWriter.WriteLine(" <Cell ss:Index='2' ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s81'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s81'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s81'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" </Row> ");
                objStrWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='20.25' ss:StyleID='s77'>");

                // First column-header row. STT is column 1 and MergeDown='1' extends it into the
                // next row. "Thông tin cũ" merges columns 2 to 8 and "Thông tin mới" merges 9 to
                // 12. Columns 13 to 18 each carry one caption that also merges down. Empty cells
                // then fill columns 19 to 29.
                objStrWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104104'><Data ss:Type='String'>STT</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='m65104124'><Data ss:Type='String'>Thông tin cũ</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='m65104144'><Data ss:Type='String'>Thông tin mới</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104164'><Data ss:Type='String'>Địa chỉ     thửa đất</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104184'><Data ss:Type='String'>Chênh lệch DT</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104204'><Data ss:Type='String'>Nguyên nhân tăng giảm</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104224'><Data ss:Type='String'>Loại đơn</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104244'><Data ss:Type='String'>Nguồn gốc sử dụng đất, thời điểm sử dụng đất</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m65104288'><Data ss:Type='String'>Ý kiến kết luận hội đồng</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" </Row> ");
                // Second header row. Index='2' starts past the merged STT cell. Eleven captions
                // fill columns 2 to 12 under the two group headings, and Index='19' skips columns
                // 13 to 18, which are already occupied by the merged-down cells above. Writing
                // cells into those columns would clash with the merges.
                objStrWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='27.75' ss:StyleID='s77'>");
                objStrWriter.WriteLine(" <Cell ss:Index='2' ss:StyleID='s92'><Data ss:Type='String'>Tờ BĐ</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>Thửa</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>L.đất</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>D.tích</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>Số p.hành</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>Số vào sổ</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>Ngày cấp</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>Tờ BĐ</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>Thửa</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>L.đất</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>D.tích</Data></Cell> ");
                objStrWriter.WriteLine(" <Cell ss:Index='19' ss:StyleID='s80'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                objStrWriter.WriteLine(" </Row> ");
                //--- insert noi dung tu day--
                int s = 0;
                // The query reads the new parcel fields (map sheet, parcel, area, use code, place,
                // note), the matching old fields and certificate details, and the form type,
                // source and eligibility flag. It selects every parcel of this commune whose owner
                // code equals txtMaCSD.
                sqlString = " Select SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, Dia_Danh, GhiChu, ";
                sqlString += " ToCu, ThuaCu, DienTichCu, MDSDCu, SoPhatHanhCu, SoVaoSoGCNCu, NgayCapCu, LoaiDon, NguonGoc, DuDieuKienCapGiay  ";
                sqlString = sqlString + " from ThuaDat Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                // Every apostrophe in the owner code is doubled, so O'X becomes O''X and the text
                // stays one SQL string literal.
                sqlString = sqlString + " and Ma_CSD = '" + txtMaCSD.Text.Replace("'", "''") + "'";
                // After ConnectDB, results are read from MellaZaAccess.oDataSet. When it holds no
                // table, no parcel rows are written and the total in the footer stays 0.
                MellaZaAccess.ConnectDB(sqlString);
                if (MellaZaAccess.oDataSet.Tables.Count > 0)
                {
                    DataTable objTable = MellaZaAccess.oDataSet.Tables[0];
                    // The total printed in the footer is the table's row count, which equals the
                    // last STT number written.
                    tongtuavaCong = objTable.Rows.Count;
                    // dtan holds the parsed old area and dtancu the new area minus the old area.
                    // Both are reset at the start of each row so that one parcel's values never
                    // carry over to the next.
                    double dtan = 0;
                    double dtancu = 0;
                    // The form-type code is reset to "CĐ" at the start of every row. Any LoaiDon
                    // value that matches none of the cases below keeps that default.
                    string loaidoituongThua = "CĐ";
                    foreach (DataRow objRow in objTable.Rows)
                    {
                        s++;
                        dtan = 0;
                        dtancu = 0;
                        // Every parcel starts as "Đủ điều kiện" and is switched only when the
                        // eligibility flag is false.
                        string strdudkcap = "Đủ điều kiện";
                        // TryParse uses the current culture and sets its output to 0 when the text
                        // is empty or not a number. A parcel with a missing old area therefore
                        // gets dtan 0 instead of raising an error.
                        double.TryParse(objRow["Dien_Tich"].ToString(), out ttdoudt);
                        double.TryParse(objRow["DienTichCu"].ToString(), out dtan);
                        // Example: new area "120.5" and old area "100" give 120.5 − 100 = 20.5. If
                        // the new area fails to parse, it counts as 0 and the difference becomes
                        // minus the old area.
                        dtancu = ttdoudt - dtan;
                        // Adds each parcel's new area to the running total held in ttdoudtvo.
                        ttdoudtvo = ttdoudtvo+ttdoudt;
                        loaidoituongThua = "CĐ";
                        // Maps the LoaiDon text to a short code: "0" becomes "CM", "2" becomes
                        // "BĐ", "3" becomes "CMBĐ", and anything else, including "1" or an empty
                        // value, stays "CĐ". The comparisons are exact string matches, so " 2"
                        // with a space falls through to the default.
                        if (objRow["LoaiDon"].ToString() == "0")
                        {
                            loaidoituongThua = "CM";
                        }
                        else
                        {
                            if (objRow["LoaiDon"].ToString() == "2")
                            {
                                loaidoituongThua = "BĐ";
                            }
                            else {
                                if (objRow["LoaiDon"].ToString() == "3")
                                {
                                    loaidoituongThua = "CMBĐ";
                                }                                
                            }
                        }
                        // Convert.ToBoolean accepts only the text "True" or "False", ignoring case
                        // and surrounding whitespace. A database null turns into "", which cannot
                        // be converted. It throws, control jumps to the catch block, and no later
                        // rows are written.
                        if (System.Convert.ToBoolean(objRow["DuDieuKienCapGiay"].ToString()) == false)
                            strdudkcap = "Không đủ điều kiện";

                        // Each parcel row is 33.75 points high. Its cells carry no Index, so they
                        // fill columns 1 to 29 in the order written. Adding or removing a cell
                        // would shift every later column out from under its header.
                        objStrWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:Height='33.75' ss:StyleID='s77'>");                        
                        // Columns 1 to 8 are the row number, written as a Number, and the seven
                        // old-information fields as raw text. These fields are not escaped and
                        // appear exactly as the DataRow's ToString returns them.
                        objStrWriter.WriteLine("<Cell ss:StyleID='s170'><Data ss:Type='Number'>" + s + "</Data></Cell>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + objRow["ToCu"].ToString() + "</Data></Cell>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + objRow["ThuaCu"].ToString() + "</Data></Cell>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + objRow["MDSDCu"].ToString() + "</Data></Cell>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + objRow["DienTichCu"].ToString() + "</Data></Cell>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + objRow["SoPhatHanhCu"].ToString() + "</Data></Cell>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + objRow["SoVaoSoGCNCu"].ToString() + "</Data></Cell>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + objRow["NgayCapCu"].ToString() + "</Data></Cell>");

                        // Columns 9 to 12 hold the new map sheet, parcel, use code and area. The
                        // area uses the right-aligned s172 style but is written as a String cell,
                        // so the spreadsheet keeps the database text as it is.
                        objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + objRow["SH_BD"].ToString() + "</Data></Cell>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + objRow["Ma_Thua"].ToString() + "</Data></Cell>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + objRow["Ma_MDSD"].ToString() + "</Data></Cell>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s172'><Data ss:Type='String'>" + objRow["Dien_Tich"].ToString() + "</Data></Cell>");
                        // Column 13 is the place name, escaped with SecurityElement.Escape like
                        // the header fields, in the left-aligned bordered style.
                        objStrWriter.WriteLine("<Cell ss:StyleID='s173'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(objRow["Dia_Danh"].ToString()) + "</Data></Cell>");
                        // Columns 14 and 15 hold the area difference and its reason. They are
                        // filled only when an old area exists (dtan ≠ 0) and the difference is
                        // nonzero. For example, old 100 and new 120.5 give "20.5" and "Do sai số
                        // đo đạc". Old 100 and new 100, or a missing old area, give two empty
                        // bordered cells.
                        if (dtan != 0)
                        {
                            if (dtancu != 0)
                            {
                                // The difference is written with double's default ToString, so the
                                // decimal separator follows the current culture.
                                objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + dtancu + "</Data></Cell>");
                                objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>Do sai số đo đạc</Data></Cell>");
                            }
                            else
                            {
                                objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'></Data></Cell>");
                                objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'></Data></Cell>");
                            }
                        }
                        else
                        {
                            objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'></Data></Cell>");
                            objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'></Data></Cell>");
                        }

                        // Columns 16 to 18: the mapped form-type code, the source text as it comes
                        // from the database, and the eligibility text.
                        objStrWriter.WriteLine("<Cell ss:StyleID='s174'><Data ss:Type='String'>" + loaidoituongThua + "</Data></Cell>"); 
                        objStrWriter.WriteLine("<Cell ss:StyleID='s173'><Data ss:Type='String'>" + objRow["NguonGoc"].ToString() + "</Data></Cell>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s107'><Data ss:Type='String'>" + strdudkcap + "</Data></Cell>");

                        // Eleven empty cells pad the row to column 29 and match the filler cells
                        // of the header rows.
                        objStrWriter.WriteLine("<Cell ss:StyleID='s80'/>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s78'/>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s78'/>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s79'/>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s79'/>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s79'/>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s79'/>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s79'/>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s79'/>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s79'/>");
                        objStrWriter.WriteLine("<Cell ss:StyleID='s79'/>");
                        objStrWriter.WriteLine("</Row>");
                    }

                }

                //---End Noi Dung--
                objStrWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:Height='26.25' ss:StyleID='s73'>");                
                // First footer row. Twenty-one cells cover columns 1 to 21, and their styles draw
                // the top and bottom edges that close the bordered data table below the last
                // parcel row.
                objStrWriter.WriteLine("<Cell ss:StyleID='s177'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s178'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s179'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s179'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s179'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s179'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s179'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s179'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s179'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s179'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s179'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s179'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s180'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s179'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s179'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s177'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s181'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s182'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("</Row> ");
                objStrWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:Height='15' ss:StyleID='s73'>");

                // Second footer row, again columns 1 to 21, using the s183 to s189 styles that
                // have no bottom border.
                objStrWriter.WriteLine("<Cell ss:StyleID='s183'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s184'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s185'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s185'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s185'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s185'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s185'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s185'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s185'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s185'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s185'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s185'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s186'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s185'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s185'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s187'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s188'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s189'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("</Row> ");
                objStrWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                // The total label sits in column 2, followed by three filler cells for columns 3
                // to 5, so the parcel count lands in column 6 as a Number cell.
                objStrWriter.WriteLine("<Cell ss:Index='2' ss:StyleID='s192'><Data ss:Type='String'>Tổng số thửa sử dụng:            </Data></Cell> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s192'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s192'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s192'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s121'><Data ss:Type='Number'>" + tongtuavaCong + "</Data></Cell> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s121'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s121'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s121'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s121'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s121'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s121'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s121'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s121'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s122'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s123'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s124'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s124'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("</Row> ");
                objStrWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                // Each date line reads DateTime.Now separately and fills in only the month and the
                // year. In March, for example, the month shows as "3" with no padding. The day is
                // left as dots to be filled in by hand. The three copies start at columns 2, 10
                // and 14.
                objStrWriter.WriteLine("<Cell ss:Index='2' ss:StyleID='s194'><Data ss:Type='String'>Ngày . . . tháng " + DateTime.Now.Month.ToString() + " năm " + DateTime.Now.Year.ToString() + "</Data></Cell> ");                
                objStrWriter.WriteLine("<Cell ss:StyleID='s194'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s194'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s194'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s125'/> ");
                objStrWriter.WriteLine("<Cell ss:Index='10' ss:MergeAcross='3' ss:StyleID='s125'><Data ss:Type='String'>Ngày . . . tháng " + DateTime.Now.Month.ToString() + " năm " + DateTime.Now.Year.ToString() + "</Data></Cell> ");
                objStrWriter.WriteLine("<Cell ss:MergeAcross='4' ss:StyleID='s125'><Data ss:Type='String'>Ngày . . . tháng " + DateTime.Now.Month.ToString() + " năm " + DateTime.Now.Year.ToString() + "</Data></Cell> ");
                objStrWriter.WriteLine("<Cell ss:Index='20' ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("</Row> ");
                objStrWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                // Signature titles. Columns 2 to 5, 10 to 13 and 14 to 18 are merged so each title
                // sits under its date line from the row above.
                objStrWriter.WriteLine("<Cell ss:Index='2' ss:MergeAcross='3' ss:StyleID='s126'><Data ss:Type='String'>CÁN BỘ ĐO ĐẠC</Data></Cell> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s126'/> ");
                objStrWriter.WriteLine("<Cell ss:Index='10' ss:MergeAcross='3' ss:StyleID='s126'><Data ss:Type='String'>CÔNG CHỨC ĐỊA CHÍNH</Data></Cell> ");
                objStrWriter.WriteLine("<Cell ss:MergeAcross='4' ss:StyleID='s126'><Data ss:Type='String'>CHỦ TỊCH HỘI ĐỒNG</Data></Cell> ");
                objStrWriter.WriteLine("<Cell ss:Index='20' ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("</Row> ");
                objStrWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
                // A trailing row of empty styled cells (columns 2 to 21) below the signature
                // titles.
                objStrWriter.WriteLine("<Cell ss:Index='2' ss:StyleID='s76'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s75'/> ");
                objStrWriter.WriteLine("<Cell ss:Index='17' ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("<Cell ss:StyleID='s63'/> ");
                objStrWriter.WriteLine("</Row> ");

                // The Table must be closed before WorksheetOptions, because that element belongs
                // to the Worksheet and not to the Table.
                objStrWriter.WriteLine(" </Table>");

                // Fixed page setup: landscape, centred horizontally, margins in inches, and
                // constant printer settings. None of it depends on how many parcels were written.
                objStrWriter.WriteLine("   <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                objStrWriter.WriteLine("    <PageSetup>");
                objStrWriter.WriteLine("     <Layout x:Orientation='Landscape' x:CenterHorizontal='1'/>");
                objStrWriter.WriteLine("     <PageMargins x:Bottom='0.15' x:Left='0.25' x:Right='0.25' x:Top='0.5'/>");
                objStrWriter.WriteLine("    </PageSetup>");
                objStrWriter.WriteLine("    <Unsynced/>");
                objStrWriter.WriteLine("    <Print>");
                objStrWriter.WriteLine("     <ValidPrinterInfo/>");
                objStrWriter.WriteLine("     <PaperSizeIndex>9</PaperSizeIndex>");
                objStrWriter.WriteLine("     <Scale>73</Scale>");
                objStrWriter.WriteLine("     <HorizontalResolution>600</HorizontalResolution>");
                objStrWriter.WriteLine("     <VerticalResolution>600</VerticalResolution>");
                objStrWriter.WriteLine("    </Print>");
                // Marks this sheet as selected and sets a fixed active cell and pane. Like the
                // page setup, these values are the same for every export.
                objStrWriter.WriteLine("    <Selected/>");
                objStrWriter.WriteLine("    <Panes>");
                objStrWriter.WriteLine("     <Pane>");
                objStrWriter.WriteLine("      <Number>3</Number>");
                objStrWriter.WriteLine("      <ActiveRow>27</ActiveRow>");
                objStrWriter.WriteLine("      <ActiveCol>13</ActiveCol>");
                objStrWriter.WriteLine("     </Pane>");
                objStrWriter.WriteLine("    </Panes>");
                objStrWriter.WriteLine("    <ProtectObjects>False</ProtectObjects>");
                objStrWriter.WriteLine("    <ProtectScenarios>False</ProtectScenarios>");
                objStrWriter.WriteLine("   </WorksheetOptions>");
                objStrWriter.WriteLine("  </Worksheet>");

                // Two empty sheets, each with a 1-by-1 table, complete the workbook after the
                // content sheet.
                objStrWriter.WriteLine("  <Worksheet ss:Name='Sheet2'>");
                objStrWriter.WriteLine("   <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                objStrWriter.WriteLine("    x:FullRows='1'>");
                objStrWriter.WriteLine("   </Table>");
                objStrWriter.WriteLine("   <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                objStrWriter.WriteLine("    <ProtectObjects>False</ProtectObjects>");
                objStrWriter.WriteLine("    <ProtectScenarios>False</ProtectScenarios>");
                objStrWriter.WriteLine("   </WorksheetOptions>");
                objStrWriter.WriteLine("  </Worksheet>");
                objStrWriter.WriteLine("  <Worksheet ss:Name='Sheet3'>");
                objStrWriter.WriteLine("   <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                objStrWriter.WriteLine("    x:FullRows='1'>");
                objStrWriter.WriteLine("   </Table>");
                objStrWriter.WriteLine("   <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                objStrWriter.WriteLine("    <ProtectObjects>False</ProtectObjects>");
                objStrWriter.WriteLine("    <ProtectScenarios>False</ProtectScenarios>");
                objStrWriter.WriteLine("   </WorksheetOptions>");
                objStrWriter.WriteLine("  </Worksheet>");
                // Closing the Workbook element completes the XML. Close then flushes the buffered
                // text to disk and releases the file, which must happen before the file is handed
                // to another program. Otherwise that program could read a partial file or find it
                // locked.
                objStrWriter.WriteLine(" </Workbook>");
                objStrWriter.Close();

                // Checks that the file exists before launching it, then passes the path to
                // Process.Start so the finished sheet opens outside this program.
                if (System.IO.File.Exists(filename))
                {
                    System.Diagnostics.Process.Start(filename);
                }
            }
            catch
            {
                // Any exception inside the try block ends here, whether from opening the file, the
                // query or a row conversion. The user sees the same message, with
                // GlobalDefining.messCaption as the caption, whatever the cause, and the exception
                // itself is discarded.
                DialogResult iResul = MessageBox.Show("Vui lòng dong het cac file Excel lai!", GlobalDefining.messCaption);
            }
        }
    }
}
