/*
 * Imports scanned-record rows from the form's dt table into the HoSoQuet and Paper tables, and
 * writes an Excel SpreadsheetML report of the rows that could not be brought in. ExpFile skips the
 * first row of dt. For each remaining row with usable numbers it looks up the parcel through
 * p.ConnectDB on ChuSd and ThuaDat, builds one HoSoQuet insert from the first match, then inserts
 * one Paper row per non-empty file-name column. Rows whose parcel is not found, or whose HoSoQuet
 * insert fails in p.DoSQL, are written to the report and counted. The report's opening XML is
 * written before the loop and its closing XML after it, because the report rows are streamed in
 * between.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using LIS.Components;

namespace LIS
{
    public partial class frmImportThongTinHoSoQuet : Form
    {
        /// <summary>
        /// Returns the number of rows written to the report, which is unmatched parcels plus failed
        /// HoSoQuet inserts. Rows with a blank, non-numeric or zero strSoTo or strSoThua, and
        /// lookups that return no table, are skipped without being reported. The method reads the
        /// form's dt, p, rdobxHosoPath, rdobxmachinevien and prgbHoso, and overwrites strSQL.
        /// </summary>
        private int ExpFile()
        {
            // strPath and strSoBanDo are rebuilt for every file column in the Paper loop. strSoTo
            // and strSoThua keep the raw trimmed text of columns 2 and 3, so the report shows what
            // the source held and not the parsed integers.
            string strStartPath, strSoTo, strSoThua, strHoTen, strPath, strSoBanDo;
            // i numbers the Paper rows of one record. It is reset to 1 for each record before the
            // file columns are walked.
            int i = 1;
            // Holds the record's column 0 value for the report. It is reassigned for every row
            // after the first, so the initial "0" is never written.
            string strhoso = "0";
            // countclose becomes the return value. whileint counts every row visited, and only
            // uses it to tell the first row apart.
            int countclose = 0, whileint = 0;
            // The report goes under the startup folder in a subfolder named after strMaXa.
            // StreamWriter(string) creates or overwrites the file and throws if that folder does
            // not exist.
            strStartPath = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\DSToThuaKhongVao.xls";
            // The writer stays open for the whole import, because report rows are added inside the
            // loop. The file is only complete after the footer is written and Close runs at the
            // end.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(strStartPath);
            // The content is XML even though the file ends in .xls. The mso-application processing
            // instruction on the next line tells Windows to open it in Excel as a spreadsheet.
            sw.WriteLine("<?xml version='1.0'?> ");
            sw.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            sw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
            sw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
            sw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
            sw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
            sw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            sw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            sw.WriteLine(" <Author>MinhKhoa</Author> ");
            sw.WriteLine(" <LastAuthor>MinhKhoa</LastAuthor> ");
            sw.WriteLine(" <Created>2011-09-30T01:56:16Z</Created> ");
            sw.WriteLine(" <LastSaved>2011-09-30T02:39:09Z</LastSaved> ");
            sw.WriteLine(" <Version>12.00</Version> ");
            sw.WriteLine(" </DocumentProperties> ");
            sw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            sw.WriteLine(" <WindowHeight>9870</WindowHeight> ");
            sw.WriteLine("  <WindowWidth>15195</WindowWidth> ");
            sw.WriteLine(" <WindowTopX>120</WindowTopX> ");
            sw.WriteLine(" <WindowTopY>60</WindowTopY> ");
            sw.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
            sw.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
            sw.WriteLine(" </ExcelWorkbook> ");
            // Named styles that cells refer to by ss:StyleID. s21 is the bold, centred, wrapped
            // header, s23 is plain text, s25 is centred text and s27 is the large title.
            sw.WriteLine(" <Styles>");
            sw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Arial'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" <Protection/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s21'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s22'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s23'>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s25'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s26'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            sw.WriteLine(" <NumberFormat ss:Format='Short Date'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s27'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='18' ss:Color='#000080'    ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" </Styles>");
            // The first worksheet is named after strMaXa.
            sw.WriteLine(" <Worksheet ss:Name='" + GlobalDefining.strMaXa + "'>");
            // Excel checks the rows and columns actually used against these declared counts. 18
            // matches the column definitions below, and 99999 caps how many report rows the sheet
            // can hold.
            sw.WriteLine(" <Table ss:ExpandedColumnCount='18' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1'>");
            // Seventeen Column elements with one Span='1' define 18 column widths. The first ten
            // line up with the STT, name, sheet, parcel and five file-name header cells.
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='35.25'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.5'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.5'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150.5'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='81'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68.25'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='59.25'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='43.75'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='74.25'/>");
            // Span='1' makes this width cover this column and the next one.
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57.25'/>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0'>");
            // MergeAcross='9' spreads the title over 10 columns. MergeDown='1' spreads it over two
            // rows, so the title takes rows 1 and 2.
            sw.WriteLine(" <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data  ss:Type='String'>Danh sách file Hồ sơ quét không chuyển vào phần mềm được</Data></Cell>");
            sw.WriteLine(" </Row>");

            // An empty row that stands for the second row of the title merge. Without it the
            // header row would land inside the merged title area.
            sw.WriteLine(" <Row ss:AutoFitHeight='0'/>");
            // Each header cell has MergeDown='1', so every header label spans this row and the
            // next one.
            sw.WriteLine(" <Row ss:Height='16.75'>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ và tên</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa số</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy chứng nhận</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 1</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 2</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 3</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 4</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 5</Data></Cell>");
            sw.WriteLine(" </Row>");
            // An empty row that fills the second row of the header merge, so that data rows start
            // below it.
            sw.WriteLine(" <Row ss:Height='15.75'>");
            sw.WriteLine(" </Row>");

            // dt columns are read by position. Column 0 is the record number, 1 the name shown in
            // the report, 2 and 3 the strSoTo and strSoThua values, and 4 to 9 the file names.
            foreach (DataRow dr in dt.Rows)
            {

                // whileint is 0 only for the first row of dt, so that row is never imported or
                // reported.
                if (whileint > 0)
                {
                    //Get Value
                    strhoso = dr[0].ToString().Trim();
                    strSoTo = dr[2].ToString().Trim();
                    strSoThua = dr[3].ToString().Trim();
                    // Blank values on either side drop the row without writing a report row.
                    if (strSoTo != "" && strSoThua != "")
                    {
                        Int32 iSoTo = 0;
                        Int32 iSoThua = 0;
                        long temp = 0;
                        // A failed parse leaves the value at 0. The zero test below then drops the
                        // row, so for example "12a" is skipped and not reported.
                        bool isnumnericto = Int32.TryParse(strSoTo, out iSoTo);
                        bool isnumnericthua = Int32.TryParse(strSoThua, out iSoThua);

                        if (iSoTo != 0 && iSoThua != 0)
                        {

                            // Joins owner and parcel rows on Ma_Xa and Ma_CSD, filtered to the
                            // current strMaXa and to the parsed numbers. The numbers are appended
                            // unquoted because they are already integers.
                            strSQL = "Select a.Ho_CSD, a.Ten_CSD, a.So_CMND, b.* from ChuSd a, ThuaDat b Where a.Ma_Xa = b.Ma_Xa and a.Ma_CSD = b.Ma_CSD ";
                            strSQL = strSQL + " and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                            strSQL = strSQL + " and SH_BD = " + iSoTo + " and Ma_Thua = " + iSoThua;
                            // ConnectDB runs the query, and its result is read back through
                            // p.oDataSet.
                            p.ConnectDB(strSQL);
                            if (p.oDataSet.Tables.Count > 0)
                            {
                                DataTable dt_ThuaDat = p.oDataSet.Tables[0];

                                // When no parcel matches, the else branch below reports the row
                                // and counts it.
                                if (dt_ThuaDat.Rows.Count > 0)
                                {
                                    // Only the first matching row is used, so one HoSoQuet row is
                                    // inserted per source row even if the join returns several
                                    // owners.
                                    DataRow dr2 = dt_ThuaDat.Rows[0];
                                    // oCu_Moi becomes the giayMoiNhat value. It stays true unless
                                    // the old-certificate values are moved into the current slots
                                    // further down.
                                    bool oCu_Moi = true;
                                    // Single quotes are doubled here, once. For that reason the
                                    // HoTen value is appended later without another Replace, which
                                    // would double the quotes again.
                                    strHoTen = dr2["Ho_CSD"].ToString() + " " + dr2["Ten_CSD"].ToString(); //Ho_CSD + Ten_CSD
                                    if (strHoTen.IndexOf("'") > -1)
                                        strHoTen = strHoTen.Replace("'", "''");
                                    string strMoi = "";
                                    string strCu = "";
                                    string strGCN = "";
                                    string strVaoSO = "";
                                    string strNgayCap = "";
                                    string strNgayCapCu = "";
                                    string strMaVach = "";
                                    string strMaVachCu = "";
                                    // temp, strMavachMoiInt and strMavachCuInt are only written by
                                    // the TryParse calls below. Nothing else in the method reads
                                    // them.
                                    temp = 0;
                                    int strMavachMoiInt = 0;
                                    int strMavachCuInt = 0;
                                    // "0" and blank both mean no current number. A value longer
                                    // than 20 characters is cut to 19: a 25-character value keeps
                                    // 19 characters, while a 20-character value is kept whole.
                                    if (dr2["SoPhatHanhGCN"].ToString().Trim() != "0" && dr2["SoPhatHanhGCN"].ToString().Trim() != "")
                                    {
                                        if (dr2["SoPhatHanhGCN"].ToString().Trim().Length > 20)
                                        {
                                            strMoi = dr2["SoPhatHanhGCN"].ToString().Trim().Substring(0, 19);
                                        }
                                        else
                                        {
                                            strMoi = dr2["SoPhatHanhGCN"].ToString().Trim();
                                        }
                                    }
                                    // Same rule for the old number. Here the "0" and blank test
                                    // uses the untrimmed text, while the stored value is trimmed.
                                    if (dr2["SoPhatHanhCu"].ToString() != "0" && dr2["SoPhatHanhCu"].ToString() != "")
                                    {
                                        if (dr2["SoPhatHanhCu"].ToString().Trim().Length > 20)
                                        {
                                            strCu = dr2["SoPhatHanhCu"].ToString().Trim().Substring(0, 19);
                                        }
                                        else
                                        {
                                            strCu = dr2["SoPhatHanhCu"].ToString().Trim();
                                        }
                                    }
                                    // The test is on the trimmed date, but the untrimmed text is
                                    // what gets stored.
                                    if (dr2["NgayCapGCN"].ToString().Trim() != "")
                                    {
                                        strNgayCap = dr2["NgayCapGCN"].ToString();
                                    }
                                    else
                                    {
                                        strNgayCap = "";
                                    }
                                    if (dr2["NgayCapCu"].ToString().Trim() != "")
                                    {
                                        strNgayCapCu = dr2["NgayCapCu"].ToString();
                                    }
                                    // A blank or "0" value becomes "0", which is later written as
                                    // null. Text that IsNumeric accepts is kept as read. Anything
                                    // else goes through ConvertToInt64 and is stored as that
                                    // result's ToString().
                                    if (dr2["SoGCN"].ToString().Trim() != "" && dr2["SoGCN"].ToString().Trim() != "0")
                                    {
                                        if (IsNumeric(dr2["SoGCN"].ToString().Trim()))
                                        {
                                            strGCN = dr2["SoGCN"].ToString();
                                        }
                                        else
                                        {
                                            strGCN = ConvertToInt64(dr2["SoGCN"].ToString().Trim()).ToString();
                                        }
                                    }
                                    else
                                    {
                                        strGCN = "0";
                                    }
                                    // Same handling for the old register value, which ends up in
                                    // strVaoSO.
                                    if (dr2["SoVaoSoGCNCu"].ToString() != "" && dr2["SoVaoSoGCNCu"].ToString() != "0")
                                    {
                                        if (IsNumeric(dr2["SoVaoSoGCNCu"].ToString().Trim()))
                                        {
                                            strVaoSO = dr2["SoVaoSoGCNCu"].ToString();

                                        }
                                        else
                                        {
                                            strVaoSO = ConvertToInt64(dr2["SoVaoSoGCNCu"].ToString().Trim()).ToString();
                                        }
                                    }
                                    else
                                    {
                                        strVaoSO = "0";
                                    }
                                    if (dr2["MaVach"].ToString() != "")
                                    {
                                        strMaVach = dr2["MaVach"].ToString();
                                    }
                                    if (dr2["MaVachCu"].ToString() != "")
                                    {
                                        strMaVachCu = dr2["MaVachCu"].ToString();
                                    }
                                    // Treats a literal "0" the same as no number, so the fallback
                                    // below can apply.
                                    if (strMoi == "0") strMoi = "";
                                    if (strCu == "0") strCu = "";
                                    // When there is no current certificate number, the old values
                                    // take over every current slot and the old slots are cleared.
                                    // For example, SoPhatHanhGCN "0" and SoPhatHanhCu "AB12" give
                                    // strMoi "AB12", strCu "", and giayMoiNhat false.
                                    if (strMoi == "")
                                    {
                                        strMoi = strCu;
                                        strGCN = strVaoSO;
                                        strNgayCap = strNgayCapCu;
                                        strMaVach = strMaVachCu;
                                        strCu = "";
                                        strVaoSO = "";
                                        strNgayCapCu = "";
                                        strMaVachCu = "";
                                        oCu_Moi = false;
                                    }
                                    long.TryParse(strMaVach, out temp);
                                    Int32.TryParse(strGCN, out strMavachMoiInt);
                                    bool isNumeric2 = Int32.TryParse(strVaoSO, out strMavachCuInt);
                                    // The VALUES fragments below must keep the same order as this
                                    // 16-column list. Each branch appends exactly one value,
                                    // either a quoted string with quotes doubled or null.
                                    strSQL = "Insert into HoSoQuet(MSXa, giayMoiNhat, SoHieuToBanDo,SoThuTuThua,SoHieuToBanDoCu, SoThuTuThuaCu, LoaiGiay";
                                    strSQL += ", SoGiayChungNhan, NgayCap,SoVaoSo, SoHoSoGoc,  SoVaoSoCu, NgayVaoSoCu, MSChuSD, HoTen, SoCMND) ";
                                    // Concatenating a bool writes True or False as the giayMoiNhat
                                    // literal.
                                    strSQL = strSQL + " values('" + GlobalDefining.strMaXa + "', " + oCu_Moi;
                                    // SH_BD and Ma_Thua come from the matched parcel row and are
                                    // appended unquoted.
                                    strSQL = strSQL + ",  " + dr2["SH_BD"].ToString() + ", " + dr2["Ma_Thua"].ToString();
                                    if (dr2["ToCu"].ToString() != "")
                                    {
                                        strSQL = strSQL + ",'" + dr2["ToCu"].ToString().Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL += ",null ";
                                    }
                                    if (dr2["ThuaCu"].ToString() != "")
                                    {
                                        strSQL = strSQL + ",'" + dr2["ThuaCu"].ToString().Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL += ",null ";
                                    }
                                    // When MSLoaiGCN is blank, the literal 11 is written unquoted.
                                    if (dr2["MSLoaiGCN"].ToString() != "")
                                    {
                                        strSQL = strSQL + ",'" + dr2["MSLoaiGCN"].ToString().Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL += ", 11 ";
                                    }
                                    // strMoi fills SoGiayChungNhan. After the fallback above it
                                    // may hold the old number.
                                    if (strMoi != "")
                                    {
                                        strSQL = strSQL + ",'" + strMoi.Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL += ",null ";
                                    }
                                    if (strNgayCap != "")
                                    {
                                        strSQL = strSQL + ",'" + strNgayCap.Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL += ",null ";
                                    }
                                    // strGCN fills SoVaoSo. "0" is written as null.
                                    if (strGCN != "" && strGCN != "0")
                                    {
                                        strSQL = strSQL + ",'" + strGCN.Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL += ",null ";
                                    }
                                    // SoHoSoGoc, when blank or "0", is derived. The test reads the
                                    // raw MaVach column, but the value passed to
                                    // Create_Barcode_String is strMaVach, which holds MaVachCu
                                    // after the fallback. Without a barcode, strGCN is used, or
                                    // null.
                                    if (dr2["SoHoSoGoc"].ToString().Trim() == "" || dr2["SoHoSoGoc"].ToString().Trim() == "0")
                                    {
                                        if (dr2["MaVach"].ToString().Trim() != "" && dr2["MaVach"].ToString().Trim() != "0")
                                        {
                                            strSQL = strSQL + " ,'" + Create_Barcode_String(strMaVach).Replace("'", "''") + "'";
                                        }
                                        else
                                        {
                                            if (strGCN != "" && strGCN != "0")
                                            {
                                                strSQL = strSQL + ", '" + strGCN.Replace("'", "''") + "' ";
                                            }
                                            else
                                            {
                                                strSQL += ",null ";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        long isNumber = 0;
                                        // Only the length test below decides what is written. The
                                        // result of this parse is not used.
                                        bool isnegative = long.TryParse(dr2["SoHoSoGoc"].ToString().Trim(), out isNumber);
                                        // Values of 50 characters or more are cut to their first
                                        // 48 characters. For example, 60 characters become 48,
                                        // while a 49-character value is kept whole.
                                        if (dr2["SoHoSoGoc"].ToString().Length < 50)
                                        {
                                            strSQL = strSQL + " ,'" + dr2["SoHoSoGoc"].ToString().Replace("'", "''") + "'";
                                        }
                                        else
                                        {
                                            strSQL = strSQL + " ,'" + dr2["SoHoSoGoc"].ToString().Substring(0, 48).Replace("'", "''") + "'";
                                        }
                                    }


                                    // strVaoSO fills SoVaoSoCu. It is "" after the fallback and
                                    // "0" when absent, and both are written as null.
                                    if (strVaoSO != "" && strVaoSO != "0")
                                    {
                                        strSQL = strSQL + ",'" + strVaoSO.Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL += ",null ";
                                    }
                                    // The old date fills NgayVaoSoCu. It is cut to 19 characters
                                    // once it reaches 20: a 22-character value keeps 19, a
                                    // 19-character value is kept whole.
                                    if (strNgayCapCu != "")
                                    {
                                        if (strNgayCapCu.Length < 20)
                                        {
                                            strSQL = strSQL + ",'" + strNgayCapCu.Replace("'", "''") + "' ";
                                        }
                                        else
                                        {
                                            strSQL = strSQL + ",'" + strNgayCapCu.Substring(0, 19).Replace("'", "''") + "' ";
                                        }
                                    }
                                    else
                                    {
                                        strSQL += ",null ";
                                    }
                                    // Ma_CSD is always written quoted, even when blank. This is
                                    // the one value with no null branch.
                                    strSQL = strSQL + ",'" + dr2["Ma_CSD"].ToString().Replace("'", "''") + "' ";
                                    if (strHoTen != "")
                                    {
                                        strSQL = strSQL + ",'" + strHoTen + "' ";
                                    }
                                    else
                                    {
                                        strSQL += ",null ";
                                    }
                                    // Both branches close the VALUES parenthesis, so the statement
                                    // ends here.
                                    if (dr2["SO_CMND"].ToString() != "")
                                    {
                                        strSQL = strSQL + ",'" + dr2["SO_CMND"].ToString().Replace("'", "''") + "') ";
                                    }
                                    else
                                    {
                                        strSQL += ",null )";
                                    }
                                    // A false result from DoSQL sends the row to the report. The
                                    // Paper inserts below still run for this row.
                                    bool chk = p.DoSQL(strSQL);
                                    if (!chk)
                                    {
                                        // The report row holds columns 0 and 1, the original
                                        // strSoTo and strSoThua text, and file columns 4 to 8.
                                        sw.WriteLine(" <Row ss:Height='16.75'> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strhoso + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[1].ToString().Trim() + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strSoTo + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strSoThua + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[4].ToString().Trim() + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[5].ToString().Trim() + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[6].ToString().Trim() + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[7].ToString().Trim() + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[8].ToString().Trim() + "</Data></Cell>");
                                        sw.WriteLine(" </Row>");
                                        countclose++;
                                    }
                                    //-----------Import paper----------------
                                    i = 1;
                                    // The shared prefix links each Paper row to a HoSoQuet record.
                                    // That record's key comes from getmaxMSHoSoQuet, called with
                                    // the matched parcel's SH_BD and Ma_Thua.
                                    strSQL = "Insert into Paper(MSXa, MSHoSoQuet, Num, FileName, FilePath) ";
                                    strSQL = strSQL + " values('" + GlobalDefining.strMaXa + "'";
                                    strSQL = strSQL + "," + getmaxMSHoSoQuet(dr2["SH_BD"].ToString(), dr2["Ma_Thua"].ToString());
                                    string strPaper = "";
                                    // Walks file columns 4 to 9. i rises only for non-empty
                                    // columns, so Num has no gaps: files in columns 4 and 6, with
                                    // column 5 blank, get Num 1 and 2.
                                    for (int k = 4; k < 10; k++)
                                    {
                                        if (dr[k].ToString() != "")
                                        {
                                            // The default FilePath is "/" + strMaXa + "/" + file
                                            // name.
                                            strPath = "/" + GlobalDefining.strMaXa + "/" + dr[k].ToString();
                                            //Full path
                                            if (rdobxHosoPath.Checked == true)
                                            {
                                                strSoBanDo = strSoTo + "-" + strSoThua;
                                                // With rdobxmachinevien also checked, the folder
                                                // becomes strMoi if present. Otherwise it becomes
                                                // strMaXa2 + "-" + strGCN, and it stays "12-345"
                                                // only when both are blank.
                                                if (rdobxmachinevien.Checked == true)
                                                {
                                                    if (strMoi != "")
                                                    {
                                                        strSoBanDo = strMoi;
                                                    }
                                                    else
                                                    {
                                                        if (strGCN != "")
                                                        {
                                                            strSoBanDo = GlobalDefining.strMaXa2 + "-" + strGCN;
                                                        }
                                                    }
                                                }
                                                strPath = "/" + GlobalDefining.strMaXa + "/" + strSoBanDo + "/" + dr[k].ToString();
                                            }
                                            // A new statement is built from the prefix for each
                                            // file, so every file becomes its own Paper row.
                                            strPaper = strSQL + ", " + i;
                                            strPaper = strPaper + ", '" + dr[k].ToString().Replace("'", "''") + "'";
                                            strPaper = strPaper + ", '" + strPath.Replace("'", "''") + "')";
                                            // The result of this insert does not affect the report
                                            // or the count.
                                            bool chk2 = p.DoSQL(strPaper);
                                            i++;
                                        }
                                    }
                                    //-------------End------------
                                    if (prgbHoso.Value < 100)
                                        prgbHoso.Value++;
                                    else
                                        prgbHoso.Value = 0;
                                }
                                else
                                {
                                    // No owner and parcel row matched the numbers, so the source
                                    // row is reported with the same nine cells used for a failed
                                    // insert.
                                    sw.WriteLine(" <Row ss:Height='16.75'> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strhoso + "</Data></Cell>");
                                    sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[1].ToString().Trim() + "</Data></Cell>");
                                    sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strSoTo + "</Data></Cell>");
                                    sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strSoThua + "</Data></Cell>");
                                    sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[4].ToString().Trim() + "</Data></Cell>");
                                    sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[5].ToString().Trim() + "</Data></Cell>");
                                    sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[6].ToString().Trim() + "</Data></Cell>");
                                    sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[7].ToString().Trim() + "</Data></Cell>");
                                    sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[8].ToString().Trim() + "</Data></Cell>");
                                    sw.WriteLine(" </Row>");
                                    countclose++;
                                }
                            }
                        }
                    }
                }

                // Counts every row, including the skipped ones. Only the very first row ever sees
                // 0.
                whileint++;
            }

            // Closes the data table and worksheet. The options that follow only affect printing,
            // pane and selection settings.
            sw.WriteLine(" </Table>");
            sw.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine(" <Print>");
            sw.WriteLine(" <ValidPrinterInfo/>");
            sw.WriteLine(" <HorizontalResolution>1200</HorizontalResolution>");
            sw.WriteLine(" <VerticalResolution>1200</VerticalResolution>");
            sw.WriteLine(" </Print>");
            sw.WriteLine(" <Selected/>");
            sw.WriteLine(" <Panes>");
            sw.WriteLine(" <Pane>");
            sw.WriteLine(" <Number>3</Number>");
            sw.WriteLine(" <ActiveRow>4</ActiveRow>");
            sw.WriteLine(" <ActiveCol>2</ActiveCol>");
            sw.WriteLine(" </Pane>");
            sw.WriteLine(" </Panes>");
            sw.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            sw.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            sw.WriteLine(" </WorksheetOptions>");
            sw.WriteLine(" </Worksheet>");
            // Two empty worksheets follow, and then the workbook element is closed. Without these
            // closing tags the XML is not well formed and Excel cannot open it.
            sw.WriteLine(" <Worksheet ss:Name='Sheet2'>");
            sw.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
            sw.WriteLine(" </Table>");
            sw.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            sw.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            sw.WriteLine(" </WorksheetOptions>");
            sw.WriteLine(" </Worksheet>");
            sw.WriteLine(" <Worksheet ss:Name='Sheet3'>");
            sw.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
            sw.WriteLine(" </Table>");
            sw.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            sw.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            sw.WriteLine(" </WorksheetOptions>");
            sw.WriteLine(" </Worksheet>");
            sw.WriteLine(" </Workbook>");
            // Close flushes the buffered XML to disk. The report is incomplete until this line
            // runs.
            sw.Close();
            // Resets the progress bar for the next run.
            prgbHoso.Value = 0;
            return countclose;
        }
    }
}
