/*
 * Reads the rows of dtDuLieuExcel, each giving a map sheet, one or more comma-separated parcel
 * numbers and up to six scanned file names, and looks each parcel up in ChuSd joined with ThuaDat.
 * For a match it builds one HoSoQuet record from the current certificate fields, falling back to
 * the previous certificate's, then inserts one Paper record per non-empty file name with a path
 * under the commune folder. Parcels with no match, and matched parcels whose HoSoQuet insert fails
 * while CheckCurrentPut returns false, become rows of a SpreadsheetML report,
 * DSToThuaKhongVao.xls. The report's opening markup is written before the loop and its closing
 * markup after it. Statements are built in the shared strQuery field and run through oProcessDB,
 * whose oDataSet is read right after each ConnectDB call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using LIS.Components;



namespace LIS
{
    public partial class frmImportThongTinHoSoQuet : System.Windows.Forms.Form
    {
        // ham import ma van
        private int ProcessAndPut()
        {
            /// So Tu Tang
            /// 
            int stt=1;
            // Holds the raw column 0 text of the current input row, written unchanged into the
            // first cell of any report row for that row.
            string iSTT="0";
            //Khai bao chuoi giao tiep (Mo dong nhanh) voi Excel...
            string sToBanDo, sSoThuaDat, sPath, sTenThuMuc;
            // Row counter used to skip the first input row. It is also reused as the index of the
            // inner parcel loop; see the skip test for why that still skips only one row.
            int i=0;
            // Counts report data rows and becomes the return value.
            int soKhongPut = 0;
            //Thiet lap chuoi tao file XML voi cau truc cua Excel
            
            
            string excelName=Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + "DSToThuaKhongVao.xls";
            // false overwrites any earlier report. The commune folder must already exist,
            // otherwise the constructor throws DirectoryNotFoundException before any row is
            // processed. StreamWriter's default UTF-8 matches the XML declaration, which names no
            // encoding, so the Vietnamese headings read correctly.
            StreamWriter SM = new StreamWriter(excelName, false);
            // The mso-application processing instruction on the next line is what makes Excel
            // treat this XML as a spreadsheet.
            SM.WriteLine("<?xml version='1.0'?> ");
            SM.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            // Every ss:, x: and o: prefix used below relies on these namespace declarations;
            // without them the markup is not valid XML.
            SM.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
            SM.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
            SM.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
            SM.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
            SM.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            // Fixed document metadata; no data written below depends on it.
            SM.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            SM.WriteLine(" <Author>NguoiLap</Author> ");
            SM.WriteLine(" <LastAuthor>NguoiLap</LastAuthor> ");
            SM.WriteLine(" <Created>2011-09-30T01:56:16Z</Created> ");
            SM.WriteLine(" <LastSaved>2011-09-30T02:39:09Z</LastSaved> ");
            SM.WriteLine(" <Version>12.00</Version> ");
            SM.WriteLine(" </DocumentProperties> ");
            // Initial window geometry and protection flags Excel applies when it opens the
            // workbook.
            SM.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            SM.WriteLine(" <WindowHeight>9870</WindowHeight> ");
            SM.WriteLine("  <WindowWidth>15195</WindowWidth> ");
            SM.WriteLine(" <WindowTopX>120</WindowTopX> ");
            SM.WriteLine(" <WindowTopY>60</WindowTopY> ");
            SM.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
            SM.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
            SM.WriteLine(" </ExcelWorkbook> ");
            // Styles referenced later by ID: s21 for bold, centred, wrapped headings; s23 for
            // plain text cells; s25 for centred cells such as STT, map sheet and parcel; s27 for
            // the large bold title.
            SM.WriteLine(" <Styles>");
            SM.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            SM.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            SM.WriteLine(" <Borders/>");
            SM.WriteLine(" <Font ss:FontName='Arial'/>");
            SM.WriteLine(" <Interior/>");
            SM.WriteLine(" <NumberFormat/>");
            SM.WriteLine(" <Protection/>");
            SM.WriteLine(" </Style>");
            SM.WriteLine(" <Style ss:ID='s21'>");
            SM.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            SM.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            SM.WriteLine(" </Style>");
            SM.WriteLine(" <Style ss:ID='s22'>");
            SM.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            SM.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            SM.WriteLine(" </Style>");
            SM.WriteLine(" <Style ss:ID='s23'>");
            SM.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            SM.WriteLine(" </Style>");
            SM.WriteLine(" <Style ss:ID='s25'>");
            SM.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            SM.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            SM.WriteLine(" </Style>");
            SM.WriteLine(" <Style ss:ID='s26'>");
            SM.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            SM.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            SM.WriteLine(" <NumberFormat ss:Format='Short Date'/>");
            SM.WriteLine(" </Style>");
            SM.WriteLine(" <Style ss:ID='s27'>");
            SM.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            SM.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='18' ss:Color='#000080'    ss:Bold='1'/>");
            SM.WriteLine(" </Style>");
            SM.WriteLine(" </Styles>");
            // The sheet takes the commune code as its name, so that code must be valid as an Excel
            // sheet name and contain no apostrophe.
            SM.WriteLine(" <Worksheet ss:Name='" + LIS.Components.GlobalDefining.strMaXa + "'>");
            // ExpandedColumnCount 18 matches the Column elements below: 17 elements, one of which
            // has Span 1 and covers two columns. ExpandedRowCount must not be smaller than the
            // rows actually written, which are four heading rows plus one per reported parcel.
            SM.WriteLine(" <Table ss:ExpandedColumnCount='18' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1'>");
            // Widths in points, in column order. The first ten match the STT, name, map sheet,
            // parcel and six file-name headings.
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='35.25'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.5'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.5'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150.5'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='81'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68.25'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='59.25'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='43.75'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='74.25'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>");
            SM.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57.25'/>");
            // The title cell merges 9 extra columns across and 1 extra row down, so it covers
            // columns 1 to 10 of rows 1 and 2.
            SM.WriteLine(" <Row ss:AutoFitHeight='0'>");
            SM.WriteLine(" <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data  ss:Type='String'>Danh sách file Hồ sơ quét không chuyển vào phần mềm được</Data></Cell>");
            SM.WriteLine(" </Row>");
            // Placeholder for row 2, which the title cell already fills through MergeDown.
            SM.WriteLine(" <Row ss:AutoFitHeight='0'/>");
            // Row 3 holds the ten headings, and each merges down into row 4.
            SM.WriteLine(" <Row ss:Height='16.75'>");
            SM.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>");
            SM.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Họ và tên</Data></Cell>");
            SM.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
            SM.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa số</Data></Cell>");
            SM.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy chứng nhận</Data></Cell>");
            SM.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 1</Data></Cell>");
            SM.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 2</Data></Cell>");
            SM.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 3</Data></Cell>");
            SM.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 4</Data></Cell>");
            SM.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file Giấy tờ 5</Data></Cell>");
            SM.WriteLine(" </Row>");
            // Row 4 stays empty because the headings above already fill it, so data rows start at
            // row 5.
            SM.WriteLine(" <Row ss:Height='15.75'>");
            SM.WriteLine(" </Row>");
            /////////////////////

            foreach (DataRow r in dtDuLieuExcel.Rows)
            {
                // Skips the first row of dtDuLieuExcel. The inner loop overwrites i, and Split
                // always returns at least one element, so i is at least 1 after that loop and at
                // least 2 after the increment below. No later row is therefore skipped.
                if (i > 0)
                {
                    // Column 0 is the sequence number, column 2 the map sheet and column 3 one or
                    // more parcel numbers.
                    iSTT=r[0].ToString().Trim();
                    sToBanDo = r[2].ToString().Trim();
                    sSoThuaDat = r[3].ToString().Trim();
                    #region tra ve dong
                    // Column 3 can list several parcels on one map sheet. For example, "12,15"
                    // yields "12" and "15", and each is looked up and inserted separately with the
                    // same file names. A value without a comma yields one element.
                    string[] TODB;
                    string TD = r[3].ToString().Trim();
                    TODB = TD.Split(','); 
                     int sobang0=0;
                     int sothu0 = 0;
                    // sobang0 takes column 10 as an integer, or 0 when it is blank or not a whole
                    // number. It is stored as CapLichSu in every Paper record of this row.
                    bool IsNumeric = int.TryParse(r[10].ToString().Trim(), out sobang0);
                    // sothu0 is column 0 as an integer, so blank or non-numeric text gives 0. A
                    // value of 0 marks the record as not newly issued and stops the HoSoQuet
                    // insert below, while Paper records are still inserted.
                    bool IsNumeric1 = int.TryParse(r[0].ToString().Trim(), out sothu0);
                    // Resets the shared counter before it serves as the parcel index.
                    i=0; 
                    for (i = 0; i < TODB.Length; i++)
                    {
                        
                        // Elements keep any spaces around the comma, such as " 15". int.TryParse
                        // below accepts leading and trailing white space, but the report cell and
                        // folder name use the element as it is.
                        sSoThuaDat = TODB[i];
                        // Blank map sheet or parcel text is skipped with no report row.
                        if (sToBanDo != "" && sSoThuaDat != "")
                        {
                            // Câu lệnh SQL lấy dữ liệu từ Thửa đất, Chủ sử dụng (chứa thông tin của giấy chứng nhận)
                            int iToBanDo=0;
                            int iSoThuaDat=0;
                            // Both values are parsed to int, and a failed parse leaves 0, so
                            // failure shows up only through the zero test below.
                            bool bkq= int.TryParse(sToBanDo,out iToBanDo );
                            bkq = int.TryParse(sSoThuaDat, out iSoThuaDat);
                            // A parcel such as "12a" parses to 0 and is skipped with no report
                            // row, as is a literal 0.
                            if (iToBanDo != 0 && iSoThuaDat != 0)
                            {
                                // Joins owners to parcels on commune and owner code, limited to
                                // the current commune. It returns the owner's surname, given name
                                // and ID number plus every ThuaDat column.
                                this.strQuery = "Select a.Ho_CSD, a.Ten_CSD, a.So_CMND, b.* from ChuSd a, ThuaDat b Where a.Ma_Xa = b.Ma_Xa and a.Ma_CSD = b.Ma_CSD ";
                                this.strQuery += " and a.Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                                // Map sheet and parcel are appended as the parsed integers, so
                                // "012" is queried as 12.
                                this.strQuery = strQuery + " and SH_BD = " + iToBanDo + " and Ma_Thua = " + iSoThuaDat + "";
                                // ConnectDB runs the query, and its result is read from
                                // oProcessDB.oDataSet straight after. strQuery is rebuilt from
                                // scratch before every statement because it is shared.
                                oProcessDB.ConnectDB(strQuery);
                                ////
                                if (oProcessDB.oDataSet.Tables.Count > 0)
                                {
                                    // When the data set holds no table at all, nothing is inserted
                                    // and no report row is written.
                                    DataTable oSourceTable = oProcessDB.oDataSet.Tables[0];
                                    // Only the first matching row is used; other rows for the same
                                    // parcel are not read.
                                    if (oSourceTable.Rows.Count > 0)
                                    {
                                        // ProcessAndPut Xu ly Ten Quet va Dua Vao Database

                                        DataRow oRow = oSourceTable.Rows[0];
                                        // Gia tri xac dinh la Cap moi hay cap doi
                                        
                                        bool isCapMoi = true;
                                        // New issue is assumed unless column 0 of the input is 0
                                        // or not a number. It is also cleared further down when no
                                        // current certificate number exists.
                                        if (sothu0==0)
                                            isCapMoi =false;
                                        // Xac dinh Nguoi Su dung
                                        string sTenCSD;
                                        // Joins surname and given name with a space. Apostrophes
                                        // are doubled here for the SQL literal, so this value must
                                        // not be escaped a second time.
                                        sTenCSD = oRow["Ho_CSD"].ToString() + " " + oRow["Ten_CSD"].ToString();
                                        sTenCSD = sTenCSD.Replace("'","''");
                                        // An empty string means absent; the insert below turns
                                        // empty values into SQL null.
                                        string soHieuGCN = "";
                                        string soHieuGCNCu = "";
                                        string soGCN2 = "";
                                        string soVaoSoCu = "";
                                        string ngayCapGCN = "";
                                        string ngayCapCu = "";
                                        string maVachHoSoQuet = "";
                                        string maVachCu = "";
                                        ////////////////////////////////////////////////////////////////////
                                        if (oRow["SoPhatHanhGCN"].ToString().Trim() != "0" && oRow["SoPhatHanhGCN"].ToString().Trim() != "")
                                        {
                                            // A value over 20 characters keeps only its first 19.
                                            // For example, a 25-character number becomes 19
                                            // characters, while one of exactly 20 is kept whole.
                                            if (oRow["SoPhatHanhGCN"].ToString().Trim().Length > 20)
                                            {
                                                soHieuGCN = oRow["SoPhatHanhGCN"].ToString().Trim().Substring(0, 19);
                                            }
                                            else
                                            {
                                                soHieuGCN = oRow["SoPhatHanhGCN"].ToString().Trim();
                                            }
                                        }
                                        // This test runs on the untrimmed value, so " 0" passes it
                                        // and trims to "0", which the normalising step further
                                        // down clears.
                                        if (oRow["SoPhatHanhCu"].ToString() != "0" && oRow["SoPhatHanhCu"].ToString() != "")
                                        {
                                            if (oRow["SoPhatHanhCu"].ToString().Trim().Length > 20)
                                            {
                                                soHieuGCNCu = oRow["SoPhatHanhCu"].ToString().Trim().Substring(0, 19);
                                            }
                                            else
                                            {
                                                soHieuGCNCu = oRow["SoPhatHanhCu"].ToString().Trim();
                                            }
                                        }
                                        // Stores the untrimmed text. It is inserted as a quoted
                                        // string, so its format must be one the database accepts
                                        // as a date.
                                        if (oRow["NgayCapGCN"].ToString().Trim() != "")
                                        {
                                            ngayCapGCN = oRow["NgayCapGCN"].ToString();
                                        }
                                        else
                                            ngayCapGCN = "";
                                        // Left empty when the row has no previous issue date.
                                        if (oRow["NgayCapCu"].ToString().Trim() != "")
                                        {
                                            ngayCapCu = oRow["NgayCapCu"].ToString();
                                        }
                                        // A numeric SoGCN is kept as it is, and any other text
                                        // goes through Get399, whose result's text is stored. A
                                        // blank or "0" value becomes "0", which later counts as
                                        // absent.
                                        if (oRow["SoGCN"].ToString().Trim() != "" && oRow["SoGCN"].ToString().Trim() != "0")
                                        {
                                            if (IsNumber(oRow["SoGCN"].ToString().Trim()))
                                                soGCN2 = oRow["SoGCN"].ToString();
                                            else
                                                soGCN2 = Get399(oRow["SoGCN"].ToString().Trim()).ToString();
                                        }
                                        else
                                            soGCN2 = "0";

                                        // Applies the same rule to the previous register number,
                                        // including the "0" default.
                                        if (oRow["SoVaoSoGCNCu"].ToString() != "" && oRow["SoVaoSoGCNCu"].ToString() != "0")
                                        {
                                            if (IsNumber(oRow["SoVaoSoGCNCu"].ToString().Trim()))
                                                soVaoSoCu = oRow["SoVaoSoGCNCu"].ToString();
                                            else
                                                soVaoSoCu = Get399(oRow["SoVaoSoGCNCu"].ToString().Trim()).ToString();
                                        }
                                        else
                                            soVaoSoCu = "0";
                                        // Barcodes are copied unchanged, and an empty value leaves
                                        // the string empty.
                                        if (oRow["MaVach"].ToString() != "")
                                        {
                                            maVachHoSoQuet = oRow["MaVach"].ToString();
                                        }
                                        if (oRow["MaVachCu"].ToString() != "")
                                        {
                                            maVachCu = oRow["MaVachCu"].ToString();
                                        }
                                        // Turns a certificate number of "0" into empty so that the
                                        // fallback below treats it as absent.
                                        if (soHieuGCN == "0")
                                            soHieuGCN = "";
                                        if (soHieuGCNCu == "0")
                                            soHieuGCNCu = "";
                                        /// Gan gia tri mac dinh
                                        if (soHieuGCN == "")
                                        {
                                            // With no current certificate number, the previous
                                            // certificate's number, register number, date and
                                            // barcode move into the current slots, and the
                                            // previous slots are cleared. For example,
                                            // SoPhatHanhGCN blank and SoPhatHanhCu "AB123" give
                                            // soHieuGCN "AB123", soHieuGCNCu "" and a null
                                            // SoVaoSoCu. soGCN2 can end up as "0" here.
                                            soHieuGCN = soHieuGCNCu;
                                            soGCN2 = soVaoSoCu;
                                            ngayCapGCN = ngayCapCu;
                                            maVachHoSoQuet = maVachCu;

                                            soHieuGCNCu = "";
                                            soVaoSoCu = "";
                                            ngayCapCu = "";
                                            maVachCu = "";

                                            // A record filled from the previous certificate is
                                            // never marked as newly issued, which also marks its
                                            // Paper records as history.
                                            isCapMoi = false;
                                        }

                                        #region
                                        // Sixteen target columns. The values appended below must
                                        // follow exactly this order, each preceded by a comma
                                        // except the first.
                                        this.strQuery = "Insert into HoSoQuet(MSXa, giayMoiNhat,  SoHieuToBanDo,SoThuTuThua,SoHieuToBanDoCu, SoThuTuThuaCu, LoaiGiay";
                                         this.strQuery+= ", SoGiayChungNhan, NgayCap,SoVaoSo, SoHoSoGoc,  SoVaoSoCu, NgayVaoSoCu, MSChuSD, HoTen, SoCMND) ";
                                         // The bool goes in as its text, True or False, without
                                         // quotes.
                                         this.strQuery = strQuery + " values('" + LIS.Components.GlobalDefining.strMaXa + "', " + isCapMoi.ToString();
                                        // Map sheet and parcel come from the matched row and are
                                        // inserted unquoted.
                                        this.strQuery = strQuery + ",  " + oRow["SH_BD"].ToString() + ", " + oRow["Ma_Thua"].ToString();
                                        // Each optional text value is quoted with its apostrophes
                                        // doubled, and an empty value becomes null.
                                        if (oRow["ToCu"].ToString() != "")
                                            this.strQuery = strQuery + ",'" + oRow["ToCu"].ToString().Replace("'", "''") + "' ";
                                        else
                                            this.strQuery += ",null ";

                                        if (oRow["ThuaCu"].ToString() != "")
                                            this.strQuery = strQuery + ",'" + oRow["ThuaCu"].ToString().Replace("'", "''") + "' ";
                                        else
                                            this.strQuery += ",null ";


                                        // A missing certificate type defaults to 11.
                                        if (oRow["MSLoaiGCN"].ToString() != "")
                                            this.strQuery = strQuery + ",'" + oRow["MSLoaiGCN"].ToString().Replace("'", "''") + "' ";
                                        else
                                            this.strQuery += ", 11 ";

                                       
                                        if (soHieuGCN != "")
                                            this.strQuery = strQuery + ",'" + soHieuGCN.Replace("'", "''") + "' ";
                                        else
                                            this.strQuery += ",null ";
                                        if (ngayCapGCN != "")
                                            this.strQuery = strQuery + ",'" + ngayCapGCN.Replace("'", "''") + "' ";
                                        else
                                            this.strQuery += ",null ";
                                        // The register number is stored only when it is neither
                                        // empty nor "0".
                                        if ((soGCN2 != "") && (soGCN2 != "0"))
                                        {
                                            this.strQuery = strQuery + ",'" + soGCN2.Replace("'", "''") + "' ";
                                        }
                                        else
                                            this.strQuery += ",null ";
                                        // So ho so goc so, ma vach
                                        bool isOK = false;
                                        // isOK and strSql start here and are reassigned before
                                        // they are read.
                                        string strSql = "";
                                        // A missing or "0" original file number is derived
                                        // instead. It comes from GetMaCSDLQG of the barcode when
                                        // the row has one, otherwise from the register number, and
                                        // otherwise it is null.
                                        if (oRow["SoHoSoGoc"].ToString().Trim() == "" || oRow["SoHoSoGoc"].ToString().Trim() == "0")
                                        {
                                            // The test reads the row's MaVach, but the value
                                            // passed is maVachHoSoQuet, which after the fallback
                                            // above holds MaVachCu.
                                            if (oRow["MaVach"].ToString().Trim() != "" && oRow["MaVach"].ToString().Trim() != "0")
                                                this.strQuery = strQuery + " ,'" + GetMaCSDLQG(maVachHoSoQuet).ToString().Replace("'", "''") + "'";
                                            // soGCN2
                                            else
                                            {
                                                if (soGCN2 != "" && soGCN2 != "0")
                                                    this.strQuery = strQuery + ", '" + soGCN2.Replace("'", "''") + "' ";
                                                else
                                                    this.strQuery += ",null ";
                                            }

                                        }
                                        else
                                        {
                                            // A number under 50 characters is kept, and a longer
                                            // one is cut to its first 48; for example, 60
                                            // characters become 48.
                                            if (oRow["SoHoSoGoc"].ToString().Length < 50)
                                                this.strQuery = strQuery + " ,'" + oRow["SoHoSoGoc"].ToString().Replace("'", "''") + "'";
                                            else
                                                this.strQuery = strQuery + " ,'" + oRow["SoHoSoGoc"].ToString().Substring(0,48).Replace("'", "''") + "'";
                                        }
                                        // The previous register number goes in only when present
                                        // and not "0". After the fallback above it is empty, so it
                                        // becomes null.
                                        if (soVaoSoCu != "" && soVaoSoCu != "0")
                                            this.strQuery = strQuery + ",'" + soVaoSoCu.Replace("'", "''") + "' ";
                                        else
                                            this.strQuery += ",null ";
                                       
                                        if (ngayCapCu != "")
                                        {
                                            // A date of 20 or more characters keeps its first 19;
                                            // for example, a 22-character text becomes 19.
                                            if (ngayCapCu.Length < 20)
                                                this.strQuery = strQuery + ",'" + ngayCapCu.Replace("'", "''") + "' ";
                                            else
                                                this.strQuery = strQuery + ",'" + ngayCapCu.Substring(0, 19).Replace("'", "''") + "' ";
                                        }
                                        else
                                            this.strQuery += ",null ";
                                        // The owner code is written unconditionally as a quoted
                                        // value and is never null.
                                        this.strQuery = strQuery + ",'" + oRow["Ma_CSD"].ToString().Replace("'", "''") + "' ";

                                        // Ho ten
                                        if (sTenCSD != "")
                                            this.strQuery = strQuery + ",'" + sTenCSD + "' ";
                                        else
                                            this.strQuery += ",null ";
                                        // CMND 
                                        if (oRow["SO_CMND"].ToString() != "")
                                            this.strQuery = strQuery + ",'" + oRow["SO_CMND"].ToString().Replace("'", "''") + "') ";
                                        else
                                            this.strQuery += ",null )";
                                        #endregion

                                        // The HoSoQuet insert runs only when the input row's
                                        // column 0 is a non-zero integer.
                                        if(sothu0!=0)
                                        {

                                            // The bool from DoSQL decides whether the parcel may
                                            // go into the report.
                                            isOK = oProcessDB.DoSQL(strQuery);
                                       
                                        // A failed insert is reported only when CheckCurrentPut
                                        // also returns false for this map sheet and parcel.
                                        if (isOK == false)
                                        {
                                            if (CheckCurrentPut(oRow["SH_BD"].ToString(), oRow["Ma_Thua"].ToString()) == false)
                                            {
                                                // Report row cells: STT, the name from column 1, map
                                                // sheet, this parcel's own number, then file-name
                                                // columns 4 to 8 of the input row. Values are placed
                                                // inside the Data elements as they are.
                                                SM.WriteLine(" <Row ss:Height='16.75'> ");
                                                SM.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + iSTT + "</Data></Cell>");
                                                SM.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[1].ToString().Trim() + "</Data></Cell>");
                                                SM.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + sToBanDo + "</Data></Cell>");
                                                SM.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + sSoThuaDat + "</Data></Cell>");
                                                SM.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[4].ToString().Trim() + "</Data></Cell>");
                                                SM.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[5].ToString().Trim() + "</Data></Cell>");
                                                SM.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[6].ToString().Trim() + "</Data></Cell>");
                                                SM.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[7].ToString().Trim() + "</Data></Cell>");
                                                SM.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[8].ToString().Trim() + "</Data></Cell>");
                                                SM.WriteLine(" </Row>");
                                                // Counted here and in the no-match branch, the only
                                                // two places soKhongPut grows.
                                                soKhongPut++;
                                            }

                                        }
                                     }

                                        // Dua cac file giay to vao bang Paper
                                        stt = 1;
                                        // Paper records are marked as history exactly when the
                                        // HoSoQuet record is not newly issued.
                                        bool isLichSu = true;
                                        if (isCapMoi)
                                            isLichSu = false;
                                        // Common prefix for every Paper insert of this parcel:
                                        // commune, the column 10 number, the history flag and the
                                        // HoSoQuet key. Each file then appends Num, name and path.
                                        this.strQuery = "Insert into Paper(MSXa, CapLichSu, LichSu, MSHoSoQuet, Num,  FileName, FilePath) ";
                                        this.strQuery = strQuery + " values('" + LIS.Components.GlobalDefining.strMaXa + "', " + sobang0 + ", " + isLichSu.ToString();
                                        // GetMSHoSoQuet is called with the matched map sheet and
                                        // parcel, and its result is appended unquoted. This
                                        // happens whether or not the HoSoQuet insert above ran or
                                        // succeeded.
                                        this.strQuery = strQuery + "," + GetMSHoSoQuet(oRow["SH_BD"].ToString(), oRow["Ma_Thua"].ToString());
                                        strSql = "";
                                        // Input columns 4 to 9 hold up to six file names, and each
                                        // non-empty one becomes one Paper record.
                                        for (int col = 4; col < 10; col++)
                                        {
                                            // Empty cells are skipped without using up a Num, so
                                            // files in columns 4 and 6 get Num 1 and 2.
                                            if (r[col].ToString() != "")
                                            {
                                                // By default the file sits directly under the
                                                // commune folder. For example, strMaXa "X01" and
                                                // file "a.pdf" give "/X01/a.pdf".
                                                sPath = "/" + LIS.Components.GlobalDefining.strMaXa + "/" + r[col].ToString();
                                                // With subfolders enabled, the folder defaults to
                                                // map sheet and parcel joined by a dash, such as
                                                // "5-12".
                                                if (chkCoThuMucCon.Checked)
                                                {
                                                    sTenThuMuc = sToBanDo + "-" + sSoThuaDat;
                                                    // When folders are named by certificate, the
                                                    // certificate number wins. Otherwise the name is
                                                    // strMaXa2, a dash and the register number, which
                                                    // may be "0". If both are empty, the map-parcel name
                                                    // stays.
                                                    if (rbThuMucSoPhatHanh.Checked)
                                                    {
                                                        if (soHieuGCN != "")
                                                            sTenThuMuc = soHieuGCN;
                                                        else if (soGCN2 != "")
                                                            sTenThuMuc = LIS.Components.GlobalDefining.strMaXa2 + "-" + soGCN2;
                                                    }
                                                    // For example, commune X01, folder 5-12 and file
                                                    // a.pdf give "/X01/5-12/a.pdf".
                                                    sPath = "/" + LIS.Components.GlobalDefining.strMaXa + "/" + sTenThuMuc + "/" + r[col].ToString();
                                                }
                                                // strSql is rebuilt from the prefix for each file,
                                                // so the prefix held in strQuery stays unchanged
                                                // through the loop.
                                                strSql = strQuery + ", " + stt;
                                                strSql = strSql + ", '" + r[col].ToString().Replace("'", "''") + "'";
                                                strSql = strSql + ", '" + sPath.Replace("'", "''") + "')";
                                                // The result of DoSQL is not checked here, so a
                                                // failed Paper insert adds no report row.
                                                oProcessDB.DoSQL(strSql);
                                                // Advances Num only after a file has been sent to
                                                // the database.
                                                stt++;
                                            }
                                        }
                                        // Steps the bar once per matched parcel and wraps from 100
                                        // back to 0, so the bar's Maximum must be at least 100.
                                        if (prbThucHien.Value < 100)
                                            prbThucHien.Value++;
                                        else
                                            prbThucHien.Value = 0;
                                    }
                                    else
                                    {
                                        // No owner-parcel match: the parcel is reported with the
                                        // same cell layout as a failed insert.
                                        SM.WriteLine(" <Row ss:Height='16.75'> ");
                                        SM.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + iSTT + "</Data></Cell>");
                                        SM.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[1].ToString().Trim() + "</Data></Cell>");
                                        SM.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + sToBanDo + "</Data></Cell>");
                                        SM.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + sSoThuaDat + "</Data></Cell>");
                                        SM.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[4].ToString().Trim() + "</Data></Cell>");
                                        SM.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[5].ToString().Trim() + "</Data></Cell>");
                                        SM.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[6].ToString().Trim() + "</Data></Cell>");
                                        SM.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[7].ToString().Trim() + "</Data></Cell>");
                                        SM.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + r[8].ToString().Trim() + "</Data></Cell>");
                                        SM.WriteLine(" </Row>");
                                        soKhongPut++;
                                    }
                                }
                            }
                        }
                    }
                }         
                    #endregion
                // Moves past the first row; see the skip test at the top of the loop.
                i++;
            }
            // Closes the data table. The data sheet's options and two empty sheets, Sheet2 and
            // Sheet3, follow.
            SM.WriteLine(" </Table>");
            // Print resolution and pane settings for the data sheet, which fix where the cursor
            // sits when the file is opened.
            SM.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            SM.WriteLine(" <Print>");
            SM.WriteLine(" <ValidPrinterInfo/>");
            SM.WriteLine(" <HorizontalResolution>1200</HorizontalResolution>");
            SM.WriteLine(" <VerticalResolution>1200</VerticalResolution>");
            SM.WriteLine(" </Print>");
            SM.WriteLine(" <Selected/>");
            SM.WriteLine(" <Panes>");
            SM.WriteLine(" <Pane>");
            SM.WriteLine(" <Number>3</Number>");
            SM.WriteLine(" <ActiveRow>4</ActiveRow>");
            SM.WriteLine(" <ActiveCol>2</ActiveCol>");
            SM.WriteLine(" </Pane>");
            SM.WriteLine(" </Panes>");
            SM.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            SM.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            SM.WriteLine(" </WorksheetOptions>");
            SM.WriteLine(" </Worksheet>");
            // Sheet2 and Sheet3 are empty one-cell tables.
            SM.WriteLine(" <Worksheet ss:Name='Sheet2'>");
            SM.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
            SM.WriteLine(" </Table>");
            SM.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            SM.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            SM.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            SM.WriteLine(" </WorksheetOptions>");
            SM.WriteLine(" </Worksheet>");
            SM.WriteLine(" <Worksheet ss:Name='Sheet3'>");
            SM.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");
            SM.WriteLine(" </Table>");
            SM.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            SM.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            SM.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            SM.WriteLine(" </WorksheetOptions>");
            SM.WriteLine(" </Worksheet>");
            // Closes the root element; without it the file is not well-formed XML and Excel cannot
            // load it.
            SM.WriteLine(" </Workbook>");
            // Kết thúc Tạo XML
            SM.Close();
            // Resets the bar once the run is over.
            prbThucHien.Value = 0;
            // Returns the number of parcels listed in the report.
            return soKhongPut;
        }
    }
	
}
