/*
 * Writes a spreadsheet file listing land parcels page by page, each page followed by a total row,
 * for parcels whose owner has Ma_DTSD '1'. Two grouped queries come first. They find each (Ma_Xa,
 * TrangCDDKCG) page pair and that page's parcel count and summed Dien_Tich, and store them in
 * parallel arrays indexed by page. The code then writes the workbook head, the styles and the
 * title block. Next it runs one detail query per page pair and writes three rows per parcel plus
 * the page totals. Finally it closes the file, resets the progress bar and opens the result. The
 * form-level fields strSQLStatement, dtbIPData, inttishu3 and pgbThongbao are reused across every
 * query step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Globalization;

using LIS.Components;

namespace LIS
{
    public partial class frmDanhSachCongKhaiChuaDDKCG : Form
    {
        /// <summary>
        /// Runs in three stages that must stay in this order. The page list and the per-page totals
        /// are loaded first, because the loop that writes each page reads them by index. The
        /// workbook head and styles are written before any row, since the rows refer to style IDs.
        /// The file is closed before it is handed over for opening. When the first query returns no
        /// table, nothing is written and no message is shown.
        /// </summary>
        private void btnDSChuaDDKCG_Click()
        {
            // Lists every distinct page pair: TrangCDDKCG values above 0 within each Ma_Xa, for
            // parcels whose owner has Ma_DTSD '1'. Ma_DTSD is fixed by the WHERE clause, so
            // DISTINCT leaves one row per (Ma_Xa, TrangCDDKCG), sorted by Ma_Xa and then page. For
            // example, pages 1 and 2 under Ma_Xa '01' and page 1 under '02' give three rows in
            // that order.
            strSQLStatement = "SELECT DISTINCT a.[TrangCDDKCG], a.Ma_Xa, b.Ma_DTSD ";
            strSQLStatement += " FROM Thuadat AS a, ChuSD AS b ";
            strSQLStatement += "WHERE a.[TrangCDDKCG] >0 AND a.Ma_CSD =b.Ma_CSD and b.Ma_DTSD = '1' ";
            strSQLStatement += " ORDER BY a.Ma_Xa, a.[TrangCDDKCG] ";

            // Write index into the parallel arrays. It is used by both fill loops and reset to 0
            // between them.
            int inttishu = 0;
            int inttishu2 = 0;
            // Ends up holding the number of page pairs. That number sizes the four arrays and
            // bounds the page loop further down.
            int i = 0;
            // Parallel arrays with one slot per page pair. sTrangBD and sMaXa feed the per-page
            // detail query, while soThua and dt hold the totals printed on that page's total row.
            // All four share the same index.
            string[] sTrangBD;
            string[] sMaXa;
            string[] soThua;
            string[] dt;
            // The helper runs the query, and the result is then read from
            // clsFunctionSqlite.oDataSet. Tables.Count > 0 is taken as the sign that a result came
            // back. Every later query is read the same way before the next one is issued.
            clsFunctionSqlite.ConnectDB(strSQLStatement);

            // Without a table the whole export is skipped: no file, no progress reset and no
            // message.
            if (clsFunctionSqlite.oDataSet.Tables.Count > 0)
            {
                // dtbIPData is a form field and holds each query result in turn.
                dtbIPData = clsFunctionSqlite.oDataSet.Tables[0];
                i = dtbIPData.Rows.Count;
                sTrangBD = new string[i];
                sMaXa = new string[i];
                soThua = new string[i];
                // Each of the four arrays has exactly one slot per row of the first query, so an
                // index j names the same page in all of them.
                dt = new string[i];

                foreach (DataRow dr in dtbIPData.Rows)
                {
                    sTrangBD[inttishu] = dr["TrangCDDKCG"].ToString();
                    sMaXa[inttishu] = dr["Ma_Xa"].ToString();
                    // Totals start as the text "0". A slot the totals loop never reaches therefore
                    // prints 0 parcels and area 0 rather than an empty cell.
                    soThua[inttishu] = "0";
                    dt[inttishu] = "0";
                    inttishu += 1;
                }

                // The page list has been copied into the arrays, so the table can be released and
                // dtbIPData reused for the next result.
                dtbIPData.Dispose();
                // Computes the parcel count and summed Dien_Tich per (Ma_Xa, TrangCDDKCG), under
                // the same owner and page filters as the first query, grouped and sorted the same
                // way. Row n is stored at slot n, so both queries must yield the same pairs in the
                // same order. Example: if the first pair has 12 parcels totalling 3450.5,
                // soThua[0] becomes "12" and dt[0] "3450.5". Neither query filters on DN or
                // DuDieuKienCapGiay, so these totals include every such parcel on the page.
                strSQLStatement = "SELECT DISTINCT a.Ma_Xa, a.TrangCDDKCG, Sum(a.Dien_Tich) AS TongDienTich, Count(a.Ma_Thua) AS TongThua ";
                strSQLStatement += " FROM ThuaDat AS a, ChuSd AS b ";
                strSQLStatement += " WHERE (((a.Ma_CSD)=[b].[Ma_CSD]) AND ((a.TrangCDDKCG)>0) AND ((b.Ma_DTSD)='1')) ";
                strSQLStatement += " GROUP BY a.Ma_Xa, a.TrangCDDKCG ";
                strSQLStatement += " ORDER BY a.Ma_Xa, a.TrangCDDKCG ";

                clsFunctionSqlite.ConnectDB(strSQLStatement);
                // Restart the array index so the totals land in the same slots as their page
                // pairs.
                inttishu = 0;

                if (clsFunctionSqlite.oDataSet.Tables.Count > 0)
                {
                    dtbIPData = clsFunctionSqlite.oDataSet.Tables[0];

                    // Only TongThua and TongDienTich are read here; the page pair of each row is
                    // taken to match slot n of the page list.
                    foreach (DataRow dr in dtbIPData.Rows)
                    {
                        soThua[inttishu] = dr["TongThua"].ToString();
                        // The invariant culture keeps a dot as the decimal separator whatever the
                        // regional settings are, because this value later goes into a Number cell.
                        // Under a culture with a decimal comma, 3450.5 would otherwise become
                        // "3450,5".
                        dt[inttishu] = Convert.ToString(dr["TongDienTich"], CultureInfo.InvariantCulture);
                        inttishu += 1;
                    }
                }

                dtbIPData.Dispose();

                // The file goes into a subfolder named by GlobalDefining.strMaXa under the program
                // folder. Constructing a StreamWriter from a path replaces any existing file of
                // that name and throws if the subfolder does not exist.
                string strfile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + "DSChuaDuDieuKien.xls";
                StreamWriter wb = new StreamWriter(strfile);

                // The output is XML Spreadsheet text rather than a binary workbook, and the
                // mso-application line marks it as an Excel sheet. The declaration names no
                // encoding, so readers take it as UTF-8, which is what StreamWriter writes by
                // default. The Vietnamese text in the file relies on that match.
                wb.WriteLine("<?xml version='1.0'?> ");
                wb.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
                wb.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
                wb.WriteLine("  xmlns:o='urn:schemas-microsoft-com:office:office'");
                wb.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel'");
                wb.WriteLine("  xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
                wb.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                // Fixed document metadata, written identically for every export.
                wb.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                wb.WriteLine(" <Author>UserA</Author> ");
                wb.WriteLine(" <LastAuthor>UserB</LastAuthor> ");
                wb.WriteLine(" <LastPrinted>2012-04-10T07:33:38Z</LastPrinted> ");
                wb.WriteLine(" <Created>2006-09-16T00:32:45Z</Created> ");
                wb.WriteLine(" <LastSaved>2012-04-10T07:34:39Z</LastSaved> ");
                wb.WriteLine(" <Company>Cong ty Mau</Company> ");
                wb.WriteLine(" <Version>12.00</Version> ");
                wb.WriteLine(" </DocumentProperties>");
                // ProtectStructure set to True stops users from adding, removing or renaming
                // sheets in the opened workbook.
                wb.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                wb.WriteLine(" <WindowHeight>8850</WindowHeight> ");
                wb.WriteLine(" <WindowWidth>11355</WindowWidth> ");
                wb.WriteLine(" <WindowTopX>480</WindowTopX> ");
                wb.WriteLine(" <WindowTopY>60</WindowTopY> ");
                wb.WriteLine(" <ProtectStructure>True</ProtectStructure> ");
                wb.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
                wb.WriteLine(" </ExcelWorkbook> ");
                // Every ss:StyleID used by the rows further down is defined in this block, so a
                // new style ID used in a row needs a matching entry here. The Default style gives
                // the Fixed number format to any cell without its own style.
                wb.WriteLine(" <Styles> ");
                wb.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'> ");
                wb.WriteLine(" <NumberFormat ss:Format='Fixed'/> ");
                wb.WriteLine(" </Style> ");
                // Bold 11-point centred styles boxed on all four sides. m69715160 and m69715180
                // are the ones the page-total row uses, for its label cell and its trailing merged
                // cell.
                wb.WriteLine(" <Style ss:ID='m69715264'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='m69715284'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                wb.WriteLine(" <NumberFormat/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='m69715324'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='m69715344'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='m69715364'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                wb.WriteLine(" <NumberFormat/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='m69715160'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='m69715180'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                wb.WriteLine(" <NumberFormat/> ");
                wb.WriteLine(" </Style> ");
                // s62 to s67 and s103 to s111 format the title block above the first page. They
                // use Times New Roman in larger, bold or underlined sizes, have no borders, and
                // are mostly centred.
                wb.WriteLine(" <Style ss:ID='s62'> ");
                wb.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Borders/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s63'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Borders/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'    ss:Underline='Single'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s64'> ");
                wb.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s65'> ");
                wb.WriteLine(" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/> ");
                wb.WriteLine(" <Borders/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s66'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s67'> ");
                wb.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                // s68 is applied as a row-level style, so it affects the cells of that row that
                // have no style of their own.
                wb.WriteLine(" <Style ss:ID='s68'> ");
                wb.WriteLine(" <Font ss:FontName='Arial'/> ");
                wb.WriteLine(" </Style> ");
                // s69 to s73 build the two-row column header. s69, s70 and s71 carry a top border
                // and s72 and s73 a bottom border, so the pair reads as one boxed header split
                // over two lines.
                wb.WriteLine(" <Style ss:ID='s69'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s70'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s71'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s72'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s73'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                // s74 to s79 format the three rows of each parcel: solid left and right borders
                // with a dotted bottom edge. s76 shows whole numbers, s77 and s78 one decimal
                // place, and s75 is left-aligned for names and addresses.
                wb.WriteLine(" <Style ss:ID='s74'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                wb.WriteLine(" <NumberFormat/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s75'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                wb.WriteLine(" <NumberFormat/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s76'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                wb.WriteLine(" <NumberFormat ss:Format='0'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s77'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                wb.WriteLine(" <NumberFormat ss:Format='0.0'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s78'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                wb.WriteLine(" <NumberFormat ss:Format='0.0'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s79'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                wb.WriteLine(" </Style> ");
                // s80, s81 and s88 are the bold, boxed total-row styles; s81 and s88 right-align
                // their value with one decimal place.
                wb.WriteLine(" <Style ss:ID='s80'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                wb.WriteLine(" <NumberFormat/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s81'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                wb.WriteLine(" <NumberFormat ss:Format='0.0'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s87'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s88'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                wb.WriteLine(" <NumberFormat ss:Format='0.0'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s89'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                // s90 to s92 draw only a top border. The row written after each page total uses
                // them to close the frame under the total row.
                wb.WriteLine(" <Style ss:ID='s90'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s91'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                wb.WriteLine(" <NumberFormat/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s92'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                wb.WriteLine(" <NumberFormat ss:Format='0.0'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s103'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
                wb.WriteLine(" <Borders/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'    ss:Underline='Single'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s104'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Borders/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s105'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
                wb.WriteLine(" <Borders/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/> ");
                wb.WriteLine(" <Protection ss:Protected='0'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s106'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Borders/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s107'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
                wb.WriteLine(" <Borders/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s109'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                wb.WriteLine(" <Borders/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s110'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='16' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s111'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
                wb.WriteLine(" </Style> ");
                // s112 puts the page number at the right with a rule under it.
                wb.WriteLine(" <Style ss:ID='s112'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Top'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine("   ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                wb.WriteLine(" </Style> ");
                // s115 and s116 wrap text. They go to the two header cells that span both header
                // rows, so their longer captions can break over the doubled height.
                wb.WriteLine(" <Style ss:ID='s115'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine(" ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine(" ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine(" ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine(" ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                wb.WriteLine(" <NumberFormat/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" <Style ss:ID='s116'> ");
                wb.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/> ");
                wb.WriteLine(" <Borders> ");
                wb.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine(" ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine(" ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine(" ss:Color='#000000'/> ");
                wb.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                wb.WriteLine(" ss:Color='#000000'/> ");
                wb.WriteLine(" </Borders> ");
                wb.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                wb.WriteLine(" <NumberFormat/> ");
                wb.WriteLine(" </Style> ");
                wb.WriteLine(" </Styles> ");

                // Fixed list title placed in the merged second title line.
                string tendanhsach = "Các trường hợp chưa đủ điều kiện cấp giấy chứng nhận";
                // A single worksheet holds every page; pages follow one another as blocks of rows,
                // not as separate sheets.
                wb.WriteLine(" <Worksheet ss:Name='DSDuDKCapGiay'>");
                // ExpandedColumnCount of 13 leaves room for the twelve-cell title rows.
                // ExpandedRowCount is set well above any expected total because the number of rows
                // is unknown when this line is written, and the file is produced in one forward
                // pass.
                wb.WriteLine(" <Table ss:ExpandedColumnCount='13' ss:ExpandedRowCount='99999' x:FullColumns='1'");
                wb.WriteLine("  x:FullRows='1' ss:DefaultRowHeight='15'>");
                // Column widths for the ten table columns. Column 2, for names and addresses, is
                // the widest. Span='1' gives columns 3 and 4 the same width, and column 5 is then
                // named explicitly with ss:Index.
                wb.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.75'/> ");
                wb.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='93.5'/> ");
                wb.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33' ss:Span='1'/> ");
                wb.WriteLine(" <Column ss:Index='5' ss:AutoFitWidth='0' ss:Width='41.25'/> ");
                wb.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='29.75'/> ");
                wb.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='52.5'/> ");
                wb.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='60.5'/> ");
                wb.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='65.25'/> ");
                wb.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='42.75'/> ");
                // First title row. MergeAcross='1' joins columns 1 and 2 and MergeAcross='6' joins
                // columns 3 to 9, so the three s62 cells fall on columns 10 to 12.
                wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.75'> ");
                wb.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s105'><Data ss:Type='String'>ỦY BAN NHÂN DÂN </Data></Cell> ");
                wb.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s106'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell> ");
                wb.WriteLine(" <Cell ss:StyleID='s62'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s62'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s62'/> ");
                wb.WriteLine(" </Row> ");

                wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'> ");
                // The second and third title rows put the upper-cased form fields strTenTinh and
                // strTenH in the left block, under the first line.
                wb.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s107'><Data ss:Type='String'>" + strTenTinh.ToUpper() + " </Data></Cell> ");
                wb.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s63'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell> ");
                wb.WriteLine(" <Cell ss:StyleID='s64'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s64'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s64'/> ");
                wb.WriteLine(" </Row> ");

                wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'> ");
                wb.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s103'><Data ss:Type='String'>" + strTenH.ToUpper() + " </Data></Cell> ");
                wb.WriteLine(" <Cell ss:StyleID='s65'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s63'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s63'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s63'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s63'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s63'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s63'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s64'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s64'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s64'/> ");
                wb.WriteLine(" </Row> ");

                wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.25'>");
                wb.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s104'><Data ss:Type='String'>Số:              /DSTB-</Data></Cell> ");
                wb.WriteLine(" <Cell ss:StyleID='s66'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s66'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s66'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s66'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s66'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s66'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s66'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s67'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s67'/> ");
                wb.WriteLine(" <Cell ss:StyleID='s67'/> ");
                wb.WriteLine(" </Row> ");

                // MergeAcross='9' spans all ten table columns, so these title lines are centred
                // over the table.
                wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21.75'>  ");
                wb.WriteLine(" <Cell ss:MergeAcross='9' ss:StyleID='s110'><Data ss:Type='String'>DANH SÁCH CÔNG KHAI</Data></Cell> ");
                wb.WriteLine(" </Row> ");

                wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.1875' ss:StyleID='s68'> ");
                wb.WriteLine(" <Cell ss:MergeAcross='9' ss:StyleID='s111'><Data ss:Type='String'>" + tendanhsach + "</Data></Cell> ");
                wb.WriteLine(" </Row> ");

                wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0625'> ");
                // The place and date line is built from the form fields strTenH, strTenTinh and
                // strNgayCongKhai.
                wb.WriteLine(" <Cell ss:MergeAcross='9' ss:StyleID='s111'><Data ss:Type='String'>Tại " + strTenH + ", " + strTenTinh + ", " + strNgayCongKhai + " </Data></Cell> ");
                wb.WriteLine(" </Row> ");
                // ik numbers parcels across the whole list. It is set once here and never reset
                // per page, so numbering continues across pages: 1 to 25 on the first page means
                // the second page starts at 26.
                int ik = 1;
                inttishu = 0;

                // One block per page pair, in the order of the first query; j indexes sTrangBD,
                // sMaXa, soThua and dt together.
                for (int j = 0; j < i; j++)
                {
                    // Fetches the listed parcels of one page: owner, address fields, map sheet
                    // SH_BD, parcel Ma_Thua, both areas, the purpose code from LoaiDat, the origin
                    // texts and Ma_Xa. HoTen is produced in the query from Ho_CSD and Ten_CSD.
                    strSQLStatement = "SELECT b.ThuTuDSCDDKCG, b.TrangCDDKCG, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, b.SH_BD, b.Dien_Tich, b.DienTichTho, b.Ma_Thua, c.MDSuDung, b.NguonGoc, b.NguonGocTat, b.ThoiDiemSuDungDat, a.Ma_Xa ";
                    strSQLStatement += "  FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c ";
                    // Abs lets DN match whether it is stored as 1 or -1, and requires
                    // DuDieuKienCapGiay to be 0. Owners are again limited to Ma_DTSD '1'.
                    strSQLStatement += " WHERE a.Ma_CSD=b.Ma_CSD AND b.MA_MDSD=c.MDSuDung AND Abs(DN)=1 AND Abs([DuDieuKienCapGiay])= 0 ";
                    // The page number is inserted unquoted as a number and Ma_Xa as quoted text,
                    // both taken from slot j.
                    strSQLStatement = strSQLStatement + " and a.Ma_DTSD = '1' and b.TrangCDDKCG = " + sTrangBD[j] + " and b.Ma_Xa = '" + sMaXa[j] + "'";
                    // The sort fixes the running order within a page: the codeten columns first,
                    // then Ho_CSD and owner code, then Dia_danh, map sheet and parcel. Rows of one
                    // owner therefore stay together.
                    strSQLStatement += " ORDER BY  codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD, a.Ma_CSD ,Dia_danh, SH_BD, Ma_Thua ";
                    clsFunctionSqlite.ConnectDB(strSQLStatement);

                    // The header and total rows are written whenever a table comes back, even an
                    // empty one, so every page pair gets its block.
                    if (clsFunctionSqlite.oDataSet.Tables.Count > 0)
                    {
                        dtbIPData = clsFunctionSqlite.oDataSet.Tables[0];
                        inttishu2 = dtbIPData.Rows.Count;

                        // A thin empty spacer row separates this page from the block before it.
                        wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='10.1875' ss:StyleID='s68'> ");
                        wb.WriteLine(" <Cell ss:MergeAcross='8' ss:StyleID='s109'/> ");
                        wb.WriteLine(" </Row> ");

                        wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25' ss:StyleID='s68'> ");
                        // Page number from sTrangBD[j], right-aligned across the ten columns.
                        wb.WriteLine(" <Cell ss:MergeAcross='9' ss:StyleID='s112'><Data ss:Type='String'>Trang số: " + sTrangBD[j] + " </Data></Cell> ");
                        wb.WriteLine(" </Row> ");
                        // First of the two header rows. The eighth and tenth cells use
                        // MergeDown='1' to fill both header rows. That is why the second header
                        // row jumps ahead with ss:Index='9' and writes nothing for column 10.
                        wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21.0625'> ");
                        wb.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>Số</Data></Cell> ");
                        wb.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>Tên người sử dụng đất</Data></Cell> ");
                        wb.WriteLine(" <Cell ss:StyleID='s70'><Data ss:Type='String'>Tờ bản</Data></Cell> ");
                        wb.WriteLine(" <Cell ss:StyleID='s70'><Data ss:Type='String'>Thửa </Data></Cell> ");
                        wb.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>Diện tích</Data></Cell> ");
                        wb.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>Đất ở </Data></Cell> ");
                        wb.WriteLine(" <Cell ss:StyleID='s70'><Data ss:Type='String'>Mục đích</Data></Cell> ");
                        wb.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s115'><Data ss:Type='String'>Thời điểm bắt đầu sử dụng đất</Data></Cell> ");
                        wb.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>Nguồn gốc </Data></Cell> ");
                        wb.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s116'><Data ss:Type='String'>Lý do không đủ điều kiện</Data></Cell> ");
                        wb.WriteLine(" </Row> ");
                        wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21.0625'> ");
                        wb.WriteLine(" <Cell ss:StyleID='s72'><Data ss:Type='String'>TT</Data></Cell> ");
                        wb.WriteLine(" <Cell ss:StyleID='s89'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell> ");
                        wb.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>bản đồ</Data></Cell> ");
                        wb.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>số</Data></Cell> ");
                        // Rich-text cells: ss:Data in the HTML namespace allows inline formatting,
                        // used here to show the superscript 2 of the area unit.
                        wb.WriteLine(" <Cell ss:StyleID='s72'><ss:Data ss:Type='String' ");
                        wb.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                        wb.WriteLine(" <Cell ss:StyleID='s72'><ss:Data ss:Type='String'");
                        wb.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                        wb.WriteLine(" <Cell ss:StyleID='s72'><Data ss:Type='String'>sử dụng</Data></Cell> ");
                        wb.WriteLine(" <Cell ss:Index='9' ss:StyleID='s72'><Data ss:Type='String'>sử dụng đất</Data></Cell> ");
                        wb.WriteLine(" </Row> ");
                        // Per-parcel text for the address line and the up to three origin lines;
                        // the origin lines start empty for each page.
                        string strDiadanh = "";
                        string strNguonGoc = "";
                        string strNguonGoc1 = "";
                        string strNguonGoc2 = "";

                        foreach (DataRow dr in dtbIPData.Rows)
                        {
                            // The second row of a parcel shows Dia_danhO, trimmed. When it equals
                            // the literal tested below, Dia_Chi is used instead.
                            strDiadanh = dr["Dia_danhO"].ToString().Trim();

                            if (strDiadanh == "Xâm canh" || strDiadanh == "Xâm canh" || strDiadanh == "Xâm canh" || strDiadanh == "Xâm canh")
                            {
                                strDiadanh = dr["Dia_Chi"].ToString();
                            }

                            // With chkTatsadia ticked, the whole NguonGocTat text goes on the
                            // first origin line. The second and third lines stay empty, because
                            // only the else branch fills them.
                            if (chkTatsadia.Checked)
                            {
                                strNguonGoc = dr["NguonGocTat"].ToString();
                            }
                            else
                            {
                                // Otherwise NguonGoc is split on single spaces into up to three
                                // lines: three words, the next three, then the rest. Example: "w1
                                // w2 w3 w4 w5" gives "w1 w2 w3" and "w4 w5", and eight words give
                                // three, three and two. Text of three words or fewer stays whole
                                // on the first line. Two spaces in a row produce an empty piece,
                                // which counts as a word.
                                strNguonGoc = dr["NguonGoc"].ToString();
                                char[] stringSeparators = new char[] { ' ' };
                                string[] arr2 = new string[0];
                                arr2 = strNguonGoc.Split(stringSeparators);
                                // Reset for every parcel so the previous parcel's words never
                                // carry over.
                                strNguonGoc2 = "";
                                strNguonGoc1 = "";

                                if (arr2.Length > 3)
                                {
                                    strNguonGoc = arr2[0].ToString().Trim() + " " + arr2[1].ToString().Trim() + " " + arr2[2].ToString().Trim();

                                    if (arr2.Length > 6)
                                    {
                                        strNguonGoc1 = arr2[3].ToString().Trim() + " " + arr2[4].ToString().Trim() + " " + arr2[5].ToString().Trim();

                                        for (int k = 6; k < arr2.Length; k++)
                                        {
                                            // Pieces are appended with a leading space and trimmed
                                            // once at the end, leaving single spaces between them.
                                            strNguonGoc2 = strNguonGoc2 + " " + arr2[k].ToString().Trim();
                                        }

                                        strNguonGoc2 = strNguonGoc2.Trim();
                                    }
                                    else
                                    {
                                        for (int k = 3; k < arr2.Length; k++)
                                        {
                                            strNguonGoc1 = strNguonGoc1 + " " + arr2[k].ToString().Trim();
                                        }

                                        strNguonGoc1 = strNguonGoc1.Trim();
                                    }
                                }
                            }

                            // Each parcel takes three rows. This first row holds ik, HoTen, SH_BD,
                            // Ma_Thua, the two areas, MDSuDung and the first origin line. Cells 8
                            // and 10 are written empty so the side borders continue.
                            wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.0625'> ");
                            wb.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='Number'>" + ik + "</Data></Cell> ");
                            // SecurityElement.Escape turns &, <, >, quotes and apostrophes into
                            // XML entities, so such characters in the data cannot break the XML.
                            // It is applied to the name, address and origin cells.
                            wb.WriteLine(" <Cell ss:StyleID='s75'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["HoTen"].ToString()) + "</Data></Cell> ");
                            wb.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='Number'>" + dr["SH_BD"].ToString() + "</Data></Cell> ");
                            wb.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='Number'>" + dr["Ma_Thua"].ToString() + "</Data></Cell> ");
                            // Dien_Tich uses the invariant culture for the same decimal-point
                            // reason as dt; style s77 then shows it with one decimal place.
                            wb.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='Number'>" + Convert.ToString(dr["Dien_Tich"], CultureInfo.InvariantCulture) + "</Data></Cell> ");

                            // The test is on text. An empty value or the exact text "0" leaves the
                            // residential-area cell blank but still styled, so the borders stay
                            // unbroken.
                            if (dr["DienTichTho"].ToString() != "" && dr["DienTichTho"].ToString() != "0")
                            {
                                wb.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='Number'>" + Convert.ToString(dr["DienTichTho"], CultureInfo.InvariantCulture) + "</Data></Cell> ");
                            }
                            else
                            {
                                wb.WriteLine("<Cell ss:StyleID='s77'/>");
                            }
                            // Column 8 after the purpose code is written as an empty styled cell,
                            // and so is column 10 after the origin.
                            wb.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>" + dr["MDSuDung"].ToString() + "</Data></Cell> ");
                            wb.WriteLine(" <Cell ss:StyleID='s78'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strNguonGoc) + "</Data></Cell> ");
                            wb.WriteLine(" <Cell ss:StyleID='s79'/> ");
                            wb.WriteLine(" </Row> ");
                            // The second row carries only the address under the name and the
                            // second origin line. Every other cell is an empty styled cell, so the
                            // borders of all ten columns continue.
                            wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.0625'> ");
                            wb.WriteLine(" <Cell ss:StyleID='s74'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s75'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strDiadanh) + "</Data></Cell> ");
                            wb.WriteLine(" <Cell ss:StyleID='s76'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s74'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s77'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s77'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s78'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s78'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strNguonGoc1) + "</Data></Cell> ");
                            wb.WriteLine(" <Cell ss:StyleID='s79'/> ");
                            wb.WriteLine(" </Row> ");
                            // The third row holds only the third origin line, which is empty
                            // unless the origin text had more than six pieces.
                            wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.0625'> ");
                            wb.WriteLine(" <Cell ss:StyleID='s74'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s75'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s76'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s74'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s77'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s77'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s78'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s78'/> ");
                            wb.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strNguonGoc2) + "</Data></Cell> ");
                            wb.WriteLine(" <Cell ss:StyleID='s79'/> ");
                            wb.WriteLine(" </Row> ");

                            // inttishu3 counts parcels for the progress bar. When it reaches 101
                            // it goes back to 0 and the bar is emptied, so the bar restarts about
                            // every hundred parcels.
                            ik += 1;
                            inttishu3 = inttishu3 + 1;

                            if (inttishu3 > 100)
                            {
                                inttishu3 = 0;
                                pgbThongbao.Value = 0;
                            }

                            // PerformStep advances the bar by its Step amount after every parcel,
                            // including straight after a reset.
                            pgbThongbao.PerformStep();
                        }

                        // An empty bordered row closes the parcel rows before the page total.
                        wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.0625'> ");
                        wb.WriteLine(" <Cell ss:StyleID='s74'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s75'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s76'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s74'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s77'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s77'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s78'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s78'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s79'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s79'/> ");
                        wb.WriteLine(" </Row> ");

                        // Page total row. MergeAcross='2' spans columns 1 to 3 for the label.
                        // soThua[j] goes into column 4 as text and dt[j] into column 5 as a Number
                        // with one decimal. Column 6 stays empty, and MergeAcross='3' spans
                        // columns 7 to 10.
                        wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18'> ");
                        wb.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='m69715160'><Data ss:Type='String'>Cộng trang</Data></Cell> ");
                        wb.WriteLine(" <Cell ss:StyleID='s80'><Data ss:Type='String'>" + soThua[j] + "</Data></Cell> ");
                        // dt[j] was converted with the invariant culture when loaded, or is still
                        // the initial "0", so it is always written with a dot as the decimal
                        // separator.
                        wb.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dt[j] + "</Data></Cell> ");
                        wb.WriteLine(" <Cell ss:StyleID='s88'/> ");
                        wb.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='m69715180'/> ");
                        wb.WriteLine(" </Row> ");
                        // Ten top-bordered empty cells run under the total row, closing its frame.
                        wb.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18'> ");
                        wb.WriteLine(" <Cell ss:StyleID='s90'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s90'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s90'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s91'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s92'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s92'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s91'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s91'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s91'/> ");
                        wb.WriteLine(" <Cell ss:StyleID='s91'/> ");
                        wb.WriteLine(" </Row> ");
                    }
                }

                // After the table come the print and view settings: page margins, zero header and
                // footer margins, a zoom of 115, and flags that leave cell formatting, column and
                // row resizing, and sorting allowed.
                wb.WriteLine(" </Table>");
                wb.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
                wb.WriteLine(" <PageSetup> ");
                wb.WriteLine(" <Header x:Margin='0'/> ");
                wb.WriteLine(" <Footer x:Margin='0'/> ");
                wb.WriteLine(" <PageMargins x:Bottom='0.5' x:Left='0.7' x:Right='0.4' x:Top='0.5'/> ");
                wb.WriteLine(" </PageSetup> ");
                wb.WriteLine(" <Unsynced/> ");
                wb.WriteLine(" <Print> ");
                wb.WriteLine(" <ValidPrinterInfo/> ");
                wb.WriteLine(" <PaperSizeIndex>9</PaperSizeIndex> ");
                wb.WriteLine(" <HorizontalResolution>300</HorizontalResolution> ");
                wb.WriteLine(" <VerticalResolution>300</VerticalResolution> ");
                wb.WriteLine(" </Print> ");
                wb.WriteLine(" <Zoom>115</Zoom> ");
                wb.WriteLine(" <Selected/> ");
                wb.WriteLine(" <TopRowVisible>3</TopRowVisible> ");
                wb.WriteLine(" <Panes> ");
                wb.WriteLine(" <Pane> ");
                wb.WriteLine(" <Number>3</Number> ");
                wb.WriteLine(" <ActiveRow>53</ActiveRow> ");
                wb.WriteLine(" <ActiveCol>9</ActiveCol> ");
                wb.WriteLine(" </Pane> ");
                wb.WriteLine(" </Panes> ");
                wb.WriteLine(" <ProtectObjects>False</ProtectObjects> ");
                wb.WriteLine(" <ProtectScenarios>False</ProtectScenarios> ");
                wb.WriteLine(" <AllowFormatCells/> ");
                wb.WriteLine(" <AllowSizeCols/> ");
                wb.WriteLine(" <AllowSizeRows/> ");
                wb.WriteLine(" <AllowSort/> ");
                wb.WriteLine(" </WorksheetOptions> ");
                wb.WriteLine(" </Worksheet> ");
                wb.WriteLine(" </Workbook> ");
                // Closing flushes the buffered text to disk. Until then the end of the workbook
                // may not be in the file, so this must come before the file is opened below.
                wb.Close();
                // The bar is emptied once the export has finished.
                pgbThongbao.Value = 0;

                // MessageBox.Show blocks until the user dismisses it, so the file is opened only
                // after that.
                MessageBox.Show("Da tao xong danh sach chua du dieu kien cap giay chung nhan, vui long xem file excel !", GlobalDefining.messCaption);
                // Opens the same path as strfile, rebuilt here from Application.StartupPath and
                // GlobalDefining.strMaXa, so a change to one must be made to the other as well.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\DSChuaDuDieuKien.xls");
            }
        }
    }
}
