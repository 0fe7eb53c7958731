/*
 * Two button handlers work on the ThuaDat table through the shared data_Access object, whose
 * ConnectDB runs the SQL held in the shared sSQL field and leaves the result in oDataSet, and
 * whose DoSQL runs updates. One handler builds a three-sheet workbook in Excel's XML Spreadsheet
 * 2003 format from two queries, writes it under the startup folder and hands it to the shell to
 * open. The other marks the current commune's parcels in LanDangKy with a fixed order of steps:
 * first reset all of them to null, then set the ones found in dt_ListHop to 0, then clear
 * SoPhatHanhGCN, SoGCN and MaVach on those still null. IsNumber decides which spreadsheet values
 * may enter that SQL, and both handlers move pbTienTrinh as a counter that wraps past 100.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using System.Data.OleDb;
using System.Diagnostics;
using System.Globalization;

namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true when the whole string parses as a decimal under invariant rules. These
        /// rules accept an optional sign, surrounding whitespace, a '.' decimal point and an
        /// exponent, but reject a thousands separator. For example "12" and "1.5e2" give true,
        /// while "1,200", "12a", "" and null give false; TryParse reports null as false rather than
        /// throwing.
        /// </summary>
        private static bool IsNumber(string s)
        {
            decimal d;
            return decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// Builds the comparison workbook in one pass and then opens it. The three sheets are the
        /// ThuaDat rows with a null DienTichXayDungCu, every row of SoSanhDuLieuBanDo, and an empty
        /// third sheet. Each sheet's XML must be written in document order, because Excel rejects
        /// the file if any element is left unclosed.
        /// </summary>
        private void btnDSKhongCoTrongMELLAZA_Click(object sender, EventArgs e)
        {
            string patch = "BieuMau\\DSSoSanhChenhLech2Excel.xls";
            // The path is relative to the startup folder, so the BieuMau folder must already exist
            // there: StreamWriter creates no directories, and it replaces any file of the same
            // name.
            string path_link = Application.StartupPath + "\\" + patch;
            // With no encoding argument StreamWriter writes UTF-8, which agrees with the XML
            // declaration below that names no encoding, so the Vietnamese heading text reaches
            // Excel intact.
            StreamWriter str_writer = new StreamWriter(path_link);
            str_writer.WriteLine(@"<?xml version='1.0'?>");
            // This processing instruction marks the XML as an Excel workbook, so Excel opens it as
            // a spreadsheet rather than as plain XML despite the .xls name.
            str_writer.WriteLine(@"<?mso-application progid='Excel.Sheet'?>");
            // The default namespace and the ss prefix name the same spreadsheet URI; every ss:ID,
            // ss:StyleID, ss:Type and ss:Index attribute written later depends on these
            // declarations.
            str_writer.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            str_writer.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            str_writer.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
            str_writer.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            str_writer.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
            str_writer.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            str_writer.WriteLine("  <Author>NguoiLap</Author>");
            str_writer.WriteLine("  <LastAuthor>NguoiLap</LastAuthor>");
            str_writer.WriteLine("  <LastPrinted>2013-05-29T01:35:57Z</LastPrinted>");
            str_writer.WriteLine("  <Created>2013-05-27T01:41:48Z</Created>");
            str_writer.WriteLine("  <LastSaved>2013-06-12T03:03:26Z</LastSaved>");
            str_writer.WriteLine("  <Company>home</Company>");
            str_writer.WriteLine("  <Version>14.00</Version>");
            str_writer.WriteLine(" </DocumentProperties>");
            str_writer.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            str_writer.WriteLine("  <AllowPNG/>");
            str_writer.WriteLine(" </OfficeDocumentSettings>");
            str_writer.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            str_writer.WriteLine(" <WindowHeight>8850</WindowHeight>");
            str_writer.WriteLine(" <WindowWidth>15195</WindowWidth>");
            str_writer.WriteLine(" <WindowTopX>0</WindowTopX>");
            str_writer.WriteLine(" <WindowTopY>90</WindowTopY>");
            str_writer.WriteLine("  <ProtectStructure>False</ProtectStructure>");
            str_writer.WriteLine("  <ProtectWindows>False</ProtectWindows>");
            str_writer.WriteLine(" </ExcelWorkbook>");
            // Each ss:ID declared here can be named by a cell's ss:StyleID below; a cell that
            // names an ID missing from this list makes Excel refuse the file.
            str_writer.WriteLine(" <Styles>");
            str_writer.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            str_writer.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            str_writer.WriteLine(" <Borders/>");
            str_writer.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>");
            str_writer.WriteLine(" <Interior/>");
            str_writer.WriteLine(" <NumberFormat/>");
            str_writer.WriteLine(" <Protection/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" <Style ss:ID='s77'>");
            str_writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            str_writer.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'    ss:Italic='1'/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" <Style ss:ID='s106'>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" <Style ss:ID='s107'>");
            str_writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            str_writer.WriteLine(" </Style>");
            // s119 and s120 differ only in WrapText; the heading gives s120 to the three middle
            // labels so they can wrap inside the 49.5-point heading row.
            str_writer.WriteLine(" <Style ss:ID='s119'>");
            str_writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            str_writer.WriteLine(" <Borders>");
            str_writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" </Borders>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000' ss:Bold='1'/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" <Style ss:ID='s120'>");
            str_writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            str_writer.WriteLine(" <Borders>");
            str_writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" </Borders>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000' ss:Bold='1'/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" <Style ss:ID='s129'>");
            str_writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000' ss:Bold='1'/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" <Style ss:ID='s135'>");
            str_writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'    ss:Color='#000000' ss:Bold='1'/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" <Style ss:ID='s137'>");
            str_writer.WriteLine(" <Alignment ss:Vertical='Center'/>");
            str_writer.WriteLine(" <Borders>");
            str_writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" </Borders>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" <Style ss:ID='s138'>");
            str_writer.WriteLine(" <Alignment ss:Vertical='Center' ss:WrapText='1'/>");
            str_writer.WriteLine(" <Borders>");
            str_writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" </Borders>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" <Style ss:ID='s140'>");
            str_writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            str_writer.WriteLine(" <Borders>");
            str_writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" </Borders>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" <Style ss:ID='s141'>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            str_writer.WriteLine(" </Style>");
            // s142 is the centered, bordered 12-point style; the running number cells use it, and
            // it is passed to Cell for the fourth column.
            str_writer.WriteLine(" <Style ss:ID='s142'>");
            str_writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            str_writer.WriteLine(" <Borders>");
            str_writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" </Borders>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            str_writer.WriteLine(" </Style>");
            // s143 is bordered and vertically centered but sets no horizontal alignment, so
            // Excel's default alignment applies to the SH_BD and Ma_Thua cells and to the empty
            // fifth cell.
            str_writer.WriteLine(" <Style ss:ID='s143'>");
            str_writer.WriteLine(" <Alignment ss:Vertical='Center'/>");
            str_writer.WriteLine(" <Borders>");
            str_writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" </Borders>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" <Style ss:ID='s144'>");
            str_writer.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            str_writer.WriteLine(" <Borders>");
            str_writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" </Borders>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" <Style ss:ID='s145'>");
            str_writer.WriteLine(" <Alignment ss:Vertical='Center' ss:WrapText='1'/>");
            str_writer.WriteLine(" <Borders>");
            str_writer.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            str_writer.WriteLine(" </Borders>");
            str_writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            str_writer.WriteLine(" </Style>");
            str_writer.WriteLine(" </Styles>");
            // First sheet: ThuaDat parcels whose DienTichXayDungCu is null.
            str_writer.WriteLine(" <Worksheet ss:Name='Sheet1'>");
            // Excel checks these counts against the cells actually written and reports a load
            // error if there are more. No row count is declared here, so Excel takes it from the
            // rows written, with the heading at row 4 and data starting at row 5.
            str_writer.WriteLine("   <Table ss:ExpandedColumnCount='11' x:FullColumns='1'");
            str_writer.WriteLine("    x:FullRows='1' ss:DefaultRowHeight='15'>");
            // Ten fixed widths in points with AutoFitWidth off, so Excel keeps them as given; each
            // data row writes cells into only the first five columns.
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='30'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='50'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='50'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='50'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68.5'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='53.25'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='100.5'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='64.5'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='55.75'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68'/>");
            // Hiển thị phần Tiêu đề
            str_writer.WriteLine("<Row ss:Index='4' ss:Height='49.5'>");
            // The five heading labels line up with the five cells that each data row writes below,
            // in the same order.
            str_writer.WriteLine(" <Cell ss:StyleID='s119'><Data ss:Type='String'>STT</Data></Cell>");
            str_writer.WriteLine(" <Cell ss:StyleID='s120'><Data ss:Type='String'>Tờ bản đồ</Data></Cell>");
            str_writer.WriteLine(" <Cell ss:StyleID='s120'><Data ss:Type='String'>Số thửa</Data></Cell>");
            str_writer.WriteLine(" <Cell ss:StyleID='s120'><Data ss:Type='String'>Loại đơn</Data></Cell>");
            str_writer.WriteLine(" <Cell ss:StyleID='s119'><Data ss:Type='String'>Lý do</Data></Cell>");
            str_writer.WriteLine(" </Row>");
            // No commune filter is applied here, unlike the update handler. Sorting by SH_BD and
            // then Ma_Thua keeps the listing grouped by SH_BD.
            sSQL = "SELECT * from ThuaDat ";
            sSQL += " WHERE DienTichXayDungCu is null  ";
            sSQL += " ORDER BY SH_BD, Ma_Thua ";
            // ConnectDB replaces data_Access.oDataSet with this query's result, and the next lines
            // read that result; the second query later replaces it the same way.
            data_Access.ConnectDB(sSQL);

            // index is the running number written in the first column, starting at 1 for the first
            // parcel.
            int index = 1;
            // If no table comes back, the loop is skipped and the sheet holds only the heading
            // row.
            if (data_Access.oDataSet.Tables.Count > 0)
            {
                // oDataExcel is a form field, not a local, so it still holds the last table read
                // after this handler returns.
                oDataExcel = data_Access.oDataSet.Tables[0];
                foreach (DataRow oRow in oDataExcel.Rows)
                {
                    // AutoFitHeight is off, so every data row keeps a fixed height of 18 points.
                    str_writer.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18'>");
                    // Ghi dữ liệu
                    str_writer.WriteLine(" <Cell ss:StyleID='s142'><Data ss:Type='Number'>" + index +"</Data></Cell>" );
                    // Values go into the cell text without XML escaping and are typed Number. Each
                    // value must therefore be plain numeric text for Excel to load the row; an
                    // empty LoaiDon is written as a blank cell.
                    str_writer.WriteLine(" <Cell ss:StyleID='s143'><Data ss:Type='Number'>" + oRow["SH_BD"].ToString()+"</Data></Cell>");
                    str_writer.WriteLine(" <Cell ss:StyleID='s143'><Data ss:Type='Number'>" + oRow["Ma_Thua"].ToString() + "</Data></Cell>");
                    // The fourth column goes through Cell with style s142 and type Number instead
                    // of inline markup.
                    str_writer.WriteLine(Cell("s142", "Number", oRow["LoaiDon"].ToString()));
                    // Keeps the bordered fifth column, under the Lý do heading, with no value.
                    str_writer.WriteLine(" <Cell ss:StyleID='s143'/>" );

                    str_writer.WriteLine(" </Row>");
                    // Hiển thị ProgressBar
                    if (pbTienTrinh.Value < 100)
                    {
                        // The bar counts up to 100 and then drops to 0, so it shows activity
                        // rather than the share of rows done. Starting from 0, 250 rows wrap it
                        // twice and leave it at 48 (250 mod 101). Setting Value beyond the bar's
                        // Maximum throws, so this step needs a Maximum of at least 100.
                        pbTienTrinh.Value++;
                    }
                    else
                    {
                        pbTienTrinh.Value = 0;
                    }
                    
                    index += 1;
                }
            }
            // Closing the Table ends the cell data; the WorksheetOptions that follow set landscape
            // page layout, the margins and print settings for this sheet.
            str_writer.WriteLine(" </Table> ");
            str_writer.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            str_writer.WriteLine("   <PageSetup>");
            str_writer.WriteLine("   <Layout x:Orientation='Landscape'/>");
            str_writer.WriteLine("  <Header x:Margin='0.3'/>");
            str_writer.WriteLine(" <Footer x:Margin='0.3'/>");
            str_writer.WriteLine("   <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/>");
            str_writer.WriteLine("  </PageSetup>");
            str_writer.WriteLine("  <Print>");
            str_writer.WriteLine("  <ValidPrinterInfo/>");
            str_writer.WriteLine("  <PaperSizeIndex>9</PaperSizeIndex>");
            str_writer.WriteLine("  <HorizontalResolution>600</HorizontalResolution>");
            str_writer.WriteLine("  <VerticalResolution>600</VerticalResolution>");
            str_writer.WriteLine(" </Print>");
            str_writer.WriteLine(" <Selected/>");
            str_writer.WriteLine(" <Panes>");
            str_writer.WriteLine("  <Pane>");
            str_writer.WriteLine("  <Number>3</Number>");
            str_writer.WriteLine("  <ActiveRow>28</ActiveRow>");
            str_writer.WriteLine(" <ActiveCol>7</ActiveCol>");
            str_writer.WriteLine("  </Pane>");
            str_writer.WriteLine(" </Panes>");
            str_writer.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            str_writer.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            str_writer.WriteLine(" </WorksheetOptions>");
            str_writer.WriteLine(" </Worksheet>");
            // Second sheet: every row of SoSanhDuLieuBanDo, with the same column widths, heading
            // row and count rule as the first sheet.
            str_writer.WriteLine(" <Worksheet ss:Name='DSKhongCoTrongMELLAZA'>");
            str_writer.WriteLine("   <Table ss:ExpandedColumnCount='11' x:FullColumns='1'");
            str_writer.WriteLine("    x:FullRows='1' ss:DefaultRowHeight='15'>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='30'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='50'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='50'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='50'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68.5'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='53.25'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='100.5'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='64.5'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='55.75'/>");
            str_writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68'/>");
            // Hiển thị phần Tiêu đề
            str_writer.WriteLine("<Row ss:Index='4' ss:Height='49.5'>");
            str_writer.WriteLine(" <Cell ss:StyleID='s119'><Data ss:Type='String'>STT</Data></Cell>");
            str_writer.WriteLine(" <Cell ss:StyleID='s120'><Data ss:Type='String'>Tờ bản đồ</Data></Cell>");
            str_writer.WriteLine(" <Cell ss:StyleID='s120'><Data ss:Type='String'>Số thửa</Data></Cell>");
            str_writer.WriteLine(" <Cell ss:StyleID='s120'><Data ss:Type='String'>Loại đơn</Data></Cell>");
            str_writer.WriteLine(" <Cell ss:StyleID='s119'><Data ss:Type='String'>Lý do</Data></Cell>");
            str_writer.WriteLine(" </Row>");
            sSQL = "SELECT * FROM SoSanhDuLieuBanDo ";
            // Sorting by LoaiDuLieu in descending order keeps rows with the same LoaiDuLieu
            // together; within each group they run by ToBanDo and then ThuaSo.
            sSQL += " ORDER BY LoaiDuLieu DESC,ToBanDo, ThuaSo  ";
            data_Access.ConnectDB(sSQL);

            int STT = 1;
            // An empty result leaves only the heading row on this sheet.
            if (data_Access.oDataSet.Tables[0].Rows.Count > 0)
            {
                oDataExcel = data_Access.oDataSet.Tables[0];
                DataRow oR = oDataExcel.Rows[0];
                foreach (DataRow oRow in oDataExcel.Rows)
                {
                    str_writer.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18'>");
                    // Ghi dữ liệu
                    str_writer.WriteLine(" <Cell ss:StyleID='s142'><Data ss:Type='Number'>" + STT + "</Data></Cell>");
                    // Convert.ToString with InvariantCulture always writes a '.' decimal point,
                    // whatever the machine's culture, and the Number type needs that form. For
                    // example 12.5 comes out as "12.5" even under a culture that would print
                    // "12,5". A DBNull value gives empty text.
                    str_writer.WriteLine(" <Cell ss:StyleID='s143'><Data ss:Type='Number'>" + Convert.ToString(oRow["ToBanDo"], CultureInfo.InvariantCulture) + "</Data></Cell>");
                    str_writer.WriteLine(" <Cell ss:StyleID='s143'><Data ss:Type='Number'>" + Convert.ToString(oRow["ThuaSo"], CultureInfo.InvariantCulture) + "</Data></Cell>");
                    // DienTich fills the fourth column here, formatted invariantly in the same
                    // way.
                    str_writer.WriteLine(Cell("s142", "Number", Convert.ToString(oRow["DienTich"], CultureInfo.InvariantCulture)));
                    str_writer.WriteLine(" <Cell ss:StyleID='s143'/>");

                    str_writer.WriteLine(" </Row>");
                    // Hiển thị ProgressBar
                    if (pbTienTrinh.Value < 100)
                    {
                        pbTienTrinh.Value++;
                    }
                    else
                    {
                        pbTienTrinh.Value = 0;
                    }
                    // STT numbers this sheet's rows from 1, independently of index on the first
                    // sheet.
                    STT += 1;
                }
            }
            str_writer.WriteLine(" </Table> ");
            str_writer.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            str_writer.WriteLine("   <PageSetup>");
            str_writer.WriteLine("   <Layout x:Orientation='Landscape'/>");
            str_writer.WriteLine("  <Header x:Margin='0.3'/>");
            str_writer.WriteLine(" <Footer x:Margin='0.3'/>");
            str_writer.WriteLine("   <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/>");
            str_writer.WriteLine("  </PageSetup>");
            str_writer.WriteLine("  <Print>");
            str_writer.WriteLine("  <ValidPrinterInfo/>");
            str_writer.WriteLine("  <PaperSizeIndex>9</PaperSizeIndex>");
            str_writer.WriteLine("  <HorizontalResolution>600</HorizontalResolution>");
            str_writer.WriteLine("  <VerticalResolution>600</VerticalResolution>");
            str_writer.WriteLine(" </Print>");
            str_writer.WriteLine(" <Selected/>");
            str_writer.WriteLine(" <Panes>");
            str_writer.WriteLine("  <Pane>");
            str_writer.WriteLine("  <Number>3</Number>");
            str_writer.WriteLine("  <ActiveRow>28</ActiveRow>");
            str_writer.WriteLine(" <ActiveCol>7</ActiveCol>");
            str_writer.WriteLine("  </Pane>");
            str_writer.WriteLine(" </Panes>");
            str_writer.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            str_writer.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            str_writer.WriteLine(" </WorksheetOptions>");
            str_writer.WriteLine(" </Worksheet>");
        
            // The third sheet is empty: its table declares one column and one row and writes no
            // cells.
            str_writer.WriteLine(" <Worksheet ss:Name='Sheet3'>");
            str_writer.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'");
            str_writer.WriteLine("   x:FullRows='1'>");
            str_writer.WriteLine("  </Table>");
            str_writer.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            str_writer.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            str_writer.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            str_writer.WriteLine("  </WorksheetOptions>");
            str_writer.WriteLine(" </Worksheet>");
            // Closing Workbook completes the XML document, so nothing may be written after this
            // line.
            str_writer.WriteLine("</Workbook>");
            // Close flushes the writer's buffer and releases the file. Until that happens the file
            // on disk may be incomplete or still locked, so this must run before the open step.
            str_writer.Close();
            // Resets the progress bar, which may have stopped anywhere in its 0–100 cycle.
            pbTienTrinh.Value = 0;

            // Hiển thị ra EXCEL
            patch = "BieuMau\\DSSoSanhChenhLech2Excel.xls";
            // patch is set again to the same relative path, so this checks the file that was just
            // written.
            FileInfo finfo = new FileInfo(Application.StartupPath + "\\" + patch);
            if (finfo.Exists)
            {
                // Starting a document path lets the shell open it with whatever program is
                // registered for .xls. The handler does not wait for that program.
                Process proc = System.Diagnostics.Process.Start( Application.StartupPath + "\\" + patch);
            }
        }

        /// <summary>
        /// Marks which parcels of the commune given by Components.GlobalDefining.strMaXa appear in
        /// dt_ListHop, using LanDangKy as the marker: null means not yet seen and 0 means matched.
        /// It then clears SoPhatHanhGCN, SoGCN and MaVach on every parcel of that commune left at
        /// null. The reset must come before the marking loop, and the query for null rows must come
        /// after it.
        /// </summary>
        private void btnMapToMELLAZA_Click(object sender, EventArgs e)
        {
            // Runs only when dgData_Excel has a DataSource; otherwise no SQL runs and the else
            // branch shows a message.
            if (dgData_Excel.DataSource != null)
            {
                // The bar is shown only for this run and is hidden again after the completion
                // message.
                pbTienTrinh.Visible = true;
                int STT = 0;
               
                // Cập nhật lại Lần đăng ký = 0 xác nhận tao có mặt trong bản đồ.
                data_Access.DoSQL("Update ThuaDat set LanDangKy = null Where Ma_Xa = '" + Components.GlobalDefining.strMaXa + "'");
                // Doubles single quotes so the commune code fits inside a quoted SQL literal; for
                // example a'b becomes a''b. A null code stays null.
                string sMaXa = Components.GlobalDefining.strMaXa == null ? null : Components.GlobalDefining.strMaXa.Replace("'", "''");
               
                // Each row is read by position, with column 4 used as SH_BD and column 5 as
                // Ma_Thua, both trimmed. A duplicate row simply sets the same parcel to 0 again.
                foreach (DataRow oToRow in dt_ListHop.Rows)
                {
                    string sToBanDo = oToRow[4].ToString().Trim();
                    string sThuaSo = oToRow[5].ToString().Trim();
                    // Rows where either value is not a number are skipped, so their parcels stay
                    // null and are cleared later. The same check keeps non-numeric text out of the
                    // unquoted SH_BD and Ma_Thua comparisons: "12" and "7" pass, while "12a" or an
                    // empty cell do not.
                    if (IsNumber(sToBanDo) && IsNumber(sThuaSo))
                    {
                        sSQL = "Update ThuaDat Set ";
                        sSQL += " LanDangKy =  0 ";
                        sSQL = sSQL + " Where SH_BD = " + sToBanDo + " and Ma_Thua = " + sThuaSo;
                        sSQL = sSQL + " and Ma_Xa = '" + sMaXa + "'";
                        // A pair with no matching ThuaDat row in this commune updates nothing, so
                        // nothing marks a spreadsheet row as unmatched.
                        bool bRead = data_Access.DoSQL(sSQL);
                    }
                    // The bar advances once per row of dt_ListHop, including skipped rows, and
                    // wraps at 100 as in the export.
                    if (pbTienTrinh.Value < 100)
                    {
                        pbTienTrinh.Value++;
                    }
                    else
                    {
                        pbTienTrinh.Value = 0;
                    }
                    STT = STT + 1;
                } // Foreach
                
                DataTable dt;
                sSQL = "SELECT * ";
                sSQL += " FROM ThuaDat ";
                // Rows still null here are parcels of this commune that no spreadsheet row
                // matched. Their issue number, certificate number and barcode are cleared below.
                sSQL = sSQL + " WHERE lanDangKy is null and Ma_Xa = '" + sMaXa + "'";
                // The ordering only sets the sequence in which the per-parcel updates run; the
                // final result is the same in any order.
                sSQL += " order by SH_BD, Ma_Thua ";
                data_Access.ConnectDB(sSQL);
                // rc stays 0 when no table comes back.
                int rc = 0;
                if (data_Access.oDataSet.Tables.Count > 0)
                {
                    dt = data_Access.oDataSet.Tables[0];
                    // rc is the number of parcels left unmatched, which is also the number of
                    // clearing updates the loop below runs.
                    rc = dt.Rows.Count;
                    // Updates one parcel at a time, keyed by SH_BD, Ma_Thua and Ma_Xa as read from
                    // the selected row.
                    foreach (DataRow oRow in dt.Rows)
                    {
                        // LanDangKy is not changed here, so a later run still finds these parcels
                        // at null, unless its own marking loop matches them.
                        sSQL = "Update ThuaDat Set ";
                        sSQL += " SoPhatHanhGCN =  null ";
                        sSQL += " , SoGCN =  null ";
                        sSQL += " , MaVach =  null ";
                        sSQL = sSQL + " Where SH_BD = " + oRow["SH_BD"].ToString().Trim() + " and Ma_Thua = " + oRow["Ma_Thua"].ToString().Trim();
                        sSQL = sSQL + " and Ma_Xa = '" + sMaXa + "'";
                        data_Access.DoSQL(sSQL);
                        // Shows the same total on every pass, so the label gives the count of
                        // unmatched parcels rather than progress. When nothing is unmatched the
                        // loop never runs and the label keeps its earlier text.
                        lblSoBan.Text = rc.ToString();
                        if (pbTienTrinh.Value < 100)
                        {
                            pbTienTrinh.Value++;
                        }
                        else
                        {
                            pbTienTrinh.Value = 0;
                        }
                        // PerformStep adds the bar's Step, capped at Maximum, on top of the manual
                        // increment above, so this loop moves the bar further per parcel than the
                        // marking loop does.
                        pbTienTrinh.PerformStep();
                    }
                }
            
                DialogResult R;
                R = MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
                // MessageBox.Show blocks until the user closes the message, so the bar is reset
                // and hidden only after that.
                pbTienTrinh.Value = 0;
                pbTienTrinh.Visible = false;
                } // endif
            else
            {
                DialogResult R;
                // Shown when dgData_Excel has no DataSource; no update has run in this case.
                R = MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }
    }
}
