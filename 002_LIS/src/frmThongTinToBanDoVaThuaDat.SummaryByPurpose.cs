/*
 * Totals parcel area and parcel count per map sheet and land use code for the chosen commune, and
 * saves them as a two-sheet XML spreadsheet. First it runs one aggregate query for each map sheet
 * and code through DALThuaDat, reading each result back from its oDataSet into two N × 60 arrays,
 * so all database work ends before any row is written. It then writes the workbook text in a fixed
 * order, styles first and the two worksheets after, because every cell and column names a style by
 * ID. The map sheets come from the cbSoToBD items, the commune from GlobalDefining.strMaXa, and
 * pgbDuLieu moves during the queries.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;


namespace LIS
{
    public partial class frmThongTinToBanDoVaThuaDat : Form
    {
        /// <summary>
        /// Bieu Tong hop to thua Theo Muc dich su dung dat
        /// </summary>
        #region
        //Xây dựng bảng tổng hợp tờ thửa theo mục đích sử dụng đất
        private void Tong_hop_theo_muc_dich()
        {
            // Builds a two-sheet SpreadsheetML workbook. The first sheet holds the summed
            // Dien_Tich per map sheet and use code; the second holds the parcel counts, with the
            // same layout. Output path: Application.StartupPath, then the commune code folder,
            // then BieuTongHopToThua.xls. The content is XML text, not the binary .xls format.
            string strExportExcelFile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\BieuTongHopToThua.xls";
            // StreamWriter(path) creates the file or overwrites an existing one. It does not
            // create directories, so the commune folder must already exist, or this throws before
            // any query runs. It writes UTF-8, which matches the XML declaration that names no
            // encoding and carries the Vietnamese text. The file stays open through the whole
            // query loop and is closed only at the end.
            StreamWriter mywrite = new StreamWriter(strExportExcelFile);
            //Lấy tổng số tờ bản đồ
            int iTotalToBD = this.cbSoToBD.Items.Count;
            //Khai bao cac mang chua so to ban do
            string[] arrToBD = new string[iTotalToBD];
            //Khai bao mang 1 chieu luu so Ma Doi tuong SDD
            string[] arrDoiTuongSuDung = new string[60];
            //Khai bao mang luu so dien tich SDD
            double[,] arrDoiTuongSuDung_DienTich = new double[iTotalToBD, 60];
            //Khai bao mang luu giá trị số thửa
            int[,] arrDoiTuongSuDung_TotalThua = new int[iTotalToBD, 60];
            // The order of the combo items sets the order of the data rows on both sheets. Each
            // item's Text is used as the SQL filter and as the row label. With no items N is 0: no
            // queries run, no data rows are written, and the file still gets its headers, totals
            // and signature rows.
            for (int i = 0; i < iTotalToBD; i++)
            {
                // The item texts are copied once into arrToBD, so the query loop and both
                // row-writing loops use the same snapshot. Index i is both the first index of the
                // two result arrays and the row order on both sheets. The combo order is kept as
                // it is: with items '1', '2', '10' the rows come out in that order, not re-sorted,
                // and a duplicate text would give two identical rows.
                arrToBD[i] = this.cbSoToBD.Items[i].Text;
            }
            // Index j in this list becomes column j + 3 on both sheets: index 0 (LUC) lands in
            // column 3 and index 59 (MVK) in column 62. The order here must match the code header
            // row and the group merges above it. Indexes 0 to 24 sit under the 25-column
            // agricultural heading, 25 to 53 under the 29-column non-agricultural heading, and 54
            // to 56 and 57 to 59 under the two three-column headings. Check: 2 + 25 + 29 + 3 + 3 =
            // 62.
            arrDoiTuongSuDung[0] = "LUC";
            // Indexes 0 to 2 (LUC, LUK, LUN) are columns 3 to 5, the three columns under the LUA
            // heading in row 6. Every code sits at column index + 3, so moving a code in this list
            // moves its data to another column on both sheets while the headers written later stay
            // where they are.
            arrDoiTuongSuDung[1] = "LUK";
            arrDoiTuongSuDung[2] = "LUN";
            // Index 3 (COC) is column 6, the single unlabelled cell that follows LUA in the group
            // heading row.
            arrDoiTuongSuDung[3] = "COC";
            // Indexes 4 and 5 (BHK, NHK) are columns 7 and 8, under the two-column HNK heading.
            arrDoiTuongSuDung[4] = "BHK";
            arrDoiTuongSuDung[5] = "NHK";
            // Indexes 6 to 8 (LNC, LNQ, LNK) are columns 9 to 11, under the three-column CLN
            // heading.
            arrDoiTuongSuDung[6] = "LNC";
            arrDoiTuongSuDung[7] = "LNQ";
            arrDoiTuongSuDung[8] = "LNK";
            // Indexes 9 to 12 are columns 12 to 15 under RSX. Index 10 (RST) falls on column 13,
            // which the area sheet gives its own column style s97 and whose header cell uses s80
            // instead of the neighbouring s74.
            arrDoiTuongSuDung[9] = "RSN";
            arrDoiTuongSuDung[10] = "RST";
            arrDoiTuongSuDung[11] = "RSK";
            arrDoiTuongSuDung[12] = "RSM";
            // Indexes 13 to 16 (RPN to RPM) are columns 16 to 19, under the four-column RPH
            // heading.
            arrDoiTuongSuDung[13] = "RPN";
            arrDoiTuongSuDung[14] = "RPT";
            arrDoiTuongSuDung[15] = "RPK";
            arrDoiTuongSuDung[16] = "RPM";
            // Indexes 17 to 20 (RDN to RDM) are columns 20 to 23, under the four-column RDD
            // heading.
            arrDoiTuongSuDung[17] = "RDN";
            arrDoiTuongSuDung[18] = "RDT";
            arrDoiTuongSuDung[19] = "RDK";
            arrDoiTuongSuDung[20] = "RDM";
            // Indexes 21 and 22 (TSL, TSN) are columns 24 and 25, under the two-column NTS
            // heading.
            arrDoiTuongSuDung[21] = "TSL";
            arrDoiTuongSuDung[22] = "TSN";
            // Index 23 (LMU) is column 26; it and the next code are the two single unlabelled
            // cells that close the 25-column agricultural block in row 6.
            arrDoiTuongSuDung[23] = "LMU";
            arrDoiTuongSuDung[24] = "NKH";
            // Index 25 opens the non-agricultural block: indexes 25 and 26 (ONT, ODT) are columns
            // 28 and 29, under the two-column heading written as 0TC. The header cells for these
            // two columns are literal text of their own, so the query still matches only the
            // strings in this list.
            arrDoiTuongSuDung[25] = "ONT";
            arrDoiTuongSuDung[26] = "ODT";
            // Indexes 27 and 28 (TSC, TSK) are columns 30 and 31, under the two-column CTS
            // heading.
            arrDoiTuongSuDung[27] = "TSC";
            arrDoiTuongSuDung[28] = "TSK";
            // Indexes 29 and 30 (CQP, CAN) are columns 32 and 33, the two single unlabelled cells
            // after CTS in row 6.
            arrDoiTuongSuDung[29] = "CQP";
            arrDoiTuongSuDung[30] = "CAN";
            // Indexes 31 to 34 (SKK to SKX) are columns 34 to 37, under the four-column CSK
            // heading.
            arrDoiTuongSuDung[31] = "SKK";
            arrDoiTuongSuDung[32] = "SKC";
            arrDoiTuongSuDung[33] = "SKS";
            arrDoiTuongSuDung[34] = "SKX";
            // Indexes 35 to 47, from DGT to DRA, are the thirteen columns 38 to 50 under CCC, the
            // widest group heading in row 6 (MergeAcross 12).
            arrDoiTuongSuDung[35] = "DGT";
            arrDoiTuongSuDung[36] = "DTL";
            arrDoiTuongSuDung[37] = "DNL";
            arrDoiTuongSuDung[38] = "DBV";
            arrDoiTuongSuDung[39] = "DVH";
            arrDoiTuongSuDung[40] = "DYT";
            arrDoiTuongSuDung[41] = "DGD";
            arrDoiTuongSuDung[42] = "DTT";
            arrDoiTuongSuDung[43] = "DKH";
            arrDoiTuongSuDung[44] = "DXH";
            arrDoiTuongSuDung[45] = "DCH";
            arrDoiTuongSuDung[46] = "DDT";
            arrDoiTuongSuDung[47] = "DRA";
            // Indexes 48 and 49 (TON, TIN) are columns 51 and 52, under the two-column TTN
            // heading.
            arrDoiTuongSuDung[48] = "TON";
            arrDoiTuongSuDung[49] = "TIN";
            // Index 50 (NTD) is column 53, a single unlabelled cell between TTN and SMN.
            arrDoiTuongSuDung[50] = "NTD";
            // Indexes 51 and 52 (SON, MNC) are columns 54 and 55 under SMN; index 53 (PNK) after
            // them is column 56, the last of the 29 non-agricultural columns.
            arrDoiTuongSuDung[51] = "SON";
            arrDoiTuongSuDung[52] = "MNC";
            arrDoiTuongSuDung[53] = "PNK";
            // Indexes 54 to 56 (BCS, DCS, NCS) are columns 57 to 59, under CSD in row 6 and the
            // first three-column heading in row 5.
            arrDoiTuongSuDung[54] = "BCS";
            arrDoiTuongSuDung[55] = "DCS";
            arrDoiTuongSuDung[56] = "NCS";
            // Indexes 57 to 59 (MVT, MVR, MVK) are columns 60 to 62 under MVB, so index 59 lands
            // on column 62, styled s99 on the area sheet. A parcel whose Ma_MDSD matches none of
            // these 60 strings has no column, so it is left out of every row sum and every total
            // on both sheets.
            arrDoiTuongSuDung[57] = "MVT";
            arrDoiTuongSuDung[58] = "MVR";
            arrDoiTuongSuDung[59] = "MVK";
            // The first assignment inside the inner loop rebuilds this text from scratch, so no
            // filter from an earlier sheet and code pair carries over to the next query.
            string sql;
            // Doubling single quotes keeps the commune code inside its SQL string literal. A null
            // code becomes empty text, so Replace is never called on null.
            string strMaXaSql = (GlobalDefining.strMaXa ?? "").Replace("'", "''");
            // One query runs for each map sheet and code pair: N sheets give 60 × N queries, e.g.
            // 20 sheets give 1200.
            for (int i = 0; i < iTotalToBD; i++)
            {
                // The bound 60 must equal the length of the code list and the second dimension of
                // both result arrays.
                for (int j = 0; j < 60; j++)
                {
                    // The query filters on one Ma_MDSD and also groups by it, so it returns at
                    // most one row. That is why only Rows[0] is read.
                    sql = "Select Ma_MDSD, sum(Dien_Tich) as DienTich, count(Ma_Thua) as soThua from ThuaDat ";
                    // SH_BD is compared without quotes, so each combo item text must be plain
                    // numeric text for the query to parse. The same text goes into a Number cell
                    // on the count sheet.
                    sql = sql + " Where Ma_Xa = '" + strMaXaSql + "'  and SH_BD = " + arrToBD[i];
                    // The codes come from the fixed list above and hold no quote marks, so they go
                    // straight into the literal. The test is plain equality with the code, so for
                    // j = 0 only parcels whose Ma_MDSD equals 'LUC' are counted.
                    sql = sql + " and Ma_MDSD = '" + arrDoiTuongSuDung[j] + "'";
                    // Grouping on the one code left after the filter gives one group when any
                    // parcel matches and no rows when none does, which is the case the Rows.Count
                    // test below handles. Sum(Dien_Tich) and count(Ma_Thua) are then taken over
                    // that single group.
                    sql = sql + " Group by Ma_MDSD ";
                    // Both cells are zeroed before the query. A code with no parcels on this
                    // sheet, or a query that returns no table, therefore leaves 0. The arrays
                    // already start at zero, so this matters only if the loop is ever reused.
                    arrDoiTuongSuDung_DienTich[i, j] = 0;
                    arrDoiTuongSuDung_TotalThua[i, j] = 0;
                    // The query goes to DALThuaDat, and its result is read back from
                    // DALThuaDat.oDataSet right after the call, before the next query is built.
                    // The two arrays are the only place the results are kept, so every later write
                    // reads from them, never from the data set.
                    DALThuaDat.ConnectDB(sql);
                    // When no table comes back, the cells stay 0 and the progress bar is not
                    // stepped for this pair.
                    if (DALThuaDat.oDataSet.Tables.Count > 0)
                    {
                        // Only the first table is read, as the query has a single SELECT.
                        DataTable tbl = DALThuaDat.oDataSet.Tables[0];
                        // No rows is the normal result for a code with no parcels on this sheet:
                        // for example a sheet with no LUK parcels leaves both cells [i, 1] at 0,
                        // and both sheets then write a blank cell in column 4 of that row.
                        if (tbl.Rows.Count > 0)
                        {
                            DataRow r = tbl.Rows[0];
                            // TryParse sets the out value to 0 when the text does not parse. A SUM
                            // that comes back as DBNull turns into empty text and ends as 0, and 0
                            // is written as a blank cell.
                            double.TryParse(r["DienTich"].ToString(), out arrDoiTuongSuDung_DienTich[i, j]);
                            // The count follows the same rule: anything that does not parse as an
                            // int becomes 0.
                            int.TryParse(r["soThua"].ToString(), out arrDoiTuongSuDung_TotalThua[i, j]);
                        }
                        // The bar wraps. When Value reaches 100 it drops back to 0 instead of
                        // stopping, so it shows activity, not the share of the 60 × N queries
                        // already done.
                        if (this.pgbDuLieu.Value < 100)
                        {
                            // PerformStep adds the bar's Step to Value, so how many queries fill
                            // the bar once depends on that Step; with a Step of 1, one hundred
                            // sheet and code pairs fill it.
                            pgbDuLieu.PerformStep();
                        }
                        else
                        {
                            // The reset happens on the pair after Value reaches 100, so that pair
                            // moves the bar back to empty instead of stepping it. With 20 map
                            // sheets, 1200 queries and a Step of 1, the bar fills and empties
                            // about a dozen times.
                            pgbDuLieu.Value = 0;
                        }
                    }
                }
            }
            // The mso-application processing instruction marks the file as an Excel XML
            // spreadsheet, so the shell opens it in Excel even though the content is XML.
            mywrite.WriteLine("<?xml version='1.0'?>");
            mywrite.WriteLine("<?mso-application progid='Excel.Sheet'?>");
            // The default namespace and the ss prefix are the same URI, so unprefixed elements and
            // ss: attributes belong to the same schema.
            mywrite.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            // The o prefix names the office namespace, which DocumentProperties and
            // OfficeDocumentSettings below also set as their own default namespace.
            mywrite.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            // The x prefix is used by attributes further down, such as x:FullColumns, x:FullRows,
            // x:Family, x:Orientation and x:Margin. XML requires every prefix to be declared in
            // scope, so without this line those attributes would make the file fail to parse.
            mywrite.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
            mywrite.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            // All namespace declarations sit on the root element, so they are in scope for every
            // element of both worksheets and the prefixes need no repeating.
            mywrite.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
            // These document properties are constant text, the same in every generated file;
            // nothing from this run goes into them.
            mywrite.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            mywrite.WriteLine("  <Author>UserOne</Author>");
            mywrite.WriteLine("  <LastAuthor>UserTwo</LastAuthor>");
            mywrite.WriteLine("  <LastPrinted>2013-03-05T04:02:07Z</LastPrinted>");
            mywrite.WriteLine("  <Created>2007-08-31T01:27:08Z</Created>");
            mywrite.WriteLine("  <LastSaved>2013-03-15T07:16:34Z</LastSaved>");
            mywrite.WriteLine("  <Company>MELLAZA</Company>");
            mywrite.WriteLine("  <Version>14.00</Version>");
            mywrite.WriteLine("</DocumentProperties>");
            mywrite.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            // AllowPNG is an empty flag element; its presence alone is the setting.
            mywrite.WriteLine(" <AllowPNG/>");
            mywrite.WriteLine(" </OfficeDocumentSettings>");
            mywrite.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            // Window size and position only decide how the workbook window first opens; they have
            // no effect on the data, the formulas or printing.
            mywrite.WriteLine("  <WindowHeight>8850</WindowHeight>");
            mywrite.WriteLine(" <WindowWidth>15195</WindowWidth>");
            mywrite.WriteLine(" <WindowTopX>0</WindowTopX>");
            mywrite.WriteLine("  <WindowTopY>90</WindowTopY>");
            // ActiveSheet is zero-based, so 1 opens the workbook on the second sheet, SO THUA,
            // which also carries Selected.
            mywrite.WriteLine(" <ActiveSheet>1</ActiveSheet>");
            // Both protection flags are False, so neither the workbook structure nor its windows
            // are locked when the file is opened.
            mywrite.WriteLine(" <ProtectStructure>False</ProtectStructure>");
            mywrite.WriteLine(" <ProtectWindows>False</ProtectWindows>");
            mywrite.WriteLine("</ExcelWorkbook>");
            // Every ss:StyleID used by a cell or column below must be defined in this block. IDs
            // are names, not positions: gaps in the numbering do not matter, but each ID must be
            // unique.
            mywrite.WriteLine("  <Styles>  ");
            // Default, named Normal, is the base that every other style builds on, and any cell or
            // column without its own StyleID uses it. It sets Arial and bottom vertical alignment.
            mywrite.WriteLine("  <Style ss:ID='Default' ss:Name='Normal'>  ");
            mywrite.WriteLine("  <Alignment ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  <NumberFormat/>  ");
            mywrite.WriteLine("  <Protection/>  ");
            mywrite.WriteLine("  </Style>  ");
            // Number formats in these styles: '0' shows whole numbers (counts), '0.0' one decimal
            // (areas), and the built-in 'Fixed' two decimals.
            mywrite.WriteLine("  <Style ss:ID='s62'>  ");
            // s62 is the style of the map sheet number cell on each area row: centred, red bold
            // 7-point Arial, with borders on all four sides, and format '0' so a numeric sheet
            // number shows without decimals.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7' ss:Color='#FF0000' ss:Bold='1'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s63'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s64'>  ");
            // s64 holds the map sheet number on each count row. It has the same red bold 7-point
            // font and '0' format as s62, but its borders differ: no bottom border is drawn.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7' ss:Color='#FF0000' ss:Bold='1'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s65'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7' ss:Color='#FF0000' ss:Bold='1'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s66'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7' ss:Color='#FF0000' ss:Bold='1'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s67'>  ");
            // s67 is the count sheet's style for the row sum and for every code cell: black
            // 7-point Arial in format '0', so a count of 12 shows as 12, with borders on all four
            // sides.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s68'>  ");
            // s68 is bold 8-point Arial, centred. It styles the blank merged row 1, serves as the
            // row style of the group heading row, and styles every cell of the count sheet's
            // signature title row.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s69'>  ");
            // s69 is the italic counterpart of s68, used for the spacer rows after the totals and
            // for the row that carries the signing notes.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Italic='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s70'>  ");
            // s70 only centres text. Both tables use it as their base style and most area columns
            // use it too, so any cell without a StyleID in those columns is centred.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s71'>  ");
            // s71 has borders on all sides and red bold 7-point text in format '0'. It styles both
            // TỔNG labels and every total cell on the count sheet, so a total count of 282 shows
            // as 282.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='7' ss:Color='#FF0000'    ss:Bold='1'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s72'>  ");
            // s72 is the row style of the title rows on the area sheet; the merged title cell
            // itself is drawn with s132.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='ArialH' ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s73'>  ");
            // s73 is plain 8-point Arial, centred. It is the row style of the code header row on
            // the area sheet and the style of the merged row 4 on the count sheet.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='8'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s74'>  ");
            // s74 to s81 are header styles: each draws thin borders and centres both ways; they
            // differ in font size, colour, fill and which borders they leave out. s74, bold
            // 8-point without fill, is used for the headers COC, LNC, LNQ, LNK, RSN and RSK to
            // RPT.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s75'>  ");
            // s75 is red bold with no top border. It holds the lower half of the first column's
            // two-row label in row 7, so it joins the merged s129 cell above it without a line
            // between them.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Color='#FF0000'    ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s76'>  ");
            // s76 adds the pale fill #CCFFFF to the bold 8-point header. It marks the headers LUC,
            // LUK, LUN, BHK, NHK and NKH, the codes under LUA and HNK plus column 27.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/>  ");
            mywrite.WriteLine("  <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s77'>  ");
            // s77 is the bold 8-point header with an empty Interior, used for RPK onward through
            // MVK, apart from NKH, which uses s76.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s78'>  ");
            // s78 and s79 style the group heading row. s78 has the pale fill and s79 does not, and
            // they mostly alternate from group to group, so neighbouring groups in row 6 differ in
            // shading. Neither sets a size, so both use the default font size.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/>  ");
            mywrite.WriteLine("  <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s79'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s80'>  ");
            // s80 is the bold 8-point header with an explicit black font colour and empty
            // Interior; it is used only for the RST header, the cell in column 13.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Color='#000000'    ss:Bold='1'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s81'>  ");
            // s81 has no top border. It holds the lower half of the second column's two-row label
            // in row 7, under the merged s127 cell: the area text on the first sheet and the
            // parcel count text on the second.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s82'>  ");
            // s82 is the area sheet's row-sum style with format '0.0': a row sum of 3.46 ha is
            // stored whole but shown as 3.5.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0.0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s83'>  ");
            // s83 is the style of the area data cells. It is s82 with an empty Interior and the
            // same one-decimal format, so a stored 1.234 ha shows as 1.2 while the cell keeps
            // 1.234 for the sums.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0.0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s84'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7' ss:Color='#FF0000'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0.0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s85'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0.0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s86'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='7'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0.0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s87'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0.0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s88'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0.0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s89'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7' ss:Color='#FF0000'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0.0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s90'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='7'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0.0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s91'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0.0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s92'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s93'>  ");
            // s93 is the area total style with the built-in Fixed format, two decimals. A column
            // holding 1.234 and 2.226 shows those cells as 1.2 and 2.2 but its total as 3.46, so a
            // total can differ from the sum of the shown values.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='7' ss:Color='#FF0000'    ss:Bold='1'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='Fixed'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s94'>  ");
            // s94 and s95 repeat the fonts of s68 (bold 8-point) and s69 (italic 8-point) with the
            // pale fill added; they are used only at column 27 in the two signature rows.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/>  ");
            mywrite.WriteLine("  <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s95'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Italic='1'/>  ");
            mywrite.WriteLine("  <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s96'>  ");
            // s96 to s99 are the column styles of the area sheet: s96, red bold Arial, is column
            // 1, s97 is column 13, s98 is column 27 and s99 is column 62.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Color='#FF0000' ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s97'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Color='#FF0000'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s98'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s99'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s100'>  ");
            // s100 to s104 style the empty cells of the bottom row on each sheet: s100, format
            // '0', is column 1; s101, Fixed, the ordinary columns; s102 column 13; s103, with
            // fill, column 27; s104, 7-point, column 62.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#FF0000' ss:Bold='1'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s101'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#FF0000' ss:Bold='1'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='Fixed'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s102'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#FF0000' ss:Bold='1'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='Fixed'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s103'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#FF0000' ss:Bold='1'/>  ");
            mywrite.WriteLine("  <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='Fixed'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s104'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='7' ss:Color='#FF0000'    ss:Bold='1'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='Fixed'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s105'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            // s105, bold Arial, is the row style of the block heading row, row 5 of the area
            // sheet.
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s106'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            // s106, italic Arial, is the row style of the spacer row after the area totals.
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Italic='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s107'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            // s107, red bold Arial, is the row style of the area sheet's styled bottom row.
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#FF0000' ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s108'>  ");
            // s108 draws only a bottom border and sets no horizontal alignment. The 59 cells after
            // the unit label use it to rule off the header from column 4 to column 62.
            mywrite.WriteLine("  <Alignment ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='8'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s109'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s110'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7' ss:Color='#FF0000'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s111'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s112'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='7'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s113'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s114'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7' ss:Color='#FF0000'/>  ");
            mywrite.WriteLine("  <Interior/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s115'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='7'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s116'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' ss:Size='7'/>  ");
            mywrite.WriteLine("  <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s117'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <NumberFormat ss:Format='0'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s126'>  ");
            // s126 is left aligned with a bottom border, so the unit label sits at the left of its
            // three merged columns and its border carries on the rule that s108 draws across the
            // rest of the row.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s127'>  ");
            // s127 and s129 have no bottom border, so the cells merged down over rows 5 and 6 run
            // straight into the s81 and s75 cells below them. s129 is the red variant, used for
            // the first column.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s129'>  ");
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Color='#FF0000'    ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s132'>  ");
            // s132 is the 16-point bold title style, centred both ways inside the title's two
            // merged rows.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>  ");
            mywrite.WriteLine("  <Font ss:FontName='ArialH' ss:Size='16' ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  <Style ss:ID='s138'>  ");
            // s138 is bold with borders on all four sides and is used for the four block headings
            // in row 5 of both sheets.
            mywrite.WriteLine("  <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
            mywrite.WriteLine("  <Borders>  ");
            mywrite.WriteLine("  <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
            mywrite.WriteLine("  </Borders>  ");
            mywrite.WriteLine("  <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/>  ");
            mywrite.WriteLine("  </Style>  ");
            mywrite.WriteLine("  </Styles>  ");
            // The first worksheet holds the areas; ss:Name is the tab label.
            mywrite.WriteLine("<Worksheet ss:Name='DIEN TICH'> ");
            // ExpandedColumnCount 62 is 2 fixed columns plus 60 code columns. A row with more
            // cells than this, or a table with more rows than ExpandedRowCount, is beyond what the
            // table declares.
            mywrite.WriteLine(" <Table ss:ExpandedColumnCount='62' ss:ExpandedRowCount='999' x:FullColumns='1'");
            // The table-level style s70 centres every cell that has no style of its own, and
            // DefaultRowHeight 15 applies to every row that sets no height.
            mywrite.WriteLine("x:FullRows='1' ss:StyleID='s70' ss:DefaultRowHeight='15'>");
            // Column widths and styles, in order. Span counts extra columns, so Span 6 at column 6
            // covers columns 6 to 12 and the next element names Index 13. Span 12 at column 14
            // covers 14 to 26, then Index 27. Span 33 at column 28 covers 28 to 61, then Index 62.
            // Each explicit Index must follow directly after the previous span.
            mywrite.WriteLine("<Column ss:StyleID='s96' ss:Width='30.75'/> ");
            // Column 2 holds each row's sum, so it is given the widest fixed width, 45.75 points.
            mywrite.WriteLine("<Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='45.75'/> ");
            // Columns 3, 4 and 5 each get an explicit width. AutoFitWidth 0 here, as on the other
            // columns, stops Excel from resizing the column to its content.
            mywrite.WriteLine("<Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='35.25'/> ");
            mywrite.WriteLine("<Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='34.5'/> ");
            mywrite.WriteLine("<Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='33.75'/> ");
            mywrite.WriteLine("<Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='35.25' ss:Span='6'/> ");
            // Columns 13, 27 and 62 get their own styles: s97 red text, s98 pale blue fill, s99
            // small font. The signature rows and the bottom row repeat matching styles in those
            // same columns. Column 27 holds code index 24 (NKH), the last agricultural code.
            mywrite.WriteLine("<Column ss:Index='13' ss:StyleID='s97' ss:AutoFitWidth='0' ss:Width='35.25'/> ");
            mywrite.WriteLine("<Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='35.25' ss:Span='12'/> ");
            mywrite.WriteLine("<Column ss:Index='27' ss:StyleID='s98' ss:AutoFitWidth='0' ss:Width='35.25'/> ");
            mywrite.WriteLine("<Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='35.25' ss:Span='33'/> ");
            mywrite.WriteLine("<Column ss:Index='62' ss:StyleID='s99' ss:AutoFitWidth='0' ss:Width='36.75'/> ");
            // No Row element on this sheet before the bottom row has an ss:Index, so each one
            // lands on the row after the last, starting at row 1. AutoFitHeight 0 keeps the row at
            // the table's default height.
            mywrite.WriteLine("<Row ss:AutoFitHeight='0'> ");
            // Row 1: a blank cell merged across all 62 columns (MergeAcross 61).
            mywrite.WriteLine("<Cell ss:MergeAcross='61' ss:StyleID='s68'/> ");
            mywrite.WriteLine("</Row> ");
            // Row 2 holds the title and carries s72 as its row style.
            mywrite.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s72'>");
            // MergeDown 1 makes the title cover rows 2 and 3. MergeAcross 61 spans all 62 columns.
            mywrite.WriteLine("<Cell ss:MergeAcross='61' ss:MergeDown='1' ss:StyleID='s132'><Data");
            // The Data element is split over two WriteLine calls; the break falls between the tag
            // name and its attribute, where XML allows whitespace, so the element still parses as
            // one.
            mywrite.WriteLine("  ss:Type='String'>BẢNG TỔNG HỢP DIỆN TÍCH TỪNG LOẠI ĐẤT</Data></Cell> ");
            mywrite.WriteLine("</Row> ");
            // This empty row is row 3, which the title above already covers. Writing it keeps the
            // next row at row 4 without an ss:Index.
            mywrite.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s72'/> ");
            // The unit label spans columns 1 to 3 and is followed by 59 bottom-bordered cells: 3 +
            // 59 = 62, a rule under the full width.
            mywrite.WriteLine("<Row ss:AutoFitHeight='0'> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s126'><Data ss:Type='String'>Đơn vị: ha</Data></Cell> ");
            // The 59 s108 cells follow one per line with no ss:Index; their count alone decides
            // where the rule ends, so dropping one would stop it at column 61.
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s108'/> ");
            mywrite.WriteLine("</Row> ");
            // Row 5 holds the block headings. Its cells cover 1 + 1 + 25 + 29 + 3 + 3 = 62
            // columns.
            mywrite.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s105'>");
            // MergeDown 1 makes these two cells span rows 5 and 6. The lower half of each two-part
            // label is written as ordinary text in row 7.
            mywrite.WriteLine("<Cell ss:MergeDown='1' ss:StyleID='s129'><Data ss:Type='String'>Tờ bản</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeDown='1' ss:StyleID='s127'><Data ss:Type='String'>Tổng</Data></Cell> ");
            // MergeAcross 24 spans 25 columns (3 to 27) and MergeAcross 28 spans 29 columns (28 to
            // 56). The two MergeAcross 2 headings take columns 57 to 59 and 60 to 62.
            mywrite.WriteLine("<Cell ss:MergeAcross='24' ss:StyleID='s138'><Data ss:Type='String'>ĐẤT NÔNG NGHIỆP</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='28' ss:StyleID='s138'><Data ss:Type='String'>ĐẤT PHI NÔNG NGHIỆP</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s138'><Data ss:Type='String'>ĐẤT CHƯA SỬ DỤNG</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s138'><Data ss:Type='String'>ĐẤT M.N VEN BIỂN</Data></Cell> ");
            mywrite.WriteLine("</Row> ");
            mywrite.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s68'>");
            // This row starts at column 3 because columns 1 and 2 are covered by the cells merged
            // down from the row above. Agricultural group widths: LUA 3, one single cell, HNK 2,
            // CLN 3, RSX 4, RPH 4, RDD 4, NTS 2, two single cells = 25. Non-agricultural: 0TC 2,
            // CTS 2, two single cells, CSK 4, CCC 13, TTN 2, one single cell, SMN 2, one single
            // cell = 29. Then CSD 3 and MVB 3. Any change to a span must keep the total at 60 so
            // the row ends at column 62.
            mywrite.WriteLine("<Cell ss:Index='3' ss:MergeAcross='2' ss:StyleID='s78'><Data ss:Type='String'>LUA</Data></Cell> ");
            // This s79 cell is column 6, above COC, and has no group label.
            mywrite.WriteLine("<Cell ss:StyleID='s79'/> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s78'><Data ss:Type='String'>HNK</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s79'><Data ss:Type='String'>CLN</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='3' ss:StyleID='s78'><Data ss:Type='String'>RSX</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='3' ss:StyleID='s79'><Data ss:Type='String'>RPH</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='3' ss:StyleID='s78'><Data ss:Type='String'>RDD</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s79'><Data ss:Type='String'>NTS</Data></Cell> ");
            // These two cells are columns 26 and 27, above LMU and NKH.
            mywrite.WriteLine("<Cell ss:StyleID='s79'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s78'/> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s79'><Data ss:Type='String'>0TC</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s78'><Data ss:Type='String'>CTS</Data></Cell> ");
            // These two cells are columns 32 and 33, above CQP and CAN.
            mywrite.WriteLine("<Cell ss:StyleID='s79'/> ");
            mywrite.WriteLine("<Cell ss:StyleID='s78'/> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='3' ss:StyleID='s79'><Data ss:Type='String'>CSK</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='12' ss:StyleID='s78'><Data ss:Type='String'>CCC</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s79'><Data ss:Type='String'>TTN</Data></Cell> ");
            // This cell is column 53, above NTD; the next SMN heading covers 54 and 55, and the
            // single cell after it is column 56, above PNK.
            mywrite.WriteLine("<Cell ss:StyleID='s78'/> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='1' ss:StyleID='s79'><Data ss:Type='String'>SMN</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s78'/> ");
            // CSD covers columns 57 to 59 and MVB, next, covers 60 to 62, which ends row 6 on the
            // last column.
            mywrite.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s79'><Data ss:Type='String'>CSD</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:MergeAcross='2' ss:StyleID='s78'><Data ss:Type='String'>MVB</Data></Cell> ");
            mywrite.WriteLine("</Row> ");
            // These header labels are literal text written cell by cell. The query uses the code
            // list, not these labels, so editing a label here does not change what is summed under
            // it.
            mywrite.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s73'> ");
            // Row 7 starts at column 1 again, since the two cells merged down from row 5 cover
            // only rows 5 and 6.
            mywrite.WriteLine("<Cell ss:StyleID='s75'><Data ss:Type='String'>đồ số</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s81'><Data ss:Type='String'>diện tích</Data></Cell> ");
            // From here each header cell is one code in list order, LUC at column 3 through MVK at
            // column 62, one cell per line with no ss:Index.
            mywrite.WriteLine("<Cell ss:StyleID='s76'><Data ss:Type='String'>LUC</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s76'><Data ss:Type='String'>LUK</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s76'><Data ss:Type='String'>LUN</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s74'><Data ss:Type='String'>COC</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s76'><Data ss:Type='String'>BHK</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s76'><Data ss:Type='String'>NHK</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s74'><Data ss:Type='String'>LNC</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s74'><Data ss:Type='String'>LNQ</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s74'><Data ss:Type='String'>LNK</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s74'><Data ss:Type='String'>RSN</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s80'><Data ss:Type='String'>RST</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s74'><Data ss:Type='String'>RSK</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s74'><Data ss:Type='String'>RSM</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s74'><Data ss:Type='String'>RPN</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s74'><Data ss:Type='String'>RPT</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>RPK</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>RPM</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>RDN</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>RDT</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>RDK</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>RDM</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>TSL</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>TSN</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>LMU</Data></Cell> ");
            // NKH is column 27, the last agricultural code, and uses the filled s76 style.
            mywrite.WriteLine("<Cell ss:StyleID='s76'><Data ss:Type='String'>NKH</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>0NT</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>0DT</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>TSC</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>TSK</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>CQP</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>CAN</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>SKK</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>SKC</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>SKS</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>SKX</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DGT</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DTL</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DNL</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DBV</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DVH</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DYT</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DGD</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DTT</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DKH</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DXH</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DCH</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DDT</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DRA</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>TON</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>TIN</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>NTD</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>SON</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>MNC</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>PNK</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>BCS</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>DCS</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>NCS</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>MVT</Data></Cell> ");
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>MVR</Data></Cell> ");
            // MVK is the 62nd cell of row 7, matching index 59 of the code list.
            mywrite.WriteLine("<Cell ss:StyleID='s77'><Data ss:Type='String'>MVK</Data></Cell> ");
            mywrite.WriteLine("</Row> ");
            // One data row is written for each map sheet, rows 8 to 7 + N, in the order of
            // arrToBD.
            for (int i = 0; i < iTotalToBD; i++)
            {
                mywrite.WriteLine(" <Row ss:AutoFitHeight='0'> ");
                // On this sheet the map sheet number goes into a String cell; the count sheet
                // writes it as a Number.
                mywrite.WriteLine(" <Cell ss:StyleID='s62'><Data ss:Type='String'>" + arrToBD[i] + "</Data></Cell> ");
                // In R1C1 notation RC[1]:RC[60] means this row, from 1 to 60 columns to the right.
                // Seen from column 2 that is columns 3 to 62, the 60 use-code cells written next.
                // If the number of codes changes, this 60 must change together with the array
                // sizes, the loop bound, the header merges and ExpandedColumnCount.
                mywrite.WriteLine(" <Cell ss:StyleID='s82' ss:Formula='=SUM(RC[1]:RC[60])'><Data ss:Type='Number'></Data></Cell> ");
                // Code index j goes into column j + 3 of this row. The loop writes exactly 60
                // cells, so each row ends at column 62.
                for (int j = 0; j < 60; j++)
                {
                    // A zero area is written as a blank cell, so nothing shows there. Row
                    // sums and totals treat the blank cell as 0.
                    if (arrDoiTuongSuDung_DienTich[i, j] != 0)
                    {
                        // InvariantCulture writes a point as the decimal separator whatever the
                        // machine's culture, which the Number type requires. Under a culture that
                        // uses a comma, 12.5 would otherwise come out as 12,5 and would not be
                        // read as a number.
                        mywrite.WriteLine(" <Cell ss:StyleID='s83'><Data ss:Type='Number'>" + arrDoiTuongSuDung_DienTich[i, j].ToString(System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                    }
                    else
                    {
                        // The blank cell is still written because these cells carry no ss:Index;
                        // skipping it would shift every later code one column to the left in this
                        // row.
                        mywrite.WriteLine(" <Cell ss:StyleID='s83'/> ");
                    }
                }
                // Each data row ends after 62 cells: the label, the row sum and the 60 code cells.
                mywrite.WriteLine(" </Row> ");
            }

            // Total row: the label in column 1, then 61 formula cells for columns 2 to 62.
            mywrite.WriteLine(" <Row ss:AutoFitHeight='0'> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71'><Data ss:Type='String'>TỔNG</Data></Cell> ");
            // SUM(R[-N]C:R[-1]C) is relative to this row and adds the N rows directly above it
            // in the same column. The total row is row 8 + N. With N = 5 map sheets it is row 13
            // and adds rows 8 to 12, which are the five data rows. Each Data element holds a
            // constant that is written the same on every run; the formula is what Excel evaluates.
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>282</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>13</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>23</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>55</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>106</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>30</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>37</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>5</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>8</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>5</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s93' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            // The total row holds 62 cells: the label and 61 formulas.
            mywrite.WriteLine(" </Row> ");
            // Spacer row between the totals and the signature blocks, merged across the full
            // width.
            mywrite.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s106'>");
            // The spacer row is one blank italic cell merged across all 62 columns.
            mywrite.WriteLine(" <Cell ss:MergeAcross='61' ss:StyleID='s69'/>");
            mywrite.WriteLine(" </Row> ");
            // The signature title row takes s68, bold, as its row style.
            mywrite.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s68'>");
            // Columns 1 and 2 are merged and left empty before the first block.
            mywrite.WriteLine(" <Cell ss:MergeAcross='1'/>");
            // ss:Index places the signature blocks at columns 4, 13, 27, 36 and 44. MergeAcross 18
            // from column 44 reaches column 62, the last column. Column 27 is styled alone with
            // s94 so the shaded column continues through this row.
            mywrite.WriteLine(" <Cell ss:Index='4' ss:MergeAcross='3'><Data ss:Type='String'>NGƯỜI LẬP</Data></Cell> ");
            // The four titled blocks span columns 4 to 7, 13 to 19, 36 to 39 and 44 to 62, from
            // MergeAcross values 3, 6, 3 and 18.
            mywrite.WriteLine(" <Cell ss:Index='13' ss:MergeAcross='6'><Data ss:Type='String'>THỦ TRƯỞNG ĐƠN VỊ THI CÔNG</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:Index='27' ss:StyleID='s94'/>");
            mywrite.WriteLine(" <Cell ss:Index='36' ss:MergeAcross='3'><Data ss:Type='String'>ĐƠN VỊ KIỂM TRA</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:Index='44' ss:MergeAcross='18'><Data ss:Type='String'>TM. UBND XÃ</Data></Cell> ");
            mywrite.WriteLine(" </Row> ");
            // The signing note row takes s69, italic, as its row style.
            mywrite.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s69'>");
            mywrite.WriteLine(" <Cell ss:MergeAcross='1'/>");
            // Only the blocks at column 13 and column 44 get the signing note. The s95 cell at
            // column 27 keeps that column's shading.
            mywrite.WriteLine(" <Cell ss:Index='13' ss:MergeAcross='6'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:Index='27' ss:StyleID='s95'/>");
            mywrite.WriteLine(" <Cell ss:Index='44' ss:MergeAcross='18'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
            mywrite.WriteLine(" </Row> ");
            // Six blank merged rows leave signing space. They also count toward the rows before
            // the fixed row 26.
            mywrite.WriteLine(" <Row ss:AutoFitHeight='0'> ");
            // Each of the six blank rows is one cell merged across all 62 columns with the centred
            // s70 style.
            mywrite.WriteLine(" <Cell ss:MergeAcross='61' ss:StyleID='s70'/>");
            mywrite.WriteLine(" </Row> ");
            mywrite.WriteLine(" <Row ss:AutoFitHeight='0'> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61' ss:StyleID='s70'/>");
            mywrite.WriteLine(" </Row> ");
            mywrite.WriteLine(" <Row ss:AutoFitHeight='0'> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61' ss:StyleID='s70'/>");
            mywrite.WriteLine(" </Row> ");
            mywrite.WriteLine(" <Row ss:AutoFitHeight='0'> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61' ss:StyleID='s70'/>");
            mywrite.WriteLine(" </Row> ");
            mywrite.WriteLine(" <Row ss:AutoFitHeight='0'> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61' ss:StyleID='s70'/>");
            mywrite.WriteLine(" </Row> ");
            mywrite.WriteLine(" <Row ss:AutoFitHeight='0'> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61' ss:StyleID='s70'/>");
            mywrite.WriteLine(" </Row> ");
            // This row is pinned to row 26 of the sheet. Every row before it is written without an
            // index, so they end at row 17 + N, where N is the number of map sheets: seven heading
            // rows, N data rows, the total row, one spacer, two signature rows and six blank rows.
            // Row indexes in SpreadsheetML must keep rising, so with more than 8 map sheets the row
            // goes right after them, at row 18 + N.
            mywrite.WriteLine("<Row ss:Index='" + Math.Max(26, 18 + iTotalToBD) + "' ss:AutoFitHeight='0' ss:StyleID='s107'>");
            // This is column 1 of the bottom row. The 62 empty cells that follow have no ss:Index,
            // so their order alone decides which column each style lands on.
            mywrite.WriteLine(" <Cell ss:StyleID='s100'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            // The thirteenth cell, column 13, gets s102.
            mywrite.WriteLine(" <Cell ss:StyleID='s102'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            // Column 27 gets s103, the filled variant, continuing that column's shading.
            mywrite.WriteLine(" <Cell ss:StyleID='s103'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/>");
            // Column 62 gets s104, the 7-point variant, matching that column's s99.
            mywrite.WriteLine(" <Cell ss:StyleID='s104'/>");
            mywrite.WriteLine(" </Row> ");
            // The table ends after the styled row, whose index is at most 18 + N; it stays within
            // ExpandedRowCount 999 while N is at most 981.
            mywrite.WriteLine(" </Table>");
            mywrite.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            mywrite.WriteLine("     <PageSetup>");
            // The area sheet prints in landscape, across the width of its 62 columns.
            mywrite.WriteLine("      <Layout x:Orientation='Landscape'/>");
            // Header and footer margins are both 0.
            mywrite.WriteLine("      <Header x:Margin='0'/>");
            mywrite.WriteLine("      <Footer x:Margin='0'/>");
            // Margins are in inches. The sheet prints edge to edge left and right, with a quarter
            // inch top and bottom.
            mywrite.WriteLine("      <PageMargins x:Bottom='0.25' x:Left='0' x:Right='0' x:Top='0.25'/>");
            mywrite.WriteLine("     </PageSetup>");
            mywrite.WriteLine("     <Unsynced/>");
            mywrite.WriteLine("     <Print>");
            mywrite.WriteLine("      <ValidPrinterInfo/>");
            mywrite.WriteLine("      <PaperSizeIndex>8</PaperSizeIndex>");
            // The area sheet prints landscape at 50 percent so all 62 narrow columns fit across
            // the page.
            mywrite.WriteLine("      <Scale>50</Scale>");
            // Print resolution is 600 in both directions.
            mywrite.WriteLine("      <HorizontalResolution>600</HorizontalResolution>");
            mywrite.WriteLine("      <VerticalResolution>600</VerticalResolution>");
            mywrite.WriteLine("     </Print>");
            // DoNotDisplayZeros hides zero values on this sheet, including totals of columns that
            // have no data.
            mywrite.WriteLine("     <DoNotDisplayZeros/>");
            mywrite.WriteLine("     <Panes>");
            mywrite.WriteLine("      <Pane>");
            mywrite.WriteLine("      <Number>3</Number>");
            // The active cell is fixed text, the same on every run, whatever the number of map
            // sheets.
            mywrite.WriteLine("      <ActiveRow>99</ActiveRow>");
            mywrite.WriteLine("      <ActiveCol>19</ActiveCol>");
            mywrite.WriteLine("      </Pane>");
            mywrite.WriteLine("    </Panes>");
            // Objects and scenarios on this sheet are not protected.
            mywrite.WriteLine("    <ProtectObjects>False</ProtectObjects>");
            mywrite.WriteLine("     <ProtectScenarios>False</ProtectScenarios>");
            mywrite.WriteLine("    </WorksheetOptions>");
            // The area worksheet ends here; the count sheet follows in the same Workbook.
            mywrite.WriteLine("   </Worksheet>");

            // The second sheet reads the same arrays in the same order, so its 60 code columns
            // line up with the first sheet column for column.
            mywrite.WriteLine("<Worksheet ss:Name='SO THUA'>");
            // The count sheet declares the same size as the area sheet, 62 columns by 999 rows.
            mywrite.WriteLine("<Table ss:ExpandedColumnCount='62' ss:ExpandedRowCount='999' x:FullColumns='1'");
            // DefaultColumnWidth 35.25 covers every column without its own Column element. Only
            // columns 5, 6, 8, 9–10 and 11 differ.
            mywrite.WriteLine("x:FullRows='1' ss:StyleID='s70' ss:DefaultColumnWidth='35.25'>");
            mywrite.WriteLine(" <Column ss:Index='5' ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='31.5'/> ");
            // This element has no ss:Index, so it is column 6. Column 7 keeps the default width
            // because the next element jumps to Index 8.
            mywrite.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='32.25'/> ");
            mywrite.WriteLine(" <Column ss:Index='8' ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='33'/> ");
            // Span 1 covers columns 9 and 10, which is why the next element names Index 11.
            mywrite.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='33.75' ss:Span='1'/> ");
            mywrite.WriteLine(" <Column ss:Index='11' ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='34.5'/> ");

            // Rows on this sheet carry no row style or height attributes, unlike the area sheet,
            // so they take the table defaults.
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61' ss:StyleID='s68'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            // The title covers rows 2 and 3, as on the area sheet.
            mywrite.WriteLine(" <Cell ss:MergeAcross='61' ss:MergeDown='1' ss:StyleID='s132'><Data");
            mywrite.WriteLine("  ss:Type='String'>BẢNG TỔNG HỢP SỐ THỬA TỪNG LOẠI ĐẤT</Data></Cell> ");
            mywrite.WriteLine(" </Row>");
            // The count sheet skips row 3 with ss:Index 4 instead of an empty row. Either way row
            // 3 stays under the merged title.
            mywrite.WriteLine(" <Row ss:Index='4'>");
            // Row 4 is one merged cell across all columns with no text. Unlike the area sheet it
            // has no unit label and no rule.
            mywrite.WriteLine(" <Cell ss:MergeAcross='61' ss:StyleID='s73'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            // Row 5 repeats the area sheet's block headings cell for cell, so both sheets share
            // the column layout.
            mywrite.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s129'><Data ss:Type='String'>Tờ bản</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s127'><Data ss:Type='String'>Tổng</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='24' ss:StyleID='s138'><Data ss:Type='String'>ĐẤT NÔNG NGHIỆP</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='28' ss:StyleID='s138'><Data ss:Type='String'>ĐẤT PHI NÔNG NGHIỆP</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s138'><Data ss:Type='String'>ĐẤT CHƯA SỬ DỤNG</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s138'><Data ss:Type='String'>ĐẤT M.N VEN BIỂN</Data></Cell> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            // Row 6 holds the group headings, again starting at column 3 because the first two
            // columns are merged down from row 5.
            mywrite.WriteLine(" <Cell ss:Index='3' ss:MergeAcross='2' ss:StyleID='s78'><Data ss:Type='String'>LUA</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s79'/> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s78'><Data ss:Type='String'>HNK</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s79'><Data ss:Type='String'>CLN</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s78'><Data ss:Type='String'>RSX</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s79'><Data ss:Type='String'>RPH</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s78'><Data ss:Type='String'>RDD</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s79'><Data ss:Type='String'>NTS</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s79'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s78'/> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s79'><Data ss:Type='String'>0TC</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s78'><Data ss:Type='String'>CTS</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s79'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s78'/> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s79'><Data ss:Type='String'>CSK</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s78'><Data ss:Type='String'>CCC</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s79'><Data ss:Type='String'>TTN</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s78'/> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s79'><Data ss:Type='String'>SMN</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s78'/> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s79'><Data ss:Type='String'>CSD</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s78'><Data ss:Type='String'>MVB</Data></Cell> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:StyleID='s75'><Data ss:Type='String'>đồ số</Data></Cell> ");
            // Under the merged second-column heading this sheet writes the parcel count label;
            // every other header label matches the area sheet.
            mywrite.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='String'>số thửa</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>LUC</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>LUK</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>LUN</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>COC</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>BHK</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>NHK</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>LNC</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>LNQ</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>LNK</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>RSN</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s80'><Data ss:Type='String'>RST</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>RSK</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>RSM</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>RPN</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s74'><Data ss:Type='String'>RPT</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>RPK</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>RPM</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>RDN</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>RDT</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>RDK</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>RDM</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>TSL</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>TSN</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>LMU</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>NKH</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>0NT</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>0DT</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>TSC</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>TSK</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>CQP</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>CAN</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>SKK</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>SKC</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>SKS</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>SKX</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DGT</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DTL</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DNL</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DBV</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DVH</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DYT</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DGD</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DTT</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DKH</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DXH</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DCH</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DDT</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DRA</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>TON</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>TIN</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>NTD</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>SON</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>MNC</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>PNK</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>BCS</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>DCS</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>NCS</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>MVT</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>MVR</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s77'><Data ss:Type='String'>MVK</Data></Cell> ");
            mywrite.WriteLine(" </Row>");

            // Count rows 8 to 7 + N follow the same order as the area rows, so a sheet's area and
            // count sit in the same row and column on both sheets.
            for (int i = 0; i < iTotalToBD; i++)
            {
                mywrite.WriteLine("<Row> ");
                // This is a Number cell, so the combo item text has to be numeric for Excel to
                // read it as one.
                mywrite.WriteLine(" <Cell ss:StyleID='s64'><Data ss:Type='Number'>" + arrToBD[i] + "</Data></Cell> ");
                // Same row sum over columns 3 to 62 as on the area sheet. The 0 in Data is only
                // the stored starting value.
                mywrite.WriteLine(" <Cell ss:StyleID='s67' ss:Formula='=SUM(RC[1]:RC[60])'><Data ss:Type='Number'>0</Data></Cell> ");
                // Sixty cells again, code index j in column j + 3, as on the area sheet.
                for (int j = 0; j < 60; j++)
                {
                    // The count cell is tested on the area value, not on the count, so both sheets
                    // leave exactly the same cells blank. A code whose parcels sum to zero area is
                    // written blank here whatever its count.
                    if (arrDoiTuongSuDung_DienTich[i, j] != 0)
                    {
                        // The count is an int concatenated as text; an integer has no decimal
                        // separator, so the machine's culture does not change it.
                        mywrite.WriteLine(" <Cell ss:StyleID='s67'><Data ss:Type='Number'>" + arrDoiTuongSuDung_TotalThua[i, j] + "</Data></Cell> ");
                    }
                    else
                    {
                        // A blank cell is written for the same reason as on the area sheet: these
                        // cells have no ss:Index.
                        mywrite.WriteLine(" <Cell ss:StyleID='s67'/> ");
                    }
                }
                mywrite.WriteLine(" </Row> ");
            }

            // The total row lands at row 8 + N.
            mywrite.WriteLine("<Row> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71'><Data ss:Type='String'>TỔNG</Data></Cell> ");
            // Same relative total as on the area sheet. This sheet also has seven heading rows, so
            // the total is again row 8 + N and the formula adds rows 8 to 7 + N of the same
            // column. With N = 5 that is rows 8 to 12.
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>282</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>13</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>23</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>55</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>106</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>30</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>37</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>5</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>8</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>5</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s71' ss:Formula='=SUM(R[-" + iTotalToBD + "]C:R[-1]C)'><Data ss:Type='Number'>0</Data></Cell> ");
            // The count total row holds 62 cells: the label and 61 formulas.
            mywrite.WriteLine(" </Row> ");
            // The spacer row, at 9 + N, is one blank italic cell merged across the full width.
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61' ss:StyleID='s69'/> ");
            mywrite.WriteLine(" </Row>");
            // No ss:Index here, so positions come from counting cells: columns 1–2, 3, 4–7 (NGƯỜI
            // LẬP), 8–12, 13–19, 20–26, 27, 28–35, 36–39, 40–43, 44–62. These match the blocks
            // placed by index on the area sheet. Adding or removing one empty cell shifts every
            // later block.
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s68'><Data ss:Type='String'>NGƯỜI LẬP</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s68'><Data ss:Type='String'>THỦ TRƯỞNG ĐƠN VỊ THI CÔNG</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s94'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s68'><Data ss:Type='String'>ĐƠN VỊ KIỂM TRA</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s68'/> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='18' ss:StyleID='s68'><Data ss:Type='String'>TM. UBND XÃ</Data></Cell> ");
            mywrite.WriteLine(" </Row>");
            // Counted the same way: a merged pair, then ten cells for columns 3 to 12, the note at
            // 13 to 19, seven cells, the shaded s95 at 27, sixteen cells, and the note at 44 to
            // 62.
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s69'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s95'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s69'/> ");
            mywrite.WriteLine(" <Cell ss:MergeAcross='18' ss:StyleID='s69'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
            mywrite.WriteLine(" </Row>");
            // Six blank merged rows follow, rows 12 + N to 17 + N, with no style of their own.
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:MergeAcross='61'/> ");
            mywrite.WriteLine(" </Row>");
            // These short rows restyle only columns 1, 13, 27 and 62, using ss:Index to jump. They
            // carry the column styles of the area sheet onto this sheet, which sets only widths.
            mywrite.WriteLine(" <Row>");
            // This is the first of three short rows, rows 18 + N to 20 + N.
            mywrite.WriteLine(" <Cell ss:StyleID='s96'/> ");
            mywrite.WriteLine(" <Cell ss:Index='13' ss:StyleID='s97'/> ");
            mywrite.WriteLine(" <Cell ss:Index='27' ss:StyleID='s98'/> ");
            mywrite.WriteLine(" <Cell ss:Index='62' ss:StyleID='s99'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:StyleID='s96'/> ");
            mywrite.WriteLine(" <Cell ss:Index='13' ss:StyleID='s97'/> ");
            mywrite.WriteLine(" <Cell ss:Index='27' ss:StyleID='s98'/> ");
            mywrite.WriteLine(" <Cell ss:Index='62' ss:StyleID='s99'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:StyleID='s96'/> ");
            mywrite.WriteLine(" <Cell ss:Index='13' ss:StyleID='s97'/> ");
            mywrite.WriteLine(" <Cell ss:Index='27' ss:StyleID='s98'/> ");
            mywrite.WriteLine(" <Cell ss:Index='62' ss:StyleID='s99'/> ");
            mywrite.WriteLine(" </Row>");
            // Exactly 62 cells in order, with s102 at column 13, s103 at 27 and s104 at 62, the
            // same styles the area sheet gives its row 26.
            mywrite.WriteLine(" <Row>");
            // This row has no ss:Index, so it lands at row 21 + N: seven headings, N data rows,
            // the total, one spacer, two signature rows, six blank rows and three short rows. With
            // N = 5 it is row 26, the row the area sheet pins its styled row to.
            mywrite.WriteLine(" <Cell ss:StyleID='s100'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            // Column 13 of this row gets s102.
            mywrite.WriteLine(" <Cell ss:StyleID='s102'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            // Column 27 gets s103, the filled variant.
            mywrite.WriteLine(" <Cell ss:StyleID='s103'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            mywrite.WriteLine(" <Cell ss:StyleID='s101'/> ");
            // Column 62 gets s104, the 7-point variant.
            mywrite.WriteLine(" <Cell ss:StyleID='s104'/> ");
            mywrite.WriteLine(" </Row>");
            // Seven more short rows follow, rows 22 + N to 28 + N, each styling only columns 1,
            // 13, 27 and 62.
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:StyleID='s96'/> ");
            mywrite.WriteLine(" <Cell ss:Index='13' ss:StyleID='s97'/> ");
            mywrite.WriteLine(" <Cell ss:Index='27' ss:StyleID='s98'/> ");
            mywrite.WriteLine(" <Cell ss:Index='62' ss:StyleID='s99'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:StyleID='s96'/> ");
            mywrite.WriteLine(" <Cell ss:Index='13' ss:StyleID='s97'/> ");
            mywrite.WriteLine(" <Cell ss:Index='27' ss:StyleID='s98'/> ");
            mywrite.WriteLine(" <Cell ss:Index='62' ss:StyleID='s99'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:StyleID='s96'/> ");
            mywrite.WriteLine(" <Cell ss:Index='13' ss:StyleID='s97'/> ");
            mywrite.WriteLine(" <Cell ss:Index='27' ss:StyleID='s98'/> ");
            mywrite.WriteLine(" <Cell ss:Index='62' ss:StyleID='s99'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:StyleID='s96'/> ");
            mywrite.WriteLine(" <Cell ss:Index='13' ss:StyleID='s97'/> ");
            mywrite.WriteLine(" <Cell ss:Index='27' ss:StyleID='s98'/> ");
            mywrite.WriteLine(" <Cell ss:Index='62' ss:StyleID='s99'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:StyleID='s96'/> ");
            mywrite.WriteLine(" <Cell ss:Index='13' ss:StyleID='s97'/> ");
            mywrite.WriteLine(" <Cell ss:Index='27' ss:StyleID='s98'/> ");
            mywrite.WriteLine(" <Cell ss:Index='62' ss:StyleID='s99'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:StyleID='s96'/> ");
            mywrite.WriteLine(" <Cell ss:Index='13' ss:StyleID='s97'/> ");
            mywrite.WriteLine(" <Cell ss:Index='27' ss:StyleID='s98'/> ");
            mywrite.WriteLine(" <Cell ss:Index='62' ss:StyleID='s99'/> ");
            mywrite.WriteLine(" </Row>");
            mywrite.WriteLine(" <Row>");
            mywrite.WriteLine(" <Cell ss:StyleID='s96'/> ");
            mywrite.WriteLine(" <Cell ss:Index='13' ss:StyleID='s97'/> ");
            mywrite.WriteLine(" <Cell ss:Index='27' ss:StyleID='s98'/> ");
            mywrite.WriteLine(" <Cell ss:Index='62' ss:StyleID='s99'/> ");
            mywrite.WriteLine(" </Row>");
            // This sheet has no DoNotDisplayZeros, so a zero total or row sum shows as 0 here,
            // while blank code cells stay blank.
            mywrite.WriteLine(" </Table>");
            mywrite.WriteLine("<WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            mywrite.WriteLine("   <PageSetup>");
            // Only the left and right margins are set, and no Layout or Scale is given, so
            // orientation and scale keep Excel's defaults for this sheet.
            mywrite.WriteLine("    <PageMargins x:Left='0' x:Right='0'/>");
            mywrite.WriteLine("   </PageSetup>");
            mywrite.WriteLine("   <Print>");
            mywrite.WriteLine("    <ValidPrinterInfo/>");
            // The paper size code is the same as on the area sheet.
            mywrite.WriteLine("    <PaperSizeIndex>8</PaperSizeIndex>");
            mywrite.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
            mywrite.WriteLine("    <VerticalResolution>600</VerticalResolution>");
            mywrite.WriteLine("   </Print>");
            // Marks the count sheet as selected, consistent with ActiveSheet 1 in ExcelWorkbook.
            mywrite.WriteLine("   <Selected/>");
            mywrite.WriteLine("   <Panes>");
            mywrite.WriteLine("    <Pane>");
            mywrite.WriteLine("     <Number>3</Number>");
            // The active cell is fixed text, the same as on the area sheet.
            mywrite.WriteLine("     <ActiveRow>99</ActiveRow>");
            mywrite.WriteLine("     <ActiveCol>19</ActiveCol>");
            mywrite.WriteLine("    </Pane>");
            mywrite.WriteLine("   </Panes>");
            mywrite.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            mywrite.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            mywrite.WriteLine("  </WorksheetOptions>");
            mywrite.WriteLine(" </Worksheet>");
            // The root element closes here; nothing else is written before the writer is closed.
            mywrite.WriteLine("</Workbook>");
            // Close flushes the buffered writer. The file is complete on disk only after this
            // call, and the message below is shown only after it.
            mywrite.Close();
            // Shown after the file is closed, so the user can open it at once.
            MessageBox.Show("Da tao xong thong tin tong hop to thua theo muc dich su dung dat!", GlobalDefining.messCaption);
        }
        #endregion
    }
}
