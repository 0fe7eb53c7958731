/*
 * Builds a printable parcel-handover sheet for one land user, saves it as XML Spreadsheet 2003
 * content under a .xls name, and then opens it. ToXLS reads the owner's name, spouse name and
 * address from the form's text boxes and derives a folder and a file name from them. It then emits
 * a fixed style table and the form's rows from top to bottom, switching the title, labels and
 * layout on the string field g_GIAY_CN. The parcel rows come from a ThuaDat query passed to
 * _SQLiteDB, and the same rows feed the running count and area total printed in the totals row.
 * The method also uses the class fields sql, strTenXom and strTenXa, plus GlobalDefining.strMaXa
 * for both the folder and the query filter, and a single catch turns any exception into a message
 * box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SQLite;
using System.IO;
using LIS.Components;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Writes the whole workbook in one pass through a single StreamWriter, so the order of
        /// WriteLine calls is the document order: declaration, properties, styles, the Sheet1 table
        /// rows from top to bottom, sheet options and two empty sheets. Every row in the table must
        /// keep its cells in column order and within the 22 declared columns, because SpreadsheetML
        /// places cells by position unless a cell carries ss:Index.
        /// </summary>
        private void ToXLS()
        {
            // The full name is the trimmed surname box and the trimmed given-name box joined by
            // one space. It is printed in the owner block and under the owner's signature, and it
            // also seeds the file name.
            string hovaten = txtHoChu.Text.Trim() + " " + txtTenChu.Text.Trim();
            // The spouse name is written only in the layout used when g_GIAY_CN is not "0"; an
            // empty box leaves that cell with empty text.
            string hovatenvochong = txtVoChong.Text.Trim();
            // Filename starts as the full name and is reduced below to a file-name form. Two
            // owners whose names reduce to the same text in the same folder share one path, and
            // the later export overwrites the earlier file.
            string Filename = hovaten;
            string loaichu = "CHỦ HỘ";
            // totDT sums the parsed area of every parcel, dTich receives each parcel's parsed
            // area, and dem holds the number of parcel rows returned. All three stay at 0 when the
            // query yields no table, so the totals row then shows 0 parcels and 0 area.
            double totDT = 0;
            double dTich = 0;
            int dem = 0;
            string dchi = txtDchi.Text.Trim();
            if (g_GIAY_CN == "40") dchi = " . . . . . . . . . . . . . . . . . . .";
            dchi = " . . . . . . . . . . . . . . . . . . .";
            // dvo is read from the same address box as dchi but is not trimmed, and it becomes the
            // subfolder that groups the exported sheets.
            string dvo = txtDchi.Text;

            // An empty address box falls back to "CN", so the subfolder segment of the path is not
            // empty before the transformation below.
            if (dvo == "") dvo = "CN";
            // dvo is passed through locDau and then has every space removed. A value that comes
            // back from locDau as "Xom 1" therefore gives the folder "Xom1", keeping the folder
            // name a single token.
            dvo = locDau(dvo).Replace(" ", "");
            // The file name gets the same treatment as the folder: locDau first, then all spaces
            // removed. A name returned as "Ab Cd" is saved as "AbCd.xls".
            Filename = locDau(Filename).Replace(" ", "");
            // The export root is a GiaoNhanDienTich folder inside a folder named after
            // GlobalDefining.strMaXa, below the application's start-up directory.
            // Directory.CreateDirectory creates every missing parent, so on first use this call
            // also creates the commune-code folder.
            if (!System.IO.Directory.Exists(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\GiaoNhanDienTich"))
            {

                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\GiaoNhanDienTich");
            }
            // The per-address subfolder is created after its parent and before the file is opened.
            // The StreamWriter constructor throws when the target directory does not exist, so
            // this step has to run first.
            if (!System.IO.Directory.Exists(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\GiaoNhanDienTich\" + dvo))
            {

                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\GiaoNhanDienTich\" + dvo);
            }
            // String equality is case-sensitive, so three spellings are tested. On a match, the
            // address becomes the hamlet combo box text alone instead of having strTenXom
            // appended.
            if (dchi == "Xâm canh" || dchi == "Xâm Canh" || dchi == "xâm canh")
            {
                dchi = cboXom.Text;
            }
            else
            {
                // Otherwise the printed address is whatever dchi holds, followed by ", " and
                // strTenXom. With dchi "abc" and strTenXom "X", the cell reads "Địa chỉ: abc, X".
                dchi = dchi + ", " + strTenXom;
            }
            if (chkvochong.Checked == false)
                loaichu = "CHỦ";

            // The output path has four levels below the start-up directory: commune code,
            // GiaoNhanDienTich, the address folder and the file. For example, strMaXa "M1", dvo
            // "CN" and Filename "AbCd" give StartupPath\M1\GiaoNhanDienTich\CN\AbCd.xls.
            string Filepath = Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\GiaoNhanDienTich\" + dvo + @"\" + Filename + ".xls";
            // Everything from opening the file to launching it sits in one try block. A locked
            // file, a failed query or a failed launch all end in the same message box, and no
            // exception leaves this method.
            try
            {
                // StreamWriter(string) creates the file or truncates an existing one, and it
                // encodes as UTF-8 without a byte-order mark by default. The XML declaration names
                // no encoding, which XML reads as UTF-8, so the Vietnamese text written later
                // decodes correctly. If another program holds the file open, this constructor
                // throws and control jumps to the catch.
                StreamWriter outXLS = new StreamWriter(Filepath);
                // The XML declaration has to be the very first thing in the file for the content
                // to parse as XML.
                outXLS.WriteLine("<?xml version='1.0'?> ");
                // This processing instruction marks the XML as an Excel workbook. It is what lets
                // the XML content behind the .xls name open as a spreadsheet rather than as plain
                // XML text.
                outXLS.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                // The root element declares the namespaces that every later element and attribute
                // relies on. The default namespace and ss cover spreadsheet elements and
                // attributes, x covers Excel-specific attributes such as x:Family and x:FullRows,
                // and o covers document properties. Dropping any of them leaves prefixed
                // attributes unbound, and the file then fails to load.
                outXLS.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
                outXLS.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
                outXLS.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
                outXLS.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
                outXLS.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                // The document properties are fixed text, written identically on every export;
                // nothing from the form flows into them.
                outXLS.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                outXLS.WriteLine("  <Author>UserA</Author> ");
                outXLS.WriteLine("  <LastAuthor>UserB</LastAuthor> ");
                outXLS.WriteLine("  <LastPrinted>2013-07-24T07:33:46Z</LastPrinted> ");
                outXLS.WriteLine("  <Created>2006-06-29T01:44:13Z</Created> ");
                outXLS.WriteLine("  <LastSaved>2013-07-24T07:33:44Z</LastSaved> ");
                outXLS.WriteLine("  <Company>CompanyX</Company> ");
                outXLS.WriteLine("  <Version>14.00</Version> ");
                outXLS.WriteLine(" </DocumentProperties> ");
                // AllowPNG and the workbook window settings only affect how Excel stores images
                // and places its window. They do not change the form's content.
                outXLS.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'> ");
                outXLS.WriteLine("  <AllowPNG/> ");
                outXLS.WriteLine(" </OfficeDocumentSettings> ");
                outXLS.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                outXLS.WriteLine("  <WindowHeight>6540</WindowHeight> ");
                outXLS.WriteLine("  <WindowWidth>11340</WindowWidth> ");
                outXLS.WriteLine("   <WindowTopX>360</WindowTopX> ");
                outXLS.WriteLine("  <WindowTopY>15</WindowTopY> ");
                outXLS.WriteLine("  <ProtectStructure>False</ProtectStructure> ");
                outXLS.WriteLine("  <ProtectWindows>False</ProtectWindows> ");
                outXLS.WriteLine("  </ExcelWorkbook> ");
                // The Styles block must declare every ss:StyleID that a Column, Row or Cell below
                // refers to, so any new style used in the table has to be added here too. A style
                // that sets only some properties takes the rest from Default.
                outXLS.WriteLine("  <Styles> ");
                // The Default style, named Normal, is the base for every other style: bottom
                // vertical alignment and Arial unless a style overrides the font.
                outXLS.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'> ");
                outXLS.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Borders/> ");
                outXLS.WriteLine("  <Font ss:FontName='Arial'/> ");
                outXLS.WriteLine("  <Interior/> ");
                outXLS.WriteLine("  <NumberFormat/> ");
                outXLS.WriteLine("  <Protection/> ");
                outXLS.WriteLine("  </Style> ");
                // Six identical styles follow: boxed, centred both ways, wrapping, Times New Roman
                // 12. Each caption cell of the column header uses one of them, and wrapping lets
                // the longer captions break inside the narrow columns 3 and 4 instead of being cut
                // off.
                outXLS.WriteLine("  <Style ss:ID='m53385000'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='m53385020'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='m53385040'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='m53385060'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='m53385080'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='m53385120'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='m53385140'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                // s21 is the table's default style, set on the Table element. Any cell that names
                // no style and lies in no styled column or row gets centred bottom alignment from
                // it.
                outXLS.WriteLine("  <Style ss:ID='s21'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  </Style> ");
                // s22 to s27 pair a Times New Roman and an Arial variant at sizes 12, 14 and 8.
                // s22 styles columns 1 to 8 and the body rows, s25 styles column 9, s26 columns 10
                // to 14 and s27 columns 15 to 22. s24 fills column 9 of the body rows.
                outXLS.WriteLine("  <Style ss:ID='s22'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s23'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Arial' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s24'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s25'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Arial' ss:Size='14'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s26'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s27'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Arial' ss:Size='8'/> ");
                outXLS.WriteLine("  </Style> ");
                // s28 to s33 are the bold and italic variants of the same three sizes, declared
                // alongside the plain ones.
                outXLS.WriteLine("  <Style ss:ID='s28'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s29'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s30'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s31'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Italic='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s32'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Italic='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s33'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='8' ss:Italic='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s34'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New RomanH' x:Family='Swiss' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                // s35 is the plain centred Times New Roman 12 used for the empty filler cells at
                // the left of most rows, so blank columns keep the form's font.
                outXLS.WriteLine("  <Style ss:ID='s35'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                // s36 is the bold centred style of the title lines. s37 and s38 are bold
                // left-aligned and bold unaligned, used for labels and names, while s39 and s40
                // are their plain counterparts used for the dotted fill-in prompts.
                outXLS.WriteLine("  <Style ss:ID='s36'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s37'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s38'> ");
                outXLS.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s39'> ");
                outXLS.WriteLine("  <Alignment ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s40'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                // s41 draws only a right border. Body rows put it in column 1, so column 1's right
                // edge becomes the left border of the parcel table without boxing the margin
                // column itself.
                outXLS.WriteLine("  <Style ss:ID='s41'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                // s42 draws a bottom and a right border. Placed in columns 2 to 8 of each body
                // row, next to the s41 cell in column 1, it closes every cell into a grid: each
                // cell's left side is drawn by its neighbour's right border, and its top by the
                // row above.
                outXLS.WriteLine("  <Style ss:ID='s42'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s43'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s44'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Italic='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s45'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                // s48 to s52 add an empty Interior element to otherwise ordinary fonts. s49 is
                // used for the bold name under the owner's signature, s50 for the small italic
                // date and signature-hint lines, and s52 for the plain filler in the blank rows of
                // the signing area.
                outXLS.WriteLine("  <Style ss:ID='s48'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                outXLS.WriteLine("  <Interior/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s49'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                outXLS.WriteLine("  <Interior/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s50'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9' ss:Italic='1'/> ");
                outXLS.WriteLine("  <Interior/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s51'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Bold='1'/> ");
                outXLS.WriteLine("  <Interior/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s52'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  <Interior/> ");
                outXLS.WriteLine("  </Style> ");
                // s55, s56 and s59 are fully boxed bold styles for the totals row. s55 is
                // left-aligned for the label and the empty cells, s56 is right-aligned for the
                // area total, and s59 is centred for the parcel count.
                outXLS.WriteLine("  <Style ss:ID='s55'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s56'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                // s57 and s58 are right-aligned with a bottom and a right border. s58 styles the
                // area column of each parcel row, so those numbers line up on the right like the
                // total beneath them.
                outXLS.WriteLine("  <Style ss:ID='s57'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s58'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s59'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Borders> ");
                outXLS.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                outXLS.WriteLine("  </Borders> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                // s60 is the bold 10-point caption style of each signature column.
                outXLS.WriteLine("  <Style ss:ID='s60'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='10' ss:Bold='1'/> ");
                outXLS.WriteLine("  <Interior/> ");
                outXLS.WriteLine("  </Style> ");
                // s136 to s138 are centred plain styles at 14 points, 8 points and default size,
                // used by the spacer and signature rows; s138 is set on whole rows.
                outXLS.WriteLine("  <Style ss:ID='s136'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s137'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='8'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s138'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman'/> ");
                outXLS.WriteLine("  </Style> ");
                // s145 to s150 are 13-point bold styles for the heading lines. s147 adds
                // underline, s148 is right-aligned and s150 is right-aligned italic, while s146 is
                // set on the heading rows themselves.
                outXLS.WriteLine("  <Style ss:ID='s145'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s146'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s147'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1'    ss:Underline='Single'/> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s148'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' /> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  <Style ss:ID='s150'> ");
                outXLS.WriteLine("  <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                outXLS.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' ss:Italic = '1' /> ");
                outXLS.WriteLine("  </Style> ");
                outXLS.WriteLine("  </Styles> ");
                // Sheet1 holds the whole form; Sheet2 and Sheet3, written further down, are empty.
                outXLS.WriteLine("  <Worksheet ss:Name='Sheet1'> ");
                // ExpandedColumnCount must cover every column any row reaches, and the Column
                // elements below add up to exactly 22. ExpandedRowCount caps the number of rows,
                // and Excel checks the rows actually written against it. The header rows, one row
                // per parcel, any padding rows and the fixed footer rows therefore have to stay at
                // or below 99 in total.
                outXLS.WriteLine(" <Table ss:ExpandedColumnCount='22' ss:ExpandedRowCount='99' x:FullColumns='1'");
                // Rows without an ss:Height take the default height of 17.4375 points. Every row
                // sets AutoFitHeight to 0, so Excel keeps these heights instead of refitting them.
                outXLS.WriteLine("  x:FullRows='1' ss:StyleID='s21' ss:DefaultRowHeight='17.4375'> ");
                // Columns 1 to 8 are the printed form. They are a 21-point margin, then the serial
                // number, map sheet, parcel number, parcel address, area, purpose and the
                // 139.75-point note or signature column, in the same order as the header captions
                // and the parcel cells.
                outXLS.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='21'/>");
                outXLS.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='27'/>");
                outXLS.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='38.25'/>");
                outXLS.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='52.25'/>");
                outXLS.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='108.75'/>");
                outXLS.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='69'/>");
                outXLS.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='66.5'/>");
                outXLS.WriteLine("  <Column ss:StyleID='s22' ss:AutoFitWidth='0' ss:Width='139.75'/>");
                // From column 9 onwards the columns lie to the right of the form and only carry
                // styles. The body rows still write cells for them, so the row styles stay
                // consistent across all 22 columns.
                outXLS.WriteLine("  <Column ss:StyleID='s25' ss:AutoFitWidth='0' ss:Width='22.5'/>");
                outXLS.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='59.25'/>");
                outXLS.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='60'/>");
                // ss:Span='1' repeats this column once more, so the element covers columns 12 and
                // 13. The next element jumps to column 14 with ss:Index, and the last spans 7
                // extra columns, covering 15 to 22. The total is 11 + 2 + 1 + 8 = 22.
                outXLS.WriteLine("  <Column ss:StyleID='s26' ss:AutoFitWidth='0' ss:Width='65.25' ss:Span='1'/>");
                outXLS.WriteLine("  <Column ss:Index='14' ss:StyleID='s26' ss:AutoFitWidth='0'/>");
                outXLS.WriteLine("  <Column ss:StyleID='s27' ss:AutoFitWidth='0' ss:Span='7'/>");
                // The top of the form depends on g_GIAY_CN. Any value other than "40" prints two
                // centred lines across columns 1 to 8, the second underlined, while "40" prints a
                // single right-aligned "Phụ lục 3a" line instead. MergeAcross='7' joins the
                // starting column with seven more, eight in all.
                if (g_GIAY_CN != "40")
                {
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                    outXLS.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s145'> <Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>   ");
                    outXLS.WriteLine(" </Row> ");
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                    outXLS.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s147'> <Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>   ");
                    outXLS.WriteLine(" </Row> ");
                }
                else
                {
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                    outXLS.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s148'> <Data ss:Type='String'>Phụ lục 3a</Data></Cell>   ");
                    outXLS.WriteLine(" </Row> ");
                }
                // A 21-point spacer row of 22 empty styled cells separates the heading from the
                // form title.
                outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21' ss:StyleID='s138'> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s136'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" </Row> ");
                // The form title starts in column 2, after an empty margin cell, and merges across
                // six more columns. It spans columns 2 to 8 and is centred over the table below.
                outXLS.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'>PHIẾU GIAO NHẬN DIỆN TÍCH, LOẠI ĐẤT,</Data></Cell>   ");
                outXLS.WriteLine(" </Row> ");
                // The second title line and the owner block have two layouts. "0" prints the
                // land-use-status wording, the owner's name, an identity line each for owner and
                // spouse, and the address. Any other value prints the cadastral-survey wording and
                // a longer block with separate name cells, birth-year blanks, identity lines, a
                // household-book line and the address.
                if (g_GIAY_CN == "0")
                {
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'>CHỦ SỬ DỤNG ĐẤT THEO HIỆN TRẠNG SỬ DỤNG</Data></Cell>   ");
                    outXLS.WriteLine(" </Row> ");
                    // An empty row of 22 styled cells opens the owner block.
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s37'/>");
                    // The owner's name is written bold into the same cell as its label, in column
                    // 2. The cells to its right are empty, so a long name runs across them on
                    // screen.
                    outXLS.WriteLine(" <Cell ss:StyleID='s38'> <Data ss:Type='String'>Chủ sử dụng đất:  " + hovaten + "</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // The identity line consists of three dotted prompts at columns 2, 6 and 8,
                    // left for handwriting; none of them is filled from the form.
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND/(H/K):...........................</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // In this layout the spouse label is printed with no name after it;
                    // hovatenvochong is written only in the other layout.
                    outXLS.WriteLine(" <Cell ss:StyleID='s38'> <Data ss:Type='String'>Vợ (chồng):  </Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND/(H/K):...........................</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    // The address cell takes dchi as it was built before the file was opened,
                    // including the appended hamlet part.
                    outXLS.WriteLine(" <Cell ss:StyleID='s37'> <Data ss:Type='String'>Địa chỉ: " + dchi + "</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                }
                else
                {
                    // This is the layout for every g_GIAY_CN value other than "0", including "40".
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s36'> <Data ss:Type='String'>CHỦ SỬ DỤNG ĐẤT THEO HIỆN TRẠNG ĐO ĐẠC ĐỊA CHÍNH</Data></Cell>   ");
                    outXLS.WriteLine(" </Row> ");
                    // Only "40" adds a right-aligned line under the title, with a dotted Số chủ
                    // blank.
                    if (g_GIAY_CN == "40")
                    {
                        outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s146'> ");
                        outXLS.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s150'> <Data ss:Type='String'>Số chủ: . . . . . . .</Data></Cell>   ");
                        outXLS.WriteLine(" </Row> ");
                    }
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                    // The name row has the label in column 2, two empty cells, the name in bold in
                    // column 5 and a birth-year blank in column 6.
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s37'/>");
                    // The label wording depends on whether g_GIAY_CN is "40"; the rest of the row
                    // is the same in both cases.
                    if (g_GIAY_CN != "40")
                    {
                        outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Họ tên chủ sử dụng: </Data></Cell>   ");
                    }
                    else
                    {
                        outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Họ tên chủ hộ: </Data></Cell>   ");
                    }
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s38'> <Data ss:Type='String'>" + hovaten + "</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Sinh năm: ..............</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND:...........................</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Họ tên vợ (chồng):  </Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    // The spouse name goes into column 5, just as the owner's name does in the row
                    // above. With an empty spouse box, the cell holds empty text.
                    outXLS.WriteLine(" <Cell ss:StyleID='s38'> <Data ss:Type='String'>" + hovatenvochong + "</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Sinh năm: .............</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số CMND:...........................</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                    // A household-book row with the same three dotted prompts as the identity
                    // lines; it appears only in this layout.
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Số hộ khẩu:...........................</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Ngày cấp: ......./......../............</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'> <Data ss:Type='String'>Nơi cấp:…………………</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                    // The address row uses the left-aligned plain s40 style here, whereas the "0"
                    // layout prints the address bold with s37.
                    outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s40'> <Data ss:Type='String'>Địa chỉ: " + dchi + "</Data></Cell>   ");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                    outXLS.WriteLine(" </Row> ");
                }
                // Two spacer rows separate the owner block from the parcel table.
                outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s39'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" </Row> ");
                outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" </Row> ");
                // In the table header, column 1 is the margin and columns 2 to 8 hold the
                // captions. Each caption has MergeDown='1', so it occupies this row and the next
                // one.
                outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385140'> <Data ss:Type='String'>STT</Data></Cell>   ");
                outXLS.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385000'> <Data ss:Type='String'>Số tờ BĐĐC</Data></Cell>   ");
                outXLS.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385020'> <Data ss:Type='String'>Số thửa chính thức</Data></Cell>   ");
                // The captions of column 5 and column 8 change with g_GIAY_CN. "40" prints the Xứ
                // đồng and Ký nhận captions; other values print the parcel-address and Ghi chú
                // captions.
                if (g_GIAY_CN != "40")
                {
                    outXLS.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385080'> <Data ss:Type='String'>Địa chỉ thửa đất</Data></Cell>   ");
                }
                else
                {
                    outXLS.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385080'> <Data ss:Type='String'>Xứ đồng</Data></Cell>   ");
                }
                outXLS.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385040'> <Data ss:Type='String'>Diện tích (m2)</Data></Cell>   ");
                outXLS.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385060'> <Data ss:Type='String'>Mục đích sử dụng</Data></Cell>   ");
                if (g_GIAY_CN != "40")
                {
                    outXLS.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385120'> <Data ss:Type='String'>Ghi chú</Data></Cell>   ");
                }
                else
                {
                    outXLS.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m53385120'> <Data ss:Type='String'>Ký nhận</Data></Cell>   ");
                }
                outXLS.WriteLine(" <Cell ss:StyleID='s25'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" </Row> ");
                // The second header row lies under the merged captions, so after the margin cell
                // it jumps to column 9 with ss:Index. Writing cells for columns 2 to 8 here would
                // land inside the merged region.
                outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s23'> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:Index='9' ss:StyleID='s25'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s26'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s27'/>");
                outXLS.WriteLine(" </Row> ");
                // i counts the parcel rows written and becomes each row's serial number. It is
                // declared outside the query block because the padding loop further down reads it.
                int i = 0;
                // The query is built by concatenation into the class field sql. Each embedded
                // value has its single quotes doubled, so a value such as x'y stays inside the
                // quoted SQL literal. The ?? operator turns a null strMaXa into an empty string
                // before Replace is called on it. The filter is the commune code plus the value in
                // txtchutich.
                sql = " Select SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, Dia_Danh, GhiChu  from ThuaDat Where Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
                sql = sql + " and Ma_CSD = '" + txtchutich.Text.Replace("'", "''") + "'";
                // After ConnectDB is given the query, the rows are read from _SQLiteDB.oDataSet
                // rather than from a return value. The query has no ORDER BY, so the serial
                // numbers follow the order in which the rows come back.
                _SQLiteDB.ConnectDB(sql);

                // When no table is present, the parcel loop is skipped entirely: no parcel rows
                // are written and i, dem and totDT stay at 0.
                if (_SQLiteDB.oDataSet.Tables.Count > 0)
                {
                    DataTable dt = _SQLiteDB.oDataSet.Tables[0];
                    // dem is the row count taken before the loop, so it equals i once the loop
                    // finishes, and it is what the totals row prints.
                    dem = dt.Rows.Count;
                    foreach (DataRow r in dt.Rows)
                    {
                        i++;
                        // A Dien_Tich value that does not parse leaves dTich at 0. That parcel
                        // then adds nothing to the total, while its own cell still shows the raw
                        // value. For two parcels of 120.5 and 300, the total becomes 420.5.
                        bool Subtotdt = double.TryParse(r["Dien_Tich"].ToString(), out dTich);
                        totDT = totDT + dTich;
                        outXLS.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                        outXLS.WriteLine("<Cell ss:StyleID='s41'/> ");
                        // Each parcel row fills columns 2 to 8 in header order: the serial number
                        // i starting at 1, map sheet, parcel number, place name, area, purpose and
                        // an empty note cell.
                        outXLS.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + i + "</Data></Cell> ");
                        // The map sheet and parcel number are written as Number cells, using the
                        // stored text as it comes from the row.
                        outXLS.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + r["SH_BD"].ToString() + "</Data></Cell> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='Number'>" + r["Ma_Thua"].ToString() + "</Data></Cell> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='String'>" + r["Dia_Danh"].ToString() + "</Data></Cell> ");
                        // Convert.ToString with the invariant culture writes the decimal separator
                        // as '.', which SpreadsheetML Number data needs whatever the machine's
                        // regional settings. For example, 1234.5 is written as "1234.5" rather
                        // than "1234,5".
                        outXLS.WriteLine("<Cell ss:StyleID='s58'><Data ss:Type='Number'>" + Convert.ToString(r["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                        // In land-use codes, every '*' is turned into a space, outer spaces are
                        // trimmed, and every remaining space is turned into '+'. For example,
                        // "ONT*CLN" becomes "ONT+CLN", "*LUC*" becomes "LUC", and "A**B" becomes
                        // "A++B" because each star maps to its own plus.
                        outXLS.WriteLine("<Cell ss:StyleID='s42'><Data ss:Type='String'>" + r["Ma_MDSD"].ToString().Replace('*', ' ').Trim().Replace(' ', '+') + "</Data></Cell> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                        // From column 9 onwards the row gets s24 and s26 filler cells, completing
                        // it to 22 cells.
                        outXLS.WriteLine("<Cell ss:StyleID='s24'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("</Row>");

                    }
                }
                // For "40", blank bordered rows pad the table up to 15 rows, with the count
                // computed from i. With 4 parcels the loop runs 15 − 4 = 11 times. With 15 or more
                // parcels the bound is zero or negative, and no row is added.
                if (g_GIAY_CN == "40")
                {
                    for (int j = 0; j < (15 - i); j++)
                    {
                        outXLS.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                        outXLS.WriteLine("<Cell ss:StyleID='s41'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s24'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                        outXLS.WriteLine("</Row>");
                    }
                }
                // Two blank bordered rows always follow the parcels, so in every layout the grid
                // extends below the last entry.
                outXLS.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                outXLS.WriteLine("<Cell ss:StyleID='s41'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s24'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("</Row>");
                outXLS.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                outXLS.WriteLine("<Cell ss:StyleID='s41'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s42'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s24'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("</Row>");
                // tong
                outXLS.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                // The totals row is fully boxed. The label merges columns 2 and 3, the count sits
                // in column 4 under the parcel-number caption, and the area total sits in column 6
                // under the area caption.
                outXLS.WriteLine("<Cell ss:StyleID='s41'/> ");
                outXLS.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s55'><Data ss:Type='String'>Tổng</Data></Cell> ");
                // dem is the parcel count from the query, or 0 when no table came back.
                outXLS.WriteLine("<Cell ss:StyleID='s59'><Data ss:Type='Number'>" + dem + "</Data></Cell> ");
                outXLS.WriteLine("<Cell ss:StyleID='s55'/> ");
                // The total is written with the invariant culture, for the same reason as the
                // parcel areas; with parcels of 120.5 and 300 it reads 420.5.
                outXLS.WriteLine("<Cell ss:StyleID='s56'><Data ss:Type='Number'>" + totDT.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                outXLS.WriteLine("<Cell ss:StyleID='s55'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s55'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s24'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("</Row>");
                // A spacer row between the table and the signature block.
                outXLS.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s24'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("</Row>");

                // The date row writes the same date text four times, once per signature group:
                // columns 2 to 4, column 5, columns 6 and 7, and column 8. The day is left as dots
                // for handwriting. Month and year come from DateTime.Now without padding, so March
                // prints as 3.
                outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21' ss:StyleID='s138'> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s50'><Data ss:Type='String'>" + "Ngày . . . tháng " + DateTime.Now.Month.ToString() + " năm " + DateTime.Now.Year.ToString() + "</Data></Cell> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'>" + "Ngày . . . tháng " + DateTime.Now.Month.ToString() + " năm " + DateTime.Now.Year.ToString() + "</Data></Cell> ");
                outXLS.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s50'><Data ss:Type='String'>" + "Ngày . . . tháng " + DateTime.Now.Month.ToString() + " năm " + DateTime.Now.Year.ToString() + "</Data></Cell> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'>" + "Ngày . . . tháng " + DateTime.Now.Month.ToString() + " năm " + DateTime.Now.Year.ToString() + "</Data></Cell> ");

                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" </Row> ");
                // The signature captions use the same column groups as the date row, so each
                // caption sits under its date.
                outXLS.WriteLine(" <Row ss:AutoFitHeight='0'  ss:StyleID='s138'> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s60'><Data ss:Type='String'>Cán bộ đo đạc</Data></Cell> ");
                // The wording of the owner caption follows g_GIAY_CN, in the same way as the name
                // label in the owner block.
                if (g_GIAY_CN != "40")
                {
                    outXLS.WriteLine(" <Cell ss:StyleID='s60'><Data ss:Type='String'>Chủ sử dụng</Data></Cell> ");
                }
                else
                {
                    outXLS.WriteLine(" <Cell ss:StyleID='s60'><Data ss:Type='String'>Chủ hộ</Data></Cell> ");
                }
                outXLS.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s60'><Data ss:Type='String'>Cán bộ địa chính</Data></Cell> ");
                // The last caption has the form field strTenXa appended to its fixed text.
                outXLS.WriteLine(" <Cell ss:StyleID='s60'><Data ss:Type='String'>Chủ tịch UBND " + strTenXa + "</Data></Cell> ");

                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" </Row> ");
                // A hint line sits under each caption, aligned to the same four signature groups.
                // The last hint asks for a signature and seal instead of a written name.
                outXLS.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17' ss:StyleID='s138'> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s50'><Data ss:Type='String'>(Ký tên, ghi rõ họ tên)</Data></Cell> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'>(Ký tên, ghi rõ họ tên)</Data></Cell> ");
                outXLS.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s50'><Data ss:Type='String'>(Ký tên, ghi rõ họ tên)</Data></Cell> ");
                outXLS.WriteLine(" <Cell ss:StyleID='s50'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");

                outXLS.WriteLine(" <Cell ss:StyleID='s35'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" <Cell ss:StyleID='s137'/>");
                outXLS.WriteLine(" </Row> ");

                // These blank rows leave room for handwritten signatures between the captions and
                // the printed name.
                outXLS.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s24'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("</Row>");
                outXLS.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s24'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("</Row>");
                outXLS.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s52'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s24'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("</Row>");
                // The owner's name is printed in column 5, directly under the owner caption; the
                // empty-text cell before it sits in column 4, inside the first caption group. This
                // row writes fewer than 22 cells, and the missing ones take their column styles.
                outXLS.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s35'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s49'><Data ss:Type='String'></Data></Cell> ");
                outXLS.WriteLine("<Cell ss:StyleID='s49'><Data ss:Type='String'>" + hovaten + "</Data></Cell> ");
                outXLS.WriteLine("<Cell ss:StyleID='s24'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("</Row>");
                // A final blank row starts at column 9 with ss:Index, leaving columns 1 to 8 with
                // only their column defaults.
                outXLS.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s22'>");
                outXLS.WriteLine("<Cell ss:Index='9' ss:StyleID='s24'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("<Cell ss:StyleID='s26'/> ");
                outXLS.WriteLine("</Row>");
                outXLS.WriteLine("</Table>");

                // Page setup centres the form horizontally and sets the margins in inches. The
                // print and pane settings are fixed and only shape how Excel opens and prints the
                // sheet.
                outXLS.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                outXLS.WriteLine("   <PageSetup>");
                outXLS.WriteLine("   <Layout x:CenterHorizontal='1'/>");
                outXLS.WriteLine("    <PageMargins x:Bottom='0.15' x:Left='0.25' x:Right='0.25' x:Top='0.5'/>");
                outXLS.WriteLine("   </PageSetup>");
                outXLS.WriteLine("   <Unsynced/>");
                outXLS.WriteLine("   <Print>");
                outXLS.WriteLine("   <ValidPrinterInfo/>");
                outXLS.WriteLine("    <PaperSizeIndex>9</PaperSizeIndex>");
                outXLS.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
                outXLS.WriteLine("    <VerticalResolution>600</VerticalResolution>");
                outXLS.WriteLine("   </Print>");
                outXLS.WriteLine("   <Selected/>");
                outXLS.WriteLine("   <Panes>");
                outXLS.WriteLine("    <Pane>");
                outXLS.WriteLine("     <Number>3</Number>");
                // ActiveRow and ActiveCol are zero-based in SpreadsheetML, so the initial
                // selection is row 3, column 9, to the right of the printed form.
                outXLS.WriteLine("    <ActiveRow>2</ActiveRow>");
                outXLS.WriteLine("    <ActiveCol>8</ActiveCol>");
                outXLS.WriteLine("    </Pane>");
                outXLS.WriteLine("   </Panes>");
                outXLS.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                outXLS.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                outXLS.WriteLine("  </WorksheetOptions>");
                outXLS.WriteLine(" </Worksheet>");
                // Sheet2 and Sheet3 are empty one-cell sheets, so the workbook holds three sheets
                // in all.
                outXLS.WriteLine(" <Worksheet ss:Name='Sheet2'>");
                outXLS.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                outXLS.WriteLine("   x:FullRows='1'>");
                outXLS.WriteLine("  </Table>");
                outXLS.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                outXLS.WriteLine("   <ProtectObjects>False</ProtectObjects>");
                outXLS.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
                outXLS.WriteLine("  </WorksheetOptions>");
                outXLS.WriteLine(" </Worksheet>");
                outXLS.WriteLine(" <Worksheet ss:Name='Sheet3'>");
                outXLS.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
                outXLS.WriteLine("   x:FullRows='1'>");
                outXLS.WriteLine("  </Table>");
                outXLS.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                outXLS.WriteLine("  <ProtectObjects>False</ProtectObjects>");
                outXLS.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                outXLS.WriteLine("  </WorksheetOptions>");
                outXLS.WriteLine(" </Worksheet>");
                // Closing the root element completes the XML; without it, the file would fail to
                // load.
                outXLS.WriteLine("</Workbook>");
                // Close flushes the buffered text to disk and releases the file handle. It must
                // come before the launch; otherwise Excel would see a truncated file that this
                // process still holds open.
                outXLS.Close();
                // Only an existing file is launched. Process.Start is given the document path, so
                // the file opens in the program associated with its extension, and the returned
                // Process is not used further.
                if (System.IO.File.Exists(Filepath))
                {
                    Process pro = Process.Start(Filepath);
                }
            }
            catch
            {
                // Any exception from the try block lands here, whether it comes from a locked
                // file, the query or the launch. The message asks the user to close open Excel
                // files and uses GlobalDefining.messCaption as its caption. The method returns
                // normally in both cases, so its caller gets no signal of which path was taken.
                DialogResult rs = MessageBox.Show("Vui lòng dong het cac file Excel lai!", GlobalDefining.messCaption);
            }
        }
    }
}
