/*
 * Exports a cadastral register for the commune in GlobalDefining.strMaXa from one query that joins
 * holder rows (ChuSD) to parcel rows (ThuaDat), where each result row becomes one parcel page. For
 * each row the method first inserts the derived values into SoDiaChinh. It then pads numbers and
 * swaps empty values for printed placeholders, fills a Word template's MERGEFIELDs and saves a
 * .doc and a .pdf in a folder per map sheet, and appends a 40-row page to a single SpreadsheetML
 * workbook. The workbook header is written before the loop, its closing tags after it, and a new
 * worksheet is opened every 200 parcels. The form field loadSoDiaChinhTDBD carries first the
 * SELECT and then each INSERT, check box state is read throughout the run, and CoKhong and
 * loadonsoFromRow turn row values into the flags the loop branches on.
 */
using LIS.Components;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using w = Microsoft.Office.Interop.Word;

namespace LIS
{
    public partial class frmSoDiaChinhDienTu : Form
    {
        /// <summary>
        /// Runs synchronously and reads and updates form controls (the check boxes,
        /// txtTaiLieuDoDac, progressBar1), so it belongs on the UI thread. Besides GlobalDefining
        /// it depends on the form members quehuongquan, strDonViDienTich, oMissing and oFalse, and
        /// on the lay… helpers, which it calls per parcel with the map sheet SH_BD and parcel
        /// Ma_Thua, or with the holder key Ma_CSD.
        /// </summary>
        private void xuatsodiachinhdientu()
        {
            // Every per-parcel value is declared here, outside the loop. Most are reassigned or
            // reset for each row, so a start value matters only where a row skips the assignment.
            // For example, sothutu starts as "2.2" and is reassigned only by parcels that have
            // co-users.
            string hotendaydu = ""; string ongdainguyen = ""; string namsinh = "  "; string hotendaydu2 = ""; string ongba2 = "";
            string ongbathuong = ""; string namsinh2 = "  "; string nammat2 = " "; string tennguoithunhat = ""; string tennguoithuhai = "";
            string tennguoitieptheo = "  "; string diachi = ""; string diachi2 = ""; string tieudevochong = ""; string nguoitieptheo = "  ";
            // All of these flags are overwritten from the row through CoKhong, or from the object
            // code, before any read. Later in the same pass, dudieukiencapgiay can still be forced
            // true by the province rule.
            bool gioitinh = true; bool chuho = true; bool dongsudung = false; bool gioitinhdongsudung = true;
            bool vochong = true; bool dudieukiencapgiay = true; bool languoisudung = true; bool dadangky = true;
            // dientich holds the measured area, which is rounded and may be replaced by the legal
            // area, only for printing. dientichchung and dientichrieng come from
            // layDienTichChungRieng and only shape the use-form text.
            double dientich = 0; double dientichchung = 0; double dientichrieng = 0; double dientichphaply = 0;
            string hinhthucsudung = ""; string thoihansudung = ""; string loaidat = ""; string sophathanh = ""; string sovaoso = "";
            string nguongocsudung = ""; string tenfile = ""; string giaytonhanthan = ""; string giaytonhanthan2 = ""; string diachithua = "";
            string hanchesudung = ""; string quatrinhbiendong = ""; string ngayvaoso = ""; string madoituong = "1"; string sohoso = "";
            string tailieudodac = ""; string ngaydangkylandau = ""; string giaytoveguongoc = ""; string nguongocghiso = "";
            string nhomsudung = "Người sử dụng đất"; string quyensudung = "Quyền sử dụng đất"; string loaidon = "1";
            string nghiavutaichinh = ""; string hanchelienke = ""; string sothutu = "2.2";
            // sodong counts parcels on the current worksheet, and sosheet gives its name (Q1, Q2
            // and so on). loaidonso, namcapcu and vitrigach only serve the province "68" title and
            // template choice, where namcapcu is cut down to its year.
            int sodong = 0; int sosheet = 1; int loaidonso = 0; string namcapcu = ""; int vitrigach = 0;
            tailieudodac = txtTaiLieuDoDac.Text.Trim();
            // The output root is StartupPath\CODE\CODESDC, with CODE the value of
            // GlobalDefining.strMaXa. The workbook is written here, and each map sheet gets its
            // own subfolder below it.
            string fileEx = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "SDC";
            if (!Directory.Exists(fileEx))
            {
                // CreateDirectory also creates any missing parent folder, so the CODE folder under
                // the startup path does not need to exist beforehand.
                Directory.CreateDirectory(fileEx);
            }

            // The file gets an .xls extension but holds SpreadsheetML (XML Spreadsheet 2003) text.
            // It is written row by row as parcels are processed and finished only after the loop.
            fileEx = fileEx + "\\" + GlobalDefining.strMaXa + "-SoDiaChinhDienTu.xls";
            // This StreamWriter overload replaces any existing file and writes UTF-8. That
            // encoding matches the XML declaration below, which names none, so the Vietnamese text
            // in the cells is encoded as the declaration implies.
            StreamWriter sw = new StreamWriter(@fileEx);
            // Save this to a file
            sw.WriteLine("<?xml version='1.0'?>");
            // The mso-application processing instruction marks the XML as an Excel spreadsheet, so
            // the system can route it to Excel. It must follow the XML declaration and come before
            // the root element.
            sw.WriteLine(" <?mso-application progid='Excel.Sheet'?>");
            // The default namespace and the ss prefix are the same spreadsheet namespace, so
            // elements and attributes may use either form. The html prefix is the one the
            // rich-text title cell uses for html:Size.
            sw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            sw.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel'");
            sw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // Fixed document properties are written unchanged on every run. They describe the
            // workbook file only, and nothing else in the export refers to them.
            sw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            sw.WriteLine("  <Author>Sample Author</Author>");
            sw.WriteLine("  <LastAuthor>Sample Editor</LastAuthor>");
            sw.WriteLine("  <LastPrinted>2015-09-30T07:51:22Z</LastPrinted>");
            sw.WriteLine("  <Created>2015-03-29T02:50:02Z</Created>");
            sw.WriteLine("  <LastSaved>2015-09-30T07:51:24Z</LastSaved>");
            sw.WriteLine("  <Company>Sample Company</Company>");
            sw.WriteLine("  <Version>15.00</Version>");
            sw.WriteLine(" </DocumentProperties>");
            sw.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            sw.WriteLine("  <AllowPNG/>");
            sw.WriteLine(" </OfficeDocumentSettings>");
            // Window size and position only affect how Excel first displays the workbook. No cell
            // content or layout depends on them.
            sw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine("  <WindowHeight>8850</WindowHeight>");
            sw.WriteLine(" <WindowWidth>11355</WindowWidth>");
            sw.WriteLine("  <WindowTopX>480</WindowTopX>");
            sw.WriteLine(" <WindowTopY>90</WindowTopY>");
            sw.WriteLine("    <ProtectStructure>False</ProtectStructure>");
            sw.WriteLine("    <ProtectWindows>False</ProtectWindows>");
            sw.WriteLine("   </ExcelWorkbook>");
            // Every ss:StyleID used by a cell further down needs a Style here with exactly that
            // ID. The Default style sets Arial, and the styles below set Times New Roman for their
            // own cells.
            sw.WriteLine(" <Styles> ");
            sw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'> ");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
            sw.WriteLine(" <Borders/> ");
            sw.WriteLine(" <Font ss:FontName='Arial'/> ");
            sw.WriteLine(" <Interior/> ");
            sw.WriteLine(" <NumberFormat/> ");
            sw.WriteLine(" <Protection/> ");
            sw.WriteLine(" </Style> ");
            // In the m-prefixed styles, the Double, weight 3 left and right borders draw the thick
            // outer frame of each parcel page. Their thin top and bottom borders mark the bands
            // between sections, and WrapText lets multi-line body cells break at their line-break
            // references.
            sw.WriteLine(" <Style ss:ID='m308660368'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m308660388'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m308660408'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m308660428'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m308660448'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m308660468'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m308659744'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m308659764'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m308659784'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m308659804'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m308659824'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m308659844'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            sw.WriteLine(" </Style> ");
            // m239579656 formats the merged section II body with the holder names. Wrapping keeps
            // its several lines inside the five merged rows.
            sw.WriteLine(" <Style ss:ID='m239579656'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            sw.WriteLine(" </Style> ");
            // m239579676 formats the merged section III body: use form, land type, term, origin,
            // obligations and restrictions.
            sw.WriteLine(" <Style ss:ID='m239579676'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m239579696'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            // m239579716 is the bold section VI heading. It has no top border, and its thin bottom
            // border runs above the change table.
            sw.WriteLine(" <Style ss:ID='m239579716'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m239579736'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m239576804'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            // m239576824 formats the section IV body. It has frame borders and a thin top, with no
            // bottom border, because the next heading draws its own top line.
            sw.WriteLine(" <Style ss:ID='m239576824'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            sw.WriteLine(" </Style> ");
            // m239576844 is the centred header over the seven merged content columns of the change
            // table. Its thin left border meets the narrow date cells, and its Double right border
            // continues the frame.
            sw.WriteLine(" <Style ss:ID='m239576844'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'/> ");
            sw.WriteLine(" </Style> ");
            // m239576864 formats the section V body, which holds the dates, origin papers,
            // certificate numbers and file number.
            sw.WriteLine(" <Style ss:ID='m239576864'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='m239576884'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
            sw.WriteLine(" </Style> ");
            // m239576904 is the section II heading, whose text comes from nhomsudung.
            sw.WriteLine(" <Style ss:ID='m239576904'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            // m239576924 is shared by the headings of sections III, IV and V.
            sw.WriteLine(" <Style ss:ID='m239576924'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            // s64 is the table default style and the style of the narrow column 12. s65 is the
            // default for columns 1 to 11 through the first Column element.
            sw.WriteLine(" <Style ss:ID='s64'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s65'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            sw.WriteLine(" </Style> ");
            // s66 to s74 draw the grid of the section VI change table. s66, s69 and s71 carry the
            // Double left frame border, and s68 and s73 end the date area with a thin right
            // border. s70 and s74 carry the Double right frame border, and s71 to s74 add the
            // Double bottom border that closes the page frame on the last grid row.
            sw.WriteLine(" <Style ss:ID='s66'> ");
            sw.WriteLine(" <Alignment ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s67'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s68'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s69'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s70'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s71'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s72'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s73'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" <Style ss:ID='s74'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/> ");
            sw.WriteLine(" <Borders> ");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/> ");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            sw.WriteLine(" </Borders> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
            sw.WriteLine(" </Style> ");
            // s103 is the page title: 18-point bold, centred and wrapped, so the smaller subtitle
            // inside the same cell can sit on its own line.
            sw.WriteLine(" <Style ss:ID='s103'> ");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top' ss:WrapText='1'/> ");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='18' ss:Bold='1'/> ");
            sw.WriteLine(" </Style> ");
            sw.WriteLine(" </Styles> ");
            // Worksheets are named Q plus the sheet counter. This first one is Q1, and every later
            // sheet repeats the same Table header and Column definitions.
            sw.WriteLine("    <Worksheet ss:Name='Q1'> ");
            // Column 11 is spanned by the first Column element (Span='10' covers columns 1 to 11).
            // Column 12 is a narrow margin column, and every MergeAcross='10' cell spans columns 1
            // to 11.
            sw.WriteLine("  <Table ss:ExpandedColumnCount='12' ss:ExpandedRowCount='9999' x:FullColumns='1' ");
            // Sizes are in points. ExpandedRowCount='9999' stays above what a full sheet needs:
            // each parcel page is 40 rows, so 200 parcels use 8000 rows.
            sw.WriteLine("   x:FullRows='1' ss:StyleID='s64' ss:DefaultColumnWidth='40.5' ");
            sw.WriteLine("   ss:DefaultRowHeight='20.0625'> ");
            sw.WriteLine("   <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Span='10'/> ");
            sw.WriteLine("   <Column ss:Index='12' ss:StyleID='s64' ss:AutoFitWidth='0' ss:Width='5.25'/> ");
            // The join pairs each parcel with its holder through Ma_Xa and Ma_CSD, giving one row
            // per matching pair, so a holder with three parcels yields three rows. Columns named
            // explicitly are holder data. b.* supplies every parcel column read later, such as
            // Dien_Tich, SH_BD, Ma_Thua, LoaiDon, NgayCapCu and Ma_CSD.
            loadSoDiaChinhTDBD = "SELECT Ho_CSD, Ten_CSD, Ma_DTSD, Nam_Sinh, NamMat, So_CMND,NGAY_CAP, CAP_TAI, NgayCapVC, CapTaiVC,  Gioi_Tinh, Dia_DanhO, Dia_Chi, [HO_TEN(V/C)], NamSinhVC, NamMatVC, CMNDVC, DiaChiVC, ";
            loadSoDiaChinhTDBD += " ChuHo, DongChuSuDung,GioiTinhDongSuDung,VoChong, SoNha,GiayPhepDKKD, So_QDTL,  CoQuanQDTL, DN, NGAY_QD, NgayCapDKKD, b.*  ";
            // The commune code is embedded as a quoted literal with its single quotes doubled.
            // Once the query has run, this field is overwritten with the INSERT text inside the
            // loop.
            loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + " from ChuSD a, ThuaDat b Where a.Ma_Xa = b.Ma_Xa and a.Ma_CSD = b.Ma_CSD and b.Ma_Xa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
            // Without this option every parcel of the commune is exported, registered or not.
            // dadangky later blanks the term, origin and book number of unregistered parcels.
            if (chkthuadadangky.Checked)
            {
                // Province "56" filters on DaDangKy, and all others on DN. abs(...) = 1 matches a
                // true value whether it is stored as 1 or -1.
                if (GlobalDefining.strMaTinh != "56")
                {
                    loadSoDiaChinhTDBD += " and abs(DN) = 1 ";
                }
                else
                {
                    loadSoDiaChinhTDBD += " and abs(DaDangKy) = 1 ";
                }
            }
            // Rows come ordered by map sheet and then parcel, so the sheets and folders are filled
            // in that order.
            loadSoDiaChinhTDBD += " order by SH_BD, Ma_Thua ";
            // The query result is read from ketnoicsdltdbd.oDataSet right after this call, and
            // dtSoDiaChinh keeps the first table as a form field.
            ketnoicsdltdbd.ConnectDB(loadSoDiaChinhTDBD);
            // With no result table, no parcel page, Word file or SoDiaChinh row is produced.
            if (ketnoicsdltdbd.oDataSet.Tables.Count > 0)
            {
                dtSoDiaChinh = ketnoicsdltdbd.oDataSet.Tables[0];
                // Each row yields one INSERT into SoDiaChinh, a .doc and a .pdf when Word manages
                // to save them, and one 40-row page on the current worksheet.
                foreach (DataRow soDiaChinhTDBD2 in dtSoDiaChinh.Rows)
                {
                    // The counter is incremented before the sheet check, so it already counts the
                    // parcel being written. The 201st parcel on a sheet finds 201 and opens the
                    // next sheet.
                    sodong++;
                    // The name is the family part, a space, then the given part, so an empty Ho
                    // leaves a leading space. It stays unescaped here and is escaped only where it
                    // goes into the XML.
                    hotendaydu = soDiaChinhTDBD2["Ho_CSD"].ToString() + " " + soDiaChinhTDBD2["Ten_CSD"].ToString();
                    // The code is compared as text against "1" and "10" to "12", so a value such
                    // as "01" matches none of them and takes the paths for other holders.
                    madoituong = soDiaChinhTDBD2["Ma_DTSD"].ToString().Trim();
                    // Yes/No columns read as True/False or as a number (-1 or 1 is yes); an empty
                    // value from a null column reads as no.
                    gioitinh = CoKhong(soDiaChinhTDBD2["Gioi_Tinh"]);
                    chuho = CoKhong(soDiaChinhTDBD2["ChuHo"]);
                    dongsudung = CoKhong(soDiaChinhTDBD2["DongChuSuDung"]);
                    gioitinhdongsudung = CoKhong(soDiaChinhTDBD2["GioiTinhDongSuDung"]);
                    vochong = CoKhong(soDiaChinhTDBD2["VoChong"]);
                    dudieukiencapgiay = CoKhong(soDiaChinhTDBD2["dudieukiencapgiay"]);
                    dadangky = CoKhong(soDiaChinhTDBD2["DN"]);
                    // loaidonso is used only for province "68": it decides whether the "Hộ" title
                    // is used (line 498) and which template applies (line 1306).
                    loadonsoFromRow(soDiaChinhTDBD2, out loaidonso);
                    // ToString of a DBNull is empty, so a null NgayCapCu also gives an empty
                    // namcapcu. In province "68" with loaidonso 1 and combined legal-papers
                    // printing, that leads to no template being added.
                    if (soDiaChinhTDBD2["NgayCapCu"].ToString().Trim() == "")
                    {
                        namcapcu = "";
                    }
                    else
                    {
                        namcapcu = soDiaChinhTDBD2["NgayCapCu"].ToString().Trim();
                        // Keeps only the text after the last slash, e.g. "12/05/2009" becomes
                        // "2009". With no slash, or a slash only at index 0, the whole trimmed
                        // value is kept.
                        vitrigach = namcapcu.LastIndexOf("/");
                        if (vitrigach > 0)
                        {
                            namcapcu = namcapcu.Substring(vitrigach + 1);
                        }
                    }
                    // The holder fields are declared outside the loop, so they are reset here.
                    // Otherwise the values of the previous parcel would carry into this one.
                    ongba2 = " ";
                    ongbathuong = " ";
                    ongdainguyen = " ";
                    hotendaydu2 = " ";
                    diachi2 = " ";
                    giaytonhanthan = " ";
                    giaytonhanthan2 = " ";
                    namsinh = " ";
                    namsinh2 = " ";
                    nammat2 = "  ";
                    tieudevochong = " ";
                    tennguoithunhat = "";
                    tennguoithuhai = "";
                    nguoitieptheo = "  ";
                    // tennguoitieptheo stays empty unless the parcel has co-users. The sheet uses
                    // this emptiness to choose between an empty "2.2" line and the co-user's name.
                    tennguoitieptheo = "";
                    nghiavutaichinh = "";
                    hanchelienke = "";

                    // Object codes "10", "11" and "12" are state-managed land: the headings switch
                    // to the management wording, and eligibility handling at line 915 differs.
                    if (madoituong == "10" || madoituong == "11" || madoituong == "12")
                    {
                        languoisudung = false;
                    }
                    else
                    {
                        languoisudung = true;
                    }
                    // nhomsudung and quyensudung feed the headings of sections II and III and the
                    // Word fields NguoiSuDungQuanLy and QuyenSuDungQuanLy. Both are set for every
                    // parcel, so no wording carries over from the previous one.
                    if (madoituong == "10" || madoituong == "11" || madoituong == "12")
                    {
                        nhomsudung = "Người được Nhà nước giao quản lý đất";
                        quyensudung = "Quyền quản lý đất";
                    }
                    else
                    {
                        nhomsudung = "Người sử dụng đất";
                        quyensudung = "Quyền sử dụng đất";
                    }
                    // Province "91" always uses the combined wording, whatever the object code.
                    if (GlobalDefining.strMaTinh == "91")
                    {
                        nhomsudung = "Người sử dụng đất/Người được Nhà nước giao quản lý đất";
                        quyensudung = "Quyền sử dụng đất/Quyền quản lý đất";
                    }
                    // ongdainguyen is the capitalised title printed before the first holder's
                    // name. ongbathuong is the same title in lower case, used inside the
                    // shared-area sentence. A true gioitinh selects the "ông" forms and false the
                    // "bà" forms.
                    if (chuho == true)
                    {
                        // In province "68", a household head whose loaidonso is 0 gets the
                        // personal title "Ông"/"Bà" instead of "Hộ ông"/"Hộ bà".
                        if (GlobalDefining.strMaTinh == "68")
                        {
                            if (loaidonso == 0)
                            {
                                if (gioitinh == true)
                                {
                                    ongdainguyen = "Ông";
                                    ongbathuong = "ông";
                                }
                                else
                                {
                                    ongdainguyen = "Bà";
                                    ongbathuong = "bà";
                                }
                            }
                            else
                            {
                                if (gioitinh == true)
                                {
                                    ongdainguyen = "Hộ ông";
                                    ongbathuong = "hộ ông";
                                }
                                else
                                {
                                    ongdainguyen = "Hộ bà";
                                    ongbathuong = "hộ bà";
                                }
                            }
                        }
                        else
                        {
                            // Outside province "68", every household head gets the household form
                            // "Hộ ông" or "Hộ bà", whatever loaidonso holds.
                            if (gioitinh == true)
                            {
                                ongdainguyen = "Hộ ông";
                                ongbathuong = "hộ ông";
                            }
                            else
                            {
                                ongdainguyen = "Hộ bà";
                                ongbathuong = "hộ bà";
                            }
                        }
                    }
                    else
                    {
                        // A holder who is not a household head gets the personal title in every
                        // province.
                        if (gioitinh == true)
                        {
                            ongdainguyen = "Ông";
                            ongbathuong = "ông";
                        }
                        else
                        {
                            ongdainguyen = "Bà";
                            ongbathuong = "bà";
                        }
                    }
                    // The place text is compared case-insensitively with "xâm canh" through
                    // ToLower, so "Xâm Canh" also selects the stored full address.
                    string diachisudat = soDiaChinhTDBD2["Dia_DanhO"].ToString().Trim();
                    // For "xâm canh" holders the stored full address is used as is. Otherwise the
                    // address is built from house number, place and quehuongquan, e.g. "12" +
                    // "Thôn A" gives "12 Thôn A, " followed by quehuongquan.
                    if (diachisudat.ToLower() == "xâm canh")
                    {
                        diachi = soDiaChinhTDBD2["Dia_Chi"].ToString().Trim() + " ";
                    }
                    else
                    {
                        // diachisudat is reused here for the house number after its first value
                        // has been copied into diachi.
                        diachi = diachisudat;
                        diachisudat = soDiaChinhTDBD2["SoNha"].ToString().Trim();
                        if (diachisudat != "")
                        {
                            diachi = diachisudat + " " + diachi;
                        }
                        if (diachi != "")
                        {
                            diachi = diachi + ", " + quehuongquan.Trim();
                        }
                        else
                        {
                            // With neither a place nor a house number, the address is only
                            // quehuongquan, with no leading comma.
                            diachi = quehuongquan.Trim();
                        }
                    }

                    // The column name contains a slash and parentheses, which is why the SELECT
                    // brackets it. It is read here under the same name.
                    hotendaydu2 = soDiaChinhTDBD2["HO_TEN(V/C)"].ToString().Trim();
                    if (hotendaydu2.Trim() != "")
                    {
                        // A second holder's own stored address takes priority over any address
                        // filled in further below.
                        if (soDiaChinhTDBD2["DiaChiVC"].ToString().Trim() != "")
                        {
                            diachi2 = soDiaChinhTDBD2["DiaChiVC"].ToString().Trim();
                        }
                        // Co-users get a title from their own gender flag and no spouse heading,
                        // so tieudevochong stays blank for them.
                        if (dongsudung == true)
                        {
                            if (gioitinhdongsudung == true)
                            {
                                ongba2 = "Ông ";
                            }
                            else
                            {
                                ongba2 = "Bà ";
                            }
                        }
                        else
                        {
                            // A spouse with no own address takes the first holder's address only
                            // when VoChong is set. Line 612 later fills any remaining empty
                            // address for every second holder.
                            if (diachi2 == "" && vochong == true)
                            {
                                diachi2 = diachi;
                            }
                            // The spouse title is the opposite of the first holder's gender.
                            if (gioitinh == true)
                            {
                                ongba2 = "Bà ";
                            }
                            else
                            {
                                ongba2 = "Ông ";
                            }
                            // layTieuDeVoChong receives the first holder's gender. The trailing
                            // space separates that heading from the spouse's name in combined
                            // printing.
                            tieudevochong = layTieuDeVoChong(gioitinh) + " ";
                        }
                    }
                    // After this step, a named second holder has a non-blank address whenever the
                    // first holder has one.
                    if (hotendaydu2.Trim() != "")
                    {
                        if (diachi2.Trim() == "")
                        {
                            diachi2 = diachi;
                        }
                    }
                    else
                    {
                        // Two spaces mark "no second holder" while still passing the != "" checks
                        // when the row is stored. Later tests use Trim() to detect it.
                        hotendaydu2 = "  ";
                    }
                    // The sheet version of the name is escaped with SecurityElement.Escape, which
                    // turns &, <, >, quotes and apostrophes into entities. The title is fixed text
                    // and is added without escaping, while the Word fields receive the raw
                    // hotendaydu instead.
                    tennguoithunhat = ongdainguyen + " " + System.Security.SecurityElement.Escape(hotendaydu.ToUpper());
                    if (GlobalDefining.strMaTinh == "91")
                    {
                        tennguoithunhat = ongdainguyen + " " + System.Security.SecurityElement.Escape(hotendaydu);
                    }
                    // Birth year is preferred. The death year is shown only when no birth year
                    // exists.
                    if (soDiaChinhTDBD2["NAM_SINH"].ToString().Trim() != "")
                    {
                        // The SELECT names this column Nam_Sinh, and DataRow lookup falls back to
                        // a case-insensitive match, so NAM_SINH still finds it. namsinh keeps its
                        // prefix, so a year 1960 becomes ", năm sinh 1960" in both the Word field
                        // and the stored NamSinh.
                        namsinh = ", năm sinh " + soDiaChinhTDBD2["NAM_SINH"].ToString().Trim();
                        tennguoithunhat += System.Security.SecurityElement.Escape(namsinh);
                    }
                    else
                    {
                        // Example: an empty Nam_Sinh with NamMat 1990 gives ", năm chết 1990".
                        // With neither year, namsinh stays the single space set at the reset.
                        if (soDiaChinhTDBD2["NamMat"].ToString().Trim() != "")
                        {
                            namsinh = ", năm chết " + soDiaChinhTDBD2["NamMat"].ToString().Trim();
                            tennguoithunhat += System.Security.SecurityElement.Escape(namsinh);
                        }
                    }
                    if (dongsudung == true)
                    {
                        // Elements 0, 1 and 3 of the co-user info are used here, and element 2
                        // (shared area text) is used at line 884.
                        nguoitieptheo = layThongTinDongSuDung(soDiaChinhTDBD2["Ma_CSD"].ToString().Trim())[0];
                        // Element 1 replaces sothutu, which the Word field tt prints. Element 3 is
                        // the co-user name that fills the sheet's "2.2" line when there is no
                        // second holder.
                        sothutu = layThongTinDongSuDung(soDiaChinhTDBD2["Ma_CSD"].ToString().Trim())[1];
                        tennguoitieptheo = layThongTinDongSuDung(soDiaChinhTDBD2["Ma_CSD"].ToString().Trim())[3];
                    }
                    // Only object code "1" gets ID card details. Other holders get a business
                    // licence, or a founding decision, and no title.
                    if (madoituong == "1")
                    {
                        // A paper line appears only when So_CMND is filled. Otherwise the name
                        // line gets no papers and giaytonhanthan keeps the single space from the
                        // reset.
                        if (soDiaChinhTDBD2["So_CMND"].ToString().Trim() != "")
                        {
                            // With the legal-papers option only the number is printed, after a
                            // fixed label, with no issue date or place. The CR LF references are
                            // added after escaping, so they reach the XML intact and break the
                            // line inside the cell.
                            if (chkGiayToPhapNhan.Checked)
                            {
                                giaytonhanthan = " CMND số: " + soDiaChinhTDBD2["So_CMND"].ToString().Trim();
                                tennguoithunhat = tennguoithunhat + "&#13;&#10;            Giấy tờ pháp nhân hoặc nhân thân:" + System.Security.SecurityElement.Escape(giaytonhanthan);
                            }
                            else
                            {
                                // Otherwise the papers read "CMND số: N", followed by ", cấp ngày
                                // D" and the issuing police office when those columns are filled.
                                giaytonhanthan = "CMND số: " + soDiaChinhTDBD2["So_CMND"].ToString().Trim();
                                if (soDiaChinhTDBD2["Ngay_Cap"].ToString().Trim() != "")
                                {
                                    giaytonhanthan = giaytonhanthan + ", cấp ngày " + soDiaChinhTDBD2["Ngay_Cap"].ToString().Trim();
                                }
                                if (soDiaChinhTDBD2["Cap_Tai"].ToString().Trim() != "")
                                {
                                    // Example: "Hà Nội" upper-cases to "HÀ NỘI" and gives ", tại
                                    // Công an thành phố Hà Nội". "TP. Hồ Chí Minh" gives ", tại
                                    // Công an TP. Hồ Chí Minh", and any other name, such as "Nghệ
                                    // An", gives ", tại Công an tỉnh Nghệ An".
                                    string noicap = soDiaChinhTDBD2["Cap_Tai"].ToString().Trim();
                                    // The five centrally governed cities are written as "thành
                                    // phố", except Ho Chi Minh City, which is written without it.
                                    // Every other issuing place is treated as a province.
                                    if (noicap.ToUpper() != "TP.HỒ CHÍ MINH" && noicap.ToUpper() != "TP. HỒ CHÍ MINH" && noicap.ToUpper() != "HÀ NỘI" && noicap.ToUpper() != "HẢI PHÒNG" && noicap.ToUpper() != "ĐÀ NẴNG" && noicap.ToUpper() != "CẦN THƠ")
                                    {
                                        noicap = ", tại Công an tỉnh " + noicap;
                                    }
                                    else
                                    {
                                        if (noicap.ToUpper() != "TP.HỒ CHÍ MINH" && noicap.ToUpper() != "TP. HỒ CHÍ MINH")
                                        {
                                            noicap = ", tại Công an thành phố " + noicap;
                                        }
                                        else
                                        {
                                            noicap = ", tại Công an " + noicap;
                                        }
                                    }
                                    giaytonhanthan += noicap;
                                }
                                // The papers go on their own line under the name and year on the
                                // sheet. The Word template receives them separately through the
                                // GiayToNhanThan field.
                                tennguoithunhat = tennguoithunhat + "&#13;&#10;" + System.Security.SecurityElement.Escape(giaytonhanthan);
                            }
                        }
                    }
                    else
                    {
                        // For any object code other than "1", the title becomes a single space and
                        // the name line is rebuilt, which drops any birth or death year appended
                        // above.
                        ongdainguyen = " ";
                        tennguoithunhat = System.Security.SecurityElement.Escape(hotendaydu);
                        if (soDiaChinhTDBD2["GiayPhepDKKD"].ToString().Trim() != "")
                        {
                            giaytonhanthan = " Giấy phép đăng ký kinh doanh số: " + soDiaChinhTDBD2["GiayPhepDKKD"].ToString().Trim();
                            if (soDiaChinhTDBD2["NgayCapDKKD"].ToString().Trim() != "")
                            {
                                giaytonhanthan = giaytonhanthan + " cấp ngày: " + soDiaChinhTDBD2["NgayCapDKKD"].ToString().Trim();
                            }
                            // With a business licence the name is upper-cased, and name plus
                            // papers are escaped as one piece. The papers text starts with a
                            // space, so a comma and two spaces separate it from the name.
                            tennguoithunhat = System.Security.SecurityElement.Escape(hotendaydu.ToUpper() + ", " + giaytonhanthan);
                        }
                        else
                        {
                            if (soDiaChinhTDBD2["So_QDTL"].ToString().Trim() != "")
                            {
                                giaytonhanthan = " Quyết định thành lập số: " + soDiaChinhTDBD2["So_QDTL"].ToString().Trim();
                                if (soDiaChinhTDBD2["NGAY_QD"].ToString().Trim() != "")
                                {
                                    giaytonhanthan = giaytonhanthan + " ngày: " + soDiaChinhTDBD2["NGAY_QD"].ToString().Trim();
                                }
                                if (soDiaChinhTDBD2["CoQuanQDTL"].ToString().Trim() != "")
                                {
                                    giaytonhanthan = giaytonhanthan + ", cơ quan quyết định thành lập: " + soDiaChinhTDBD2["CoQuanQDTL"].ToString().Trim();
                                }
                                // Without a licence, a founding decision is used the same way,
                                // adding its date and deciding body when present. With neither,
                                // the name stays as stored and is not upper-cased.
                                tennguoithunhat = System.Security.SecurityElement.Escape(hotendaydu.ToUpper() + ", " + giaytonhanthan);
                            }
                            else
                            {
                                // Three spaces keep giaytonhanthan non-empty, so the later
                                // placeholder for an empty value does not replace it.
                                giaytonhanthan = "   ";
                            }
                        }
                        // These blanks are spaces, not empty strings. The INSERT therefore stores
                        // them as text rather than null, and the Word fields OngBa2, OngBa and
                        // NamSinh print blank.
                        ongba2 = " ";
                        ongdainguyen = " ";
                        namsinh = "  ";
                    }
                    // Runs only for a named second holder. Without one, hotendaydu2 is two spaces,
                    // which Trim turns empty.
                    if (hotendaydu2.Trim() != "")
                    {
                        // For an individual second holder, the name is upper-cased and, unlike the
                        // first holder, gets both the birth year and the death year when both
                        // exist. Each year text is escaped before being appended.
                        if (madoituong == "1")
                        {
                            tennguoithuhai = System.Security.SecurityElement.Escape(hotendaydu2.ToUpper());
                            // With the combined spouse option the spouse's name is printed without
                            // "Ông"/"Bà", since the title comes from tieudevochong (line 1730).
                            if (!chkInChungVoChong.Checked)
                            {
                                tennguoithuhai = ongba2 + System.Security.SecurityElement.Escape(hotendaydu2.ToUpper());
                            }
                            if (soDiaChinhTDBD2["NamSinhVC"].ToString().Trim() != "")
                            {
                                namsinh2 = ", năm sinh " + soDiaChinhTDBD2["NamSinhVC"].ToString().Trim();
                                tennguoithuhai += System.Security.SecurityElement.Escape(namsinh2);
                            }
                            if (soDiaChinhTDBD2["NamMatVC"].ToString().Trim() != "")
                            {
                                nammat2 = ", năm chết " + soDiaChinhTDBD2["NamMatVC"].ToString().Trim();
                                tennguoithuhai += System.Security.SecurityElement.Escape(nammat2);
                            }
                        }
                        else
                        {
                            // For other object codes the second name is printed as stored, with no
                            // title and no years.
                            tennguoithuhai = System.Security.SecurityElement.Escape(hotendaydu2);
                        }
                        if (soDiaChinhTDBD2["CMNDVC"].ToString().Trim() != "")
                        {
                            // A co-user, or a spouse printed separately, gets " CMND số: N" only.
                            // A living spouse printed combined gets the full form with issue date
                            // and issuing office, built exactly like the first holder's.
                            if (dongsudung == false)
                            {
                                if (chkInChungVoChong.Checked)
                                {
                                    // A spouse with a death year gets no ID text when printed
                                    // combined.
                                    if (soDiaChinhTDBD2["NamMatVC"].ToString().Trim() == "")
                                    {
                                        if (chkGiayToPhapNhan.Checked)
                                        {
                                            giaytonhanthan2 = "Giấy tờ pháp nhân hoặc nhân thân: CMND số: " + soDiaChinhTDBD2["CMNDVC"].ToString().Trim();
                                        }
                                        else
                                        {
                                            giaytonhanthan2 = "CMND số: " + soDiaChinhTDBD2["CMNDVC"].ToString().Trim();
                                            if (soDiaChinhTDBD2["NgayCapVC"].ToString().Trim() != "")
                                            {
                                                giaytonhanthan2 = giaytonhanthan2 + ", cấp ngày " + soDiaChinhTDBD2["NgayCapVC"].ToString().Trim();
                                            }
                                            if (soDiaChinhTDBD2["CapTaiVC"].ToString().Trim() != "")
                                            {
                                                string noicap2 = soDiaChinhTDBD2["CapTaiVC"].ToString().Trim();
                                                if (noicap2.ToUpper() != "TP.HỒ CHÍ MINH" && noicap2.ToUpper() != "TP. HỒ CHÍ MINH" && noicap2.ToUpper() != "HÀ NỘI" && noicap2.ToUpper() != "HẢI PHÒNG" && noicap2.ToUpper() != "ĐÀ NẴNG" && noicap2.ToUpper() != "CẦN THƠ")
                                                {
                                                    noicap2 = ", tại Công an tỉnh " + noicap2;
                                                }
                                                else
                                                {
                                                    if (noicap2.ToUpper() != "TP.HỒ CHÍ MINH" && noicap2.ToUpper() != "TP. HỒ CHÍ MINH")
                                                    {
                                                        noicap2 = ", tại Công an thành phố " + noicap2;
                                                    }
                                                    else
                                                    {
                                                        noicap2 = ", tại Công an " + noicap2;
                                                    }
                                                }
                                                giaytonhanthan2 += noicap2;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // In combined printing, a spouse with a death year gets a
                                        // single space for the Word field GiayToNhanThan2.
                                        giaytonhanthan2 = " ";
                                    }
                                }
                                else
                                {
                                    giaytonhanthan2 = " CMND số: " + soDiaChinhTDBD2["CMNDVC"].ToString().Trim();
                                }
                            }
                            else
                            {
                                giaytonhanthan2 = " CMND số: " + soDiaChinhTDBD2["CMNDVC"].ToString().Trim();
                            }
                            // With the legal-papers option the sheet line is a fixed label
                            // followed by the escaped raw CMNDVC, whatever giaytonhanthan2 holds.
                            // Without the option, the sheet line is the escaped giaytonhanthan2 on
                            // a new line.
                            if (chkGiayToPhapNhan.Checked)
                            {
                                tennguoithuhai = tennguoithuhai + "&#13;&#10;            Giấy tờ pháp nhân hoặc nhân thân: CMND số: " + System.Security.SecurityElement.Escape(soDiaChinhTDBD2["CMNDVC"].ToString().Trim());
                            }
                            else
                            {
                                tennguoithuhai = tennguoithuhai + "&#13;&#10;" + System.Security.SecurityElement.Escape(giaytonhanthan2);
                            }
                        }
                        else
                        {
                            // Without CMNDVC, only combined printing prepares a label with no
                            // number, and it is used for the Word field alone. The sheet gets no
                            // paper line for the second holder.
                            if (chkInChungVoChong.Checked)
                            {
                                if (soDiaChinhTDBD2["NamMatVC"].ToString().Trim() == "")
                                {
                                    if (chkGiayToPhapNhan.Checked)
                                    {
                                        giaytonhanthan2 = "Giấy tờ pháp nhân hoặc nhân thân: ";
                                    }
                                    else
                                    {
                                        giaytonhanthan2 = "CMND số: ";
                                    }
                                }
                                else
                                {
                                    giaytonhanthan2 = " ";
                                }
                            }
                        }
                    }
                    // An unparsable area leaves 0, so the parcel is printed with area 0.
                    double.TryParse(soDiaChinhTDBD2["Dien_Tich"].ToString(), out dientich);
                    // DienTichPhapLy parses the same way. A non-zero legal area later replaces the
                    // printed area, but never the stored one.
                    double.TryParse(soDiaChinhTDBD2["DienTichPhapLy"].ToString(), out dientichphaply);
                    // Index 0 is the shared area and index 1 the own area, taken from two calls
                    // with the same map sheet and parcel.
                    dientichchung = layDienTichChungRieng(soDiaChinhTDBD2["SH_BD"].ToString(), soDiaChinhTDBD2["Ma_Thua"].ToString())[0];
                    dientichrieng = layDienTichChungRieng(soDiaChinhTDBD2["SH_BD"].ToString(), soDiaChinhTDBD2["Ma_Thua"].ToString())[1];
                    // Rounded to one decimal, e.g. 152.46 becomes 152.5. This rounding affects
                    // only printing, because the INSERT uses the raw column.
                    dientich = Math.Round(dientich, 1);
                    // These are the values printed as the certificate serial ("Số seri") and the
                    // book number ("Số vào sổ cấp GCN"). Both go through the "0" rule below, and
                    // the book number also through the padding after the INSERT.
                    sophathanh = soDiaChinhTDBD2["SoPhatHanhGCN"].ToString().Trim();
                    sovaoso = soDiaChinhTDBD2["SoGCN"].ToString().Trim();
                    // LoaiDon is kept here as text for the "0" test on ineligible parcels.
                    // loaidonso holds the same column parsed as an integer.
                    loaidon = soDiaChinhTDBD2["LoaiDon"].ToString().Trim();
                    ngayvaoso = soDiaChinhTDBD2["NgayVaoSoDiaChinh"].ToString().Trim();
                    // The option prints the certificate issue date in place of the register entry
                    // date. An empty result is shown as "-/-".
                    if (chkNgayCapGCN.Checked)
                    {
                        ngayvaoso = soDiaChinhTDBD2["NgayCapGCN"].ToString().Trim();
                    }
                    if (ngayvaoso == "")
                    {
                        ngayvaoso = "-/- ";
                    }
                    // Province "89" takes the first-registration date from NgayCapCu.
                    if (GlobalDefining.strMaTinh == "89")
                    {
                        ngaydangkylandau = soDiaChinhTDBD2["NgayCapCu"].ToString().Trim();
                    }
                    else
                    {
                        // In other provinces NgayDangKyLanDau is used. Either way the date is only
                        // printed, because the INSERT has no date column.
                        ngaydangkylandau = soDiaChinhTDBD2["NgayDangKyLanDau"].ToString().Trim();
                    }
                    if (ngaydangkylandau == "")
                    {
                        ngaydangkylandau = "-/-";
                    }
                    // The value "0" means no certificate number and is handled as empty.
                    if (sophathanh == "0")
                    {
                        sophathanh = "";
                    }
                    if (sovaoso == "0")
                    {
                        sovaoso = "";
                    }
                    // A shared area makes the text "X m2 shared, Y m2 own". If the own area is 0,
                    // the text is only "shared"; for co-users with a shared-owner text, it names
                    // the first holder.
                    if (dientichchung > 0)
                    {
                        // double.ToString follows the current culture, so the dot-to-comma Replace
                        // changes output only where that culture writes a dot. Example: shared 50
                        // and own 100.5 give "50UNIT sử dụng chung, 100.5UNIT sử dụng riêng.", or
                        // "100,5" with the comma option, where UNIT is strDonViDienTich.
                        if (!chkDauPhay.Checked)
                        {
                            hinhthucsudung = dientichchung.ToString() + strDonViDienTich + " sử dụng chung, " + dientichrieng.ToString() + strDonViDienTich + " sử dụng riêng.";
                        }
                        else
                        {
                            hinhthucsudung = dientichchung.ToString().Replace(".", ",") + strDonViDienTich + " sử dụng chung, " + dientichrieng.ToString().Replace(".", ",") + strDonViDienTich + " sử dụng riêng.";
                        }
                        if (dientichrieng == 0)
                        {
                            hinhthucsudung = "Sử dụng chung.";
                            if (dongsudung == true)
                            {
                                // Element 2 of the co-user information names the shared portion.
                                // When it is empty, the plain text "Sử dụng chung." stays.
                                string dientichchungcua = layThongTinDongSuDung(soDiaChinhTDBD2["Ma_CSD"].ToString().Trim())[2];
                                if (dientichchungcua != "")
                                {
                                    if (!chkDauPhay.Checked)
                                    {
                                        hinhthucsudung = dientichchung.ToString();
                                    }
                                    else
                                    {
                                        hinhthucsudung = dientichchung.ToString().Replace(".", ",");
                                    }
                                    hinhthucsudung = hinhthucsudung + strDonViDienTich + " sử dụng chung của ";
                                    hinhthucsudung = hinhthucsudung + ongbathuong + hotendaydu.ToUpper();
                                    hinhthucsudung = hinhthucsudung + ", " + dientichchungcua + ".";
                                }
                            }
                        }
                    }
                    else
                    {
                        // A shared area of zero or less counts as sole use.
                        hinhthucsudung = "Sử dụng riêng.";
                    }
                    // Element 0 of the origin goes to the Word NguonGoc field and to the INSERT.
                    // Element 1 is the form printed as 3.4 on the sheet.
                    thoihansudung = layThoiHanSuDung(soDiaChinhTDBD2["SH_BD"].ToString().Trim(), soDiaChinhTDBD2["Ma_Thua"].ToString().Trim());
                    nguongocsudung = layNguonGocSuDung(soDiaChinhTDBD2["SH_BD"].ToString().Trim(), soDiaChinhTDBD2["Ma_Thua"].ToString().Trim())[0];
                    nguongocghiso = layNguonGocSuDung(soDiaChinhTDBD2["SH_BD"].ToString().Trim(), soDiaChinhTDBD2["Ma_Thua"].ToString().Trim())[1];
                    // Provinces "89" and "84" treat every parcel as eligible, overriding the
                    // stored flag.
                    if (GlobalDefining.strMaTinh == "89" || GlobalDefining.strMaTinh == "84")
                    {
                        dudieukiencapgiay = true;
                    }
                    // Ineligible land users whose LoaiDon is "0" are shown as temporary use and
                    // "not eligible", with the source rebuilt from NguonGoc plus supplementary
                    // text. Ineligible state-managed land gets blanks.
                    if (dudieukiencapgiay == false)
                    {
                        if (languoisudung == true)
                        {
                            if (loaidon == "0")
                            {
                                thoihansudung = "Tạm sử dụng";
                                sovaoso = "Không đủ điều kiện cấp GCN";
                                if (!chkDauPhay.Checked)
                                {
                                    // The parcel's own NguonGoc text is prefixed to the
                                    // supplementary origin text: element 0 for the Word and INSERT
                                    // form, element 1 for the sheet form. With the comma option,
                                    // doiDauThapPhan is applied only to NguonGoc and not to the
                                    // supplement.
                                    nguongocsudung = soDiaChinhTDBD2["NguonGoc"].ToString().Trim() + layNguonGocBoSung(soDiaChinhTDBD2["SH_BD"].ToString().Trim(), soDiaChinhTDBD2["Ma_Thua"].ToString().Trim())[0];
                                    nguongocghiso = soDiaChinhTDBD2["NguonGoc"].ToString().Trim() + layNguonGocBoSung(soDiaChinhTDBD2["SH_BD"].ToString().Trim(), soDiaChinhTDBD2["Ma_Thua"].ToString().Trim())[1];
                                }
                                else
                                {
                                    nguongocsudung = doiDauThapPhan(soDiaChinhTDBD2["NguonGoc"].ToString().Trim()) + layNguonGocBoSung(soDiaChinhTDBD2["SH_BD"].ToString().Trim(), soDiaChinhTDBD2["Ma_Thua"].ToString().Trim())[0];
                                    nguongocghiso = doiDauThapPhan(soDiaChinhTDBD2["NguonGoc"].ToString().Trim()) + layNguonGocBoSung(soDiaChinhTDBD2["SH_BD"].ToString().Trim(), soDiaChinhTDBD2["Ma_Thua"].ToString().Trim())[1];
                                }
                            }
                        }
                        else
                        {
                            // Ineligible state-managed parcels keep their origin text, but their
                            // term and book number become single spaces.
                            thoihansudung = " ";
                            sovaoso = " ";
                        }
                    }
                    // Unregistered parcels blank the term, source and book number, whatever was
                    // set above.
                    if (dadangky == false)
                    {
                        nguongocsudung = "   ";
                        nguongocghiso = "";
                        thoihansudung = "  ";
                        sovaoso = "  ";
                    }
                    // The land-type text may contain strDonViDienTich. The INSERT swaps that unit
                    // for " m2", while Word and the sheet show the text as returned.
                    loaidat = layMucDichSuDung(soDiaChinhTDBD2["SH_BD"].ToString().Trim(), soDiaChinhTDBD2["Ma_Thua"].ToString().Trim());
                    // Read untrimmed and used only by the INSERT. No step of the Word or sheet
                    // output prints it.
                    quatrinhbiendong = soDiaChinhTDBD2["QuaTrinhThayDoi"].ToString();
                    // Province "92" omits quehuongquan from the parcel address.
                    if (GlobalDefining.strMaTinh != "92")
                    {
                        diachithua = soDiaChinhTDBD2["Dia_Danh"].ToString().Trim() + ", " + quehuongquan.Trim();
                    }
                    else
                    {
                        diachithua = soDiaChinhTDBD2["Dia_Danh"].ToString().Trim();
                    }
                    // The comma conversion and the unit suffix apply only to the printed
                    // restriction. The INSERT reads HanCheQSDD from the row again and stores it
                    // raw.
                    hanchesudung = soDiaChinhTDBD2["HanCheQSDD"].ToString().Trim();
                    if (chkDauPhay.Checked)
                    {
                        hanchesudung = doiDauThapPhan(hanchesudung);
                    }
                    if (chkDonViHanChe.Checked)
                    {
                        if (hanchesudung != "")
                        {
                            hanchesudung += strDonViDienTich;
                        }
                    }
                    // The original file number wins. Otherwise it is derived from the barcode, or
                    // left blank.
                    if (soDiaChinhTDBD2["SoHoSoGoc"].ToString().Trim() != "")
                    {
                        sohoso = soDiaChinhTDBD2["SoHoSoGoc"].ToString().Trim();
                    }
                    else
                    {
                        if (soDiaChinhTDBD2["MaVach"].ToString().Trim() != "")
                        {
                            // laySoHoSoTuMaVach returns the file number for the barcode text. A
                            // single space marks "none", so the later placeholder for an empty
                            // value is skipped.
                            sohoso = laySoHoSoTuMaVach(soDiaChinhTDBD2["MaVach"].ToString().Trim());
                        }
                        else
                        {
                            sohoso = " ";
                        }
                    }
                    // Both texts were reset to empty for this parcel, so an empty column leaves
                    // them empty until the "-/-" placeholders set after the INSERT.
                    // nghiavutaichinh is therefore stored as null, while hanchelienke is never
                    // stored and is only printed.
                    if (soDiaChinhTDBD2["NghiaVuTaiChinh"].ToString().Trim() != "")
                    {
                        nghiavutaichinh = soDiaChinhTDBD2["NghiaVuTaiChinh"].ToString().Trim();
                    }
                    if (soDiaChinhTDBD2["HanCheQSDThuaLienKe"].ToString().Trim() != "")
                    {
                        hanchelienke = soDiaChinhTDBD2["HanCheQSDThuaLienKe"].ToString().Trim();
                    }

                    giaytoveguongoc = soDiaChinhTDBD2["GiayToVeNguonGoc"].ToString().Trim();
                    // A certificate serial replaces the stored origin papers with a two-line list:
                    // legal papers, then certificate type, number and date.
                    if (sophathanh != "" && sophathanh != "0")
                    {
                        // Example: type name T, serial AB1 and issue date D give "1. Giấy tờ pháp
                        // lý" on one line and "2. T, số AB1, ngày cấp D" on the next. The break is
                        // a plain newline character, not the CR LF references used in the sheet
                        // cells.
                        giaytoveguongoc = "1. Giấy tờ pháp lý\n";
                        giaytoveguongoc = giaytoveguongoc + "2. " + layTenLoaiGCN(soDiaChinhTDBD2["MSLoaiGCN"].ToString().Trim()) + ", số " + sophathanh;
                        if (soDiaChinhTDBD2["ngayCapGCN"].ToString().Trim() != "")
                        {
                            giaytoveguongoc = giaytoveguongoc + ", ngày cấp " + soDiaChinhTDBD2["ngayCapGCN"].ToString().Trim();
                        }
                    }

                    // The file name is commune-sheet-parcel, e.g. map sheet 5, parcel 12 gives
                    // "<commune>-5-12". Each map sheet gets its own folder.
                    tenfile = GlobalDefining.strMaXa + "-" + soDiaChinhTDBD2["SH_BD"].ToString() + "-" + soDiaChinhTDBD2["Ma_Thua"].ToString();
                    // SH_BD is trimmed for the folder and the stored path, but used as read in
                    // tenfile.
                    string thumucthua = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "SDC\\" + GlobalDefining.strMaXa + "-" + soDiaChinhTDBD2["SH_BD"].ToString().Trim();
                    string tenfilepdf = tenfile + ".pdf";
                    // The stored path is relative to the commune folder under the startup path.
                    string duongdanpdf = GlobalDefining.strMaXa + "SDC\\" + GlobalDefining.strMaXa + "-" + soDiaChinhTDBD2["SH_BD"].ToString().Trim() + "\\" + tenfilepdf;
                    // The folder is created the first time a parcel of that map sheet is exported,
                    // and later parcels of the same sheet reuse it.
                    if (!Directory.Exists(thumucthua))
                    {
                        Directory.CreateDirectory(thumucthua);
                    }
                    // The INSERT lists 34 columns, and each step below appends exactly one value,
                    // a literal or null, in the same order. Adding or moving a column needs the
                    // matching change in both places.
                    loadSoDiaChinhTDBD = "Insert into SoDiaChinh(MSXa, MSChuSD, SoToBanDo, SoThua, diaChiThuaDat, dienTich, dienTichDatO, dienTich2, hinhThucSuDung, loaiDat";
                    loadSoDiaChinhTDBD += ", thoiHanSuDung,  nguonGocSuDung, maNguonGocSuDung, hanCheSuDung , MDSuDung, DuDieuKienCapGiay  ";
                    loadSoDiaChinhTDBD += ", OngBa, HoTen, NamSinh,  SoCMND, DiaChi, OngBa2, HoTen2, NamSinh2,  SoCMND2,  DiaChi2, SoPhatHanhGCN, SoVaoSoGCN ";
                    loadSoDiaChinhTDBD += ", QuaTrinhThayDoi, GiayToVeNguonGoc, NghiaVuTaiChinh, taiLieuDoDacSuDung, fileName,  filePath)  ";
                    // Text values have single quotes doubled for the SQL literal. SH_BD and
                    // Ma_Thua are inserted unquoted, so they must be numeric.
                    loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + "Values('" + GlobalDefining.strMaXa.Replace("'", "''") + "', '" + soDiaChinhTDBD2["Ma_CSD"].ToString().Replace("'", "''") + "'";
                    // Numeric columns are appended unquoted, in the text form the row returns. An
                    // empty optional numeric value becomes null.
                    loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", " + soDiaChinhTDBD2["SH_BD"].ToString();
                    loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", " + soDiaChinhTDBD2["Ma_Thua"].ToString();
                    if (soDiaChinhTDBD2["Dia_Danh"].ToString() != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + soDiaChinhTDBD2["Dia_Danh"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    // The stored area is the raw Dien_Tich column, not the rounded dientich and
                    // not the legal area used for printing.
                    if (soDiaChinhTDBD2["Dien_Tich"].ToString() != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", " + soDiaChinhTDBD2["Dien_Tich"].ToString();
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (soDiaChinhTDBD2["DienTichTho"].ToString() != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", " + soDiaChinhTDBD2["DienTichTho"].ToString();
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (soDiaChinhTDBD2["DienTich2"].ToString() != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", " + soDiaChinhTDBD2["DienTich2"].ToString();
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    // Most values are tested only against the empty string, so a text of spaces is
                    // stored as spaces rather than null. thoihansudung and nguongocsudung below
                    // use Trim and store null for blank text.
                    if (hinhthucsudung != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + hinhthucsudung.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    // The display unit in the land type is written back as " m2" in the stored
                    // value.
                    if (loaidat != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + loaidat.Replace(strDonViDienTich, " m2").Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (thoihansudung.Trim() != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + thoihansudung.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (nguongocsudung.Trim() != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + nguongocsudung.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    // NguonGocTat fills maNguonGocSuDung, and Ma_MDSD fills MDSuDung, both taken
                    // straight from the row.
                    if (soDiaChinhTDBD2["NguonGocTat"].ToString() != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + soDiaChinhTDBD2["NguonGocTat"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    // HanCheQSDD is stored as read, not in the printed form with comma and unit.
                    if (soDiaChinhTDBD2["HanCheQSDD"].ToString() != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + soDiaChinhTDBD2["HanCheQSDD"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (soDiaChinhTDBD2["Ma_MDSD"].ToString() != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + soDiaChinhTDBD2["Ma_MDSD"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    // The flag is stored as the literal True/False. It is written after the
                    // province override at line 909.
                    if (dudieukiencapgiay == true)
                    {
                        loadSoDiaChinhTDBD += ", True";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", False ";
                    }
                    // At this point ongdainguyen, namsinh, ongba2, hotendaydu2 and namsinh2 always
                    // hold a title, a year text or spaces. These five columns therefore never
                    // receive null.
                    if (ongdainguyen != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + ongdainguyen.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (hotendaydu != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + hotendaydu.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (namsinh != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + namsinh.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    // The ID numbers are stored raw from So_CMND and CMNDVC, without the labels,
                    // dates and issuing offices built for printing.
                    if (soDiaChinhTDBD2["So_CMND"].ToString() != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + soDiaChinhTDBD2["So_CMND"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (diachi != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + diachi.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (ongba2 != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + ongba2.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (hotendaydu2 != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + hotendaydu2.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (namsinh2 != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + namsinh2.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (soDiaChinhTDBD2["CMNDVC"].ToString() != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + soDiaChinhTDBD2["CMNDVC"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (diachi2 != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + diachi2.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    // sophathanh is empty here when the column was empty or "0". sovaoso may hold
                    // a number, the ineligibility note, or spaces from the blanking rules.
                    if (sophathanh != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + sophathanh.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (sovaoso != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + sovaoso.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (quatrinhbiendong != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + quatrinhbiendong.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (giaytoveguongoc != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + giaytoveguongoc.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    if (nghiavutaichinh != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + nghiavutaichinh.Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    // The text box is read for each parcel, unlike tailieudodac, which was read
                    // once before the loop.
                    if (txtTaiLieuDoDac.Text.Trim() != "")
                    {
                        loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + txtTaiLieuDoDac.Text.Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        loadSoDiaChinhTDBD += ", null ";
                    }
                    // Both values are always quoted text. For map sheet 5, parcel 12, the path is
                    // "CODESDC\CODE-5\CODE-5-12.pdf", relative to the commune folder.
                    loadSoDiaChinhTDBD = loadSoDiaChinhTDBD + ", '" + tenfilepdf.Replace("'", "''") + "','" + duongdanpdf.Replace("'", "''") + "')";
                    // The row is written before any Word step, so it already exists if those steps
                    // fail for this parcel.
                    ketnoicsdltdbd.DoSQL(loadSoDiaChinhTDBD);

                    // This runs after the INSERT, so the SoDiaChinh table gets the unpadded
                    // number. Only the Word fields and the spreadsheet see the padded form, e.g.
                    // 123 becomes "00123", prefixed with NoiCapGCN.
                    int sovaososo = 0;
                    // TryParse gives 0 for text such as the ineligibility note or spaces. Padding
                    // never truncates: 123456 stays "123456" before the NoiCapGCN prefix is added.
                    // Ineligible parcels skip this block and keep their text unchanged.
                    int.TryParse(sovaoso, out sovaososo);
                    // When the parcel qualifies and the number does not parse or is 0, the number
                    // is cleared, so only a real number is printed.
                    if (dudieukiencapgiay == true)
                    {
                        if (sovaososo != 0)
                        {
                            sovaoso = string.Format("{0:00000}", sovaososo);
                            sovaoso = soDiaChinhTDBD2["NoiCapGCN"].ToString() + sovaoso;
                        }
                        else
                        {
                            sovaoso = "";
                        }
                    }
                    // Province "91" blanks the year fields in the Word output. The INSERT has
                    // already used the earlier values.
                    if (GlobalDefining.strMaTinh == "91")
                    {
                        // The spaces blank only the Word fields NamSinh, NamSinh2 and NamMat2. The
                        // sheet name lines were built earlier and still contain the years.
                        namsinh = "    ";
                        namsinh2 = "    ";
                        nammat2 = "   ";
                    }
                    // The placeholders below are applied only after the INSERT, so the database
                    // stores null for these values while the documents and sheet show spaces or
                    // "-/-".
                    if (giaytonhanthan == "") giaytonhanthan = "    ";
                    if (sohoso == "") sohoso = "   ";
                    // The printed placeholders differ by field: "-/-" for origin papers,
                    // restrictions, obligations and adjacent-parcel limits, and runs of spaces for
                    // the rest.
                    if (giaytoveguongoc == "") giaytoveguongoc = "-/-";
                    if (hanchesudung == "") hanchesudung = "-/-";
                    if (sophathanh == "") sophathanh = "                            ";
                    if (sovaoso == "") sovaoso = "   ";
                    if (hotendaydu2 == "") hotendaydu2 = "   ";
                    if (sothutu == "") sothutu = "   ";
                    if (thoihansudung == "") thoihansudung = "  ";
                    // A source built only from a separator (";" after trimming) counts as empty.
                    if (nguongocsudung.Trim() == ";") nguongocsudung = "    ";
                    if (nguongocsudung == "") nguongocsudung = "    ";
                    if (loaidat == "") loaidat = "  ";
                    if (nghiavutaichinh == "") nghiavutaichinh = "-/-";
                    if (hanchelienke == "") hanchelienke = "-/-";
                    // Only a real second holder gets the "Địa chỉ: " prefix, and not when legal
                    // papers are printed.
                    if (hotendaydu2.Trim() != "")
                    {
                        if (!chkGiayToPhapNhan.Checked)
                        {
                            diachi2 = "Địa chỉ: " + diachi2;
                        }
                    }
                    // The legal area replaces the measured one only for printing. The INSERT above
                    // already wrote the raw Dien_Tich column, and the value is not rounded here,
                    // unlike line 836.
                    if (dientichphaply != 0)
                    {
                        dientich = dientichphaply;
                    }

                    // A new hidden Word instance is started and closed for every parcel.
                    wordApp = new Microsoft.Office.Interop.Word.Application();
                    wordDoc = null;
                    // oMissing is passed for every optional COM argument below.
                    wordApp.Visible = false;
                    // Adding a blank document first means wordDoc always refers to an open
                    // document. In the one branch that adds no template (province "68", loaidonso
                    // 1, empty namcapcu), fields are filled in and saved from this blank document.
                    wordDoc = wordApp.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    object templatepath;
                    // Template choice: without co-users the spouse-print and legal-papers options
                    // decide between 01, 11, 012/019 and 2. With co-users, a second holder selects
                    // 2 and no second holder selects 3. Each template must contain MERGEFIELDs
                    // named as in the loop below.
                    if (dongsudung == false)
                    {
                        if (chkInChungVoChong.Checked)
                        {
                            if (chkGiayToPhapNhan.Checked)
                            {
                                if (hotendaydu2.Trim() != "")
                                {
                                    if (GlobalDefining.strMaTinh == "68")
                                    {
                                        // In province "68", a second holder under combined
                                        // legal-papers printing is routed by loaidonso. A value of
                                        // 1 looks at the year of the earlier issue, and any other
                                        // value takes template 01.
                                        if (loaidonso == 1)
                                        {
                                            if (namcapcu != "")
                                            {
                                                // Example: NgayCapCu "12/05/2009" was cut to "2009",
                                                // which parses to 2009 and selects SoDiaChinh01.dot,
                                                // while "03/2008" gives 2008 and selects
                                                // SoDiaChinh11.dot.
                                                int namcap = 0;
                                                int.TryParse(namcapcu, out namcap);
                                                // Here namcapcu holds only the year part taken at
                                                // line 447. Years after 2008 use template 01, and
                                                // earlier or unparsable years (TryParse leaves 0)
                                                // use template 11.
                                                if (namcap > 2008)
                                                {
                                                    templatepath = Application.StartupPath + "\\Template\\SoDiaChinh01.dot";
                                                    wordDoc = wordApp.Documents.Add(ref templatepath, ref oMissing, ref oMissing, ref oMissing);
                                                }
                                                else
                                                {
                                                    templatepath = Application.StartupPath + "\\Template\\SoDiaChinh11.dot";
                                                    wordDoc = wordApp.Documents.Add(ref templatepath, ref oMissing, ref oMissing, ref oMissing);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            templatepath = Application.StartupPath + "\\Template\\SoDiaChinh01.dot";
                                            wordDoc = wordApp.Documents.Add(ref templatepath, ref oMissing, ref oMissing, ref oMissing);
                                        }
                                    }
                                    else
                                    {
                                        templatepath = Application.StartupPath + "\\Template\\SoDiaChinh01.dot";
                                        wordDoc = wordApp.Documents.Add(ref templatepath, ref oMissing, ref oMissing, ref oMissing);
                                    }
                                }
                                else
                                {
                                    // Combined legal-papers printing without a second holder takes
                                    // template 11 in every province.
                                    templatepath = Application.StartupPath + "\\Template\\SoDiaChinh11.dot";
                                    wordDoc = wordApp.Documents.Add(ref templatepath, ref oMissing, ref oMissing, ref oMissing);
                                }
                            }
                            else
                            {
                                // Combined printing without the legal-papers option uses template
                                // 012, or 019 in province "91".
                                if (GlobalDefining.strMaTinh != "91")
                                {
                                    templatepath = Application.StartupPath + "\\Template\\SoDiaChinh012.dot";
                                }
                                else
                                {
                                    templatepath = Application.StartupPath + "\\Template\\SoDiaChinh019.dot";
                                }
                                wordDoc = wordApp.Documents.Add(ref templatepath, ref oMissing, ref oMissing, ref oMissing);
                            }
                        }
                        else
                        {
                            // Separate printing without co-users always takes template 2, with or
                            // without a second holder.
                            templatepath = Application.StartupPath + "\\Template\\SoDiaChinh2.dot";
                            wordDoc = wordApp.Documents.Add(ref templatepath, ref oMissing, ref oMissing, ref oMissing);
                        }
                    }
                    else
                    {
                        if (hotendaydu2.Trim() != "")
                        {
                            templatepath = Application.StartupPath + "\\Template\\SoDiaChinh2.dot";
                            wordDoc = wordApp.Documents.Add(ref templatepath, ref oMissing, ref oMissing, ref oMissing);
                        }
                        else
                        {
                            templatepath = Application.StartupPath + "\\Template\\SoDiaChinh3.dot";
                            wordDoc = wordApp.Documents.Add(ref templatepath, ref oMissing, ref oMissing, ref oMissing);
                        }
                    }
                    // Each MERGEFIELD found is selected and typed over, so the saved document
                    // holds plain text where those fields were. A field whose name matches none of
                    // the tests below stays as a field.
                    foreach (Microsoft.Office.Interop.Word.Field fields in wordDoc.Fields)
                    {
                        Microsoft.Office.Interop.Word.Range rangeCode = fields.Code;
                        string fieldText = rangeCode.Text;
                        // Word stores the field code with a leading space, so only codes starting
                        // with " MERGEFIELD" are taken. Other fields are left untouched.
                        if (fieldText.StartsWith(" MERGEFIELD"))
                        {
                            // Field code text begins with " MERGEFIELD", which is 11 characters,
                            // so the name starts at index 11. For " MERGEFIELD HoVaTen \*
                            // MERGEFORMAT" the first backslash is at index 20, so Substring(11, 9)
                            // gives " HoVaTen " and Trim gives "HoVaTen". With no switch, the name
                            // runs to the end of the code.
                            Int32 endMerge = fieldText.IndexOf("\\");
                            Int32 fieldNameLength = fieldText.Length - 11;
                            String fieldName;
                            if (endMerge > -1)
                            {
                                fieldNameLength = endMerge - 11;
                            }
                            fieldName = fieldText.Substring(11, fieldNameLength);
                            fieldName = fieldName.Trim();
                            // The tests are separate ifs with ordinal, case-sensitive comparison,
                            // so a template field named "hovaten" gets no text.
                            if (fieldName == "NguoiSuDungQuanLy")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(nhomsudung);
                            }
                            if (fieldName == "QuyenSuDungQuanLy")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(quyensudung);
                            }
                            if (fieldName == "OngBa")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(ongdainguyen);
                            }
                            // Word receives the raw, unescaped name, because TypeText inserts
                            // plain text. Province "91" keeps the stored case here, as it does on
                            // the sheet.
                            if (fieldName == "HoVaTen")
                            {
                                fields.Select();
                                if (GlobalDefining.strMaTinh != "91")
                                {
                                    wordApp.Selection.TypeText(hotendaydu.ToUpper());
                                }
                                else
                                {
                                    wordApp.Selection.TypeText(hotendaydu);
                                }
                            }
                            // namsinh carries its ", năm sinh" or ", năm chết" prefix, or only
                            // spaces.
                            if (fieldName == "NamSinh")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(namsinh);
                            }
                            // Here giaytonhanthan is the papers text without the line-break
                            // references added to the sheet text.
                            if (fieldName == "GiayToNhanThan")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(giaytonhanthan);
                            }
                            if (fieldName == "DiaChi")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(diachi);
                            }
                            if (fieldName == "TieuDeVoChong")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(tieudevochong);
                            }
                            if (fieldName == "OngBa2")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(ongba2);
                            }
                            // With no second holder, hotendaydu2 is only spaces, so the field
                            // prints blank.
                            if (fieldName == "HoVaTen2")
                            {
                                fields.Select();
                                if (GlobalDefining.strMaTinh != "91")
                                {
                                    wordApp.Selection.TypeText(hotendaydu2.ToUpper());
                                }
                                else
                                {
                                    wordApp.Selection.TypeText(hotendaydu2);
                                }
                            }
                            if (fieldName == "NamSinh2")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(namsinh2);
                            }
                            if (fieldName == "NamMat2")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(nammat2);
                            }
                            if (fieldName == "GiayToNhanThan2")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(giaytonhanthan2);
                            }
                            if (fieldName == "DiaChi2")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(diachi2);
                            }
                            if (fieldName == "NguoiTiepTheo")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(nguoitieptheo);
                            }
                            // The template field tt receives sothutu, which only parcels with
                            // co-users change from its start value.
                            if (fieldName == "tt")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(sothutu);
                            }
                            if (fieldName == "TaiLieuDoDac")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(tailieudodac);
                            }
                            // The parcel and map-sheet numbers are typed exactly as the row
                            // returns them, untrimmed.
                            if (fieldName == "SoThuaDat")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(soDiaChinhTDBD2["Ma_Thua"].ToString());
                            }
                            if (fieldName == "ToBanDo")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(soDiaChinhTDBD2["SH_BD"].ToString());
                            }
                            if (fieldName == "DiaChiDat")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(diachithua);
                            }
                            // dientich is whichever area was chosen for printing. For example,
                            // 152.5 types as "152,5" with the comma option.
                            if (fieldName == "DienTich")
                            {
                                fields.Select();
                                if (!chkDauPhay.Checked)
                                {
                                    wordApp.Selection.TypeText(dientich.ToString());
                                }
                                else
                                {
                                    wordApp.Selection.TypeText(dientich.ToString().Replace(".", ","));
                                }
                            }
                            if (fieldName == "HinhThucSuDung")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(hinhthucsudung);
                            }
                            if (fieldName == "MDSuDung")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(loaidat);
                            }
                            if (fieldName == "HanSuDung")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(thoihansudung);
                            }
                            if (fieldName == "HanCheSuDungDat")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(hanchesudung);
                            }
                            if (fieldName == "SoPhatHanh")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(sophathanh);
                            }
                            // SoVaoSo receives the padded number with the NoiCapGCN prefix, not
                            // the value stored in SoDiaChinh.
                            if (fieldName == "SoVaoSo")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(sovaoso);
                            }
                            // The NguonGoc field gets element 0 of the origin, while the sheet
                            // prints element 1.
                            if (fieldName == "NguonGoc")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(nguongocsudung);
                            }
                            if (fieldName == "GiayToVeNguonGoc")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(giaytoveguongoc);
                            }
                            // NgayDangKyLanDau and NgayVaoSoDiaChinh already hold "-/-" in place
                            // of empty dates.
                            if (fieldName == "NgayDangKyLanDau")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(ngaydangkylandau);
                            }
                            if (fieldName == "NgayVaoSoDiaChinh")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(ngayvaoso);
                            }
                            if (fieldName == "HanCheQSDThuaLienKe")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(hanchelienke);
                            }
                            if (fieldName == "NghiaVuTaiChinh")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(nghiavutaichinh);
                            }
                            if (fieldName == "SoHoSo")
                            {
                                fields.Select();
                                wordApp.Selection.TypeText(sohoso);
                            }
                        }
                    }

                    // The .doc is saved next to its PDF in the map-sheet folder, named
                    // CODE-sheet-parcel.
                    object savepath1 = thumucthua + "\\" + tenfile + ".doc";
                    // A failed .doc save is ignored, so the PDF export and the spreadsheet page
                    // still follow.
                    try
                    {
                        wordDoc.SaveAs(ref savepath1, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    }
                    catch
                    {
                    }
                    // A failed PDF export is ignored. The database row already names this PDF.
                    try
                    {
                        // The PDF is exported from the same open document. The arguments choose
                        // PDF output, print optimisation, the whole document content, no
                        // bookmarks, structure tags, bitmaps for fonts that cannot be embedded,
                        // and no PDF/A.
                        Microsoft.Office.Interop.Word.Document objDoc = wordDoc;
                        string _exportFilePath = thumucthua + "\\" + tenfile + ".pdf";
                        Microsoft.Office.Interop.Word.WdExportFormat _exportFormat = Microsoft.Office.Interop.Word.WdExportFormat.wdExportFormatPDF;
                        Boolean _openAfterExport = false;
                        Microsoft.Office.Interop.Word.WdExportOptimizeFor _exportOptimizeFor =
                            Microsoft.Office.Interop.Word.WdExportOptimizeFor.wdExportOptimizeForPrint;
                        Microsoft.Office.Interop.Word.WdExportRange _exportRange = Microsoft.Office.Interop.Word.WdExportRange.wdExportAllDocument;
                        // The page numbers are not used because the range is the whole document.
                        int _startPage = 1;
                        int _endPage = 1;
                        Microsoft.Office.Interop.Word.WdExportItem _exportItem = Microsoft.Office.Interop.Word.WdExportItem.wdExportDocumentContent;
                        Boolean _includeDocProps = false;
                        Boolean _keepIRM = true;
                        Microsoft.Office.Interop.Word.WdExportCreateBookmarks _createBookmarks =
                            Microsoft.Office.Interop.Word.WdExportCreateBookmarks.wdExportCreateNoBookmarks;
                        Boolean _docStructureTags = true;
                        Boolean _bitmapMissingFonts = true;
                        Boolean _useISO19005_1 = false;
                        object Item = System.Type.Missing;
                        objDoc.ExportAsFixedFormat(_exportFilePath,
        _exportFormat, _openAfterExport,
        _exportOptimizeFor, _exportRange, _startPage,
        _endPage, _exportItem, _includeDocProps,
        _keepIRM, _createBookmarks, _docStructureTags,
        _bitmapMissingFonts, _useISO19005_1,
        ref Item);
                    }
                    catch
                    {
                    }
                    ((Microsoft.Office.Interop.Word._Document)wordDoc).Close(ref oFalse, ref oMissing, ref oMissing);
                    // The document was just closed with oFalse as its SaveChanges argument. This
                    // Word instance is then quit and both COM wrappers released, and the next
                    // parcel starts a new instance.
                    wordApp.Visible = false;
                    ((Microsoft.Office.Interop.Word._Application)wordApp).Quit(ref oMissing, ref oMissing, ref oMissing);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(wordApp);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(wordDoc);
                    // The printed area text, for example "152,5" with the comma option, is placed
                    // before the superscript m² unit in section I.
                    string chuoidientich = dientich.ToString();
                    if (chkDauPhay.Checked)
                        chuoidientich = chuoidientich.Replace(".", ",");
                    // Each sheet holds at most 200 parcels. On the 201st, the current table is
                    // closed and sheet "Q2" (then "Q3", and so on) is opened. sodong is reset to
                    // 1, not 0, because the parcel being written now is the first one on the new
                    // sheet.
                    if (sodong > 200)
                    {
                        sosheet++;
                        sodong = 1;
                        // This closing block repeats the one written after the loop, and the two
                        // must stay identical.
                        sw.WriteLine(" </Table> ");
                        sw.WriteLine("<WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                        sw.WriteLine("   <PageSetup>");
                        sw.WriteLine("   <Header x:Margin='0.31496062992125984'/>");
                        sw.WriteLine("   <Footer x:Margin='0.31496062992125984'/>");
                        sw.WriteLine("   <PageMargins x:Bottom='0.39370078740157483' x:Left='0.89'");
                        sw.WriteLine("    x:Right='0.74803149606299213' x:Top='0.39370078740157483'/>");
                        sw.WriteLine("  </PageSetup>");
                        sw.WriteLine("  <Unsynced/>");
                        sw.WriteLine("  <Print>");
                        sw.WriteLine("   <ValidPrinterInfo/>");
                        sw.WriteLine("   <PaperSizeIndex>9</PaperSizeIndex>");
                        sw.WriteLine("   <HorizontalResolution>600</HorizontalResolution>");
                        sw.WriteLine("   <VerticalResolution>300</VerticalResolution>");
                        sw.WriteLine("  </Print>");
                        sw.WriteLine("  <Zoom>80</Zoom>");
                        sw.WriteLine("  <Selected/>");
                        sw.WriteLine("  <Panes>");
                        sw.WriteLine("   <Pane>");
                        sw.WriteLine("     <Number>3</Number>");
                        sw.WriteLine("    <ActiveRow>15</ActiveRow>");
                        sw.WriteLine("   <RangeSelection>R16C1:R22C11</RangeSelection>");
                        sw.WriteLine("  </Pane>");
                        sw.WriteLine("   </Panes>");
                        sw.WriteLine("  <ProtectObjects>False</ProtectObjects>");
                        sw.WriteLine("  <ProtectScenarios>False</ProtectScenarios>");
                        sw.WriteLine(" </WorksheetOptions>");
                        sw.WriteLine(" </Worksheet>");
                        // The new sheet gets the next name, for example Q2 for the 201st parcel,
                        // and the same Table and Column header as Q1.
                        sw.WriteLine("    <Worksheet ss:Name='Q" + sosheet + "'> ");
                        sw.WriteLine("  <Table ss:ExpandedColumnCount='12' ss:ExpandedRowCount='9999' x:FullColumns='1' ");
                        sw.WriteLine("   x:FullRows='1' ss:StyleID='s64' ss:DefaultColumnWidth='40.5' ");
                        sw.WriteLine("   ss:DefaultRowHeight='20.0625'> ");
                        sw.WriteLine("   <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Span='10'/> ");
                        sw.WriteLine("   <Column ss:Index='12' ss:StyleID='s64' ss:AutoFitWidth='0' ss:Width='5.25'/> ");
                    }
                    sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    // MergeDown='2' covers this row plus the two rows from Span='1' on line 1685.
                    // Across, the three cells span 2 + 7 + 2 = 11 columns, the full width declared
                    // by the Column elements.
                    sw.WriteLine(" <Cell ss:MergeAcross='1' ss:MergeDown='2'/> ");
                    // The title uses html-namespace rich text: the B element bolds it, and the
                    // nested Font with html:Size='10' prints the subtitle smaller on a new line
                    // after the LF reference.
                    sw.WriteLine(" <Cell ss:MergeAcross='6' ss:MergeDown='2' ss:StyleID='s103'><ss:Data      ss:Type='String' xmlns='http://www.w3.org/TR/REC-html40'><B>SỔ ĐỊA CHÍNH (ĐIỆN TỬ)<Font        html:Size='10'>&#10; PHẦN ĐĂNG KÝ THỬA ĐẤT&#10;</Font></B></ss:Data></Cell> ");
                    // The right title cell spans two columns and three rows like the left one and
                    // holds a fixed label.
                    sw.WriteLine(" <Cell ss:MergeAcross='1' ss:MergeDown='2'><Data ss:Type='String'>Chữ ký điện tử</Data></Cell> ");
                    sw.WriteLine(" </Row>  ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Span='1'/> ");
                    sw.WriteLine(" <Row  ss:AutoFitHeight='0'> ");
                    sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='m239576804'><Data ss:Type='String'>I - Thửa đất </Data></Cell> ");
                    sw.WriteLine(" </Row>  ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    // MergeDown='3' spans 4 rows: this row, the two rows of the Span='1' row
                    // below, and the 24.75-high row. If a merge and the rows after it fall out of
                    // step, the rest of the page shifts.
                    sw.WriteLine(" <Cell ss:MergeAcross='10' ss:MergeDown='3' ss:StyleID='m239576884'><ss:Data      ss:Type='String' xmlns='http://www.w3.org/TR/REC-html40'>1.1  Số thửa: " + soDiaChinhTDBD2["Ma_Thua"].ToString() + "      1.2 Số tờ: " + soDiaChinhTDBD2["SH_BD"].ToString() + " &#13;&#10;1.3  Địa chỉ thửa đất: " + System.Security.SecurityElement.Escape(diachithua.Trim()) + " &#13;&#10;1.4  Diện tích: " + chuoidientich + " &#13;m<Sup>2</Sup><Font>&#10;1.5  Tài liệu đo đạc sử dụng: " + System.Security.SecurityElement.Escape(tailieudodac.Trim()) + "</Font></ss:Data></Cell> ");
                    sw.WriteLine(" </Row>  ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Span='1'/> ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='24.75'/> ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    // The section II heading takes nhomsudung, which switches with the object code
                    // and the province.
                    sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='m239576904'><Data ss:Type='String'>II - " + nhomsudung.Trim() + " </Data></Cell> ");
                    sw.WriteLine(" </Row>  ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    // Separate printing writes the first holder's name line (already escaped,
                    // papers included) and address. It then adds a "2.2" block for a second holder
                    // or for a co-user.
                    if (!chkInChungVoChong.Checked)
                    {
                        // MergeDown='4' is matched by this row plus the Span='3' row (4 rows) on
                        // line 1753. The cell text is spread over several WriteLine calls and must
                        // always end with "</Data></Cell>" in every branch.
                        sw.WriteLine(" <Cell ss:MergeAcross='10' ss:MergeDown='4' ss:StyleID='m239579656'><Data      ss:Type='String'>2.1  Người thứ nhất &#13;&#10;  - Tên: " + tennguoithunhat + "&#13;&#10;");
                        // diachi is escaped here, because it was left raw for Word and for the
                        // INSERT.
                        sw.WriteLine(" - Địa chỉ: " + System.Security.SecurityElement.Escape(diachi.Trim()) + "&#13;&#10;");
                        // tennguoithuhai was escaped piece by piece when built, so only diachi2 is
                        // escaped here.
                        if (hotendaydu2.Trim() != "")
                        {
                            sw.WriteLine("2.2 Người thứ hai &#13;&#10; - Tên: " + tennguoithuhai.Trim() + "&#13;&#10; - Địa chỉ: " + System.Security.SecurityElement.Escape(diachi2.Trim()) + "</Data></Cell> ");
                        }
                        else
                        {
                            // With no second holder and no co-user name, the cell ends with an
                            // empty "2.2 Người thứ hai - Tên:" line. Province "56" instead just
                            // closes the cell.
                            if (tennguoitieptheo.Trim() == "")
                            {
                                if (GlobalDefining.strMaTinh != "56")
                                {
                                    sw.WriteLine("2.2 Người thứ hai &#13;&#10; - Tên: </Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine("</Data></Cell> ");
                                }
                            }
                            else
                            {
                                sw.WriteLine("2.2 Người thứ hai &#13;&#10; - Tên: " + System.Security.SecurityElement.Escape(tennguoitieptheo.Trim()) + "&#13;&#10;</Data></Cell> ");
                            }
                        }
                    }
                    else
                    {
                        // Combined printing puts the spouse on an indented line after the first
                        // holder, with the tieudevochong heading, and one shared address closes
                        // the cell.
                        sw.WriteLine(" <Cell ss:MergeAcross='10' ss:MergeDown='4' ss:StyleID='m239579656'><Data      ss:Type='String'>2.1  Người thứ nhất &#13;&#10; - Tên: " + tennguoithunhat.Trim() + "&#13;&#10;");
                        if (hotendaydu2.Trim() != "")
                        {
                            sw.WriteLine("           " + tieudevochong + tennguoithuhai.Trim() + "&#13;&#10;");
                            sw.WriteLine(" - Địa chỉ: " + System.Security.SecurityElement.Escape(diachi.Trim()) + "</Data></Cell> ");
                        }
                        else
                        {
                            // Without a second holder, province "56" closes the cell with the
                            // first holder's address line. Elsewhere the empty "2.2" line or the
                            // co-user's name closes it.
                            if (tennguoitieptheo.Trim() == "")
                            {
                                if (GlobalDefining.strMaTinh != "56")
                                {
                                    sw.WriteLine("2.2 Người thứ hai &#13;&#10; - Tên: </Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" - Địa chỉ: " + System.Security.SecurityElement.Escape(diachi.Trim()) + "</Data></Cell> ");
                                }
                            }
                            else
                            {
                                sw.WriteLine("2.2 Người thứ hai &#13;&#10;- Tên: " + System.Security.SecurityElement.Escape(tennguoitieptheo.Trim()) + "&#13;&#10;</Data></Cell> ");
                            }
                        }
                    }
                    sw.WriteLine(" </Row>  ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Span='3'/> ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    // The section III heading takes quyensudung.
                    sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='m239576924'><Data ss:Type='String'>III - " + quyensudung.Trim() + "</Data></Cell> ");
                    sw.WriteLine(" </Row>  ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    // MergeDown='6' is matched by this row plus the Span='5' row (6 rows) on line
                    // 1762.
                    sw.WriteLine(" <Cell ss:MergeAcross='10' ss:MergeDown='6' ss:StyleID='m239579676'><Data      ss:Type='String'>3.1 Hình thức sử dụng: " + System.Security.SecurityElement.Escape(hinhthucsudung.Trim()) + " &#13;&#10;3.2 Loại đất: " + System.Security.SecurityElement.Escape(loaidat.Trim()) + "&#13;&#10;3.3 Thời hạn sử dụng: ");
                    sw.WriteLine(" " + System.Security.SecurityElement.Escape(thoihansudung.Trim()) + "&#13;&#10;3.4 Nguồn gốc sử dụng: " + System.Security.SecurityElement.Escape(nguongocghiso.Trim()) + "&#13;&#10;");
                    // nghiavutaichinh and hanchelienke are escaped untrimmed. An empty value has
                    // already become "-/-".
                    sw.WriteLine("3.5 Nghĩa vụ tài chính:  " + System.Security.SecurityElement.Escape(nghiavutaichinh) + "&#13;&#10;3.6 Hạn chế sử dụng:" + System.Security.SecurityElement.Escape(hanchesudung.Trim()) + "&#13;&#10;3.7 Quyền sử dụng hạn chế đối với thửa đất liền kề: " + System.Security.SecurityElement.Escape(hanchelienke) + "</Data></Cell> ");
                    sw.WriteLine(" </Row>  ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Span='5'/> ");
                    sw.WriteLine(" <Row  ss:AutoFitHeight='0'> ");
                    // Section IV is fixed text with no parcel data, so every page carries the same
                    // empty asset lines.
                    sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='m239576924'><Data ss:Type='String'>IV - Tài sản gắn liền với đất </Data></Cell> ");
                    sw.WriteLine(" </Row>  ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    // MergeDown='5' is matched by this row plus the Span='4' row (5 rows) on line
                    // 1769.
                    sw.WriteLine(" <Cell ss:MergeAcross='10' ss:MergeDown='5' ss:StyleID='m239576824'><Data      ss:Type='String'>4.1 Tài sản thứ nhất: &#13;&#10;a)Đặc điểm của tài sản:./.&#13;&#10;Chủ sở hữu:&#13;&#10;Hình thức sở hữu:./.&#13;&#10;Thời hạn sở hữu:./.&#13;&#10;b) Chủ sở hữu thứ hai:./.&#10;4.2 Tài sản thứ hai (ghi đối với trường hợp có nhiều tài sản):./.</Data></Cell> ");
                    sw.WriteLine(" </Row>  ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Span='4'/> ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='m239576924'><Data ss:Type='String'>V - Tình trạng pháp lý về quyền sử dụng đất, quyền sở hữu tài sản gắn liền với đất</Data></Cell> ");
                    sw.WriteLine(" </Row>  ");
                    // Section V holds the first-registration and register-entry dates, the origin
                    // papers, the serial with its padding spaces, the padded book number and the
                    // file number, each escaped.
                    sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    // MergeDown='4' is matched by this row plus the Span='3' row on line 1776.
                    sw.WriteLine(" <Cell ss:MergeAcross='10' ss:MergeDown='4' ss:StyleID='m239576864'><Data      ss:Type='String'>5.1 Thời điểm nhận hồ sơ đăng ký lần đầu: " + System.Security.SecurityElement.Escape(ngaydangkylandau.Trim()) + "&#13;&#10;5.2 Thời điểm đăng ký vào sổ địa chính: " + System.Security.SecurityElement.Escape(ngayvaoso.Trim()) + "&#13;&#10;5.3 Giấy tờ về nguồn gốc sử dụng, sở hữu:" + System.Security.SecurityElement.Escape(giaytoveguongoc.Trim()) + "&#13;&#10;5.4 Giấy chứng nhận: Số seri: " + System.Security.SecurityElement.Escape(sophathanh) + "                ,Số vào sổ cấp GCN: " + System.Security.SecurityElement.Escape(sovaoso.Trim()) + " &#13;&#10;5.5 Hồ sơ thủ tục đăng ký số: " + System.Security.SecurityElement.Escape(sohoso.Trim()) + "</Data></Cell> ");
                    sw.WriteLine(" </Row>  ");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Span='3'/> ");
                    sw.WriteLine(" <Row  ss:AutoFitHeight='0'> ");
                    // The section VI heading sits above a change table whose rows carry no data.
                    sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='m239579716'><Data ss:Type='String'>VI - Thay đổi về sử dụng đất, sở hữu tài sản gắn liền với đất</Data></Cell> ");
                    sw.WriteLine(" </Row>  ");
                    // The header row has four one-column date cells and the seven-column content
                    // header, eleven columns in all.
                    sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Thời điểm đăng ký</Data></Cell> ");
                    sw.WriteLine(" <Cell ss:StyleID='s67'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s67'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/> ");
                    // Four single cells plus a 7-column merge make up the 11-column width.
                    sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='m239576844'><Data ss:Type='String'>Nội dung thay đổi và cơ sở pháp lý</Data></Cell> ");
                    sw.WriteLine(" </Row>  ");
                    // An empty middle row of the grid. Its eleven cells match the eleven framed
                    // columns.
                    sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s67'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s67'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s67'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s67'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s67'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s67'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s67'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s67'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/> ");
                    sw.WriteLine(" </Row>  ");
                    // The last grid row. Its Double bottom borders close the frame of this parcel
                    // page.
                    sw.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    sw.WriteLine(" <Cell ss:StyleID='s71'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s72'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s72'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s73'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s72'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s72'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s72'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s72'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s72'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s72'/> ");
                    sw.WriteLine(" <Cell ss:StyleID='s74'/> ");
                    sw.WriteLine(" </Row>  ");
                    // A 6.75-point spacer row separates this page from the next parcel's title.
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='6.75'/> ");

                    // tenfile is rebuilt for the next parcel, so clearing it here only leaves no
                    // file name behind after the last parcel.
                    tenfile = "";
                    // The bar counts one step per parcel and wraps to 0 after 100. It does not
                    // reflect the total.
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
            // This closes the last open table even when no rows were read, so the workbook always
            // ends with sheet Q1 at least.
            sw.WriteLine(" </Table> ");
            sw.WriteLine("<WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine("   <PageSetup>");
            sw.WriteLine("   <Header x:Margin='0.31496062992125984'/>");
            sw.WriteLine("   <Footer x:Margin='0.31496062992125984'/>");
            sw.WriteLine("   <PageMargins x:Bottom='0.39370078740157483' x:Left='0.89'");
            sw.WriteLine("    x:Right='0.74803149606299213' x:Top='0.39370078740157483'/>");
            sw.WriteLine("  </PageSetup>");
            sw.WriteLine("  <Unsynced/>");
            sw.WriteLine("  <Print>");
            sw.WriteLine("   <ValidPrinterInfo/>");
            sw.WriteLine("   <PaperSizeIndex>9</PaperSizeIndex>");
            sw.WriteLine("   <HorizontalResolution>600</HorizontalResolution>");
            sw.WriteLine("   <VerticalResolution>300</VerticalResolution>");
            sw.WriteLine("  </Print>");
            sw.WriteLine("  <Zoom>80</Zoom>");
            sw.WriteLine("  <Selected/>");
            sw.WriteLine("  <Panes>");
            sw.WriteLine("   <Pane>");
            sw.WriteLine("     <Number>3</Number>");
            sw.WriteLine("    <ActiveRow>15</ActiveRow>");
            sw.WriteLine("   <RangeSelection>R16C1:R22C11</RangeSelection>");
            sw.WriteLine("  </Pane>");
            sw.WriteLine("   </Panes>");
            sw.WriteLine("  <ProtectObjects>False</ProtectObjects>");
            sw.WriteLine("  <ProtectScenarios>False</ProtectScenarios>");
            sw.WriteLine(" </WorksheetOptions>");
            sw.WriteLine(" </Worksheet>");
            // The Workbook element closes last. Close then flushes the buffered text to the file,
            // which lacks its closing tags until this point.
            sw.WriteLine("</Workbook>");
            sw.Close();
        }

        /// <summary>
        /// Reads a yes/no column: "True" in any letter case, or any number other than 0. For
        /// example, "-1" and "1" give true, while "0", "False", "yes" and the empty text of a
        /// DBNull give false. o must not be a null reference, because ToString is called on it.
        /// </summary>
        internal static bool CoKhong(object o)
        {
            double d;
            string v = o.ToString().Trim();
            // TryParse runs only when the text is not "True". Any non-zero parsed value, such as
            // 2, also counts as yes.
            return v.Equals("True", StringComparison.OrdinalIgnoreCase) || (double.TryParse(v, out d) && d != 0);
        }

        /// <summary>
        /// Reads LoaiDon as an integer. An empty or non-numeric value reads as 0.
        /// </summary>
        private static void loadonsoFromRow(DataRow row, out int loaidonso)
        {
            // int.TryParse sets loaidonso to 0 when parsing fails. For example, " 1 " gives 1
            // after Trim, while "1.0", the empty DBNull text and "abc" give 0. The row must have a
            // LoaiDon column, which the loop's rows get through b.*.
            int.TryParse(row["LoaiDon"].ToString().Trim(), out loaidonso);
        }
    }
}
