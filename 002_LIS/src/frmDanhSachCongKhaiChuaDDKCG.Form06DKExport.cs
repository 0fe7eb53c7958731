/*
 * Builds a SpreadsheetML 2003 workbook, saved under an .xls name, that lists the records whose
 * DuDieuKienCapGiay flag is zero and whose DN flag has absolute value one. A single method does
 * the whole job in order. It opens the file, writes the fixed styles and title block, then runs
 * the query in the shared strsql field through taodataset. For each record it writes two sheet
 * rows, and its own counters insert a page header and a closing row at each page break. It then
 * appends the footer and page setup and closes the file. Form radio buttons choose the owner
 * group, sort order, origin layout and page sizes, and the place-name fields fill the title and
 * signature text.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class frmDanhSachCongKhaiChuaDDKCG : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing; every input comes from form controls and fields.
        /// The closing Table, Worksheet and Workbook tags are written only at the very end, so the
        /// file is a valid workbook only after a call runs to completion. Each call rewrites the
        /// whole file from scratch.
        /// </summary>
        private void taoRTFDanhSachCongKhaiLapBanDo()
        {
            // i is the zero-based index of the record being written. It supplies the sequence
            // number i + 1, and comparing it with sodong - 1 tells the loop that the last record
            // has been reached, so the final page still gets its closing row.
            int i = 0, sodong;
            string stenfile;

            // rdCaNhanaa picks one of two file names, and the same control later picks the Ma_DTSD
            // filter and the header labels, so each file only ever holds one group. The path is
            // the startup path, then a folder named GlobalDefining.strMaXa, then a file name that
            // starts with that same value. That folder must already exist, or the StreamWriter
            // constructor throws.
            if (rdCaNhanaa.Checked)
                stenfile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "CongKhaiKDDK6.xls";
            else
                stenfile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "CongKhaiToChucKDDK6.xls";
            // StreamWriter(path) replaces any existing file and writes UTF-8. That is the encoding
            // an XML reader assumes when the declaration below names none, so the Vietnamese text
            // reads back intact. The one writer t is used for every line until Close at the end.
            StreamWriter t = new StreamWriter(stenfile);

            #region Tieu de

            // The XML declaration must be the first thing in the file. The mso-application
            // processing instruction that follows is what makes Excel open this XML as a
            // spreadsheet despite the .xls extension.
            t.WriteLine("<?xml version='1.0'?> ");
            t.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            t.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
            t.WriteLine("  xmlns:o='urn:schemas-microsoft-com:office:office' ");
            t.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel' ");
            t.WriteLine("  xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
            t.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            // Document properties, office settings and workbook window size are fixed text that
            // does not depend on the data.
            t.WriteLine("  <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            t.WriteLine("   <Author>Tran Minh Duc</Author> ");
            t.WriteLine("   <LastAuthor>Tran Minh Duc</LastAuthor> ");
            t.WriteLine("   <LastPrinted>2014-08-20T14:02:22Z</LastPrinted> ");
            t.WriteLine("   <Created>2014-08-20T09:46:34Z</Created> ");
            t.WriteLine("   <LastSaved>2014-08-20T14:01:56Z</LastSaved> ");
            t.WriteLine("   <Version>15.00</Version> ");
            t.WriteLine("  </DocumentProperties> ");
            t.WriteLine("  <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'> ");
            t.WriteLine("   <AllowPNG/> ");
            t.WriteLine("  </OfficeDocumentSettings> ");
            t.WriteLine("  <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            t.WriteLine("   <WindowHeight>7755</WindowHeight> ");
            t.WriteLine("   <WindowWidth>20490</WindowWidth> ");
            t.WriteLine("   <WindowTopX>0</WindowTopX> ");
            t.WriteLine("   <WindowTopY>0</WindowTopY> ");
            t.WriteLine("   <ProtectStructure>False</ProtectStructure> ");
            t.WriteLine("   <ProtectWindows>False</ProtectWindows> ");
            t.WriteLine("  </ExcelWorkbook> ");

            // Each ss:StyleID that a cell uses later points to one of these definitions by its ID
            // string, so renaming a style means renaming every cell that refers to it. Weight 2
            // borders are heavy and Weight 1 are thin; combining them is how the sheet draws a
            // heavy outer box around each page.
            t.WriteLine(" <Styles> ");
            t.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'> ");
            t.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
            t.WriteLine(" <Borders/> ");
            t.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/> ");
            t.WriteLine(" <Interior/> ");
            t.WriteLine(" <NumberFormat/> ");
            t.WriteLine(" <Protection/> ");
            t.WriteLine(" </Style> ");
            // The m-prefixed styles are the bold, centred, wrapped column-header styles, all with
            // heavy top and bottom borders. m298693112 also has a heavy left edge and is used for
            // the first header cell. m298693072 has a heavy right edge and is used for the last
            // one, so the header row is boxed on every side.
            t.WriteLine(" <Style ss:ID='m298698520'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='m298698540'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='m298698560'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='m298698580'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='m298698084'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='m298698104'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='m298698124'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='m298693032'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='m298693052'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='m298693072'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='m298693092'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='m298693112'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            // s62, s63, s75, s76 and s94 to s110 carry no borders. They format the title lines,
            // the page-number cell, spacer cells and the footer text.
            t.WriteLine(" <Style ss:ID='s62'> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s63'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s75'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s76'> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            // s83 to s88 are the record-row styles: thin side borders and a dotted bottom line
            // between a record's two rows. s83 gives the heavy left edge of column 1, and s87/s88
            // the heavy right edge of column 13. s84 aligns left, s85 centres, and s86 aligns
            // right for the area columns.
            t.WriteLine(" <Style ss:ID='s83'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s84'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' /> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s85'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' /> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s86'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s87'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s88'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Justify' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            // s89 to s93 repeat the record-row borders but replace the dotted bottom with a heavy
            // one. They appear only in the row written when a page ends, which closes the page's
            // box.
            t.WriteLine(" <Style ss:ID='s89'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s90'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Justify' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s91'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s92'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s93'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Justify' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            t.WriteLine(" <Borders> ");
            t.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
            t.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='2'/> ");
            t.WriteLine(" </Borders> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s94'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Italic='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s99'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s101'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s102'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s103'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s104'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s105'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s107'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'    ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s108'> ");
            t.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" <Style ss:ID='s110'> ");
            t.WriteLine(" <Alignment ss:Vertical='Center'/> ");
            t.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='9'    ss:Color='#000000' ss:Bold='0'/> ");
            t.WriteLine(" </Style> ");
            t.WriteLine(" </Styles> ");

            #endregion

            // danhxung is inserted into the subtitle row further down.
            string danhxung = "không đủ điều kiện cấp Giấy chứng nhận QSDĐ,"; 


            // ExpandedColumnCount must cover the 13 columns that every row fills, and
            // ExpandedRowCount must be at least the number of rows actually written. The large
            // fixed row count lets any number of records fit without counting rows beforehand.
            t.WriteLine(" <Worksheet ss:Name='CongKhaiKDDK'> ");
            t.WriteLine("<Table ss:ExpandedColumnCount='13' ss:ExpandedRowCount='999999' x:FullColumns='1'   x:FullRows='1' ss:DefaultRowHeight='15'> ");
            // The 13 fixed-width columns, with AutoFitWidth='0', follow the same order as the
            // cells of each record row. That order is: sequence number, HoTen, Nam_Sinh or its
            // organisation counterpart, address, SH_BD, Ma_Thua, Dien_Tich, DienTichTho, MDSuDung,
            // ThoiDiemSuDungDat, origin text, and two columns that are always empty.
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='30.25'/>  ");
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='99'/>  ");
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.25'/>  ");
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='139.25'/>  ");
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33.75'/>  ");
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33.25'/>  ");
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='42.5'/>  ");
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='31.25'/>  ");
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57'/>  ");
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='45.25'/>  ");
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='121.25'/>  ");
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='52'/>  ");
            t.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='52'/>  ");
            // The first two rows split the 13 columns into a 4-column block (MergeAcross='3'), an
            // 8-column block (MergeAcross='7') and one plain cell: 4 + 8 + 1 = 13. strTenXa and
            // strTenHuyen are upper-cased into the left block.
            t.WriteLine(" <Row ss:AutoFitHeight='0'> ");
            t.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s63'><Data ss:Type='String'>UBND " + strTenXa.ToUpper() + "</Data></Cell>  ");
            t.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s99'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>  ");
            t.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Mẫu số 06/ĐK</Data></Cell>  ");
            t.WriteLine(" </Row> ");
            t.WriteLine(" <Row ss:Height='15.75'> ");
            t.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s102'><Data ss:Type='String'>UBND " + strTenHuyen.ToUpper() + "</Data></Cell>  ");
            t.WriteLine(" <Cell ss:MergeAcross='7' ss:StyleID='s104'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" </Row> ");
            // The document-number row has one 4-column merged cell followed by nine empty cells,
            // again 13 in total. The number in its text is left blank for filling in by hand.
            t.WriteLine(" <Row ss:Height='15.75'> ");
            t.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s107'><Data ss:Type='String'>Số:        /DSTB-</Data></Cell>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" </Row> ");
            t.WriteLine(" <Row ss:Height='15.75'> ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" </Row> ");
            // MergeAcross='12' makes one cell span all 13 columns. The title, the subtitle
            // containing danhxung, and the place line built from strDiaDanh each use such a cell.
            t.WriteLine(" <Row ss:Height='16.75'>");
            t.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s103'><Data ss:Type='String'>DANH SÁCH CÔNG KHAI</Data></Cell>  ");
            t.WriteLine(" </Row> ");
            t.WriteLine(" <Row ss:Height='15.00'> ");
            t.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s104'><Data ss:Type='String'>Kết quả kiểm tra hồ sơ đăng ký, " + danhxung + " quyền sở hữu nhà ở và tài sản khác gắn liền với đất</Data></Cell>  ");
            t.WriteLine(" </Row> ");
            t.WriteLine(" <Row ss:Height='15.00'> ");
            t.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s105'><Data ss:Type='String'>Tại " + strDiaDanh + "</Data></Cell>  ");
            t.WriteLine(" </Row> ");
            // A short row of empty cells separates the title block from the first page's column
            // header.
            t.WriteLine(" <Row ss:Height='10.75'> ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s63'/>  ");
            t.WriteLine(" </Row> ");

            i = 0;

            // The query joins CHUSD, ThuaDat and LoaiDat through WHERE conditions, so a ThuaDat
            // row with no matching CHUSD or LoaiDat row is left out. HoTen is built in SQL as
            // Ho_CSD, two spaces, then Ten_CSD. Abs(DN)=1 accepts DN values of 1 and -1, while
            // Abs([DuDieuKienCapGiay])=0 accepts only zero.
            strsql = "SELECT a.Ma_CSD, b.ThuTuDSDDKCG, b.TrangDDKCG, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, NAM_SINH, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, ";
            strsql += " b.SH_BD, b.Dien_Tich, b.DienTichTho, b.Ma_Thua, c.MDSuDung, b.NguonGoc, b.NguonGocTat, b.ThoiDiemSuDungDat, a.Ma_Xa ";
            strsql += " ,SoNha,SoPhatHanhGCN, SoGCN, LoaiDon ";
            strsql += "  FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c ";
            strsql += " WHERE a.Ma_CSD=b.Ma_CSD AND b.MA_MDSD=c.MDSuDung AND Abs(DN)=1 AND Abs([DuDieuKienCapGiay])=0 ";
            // With rdCaNhanaa checked, only Ma_DTSD '1' rows are kept; otherwise only rows with
            // any other value. Under SQL comparison rules, a NULL Ma_DTSD matches neither
            // condition, so such rows appear in neither file.
            if (rdCaNhanaa.Checked)
                strsql += " and a.Ma_DTSD = '1' ";
            else
                strsql += " and a.Ma_DTSD <> '1' ";
            // rdTenShowRTF sorts by the codetendc and codeten columns, then Ho_CSD, b.Dia_danh and
            // a.Ma_CSD, so rows of one owner stay adjacent whenever all earlier keys tie.
            // Otherwise rows run by SH_BD and then Ma_Thua.
            if (rdTenShowRTF.Checked)
                strsql += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD, b.Dia_danh, a.Ma_CSD ";
            else
                strsql += " order by SH_BD,Ma_Thua ";
            // strsql and tb are fields of the form, not locals. The query text goes to
            // taodataset.ConnectDB, and the rows are read from its oDataSet.
            taodataset.ConnectDB(strsql);
            // When the data set holds no table, the whole record section is skipped, and the file
            // gets only the title block and the footer.
            if (taodataset.oDataSet.Tables.Count > 0)
            {
                tb = taodataset.oDataSet.Tables[0];
                // sodong is taken once before the loop and is the bound for the last-record test
                // on i.
                sodong = tb.Rows.Count;

                string dc = "", consong = "";
                string nguondat = "";
                string thuadatso = "";
                // sodongtoitrangdau caps the number of records on page 1 and sodongtoida caps each
                // later page. With rdCaNhan checked they are 16 and 24; otherwise 12 and 16. Every
                // record takes two sheet rows, so a first page of 16 records holds 32 data rows,
                // placed below the title block that only page 1 carries.
                int sodongtoida = 24;
                int sodongtoitrangdau = 16;
                if (!rdCaNhan.Checked)
                {
                    sodongtoida = 16;
                    sodongtoitrangdau = 12;
                }
                // bienso1 is the 1-based position of the current record within its page, and
                // sotrang is the page number printed in the page-number row. Both change only in
                // the page-break checks after a record's rows are written.
                int bienso1 = 1;
                int sotrang = 1;
                string chutruoc = "";
                bool inhoten = true;
                int tongsodong = 0;
                // Each record becomes two rows. The first holds all the values, including the
                // first part of the address and origin text. The second holds only their
                // continuation text, consong and thuadatso, under the same borders.
                foreach (DataRow rw in tb.Rows)
                {
                    // bienso1 is 1 exactly at the first record of a page, so that record is
                    // preceded by the page-number row (showing sotrang) and the two-row column
                    // header. This is how the header repeats on every page. With zero records, no
                    // header is written at all.
                    if (bienso1 == 1)
                    {
                        t.WriteLine(" <Row ss:Height='17.75'> ");
                        t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s75'><Data ss:Type='String'>Trang số: " + sotrang + "</Data></Cell>  ");
                        t.WriteLine(" </Row> ");
                        // Every header cell has MergeDown='1', spanning this row and the empty row
                        // written after it. The labels of the second, third and fourth columns
                        // switch with rdCaNhanaa, between the wording for individuals and the
                        // wording for organisations.
                        t.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='33.75'>");
                        // &#10; is an XML line feed and breaks the line inside the wrapped cell.
                        t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693112'><Data ss:Type='String'>Số&#10;TT</Data></Cell>  ");
                        if (rdCaNhanaa.Checked)
                            t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698084'><Data ss:Type='String'>Tên người sử dụng đất, chủ sở hữu tài sản gắn liền với đất</Data></Cell>  ");
                        else
                            t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698084'><Data ss:Type='String'>Tên tổ chức sử dụng đất, chủ sở hữu tài sản gắn liền với đất</Data></Cell>  ");
                        if (rdCaNhanaa.Checked)
                            t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>Năm sinh</Data></Cell>  ");
                        else
                            t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>GPĐKKD</Data></Cell>  ");
                        if (rdCaNhanaa.Checked)
                            t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell>  ");
                        else
                            t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698104'><Data ss:Type='String'>Địa chỉ trụ sở</Data></Cell>  ");
                        t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698520'><Data ss:Type='String'>Tờ bản đồ số</Data></Cell>  ");
                        t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698540'><Data ss:Type='String'>Thửa đất số</Data></Cell>  ");
                        // This WriteLine and the next together form one rich-text ss:Data element
                        // in the HTML namespace, which puts a superscript 2 after "m". The two
                        // calls must stay together, or the element is left unclosed. The Đất ở
                        // header cell below uses the same pattern.
                        t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698560'><ss:Data ss:Type='String' "
                                    + "     xmlns='http://www.w3.org/TR/REC-html40'><B><Font html:Color='#000000'>"
                                    + "Diện tích đất (m</Font><Sup><Font  ");
                        t.WriteLine("    html:Color='#000000'>2</Font></Sup><Font html:Color='#000000'>)</Font></B></ss:Data></Cell>  ");
                        t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693092'><ss:Data ss:Type='String' "
                                    + "     xmlns='http://www.w3.org/TR/REC-html40'><B><Font html:Color='#000000'>" +
                                    "Đất ở (m</Font><Sup><Font  ");
                        t.WriteLine("     html:Color='#000000'>2</Font></Sup><Font html:Color='#000000'>)</Font></B></ss:Data></Cell>  ");
                        t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298698580'><Data ss:Type='String'>Mục đích sử dụng đất</Data></Cell>  ");
                        t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693032'><Data ss:Type='String'>Thời điểm" +
                                    "       sử dụng&#10; đất</Data></Cell>  ");
                        t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693052'><Data ss:Type='String'>Nguồn gốc sử dụng đất</Data></Cell>  ");
                        t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693052'><Data ss:Type='String'>Tài sản gắn liền với đất</Data></Cell>  ");
                        t.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m298693072'><Data ss:Type='String'>Tình trạng tranh chấp</Data></Cell>  ");
                        t.WriteLine(" </Row> ");
                        // This empty row is the second row covered by the MergeDown='1' header
                        // cells. Without it, the first record's row would be placed inside the
                        // merged header area.
                        t.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='23.25'/>  ");
                    }
                    // consong is only ever appended to, so it has to be cleared for each record.
                    // It stays empty unless the Dia_Chi split below runs, in which case the second
                    // row's address cell shows it.
                    consong = "";
                    // dc starts as the trimmed Dia_danhO value. Below, it is either replaced by
                    // the first part of Dia_Chi or extended with SoNha and strDiaDanh.
                    dc = rw["Dia_danhO"].ToString().Trim();
                    // When Dia_danhO equals one of these literals, the address comes from Dia_Chi
                    // instead, and strDiaDanh is never appended. If Dia_Chi has eight or fewer
                    // space-separated words, dc keeps it whole and consong stays empty.
                    if (dc == "Xâm canh" || dc == "Xâm canh" || dc == "Xâm canh" || dc == "Xâm canh")
                    {
                        dc = rw["Dia_Chi"].ToString();
                        char[] sArrSep = {' '};
                        string[] theDiaChi = new string[0];
                        // The split is on single spaces, so a run of spaces yields empty words.
                        // These still count toward the word limits and add extra spaces when the
                        // words are rejoined.
                        theDiaChi = dc.Split(sArrSep);
                        // With more than 8 words, words 0 to 6 always start dc. While dc is under
                        // 33 characters, word 7 is added, then word 8 if more than 9 words exist,
                        // and the remaining words go to consong. Example with ten 3-letter words:
                        // words 0 to 6 give 27 characters, word 7 brings 31, word 8 brings 35, and
                        // consong gets only word 9.
                        if (theDiaChi.Length > 8)
                        {
                            dc = theDiaChi[0].ToString().Trim() + " " + theDiaChi[1].ToString().Trim() + " " +
                                    theDiaChi[2].ToString().Trim();
                            dc = dc + " " + theDiaChi[3].ToString().Trim() + " " + theDiaChi[4].ToString().Trim();
                            dc = dc + " " + theDiaChi[5].ToString().Trim() + " " + theDiaChi[6].ToString().Trim();
                            if (dc.Length < 33)
                            {
                                dc = dc + " " + theDiaChi[7].ToString().Trim();
                                if (dc.Length < 33)
                                {
                                    // With exactly 9 words the Length > 9 test fails, so word 8
                                    // goes to consong even though dc is still under 33 characters.
                                    if (theDiaChi.Length > 9)
                                    {
                                        dc = dc + " " + theDiaChi[8].ToString().Trim();
                                        for (int ijk = 9; ijk < theDiaChi.Length; ijk++)
                                        {
                                            consong = consong + " " + theDiaChi[ijk].ToString().Trim();
                                        }
                                    }
                                    else
                                    {
                                        for (int ijk = 8; ijk < theDiaChi.Length; ijk++)
                                        {
                                            consong = consong + " " + theDiaChi[ijk].ToString().Trim();
                                        }
                                    }
                                }
                                else
                                {
                                    // Word 7 pushed dc to 33 characters or more, so everything
                                    // from word 8 onward moves to the second row.
                                    for (int ijk = 8; ijk < theDiaChi.Length; ijk++)
                                    {
                                        consong = consong + " " + theDiaChi[ijk].ToString().Trim();
                                    }
                                }
                            }
                            else
                            {
                                // Words 0 to 6 already reach 33 characters. Above 40, dc is
                                // rebuilt from words 0 to 5 and consong starts at word 6; from 33
                                // to 40, dc keeps words 0 to 6 and consong starts at word 7.
                                // Example: nine 6-letter words give 48 characters, so dc becomes
                                // words 0 to 5 (41 characters) and consong gets words 6 to 8.
                                if (dc.Length > 40)
                                {
                                    dc = theDiaChi[0].ToString().Trim() + " " + theDiaChi[1].ToString().Trim() + " " +
                                         theDiaChi[2].ToString().Trim();
                                    dc = dc + " " + theDiaChi[3].ToString().Trim() + " " + theDiaChi[4].ToString().Trim();
                                    dc = dc + " " + theDiaChi[5].ToString().Trim();
                                    for (int ijk = 6; ijk < theDiaChi.Length; ijk++)
                                    {
                                        consong = consong + " " + theDiaChi[ijk].ToString().Trim();
                                    }
                                }
                                else
                                {
                                    for (int ijk = 7; ijk < theDiaChi.Length; ijk++)
                                    {
                                        consong = consong + " " + theDiaChi[ijk].ToString().Trim();
                                    }
                                }
                            }
                            // Each appended word is prefixed with a space, so the leading space
                            // left on consong is trimmed here.
                            consong = consong.Trim();
                        }
                    }
                    else
                    {
                        // For any other Dia_danhO, a non-empty SoNha is placed in front of dc, and
                        // with rdCaNhan checked, strDiaDanh is added after a comma. Example: SoNha
                        // "12", Dia_danhO "A" and strDiaDanh "B" give "12 A, B", or "12 A" without
                        // rdCaNhan. Here consong stays empty.
                        if (rw["SoNha"].ToString().Trim() != "")
                        {
                            if (rdCaNhan.Checked)
                                dc = rw["SoNha"].ToString().Trim() + " " + dc + ", " + strDiaDanh;
                            else
                                dc = rw["SoNha"].ToString().Trim() + " " + dc;
                        }
                        else
                        {
                            if (rdCaNhan.Checked)
                                dc = dc + ", " + strDiaDanh;
                        }
                    }
                    // thuadatso is cleared for each record, just like consong. It stays empty
                    // unless the origin text below is split.
                    thuadatso = "";
                    // With rdNguonGocShowRTF checked, NguonGoc is split at single spaces. More
                    // than five words puts words 0 to 4 in the first row and the rest in
                    // thuadatso; five or fewer keep the text whole. Otherwise the NguonGocTat
                    // column is used as it is, with no split.
                    if (rdNguonGocShowRTF.Checked)
                    {
                        nguondat = rw["NguonGoc"].ToString();
                        char[] sArrSep = {' '};
                        string[] theDiaChi = new string[0];
                        theDiaChi = nguondat.Split(sArrSep);
                        if (theDiaChi.Length > 5)
                        {
                            nguondat = theDiaChi[0].ToString().Trim() + " " + theDiaChi[1].ToString().Trim() + " " +
                                       theDiaChi[2].ToString().Trim();
                            nguondat = nguondat + " " + theDiaChi[3].ToString().Trim() + " " +
                                       theDiaChi[4].ToString().Trim();
                            for (int ijk = 5; ijk < theDiaChi.Length; ijk++)
                            {
                                thuadatso = thuadatso + " " + theDiaChi[ijk].ToString().Trim();
                            }
                            thuadatso = thuadatso.Trim();
                        }
                    }
                    else
                    {
                        nguondat = rw["NguonGocTat"].ToString();
                    }
                    if (chutruoc != rw["Ma_CSD"].ToString().Trim())
                    {
                        tongsodong++;
                        inhoten = true;
                    }
                    else
                    {
                        inhoten = false;
                    }
                    // AutoFitHeight='0' fixes the heights of both rows of a record, so text does
                    // not make a row taller. The split into dc/consong and nguondat/thuadatso is
                    // what spreads long text over the two rows.
                    t.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.05'>");
                    // The sequence number i + 1 counts records written, not owners, and it keeps
                    // rising across pages instead of restarting.
                    t.WriteLine(" <Cell ss:StyleID='s83'><Data ss:Type='Number'>" + (i + 1) + "</Data></Cell>  ");
                    // SecurityElement.Escape turns <, >, &, quotes and apostrophes into XML
                    // entities. It is applied to HoTen, the address parts and the origin parts;
                    // the other values go into the XML exactly as read.
                    t.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(rw["HoTen"].ToString()) + "</Data></Cell>  ");
                    t.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + rw["Nam_Sinh"].ToString() + "</Data></Cell>  ");
                    t.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dc) + "</Data></Cell>  ");
                    t.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + rw["SH_BD"].ToString() + "</Data></Cell>  ");
                    t.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + rw["Ma_Thua"].ToString() + "</Data></Cell>  ");
                    // The area is written as a Number cell in invariant format; an empty area is
                    // written as an empty String cell.
                    string dientich = Convert.ToString(rw["Dien_Tich"], CultureInfo.InvariantCulture).Trim();
                    t.WriteLine(" <Cell ss:StyleID='s86'><Data ss:Type='" + (dientich == "" ? "String" : "Number") + "'>" + dientich + "</Data></Cell>  ");
                    // DienTichTho is written as an empty cell when its text is empty or "0", so a
                    // zero value shows as a blank. Otherwise it is written as a Number in
                    // invariant format, like Dien_Tich.
                    if (rw["DienTichTho"].ToString() != "" && rw["DienTichTho"].ToString() != "0")
                    {
                        t.WriteLine(" <Cell ss:StyleID='s86'><Data ss:Type='Number'>" + Convert.ToString(rw["DienTichTho"], CultureInfo.InvariantCulture) + "</Data></Cell>");
                    }
                    else
                    {
                        t.WriteLine("<Cell ss:StyleID='s86'/>");
                    }
                    t.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + rw["MDSuDung"].ToString() + "</Data></Cell>  ");
                    t.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + rw["ThoiDiemSuDungDat"].ToString() + "</Data></Cell>  ");
                    // The origin cell is left-aligned (s84) when it holds the split full NguonGoc
                    // text and centred (s85) for NguonGocTat. The continuation cell in the second
                    // row makes the same choice.
                    if (rdNguonGocShowRTF.Checked)
                        t.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(nguondat) + "</Data></Cell>  ");
                    else
                        t.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(nguondat) + "</Data></Cell>  ");
                    // The last two columns are always written empty; s87 on column 13 draws the
                    // page's heavy right edge.
                    t.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'></Data></Cell>  ");
                    t.WriteLine(" <Cell ss:StyleID='s87'><Data ss:Type='String'></Data></Cell>  ");
                    t.WriteLine(" </Row> ");
                    // The second row leaves every column empty except column 4, which holds
                    // consong, and column 11, which holds thuadatso. It repeats the first row's
                    // border styles, using s88 at the right edge, so the two rows read as one
                    // entry.
                    t.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='13.7575'>");
                    t.WriteLine(" <Cell ss:StyleID='s83'/>  ");
                    t.WriteLine(" <Cell ss:StyleID='s84'/>  ");
                    t.WriteLine(" <Cell ss:StyleID='s84'/>  ");
                    t.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(consong) + "</Data></Cell>  ");
                    t.WriteLine(" <Cell ss:StyleID='s85'/>  ");
                    t.WriteLine(" <Cell ss:StyleID='s85'/>  ");
                    t.WriteLine(" <Cell ss:StyleID='s86'/>  ");
                    t.WriteLine(" <Cell ss:StyleID='s86'/>  ");
                    t.WriteLine(" <Cell ss:StyleID='s85'/>  ");
                    t.WriteLine(" <Cell ss:StyleID='s85'/>  ");
                    if (rdNguonGocShowRTF.Checked)
                        t.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(thuadatso) + "</Data></Cell>  ");
                    else
                        t.WriteLine(" <Cell ss:StyleID='s85'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(thuadatso) + "</Data></Cell>  ");
                    t.WriteLine(" <Cell ss:StyleID='s85'/>  ");
                    t.WriteLine(" <Cell ss:StyleID='s88'/>  ");
                    t.WriteLine(" </Row> ");
                    // A page is closed with the heavy-bordered row when its record limit is
                    // reached or when this is the last record. Example with 20 records and limits
                    // 16 and 24: record 16 closes page 1, and record 20 (i = 19 = sodong - 1)
                    // closes page 2 after only 4 records. When both conditions hold at once, there
                    // is still only one closing row.
                    if ((bienso1 == sodongtoitrangdau && sotrang == 1) || (bienso1 == sodongtoida && sotrang != 1) || i == sodong - 1)
                    {
                        t.WriteLine(" <Row ss:Height='15.75'> ");
                        t.WriteLine(" <Cell ss:StyleID='s89'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s90'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s90'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s90'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s92'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s92'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s91'/>  ");
                        t.WriteLine(" <Cell ss:StyleID='s93'/>  ");
                        t.WriteLine(" </Row> ");
                    }
                    // Reaching a limit resets bienso1 to 0 and advances sotrang, and bienso1++
                    // below then makes it 1, so the next record writes the next page's header. At
                    // most one of the two checks can fire, because the first one sets bienso1 to 0
                    // before the second is tested.
                    if (bienso1 == sodongtoitrangdau && sotrang == 1)
                    {
                        bienso1 = 0;
                        sotrang++;
                    }
                    if (bienso1 == sodongtoida && sotrang != 1)
                    {
                        bienso1 = 0;
                        sotrang++;
                    }
                    bienso1++;
                    chutruoc = rw["Ma_CSD"].ToString().Trim();
                    i++;
                    // dem is not declared in this method and is never reset at its start, so its
                    // count carries over from earlier calls. Once it exceeds 100, dem and
                    // ppg.Value both return to 0, and ppg is stepped once for every record.
                    dem++;
                    if (dem > 100)
                    {
                        dem = 0;
                        ppg.Value = 0;
                    }
                    ppg.PerformStep();
                }
            }
            // The footer is written even when there was no table or no rows, so the file always
            // ends as a complete workbook. An empty row comes first, then two full-width notice
            // rows.
            t.WriteLine(" <Row> ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s76'/>  ");
            t.WriteLine(" </Row> ");
            t.WriteLine(" <Row ss:Height='15.75'> ");
            t.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s108'><Data ss:Type='String'>Danh sách này được công khai trong thời gian 15 ngày, kể từ ngày…/…/…, đến ngày…/…/…Tại địa điểm:...................................................</Data></Cell>  ");
            t.WriteLine(" </Row> ");
            t.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='28.5'>");
            t.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s101'><Data ss:Type='String'>Người không đồng ý với kết quả thẩm tra trên đây thì gửi đơn đến UBND xã, phường, thị trấn để giải quyết; sau thời gian trên Nhà nước sẽ không xem xét giải quyết./</Data></Cell>  ");
            t.WriteLine(" </Row> ");
            // An empty spacer row separates the notice text from the signature block.
            t.WriteLine(" <Row ss:Height='15.75'> ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" </Row> ");
            // Each signature row has a 4-column merged block on the left, three empty cells, and a
            // 6-column merged block on the right: 4 + 3 + 6 = 13. strDiaDanhKy begins the date
            // line in the right block.
            t.WriteLine(" <Row ss:Height='15.75'> ");
            t.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s104'><Data ss:Type='String'>Xác nhận của đại diện những người sử dụng đất </Data></Cell>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s94'><Data ss:Type='String'>" + strDiaDanhKy + ", ngày …...  tháng …...  năm ……</Data></Cell>  ");
            t.WriteLine(" </Row> ");
            t.WriteLine(" <Row ss:Height='15.75'> ");
            t.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s104'><Data ss:Type='String'>về việc đã công khai danh sách này</Data></Cell>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s104'><Data ss:Type='String'>TM. ỦY BAN NHÂN DÂN</Data></Cell>  ");
            t.WriteLine(" </Row> ");
            t.WriteLine(" <Row ss:Height='15.75'> ");
            t.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s94'><Data ss:Type='String'>(Ký, ghi rõ họ, tên và địa chỉ)</Data></Cell>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:StyleID='s62'/>  ");
            t.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s94'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell>  ");
            t.WriteLine(" </Row> ");
            t.WriteLine(" </Table>");

            // Page setup prints in landscape with zero header and footer margins and the page
            // margins listed here. The pane, zoom and selection entries only change how the sheet
            // looks when it is first opened.
            t.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
            t.WriteLine(" <PageSetup> ");
            t.WriteLine(" <Layout x:Orientation='Landscape'/>");
            t.WriteLine(" <Header x:Margin='0'/> ");
            t.WriteLine(" <Footer x:Margin='0'/> ");
            t.WriteLine(" <PageMargins x:Bottom='0.5' x:Left='0.7' x:Right='0.4' x:Top='0.5'/> ");
            t.WriteLine(" </PageSetup> ");
            t.WriteLine(" <Unsynced/> ");
            t.WriteLine(" <Print> ");
            t.WriteLine(" <ValidPrinterInfo/> ");
            t.WriteLine(" <PaperSizeIndex>9</PaperSizeIndex> ");
            t.WriteLine(" <HorizontalResolution>300</HorizontalResolution> ");
            t.WriteLine(" <VerticalResolution>300</VerticalResolution> ");
            t.WriteLine(" </Print> ");
            t.WriteLine(" <Zoom>115</Zoom> ");
            t.WriteLine(" <Selected/> ");
            t.WriteLine(" <TopRowVisible>3</TopRowVisible> ");
            t.WriteLine(" <Panes> ");
            t.WriteLine(" <Pane> ");
            t.WriteLine(" <Number>3</Number> ");
            t.WriteLine(" <ActiveRow>1</ActiveRow> ");
            t.WriteLine(" <ActiveCol>5</ActiveCol> ");
            t.WriteLine(" </Pane> ");
            t.WriteLine(" </Panes> ");
            t.WriteLine(" <ProtectObjects>False</ProtectObjects> ");
            t.WriteLine(" <ProtectScenarios>False</ProtectScenarios> ");
            t.WriteLine(" <AllowFormatCells/> ");
            t.WriteLine(" <AllowSizeCols/> ");
            t.WriteLine(" <AllowSizeRows/> ");
            t.WriteLine(" <AllowSort/> ");
            t.WriteLine(" </WorksheetOptions> ");
            t.WriteLine(" </Worksheet> ");

            // Closing Workbook ends the XML document, so nothing may be written after this line.
            t.WriteLine(" </Workbook> ");

            // Close flushes the buffered text and releases the file; until this point the file on
            // disk may be incomplete.
            t.Close();
            // ppg is cleared only after the file is closed, and then a message box captioned with
            // GlobalDefining.messCaption reports that the list is finished.
            ppg.Value = 0;
            DialogResult Kq;
            Kq = MessageBox.Show("Da tao xong danh sach chua du dieu kien cap giay chung nhan!", GlobalDefining.messCaption);
        }
    }
}
