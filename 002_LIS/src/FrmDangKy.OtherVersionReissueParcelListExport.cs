/*
 * Builds a one-sheet Excel workbook in XML Spreadsheet form that lists every ThuaDat row stored
 * for the land user whose key is in txt_Cap_ID, then opens it. Each row pairs the parcel's earlier
 * certificate data with its current data. A single method runs the whole path. It reads form
 * controls into the owner block and into a folder and file name, creates the folder under the
 * startup path, and writes the file top to bottom: fixed styles, header rows, one row per database
 * record, then footer totals. It depends on state shared with the rest of FrmDangKy, namely the
 * text boxes and combos, strCoQuanCap, strTenXa, count_slt and main32, whose ConnectDB call must
 * run before main32.oDataSet is read. Any exception inside the try ends in one message box.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using LANTETIX.Reports;
using LIS.Components;
using LIS.Components.Utilities;
using LANTETIX;
using LIS.LIS_BO_XDANGKY;
using LIS.LIS_BO_XDANGKY.BO;

namespace LIS
{
	public partial class FrmDangKy : System.Windows.Forms.Form
	{
        #region ExportsPhieuXetDuyet
        /// <summary>
        /// Writes the parcel list for the current land user to
        /// StartupPath\&lt;strMaXa&gt;\PhieuXetDuyet\&lt;folder&gt;\&lt;name&gt;.xls and opens it
        /// with the associated program. It takes no arguments and returns nothing, because every
        /// input comes from form controls and form fields. The target file is recreated on each
        /// call, so exporting the same owner twice leaves only the latest sheet on disk.
        /// </summary>
        private void ExportsPhieuXetDuyet()
        {
            #region Exports
            // The display name joins txtHo and TxtTenDem with exactly one space. For example, "A"
            // and "B" give "A B". A blank TxtTenDem leaves a trailing space, which is harmless in
            // the owner cell.
            string hoten = txtHo.Text.Trim() + " " + TxtTenDem.Text.Trim();
            // hoteChu starts as a copy of the display name but is reshaped further down into the
            // file name. hoten itself stays readable for the owner row.
            string hoteChu = hoten;
            // Trimmed ID number of the owner, printed after "CMND số:" in column 12 of the owner
            // row.
            string socmndChu = txtCMND.Text.Trim();
            // Trimmed ID number printed in the spouse row, in the same column 12 that the owner's
            // ID uses one row above.
            string sCMND_NNHGD = txtCMND_NNHGD.Text.Trim();
            // Owner birth year, printed verbatim. No check is made that it is numeric.
            string snamsinhChu = txtNamSinh.Text.Trim();
            // The birth year from txtNamSinhNguoiDangKy is printed on the spouse row, not the
            // owner row.
            string snamsinh_ng_CQ = txtNamSinhNguoiDangKy.Text.Trim();
            // The spouse name is kept untrimmed for printing. Only the emptiness test on the next
            // line trims it.
            string shotenvc = txtHoVoChongChuSuDung.Text;
            // When the spouse name box is empty or holds only spaces, the spouse birth year is
            // cleared. A leftover year therefore never prints beside a blank spouse name, and the
            // row reads "Sinh năm: " with nothing after it.
            if (shotenvc.Trim() == "") snamsinh_ng_CQ = "";
            // Holds the area parsed from the current row. The parse overwrites it on every pass,
            // so its start value only matters when there are no rows.
            double dtroitotal = 0.00;
            // Running sum of current parcel areas, printed in the footer. It starts at zero, so an
            // empty result prints 0.
            double dtsotaimoi = 0.00;
            // Row count shown as the total number of parcels. It stays 0 when the query yields no
            // table.
            int cthua = 0;
            // Trimmed address used for the "Địa chỉ:" line. It is shaped further by the branch
            // below.
            string diachi = txtDiaChiTHD.Text.Trim();
            // The folder name comes from the same address box but untrimmed, so leading or
            // trailing spaces survive until the space removal two lines down.
            string stenxa = txtDiaChiTHD.Text;
            // Only an exactly empty box is replaced by "CN". A box holding only spaces is not "",
            // so it skips this default and goes straight to locDau.
            if (stenxa == "") stenxa = "CN";
            // The address passes through locDau and then loses every space, so the folder segment
            // has no blanks. Addresses that differ only in spacing share one folder.
            stenxa = locDau(stenxa).Replace(" ", "");
            // The owner name gets the same locDau and space removal and becomes the file name. Two
            // owners whose names reduce to the same string under the same folder write the same
            // file, and the later export replaces the earlier one.
            hoteChu = locDau(hoteChu).Replace(" ", "");
            // The full output path is assigned inside the try, once the folders exist, and is
            // reused for the existence check before opening.
            string sFilePhieu;
            // Holds the land-use term text for the current row. Each branch inside the loop sets
            // it, so no value carries over from the previous parcel.
            string sLoaiDon = "";
            // Trimmed land-use purpose code of the current row. Its length decides how the term
            // text is composed.
            string sMdsdagrg = "";

            // Creates StartupPath\<strMaXa>\PhieuXetDuyet when it is missing. CreateDirectory also
            // builds any missing parent and does nothing when the folder already exists. These
            // calls sit before the try, so an exception here reaches the caller rather than the
            // message box below.
            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet")) Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet");
            // The per-address subfolder must exist before the StreamWriter opens the file, because
            // opening a file in a missing folder throws instead of creating the folder.
            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet\\" + stenxa))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet\\" + stenxa);
            }
            // Only these three exact spellings of "Xâm canh" take this branch. Other casings, such
            // as all capitals, or text with extra words fall into the else branch and get the
            // issuing body appended.
            if (diachi == "Xâm canh" || diachi == "Xâm Canh" || diachi == "xâm canh")
            {
                // For this case the printed address is replaced wholesale by the text of
                // cbo_Dia_Danh_1. Neither strCoQuanCap nor the prefix combo is added.
                diachi = cbo_Dia_Danh_1.Text;
            }
            else
            {
                // Appends the form field strCoQuanCap after a comma. For example, an address "X"
                // with strCoQuanCap "Y" becomes "X, Y".
                diachi = diachi + ", " + strCoQuanCap;
                // The prefix is tested trimmed but inserted untrimmed. A prefix of only spaces is
                // skipped, while a prefix with padding keeps that padding in the output.
                if (cboPrefix.Text.Trim() != "")
                {
                    // The prefix goes in front with one space. Continuing the example, prefix "P"
                    // turns "X, Y" into "P X, Y".
                    diachi = cboPrefix.Text + " " + diachi;
                }
            }

            // The try covers creating the file, querying, writing every row and launching the
            // viewer. A failure in any of these ends in the same message.
            try
            {
                // Path assembly traced with strMaXa "M", folder "S" and name "H":
                // StartupPath\M\PhieuXetDuyet\S\H.xls. The content is XML even though the
                // extension is .xls.
                sFilePhieu = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\PhieuXetDuyet\\" + stenxa + "\\" + hoteChu + ".xls";
                // The StreamWriter constructor creates the file or truncates an existing one and
                // writes UTF-8. If Excel still holds the previous export open, the constructor
                // throws and control jumps to the catch.
                StreamWriter writer = new StreamWriter(sFilePhieu);
                // The declaration names no encoding, so XML readers assume UTF-8. That matches the
                // writer's default and keeps the Vietnamese text intact. Changing one requires
                // changing the other.
                writer.WriteLine("<?xml version='1.0'?>");
                // This processing instruction tells Office to open the XML as an Excel workbook
                // rather than as plain text.
                writer.WriteLine("<?mso-application progid='Excel.Sheet'?>");
                // Default namespace for the spreadsheet elements. The ss prefix declared below
                // points to the same URI and carries every attribute.
                writer.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
                writer.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
                // The x prefix is used by attributes such as x:Family, x:FullColumns and the
                // page-layout options further down.
                writer.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
                writer.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
                // The html prefix must stay declared here, because the rich-text area header in
                // the column-title row uses html:Color. Without this declaration that cell would
                // be invalid XML.
                writer.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
                // Document properties are written as fixed constants. They do not reflect the
                // current user, owner or export time.
                writer.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
                writer.WriteLine("  <Author>TranVanAn</Author>");
                writer.WriteLine("  <LastAuthor>Le Thi Mai</LastAuthor>");
                writer.WriteLine("  <LastPrinted>2017-07-15T06:11:19Z</LastPrinted>");
                writer.WriteLine("  <Created>2006-06-29T01:44:13Z</Created>");
                writer.WriteLine("  <LastSaved>2017-07-15T06:12:25Z</LastSaved>");
                writer.WriteLine("  <Company>CongTyMau</Company>");
                writer.WriteLine("  <Version>11.6360</Version>");
                writer.WriteLine(" </DocumentProperties>");
                // Window geometry and workbook-protection flags are also constants, identical for
                // every export.
                writer.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
                writer.WriteLine("  <WindowHeight>6540</WindowHeight>");
                writer.WriteLine("  <WindowWidth>11340</WindowWidth>");
                writer.WriteLine("  <WindowTopX>360</WindowTopX>");
                writer.WriteLine("  <WindowTopY>15</WindowTopY>");
                writer.WriteLine("  <ProtectStructure>False</ProtectStructure>");
                writer.WriteLine("  <ProtectWindows>False</ProtectWindows>");
                writer.WriteLine(" </ExcelWorkbook>");
                // Styles block. Every ss:StyleID referenced in the rows must match an ID defined
                // here. The IDs are plain labels, so their order and numbering carry no meaning.
                writer.WriteLine(" <Styles>");
                // Applies to any cell that names no style of its own.
                writer.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'>");
                writer.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Borders/>");
                writer.WriteLine("   <Font/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("   <NumberFormat/>");
                writer.WriteLine("   <Protection/>");
                writer.WriteLine("  </Style>");
                // Bold, centered, wrapped 11pt style with a thin border on all four sides. It is
                // used for the merged group header over columns 1 to 9.
                writer.WriteLine("  <Style ss:ID='m21052048'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
                writer.WriteLine("    ss:Color='#000000' ss:Bold='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                // The same look with black right and top borders, used for the second merged group
                // header over columns 10 to 16.
                writer.WriteLine("  <Style ss:ID='m21052078'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
                writer.WriteLine("    ss:Color='#000000' ss:Bold='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                // s21 is the table-wide default and also the style of column 1.
                writer.WriteLine("  <Style ss:ID='s21'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("  </Style>");
                // s22 is centered 12pt text, the style of columns 2 to 15 and of the filler cells
                // to the right of the table.
                writer.WriteLine("  <Style ss:ID='s22'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                // s24 and s25 are small 8pt centered styles for the unused columns 16 to 27, as
                // the column list below assigns them.
                writer.WriteLine("  <Style ss:ID='s24'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s25'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:Size='8'/>");
                writer.WriteLine("  </Style>");
                // s27 and s28 are plain and bold 12pt. s28 carries the owner, spouse and address
                // labels.
                writer.WriteLine("  <Style ss:ID='s27'>");
                writer.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s28'>");
                writer.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                writer.WriteLine("  </Style>");
                // s33 is the row style for title, owner and footer rows.
                writer.WriteLine("  <Style ss:ID='s33'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font x:Family='Swiss' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                // s34 is 14pt bold centered, used for the two merged title lines.
                writer.WriteLine("  <Style ss:ID='s34'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/>");
                writer.WriteLine("  </Style>");
                // s35 is bold and left aligned, used for the "CMND số:" cells so the number starts
                // at the cell's left edge.
                writer.WriteLine("  <Style ss:ID='s35'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                writer.WriteLine("  </Style>");
                // s36 is the row style for the table rows. It sets top alignment and no font.
                writer.WriteLine("  <Style ss:ID='s36'>");
                writer.WriteLine("   <Alignment ss:Vertical='Top'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                // s37, s38 and s39 are unbordered top-aligned styles for the filler cells from
                // column 17 onward.
                writer.WriteLine("  <Style ss:ID='s37'>");
                writer.WriteLine("   <Alignment ss:Vertical='Top'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s38'>");
                writer.WriteLine("   <Alignment ss:Vertical='Top'/>");
                writer.WriteLine("   <Font ss:Size='8'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s39'>");
                writer.WriteLine("   <Alignment ss:Vertical='Top'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                // The column-title style has bottom and side borders but no top border. The top
                // edge comes from the bottom border of the merged group header row above.
                writer.WriteLine("  <Style ss:ID='s49'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
                writer.WriteLine("    ss:Color='#000000' ss:Bold='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                // Centered, unwrapped style for the sequence-number cell of each data row.
                writer.WriteLine("  <Style ss:ID='s50'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                // Centered, wrapped data style used for most values in the data rows.
                writer.WriteLine("  <Style ss:ID='s51'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
                writer.WriteLine("    ss:Color='#000000'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                // Right-aligned wrapped style for the two area cells, so the numbers line up on
                // the right even though they are written as text.
                writer.WriteLine("  <Style ss:ID='s52'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Right' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
                writer.WriteLine("    ss:Color='#000000'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                // s53 to s57 are bordered variants (left, centered, bold left, plain and wrapped)
                // that share the same four-sided black border.
                writer.WriteLine("  <Style ss:ID='s53'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s54'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font x:Family='Swiss' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s55'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s56'>");
                writer.WriteLine("   <Alignment ss:Vertical='Center'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s57'>");
                writer.WriteLine("   <Alignment ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                // s60, s64, s65, s66, s137 and s145 draw side and top borders but no bottom
                // border. They shape the empty row written right after the data, which closes the
                // grid with one blank bordered row.
                writer.WriteLine("  <Style ss:ID='s60'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font x:Family='Swiss' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s64'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s65'>");
                writer.WriteLine("   <Alignment ss:Vertical='Center'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s66'>");
                writer.WriteLine("   <Alignment ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                // s70, s71 and s74 have only a top border. On the parcel-total row this top border
                // draws the line that closes the blank row above, whose cells have no bottom edge.
                writer.WriteLine("  <Style ss:ID='s70'>");
                writer.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s71'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s74'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                // s75 and s76 are italic 12pt, used for the note lines and the blank cells around
                // the date.
                writer.WriteLine("  <Style ss:ID='s75'>");
                writer.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s76'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s77'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                // s91 is bold centered, used for the applicant label above the signature
                // instruction.
                writer.WriteLine("  <Style ss:ID='s91'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s125'>");
                writer.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                // s126 adds a Short Date number format. The cells that use it carry String data,
                // so Excel shows the database text exactly as written.
                writer.WriteLine("  <Style ss:ID='s126'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
                writer.WriteLine("    ss:Color='#000000'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("   <NumberFormat ss:Format='Short Date'/>");
                writer.WriteLine("  </Style>");
                // s136 and s137 are right-aligned 12pt bordered styles. s137 lacks a bottom border
                // and sits in the closing row under the area column.
                writer.WriteLine("  <Style ss:ID='s136'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s137'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                // s144 and s145 are left-aligned wrapped bordered styles. s145 lacks a bottom
                // border and closes column 16 in the trailing row.
                writer.WriteLine("  <Style ss:ID='s144'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s145'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                // s146, s147 and s148 are bold and plain unbordered styles for the total-area row.
                writer.WriteLine("  <Style ss:ID='s146'>");
                writer.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Borders/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s147'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Borders/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s148'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Borders/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s151'>");
                writer.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s152'>");
                writer.WriteLine("   <Alignment ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                // s172 has side borders only and is bold centered.
                writer.WriteLine("  <Style ss:ID='s172'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Bold='1'/>");
                writer.WriteLine("  </Style>");
                // s173 is italic centered, used for the merged date line and the signature
                // instruction.
                writer.WriteLine("  <Style ss:ID='s173'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/>");
                writer.WriteLine("  </Style>");
                // s176 and s177 are left-aligned wrapped bordered styles. s177 carries the long
                // text cells, such as the parcel address and land origin.
                writer.WriteLine("  <Style ss:ID='s176'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine("  <Style ss:ID='s177'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
                writer.WriteLine("  </Style>");
                // s178 has a full four-sided border with bold text and is used for the last column
                // title, which has no group-header edge coming from the row above it.
                writer.WriteLine("  <Style ss:ID='s178'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
                writer.WriteLine("    ss:Color='#000000' ss:Bold='1'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("  </Style>");
                // Right-aligned bordered style with a one-decimal number format.
                writer.WriteLine("  <Style ss:ID='s179'>");
                writer.WriteLine("   <Alignment ss:Horizontal='Right' ss:Vertical='Center' ss:WrapText='1'/>");
                writer.WriteLine("   <Borders>");
                writer.WriteLine("    <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
                writer.WriteLine("     ss:Color='#000000'/>");
                writer.WriteLine("    <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
                writer.WriteLine("   </Borders>");
                writer.WriteLine("   <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'");
                writer.WriteLine("    ss:Color='#000000'/>");
                writer.WriteLine("   <Interior/>");
                writer.WriteLine("   <NumberFormat ss:Format='0.0'/>");
                writer.WriteLine("  </Style>");
                writer.WriteLine(" </Styles>");
                // Sheet1 holds the whole form. The two sheets after it are empty.
                writer.WriteLine(" <Worksheet ss:Name='Sheet1'>");
                // The declared counts must not be smaller than what is written. Every table row
                // has 27 cells (16 form columns plus 11 fillers), matching ExpandedColumnCount.
                // The 9 header rows and 7 footer rows are fixed, which leaves room for 9984 parcel
                // rows under the 10000 declared.
                writer.WriteLine("  <Table ss:ExpandedColumnCount='27' ss:ExpandedRowCount='10000' x:FullColumns='1'");
                writer.WriteLine("   x:FullRows='1' ss:StyleID='s21' ss:DefaultRowHeight='17.4375'>");
                // Column list. Column 1 is narrow for the sequence number. The next fourteen
                // entries cover columns 2 to 15, and column 16 is widest for the land origin.
                writer.WriteLine("   <Column ss:StyleID='s21' ss:AutoFitWidth='0' ss:Width='26.25'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='50.25'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='59.25'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='44.25'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='75'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='72'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='75.75'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='78.75'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='77.25'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='41.25'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='36.75'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='90.75'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='43.5'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='70.5'/>");
                writer.WriteLine("   <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='55.5'/>");
                writer.WriteLine("   <Column ss:StyleID='s24' ss:AutoFitWidth='0' ss:Width='151.5'/>");
                // Span='1' makes this entry cover two columns, 17 and 18, so the next entry needs
                // the explicit Index 19 to stay aligned.
                writer.WriteLine("   <Column ss:StyleID='s24' ss:AutoFitWidth='0' ss:Width='65.25' ss:Span='1'/>");
                writer.WriteLine("   <Column ss:Index='19' ss:StyleID='s24' ss:AutoFitWidth='0'/>");
                // Span='7' covers columns 20 to 27, bringing the column list to the 27 declared.
                writer.WriteLine("   <Column ss:StyleID='s25' ss:AutoFitWidth='0' ss:Span='7'/>");
                // MergeAcross='15' adds 15 cells to the first, so the title spans columns 1 to 16,
                // the full width of the form table. The three s22 cells that follow fill columns
                // 17 to 19.
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='25.5' ss:StyleID='s33'>");
                // The main title: a list of the land parcels held by one land user or by the party
                // assigned to manage them.
                writer.WriteLine("    <Cell ss:MergeAcross='15' ss:StyleID='s34'><Data ss:Type='String'>DANH SÁCH CÁC THỬA ĐẤT CỦA CÙNG MỘT NGƯỜI SỬ DỤNG, NGƯỜI ĐƯỢC GIAO QUẢN LÝ</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("   </Row>");
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='18' ss:StyleID='s33'>");
                // The second title line says the list accompanies an application for reissue or
                // exchange of the certificate. It is merged over the same 16 columns.
                writer.WriteLine("    <Cell ss:MergeAcross='15' ss:StyleID='s34'><Data ss:Type='String'>Kèm theo Đơn đề nghị cấp lại, cấp đổi và tài sản gắn liền với đất của:</Data></Cell>");
                writer.WriteLine("   </Row>");
                // Blank spacer row of sixteen bold cells under the titles.
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='15.75' ss:StyleID='s33'>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("    <Cell ss:StyleID='s34'/>");
                writer.WriteLine("   </Row>");
                // Owner row. The name starts in column 2. Index jumps put the birth year in column
                // 9, leave column 11 blank and put the ID number in column 12.
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s33'>");
                writer.WriteLine("    <Cell ss:Index='2' ss:StyleID='s28'><Data ss:Type='String'>Chủ sử dụng đất: " + hoten + "</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:Index='9' ss:StyleID='s28'><Data ss:Type='String'>Sinh năm: " + snamsinhChu + "</Data></Cell>");
                writer.WriteLine("    <Cell ss:Index='11' ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s35'><Data ss:Type='String'>CMND số: " + socmndChu + "</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("   </Row>");
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s33'>");
                // The spouse name is printed untrimmed, after a label that has two spaces before
                // the value.
                writer.WriteLine("    <Cell ss:Index='2' ss:StyleID='s28'><Data ss:Type='String'>Vợ (chồng):  " + shotenvc + "</Data></Cell>");
                // Without an Index, the six fillers after column 2 are what place the spouse's
                // "Sinh năm" in column 9, under the owner's birth year. Adding or removing a
                // filler shifts that cell.
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'><Data ss:Type='String'>Sinh năm: " + snamsinh_ng_CQ + "</Data></Cell>");
                // Index 11 realigns the row so the spouse ID lands in column 12, under the owner
                // ID.
                writer.WriteLine("    <Cell ss:Index='11' ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s35'><Data ss:Type='String'>CMND số: " + sCMND_NNHGD + "</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("   </Row>");
                // Address row. The composed address sits in column 2, and Index 13 skips column
                // 12.
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s33'>");
                writer.WriteLine("    <Cell ss:Index='2' ss:StyleID='s28'><Data ss:Type='String'>Địa chỉ: " + diachi + "</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:Index='13' ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s28'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("   </Row>");
                // Spacer row running from column 2 through column 27 (twenty-six cells) before the
                // table headers.
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='15.75' ss:StyleID='s36'>");
                writer.WriteLine("    <Cell ss:Index='2' ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s37'/>");
                writer.WriteLine("    <Cell ss:StyleID='s37'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("   </Row>");
                // Group headers. MergeAcross 8 covers columns 1 to 9 (earlier certificate data),
                // and MergeAcross 6 covers columns 10 to 16 (current parcel data). These widths
                // must keep matching the 9 + 7 column titles below.
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='20.25' ss:StyleID='s36'>");
                writer.WriteLine("    <Cell ss:MergeAcross='8' ss:StyleID='m21052048'><Data ss:Type='String'>Thông tin GCN đã cấp + GCN đã cấp đề nghị được cấp lại, cấp đổi</Data></Cell>");
                writer.WriteLine("    <Cell ss:MergeAcross='6' ss:StyleID='m21052078'><Data ss:Type='String'>Thông tin thửa đất mới thay đổi</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s37'/>");
                writer.WriteLine("    <Cell ss:StyleID='s37'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("   </Row>");
                // Column titles, 16 in this order. Each data row writes its values in exactly the
                // same order, so a change in one place needs the matching change in the other.
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='59.25' ss:StyleID='s36'>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>STT</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Tờ bản đồ số</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Thửa đất số</Data></Cell>");
                // The area title is rich text, which needs the ss:Data form with an html default
                // namespace so that the 2 in m² can be superscripted and the text drawn bold and
                // black.
                writer.WriteLine("    <Cell ss:StyleID='s49'><ss:Data ss:Type='String'");
                writer.WriteLine("      xmlns='http://www.w3.org/TR/REC-html40'><B><Font html:Color='#000000'>Diện tích (m</Font><Sup><Font");
                writer.WriteLine("         html:Color='#000000'>2</Font></Sup><Font html:Color='#000000'>)</Font></B></ss:Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Mục đích sử dụng đất</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Thời hạn sử dụng đất</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Số vào sổ</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Số phát hành</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Ngày cấp GCN</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Tờ bản đồ số</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Thửa đất số</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Địa chỉ thửa đất</Data></Cell>");
                // The area title of the current-parcel group is plain text, with "m2" instead of a
                // superscript.
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Diện tích (m2)</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Mục đích sử dụng đất</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s49'><Data ss:Type='String'>Thời hạn sử dụng đất</Data></Cell>");
                // The last title uses s178 rather than s49, so it gets a top border of its own.
                writer.WriteLine("    <Cell ss:StyleID='s178'><Data ss:Type='String'>Nguồn gốc sử dụng đất</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                writer.WriteLine("    <Cell ss:StyleID='s37'/>");
                writer.WriteLine("    <Cell ss:StyleID='s37'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                writer.WriteLine("   </Row>");
                // Sequence counter for the STT column. It is incremented before each row is
                // written, so numbering starts at 1.
                int iStt = 0;
                // The query text is built in the form field count_slt, which other code in the
                // form may also use.
                count_slt = " Select SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, Dia_Danh, GhiChu, ";
                count_slt = count_slt + " ToCu, ThuaCu, DienTichCu, MDSDCu, SoPhatHanhCu, SoVaoSoGCNCu, NgayCapCu,HanSuDungCu, LoaiDon, NguonGoc, DuDieuKienCapGiay,HanSuDung,DienTichTho,DienTich2,HanSuDungDatO  ";
                // A null strMaXa becomes an empty string, and single quotes are doubled inside the
                // literal. For example, A'B becomes 'A''B'. No ORDER BY is given, so rows appear
                // in whatever order the database returns them.
                count_slt = count_slt + " from ThuaDat Where Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
                // Rows are selected by the text in txt_Cap_ID, with quotes doubled the same way.
                count_slt = count_slt + " and Ma_CSD = '" + txt_Cap_ID.Text.Replace("'", "''") + "'";
                // After this call the results are read from main32.oDataSet. The order matters:
                // the dataset is only inspected once ConnectDB has been called with this query.
                main32.ConnectDB(count_slt);



                // When ConnectDB left no table, the loop is skipped. The sheet then has headers
                // and footers only, with totals 0 and 0.
                if (main32.oDataSet.Tables.Count > 0)
                {
                    DataTable dt = main32.oDataSet.Tables[0];
                    // The parcel total is simply the number of rows returned, not a count of
                    // distinct map-sheet and parcel pairs.
                    cthua = dt.Rows.Count;
                    double dtcu = 0.00;
                    double dtcu2 = 0.00;
                    foreach (DataRow row in dt.Rows)
                    {
                        // Incremented before writing, so the first row is numbered 1 and the last
                        // equals the row count.
                        iStt++;
                        dtcu = 0.00;
                        dtcu2 = 0.00;
                        // TryParse uses the current culture. When the text cannot be read,
                        // including empty text from a database null, it sets the value to 0, so
                        // that parcel adds nothing to the total.
                        bool ss3 = double.TryParse(row["Dien_Tich"].ToString(), out dtroitotal);
                        bool ss2 = double.TryParse(row["DienTichCu"].ToString(), out dtcu);
                        dtcu2 = dtroitotal - dtcu;
                        // Running total of current areas. For example, rows of 1200.5 and 300 make
                        // 1500.5.
                        dtsotaimoi = dtsotaimoi + dtroitotal;
                        // A database null turns into "" through ToString, so parcels without a
                        // purpose code get an empty term cell.
                        if (row["Ma_MDSD"].ToString() != "")
                        {
                            sMdsdagrg = row["Ma_MDSD"].ToString().Trim();
                            // Codes longer than four characters after trimming take both terms.
                            // With HanSuDungDatO "A" and HanSuDung "B", the cell reads "A, B". A
                            // code such as "LUC" prints just "B". A code of only spaces passes the
                            // test above, trims to length 0 and takes the short form.
                            if (sMdsdagrg.Length > 4)
                            {
                                sLoaiDon = row["HanSuDungDatO"].ToString().Trim() + ", " + row["HanSuDung"].ToString().Trim();
                            }
                            else
                            {
                                sLoaiDon = row["HanSuDung"].ToString().Trim();
                            }
                        }
                        else sLoaiDon = "";
                        // Each data row is 33.75 points tall, which gives wrapped text in the
                        // narrow columns room to show.
                        writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='33.75' ss:StyleID='s36'>");
                        // Only the sequence number is typed Number. Every other value is written
                        // as text, so Excel shows it exactly as the database returned it.
                        writer.WriteLine("    <Cell ss:StyleID='s50'><Data ss:Type='Number'>" + iStt + "</Data></Cell>");
                        // Columns 2 to 9 take the earlier certificate data: map sheet, parcel,
                        // area, purpose, term, book number, issue number and issue date, in the
                        // title order.
                        writer.WriteLine("    <Cell ss:StyleID='s51'><Data ss:Type='String'>" + row["ToCu"].ToString() + "</Data></Cell>");
                        writer.WriteLine("    <Cell ss:StyleID='s51'><Data ss:Type='String'>" + row["ThuaCu"].ToString() + "</Data></Cell>");
                        // The earlier area is printed as raw text, right aligned. It is not parsed
                        // or reformatted.
                        writer.WriteLine("    <Cell ss:StyleID='s52'><Data ss:Type='String'>" + row["DienTichCu"].ToString() + "</Data></Cell>");
                        writer.WriteLine("    <Cell ss:StyleID='s51'><Data ss:Type='String'>" + row["MDSDCu"].ToString() + "</Data></Cell>");
                        writer.WriteLine("    <Cell ss:StyleID='s126'><Data ss:Type='String'>" + row["HanSuDungCu"].ToString() + "</Data></Cell>");
                        writer.WriteLine("    <Cell ss:StyleID='s51'><Data ss:Type='String'>" + row["SoVaoSoGCNCu"].ToString() + "</Data></Cell>");
                        writer.WriteLine("    <Cell ss:StyleID='s51'><Data ss:Type='String'>" + row["SoPhatHanhCu"].ToString() + "</Data></Cell>");
                        // The earlier issue date is whatever ToString gives for the stored value.
                        // The Short Date style does not reformat String cells.
                        writer.WriteLine("    <Cell ss:StyleID='s51'><Data ss:Type='String'>" + row["NgayCapCu"].ToString() + "</Data></Cell>");

                        // Columns 10 to 16 take the current parcel data: map sheet, parcel,
                        // address, area, purpose, composed term and land origin.
                        writer.WriteLine("    <Cell ss:StyleID='s51'><Data ss:Type='String'>" + row["SH_BD"].ToString() + "</Data></Cell>");
                        writer.WriteLine("    <Cell ss:StyleID='s51'><Data ss:Type='String'>" + row["Ma_Thua"].ToString() + "</Data></Cell>");
                        writer.WriteLine("    <Cell ss:StyleID='s177'><Data ss:Type='String'>" + row["Dia_Danh"].ToString() + "</Data></Cell>");
                        // The current area is printed as raw database text. Only the parsed copy
                        // feeds the footer total, so an unreadable value still shows here but
                        // counts as 0 there.
                        writer.WriteLine("    <Cell ss:StyleID='s52'><Data ss:Type='String'>" + row["Dien_Tich"].ToString() + "</Data></Cell>");
                        writer.WriteLine("    <Cell ss:StyleID='s51'><Data ss:Type='String'>" + row["Ma_MDSD"].ToString() + "</Data></Cell>");
                        // The composed term from the branch above, not a raw column.
                        writer.WriteLine("    <Cell ss:StyleID='s126'><Data ss:Type='String'>" + sLoaiDon + "</Data></Cell>");
                        writer.WriteLine("    <Cell ss:StyleID='s177'><Data ss:Type='String'>" + row["NguonGoc"].ToString() + "</Data></Cell>");
                        // Eleven unbordered fillers take the row to 27 cells, matching the
                        // declared column count.
                        writer.WriteLine("    <Cell ss:StyleID='s39'/>");
                        writer.WriteLine("    <Cell ss:StyleID='s37'/>");
                        writer.WriteLine("    <Cell ss:StyleID='s37'/>");
                        writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                        writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                        writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                        writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                        writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                        writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                        writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                        writer.WriteLine("    <Cell ss:StyleID='s38'/>");
                        writer.WriteLine("   </Row>");
                    }
                }

                // Blank row under the data, with side and top borders but no bottom border. It
                // extends the grid by one empty line that the next row's top borders close.
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='33.75' ss:StyleID='s33'>");
                writer.WriteLine("    <Cell ss:StyleID='s60'/>");
                writer.WriteLine("    <Cell ss:StyleID='s64'/>");
                writer.WriteLine("    <Cell ss:StyleID='s65'/>");
                writer.WriteLine("    <Cell ss:StyleID='s137'/>");
                writer.WriteLine("    <Cell ss:StyleID='s65'/>");
                writer.WriteLine("    <Cell ss:StyleID='s65'/>");
                writer.WriteLine("    <Cell ss:StyleID='s65'/>");
                writer.WriteLine("    <Cell ss:StyleID='s65'/>");
                writer.WriteLine("    <Cell ss:StyleID='s65'/>");
                writer.WriteLine("    <Cell ss:StyleID='s65'/>");
                writer.WriteLine("    <Cell ss:StyleID='s65'/>");
                writer.WriteLine("    <Cell ss:StyleID='s66'/>");
                writer.WriteLine("    <Cell ss:StyleID='s65'/>");
                writer.WriteLine("    <Cell ss:StyleID='s65'/>");
                writer.WriteLine("    <Cell ss:StyleID='s65'/>");
                writer.WriteLine("    <Cell ss:StyleID='s145'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("   </Row>");
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:Height='20.25' ss:StyleID='s33'>");
                // Total parcel count, the number of rows returned.
                writer.WriteLine("    <Cell ss:Index='2' ss:StyleID='s70'><Data ss:Type='String' x:Ticked='1'>- Tổng số thửa sử dụng:  " + cthua + "</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s70'/>");
                writer.WriteLine("    <Cell ss:StyleID='s70'/>");
                writer.WriteLine("    <Cell ss:StyleID='s70'/>");
                writer.WriteLine("    <Cell ss:StyleID='s71'/>");
                writer.WriteLine("    <Cell ss:StyleID='s71'/>");
                writer.WriteLine("    <Cell ss:StyleID='s71'/>");
                writer.WriteLine("    <Cell ss:StyleID='s71'/>");
                writer.WriteLine("    <Cell ss:StyleID='s71'/>");
                writer.WriteLine("    <Cell ss:StyleID='s71'/>");
                writer.WriteLine("    <Cell ss:StyleID='s71'/>");
                writer.WriteLine("    <Cell ss:StyleID='s71'/>");
                writer.WriteLine("    <Cell ss:StyleID='s71'/>");
                writer.WriteLine("    <Cell ss:StyleID='s71'/>");
                writer.WriteLine("    <Cell ss:StyleID='s74'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("   </Row>");
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s33'>");
                // Total current area, concatenated with the default double-to-string conversion,
                // so the decimal separator follows the current culture.
                writer.WriteLine("    <Cell ss:Index='2' ss:StyleID='s146'><Data ss:Type='String' x:Ticked='1'>- Tổng Diện tích sử dụng: " + dtsotaimoi + "</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s146'/>");
                writer.WriteLine("    <Cell ss:StyleID='s146'/>");
                writer.WriteLine("    <Cell ss:StyleID='s146'/>");
                writer.WriteLine("    <Cell ss:StyleID='s147'/>");
                writer.WriteLine("    <Cell ss:StyleID='s147'/>");
                writer.WriteLine("    <Cell ss:StyleID='s147'/>");
                writer.WriteLine("    <Cell ss:StyleID='s147'/>");
                writer.WriteLine("    <Cell ss:StyleID='s147'/>");
                writer.WriteLine("    <Cell ss:StyleID='s147'/>");
                writer.WriteLine("    <Cell ss:StyleID='s147'/>");
                writer.WriteLine("    <Cell ss:StyleID='s147'/>");
                writer.WriteLine("    <Cell ss:StyleID='s147'/>");
                writer.WriteLine("    <Cell ss:StyleID='s147'/>");
                writer.WriteLine("    <Cell ss:StyleID='s148'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("   </Row>");
                // Date row. Index jumps place blank italic cells, and the merged date cell sits in
                // columns 14 to 16, above the applicant label.
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s33'>");
                writer.WriteLine("    <Cell ss:Index='3' ss:StyleID='s75'/>");
                writer.WriteLine("    <Cell ss:StyleID='s75'/>");
                writer.WriteLine("    <Cell ss:StyleID='s75'/>");
                writer.WriteLine("    <Cell ss:Index='8' ss:StyleID='s76'/>");
                writer.WriteLine("    <Cell ss:Index='11' ss:StyleID='s75'><Data ss:Type='String'> </Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s75'/>");
                writer.WriteLine("    <Cell ss:StyleID='s75'/>");
                // The day is left as dots to be filled in by hand. Month and year come from the
                // clock, with the month not zero-padded, so July prints "tháng 7".
                writer.WriteLine("    <Cell ss:MergeAcross='2' ss:StyleID='s173'><Data ss:Type='String'>" + strTenXa + ", ngày . . . . tháng " + DateTime.Now.Month.ToString() + " năm " + DateTime.Now.Year.ToString() + "</Data></Cell>");
                writer.WriteLine("    <Cell ss:Index='18' ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("   </Row>");
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s33'>");
                // First line of the usage note in column 1, stating that this form is for a user
                // with many agricultural parcels. The next row continues the sentence.
                writer.WriteLine("    <Cell ss:StyleID='s75'><Data ss:Type='String'>Ghi chú: Mẫu này sử dụng cho trường hợp người sử dụng nhiều thửa đất nông nghiệp</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s125'/>");
                writer.WriteLine("    <Cell ss:StyleID='s125'/>");
                writer.WriteLine("    <Cell ss:StyleID='s125'/>");
                writer.WriteLine("    <Cell ss:StyleID='s125'/>");
                writer.WriteLine("    <Cell ss:Index='8' ss:StyleID='s77'/>");
                writer.WriteLine("    <Cell ss:Index='11' ss:StyleID='s152'/>");
                writer.WriteLine("    <Cell ss:StyleID='s125'/>");
                writer.WriteLine("    <Cell ss:StyleID='s125'/>");
                // The applicant label is merged over columns 14 to 16, in line with the date cell
                // above.
                writer.WriteLine("    <Cell ss:MergeAcross='2' ss:StyleID='s91'><Data ss:Type='String'>Người viết đơn</Data></Cell>");
                writer.WriteLine("    <Cell ss:Index='18' ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("   </Row>");
                writer.WriteLine("   <Row ss:AutoFitHeight='0' ss:StyleID='s33'>");
                // The second line of the note mentions a shared single certificate and parties
                // assigned to manage land by the state.
                writer.WriteLine("    <Cell ss:StyleID='s75'><Data ss:Type='String'>Có nhu cầu cấp chung 01 GCN và trường hợp người được nhà nước giao quản lý</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s35'/>");
                writer.WriteLine("    <Cell ss:StyleID='s27'/>");
                writer.WriteLine("    <Cell ss:StyleID='s27'/>");
                writer.WriteLine("    <Cell ss:StyleID='s27'/>");
                writer.WriteLine("    <Cell ss:StyleID='s27'/>");
                writer.WriteLine("    <Cell ss:StyleID='s27'/>");
                writer.WriteLine("    <Cell ss:StyleID='s27'/>");
                writer.WriteLine("    <Cell ss:StyleID='s27'/>");
                writer.WriteLine("    <Cell ss:StyleID='s27'/>");
                writer.WriteLine("    <Cell ss:StyleID='s151'/>");
                writer.WriteLine("    <Cell ss:StyleID='s27'/>");
                writer.WriteLine("    <Cell ss:StyleID='s27'/>");
                // Signature instruction under the applicant label, merged over the same three
                // columns.
                writer.WriteLine("    <Cell ss:MergeAcross='2' ss:StyleID='s173'><Data ss:Type='String'>(Ký và ghi rõ họ tên, đóng dấu - nếu có)</Data></Cell>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("    <Cell ss:StyleID='s22'/>");
                writer.WriteLine("   </Row>");
                writer.WriteLine("   <Row ss:AutoFitHeight='0'>");
                // Last row of the table: a short italic label in column 1.
                writer.WriteLine("    <Cell ss:StyleID='s75'><Data ss:Type='String'>Đăng ký nhiều thửa đất</Data></Cell>");
                writer.WriteLine("   </Row>");
                // Closes the table. The row count written up to here must stay within
                // ExpandedRowCount.
                writer.WriteLine("  </Table>");
                // Print setup: landscape, horizontally centered, narrow margins in inches, scaled
                // to 73 percent so the 16 form columns fit across the page.
                writer.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                writer.WriteLine("   <PageSetup>");
                writer.WriteLine("    <Layout x:Orientation='Landscape' x:CenterHorizontal='1'/>");
                writer.WriteLine("    <PageMargins x:Bottom='0.15' x:Left='0.25' x:Right='0.25' x:Top='0.5'/>");
                writer.WriteLine("   </PageSetup>");
                writer.WriteLine("   <Unsynced/>");
                writer.WriteLine("   <Print>");
                writer.WriteLine("    <ValidPrinterInfo/>");
                writer.WriteLine("    <PaperSizeIndex>9</PaperSizeIndex>");
                writer.WriteLine("    <Scale>73</Scale>");
                writer.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
                writer.WriteLine("    <VerticalResolution>600</VerticalResolution>");
                writer.WriteLine("   </Print>");
                // Marks Sheet1 as the selected sheet and sets the pane and active cell shown when
                // the file opens.
                writer.WriteLine("   <Selected/>");
                writer.WriteLine("   <Panes>");
                writer.WriteLine("    <Pane>");
                writer.WriteLine("     <Number>3</Number>");
                writer.WriteLine("     <ActiveRow>19</ActiveRow>");
                writer.WriteLine("     <ActiveCol>11</ActiveCol>");
                writer.WriteLine("    </Pane>");
                writer.WriteLine("   </Panes>");
                writer.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                writer.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                writer.WriteLine("  </WorksheetOptions>");
                writer.WriteLine(" </Worksheet>");
                // Two empty sheets carrying only protection options.
                writer.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                writer.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                writer.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                writer.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                writer.WriteLine("  </WorksheetOptions>");
                writer.WriteLine(" </Worksheet>");
                writer.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                writer.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                writer.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                writer.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                writer.WriteLine("  </WorksheetOptions>");
                writer.WriteLine(" </Worksheet>");
                // Closing the root element ends the document. Anything written after it would make
                // the XML invalid.
                writer.WriteLine("</Workbook>");

                // Close flushes the buffered text and releases the file handle. It must come
                // before launching the viewer, otherwise Excel could read a truncated file or find
                // it still in use.
                writer.Close();
                // Opens the file only when it exists after closing.
                if (System.IO.File.Exists(sFilePhieu))
                {
                    // Process.Start with a file path lets the shell open the workbook in the
                    // program associated with .xls.
                    Process process = System.Diagnostics.Process.Start(sFilePhieu);
                }
            }
            catch
            {
                // Every exception in the try arrives here, including query and launch failures.
                // The message asks the user to close all open Excel files, since a previous export
                // left open by Excel blocks rewriting the file.
                MessageBox.Show("Vui lòng dong het cac file Excel lai!", GlobalDefining.messCaption);
            }
            #endregion
        }

        #endregion ExportsPhieuXetDuyet
    }
}
