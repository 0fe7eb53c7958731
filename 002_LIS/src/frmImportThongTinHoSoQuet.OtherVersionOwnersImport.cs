/*
 * Imports the rows of the ExcelImportHoSoQuet table into the HoSoQuet and Paper tables, and writes
 * an XML spreadsheet that lists the entries that could not be imported. CreateFileThuaNotInHSQ
 * writes the spreadsheet header first. It then expands each input row's column 3 into
 * toBanDo/soThuThu pairs and looks each pair up in ChuSd joined with ThuaDat. When
 * GetScanPaperInfor reports no HoSoQuet record it inserts one, then inserts a Paper row for each
 * non-empty file cell; unmatched pairs and failed HoSoQuet inserts become report rows, and their
 * count is returned. Both methods read GlobalDefining.strMaXa, run SQL through cls, and advance
 * ProgessbarScanPaper, wrapping it back to 0 after 100. createChuSDKhongCoThuaDat adds CHUSD rows
 * for Ma_CSD values used in ThuaDat that have no CHUSD row, so the inner join on Ma_CSD can then
 * match those ThuaDat rows.
 */
using System;
using System.Windows.Forms;
using System.Data;
using LIS.Components;
using System.IO;

namespace LIS
{
    public partial class frmImportThongTinHoSoQuet : Form
    {
        /// <summary>
        /// Returns j, the number of report rows written: one per pair with no join match and one
        /// per failed HoSoQuet insert. Pairs skipped before the lookup (zero or non-numeric values)
        /// add nothing to the report or to j. The report is finished and closed before the method
        /// returns.
        /// </summary>
        private int CreateFileThuaNotInHSQ()
        {
            // Num value for Paper rows; it restarts at 1 for every matched pair, so each pair's
            // files are numbered 1, 2, 3 in column order.
            Int16 stt = 1;
            // Holds column 0 of the current input row; it is printed as the first cell of every
            // report row produced for that row.
            String intSTT = "0";
            // Index into the comma-separated items of one piece of column 3.
            int i = 0;
            // Report row counter, returned as the method result.
            int j = 0;
            // Index into the pieces of column 3 after the ';' or '+' split.
            int k = 0;
            // The report goes under Application.StartupPath in a folder named after strMaXa, which
            // must already exist. StreamWriter(string) replaces any existing file of that name.
            String path = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\DSToThuaKhongVao.xls";
            StreamWriter theWriter = new StreamWriter(path);
            // The content is SpreadsheetML (XML Spreadsheet 2003) despite the .xls extension; the
            // mso-application instruction on the next line lets Excel recognise the format.
            theWriter.WriteLine("<?xml version='1.0'?> ");
            theWriter.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            theWriter.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
            theWriter.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
            theWriter.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
            theWriter.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
            theWriter.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            // Fixed document properties block, written unchanged for every report.
            theWriter.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            theWriter.WriteLine(" <Author>Le Hoang</Author> ");
            theWriter.WriteLine(" <LastAuthor>Le Hoang</LastAuthor> ");
            theWriter.WriteLine(" <Created>2011-09-30T01:56:16Z</Created> ");
            theWriter.WriteLine(" <LastSaved>2011-09-30T02:39:09Z</LastSaved> ");
            theWriter.WriteLine(" <Version>12.00</Version> ");
            theWriter.WriteLine(" </DocumentProperties> ");
            // Window size and position Excel uses when it opens the workbook; these have no effect
            // on the data.
            theWriter.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            theWriter.WriteLine(" <WindowHeight>9870</WindowHeight> ");
            theWriter.WriteLine("  <WindowWidth>15195</WindowWidth> ");
            theWriter.WriteLine(" <WindowTopX>120</WindowTopX> ");
            theWriter.WriteLine(" <WindowTopY>60</WindowTopY> ");
            theWriter.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
            theWriter.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
            theWriter.WriteLine(" </ExcelWorkbook> ");
            // s21 styles the bold header cells, s23 the left-aligned text cells, s25 the centred
            // cells, and s27 the large title.
            theWriter.WriteLine(" <Styles>");
            theWriter.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            theWriter.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            theWriter.WriteLine(" <Borders/>");
            theWriter.WriteLine(" <Font ss:FontName='Arial'/>");
            theWriter.WriteLine(" <Interior/>");
            theWriter.WriteLine(" <NumberFormat/>");
            theWriter.WriteLine(" <Protection/>");
            theWriter.WriteLine(" </Style>");
            theWriter.WriteLine(" <Style ss:ID='s21'>");
            theWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            theWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            theWriter.WriteLine(" </Style>");
            theWriter.WriteLine(" <Style ss:ID='s22'>");
            theWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            theWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            theWriter.WriteLine(" </Style>");
            theWriter.WriteLine(" <Style ss:ID='s23'>");
            theWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            theWriter.WriteLine(" </Style>");
            theWriter.WriteLine(" <Style ss:ID='s25'>");
            theWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            theWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            theWriter.WriteLine(" </Style>");
            theWriter.WriteLine(" <Style ss:ID='s26'>");
            theWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            theWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            theWriter.WriteLine(" <NumberFormat ss:Format='Short Date'/>");
            theWriter.WriteLine(" </Style>");
            theWriter.WriteLine(" <Style ss:ID='s27'>");
            theWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            theWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='18' ss:Color='#000080'" +
                "    ss:Bold='1'/>");
            theWriter.WriteLine(" </Style>");
            theWriter.WriteLine(" </Styles>");
            // The first worksheet is named after strMaXa, and every report row is written into its
            // table.
            theWriter.WriteLine(" <Worksheet ss:Name='" + GlobalDefining.strMaXa + "'>");
            // ExpandedColumnCount 18 matches the Column elements below: sixteen single columns
            // plus one with ss:Span='1', which covers two columns.
            theWriter.WriteLine(" <Table ss:ExpandedColumnCount='18' ss:ExpandedRowCount='99999' x:FullColumns='1'" +
                "   x:FullRows='1'>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='35.25'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.5'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.5'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150.5'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='81'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68.25'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='59.25'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='43.75'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='74.25'/>");
            // ss:Span='1' repeats this width for one more column, so this element describes two
            // columns.
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>");
            theWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57.25'/>");
            // The title cell merges across 10 columns (index 1 plus MergeAcross 9) and down 2
            // rows. That is why the row written after it is empty.
            theWriter.WriteLine(" <Row ss:AutoFitHeight='0'>");
            theWriter.WriteLine(" <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data " +
                " ss:Type='String'>Danh sách file Hồ sơ quét không chuyển vào phần mềm được</Data></Cell>");
            theWriter.WriteLine(" </Row>");
            theWriter.WriteLine(" <Row ss:AutoFitHeight='0'/>");
            // Each header cell has MergeDown='1' and so also fills the next row, which is why that
            // row is written empty. The ten captions line up under the ten title columns.
            theWriter.WriteLine(" <Row ss:Height='16.75'>");
            theWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>");
            theWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ và tên</Data></Cell>");
            theWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
            theWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa số</Data></Cell>");
            theWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy chứng nhận</Data></Cell>");
            theWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 1</Data></Cell>");
            theWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 2</Data></Cell>");
            theWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 3</Data></Cell>");
            theWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 4</Data></Cell>");
            theWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 5</Data></Cell>");
            theWriter.WriteLine(" </Row>");
            theWriter.WriteLine(" <Row ss:Height='15.75'>");
            theWriter.WriteLine(" </Row>");


