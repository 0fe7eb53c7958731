/*
 * Builds an Excel XML (SpreadsheetML) workbook, saved under an .xls name, that lists
 * certificate-exchange applications for the area code in GlobalDefining.strMaXa, writing every
 * line of it by hand through one StreamWriter. CreateHoSoCapDoiBD uses its flag to choose the file
 * name and an owner-type filter. It then writes the fixed prologue, the style table and a
 * three-row column header, runs an Access-style query joining CHUSD to ThuaDat, and emits one
 * 15-cell row per parcel. Totals gathered in that loop (owner count, parcel count, summed new
 * area) feed the summary rows written after it, so the footer has to come after the loop. The
 * method also reads form state (chkSapXepTheoToBanDo, strTenUyBan, strDiaDanhHanhChinh, strNoiKy,
 * strSQL, oSql, oDataTable) and moves prgFileunit as rows are written.
 */
using System;
using System.Windows.Forms;
using MdiTabControl;
using LIS.Components;
using System.IO;
using System.Data;

namespace LIS
{
    public partial class frmDanhSachDeNghiCapDoiBienDong : Form
    {
        /// <summary>
        /// boolLoai1 controls three things together: the output file name, the Ma_DTSD filter in
        /// the query (equal to '1' when true, anything else when false) and nothing else. The title
        /// row "Dạng: 1" further down is fixed text and does not change with the flag. The method
        /// returns nothing. Its result is the file on disk plus a message box, and the caller
        /// learns nothing about failures except through exceptions that escape.
        /// </summary>
        private void CreateHoSoCapDoiBD(bool boolLoai1)
        {
            // i numbers the owner rows and starts at 1 because it is written as the STT value
            // before it is incremented. i1 counts every parcel row. After the loop, i is
            // decremented so that both can be printed as totals in the summary row.
            int i = 1, i1 = 0;
            //Tao tep excel
            string signame = GlobalDefining.strMaXa + "DSDangKyCapDoiGCN5.xls";
            // Only the file name differs between the two modes; the folder and the rest of the
            // layout are shared. With strMaXa "X", a true flag gives "XDSDangKyCapDoiGCN5.xls" and
            // a false flag gives "XDSTCDangKyCapDoiGCN5.xls".
            if (boolLoai1 == false)
                signame = GlobalDefining.strMaXa + "DSTCDangKyCapDoiGCN5.xls";
            // The path is StartupPath\strMaXa\name, so a subfolder named after the area code must
            // already exist next to the executable, or the StreamWriter constructor throws. A
            // StreamWriter built from a path overwrites any earlier file of the same name and
            // writes UTF-8, which the Vietnamese literals below depend on.
            string strT = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + signame;           
            //2. Tao tep excel moi:

            StreamWriter sw = new StreamWriter(strT);
            // The XML declaration names no encoding, so readers fall back to UTF-8, which matches
            // the writer's default encoding. A different encoding passed to the writer would need
            // to be declared here as well.
            sw.WriteLine("<?xml version='1.0'?>");
            // This processing instruction lets Windows and Excel recognise the text as an Excel
            // XML spreadsheet even though the extension is .xls. Excel may warn that the content
            // does not match the extension, but it still opens the file.
            sw.WriteLine("<?mso-application progid='Excel.Sheet'?>");
            // The default namespace and the o, x, ss and html prefixes declared here are used by
            // every element below. The ss: prefix on style, cell and data attributes is required;
            // an unprefixed attribute is ignored by Excel.
            sw.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            sw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
            sw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // The document properties, window size and workbook protection flags below are fixed
            // literals and take nothing from the data. They can be edited or dropped without
            // affecting the rows.
            sw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            sw.WriteLine("  <Author>Minh An</Author>");
            sw.WriteLine("  <LastAuthor>Lan Chi</LastAuthor>");
            sw.WriteLine("  <LastPrinted>2016-11-01T07:20:20Z</LastPrinted>");
            sw.WriteLine("  <Created>2013-05-27T01:41:48Z</Created>");
            sw.WriteLine("  <LastSaved>2016-11-01T08:35:31Z</LastSaved>");
            sw.WriteLine("  <Company>home</Company>");
            sw.WriteLine("  <Version>11.6360</Version>");
            sw.WriteLine(" </DocumentProperties>");
            sw.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            sw.WriteLine("  <AllowPNG/>");
            sw.WriteLine(" </OfficeDocumentSettings>");
            sw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine("  <WindowHeight>8850</WindowHeight>");
            sw.WriteLine("  <WindowWidth>15195</WindowWidth>");
            sw.WriteLine("  <WindowTopX>0</WindowTopX>");
            sw.WriteLine("  <WindowTopY>90</WindowTopY>");
            sw.WriteLine("  <ProtectStructure>False</ProtectStructure>");
            sw.WriteLine("  <ProtectWindows>False</ProtectWindows>");
            sw.WriteLine(" </ExcelWorkbook>");
            // The style table must come before the Worksheet element. Every ss:StyleID used later
            // in a Column, Row or Cell must match an ss:ID defined here, so renaming or removing a
            // style means updating every cell that refers to it. Most styles differ only in border
            // sides, wrapping, number format or colour.
            sw.WriteLine(" <Styles>");
            sw.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'>");
            sw.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat/>");
            sw.WriteLine("   <Protection/>");
            sw.WriteLine("  </Style>");
            // s21 is a named parent style. It is referenced by ss:Parent in s274, s275 and s277,
            // so it has to stay defined for those three to load.
            sw.WriteLine("  <Style ss:ID='s21' ss:Name='Normal_Sheet1 (2)'>");
            sw.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat/>");
            sw.WriteLine("   <Protection/>");
            sw.WriteLine("  </Style>");
            // The m-prefixed styles and s245/s247 are the bold, centred, four-side-bordered header
            // styles used in the three header rows. WrapText lets long labels such as "Chênh lệch
            // DT" break inside their fixed-width columns.
            sw.WriteLine("  <Style ss:ID='m30084982'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='m30084992'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='m30084326'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='m30084336'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='m20519404'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='m20519302'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine("  </Style>");
            // s22 through s40 are the plain and title styles. s22 is the table default,
            // s24/s25/s26 are column defaults (s26 adds the '@' text format), and s30/s33/s36/s40
            // are the bold 12 or 14 point title fonts, with s33 underlined for the second title
            // line.
            sw.WriteLine("  <Style ss:ID='s22'>");
            sw.WriteLine("   <Font x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s24'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Font x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s25'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Font x:Family='Swiss'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s26'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Font x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s27'>");
            sw.WriteLine("   <Font x:Family='Swiss'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s30'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s33'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'");
            sw.WriteLine("    ss:Underline='Single'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s36'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s38'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s40'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s61'>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s65'>");
            sw.WriteLine("   <Font x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s96'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s113'>");
            sw.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s114'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font x:Family='Swiss'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s119'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s121'>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s122'>");
            sw.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s191'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s192'>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s193'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s202'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s203'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("  </Style>");
            // s245 wraps text and s247 does not; otherwise they are identical. The header uses
            // s245 for cells whose labels may need a second line.
            sw.WriteLine("  <Style ss:ID='s245'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s247'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s270'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s273'>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Italic='1'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("  </Style>");
            // s274, s275 and s277 inherit from s21 and are the bold italic styles of the summary
            // row. s275 uses format '0.0', but its summary cell is left empty, so the format shows
            // no data.
            sw.WriteLine("  <Style ss:ID='s274' ss:Parent='s21'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000' ss:Bold='1' ss:Italic='1'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s275' ss:Parent='s21'>");
            sw.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000' ss:Bold='1' ss:Italic='1'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s277' ss:Parent='s21'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Borders/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'");
            sw.WriteLine("    ss:Italic='1'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("  </Style>");
            // s284 and s285 style the third header row, under the merged "Giấy chứng nhận đã cấp"
            // caption; s285 adds the '@' text format for the issue-date caption.
            sw.WriteLine("  <Style ss:ID='s284'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s285'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            // s288 to s308 are the data-row styles. Their bottom border has no weight, and
            // together with the left and right borders this gives each column lighter row
            // separators. The '@' format keeps text such as sheet or parcel labels from being read
            // as numbers, and '0.0' shows one decimal place.
            sw.WriteLine("  <Style ss:ID='s288'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s289'>");
            sw.WriteLine("   <Alignment ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s290'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s291'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s292'>");
            sw.WriteLine("   <Alignment ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s293'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s294'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s295'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            // s297 to s309 match the data styles but also set a top border. They are used only by
            // the closing row after the loop, which draws the line under the last data row.
            sw.WriteLine("  <Style ss:ID='s297'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s298'>");
            sw.WriteLine("   <Alignment ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s299'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s300'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s301'>");
            sw.WriteLine("   <Alignment ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s302'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s303'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s304'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='@'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s306'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s307'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
            sw.WriteLine("    ss:Color='#000000'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s308'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine("  </Style>");
            sw.WriteLine("  <Style ss:ID='s309'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine("   <Borders>");
            sw.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous'/>");
            sw.WriteLine("   </Borders>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine("   <Interior/>");
            sw.WriteLine("   <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine("  </Style>");
            // s322 is the bold italic centred style of the owner-count cell in the summary row. It
            // is the last style, and the style table closes right after it.
            sw.WriteLine("  <Style ss:ID='s322'>");
            sw.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'");
            sw.WriteLine("    ss:Italic='1'/>");
            sw.WriteLine("   <Interior/>");

            sw.WriteLine("  </Style>");
            sw.WriteLine(" </Styles>");
            // Everything shown in Excel is in this first worksheet. Its rows are written strictly
            // top to bottom because SpreadsheetML places each Row after the one before it unless
            // an index is given.
            sw.WriteLine(" <Worksheet ss:Name='DSCapDoGiayChungNhan'>");
            // ExpandedColumnCount 16 and ExpandedRowCount 999999 are fixed upper bounds, so the
            // actual row count does not have to be known before writing. Data from the query
            // therefore cannot change this header. Only 15 columns are defined and used.
            sw.WriteLine("  <Table ss:ExpandedColumnCount='16' ss:ExpandedRowCount='999999' x:FullColumns='1'");
            sw.WriteLine("   x:FullRows='1' ss:StyleID='s22' ss:DefaultRowHeight='15'>");
            // The fifteen Column elements fix the widths and default styles of columns 1 to 15 in
            // order. Every later row must produce exactly 15 cells (counting merges) to line up
            // with them: for example 4 + 11 in the title rows, and MergeAcross='14' for full-width
            // lines.
            sw.WriteLine("   <Column ss:StyleID='s114' ss:AutoFitWidth='0' ss:Width='18'/>");
            sw.WriteLine("   <Column ss:StyleID='s114' ss:AutoFitWidth='0' ss:Width='23.25'/>");
            sw.WriteLine("   <Column ss:StyleID='s24' ss:AutoFitWidth='0' ss:Width='108.75'/>");
            sw.WriteLine("   <Column ss:StyleID='s25' ss:Width='30.75'/>");
            sw.WriteLine("   <Column ss:StyleID='s24' ss:AutoFitWidth='0' ss:Width='36.75'/>");
            sw.WriteLine("   <Column ss:StyleID='s24' ss:AutoFitWidth='0' ss:Width='57'/>");
            sw.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='40.5'/>");
            sw.WriteLine("   <Column ss:StyleID='s24' ss:AutoFitWidth='0' ss:Width='79.5'/>");
            sw.WriteLine("   <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='69'/>");
            sw.WriteLine("   <Column ss:StyleID='s24' ss:AutoFitWidth='0' ss:Width='27.75'/>");
            sw.WriteLine("   <Column ss:StyleID='s24' ss:AutoFitWidth='0' ss:Width='31.5'/>");
            sw.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='41.25'/>");
            sw.WriteLine("   <Column ss:StyleID='s24' ss:AutoFitWidth='0' ss:Width='56.25'/>");
            sw.WriteLine("   <Column ss:StyleID='s25' ss:AutoFitWidth='0' ss:Width='40.5'/>");
            sw.WriteLine("   <Column ss:StyleID='s25' ss:AutoFitWidth='0' ss:Width='63'/>");
            // The title block is two side-by-side merged ranges, columns 1–4 and columns 5–15,
            // that are MergeAcross 3 and 10, followed by full-width lines for the title, subtitle,
            // type, batch and place name.
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s27'>");
            sw.WriteLine("    <Cell ss:MergeAcross='3' ss:StyleID='s30'><Data ss:Type='String'>ỦY BAN NHÂN DÂN</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeAcross='10' ss:StyleID='s30'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625' ss:StyleID='s27'>");
            // strTenUyBan is upper-cased with the current culture and inserted as cell text. It
            // comes from form state set elsewhere and must hold a value, since ToUpper on null
            // would throw here.
            sw.WriteLine("    <Cell ss:MergeAcross='3' ss:StyleID='s33'><Data ss:Type='String'>" + strTenUyBan.ToUpper() + "</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeAcross='10' ss:StyleID='s33'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='17.0625' ss:StyleID='s27'>");
            sw.WriteLine("    <Cell ss:MergeAcross='3' ss:StyleID='s36'/>");
            sw.WriteLine("    <Cell ss:MergeAcross='10' ss:StyleID='s38'/>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='22.5' ss:StyleID='s27'>");
            sw.WriteLine("    <Cell ss:MergeAcross='14' ss:StyleID='s40'><Data ss:Type='String'>DANH SÁCH</Data></Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18.75' ss:StyleID='s27'>");
            // The decision number, date and batch in these captions are left as dotted
            // placeholders to be filled in by hand after export. The code supplies no values for
            // them.
            sw.WriteLine("    <Cell ss:MergeAcross='14' ss:StyleID='s36'><Data ss:Type='String'>Các hồ sơ đăng ký cấp đổi Giấy chứng nhận, đã phân loại theo Quyết định số ... ngày ...</Data>");
            sw.WriteLine("</Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18.75' ss:StyleID='s27'>");
            sw.WriteLine("    <Cell ss:MergeAcross='14' ss:StyleID='s36'><Data ss:Type='String'>Dạng: 1</Data></Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18.75' ss:StyleID='s27'>");
            sw.WriteLine("    <Cell ss:MergeAcross='14' ss:StyleID='s36'><Data ss:Type='String'>(Đợt ... năm ..... )</Data></Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18.75' ss:StyleID='s27'>");
            // strDiaDanhHanhChinh fills a full-width line with no escaping, so its text ends up
            // directly in the XML.
            sw.WriteLine("    <Cell ss:MergeAcross='14' ss:StyleID='s36'><Data ss:Type='String'>" + strDiaDanhHanhChinh + "</Data></Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='19.5' ss:StyleID='s25'>");
            sw.WriteLine("    <Cell ss:MergeAcross='14' ss:StyleID='s38'/>");
            sw.WriteLine("   </Row>");
            // The column header takes three rows. STT, Mã hồ sơ, Chênh lệch DT and Ghi chú use
            // MergeDown='2' to span all three. "Thông tin GCN đã cấp" spans columns 3–9
            // (MergeAcross 6) and "Cấp đổi" spans columns 10–13 (MergeAcross 3), so this row
            // covers 1+1+7+4+1+1 = 15 columns.
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s25'>");
            sw.WriteLine("    <Cell ss:MergeDown='2' ss:StyleID='m30084982'><Data ss:Type='String'>STT</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeDown='2' ss:StyleID='m30084992'><Data ss:Type='String'>Mã hồ sơ</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='s247'><Data ss:Type='String'>Thông tin GCN đã cấp (theo bản đồ .....)</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeAcross='3' ss:StyleID='s247'><Data ss:Type='String'>Cấp đổi (Theo HT bản đồ mới)</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeDown='2' ss:StyleID='s245'><Data ss:Type='String'>Chênh lệch DT</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeDown='2' ss:StyleID='s247'><Data ss:Type='String'>Ghi chú</Data></Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s25'>");
            // Index='3' skips columns 1 and 2, which are still covered by the MergeDown cells of
            // the row above. Without it, "Chủ sử dụng đất" would land in column 1 and every
            // caption in this row would shift. The cells then run through column 13: owner, birth
            // year, old sheet, old parcel, old area, certificate (cols 8–9), new sheet, new
            // parcel, new area and land type.
            sw.WriteLine("    <Cell ss:Index='3' ss:MergeDown='1' ss:StyleID='s247'><Data ss:Type='String'>Chủ sử dụng đất</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeDown='1' ss:StyleID='s245'><Data ss:Type='String'>Năm sinh</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeDown='1' ss:StyleID='s245'><Data ss:Type='String'>Số tờ bản đồ</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeDown='1' ss:StyleID='m20519302'><Data ss:Type='String'>Số thửa</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeDown='1' ss:StyleID='m20519404'><Data ss:Type='String'>Diện tích</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeAcross='1' ss:StyleID='s247'><Data ss:Type='String'>Giấy chứng nhận đã cấp</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeDown='1' ss:StyleID='s245'><Data ss:Type='String'>Số tờ </Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeDown='1' ss:StyleID='m30084326'><Data ss:Type='String'>Số thửa</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeDown='1' ss:StyleID='m30084336'><Data ss:Type='String'>Diện tích</Data></Cell>");
            sw.WriteLine("    <Cell ss:MergeDown='1' ss:StyleID='s245'><Data ss:Type='String'>Loại đất</Data></Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s61'>");
            // Index='8' jumps over columns 1–7, all still merged down from earlier header rows,
            // and places "Số Giấy" and "Ngày cấp" under the two-column certificate caption.
            // Columns 10–15 are also covered by merges, so only these two cells are written.
            sw.WriteLine("    <Cell ss:Index='8' ss:StyleID='s284'><Data ss:Type='String'>Số Giấy</Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s285'><Data ss:Type='String'>Ngày cấp</Data></Cell>");
            sw.WriteLine("   </Row>");

            #region tao dong tieng viet
            // The query uses Access syntax: & joins strings, so HoTen is the family name, two
            // spaces, then the given name. [HO_TEN(V/C)] is bracketed because of its slash and
            // parentheses. The query joins CHUSD a and ThuaDat b on both Ma_CSD and Ma_Xa, so an
            // owner with several parcels gives one result row per parcel. The loop relies on that.
            strSQL = "SELECT a.Ma_CSD, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, Gioi_Tinh, ChuHo,a.Ma_DTSD, SoNha, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, b.SH_BD, SoPhatHanhGCN,  SoGCN, ";
            strSQL = strSQL + " Nam_Sinh, So_CMND, Ngay_Cap, Cap_Tai,NamSinhVC, CMNDVC, NgayCapVC, CapTaiVC, DiaChiVC,  ";
            strSQL = strSQL + " [HO_TEN(V/C)], Ma_MDSD, MDSDCu, b.Dien_Tich, b.DienTichTho, DienTichThoCu, QuaTrinhThayDoi,LyDo,  b.Ma_Thua, b.NguonGoc, b.NguonGocTat, a.Ma_Xa ";
            strSQL = strSQL + " , ToCu, ThuaCu, DienTichCu,NgayCapCu,  SoVaoSoGCNCu,SoPhatHanhCu, HanSuDung, HanSuDungCu FROM CHUSD AS a, ThuaDat AS b ";
            // Abs(DN)=1 accepts DN of either 1 or -1, so the filter works whether the flag is
            // stored as a number or as an Access Yes/No value, where true is -1.
            strSQL = strSQL + " WHERE a.Ma_CSD=b.Ma_CSD AND  Abs(DN)=1 ";
            // The single ? placeholder is for b.Ma_Xa. Its value, GlobalDefining.strMaXa, is
            // passed next to the query to A.XmlExcel.Bang. Adding another ? without another value
            // would leave it unfilled.
            strSQL = strSQL + " and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? ";
            if (boolLoai1 == true)
            {
                strSQL = strSQL + " and a.Ma_DTSD = '1' ";
            }
            else
            {
                strSQL = strSQL + " and a.Ma_DTSD <> '1' ";
            }
            // With the box unchecked, rows are sorted by the code columns and then by Ma_CSD, so
            // each owner's parcels come out together. With it checked, only SH_BD and Ma_Thua
            // decide the order, and one owner's parcels can be spread through the list.
            if (chkSapXepTheoToBanDo.Checked == false)
            {
                strSQL = strSQL + " ORDER BY  codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, a.Ma_CSD , Ho_CSD,  SH_BD, Ma_Thua ";
            }
            else
            {
                strSQL = strSQL + " ORDER BY  SH_BD, Ma_Thua ";
            }
            // A fresh DataSet replaces whatever oSql.oDataSet held before, so tables from an
            // earlier export do not add to this one. The single table added here is the only one
            // the loop reads.
            oSql.oDataSet = new DataSet();
            oSql.oDataSet.Tables.Add(A.XmlExcel.Bang(strSQL, GlobalDefining.strMaXa)); i = 1;
            // dbS and dbS1 hold the new and old area of the current row. dbSTong accumulates new
            // areas over all rows, and dbSCLe is the per-row difference. strMacsd remembers the
            // previous row's owner code and starts empty, so the first row always counts as a new
            // owner.
            double dbS = 0, dbS1 = 0, dbSTong = 0, dbSCLe = 0;
            string strHT = "", strghichu = "";
            string strMacsd = "";
            if (oSql.oDataSet.Tables.Count > 0)
            {
                oDataTable = oSql.oDataSet.Tables[0];
                // Each DataRow yields exactly one worksheet Row. The first row of each run of
                // equal Ma_CSD values carries the owner details and a number, and later rows in
                // the run show only parcel data.
                foreach (DataRow dataRow in oDataTable.Rows)
                {
                    // double.TryParse sets its out value to 0 when parsing fails, so a DBNull or
                    // blank area is treated as 0 rather than throwing. For example, Dien_Tich
                    // 250.5 with an empty DienTichCu gives dbS 250.5, dbS1 0 and a difference of
                    // 250.5. Parsing uses the current culture, so the decimal separator in the
                    // stored text must match it.
                    double.TryParse(dataRow["Dien_Tich"].ToString(), out dbS);
                    double.TryParse(dataRow["DienTichCu"].ToString(), out dbS1);
                    // The total is the sum of new areas over every parcel row, not per owner. For
                    // rows with areas 120 and 80.5 it ends at 200.5 and is printed in the summary
                    // row.
                    dbSTong = dbSTong + dbS;
                    // dbSCLe is new area minus old area, the same subtraction the spreadsheet
                    // formula does in column 14. A non-zero result makes the row taller and adds
                    // the note; exact equality is needed for a zero, so 100.0 against 100.0 gives
                    // no note.
                    dbSCLe = dbS - dbS1;
                    strHT = dataRow["HoTen"].ToString();
                    if (dbSCLe != 0)
                        strghichu = "Chênh lệch giữa 2 lần đo";
                    else strghichu = "";

                    // An owner counts as new whenever Ma_CSD differs from the previous row. With
                    // the default order this starts one numbered row per owner. With map-sheet
                    // order, an owner whose parcels are not adjacent gets several numbered rows,
                    // and i counts runs rather than distinct owners.
                    if (strMacsd != dataRow["Ma_CSD"].ToString())
                    {
                        // A row that carries the difference note is given height 30 without
                        // AutoFitHeight='0', so the wrapped note has room. Other rows are held at
                        // height 18.
                        if (dbSCLe != 0)
                            sw.WriteLine("   <Row ss:Height='30' ss:StyleID='s65'>");
                        else
                            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s65'>");
                        // The row number i is written as a Number cell before i is incremented, so
                        // the first owner shows 1.
                        sw.WriteLine("    <Cell ss:StyleID='s288'><Data ss:Type='Number'>" + i + "</Data></Cell>");
                        // The file-code column is left blank.
                        sw.WriteLine("    <Cell ss:StyleID='s288'/>");
                        // The owner name and the other text columns go through
                        // SecurityElement.Escape, which replaces &, <, >, quote and apostrophe
                        // with XML entities. Without it a name containing & would make the whole
                        // workbook unreadable by Excel.
                        sw.WriteLine("    <Cell ss:StyleID='s289'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strHT) + "</Data></Cell>");
                        // Birth year, SH_BD and Ma_thua are written as Number cells from their raw
                        // text. The stored value must be purely numeric; for Excel an empty or
                        // non-numeric Number cell is an error in the file.
                        sw.WriteLine("    <Cell ss:StyleID='s290'><Data ss:Type='Number'>" + dataRow["Nam_Sinh"].ToString() + "</Data></Cell>");
                        // Columns 5 and 6 hold the old sheet and old parcel as String cells. These
                        // keep values such as "12a" exactly as stored, unlike the Number cells
                        // used for the new sheet and parcel in columns 10 and 11.
                        sw.WriteLine("    <Cell ss:StyleID='s291'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dataRow["ToCu"].ToString()) + "</Data></Cell>");
                        sw.WriteLine("    <Cell ss:StyleID='s291'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dataRow["ThuaCu"].ToString()) + "</Data></Cell>");
                        // Old and new areas are written as Number cells in invariant culture, and
                        // styles s292 show them with one decimal place.
                        sw.WriteLine(NumberCell("s292", dataRow["DienTichCu"]));
                        // Columns 8 and 9 are the old certificate's book number and issue date,
                        // written as text as stored, with no date conversion.
                        sw.WriteLine("    <Cell ss:StyleID='s293'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dataRow["SoVaoSoGCNCu"].ToString()) + "</Data></Cell>");
                        sw.WriteLine("    <Cell ss:StyleID='s294'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dataRow["NgayCapCu"].ToString()) + "</Data></Cell>");
                        // Columns 10–12 are the new sheet, new parcel and new area. The area is at
                        // column 12, which the difference formula two cells later reaches with
                        // RC[-2].
                        sw.WriteLine("    <Cell ss:StyleID='s306'><Data ss:Type='Number'>" + dataRow["SH_BD"].ToString() + "</Data></Cell>");
                        sw.WriteLine("    <Cell ss:StyleID='s306'><Data ss:Type='Number'>" + dataRow["Ma_thua"].ToString() + "</Data></Cell>");
                        sw.WriteLine(NumberCell("s292", dataRow["Dien_Tich"]));
                        // The land-use code is normalised by turning '*' into spaces, trimming,
                        // and then turning every remaining space into '+'. "ONT*CLN" becomes
                        // "ONT+CLN", "*ONT*" becomes "ONT", and "ONT**CLN" becomes "ONT++CLN"
                        // because the two adjacent spaces are kept.
                        sw.WriteLine("    <Cell ss:StyleID='s295'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dataRow["Ma_MDSD"].ToString().Replace('*', ' ').Trim().Replace(' ', '+')) + "</Data></Cell>");
                        // The formula in column 14 is R1C1-relative: RC[-2] is column 12 (new
                        // area) and RC[-7] is column 7 (old area), giving new minus old. For 250.5
                        // and 248.0 Excel shows 2.5. Adding or removing a cell before this one
                        // shifts the offsets away from the area columns.
                        sw.WriteLine("    <Cell ss:StyleID='s308' ss:Formula='=RC[-2]-RC[-7]'><Data ss:Type='Number'>" + "-1000.4000000000005" + "</Data></Cell>");
                        // The note is either the fixed difference text or empty, decided above
                        // from dbSCLe. It is inserted without escaping because both values are
                        // literals.
                        sw.WriteLine("    <Cell ss:StyleID='s293'><Data ss:Type='String'>" + strghichu + "</Data></Cell>");
                        sw.WriteLine("   </Row>");
                        // i moves on only for owner rows, so it ends one past the last number
                        // written. The code after the loop corrects for this.
                        i++;
                    }
                    else
                    {
                        // A continuation row for the same owner leaves STT, file code, name and
                        // birth year empty but keeps their styles, so the borders still form a
                        // grid. The parcel columns and the formula are written as in an owner row.
                        if (dbSCLe != 0)
                            sw.WriteLine("   <Row ss:Height='30' ss:StyleID='s65'>");
                        else
                            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s65'>");
                        sw.WriteLine("    <Cell ss:StyleID='s288'/>");
                        sw.WriteLine("    <Cell ss:StyleID='s288'/>");
                        sw.WriteLine("    <Cell ss:StyleID='s289'><Data ss:Type='String'></Data></Cell>");
                        sw.WriteLine("    <Cell ss:StyleID='s290'/>");
                        sw.WriteLine("    <Cell ss:StyleID='s291'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dataRow["ToCu"].ToString()) + "</Data></Cell>");
                        sw.WriteLine("    <Cell ss:StyleID='s291'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dataRow["ThuaCu"].ToString()) + "</Data></Cell>");
                        sw.WriteLine(NumberCell("s292", dataRow["DienTichCu"]));
                        sw.WriteLine("    <Cell ss:StyleID='s293'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dataRow["SoVaoSoGCNCu"].ToString()) + "</Data></Cell>");
                        sw.WriteLine("    <Cell ss:StyleID='s294'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dataRow["NgayCapCu"].ToString()) + "</Data></Cell>");
                        sw.WriteLine("    <Cell ss:StyleID='s306'><Data ss:Type='Number'>" + dataRow["SH_BD"].ToString() + "</Data></Cell>");
                        sw.WriteLine("    <Cell ss:StyleID='s306'><Data ss:Type='Number'>" + dataRow["Ma_thua"].ToString() + "</Data></Cell>");
                        sw.WriteLine(NumberCell("s292", dataRow["Dien_Tich"]));
                        sw.WriteLine("    <Cell ss:StyleID='s295'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dataRow["Ma_MDSD"].ToString().Replace('*', ' ').Trim().Replace(' ', '+')) + "</Data></Cell>");
                        // The same relative formula appears here, so the difference column works
                        // the same on continuation rows.
                        sw.WriteLine("    <Cell ss:StyleID='s308' ss:Formula='=RC[-2]-RC[-7]'><Data ss:Type='Number'>" + "4000.29" + "</Data></Cell>");
                        sw.WriteLine("    <Cell ss:StyleID='s293'><Data ss:Type='String'>" + strghichu + "</Data></Cell>");
                        sw.WriteLine("   </Row>");
                    }
                    // The owner code is stored after the row is written, so the next iteration
                    // compares against this row. Setting it earlier would make every row look like
                    // a continuation.
                    strMacsd = dataRow["Ma_CSD"].ToString();
                    // i1 counts every parcel row, owner or continuation, and becomes the "Tổng số
                    // thửa" total.
                    i1++;
                    // The progress bar goes up one step per row and drops back to 0 after reaching
                    // 100. It wraps every 101 rows and shows activity, not a percentage of the
                    // total.
                    if (prgFileunit.Value < 100)
                        prgFileunit.Value += 1;
                    else prgFileunit.Value = 0;
                }
            }
            // This undoes the final increment so that i is the number of owner rows. With no
            // result rows, i goes from 1 to 0 and the summary shows 0 households.
            i--;

            #endregion

            // This row closes the data grid with the top-bordered s297–s309 styles and has the
            // same 15-cell layout, so the formula in column 14 again subtracts column 7 from
            // column 12 of this row. With no query results it is the only row under the header.
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='30' ss:StyleID='s65'>");
            sw.WriteLine("    <Cell ss:StyleID='s297'/>");
            sw.WriteLine("    <Cell ss:StyleID='s297'/>");
            sw.WriteLine("    <Cell ss:StyleID='s298'><Data ss:Type='String'></Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s299'><Data ss:Type='String'></Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s300'/>");
            sw.WriteLine("    <Cell ss:StyleID='s300'/>");
            sw.WriteLine("    <Cell ss:StyleID='s301'/>");
            sw.WriteLine("    <Cell ss:StyleID='s302'><Data ss:Type='String'></Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s303'><Data ss:Type='String'></Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s307'/>");
            sw.WriteLine("    <Cell ss:StyleID='s307'/>");
            sw.WriteLine("    <Cell ss:StyleID='s301'/>");
            sw.WriteLine("    <Cell ss:StyleID='s304'><Data ss:Type='String'></Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s309' ss:Formula='=RC[-2]-RC[-7]'><Data ss:Type='Number'>" + "-1000.1000000000004" + "</Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s302'><Data ss:Type='String'></Data></Cell>");
            sw.WriteLine("   </Row>");
            // This is a spacer row of 4 + 9 + 2 = 15 cells whose two merged ends hold empty text.
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s65'>");
            sw.WriteLine("    <Cell ss:MergeAcross='3' ss:StyleID='s191'><Data ss:Type='String'></Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s193'/>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s193'/>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s193'/>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:MergeAcross='1' ss:StyleID='s191'><Data ss:Type='String'></Data></Cell>");
            sw.WriteLine("   </Row>");
            // The summary row has three captions: owner count in columns 3–4, total new area in
            // columns 8–9 and parcel count in columns 13–15. They are built by concatenation, so
            // they are text, not numbers. dbSTong is formatted with the current culture, so 200.5
            // can show as "200,5".
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s65'>");
            sw.WriteLine("    <Cell ss:StyleID='s270'/>");
            sw.WriteLine("    <Cell ss:StyleID='s270'/>");
            sw.WriteLine("    <Cell ss:MergeAcross='1' ss:StyleID='s322'><Data ss:Type='String'>Tổng số hộ: " + i + "</Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s273'/>");
            sw.WriteLine("    <Cell ss:StyleID='s274'/>");
            sw.WriteLine("    <Cell ss:StyleID='s275'/>");
            sw.WriteLine("    <Cell ss:MergeAcross='1' ss:StyleID='s277'><Data ss:Type='String'>Tổng diện tích: " + dbSTong + "</Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s273'/>");
            sw.WriteLine("    <Cell ss:StyleID='s274'/>");
            sw.WriteLine("    <Cell ss:StyleID='s275'/>");
            sw.WriteLine("    <Cell ss:MergeAcross='2' ss:StyleID='s277'><Data ss:Type='String'>Tổng số thửa: " + i1 + "</Data></Cell>");
            sw.WriteLine("   </Row>");
            // strNoiKy starts both place-and-date lines, one above each signature block (columns
            // 1–4 and 12–15). The date is left as dots to be filled in by hand.
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s65'>");
            sw.WriteLine("    <Cell ss:MergeAcross='3' ss:StyleID='s202'><Data ss:Type='String'>" + strNoiKy + ", ngày ... tháng ... năm ... ..</Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s193'/>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s203'/>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s193'/>");
            sw.WriteLine("    <Cell ss:MergeAcross='3' ss:StyleID='s202'><Data ss:Type='String'>" + strNoiKy + ", ngày ... tháng ... năm .....</Data></Cell>");
            sw.WriteLine("   </Row>");
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s65'>");
            // The signature captions take the same left and right merged ranges as the
            // place-and-date row, so each title stays under its own date line.
            sw.WriteLine("    <Cell ss:MergeAcross='3' ss:StyleID='s191'><Data ss:Type='String'>Công chức địa chính</Data></Cell>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s193'/>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s193'/>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s192'/>");
            sw.WriteLine("    <Cell ss:StyleID='s193'/>");
            sw.WriteLine("    <Cell ss:MergeAcross='3' ss:StyleID='s193'><Data ss:Type='String'>Chủ tịch UBND</Data></Cell>");
            sw.WriteLine("   </Row>");
            // The last row only carries the column default styles and has no data.
            sw.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s65'>");
            sw.WriteLine("    <Cell ss:StyleID='s114'/>");
            sw.WriteLine("    <Cell ss:StyleID='s114'/>");
            sw.WriteLine("    <Cell ss:StyleID='s96'/>");
            sw.WriteLine("    <Cell ss:StyleID='s25'/>");
            sw.WriteLine("    <Cell ss:StyleID='s22'/>");
            sw.WriteLine("    <Cell ss:StyleID='s24'/>");
            sw.WriteLine("    <Cell ss:StyleID='s24'/>");
            sw.WriteLine("    <Cell ss:StyleID='s24'/>");
            sw.WriteLine("    <Cell ss:StyleID='s24'/>");
            sw.WriteLine("    <Cell ss:StyleID='s22'/>");
            sw.WriteLine("    <Cell ss:StyleID='s24'/>");
            sw.WriteLine("    <Cell ss:StyleID='s24'/>");
            sw.WriteLine("    <Cell ss:StyleID='s24'/>");
            sw.WriteLine("    <Cell ss:StyleID='s22'/>");
            sw.WriteLine("    <Cell ss:StyleID='s22'/>");
            sw.WriteLine("   </Row>");
            // The table is closed before WorksheetOptions because SpreadsheetML expects Table
            // first inside a Worksheet.
            sw.WriteLine("  </Table>");
            // The page setup prints landscape with narrow margins so the 15 columns fit across one
            // page.
            sw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine("   <PageSetup>");
            sw.WriteLine("    <Layout x:Orientation='Landscape'/>");
            sw.WriteLine("    <Header x:Margin='0.3'/>");
            sw.WriteLine("    <Footer x:Margin='0.27'/>");
            sw.WriteLine("    <PageMargins x:Bottom='0.24' x:Left='0.21' x:Right='0.19' x:Top='0.32'/>");
            sw.WriteLine("   </PageSetup>");
            sw.WriteLine("   <Unsynced/>");
            sw.WriteLine("   <Print>");
            sw.WriteLine("    <ValidPrinterInfo/>");
            sw.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
            sw.WriteLine("    <VerticalResolution>600</VerticalResolution>");
            sw.WriteLine("   </Print>");
            sw.WriteLine("   <Selected/>");
            // DoNotDisplayZeros hides zero values on this sheet. A parcel whose old and new areas
            // are equal shows an empty difference cell rather than 0, and a 0 birth year would
            // also show blank.
            sw.WriteLine("   <DoNotDisplayZeros/>");
            sw.WriteLine("   <Panes>");
            sw.WriteLine("    <Pane>");
            sw.WriteLine("     <Number>3</Number>");
            sw.WriteLine("     <ActiveRow>55</ActiveRow>");
            sw.WriteLine("     <ActiveCol>13</ActiveCol>");
            sw.WriteLine("    </Pane>");
            sw.WriteLine("   </Panes>");
            sw.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            sw.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            sw.WriteLine("  </WorksheetOptions>");
            sw.WriteLine(" </Worksheet>");
            // A second, empty worksheet follows the data sheet; it holds only protection options
            // and no table.
            sw.WriteLine(" <Worksheet ss:Name='Sheet1'>");
            sw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            sw.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            sw.WriteLine("  </WorksheetOptions>");
            sw.WriteLine(" </Worksheet>");
            sw.WriteLine("</Workbook>");
            // Close flushes the buffered text and releases the file. Until it runs the workbook on
            // disk is incomplete, and Excel cannot open it while the writer holds it.
            sw.Close();
           
            // The progress bar is reset only after the file is closed, so a wrapped value from the
            // loop does not remain shown.
            prgFileunit.Value = 0;
            // The message tells the user, in unaccented Vietnamese, that the list is finished and
            // to open the Excel file. It does not include the path in strT.
            MessageBox.Show("Da tao xong Danh sach Cac ho so Đk cap đoi giay chung nhan, vui long xem file excel !", GlobalDefining.messCaption);
        }
    }
}
