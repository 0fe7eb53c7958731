/*
 * Builds a one-owner parcel summary by writing SpreadsheetML markup line by line and then handing
 * the finished file to the shell. The steps run in a fixed order. Name and address boxes become a
 * folder name and a file stem through locDau, and the folders are created. Inside the try, the
 * workbook header, the style table and Sheet1 are written top to bottom. The ThuaDat query runs
 * through oDatabase.ConnectDB only when the parcel rows are reached, and its result is read back
 * from oDatabase.oDataSet. The strSQL field is overwritten on the way. Count and area totals build
 * up inside the row loop, so the total row can only follow it, and the writer is closed before the
 * file is opened.
 */
namespace LIS
{
    public partial class FrmDangKy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the land user's parcel summary as a SpreadsheetML workbook with a .xls extension,
        /// then opens it. Sheet1 holds the title, the owner block (shaped by strMaDoiTuong), one
        /// grid row per parcel from ThuaDat, the totals, and the signature blocks. Sheet2 and
        /// Sheet3 are empty. The file goes to a per-commune folder and a per-address subfolder, and
        /// it replaces any earlier export for the same name.
        /// </summary>
        private void XuatPhieuTongHopThuaDat()
        {
            // Display name for the sheet. Each part is trimmed, but the joining space is always
            // added. An empty family-and-middle name gives " An" for a given name "An", and two
            // empty boxes give " ".
            string text = txtHoDem.Text.Trim() + " " + txtTen.Text.Trim();
            // Spouse name. It is only printed in the branch where strMaDoiTuong is not "0".
            string text2 = txtHoTenVoChong.Text.Trim();
            // Starts as a copy of the display name and becomes the file-name stem at 25. text
            // itself stays unchanged for the sheet.
            string text3 = text;
            string text4 = "CHỦ HỘ";
            // num is the running area total, num2 receives each parsed area, and num3 is the
            // parcel count. All three stay 0 if the query yields no table.
            double num = 0;
            // TryParse assigns num2 on every call, whether or not the text parses, so this
            // starting 0 is never added by itself. num2 only ever carries the area of the row
            // currently being written, and it is reset by the next TryParse rather than cleared by
            // hand.
            double num2 = 0;
            // num3 is taken once from the row count of the whole result table instead of being
            // counted up inside the loop. If the loop were ever made to skip rows, the total row
            // would still count the skipped ones, and num3 would no longer match the last STT
            // number.
            int num3 = 0;
            // Address as printed on the sheet. It is rewritten at 19 and again at 34 to 41 before
            // use.
            string text5 = txtDiaChi.Text.Trim();
            // For this object code, the typed address is replaced by a dotted blank to be filled
            // in by hand. The replacement happens before the check at 34, so these owners never
            // get the permanent address. The sheet then shows the dots followed by ", " and the
            // commune name.
            if (strMaDoiTuong == "40")
                text5 = " . . . . . . . . . . . . . . . . . . .";
            // The folder name comes from the raw address box, not from text5. The override at 19
            // and the commune suffix at 40 therefore do not change where the file is saved. Only
            // an exactly empty box gets "CN". A box holding only spaces passes this test, and its
            // spaces are then removed at 24.
            string text6 = txtDiaChi.Text;
            if (text6 == "")
                text6 = "CN";
            // Folder name: the locDau result with every space removed. This runs after the "CN"
            // fallback, so an empty address still yields a folder name.
            text6 = locDau(text6).Replace(" ", "");
            // File-name stem, built the same way as the folder name.
            text3 = locDau(text3).Replace(" ", "");
            // Output tree: StartupPath\<strMaXa>\GiaoNhanDienTich\<text6>\. The parent level is
            // created first, then the address subfolder.
            if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\GiaoNhanDienTich"))
            {
                // Application.StartupPath is the folder of the running program's executable. The
                // whole export tree therefore sits beside the program, and the process needs write
                // access to that folder. Every later path in this method is built from the same
                // StartupPath and strMaXa prefix, so changing the root means changing each of
                // these concatenations together.
                System.IO.DirectoryInfo oDic = System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\GiaoNhanDienTich");
            }
            // Directory.CreateDirectory also creates any missing parent folders, and it returns
            // without error when the folder already exists. These calls sit before the try. A
            // failure here therefore goes to the caller, not to the message at 1291.
            if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\GiaoNhanDienTich\\" + text6))
            {
                // text6 is appended as a single path segment. If it still holds a backslash after
                // locDau, the folder created here nests one level deeper. The file path built
                // below uses the same text6, so the file still lands in whichever folder this call
                // made.
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\GiaoNhanDienTich\\" + text6);
            }
            // Only these three exact spellings match, compared against the trimmed address, so any
            // other casing goes to the else branch. On a match, the permanent-residence address
            // replaces the address as typed: it is not trimmed, and no commune name is appended.
            if (text5 == "Xâm canh" || text5 == "Xâm Canh" || text5 == "xâm canh")
            {
                text5 = txtDiaChiThuongTru.Text;
            }
            else
            {
                // Example: address "Thon 1" with strDiaDanhXa "X" gives "Thon 1, X". An empty
                // address gives ", X".
                text5 = text5 + ", " + strDiaDanhXa;
            }
            if (!chkChuHo.Checked)
                text4 = "CHỦ";
            // Full output path: StartupPath\<strMaXa>\GiaoNhanDienTich\<text6>\<text3>.xls. Two
            // owners whose names reduce to the same text3 under the same address folder share this
            // path. Each export replaces the file written before.
            string text7 = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\GiaoNhanDienTich\\" + text6 + "\\" + text3 + ".xls";
            // The query, the parcel loop, the closing of the writer and the shell launch all sit
            // inside this block. A database error, a badly formed path or a failed launch
            // therefore ends in the same message about closing Excel files as a locked file does.
            try
            {
                // StreamWriter(path) creates or overwrites the file and writes UTF-8 without a
                // byte-order mark. The XML declaration names no encoding, and XML readers take
                // that to mean UTF-8, so the Vietnamese text is read back correctly. Changing the
                // writer's encoding requires adding a matching encoding attribute to the
                // declaration.
                System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(text7);
                // The declaration has to be the first text in the file, and the writer starts at
                // offset zero. Any blank line or space written before it would make XML parsers
                // reject the document. The trailing space after the declaration is ordinary
                // whitespace between markup and is allowed.
                streamWriter.WriteLine("<?xml version='1.0'?> ");
                // This instruction marks the XML as an Excel spreadsheet, so Excel reads the
                // content rather than the extension. The file is SpreadsheetML text, not a binary
                // workbook.
                streamWriter.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                // The default namespace and the ss prefix name the same spreadsheet namespace.
                // Unprefixed elements such as Row and Cell, and the ss: attributes on them,
                // therefore belong to one schema. The x prefix declared below is needed for
                // x:FullColumns, x:Family and the x: page settings. Dropping any declaration makes
                // every use of its prefix an XML error, so Excel would refuse the whole file.
                streamWriter.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                streamWriter.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                streamWriter.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                streamWriter.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                streamWriter.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                // Fixed text written identically on every export. Nothing in the sheet reads these
                // properties.
                streamWriter.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                streamWriter.WriteLine("  <Author>SampleAuthor</Author> ");
                streamWriter.WriteLine("  <LastAuthor>SampleEditor</LastAuthor> ");
                streamWriter.WriteLine("  <LastPrinted>2013-07-24T07:33:46Z</LastPrinted> ");
                streamWriter.WriteLine("  <Created>2006-06-29T01:44:13Z</Created> ");
                streamWriter.WriteLine("  <LastSaved>2013-07-24T07:33:44Z</LastSaved> ");
                streamWriter.WriteLine("  <Company>SampleCompany</Company> ");
                streamWriter.WriteLine("  <Version>14.00</Version> ");
                streamWriter.WriteLine(" </DocumentProperties> ");
                streamWriter.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'> ");
                streamWriter.WriteLine("  <AllowPNG/> ");
                streamWriter.WriteLine(" </OfficeDocumentSettings> ");
                // Only the window size and position Excel uses when it opens the file. Printing
                // does not depend on these values.
                streamWriter.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                streamWriter.WriteLine("  <WindowHeight>6540</WindowHeight> ");
                streamWriter.WriteLine("  <WindowWidth>11340</WindowWidth> ");
                streamWriter.WriteLine("   <WindowTopX>360</WindowTopX> ");
                streamWriter.WriteLine("  <WindowTopY>15</WindowTopY> ");
                // Both values are False, so the workbook opens without structure or window
                // protection. Users can add, rename, move or delete sheets and resize the window
                // freely.
                streamWriter.WriteLine("  <ProtectStructure>False</ProtectStructure> ");
                streamWriter.WriteLine("  <ProtectWindows>False</ProtectWindows> ");
                streamWriter.WriteLine("  </ExcelWorkbook> ");
                // Every ss:StyleID used below must be defined in this block. IDs are plain labels
                // matched by exact text, so renaming one means renaming every use.
                streamWriter.WriteLine("  <Styles> ");
                // Applies to any cell that names no style of its own and sits in no styled row or
                // column.
                streamWriter.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'> ");
                // Properties that a style leaves out come from this Default style. s21, the table
                // default, sets only alignment, so a cell styled by nothing but the table default
                // shows in Arial, the font named here. Changing this font therefore changes every
                // such cell at once.
                streamWriter.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Borders/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Arial'/> ");
                streamWriter.WriteLine("  <Interior/> ");
                streamWriter.WriteLine("  <NumberFormat/> ");
                streamWriter.WriteLine("  <Protection/> ");
                streamWriter.WriteLine("  </Style> ");
                // The six m-prefixed styles are identical: centred, wrapped, and bordered on all
                // four sides. Each header cell at 870 to 876 names its own, so restyling one
                // heading means editing only that heading's style.
                streamWriter.WriteLine("  <Style ss:ID='m53385000'> ");
                // WrapText lets a long heading, such as the location or land-use caption, break
                // into lines inside its two-row merged header cell instead of running past its
                // borders. The two Center settings place the wrapped text in the middle of that
                // taller area, both across and down.
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                // The six IDs map to headings out of numeric order. m53385140 is STT, m53385000 is
                // the map sheet, m53385020 is the parcel number, m53385080 is the location,
                // m53385040 is the area, m53385060 is the land use and m53385120 is the note.
                // Check this mapping before editing a style meant for one heading.
                streamWriter.WriteLine("  <Style ss:ID='m53385020'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='m53385040'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='m53385060'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='m53385080'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='m53385120'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                // m53385140 is defined last of the six but belongs to the first heading, STT. The
                // order of definitions in this block has no effect. Only the exact ID text linking
                // a cell to its style matters.
                streamWriter.WriteLine("  <Style ss:ID='m53385140'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                // s21 is the table-wide default set at 375. s22 is the default for columns A to H
                // set at 376 to 383.
                streamWriter.WriteLine("  <Style ss:ID='s21'> ");
                // s21 sets alignment and nothing else. Fonts, sizes and borders in the table come
                // from the column, row and cell styles written later. Where none of those apply,
                // they come from Default.
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  </Style> ");
                // Besides serving as the default for columns A to H, s22 is the row style of the
                // parcel, filler, total and closing rows. A cell those rows leave out therefore
                // falls back to centred 12-point Times New Roman rather than the Arial of Default.
                streamWriter.WriteLine("  <Style ss:ID='s22'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s23'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Arial' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s24'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s25'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Arial' ss:Size='14'/> ");
                streamWriter.WriteLine("  </Style> ");
                // s26 and s27 both use 8-point type and style the padding cells from J to V. In
                // the upper rows, s26 covers J to N and s27 covers O to V. In the parcel, total
                // and closing rows, s26 runs all the way through V.
                streamWriter.WriteLine("  <Style ss:ID='s26'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s27'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Arial' ss:Size='8'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s28'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s29'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s30'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s31'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Italic='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s32'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Italic='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s33'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8' ss:Italic='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s34'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New RomanH' x:Family='Swiss' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                // s35 is the neutral centred 12-point style for empty cells inside A to H. It is
                // used mainly in column A and in the blank spacer rows, so those cells match the
                // table font without drawing any lines.
                streamWriter.WriteLine("  <Style ss:ID='s35'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                // s36 is the bold centred style of the sheet title. The empty merged row directly
                // under the title uses it too.
                streamWriter.WriteLine("  <Style ss:ID='s36'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                // s37 is bold and left-aligned. It holds the address line in the "0" branch and
                // the empty column-A cell of both name rows, where it prints nothing.
                streamWriter.WriteLine("  <Style ss:ID='s37'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                // s38 and s39 set no horizontal alignment, so Excel uses General alignment and
                // text starts at the left edge. A long label can then run on across the empty
                // cells to its right. This is how the labels written into column B show in full,
                // even though B is only 27 points wide.
                streamWriter.WriteLine("  <Style ss:ID='s38'> ");
                streamWriter.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s39'> ");
                streamWriter.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                // s40 states Left alignment explicitly. It is used for the issue-date labels in F
                // and for the address line in the branch that is not "0". Those texts start at the
                // cell's left edge and run into the empty cells beside them.
                streamWriter.WriteLine("  <Style ss:ID='s40'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                // Right border only. It is used for column A of the grid rows, where it draws the
                // left edge of the table.
                streamWriter.WriteLine("  <Style ss:ID='s41'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                // Right and bottom borders. Each body cell of the grid draws its own right and
                // lower lines, and the bordered header cells supply the top edge.
                streamWriter.WriteLine("  <Style ss:ID='s42'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Borders> ");
                // This bottom border has no ss:Weight, which Excel reads as weight 0, a hairline.
                // The right border uses weight 1, a thin line. Body rows of the grid therefore
                // print lighter horizontal lines than vertical ones. The header and total cells,
                // whose borders all have weight 1, print heavier.
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s43'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s44'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s45'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s48'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                streamWriter.WriteLine("  <Interior/> ");
                streamWriter.WriteLine("  </Style> ");
                // s49 is bold and centred. The closing row uses it for the owner name under the
                // land-user caption and for two empty cells in D and E.
                streamWriter.WriteLine("  <Style ss:ID='s49'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                streamWriter.WriteLine("  <Interior/> ");
                streamWriter.WriteLine("  </Style> ");
                // s50 is 11-point italic, the style of the signature date row and of the two
                // signing instructions under the captions.
                streamWriter.WriteLine("  <Style ss:ID='s50'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Italic='1'/> ");
                streamWriter.WriteLine("  <Interior/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s51'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/> ");
                streamWriter.WriteLine("  <Interior/> ");
                streamWriter.WriteLine("  </Style> ");
                // s52 is plain centred 12-point with no borders. Three blank rows before the
                // printed name use it across B to H, so those rows print as empty lines.
                streamWriter.WriteLine("  <Style ss:ID='s52'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  <Interior/> ");
                streamWriter.WriteLine("  </Style> ");
                // s55, s56 and s59 are bold with borders on all four sides, for the total row. s56
                // is right-aligned for the area total.
                streamWriter.WriteLine("  <Style ss:ID='s55'> ");
                // Left alignment puts the word Tổng at the left of the merged B-to-C area of the
                // total row. The empty bordered cells in E, G and H use s55 as well, so the bottom
                // line of the grid runs unbroken across the row.
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s56'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s57'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                // Right-aligned body style used for the area column, so areas line up by their
                // last digit.
                streamWriter.WriteLine("  <Style ss:ID='s58'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                streamWriter.WriteLine("  </Style> ");
                // s59 is the bold, fully bordered, centred style of the parcel count, which sits
                // under the parcel-number heading.
                streamWriter.WriteLine("  <Style ss:ID='s59'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Borders> ");
                streamWriter.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                streamWriter.WriteLine("  </Borders> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                // s60 is the bold centred caption style of the surveyor and land-user signature
                // row, including its empty spacer cells.
                streamWriter.WriteLine("  <Style ss:ID='s60'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                streamWriter.WriteLine("  <Interior/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s136'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s137'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'/> ");
                streamWriter.WriteLine("  </Style> ");
                // s138 names Times New Roman without a size. It is the row style of the spacer
                // under the motto and of the three signature rows. Cells in those rows that name
                // their own style use that style instead.
                streamWriter.WriteLine("  <Style ss:ID='s138'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
                streamWriter.WriteLine("  </Style> ");
                // s145 is the bold 13-point style of the country heading line. s146 has identical
                // settings and serves as the row style of both heading rows, so the parts of those
                // rows outside the merged cell carry the same font.
                streamWriter.WriteLine("  <Style ss:ID='s145'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s146'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'/> ");
                streamWriter.WriteLine("  </Style> ");
                // s147 adds a single underline to the same bold 13-point font and is used only for
                // the motto line.
                streamWriter.WriteLine("  <Style ss:ID='s147'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                // The two string pieces join with several spaces before ss:Underline. XML allows
                // any amount of whitespace between attributes, so the tag stays well-formed.
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'" + "    ss:Underline='Single'/> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s148'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' /> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  <Style ss:ID='s150'> ");
                streamWriter.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                streamWriter.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' ss:Italic = '1' /> ");
                streamWriter.WriteLine("  </Style> ");
                streamWriter.WriteLine("  </Styles> ");
                // Sheet names appear on the tabs and must differ within one workbook. Sheet1 holds
                // the whole summary. The two worksheets after it exist only as empty tabs.
                streamWriter.WriteLine("  <Worksheet ss:Name='Sheet1'> ");
                // The two Expanded counts are upper bounds that Excel checks while loading. No row
                // may hold more than 22 cells, and the table may hold at most 10000 rows. The
                // fixed rows total 28 when strMaDoiTuong is "0": 4 title rows, 7 owner rows, 4
                // spacer and header rows, and 13 rows after the list. They total 29 otherwise. So
                // one land user can have at most 9972 or 9971 parcels before Excel reports a load
                // problem. Raise these numbers whenever columns or fixed rows are added.
                streamWriter.WriteLine(" <Table ss:ExpandedColumnCount='22' ss:ExpandedRowCount='10000' x:FullColumns='1'");
                // The table default style and row height apply to any row or cell that does not
                // set its own.
                streamWriter.WriteLine("  x:FullRows='1' ss:StyleID='s21' ss:DefaultRowHeight='17.4375'> ");
                // Columns A to H carry the printed table. A is a narrow left margin, B holds STT,
                // C the map-sheet number, D the parcel number, E the location, F the area, G the
                // land use and H the note.
                streamWriter.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='21'/>");
                // Widths are in points, and AutoFitWidth='0' keeps Excel from resizing these
                // columns on load. A to H add up to 522.5 points: 21 + 27 + 38.25 + 52.25 + 108.75
                // + 69 + 66.5 + 139.75. The merged title rows centre across that span.
                streamWriter.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='27'/>");
                streamWriter.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='38.25'/>");
                streamWriter.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='52.25'/>");
                // E and H are the widest columns. E receives the Dia_Danh text of each parcel. H
                // stays empty in the parcel rows and takes the land user's date, caption and name
                // in the closing rows.
                streamWriter.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='108.75'/>");
                streamWriter.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='69'/>");
                streamWriter.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='66.5'/>");
                streamWriter.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='139.75'/>");
                streamWriter.WriteLine("  <Column ss:StyleID='s25' ss:AutoFitWidth='0' ss:Width='22.5'/>");
                streamWriter.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='59.25'/>");
                streamWriter.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='60'/>");
                // ss:Span='1' repeats this definition for one more column, so it covers columns 12
                // and 13. The next definition therefore restarts at ss:Index='14'.
                streamWriter.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='65.25' ss:Span='1'/>");
                // This definition sets no ss:Width, so column N keeps the sheet's default column
                // width. Only its style is set.
                streamWriter.WriteLine("  <Column ss:Index='14' ss:StyleID='s26' ss:AutoFitWidth='0'/>");
                // Span 7 covers the eight columns 15 to 22, which brings the column total to the
                // 22 declared at 374.
                streamWriter.WriteLine("  <Column ss:StyleID='s27' ss:AutoFitWidth='0' ss:Span='7'/>");
                // MergeAcross='7' starting in column A spans A to H, the width of the parcel
                // table, so the heading centres over it.
                streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                // A merged cell is written once. The columns it covers, B to H here, must not get
                // cells of their own, which is why this row ends right after the merged cell.
                streamWriter.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s145'> <Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>   ");
                streamWriter.WriteLine(" </Row> ");
                streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                // The motto uses the underlined s147. Its row style s146 matches the plain heading
                // style, so only the merged text itself is underlined.
                streamWriter.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s147'> <Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>   ");
                streamWriter.WriteLine(" </Row> ");
                // Spacer row 21 high under the motto, padded across all 22 columns.
                streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21' ss:StyleID='s138'> ");
                // The 22 cells fill every declared column: eight s35 cells for A to H, one s136
                // cell for I, and thirteen s137 cells for J to V. Adding a cell here would exceed
                // the 22 columns declared for the table.
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s136'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" </Row> ");
                // The title row writes only two cells: the blank A, and the merged cell that spans
                // B to H.
                streamWriter.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                // The blank cell keeps column A free. The merge of 6 then spans B to H, centring
                // the title over the table columns only.
                streamWriter.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'>PHIẾU TỔNG HỢP THỬA ĐẤT THEO CHỦ SỬ DỤNG</Data></Cell>   ");
                streamWriter.WriteLine(" </Row> ");
                // The branches shape the owner block differently. For "0", the name shares the
                // label cell, and the ID fields and the spouse name print as dotted blanks
                // whatever the form holds, with no birth-year or household-book row: 7 rows.
                // Otherwise each field comes from the form: 8 rows. Nothing below depends on this
                // count except the row bound at 374.
                if (strMaDoiTuong == "0")
                {
                    // An empty merged B-to-H cell with an empty Data element gives a blank line
                    // under the title in the same bold style. That keeps the owner block one line
                    // lower on the page.
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'></Data></Cell>   ");
                    streamWriter.WriteLine(" </Row> ");
                    // Blank row padded to 22 cells: eight s35 cells for A to H, one s25 for I,
                    // five s26 for J to N and eight s27 for O to V. The I-to-V part, 1 + 5 + 8 =
                    // 14 cells, recurs in each owner, spacer and header row below.
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s37'/>");
                    // Label and name share one cell here. The other branch puts the name in its
                    // own bold cell in column E.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s38'> <Data ss:Type='String'>Họ tên chủ sử dụng:  " + System.Security.SecurityElement.Escape(text) + "</Data></Cell>   ");
                    // After the combined label and name in B, six s39 cells fill C to H. The text
                    // in B runs across them because they hold no data. The count is 1 + 1 + 6 + 1
                    // + 5 + 8 = 22 cells for the row.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // The ID row puts its three fields at B, F and H, the same columns as the ID
                    // rows of the other branch. The three empty cells between B and F, and the one
                    // between F and H, only hold those positions.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND/(H/K):...........................</Data></Cell>   ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    // The issue place is followed by ellipsis characters rather than dots. They
                    // are ordinary Unicode text and are written as UTF-8 like the rest of the
                    // sheet.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // The spouse label is printed without a name in this branch.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s38'> <Data ss:Type='String'>Vợ (chồng):  </Data></Cell>   ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                    // This second ID row repeats the first one word for word, so the spouse gets
                    // the same blank fields as the owner in this branch.
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND/(H/K):...........................</Data></Cell>   ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                    // The address row comes last in this branch, after the spouse's ID row, so the
                    // "0" layout has no household-book row between them.
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // The address is bold (s37) in this branch and plain (s40) in the other.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s37'> <Data ss:Type='String'>Địa chỉ: " + System.Security.SecurityElement.Escape(text5) + "</Data></Cell>   ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                }
                else
                {
                    // Same empty title row and blank row as the other branch, so the owner lines
                    // start on the seventh row in both cases.
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    // Column A stays blank and the merge spans B to H, as in the title row above
                    // it.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'></Data></Cell>   ");
                    streamWriter.WriteLine(" </Row> ");
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                    // Name row: label in B, owner name in bold in E, birth year in F. Cells C and
                    // D are empty placeholders that hold those positions.
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    // Column A carries the bold left-aligned style but holds no data, so nothing
                    // prints there.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s37'/>");
                    // Only the label sits in B. The name itself goes three cells later, into E,
                    // after the two empty placeholders in C and D.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Họ tên chủ sử dụng: </Data></Cell>   ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    // SecurityElement.Escape replaces <, >, &, the double quote and the apostrophe
                    // with XML entities. A name typed with an ampersand therefore still yields a
                    // well-formed file. text is the display name built from the two trimmed boxes
                    // with one space between them.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s38'> <Data ss:Type='String'>" + System.Security.SecurityElement.Escape(text) + "</Data></Cell>   ");
                    // Every optional field below follows one rule. A trimmed non-empty value is
                    // printed after its label. Otherwise the label is followed by dots, leaving
                    // room on paper to write the value in. A box holding only spaces counts as
                    // empty.
                    if (txtNamSinh.Text.Trim() != string.Empty)
                    {
                        // The birth year is printed as typed after trimming. It is not parsed as a
                        // number, so whatever text the box holds appears after the label, in F.
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Sinh năm: " + txtNamSinh.Text.Trim() + "</Data></Cell>   ");
                    }
                    else
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Sinh năm: ..............</Data></Cell>   ");
                    }
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // ID row layout: number in B, issue date in F, issue place in H. The empty
                    // cells between them keep those columns fixed, so removing one shifts every
                    // later field left.
                    if (txtSoCMND.Text.Trim() != string.Empty)
                    {
                        // The ID number goes into a String cell, so leading zeros and any letters
                        // typed in the box stay exactly as entered, with no numeric conversion by
                        // Excel.
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND: " + txtSoCMND.Text.Trim() + "</Data></Cell>   ");
                    }
                    else
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND:...........................</Data></Cell>   ");
                    }
                    // Three empty cells move the issue date into F, directly under the birth year
                    // of the row above.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    if (txtNgayCapCMND.Text.Trim() != string.Empty)
                    {
                        // The issue date is printed as the box's trimmed text. No date parsing or
                        // reformatting happens, so the sheet shows the date in whatever format was
                        // typed.
                        streamWriter.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: " + txtNgayCapCMND.Text.Trim() + "</Data></Cell>   ");
                    }
                    else
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    }
                    // One empty cell in G moves the issue place into H, the same column as in the
                    // "0" layout.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    if (txtNoiCapCMND.Text.Trim() != string.Empty)
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp: " + txtNoiCapCMND.Text.Trim() + "</Data></Cell>   ");
                    }
                    else
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    }
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // The spouse row mirrors the owner's name row. The label sits in B, and the
                    // two empty cells after it put the spouse name into E.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Họ tên vợ (chồng):  </Data></Cell>   ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    // The spouse name is written trimmed with no placeholder. When it is empty,
                    // the bold cell stays blank while the label remains.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s38'> <Data ss:Type='String'>" + System.Security.SecurityElement.Escape(text2) + "</Data></Cell>   ");
                    if (txtNamSinhVoChong.Text.Trim() != string.Empty)
                    {
                        // The spouse's birth year goes into F, under the owner's birth year, and
                        // follows the same trimmed-or-dots rule.
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Sinh năm: " + txtNamSinhVoChong.Text.Trim() + "</Data></Cell>   ");
                    }
                    else
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Sinh năm: .............</Data></Cell>   ");
                    }
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                    // The spouse ID row keeps the owner ID row's layout exactly, reading the three
                    // spouse boxes instead of the owner's.
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    if (txtSoCMNDVoChong.Text.Trim() != string.Empty)
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND: " + txtSoCMNDVoChong.Text.Trim() + "</Data></Cell>   ");
                    }
                    else
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND:...........................</Data></Cell>   ");
                    }
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    if (txtNgayCapCMNDVoChong.Text.Trim() != string.Empty)
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: " + txtNgayCapCMNDVoChong.Text.Trim() + "</Data></Cell>   ");
                    }
                    else
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    }
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    if (txtNoiCapCMNDVoChong.Text.Trim() != string.Empty)
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp: " + txtNoiCapCMNDVoChong.Text.Trim() + "</Data></Cell>   ");
                    }
                    else
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    }
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                    // Household-book row. The number and issue date come from the form, but the
                    // issue place at 779 is always printed as a dotted blank.
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // The household-book number follows the same test as the other fields: the
                    // trimmed text after the label, or a dotted blank when the box is empty or
                    // holds only spaces.
                    if (txtSoHoKhau.Text.Trim() != string.Empty)
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số hộ khẩu: " + txtSoHoKhau.Text.Trim() + "</Data></Cell>   ");
                    }
                    else
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số hộ khẩu:...........................</Data></Cell>   ");
                    }
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    if (txtNgayCapHoKhau.Text.Trim() != string.Empty)
                    {
                        // The household-book issue date follows the same typed-text rule as the ID
                        // issue dates and lands in F.
                        streamWriter.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: " + txtNgayCapHoKhau.Text.Trim() + "</Data></Cell>   ");
                    }
                    else
                    {
                        streamWriter.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    }
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                    // The address row is the last owner row in this branch and comes after the
                    // household-book row.
                    streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // text5 is the address resolved at 34 to 41: either the permanent address, or
                    // the entered address followed by the commune name.
                    streamWriter.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Địa chỉ: " + System.Security.SecurityElement.Escape(text5) + "</Data></Cell>   ");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                    streamWriter.WriteLine(" </Row> ");
                }
                // Two blank spacer rows separate the owner block from the parcel table.
                streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                // Two blank spacers follow. The first sets s39 on B to H and the second sets s35.
                // Neither style draws anything, so both rows print as empty lines above the grid.
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s39'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" </Row> ");
                streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" </Row> ");
                // Each header cell uses MergeDown='1', so it also takes the same column in the
                // next row. The order of headings here must match the order of data cells written
                // at 924 to 930: STT, map sheet, parcel, location, area, land use, note.
                streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                // Column A stays outside the grid. The bordered header cells begin in B.
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                // Each heading and the merged cell below it form a two-row header, so the first
                // parcel row comes two rows after this one.
                streamWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385140'> <Data ss:Type='String'>STT</Data></Cell>   ");
                streamWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385000'> <Data ss:Type='String'>Số tờ BĐĐC</Data></Cell>   ");
                streamWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385020'> <Data ss:Type='String'>Số thửa</Data></Cell>   ");
                streamWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385080'> <Data ss:Type='String'>Địa chỉ thửa đất</Data></Cell>   ");
                streamWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385040'> <Data ss:Type='String'>Diện tích (m2)</Data></Cell>   ");
                streamWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385060'> <Data ss:Type='String'>Mục đích sử dụng</Data></Cell>   ");
                streamWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385120'> <Data ss:Type='String'>Ghi chú</Data></Cell>   ");
                streamWriter.WriteLine(" <Cell ss:StyleID='s25'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" </Row> ");
                // This row may not place cells in B to H, because the merged headers above already
                // cover those columns. After the cell in A, ss:Index='9' jumps straight to column
                // I. Without the index, the next cells would fall into covered columns, which
                // Excel rejects on load.
                streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                // Column A is written normally because no merged header covers it. Only B to H are
                // taken by the merges from the row above.
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:Index='9' ss:StyleID='s25'/>");
                // After I, five s26 cells and eight s27 cells reach column V. Counting A and I,
                // the row writes 15 cells and skips the seven covered columns.
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s26'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s27'/>");
                streamWriter.WriteLine(" </Row> ");
                // 1-based STT number, increased once per written parcel row. It ends equal to
                // num3.
                int num4 = 0;
                // Parcels are selected for the current commune code and this owner's code. Single
                // quotes in the owner code are doubled so the code can sit inside the SQL string
                // literal. There is no ORDER BY, so the listing order, and with it the STT
                // numbers, follow whatever order SQLite returns.
                strSQL = " Select SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, Dia_Danh, GhiChu  from ThuaDat Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                // Both conditions must match. A parcel that carries this owner code in another
                // commune is therefore not listed. The owner box is used without trimming, so a
                // leading or trailing space becomes part of the compared code and can make the
                // query return no rows.
                strSQL = strSQL + " and Ma_CSD = '" + txtMaChuSuDung.Text.Replace("'", "''") + "'";
                // The results are read from oDatabase.oDataSet after this call. If it holds no
                // table, the list is empty and the total row shows 0 parcels and 0 area.
                oDatabase.ConnectDB(strSQL);
                // Only the first table of the dataset is read. When that table exists but has no
                // rows, num3 is set to 0, the loop body never runs, and the total row prints 0
                // parcels and area 0.
                if (oDatabase.oDataSet.Tables.Count > 0)
                {
                    System.Data.DataTable dataTable = oDatabase.oDataSet.Tables[0];
                    // Count every returned row, including rows whose area adds nothing to num.
                    num3 = dataTable.Rows.Count;
                    // Rows are written in the order the table holds them, and each pass writes
                    // exactly one grid row to the sheet.
                    foreach (System.Data.DataRow dataRow in dataTable.Rows)
                    {
                        // num4 is raised before its row is written, so the first parcel gets STT
                        // 1. Three rows give STT values 1, 2 and 3, and num4 ends at 3, equal to
                        // num3.
                        num4++;
                        // double.TryParse sets num2 to 0 when the text does not parse. An empty or
                        // non-numeric Dien_Tich therefore adds 0 to the total instead of throwing,
                        // and the row is still listed and counted. The text is read with the
                        // current culture's number format. With '.' as the decimal separator,
                        // areas "120.5" and "80" give num = 200.5.
                        double.TryParse(dataRow["Dien_Tich"].ToString(), out num2);
                        // The running total is a double, so decimal areas can carry small binary
                        // rounding errors into the printed sum. With areas "100" and "abc", num
                        // ends at 100 while num3 is 2, because the unparsable row adds 0 but is
                        // still counted.
                        num += num2;
                        streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                        // This empty cell in A carries a right border (s41), which draws the left
                        // edge of the grid for this row.
                        streamWriter.WriteLine("<Cell ss:StyleID='s41'/> ");
                        // A ss:Type='Number' cell must contain plain numeric text with '.' as the
                        // decimal point. SH_BD, Ma_Thua and Dien_Tich are written as the database
                        // text, so those columns have to hold numbers. A value such as "12a" in a
                        // Number cell makes Excel report a load problem.
                        streamWriter.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + num4 + "</Data></Cell> ");
                        // SH_BD and Ma_Thua go into Number cells, which Excel stores as numeric
                        // values. A leading zero in either code is therefore not shown. For
                        // example, "05" displays as 5.
                        streamWriter.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + dataRow["SH_BD"].ToString() + "</Data></Cell> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + dataRow["Ma_Thua"].ToString() + "</Data></Cell> ");
                        // The location is escaped like the names in the owner block, because
                        // Dia_Danh is free text taken from the database.
                        streamWriter.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dataRow["Dia_Danh"].ToString()) + "</Data></Cell> ");
                        // Area is right-aligned and written as the raw database text, not as the
                        // parsed num2 used for the total.
                        streamWriter.WriteLine("<Cell ss:StyleID='s58'><Data ss:Type='Number'>" + System.Convert.ToString(dataRow["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                        // The land-use code is reshaped for display. Each '*' becomes a space, the
                        // ends are trimmed, and every remaining space becomes '+'. Examples: "A*B"
                        // gives "A+B", "*A" gives "A", and "A* B" gives "A++B" because the space
                        // that already followed the star is kept.
                        streamWriter.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='String'>" + dataRow["Ma_MDSD"].ToString().Replace('*', ' ').Trim().Replace(' ', '+') + "</Data></Cell> ");
                        // The note column H is left empty in each parcel row. It carries the same
                        // right and bottom borders as the data cells, so the grid stays closed on
                        // its right side.
                        streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s24'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                        streamWriter.WriteLine("</Row>");
                    }
                }
                // Two empty rows with the same border styles follow the last parcel, so the grid
                // runs two lines further before the total. With no parcels, they sit directly
                // under the header.
                streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                // This filler row repeats the parcel row's border pattern without data: s41 in A,
                // and s42 on B to H. It adds one empty bordered line to the grid.
                streamWriter.WriteLine("<Cell ss:StyleID='s41'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s24'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("</Row>");
                // The second filler row is identical to the first.
                streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                streamWriter.WriteLine("<Cell ss:StyleID='s41'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s42'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s24'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("</Row>");
                // Total row. "Tổng" spans B and C, the parcel count lands in D under the
                // parcel-number heading, and the summed area lands in F under the area heading.
                // These cells have borders on all four sides, which closes the grid at the bottom.
                streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                // The s41 cell in A carries the grid's left edge down into the total row.
                streamWriter.WriteLine("<Cell ss:StyleID='s41'/> ");
                // Because the merge covers C, the next cell written lands in D, under the
                // parcel-number heading.
                streamWriter.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s55'><Data ss:Type='String'>Tổng</Data></Cell> ");
                // num3 is the number of rows the query returned, not a count of distinct parcel
                // numbers. It includes parcels whose area could not be parsed.
                streamWriter.WriteLine("<Cell ss:StyleID='s59'><Data ss:Type='Number'>" + num3 + "</Data></Cell> ");
                // E gets an empty bordered cell, so the bottom line of the grid runs unbroken
                // between the count in D and the area in F.
                streamWriter.WriteLine("<Cell ss:StyleID='s55'/> ");
                // num is the sum built at 921. Example: three parcels of 100, 50.25 and 20 give
                // 170.25 here.
                streamWriter.WriteLine("<Cell ss:StyleID='s56'><Data ss:Type='Number'>" + num.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                // G and H close the total row with empty cells that have borders on all four
                // sides. With the left edge in A, the row has 22 cells in total.
                streamWriter.WriteLine("<Cell ss:StyleID='s55'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s55'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s24'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("</Row>");
                // This blank row has no borders, so the grid ends at the total row, and the
                // signature block starts one line lower.
                streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s24'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("</Row>");
                // Signature date row. The day is left as dots for hand entry, while month and year
                // come from the clock at export time, so a sheet made in the third month reads
                // "tháng 3". The left block (B to D merged) belongs to the surveyor and H to the
                // land user. E and the F-to-G merge are spacers.
                streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21' ss:StyleID='s138'> ");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                // The month is printed without a leading zero, as Int32.ToString gives it.
                streamWriter.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s50'><Data ss:Type='String'>Ngày . . . tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data></Cell> ");
                // E stays as an empty spacer between the two date blocks.
                streamWriter.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'></Data></Cell> ");
                // The F-to-G merge is empty and keeps H free for the land user's date.
                streamWriter.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s50'><Data ss:Type='String'></Data></Cell> ");
                // The land user's date repeats the wording of the surveyor's date, and it reads
                // the month and year from the clock again.
                streamWriter.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'>Ngày . . . tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data></Cell> ");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                // Thirteen s137 cells pad J to V. Together with A, the three-column merge, E, the
                // two-column merge, H and I, the row covers 1 + 3 + 1 + 2 + 1 + 1 + 13 = 22
                // columns.
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" </Row> ");
                // The captions line up with the date cells above: surveyor under B to D, land user
                // under H.
                streamWriter.WriteLine(" <Row ss:AutoFitHeight='0'  ss:StyleID='s138'> ");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                // The surveyor caption spans B to D, matching the date merge above it.
                streamWriter.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s60'><Data ss:Type='String'>Cán bộ đo đạc</Data></Cell> ");
                streamWriter.WriteLine(" <Cell ss:StyleID='s60'><Data ss:Type='String'></Data></Cell> ");
                streamWriter.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s60'><Data ss:Type='String'></Data></Cell> ");
                // The land-user caption sits in H, under the second date.
                streamWriter.WriteLine(" <Cell ss:StyleID='s60'><Data ss:Type='String'>Chủ sử dụng</Data></Cell> ");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" </Row> ");
                // This row has a fixed height of 17, against 21 for the date row.
                // AutoFitHeight='0' keeps both heights as written.
                streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17' ss:StyleID='s138'> ");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                // The signing instruction repeats under both captions, in the same columns as the
                // dates and captions above.
                streamWriter.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s50'><Data ss:Type='String'>(Ký tên, ghi rõ họ tên)</Data></Cell> ");
                streamWriter.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'></Data></Cell> ");
                streamWriter.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s50'><Data ss:Type='String'></Data></Cell> ");
                streamWriter.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'>(Ký tên, ghi rõ họ tên)</Data></Cell> ");
                streamWriter.WriteLine(" <Cell ss:StyleID='s35'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" <Cell ss:StyleID='s137'/>");
                streamWriter.WriteLine(" </Row> ");
                // Four blank rows leave space between the captions and the printed owner name.
                streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s24'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("</Row>");
                // This row and the two after it are identical: s52 on B to H with no borders. All
                // three print as empty lines between the captions and the name.
                streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s24'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("</Row>");
                streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s24'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("</Row>");
                streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s52'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s24'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("</Row>");
                // The owner's display name (text, as shown at the top of the sheet) is printed
                // under the land-user caption. It must be the eighth cell, column H. The seven
                // cells before it only hold that position, so adding or removing one moves the
                // name out from under the signature block.
                streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s35'/> ");
                // D and E get s49 with empty text, so nothing prints under the surveyor block in
                // this row.
                streamWriter.WriteLine("<Cell ss:StyleID='s49'><Data ss:Type='String'></Data></Cell> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s49'><Data ss:Type='String'></Data></Cell> ");
                // F and G hold plain padding styles in this row, s24 and s26, instead of the
                // border or caption styles.
                streamWriter.WriteLine("<Cell ss:StyleID='s24'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s49'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(text) + "</Data></Cell> ");
                // Eleven padding cells follow the name, so this row ends at column S. Columns a
                // row does not write are simply empty.
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("</Row>");
                streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                streamWriter.WriteLine("<Cell ss:Index='9' ss:StyleID='s24'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("<Cell ss:StyleID='s26'/> ");
                streamWriter.WriteLine("</Row>");
                // The table ends here. Every row written above counts toward the bound at 374.
                streamWriter.WriteLine("</Table>");
                // Print settings: the page is centred horizontally with narrow margins.
                streamWriter.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                // Page setup affects only printing and print preview, not how the sheet looks on
                // screen.
                streamWriter.WriteLine("   <PageSetup>");
                // CenterHorizontal centres the used columns between the left and right margins on
                // the printed page.
                streamWriter.WriteLine("   <Layout x:CenterHorizontal='1'/>");
                // The margins are given in inches: 0.25 on the left and right, 0.5 at the top and
                // 0.15 at the bottom.
                streamWriter.WriteLine("    <PageMargins x:Bottom='0.15' x:Left='0.25' x:Right='0.25' x:Top='0.5'/>");
                streamWriter.WriteLine("   </PageSetup>");
                streamWriter.WriteLine("   <Unsynced/>");
                streamWriter.WriteLine("   <Print>");
                streamWriter.WriteLine("   <ValidPrinterInfo/>");
                streamWriter.WriteLine("    <PaperSizeIndex>9</PaperSizeIndex>");
                streamWriter.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
                streamWriter.WriteLine("    <VerticalResolution>600</VerticalResolution>");
                streamWriter.WriteLine("   </Print>");
                // Selected marks Sheet1 as the sheet shown when the workbook opens.
                streamWriter.WriteLine("   <Selected/>");
                streamWriter.WriteLine("   <Panes>");
                streamWriter.WriteLine("    <Pane>");
                streamWriter.WriteLine("     <Number>3</Number>");
                streamWriter.WriteLine("    <ActiveRow>2</ActiveRow>");
                streamWriter.WriteLine("    <ActiveCol>8</ActiveCol>");
                streamWriter.WriteLine("    </Pane>");
                streamWriter.WriteLine("   </Panes>");
                // Object and scenario protection are both off for this sheet.
                streamWriter.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                streamWriter.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                streamWriter.WriteLine("  </WorksheetOptions>");
                streamWriter.WriteLine(" </Worksheet>");
                // Two empty sheets. Their Expanded counts of 1 are satisfied by tables with no
                // rows.
                streamWriter.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                // An empty Table element is enough for Excel to create the sheet and show its tab.
                streamWriter.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                streamWriter.WriteLine("   x:FullRows='1'>");
                streamWriter.WriteLine("  </Table>");
                streamWriter.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                streamWriter.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                streamWriter.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                streamWriter.WriteLine("  </WorksheetOptions>");
                streamWriter.WriteLine(" </Worksheet>");
                // Sheet3 repeats Sheet2 with only the name changed.
                streamWriter.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                streamWriter.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                streamWriter.WriteLine("   x:FullRows='1'>");
                streamWriter.WriteLine("  </Table>");
                streamWriter.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                streamWriter.WriteLine("  <ProtectObjects>False</ProtectObjects>");
                streamWriter.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                streamWriter.WriteLine("  </WorksheetOptions>");
                streamWriter.WriteLine(" </Worksheet>");
                // The closing Workbook tag ends the document. Any text written after it would make
                // the XML malformed, so it has to be the last write before Close.
                streamWriter.WriteLine("</Workbook>");
                // Close flushes the buffered text and releases the file. It has to run before
                // Process.Start. Otherwise the program opening the sheet could see a partly
                // written file, or find it still held by this writer.
                streamWriter.Close();
                // Process.Start with a file path goes through the shell, so the sheet opens in
                // whatever program is registered for .xls.
                if (System.IO.File.Exists(text7))
                {
                    // Process.Start returns once the program has been launched. This method does
                    // not wait for the sheet to be closed.
                    System.Diagnostics.Process.Start(text7);
                }
            }
            catch
            {
                // Any exception from 47 onward lands here with the same message. That includes a
                // file name the file system refuses and Process.Start finding no program for the
                // file. The message asks the user to close open Excel files because a sheet still
                // open there keeps the file locked. Re-exporting the same owner then makes the
                // StreamWriter constructor throw.
                System.Windows.Forms.MessageBox.Show("Vui lòng dong het cac file Excel lai!", LIS.Components.GlobalDefining.messCaption);
            }
        }
    }
}
