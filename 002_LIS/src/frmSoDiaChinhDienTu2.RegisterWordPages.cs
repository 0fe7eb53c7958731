/*
 * Builds the electronic cadastral register for a range of parcel numbers on one map sheet. For
 * each parcel it queries the joined owner and parcel tables and derives display texts for the
 * owner, any spouse or co-user, land use, origin and certificate. It then inserts a SoDiaChinh
 * row, fills a Word template and saves it as DOC and PDF, and appends a block of rows to a
 * SpreadsheetML workbook. The workbook header is written before the loop and the closing tags
 * after it, so one StreamWriter stays open for the whole run. Inputs come from the form's
 * controls, and the query, connection and Word objects are form fields rather than locals.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LIS.Components;
using MSWord = Microsoft.Office.Interop.Word;
using Gob = LIS.Components.GlobalDefining;

namespace LIS
{
    public partial class frmSoDiaChinhDienTu2 : Form
    {
        /// <summary>
        /// Execute takes no arguments and returns nothing. The map sheet, the parcel range, the
        /// survey text and every option come from the form's controls. Results go to the SoDiaChinh
        /// table, to one DOC and one PDF per owner row, and to one workbook per commune.
        /// Gob.strMaXa must be set before the call, because the output folder, the workbook name,
        /// the queries and every file name are built from it. Gob.strMaTinh picks many of the text
        /// variants along the way.
        /// </summary>
        private void Execute()
        {
            // The locals below hold one owner row's texts as they pass from the query to the
            // register insert, the Word merge and the workbook block. They are declared once for
            // the whole run, outside both loops, so a value that a given row does not reassign
            // keeps whatever the previous row left. The reset block inside the row loop covers
            // only some of them. Areas, dates and the certificate fields are instead reassigned
            // from every row.
            string hoVaTen = "";
            // The roles of these variables follow from the code below. oongBa and vOngBa hold the
            // first owner's honorific in capitalised and lower-case form, and vOngBa2 holds the
            // second person's honorific. hOVaTen is the second person's plain name, and hOVaTen2
            // is that person's escaped workbook text. n is the first owner's escaped workbook
            // text, and diaChi and dChi2 are the two addresses.
            string oongBa = "";
            string namSinh = "  ";
            string hOVaTen = "";
            string vOngBa2 = "";
            string vOngBa = "";
            string namSinh2 = "  ";
            string namMat = " ";
            string n = "";
            string hOVaTen2 = "";
            string cHuHo = "  ";
            string diaChi = "";
            string dChi2 = "";
            string tieuDeVoChong = "";
            string nguoiTiepTheo = "  ";
            // Each of these flags is assigned from the current row before it is read.
            // laNguoiSuDung is the exception: it is assigned from hinhThuc. Either way, the
            // starting values here are never used. Changing them alters nothing unless one of
            // those per-row assignments is removed.
            bool gioiTinh = true;
            bool chuHo = true;
            bool dongCSD = false;
            bool GitinhDongCSD = true;
            bool chuSDNhanThan = true;
            bool daCapGCN = true;
            bool laNguoiSuDung = true;
            bool duDieuKien = true;
            // The six areas are reassigned for every row. double.TryParse writes 0 to its out
            // argument when parsing fails, so a blank Dien_Tich on one parcel cannot inherit the
            // previous parcel's area. dTich1 and dTich2 are taken straight from
            // takeDoubleFromString. dTichPhapLy is the only one of these values that can replace
            // another area.
            double dTich = 0;
            double dTichTho = 0;
            double dTichTho2 = 0;
            double dTich1 = 0;
            double dTich2 = 0;
            double dTichPhapLy = 0;
            // These variables carry section III and the certificate data. hinhThucSuDung, THOI_HAN
            // and loaiDat hold use, term and land type. NGUONGOCDat and NGUONgoc hold two forms of
            // the origin: the first goes to Word and the insert, the second to the workbook.
            // soPhatHanh and soChuSuDung hold the serial and entry number, and both change form
            // after the insert.
            string hinhThucSuDung = "";
            string THOI_HAN = "";
            string loaiDat = "";
            string soPhatHanh = "";
            string soChuSuDung = "";
            string NGUONGOCDat = "";
            string tenFile = "";
            string ID = "";
            string gtNhanThan2 = "";
            string diaChiThuaDat = "";
            string hanCheQSDD = "";
            string quaTrinhBD = "";
            string ngayBD = "";
            // hinhThuc starts as "1", but it is read from Ma_DTSD for every row before any test,
            // so this starting value never reaches a comparison.
            string hinhThuc = "1";
            string soHoSoGoc = "";
            string taiLieuDoDac = "";
            string ngayCapCu = "";
            string canCuCapGiay = "";
            string chuyenMuc = "";
            string NGUONgoc = "";
            // These defaults are overwritten for every row by the use-code test further down, so
            // they never reach the output as they stand here.
            string nguoiSuDungQuanLy = "Người sử dụng đất";
            string quanLyVaSuDungDat = "Quyền sử dụng đất";
            // loaiDon is the trimmed LoaiDon text and is compared with "0" in the certificate
            // rule. loaiDonSo is the same column parsed to int and drives the honorific and
            // template choice for one province. A stored value such as "00" is therefore 0 for
            // loaiDonSo but does not equal "0" for loaiDon.
            string loaiDon = "1";
            string nghiaVuTaiChinh = "";
            string hanChe = "";
            // vC1 starts as "2.2" and is changed only for co-user rows, from index 1 of
            // laytiepTheoOquyenSD. It is not in the per-row reset. A row without co-users
            // therefore reuses the last value set during the run, or "2.2" if no co-user row has
            // come yet. Its value fills the tt field in the Word document.
            string vC1 = "2.2";
            // batDau starts at 0 and counts the parcels placed on the current worksheet; the first
            // parcel that returns rows makes it 1. ketThuc numbers the worksheet. loaiDonSo is
            // overwritten by int.TryParse for every row, which writes 0 when LoaiDon is blank or
            // not a number.
            int batDau = 0, ketThuc = 1, loaiDonSo = 0;
            // ngayCapCuFormat ends up holding only the year part of NgayCapCu for the current row.
            // viTriNgay is the position of the last '/' found in that text, or -1 when there is
            // none.
            string ngayCapCuFormat = "";
            int viTriNgay = 0;
            // These are declared without values. Each is assigned inside the row loop before any
            // read on the same path: capTai only inside the branches that use it, vC just before
            // its test, and status right before the parse. The compiler's definite-assignment
            // check would reject a read moved ahead of those assignments.
            string diaDanhO, duongDanThuMuc, tenFilePdf, duongDanTuongDoi, capTai, vC;
            int status;

            // The survey-document text is read once, before the loop. Every parcel in the run
            // therefore gets the same value in the TaiLieuDoDac field and in item 1.5 of the
            // workbook. The insert reads textBox13 again instead of using this variable, with the
            // same Trim.
            taiLieuDoDac = textBox13.Text.Trim();
            // soTo fixes one map sheet for the whole run, and only parcel numbers vary. All three
            // values start at 0, which is also what TryParse leaves for a blank box.
            int soTo = 0, tuThua = 0, denThua = 0;
            // TryParse leaves 0 on empty or non-numeric input, so a blank sheet box queries SH_BD
            // = 0.
            Int32.TryParse(textBox8.Text, out soTo);
            // A blank or non-numeric from box gives tuThua 0. If the to box is also blank, this is
            // the case where the range is taken from laySoThuaLonNhat and starts at parcel 0.
            Int32.TryParse(textBox28.Text, out tuThua);
            // A to box holding text that does not parse still counts as filled, because the blank
            // test below looks at the raw text. denThua then stays 0. With tuThua 5, for example,
            // the loop condition 5 <= 0 fails at once and only the empty workbook is written.
            Int32.TryParse(textBox5.Text, out denThua);
            // An empty "to" box means a single parcel when a "from" number was given. With no
            // "from" number either, the range runs from 0 up to the largest parcel number that
            // laySoThuaLonNhat returns for the sheet. If that value does not parse, denThua is 0
            // and only parcel 0 is tried.
            if (textBox5.Text.Trim() == "")
            {
                if (tuThua != 0)
                {
                    denThua = tuThua;
                }
                else
                {
                    int tryInt = 0;
                    // laySoThuaLonNhat gets the sheet number and returns a string, which is parsed
                    // here. Example: a result of "145" with a blank from box gives 146 queries,
                    // one for each number from 0 through 145. Every number is queried, whether or
                    // not it exists on the sheet.
                    Int32.TryParse(laySoThuaLonNhat(soTo), out tryInt);
                    denThua = tryInt;
                }
            }
            // All output lives under the application's startup folder. The workbook goes into the
            // commune folder's SDC subfolder. The per-sheet folders created later for the DOC and
            // PDF files sit inside that same folder, so both path builders must keep the same
            // prefix.
            string fileName = System.Windows.Forms.Application.StartupPath;
            fileName = fileName + "\\" + Gob.strMaXa + "\\" + Gob.strMaXa + "SDC";
            // Directory.CreateDirectory also creates any missing parent folder, so the commune
            // folder above the SDC folder need not exist beforehand. CreateDirectory does nothing
            // when the folder already exists, so the Exists test only avoids an unneeded call.
            if (!System.IO.Directory.Exists(fileName))
            {
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(fileName);
            }

            // The workbook has a fixed name per commune, so each run overwrites the previous
            // summary. The StreamWriter below opens it in create mode.
            fileName = fileName + "\\" + Gob.strMaXa + "-SoDCDienTu-ChonLoc.xls";

            // The writer stays open from here until Close at the very end of Execute. Everything
            // in between, including the blocks written inside the loop, is appended through it in
            // order. The file is a single XML document built from top to bottom.
            System.IO.StreamWriter wTextFileInfo;
            // StreamWriter writes UTF-8 by default, which carries the Vietnamese text in the
            // cells. The XML declaration does not name an encoding, and UTF-8 is the XML default.
            wTextFileInfo = new System.IO.StreamWriter(fileName);
            // This is SpreadsheetML 2003 XML saved with an .xls extension. The processing
            // instruction makes Excel open it as a workbook rather than as plain text.
            wTextFileInfo.WriteLine("<?xml version='1.0'?>");
            wTextFileInfo.WriteLine(" <?mso-application progid='Excel.Sheet'?>");
            // The default namespace and the ss prefix both name the spreadsheet namespace, so
            // unprefixed Row, Cell and Data elements and the ss: attributes belong to the same
            // vocabulary. The html prefix is used by html:Size inside the rich-text cells. The x:
            // prefix carries Excel-specific attributes such as x:FullRows and x:Family.
            wTextFileInfo.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            wTextFileInfo.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            wTextFileInfo.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel'");
            wTextFileInfo.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            wTextFileInfo.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // This properties block is constant text written on every run and does not describe
            // the current export. Nothing in the parcel blocks below refers to it.
            wTextFileInfo.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            wTextFileInfo.WriteLine("  <Author>Pham Quoc Huy</Author>");
            wTextFileInfo.WriteLine("  <LastAuthor>Tran Thi Lan</LastAuthor>");
            wTextFileInfo.WriteLine("  <LastPrinted>2015-09-30T07:51:22Z</LastPrinted>");
            wTextFileInfo.WriteLine("  <Created>2015-03-29T02:50:02Z</Created>");
            wTextFileInfo.WriteLine("  <LastSaved>2015-09-30T07:51:24Z</LastSaved>");
            wTextFileInfo.WriteLine("  <Company>Example Survey Bureau</Company>");
            wTextFileInfo.WriteLine("  <Version>15.00</Version>");
            wTextFileInfo.WriteLine(" </DocumentProperties>");
            wTextFileInfo.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            wTextFileInfo.WriteLine("  <AllowPNG/>");
            wTextFileInfo.WriteLine(" </OfficeDocumentSettings>");
            // The window size and position only set how Excel first displays the workbook.
            // ProtectStructure and ProtectWindows set to False leave the user free to add, rename
            // or move sheets.
            wTextFileInfo.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            wTextFileInfo.WriteLine("  <WindowHeight>8850</WindowHeight>");
            wTextFileInfo.WriteLine(" <WindowWidth>11355</WindowWidth>");
            wTextFileInfo.WriteLine("  <WindowTopX>480</WindowTopX>");
            wTextFileInfo.WriteLine(" <WindowTopY>90</WindowTopY>");
            wTextFileInfo.WriteLine("    <ProtectStructure>False</ProtectStructure>");
            wTextFileInfo.WriteLine("    <ProtectWindows>False</ProtectWindows>");
            wTextFileInfo.WriteLine("   </ExcelWorkbook>");
            // Cell styles are referenced by ss:ID from the rows written per parcel. Renaming or
            // removing an ID here leaves the cells that use it without that style.
            wTextFileInfo.WriteLine(" <Styles> ");
            // Default is the base style for any cell that names no style. The register body does
            // not use it directly, because the table and its columns name s64 and s65 below.
            wTextFileInfo.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
            wTextFileInfo.WriteLine(" <Borders/> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Arial'/> ");
            wTextFileInfo.WriteLine(" <Interior/> ");
            wTextFileInfo.WriteLine(" <NumberFormat/> ");
            wTextFileInfo.WriteLine(" <Protection/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            // Most m-prefixed styles pair double left and right borders with thin top or bottom
            // rules. Stacked one under another, the merged cells of a parcel block therefore form
            // one framed page with thin lines between sections. Cells refer to each style by its
            // exact ss:ID string in the markup written inside the loop.
            wTextFileInfo.WriteLine(" <Style ss:ID='m308660368'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m308660388'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m308660408'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m308660428'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m308660448'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m308660468'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m308659744'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m308659764'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m308659784'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m308659804'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m308659824'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m308659844'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m239579656'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m239579676'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m239579696'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m239579716'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m239579736'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m239576804'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m239576824'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m239576844'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m239576864'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m239576884'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m239576904'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='m239576924'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            // s64 is the table's default style and s65 the style of columns 1 to 11. Both set
            // Times New Roman and centred alignment, which is what an unstyled cell in the
            // register body shows.
            wTextFileInfo.WriteLine(" <Style ss:ID='s64'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='s65'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            // s66 to s74 style the ruled grid of section VI. s66, s69 and s71 carry the double
            // left edge of the frame, and s70 and s74 the double right edge. s71 to s74 share a
            // double bottom border that closes each parcel's page.
            wTextFileInfo.WriteLine(" <Style ss:ID='s66'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='s67'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='s68'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='s69'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='s70'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='s71'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='s72'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='s73'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" <Style ss:ID='s74'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            wTextFileInfo.WriteLine(" <Borders> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            wTextFileInfo.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            wTextFileInfo.WriteLine(" </Borders> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            // s103 is the 18-point, bold, centred, wrapped style of each block's title cell. The
            // smaller subtitle inside that cell is set by the html Font markup in the data, not by
            // this style.
            wTextFileInfo.WriteLine(" <Style ss:ID='s103'> ");
            wTextFileInfo.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top' ss:WrapText='1'/> ");
            wTextFileInfo.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='18' ss:Bold='1'/> ");
            wTextFileInfo.WriteLine(" </Style> ");
            wTextFileInfo.WriteLine(" </Styles> ");
            // Later sheets follow the same name pattern: Q plus a number that only grows during
            // the run. Every worksheet name in the file is therefore unique, as Excel requires.
            wTextFileInfo.WriteLine("    <Worksheet ss:Name='Q1'> ");
            // ExpandedRowCount is set to 9999 rather than to the real count, because rows are
            // streamed before the total is known. Each parcel block is about 33 rows. At 200
            // parcels per sheet that is about 6600 rows, which stays under the declared bound.
            wTextFileInfo.WriteLine("  <Table ss:ExpandedColumnCount='12' ss:ExpandedRowCount='9999' x:FullColumns='1' ");
            // Row and cell elements without a StyleID fall back to s64. The 40.5-point default
            // width applies to columns 1 to 11, because only column 12 is given its own width.
            wTextFileInfo.WriteLine("   x:FullRows='1' ss:StyleID='s64' ss:DefaultColumnWidth='40.5' ");
            wTextFileInfo.WriteLine("   ss:DefaultRowHeight='20.0625'> ");
            // Columns 1 to 11 form the register body, and every merged cell below spans
            // MergeAcross='10', meaning 11 columns. Column 12 is a narrow margin.
            wTextFileInfo.WriteLine("   <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Span='10'/> ");
            // ss:Span='10' on the element before means it covers column 1 plus ten repeats, that
            // is, columns 1 through 11. That is why this element states Index='12'. Changing the
            // span without changing this index would make the two column definitions overlap or
            // leave a gap.
            wTextFileInfo.WriteLine("   <Column ss:Index='12' ss:StyleID='s64' ss:AutoFitWidth='0' ss:Width='5.25'/> ");

            // Parcels are walked by number from tuThua to denThua inclusive on the one map sheet
            // soTo. Numbers with no matching row are skipped without output. If tuThua is greater
            // than denThua, nothing is generated, but the workbook header and footer are still
            // written.
            for (int nthua = tuThua; nthua <= denThua; nthua++)
            {
                // The owner table (a) and the parcel table (b) are joined on commune and owner
                // code. A parcel held by several owner rows therefore yields one row, one document
                // and one register insert per owner. The same file name is reused, so the later
                // owner's document overwrites the earlier one.
                strSQL = "SELECT Ho_CSD, Ten_CSD,Nam_Sinh, NamMat, Ma_DTSD, So_CMND, NGAY_CAP, CAP_TAI, NgayCapVC, CapTaiVC, Gioi_Tinh, Dia_DanhO, Dia_Chi, [HO_TEN(V/C)], NamSinhVC, NamMatVC, CMNDVC, DiaChiVC, ";
                // b.* brings in every parcel column, and later code reads many columns by name,
                // for example Dien_Tich, NgayCapCu, LoaiDon, SoGCN and dudieukiencapgiay.
                // DataRow's string indexer throws when a name is not in the result set. A column
                // missing from either table therefore stops the run at the first row that reads
                // it.
                strSQL += " ChuHo, DongChuSuDung,GioiTinhDongSuDung,VoChong, SoNha,GiayPhepDKKD, So_QDTL,  CoQuanQDTL , DN, NGAY_QD, NgayCapDKKD, b.*  from ChuSD a, ThuaDat b Where a.Ma_Xa = b.Ma_Xa and a.Ma_CSD = b.Ma_CSD ";
                strSQL += " and b.Ma_Xa = '" + Gob.strMaXa + "'";
                // When the check box is ticked, only parcels flagged as qualifying are included.
                // The flag column depends on the province code.
                if (checkBox9.Checked)
                {
                    if (Gob.strMaTinh != "56")
                    {
                        // abs() lets a true flag match whether it is stored as 1 or as -1. A false
                        // or null flag fails the test, so that parcel returns no rows and is
                        // skipped like a missing number.
                        strSQL += " and abs(DN) = 1 ";
                    }
                    else
                    {
                        strSQL += " and abs(DaDangKy) = 1 ";
                    }
                }
                strSQL += " and b.Ma_Xa = '" + Gob.strMaXa + "'";
                // soTo and nthua are integers, so they are concatenated without quotes.
                strSQL = strSQL + " and SH_BD = " + soTo + " and Ma_Thua = " + nthua + "";
                // Both sort keys are fixed by the filter. When several owners share a parcel, the
                // query leaves their order open, and that order decides which owner's document
                // ends up under the shared file name.
                strSQL += " order by SH_BD, Ma_Thua ";
                // ConnectDB is handed the whole SQL text, and the result is read back from
                // ocon.oDataSet. dtThuaDat is a form field, so after the run it still holds the
                // table of the last parcel number queried.
                ocon.ConnectDB(strSQL);
                // A parcel number with no rows leaves batDau unchanged, so gaps in the numbering
                // do not count toward the sheet limit.
                if (ocon.oDataSet.Tables.Count > 0)
                {
                    dtThuaDat = ocon.oDataSet.Tables[0];
                    // batDau is raised once per parcel number, not once per owner row, so a parcel
                    // joined to several owners counts as one toward the 200-per-sheet limit.
                    if (dtThuaDat.Rows.Count > 0) batDau++;
                    // Each row is one owner of the parcel. Every row gets its own insert, Word
                    // document, workbook block and progress step, even though only the parcel as a
                    // whole raised batDau.
                    foreach (System.Data.DataRow dr1 in dtThuaDat.Rows)
                    {
                        // hoVaTen joins surname and given name with one space and is not trimmed.
                        // With an empty given name it ends in a space, and that space reaches the
                        // HoTen column, the HoVaTen field and the upper-cased workbook line.
                        hoVaTen = dr1["Ho_CSD"].ToString() + " " + dr1["Ten_CSD"].ToString();
                        // hinhThuc decides the owner layout below. "1" takes the personal path
                        // with honorific, years and identity card. "10", "11" and "12" change the
                        // headings, and any other code takes the organisation path. The comparison
                        // is on the trimmed text, so "01" does not match "1".
                        hinhThuc = dr1["Ma_DTSD"].ToString().Trim();
                        // These flags are parsed with Convert.ToBoolean on the text form of the
                        // column. It accepts only "True" or "False", ignoring case, so an empty or
                        // null column throws and stops the whole run.
                        gioiTinh = System.Convert.ToBoolean(dr1["Gioi_Tinh"].ToString());
                        chuHo = System.Convert.ToBoolean(dr1["ChuHo"].ToString());
                        dongCSD = System.Convert.ToBoolean(dr1["DongChuSuDung"].ToString());
                        GitinhDongCSD = System.Convert.ToBoolean(dr1["GioiTinhDongSuDung"].ToString());
                        chuSDNhanThan = System.Convert.ToBoolean(dr1["VoChong"].ToString());
                        daCapGCN = System.Convert.ToBoolean(dr1["dudieukiencapgiay"].ToString());
                        duDieuKien = System.Convert.ToBoolean(dr1["DN"].ToString());
                        // An empty or non-numeric LoaiDon reads as 0.
                        int.TryParse(dr1["LoaiDon"].ToString().Trim(), out loaiDonSo);
                        // A blank NgayCapCu sets ngayCapCuFormat to empty for this row, so a year
                        // left by the previous row is never reused in the template choice.
                        if (dr1["NgayCapCu"].ToString().Trim() == "")
                        {
                            ngayCapCuFormat = "";
                        }
                        else
                        {
                            ngayCapCuFormat = dr1["NgayCapCu"].ToString().Trim();
                            // Only the part after the last '/' is kept, so "12/05/2009" becomes
                            // "2009". That year chooses the template further down. A value without
                            // '/', or one starting with '/', is kept whole.
                            viTriNgay = ngayCapCuFormat.LastIndexOf("/");
                            if (viTriNgay > 0)
                            {
                                ngayCapCuFormat = ngayCapCuFormat.Substring(viTriNgay + 1);
                            }
                        }
                        // These fields are reset for every owner row so that values from the
                        // previous parcel do not carry over. Single spaces are used instead of
                        // empty strings, so the later `!= ""` checks send a space rather than null
                        // to the database and Word receives visible blank text.
                        vOngBa2 = " ";
                        vOngBa = " ";
                        oongBa = " ";
                        hOVaTen = " ";
                        dChi2 = " ";
                        ID = " ";
                        gtNhanThan2 = " ";
                        namSinh = " ";
                        namSinh2 = " ";
                        namMat = "  ";
                        tieuDeVoChong = " ";
                        // n is rebuilt in full at the owner-name step below, so its reset matters
                        // only between here and there. hOVaTen2 and cHuHo stay empty unless a
                        // second person or a co-user lookup fills them, and the workbook branches
                        // test exactly that emptiness.
                        n = "";
                        hOVaTen2 = "";
                        nguoiTiepTheo = "  ";
                        cHuHo = "";
                        // Use codes 10, 11 and 12 mark a State-assigned manager rather than a land
                        // user. This changes the section headings and, further down, whether a
                        // missing certificate blanks the term and entry number.
                        if (hinhThuc == "10" || hinhThuc == "11" || hinhThuc == "12")
                        {
                            laNguoiSuDung = false;
                        }
                        else laNguoiSuDung = true;
                        // The same three codes are tested again here to pick the headings. The two
                        // tests must stay in step. A code added to one and not the other would
                        // change the certificate rule without changing the headings, or the
                        // reverse.
                        if (hinhThuc == "10" || hinhThuc == "11" || hinhThuc == "12")
                        {
                            // These two texts fill the NguoiSuDungQuanLy and QuyenSuDungQuanLy
                            // fields in Word. Trimmed, they also form the section II and section
                            // III headings in the workbook.
                            nguoiSuDungQuanLy = "Người được Nhà nước giao quản lý đất";
                            quanLyVaSuDungDat = "Quyền quản lý đất";
                        }
                        else
                        {
                            nguoiSuDungQuanLy = "Người sử dụng đất";
                            quanLyVaSuDungDat = "Quyền sử dụng đất";
                        }
                        // For this province the combined heading is always used, overriding the
                        // choice just made.
                        if (Gob.strMaTinh == "91")
                        {
                            nguoiSuDungQuanLy = "Người sử dụng đất/Người được Nhà nước giao quản lý đất";
                            quanLyVaSuDungDat = "Quyền sử dụng đất/Quyền quản lý đất";
                        }
                        // The honorific depends on whether the owner is a household head, on
                        // gender, and, for one province, on the application type. Some branches
                        // leave a trailing space and others do not. The text is written as it
                        // stands into the document and into the database.
                        if (chuHo)
                        {
                            // For this province, application type 0 gives the personal form "Ông "
                            // or "Bà ". Any other parsed value, including a negative one, gives
                            // the household form. A blank LoaiDon parses to 0 and so also gets the
                            // personal form.
                            if (Gob.strMaTinh == "68")
                            {
                                if (loaiDonSo == 0)
                                {
                                    if (gioiTinh)
                                    {
                                        oongBa = "Ông ";
                                        vOngBa = "ông ";
                                    }
                                    else
                                    {
                                        oongBa = "Bà ";
                                        vOngBa = "bà ";
                                    }
                                }
                                else
                                {
                                    if (gioiTinh)
                                    {
                                        oongBa = "Hộ ông ";
                                        vOngBa = "hộ ông ";
                                    }
                                    else
                                    {
                                        oongBa = "Hộ bà ";
                                        vOngBa = "hộ bà ";
                                    }
                                }

                            }
                            else
                            {
                                if (gioiTinh)
                                {
                                    oongBa = "Hộ ông";
                                    vOngBa = "hộ ông ";
                                }
                                else
                                {
                                    oongBa = "Hộ bà";
                                    vOngBa = "hộ bà";
                                }
                            }

                        }

                        else
                        {
                            // vOngBa, the lower-case form, is read only in the shared-use sentence
                            // further down, after "của". oongBa feeds the OngBa field, the OngBa
                            // column and the start of n.
                            if (gioiTinh)
                            {
                                oongBa = "Ông";
                                vOngBa = "ông";
                            }
                            else
                            {
                                oongBa = "Bà";
                                vOngBa = "bà";
                            }

                        }

                        diaDanhO = dr1["Dia_DanhO"].ToString().Trim();
                        // A row marked "xâm canh" takes its address from Dia_Chi as stored.
                        // Otherwise the address is built as "house number + place name,
                        // administrative unit". Example: SoNha "12", Dia_DanhO "Thôn A" and unit
                        // "Xã B" give "12 Thôn A, Xã B". With both parts empty, only the unit name
                        // is used.
                        if (diaDanhO.ToLower() == "xâm canh")
                        {
                            // Here the address keeps a trailing space. It reaches the DiaChi
                            // column and the DiaChi field unchanged, while the workbook trims it.
                            diaChi = dr1["Dia_Chi"].ToString().Trim() + " ";
                        }
                        else
                        {
                            diaChi = diaDanhO;
                            // From here on diaDanhO holds the house number, not the place name,
                            // which is already in diaChi.
                            diaDanhO = dr1["SoNha"].ToString().Trim();
                            if (diaDanhO != "")
                            {
                                diaChi = diaDanhO + " " + diaChi;
                            }
                            if (diaChi != "")
                            {
                                // Example: an empty place name with SoNha "12" gives diaChi "12 "
                                // after the join. With unit "Xã B" the result is then "12 , Xã B",
                                // with a space before the comma.
                                diaChi = diaChi + ", " + tenDonViHanhChinh.Trim();
                            }
                            else
                            {
                                diaChi = tenDonViHanhChinh.Trim();
                            }
                        }
                        // The second person is described in the HO_TEN(V/C) columns. Their
                        // honorific is the opposite of the first owner's gender when they are a
                        // spouse. When they are a separate co-user, it comes from their own gender
                        // flag.
                        hOVaTen = dr1["HO_TEN(V/C)"].ToString().Trim();
                        if (hOVaTen.Trim() != "")
                        {
                            if (dr1["DiaChiVC"].ToString().Trim() != "")
                            {
                                dChi2 = dr1["DiaChiVC"].ToString().Trim();
                            }
                            if (dongCSD)
                            {
                                // A co-user's honorific comes from GioiTinhDongSuDung, using the
                                // same mapping as the first owner's gender: true gives "Ông " and
                                // false gives "Bà ".
                                if (GitinhDongCSD)
                                {
                                    vOngBa2 = "Ông ";
                                }
                                else
                                {
                                    vOngBa2 = "Bà ";
                                }
                            }
                            else
                            {
                                // A spouse with no address of their own takes the first owner's
                                // address, but only when the VoChong flag is set.
                                if (dChi2 == "" && chuSDNhanThan) dChi2 = diaChi;
                                if (gioiTinh)
                                {
                                    vOngBa2 = "Bà ";
                                }
                                else
                                {
                                    vOngBa2 = "Ông ";
                                }
                                // tieuDeNhanThan receives the first owner's gender. Its result
                                // plus a space fills the TieuDeVoChong field and, in the checkBox1
                                // layout, prefixes the spouse line in the workbook. Co-users skip
                                // this step, so for them it stays the single space from the reset.
                                tieuDeVoChong = tieuDeNhanThan(gioiTinh) + " ";
                            }
                        }
                        // Any second person whose address is still blank falls back to the first
                        // owner's address. With no second person, hOVaTen becomes two spaces.
                        // Later code tests it with Trim, so this still counts as "no second
                        // person".
                        if (hOVaTen.Trim() != "")
                        {
                            if (dChi2.Trim() == "") dChi2 = diaChi;
                        }
                        else
                        {
                            // hOVaTen is whitespace rather than empty here, so the register insert
                            // stores the spaces instead of null.
                            hOVaTen = "  ";
                        }
                        // n is built already XML-escaped because it is written straight into a
                        // workbook cell; the insert and Word use oongBa and hoVaTen unescaped.
                        // Example: oongBa "Ông" and hoVaTen "Lê Văn A" give "Ông LÊ VĂN A". An
                        // honorific that already ends in a space, such as "Ông ", yields two
                        // spaces before the name.
                        n = oongBa + " " + System.Security.SecurityElement.Escape(hoVaTen.ToUpper());
                        // The birth year is preferred. The death year is shown only when no birth
                        // year is stored.
                        if (dr1["NAM_SINH"].ToString().Trim() != "")
                        {
                            // namSinh keeps the whole phrase with its leading ", năm sinh ". That
                            // phrase, not the bare year, is what the insert stores in NamSinh and
                            // what the NamSinh field shows. For an owner with only a death year,
                            // the ", năm chết " phrase takes its place in both.
                            namSinh = ", năm sinh " + dr1["NAM_SINH"].ToString().Trim();
                            n += System.Security.SecurityElement.Escape(namSinh);
                        }
                        else
                        {
                            if (dr1["NamMat"].ToString().Trim() != "")
                            {
                                namSinh = ", năm chết " + dr1["NamMat"].ToString().Trim();
                                n += System.Security.SecurityElement.Escape(namSinh);
                            }
                        }
                        // For co-users, the next holder, the section label and a household-head
                        // text are taken from indexes 0, 1 and 3 of the array returned for the
                        // owner code. That array must have at least four entries.
                        if (dongCSD)
                        {
                            // nguoiTiepTheo fills the NguoiTiepTheo field and vC1 fills the tt
                            // field. cHuHo, when not blank, becomes the second-person name in the
                            // workbook when there is no spouse name. Each of the three lines calls
                            // laytiepTheoOquyenSD again with the same owner code.
                            nguoiTiepTheo = laytiepTheoOquyenSD(dr1["Ma_CSD"].ToString().Trim())[0];
                            vC1 = laytiepTheoOquyenSD(dr1["Ma_CSD"].ToString().Trim())[1];
                            cHuHo = laytiepTheoOquyenSD(dr1["Ma_CSD"].ToString().Trim())[3];
                        }
                        if (hinhThuc == "1")
                        {
                            // With no So_CMND, ID stays the single space from the reset and n gets
                            // no second line. The GiayToNhanThan field then shows that space.
                            if (dr1["So_CMND"].ToString().Trim() != "")
                            {
                                // checkBox10 selects the form whose identity line carries the
                                // label "Giấy tờ pháp nhân hoặc nhân thân:" and only the number.
                                // The other form adds the issue date and place but no label.
                                if (checkBox10.Checked == true)
                                {
                                    ID = " CMND số: " + dr1["So_CMND"].ToString().Trim();
                                    // "&#13;&#10;" is an XML character reference for CR LF. It
                                    // becomes a line break inside the Excel cell, and the same
                                    // text is also written to the database.
                                    n = n + "&#13;&#10;            Giấy tờ pháp nhân hoặc nhân thân:" + System.Security.SecurityElement.Escape(ID);
                                }
                                else
                                {
                                    ID = "CMND số: " + dr1["So_CMND"].ToString().Trim();
                                    if (dr1["Ngay_Cap"].ToString().Trim() != "")
                                    {
                                        ID = ID + ", cấp ngày " + dr1["Ngay_Cap"].ToString().Trim();
                                    }
                                    if (dr1["Cap_Tai"].ToString().Trim() != "")
                                    {
                                        // Example: number "123", no issue date and place "Hà Nội"
                                        // give "CMND số: 123, tại Công an thành phố Hà Nội". Place
                                        // "Nghệ An" instead gives ", tại Công an tỉnh Nghệ An".
                                        // The comparison uses the upper-cased text, so "hà nội"
                                        // also matches.
                                        capTai = dr1["Cap_Tai"].ToString().Trim();
                                        // Upper-casing catches any casing of the five centrally
                                        // run city names. Hồ Chí Minh City, in either spelling,
                                        // gets "Công an" followed by the name. The other four get
                                        // "Công an thành phố". Everything else gets "Công an
                                        // tỉnh".
                                        if (capTai.ToUpper() != "TP.HỒ CHÍ MINH" && capTai.ToUpper() != "TP. HỒ CHÍ MINH" && capTai.ToUpper() != "HÀ NỘI" && capTai.ToUpper() != "HẢI PHÒNG" && capTai.ToUpper() != "ĐÀ NẴNG" && capTai.ToUpper() != "CẦN THƠ")
                                        {
                                            capTai = ", tại Công an tỉnh " + capTai;
                                        }
                                        else
                                        {
                                            if (capTai.ToUpper() != "TP.HỒ CHÍ MINH" && capTai.ToUpper() != "TP. HỒ CHÍ MINH")
                                            {
                                                capTai = ", tại Công an thành phố " + capTai;
                                            }
                                            else
                                            {
                                                capTai = ", tại Công an " + capTai;
                                            }
                                        }
                                        ID += capTai;
                                    }
                                    n = n + "&#13;&#10;" + System.Security.SecurityElement.Escape(ID);
                                }

                            }

                        }
                        else
                        {
                            // Organisations (any code other than "1") lose the honorific and birth
                            // year. Their identity line uses the business licence, then the
                            // founding decision, and becomes three spaces when neither exists.
                            oongBa = " ";
                            if (dr1["GiayPhepDKKD"].ToString().Trim() != "")
                            {
                                ID = " Giấy phép đăng ký kinh doanh số: " + dr1["GiayPhepDKKD"].ToString().Trim();
                                if (dr1["NgayCapDKKD"].ToString().Trim() != "")
                                {
                                    ID = ID + " cấp ngày: " + dr1["NgayCapDKKD"].ToString().Trim();
                                }
                                // For organisations n is replaced outright, which drops the
                                // honorific and year added above. Example: name "abc" with licence
                                // "01" and no date gives "ABC,  Giấy phép đăng ký kinh doanh số:
                                // 01". There are two spaces because ID already starts with one.
                                n = System.Security.SecurityElement.Escape(hoVaTen.ToUpper() + ", " + ID);
                            }
                            else
                            {
                                if (dr1["So_QDTL"].ToString().Trim() != "")
                                {
                                    ID = " Quyết định thành lập số: " + dr1["So_QDTL"].ToString().Trim();
                                    if (dr1["NGAY_QD"].ToString().Trim() != "")
                                    {
                                        ID = ID + " ngày: " + dr1["NGAY_QD"].ToString().Trim();
                                    }
                                    if (dr1["CoQuanQDTL"].ToString().Trim() != "")
                                    {
                                        ID = ID + ", cơ quan quyết định thành lập: " + dr1["CoQuanQDTL"].ToString().Trim();
                                    }
                                    n = System.Security.SecurityElement.Escape(hoVaTen.ToUpper() + ", " + ID);
                                }
                                else
                                {
                                    // With neither paper, n is not rebuilt here, so the workbook
                                    // line keeps the text assembled at the owner-name step.
                                    ID = "   ";
                                }
                            }
                            vOngBa2 = " ";
                            oongBa = " ";
                            namSinh = "  ";
                        }
                        if (hOVaTen.Trim() != "")
                        {
                            if (hinhThuc == "1")
                            {
                                // With checkBox1 ticked, the second person's name is written
                                // without the honorific.
                                hOVaTen2 = System.Security.SecurityElement.Escape(hOVaTen.ToUpper());
                                if (!checkBox1.Checked) hOVaTen2 = vOngBa2 + System.Security.SecurityElement.Escape(hOVaTen.ToUpper());
                                // Unlike the first owner's line, this one appends both a birth
                                // year and a death year when both are stored: ", năm sinh " and
                                // then ", năm chết ", each followed by its year.
                                if (dr1["NamSinhVC"].ToString().Trim() != "")
                                {
                                    namSinh2 = ", năm sinh " + dr1["NamSinhVC"].ToString().Trim();
                                    hOVaTen2 = hOVaTen2 + System.Security.SecurityElement.Escape(namSinh2);
                                }
                                if (dr1["NamMatVC"].ToString().Trim() != "")
                                {
                                    namMat = ", năm chết " + dr1["NamMatVC"].ToString().Trim();
                                    hOVaTen2 = hOVaTen2 + System.Security.SecurityElement.Escape(namMat);
                                }
                            }
                            else
                            {
                                // For organisations the workbook's second name keeps its original
                                // case, while the HoVaTen2 field still upper-cases hOVaTen outside
                                // one province.
                                hOVaTen2 = System.Security.SecurityElement.Escape(hOVaTen);
                            }
                            // gtNhanThan2 fills the GiayToNhanThan2 field and hOVaTen2 carries the
                            // workbook text; both take the number from CMNDVC here. With
                            // checkBox10 ticked, hOVaTen2 always gets the labelled number, even
                            // when gtNhanThan2 was blanked for a second person with a death year.
                            if (dr1["CMNDVC"].ToString().Trim() != "")
                            {
                                if (dongCSD == false)
                                {
                                    if (checkBox1.Checked)
                                    {
                                        // Identity text is omitted for a deceased second person,
                                        // meaning a death year is present, in the spouse layout.
                                        if (dr1["NamMatVC"].ToString().Trim() == "")
                                        {
                                            if (checkBox10.Checked == true)
                                            {
                                                gtNhanThan2 = "Giấy tờ pháp nhân hoặc nhân thân: CMND số: " + dr1["CMNDVC"].ToString().Trim();
                                            }
                                            else
                                            {
                                                gtNhanThan2 = "CMND số: " + dr1["CMNDVC"].ToString().Trim();
                                                if (dr1["NgayCapVC"].ToString().Trim() != "")
                                                {
                                                    gtNhanThan2 = gtNhanThan2 + ", cấp ngày " + dr1["NgayCapVC"].ToString().Trim();
                                                }
                                                if (dr1["CapTaiVC"].ToString().Trim() != "")
                                                {
                                                    capTai = dr1["CapTaiVC"].ToString().Trim();
                                                    if (capTai.ToUpper() != "TP.HỒ CHÍ MINH" && capTai.ToUpper() != "TP. HỒ CHÍ MINH" && capTai.ToUpper() != "HÀ NỘI" && capTai.ToUpper() != "HẢI PHÒNG" && capTai.ToUpper() != "ĐÀ NẴNG" && capTai.ToUpper() != "CẦN THƠ")
                                                    {
                                                        capTai = ", tại Công an tỉnh " + capTai;
                                                    }
                                                    else
                                                    {
                                                        if (capTai.ToUpper() != "TP.HỒ CHÍ MINH" && capTai.ToUpper() != "TP. HỒ CHÍ MINH")
                                                        {
                                                            capTai = ", tại Công an thành phố " + capTai;
                                                        }
                                                        else
                                                        {
                                                            capTai = ", tại Công an " + capTai;
                                                        }
                                                    }
                                                    gtNhanThan2 += capTai;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            gtNhanThan2 = " ";
                                        }
                                    }
                                    else
                                    {
                                        // Without checkBox1, and for co-users in the branch below,
                                        // only the short form is used: the number alone, with no
                                        // date, no place and no label.
                                        gtNhanThan2 = " CMND số: " + dr1["CMNDVC"].ToString().Trim();
                                    }
                                }
                                else
                                {
                                    gtNhanThan2 = " CMND số: " + dr1["CMNDVC"].ToString().Trim();
                                }
                                if (checkBox10.Checked == true)
                                {
                                    hOVaTen2 = hOVaTen2 + "&#13;&#10;            Giấy tờ pháp nhân hoặc nhân thân: CMND số: " + System.Security.SecurityElement.Escape(dr1["CMNDVC"].ToString().Trim());
                                }
                                else
                                {
                                    hOVaTen2 = hOVaTen2 + "&#13;&#10;" + System.Security.SecurityElement.Escape(gtNhanThan2);
                                }
                            }
                            else
                            {
                                // With no CMNDVC, the checkBox1 layout still gets the bare label,
                                // so the printed line shows an empty slot unless a death year is
                                // present. hOVaTen2 gets nothing appended. Without checkBox1,
                                // gtNhanThan2 stays the single space from the reset.
                                if (checkBox1.Checked)
                                {
                                    if (dr1["NamMatVC"].ToString().Trim() == "")
                                    {
                                        if (checkBox10.Checked)
                                        {
                                            gtNhanThan2 = "Giấy tờ pháp nhân hoặc nhân thân: ";
                                        }
                                        else
                                        {
                                            gtNhanThan2 = "CMND số: ";
                                        }

                                    }
                                    else
                                    {
                                        gtNhanThan2 = " ";
                                    }

                                }
                            }
                        }

                        // TryParse leaves 0 when a column is empty or not a number. Areas are then
                        // rounded to one decimal place, so 123.456 becomes 123.5.
                        double.TryParse(dr1["Dien_Tich"].ToString(), out dTich);
                        double.TryParse(dr1["DienTichTho"].ToString(), out dTichTho);
                        double.TryParse(dr1["DienTichChuaCapGiay"].ToString(), out dTichTho2);
                        double.TryParse(dr1["DienTichPhapLy"].ToString(), out dTichPhapLy);

                        // takeDoubleFromString returns the shared area at index 0 and the private
                        // area at index 1 for the parcel.
                        dTich1 = takeDoubleFromString(dr1["SH_BD"].ToString(), dr1["Ma_Thua"].ToString())[0];
                        dTich2 = takeDoubleFromString(dr1["SH_BD"].ToString(), dr1["Ma_Thua"].ToString())[1];
                        // Only these three areas are rounded. dTich1, dTich2 and dTichPhapLy keep
                        // full precision. A legal area that later replaces dTich is therefore
                        // shown unrounded, for example 80.27 rather than 80.3.
                        dTich = Math.Round(dTich, 1);
                        dTichTho = Math.Round(dTichTho, 1);
                        dTichTho2 = Math.Round(dTichTho2, 1);
                        // soPhatHanh and soChuSuDung are trimmed text. A stored "0" in either is
                        // cleared a few lines below, so it counts as absent.
                        soPhatHanh = dr1["SoPhatHanhGCN"].ToString().Trim();
                        soChuSuDung = dr1["SoGCN"].ToString().Trim();
                        loaiDon = dr1["LoaiDon"].ToString().Trim();
                        ngayBD = dr1["NgayVaoSoDiaChinh"].ToString().Trim();
                        // With this box ticked, the certificate date replaces the register-entry
                        // date. If that date is blank, the fallback below turns it into "-/- " as
                        // well.
                        if (checkBoxNgayCapGCN.Checked)
                        {
                            ngayBD = dr1["NgayCapGCN"].ToString().Trim();
                        }
                        chuyenMuc = dr1["NguonGocDatO"].ToString().Trim();
                        canCuCapGiay = dr1["NguonGocTat2"].ToString().Trim();
                        // The register-entry date falls back to "-/- " with a trailing space, and
                        // the first-registration date to "-/-" without one. Neither date is part
                        // of the insert: both go only to Word and to items 5.1 and 5.2 of the
                        // workbook.
                        if (ngayBD == "") ngayBD = "-/- ";
                        // ngayCapCu fills the NgayDangKyLanDau field and item 5.1 of the workbook.
                        // For this province it comes from NgayCapCu, the same column that gave
                        // ngayCapCuFormat above.
                        if (Gob.strMaTinh == "89")
                        {
                            ngayCapCu = dr1["NgayCapCu"].ToString().Trim();
                        }
                        else
                        {
                            ngayCapCu = dr1["NgayDangKyLanDau"].ToString().Trim();
                        }
                        if (ngayCapCu == "") ngayCapCu = "-/-";
                        if (soPhatHanh == "0") soPhatHanh = "";
                        if (soChuSuDung == "0") soChuSuDung = "";
                        // A positive shared area produces "X n1 sử dụng chung, Y n1 sử dụng
                        // riêng." A zero private area reduces this to shared use only, and
                        // co-users with a non-empty label get the full "shared by" sentence. With
                        // no shared area the text is "Sử dụng riêng.".
                        if (dTich1 > 0)
                        {
                            if (checkBox8.Checked == false)
                            {
                                // When checkBox8 is unticked, the number uses the current
                                // culture's ToString. The ticked branch swaps '.' for ',', which
                                // only changes anything when the culture prints a '.' decimal
                                // point.
                                hinhThucSuDung = dTich1.ToString() + n1 + " sử dụng chung, " + dTich2.ToString() + n1 + " sử dụng riêng.";
                            }
                            else
                            {
                                hinhThucSuDung = dTich1.ToString().Replace(".", ",") + n1 + " sử dụng chung, " + dTich2.ToString().Replace(".", ",") + n1 + " sử dụng riêng.";
                            }
                            // Example: a co-user with dTich1 150, dTich2 0, vOngBa "ông ", hoVaTen
                            // "Trần B" and lookup text "C" at index 2 ends with "150" + n1 + " sử
                            // dụng chung của ông TRẦN B, C.". If the lookup text is empty, it
                            // stays "Sử dụng chung.".
                            if (dTich2 == 0)
                            {
                                hinhThucSuDung = "Sử dụng chung.";
                                if (dongCSD)
                                {
                                    vC = laytiepTheoOquyenSD(dr1["Ma_CSD"].ToString().Trim())[2];
                                    if (vC != "")
                                    {
                                        if (checkBox8.Checked == false)
                                        {
                                            hinhThucSuDung = dTich1.ToString();
                                        }
                                        else
                                        {
                                            hinhThucSuDung = dTich1.ToString().Replace(".", ",");
                                        }
                                        hinhThucSuDung = hinhThucSuDung + n1 + " sử dụng chung của ";
                                        hinhThucSuDung = hinhThucSuDung + vOngBa + hoVaTen.ToUpper();
                                        hinhThucSuDung = hinhThucSuDung + ", " + vC + ".";
                                    }
                                }
                            }
                        }
                        else
                        {
                            hinhThucSuDung = "Sử dụng riêng.";
                        }
                        // These helpers get the sheet and parcel numbers as trimmed strings. Index
                        // 0 of takeLandSourcesUse feeds the NguonGoc field and the nguonGocSuDung
                        // column, and index 1 feeds item 3.4 of the workbook. takeLandSourcesUse
                        // is called once for each index.
                        THOI_HAN = tinhThoiHanSD(dr1["SH_BD"].ToString().Trim(), dr1["Ma_Thua"].ToString().Trim());
                        NGUONGOCDat = takeLandSourcesUse(dr1["SH_BD"].ToString().Trim(), dr1["Ma_Thua"].ToString().Trim())[0];
                        NGUONgoc = takeLandSourcesUse(dr1["SH_BD"].ToString().Trim(), dr1["Ma_Thua"].ToString().Trim())[1];
                        // For these provinces every parcel is treated as certificated, so the "not
                        // eligible" branch below never applies to them.
                        if (Gob.strMaTinh == "89" || Gob.strMaTinh == "84")
                        {
                            daCapGCN = true;
                        }
                        // A land user without a certificate on application type "0" gets a
                        // temporary term, a "not eligible" entry number and an origin built from
                        // NguonGoc plus the temporary source text. A non-user without a
                        // certificate gets blank term and entry number.
                        if (!daCapGCN)
                        {
                            if (laNguoiSuDung)
                            {
                                if (loaiDon == "0")
                                {
                                    THOI_HAN = "Tạm sử dụng";
                                    soChuSuDung = "Không đủ điều kiện cấp GCN";
                                    if (checkBox8.Checked == false)
                                    {
                                        // Here checkBox8 also routes NguonGoc through
                                        // convertChuyenMucCap2009sd before the temporary source
                                        // text is appended. The same box swaps decimal points
                                        // elsewhere.
                                        NGUONGOCDat = dr1["NguonGoc"].ToString().Trim() + takeLandSourcesTemporary(dr1["SH_BD"].ToString().Trim(), dr1["Ma_Thua"].ToString().Trim())[0];
                                        NGUONgoc = dr1["NguonGoc"].ToString().Trim() + takeLandSourcesTemporary(dr1["SH_BD"].ToString().Trim(), dr1["Ma_Thua"].ToString().Trim())[1];
                                    }
                                    else
                                    {
                                        NGUONGOCDat = convertChuyenMucCap2009sd(dr1["NguonGoc"].ToString().Trim()) + takeLandSourcesTemporary(dr1["SH_BD"].ToString().Trim(), dr1["Ma_Thua"].ToString().Trim())[0];
                                        NGUONgoc = convertChuyenMucCap2009sd(dr1["NguonGoc"].ToString().Trim()) + takeLandSourcesTemporary(dr1["SH_BD"].ToString().Trim(), dr1["Ma_Thua"].ToString().Trim())[1];
                                    }
                                }
                            }
                            else
                            {
                                THOI_HAN = " ";
                                soChuSuDung = " ";
                            }
                        }
                        // This is applied after the certificate branch, so a parcel not flagged DN
                        // always ends with a blank origin, term and entry number, whatever was set
                        // above.
                        if (!duDieuKien)
                        {
                            NGUONGOCDat = "   ";
                            NGUONgoc = "";
                            THOI_HAN = "  ";
                            soChuSuDung = "  ";
                        }
                        // loaiDat feeds the loaiDat column, the MDSuDung field and item 3.2. The
                        // MDSuDung column instead takes the raw Ma_MDSD.
                        loaiDat = takeLandType(dr1["SH_BD"].ToString().Trim(), dr1["Ma_Thua"].ToString().Trim());
                        // quaTrinhBD is not trimmed and is used only by the insert; neither
                        // document shows it.
                        quaTrinhBD = dr1["QuaTrinhThayDoi"].ToString();
                        if (Gob.strMaTinh != "92")
                        {
                            // Example: Dia_Danh "Đồng A" and unit "Xã B" give "Đồng A, Xã B". An
                            // empty Dia_Danh gives ", Xã B" with a leading comma. This text goes
                            // to the DiaChiDat field and item 1.3.
                            diaChiThuaDat = dr1["Dia_Danh"].ToString().Trim() + ", " + tenDonViHanhChinh.Trim();
                        }
                        else
                        {
                            diaChiThuaDat = dr1["Dia_Danh"].ToString().Trim();
                        }
                        hanCheQSDD = dr1["HanCheQSDD"].ToString().Trim();
                        if (checkBox8.Checked == true)
                        {
                            hanCheQSDD = convertChuyenMucCap2009sd(hanCheQSDD);
                        }
                        // The n1 suffix is added only to a non-empty restriction, so an empty one
                        // still becomes "-/-" further down.
                        if (checkBox13.Checked == true)
                        {
                            if (hanCheQSDD != "")
                            {
                                hanCheQSDD = hanCheQSDD + n1;
                            }
                        }
                        // SoHoSoGoc comes first, then MaVach passed through formatNumberEverage,
                        // and otherwise a single space. The value fills the SoHoSo field and item
                        // 5.5; the insert does not store it.
                        if (dr1["SoHoSoGoc"].ToString().Trim() != "")
                        {
                            soHoSoGoc = dr1["SoHoSoGoc"].ToString().Trim();
                        }
                        else
                        {
                            if (dr1["MaVach"].ToString().Trim() != "")
                            {
                                soHoSoGoc = formatNumberEverage(dr1["MaVach"].ToString().Trim());
                            }
                            else
                            {
                                soHoSoGoc = " ";
                            }
                        }
                        // nghiaVuTaiChinh is both inserted and shown, and becomes "-/-" in the
                        // documents only. hanChe goes only to the HanCheQSDThuaLienKe field and to
                        // item 3.7.
                        if (dr1["NghiaVuTaiChinh"].ToString().Trim() != "")
                        {
                            nghiaVuTaiChinh = dr1["NghiaVuTaiChinh"].ToString().Trim();
                        }
                        else nghiaVuTaiChinh = "";
                        if (dr1["HanCheQSDThuaLienKe"].ToString().Trim() != "")
                        {
                            hanChe = dr1["HanCheQSDThuaLienKe"].ToString().Trim();
                        }
                        else hanChe = "";
                        canCuCapGiay = dr1["GiayToVeNguonGoc"].ToString().Trim();
                        // When a serial number exists, the document-source text built from
                        // GiayToVeNguonGoc is replaced by a two-line list: legal papers, then the
                        // certificate type, serial and issue date. "0" was already cleared to "",
                        // so both checks give the same result.
                        if (soPhatHanh != "" && soPhatHanh != "0")
                        {
                            // This list separates its items with "\n" rather than the &#13;&#10;
                            // reference. Example: serial "AB 1" and a type text T give "1. Giấy tờ
                            // pháp lý", a line break, then "2. T, số AB 1". The issue date follows
                            // when ngayCapGCN is set.
                            canCuCapGiay = "1. Giấy tờ pháp lý\n";
                            canCuCapGiay = canCuCapGiay + "2. " + getMSLoaiGCN(dr1["MSLoaiGCN"].ToString().Trim()) + ", số " + soPhatHanh;
                            if (dr1["ngayCapGCN"].ToString().Trim() != "")
                            {
                                canCuCapGiay = canCuCapGiay + ", ngày cấp " + dr1["ngayCapGCN"].ToString().Trim();
                            }
                        }
                        // Files are named commune-sheet-parcel and grouped in one folder per
                        // sheet. Example: commune "X", sheet 5, parcel 12 gives "X-5-12.doc" and
                        // "X-5-12.pdf" in folder "XSDC\X-5". The relative path stored in the
                        // database points to the PDF.
                        tenFile = Gob.strMaXa + "-" + dr1["SH_BD"].ToString() + "-" + dr1["Ma_Thua"].ToString();
                        // duongDanThuMuc is an absolute path and receives the DOC and the PDF.
                        // duongDanTuongDoi is relative to the commune folder and is what the
                        // filePath column stores. Both use the trimmed sheet number, while tenFile
                        // uses the untrimmed one.
                        duongDanThuMuc = System.Windows.Forms.Application.StartupPath + "\\" + Gob.strMaXa + "\\" + Gob.strMaXa + "SDC\\" + Gob.strMaXa + "-" + dr1["SH_BD"].ToString().Trim();
                        tenFilePdf = tenFile + ".pdf";
                        duongDanTuongDoi = Gob.strMaXa + "SDC\\" + Gob.strMaXa + "-" + dr1["SH_BD"].ToString().Trim() + "\\" + tenFilePdf;
                        if (!System.IO.Directory.Exists(duongDanThuMuc))
                        {
                            // This per-sheet folder is created on the first owner row of each
                            // sheet and reused by every later row of the same sheet.
                            System.IO.Directory.CreateDirectory(duongDanThuMuc);
                        }
                        // The column list and the values appended below must stay in the same
                        // order and count, 34 each. Every optional value is either quoted with
                        // single quotes doubled or written as the literal null.
                        strSQL = "Insert into SoDiaChinh(MSXa, MSChuSD, SoToBanDo, SoThua, diaChiThuaDat, dienTich, dienTichDatO, dienTich2, hinhThucSuDung, loaiDat";
                        strSQL += ", thoiHanSuDung,  nguonGocSuDung, maNguonGocSuDung, hanCheSuDung , MDSuDung, DuDieuKienCapGiay  ";
                        strSQL += ", OngBa, HoTen, NamSinh,  SoCMND, DiaChi, OngBa2, HoTen2, NamSinh2,  SoCMND2,  DiaChi2, SoPhatHanhGCN, SoVaoSoGCN ";
                        strSQL += ", QuaTrinhThayDoi, GiayToVeNguonGoc, NghiaVuTaiChinh, taiLieuDoDacSuDung, fileName,  filePath)  ";
                        // MSXa and MSChuSD are always quoted, with single quotes doubled.
                        // SoToBanDo and SoThua follow unquoted as the raw column text, which the
                        // parcel query has already matched as numbers.
                        strSQL = strSQL + "Values('" + Gob.strMaXa + "', '" + dr1["Ma_CSD"].ToString().Replace("'", "''") + "'";
                        strSQL = strSQL + ", " + dr1["SH_BD"].ToString();
                        strSQL = strSQL + ", " + dr1["Ma_Thua"].ToString();
                        // The diaChiThuaDat column gets the raw Dia_Danh, not the diaChiThuaDat
                        // variable with the unit name appended. A blank place name is stored as
                        // null.
                        if (dr1["Dia_Danh"].ToString() != "")
                        {
                            strSQL = strSQL + ", '" + dr1["Dia_Danh"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (dr1["Dien_Tich"].ToString() != "")
                        {
                            // Areas are inserted as the raw column text, without quotes.
                            strSQL = strSQL + ", " + dr1["Dien_Tich"].ToString();
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (dr1["DienTichTho"].ToString() != "")
                        {
                            strSQL = strSQL + ", " + dr1["DienTichTho"].ToString();
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // DienTich2 is read only here; neither document shows it.
                        if (dr1["DienTich2"].ToString() != "")
                        {
                            strSQL = strSQL + ", " + dr1["DienTich2"].ToString();
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (hinhThucSuDung != "")
                        {
                            strSQL = strSQL + ", '" + hinhThucSuDung.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (loaiDat != "")
                        {
                            strSQL = strSQL + ", '" + loaiDat.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (THOI_HAN != "")
                        {
                            strSQL = strSQL + ", '" + THOI_HAN.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // This test trims first. An origin made only of spaces, such as the blank
                        // set for a parcel not flagged DN, is therefore stored as null rather than
                        // as spaces.
                        if (NGUONGOCDat.Trim() != "")
                        {
                            strSQL = strSQL + ", '" + NGUONGOCDat.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // maNguonGocSuDung gets the raw NguonGocTat column, independent of the
                        // origin texts built from the lookups.
                        if (dr1["NguonGocTat"].ToString() != "")
                        {
                            strSQL = strSQL + ", '" + dr1["NguonGocTat"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // Here the raw HanCheQSDD column is stored, not the converted and suffixed
                        // text shown in the document.
                        if (dr1["HanCheQSDD"].ToString() != "")
                        {
                            strSQL = strSQL + ", '" + dr1["HanCheQSDD"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (dr1["Ma_MDSD"].ToString() != "")
                        {
                            strSQL = strSQL + ", '" + dr1["Ma_MDSD"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // daCapGCN here already includes the override for the two provinces above,
                        // so their parcels are stored as True whatever the column held.
                        if (daCapGCN)
                        {
                            strSQL += ", True";
                        }
                        else
                        {
                            strSQL += ", False ";
                        }
                        // For organisations oongBa is a single space at this point, so OngBa
                        // stores a space and HoTen stores the organisation name in its original
                        // case.
                        if (oongBa != "")
                        {
                            strSQL = strSQL + ", '" + oongBa.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // hoVaTen always contains at least the joining space, so this branch never
                        // writes null. With both name parts empty, HoTen stores a single space.
                        if (hoVaTen != "")
                        {
                            strSQL = strSQL + ", '" + hoVaTen.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (namSinh != "")
                        {
                            strSQL = strSQL + ", '" + namSinh.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // SoCMND and SoCMND2 store the raw numbers. The formatted identity texts
                        // built above are not inserted.
                        if (dr1["So_CMND"].ToString() != "")
                        {
                            strSQL = strSQL + ", '" + dr1["So_CMND"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (diaChi != "")
                        {
                            strSQL = strSQL + ", '" + diaChi.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (vOngBa2 != "")
                        {
                            strSQL = strSQL + ", '" + vOngBa2.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (hOVaTen != "")
                        {
                            strSQL = strSQL + ", '" + hOVaTen.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // NamSinh2 gets the second person's birth-year phrase, or the single space
                        // from the reset when no birth year is stored. The second person's death
                        // year has no column.
                        if (namSinh2 != "")
                        {
                            strSQL = strSQL + ", '" + namSinh2.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (dr1["CMNDVC"].ToString() != "")
                        {
                            strSQL = strSQL + ", '" + dr1["CMNDVC"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // With no second person, dChi2 is still the single space from the reset,
                        // so DiaChi2 stores a space. The "Địa chỉ: " label is added only after
                        // this insert.
                        if (dChi2 != "")
                        {
                            strSQL = strSQL + ", '" + dChi2.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // The serial and entry number are stored as they stand, before the
                        // formatting and padding that follow the insert. After the certificate
                        // overrides, the entry number may also be "Không đủ điều kiện cấp GCN" or
                        // blank spaces.
                        if (soPhatHanh != "")
                        {
                            strSQL = strSQL + ", '" + soPhatHanh.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (soChuSuDung != "")
                        {
                            strSQL = strSQL + ", '" + soChuSuDung.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (quaTrinhBD != "")
                        {
                            strSQL = strSQL + ", '" + quaTrinhBD.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // canCuCapGiay is stored after the serial-number rewrite, so it may be the
                        // two-line list.
                        if (canCuCapGiay != "")
                        {
                            strSQL = strSQL + ", '" + canCuCapGiay.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // An empty financial-obligation text is stored as null here; only the
                        // documents show "-/-" for it.
                        if (nghiaVuTaiChinh != "")
                        {
                            strSQL = strSQL + ", '" + nghiaVuTaiChinh.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (textBox13.Text.Trim() != "")
                        {
                            strSQL = strSQL + ", '" + textBox13.Text.Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // fileName and filePath are always written with the PDF name and its
                        // relative path, even if the export further down fails and no PDF exists.
                        strSQL = strSQL + ", '" + tenFilePdf.Replace("'", "''") + "','" + duongDanTuongDoi.Replace("'", "''") + "')";
                        // The register row is inserted before the Word document is built, so a
                        // failure in Word leaves the row in place. Running the same range again
                        // inserts it again.
                        ocon.DoSQL(strSQL);

                        // The entry number is formatted only after the insert. The database keeps
                        // the plain value, while the document shows NoiCapGCN followed by a
                        // five-digit number, so 123 becomes prefix + "00123". A certificated
                        // parcel with a non-numeric or zero entry number shows nothing.
                        status = 0;
                        int.TryParse(soChuSuDung, out status);
                        // When daCapGCN is false, the text set earlier, such as "Không đủ điều
                        // kiện cấp GCN", reaches Word and the workbook unchanged.
                        if (daCapGCN)
                        {
                            if (status != 0)
                            {
                                soChuSuDung = String.Format("{0:00000}", status);
                                soChuSuDung = dr1["NoiCapGCN"].ToString() + soChuSuDung;
                            }
                            else
                            {
                                soChuSuDung = "";
                            }
                        }
                        // This runs after the insert, so the database keeps the year phrases while
                        // the NamSinh, NamSinh2 and NamMat2 fields get blanks. The workbook uses n
                        // and hOVaTen2, built earlier, so it still shows the years.
                        if (Gob.strMaTinh == "91")
                        {
                            namSinh = "    ";
                            namSinh2 = "    ";
                            namMat = "   ";
                        }
                        // Empty values become spaces or "-/-" before the merge. TypeText is then
                        // never called with an empty string, and the printed form shows a dash
                        // where no data exists.
                        if (ID == "") ID = "    ";
                        if (soHoSoGoc == "") soHoSoGoc = "   ";
                        if (canCuCapGiay == "") canCuCapGiay = "-/-";
                        if (hanCheQSDD == "") hanCheQSDD = "-/-";
                        if (soPhatHanh == "") soPhatHanh = "                            ";
                        if (soChuSuDung == "") soChuSuDung = "   ";
                        if (hOVaTen == "") hOVaTen = "   ";
                        if (vC1 == "") vC1 = "   ";
                        if (THOI_HAN == "") THOI_HAN = "  ";
                        if (loaiDat == "") loaiDat = "  ";
                        // An origin reading only ";" is treated as empty.
                        if (NGUONGOCDat.Trim() == ";") NGUONGOCDat = "    ";
                        if (NGUONGOCDat == "") NGUONGOCDat = "  ";
                        if (nghiaVuTaiChinh == "") nghiaVuTaiChinh = "-/-";
                        if (hanChe == "") hanChe = "-/-";
                        if (hOVaTen.Trim() != "")
                        {
                            // The label is added after the insert. DiaChi2 in the database
                            // therefore holds the bare address, while the DiaChi2 field and the
                            // workbook get the labelled text.
                            if (checkBox10.Checked != true) dChi2 = "Địa chỉ: " + dChi2;
                        }
                        // A nonzero legal area replaces the measured area. This happens after the
                        // insert, so the database keeps Dien_Tich and the documents show the legal
                        // area.
                        if (dTichPhapLy != 0) dTich = dTichPhapLy;
                        // Create Document
                        oWord1 = new MSWord.Application();
                        WordDocument1 = new MSWord.Document();

                        {
                            oWord1.Visible = false;
                            // A blank document is created first. One of the branches below
                            // replaces it with a document based on a template. In the
                            // co-user-free, checkBox1 and checkBox10 path for one province,
                            // application type 1 with no old issue year matches no branch, so that
                            // parcel is filled from the blank document.
                            WordDocument1 = oWord1.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                            // Co-users get SoDiaChinh2 when there is a second person and
                            // SoDiaChinh3 when there is not. Other owners get SoDiaChinh2 when
                            // checkBox1 is unticked. With checkBox1 ticked and checkBox10 unticked
                            // they get SoDiaChinh012, or SoDiaChinh019 for one province. With both
                            // boxes ticked, a second person selects SoDiaChinh01 and no second
                            // person selects SoDiaChinh11, except for the year rule of one
                            // province.
                            if (dongCSD == false)
                            {
                                if (checkBox1.Checked)
                                {
                                    if (checkBox10.Checked)
                                    {
                                        if (hOVaTen.Trim() != "")
                                        {
                                            if (Gob.strMaTinh == "68")
                                            {
                                                // loaiDonSo 1 with a year picks the template by that
                                                // year. Every other value, including 0 from a blank
                                                // LoaiDon, gets SoDiaChinh01.
                                                if (loaiDonSo == 1)
                                                {
                                                    if (ngayCapCuFormat != "")
                                                    {
                                                        // The year from NgayCapCu picks the template: after
                                                        // 2008 uses SoDiaChinh01, otherwise SoDiaChinh11. A
                                                        // non-numeric year throws here.
                                                        if (Convert.ToInt32(ngayCapCuFormat) > 2008)
                                                        {
                                                            // Documents.Add with a .dot path creates a new
                                                            // document based on that template, taken from the
                                                            // Template folder under the startup path. A missing
                                                            // template makes Add throw, and nothing here catches
                                                            // it, so the exception leaves Execute.
                                                            Object filename = System.Windows.Forms.Application.StartupPath + "\\Template\\SoDiaChinh01.dot";
                                                            WordDocument1 = oWord1.Documents.Add(ref filename, ref oMissing, ref oMissing, ref oMissing);
                                                        }
                                                        else
                                                        {
                                                            Object filename = System.Windows.Forms.Application.StartupPath + "\\Template\\SoDiaChinh11.dot";
                                                            WordDocument1 = oWord1.Documents.Add(ref filename, ref oMissing, ref oMissing, ref oMissing);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    Object filename = System.Windows.Forms.Application.StartupPath + "\\Template\\SoDiaChinh01.dot";
                                                    WordDocument1 = oWord1.Documents.Add(ref filename, ref oMissing, ref oMissing, ref oMissing);
                                                }
                                            }
                                            else
                                            {
                                                Object filename = System.Windows.Forms.Application.StartupPath + "\\Template\\SoDiaChinh01.dot";
                                                WordDocument1 = oWord1.Documents.Add(ref filename, ref oMissing, ref oMissing, ref oMissing);
                                            }
                                        }
                                        else
                                        {
                                            Object filename = System.Windows.Forms.Application.StartupPath + "\\Template\\SoDiaChinh11.dot";
                                            WordDocument1 = oWord1.Documents.Add(ref filename, ref oMissing, ref oMissing, ref oMissing);
                                        }
                                    }
                                    else
                                    {
                                        if (Gob.strMaTinh != "91")
                                        {
                                            Object filename = System.Windows.Forms.Application.StartupPath + "\\Template\\SoDiaChinh012.dot";
                                            WordDocument1 = oWord1.Documents.Add(ref filename, ref oMissing, ref oMissing, ref oMissing);
                                        }
                                        else
                                        {
                                            Object filename = System.Windows.Forms.Application.StartupPath + "\\Template\\SoDiaChinh019.dot";
                                            WordDocument1 = oWord1.Documents.Add(ref filename, ref oMissing, ref oMissing, ref oMissing);
                                        }
                                    }

                                }
                                else
                                {
                                    Object filename = System.Windows.Forms.Application.StartupPath + "\\Template\\SoDiaChinh2.dot";
                                    WordDocument1 = oWord1.Documents.Add(ref filename, ref oMissing, ref oMissing, ref oMissing);
                                }
                            }
                            else
                            {
                                if (hOVaTen.Trim() != "")
                                {
                                    Object filename = System.Windows.Forms.Application.StartupPath + "\\Template\\SoDiaChinh2.dot";
                                    WordDocument1 = oWord1.Documents.Add(ref filename, ref oMissing, ref oMissing, ref oMissing);
                                }
                                else
                                {
                                    Object filename = System.Windows.Forms.Application.StartupPath + "\\Template\\SoDiaChinh3.dot";
                                    WordDocument1 = oWord1.Documents.Add(ref filename, ref oMissing, ref oMissing, ref oMissing);
                                }
                            }
                            // Each merge field is matched by name and replaced with typed text
                            // through the Word selection, so the template keeps no live fields
                            // after this loop. A field whose name has no branch here stays in the
                            // saved DOC and PDF as it is.
                            foreach (MSWord.Field masterField in WordDocument1.Fields)
                            {
                                MSWord.Range rng = masterField.Code;
                                String fieldText = rng.Text;
                                // Code returns the field-code range, so fieldText is the code, not
                                // the displayed result. Only codes that begin with a space and
                                // MERGEFIELD are handled; other field types are left as they are.
                                if (fieldText.StartsWith(" MERGEFIELD"))
                                {
                                    Int32 endMerge = fieldText.IndexOf("\\");
                                    // The field name is read from character 11 up to the first
                                    // backslash in the field code. For " MERGEFIELD  HoVaTen \*
                                    // MERGEFORMAT", characters 0 to 10 are " MERGEFIELD", so the
                                    // slice gives "  HoVaTen " and Trim leaves "HoVaTen". The code
                                    // assumes every MERGEFIELD in the template carries a switch. A
                                    // field code with no backslash gives an IndexOf of -1, and
                                    // Substring then throws.
                                    String fieldName = fieldText.Substring(11, endMerge - 11);
                                    fieldName = fieldName.Trim();
                                    // Names are compared case-sensitively with ==, so each
                                    // template must use exactly these spellings, including the
                                    // lower-case tt. A given name can match at most one of these
                                    // tests.
                                    if (fieldName == "NguoiSuDungQuanLy")
                                    {
                                        // Selecting the field and typing over it replaces the
                                        // whole field with plain text. The value then takes the
                                        // formatting at the field's position in the template.
                                        masterField.Select();
                                        oWord1.Selection.TypeText(nguoiSuDungQuanLy);
                                    }
                                    if (fieldName == "QuyenSuDungQuanLy")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(quanLyVaSuDungDat);
                                    }
                                    if (fieldName == "OngBa")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(oongBa);
                                    }
                                    if (fieldName == "HoVaTen")
                                    {
                                        masterField.Select();
                                        // Outside one province the first owner's name is
                                        // upper-cased with the current culture, so Vietnamese
                                        // letters such as "ễ" become "Ễ".
                                        if (Gob.strMaTinh != "91")
                                        {
                                            oWord1.Selection.TypeText(hoVaTen.ToUpper());
                                        }
                                        else
                                        {
                                            oWord1.Selection.TypeText(hoVaTen);
                                        }
                                    }
                                    if (fieldName == "NamSinh")
                                    {
                                        masterField.Select();

                                        oWord1.Selection.TypeText(namSinh);
                                    }
                                    if (fieldName == "GiayToNhanThan")
                                    {

                                        masterField.Select();

                                        oWord1.Selection.TypeText(ID);
                                    }
                                    if (fieldName == "DiaChi")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(diaChi);
                                    }
                                    if (fieldName == "TieuDeVoChong")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(tieuDeVoChong);
                                    }
                                    if (fieldName == "OngBa2")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(vOngBa2);
                                    }
                                    // The HoVaTen2 field gets only the bare second name. The
                                    // honorific, years and identity built into hOVaTen2 are for
                                    // the workbook. In Word they arrive separately through OngBa2,
                                    // NamSinh2, NamMat2 and GiayToNhanThan2.
                                    if (fieldName == "HoVaTen2")
                                    {
                                        masterField.Select();
                                        if (Gob.strMaTinh != "91")
                                        {
                                            oWord1.Selection.TypeText(hOVaTen.ToUpper());
                                        }
                                        else
                                        {
                                            oWord1.Selection.TypeText(hOVaTen);
                                        }
                                    }
                                    if (fieldName == "NamSinh2")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(namSinh2);
                                    }
                                    // namMat holds the second person's death-year phrase, or two
                                    // spaces when none is stored. The first owner's death year,
                                    // when used, travels in namSinh instead.
                                    if (fieldName == "NamMat2")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(namMat);
                                    }
                                    if (fieldName == "GiayToNhanThan2")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(gtNhanThan2);
                                    }
                                    if (fieldName == "DiaChi2")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(dChi2);
                                    }
                                    if (fieldName == "NguoiTiepTheo")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(nguoiTiepTheo);
                                    }
                                    // The lower-case field name tt receives vC1, the label taken
                                    // from the co-user lookup or the value carried over from an
                                    // earlier row.
                                    if (fieldName == "tt")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(vC1);
                                    }
                                    if (fieldName == "TaiLieuDoDac")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(taiLieuDoDac);
                                    }

                                    // The sheet and parcel numbers are typed as the raw column
                                    // text, untrimmed.
                                    if (fieldName == "SoThuaDat")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(dr1["Ma_Thua"].ToString());
                                    }
                                    if (fieldName == "ToBanDo")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(dr1["SH_BD"].ToString());
                                    }
                                    if (fieldName == "DiaChiDat")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(diaChiThuaDat);
                                    }
                                    // By this point dTich may be the legal area. With checkBox8
                                    // ticked, a culture that prints 123.5 gives "123,5". The
                                    // workbook's area text follows the same rule.
                                    if (fieldName == "DienTich")
                                    {
                                        masterField.Select();
                                        if (checkBox8.Checked == false)
                                        {
                                            oWord1.Selection.TypeText(dTich.ToString());
                                        }
                                        else
                                        {
                                            oWord1.Selection.TypeText(dTich.ToString().Replace(".", ","));
                                        }
                                    }
                                    if (fieldName == "HinhThucSuDung")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(hinhThucSuDung);
                                    }
                                    if (fieldName == "MDSuDung")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(loaiDat);
                                    }
                                    if (fieldName == "HanSuDung")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(THOI_HAN);
                                    }
                                    if (fieldName == "HanCheSuDungDat")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(hanCheQSDD);
                                    }
                                    if (fieldName == "SoPhatHanh")
                                    {
                                        masterField.Select();
                                        // A missing serial is typed as the run of spaces set
                                        // above, so the SoPhatHanh field shows blanks rather than
                                        // a dash.
                                        oWord1.Selection.TypeText(soPhatHanh);
                                    }
                                    if (fieldName == "SoVaoSo")
                                    {
                                        masterField.Select();
                                        // For a certificated parcel this is NoiCapGCN followed by
                                        // the five-digit entry number. Otherwise it is the
                                        // override text or blanks set earlier.
                                        oWord1.Selection.TypeText(soChuSuDung);
                                    }
                                    if (fieldName == "NguonGoc")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(NGUONGOCDat);
                                    }
                                    if (fieldName == "GiayToVeNguonGoc")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(canCuCapGiay);
                                    }
                                    // NgayDangKyLanDau and NgayVaoSoDiaChinh receive the
                                    // first-registration and register-entry dates, each shown as
                                    // "-/-" or "-/- " when blank.
                                    if (fieldName == "NgayDangKyLanDau")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(ngayCapCu);
                                    }
                                    if (fieldName == "NgayVaoSoDiaChinh")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(ngayBD);
                                    }
                                    if (fieldName == "HanCheQSDThuaLienKe")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(hanChe);
                                    }
                                    if (fieldName == "NghiaVuTaiChinh")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(nghiaVuTaiChinh);
                                    }
                                    if (fieldName == "SoHoSo")
                                    {
                                        masterField.Select();
                                        oWord1.Selection.TypeText(soHoSoGoc);
                                    }

                                }

                            }

                            // fileName1 is an object because SaveAs takes every argument by ref.
                            // The DOC and the PDF share tenFile and the per-sheet folder, so
                            // running the same range again overwrites both.
                            object fileName1 = duongDanThuMuc + "\\" + tenFile + ".doc";
                            // Save and export failures are swallowed, so a parcel whose DOC or PDF
                            // could not be written still gets its workbook block. Its register row
                            // is already inserted.
                            try
                            {
                                ((MSWord._Document)WordDocument1).SaveAs(ref fileName1, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                            }
                            catch
                            {
                            }
                            //Export to PDF
                            try
                            {
                                // ExportAsFixedFormat works from the document in memory, so the
                                // PDF does not depend on the DOC save having succeeded.
                                MSWord.Document doc = WordDocument1;

                                string fileName15 = duongDanThuMuc + "\\" + tenFile + ".pdf";
                                // The PDF is optimised for print, has no bookmarks and no document
                                // properties, keeps structure tags and renders missing fonts as
                                // bitmaps. With useISO19005_1 false, it is not restricted to
                                // PDF/A.
                                MSWord.WdExportFormat exportFormat = MSWord.WdExportFormat.wdExportFormatPDF;
                                bool openAfterExport = false;
                                MSWord.WdExportOptimizeFor exportOptimizeFor = MSWord.WdExportOptimizeFor.wdExportOptimizeForPrint;
                                MSWord.WdExportRange exportRange = MSWord.WdExportRange.wdExportAllDocument;
                                // The page range is ignored because the export range is the whole
                                // document.
                                int startPage = 1;
                                int endPage = 1;
                                MSWord.WdExportItem exportItem = MSWord.WdExportItem.wdExportDocumentContent;
                                bool includeDocProps = false;
                                bool keepIRM = true;
                                MSWord.WdExportCreateBookmarks createBookmarks = MSWord.WdExportCreateBookmarks.wdExportCreateNoBookmarks;
                                bool docStructureTags = true;
                                bool bitmapMissingFonts = true;
                                bool useISO19005_1 = false;
                                // The last parameter of ExportAsFixedFormat is passed by ref. A
                                // local object holding Type.Missing is therefore needed, and it
                                // leaves that optional argument unset.
                                object oMissing1 = System.Type.Missing;
                                // Export the document with the parameters
                                ((MSWord._Document)doc).ExportAsFixedFormat(fileName15, exportFormat, openAfterExport,
                                    exportOptimizeFor, exportRange, startPage, endPage, exportItem,
                                    includeDocProps, keepIRM, createBookmarks, docStructureTags,
                                    bitmapMissingFonts, useISO19005_1, ref oMissing1);
                            }
                            catch
                            {
                            }
                            ((MSWord._Document)WordDocument1).Close(ref oDoNotSave, ref oMissing, ref oMissing);
                            oWord1.Visible = false;
                            ((MSWord._Application)oWord1).Quit(ref oMissing, ref oMissing, ref oMissing);
                            // One Word instance is created and released per parcel, so a long
                            // range starts and ends Word once for every owner row.
                            int release = Marshal.ReleaseComObject(oWord1);
                            Marshal.ReleaseComObject(WordDocument1);
                            // The area in the workbook uses the same decimal-separator choice as
                            // the document.
                            string daTa = dTich.ToString();
                            if (checkBox8.Checked == true) daTa = daTa.Replace(".", ",");
                            // A worksheet gets at most 200 parcels. batDau counts sheets' parcels
                            // and is raised once per queried parcel that returned rows. When it
                            // passes 200, the current Table and Worksheet are closed and a new
                            // sheet named "Q" plus ketThuc is opened. batDau restarts at 1 because
                            // the parcel being written now is the first on the new sheet.
                            if (batDau > 200)
                            {
                                ketThuc++;
                                batDau = 1;
                                // This closing block must match the one written after the loop, so
                                // every Worksheet in the file has the same page setup and the
                                // workbook stays well formed.
                                wTextFileInfo.WriteLine(" </Table> ");
                                wTextFileInfo.WriteLine("<WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                                wTextFileInfo.WriteLine("   <PageSetup>");
                                wTextFileInfo.WriteLine("   <Header x:Margin='0.31496062992125984'/>");
                                wTextFileInfo.WriteLine("   <Footer x:Margin='0.31496062992125984'/>");
                                wTextFileInfo.WriteLine("   <PageMargins x:Bottom='0.39370078740157483' x:Left='0.89'");
                                wTextFileInfo.WriteLine("    x:Right='0.74803149606299213' x:Top='0.39370078740157483'/>");
                                wTextFileInfo.WriteLine("  </PageSetup>");
                                wTextFileInfo.WriteLine("  <Unsynced/>");
                                wTextFileInfo.WriteLine("  <Print>");
                                wTextFileInfo.WriteLine("   <ValidPrinterInfo/>");
                                wTextFileInfo.WriteLine("   <PaperSizeIndex>9</PaperSizeIndex>");
                                wTextFileInfo.WriteLine("   <HorizontalResolution>600</HorizontalResolution>");
                                wTextFileInfo.WriteLine("   <VerticalResolution>300</VerticalResolution>");
                                wTextFileInfo.WriteLine("  </Print>");
                                wTextFileInfo.WriteLine("  <Zoom>80</Zoom>");
                                wTextFileInfo.WriteLine("  <Selected/>");
                                wTextFileInfo.WriteLine("  <Panes>");
                                wTextFileInfo.WriteLine("   <Pane>");
                                wTextFileInfo.WriteLine("     <Number>3</Number>");
                                wTextFileInfo.WriteLine("    <ActiveRow>15</ActiveRow>");
                                wTextFileInfo.WriteLine("   <RangeSelection>R16C1:R22C11</RangeSelection>");
                                wTextFileInfo.WriteLine("  </Pane>");
                                wTextFileInfo.WriteLine("   </Panes>");
                                wTextFileInfo.WriteLine("  <ProtectObjects>False</ProtectObjects>");
                                wTextFileInfo.WriteLine("  <ProtectScenarios>False</ProtectScenarios>");
                                wTextFileInfo.WriteLine(" </WorksheetOptions>");
                                wTextFileInfo.WriteLine(" </Worksheet>");
                                // ketThuc starts at 1 for the first sheet "Q1" written in the
                                // header, so the second sheet is "Q2".
                                wTextFileInfo.WriteLine("    <Worksheet ss:Name='Q" + ketThuc + "'> ");
                                wTextFileInfo.WriteLine("  <Table ss:ExpandedColumnCount='12' ss:ExpandedRowCount='9999' x:FullColumns='1' ");
                                wTextFileInfo.WriteLine("   x:FullRows='1' ss:StyleID='s64' ss:DefaultColumnWidth='40.5' ");
                                wTextFileInfo.WriteLine("   ss:DefaultRowHeight='20.0625'> ");
                                wTextFileInfo.WriteLine("   <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Span='10'/> ");
                                wTextFileInfo.WriteLine("   <Column ss:Index='12' ss:StyleID='s64' ss:AutoFitWidth='0' ss:Width='5.25'/> ");
                            }

                            // Each parcel block is a fixed sequence of rows and spanned rows. The
                            // MergeDown values rely on the empty spanned rows that follow, for
                            // example MergeDown='3' with the Row Span='1' and the next row. Adding
                            // or removing a row shifts every later merge.
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                            // The title row spans 2 + 7 + 2 = 11 columns: a blank pair, the title,
                            // then the signature label. MergeDown='2' covers three rows: this one
                            // and the two written by Span='1'.
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='1' ss:MergeDown='2'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='6' ss:MergeDown='2' ss:StyleID='s103'><ss:Data      ss:Type='String' xmlns='http://www.w3.org/TR/REC-html40'><B>SỔ ĐỊA CHÍNH (ĐIỆN TỬ)<Font        html:Size='10'>&#10; PHẦN ĐĂNG KÝ THỬA ĐẤT&#10;</Font></B></ss:Data></Cell> ");
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='1' ss:MergeDown='2'><Data ss:Type='String'>Chữ ký điện tử</Data></Cell> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0' ss:Span='1'/> ");
                            wTextFileInfo.WriteLine(" <Row  ss:AutoFitHeight='0'> ");
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='m239576804'><Data ss:Type='String'>I - Thửa đất </Data></Cell> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                            // This cell merges down four rows: itself, the two rows of Span='1'
                            // and the 24.75-point row. m<Sup>2</Sup> uses the HTML markup allowed
                            // inside this ss:Data to print square metres.
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='10' ss:MergeDown='3' ss:StyleID='m239576884'><ss:Data      ss:Type='String' xmlns='http://www.w3.org/TR/REC-html40'>1.1  Số thửa: " + dr1["Ma_Thua"].ToString() + "      1.2 Số tờ: " + dr1["SH_BD"].ToString() + " &#13;&#10;1.3  Địa chỉ thửa đất: " + System.Security.SecurityElement.Escape(diaChiThuaDat.Trim()) + " &#13;&#10;1.4  Diện tích: " + daTa + " &#13;m<Sup>2</Sup><Font>&#10;1.5  Tài liệu đo đạc sử dụng: " + System.Security.SecurityElement.Escape(taiLieuDoDac.Trim()) + "</Font></ss:Data></Cell> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0' ss:Span='1'/> ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='24.75'/> ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='m239576904'><Data ss:Type='String'>II - " + nguoiSuDungQuanLy.Trim() + " </Data></Cell> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                            // Section II follows the same choice as the templates. Unticked gives
                            // a numbered first and second person with addresses. Ticked puts the
                            // spouse line under the first person. The household-head text from the
                            // co-user lookup stands in for a missing second person.
                            if (checkBox1.Checked == false)
                            {
                                // MergeDown='4' covers five rows: this one and the four from
                                // Span='3' below. The Data element opened here is closed by
                                // whichever branch runs last. Every branch must therefore end with
                                // </Data></Cell>, or the workbook is not well formed.
                                wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='10' ss:MergeDown='4' ss:StyleID='m239579656'><Data      ss:Type='String'>2.1  Người thứ nhất &#13;&#10;  - Tên: " + n + "&#13;&#10;");
                                wTextFileInfo.WriteLine(" - Địa chỉ: " + System.Security.SecurityElement.Escape(diaChi.Trim()) + "&#13;&#10;");
                                if (hOVaTen.Trim() != "")
                                {
                                    // hOVaTen2 was escaped when it was built and is only trimmed
                                    // here, while dChi2 is escaped at this point.
                                    wTextFileInfo.WriteLine("2.2 Người thứ hai &#13;&#10; - Tên: " + hOVaTen2.Trim() + "&#13;&#10; - Địa chỉ: " + System.Security.SecurityElement.Escape(dChi2.Trim()) + "</Data></Cell> ");
                                }
                                else
                                {
                                    // With neither a spouse name nor household text, one province
                                    // closes the cell without a 2.2 line. The others print "2.2"
                                    // with an empty name.
                                    if (cHuHo.Trim() == "")
                                    {
                                        if (Gob.strMaTinh != "56")
                                        {
                                            wTextFileInfo.WriteLine("2.2 Người thứ hai &#13;&#10; - Tên: </Data></Cell> ");
                                        }
                                        else
                                        {
                                            wTextFileInfo.WriteLine("</Data></Cell> ");
                                        }
                                    }
                                    else
                                    {
                                        wTextFileInfo.WriteLine("2.2 Người thứ hai &#13;&#10; - Tên: " + cHuHo.Trim() + "&#13;&#10;</Data></Cell> ");
                                    }

                                }
                            }
                            else
                            {
                                // In this layout the address comes after the spouse line. Without
                                // a second person, only the one-province branch writes the
                                // address, so in the other branches the cell shows no address
                                // line.
                                wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='10' ss:MergeDown='4' ss:StyleID='m239579656'><Data      ss:Type='String'>2.1  Người thứ nhất &#13;&#10; - Tên: " + n.Trim() + "&#13;&#10;");
                                if (hOVaTen.Trim() != "")
                                {
                                    wTextFileInfo.WriteLine("           " + tieuDeVoChong + hOVaTen2.Trim() + "&#13;&#10;");
                                    wTextFileInfo.WriteLine(" - Địa chỉ: " + System.Security.SecurityElement.Escape(diaChi.Trim()) + "</Data></Cell> ");
                                }
                                else
                                {
                                    if (cHuHo.Trim() == "")
                                    {
                                        if (Gob.strMaTinh != "56")
                                        {
                                            wTextFileInfo.WriteLine("2.2 Người thứ hai &#13;&#10; - Tên: </Data></Cell> ");
                                        }
                                        else wTextFileInfo.WriteLine(" - Địa chỉ: " + System.Security.SecurityElement.Escape(diaChi.Trim()) + "</Data></Cell> ");
                                    }
                                    else
                                    {
                                        wTextFileInfo.WriteLine("2.2 Người thứ hai &#13;&#10;- Tên: " + cHuHo.Trim() + "&#13;&#10;</Data></Cell> ");
                                    }
                                }
                            }
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0' ss:Span='3'/> ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='m239576924'><Data ss:Type='String'>III - " + quanLyVaSuDungDat.Trim() + "</Data></Cell> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                            // MergeDown='6' covers seven rows: this one and the six from Span='5'
                            // below. Item 3.4 shows NGUONgoc, while the Word field shows
                            // NGUONGOCDat.
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='10' ss:MergeDown='6' ss:StyleID='m239579676'><Data      ss:Type='String'>3.1 Hình thức sử dụng: " + System.Security.SecurityElement.Escape(hinhThucSuDung.Trim()) + " &#13;&#10;3.2 Loại đất: " + System.Security.SecurityElement.Escape(loaiDat.Trim()) + "&#13;&#10;3.3 Thời hạn sử dụng: ");
                            wTextFileInfo.WriteLine(" " + System.Security.SecurityElement.Escape(THOI_HAN.Trim()) + "&#13;&#10;3.4 Nguồn gốc sử dụng:  " + System.Security.SecurityElement.Escape(NGUONgoc.Trim()) + "&#13;&#10;");
                            // nghiaVuTaiChinh and hanChe are escaped but not trimmed here; both
                            // were set to "-/-" when empty.
                            wTextFileInfo.WriteLine("3.5 Nghĩa vụ tài chính: " + System.Security.SecurityElement.Escape(nghiaVuTaiChinh) + "&#13;&#10;3.6 Hạn chế sử dụng:" + System.Security.SecurityElement.Escape(hanCheQSDD.Trim()) + "&#13;&#10;3.7 Quyền sử dụng hạn chế đối với thửa đất liền kề: " + System.Security.SecurityElement.Escape(hanChe) + "</Data></Cell> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0' ss:Span='5'/> ");
                            wTextFileInfo.WriteLine(" <Row  ss:AutoFitHeight='0'> ");
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='m239576924'><Data ss:Type='String'>IV - Tài sản gắn liền với đất </Data></Cell> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                            // Section IV is fixed text with "./." placeholders and no data.
                            // MergeDown='5' covers six rows: this one and the five from Span='4'.
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='10' ss:MergeDown='5' ss:StyleID='m239576824'><Data      ss:Type='String'>4.1 Tài sản thứ nhất: &#13;&#10;a)Đặc điểm của tài sản:./.&#13;&#10;Chủ sở hữu:&#13;&#10;Hình thức sở hữu:./.&#13;&#10;Thời hạn sở hữu:./.&#13;&#10;b) Chủ sở hữu thứ hai:./.&#10;4.2 Tài sản thứ hai (ghi đối với trường hợp có nhiều tài sản):./.</Data></Cell> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0' ss:Span='4'/> ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='m239576924'><Data ss:Type='String'>V - Tình trạng pháp lý về quyền sử dụng đất, quyền sở hữu tài sản gắn liền với đất</Data></Cell> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                            // MergeDown='4' covers five rows: this one and the four from Span='3'
                            // below. soPhatHanh is not trimmed, so a missing serial shows as a run
                            // of spaces before the entry number.
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='10' ss:MergeDown='4' ss:StyleID='m239576864'><Data      ss:Type='String'>5.1 Thời điểm nhận hồ sơ đăng ký lần đầu: " + System.Security.SecurityElement.Escape(ngayCapCu.Trim()) + "&#13;&#10;5.2 Thời điểm đăng ký vào sổ địa chính: " + System.Security.SecurityElement.Escape(ngayBD.Trim()) + "&#13;&#10;5.3 Giấy tờ về nguồn gốc sử dụng, sở hữu:" + System.Security.SecurityElement.Escape(canCuCapGiay.Trim()) + "&#13;&#10;5.4 Giấy chứng nhận: Số seri: " + System.Security.SecurityElement.Escape(soPhatHanh) + "                ,Số vào sổ cấp GCN: " + System.Security.SecurityElement.Escape(soChuSuDung.Trim()) + " &#13;&#10;5.5 Hồ sơ thủ tục đăng ký số: " + System.Security.SecurityElement.Escape(soHoSoGoc.Trim()) + "</Data></Cell> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0' ss:Span='3'/> ");
                            wTextFileInfo.WriteLine(" <Row  ss:AutoFitHeight='0'> ");
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='m239579716'><Data ss:Type='String'>VI - Thay đổi về sử dụng đất, sở hữu tài sản gắn liền với đất</Data></Cell> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                            // The header of the change grid has four single cells plus a
                            // seven-column merge, 4 + 7 = 11 columns, matching the merges above.
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Thời điểm đăng ký</Data></Cell> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s67'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s67'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s68'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='m239576844'><Data ss:Type='String'>Nội dung thay đổi và cơ sở pháp lý</Data></Cell> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                            // Two empty ruled rows of 11 cells follow. The second uses the
                            // double-bottom styles and closes the frame of this parcel's page.
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s69'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s67'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s67'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s68'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s67'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s67'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s67'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s67'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s67'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s67'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s70'/> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s71'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s72'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s72'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s73'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s72'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s72'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s72'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s72'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s72'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s72'/> ");
                            wTextFileInfo.WriteLine(" <Cell ss:StyleID='s74'/> ");
                            wTextFileInfo.WriteLine(" </Row>  ");
                            // A 6.75-point spacer row separates this parcel's block from the next
                            // one.
                            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='6.75'/> ");
                            // progressBar1 advances by one for each document and wraps to 0 at
                            // 100, so it shows activity rather than overall progress.
                            tenFile = "";
                            if (progressBar1.Value < 100)
                            {
                                progressBar1.Value = progressBar1.Value + 1;
                            }
                            else
                            {
                                progressBar1.Value = 0;
                            }
                        }
                    }
                }
            }
            // The last sheet is always closed here, even when no parcel was found, so the file is
            // still a valid workbook with one empty sheet "Q1".
            wTextFileInfo.WriteLine(" <Row ss:AutoFitHeight='0'/> ");
            wTextFileInfo.WriteLine(" </Table> ");
            wTextFileInfo.WriteLine("<WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            wTextFileInfo.WriteLine("   <PageSetup>");
            wTextFileInfo.WriteLine("   <Header x:Margin='0.31496062992125984'/>");
            wTextFileInfo.WriteLine("   <Footer x:Margin='0.31496062992125984'/>");
            wTextFileInfo.WriteLine("   <PageMargins x:Bottom='0.39370078740157483' x:Left='0.89'");
            wTextFileInfo.WriteLine("    x:Right='0.74803149606299213' x:Top='0.39370078740157483'/>");
            wTextFileInfo.WriteLine("  </PageSetup>");
            wTextFileInfo.WriteLine("  <Unsynced/>");
            wTextFileInfo.WriteLine("  <Print>");
            wTextFileInfo.WriteLine("   <ValidPrinterInfo/>");
            wTextFileInfo.WriteLine("   <PaperSizeIndex>9</PaperSizeIndex>");
            wTextFileInfo.WriteLine("   <HorizontalResolution>600</HorizontalResolution>");
            wTextFileInfo.WriteLine("   <VerticalResolution>300</VerticalResolution>");
            wTextFileInfo.WriteLine("  </Print>");
            wTextFileInfo.WriteLine("  <Zoom>80</Zoom>");
            wTextFileInfo.WriteLine("  <Selected/>");
            wTextFileInfo.WriteLine("  <Panes>");
            wTextFileInfo.WriteLine("   <Pane>");
            wTextFileInfo.WriteLine("     <Number>3</Number>");
            wTextFileInfo.WriteLine("    <ActiveRow>15</ActiveRow>");
            wTextFileInfo.WriteLine("   <RangeSelection>R16C1:R22C11</RangeSelection>");
            wTextFileInfo.WriteLine("  </Pane>");
            wTextFileInfo.WriteLine("   </Panes>");
            wTextFileInfo.WriteLine("  <ProtectObjects>False</ProtectObjects>");
            wTextFileInfo.WriteLine("  <ProtectScenarios>False</ProtectScenarios>");
            wTextFileInfo.WriteLine(" </WorksheetOptions>");
            wTextFileInfo.WriteLine(" </Worksheet>");
            // </Workbook> closes the root element opened in the header and must be the last thing
            // written.
            wTextFileInfo.WriteLine("</Workbook>");
            // Close flushes the writer's buffer and releases the file. Until then the file on disk
            // can lack the last rows and the closing tags.
            wTextFileInfo.Close();
        }
    }
}
