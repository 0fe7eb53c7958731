/*
 * Builds an Excel XML Spreadsheet workbook that sets parcel records from two queries side by side,
 * writes it to BieuMau\DSSoSanhBanDoVaPhanMemGDS.xls under the startup folder, and opens it.
 * cmdSoSanhExcel_Click drives it all through one StreamWriter. WriteWorkbookStart writes the XML
 * header and every style. Each of the two data sheets is framed by WriteSheetStart and
 * WriteSheetEnd, with query rows written between them, and WriteWorkbookEnd adds an empty third
 * sheet and closes the root. The calls must come in that order, because each helper only opens or
 * closes the elements the next one expects, and any ss:StyleID written must be declared in
 * WriteWorkbookStart.
 */
namespace LIS
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmLayThongTinTuPhanMemKhac : Form
    {
        /// <summary>
        /// SpreadsheetML Alignment elements that WriteStyle writes as the first child of a Style;
        /// the Wrap variants let long header text break over several lines inside a merged cell.
        /// </summary>
        private const string AlignCenter = " <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>";
        private const string AlignCenterWrap = " <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>";
        private const string AlignMiddle = " <Alignment ss:Vertical='Center'/>";
        private const string AlignMiddleWrap = " <Alignment ss:Vertical='Center' ss:WrapText='1'/>";
        private const string AlignCenterBottom = " <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>";
        private const string AlignRight = " <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>";
        /// <summary>
        /// An attribute fragment, not an element: TimesFont or CalibriFont paste it inside a Font
        /// tag, so it starts with a space to keep it apart from the colour attribute before it.
        /// </summary>
        private const string Bold = " ss:Bold='1'";

        /// <summary>
        /// MergeAcross values for the four signature blocks in WriteSignatureRow. A value n spans n
        /// + 1 columns, so the blocks cover 2, 4, 3 and 3 columns, 12 in all, and the two tail
        /// cells bring the row to 14. A texts array longer than four would index past this array.
        /// </summary>
        private static readonly int[] SignatureMerges = { 1, 3, 2, 2 };

        /// <summary>
        /// Handles the comparison button: writes both worksheets from the database, moves
        /// pbStatusHienTrangDiaChinhExcer while rows are written, then opens the finished file. It
        /// overwrites the form's shared SqlString and oDataTable for each query and reads results
        /// from oOraConn.
        /// </summary>
        private void cmdSoSanhExcel_Click(object eventSender, EventArgs eventArgs)
        {
            int i;
            // Passed as the subtitle of both sheets; concatenating null yields empty text, so the
            // subtitle row shows an empty merged cell.
            string label_hoten = null;
            string saveFileName = @"BieuMau\DSSoSanhBanDoVaPhanMemGDS.xls";
            // The BieuMau folder must already exist under the startup folder, and an existing file
            // of that name is overwritten. StreamWriter writes UTF-8 by default, which matches the
            // XML declaration that names no encoding, so the Vietnamese header text is read back
            // correctly.
            StreamWriter sw = new StreamWriter(System.Windows.Forms.Application.StartupPath + "\\" + saveFileName);

            WriteWorkbookStart(sw);

            // Trang 1: so sánh dữ liệu bản đồ và phần mềm GDS
            WriteSheetStart(sw, "Sheet1", "DANH SÁCH SO SÁNH DỮ LIỆU BẢN ĐỒ VÀ PHẦN MỀM GDS ", label_hoten,
                "Địa chỉ đất theo GDS", "Địa chỉ đất trên Bản đồ", "Họ và tên chủ sd trên Bản đồ");

            // Pairs each owner in CHUSD with its parcels in ThuaDat through Ma_CSD, so owners
            // without parcels do not appear; the name is built as family name, two spaces and
            // given name. Ordering by SH_BD and Ma_Thua, not by owner, sets the row order on the
            // sheet.
            SqlString =
                "SELECT a.Ma_CSD, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, b.SH_BD, " +
                " Ma_MDSD, MDSDCu, b.Dien_Tich, b.DienTichTho, QuaTrinhThayDoi,LyDo,  b.Ma_Thua, b.NguonGoc, b.NguonGocTat, a.Ma_Xa " +
                " , ToCu, ThuaCu, DienTichCu,DienTichXayDungCu,DienTichSanCu,TenCongTrinhCu,ThoiHanSoHuuCu,HinhThucSoHuuChungCu,NamHoanThanhXayDungCu,DaDangKy,DuDieuKienCapGiay FROM CHUSD AS a, ThuaDat AS b " +
                " WHERE a.Ma_CSD = b.Ma_CSD " +
                " ORDER BY SH_BD, Ma_Thua ";

            // ConnectDB fills oOraConn.oDataSet, and the code reads the first table of it.
            oOraConn.ConnectDB(SqlString);

            i = 1;
            string OldMa_CSD = "";

            // Both a table and at least one row must exist before row 0 is read; otherwise sheet 1
            // gets only its header and footer.
            if (oOraConn.oDataSet.Tables.Count > 0 && oOraConn.oDataSet.Tables[0].Rows.Count > 0)
            {
                oDataTable = oOraConn.oDataSet.Tables[0];
                var oDataRow = oDataTable.Rows[0];
                // Seeded from the first row, so it is the i == 1 test below that prints the first
                // name.
                OldMa_CSD = oDataRow["Ma_CSD"].ToString();

                foreach (System.Data.DataRow oRow in oDataTable.Rows)
                {
                    sw.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");
                    sw.WriteLine(Cell("s73", "Number", i.ToString()));

                    // The name appears only when the owner differs from the row just above, and
                    // always on the first row. Since rows are sorted by map sheet and parcel, an
                    // owner's parcels need not be adjacent: owner codes A, A, B, A print the name
                    // on rows 1, 3 and 4.
                    if (OldMa_CSD != oRow["Ma_CSD"].ToString() || i == 1)
                    {
                        if (oRow["HoTen"].ToString().Trim() != "")
                        {
                            // SecurityElement.Escape turns &, <, >, quotes and apostrophes into
                            // XML entities, which Cell does not do on its own.
                            sw.WriteLine(Cell("s73", "String", System.Security.SecurityElement.Escape(clsFunc.change_TCVN3_to_Unicode(oRow["HoTen"].ToString()))));
                        }
                        else
                        {
                            sw.WriteLine(Cell("s73", "String", ""));
                        }
                    }
                    else
                    {
                        sw.WriteLine(Cell("s73", "String", ""));
                    }

                    // Columns 3 to 6 hold ToCu, ThuaCu, MDSDCu and DienTichCu under the first
                    // parcel group header; s98 right-aligns the sheet and parcel numbers that are
                    // written as text.
                    sw.WriteLine(Cell("s98", "String", oRow["ToCu"].ToString()));
                    sw.WriteLine(Cell("s98", "String", oRow["ThuaCu"].ToString()));
                    sw.WriteLine(Cell("s74", "String", oRow["MDSDCu"].ToString()));
                    // The invariant culture keeps '.' as the decimal separator a Number cell
                    // needs, whatever the machine's regional settings; a DBNull area converts to
                    // empty text, and Cell then writes a blank cell.
                    sw.WriteLine(Cell("s73", "Number", Convert.ToString(oRow["DienTichCu"], System.Globalization.CultureInfo.InvariantCulture)));
                    // Columns 7 to 10 hold SH_BD, Ma_Thua, Ma_MDSD and Dien_Tich under the second
                    // parcel group header.
                    sw.WriteLine(Cell("s73", "Number", oRow["SH_BD"].ToString()));
                    sw.WriteLine(Cell("s73", "Number", oRow["Ma_Thua"].ToString()));
                    sw.WriteLine(Cell("s74", "String", oRow["Ma_MDSD"].ToString()));
                    sw.WriteLine(Cell("s73", "Number", Convert.ToString(oRow["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture)));
                    // Column 11 is column 10 minus column 6 in R1C1 notation, Dien_Tich minus
                    // DienTichCu: 150.2 and 148 give 2.2. Excel computes it from the formula; the
                    // 0 is only the value stored in the file.
                    sw.WriteLine(" <Cell ss:StyleID='s73' ss:Formula='=RC[-1]-RC[-5]'><Data ss:Type='Number'>0</Data></Cell>");
                    // Column 12 stays blank on every data row.
                    sw.WriteLine(" <Cell ss:StyleID='s73'></Cell>");

                    // DaDangKy and DuDieuKienCapGiay must be text Convert.ToBoolean accepts, such
                    // as True or False; true fills columns 13 and 14 with the fixed labels.
                    sw.WriteLine(Cell("s73", "String", System.Convert.ToBoolean(oRow["DaDangKy"].ToString()) ? "Da Dang Ky" : ""));
                    sw.WriteLine(Cell("s73", "String", System.Convert.ToBoolean(oRow["DuDieuKienCapGiay"].ToString()) ? "Du DKCG" : ""));

                    // Column 15, the last the table declares, carries TenCongTrinhCu in the
                    // Calibri style s75.
                    if (oRow["TenCongTrinhCu"].ToString().Trim() != "")
                    {
                        sw.WriteLine(Cell("s75", "String", clsFunc.change_TCVN3_to_Unicode(oRow["TenCongTrinhCu"].ToString())));
                    }
                    else
                    {
                        sw.WriteLine(Cell("s75", "String", ""));
                    }
                    sw.WriteLine(" </Row>");

                    // The bar counts rows, not a share of the total: from 0 it climbs by one per
                    // row and drops back to 0 after reaching 100, so 250 rows take it through two
                    // full cycles and leave it at 48.
                    if (pbStatusHienTrangDiaChinhExcer.Value < 100)
                    {
                        pbStatusHienTrangDiaChinhExcer.Value = pbStatusHienTrangDiaChinhExcer.Value + 1;
                    }
                    else
                    {
                        pbStatusHienTrangDiaChinhExcer.Value = 0;
                    }

                    // Updated after the row is written, so the next row is compared with this
                    // row's owner.
                    OldMa_CSD = oRow["Ma_CSD"].ToString();
                    i++;
                }
            }

            // Only sheet 1 gets the year in its date line; sheet 2 passes empty text.
            int Nam = DateTime.Now.Year;
            WriteSheetEnd(sw, Nam.ToString());

            // Trang 2: dữ liệu chỉ có ở một trong hai nguồn
            WriteSheetStart(sw, "Sheet2", "DANH SÁCH DỮ LIỆU BẢN ĐỒ KHÔNG CÓ TRONG PHẦN MỀM GDS, VÀ NGƯỢC LẠI ", label_hoten,
                "Loại dữ liệu", "Địa chỉ thửa đất", "Ghi chú");

            // SoSanhDuLieuBanDo supplies the rows for sheet 2; its LoaiDuLieu field decides which
            // parcel group each row fills.
            SqlString = "SELECT * FROM SoSanhDuLieuBanDo " +
                " ORDER BY LoaiDuLieu DESC,ToBanDo, ThuaSo  ";

            oOraConn.ConnectDB(SqlString);

            // Restarts at 1 so sheet 2 has its own numbering.
            i = 1;
            if (oOraConn.oDataSet.Tables[0].Rows.Count > 0)
            {
                oDataTable = oOraConn.oDataSet.Tables[0];

                foreach (System.Data.DataRow oRow in oDataTable.Rows)
                {
                    sw.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");
                    sw.WriteLine(Cell("s73", "Number", i.ToString()));

                    if (oRow["HoVaTenCSD"].ToString().Trim() != "")
                    {
                        sw.WriteLine(Cell("s73", "String", System.Security.SecurityElement.Escape(clsFunc.change_TCVN3_to_Unicode(oRow["HoVaTenCSD"].ToString()))));
                    }
                    else
                    {
                        sw.WriteLine(Cell("s73", "String", ""));
                    }

                    // A non-blank LoaiDuLieu puts the parcel in columns 3 to 6 and leaves 7 to 10
                    // empty; a blank one does the reverse. The empty Number cells become blank
                    // cells through Cell's rule.
                    if (oRow["LoaiDuLieu"].ToString().Trim() != "")
                    {
                        sw.WriteLine(Cell("s98", "String", oRow["ToBanDo"].ToString()));
                        sw.WriteLine(Cell("s98", "String", oRow["ThuaSo"].ToString()));
                        sw.WriteLine(Cell("s74", "String", oRow["MaMDSD"].ToString()));
                        sw.WriteLine(Cell("s73", "Number", Convert.ToString(oRow["DienTich"], System.Globalization.CultureInfo.InvariantCulture)));
                        sw.WriteLine(Cell("s73", "Number", ""));
                        sw.WriteLine(Cell("s73", "Number", ""));
                        sw.WriteLine(Cell("s74", "String", ""));
                        sw.WriteLine(Cell("s73", "Number", ""));
                    }
                    else
                    {
                        sw.WriteLine(Cell("s98", "String", ""));
                        sw.WriteLine(Cell("s98", "String", ""));
                        sw.WriteLine(Cell("s74", "String", ""));
                        sw.WriteLine(Cell("s73", "Number", ""));
                        sw.WriteLine(Cell("s73", "Number", oRow["ToBanDo"].ToString()));
                        sw.WriteLine(Cell("s73", "Number", oRow["ThuaSo"].ToString()));
                        sw.WriteLine(Cell("s74", "String", oRow["MaMDSD"].ToString()));
                        sw.WriteLine(Cell("s73", "Number", Convert.ToString(oRow["DienTich"], System.Globalization.CultureInfo.InvariantCulture)));
                    }
                    // Same formula as on sheet 1, column 10 minus column 6. Excel counts a blank
                    // cell as 0, so a parcel of 200 in columns 3 to 6 shows -200, and one of 200
                    // in columns 7 to 10 shows 200.
                    sw.WriteLine(" <Cell ss:StyleID='s73' ss:Formula='=RC[-1]-RC[-5]'><Data ss:Type='Number'>0</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s73'></Cell>");

                    // Column 13 repeats LoaiDuLieu as text.
                    if (oRow["LoaiDuLieu"].ToString().Trim() != "")
                    {
                        sw.WriteLine(Cell("s73", "String", clsFunc.change_TCVN3_to_Unicode(oRow["LoaiDuLieu"].ToString())));
                    }
                    else
                    {
                        sw.WriteLine(Cell("s73", "String", ""));
                    }

                    // DaDK and DuDKCG must be text Convert.ToBoolean accepts. Column 15 uses s75
                    // and becomes a self-closed empty cell when DuDKCG is false.
                    sw.WriteLine(Cell("s73", "String", System.Convert.ToBoolean(oRow["DaDK"].ToString()) ? "Da Dang Ky" : ""));

                    if (System.Convert.ToBoolean(oRow["DuDKCG"].ToString()))
                    {
                        sw.WriteLine(Cell("s75", "String", "Du DKCG"));
                    }
                    else
                    {
                        sw.WriteLine(" <Cell ss:StyleID='s75'/>");
                    }
                    sw.WriteLine(" </Row>");

                    if (pbStatusHienTrangDiaChinhExcer.Value < 100)
                    {
                        pbStatusHienTrangDiaChinhExcer.Value = pbStatusHienTrangDiaChinhExcer.Value + 1;
                    }
                    else
                    {
                        pbStatusHienTrangDiaChinhExcer.Value = 0;
                    }

                    i++;
                }
            }

            WriteSheetEnd(sw, "");
            // Must be the last write: it adds the empty third sheet and closes the Workbook root.
            // The writer is closed next, so the buffered text reaches the file before it is
            // opened.
            WriteWorkbookEnd(sw);
            sw.Close();

            // Resets the bar once both sheets are written.
            pbStatusHienTrangDiaChinhExcer.Value = 0;

            saveFileName = @"BieuMau\DSSoSanhBanDoVaPhanMemGDS.xls";
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(System.Windows.Forms.Application.StartupPath + "\\" + saveFileName);
            // Process.Start is given the file path, so the file opens in the program associated
            // with .xls.
            if (fileInfo.Exists)
            {
                System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\" + saveFileName);
            }
        }

        /// <summary>
        /// Builds one Cell element: type becomes ss:Type, here String or Number, and styleId must
        /// be declared in WriteWorkbookStart. Only a blank Number takes the short form; an empty
        /// String still gets a Data element.
        /// </summary>
        private static string Cell(string styleId, string type, string value)
        {
            // The value goes into the XML as is, so it must not contain characters XML reserves,
            // such as & or <. An empty Number, which Excel refuses, is written as a blank cell.
            if (type == "Number" && value.Trim() == "")
                return " <Cell ss:StyleID='" + styleId + "'/>";
            return " <Cell ss:StyleID='" + styleId + "'><Data ss:Type='" + type + "'>" + value + "</Data></Cell>";
        }

        /// <summary>
        /// Writes each argument on its own line, in order; most of the fixed markup goes through
        /// here.
        /// </summary>
        private static void WriteLines(StreamWriter sw, params string[] lines)
        {
            foreach (string line in lines)
            {
                sw.WriteLine(line);
            }
        }

        /// <summary>
        /// Writes the same line count times; a zero or negative count writes nothing.
        /// </summary>
        private static void WriteRepeated(StreamWriter sw, string line, int count)
        {
            for (int c = 0; c < count; c++)
            {
                sw.WriteLine(line);
            }
        }

        /// <summary>
        /// Builds a Font element. extra is pasted in before the closing slash, so it must start
        /// with a space, as Bold does: TimesFont(12, Bold) ends with ss:Color='#000000'
        /// ss:Bold='1'/&gt;.
        /// </summary>
        private static string TimesFont(int size, string extra)
        {
            return " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='" + size + "'    ss:Color='#000000'" + extra + "/>";
        }

        /// <summary>
        /// Like TimesFont but with Calibri; the workbook's Default style uses CalibriFont(11, "").
        /// </summary>
        private static string CalibriFont(int size, string extra)
        {
            return " <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='" + size + "' ss:Color='#000000'" + extra + "/>";
        }

        /// <summary>
        /// Writes one Style with its children in the order Alignment, Borders, Font. A null
        /// alignment or font leaves that child out, and bordered adds thin continuous lines on all
        /// four sides; s76, for instance, has only alignment.
        /// </summary>
        private static void WriteStyle(StreamWriter sw, string styleId, string alignment, bool bordered, string font)
        {
            sw.WriteLine(" <Style ss:ID='" + styleId + "'>");
            if (alignment != null)
            {
                sw.WriteLine(alignment);
            }
            if (bordered)
            {
                WriteLines(sw,
                    " <Borders>",
                    " <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>",
                    " <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>",
                    " <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>",
                    " <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>",
                    " </Borders>");
            }
            if (font != null)
            {
                sw.WriteLine(font);
            }
            sw.WriteLine(" </Style>");
        }

        /// <summary>
        /// Opens the XML document and the Workbook root and writes the whole Styles block, which
        /// must be closed before the first Worksheet begins.
        /// </summary>
        private static void WriteWorkbookStart(StreamWriter sw)
        {
            WriteLines(sw,
                "<?xml version='1.0'?>",
                "<?mso-application progid='Excel.Sheet'?>",
                "<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'",
                " xmlns:o='urn:schemas-microsoft-com:office:office'",
                " xmlns:x='urn:schemas-microsoft-com:office:excel'",
                " xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'",
                " xmlns:html='http://www.w3.org/TR/REC-html40'>",
                " <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>",
                "  <Author>ExampleUser</Author>",
                "  <LastAuthor>ExampleUser</LastAuthor>",
                "  <LastPrinted>2013-05-29T01:35:57Z</LastPrinted>",
                "  <Created>2013-05-27T01:41:48Z</Created>",
                "  <LastSaved>2013-06-12T03:03:26Z</LastSaved>",
                "  <Company>home</Company>",
                "  <Version>14.00</Version>",
                " </DocumentProperties>",
                " <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>",
                "  <AllowPNG/>",
                " </OfficeDocumentSettings>",
                " <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>",
                " <WindowHeight>8850</WindowHeight>",
                " <WindowWidth>15195</WindowWidth>",
                " <WindowTopX>0</WindowTopX>",
                " <WindowTopY>90</WindowTopY>",
                "  <ProtectStructure>False</ProtectStructure>",
                "  <ProtectWindows>False</ProtectWindows>",
                " </ExcelWorkbook>",
                " <Styles>",
                " <Style ss:ID='Default' ss:Name='Normal'>",
                " <Alignment ss:Vertical='Bottom'/>",
                " <Borders/>",
                CalibriFont(11, ""),
                " <Interior/>",
                " <NumberFormat/>",
                " <Protection/>",
                " </Style>");

            // Bordered, bold, centred styles for the merged header cells; WriteSheetStart and
            // WriteSheetEnd refer to them by these IDs.
            WriteStyle(sw, "m73855872", AlignCenter, true, TimesFont(12, Bold));
            WriteStyle(sw, "m73855892", AlignCenterWrap, true, TimesFont(12, Bold));
            WriteStyle(sw, "m73855912", AlignCenter, true, TimesFont(12, Bold));
            WriteStyle(sw, "m73855424", AlignCenterWrap, true, TimesFont(12, Bold));
            WriteStyle(sw, "m73855444", AlignCenter, true, TimesFont(12, Bold));
            WriteStyle(sw, "m73855464", AlignCenterWrap, true, TimesFont(12, Bold));
            WriteStyle(sw, "m73855484", AlignCenterWrap, true, TimesFont(12, Bold));
            WriteStyle(sw, "m73855504", AlignCenterWrap, true, TimesFont(12, Bold));
            WriteStyle(sw, "m73855524", AlignCenterWrap, true, TimesFont(12, Bold));
            // The s styles serve body cells, title rows and the signature block; s73, s74, s75 and
            // s98 are the bordered ones used in data rows.
            WriteStyle(sw, "s62", null, false, TimesFont(14, ""));
            WriteStyle(sw, "s63", null, false, CalibriFont(12, ""));
            WriteStyle(sw, "s64", AlignMiddleWrap, false, TimesFont(13, ""));
            WriteStyle(sw, "s65", AlignMiddle, true, TimesFont(12, Bold));
            WriteStyle(sw, "s66", AlignCenterWrap, true, TimesFont(12, Bold));
            WriteStyle(sw, "s67", null, false, CalibriFont(11, "    ss:Bold='1'"));
            WriteStyle(sw, "s68", AlignCenterBottom, false, TimesFont(12, ""));
            WriteStyle(sw, "s70", AlignCenterBottom, false, TimesFont(14, Bold));
            WriteStyle(sw, "s71", AlignCenterBottom, false, TimesFont(12, " ss:Italic='1'"));
            WriteStyle(sw, "s73", AlignMiddle, true, TimesFont(12, ""));
            WriteStyle(sw, "s74", AlignCenter, true, TimesFont(12, ""));
            WriteStyle(sw, "s75", AlignMiddle, true, CalibriFont(12, ""));
            WriteStyle(sw, "s76", AlignMiddle, false, null);
            WriteStyle(sw, "s77", AlignCenter, true, TimesFont(12, " ss:Bold='1' ss:Italic='1'"));
            WriteStyle(sw, "s78", AlignCenterBottom, false, TimesFont(13, Bold));
            WriteStyle(sw, "s79", AlignCenterBottom, false, TimesFont(13, ""));
            WriteStyle(sw, "s80", AlignCenterBottom, false, TimesFont(13, " ss:Bold='1' ss:Underline='Single'"));
            WriteStyle(sw, "s97", AlignCenterBottom, false, TimesFont(12, Bold));
            WriteStyle(sw, "s98", AlignRight, true, TimesFont(12, ""));
            WriteStyle(sw, "s111", AlignCenterWrap, false, TimesFont(13, ""));
            sw.WriteLine(" </Styles>");
        }

        /// <summary>
        /// Writes a row of count empty cells in one style; trail is appended after each cell and
        /// after the closing Row tag.
        /// </summary>
        private static void WriteBlankRow(StreamWriter sw, string rowTag, string styleId, int count, string trail)
        {
            sw.WriteLine(rowTag);
            WriteRepeated(sw, " <Cell ss:StyleID='" + styleId + "'/>" + trail, count);
            sw.WriteLine(" </Row>" + trail);
        }

        /// <summary>
        /// Opens a Worksheet and its Table and writes the nine rows above the data: two heading
        /// lines, a blank row, the title, a fixed note, the subtitle, another blank row and a
        /// two-row column header. column12, column13 and column14 become the labels of the 13th,
        /// 14th and 15th columns.
        /// </summary>
        private static void WriteSheetStart(StreamWriter sw, string sheetName, string title, string subTitle,
            string column12, string column13, string column14)
        {
            // The table declares 15 columns and room for 99999 rows. Widths are set for columns 1
            // to 5 and, after Index='7' skips column 6, for 7 to 14; columns 6 and 15 keep the
            // default width.
            WriteLines(sw,
                "<Worksheet ss:Name='" + sheetName + "'>",
                "  <Table ss:ExpandedColumnCount='15' ss:ExpandedRowCount='99999' x:FullColumns='1'",
                "   x:FullRows='1' >",
                " <Column ss:AutoFitWidth='0' ss:Width='27.5'/>",
                " <Column ss:AutoFitWidth='0' ss:Width='105.75'/>",
                " <Column ss:AutoFitWidth='0' ss:Width='30'/>",
                " <Column ss:AutoFitWidth='0' ss:Width='29.25'/>",
                " <Column ss:AutoFitWidth='0' ss:Width='62.25'/>",
                " <Column ss:Index='7' ss:AutoFitWidth='0' ss:Width='32.25'/>",
                " <Column ss:AutoFitWidth='0' ss:Width='33'/>",
                " <Column ss:AutoFitWidth='0' ss:Width='66'/>",
                " <Column ss:AutoFitWidth='0' ss:Width='50.25'/>",
                " <Column ss:AutoFitWidth='0' ss:Width='51'/>",
                " <Column ss:AutoFitWidth='0' ss:Width='39'/>",
                " <Column ss:AutoFitWidth='0' ss:Width='49.5'/>",
                " <Column ss:AutoFitWidth='0' ss:Width='57'/>",
                " <Row ss:Height='16.5'>",
                " <Cell ss:MergeAcross='11' ss:StyleID='s78'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>",
                " <Cell ss:StyleID='s78'/>",
                " <Cell ss:StyleID='s78'/>",
                " </Row>",
                " <Row ss:Height='16.5'>",
                " <Cell ss:MergeAcross='11' ss:StyleID='s80'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc </Data></Cell>",
                " <Cell ss:StyleID='s80'/>",
                " <Cell ss:StyleID='s78'/>",
                " </Row>");
            WriteBlankRow(sw, " <Row ss:Height='18.75'>", "s62", 14, "");
            // Title and subtitle go in without escaping, so they must hold no XML-reserved
            // characters; each merged cell spans 12 columns, since MergeAcross='11'.
            WriteLines(sw,
                " <Row ss:Height='18.75'>",
                " <Cell ss:MergeAcross='11' ss:StyleID='s70'><Data ss:Type='String'>" + title + "</Data></Cell>",
                " <Cell ss:StyleID='s70'/>",
                " <Cell ss:StyleID='s70'/>",
                " </Row>",
                " <Row ss:AutoFitHeight='0' ss:Height='42.75'>",
                " <Cell ss:StyleID='s64'/>",
                " <Cell ss:MergeAcross='9' ss:StyleID='s111'><Data ss:Type='String'>(Những thửa đất . . . . ., diện tích thay đổi là do sai số kết quả 2 lần đo đạc)</Data></Cell>",
                " <Cell ss:StyleID='s64'/>",
                " <Cell ss:StyleID='s64'/>",
                " <Cell ss:StyleID='s64'/>",
                " </Row>",
                " <Row ss:Height='16.5'>",
                " <Cell ss:MergeAcross='11' ss:StyleID='s78'><Data ss:Type='String'>" + subTitle + "</Data></Cell>",
                " <Cell ss:StyleID='s79'/>",
                " <Cell ss:StyleID='s79'/>",
                " </Row>");
            WriteBlankRow(sw, " <Row ss:Height='18.75'>", "s62", 14, "");
            // The header takes two rows. Columns 1, 2 and 12 to 15 merge down over both, columns 3
            // to 6 and 7 to 10 each have a group label over four sub-labels, and column 11 has a
            // label in each row. The second row starts at ss:Index='3' because the merges already
            // cover columns 1 and 2.
            WriteLines(sw,
                " <Row ss:AutoFitHeight='0' ss:Height='30'>",
                " <Cell ss:MergeDown='1' ss:StyleID='m73855444'><Data ss:Type='String'>STT</Data></Cell>",
                " <Cell ss:MergeDown='1' ss:StyleID='m73855464'><Data ss:Type='String'>Họ và tên               chủ sử dụng đất</Data></Cell>",
                " <Cell ss:MergeAcross='3' ss:StyleID='m73855524'><Data ss:Type='String'>Thông tin thửa đất theo BĐĐC chính quy</Data></Cell>",
                " <Cell ss:MergeAcross='3' ss:StyleID='m73855484'><Data ss:Type='String'>Thông tin thửa đất theo phần mềm GDS</Data></Cell>",
                Cell("s66", "String", "So sánh thay đổi"),
                " <Cell ss:MergeDown='1' ss:StyleID='m73855424'><Data ss:Type='String'>Diện tích tăng/ giảm</Data></Cell>",
                " <Cell ss:MergeDown='1' ss:StyleID='m73855504'><Data ss:Type='String'>" + column12 + "</Data></Cell>",
                " <Cell ss:MergeDown='1' ss:StyleID='m73855892'><Data ss:Type='String'>" + column13 + "</Data></Cell>",
                " <Cell ss:MergeDown='1' ss:StyleID='m73855872'><Data ss:Type='String'>" + column14 + "</Data></Cell>",
                " </Row>",
                " <Row ss:AutoFitHeight='0' ss:Height='48'>",
                " <Cell ss:Index='3' ss:StyleID='s66'><Data ss:Type='String'>Tờ bản đồ</Data></Cell>",
                Cell("s66", "String", "Số thửa"),
                Cell("s66", "String", "Mục đích sử dụng"),
                Cell("s66", "String", "Diện tich (m2)"),
                Cell("s66", "String", "Tờ bản đồ"),
                Cell("s66", "String", "Số thửa"),
                Cell("s66", "String", "Mục đích sử dụng"),
                Cell("s66", "String", "Diện tích (m2)"),
                Cell("s66", "String", "Diện tích tăng/ giảm"),
                " </Row>");
        }

        /// <summary>
        /// Writes one signature row: each text goes in a merged block sized from SignatureMerges,
        /// then two empty cells in tailStyle1 and tailStyle2 finish it.
        /// </summary>
        private static void WriteSignatureRow(StreamWriter sw, string rowTag, string styleId, string[] texts, string tailStyle1, string tailStyle2)
        {
            sw.WriteLine(rowTag);
            for (int c = 0; c < texts.Length; c++)
            {
                sw.WriteLine(" <Cell ss:MergeAcross='" + SignatureMerges[c] + "' ss:StyleID='" + styleId + "'><Data ss:Type='String'>" + texts[c] + "</Data></Cell> ");
            }
            sw.WriteLine(" <Cell ss:StyleID='" + tailStyle1 + "'/> ");
            sw.WriteLine(" <Cell ss:StyleID='" + tailStyle2 + "'/> ");
            sw.WriteLine(" </Row> ");
        }

        /// <summary>
        /// This closes a sheet. It writes a blank bordered row of 15 cells, then a row whose bold
        /// blank cells sit under columns 6 and 11. After that come a spacer row and three
        /// 14-column signature rows (date, titles, signing notes), and then page setup.
        /// </summary>
        private static void WriteSheetEnd(StreamWriter sw, string yearText)
        {
            sw.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");
            WriteRepeated(sw, " <Cell ss:StyleID='s73'/> ", 14);
            sw.WriteLine(" <Cell ss:StyleID='s75'/> ");
            sw.WriteLine(" </Row> ");

            sw.WriteLine(" <Row ss:Height='15.75' ss:StyleID='s76'>");
            // Columns 1 and 2 merge into one empty bordered cell.
            sw.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='m73855912'><Data ss:Type='String'></Data></Cell> ");
            WriteRepeated(sw, " <Cell ss:StyleID='s73'/> ", 3);
            sw.WriteLine(" <Cell ss:StyleID='s65'/>");
            WriteRepeated(sw, " <Cell ss:StyleID='s73'/> ", 4);
            sw.WriteLine(" <Cell ss:StyleID='s65'/>");
            WriteRepeated(sw, " <Cell ss:StyleID='s73'/> ", 3);
            sw.WriteLine(" <Cell ss:StyleID='s75'/> ");
            sw.WriteLine(" </Row> ");

            WriteBlankRow(sw, " <Row ss:Height='18.75'>", "s62", 14, " ");

            // With empty yearText, the line ends after the word năm.
            string ngayThangNam = "Ngày   tháng    năm " + yearText;
            // All four blocks carry the same date line; the next two rows put a role and then a
            // signing note under each block.
            WriteSignatureRow(sw, " <Row ss:Height='15.75' ss:StyleID='s63'>", "s68",
                new string[] { ngayThangNam, ngayThangNam, ngayThangNam, ngayThangNam }, "s68", "s68");
            WriteSignatureRow(sw, " <Row ss:Height='18.75' ss:StyleID='s67'>", "s97",
                new string[] { "Người lập bảng", "Thủ trưởng đơn vị thi công", "Cán bộ địa chính xã", "Chủ tịch UBND xã" }, "s97", "s70");
            WriteSignatureRow(sw, " <Row ss:Height='15.75' ss:StyleID='s63'>", "s71",
                new string[] { "(Ký tên, họ tên)", "(Ký tên, đóng dấu)", "(Ký tên, họ tên)", "(Ký tên, đóng dấu)" }, "s71", "s71");

            // Closes the Table, sets landscape printing with these margins, records the visible
            // top row, pane and active cell, marks the sheet selected and closes the Worksheet.
            WriteLines(sw,
                " </Table> ",
                " <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>",
                "   <PageSetup>",
                "   <Layout x:Orientation='Landscape'/>",
                "   <Header x:Margin='0.3'/>",
                "   <Footer x:Margin='0.3'/>",
                "   <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/>",
                "  </PageSetup>",
                "  <Print>",
                "  <ValidPrinterInfo/>",
                "  <HorizontalResolution>600</HorizontalResolution>",
                "  <VerticalResolution>600</VerticalResolution>",
                " </Print>",
                " <Selected/>",
                " <TopRowVisible>3</TopRowVisible>",
                " <Panes>",
                "  <Pane>",
                "  <Number>3</Number>",
                "  <ActiveRow>28</ActiveRow>",
                " <ActiveCol>12</ActiveCol>",
                "  </Pane>",
                " </Panes>",
                " <ProtectObjects>False</ProtectObjects>",
                " <ProtectScenarios>False</ProtectScenarios>",
                " </WorksheetOptions>",
                " </Worksheet>");
        }

        /// <summary>
        /// Adds a third worksheet whose table is one empty cell, then closes the Workbook root.
        /// </summary>
        private static void WriteWorkbookEnd(StreamWriter sw)
        {
            WriteLines(sw,
                " <Worksheet ss:Name='Sheet3'>",
                "  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'",
                "   x:FullRows='1'>",
                "  </Table>",
                "  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>",
                "   <ProtectObjects>False</ProtectObjects>",
                "   <ProtectScenarios>False</ProtectScenarios>",
                "  </WorksheetOptions>",
                " </Worksheet>",
                "</Workbook>");
        }
    }
}
