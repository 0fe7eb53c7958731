/*
 * Imports the rows of a scanned-file list into the HoSoQuet and Paper tables and writes the rows
 * that could not be imported to an Excel XML spreadsheet. Create_HoSo_Xml walks gTbl0 row by row,
 * looks each issue number up in ChuSd joined to ThuaDat, and inserts one HoSoQuet record and its
 * Paper rows for every matching parcel. An issue number that matches no parcel still gets a
 * HoSoQuet record with no sheet or parcel. The select text, the query results, the progress bar
 * and gTbl0 are shared with the rest of the form. The click handler picks the Excel file and hands
 * it to Docfile.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Data.SQLite;
using LIS.Components;


namespace LIS
{
    public partial class frmImportThongTinHoSoQuet : Form
    {
        #region Override
        /// <summary>
        /// Returns the number of rows written to the report, not the number imported. One input row
        /// can add two: one when no parcel matches and one more when the fallback insert also
        /// fails.
        /// </summary>
        private int Create_HoSo_Xml()
        {
            string SangTo = "";
            string SangThua = "";
            string soPhatHanh;

            int num = 1;
            string STT = "0";

            int n = 0;
            int solan = 0;

            // The report is written to the commune's folder under the startup path, so that folder
            // must already exist or the StreamWriter constructor throws.
            string dsNotVaoDc = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + "DSToThuaKhongVao.xls";

            // This constructor overwrites the file, so each run replaces the previous report
            // rather than adding to it.
            StreamWriter sw = new StreamWriter(dsNotVaoDc);
            // The output is SpreadsheetML, which is XML that Excel opens as a workbook even though
            // the file ends in .xls.
            sw.WriteLine("<?xml version='1.0'?> ");
            sw.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            sw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
            sw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
            sw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
            sw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
            sw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            sw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            sw.WriteLine(" <Author>TacGia</Author> ");
            sw.WriteLine(" <LastAuthor>TacGia</LastAuthor> ");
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
            // The style IDs declared here are the ones used by the cells below: s27 for the title,
            // s21 for headers, s23 for left-aligned text and s25 for centred values.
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
            // The first sheet is named after the commune code, which has to be a valid Excel sheet
            // name.
            sw.WriteLine(" <Worksheet ss:Name='" + GlobalDefining.strMaXa + "'>");
            // Eighteen columns: the seventeen Column elements below cover 16 single columns plus
            // one with Span='1', which covers two.
            sw.WriteLine(" <Table ss:ExpandedColumnCount='18' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1'>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='35.25'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.5'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.75'/>");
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
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57.25'/>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0'>");

            // MergeAcross='9' joins ten cells, A to J, and MergeDown='1' joins two rows, so the
            // title fills rows 1–2 across all ten header columns.
            sw.WriteLine(" <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data  ss:Type='String'>Danh sách file Hồ sơ quét không chuyển vào phần mềm được</Data></Cell>");

            sw.WriteLine(" </Row>");
            // Empty row that separates the title from the header row.
            sw.WriteLine(" <Row ss:AutoFitHeight='0'/>");
            sw.WriteLine(" <Row ss:Height='16.75'>");
            // Each header cell merges down one row, so the header takes up two rows and the next
            // Row element is only a placeholder for the second of them.
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ và tên</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Số phát hành</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy chứng nhận</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 1</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 2</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 3</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 4</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 5</Data></Cell>");
            sw.WriteLine(" </Row>");
            // Left empty because the merged header cells above already occupy this row.
            sw.WriteLine(" <Row ss:Height='15.75'>");
            sw.WriteLine(" </Row>");

            // gTbl0 must be filled before this method runs. Its column 0 holds the sequence
            // number, column 1 the name, column 2 the issue number and columns 4 to 9 the file
            // names.
            foreach (DataRow dr in gTbl0.Rows)
            {
                // Skips only the first row of gTbl0, which holds the header. n is counted for
                // every row, including rows skipped below.
                if (n > 0)
                {
                    STT = (dr[0].ToString()).Trim();
                    soPhatHanh = dr[2].ToString().Trim();

                    bool coThua = true;

                    //Tim CSD
                    if (soPhatHanh != "" && soPhatHanh != "Số phát hành")
                    {
                        strSel = "Select a.Ho_CSD, a.Ten_CSD, a.So_CMND, b.* ";
                        strSel += " from ChuSd a, ThuaDat b Where a.Ma_Xa = b.Ma_Xa and a.Ma_CSD = b.Ma_CSD ";
                        strSel += " and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                        // Single quotes are doubled so that the issue number stays inside its SQL
                        // literal.
                        strSel += " and SoPhatHanhGCN = '" + soPhatHanh.Replace("'", "''") + "' ";
                        // The query result is read back from clsDataMdb.oDataSet. Any code that
                        // runs another query before these rows are consumed would replace them.
                        clsDataMdb.ConnectDB(strSel);

                        // A result with no tables sets coThua to false, so the fallback record
                        // without a parcel is inserted. No report row is written in this case.
                        if (clsDataMdb.oDataSet.Tables.Count > 0)
                        {

                            DataTable tblTemp = clsDataMdb.oDataSet.Tables[0];

                            if (tblTemp.Rows.Count > 0)
                            {
                                // One issue number can match several parcels, and each match gets
                                // its own HoSoQuet record and set of Paper rows.
                                foreach (DataRow tempRow in tblTemp.Rows)
                                {
                                    // coThua is reset for each matching parcel, so once any parcel
                                    // is found the fallback insert below is skipped.
                                    coThua = true;
                                    bool GiayMoiNhat = true;
                                    string HoTen = tempRow["Ho_CSD"].ToString() + " " + tempRow["Ten_CSD"].ToString();
                                    // Quotes are doubled once here, so HoTen goes into the
                                    // statement later without being replaced again.
                                    HoTen = HoTen.Replace("'", "''");
                                    string SoPhatHanhGCN = "";
                                    string SoPhatHanhCu = "";
                                    string SoHieuGCN = "";

                                    string CuSoHieuGCN = "";
                                    string NgayCapGCN = "";
                                    string NgayVaoSoCu = "";
                                    string strMaVach = "";
                                    string strMaVachCu = "";
                                    long MaVach = 0;
                                    int soVaoSo = 0;
                                    int soVaoSoCu = 0;
                                    // Both the empty text and "0" mean there is no current issue
                                    // number.
                                    if (tempRow["SoPhatHanhGCN"].ToString().Trim() != "0" && tempRow["SoPhatHanhGCN"].ToString().Trim() != "")
                                    {
                                        // Values longer than 20 characters are cut to their first
                                        // 19. A value of exactly 20 characters is kept whole.
                                        if (tempRow["SoPhatHanhGCN"].ToString().Trim().Length > 20)
                                        {
                                            SoPhatHanhGCN = tempRow["SoPhatHanhGCN"].ToString().Trim().Substring(0, 19);
                                        }
                                        else
                                        {
                                            SoPhatHanhGCN = tempRow["SoPhatHanhGCN"].ToString().Trim();
                                        }
                                    }
                                    // Unlike the current number, the old number is compared before
                                    // trimming, so a value padded with spaces around 0 is not
                                    // treated as absent.
                                    if (tempRow["SoPhatHanhCu"].ToString() != "0" && tempRow["SoPhatHanhCu"].ToString() != "")
                                    {
                                        if (tempRow["SoPhatHanhCu"].ToString().Trim().Length > 20)
                                        {
                                            SoPhatHanhCu = tempRow["SoPhatHanhCu"].ToString().Trim().Substring(0, 19);
                                        }
                                        else
                                        {
                                            SoPhatHanhCu = tempRow["SoPhatHanhCu"].ToString().Trim();
                                        }
                                    }

                                    if (tempRow["NgayCapGCN"].ToString().Trim() != "")
                                    {
                                        NgayCapGCN = tempRow["NgayCapGCN"].ToString();
                                    }
                                    else
                                    {
                                        NgayCapGCN = "";
                                    }
                                    if (tempRow["NgayCapCu"].ToString().Trim() != "")
                                    {
                                        NgayVaoSoCu = tempRow["NgayCapCu"].ToString();
                                    }

                                    // The current entry number is kept as it is when IsNumeric
                                    // accepts it. Otherwise the result of SplitNumber on the
                                    // trimmed text is used. An empty value or "0" becomes "0",
                                    // which the insert later writes as null.
                                    if (tempRow["SoGCN"].ToString().Trim() != "" && tempRow["SoGCN"].ToString().Trim() != "0")
                                    {
                                        if (IsNumeric(tempRow["SoGCN"].ToString().Trim()))
                                        {
                                            SoHieuGCN = tempRow["SoGCN"].ToString();
                                        }
                                        else
                                        {
                                            SoHieuGCN = SplitNumber(tempRow["SoGCN"].ToString().Trim()).ToString();
                                        }
                                    }
                                    else
                                    {
                                        SoHieuGCN = "0";
                                    }

                                    // The old entry number follows the same rule as the current
                                    // one, with "0" standing for no value.
                                    if (tempRow["SoVaoSoGCNCu"].ToString() != "" && tempRow["SoVaoSoGCNCu"].ToString() != "0")
                                    {
                                        if (IsNumeric(tempRow["SoVaoSoGCNCu"].ToString().Trim()))
                                        {
                                            CuSoHieuGCN = tempRow["SoVaoSoGCNCu"].ToString();
                                        }
                                        else
                                        {
                                            CuSoHieuGCN = SplitNumber(tempRow["SoVaoSoGCNCu"].ToString().Trim()).ToString();
                                        }
                                    }
                                    else
                                    {
                                        CuSoHieuGCN = "0";
                                    }

                                    if (tempRow["MaVach"].ToString() != "")
                                    {
                                        strMaVach = tempRow["MaVach"].ToString();
                                    }
                                    if (tempRow["MaVachCu"].ToString() != "")
                                    {
                                        strMaVachCu = tempRow["MaVach"].ToString();
                                    }
                                    if (SoPhatHanhGCN == "0") SoPhatHanhGCN = "";
                                    if (SoPhatHanhCu == "0") SoPhatHanhCu = "";
                                    // When there is no current issue number, the old certificate's
                                    // number, entry number, date and barcode move into the current
                                    // slots and the old slots are cleared. For example, a current
                                    // number of "" and an old number of "X1" give a current number
                                    // of "X1" and an old number of "". GiayMoiNhat then becomes
                                    // false.
                                    if (SoPhatHanhGCN == "")
                                    {
                                        SoPhatHanhGCN = SoPhatHanhCu;
                                        SoHieuGCN = CuSoHieuGCN;
                                        NgayCapGCN = NgayVaoSoCu;
                                        strMaVach = strMaVachCu;

                                        SoPhatHanhCu = "";
                                        CuSoHieuGCN = "";
                                        NgayVaoSoCu = "";
                                        strMaVachCu = "";

                                        GiayMoiNhat = false;
                                    }
                                    // TryParse leaves 0 in the target whenever the text is not a
                                    // whole number.
                                    long.TryParse(strMaVach, out MaVach);
                                    int.TryParse(SoHieuGCN, out soVaoSo);
                                    int.TryParse(CuSoHieuGCN, out soVaoSoCu);


                                    // The sixteen columns listed here have to match, in order, the
                                    // sixteen values appended below.
                                    strSel = "Insert into HoSoQuet(MSXa, GiayMoiNhat, coThua, SoHieuToBanDo,SoThuTuThua,SoHieuToBanDoCu, SoThuTuThuaCu, LoaiGiay";

                                    strSel += ", SoGiayChungNhan, NgayCap,SoVaoSo,  SoVaoSoCu, NgayVaoSoCu, MSChuSD, HoTen, SoCMND) ";


                                    // GiayMoiNhat.ToString() writes the bare word True or False.
                                    // coThua is fixed at 1 because a parcel was found.
                                    strSel += " values('" + GlobalDefining.strMaXa + "', " + GiayMoiNhat.ToString() + ", 1 ";

                                    // The sheet and parcel numbers are inserted without quotes, so
                                    // the statement depends on both being non-empty numeric text.
                                    strSel += ",  " + tempRow["SH_BD"].ToString() + ", " + tempRow["Ma_Thua"].ToString();
                                    if (tempRow["ToCu"].ToString() != "")
                                    {
                                        strSel += ",'" + tempRow["ToCu"].ToString().Replace("'", "''") + "' ";
                                    }
                                    else { strSel += ",null "; }
                                    if (tempRow["ThuaCu"].ToString() != "")
                                    {
                                        strSel += ",'" + tempRow["ThuaCu"].ToString().Replace("'", "''") + "' ";
                                    }
                                    else { strSel += ",null "; }

                                    // A given certificate type is inserted as a quoted value. A
                                    // missing one becomes the unquoted default 11, the same type
                                    // the fallback record uses.
                                    if (tempRow["MSLoaiGCN"].ToString() != "")
                                    {
                                        strSel += ",'" + tempRow["MSLoaiGCN"].ToString().Replace("'", "''") + "' ";
                                    }
                                    else { strSel += ", 11 "; }
                                    //So giay CN
                                    if (SoPhatHanhGCN != "")
                                    {
                                        strSel += ",'" + SoPhatHanhGCN.Replace("'", "''") + "' ";
                                    }
                                    else { strSel += ",null "; }
                                    // Ngay Cap
                                    if (NgayCapGCN != "")
                                    {
                                        strSel += ",'" + NgayCapGCN.Replace("'", "''") + "' ";
                                    }
                                    else { strSel += ",null "; }

                                    // So vao so CN
                                    if (SoHieuGCN != "" && SoHieuGCN != "0")
                                    {
                                        strSel += ",'" + SoHieuGCN.Replace("'", "''") + "' ";
                                    }
                                    else { strSel += ",null "; }
                                    //So vao so CN cu
                                    if (CuSoHieuGCN != "" && CuSoHieuGCN != "0")
                                    {
                                        strSel += ",'" + CuSoHieuGCN.Replace("'", "''") + "' ";
                                    }
                                    else { strSel += ",null "; }

                                    if (NgayVaoSoCu != "")
                                    {
                                        // Date text shorter than 20 characters is kept whole.
                                        // Anything longer keeps only its first 19 characters, so a
                                        // 22-character value loses its last three.
                                        if (NgayVaoSoCu.Length < 20)
                                        {
                                            strSel += ",'" + NgayVaoSoCu.Replace("'", "''") + "' ";
                                        }
                                        else
                                        {
                                            strSel += ",'" + NgayVaoSoCu.Substring(0, 19).Replace("'", "''") + "' ";
                                        }
                                    }
                                    else { strSel += ",null "; }

                                    // The owner id is always inserted as quoted text, even when it
                                    // is empty.
                                    strSel += ",'" + tempRow["Ma_CSD"].ToString().Replace("'", "''") + "' ";
                                    if (HoTen != "")
                                    {
                                        strSel += ",'" + HoTen + "' ";
                                    }
                                    else { strSel += ",null "; }

                                    // This branch also closes the values list, so the closing
                                    // parenthesis appears in both branches.
                                    if (tempRow["SO_CMND"].ToString() != "")
                                    {
                                        strSel += ",'" + tempRow["SO_CMND"].ToString().Replace("'", "''") + "') ";
                                    }
                                    else { strSel += ",null )"; }

                                    // A false result from DoSQL is treated as a failed insert and
                                    // adds the input row to the report.
                                    bool blIn = clsDataMdb.DoSQL(strSel);

                                    if (!blIn)
                                    {
                                        sw.WriteLine(" <Row ss:Height='16.75'> ");
                                        // The sequence number is written with the Number type, so
                                        // it only becomes a number in Excel when the text in
                                        // column 0 is numeric.
                                        sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + STT + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[1].ToString().Trim() + "</Data></Cell>");

                                        sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + soPhatHanh + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'></Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[4].ToString().Trim() + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[5].ToString().Trim() + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[6].ToString().Trim() + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[7].ToString().Trim() + "</Data></Cell>");
                                        sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[8].ToString().Trim() + "</Data></Cell>");
                                        sw.WriteLine(" </Row>");
                                        solan = solan + 1;
                                    }
                                    // Paper numbering restarts at 1 for each HoSoQuet record.
                                    num = 1;

                                    // Only the shared start of the Paper insert is built here.
                                    // Each file appends its own number, name and path to a copy of
                                    // it.
                                    strSel = "Insert into Paper(MSXa, MSHoSoQuet, Num, FileName, FilePath) ";

                                    strSel += " values('" + GlobalDefining.strMaXa + "'";
                                    // The value GetMSHoSoQuet returns for this sheet and parcel
                                    // becomes MSHoSoQuet for every Paper row of this record. These
                                    // rows are written whether or not the HoSoQuet insert above
                                    // succeeded.
                                    strSel += "," + GetMSHoSoQuet(tempRow["SH_BD"].ToString(), tempRow["Ma_Thua"].ToString());

                                    string sql = "";
                                    // Columns 4 to 9 give up to six file slots. Empty slots are
                                    // skipped without using a number, so files in columns 4 and 6,
                                    // with 5 empty, get numbers 1 and 2.
                                    for (int i = 4; i < 10; i++)
                                    {
                                        if (dr[i].ToString() != "")
                                        {
                                            string fileName = "/" + GlobalDefining.strMaXa + "/" + dr[i].ToString();

                                            if (rdbSoGCNCu.Checked)
                                            {
                                                string chuoi = tempRow["SH_BD"].ToString() + "-" + tempRow["Ma_Thua"].ToString();
                                                // With rdbSoMoi checked as well, the folder is named
                                                // after the issue number instead. Without an issue
                                                // number, it is named strMaXa2, a dash and the entry
                                                // number.
                                                if (rdbSoMoi.Checked)
                                                {
                                                    if (SoPhatHanhGCN != "")
                                                    {
                                                        chuoi = SoPhatHanhGCN;
                                                    }
                                                    else
                                                    {
                                                        if (SoHieuGCN != "")
                                                        {

                                                            chuoi = GlobalDefining.strMaXa2 + "-" + SoHieuGCN;
                                                        }
                                                    }

                                                }
                                                fileName = "/" + GlobalDefining.strMaXa + "/" + chuoi + "/" + dr[i].ToString();
                                            }
                                            // Copying the shared start into sql keeps strSel
                                            // unchanged for the next file in the loop.
                                            sql = strSel;
                                            sql = sql + ", " + num;
                                            sql = sql + ", '" + dr[i].ToString().Replace("'", "''") + "'";
                                            sql = sql + ", '" + fileName.Replace("'", "''") + "')";
                                            clsDataMdb.DoSQL(sql);
                                            num++;
                                        }
                                    }
                                    // The bar moves one step for each record and drops back to 0
                                    // after 100, so it shows activity rather than overall
                                    // progress.
                                    if (progressBar1.Value < 100)
                                    {
                                        progressBar1.Value += 1;
                                    }
                                    else { progressBar1.Value = 0; }
                                }
                            }
                            else
                            {
                                // The issue number matched no parcel. The row is reported here,
                                // and the fallback record below is still inserted.
                                coThua = false;

                                sw.WriteLine(" <Row ss:Height='16.75'> ");
                                sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + STT + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[1].ToString().Trim() + "</Data></Cell>");

                                sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + soPhatHanh + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'></Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[4].ToString().Trim() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[5].ToString().Trim() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[6].ToString().Trim() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[7].ToString().Trim() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[8].ToString().Trim() + "</Data></Cell>");
                                sw.WriteLine(" </Row>");
                                solan = solan + 1;
                            }
                        }
                        else
                        {
                            coThua = false;
                        }
                        //Them ho so quet

                        if (!coThua)
                        {
                            // The fallback record has coThua 0, no sheet or parcel, certificate
                            // type 11 and GiayMoiNhat True. Its seven columns line up with the
                            // seven values below.
                            strSel = "Insert into HoSoQuet(MSXa, giayMoiNhat, coThua, SoGiayChungNhan, SoHieuToBanDo,SoThuTuThua, LoaiGiay )";
                            strSel += " values('" + GlobalDefining.strMaXa + "', True , 0 ";
                            strSel += " , '" + soPhatHanh.Replace("'", "''") + "',  null, null , 11 ) ";
                            bool blLstXa = clsDataMdb.DoSQL(strSel);

                            if (!blLstXa)
                            {
                                sw.WriteLine(" <Row ss:Height='16.75'> ");
                                // In this report row the sequence number is written as a String,
                                // not as a Number as in the other report rows.
                                sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + STT + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[1].ToString().Trim() + "</Data></Cell>");

                                sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + SangTo + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + SangThua + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[4].ToString().Trim() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[5].ToString().Trim() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[6].ToString().Trim() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[7].ToString().Trim() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + dr[8].ToString().Trim() + "</Data></Cell>");
                                sw.WriteLine(" </Row>");
                                solan = solan + 1;
                            }
                            num = 1;

                            strSel = "Insert into Paper(MSXa, MSHoSoQuet, Num, FileName, FilePath) ";

                            strSel += " values('" + GlobalDefining.strMaXa + "'";
                            // With no parcel, the record is identified to GetMSHoSoQuet by the
                            // issue number and an empty parcel.
                            strSel += "," + GetMSHoSoQuet(soPhatHanh, "");
                            string sql = "";
                            for (int i = 4; i < 10; i++)
                            {
                                if (dr[i].ToString() != "")
                                {
                                    string fileName = "/" + GlobalDefining.strMaXa + "/" + dr[i].ToString();
                                    if (rdbSoGCNCu.Checked)
                                    {
                                        // With rdbSoGCNCu checked, the subfolder name is built
                                        // from SangTo and SangThua joined by a dash.
                                        string chuoi = SangTo + "-" + SangThua;
                                        fileName = "/" + GlobalDefining.strMaXa + "/" + chuoi + "/" + dr[i].ToString();
                                    }
                                    sql = strSel;
                                    sql = sql + ", " + num;
                                    sql = sql + ", '" + dr[i].ToString().Replace("'", "''") + "'";
                                    sql = sql + ", '" + fileName.Replace("'", "''") + "')";
                                    clsDataMdb.DoSQL(sql);
                                    num++;
                                }
                            }

                            if (progressBar1.Value < 100)
                            {
                                progressBar1.Value += 1;
                            }
                            else { progressBar1.Value = 0; }

                        }
                    }
                }

                // The counter goes up after each row, so only the first row of gTbl0 is ever
                // treated as the header.
                n = n + 1;
            }
            // Closes the data table and adds the sheet options. The Table element has to be closed
            // before WorksheetOptions so that Excel can read the XML.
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
            // Adds two empty sheets after the report sheet.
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
            // Close flushes the buffered text to disk. Until this runs, the file may be
            // incomplete.
            sw.Close();
            // The bar is cleared so the next import starts again from 0.
            progressBar1.Value = 0;

            return solan;
        }

        #endregion

        /// <summary>
        /// Lets the user pick an Excel list and loads it straight away.
        /// </summary>
        private void cbbFindFileFromFolder_Click(object sender, EventArgs e)
        {
            OpenFileDialog oDlg = new OpenFileDialog();
            // Only .xls and .xlsx files are offered in the dialog.
            oDlg.Filter = "Excel files | *.xls;*.xlsx";
            oDlg.InitialDirectory = Application.ExecutablePath;

            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                if (oDlg.FileName != null)
                {
                    // CheckFileExists is the dialog's own setting and is true by default. Testing
                    // it does not look at the chosen file, because the dialog has already refused
                    // a missing file.
                    if (oDlg.CheckFileExists)
                    {
                        // The path goes into txtFileName before Docfile is called.
                        txtFileName.Text = oDlg.FileName;
                        Docfile();
                        // DoEvents handles pending window messages, so the form can repaint after
                        // loading.
                        Application.DoEvents();

                    }
                }
            }
        }
    }
}
