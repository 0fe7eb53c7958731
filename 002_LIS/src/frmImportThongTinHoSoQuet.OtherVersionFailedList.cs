/*
 * Reads the form's dt rows after the first, turns each row's map-sheet and parcel text into
 * separate sheet/parcel pairs, and for each numeric pair inserts a HoSoQuet record plus one Paper
 * record per non-empty file-name cell. A pair found in ChuSd joined to ThuaDat gets a record
 * filled from its owner and certificate fields. A pair with no match gets a minimal record with
 * the default LoaiGiay 11. Every pair whose lookup finds no row, and every failed HoSoQuet insert,
 * becomes a data row in a SpreadsheetML workbook. The workbook header is written first, then those
 * rows as the loop runs, then the footer, all through one StreamWriter. The method returns the
 * number of data rows written, and the form's progress bar steps once per processed pair.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

#endregion

namespace LIS
{
    /// <summary>
    /// frmImportThongTinHoSoQuet cho phép import danh sách hồ sơ cần quét vào phần mềm 
    /// </summary>
    public partial class frmImportThongTinHoSoQuet : Form
    {
        /// <summary>
        /// Chức năng ghi file không chuyển được vào Exxcel
        /// </summary>
        private int GhiFileKhongChuyenHoSoQuetVaoPhanMem()
        {
            // strSoToBanDo and strSoThuaDat hold the map sheet and parcel currently produced by
            // the splitting loops below, and these split-out values, not the raw cell text, are
            // what a report row shows.
            string strSoThuaDat;
            string strSoToBanDo;
            // inums is the 1-based Num given to Paper rows and is reset to 1 before each pair's
            // files. inum carries the row's column 0 text for the STT cell. iRecordFalible is
            // incremented at every place that writes a report data row and is the method's return
            // value.
            int inums = 1;
            string inum = "0";
            int iRecordFalible = 0;
            strSoThuaDat = "";
            // The report goes to a folder named after the commune code under the application's
            // startup folder. A StreamWriter opened on a path creates or overwrites the file, and
            // it throws DirectoryNotFoundException if that folder does not exist, which happens
            // before any row is imported.
            string pathfile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\DSToThuaKhongVao.xls";
            StreamWriter sw = new StreamWriter(pathfile);
            // Despite the .xls extension, the file is SpreadsheetML XML text. The mso-application
            // processing instruction on the next line makes Excel open it as a workbook, and the
            // ss, x and o prefixes declared on the Workbook element are used by every style,
            // column and cell below.
            sw.WriteLine("<?xml version='1.0'?> ");
            sw.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            sw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
            sw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
            sw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
            sw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
            sw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            sw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            sw.WriteLine(" <Author>ReportUser</Author> ");
            sw.WriteLine(" <LastAuthor>ReportUser</LastAuthor> ");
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
            // Cells refer to these styles by ID. Header cells use s21 (bold, centred, wrapped
            // Times 12). The name and file-name cells use s23 (plain Times 12). The STT, sheet and
            // parcel cells use s25 (centred). The title uses s27 (large bold Arial).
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
            sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='18' ss:Color='#000080'"
                         + "    ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" </Styles>");
            // The first worksheet is named after the commune code and receives the title, the
            // headers and every failure row. Sheet2 and Sheet3, written after the loop, stay
            // empty.
            sw.WriteLine(" <Worksheet ss:Name='" + GlobalDefining.strMaXa + "'>");
            // ExpandedColumnCount 18 matches the column list below: seventeen Column elements, one
            // of which has Span='1' and so covers two columns. ExpandedRowCount 99999 is the
            // declared size, so the four title and header rows leave room for 99995 failure rows.
            sw.WriteLine(" <Table ss:ExpandedColumnCount='18' ss:ExpandedRowCount='99999' x:FullColumns='1'"
                         + "   x:FullRows='1'>");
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
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>");
            sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57.25'/>");
            // MergeAcross='9' with MergeDown='1' makes the title cover ten columns and two rows.
            // That is why the self-closing Row that follows has no cells: it is the second row of
            // the merged title.
            sw.WriteLine(" <Row ss:AutoFitHeight='0'>");
            sw.WriteLine(" <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data "
                         + " ss:Type='String'>Danh sách file Hồ sơ quét không chuyển vào phần mềm được</Data></"
                         + "Cell>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0'/>");
            sw.WriteLine(" <Row ss:Height='16.75'>");
            // Each header cell has MergeDown='1', so it also covers the empty Row written at 136.
            // Data rows therefore start on the fifth sheet row.
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ và tên</Data></Ce"
                         + "ll>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa số</Data></Cell"
                         + ">");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy chứng "
                         + "nhận</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 1</"
                         + "Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 2</"
                         + "Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 3</"
                         + "Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 4</"
                         + "Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 5</"
                         + "Data></Cell>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:Height='15.75'>");
            sw.WriteLine(" </Row>");
            // Row 0 of dt is skipped by the imahieu > 0 test. Columns are read by position: 0 goes
            // to STT, 1 to the name, 2 is the map sheet, 3 the parcel text, and 4 onward are file
            // names.
            for (int imahieu = 0; imahieu < dt.Rows.Count; imahieu++)
            {
                DataRow dr = dt.Rows[imahieu];
                if (imahieu > 0)
                {
                    // strToThuaGoc keeps the untouched cell text. For example, sheet "5" and
                    // parcel text "12,13" give "5-12,13", which becomes the folder name when files
                    // are grouped by original parcel rather than by receipt number.
                    var strToThuaGoc = dr[2].ToString().Trim() + "-" + dr[3].ToString().Trim();
                    inum = dr[0].ToString().Trim();
                    strSoToBanDo = dr[2].ToString().Trim();
                    strSoThuaDat = dr[3].ToString().Trim();
                    var sSoHieuThua = dr[3].ToString().Trim();
                    var str = sSoHieuThua;
                    // The parcel text is split on ';', and on '+' only when no ';' is present. For
                    // example, "12,13;7-20,21" gives two pieces. The first piece uses the sheet
                    // from column 2, while later pieces carry their own sheet before a '-'.
                    var arr1 = sSoHieuThua.Split(';');
                    if (arr1.Length < 2) arr1 = sSoHieuThua.Split('+');
                    for (var j = 0; j < arr1.Length; j++)
                    {
                        // For a later piece such as "7-20,21", the sheet becomes 7 and the parcel
                        // list "20,21". If a piece has no '-', for example "8", both the sheet and
                        // the parcel list become "8". The new sheet also stays in effect for any
                        // following pieces.
                        if (j > 0)
                        {
                            var arr2 = arr1[j].Split('-');
                            strSoToBanDo = arr2[0];
                            str = strSoToBanDo;
                            if (arr2.Length > 1) str = arr2[1];
                        }
                        else
                        {
                            str = arr1[j];
                        }
                        // Each comma-separated parcel is handled on its own with the current
                        // sheet. Empty entries, such as the middle one in "12,,13", fail the
                        // non-empty test and are skipped.
                        var arr = str.Split(',');
                        for (var i = 0; i < arr.Length; i++)
                        {
                            strSoThuaDat = arr[i];
                            if (strSoToBanDo != "" && strSoThuaDat != "")
                            {
                                int iBD;
                                int iT;
                                // int.TryParse leaves 0 when parsing fails, so a sheet or parcel
                                // such as "12a", or a literal 0, fails the nonzero test. That pair
                                // then produces no insert, no report row and no progress step.
                                var isNumBD = int.TryParse(strSoToBanDo, out iBD);
                                var isNumT = int.TryParse(strSoThuaDat, out iT);
                                Boolean okt = true;
                                if (iBD != 0 && iT != 0)
                                {
                                    // The commune code is spliced in as quoted text, and the
                                    // parsed iBD and iT as bare integers. After ConnectDB runs the
                                    // query, the result is read from Ketnoi.oDataSet. When several
                                    // owner rows match, only the first is used.
                                    strSQL = " Select a.Ho_CSD, a.Ten_CSD, a.So_CMND, b.* from ChuSd a, ThuaDat b Where a.Ma_Xa = b.Ma_Xa "
                                             + " and a.Ma_CSD = b.Ma_CSD ";
                                    strSQL = strSQL + " and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                                    strSQL = strSQL + " and SH_BD = " + iBD + " and Ma_Thua = " + iT + "";
                                    Ketnoi.ConnectDB(strSQL);
                                    string strPath;
                                    string sSoBienNhan;
                                    string strHoten;
                                    // If there is no result table, okt is set to false and the
                                    // pair goes to the minimal insert below without a report row
                                    // being written here.
                                    if (Ketnoi.oDataSet.Tables.Count > 0)
                                    {
                                        var dtThua = Ketnoi.oDataSet.Tables[0];
                                        if (dtThua.Rows.Count > 0)
                                        {
                                            okt = true;
                                            var rThua = dtThua.Rows[0];
                                            var bGiayMoiNhat = true;
                                            // The surname and given name are joined with a space,
                                            // and single quotes are doubled here once. The HoTen
                                            // value added to the insert later therefore needs no
                                            // second Replace.
                                            strHoten = rThua["Ho_CSD"] + " " + rThua["Ten_CSD"];
                                            strHoten = strHoten.Replace("'", "''");
                                            string sSoVaoSo, sSoVaoSoCu, sSoGCN, sSoVaoSoGCNCu, sMaVach, sMaVachCu, sNgayCapGCN, sNgayCapCu;
                                            sSoVaoSo = "";
                                            sSoVaoSoCu = "";
                                            sSoGCN = "";
                                            sSoVaoSoGCNCu = "";
                                            sMaVach = "";
                                            sMaVachCu = "";
                                            sNgayCapGCN = "";
                                            sNgayCapCu = "";
                                            long lMaVach;
                                            int iSoVaoSo;
                                            int iSoVaoSoCu;
                                            // A SoPhatHanhGCN that is empty or "0" leaves sSoVaoSo
                                            // empty. A value longer than 20 characters is cut to
                                            // its first 19: a 25-character value keeps 19, while a
                                            // 20-character value is kept whole.
                                            if (rThua["SoPhatHanhGCN"].ToString().Trim() != "0" &&
                                                rThua["SoPhatHanhGCN"].ToString().Trim() != "")
                                            {
                                                if (rThua["SoPhatHanhGCN"].ToString().Trim().Length > 20)
                                                {
                                                    sSoVaoSo = rThua["SoPhatHanhGCN"].ToString().Trim().Substring(0,19);
                                                }
                                                else
                                                {
                                                    sSoVaoSo = rThua["SoPhatHanhGCN"].ToString().Trim();
                                                }
                                            }
                                            // Here the empty and "0" tests use the untrimmed text,
                                            // so a value such as " 0 " passes and is trimmed to
                                            // "0". The check further down then clears it. The
                                            // 20/19 length rule is the same as above.
                                            if (rThua["SoPhatHanhCu"].ToString() != "0" && rThua["SoPhatHanhCu"].ToString() != "")
                                            {
                                                if (rThua["SoPhatHanhCu"].ToString().Trim().Length > 20)
                                                {
                                                    sSoVaoSoCu = rThua["SoPhatHanhCu"].ToString().Trim().Substring(0,19);
                                                }
                                                else
                                                {
                                                    sSoVaoSoCu = rThua["SoPhatHanhCu"].ToString().Trim();
                                                }
                                            }
                                            // Both dates are copied as the text DataRow gives for
                                            // the column. An empty NgayCapCu leaves sNgayCapCu at
                                            // its initial empty value.
                                            if (rThua["NgayCapGCN"].ToString().Trim() != "")
                                            {
                                                sNgayCapGCN = rThua["NgayCapGCN"].ToString();
                                            }
                                            else
                                            {
                                                sNgayCapGCN = "";
                                            }
                                            if (rThua["NgayCapCu"].ToString().Trim() != "")
                                            {
                                                sNgayCapCu = rThua["NgayCapCu"].ToString();
                                            }
                                            // A SoGCN that is empty or "0" becomes "0", which
                                            // later counts as missing. Otherwise, when
                                            // IsIntegerType accepts the trimmed text, the
                                            // untrimmed text is kept; if not, the trimmed text
                                            // goes through DeleteLeadingZeros.
                                            if (rThua["SoGCN"].ToString().Trim() != "" && rThua["SoGCN"].ToString().Trim() != "0")
                                            {
                                                if (IsIntegerType(rThua["SoGCN"].ToString().Trim()))
                                                {
                                                    sSoGCN = rThua["SoGCN"].ToString();
                                                }
                                                else
                                                {
                                                    sSoGCN = DeleteLeadingZeros(rThua["SoGCN"].ToString().Trim()).ToString();
                                                }
                                            }
                                            else
                                            {
                                                sSoGCN = "0";
                                            }
                                            // The older certificate number follows the same rules.
                                            // It only affects the insert if the older certificate
                                            // is promoted at 286.
                                            if (rThua["SoVaoSoGCNCu"].ToString() != "" && rThua["SoVaoSoGCNCu"].ToString() != "0")
                                            {
                                                if (IsIntegerType(rThua["SoVaoSoGCNCu"].ToString().Trim()))
                                                {
                                                    sSoVaoSoGCNCu = rThua["SoVaoSoGCNCu"].ToString();
                                                }
                                                else
                                                {
                                                    sSoVaoSoGCNCu = DeleteLeadingZeros(rThua["SoVaoSoGCNCu"].ToString().Trim()).ToString();
                                                }

                                            }
                                            else
                                            {
                                                sSoVaoSoGCNCu = "0";
                                            }
                                            if (rThua["MaVach"].ToString() != "")
                                            {
                                                sMaVach = rThua["MaVach"].ToString();
                                            }
                                            if (rThua["MaVachCu"].ToString() != "")
                                            {
                                                sMaVachCu = rThua["MaVachCu"].ToString();
                                            }
                                            // Any "0" left in the issue numbers is turned into an
                                            // empty string, so the test that follows treats it as
                                            // missing.
                                            if (sSoVaoSo == "0") sSoVaoSo = "";
                                            if (sSoVaoSoCu == "0") sSoVaoSoCu = "";
                                            // When the current certificate has no issue number,
                                            // the older certificate's number, certificate number,
                                            // date and barcode move into the current slots, and
                                            // the older slots are emptied. For example,
                                            // SoPhatHanhGCN "0" with SoPhatHanhCu "AB 12" gives
                                            // sSoVaoSo "AB 12", an empty sSoVaoSoCu and
                                            // giayMoiNhat False.
                                            if (sSoVaoSo == "")
                                            {
                                                sSoVaoSo = sSoVaoSoCu;
                                                sSoGCN = sSoVaoSoGCNCu;
                                                sNgayCapGCN = sNgayCapCu;
                                                sMaVach = sMaVachCu;
                                                sSoVaoSoCu = "";
                                                sSoVaoSoGCNCu = "";
                                                sNgayCapCu = "";
                                                sMaVachCu = "";
                                                bGiayMoiNhat = false;
                                            }
                                            var isMaVach = long.TryParse(sMaVach, out lMaVach);
                                            var isSoGCN = int.TryParse(sSoGCN, out iSoVaoSo);
                                            var isSoGCNCu = int.TryParse(sSoVaoSoGCNCu, out iSoVaoSoCu);
                                            // The VALUES list is built in the same order as these
                                            // seventeen columns. Each optional field adds either
                                            // quoted, quote-doubled text or null, so the value
                                            // count stays at seventeen.
                                            strSQL = " Insert into HoSoQuet(MSXa, giayMoiNhat, coThua, SoHieuToBanDo,SoThuTuThua,SoHieuToBanDoCu,"
                                                     + " SoThuTuThuaCu, LoaiGiay";
                                            strSQL +=
                                                ", SoGiayChungNhan, NgayCap,SoVaoSo, SoHoSoGoc,  SoVaoSoCu, NgayVaoSoCu, MSChuSD, HoTen, SoCMND) ";
                                            // bGiayMoiNhat.ToString() writes the bare word True or
                                            // False. coThua is always 1, and SH_BD and Ma_Thua are
                                            // written unquoted exactly as the lookup returned
                                            // them.
                                            strSQL = strSQL + " values('" + GlobalDefining.strMaXa + "', " + bGiayMoiNhat.ToString() + ", 1 ";
                                            strSQL = strSQL + ",  " + rThua["SH_BD"] + ", " + rThua["Ma_Thua"] + "";
                                            if (rThua["ToCu"].ToString() != "")
                                            {
                                                strSQL = strSQL + ",'" + rThua["ToCu"].ToString().Replace("'", "''") + "' ";
                                            }
                                            else
                                            {
                                                strSQL += ",null ";
                                            }
                                            if (rThua["ThuaCu"].ToString() != "")
                                            {
                                                strSQL = strSQL + ",'" + rThua["ThuaCu"].ToString().Replace("'", "''") + "' ";
                                            }
                                            else
                                            {
                                                strSQL += ",null ";
                                            }
                                            // When MSLoaiGCN is empty, LoaiGiay gets 11, the same
                                            // value the minimal insert below uses.
                                            if (rThua["MSLoaiGCN"].ToString() != "")
                                            {
                                                strSQL = strSQL + ",'" + rThua["MSLoaiGCN"].ToString().Replace("'", "''") + "' ";
                                            }
                                            else
                                            {
                                                strSQL += ", 11 ";

                                            }
                                            // Values are matched by position, so sSoVaoSo, the
                                            // issue number, fills SoGiayChungNhan; sNgayCapGCN
                                            // fills NgayCap; and sSoGCN fills SoVaoSo. An sSoGCN
                                            // of "0" is written as null.
                                            if (sSoVaoSo != "")
                                            {
                                                strSQL = strSQL + ",'" + sSoVaoSo.Replace("'", "''") + "' ";
                                            }
                                            else
                                            {
                                                strSQL += ",null ";
                                            }
                                            if (sNgayCapGCN != "")
                                            {
                                                strSQL = strSQL + ",'" + sNgayCapGCN.Replace("'", "''") + "' ";
                                            }
                                            else
                                            {
                                                strSQL += ",null ";
                                            }
                                            if (sSoGCN != "" && sSoGCN != "0")
                                            {
                                                strSQL = strSQL + ",'" + sSoGCN.Replace("'", "''") + "' ";
                                            }
                                            else
                                            {
                                                strSQL += ",null ";
                                            }
                                            // When the record has no SoHoSoGoc (empty or "0"), the
                                            // value comes from ConvertToBarCode(sMaVach) if the
                                            // MaVach column is set, otherwise from sSoGCN,
                                            // otherwise null. An existing SoHoSoGoc shorter than
                                            // 50 characters is kept whole; a longer one keeps its
                                            // first 48 characters, so a 60-character value becomes
                                            // 48 and a 49-character value is kept.
                                            if (rThua["SoHoSoGoc"].ToString().Trim() == "" ||
                                                rThua["SoHoSoGoc"].ToString().Trim() == "0")
                                            {
                                                if (rThua["MaVach"].ToString().Trim() != "" &&
                                                    rThua["MaVach"].ToString().Trim() != "0")
                                                {
                                                    strSQL = strSQL + " ,'" + ConvertToBarCode(sMaVach).ToString().Replace("'", "''") + "'";
                                                }
                                                else
                                                {
                                                    if (sSoGCN != "" && sSoGCN != "0")
                                                    {
                                                        strSQL = strSQL + ", '" + sSoGCN.Replace("'", "''") + "' ";
                                                    }
                                                    else
                                                    {
                                                        strSQL += ",null ";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                long lMaVachCu;
                                                lMaVachCu = 0;
                                                long.TryParse(rThua["SoHoSoGoc"].ToString().Trim(), out lMaVachCu);
                                                if (rThua["SoHoSoGoc"].ToString().Length < 50)
                                                {
                                                    strSQL = strSQL + " ,'" + rThua["SoHoSoGoc"].ToString().Replace("'", "''") + "'";
                                                }
                                                else
                                                {
                                                    strSQL = strSQL + " ,'" + rThua["SoHoSoGoc"].ToString().Substring(0,48).Replace("'", "''") + "'";
                                                }

                                            }
                                            if (sSoVaoSoCu != "" && sSoVaoSoCu != "0")
                                            {
                                                strSQL = strSQL + ",'" + sSoVaoSoCu.Replace("'", "''") + "' ";
                                            }
                                            else
                                            {
                                                strSQL += ",null ";
                                            }
                                            if (sNgayCapCu != "")
                                            {
                                                // The older date is kept whole if it is under 20
                                                // characters; otherwise its first 19 characters are
                                                // used.
                                                if (sNgayCapCu.Length < 20)
                                                {
                                                    strSQL = strSQL + ",'" + sNgayCapCu.Replace("'", "''") + "' ";
                                                }
                                                else
                                                {
                                                    strSQL = strSQL + ",'" + sNgayCapCu.Substring(0,19).Replace("'", "''") + "' ";
                                                }
                                            }
                                            else
                                            {
                                                strSQL += ",null ";
                                            }
                                            // MSChuSD always gets the quoted Ma_CSD with no null
                                            // alternative. The SO_CMND branches below both close
                                            // the VALUES parenthesis.
                                            strSQL = strSQL + ",'" + rThua["Ma_CSD"].ToString().Replace("'", "''") + "' ";
                                            if (strHoten != "")
                                            {
                                                strSQL = strSQL + ",'" + strHoten + "' ";
                                            }
                                            else
                                            {
                                                strSQL += ",null ";
                                            }
                                            if (rThua["SO_CMND"].ToString() != "")
                                            {
                                                strSQL = strSQL + ",'" + rThua["SO_CMND"].ToString().Replace("'", "''") + "') ";
                                            }
                                            else
                                            {
                                                strSQL += ",null )";
                                            }
                                            // A false result from DoSQL writes a report row using
                                            // the current split-out sheet and parcel plus dt
                                            // columns 4 to 8. The Paper inserts that follow run
                                            // whether or not this insert succeeded.
                                            var b = Ketnoi.DoSQL(strSQL);
                                            if (b==false)
                                            {
                                                sw.WriteLine(" <Row ss:Height='16.75'> ");
                                                sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" +
                                                             inum + "</Data></Cell>");
                                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                             dr[1].ToString().Trim() + "</Data></Cell>");
                                                sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" +
                                                             strSoToBanDo + "</Data></Cell>");
                                                sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" +
                                                             strSoThuaDat + "</Data></Cell>");
                                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                             dr[4].ToString().Trim() + "</Data></Cell>");
                                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                             dr[5].ToString().Trim() + "</Data></Cell>");
                                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                             dr[6].ToString().Trim() + "</Data></Cell>");
                                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                             dr[7].ToString().Trim() + "</Data></Cell>");
                                                sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                             dr[8].ToString().Trim() + "</Data></Cell>");
                                                sw.WriteLine(" </Row>");
                                               iRecordFalible++;
                                            }
                                            inums = 1;
                                            // The Paper statement prefix ends with the result of
                                            // GetMSHoSoQuet for the looked-up sheet and parcel,
                                            // spliced in unquoted. Each file adds its own Num,
                                            // FileName and FilePath to a copy of this prefix.
                                            strSQL = " Insert into Paper(MSXa, MSHoSoQuet, Num, FileName, FilePath) ";
                                            strSQL = strSQL + " values('" + GlobalDefining.strMaXa + "'";
                                            strSQL = strSQL + "," + GetMSHoSoQuet(rThua["SH_BD"].ToString(),
                                                                                    rThua["Ma_Thua"].ToString());
                                            var strScript = "";
                                            // Columns 4 through 9 are the six file-name cells. Num
                                            // counts only the non-empty cells, so if only columns
                                            // 4 and 7 are filled they get Num 1 and 2. Each Paper
                                            // insert's result is ignored.
                                            for (var i1 = 4; i1 < 10; i1++)
                                            {
                                                if (dr[i1].ToString() != "")
                                                {
                                                    strPath = "/" + GlobalDefining.strMaXa + "/" + dr[i1];
                                                    if (chkChonThuHoSoTheoTanhchat.Checked)
                                                    {
                                                        sSoBienNhan = strSoToBanDo + "-" + strSoThuaDat;
                                                        if (radNhomThuaTheoSoBienNhan.Checked)
                                                        {
                                                            if (sSoVaoSo != "")
                                                            {
                                                                sSoBienNhan = sSoVaoSo;
                                                            }
                                                            else
                                                            {
                                                                if (sSoGCN != "")
                                                                {
                                                                    sSoBienNhan = GlobalDefining.strMaXa2 + "-" + sSoGCN;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            sSoBienNhan = strToThuaGoc;
                                                        }
                                                        strPath = "/" + GlobalDefining.strMaXa + "/" +
                                                                  sSoBienNhan + "/" +
                                                                dr[i1];
                                                    }

                                                    strScript = strSQL + ", " + inums;
                                                    strScript = strScript + ", '" + dr[i1].ToString().Replace("'", "''") + "'";
                                                    strScript = strScript + ", '" + strPath.Replace("'", "''") + "')";
                                                    Ketnoi.DoSQL(strScript);
                                                    inums++;
                                                }
                                            }
                                            // The progress bar rises by one per processed pair and
                                            // drops back to 0 once it has reached 100. At Value
                                            // 100, the next pair sets it to 0.
                                            if (pbdatamigrate.Value < 100)
                                                pbdatamigrate.Value++;
                                            else
                                                pbdatamigrate.Value = 0;
                                        }
                                        else
                                        {
                                            // When the query returns a table with no rows, a
                                            // report row is written here. Because okt is false,
                                            // the minimal insert below runs as well.
                                            okt = false;
                                            sw.WriteLine(" <Row ss:Height='16.75'> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + inum +
                                                            "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                            dr[1].ToString().Trim() + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" +
                                                            strSoToBanDo + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" +
                                                            strSoThuaDat + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                            dr[4].ToString().Trim() + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                            dr[5].ToString().Trim() + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                            dr[6].ToString().Trim() + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                            dr[7].ToString().Trim() + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                            dr[8].ToString().Trim() + "</Data></Cell>");
                                            sw.WriteLine(" </Row>");
                                            iRecordFalible++;
                                        }
                                    }
                                    else
                                    {
                                        okt = false;
                                    }
                                    if (okt==false)
                                    {
                                        // The minimal record has giayMoiNhat True, coThua 1 and
                                        // LoaiGiay 11, and uses the parsed integers. A parcel
                                        // typed as "007" is therefore stored as 7.
                                        strSQL = " Insert into HoSoQuet(MSXa, giayMoiNhat, coThua, SoHieuToBanDo,SoThuTuThua, LoaiGiay )";
                                        strSQL = strSQL + " values('" + GlobalDefining.strMaXa + "', True , 1 ";
                                        strSQL = strSQL + ",  " + iBD + ", " + iT + ", 11 ) ";
                                        var b = Ketnoi.DoSQL(strSQL);
                                        // A failed minimal insert writes a report row with the
                                        // same cells as the other two failure paths, and
                                        // increments the count.
                                        if (b==false)
                                        {
                                            sw.WriteLine(" <Row ss:Height='16.75'> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + inum +
                                                         "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                         dr[1].ToString().Trim() + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" +
                                                         strSoToBanDo + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" +
                                                         strSoThuaDat + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                         dr[4].ToString().Trim() + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                         dr[5].ToString().Trim() + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                         dr[6].ToString().Trim() + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                         dr[7].ToString().Trim() + "</Data></Cell>");
                                            sw.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" +
                                                         dr[8].ToString().Trim() + "</Data></Cell>");
                                            sw.WriteLine(" </Row>");
                                            iRecordFalible++;
                                        }
                                        inums = 1;

                                        strSQL = " Insert into Paper(MSXa, MSHoSoQuet, Num, FileName, FilePath) ";
                                        strSQL = strSQL + " values('" + GlobalDefining.strMaXa + "'";
                                        // GetMSHoSoQuet is given the parsed integers as text here,
                                        // whereas the matched path passes the looked-up SH_BD and
                                        // Ma_Thua.
                                        strSQL = strSQL + "," + GetMSHoSoQuet(iBD.ToString(), iT.ToString());
                                        var strScript = "";
                                        for (var i1 = 4; i1 < 10; i1++)
                                        {
                                            if (dr[i1].ToString() != "")
                                            {
                                                strPath = "/" + GlobalDefining.strMaXa + "/" + dr[i1];
                                                // With grouping on, the folder is "<sheet>-<parcel>"
                                                // when the receipt-number option is set, and
                                                // strToThuaGoc otherwise. No certificate numbers are
                                                // available on this path.
                                                if (chkChonThuHoSoTheoTanhchat.Checked)
                                                {
                                                    sSoBienNhan = strSoToBanDo + "-" + strSoThuaDat;
                                                    if (radNhomThuaTheoSoBienNhan.Checked)
                                                    {
                                                        sSoBienNhan = strSoToBanDo + "-" + strSoThuaDat;
                                                    }
                                                    else
                                                    {
                                                        sSoBienNhan = strToThuaGoc;
                                                    }
                                                    strPath = "/" + GlobalDefining.strMaXa + "/" + sSoBienNhan + "/" +
                                                              dr[i1];
                                                }

                                                strScript = strSQL + ", " + inums;
                                                strScript = strScript + ", '" + dr[i1].ToString().Replace("'", "''") + "'";
                                                strScript = strScript + ", '" + strPath.Replace("'", "''") + "')";
                                                Ketnoi.DoSQL(strScript);
                                                inums++;
                                            }
                                        }
                                        // This uses the same step-and-wrap progress rule as the
                                        // matched path, so each pair that reaches either path
                                        // advances the bar once.
                                        if (pbdatamigrate.Value < 100)
                                            pbdatamigrate.Value++;
                                        else
                                            pbdatamigrate.Value = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The table closes after the last failure row, followed by the worksheet options. The
            // pane settings select row 4, column 2 when the file opens.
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
            // Sheet2 and Sheet3 each declare a one-by-one table and contain no rows.
            sw.WriteLine(" <Worksheet ss:Name='Sheet2'>");
            sw.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'"
                         + "   x:FullRows='1'>");
            sw.WriteLine(" </Table>");
            sw.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            sw.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            sw.WriteLine(" </WorksheetOptions>");
            sw.WriteLine(" </Worksheet>");
            sw.WriteLine(" <Worksheet ss:Name='Sheet3'>");
            sw.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'"
                         + "   x:FullRows='1'>");
            sw.WriteLine(" </Table>");
            sw.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            sw.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            sw.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            sw.WriteLine(" </WorksheetOptions>");
            sw.WriteLine(" </Worksheet>");
            sw.WriteLine(" </Workbook>");

            //Close the file
            sw.Close();
            // The progress bar resets after the file is closed. The returned count equals the
            // number of data rows under the headers, so 0 means the report holds only its title
            // and headers.
            pbdatamigrate.Value = 0;
            return iRecordFalible;
        }
    }
}
