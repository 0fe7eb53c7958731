/*
 * Writes a workbook in Excel's XML Spreadsheet format and then opens it. Its first sheet lists the
 * parcels of the land user shown on the form, together with owner details, a parcel table, totals
 * and a signature block. GhiFileDienTich turns the name and address boxes into a folder and file
 * name and creates the folders. It then opens a StreamWriter and writes the styles, heading, owner
 * block, parcel rows and footer in order. The form's strHeThong chooses among the "0", "40" and
 * default layouts. Parcels come from a query stored in strSQL, run through gData and read back
 * from gData.oDataSet. The writer is closed before the file is launched.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Security;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;

using LIS.Components;

namespace LIS
{
	public partial class FrmDangKy: System.Windows.Forms.Form
	{
		/// <summary>
		/// Takes no arguments and returns nothing. Everything it prints comes from the form's text
		/// boxes and checkbox, from strHeThong, TenDV and TenXa, from GlobalDefining and from the
		/// data gData returns for the query. Each call rebuilds the whole file from nothing, so the
		/// sheet always shows the database contents and the current month and year at the moment of
		/// the call.
		/// </summary>
		private void GhiFileDienTich()
        {
            // The two name parts are joined with a single space even when txtVoChong is empty.
            // This combined text is printed on the sheet and also used for the file name.
            string strTenCSD = txtHoTen.Text.Trim() + " " + txtVoChong.Text.Trim();
            // The spouse name is kept apart from the combined name strTenCSD. It is printed, in
            // bold, only in the spouse row of the layouts other than "0", and an empty box there
            // prints an empty cell.
            string strTenVC = txtTenVC.Text.Trim();
            // strDscm starts as a copy of the printed combined name and is later reduced to the
            // file name. The file name and the name on the sheet therefore come from the same two
            // text boxes.
            string strDscm = strTenCSD;
            string strTenTD = "CHỦ HỘ";
            // The totals use double because areas may carry decimals. iTotalArea, iArea and i all
            // stay 0 when the query returns nothing.
            double iTotalArea = 0;
            // iArea is the out target of TryParse for each parcel and is overwritten on every
            // pass. After the loop it holds only the last parcel's parsed area, so the sum lives
            // in iTotalArea alone.
            double iArea = 0;
            // i is set from the row count of the result table, not from bangds, and is the number
            // printed in the totals row. With no result table it stays 0, so the totals row then
            // reads 0 parcels.
            int i = 0;
            string strXomgieng = txtDiachi.Text.Trim();
            if (strHeThong == "40") strXomgieng = " . . . . . . . . . . . . . . . . . . .";
            
            strXomgieng = " . . . . . . . . . . . . . . . . . . .";
            // The folder name is taken from the raw txtDiachi text, not from strXomgieng. Only an
            // exactly empty text falls back to "CN". The text then passes through locDau and every
            // space is removed, so an address typed as "A B" gives the folder "AB".
            string strDienTich = txtDiachi.Text;
            if (strDienTich == "") strDienTich = "CN";
            strDienTich = locDau(strDienTich).Replace(" ", "");
            // The combined name passes through locDau and loses every space before it becomes the
            // file name. The separator space added between the two name parts therefore never
            // appears in the file name.
            strDscm = locDau(strDscm).Replace(" ", "");
            // These directory calls run before the try, so an exception here is not handled by the
            // message box below. Directory.CreateDirectory also creates missing parents and does
            // nothing when the folder already exists. Both folders must exist before StreamWriter
            // opens the file inside them.
            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich"))
            {
                // This creates the commune's output root, StartupPath\<strMaXa>\GiaoNhanDienTich.
                // Every address folder of every export for this commune sits below it.
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich");
            }
            // The second check works on the per-address folder. For example, an address typed as
            // "A B" gives StartupPath\<strMaXa>\GiaoNhanDienTich\AB. When the folder already
            // exists, both checks skip creation and the earlier files in it are left as they are.
            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich\\" + strDienTich))
            {
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich\\" + strDienTich);
            }
            if ((strXomgieng == "Xâm canh") || (strXomgieng == "Xâm Canh") || (strXomgieng == "xâm canh"))
            {
                strXomgieng = txtThonXom.Text;
            }
            else
            {
                // The address line becomes the current strXomgieng, then ", ", then TenDV.
                strXomgieng = strXomgieng + ", " + TenDV;
            }
            if (!chkCoVC.Checked) strTenTD = "CHỦ";
            // Each land user gets one file, at
            // StartupPath\<strMaXa>\GiaoNhanDienTich\<strDienTich>\<strDscm>.xls. Two users whose
            // names reduce to the same strDscm within the same address folder share one path, and
            // the later run replaces the earlier file.
            string strFile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GiaoNhanDienTich\\" + strDienTich + "\\" + strDscm + ".xls";
            // Besides opening and writing the file, this try also wraps the parcel query through
            // gData and the Process.Start launch. A failing query or a failed launch therefore
            // shows the same message about closing Excel files.
            try
            {
                // StreamWriter(string) creates or overwrites the file and writes UTF-8. That
                // matches the XML declaration, which names no encoding and so is read as UTF-8,
                // and it keeps the Vietnamese text intact. If Excel still holds the file open, the
                // constructor throws and control goes to the catch below.
                StreamWriter fs = new StreamWriter(strFile);
                // An XML declaration is allowed only at the very start of a document, so nothing
                // may be written to fs before this line. The StreamWriter(string) constructor
                // writes no byte-order mark, which leaves this declaration as the first text in
                // the file.
                fs.WriteLine("<?xml version='1.0'?> ");
                // This processing instruction marks the XML as an Excel workbook, so the file is
                // read as XML Spreadsheet content.
                fs.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                // The default namespace and the ss prefix are the same spreadsheet namespace, so
                // plain elements such as Row and Cell and the ss: attributes belong to one schema.
                // The x: prefix carries Excel-only attributes such as x:FullRows.
                fs.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                // The o prefix names the office namespace. The DocumentProperties and
                // OfficeDocumentSettings blocks below do not use the prefix. They redeclare that
                // namespace as their own default, so their child elements are written without a
                // prefix.
                fs.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                fs.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                fs.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                fs.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                // The document properties are fixed text and do not change with the user or the
                // run.
                fs.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                fs.WriteLine("  <Author>TranQuocBao</Author> ");
                fs.WriteLine("  <LastAuthor>DoThanhTam</LastAuthor> ");
                fs.WriteLine("  <LastPrinted>2013-07-24T07:33:46Z</LastPrinted> ");
                fs.WriteLine("  <Created>2006-06-29T01:44:13Z</Created> ");
                fs.WriteLine("  <LastSaved>2013-07-24T07:33:44Z</LastSaved> ");
                fs.WriteLine("  <Company>QuocBao</Company> ");
                fs.WriteLine("  <Version>14.00</Version> ");
                fs.WriteLine(" </DocumentProperties> ");
                fs.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'> ");
                fs.WriteLine("  <AllowPNG/> ");
                fs.WriteLine(" </OfficeDocumentSettings> ");
                // This block only sets the window size and position Excel uses when it first shows
                // the workbook, and leaves structure and window protection off. It has no effect
                // on the content or the printed form.
                fs.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                fs.WriteLine("  <WindowHeight>6540</WindowHeight> ");
                fs.WriteLine("  <WindowWidth>11340</WindowWidth> ");
                fs.WriteLine("   <WindowTopX>360</WindowTopX> ");
                fs.WriteLine("  <WindowTopY>15</WindowTopY> ");
                fs.WriteLine("  <ProtectStructure>False</ProtectStructure> ");
                fs.WriteLine("  <ProtectWindows>False</ProtectWindows> ");
                fs.WriteLine("  </ExcelWorkbook> ");
                // Every ss:StyleID used in the table must be declared in this block. A reference
                // to an ID that is not declared here makes Excel report a load error.
                fs.WriteLine("  <Styles> ");
                // Default is the Normal style: Arial, bottom-aligned, with empty borders, fill,
                // number format and protection. The styles below that leave out a font or
                // alignment show their text with these settings.
                fs.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'> ");
                fs.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Borders/> ");
                fs.WriteLine("  <Font ss:FontName='Arial'/> ");
                fs.WriteLine("  <Interior/> ");
                fs.WriteLine("  <NumberFormat/> ");
                fs.WriteLine("  <Protection/> ");
                fs.WriteLine("  </Style> ");
                // The six m533850xx styles are identical: centred, wrapped and boxed on all four
                // sides. Each header cell uses its own style, so one header can be restyled
                // without affecting the others.
                fs.WriteLine("  <Style ss:ID='m53385000'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                // m53385020 belongs to the "Số thửa chính thức" header in column 4, above the
                // parcel numbers. The parcel count of the totals row also sits in this column.
                fs.WriteLine("  <Style ss:ID='m53385020'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                // m53385040 belongs to the "Diện tích (m2)" header in column 6, above the area
                // values and the area total.
                fs.WriteLine("  <Style ss:ID='m53385040'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                // m53385060 belongs to the "Mục đích sử dụng" header in column 7, above the
                // reshaped land-use text.
                fs.WriteLine("  <Style ss:ID='m53385060'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                // m53385080 belongs to the column 5 header in every layout, whether the header
                // reads "Địa chỉ thửa đất" or "Xứ đồng".
                fs.WriteLine("  <Style ss:ID='m53385080'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                // m53385120 belongs to the column 8 header, "Ghi chú" or "Ký nhận", over the
                // column that each parcel row leaves empty.
                fs.WriteLine("  <Style ss:ID='m53385120'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                // m53385140 belongs to "STT" in column 2. The order of the styles in this block
                // therefore does not follow the order of the columns.
                fs.WriteLine("  <Style ss:ID='m53385140'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");

                // s21 is the table-wide default set on the Table element. s22 to s27 are column
                // defaults and apply to any cell written without its own style.
                fs.WriteLine("  <Style ss:ID='s21'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  </Style> ");
                // s22 is the column style of the eight form columns and the row style of every
                // parcel, padding and footer row. A cell in those places that has no style of its
                // own is shown with it.
                fs.WriteLine("  <Style ss:ID='s22'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                // s23 is the row style of the owner-detail rows and of both column-header rows.
                fs.WriteLine("  <Style ss:ID='s23'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Arial' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                // s24 is 14-point Times New Roman. It is written into column 9 of the parcel,
                // padding, totals and footer rows.
                fs.WriteLine("  <Style ss:ID='s24'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14'/> ");
                fs.WriteLine("  </Style> ");
                // s25 is the column style of column 9. The heading, owner and header rows also
                // write it into their column 9 cell.
                fs.WriteLine("  <Style ss:ID='s25'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Arial' ss:Size='14'/> ");
                fs.WriteLine("  </Style> ");
                // s26 is 8-point and is the column style of columns 10 to 14. The parcel, padding
                // and footer rows write it into all of columns 10 to 22.
                fs.WriteLine("  <Style ss:ID='s26'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/> ");
                fs.WriteLine("  </Style> ");
                // s27 is Arial 8 and is the column style of columns 15 to 22. The upper rows write
                // it into those eight columns.
                fs.WriteLine("  <Style ss:ID='s27'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Arial' ss:Size='8'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s28'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s29'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s30'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s31'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Italic='1'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s32'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Italic='1'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s33'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8' ss:Italic='1'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s34'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New RomanH' x:Family='Swiss' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");
                // s35 is plain 12-point centred text. It fills the empty margin cells in column 1
                // and the blank cells of the spacer rows across the form.
                fs.WriteLine("  <Style ss:ID='s35'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                // s36 is bold and centred. The title lines under the heading use it, merged across
                // columns 2 to 8.
                fs.WriteLine("  <Style ss:ID='s36'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");
                // s37 is bold and left-aligned. It holds the "Địa chỉ" line of the "0" layout and
                // the empty first cell of each owner-name row.
                fs.WriteLine("  <Style ss:ID='s37'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");
                // s38 is bold with no horizontal alignment of its own, so Excel aligns its text by
                // type. It is used for the cells that carry a name.
                fs.WriteLine("  <Style ss:ID='s38'> ");
                fs.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");
                // s39 is the plain counterpart of s38. It holds the form labels and the blank
                // cells between them, which lets a long label run across them.
                fs.WriteLine("  <Style ss:ID='s39'> ");
                fs.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                // s41 to s43 draw only right and bottom edges. s41 in column 1 gives the grid its
                // left line, each s42 cell closes its own right and bottom sides, and the header's
                // bottom border closes the top. Together they form a grid with no doubled lines.
                fs.WriteLine("  <Style ss:ID='s40'> ");
                // s40 itself is plain and left-aligned. It holds the "Ngày cấp" fill-in text and,
                // outside the "0" layout, the address line.
                fs.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s41'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s42'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s43'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s44'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s45'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");

                fs.WriteLine("  <Style ss:ID='s48'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                fs.WriteLine("  <Interior/> ");
                fs.WriteLine("  </Style> ");
                // s49 is bold and centred. It is used for columns 4 and 5 of the row that prints
                // the land user's name under the signature space.
                fs.WriteLine("  <Style ss:ID='s49'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                fs.WriteLine("  <Interior/> ");
                fs.WriteLine("  </Style> ");
                // s50 is 9-point italic and centred. It is used for the four date strings and for
                // the notes under the signer captions.
                fs.WriteLine("  <Style ss:ID='s50'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9' ss:Italic='1'/> ");
                fs.WriteLine("  <Interior/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s51'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/> ");
                fs.WriteLine("  <Interior/> ");
                fs.WriteLine("  </Style> ");
                // s52 is plain 12-point with an empty interior. It fills columns 2 to 8 of the
                // blank rows above the printed name.
                fs.WriteLine("  <Style ss:ID='s52'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  <Interior/> ");
                fs.WriteLine("  </Style> ");

                // s55, s56 and s59 are the bold boxed styles of the totals row, and s56
                // right-aligns the area sum.
                fs.WriteLine("  <Style ss:ID='s55'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s56'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s57'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                // s58 has the same bottom and right edges as s42, so the area cells line up with
                // the grid. It aligns the number against the right edge of column 6.
                fs.WriteLine("  <Style ss:ID='s58'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s59'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Borders> ");
                fs.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                fs.WriteLine("  </Borders> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");
                // s60 is 10-point bold and centred. It is used for the four signer captions:
                // surveyor, land user or household head, cadastral officer and commune chairman.
                fs.WriteLine("  <Style ss:ID='s60'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='10' ss:Bold='1'/> ");
                fs.WriteLine("  <Interior/> ");
                fs.WriteLine("  </Style> ");

                // s136 is 14-point and appears only in column 9 of the spacer row under the
                // heading.
                fs.WriteLine("  <Style ss:ID='s136'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'/> ");
                fs.WriteLine("  </Style> ");
                // s137 is 8-point. It fills columns 10 to 22 of the spacer row, the date row, the
                // caption row and the note row.
                fs.WriteLine("  <Style ss:ID='s137'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'/> ");
                fs.WriteLine("  </Style> ");
                // s138 is the row style of the spacer, date, caption and note rows. It is not
                // written into any single cell.
                fs.WriteLine("  <Style ss:ID='s138'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
                fs.WriteLine("  </Style> ");

                // s145 to s150 are 13-point bold heading styles. s147 adds the underline for the
                // motto line, s148 right-aligns the annex label, and s150 right-aligns the italic
                // "Số chủ" line.
                fs.WriteLine("  <Style ss:ID='s145'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");
                // s146 has the same font as s145 and is the row style of the heading rows. The
                // columns of those rows left unwritten therefore use 13-point bold.
                fs.WriteLine("  <Style ss:ID='s146'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s147'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'    ss:Underline='Single'/> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s148'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' /> ");
                fs.WriteLine("  </Style> ");
                fs.WriteLine("  <Style ss:ID='s150'> ");
                fs.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                fs.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' ss:Italic = '1' /> ");
                fs.WriteLine("  </Style> ");

                fs.WriteLine("  </Styles> ");
                // Only Sheet1 carries the form. The two worksheets written after it are empty.
                fs.WriteLine("  <Worksheet ss:Name='Sheet1'> ");
                // ss:ExpandedColumnCount and ss:ExpandedRowCount must be at least the number of
                // cells per row and rows actually written below, or Excel reports a load error and
                // does not show the table. Every full row below writes exactly 22 cells. The fixed
                // rows come to 28 when strHeThong is "0" and 29 for any other value. Each parcel
                // adds one row, and when strHeThong is "40" the list always takes at least 15
                // rows. That lets up to 71 parcels fit into 99 rows for "0" and up to 70
                // otherwise. Every row added anywhere in the layout lowers that limit by one.
                fs.WriteLine(" <Table ss:ExpandedColumnCount='22' ss:ExpandedRowCount='99' x:FullColumns='1'");
                // DefaultRowHeight is in points and applies to rows without ss:Height. Rows below
                // set AutoFitHeight='0', so long text does not make a row taller.
                fs.WriteLine("  x:FullRows='1' ss:StyleID='s21' ss:DefaultRowHeight='17.4375'> ");
                // These are the column definitions. The eight form columns (1 to 8) run from 21 to
                // 139.75 points wide, and ss:AutoFitWidth='0' keeps those widths fixed. Columns 9
                // to 22 are filler, and their styles only affect cells written there.
                fs.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='21'/>");
                // Column 2, 27 points wide, holds the running number STT.
                fs.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='27'/>");
                // Column 3, 38.25 points wide, holds the map-sheet number from SH_BD.
                fs.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='38.25'/>");
                // Column 4, 52.25 points wide, holds the parcel number from Ma_Thua and, in the
                // totals row, the parcel count.
                fs.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='52.25'/>");
                // Column 5, 108.75 points wide, holds the place name from Dia_Danh. It is also
                // where the owner names and the printed signature name appear.
                fs.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='108.75'/>");
                // Column 6, 69 points wide, holds the area values and their total.
                fs.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='69'/>");
                // Column 7, 66.5 points wide, holds the land-use text.
                fs.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='66.5'/>");
                // Column 8 is the widest at 139.75 points and holds the notes or signature column.
                // Columns 1 to 8 add up to 21 + 27 + 38.25 + 52.25 + 108.75 + 69 + 66.5 + 139.75 =
                // 522.5 points, about 7.26 inches at 72 points per inch.
                fs.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='139.75'/>");
                // Column 9 is the first filler column. Its 22.5 points lie to the right of the
                // form.
                fs.WriteLine("  <Column ss:StyleID='s25' ss:AutoFitWidth='0' ss:Width='22.5'/>");
                fs.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='59.25'/>");
                fs.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='60'/>");
                // ss:Span='1' repeats this definition for one more column, so it covers columns 12
                // and 13. The next definition then starts at column 14, as its ss:Index states.
                fs.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='65.25' ss:Span='1'/>");
                // No ss:Width is given, so column 14 takes the sheet's default width, as do
                // columns 15 to 22 after it.
                fs.WriteLine("  <Column ss:Index='14' ss:StyleID='s26' ss:AutoFitWidth='0'/>");
                // ss:Span='7' covers columns 15 to 22, the last of the 22 columns declared in
                // ExpandedColumnCount.
                fs.WriteLine("  <Column ss:StyleID='s27' ss:AutoFitWidth='0' ss:Span='7'/>");
                // strHeThong selects the form variant. "40" gets an annex label instead of the
                // national heading and motto, a "Số chủ" line, the "Xứ đồng" and "Ký nhận"
                // headers, household-head wording and 15 padded list rows. "0" gets the
                // current-use heading with its own owner block. Every other value gets the
                // cadastral-survey heading.
                if (strHeThong != "40")
                {
                    // Only one merged cell is written in this row, so the row style s146 sets the
                    // font of columns 9 to 22.
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                    // MergeAcross='7' spans columns 1 to 8, the full width of the form.
                    fs.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s145'> <Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>   ");
                    fs.WriteLine(" </Row> ");
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                    // The motto row uses the same eight-column merge as the line above. s147 adds
                    // the underline.
                    fs.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s147'> <Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>   ");
                    fs.WriteLine(" </Row> ");
                }
                else
                {
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                    // Variant "40" writes a single heading row here instead of two. s148 pushes
                    // the label to the right edge of the merged columns 1 to 8.
                    fs.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s148'> <Data ss:Type='String'>Phụ lục 3a</Data></Cell>   ");
                    fs.WriteLine(" </Row> ");
                }
                // This is a spacer row of 22 empty styled cells. Spacer rows like this one still
                // count towards ExpandedRowCount.
                fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21' ss:StyleID='s138'> ");
                // Cells are written as follows: columns 1 to 8 use s35, column 9 uses s136 and
                // columns 10 to 22 use s137, giving 8 + 1 + 13 = 22.
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s136'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" </Row> ");
                // This title row writes two cell elements that together cover columns 1 to 8.
                // Columns 9 to 22 stay unwritten and show their column styles.
                fs.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                // MergeAcross='6' spans columns 2 to 8, the table width without the margin column
                // 1.
                fs.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'>PHIẾU GIAO NHẬN DIỆN TÍCH, LOẠI ĐẤT,</Data></Cell>   ");
                fs.WriteLine(" </Row> ");
                // Only the exact text "0" takes this branch. "40" and every other value go to the
                // else part, which writes one more row.
                if (strHeThong == "0")
                {
                    // This is the second title line of the "0" layout. It keeps the column 2 to 8
                    // merge of the first line, so both lines centre on the same span.
                    fs.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'>CHỦ SỬ DỤNG ĐẤT THEO HIỆN TRẠNG SỬ DỤNG</Data></Cell>   ");
                    fs.WriteLine(" </Row> ");
                    // A blank 22-cell row separates the titles from the owner details in the "0"
                    // layout.
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                    // The owner line starts with an empty bold cell in column 1, so its label in
                    // column 2 lines up with the labels of the rows below.
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s37'/>");
                    // The label and the combined name share one cell in column 2. The empty cells
                    // to its right let the text run across them.
                    fs.WriteLine(" <Cell ss:StyleID='s38'> <Data ss:Type='String'>Chủ sử dụng đất:  " + strTenCSD + "</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // This identity fill-in row puts the label in column 2, "Ngày cấp" in column 6
                    // and "Nơi cấp" in column 8, with empty s39 cells between them so each text
                    // can run to the right. Counting 1 + 1 + 3 + 1 + 1 + 1 + 1 + 5 + 8 gives the
                    // 22 cells.
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND/(H/K):...........................</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // Only the label is written in this variant, and strTenVC is used only in the
                    // other branch.
                    fs.WriteLine(" <Cell ss:StyleID='s38'> <Data ss:Type='String'>Vợ (chồng):  </Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // The spouse's identity line repeats the fill-in layout of the owner's
                    // identity row in the same column positions.
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND/(H/K):...........................</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // strXomgieng is the address text built before the try.
                    fs.WriteLine(" <Cell ss:StyleID='s37'> <Data ss:Type='String'>Địa chỉ: " + strXomgieng + "</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                }
                else
                {
                    // This title line is used by every layout except "0", including "40".
                    fs.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'>CHỦ SỬ DỤNG ĐẤT THEO HIỆN TRẠNG ĐO ĐẠC ĐỊA CHÍNH</Data></Cell>   ");
                    fs.WriteLine(" </Row> ");
                    if (strHeThong == "40")
                    {
                        // The "Số chủ" line appears only in variant "40". It adds one row, already
                        // included in the 29 fixed rows.
                        fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                        fs.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s150'> <Data ss:Type='String'>Số chủ: . . . . . . .</Data></Cell>   ");
                        fs.WriteLine(" </Row> ");
                    }
                    // A blank row separates the title lines, and in "40" the "Số chủ" line, from
                    // the owner details.
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                    // Column 2 holds the label, column 5 the bold name (s38) and column 6 the
                    // birth-year blank. Columns 3 and 4 are left empty so the label can run across
                    // them.
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s37'/>");
                    // The wording changes by variant: household head for "40", land user for every
                    // other value.
                    if (strHeThong != "40")
                        fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Họ tên chủ sử dụng: </Data></Cell>   ");
                    else
                        fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Họ tên chủ hộ: </Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    // This is the same combined name that later prints under the land-user
                    // signature, so the two places always show the same text.
                    fs.WriteLine(" <Cell ss:StyleID='s38'> <Data ss:Type='String'>" + strTenCSD + "</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Sinh năm: ..............</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // The label here is plain "Số CMND", and a separate "Số hộ khẩu" row follows
                    // two rows below for the household book number.
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND:...........................</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Họ tên vợ (chồng):  </Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    // strTenVC is printed after Trim and nothing more. An empty spouse box leaves
                    // this bold cell holding an empty string.
                    fs.WriteLine(" <Cell ss:StyleID='s38'> <Data ss:Type='String'>" + strTenVC + "</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Sinh năm: .............</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND:...........................</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // The household-book row exists only in the layouts other than "0". It reuses
                    // the date and place fill-in cells of the identity rows.
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số hộ khẩu:...........................</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                    fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // Here the address uses the plain, left-aligned s40, whereas the "0" layout
                    // prints the same address bold with s37.
                    fs.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Địa chỉ: " + strXomgieng + "</Data></Cell>   ");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                    fs.WriteLine(" </Row> ");
                }
                // From here on the rows are shared by all layouts: two blank rows, then the
                // two-row column header. In the "0" layout these blank rows are rows 12 and 13,
                // and in every other layout rows 13 and 14.
                fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                fs.WriteLine(" <Cell ss:StyleID='s39'/>");
                fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" </Row> ");
                fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" </Row> ");

                // This row is the upper half of the column header. It becomes row 14 in the "0"
                // layout and row 15 otherwise, so parcel rows start at row 16 or row 17.
                fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>"); // Thong ke thua------------------
                // Each header cell uses MergeDown='1', so it also covers the same column of the
                // next row. The seven header cells sit in columns 2 to 8, in the same order as the
                // values each parcel row writes: running number, map sheet, parcel number, place,
                // area, land use, then an empty last column.
                fs.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385140'> <Data ss:Type='String'>STT</Data></Cell>   ");
                fs.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385000'> <Data ss:Type='String'>Số tờ BĐĐC</Data></Cell>   ");
                fs.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385020'> <Data ss:Type='String'>Số thửa chính thức</Data></Cell>   ");
                // The test is != "40", so "0" and every other value get the address header. Only
                // "40" gets "Xứ đồng".
                if (strHeThong != "40")
                {
                    // The header text of column 5 changes by variant, but the column still
                    // receives Dia_Danh.
                    fs.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385080'> <Data ss:Type='String'>Địa chỉ thửa đất</Data></Cell>   ");
                } 
                else
                {
                    fs.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385080'> <Data ss:Type='String'>Xứ đồng</Data></Cell>   ");
                }
                // This header sits over column 6, which receives Dien_Tich and whose total is
                // printed in the "Tổng" row.
                fs.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385040'> <Data ss:Type='String'>Diện tích (m2)</Data></Cell>   ");
                // Column 7 receives the reshaped Ma_MDSD text in each parcel row.
                fs.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385060'> <Data ss:Type='String'>Mục đích sử dụng</Data></Cell>   ");
                if (strHeThong != "40") {
                    fs.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385120'> <Data ss:Type='String'>Ghi chú</Data></Cell>   ");
                }
                else
                {
                    // In variant "40" the last column becomes "Ký nhận". Each parcel row leaves
                    // that cell empty, so there is room to sign.
                    fs.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385120'> <Data ss:Type='String'>Ký nhận</Data></Cell>   ");
                }
                // The filler after the eight form columns is column 9 with s25, columns 10 to 14
                // with s26 and columns 15 to 22 with s27. Together with the margin and the seven
                // header cells this makes 22.
                fs.WriteLine(" <Cell ss:StyleID='s25'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" </Row> ");
                fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                // Column 1 is still written here, because the header merges begin at column 2.
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                // This row is the lower half of the MergeDown='1' header cells, whose merges
                // already occupy columns 2 to 8. ss:Index='9' jumps past them to the first filler
                // column. If a header cell is added or removed, or if cells are written into those
                // columns here, this index must change with it.
                fs.WriteLine(" <Cell ss:Index='9' ss:StyleID='s25'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s26'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" <Cell ss:StyleID='s27'/>");
                fs.WriteLine(" </Row> ");

                // Table to show infos--------

                int bangds = 0;                
                // strSQL is a member field and is rebuilt on every call. Single quotes in the
                // commune code and in txtMa are doubled so an apostrophe stays inside the SQL
                // string literal. Only parcels of this commune and this land user code are
                // selected. There is no ORDER BY, so rows print in whatever order the database
                // returns them.
                strSQL = " Select SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, Dia_Danh, GhiChu  from ThuaDat Where Ma_Xa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
                // txtMa.Text is used without Trim, so leading or trailing spaces in the box become
                // part of the code compared with Ma_CSD.
                strSQL = strSQL + " and Ma_CSD = '" + txtMa.Text.Replace("'", "''") + "'";
                // After this call the parcel list is read from gData.oDataSet, and its first table
                // is taken as the result.
                gData.ConnectDB(strSQL);
                // When there is no result table, the parcel loop is skipped. The sheet then has no
                // parcel rows, and the totals row shows 0 parcels and 0 m2.
                if (gData.oDataSet.Tables.Count>0)
                {
                    // Only the first table of the data set is read. Any further tables are
                    // ignored.
                    DataTable oDT = gData.oDataSet.Tables[0];
                    // i is the parcel count printed in the totals row. After the loop it equals
                    // bangds.
                    i = oDT.Rows.Count;
                    // Each parcel writes one row of 22 cells: column 1 is a margin with a right
                    // border, columns 2 to 8 hold the values, and columns 9 to 22 are filler.
                    foreach (DataRow oData in oDT.Rows)
                    {
                        // bangds is incremented before it is written, so the first parcel is
                        // numbered 1.
                        bangds++;
                        // When the text does not parse, TryParse sets iArea to 0. A null area
                        // (DBNull turns into "") or a non-numeric one therefore adds nothing to
                        // the total. Parsing uses the invariant culture. For example, areas
                        // "120.5", "80" and null give a total of 200.5.
                        bool parseOk = double.TryParse(Convert.ToString(oData["Dien_Tich"], CultureInfo.InvariantCulture), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iArea);

                        // This running sum becomes the area total in the "Tổng" row.
                        iTotalArea = iTotalArea + iArea;
                        // Row style s22 applies to any column of this row that is not written
                        // explicitly.
                        fs.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                        fs.WriteLine("<Cell ss:StyleID='s41'/> ");
                        // bangds is an int, so it prints as plain digits such as 1, 2 and 3, which
                        // suits the Number type.
                        fs.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + bangds + "</Data></Cell> ");
                        // These cells are typed Number and receive the column text unchanged.
                        // SH_BD, Ma_Thua and Dien_Tich must read as plain numbers for Excel to
                        // accept the cell value.
                        fs.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + oData["SH_BD"].ToString() + "</Data></Cell> ");
                        fs.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + oData["Ma_Thua"].ToString() + "</Data></Cell> ");
                        // Dia_Danh is written as a String. A database null prints as an empty
                        // cell, because DBNull.ToString returns an empty string.
                        fs.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='String'>" + oData["Dia_Danh"].ToString() + "</Data></Cell> ");
                        // Style s58 right-aligns the area in column 6, under "Diện tích (m2)".
                        fs.WriteLine("<Cell ss:StyleID='s58'><Data ss:Type='Number'>" + Convert.ToString(oData["Dien_Tich"], CultureInfo.InvariantCulture) + "</Data></Cell> ");
                        // Land-use text is reshaped: every '*' becomes a space, the ends are
                        // trimmed, and each remaining space becomes '+'. For example, "A*B" gives
                        // "A+B", "*A" gives "A", and "A**B" gives "A++B" because each star yields
                        // its own plus.
                        fs.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='String'>" + oData["Ma_MDSD"].ToString().Replace('*', ' ').Trim().Replace(' ', '+') + "</Data></Cell> ");
                        // Column 8 is the last grid cell of the row. Its s42 right border closes
                        // the table's right edge.
                        fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                        // From column 9 on the row holds only styled filler: s24 in column 9 and
                        // s26 in columns 10 to 22, 13 cells in all.
                        fs.WriteLine("<Cell ss:StyleID='s24'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("</Row>");
                    }
                }
                // Table to show infos--------
                if (strHeThong == "40")
                {
                    // Only in variant "40", the list is padded with empty grid rows up to 15 rows
                    // in total. For example, 4 parcels add 11 blank rows. With 15 or more parcels,
                    // 15 - bangds is zero or negative and the loop adds nothing.
                    for (int b = 0; b < (15 - bangds); b++)
                    {
                        // Each padding row copies the grid layout of a parcel row without values,
                        // so the blank lines keep the same borders. For example, 4 parcels in "40"
                        // give 4 + 11 = 15 list rows, and the sheet then has 29 + 15 = 44 rows.
                        fs.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                        fs.WriteLine("<Cell ss:StyleID='s41'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s24'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                        fs.WriteLine("</Row>");
                    }
                }
                // Two empty grid rows follow the parcels, styled like the data rows so they still
                // read as part of the table.
                fs.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                // Column 1 of the blank grid rows uses s41 like the parcel rows, so the grid's
                // left line runs on from the list to the totals row.
                fs.WriteLine("<Cell ss:StyleID='s41'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s24'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("</Row>");
                // This second blank grid row leaves, together with the first, two empty bordered
                // lines under the list in every layout.
                fs.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                fs.WriteLine("<Cell ss:StyleID='s41'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s42'/> ");
                fs.WriteLine("<Cell ss:StyleID='s24'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("</Row>");
                // Totals row. "Tổng" spans columns 2 and 3 (MergeAcross='1'). The parcel count
                // lands in column 4 under the parcel-number header, and the area sum lands in
                // column 6 under the area header. Moving or merging any cell before them shifts
                // both values away from their headers.
                fs.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                fs.WriteLine("<Cell ss:StyleID='s41'/> ");
                // "Tổng" uses s55, which is bold, left-aligned and boxed on all four sides.
                fs.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s55'><Data ss:Type='String'>Tổng</Data></Cell> ");
                // The count comes from i, the query row count, and is typed Number so Excel treats
                // it as a number.
                fs.WriteLine("<Cell ss:StyleID='s59'><Data ss:Type='Number'>" + i + "</Data></Cell> ");
                // Column 5, under the place header, stays empty but boxed.
                fs.WriteLine("<Cell ss:StyleID='s55'/> ");
                // iTotalArea is turned into text with the invariant culture, the same way the area
                // values were parsed. For example, 120.5 plus 80 prints as 200.5.
                fs.WriteLine("<Cell ss:StyleID='s56'><Data ss:Type='Number'>" + iTotalArea.ToString(CultureInfo.InvariantCulture) + "</Data></Cell> ");
                // Columns 7 and 8 are boxed blanks, so the totals row is enclosed from column 2 to
                // column 8.
                fs.WriteLine("<Cell ss:StyleID='s55'/> ");
                fs.WriteLine("<Cell ss:StyleID='s55'/> ");
                // The filler of the totals row follows the same pattern as the parcel rows: s24 in
                // column 9 and s26 in columns 10 to 22.
                fs.WriteLine("<Cell ss:StyleID='s24'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("</Row>");
                // A borderless blank row separates the totals from the date line.
                fs.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s24'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("</Row>");

                // The date cells follow the signature layout of the next two rows: columns 2-4
                // (MergeAcross='2'), column 5, columns 6-7 (MergeAcross='1') and column 8. All
                // three rows must keep identical merges so each date and note stays under its
                // caption. The day is left as dots to be filled in. Month and year come from
                // DateTime.Now without zero padding, so July prints as "tháng 7".
                fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21' ss:StyleID='s138'> ");
                // Column 1 stays an unbordered s35 margin, so the first date starts in column 2
                // like the grid above it.
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                // Four identical date strings are written, one above each signer's caption.
                fs.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s50'><Data ss:Type='String'>Ngày . . . tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data></Cell> ");
                // This date sits over column 5, under the land-user or household-head caption.
                fs.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'>Ngày . . . tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data></Cell> ");
                // This date spans columns 6 and 7, under the cadastral officer's caption.
                fs.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s50'><Data ss:Type='String'>Ngày . . . tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data></Cell> ");
                // This date sits over column 8, under the commune chairman's caption.
                fs.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'>Ngày . . . tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data></Cell> ");
                // Column 9 uses s35 and columns 10 to 22 use s137, which keeps the row at 22
                // cells.
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" </Row> ");
                // The captions name the surveyor, the land user (the household head for "40"), the
                // cadastral officer, and the commune committee chairman, whose caption ends with
                // TenXa.
                fs.WriteLine(" <Row ss:AutoFitHeight='0'  ss:StyleID='s138'> ");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                // The surveyor caption spans columns 2 to 4, the same span as the date above it.
                fs.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s60'><Data ss:Type='String'>Cán bộ đo đạc</Data></Cell> ");
                // As in the column header and the owner block, only "40" changes the wording to
                // household head.
                if (strHeThong != "40")
                {
                    fs.WriteLine(" <Cell ss:StyleID='s60'><Data ss:Type='String'>Chủ sử dụng</Data></Cell> ");
                }
                else
                {
                    fs.WriteLine(" <Cell ss:StyleID='s60'><Data ss:Type='String'>Chủ hộ</Data></Cell> ");
                }
                // The cadastral officer caption spans columns 6 and 7.
                fs.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s60'><Data ss:Type='String'>Cán bộ địa chính</Data></Cell> ");
                // TenXa is appended after a single space. If it is empty, the caption ends with
                // that space.
                fs.WriteLine(" <Cell ss:StyleID='s60'><Data ss:Type='String'>Chủ tịch UBND " + TenXa + "</Data></Cell> ");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" </Row> ");
                // Notes under each caption ask for a signature with the full name. The last one
                // asks for a signature and the seal.
                fs.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17' ss:StyleID='s138'> ");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s50'><Data ss:Type='String'>(Ký tên, ghi rõ họ tên)</Data></Cell> ");
                fs.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'>(Ký tên, ghi rõ họ tên)</Data></Cell> ");
                fs.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s50'><Data ss:Type='String'>(Ký tên, ghi rõ họ tên)</Data></Cell> ");
                // The note in column 8 asks for a seal instead of a written name, under the
                // commune chairman's caption.
                fs.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
                fs.WriteLine(" <Cell ss:StyleID='s35'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" <Cell ss:StyleID='s137'/>");
                fs.WriteLine(" </Row> ");
                // Together with the three s52 rows that follow, this row makes four blank rows
                // between the signature notes and the printed name.
                fs.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s24'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("</Row>");

                // These three blank rows separate the signature notes from the printed name below.
                fs.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s24'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("</Row>");
                fs.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s24'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("</Row>");
                fs.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s52'/> ");
                fs.WriteLine("<Cell ss:StyleID='s24'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("</Row>");
                // Column 5 of this row falls under the second signature caption, the land user, so
                // the combined name prints below the space left for that signature. This row
                // writes only 19 cells, and the remaining columns stay empty.
                fs.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                fs.WriteLine("<Cell ss:StyleID='s35'/> ");
                // Column 4 gets an empty string value, which keeps the name in column 5.
                fs.WriteLine("<Cell ss:StyleID='s49'><Data ss:Type='String'></Data></Cell> ");
                // This cell uses the same strTenCSD as the owner block, so the name printed under
                // the signature matches the name at the top.
                fs.WriteLine("<Cell ss:StyleID='s49'><Data ss:Type='String'>" + strTenCSD + "</Data></Cell> ");
                fs.WriteLine("<Cell ss:StyleID='s24'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("</Row>");
                // ss:Index='9' leaves columns 1 to 8 of this last row empty.
                fs.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                fs.WriteLine("<Cell ss:Index='9' ss:StyleID='s24'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("<Cell ss:StyleID='s26'/> ");
                fs.WriteLine("</Row>");
                // In a Worksheet the Table element comes before WorksheetOptions, so the table is
                // closed before the options block starts.
                fs.WriteLine("</Table>");
                // This block makes the excel namespace the default, so its child elements need no
                // prefix.
                fs.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                fs.WriteLine("   <PageSetup>");
                // CenterHorizontal centres the table across the printed page. Margins are given in
                // inches.
                fs.WriteLine("   <Layout x:CenterHorizontal='1'/>");
                fs.WriteLine("    <PageMargins x:Bottom='0.15' x:Left='0.25' x:Right='0.25' x:Top='0.5'/>");
                fs.WriteLine("   </PageSetup>");
                fs.WriteLine("   <Unsynced/>");
                fs.WriteLine("   <Print>");
                fs.WriteLine("   <ValidPrinterInfo/>");
                fs.WriteLine("    <PaperSizeIndex>9</PaperSizeIndex>");
                // The stored print settings ask for 600 by 600 dots per inch.
                fs.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
                fs.WriteLine("    <VerticalResolution>600</VerticalResolution>");
                fs.WriteLine("   </Print>");
                // Selected marks Sheet1 as the active sheet when the workbook opens.
                fs.WriteLine("   <Selected/>");
                // The pane settings only choose where the cursor starts. They change neither the
                // content nor the printout.
                fs.WriteLine("   <Panes>");
                fs.WriteLine("    <Pane>");
                fs.WriteLine("     <Number>3</Number>");
                fs.WriteLine("    <ActiveRow>2</ActiveRow>");
                fs.WriteLine("    <ActiveCol>8</ActiveCol>");
                fs.WriteLine("    </Pane>");
                fs.WriteLine("   </Panes>");
                // Objects and scenarios are left unprotected, so the sheet can be edited once it
                // is open.
                fs.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                fs.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                fs.WriteLine("  </WorksheetOptions>");

                fs.WriteLine(" </Worksheet>");

                // Sheet2 and Sheet3 hold no rows. An ExpandedRowCount of 1 with nothing written
                // stays within their limits.
                fs.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                fs.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                fs.WriteLine("   x:FullRows='1'>");
                fs.WriteLine("  </Table>");
                fs.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                fs.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                fs.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                fs.WriteLine("  </WorksheetOptions>");
                fs.WriteLine(" </Worksheet>");

                fs.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                fs.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                fs.WriteLine("   x:FullRows='1'>");
                fs.WriteLine("  </Table>");
                fs.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                fs.WriteLine("  <ProtectObjects>False</ProtectObjects>");
                fs.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                fs.WriteLine("  </WorksheetOptions>");
                fs.WriteLine(" </Worksheet>");
                // The closing Workbook tag is the last text written. Anything written after it
                // would fall outside the XML root element.
                fs.WriteLine("</Workbook>");
                // Close flushes the buffered text to disk. It must come before Process.Start,
                // otherwise Excel could open a file that is incomplete or still held by the
                // writer.
                fs.Close();
                if (File.Exists(strFile))
                {
                    // In .NET Framework, Process.Start with a file path goes through the shell, so
                    // the file opens in whatever program is registered for .xls. The file check
                    // just before depends on the write above having succeeded.
                    System.Diagnostics.Process p = System.Diagnostics.Process.Start(strFile);

                }
            }
            catch
            {
                // Any exception thrown inside the try ends here, not only a file that Excel holds
                // open. The message always asks the user to close all Excel files, and the
                // exception itself is discarded.
                DialogResult Rs = MessageBox.Show("Vui lòng dong het cac file Excel lai!", GlobalDefining.messCaption);
            }
        }
	}
}
