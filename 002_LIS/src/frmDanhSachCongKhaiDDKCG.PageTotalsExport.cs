/*
 * Builds a spreadsheet that lists, page by page, the land users and parcels flagged as eligible,
 * saves it under the application folder and opens it. CreateDuDieuKien first reads the distinct
 * page and Ma_Xa pairs, then copies page totals from a grouped query into parallel arrays that use
 * the same index. It then writes the workbook header, the style table and the title rows. For each
 * pair it runs a detail query, writes each result row as three sheet rows and closes the page with
 * a total row. Every query goes through m_Connection.ConnectDB and is read from oDataSet.Tables[0]
 * into the shared dt field, so each result is used before the next query runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using LIS.Components;

namespace LIS
{
    public partial class frmDanhSachCongKhaiDDKCG : Form
    {

        /// <summary>
        /// Queries run in a set order: the page list, the page totals, then one detail query per
        /// page. Each result is copied into local arrays or written out before the next ConnectDB
        /// call. Body rows have nine columns: number, name and address, map sheet, parcel, area,
        /// residential area, purpose, a column left blank in parcel rows, and origin. When the
        /// first query yields no table, the method writes nothing and shows no message.
        /// </summary>
        void CreateDuDieuKien()
        {
            // Selects each distinct page value TrangDDKCG above zero with the parcel's Ma_Xa,
            // keeping only parcels whose ChuSD row has Ma_DTSD '1'. The filter holds Ma_DTSD at
            // '1', so selecting it does not split the pairs. One row comes back per page and Ma_Xa
            // combination: page 3 under two different Ma_Xa values gives two rows and, later, two
            // separate page blocks.
            strSQL = "SELECT DISTINCT a.[TrangDDKCG], a.Ma_Xa, b.Ma_DTSD ";
            strSQL += " FROM Thuadat AS a, ChuSD AS b ";
            strSQL += "WHERE a.[TrangDDKCG] >0 AND a.Ma_CSD =b.Ma_CSD and b.Ma_DTSD = '1' ";
            // l is used three ways below: as the fill index of the arrays, as a row counter in the
            // totals loop, and, from the title rows on, as the running number printed in the first
            // column.
            int l = 0, n = 0;
            string[] iStart, iSoThua, iTongDT, iMaXa;
            // recordCount is the number of page and Ma_Xa pairs. It sets the array sizes and the
            // bound of the later loops over k and n.
            int recordCount = 0, recordCount1 = 0;
            // The result is read from m_Connection.oDataSet.Tables[0] straight after the call,
            // before any other query is sent through the same connection object.
            m_Connection.ConnectDB(strSQL);
            // With no result table, everything below is skipped: no arrays, no file, no message
            // and no launch. An empty table still passes this check; it gives zero-length arrays
            // and a workbook that holds only the title rows.
            if (m_Connection.oDataSet.Tables.Count > 0)
            {
                // dt is a field of the form, not a local, and is reassigned for each query in
                // turn.
                dt = m_Connection.oDataSet.Tables[0];
                recordCount = dt.Rows.Count;

                // The four arrays run in parallel. Index k of each refers to the same page and
                // Ma_Xa pair, in the order the first query returned them, and that order is also
                // the order of the page blocks in the sheet.
                iStart = new string[recordCount];
                iSoThua = new string[recordCount];
                iTongDT = new string[recordCount];
                iMaXa = new string[recordCount];

                // Each pair starts with a count and an area of "0". A pair that gets no grouped
                // totals still prints 0 in its total row instead of an empty cell.
                foreach (DataRow dr in dt.Rows)
                {
                    // The page value is kept as text. The totals match below, the detail query
                    // filter and the page label all use this text, so they agree only if both
                    // queries render the value the same way.
                    iStart[l] = dr["TrangDDKCG"].ToString();
                    iSoThua[l] = "0";
                    iTongDT[l] = "0";
                    // Ma_Xa is kept as text and later both matched against the totals rows and
                    // quoted into the detail query.
                    iMaXa[l] = dr["Ma_Xa"].ToString();
                    l++;
                }
                // dt is released once its values are copied; the rest of the method reads only the
                // arrays.
                dt.Dispose();

                // Lay Thong tin Tong dien tich, so thua cua nhung trang co to kha dung:
                strSQL = "SELECT DISTINCT a.Ma_Xa, a.TrangDDKCG, Sum(a.Dien_Tich) AS TongDienTich, Count(a.Ma_Thua) AS TongThua ";
                // Same join as the page list, so the totals cover the same owners with Ma_DTSD
                // '1'.
                strSQL += " FROM ThuaDat AS a, ChuSd AS b ";
                // The totals test TrangDDKCG <> 0 rather than > 0, so grouped rows for negative
                // page values can come back. Those rows find no entry in the arrays and are passed
                // over by the match loop.
                strSQL += " WHERE (((a.Ma_CSD)=[b].[Ma_CSD]) AND ((a.TrangDDKCG)<>0) AND ((b.Ma_DTSD)='1')) ";
                // Gives one row per Ma_Xa and page: Dien_Tich is summed and non-null Ma_Thua
                // values are counted over every parcel of that page. For example, parcels of 120.5
                // and 80 on page 3 give TongDienTich 200.5 and TongThua 2. These totals do not use
                // the DN and DuDieuKienCapGiay conditions of the detail query, so a total can
                // include parcels that are not listed on the page.
                strSQL += " GROUP BY a.Ma_Xa, a.TrangDDKCG ";

                // Runs the totals query. dt is replaced only if a table comes back.
                m_Connection.ConnectDB(strSQL);
                l = 0;
                if (m_Connection.oDataSet.Tables.Count > 0)
                {
                    // dt now holds the grouped rows; the arrays built from the first table are not
                    // touched.
                    dt = m_Connection.oDataSet.Tables[0];
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Totals are stored at the entry of the first query with the same page
                        // and Ma_Xa; rows with no such entry are skipped.
                        for (int k = 0; k < recordCount; k++)
                        {
                            // Both sides are compared as strings, so page "3" matches only "3",
                            // and Ma_Xa must match exactly, including case and spaces. The loop
                            // does not stop at the first match. The first query returns each pair
                            // once, so at most one entry is set per grouped row.
                            if (iStart[k] == dr["TrangDDKCG"].ToString() && iMaXa[k] == dr["Ma_Xa"].ToString())
                            {
                                // The count is kept as text and later written into a String cell
                                // of the total row.
                                iSoThua[k] = dr["TongThua"].ToString();
                                // The invariant culture keeps a point as the decimal separator,
                                // which the Number cell of the total row needs. Under a culture
                                // that writes 200,5, the current-culture text would not be valid
                                // number data in the XML. With the invariant culture, 200.5 stays
                                // "200.5".
                                iTongDT[k] = Convert.ToString(dr["TongDienTich"], System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                        l++;
                    }
                }
                // Releases the totals table before the file is written.
                dt.Dispose();

                // Khoi tao tai nguyen de tao bao cao

                string strFile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\DSDuDieuKien.xls";
                // The path is the startup folder, then GlobalDefining.strMaXa, then
                // DSDuDieuKien.xls. StreamWriter creates or overwrites that file, throws if the
                // strMaXa folder does not exist, and writes UTF-8 by default. UTF-8 matches the
                // XML declaration, which names no encoding. The content is SpreadsheetML text, not
                // a binary workbook, despite the .xls name.
                StreamWriter myStreamWriter = new StreamWriter(strFile);
                // Tao file Excel Xml
                // 4. Task <Styles>
                #region
                myStreamWriter.WriteLine(@"<?xml version='1.0'?> ");
                // The mso-application processing instruction marks the XML as an Excel
                // spreadsheet, so the file opens as a workbook rather than as plain XML.
                myStreamWriter.WriteLine(@" <?mso-application progid='Excel.Sheet'?> ");
                // The default namespace and the ss prefix both map to the spreadsheet namespace,
                // so unprefixed elements and ss: attributes belong to the same schema. The x
                // prefix carries the Excel-specific attributes such as x:Family and x:FullRows.
                // The html prefix is declared for the rich-text header cells.
                myStreamWriter.WriteLine(@" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
                myStreamWriter.WriteLine(@"  xmlns:o='urn:schemas-microsoft-com:office:office'");
                myStreamWriter.WriteLine(@"  xmlns:x='urn:schemas-microsoft-com:office:excel'");
                myStreamWriter.WriteLine(@"  xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
                myStreamWriter.WriteLine(@"  xmlns:html='http://www.w3.org/TR/REC-html40'> ");
                // The document properties are constant literals written on every export; none of
                // them come from the data.
                myStreamWriter.WriteLine(@" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
                myStreamWriter.WriteLine(@" <Author>ExampleAuthor</Author> ");
                myStreamWriter.WriteLine(@" <LastAuthor>ExampleEditor</LastAuthor> ");
                myStreamWriter.WriteLine(@" <LastPrinted>2012-04-10T07:33:38Z</LastPrinted> ");
                myStreamWriter.WriteLine(@" <Created>2006-09-16T00:32:45Z</Created> ");
                myStreamWriter.WriteLine(@" <LastSaved>2012-04-10T07:34:39Z</LastSaved> ");
                myStreamWriter.WriteLine(@" <Company>Example Company</Company> ");
                myStreamWriter.WriteLine(@" <Version>12.00</Version> ");
                myStreamWriter.WriteLine(@" </DocumentProperties>");
                myStreamWriter.WriteLine(@" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
                myStreamWriter.WriteLine(@" <WindowHeight>8850</WindowHeight> ");
                myStreamWriter.WriteLine(@" <WindowWidth>11355</WindowWidth> ");
                myStreamWriter.WriteLine(@" <WindowTopX>480</WindowTopX> ");
                myStreamWriter.WriteLine(@" <WindowTopY>60</WindowTopY> ");
                // ProtectStructure True asks Excel to protect the workbook structure, so sheets
                // cannot be added, deleted or renamed until it is unprotected. The window sizes
                // above are constant view settings.
                myStreamWriter.WriteLine(@" <ProtectStructure>True</ProtectStructure> ");
                myStreamWriter.WriteLine(@" <ProtectWindows>False</ProtectWindows> ");
                myStreamWriter.WriteLine(@" </ExcelWorkbook> ");
                // Every StyleID referenced by the cells below must be declared in this block.
                // Renaming or removing an ID here means changing each cell that uses it.
                myStreamWriter.WriteLine(@" <Styles> ");
                // The Default style gives the 'Fixed' number format to any cell that does not set
                // its own NumberFormat.
                myStreamWriter.WriteLine(@" <Style ss:ID='Default' ss:Name='Normal'> ");
                myStreamWriter.WriteLine(@" <NumberFormat ss:Format='Fixed'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                // The m-prefixed styles are bold, centered and boxed on all four sides. m69715160
                // and m69715180 are used by the merged cells at each end of the page total row.
                myStreamWriter.WriteLine(@" <Style ss:ID='m69715264'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='m69715284'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                // An empty NumberFormat element sets the General format instead of inheriting
                // 'Fixed' from Default.
                myStreamWriter.WriteLine(@" <NumberFormat/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='m69715324'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='m69715344'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='m69715364'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" <NumberFormat/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='m69715160'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='m69715180'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" <NumberFormat/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                // The styles from s62 to s68 serve the title block and the spacer rows above the
                // tables, mostly without borders.
                myStreamWriter.WriteLine(@" <Style ss:ID='s62'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Borders/> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s63'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Borders/> ");
                // s63 centers bold, underlined text; row 2 uses it for the merged cell across
                // columns 3 to 9.
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'    ss:Underline='Single'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s64'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s65'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/> ");
                myStreamWriter.WriteLine(@" <Borders/> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s66'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s67'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s68'> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Arial'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                // s69, s70 and s71 have a top border and no bottom border, while s72, s73 and s89
                // have a bottom border. Stacked, the two header rows read as one boxed heading per
                // column, with the label split over two lines.
                myStreamWriter.WriteLine(@" <Style ss:ID='s69'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s70'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s71'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s72'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s73'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                // The s74 to s79 body styles draw a dotted bottom edge and solid left and right
                // edges, so parcel rows are lightly separated while the columns stay ruled. s75 is
                // left aligned, s77 right aligned, and the others are centered.
                myStreamWriter.WriteLine(@" <Style ss:ID='s74'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                myStreamWriter.WriteLine(@" <NumberFormat/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s75'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                myStreamWriter.WriteLine(@" <NumberFormat/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s76'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                // Format '0' shows the map sheet number without decimals, for example 12 as 12.
                myStreamWriter.WriteLine(@" <NumberFormat ss:Format='0'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s77'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                // Format '0.0' shows one decimal, so an area of 200 appears as 200.0 and 120.56 as
                // 120.6, while the cell keeps the full value.
                myStreamWriter.WriteLine(@" <NumberFormat ss:Format='0.0'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s78'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                myStreamWriter.WriteLine(@" <NumberFormat ss:Format='0.0'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s79'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                // s80, s81 and s88 box the count and area cells of the page total row; s81
                // right-aligns the area with one decimal.
                myStreamWriter.WriteLine(@" <Style ss:ID='s80'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" <NumberFormat/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s81'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" <NumberFormat ss:Format='0.0'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s87'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s88'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" <NumberFormat ss:Format='0.0'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s89'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                // This bottom border has no Color attribute, unlike the others, so it is drawn in
                // the default line color.
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                // s90 to s92 draw only a top border; the closing row under each page total uses
                // them to finish the box.
                myStreamWriter.WriteLine(@" <Style ss:ID='s90'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s91'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" <NumberFormat/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s92'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" <NumberFormat ss:Format='0.0'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                // s103 to s112 style the header and title text: sizes 11 to 16, centered and
                // mostly without borders. s112 right-aligns the page number line above a bottom
                // rule.
                myStreamWriter.WriteLine(@" <Style ss:ID='s103'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
                myStreamWriter.WriteLine(@" <Borders/> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'    ss:Underline='Single'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s104'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Borders/> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s105'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
                myStreamWriter.WriteLine(@" <Borders/> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/> ");
                // Protection Protected='0' unlocks cells that use s105; it only takes effect when
                // the worksheet is protected.
                myStreamWriter.WriteLine(@" <Protection ss:Protected='0'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s106'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Borders/> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s107'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/> ");
                myStreamWriter.WriteLine(@" <Borders/> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s109'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
                myStreamWriter.WriteLine(@" <Borders/> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s110'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='16' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s111'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='12' ss:Bold='1'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" <Style ss:ID='s112'> ");
                myStreamWriter.WriteLine(@" <Alignment ss:Horizontal='Right' ss:Vertical='Top'/> ");
                myStreamWriter.WriteLine(@" <Borders> ");
                myStreamWriter.WriteLine(@" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
                myStreamWriter.WriteLine(@"   ss:Color='#000000'/> ");
                myStreamWriter.WriteLine(@" </Borders> ");
                myStreamWriter.WriteLine(@" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/> ");
                myStreamWriter.WriteLine(@" </Style> ");
                myStreamWriter.WriteLine(@" </Styles> ");
                // <4. Task Styles>
                #endregion
                string strTieuDe = "Các trường hợp đủ điều kiện cấp giấy chứng nhận";
                // A checked radio button replaces the default title. The checks run in order, so
                // rdoBienDong's text wins if both report Checked; with neither checked, the
                // default stays.
                if (rdoCapDoi.Checked == true)
                    strTieuDe = "Các trường hợp đủ điều kiện cấp lại, cấp đổi giấy chứng nhận";
                if (rdoBienDong.Checked == true)
                    strTieuDe = "Các trường hợp đủ điều kiện đăng ký biến động về giấy chứng nhận"; 


                // 4. Task: Worksheet
                myStreamWriter.WriteLine(" <Worksheet ss:Name='DSDuDKCapGiay'>");
                // ExpandedColumnCount 12 matches the widest header rows, and ExpandedRowCount caps
                // the rows the table may hold. The sheet gets 7 title rows, 7 rows per page block
                // and 3 rows per parcel. For example, 10 pages of 20 parcels give 7 + 70 + 600 =
                // 677 rows, well inside the cap Excel checks when it loads the table.
                myStreamWriter.WriteLine(" <Table ss:ExpandedColumnCount='12' ss:ExpandedRowCount='99999' x:FullColumns='1'");
                myStreamWriter.WriteLine("  x:FullRows='1' ss:DefaultRowHeight='15'>");
                // The Column elements set widths from left to right. Span='1' makes the third
                // entry cover columns 3 and 4, which is why the next entry restates its position
                // with Index='5'. Columns after 9 keep the default width.
                myStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.75'/> ");
                myStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='99'/> ");
                myStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33' ss:Span='1'/> ");
                myStreamWriter.WriteLine(" <Column ss:Index='5' ss:AutoFitWidth='0' ss:Width='44.25'/> ");
                myStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='30.75'/> ");
                myStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='58.5'/> ");
                myStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='75'/> ");
                myStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='84.75'/> ");
                // MergeAcross counts extra columns: '1' joins columns 1 and 2, and '6' joins
                // columns 3 to 9. The three trailing cells fill columns 10 to 12, so the row spans
                // exactly the 12 declared columns.
                myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'> ");
                myStreamWriter.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s105'><Data ss:Type='String'>ỦY BAN NHÂN DÂN </Data></Cell> ");
                myStreamWriter.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s106'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s62'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s62'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s62'/> ");
                myStreamWriter.WriteLine(" </Row> ");
                myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'> ");
                // strTenXa is upper-cased into the merged left cell, under the line written above
                // it.
                myStreamWriter.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s107'><Data ss:Type='String'>" + strTenXa.ToUpper() + " </Data></Cell> ");
                myStreamWriter.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s63'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s64'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s64'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s64'/> ");
                myStreamWriter.WriteLine(" </Row> ");
                myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'> ");
                // One merged cell covering two columns plus ten single cells again make 12
                // columns.
                myStreamWriter.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s103'><Data ss:Type='String'>" + strTenHuyen.ToUpper() + " </Data></Cell> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s65'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s63'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s64'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s64'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s64'/> ");
                myStreamWriter.WriteLine(" </Row> ");
                myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.25'>");
                // Constant text; nothing from the data goes into this cell.
                myStreamWriter.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s104'><Data ss:Type='String'>Số:              /DSTB-</Data></Cell> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s66'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s66'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s66'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s66'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s66'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s66'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s66'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s67'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s67'/> ");
                myStreamWriter.WriteLine(" <Cell ss:StyleID='s67'/> ");
                myStreamWriter.WriteLine(" </Row> ");
                // dòng DANH SÁCH CÔNG KHAI
                myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21.75'>  ");
                // MergeAcross='8' spans columns 1 to 9, the width of the body tables, so the title
                // is centered over the listing rather than over all 12 columns.
                myStreamWriter.WriteLine(" <Cell ss:MergeAcross='8' ss:StyleID='s110'><Data ss:Type='String'>DANH SÁCH CÔNG KHAI</Data></Cell> ");
                myStreamWriter.WriteLine(" </Row> ");
                // dòng Các trường hợp đủ điều kiện cấp giấy CNQSD đất
                myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.1875' ss:StyleID='s68'> ");
                // strTieuDe carries the text chosen from the radio buttons above.
                myStreamWriter.WriteLine(" <Cell ss:MergeAcross='8' ss:StyleID='s111'><Data ss:Type='String'>" + strTieuDe + "</Data></Cell> ");
                myStreamWriter.WriteLine(" </Row> ");
                // dòng Tại xã.., huyện.., tỉnh..
                myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0625'> ");
                // The place line joins strTenHuyen, strTenXa and strTenTinh in that order after
                // the constant prefix. Unlike the header cells, these values are not upper-cased
                // here.
                myStreamWriter.WriteLine(" <Cell ss:MergeAcross='8' ss:StyleID='s111'><Data ss:Type='String'>Tại " + strTenHuyen + ", " + strTenXa + ", " + strTenTinh + " </Data></Cell> ");
                myStreamWriter.WriteLine(" </Row> ");
                // The running number is set to 1 once and is not reset per page, so numbering
                // continues across page blocks. If page 1 lists 3 parcels, the first parcel on
                // page 2 is numbered 4.
                l = 1; //On dinh stt tung loai nguoi su dung
                // Page blocks follow the order of the arrays, which is the order in which the
                // first query returned the page and Ma_Xa pairs.
                for (n = 0; n < recordCount; n++)
                {
                    // Lay danh sach nguoi su dung co Dien Tich nam tren nhung trang co to kha dung:
                    strSQL = "SELECT b.ThuTuDSDDKCG, b.TrangDDKCG, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, b.SH_BD, b.Dien_Tich, b.DienTichTho, b.Ma_Thua, c.MDSuDung, b.NguonGoc, b.NguonGocTat, b.ThoiDiemSuDungDat, a.Ma_Xa ";
                    // LoaiDat is joined through MA_MDSD to supply the purpose text MDSuDung. A
                    // parcel whose MA_MDSD has no LoaiDat row does not appear in the listing.
                    strSQL += "  FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c ";
                    // Abs makes a flag stored as -1 pass the same test as one stored as 1. Only
                    // parcels with both DN and DuDieuKienCapGiay set are listed.
                    strSQL += " WHERE a.Ma_CSD=b.Ma_CSD AND b.MA_MDSD=c.MDSuDung AND Abs(DN)=1 AND Abs([DuDieuKienCapGiay])=1 ";
                    // The listing filters on the page number and the parcel's Ma_Xa. The page value
                    // is spliced into the SQL as the text read by the first query.
                    strSQL = strSQL + " and a.Ma_DTSD = '1' and b.TrangDDKCG = " + iStart[n];
                    // Doubling single quotes keeps a quote inside Ma_Xa from ending the string
                    // literal; a value a'b is sent as 'a''b'.
                    strSQL += " and b.Ma_Xa = '" + iMaXa[n].Replace("'", "''") + "'";
                    // Sets the row order within a page: first the codetendc and codeten fields,
                    // then Ho_CSD and Ma_CSD, then Dia_danh, SH_BD and Ma_Thua for rows that tie
                    // on all earlier keys.
                    strSQL += " ORDER BY  codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD, a.Ma_CSD ,Dia_danh, SH_BD, Ma_Thua ";
                    m_Connection.ConnectDB(strSQL);
                    // When the detail query returns no table, this page block is left out,
                    // including its total row. An empty table still produces the headers, a blank
                    // row and the total.
                    if (m_Connection.oDataSet.Tables.Count > 0)
                    {
                        dt = m_Connection.oDataSet.Tables[0];
                        recordCount1 = dt.Rows.Count;
                        // A merged blank spacer row separates each page block from the one before
                        // it.
                        myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.1875' ss:StyleID='s68'> ");
                        myStreamWriter.WriteLine(" <Cell ss:MergeAcross='8' ss:StyleID='s109'/> ");
                        myStreamWriter.WriteLine(" </Row> ");
                        // dòng hàng chữ: Trang số:
                        myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25' ss:StyleID='s68'> ");
                        // The page label shows the page text exactly as the first query returned
                        // it.
                        myStreamWriter.WriteLine(" <Cell ss:MergeAcross='8' ss:StyleID='s112'><Data ss:Type='String'>Trang số: " + iStart[n] + " </Data></Cell> ");
                        myStreamWriter.WriteLine(" </Row> ");
                        // The first header row has nine cells, one per body column; each label
                        // continues in the row below.
                        myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0625'> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>Số</Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>Tên người sử dụng đất</Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s70'><Data ss:Type='String'>Tờ bản</Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s70'><Data ss:Type='String'>Thửa </Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>Diện tích</Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>Đất ở </Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s70'><Data ss:Type='String'>Mục đích</Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>Thời điểm bắt đầu </Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>Nguồn gốc </Data></Cell> ");
                        myStreamWriter.WriteLine(" </Row> ");
                        // dòng 2 (khác)
                        myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0625'> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s72'><Data ss:Type='String'>TT</Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s89'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>bản đồ</Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>số</Data></Cell> ");
                        // The ss:Data element switches to the HTML namespace so the unit can carry
                        // bold and superscript markup, showing m with a raised 2. The element
                        // spans two WriteLine calls and is complete only after the second.
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s72'><ss:Data ss:Type='String' ");
                        myStreamWriter.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s72'><ss:Data ss:Type='String'");
                        myStreamWriter.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s72'><Data ss:Type='String'>sử dụng</Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s72'><Data ss:Type='String'>sử dụng đất</Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s72'><Data ss:Type='String'>sử dụng đất</Data></Cell> ");
                        myStreamWriter.WriteLine(" </Row> ");
                        // dòng thông tin ngươi sử dụng đất //

                        string strNguonGoc2 = "";
                        // strNguonGoc2 and strNguonGoc3 live outside the row loop and are cleared
                        // only in the full-origin branch. When chkCheckNguonGocTat is checked they
                        // are not assigned, so they stay empty unless an earlier row took the
                        // other branch.
                        string strNguonGoc3 = "";
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Dia_danhO is trimmed before it is compared and printed as the
                            // address.
                            string strDiaDanh = dr["Dia_danhO"].ToString().Trim();
                            // When the address equals this constant text, Dia_Chi is printed
                            // instead, as read and without trimming.
                            if (strDiaDanh == "Xâm canh" || strDiaDanh == "Xâm canh" || strDiaDanh == "Xâm canh" || strDiaDanh == "Xâm canh")
                            {
                                strDiaDanh = dr["Dia_Chi"].ToString();
                            }
                            string strNguonGoc;
                            // The checkbox is read once per row. When it is checked, NguonGocTat
                            // is printed whole on the first origin line, with no splitting.
                            if (chkCheckNguonGocTat.Checked == true)
                            {
                                strNguonGoc = dr["NguonGocTat"].ToString();
                            }
                            else
                            {
                                strNguonGoc = dr["NguonGoc"].ToString();
                                // Splitting on single spaces keeps empty entries for runs of
                                // spaces, and those entries count toward the word limits below; "a
                                // b" splits into "a", "" and "b".
                                char[] chars = { ' ' };
                                string[] sNguonGoc = new string[0];
                                sNguonGoc = strNguonGoc.Split(chars);
                                strNguonGoc3 = "";
                                strNguonGoc2 = "";
                                // The origin text is spread over up to three printed lines by
                                // entry count. With at most three entries it stays whole on line
                                // one. With four to six, entries 1 to 3 form line one and the rest
                                // line two. With seven or more, entries 4 to 6 form line two and
                                // all remaining entries line three. For "a b c d e f g h" the
                                // lines are "a b c", "d e f" and "g h".
                                if (sNguonGoc.Length > 3)
                                {
                                    strNguonGoc = sNguonGoc[0].ToString().Trim() + " " + sNguonGoc[1].ToString().Trim() + " " + sNguonGoc[2].ToString().Trim();
                                    if (sNguonGoc.Length > 6)
                                    {
                                        strNguonGoc2 = sNguonGoc[3].ToString().Trim() + " " + sNguonGoc[4].ToString().Trim() + " " + sNguonGoc[5].ToString().Trim();
                                        for (int i = 6; i < sNguonGoc.Length; i++)
                                        {
                                            // Each entry is added with a leading space, and the
                                            // Trim afterwards removes the first one: g and h build
                                            // " g h", which becomes "g h".
                                            strNguonGoc3 = strNguonGoc3 + " " + sNguonGoc[i].ToString().Trim();
                                        }
                                        strNguonGoc3 = strNguonGoc3.Trim();
                                    }
                                    else
                                    {
                                        // The four-to-six case joins entries from index 3 onward
                                        // the same way; "a b c d e" gives "d e" as line two.
                                        for (int i = 3; i < sNguonGoc.Length; i++)
                                        {
                                            strNguonGoc2 = strNguonGoc2 + " " + sNguonGoc[i].ToString().Trim();
                                        }
                                        strNguonGoc2 = strNguonGoc2.Trim();
                                    }

                                }
                            }
                            // dòng chứa mã số và tên NSD
                            myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.0625'> ");
                            // The running number l is written as a Number, the sheet and parcel
                            // text as read from the row, and the area in invariant format.
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='Number'>" + l + "</Data></Cell> ");
                            // SecurityElement.Escape replaces &, <, >, the double quote and the
                            // apostrophe with XML entities, so a name containing & or < keeps the
                            // XML well formed. HoTen is Ho_CSD and Ten_CSD joined by two spaces in
                            // the query.
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s75'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["HoTen"].ToString()) + "</Data></Cell> ");
                            // SH_BD and Ma_Thua are written as Number cells straight from their
                            // text; s76 shows the map sheet as a whole number, and s74 centers the
                            // parcel number.
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='Number'>" + dr["SH_BD"].ToString() + "</Data></Cell> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='Number'>" + dr["Ma_Thua"].ToString() + "</Data></Cell> ");
                            // Dien_Tich goes through the invariant culture so the decimal
                            // separator is a point, as Number data needs. With s77, an area of
                            // 200.5 shows as 200.5 and 200 shows as 200.0.
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='Number'>" + Convert.ToString(dr["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                            // A residential area whose text is empty (a null field gives "") or
                            // "0" leaves a bordered blank cell instead of printing 0.0. The test
                            // uses the current culture's text, while the printed value uses the
                            // invariant one.
                            if (dr["DienTichTho"].ToString() != "" && dr["DienTichTho"].ToString() != "0")
                            {
                                myStreamWriter.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='Number'>" + Convert.ToString(dr["DienTichTho"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                            }
                            else
                            {
                                // The blank cell still carries s77, so the column borders continue
                                // down the row.
                                myStreamWriter.WriteLine("<Cell ss:StyleID='s77'/>");
                            }
                            // The purpose text comes from LoaiDat. The next cell is written empty,
                            // so the eighth column is blank in every parcel row.
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["MDSuDung"].ToString()) + "</Data></Cell> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                            // strNguonGoc is the first line of the origin text, or the short form
                            // when the checkbox is checked.
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strNguonGoc) + "</Data></Cell> ");
                            myStreamWriter.WriteLine(" </Row> ");

                            // dòng chứa địa chỉ NSD và nguồn gốc đất phần 2
                            myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.0625'> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s74'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s75'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strDiaDanh) + "</Data></Cell> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s76'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s74'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s77'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s77'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strNguonGoc2) + "</Data></Cell> ");
                            myStreamWriter.WriteLine(" </Row> ");

                            // dòng chứa nguồn gốc đất phần 3 (neu co)
                            myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.0625'> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s74'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s75'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s76'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s74'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s77'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s77'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                            myStreamWriter.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strNguonGoc3) + "</Data></Cell> ");
                            myStreamWriter.WriteLine(" </Row> ");
                            // l advances once per parcel, not once per sheet row.
                            l++;
                            // j1 is a form field that counts rows for the progress bar, and this
                            // method does not reset it at the start. When it passes 100, it goes
                            // back to 0 and the bar is set to 0. Starting from 0, the bar restarts
                            // after every 101 parcels.
                            j1++;
                            if (j1 > 100)
                            {
                                j1 = 0;
                                progressBar.Value = 0;
                            }
                            // PerformStep advances the bar's Value by its Step, stopping at
                            // Maximum; both are set outside this method.
                            progressBar.PerformStep();
                        }
                        // A blank row after the parcels closes the body with the same dotted and
                        // side borders before the total row.
                        myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='14.0625'> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s74'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s75'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s76'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s74'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s77'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s77'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s78'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s79'/> ");
                        myStreamWriter.WriteLine(" </Row> ");
                        // The total row merges columns 1 to 3 for the label. It puts the parcel
                        // count in column 4 as a String and the summed area in column 5 as a
                        // Number styled s81, then merges columns 7 to 9, nine columns in all. The
                        // figures come from the totals arrays at index n, not from the rows listed
                        // above.
                        myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18'> ");
                        myStreamWriter.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='m69715160'><Data ss:Type='String'>Cộng trang</Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s80'><Data ss:Type='String'>" + iSoThua[n] + "</Data></Cell> ");
                        // iTongDT[n] is the invariant text from the totals query, or "0" when no
                        // grouped row matched this page and Ma_Xa.
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + iTongDT[n] + "</Data></Cell> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s88'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='m69715180'/> ");
                        myStreamWriter.WriteLine(" </Row> ");
                        // A row of cells with only a top border draws the bottom rule under the
                        // total row.
                        myStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18'> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s90'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s90'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s90'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s91'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s92'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s92'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s91'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s91'/> ");
                        myStreamWriter.WriteLine(" <Cell ss:StyleID='s91'/> ");
                        myStreamWriter.WriteLine(" </Row> ");
                    }
                }
                // phan ket thuc va khai bao trang in
                myStreamWriter.WriteLine(" </Table>");
                // The worksheet options are constant print and view settings. PageMargins are in
                // inches, for example 0.7 on the left and 0.4 on the right.
                myStreamWriter.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
                myStreamWriter.WriteLine(" <PageSetup> ");
                myStreamWriter.WriteLine(" <Header x:Margin='0'/> ");
                myStreamWriter.WriteLine(" <Footer x:Margin='0'/> ");
                myStreamWriter.WriteLine(" <PageMargins x:Bottom='0.5' x:Left='0.7' x:Right='0.4' x:Top='0.5'/> ");
                myStreamWriter.WriteLine(" </PageSetup> ");
                myStreamWriter.WriteLine(" <Unsynced/> ");
                myStreamWriter.WriteLine(" <Print> ");
                myStreamWriter.WriteLine(" <ValidPrinterInfo/> ");
                myStreamWriter.WriteLine(" <PaperSizeIndex>9</PaperSizeIndex> ");
                myStreamWriter.WriteLine(" <HorizontalResolution>300</HorizontalResolution> ");
                myStreamWriter.WriteLine(" <VerticalResolution>300</VerticalResolution> ");
                myStreamWriter.WriteLine(" </Print> ");
                // The zoom, first visible row and active cell are constant view settings, written
                // the same way however many rows the export produced.
                myStreamWriter.WriteLine(" <Zoom>115</Zoom> ");
                myStreamWriter.WriteLine(" <Selected/> ");
                myStreamWriter.WriteLine(" <TopRowVisible>3</TopRowVisible> ");
                myStreamWriter.WriteLine(" <Panes> ");
                myStreamWriter.WriteLine(" <Pane> ");
                myStreamWriter.WriteLine(" <Number>3</Number> ");
                myStreamWriter.WriteLine(" <ActiveRow>53</ActiveRow> ");
                myStreamWriter.WriteLine(" <ActiveCol>9</ActiveCol> ");
                myStreamWriter.WriteLine(" </Pane> ");
                myStreamWriter.WriteLine(" </Panes> ");
                myStreamWriter.WriteLine(" <ProtectObjects>False</ProtectObjects> ");
                myStreamWriter.WriteLine(" <ProtectScenarios>False</ProtectScenarios> ");
                // The Allow elements let users format cells, resize rows and columns, and sort
                // when the sheet is protected.
                myStreamWriter.WriteLine(" <AllowFormatCells/> ");
                myStreamWriter.WriteLine(" <AllowSizeCols/> ");
                myStreamWriter.WriteLine(" <AllowSizeRows/> ");
                myStreamWriter.WriteLine(" <AllowSort/> ");
                myStreamWriter.WriteLine(" </WorksheetOptions> ");
                myStreamWriter.WriteLine(" </Worksheet> ");
                myStreamWriter.WriteLine(" </Workbook> ");
                // Close flushes the buffered text and releases the file. The workbook on disk is
                // incomplete until then, so this call must come before the file is opened below.
                myStreamWriter.Close();
                // Resets the bar once the export is written.
                progressBar.Value = 0;
                // The message box is modal, so the file is opened only after the user dismisses
                // it.
                System.Windows.Forms.MessageBox.Show("Da tao xong danh sach du dieu kien cap giay chung nhan, vui long xem file excel !", GlobalDefining.messCaption);
                // With shell execution, which .NET Framework uses by default here, the path opens
                // in the program registered for .xls files, and that program then loads the
                // SpreadsheetML written above.
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\DSDuDieuKien.xls");
            }
        }
    }
}