            // Input columns as used below: 0 is printed in the report, 1 is the report's name
            // cell, 2 and 3 hold the values expanded into pairs, and 4 to 9 hold file names.
            foreach (DataRow r in ExcelImportHoSoQuet.Rows)
            {
                Int32 n = 0;
                string str = r[2].ToString().Trim();

                // Only rows whose column 2 parses to a non-zero integer are processed. A blank or
                // non-numeric value leaves n at 0, so the row is skipped without a report entry.
                Boolean ret = Int32.TryParse(r[2].ToString().Trim(), out n);
                if (n != 0)
                {
                    // Raw column 2 and column 3 joined by '-'. It becomes the file folder name
                    // further down when rdCheckTenFile is checked and rdSoPhatHanh is not.
                    String strCheck = r[2].ToString().Trim() + "-" + r[3].ToString().Trim();
                    intSTT = r[0].ToString().Trim();
                    string toBanDo = r[2].ToString().Trim();
                    string soThuThu = r[3].ToString().Trim();

                    string strToThuTemp = soThuThu;
                    string str1 = strToThuTemp;
                    // Column 3 is split on ';', or on '+' when ';' yields only one piece. Example:
                    // column 2 "5" with column 3 "12,13;7-20" gives pieces "12,13" and "7-20",
                    // producing pairs 5/12, 5/13 and 7/20.
                    string[] TBDTemp = strToThuTemp.Split(';');

                    // A value with no ';' returns one piece, so the '+' separator is tried next. A
                    // value with neither separator stays as a single piece.
                    if (TBDTemp.Length < 2)
                    {
                        TBDTemp = strToThuTemp.Split('+');
                    }
                    k = 0;
                    while (k < TBDTemp.Length)
                    {
                        // Pieces after the first have the form "toBanDo-list": the text before the
                        // first '-' replaces toBanDo. A piece with no '-', such as "7", leaves the
                        // list empty, and that piece then yields nothing.
                        if (k > 0)
                        {
                            String[] strTBD = TBDTemp[k].Split('-');
                            toBanDo = strTBD[0];
                            strToThuTemp = "";
                            if (strTBD.Length > 1)
                            {
                                strToThuTemp = strTBD[1];
                            }
                        }
                        else
                        {
                            // The first piece keeps toBanDo from column 2 and is the list itself.
                            strToThuTemp = TBDTemp[k];
                        }


                        // Splits the list on commas; "12,13" yields items "12" and "13".
                        string[] strArrToThu = strToThuTemp.Split(',');
                        i = 0;
                        while (i < strArrToThu.Length)
                        {
                            soThuThu = strArrToThu[i];
                            String[] strTempToThu = soThuThu.Split(',');
                            // Each item is cut at its first '-' and only the part before it is
                            // kept, so "12-14" gives "12".
                            String[] strToThuNho = strTempToThu[0].Split('-');
                            soThuThu = strToThuNho[0];

                            // Empty values, such as those from ",," or a trailing comma, are
                            // skipped here.
                            if (toBanDo != "" && soThuThu != "")
                            {
                                Int32 n1 = 0;
                                Int32 n2 = 0;
                                Int32.TryParse(toBanDo, out n1);
                                Int32.TryParse(soThuThu, out n2);
                                // Both values must parse to non-zero integers. Otherwise the pair
                                // is dropped silently and gets no report row.
                                if (n1 != 0 && n2 != 0)
                                {
                                    // Both numbers are known integers at this point, so they are
                                    // written into the SQL unquoted. The inner join returns only
                                    // ThuaDat rows that have a ChuSd row with the same Ma_Xa and
                                    // Ma_CSD.
                                    sqlCmd = "Select a.Ho_CSD, a.Ten_CSD, a.So_CMND, b.* from ChuSd a, ThuaDat b Where a.Ma_Xa = b.Ma_Xa and a.Ma_CSD = b.Ma_CSD ";
                                    sqlCmd = sqlCmd + " and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                                    sqlCmd = sqlCmd + " and SH_BD = " + n1 + " and Ma_Thua = " + n2;
                                    cls.ConnectDB(sqlCmd);

                                    // When cls.oDataSet has no table, the pair produces neither an
                                    // import nor a report row.
                                    if (cls.oDataSet.Tables.Count > 0)
                                    {

                                        DataTable dt = cls.oDataSet.Tables[0];
                                        if (dt.Rows.Count > 0)
                                        {
                                            // Only the first matching row is used; any further
                                            // matches for the same pair are ignored.
                                            DataRow dr = dt.Rows[0];
                                            Boolean newRecord = true;
                                            string hoten = dr["Ho_CSD"].ToString() + " " + dr["Ten_CSD"].ToString();
                                            // Quotes are doubled here because hoten is placed in
                                            // the INSERT below without further escaping.
                                            hoten = hoten.Replace("'", "''");
                                            String soGCN = "";
                                            String soGCNCu = "";
                                            String soVaoSoGCn = "";
                                            String ngayCap = "";
                                            String SoSerile = "";
                                            String ngayCapGcnCu = "";
                                            String MaVach = "";
                                            String MaVachCu = "";
                                            Int64 n3 = 0;
                                            // "0" or blank means no current number. Values longer
                                            // than 20 characters are cut to their first 19: a
                                            // 25-character value keeps 19, while a 20-character
                                            // value is kept whole.
                                            if (dr["SoPhatHanhGCN"].ToString().Trim() != "0" && dr["SoPhatHanhGCN"].ToString().Trim() != "")
                                            {
                                                if (dr["SoPhatHanhGCN"].ToString().Trim().Length > 20)
                                                {
                                                    soGCN = dr["SoPhatHanhGCN"].ToString().Trim().Substring(0, 19);
                                                }
                                                else
                                                {
                                                    soGCN = dr["SoPhatHanhGCN"].ToString().Trim();
                                                }
                                            }
                                            // The same cut applies to SoPhatHanhCu. Here, though,
                                            // the "0" and blank checks are made on the untrimmed
                                            // value.
                                            if (dr["SoPhatHanhCu"].ToString() != "0" && dr["SoPhatHanhCu"].ToString() != "")
                                            {
                                                if (dr["SoPhatHanhCu"].ToString().Trim().Length > 20)
                                                {
                                                    soGCNCu = dr["SoPhatHanhCu"].ToString().Trim().Substring(0, 19); ;
                                                }
                                                else
                                                {
                                                    soGCNCu = dr["SoPhatHanhCu"].ToString().Trim();
                                                }
                                            }
                                            // NgayCapGCN is copied untrimmed whenever its trimmed
                                            // form is not blank.
                                            if (dr["NgayCapGCN"].ToString().Trim() != "")
                                            {
                                                ngayCap = dr["NgayCapGCN"].ToString();
                                            }
                                            else
                                            {
                                                ngayCap = "";
                                            }
                                            if (dr["NgayCapCu"].ToString().Trim() != "")
                                            {
                                                ngayCapGcnCu = dr["NgayCapCu"].ToString();
                                            }
                                            // SoGCN is kept as is when CheckNumber accepts it;
                                            // otherwise it is replaced by the result of
                                            // ConvertToVietstargvn. Blank or "0" becomes "0",
                                            // which the INSERT later writes as null.
                                            if (dr["SoGCN"].ToString().Trim() != "" && dr["SoGCN"].ToString().Trim() != "0")
                                            {
                                                if (CheckNumber(dr["SoGCN"].ToString().Trim()))
                                                {
                                                    soVaoSoGCn = dr["SoGCN"].ToString();
                                                }
                                                else
                                                {
                                                    soVaoSoGCn = ConvertToVietstargvn(dr["SoGCN"].ToString().Trim()).ToString();
                                                }
                                            }
                                            else
                                            {
                                                soVaoSoGCn = "0";
                                            }


                                            // The same rule feeds SoSerile from SoVaoSoGCNCu, and
                                            // it also defaults to "0".
                                            if (dr["SoVaoSoGCNCu"].ToString() != "" && dr["SoVaoSoGCNCu"].ToString() != "0")
                                            {
                                                if (CheckNumber(dr["SoVaoSoGCNCu"].ToString().Trim()))
                                                {
                                                    SoSerile = dr["SoVaoSoGCNCu"].ToString();
                                                }
                                                else
                                                {
                                                    SoSerile = ConvertToVietstargvn(dr["SoVaoSoGCNCu"].ToString().Trim()).ToString();
                                                }
                                            }
                                            else
                                            {
                                                SoSerile = "0";
                                            }
                                            if (dr["MaVach"].ToString() != "")
                                            {
                                                MaVach = dr["MaVach"].ToString();
                                            }
                                            if (dr["MaVachCu"].ToString() != "")
                                            {
                                                MaVachCu = dr["MaVachCu"].ToString();
                                            }
                                            if (soGCN == "0")
                                                soGCN = "";
                                            if (soGCNCu == "0")
                                                soGCNCu = "";
                                            // When there is no current number, the old values move
                                            // into the current slots and the old slots are
                                            // cleared. newRecord becomes false. Example: soGCN ""
                                            // and soGCNCu "AB1" give soGCN "AB1", soGCNCu "", and
                                            // giayMoiNhat False.
                                            if (soGCN == "")
                                            {
                                                soGCN = soGCNCu;
                                                soVaoSoGCn = SoSerile;
                                                ngayCap = ngayCapGcnCu;
                                                MaVach = MaVachCu;
                                                soGCNCu = "";
                                                SoSerile = "";
                                                ngayCapGcnCu = "";
                                                MaVachCu = "";
                                                newRecord = false;

                                            }
                                            Boolean ret3 = Int64.TryParse(MaVach, out n3);
                                            Boolean ret1 = Int32.TryParse(soVaoSoGCn, out n1);
                                            Boolean ret2 = Int32.TryParse(SoSerile, out n2);

                                            // A result of "0" or "" means there is no HoSoQuet
                                            // record for this SH_BD/Ma_Thua yet, so one is
                                            // inserted. Otherwise the insert is skipped and only
                                            // Paper rows are added.
                                            string soHsq = GetScanPaperInfor(dr["SH_BD"].ToString(), dr["Ma_Thua"].ToString());
                                            if (soHsq == "0" || soHsq == "")
                                            {
                                                // Sixteen columns. The values appended below must
                                                // follow this exact order, and the last value closes
                                                // the parenthesis.
                                                sqlCmd = "Insert into HoSoQuet(MSXa, giayMoiNhat, SoHieuToBanDo,SoThuTuThua,SoHieuToBanDoCu, SoThuTuThuaCu, LoaiGiay";
                                                sqlCmd += ", SoGiayChungNhan, NgayCap,SoVaoSo, SoHoSoGoc,  SoVaoSoCu, NgayVaoSoCu, MSChuSD, HoTen, SoCMND) ";
                                                // newRecord.ToString() writes the bare literal True
                                                // or False into giayMoiNhat.
                                                sqlCmd = sqlCmd + " values('" + GlobalDefining.strMaXa + "', " + newRecord.ToString();
                                                // SH_BD and Ma_Thua are taken from the matched row
                                                // and written unquoted.
                                                sqlCmd = sqlCmd + ",  " + dr["SH_BD"].ToString() + ", " + dr["Ma_Thua"].ToString();

                                                // ToCu and ThuaCu are quoted with doubled quotes;
                                                // empty values become null.
                                                if (dr["ToCu"].ToString() != "")
                                                {
                                                    sqlCmd = sqlCmd + ",'" + dr["ToCu"].ToString().Replace("'", "''") + "' ";
                                                }
                                                else
                                                {
                                                    sqlCmd += ",null ";
                                                }
                                                if (dr["ThuaCu"].ToString() != "")
                                                {
                                                    sqlCmd = sqlCmd + ",'" + dr["ThuaCu"].ToString().Replace("'", "''") + "' ";
                                                }
                                                else
                                                {
                                                    sqlCmd += ",null ";
                                                }
                                                // An empty MSLoaiGCN is written as the number 11
                                                // instead of null.
                                                if (dr["MSLoaiGCN"].ToString() != "")
                                                {
                                                    sqlCmd = sqlCmd + ",'" + dr["MSLoaiGCN"].ToString().Replace("'", "''") + "' ";
                                                }
                                                else
                                                {
                                                    sqlCmd += ", 11 ";
                                                }

                                                // Because of the fallback above, soGCN may hold the
                                                // old number here.
                                                if (soGCN != "")
                                                {
                                                    sqlCmd = sqlCmd + ",'" + soGCN.Replace("'", "''") + "' ";
                                                }
                                                else
                                                {
                                                    sqlCmd += ",null ";
                                                }

                                                if (ngayCap != "")
                                                {
                                                    sqlCmd = sqlCmd + ",'" + ngayCap.Replace("'", "''") + "' ";
                                                }
                                                else
                                                {
                                                    sqlCmd += ",null ";
                                                }

                                                // The "0" default from the SoGCN step is written as
                                                // null rather than 0.
                                                if (soVaoSoGCn != "" && soVaoSoGCn != "0")
                                                {
                                                    sqlCmd = sqlCmd + ",'" + soVaoSoGCn.Replace("'", "''") + "' ";
                                                }
                                                else
                                                {
                                                    sqlCmd += ",null ";
                                                }


                                                // When SoHoSoGoc is blank or "0", the value comes
                                                // from subStringMaVach(MaVach) if the row's MaVach
                                                // column is set, otherwise from soVaoSoGCn, and
                                                // otherwise it is null.
                                                if (dr["SoHoSoGoc"].ToString().Trim() == "" || dr["SoHoSoGoc"].ToString().Trim() == "0")
                                                {
                                                    if (dr["MaVach"].ToString().Trim() != "" && dr["MaVach"].ToString().Trim() != "0")
                                                    {
                                                        sqlCmd = sqlCmd + " ,'" + subStringMaVach(MaVach).ToString().Replace("'", "''") + "'";
                                                    }
                                                    else
                                                    {
                                                        if (soVaoSoGCn != "" && soVaoSoGCn != "0")
                                                        {
                                                            sqlCmd = sqlCmd + ", '" + soVaoSoGCn.Replace("'", "''") + "' ";
                                                        }
                                                        else
                                                        {
                                                            sqlCmd += ",null ";
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    long soVaoSoTemp = 0;
                                                    Boolean retsv1 = Int64.TryParse(dr["SoHoSoGoc"].ToString().Trim(), out soVaoSoTemp);
                                                    // SoHoSoGoc shorter than 50 characters is kept
                                                    // whole; otherwise its first 48 are used. For
                                                    // example, 49 characters keep 49 and 60 characters
                                                    // keep 48.
                                                    if (dr["SoHoSoGoc"].ToString().Length < 50)
                                                    {
                                                        sqlCmd = sqlCmd + " ,'" + dr["SoHoSoGoc"].ToString().Replace("'", "''") + "'"; ;
                                                    }
                                                    else
                                                    {
                                                        sqlCmd = sqlCmd + " ,'" + dr["SoHoSoGoc"].ToString().Substring(0, 48).Replace("'", "''") + "'"; ;
                                                    }
                                                }

                                                // SoSerile goes into SoVaoSoCu. After the fallback
                                                // it is "" and is written as null.
                                                if (SoSerile != "" && SoSerile != "0")
                                                {
                                                    sqlCmd = sqlCmd + ",'" + SoSerile.Replace("'", "''") + "' ";
                                                }
                                                else
                                                {
                                                    sqlCmd += ",null ";
                                                }
                                                // The old date is kept whole below 20 characters;
                                                // otherwise its first 19 are used.
                                                if (ngayCapGcnCu != "")
                                                {
                                                    if (ngayCapGcnCu.Length < 20)
                                                    {
                                                        sqlCmd = sqlCmd + ",'" + ngayCapGcnCu.Replace("'", "''") + "' ";
                                                    }
                                                    else
                                                    {

                                                        sqlCmd = sqlCmd + ",'" + ngayCapGcnCu.Substring(0, 19).Replace("'", "''") + "' ";
                                                    }
                                                }
                                                else
                                                {
                                                    sqlCmd += ",null ";
                                                }

                                                // Ma_CSD is always written, quoted, into MSChuSD.
                                                sqlCmd = sqlCmd + ",'" + dr["Ma_CSD"].ToString().Replace("'", "''") + "' ";
                                                if (hoten != "")
                                                {
                                                    sqlCmd = sqlCmd + ",'" + hoten + "' ";
                                                }
                                                else
                                                {
                                                    sqlCmd += ",null ";
                                                }
                                                // This last value also closes the VALUES list, in
                                                // both branches.
                                                if (dr["SO_CMND"].ToString() != "")
                                                {
                                                    sqlCmd = sqlCmd + ",'" + dr["SO_CMND"].ToString().Replace("'", "''") + "') ";
                                                }
                                                else
                                                {
                                                    sqlCmd += ",null )";
                                                }

                                                // A failed insert adds a report row built from the
                                                // same input cells as an unmatched pair. The Paper
                                                // rows below are still inserted.
                                                Boolean retp3 = cls.DoSQL(sqlCmd);
                                                if (!retp3)
                                                {
                                                    theWriter.WriteLine(" <Row ss:Height='16.75'> ");
                                                    theWriter.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + intSTT + "</Data></Cell>");
                                                    theWriter.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[1].ToString().Trim() + "</Data></Cell>");
                                                    theWriter.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + toBanDo + "</Data></Cell>");
                                                    theWriter.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + soThuThu + "</Data></Cell>");
                                                    theWriter.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[4].ToString().Trim() + "</Data></Cell>");
                                                    theWriter.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[5].ToString().Trim() + "</Data></Cell>");
                                                    theWriter.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[6].ToString().Trim() + "</Data></Cell>");
                                                    theWriter.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[7].ToString().Trim() + "</Data></Cell>");
                                                    theWriter.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[8].ToString().Trim() + "</Data></Cell>");
                                                    theWriter.WriteLine(" </Row>");
                                                    j++;
                                                }
                                            }
                                            // Numbering restarts for each matched pair.
                                            stt = 1;

                                            // The shared prefix is built once per pair and reused
                                            // for each file. GetScanPaperInfor is called again
                                            // after any insert above instead of reusing soHsq.
                                            sqlCmd = "Insert into Paper(MSXa, MSHoSoQuet, Num, FileName, FilePath) ";
                                            sqlCmd = sqlCmd + " values('" + GlobalDefining.strMaXa + "'";
                                            sqlCmd = sqlCmd + "," + GetScanPaperInfor(dr["SH_BD"].ToString(), dr["Ma_Thua"].ToString());
                                            string strCmd1 = "";
                                            // Columns 4 through 9 inclusive, six file cells. Empty
                                            // cells are skipped.
                                            for (int col = 4; col < 10; col++)
                                            {
                                                if (r[col].ToString() != "")
                                                {
                                                    string filepath = "/" + GlobalDefining.strMaXa + "/" + r[col].ToString();
                                                    // By default the path is "/strMaXa/file". With
                                                    // rdCheckTenFile checked, a folder is added: soGCN
                                                    // if set; otherwise strMaXa2-soVaoSoGCn; otherwise
                                                    // toBanDo-soThuThu. If rdSoPhatHanh is unchecked,
                                                    // strCheck is used instead. Example: soGCN "" and
                                                    // soVaoSoGCn "0" give folder strMaXa2 + "-0".
                                                    if (rdCheckTenFile.Checked)
                                                    {
                                                        string temp = toBanDo + "-" + soThuThu;
                                                        if (rdSoPhatHanh.Checked)
                                                        {
                                                            if (soGCN != "")
                                                            {
                                                                temp = soGCN;
                                                            }
                                                            else
                                                            {
                                                                if (soVaoSoGCn != "")
                                                                {
                                                                    temp = GlobalDefining.strMaXa2 + "-" + soVaoSoGCn;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            temp = strCheck;
                                                        }
                                                        filepath = "/" + GlobalDefining.strMaXa + "/" + temp + "/" + r[col].ToString();
                                                    }
                                                    // stt advances only for non-empty cells. If only
                                                    // columns 4 and 6 are filled, their Num values are 1
                                                    // and 2.
                                                    strCmd1 = sqlCmd + ", " + stt;
                                                    strCmd1 = strCmd1 + ", '" + r[col].ToString().Replace("'", "''") + "'";
                                                    strCmd1 = strCmd1 + ", '" + filepath.Replace("'", "''") + "')";
                                                    // The result of DoSQL is not checked, and a failed
                                                    // Paper insert gets no report row.
                                                    Boolean retp2 = cls.DoSQL(strCmd1);
                                                    stt++;
                                                }
                                            }

                                            // Cap nhat trang thai
                                            if ((ProgessbarScanPaper.Value) < 100)
                                                ProgessbarScanPaper.Value += 1;
                                            else
                                                ProgessbarScanPaper.Value = 0;

                                        }
                                        else
                                        {
                                            // No ThuaDat/ChuSd match for this pair. The report row
                                            // shows the pair as parsed, not the raw column 3.
                                            theWriter.WriteLine(" <Row ss:Height='16.75'> ");
                                            theWriter.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + intSTT + "</Data></Cell>");
                                            theWriter.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[1].ToString().Trim() + "</Data></Cell>");
                                            theWriter.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + toBanDo + "</Data></Cell>");
                                            theWriter.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + soThuThu + "</Data></Cell>");
                                            theWriter.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[4].ToString().Trim() + "</Data></Cell>");
                                            theWriter.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[5].ToString().Trim() + "</Data></Cell>");
                                            theWriter.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[6].ToString().Trim() + "</Data></Cell>");
                                            theWriter.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[7].ToString().Trim() + "</Data></Cell>");
                                            theWriter.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[8].ToString().Trim() + "</Data></Cell>");
                                            theWriter.WriteLine(" </Row>");
                                            // Only report rows increase j; successful imports are
                                            // not counted.
                                            j++;
                                        }
                                    }
                                }
                            }

                            i++;
                        }
                        k++;
                    }

                }

            }
            // Closes the data table. After the worksheet options, two empty sheets follow to
            // complete the workbook.
            theWriter.WriteLine(" </Table>");
            theWriter.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            theWriter.WriteLine(" <Print>");
            theWriter.WriteLine(" <ValidPrinterInfo/>");
            theWriter.WriteLine(" <HorizontalResolution>1200</HorizontalResolution>");
            theWriter.WriteLine(" <VerticalResolution>1200</VerticalResolution>");
            theWriter.WriteLine(" </Print>");
            theWriter.WriteLine(" <Selected/>");
            theWriter.WriteLine(" <Panes>");
            theWriter.WriteLine(" <Pane>");
            // Pane settings only choose the active cell shown when the file opens.
            theWriter.WriteLine(" <Number>3</Number>");
            theWriter.WriteLine(" <ActiveRow>4</ActiveRow>");
            theWriter.WriteLine(" <ActiveCol>2</ActiveCol>");
            theWriter.WriteLine(" </Pane>");
            theWriter.WriteLine(" </Panes>");
            theWriter.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            theWriter.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            theWriter.WriteLine(" </WorksheetOptions>");
            theWriter.WriteLine(" </Worksheet>");
            // Empty placeholder sheets; they hold no data.
            theWriter.WriteLine(" <Worksheet ss:Name='Sheet2'>");
            theWriter.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'" +
                "   x:FullRows='1'>");
            theWriter.WriteLine(" </Table>");
            theWriter.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            theWriter.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            theWriter.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            theWriter.WriteLine(" </WorksheetOptions>");
            theWriter.WriteLine(" </Worksheet>");
            theWriter.WriteLine(" <Worksheet ss:Name='Sheet3'>");
            theWriter.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'" +
                "   x:FullRows='1'>");
            theWriter.WriteLine(" </Table>");
            theWriter.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            theWriter.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            theWriter.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            theWriter.WriteLine(" </WorksheetOptions>");
            theWriter.WriteLine(" </Worksheet>");
            theWriter.WriteLine(" </Workbook>");


            // Closing the writer flushes everything written above. Until this line runs, the file
            // on disk may be incomplete.
            theWriter.Close();



            // Cap nhat trang thai
            ProgessbarScanPaper.Value = 0;
            // j is the number of data rows in the report; the fixed title and header rows are not
            // included.
            return j;
        }
        /// <summary>
        /// Selects every Ma_CSD in ThuaDat that has no CHUSD row, across all Ma_Xa values, and
        /// inserts a placeholder CHUSD row for each under the current strMaXa. The placeholder uses
        /// '.' for both names. The select has no DISTINCT, so a Ma_CSD used by several ThuaDat rows
        /// is returned once per row and an insert is attempted each time. DoSQL results are not
        /// checked, and the progress bar advances once per attempt.
        /// </summary>
        private void createChuSDKhongCoThuaDat()
        {
            String strSql = "SELECT Ma_CSD  from ThuaDat  Where Ma_CSD not in (Select Distinct Ma_CSD from ChuSD) ";
            cls.ConnectDB(strSql);
            if (cls.oDataSet.Tables.Count > 0)
            {
                // When cls.oDataSet has no table, the method does nothing.
                DataTable dt2 = cls.oDataSet.Tables[0];
                foreach (DataRow dr1 in dt2.Rows)
                {
                    strSql = "Insert into CHUSD(Ma_Xa, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD, CHUHO, DN, VoChong) Values ";
                    // Ma_CSD is written unquoted as a numeric literal, and both name columns
                    // receive '.'.
                    strSql = strSql + " ('" + GlobalDefining.strMaXa + "', '.' , '.' , " + dr1["Ma_CSD"].ToString();
                    // Fixed values for Ma_DTSD, CHUHO, DN and VoChong, in that order, for every
                    // placeholder row.
                    strSql += " , '1' , True, False,True )";
                    Boolean ret2 = cls.DoSQL(strSql);
                    //Cap nhat trang thai
                    if ((ProgessbarScanPaper.Value) < 100)
                        ProgessbarScanPaper.Value += 1;
                    else
                        ProgessbarScanPaper.Value = 0;

                }
            }

        }

    }
}
