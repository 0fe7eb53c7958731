/*
 * Moves a table of scanned-file entries into the database and writes a spreadsheet of the entries
 * that could not be moved. CreateFileCopyComplete walks the arrQuetTemp rows and looks up each
 * row's issue number among the land records that carry the code in GlobalDefining.strMaXa. For
 * each match it inserts one HoSoQuet record, then one Paper record per listed file. Rows with no
 * match, and matches whose HoSoQuet insert returns false, become rows of an Excel XML workbook.
 * The two radio buttons decide the folder part of each stored file path, and loadProgress is
 * stepped once per matched record.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using LIS.Components;
namespace LIS
{
    public partial class frmImportThongTinHoSoQuet : Form
    {
        #region  Inperface declare
        /// <summary>
        /// Data access object: ConnectDB takes full SQL text and its result is then read from
        /// oDataSet.Tables[0], while DoSQL takes a statement and its Boolean result is read here as
        /// success or failure.
        /// </summary>
        private LIS.Components.ProcessData oCls;
        #endregion
        #region  Struct declare
        #endregion
        #region  Variable declare
        /// <summary>
        /// Shared SQL buffer that is overwritten in turn for the lookup, the HoSoQuet insert and
        /// the Paper prefix, so each statement must be fully built and used before the next one is
        /// started.
        /// </summary>
        private String strSQL;
        
        /// <summary>
        /// Input list read by position: column 0 is the row number, 1 the value shown under the
        /// name heading, 2 the issue number used for the lookup, and 4 through 9 the file names;
        /// column 3 is not read here, and the first row is skipped as a heading row.
        /// </summary>
        private DataTable arrQuetTemp;
        /// <summary>
        /// When checked, each Paper FilePath gets an extra folder between the MaXa folder and the
        /// file name; when unchecked the path is just the MaXa folder and the file name.
        /// </summary>
        private RadioButton rdFileNameInclude;
        /// <summary>
        /// Stepped once per matched land record, wrapping from 100 back to 0, and reset to 0 when
        /// the report is finished.
        /// </summary>
        private ProgressBar loadProgress;
        /// <summary>
        /// Read only when rdFileNameInclude is checked; the extra folder is then named after the
        /// issue number, or after strMaXa2 and the certificate number, instead of SH_BD-Ma_Thua.
        /// </summary>
        private RadioButton rdPhatHanhNoCompare;
        
        #endregion
        #region  Constructor
        #endregion      
        #region  Proc methods
        #endregion
        #region Local methods
        #endregion
        /// <summary>
        /// Imports every listed scan into HoSoQuet and Paper and writes DSToThuaKhongVao.xls,
        /// returning the number of entries written to that report, so 0 means nothing was listed. A
        /// row whose issue number matches no land record counts once, and each matched record whose
        /// HoSoQuet insert returns false counts once. Rows with an empty or heading issue number,
        /// and lookups that return no table, are neither imported nor counted.
        /// </summary>
        private Int32 CreateFileCopyComplete()
        {
            // Folder name parts, filled from SH_BD and Ma_Thua only when rdFileNameInclude is
            // checked.
            string prefixSPH = "";
            string suffixSPH = "";
            string strFileNameIn;
            string tempsHoTen;
            // Paper Num counter, reset to 1 for each land record and raised per inserted file, so
            // the files of one record are numbered 1, 2, 3 in column order.
            int iSTT = 1;
            // Row number from column 0, written as a Number cell in report rows.
            string strNum= "0";
            // Counts report rows written below; it is the return value.
            int iSucess = 0;
            // Row index over arrQuetTemp, used only to skip row 0.
            int i = 0;
            // The folder Application.StartupPath\MaXa must already exist, since StreamWriter does
            // not create directories, and an existing report of the same name is overwritten.
            string OutputFile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\DSToThuaKhongVao.xls";
            // A StreamWriter built from a path alone writes UTF-8, which matches the XML
            // declaration having no encoding attribute and carries the Vietnamese heading text as
            // written.
            StreamWriter writer = new StreamWriter(OutputFile);
            // Writes the workbook head in Excel 2003 XML format: styles, an 18-column layout (17
            // Column elements, the second-to-last spanning two), a sheet named after strMaXa, a
            // title cell merged over 10 columns and 2 rows, and heading cells merged down 2 rows.
            // The empty rows after the title and after the headings stand in for those merged
            // cells, so the first data row lands on sheet row 5.
            writer.WriteLine(
                "<?xml version='1.0'?> " +
                " <?mso-application progid='Excel.Sheet'?> " +
                " <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' " +
                " xmlns:o='urn:schemas-microsoft-com:office:office' " +
                " xmlns:x='urn:schemas-microsoft-com:office:excel' " +
                " xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' " +
                " xmlns:html='http://www.w3.org/TR/REC-html40'> " +
                " <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> " +
                " <Author>MinhKhoa</Author> " +
                " <LastAuthor>MinhKhoa</LastAuthor> " +
                " <Created>2011-09-30T01:56:16Z</Created> " +
                " <LastSaved>2011-09-30T02:39:09Z</LastSaved> " +
                " <Version>12.00</Version> " +
                " </DocumentProperties> " +
                " <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> " +
                " <WindowHeight>9870</WindowHeight> " +
                "  <WindowWidth>15195</WindowWidth> " +
                " <WindowTopX>120</WindowTopX> " +
                " <WindowTopY>60</WindowTopY> " +
                " <ProtectStructure>False</ProtectStructure> " +
                " <ProtectWindows>False</ProtectWindows> " +
                " </ExcelWorkbook> " +
                " <Styles>" +
                " <Style ss:ID='Default' ss:Name='Normal'>" +
                " <Alignment ss:Vertical='Bottom'/>" +
                " <Borders/>" +
                " <Font ss:FontName='Arial'/>" +
                " <Interior/>" +
                " <NumberFormat/>" +
                " <Protection/>" +
                " </Style>" +
                " <Style ss:ID='s21'>" +
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>" +
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>" +
                " </Style>" +
                " <Style ss:ID='s22'>" +
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>" +
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>" +
                " </Style>" +
                " <Style ss:ID='s23'>" +
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>" +
                " </Style>" +
                " <Style ss:ID='s25'>" +
                " <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>" +
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>" +
                " </Style>" +
                " <Style ss:ID='s26'>" +
                " <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>" +
                " <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>" +
                " <NumberFormat ss:Format='Short Date'/>" +
                " </Style>" +
                " <Style ss:ID='s27'>" +
                " <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>" +
                " <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='18' ss:Color='#000080'    ss:Bold='1'/>" +
                " </Style>" +
                " </Styles>" +
                " <Worksheet ss:Name='" + GlobalDefining.strMaXa + "'>" +
                " <Table ss:ExpandedColumnCount='18' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1'>" +
                " <Column ss:AutoFitWidth='0' ss:Width='35.25'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='125.5'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='125.75'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='34.5'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='150.5'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='150'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='150'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='150'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='150'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='150'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='81'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='68.25'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='59.25'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='43.75'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='74.25'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>" +
                " <Column ss:AutoFitWidth='0' ss:Width='57.25'/>" +
                " <Row ss:AutoFitHeight='0'>" +
                " <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data  ss:Type='String'>Danh sách file Hồ sơ quét không chuyển vào phần mềm được</Data></Cell>" +
                " </Row>" +
                " <Row ss:AutoFitHeight='0'/>" +
                " <Row ss:Height='16.75'>" +
                " <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>" +
                " <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ và tên</Data></Cell>" +
                " <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Số phát hành</Data></Cell>" +
                " <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>" +
                " <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy chứng nhận</Data></Cell>" +
                " <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 1</Data></Cell>" +
                " <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 2</Data></Cell>" +
                " <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 3</Data></Cell>" +
                " <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 4</Data></Cell>" +
                " <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 5</Data></Cell>" +
                " </Row>" +
                " <Row ss:Height='15.75'>" +
                " </Row>");
            // Each input row is handled on its own while the writer stays open, so report rows are
            // appended in input order.
            foreach (DataRow drQuet in arrQuetTemp.Rows)
            {
                // Row 0 is taken as the heading row and skipped; i is raised at the end of every
                // pass, skipped rows included.
                if (i > 0)
                {
                    strNum = drQuet[0].ToString().Trim();
                    // The issue number in column 2 is the only lookup key; trimming keeps stray
                    // spaces from defeating the exact match in the query.
                    strFileNameIn = drQuet[2].ToString().Trim();
                    // Blank issue numbers and a repeated heading text are passed over silently,
                    // with no report row and no count.
                    if (strFileNameIn != "" && strFileNameIn != "Số phát hành")
                    {
                        //Lay thong tin TD tuong ung voi file scan
                        strSQL = "Select a.Ho_CSD, a.Ten_CSD, a.So_CMND, b.* from ChuSd a, ThuaDat b Where a.Ma_Xa = b.Ma_Xa and a.Ma_CSD = b.Ma_CSD ";
                        // Limits the join to records with the current strMaXa, and quotes in the
                        // issue number are doubled so the value stays one SQL string literal.
                        strSQL = strSQL + " and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                        strSQL = strSQL + " and SoPhatHanhGCN = '" + strFileNameIn.Replace("'", "''") + "' ";
                        // The result is read from oCls.oDataSet after this call; if no table comes
                        // back, the row is neither imported nor reported.
                        oCls.ConnectDB(strSQL);
                        if (oCls.oDataSet.Tables.Count > 0)
                        {
                            DataTable arrThua = oCls.oDataSet.Tables[0];
                            // Several land records can share one issue number; each gets its own
                            // HoSoQuet record and its own copy of the row's Paper records.
                            if (arrThua.Rows.Count > 0)
                            {
                                foreach (DataRow drTemp in arrThua.Rows)
                                {
                                    // Becomes the GiayMoiNhat value; it stays true unless the
                                    // current issue number is missing and the old-certificate
                                    // fields are moved into the current slots.
                                    bool isFileNameScan = true;
                                    tempsHoTen = drTemp["Ho_CSD"].ToString() + " " + drTemp["Ten_CSD"].ToString();
                                    // Quotes are doubled here once, which is why the HoSoQuet
                                    // insert uses tempsHoTen without another Replace; doubling
                                    // again would store two quotes.
                                    tempsHoTen = tempsHoTen.Replace("'", "''");            //Ho ten chin chu so dung
                                    string phatHanh = "";
                                    string phatHanh_Moi = "";
                                    string soGCN = "";
                                    string soGCNCu = "";
                                    string s3 = "";
                                    string s4 = "";
                                    string maVach = "";
                                    string maVachCu = "";
                                    long dblMaVach = 0;
                                    int iSoGCN = 0;
                                    int iSoGCNCu =0;
                                    //Kiem tra de nhap so phat hanh: moi hay cu
                                    if (drTemp["SoPhatHanhGCN"].ToString().Trim() != "0" && drTemp["SoPhatHanhGCN"].ToString().Trim() != "")
                                    {
                                        // Values longer than 20 characters are cut to their first
                                        // 19, so a 25-character issue number is stored as its
                                        // first 19 characters.
                                        if (drTemp["SoPhatHanhGCN"].ToString().Trim().Length > 20)
                                        {
                                            phatHanh = drTemp["SoPhatHanhGCN"].ToString().Trim().Substring(0, 19);
                                        }
                                        else
                                        {
                                            phatHanh = drTemp["SoPhatHanhGCN"].ToString().Trim();
                                        }
                                    }
                                    // The same cut applies to SoPhatHanhCu, whose value is kept in
                                    // phatHanh_Moi.
                                    if (drTemp["SoPhatHanhCu"].ToString() != "0" && drTemp["SoPhatHanhCu"].ToString() != "")
                                    {
                                        if (drTemp["SoPhatHanhCu"].ToString().Trim().Length > 20)
                                        {
                                            phatHanh_Moi = drTemp["SoPhatHanhCu"].ToString().Trim().Substring(0, 19);
                                        }
                                        else
                                        {
                                            phatHanh_Moi = drTemp["SoPhatHanhCu"].ToString().Trim();
                                        }                                        
                                    }
                                    // Dates are taken in their string form, so the inserted text
                                    // follows whatever ToString gives for the column's type.
                                    if (drTemp["NgayCapGCN"].ToString().Trim() != "")
                                    {
                                        s3 = drTemp["NgayCapGCN"].ToString();
                                    }
                                    else
                                    {
                                       s3 = "";
                                    }
                                    // NgayCapCu is kept in s4, which ends up as NgayVaoSoCu, or as
                                    // NgayCap after the swap below.
                                    if (drTemp["NgayCapCu"].ToString().Trim() != "")
                                    {
                                        s4 = drTemp["NgayCapCu"].ToString();
                                    }
                                    //kiem tra so phat hanh nao co gia tri

                                    if (drTemp["SoGCN"].ToString().Trim() != "" && drTemp["SoGCN"].ToString().Trim() != "0")
                                    {
                                        
                                        // Numeric certificate numbers are kept as read, and others
                                        // go through fChinhNgoacVoRaSo with its result's string
                                        // form used; a blank or 0 value becomes "0", which the
                                        // insert later turns into null.
                                        if (IsNumeric(drTemp["SoGCN"].ToString().Trim()))
                                        {
                                            soGCN = drTemp["SoGCN"].ToString();
                                        }
                                        else
                                        {
                                            soGCN = fChinhNgoacVoRaSo(drTemp["SoGCN"].ToString().Trim()).ToString();
                                        }
                                    }
                                    else
                                    {
                                        soGCN = "0";
                                    }
                                    // Same handling for the old certificate number, including "0"
                                    // for a blank, which is also inserted as null.
                                    if (drTemp["SoVaoSoGCNCu"].ToString() != "" && drTemp["SoVaoSoGCNCu"].ToString() != "0")
                                    {
                                        if (IsNumeric(drTemp["SoVaoSoGCNCu"].ToString().Trim()))
                                        {
                                            soGCNCu = drTemp["SoVaoSoGCNCu"].ToString();
                                        }
                                        else
                                        {
                                            soGCNCu = fChinhNgoacVoRaSo(drTemp["SoVaoSoGCNCu"].ToString().Trim()).ToString();
                                        }
                                    }    
                                    else
                                    {
                                        soGCNCu = "0";
                                    }
                                    if (drTemp["MaVach"].ToString() != "")
                                    {
                                        maVach = drTemp["MaVach"].ToString();
                                    }
                                    if (drTemp["MaVachCu"].ToString() != "")
                                    {
                                        maVachCu = drTemp["MaVach"].ToString();
                                    }
                                    // A value of exactly 0 counts as missing here as well.
                                    if (phatHanh == "0") phatHanh = "";
                                    if (phatHanh_Moi == "0") phatHanh_Moi = "";
                                    // With no current issue number, the old set (issue number,
                                    // certificate number, date, bar code) moves into the current
                                    // slots and the old slots are cleared, so the record is stored
                                    // as a single certificate with GiayMoiNhat false. Example:
                                    // SoPhatHanhGCN 0 and SoPhatHanhCu AB123 give SoGiayChungNhan
                                    // AB123, with null for SoVaoSoCu and NgayVaoSoCu.
                                    if (phatHanh == "")
                                    {
                                        phatHanh = phatHanh_Moi;
                                        soGCN = soGCNCu;
                                        s3 = s4;
                                        maVach = maVachCu;
                                        phatHanh_Moi = "";
                                        soGCNCu = "";
                                        s4 = "";
                                        maVachCu = "";

                                        isFileNameScan = false;
                                    }
                                    Int64.TryParse(maVach, out dblMaVach);
                                    Int32.TryParse(soGCN, out iSoGCN);
                                    Int32.TryParse(soGCNCu, out iSoGCNCu);
                                    //Insert into HoSoQuet
                                    strSQL = "Insert into HoSoQuet(MSXa, GiayMoiNhat, SoHieuToBanDo,SoThuTuThua,SoHieuToBanDoCu, SoThuTuThuaCu, LoaiGiay";
                                    // The fifteen columns listed here must stay in the same order
                                    // as the fifteen values appended below: phatHanh fills
                                    // SoGiayChungNhan, s3 NgayCap, soGCN SoVaoSo, soGCNCu
                                    // SoVaoSoCu and s4 NgayVaoSoCu.
                                    strSQL = strSQL + ", SoGiayChungNhan, NgayCap,SoVaoSo,  SoVaoSoCu, NgayVaoSoCu, MSChuSD, HoTen, SoCMND) ";
                                    // GiayMoiNhat gets the text True or False from bool.ToString,
                                    // without quotes.
                                    strSQL = strSQL + " values('" + GlobalDefining.strMaXa + "', " + isFileNameScan.ToString();
                                    // SH_BD and Ma_Thua are inserted without quotes, so they enter
                                    // the statement as numbers.
                                    strSQL = strSQL + ",  " + drTemp["SH_BD"].ToString() + ", " + drTemp["Ma_Thua"].ToString();
                                    // Optional text values follow one pattern: quoted with doubled
                                    // quotes when present, and the keyword null when empty.
                                    if (drTemp["ToCu"].ToString() != "")
                                    {
                                        strSQL = strSQL + ",'" + drTemp["ToCu"].ToString().Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL = strSQL + ",null ";
                                    }
                                    if (drTemp["ThuaCu"].ToString() != "")
                                    {
                                        strSQL = strSQL + ",'" + drTemp["ThuaCu"].ToString().Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL = strSQL + ",null ";
                                    }

                                    // An empty MSLoaiGCN becomes the unquoted number 11.
                                    if (drTemp["MSLoaiGCN"].ToString() != "")
                                    {
                                        strSQL = strSQL + ",'" + drTemp["MSLoaiGCN"].ToString().Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL = strSQL + ", 11 ";
                                    }
                                    // phatHanh is stored as SoGiayChungNhan, and is null only when
                                    // both the current and the old issue numbers were missing or
                                    // 0.
                                    if (phatHanh != "")
                                    {
                                        strSQL = strSQL + ",'" + phatHanh.Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL = strSQL + ",null ";
                                    }
                                    // s3 is the current issue date, or the old one after the swap.
                                    if (s3 != "")
                                    {
                                        strSQL = strSQL + ",'" + s3.Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL = strSQL + ",null ";
                                    }
                                    // Blank and "0" both insert null, so a missing certificate
                                    // number is never stored as 0.
                                    if (soGCN != "" && soGCN != "0")
                                    {
                                        strSQL = strSQL + ",'" + soGCN.Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL = strSQL + ",null ";
                                    }
                                    if (soGCNCu != "" && soGCNCu != "0")
                                    {
                                        strSQL = strSQL + ",'" + soGCNCu.Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL = strSQL + ",null ";
                                    }
                                    if (s4 != "")
                                    {
                                        // An NgayVaoSoCu value of 20 or more characters is cut to
                                        // its first 19.
                                        if (s4.Length < 20)
                                        {
                                            strSQL = strSQL + ",'" + s4.Replace("'", "''") + "' ";
                                        }
                                        else
                                        {
                                            strSQL = strSQL + ",'" + s4.Substring(0, 19).Replace("'", "''") + "' ";
                                        }
                                    }
                                    else
                                    {
                                        strSQL = strSQL + ",null ";
                                    }
                                    // Ma_CSD is always written as a quoted string, with no null
                                    // branch.
                                    strSQL = strSQL + ",'" + drTemp["Ma_CSD"].ToString().Replace("'", "''") + "' ";
                                    if (tempsHoTen != "")
                                    {
                                        strSQL = strSQL + ",'" + tempsHoTen + "' ";

                                    }
                                    else
                                    {
                                        strSQL = strSQL + ",null ";
                                    }
                                    // This is the last value, so both branches also close the
                                    // values list with the final parenthesis.
                                    if (drTemp["SO_CMND"].ToString() != "")
                                    {
                                        strSQL = strSQL + ",'" + drTemp["SO_CMND"].ToString().Replace("'", "''") + "') ";
                                    }
                                    else
                                    {
                                        strSQL = strSQL + ",null )";
                                    }
                                    // A false result is the only failure signal used here; the
                                    // entry then goes to the report, and the Paper inserts below
                                    // still run for this record.
                                    Boolean bl = oCls.DoSQL(strSQL);
                                    if (bl == false)
                                    {
                                        // Report row for a failed insert: row number, column 1,
                                        // issue number, an empty cell, then input columns 4
                                        // through 8, in the order of the headings written above.
                                        writer.WriteLine(" <Row ss:Height='16.75'> ");
                                         writer.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + strNum + "</Data></Cell>");
                                         writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + drQuet[1].ToString().Trim() + "</Data></Cell>");
                                         writer.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strFileNameIn + "</Data></Cell>");
                                         writer.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'></Data></Cell>");
                                         writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + drQuet[4].ToString().Trim() + "</Data></Cell>");
                                         writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + drQuet[5].ToString().Trim() + "</Data></Cell>");
                                         writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + drQuet[6].ToString().Trim() + "</Data></Cell>");
                                         writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + drQuet[7].ToString().Trim() + "</Data></Cell>");
                                         writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + drQuet[8].ToString().Trim() + "</Data></Cell>");
                                        writer.WriteLine(" </Row>");
                                        // Counted once per failed record, so an input row with two
                                        // matching records can add two.
                                        iSucess++;
                                    }
                                    //Chen file vào bảng Paper
                                    iSTT = 1;
                                    // Builds the shared part of every Paper insert; each file
                                    // below appends Num, FileName and FilePath to a copy in
                                    // strSQL2, so strSQL itself must stay unchanged inside the
                                    // loop.
                                    strSQL = "Insert into Paper(MSXa, MSHoSoQuet, Num, FileName, FilePath) ";
                                    strSQL = strSQL + " values('" + GlobalDefining.strMaXa + "'";
                                    // MSHoSoQuet comes from fTimMSHoSoQuet for this record's SH_BD
                                    // and Ma_Thua, is called after the HoSoQuet insert above, and
                                    // is placed without quotes.
                                    strSQL = strSQL + "," + fTimMSHoSoQuet(drTemp["SH_BD"].ToString(), drTemp["Ma_Thua"].ToString());
                                    string strSQL2 = "";
                                    // Input columns 4 through 9 are the file slots; an empty slot
                                    // is skipped without using up a Num, so Num counts only
                                    // present files.
                                    for (int k = 4; k < 10; k++)
                                    {
                                        if (drQuet[k].ToString() != "")
                                        {
                                            // Default path is the MaXa folder and the file name
                                            // with forward slashes, e.g. /X/a.pdf when strMaXa is
                                            // X and the slot holds a.pdf.
                                            string tempsPath = "/" + GlobalDefining.strMaXa + "/" + drQuet[k].ToString();
                                            if (rdFileNameInclude.Checked)
                                            {
                                                prefixSPH = drTemp["SH_BD"].ToString();
                                                suffixSPH = drTemp["Ma_Thua"].ToString();
                                                // Example: SH_BD 12 and Ma_Thua 45 give the folder
                                                // 12-45, so the path becomes /X/12-45/a.pdf.
                                                string strSPH = prefixSPH + "-" + suffixSPH;

                                                // With rdPhatHanhNoCompare also checked, the folder
                                                // is the issue number when one is present, otherwise
                                                // strMaXa2 joined to soGCN; a blank or 0 certificate
                                                // number leaves soGCN as "0", giving strMaXa2-0.
                                                if (rdPhatHanhNoCompare.Checked)
                                                {
                                                    if (phatHanh != "")
                                                    {
                                                        strSPH = phatHanh;
                                                    }
                                                    else
                                                    {
                                                        if (soGCN != "")
                                                        {
                                                            strSPH = GlobalDefining.strMaXa2 + "-" + soGCN;
                                                        }
                                                    }
                                                }

                                                // The folder chosen above sits between the MaXa
                                                // folder and the file name.
                                                tempsPath = "/" + GlobalDefining.strMaXa + "/" + strSPH + "/" + drQuet[k].ToString();
                                            }
                                            // Num, the file name and the path are appended to the
                                            // shared prefix as a separate insert per file; the
                                            // result of this DoSQL does not affect the report or
                                            // the count.
                                            strSQL2 = strSQL + ", " + iSTT;
                                            strSQL2 = strSQL2 + ", '" + drQuet[k].ToString().Replace("'", "''") + "'";
                                            strSQL2 = strSQL2 + ", '" + tempsPath.Replace("'", "''") + "')";
                                            oCls.DoSQL(strSQL2);
                                            iSTT++;
                                        }
                                    }
                                    // The bar cycles rather than tracking the total: starting from
                                    // 0, the 100th record brings it to 100 and the 101st sets it
                                    // back to 0.
                                    if (loadProgress.Value < 100)
                                    {
                                        loadProgress.Value = loadProgress.Value + 1;
                                    }
                                    else
                                    {
                                        loadProgress.Value = 0;
                                    }

                                }

                            }
                            else
                            {
                                // No land record carries this issue number, so the input row is
                                // reported once and counted once, with the same cell layout as a
                                // failed insert.
                                writer.WriteLine(" <Row ss:Height='16.75'> ");
                                writer.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='Number'>" + strNum + "</Data></Cell>");
                                writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + drQuet[1].ToString().Trim() + "</Data></Cell>");
                                writer.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + strFileNameIn + "</Data></Cell>");
                                writer.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'></Data></Cell>");
                                writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + drQuet[4].ToString().Trim() + "</Data></Cell>");
                                writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + drQuet[5].ToString().Trim() + "</Data></Cell>");
                                writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + drQuet[6].ToString().Trim() + "</Data></Cell>");
                                writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + drQuet[7].ToString().Trim() + "</Data></Cell>");
                                writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + drQuet[8].ToString().Trim() + "</Data></Cell>");
                                writer.WriteLine(" </Row>");
                                iSucess++;
                            }
                        }
                    }
                }
                i++;
            }
            // Closes the data table and adds its sheet options, then two empty sheets, so the file
            // opens as a three-sheet workbook.
            writer.WriteLine(" </Table>");
            writer.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            writer.WriteLine(" <Print>");
            writer.WriteLine(" <ValidPrinterInfo/>");
            writer.WriteLine(" <HorizontalResolution>1200</HorizontalResolution>");
            writer.WriteLine(" <VerticalResolution>1200</VerticalResolution>");
            writer.WriteLine(" </Print>");
            writer.WriteLine(" <Selected/>");
            writer.WriteLine(" <Panes>");
            writer.WriteLine(" <Pane>");
            writer.WriteLine(" <Number>3</Number>");
            writer.WriteLine(" <ActiveRow>4</ActiveRow>");
            writer.WriteLine(" <ActiveCol>2</ActiveCol>");
            writer.WriteLine(" </Pane>");
            writer.WriteLine(" </Panes>");
            writer.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            writer.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            writer.WriteLine(" </WorksheetOptions>");
            writer.WriteLine(" </Worksheet>");
            writer.WriteLine(" <Worksheet ss:Name='Sheet2'>");
            writer.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
            writer.WriteLine(" </Table>");
            writer.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            writer.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            writer.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            writer.WriteLine(" </WorksheetOptions>");
            writer.WriteLine(" </Worksheet>");
            writer.WriteLine(" <Worksheet ss:Name='Sheet3'>");
            writer.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
            writer.WriteLine(" </Table>");
            writer.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            writer.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            writer.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            writer.WriteLine(" </WorksheetOptions>");
            writer.WriteLine(" </Worksheet>");
            writer.WriteLine(" </Workbook>");
            // Closing flushes the buffered text to disk, and the report is complete only after
            // this call.
            writer.Close();
            // Resets the bar from wherever the cycling left it.
            loadProgress.Value = 0;

            return iSucess;
        }        
    }
}
