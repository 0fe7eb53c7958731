/*
 * Builds a per-owner land-area statement as an Excel 2003 XML spreadsheet, saves it under the
 * application folder and opens it. The method reads the owner name and address from the form's
 * text boxes and combo boxes, queries the parcels that match the commune code and the owner code,
 * and writes the XML line by line with one StreamWriter. Header rows, one row per parcel, a SUM
 * total row and a signature block go into one worksheet. The row count is taken from the query
 * before the table opens, because the table element declares how many rows follow. Any exception
 * anywhere in the export ends in a single message box.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using LIS.Components;
using System.Data;
using System.Diagnostics;

namespace LIS
{
    #region Public Class


    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing: all input comes from form controls and shared
        /// fields, and the only outputs are the .xls file on disk and the process that opens it.
        /// The steps run in a fixed order. It derives names and folders, writes the styles, runs
        /// the query, writes the table sized from the query result, then closes the writer and
        /// opens the file. The query must come before the Table element, and Close must come before
        /// Process.Start.
        /// </summary>
        private void AAAAaMoFileExcel()
        {
            // The owner's full name joins the two name boxes, each trimmed, with one space between
            // them. With both boxes empty the result is a single space, and that text still goes
            // into the name row of the sheet.
            string strTenCSD = txttencsd1.Text.Trim() + " " + txttencsd2.Text.Trim();
            // Starts as a copy of the display name but ends up as the file name once it is passed
            // through locDau and its spaces are removed. For example, "A" and "B" give "A B" here
            // and "AB.xls" on disk. Two owners whose names differ only in spacing therefore write
            // to the same file.
            string strUserName = strTenCSD;
            string strTenHoThua = "CHỦ HỘ";
            double dTongDienTich = 0;
            double dThuaDienTich = 0;
            int iRows = 0;
            // The trimmed address text is reshaped further down into the line shown under the
            // owner's name. strDiaChiTho1 keeps the text as typed so the signature block can use
            // it unchanged.
            string strDCTho = txtDiaChiTho.Text.Trim();
            string strDiaChiTho1 = strDCTho;
            // The folder name comes from the same address box but is read without Trim. The "CN"
            // fallback applies only when the box is completely empty, so text made only of spaces
            // passes through to the next step instead.
            string strMaDonVi = txtDiaChiTho.Text;
            if (strMaDonVi == "") strMaDonVi = "CN";
            // Spaces are removed after locDau, so the folder name has no blanks. For example, an
            // address of "X Y" ends up in a folder named "XY" under the per-commune export folder.
            strMaDonVi = locDau(strMaDonVi).Replace(" ", "");
            strUserName = locDau(strUserName).Replace(" ", "");
            // The export tree is StartupPath\<strMaXa>\TKDienTichTheoChu\<address folder>. The
            // parent is created first and the address folder second. Directory.CreateDirectory
            // does nothing when the folder already exists, so the Exists checks only skip a call
            // that would change nothing. Running the export again simply reuses the tree.
            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\TKDienTichTheoChu"))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\TKDienTichTheoChu");
            }
            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\TKDienTichTheoChu\\" + strMaDonVi))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\TKDienTichTheoChu\\" + strMaDonVi);
            }
            // The match is exact and case-sensitive, so only these three spellings take the first
            // branch. Any other mix of upper and lower case is treated as an ordinary address.
            if(strDCTho == "Xâm canh" || strDCTho == "Xâm Canh" || strDCTho == "xâm canh")
            {
                // For this special address value, the address line printed under the owner's name
                // is replaced entirely by the text of the commune combo box.
                strDCTho = cboma_xa.Text;

            }
            else
            {
                // Ordinary addresses get the commune name appended after a comma. For example, "A"
                // with commune "B" becomes "A, B", and with a non-blank cbo_Tento value "T" it
                // becomes "T A, B". The group text is prefixed only when it is non-blank after
                // trimming, but the untrimmed text is what gets prefixed.
                strDCTho = strDCTho + ", " + cboTenXaTho.Text;
                if (cbo_Tento.Text.Trim() != "")
                {
                    strDCTho = cbo_Tento.Text + " " + strDCTho;
                }
            }
            if (!chkchuho.Checked) strTenHoThua = "CHỦ";
            // The full target path is fixed by the commune code, the address folder and the owner
            // file name. Exporting the same owner again overwrites the earlier file, because
            // StreamWriter(string) truncates an existing file.
            string strSaveAs = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\TKDienTichTheoChu\\" + strMaDonVi + "\\" + strUserName + ".xls";
            // Everything from opening the file to launching it sits inside one try. A file that is
            // already open in Excel, a database error raised by ConnectDB, or a failure in
            // Process.Start all end in the same catch message.
            try
            {
                //////File
                StreamWriter swXmlFile = new StreamWriter(strSaveAs);
                // The declaration names no encoding, so readers assume UTF-8. StreamWriter(string)
                // writes UTF-8, so the Vietnamese text in titles, names and addresses is read back
                // correctly.
                swXmlFile.WriteLine("<?xml version='1.0'?> ");
                // This processing instruction marks the XML as a spreadsheet, so Office handles
                // the file even though its content is XML rather than the binary .xls format.
                swXmlFile.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                // The default namespace is the spreadsheet schema. The ss prefix maps to the same
                // URI and is the prefix used on every attribute below. The o, x and html prefixes
                // serve the document properties, the Excel-specific options and rich text.
                swXmlFile.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                swXmlFile.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                swXmlFile.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                swXmlFile.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                swXmlFile.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                // The document properties are fixed text that is written unchanged on every
                // export. They carry no information about the owner, the parcels or the time of
                // this export.
                swXmlFile.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                swXmlFile.WriteLine("  <Author>PhamDuc</Author> ");
                swXmlFile.WriteLine("  <LastAuthor>TranHai</LastAuthor> ");
                swXmlFile.WriteLine("  <LastPrinted>2013-07-24T07:33:46Z</LastPrinted> ");
                swXmlFile.WriteLine("  <Created>2006-06-29T01:44:13Z</Created> ");
                swXmlFile.WriteLine("  <LastSaved>2013-07-24T07:33:44Z</LastSaved> ");
                swXmlFile.WriteLine("  <Company>ExampleCo</Company> ");
                swXmlFile.WriteLine("  <Version>14.00</Version> ");
                swXmlFile.WriteLine(" </DocumentProperties> ");
                swXmlFile.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'> ");
                swXmlFile.WriteLine("  <AllowPNG/> ");
                swXmlFile.WriteLine(" </OfficeDocumentSettings> ");
                // The window size and position only affect how Excel first shows the workbook. The
                // two protection flags leave the structure and the windows editable.
                swXmlFile.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                swXmlFile.WriteLine("  <WindowHeight>6540</WindowHeight> ");
                swXmlFile.WriteLine("  <WindowWidth>11340</WindowWidth> ");
                swXmlFile.WriteLine("   <WindowTopX>360</WindowTopX> ");
                swXmlFile.WriteLine("  <WindowTopY>15</WindowTopY> ");
                swXmlFile.WriteLine("  <ProtectStructure>False</ProtectStructure> ");
                swXmlFile.WriteLine("  <ProtectWindows>False</ProtectWindows> ");
                swXmlFile.WriteLine("  </ExcelWorkbook> ");
                // Every ss:StyleID used in the table refers to an ss:ID defined in this block.
                // Renaming a style means changing its definition and each cell that uses it.
                // Styles that name an ss:Parent inherit the parent's settings and list only what
                // differs.
                swXmlFile.WriteLine("  <Styles>");
	            // Cells with no style of their own fall back to this Normal style: Times New Roman
	            // 12, aligned to the bottom.
	            swXmlFile.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'>");
		        swXmlFile.WriteLine("  <Alignment ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' ss:Size='12'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  <NumberFormat/>");
		        swXmlFile.WriteLine("  <Protection/>");
		        swXmlFile.WriteLine("  </Style>");
	            // The accounting format has four sections: positives with two decimals, negatives
	            // in parentheses, zero as a dash, and text as is. The area styles inherit from
	            // this one but replace the format with one decimal.
	            swXmlFile.WriteLine("  <Style ss:ID='s43' ss:Name='Comma'>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='_(* #,##0.00_);_(* \\(#,##0.00\\);_(* &quot;-&quot;??_);_(@_)'/>");
		        swXmlFile.WriteLine("  </Style>");
	            // s58, s59 and s60 are the three base styles most table styles inherit from. s58
	            // and s59 use Arial and s60 uses Times New Roman 12; the children override the
	            // font anyway.
	            swXmlFile.WriteLine("  <Style ss:ID='s58' ss:Name='Normal_Sheet1'>");
		        swXmlFile.WriteLine("  <Alignment ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Arial'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  <NumberFormat/>");
		        swXmlFile.WriteLine("  <Protection/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s59' ss:Name='Normal_Sheet1_1'>");
		        swXmlFile.WriteLine("  <Alignment ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Arial'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  <NumberFormat/>");
		        swXmlFile.WriteLine("  <Protection/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s60' ss:Name='Normal_Sheet1_2'>");
		        swXmlFile.WriteLine("  <Alignment ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' ss:Size='12'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  <NumberFormat/>");
		        swXmlFile.WriteLine("  <Protection/>");
		        swXmlFile.WriteLine("  </Style>");
	            // The header cells share centred, wrapped text and thin borders, with a heavy
	            // double line on top that forms the upper edge of the table frame. This cell adds
	            // the '#' number format, which has no effect on its text content.
	            swXmlFile.WriteLine("  <Style ss:ID='m64388424' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='#'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='m64388484' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='m64388504' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  </Style>");
	            // s68 to s71 are borderless Arial styles in different sizes and weights. They are
	            // used only for the spacer rows that keep blank space between the header block,
	            // the table and the signatures.
	            swXmlFile.WriteLine("  <Style ss:ID='s68' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s69' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='9'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s70' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='9' ss:Bold='1'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s71' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8'/>");
		        swXmlFile.WriteLine("  </Style>");
	            // These styles serve the land-code subheader row. All four sides are thin, except
	            // that s75 has no right border: the last code cell sits under the merged group
	            // heading and next to the note column.
	            swXmlFile.WriteLine("  <Style ss:ID='s72' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s73' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  <NumberFormat/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s74' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s75' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  </Style>");
	            // s80 styles the trailing cell after the table, column 15. s81 and s82 are the
	            // row-level fonts for the header and parcel rows.
	            swXmlFile.WriteLine("  <Style ss:ID='s80' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s81'>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s82'>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s84' ss:Parent='s60'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9'/>");
		        // In the C# literal the backslash is doubled, so the file contains a single
		        // backslash before each parenthesis. Excel reads that as a literal character, so a
		        // negative number is shown inside parentheses without a minus sign.
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='#,##0_);\\(#,##0\\)'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s85' ss:Parent='s60'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='#,##0_);\\(#,##0\\)'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s86' ss:Parent='s60'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='#,##0_);\\(#,##0\\)'/>");
		        swXmlFile.WriteLine("  </Style>");
				swXmlFile.WriteLine("  <Style ss:ID='s87' ss:Parent='s60'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='#,##0_);\\(#,##0\\)'/>");
		        swXmlFile.WriteLine("  </Style>");
				// s88, s89 and s90 give the total row a heavy double bottom line and bold text.
				// s90 also draws a double right border, so the frame closes on the right at the
				// last column of the total row.
				swXmlFile.WriteLine("  <Style ss:ID='s88' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9' ss:Bold='1'/>");
		        swXmlFile.WriteLine("  </Style>");
				swXmlFile.WriteLine("  <Style ss:ID='s89' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8' ss:Bold='1'/>");
		        swXmlFile.WriteLine("  </Style>");
				swXmlFile.WriteLine("  <Style ss:ID='s90' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/>");
		        swXmlFile.WriteLine("  </Style>");
				swXmlFile.WriteLine("  <Style ss:ID='s91' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='0'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s92'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s93' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  </Style>");
				swXmlFile.WriteLine("  <Style ss:ID='s94' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  </Style>");
				// The parcel row styles draw dashed lines above and below each row, so parcels are
				// separated lightly. s95 carries the double left edge of the frame and s98 the
				// double right edge. The left and right frame lines therefore continue down every
				// data row.
				swXmlFile.WriteLine("  <Style ss:ID='s95' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Dash' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='0'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s96'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Dash' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s97' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Dash' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  </Style>");
				swXmlFile.WriteLine("  <Style ss:ID='s98' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Dash' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  </Style>");
				// s99, s100 and s101 style the empty closing row under the parcels. Their heavy
				// double bottom border ends the data area just above the total row, and they keep
				// the frame's double left and right edges.
				swXmlFile.WriteLine("  <Style ss:ID='s99' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Dash' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='0'/>");
		        swXmlFile.WriteLine("  </Style>");
				swXmlFile.WriteLine("  <Style ss:ID='s100' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Dash' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  </Style>");
				swXmlFile.WriteLine("  <Style ss:ID='s101' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Dash' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  </Style>");
	            // s102 is a borderless Arial 12 style used only for the blank spacer row under the
	            // owner's name.
	            swXmlFile.WriteLine("  <Style ss:ID='s102' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='12'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s103'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Dash' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='0.0'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s104' ss:Parent='s43'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='0.0'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s105'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='0.0'/>");
		        swXmlFile.WriteLine("  </Style>");
	            // s106 is used for every area cell in a parcel row and in the blank row after the
	            // parcels. It aligns right and uses format '0.0', which replaces the inherited
	            // accounting format. For example, 87.66 is shown as 87.7, while the stored value
	            // keeps all its digits.
	            swXmlFile.WriteLine("  <Style ss:ID='s106' ss:Parent='s43'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Dash' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='0.0'/>");
		        swXmlFile.WriteLine("  </Style>");
	            // s107 is the area-column variant of the closing row: the same one-decimal format
	            // with a heavy double bottom border.
	            swXmlFile.WriteLine("  <Style ss:ID='s107' ss:Parent='s43'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Dash' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='0.0'/>");
		        swXmlFile.WriteLine("  </Style>");
	            // s108 is used for the total row's SUM cells: bold, one decimal, double bottom
	            // border. It inherits from the Comma style but drops the right alignment, so
	            // totals use Excel's default alignment for numbers.
	            swXmlFile.WriteLine("  <Style ss:ID='s108' ss:Parent='s43'>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='0.0'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s109'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Dash' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='0.0'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s110'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Dash' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='0.0'/>");
		        swXmlFile.WriteLine("  </Style>");
				// The column-numbering row uses s111 and s112, which have the parenthesised
				// negative format and a double bottom line under the header block.
				swXmlFile.WriteLine("  <Style ss:ID='s111' ss:Parent='s60'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='#,##0_);\\(#,##0\\)'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s112' ss:Parent='s60'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='#,##0_);\\(#,##0\\)'/>");
		        swXmlFile.WriteLine("  </Style>");
				// s137 is the "Tổng" label cell of the total row. It carries the frame's double
				// left border and a double bottom border, in bold 9-point type.
				swXmlFile.WriteLine("  <Style ss:ID='s137' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9' ss:Bold='1'/>");
		        swXmlFile.WriteLine("  </Style>");
	            // The national heading uses s139 and s140, both centred bold 13-point. s140 adds a
	            // single underline for the second heading line.
	            swXmlFile.WriteLine("  <Style ss:ID='s139'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s140'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'    ss:Underline='Single'/>");
		        swXmlFile.WriteLine("  </Style>");
	            // s141 to s143 are centred bold styles for the report title, the owner's name and
	            // the address line. s141 centres vertically, while s142 and s143 sit at the bottom
	            // of the row.
	            swXmlFile.WriteLine("  <Style ss:ID='s141' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s142' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s143' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
		        swXmlFile.WriteLine("  </Style>");
	            // These styles frame the header row's corners and edges. s144 draws the double
	            // left and top lines over the first column, s157 the double right and top lines
	            // over the note column, and s150 sets a smaller 8-point font for the address
	            // header.
	            swXmlFile.WriteLine("  <Style ss:ID='s144' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='#'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s148' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s150' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s157' ss:Parent='s59'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Double' ss:Weight='3'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/>");
		        swXmlFile.WriteLine("  <Interior/>");
		        swXmlFile.WriteLine("  </Style>");
	            // Styles for the date and signature-title rows: centred 9-point text, with s184 in
	            // bold for the signer titles. s188 and s190 only pad the two trailing columns.
	            swXmlFile.WriteLine("  <Style ss:ID='s182' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s184' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9' ss:Bold='1'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s188' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Alignment ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s190' ss:Parent='s58'>");
		        swXmlFile.WriteLine("  <Alignment ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9' ss:Bold='1'/>");
		        swXmlFile.WriteLine("  </Style>");
	            // s195 and s196 are italic 9-point styles for the "(sign here)" hints under each
	            // signer title. s197 is the row-level italic font for that row.
	            swXmlFile.WriteLine("  <Style ss:ID='s195'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9' ss:Italic='1'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s196'>");
		        swXmlFile.WriteLine("  <Alignment ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9' ss:Italic='1'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s197'>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Italic='1'/>");
		        swXmlFile.WriteLine("  </Style>");
	            // s198 and s199 end the numbering row on the right and left. They use LineStyle
	            // Double with Weight 1, unlike the Weight 3 double lines elsewhere.
	            swXmlFile.WriteLine("  <Style ss:ID='s198' ss:Parent='s60'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Double' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='#,##0_);\\(#,##0\\)'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'/>");
		        swXmlFile.WriteLine("  </Style>");
	            swXmlFile.WriteLine("  <Style ss:ID='s199' ss:Parent='s60'>");
		        swXmlFile.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
		        swXmlFile.WriteLine("  <Borders>");
			    swXmlFile.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Double' ss:Weight='3'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Double' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
			    swXmlFile.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
		        swXmlFile.WriteLine("  </Borders>");
		        swXmlFile.WriteLine("  <NumberFormat ss:Format='#,##0_);\\(#,##0\\)'/>");
		        swXmlFile.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'/>");
		        swXmlFile.WriteLine("  </Style>");
                swXmlFile.WriteLine("  </Styles>");
                // Sheet1 holds the whole statement. Sheet2 and Sheet3 further down are empty.
                swXmlFile.WriteLine(" <Worksheet ss:Name='Sheet1'>");
                // The query selects the parcels of the current commune for one owner code, read
                // from txtcongocdancu. It has no ORDER BY, so the parcels are listed in whatever
                // order the database returns them.
                strSelectDuLieu = " Select SH_BD, Ma_Thua, Dien_Tich,DienTichTho,  Ma_MDSD, Dia_Danh, GhiChu  from ThuaDat Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                // Single quotes in the owner code are doubled so that the value stays inside the
                // SQL string literal. For example, O'B becomes 'O''B'.
                strSelectDuLieu += " and Ma_CSD = '" + txtcongocdancu.Text.Replace("'", "''") + "'";
                // ConnectDB is given the SQL text. The code then reads the result from
                // clsDTLis.oDataSet, first table only.
                clsDTLis.ConnectDB(strSelectDuLieu);
                // The parcel count is needed here, before any table row is written, because
                // ExpandedRowCount on the next element depends on it. If no table comes back, the
                // count stays 0 and the sheet declares 20 rows.
                if (clsDTLis.oDataSet.Tables.Count > 0) iRows = clsDTLis.oDataSet.Tables[0].Rows.Count;
                // ExpandedColumnCount and ExpandedRowCount must cover every cell and row written
                // below, or Excel will not load the table. The sheet uses 20 rows plus one row per
                // parcel: rows 1 to 13 are header, and the 7 rows after the parcels are blanks,
                // total and signatures. The row count is therefore 20 plus the parcel count. The
                // widest rows reach column 16.
                swXmlFile.WriteLine(" <Table ss:ExpandedColumnCount='17' ss:ExpandedRowCount='" + (20 + iRows) + "' x:FullColumns='1'   x:FullRows='1' ss:DefaultColumnWidth='54' ss:DefaultRowHeight='15'>");
                // Widths are in points and follow the data layout. Column 1 is the running number,
                // 2 and 3 are the map sheet and parcel number, 4 is the wide address column, 5 is
                // the total area, 6 to 13 are the eight land codes and 14 is the wide note column.
                swXmlFile.WriteLine(" <Column ss:Width='25.75'/> ");
                swXmlFile.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='39.75'/> ");
                swXmlFile.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='39.75'/> ");
                swXmlFile.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='128'/> ");
                swXmlFile.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='50.75'/> ");
                swXmlFile.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='45'/> ");
                swXmlFile.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='45'/> ");
                // Span='3' repeats this definition for three more columns, so one element covers
                // columns 8 to 11.
                swXmlFile.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='45' ss:Span='3'/> ");
                // Because the span ended at column 11, the next definition states Index 12
                // explicitly. If the span changes, this index must change with it, or the widths
                // shift onto the wrong columns.
                swXmlFile.WriteLine(" <Column ss:Index='12' ss:AutoFitWidth='0' ss:Width='45'/> ");
                swXmlFile.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='45'/> ");
                // This width is for column 14, the note column. Columns 15 to 17 have no
                // definition and use the table's default width of 54.
                swXmlFile.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='126'/> ");
                 
                 
                // MergeAcross='13' joins 14 cells, so each heading is centred over columns 1 to
                // 14, the same width as the parcel table.
                swXmlFile.WriteLine("<Row ss:Height='16.5'>");
                swXmlFile.WriteLine(" <Cell ss:MergeAcross='13' ss:StyleID='s139'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell> ");
                swXmlFile.WriteLine(" </Row> ");
                swXmlFile.WriteLine("<Row ss:Height='16.5'>");
                swXmlFile.WriteLine(" <Cell ss:MergeAcross='13' ss:StyleID='s140'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell> ");
                swXmlFile.WriteLine(" </Row> ");
                // Index='4' skips row 3, which leaves one empty row between the national heading
                // and the report title.
                swXmlFile.WriteLine("<Row ss:Index='4' ss:Height='16.5'>");
                swXmlFile.WriteLine(" <Cell ss:MergeAcross='13' ss:StyleID='s142'><Data ss:Type='String'>BẢNG THỐNG KÊ DIỆN TÍCH LOẠI ĐẤT</Data>      </Cell> ");
                // The unmerged s58 cell after each merged title lands in column 15, just outside
                // the 14-column table.
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'/> ");
                swXmlFile.WriteLine(" </Row> ");
                swXmlFile.WriteLine("<Row ss:Height='16.5'>");
                swXmlFile.WriteLine(" <Cell ss:MergeAcross='13' ss:StyleID='s142'><Data ss:Type='String'>CHỦ SỬ DỤNG THEO HIỆN TRẠNG</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'/> ");
                swXmlFile.WriteLine(" </Row> ");
                // Row 6 is a blank spacer of 16 styled cells, so it reaches column 16 like the
                // widest rows of the sheet.
                swXmlFile.WriteLine("<Row>");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'/> ");
                swXmlFile.WriteLine(" </Row> ");
                swXmlFile.WriteLine("<Row ss:Height='15.75'>");
                // The display name here is the joined, untrimmed-inside form, "first second". The
                // file name, by contrast, uses the version without spaces.
                swXmlFile.WriteLine(" <Cell ss:MergeAcross='13' ss:StyleID='s141'><Data ss:Type='String'>Họ và tên chủ sử dụng: " + strTenCSD + "</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'/> ");
                swXmlFile.WriteLine(" </Row> ");
                // Row 8 is another blank spacer. It uses the 12-point Arial style, which sets its
                // height before the address line.
                swXmlFile.WriteLine("<Row>");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s102'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'/> ");
                swXmlFile.WriteLine(" </Row> ");
                
                swXmlFile.WriteLine("<Row ss:Height='15.75'>");
                // Row 9 prints the reshaped address, which is either the commune text for the
                // special address value or "[group ]address, commune".
                swXmlFile.WriteLine(" <Cell ss:MergeAcross='13' ss:StyleID='s143'><Data ss:Type='String'>" + strDCTho + "</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'/> ");
                swXmlFile.WriteLine(" </Row> ");
                // Row 10 separates the titles from the table header. Its cell styles vary only in
                // font size, and none has borders.
                swXmlFile.WriteLine("<Row ss:Height='15.75'>");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s70'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s69'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s69'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s71'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s68'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s68'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s68'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s69'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s68'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s68'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s68'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s68'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s68'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s68'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s58'/> ");
                swXmlFile.WriteLine(" </Row> ");
                // The header spans rows 11 and 12. MergeDown='1' stretches STT, map sheet, parcel,
                // address, total area and note over both rows. MergeAcross='7' places the group
                // heading over columns 6 to 13, whose codes sit in the row below.
                swXmlFile.WriteLine("<Row ss:AutoFitHeight='0' ss:Height='15.75' ss:StyleID='s81'>");
                swXmlFile.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s144'><Data ss:Type='String'>STT</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m64388424'><Data ss:Type='String'>Số tờ bản đồ</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s148'><Data ss:Type='String'>Số thửa</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s150'><Data ss:Type='String'>Địa chỉ đất</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m64388484'><Data ss:Type='String'>Diện tích tổng (m2)</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='m64388504'><Data ss:Type='String'>Chia ra các loại đất</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s157'><Data ss:Type='String'>Ghi chú</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s80'/> ");
                swXmlFile.WriteLine(" </Row> ");
                swXmlFile.WriteLine("<Row ss:Height='15.75' ss:StyleID='s81'>");
                // Index 6 is needed because columns 1 to 5 of this row are covered by the merged
                // cells from the row above. The order of the eight codes must match the order of
                // the per-parcel checks in the loop, or areas would land under the wrong code.
                swXmlFile.WriteLine(" <Cell ss:Index='6' ss:StyleID='s73'><Data ss:Type='String'>LUC</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>LUK</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>LUN</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>NHK</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>BHK</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s72'><Data ss:Type='String'>CLN</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>NTS</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s75'><Data ss:Type='String'>ONT</Data>      </Cell> ");
                // Index 16 skips the note column 14, which is merged from above, and column 15.
                // The padding cell is placed in column 16.
                swXmlFile.WriteLine(" <Cell ss:Index='16' ss:StyleID='s80'/> ");
                swXmlFile.WriteLine(" </Row> ");
                // Row 13 numbers the 14 columns. The numbers are stored as negatives so that the
                // parenthesised format shows them as labels: -1 is displayed as (1) and -14 as
                // (14).
                swXmlFile.WriteLine("<Row ss:Height='16.5' ss:StyleID='s81'> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s199'><Data ss:Type='Number'>-1</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>-2</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>-3</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>-4</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>-5</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>-6</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>-7</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>-8</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>-9</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>-10</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>-11</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>-12</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s111'><Data ss:Type='Number'>-13</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s198'><Data ss:Type='Number'>-14</Data>      </Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s80'/> ");
                swXmlFile.WriteLine(" </Row> "); 
                
                // kd counts the parcel rows as they are written and serves as the running number
                // in column 1. After the loop it becomes the row offset for the SUM formulas.
                int kd = 0;
                // The same guard as before the table. Without a result table no parcel rows are
                // written, and the sheet goes straight from the numbering row to the closing rows.
                if (clsDTLis.oDataSet.Tables.Count > 0)
                {
                    DataTable datasetNewX = clsDTLis.oDataSet.Tables[0];
                    iRows = datasetNewX.Rows.Count;
                    // Each database row produces exactly one sheet row of 15 cells: running
                    // number, map sheet, parcel number, place name, total area, eight land-code
                    // columns, an empty note cell and a padding cell.
                    foreach (DataRow dr in datasetNewX.Rows)
                    {
                        kd++;
                        // If Dien_Tich does not parse, TryParse sets dThuaDienTich to 0. The
                        // parcel then adds nothing to the running sum, and the split below starts
                        // from 0.
                        bool bDienTichR = double.TryParse(dr["Dien_Tich"].ToString(), out dThuaDienTich);
                        dTongDienTich += dThuaDienTich;
                        double dDienTichTho = 0;
                        double dDienTichTh = 0;
                        // dDienTichTh is the parcel area minus its DienTichTho share, and it is
                        // what the compound-code branches print. For example, Dien_Tich 500 and
                        // DienTichTho 200 give 300. An unparsable DienTichTho counts as 0, so the
                        // whole 500 goes to the other code.
                        bool bDienTichTho = double.TryParse(dr["DienTichTho"].ToString(), out dDienTichTho);
                        dDienTichTh = dThuaDienTich - dDienTichTho;
                        swXmlFile.WriteLine("<Row ss:Height='15.75' ss:StyleID='s82'>");
		                // The running number starts at 1 for the first parcel, because kd is
		                // incremented before it is written.
		                swXmlFile.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>" + kd + "</Data>      </Cell> ");
		                // The map sheet and the parcel number are written as Number cells using
		                // the raw database text, so they appear in Excel as numeric values,
		                // centred by style s96.
		                swXmlFile.WriteLine(" <Cell ss:StyleID='s96'><Data ss:Type='Number'>" + dr["SH_BD"].ToString() +"</Data>      </Cell> ");
		                swXmlFile.WriteLine(" <Cell ss:StyleID='s96'><Data ss:Type='Number'>" + dr["Ma_Thua"].ToString() +"</Data>      </Cell> ");
		                // The place name goes into the wide column 4 as a String cell, with the
		                // parcel row's dashed separators.
		                swXmlFile.WriteLine(" <Cell ss:StyleID='s97'><Data ss:Type='String'>" + dr["Dia_Danh"].ToString() + "</Data>      </Cell> ");
		                // Column 5 always gets the full parcel area from the raw database text,
		                // whatever the land code. This is the column summed by the first total
		                // cell.
		                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data>      </Cell> ");
                        // LUC, LUK and LUN are matched only as whole codes. A compound code never
                        // fills these three columns, and a non-matching parcel still gets an empty
                        // styled cell to keep the columns aligned.
                        if (dr["Ma_MDSD"].ToString() == "LUC")
                        {
                            swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell> ");
                        }
                        else
                        {
                            swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                        }
                        if (dr["Ma_MDSD"].ToString() == "LUK")
                        {
                            swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell> ");
                        }
                        else
                        {
                            swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                        }
                        if (dr["Ma_MDSD"].ToString() == "LUN")
                        {
                            swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell> ");
                        }
                        else
                        {
                            swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                        }
                        // NHK is checked two ways. If the whole code equals NHK, the full area is
                        // printed. Otherwise, for codes longer than five characters, the three
                        // characters starting at index 4 are compared.
                        if (dr["Ma_MDSD"].ToString() == "NHK")
                        {
                            swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell> ");
                        }
                        else
                        {
                            if (dr["Ma_MDSD"].ToString().Length > 5)
                            {
                                // Substring(4).Substring(0,3) takes characters 4, 5 and 6,
                                // counting from zero. For a seven-character code such as
                                // "XXX+NHK", that is "NHK". Such a parcel shows dDienTichTh here,
                                // the area left after the DienTichTho share.
                                if (dr["Ma_MDSD"].ToString().Substring(4).Substring(0,3) == "NHK")
                                {
                                    swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dDienTichTh + "</Data></Cell> ");
                                }
                                else
                                {
                                    swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                                }
                            }
                            else
                            {
                                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                            }
                        }
                        // BHK follows the same pattern as NHK: the full area for an exact match,
                        // or the remainder dDienTichTh when characters 4 to 6 of a longer code are
                        // BHK. Anything else gets an empty cell.
                        if (dr["Ma_MDSD"].ToString() == "BHK")
                        {
                            swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell> ");
                        }
                        else
                        {
                            if (dr["Ma_MDSD"].ToString().Length > 5)
                            {
                                if (dr["Ma_MDSD"].ToString().Substring(4).Substring(0, 3) == "BHK")
                                {
                                    swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dDienTichTh + "</Data></Cell> ");
                                }
                                else
                                {
                                    swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                                }
                            }
                            else
                            {
                                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                            }
                        }
                        // CLN uses the same two-way test. An exact match prints the full area. A
                        // longer code ending in CLN at index 4 prints only the remainder after the
                        // DienTichTho share.
                        if (dr["Ma_MDSD"].ToString() == "CLN")
                        {
                            swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell> ");
                        }
                        else
                        {
                            if (dr["Ma_MDSD"].ToString().Length > 5)
                            {
                                if (dr["Ma_MDSD"].ToString().Substring(4).Substring(0, 3) == "CLN")
                                {
                                    swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dDienTichTh + "</Data></Cell> ");
                                }
                                else
                                {
                                    swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                                }
                            }
                            else
                            {
                                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                            }
                        }
                        // NTS uses the same two-way test, so a compound code puts its remainder
                        // into whichever of NHK, BHK, CLN or NTS matches its characters 4 to 6,
                        // and leaves the others empty.
                        if (dr["Ma_MDSD"].ToString() == "NTS")
                        {
                            swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell> ");
                        }
                        else
                        {
                            if (dr["Ma_MDSD"].ToString().Length > 5)
                            {
                                if (dr["Ma_MDSD"].ToString().Substring(4).Substring(0, 3) == "NTS")
                                {
                                    swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dDienTichTh + "</Data></Cell> ");
                                }
                                else
                                {
                                    swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                                }
                            }
                            else
                            {
                                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                            }
                        }

                        // The ONT column works differently. An exact ONT prints the full area, but
                        // any code longer than five characters prints the raw DienTichTho value
                        // here whatever its letters are. With the 500/200 example, a compound NHK
                        // parcel shows 300 under NHK and 200 under ONT.
                        if (dr["Ma_MDSD"].ToString() == "ONT")
                        {
                            swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell> ");
                        }
                        else
                        {
                            if (dr["Ma_MDSD"].ToString().Length > 5)
                            {
                                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'><Data ss:Type='Number'>" + dr["DienTichTho"].ToString() + "</Data>      </Cell> ");
                            }
                            else
                            {
                                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                            }
                        }
                        // The note column is always written as an empty String cell, styled s98 so
                        // that the frame's double right edge continues on this row.
                        swXmlFile.WriteLine(" <Cell ss:StyleID='s98'><Data ss:Type='String'></Data>      </Cell> ");
		                // Column 15 gets only the trailing s80 style, with no data, as in every
		                // other table row.
		                swXmlFile.WriteLine(" <Cell ss:StyleID='s80'/> ");
		                swXmlFile.WriteLine(" </Row> ");
                    }
                }
                // Two is added because the SUM range also covers the blank row and the closing row
                // written next. With 3 parcels kd becomes 5, and the total row's R[-5] reaches
                // back to the first parcel row.
                kd += 2;
                // The blank row after the parcels repeats the parcel cell styles with no data, so
                // the dashed separators and frame edges run on. It lies inside the summed range
                // but adds nothing.
                swXmlFile.WriteLine("<Row ss:StyleID='s82'>");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s95'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s96'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s96'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s97'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s106'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s98'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s80'/> ");
		        swXmlFile.WriteLine(" </Row> ");
                // The closing row is empty and styled only for its double bottom line, which ends
                // the framed data block. It is also the last row inside each SUM range (R[-1]).
                swXmlFile.WriteLine("<Row ss:StyleID='s82'>");
        		swXmlFile.WriteLine(" <Cell ss:StyleID='s99'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s100'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s100'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s100'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s107'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s107'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s107'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s107'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s107'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s107'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s107'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s107'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s107'></Cell> ");
                swXmlFile.WriteLine(" <Cell ss:StyleID='s101'></Cell> ");
		        swXmlFile.WriteLine(" <Cell ss:StyleID='s80'/> ");
		        swXmlFile.WriteLine(" </Row> ");
		        // The total row comes immediately after the closing row. Each formula is relative
		        // to this row, so inserting any row between the parcels and this row without
		        // adjusting kd would shift the sums.
		        swXmlFile.WriteLine(" <Row ss:Height='17.25' ss:StyleID='s81'>");
			    // "Tổng" is merged over columns 1 and 2. s88 and s89 then fill columns 3 and 4, so
			    // the first formula lands in column 5, the total area.
			    swXmlFile.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s137'><Data ss:Type='String'>Tổng</Data>      </Cell>");
			    swXmlFile.WriteLine("<Cell ss:StyleID='s88'></Cell>");
			    swXmlFile.WriteLine("<Cell ss:StyleID='s89'></Cell>");
			    // R1C1 notation: R[-kd]C:R[-1]C means the same column, from kd rows up to one row
			    // up. With 3 parcels the total row is sheet row 19 and the range is rows 14 to 18,
			    // which are the three parcels, the blank row and the closing row. Excel computes
			    // the displayed total from the formula.
			    swXmlFile.WriteLine("<Cell ss:StyleID='s108' ss:Formula='=SUM(R[-"+ kd +"]C:R[-1]C)'><Data      ss:Type='Number'>2301.4</Data></Cell>");
			    swXmlFile.WriteLine("<Cell ss:StyleID='s108' ss:Formula='=SUM(R[-" + kd + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			    swXmlFile.WriteLine("<Cell ss:StyleID='s108' ss:Formula='=SUM(R[-" + kd + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			    swXmlFile.WriteLine("<Cell ss:StyleID='s108' ss:Formula='=SUM(R[-" + kd + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			    swXmlFile.WriteLine("<Cell ss:StyleID='s108' ss:Formula='=SUM(R[-" + kd + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
                // The nine formula cells fill columns 5 to 13: total area and then the eight land
                // codes in header order. Each one sums its own column only.
                swXmlFile.WriteLine("<Cell ss:StyleID='s108' ss:Formula='=SUM(R[-" + kd + "]C:R[-1]C)'><Data      ss:Type='Number'>1500.7</Data></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s108' ss:Formula='=SUM(R[-" + kd + "]C:R[-1]C)'><Data      ss:Type='Number'>500.2</Data></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s108' ss:Formula='=SUM(R[-" + kd + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s108' ss:Formula='=SUM(R[-" + kd + "]C:R[-1]C)'><Data      ss:Type='Number'>300.5</Data></Cell>");
			    // s90 takes the note column 14 and closes the frame with its double right border.
			    // The s80 cell after it pads column 15.
			    swXmlFile.WriteLine("<Cell ss:StyleID='s90'></Cell>");
			    swXmlFile.WriteLine("<Cell ss:StyleID='s80'/>");
			    swXmlFile.WriteLine("</Row>");
                // A borderless spacer row of 16 cells separates the table from the signature
                // block.
                swXmlFile.WriteLine("<Row ss:Height='15.75'>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s69'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s69'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s69'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s71'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s68'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s68'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s68'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s68'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s69'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s68'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s68'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s68'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s68'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s68'></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s58'/>");
                swXmlFile.WriteLine("</Row>");
                swXmlFile.WriteLine("<Row>");
                // The date row is split into five merged blocks of 3, 2, 3, 3 and 3 columns,
                // covering columns 1 to 14, plus two padding cells up to column 16. The day is
                // left blank to be filled by hand. Month and year come from the local clock
                // without leading zeros, for example a March export shows month 3.
                swXmlFile.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s182'><Data ss:Type='String'>Ngày    tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data>      </Cell>");
                swXmlFile.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s182'><Data ss:Type='String'>Ngày    tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data>      </Cell>");
		        swXmlFile.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s182'><Data ss:Type='String'>Ngày    tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data>      </Cell>");
                swXmlFile.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s182'><Data ss:Type='String'>Ngày    tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data>      </Cell>");
                swXmlFile.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s182'><Data ss:Type='String'>Ngày    tháng " + System.DateTime.Now.Month.ToString() + " năm " + System.DateTime.Now.Year.ToString() + "</Data>      </Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s188'/>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s188'/>");
                swXmlFile.WriteLine("</Row>");
                swXmlFile.WriteLine("<Row>");
                // Signer titles sit under the same five blocks. The second block uses
                // strDiaChiTho1, the address as typed before it was reshaped. The fourth and fifth
                // use strTenXa, so the commune name printed here comes from that field, not from
                // the combo boxes used for the address line.
                swXmlFile.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s184'><Data ss:Type='String'>Chủ sử dụng đất</Data>      </Cell>");
                swXmlFile.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s184'><Data ss:Type='String'>Trưởng " + strDiaChiTho1 + "</Data>      </Cell>");
                swXmlFile.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s184'><Data ss:Type='String'>Thủ trưởng đơn vị thi công</Data>      </Cell>");
                swXmlFile.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s184'><Data ss:Type='String'>Công chức địa chính "+ strTenXa +"</Data>      </Cell>");
                swXmlFile.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s184'><Data ss:Type='String'>Chủ tịch UBND "+ strTenXa +"</Data>      </Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s190'/> ");
                swXmlFile.WriteLine("<Cell ss:StyleID='s190'/> ");
                swXmlFile.WriteLine("</Row>");
                // The hint row repeats the five-block layout with italic text. The third and fifth
                // blocks ask for a signature with a stamp, the others for a signature with the
                // full name.
                swXmlFile.WriteLine("<Row ss:AutoFitHeight='0' ss:Height='15.75' ss:StyleID='s197'> ");
                swXmlFile.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s195'><Data ss:Type='String'>(Ký, ghi rõ họ tên)</Data></Cell>");
                swXmlFile.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s195'><Data ss:Type='String'>(Ký, ghi rõ họ tên)</Data></Cell>");
                swXmlFile.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s195'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell>");
                swXmlFile.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s195'><Data ss:Type='String'>(Ký, ghi rõ họ tên)</Data></Cell>");
                swXmlFile.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s195'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell>");
                swXmlFile.WriteLine("<Cell ss:StyleID='s196'/> ");
                swXmlFile.WriteLine("<Cell ss:StyleID='s196'/> ");
                swXmlFile.WriteLine("</Row>");
                // The table ends after exactly 20 + parcel-count rows, the number declared in
                // ExpandedRowCount. Adding or removing any fixed row here or in the header needs
                // the same change in that formula.
                swXmlFile.WriteLine("</Table>");
                // Page setup prints the sheet in landscape, which fits the 16-column width.
                // Margins are given in inches.
                swXmlFile.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                swXmlFile.WriteLine("   <PageSetup>");
                swXmlFile.WriteLine("   <Layout x:Orientation='Landscape'/>");
                swXmlFile.WriteLine("    <PageMargins x:Bottom='0.15' x:Left='0.45' x:Right='0.25' x:Top='0.5'/>");
                swXmlFile.WriteLine("   </PageSetup>");
                swXmlFile.WriteLine("   <Unsynced/>");
                // The print block holds a fixed paper size index and a 600 by 600 resolution,
                // copied into every export unchanged.
                swXmlFile.WriteLine("   <Print>");
                swXmlFile.WriteLine("   <ValidPrinterInfo/>");
                swXmlFile.WriteLine("    <PaperSizeIndex>9</PaperSizeIndex>");
                swXmlFile.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
                swXmlFile.WriteLine("    <VerticalResolution>600</VerticalResolution>");
                swXmlFile.WriteLine("   </Print>");
                swXmlFile.WriteLine("   <Selected/>");
                // Pane settings only choose which cell is active when the sheet first opens; they
                // do not freeze or split anything.
                swXmlFile.WriteLine("   <Panes>");
                swXmlFile.WriteLine("    <Pane>");
                swXmlFile.WriteLine("     <Number>3</Number>");
                swXmlFile.WriteLine("    <ActiveRow>2</ActiveRow>");
                swXmlFile.WriteLine("    <ActiveCol>8</ActiveCol>");
                swXmlFile.WriteLine("    </Pane>");
                swXmlFile.WriteLine("   </Panes>");
                swXmlFile.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                swXmlFile.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                swXmlFile.WriteLine("  </WorksheetOptions>");
                swXmlFile.WriteLine(" </Worksheet>");
                // Sheet2 and Sheet3 are empty one-cell tables, so the workbook opens with three
                // tabs and all data on Sheet1.
                swXmlFile.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                swXmlFile.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                swXmlFile.WriteLine("   x:FullRows='1'>");
                swXmlFile.WriteLine("  </Table>");
                swXmlFile.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                swXmlFile.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                swXmlFile.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                swXmlFile.WriteLine("  </WorksheetOptions>");
                swXmlFile.WriteLine(" </Worksheet>");
                swXmlFile.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                swXmlFile.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                swXmlFile.WriteLine("   x:FullRows='1'>");
                swXmlFile.WriteLine("  </Table>");
                swXmlFile.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                swXmlFile.WriteLine("  <ProtectObjects>False</ProtectObjects>");
                swXmlFile.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                swXmlFile.WriteLine("  </WorksheetOptions>");
                swXmlFile.WriteLine(" </Worksheet>");
                swXmlFile.WriteLine("</Workbook>");
                // Close flushes the buffered text and releases the file handle. It must happen
                // before the file is opened below, or Excel could see a truncated or locked file.
                swXmlFile.Close();
                // The existence check guards the launch. By this point the writer has created the
                // file, so it only fails if the file was removed in between.
                if (File.Exists(strSaveAs))
                {
                    // Process.Start opens the file with the application associated with .xls. The
                    // method does not wait for it, so the export returns while the spreadsheet is
                    // still loading.
                    System.Diagnostics.Process proc = System.Diagnostics.Process.Start(strSaveAs);
                }
            }
            catch
            {
                // Any failure in the export lands here, including an existing file that is locked
                // because it is open in Excel, which is the case the message names. The message
                // asks the user to close all open Excel files and try again. No partial-output
                // cleanup is done here.
                DialogResult dr = MessageBox.Show("Vui lòng dong het cac file Excel lai!", GlobalDefining.messCaption);
            }
        }
    }
    #endregion
}
