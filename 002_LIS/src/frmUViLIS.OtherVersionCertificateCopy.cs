/*
 * Renumbers scanned records in HoSoQuet and rebuilds the certificate tables for the current
 * commune from parcel data. ReUpdateSoGCN adds the SoThuTu column if needed and then renumbers
 * every HoSoQuet row of commune strMaXa. CapNhatSoThuTu numbers only the rows that still have no
 * SoThuTu, starting above the table-wide maximum that TimMaXaMax returns. XoaGCN deletes the
 * certificate rows of commune ixa and then inserts them again from the THUADAT, CHUSD and DangKy
 * tables. All of these methods share the form's strSQL field, the mProcessData data set and the
 * prgProgress bar, so each query must be read before the next statement overwrites strSQL.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LIS
{
    public partial class frmUViLIS : Form
    {
        /// <summary>
        /// Returns false when the trimmed code is empty or matches any code in the three lists, and
        /// true otherwise; each later block runs only while the result is still true. Example: "
        /// SON " trims to "SON" and gives false, while "ABC" gives true. A null argument throws at
        /// Trim.
        /// </summary>
        private bool CheckTenHuyen(string tenHuyen)
        {
            bool retVal = true;
            tenHuyen = tenHuyen.Trim();
            if (tenHuyen == "" || tenHuyen == "LUC" || tenHuyen == "LUN"
                    || tenHuyen == "LUK" || tenHuyen == "NTS" || tenHuyen == "LMU"
                || tenHuyen == "RSX" || tenHuyen == "RPH" || tenHuyen == "RDD"
                )
                retVal = false;
            if (retVal)
            {
                if (tenHuyen == "MVT" || tenHuyen == "MVR" || tenHuyen == "MVK"
                || tenHuyen == "DCS" || tenHuyen == "NCS" || tenHuyen == "NTD"
               || tenHuyen == "SON" || tenHuyen == "MNC")
                    retVal = false;
            }

            if (retVal)
            {
                if (tenHuyen == "DGT" || tenHuyen == "DTL" || tenHuyen == "DRA"
                || tenHuyen == "DDT" || tenHuyen == "DDL" || tenHuyen == "DNL"
                || tenHuyen == "SKC" || tenHuyen == "SKX" || tenHuyen == "SKK"
                || tenHuyen == "SKN" || tenHuyen == "SKT" || tenHuyen == "CQP" || tenHuyen == "CAN")
                    retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Builds an SQL literal. Trimmed text that parses as Int64 is returned unquoted; anything
        /// else is wrapped in single quotes with embedded quotes doubled. Examples: " 42 " gives 42
        /// and "-5" gives -5. "O'Ha" gives 'O''Ha'. A 20-digit string overflows Int64, so it is
        /// quoted. The quoted branch uses the untrimmed value, so " ab " gives ' ab '.
        /// </summary>
        private static string ChuoiSoSQL(string value)
        {
            long so;
            string giaTri = value.Trim();
            if (Int64.TryParse(giaTri, out so))
                return giaTri;
            return "'" + value.Replace("'", "''") + "'";
        }



        /// <summary>
        /// Renumbers every HoSoQuet row of commune strMaXa. It walks the rows in sorted order and
        /// gives consecutive rows with the same certificate, book, record and holder values the
        /// same SoThuTu. It also copies the parcel's issue numbers back into HoSoQuet.
        /// </summary>
        private void ReUpdateSoGCN()
        {
            // Runs before the updates below so that the SoThuTu column they set exists.
            strSQL = "ALTER TABLE HoSoQuet add  SoThuTu int Null";
            bool ok = mProcessData.DoSQL(strSQL) ;
            // The query joins each scanned record to its parcel by map sheet, parcel number and
            // commune. The ORDER BY puts rows with equal certificate and book numbers next to each
            // other, and the grouping test below depends on that.
            strSQL = " select MSHoSoQuet, MSXa, SoHoSo, b.SoHoSoGoc, SoVaoSo, SoGCN, SoBienNhan, loaiGiay, SoGiayChungNhan, SoPhatHanhGCN, NgayCap,  ";
            strSQL += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu ";
            strSQL += " from HoSoQuet a, Thuadat b  Where a.SoHieuToBanDo = b.SH_BD and a.SoThuTuThua = b.Ma_Thua ";
            strSQL += "  and MSXa ='" + LIS.Components.GlobalDefining.strMaXa.Replace("'", "''") + "'  and a.MSXa = b.Ma_Xa  ";
            strSQL += " order by SoGiayChungNhan, SoVaoSo, SoHoSo, SoHieuToBanDo, SoThuTuThua, b.SoHoSoGoc, SoVaoSoCu ";
            mProcessData.ConnectDB(strSQL);
            // j is the running group number. The five strings hold the previous row's values and
            // start empty, so the first row opens group 1 unless its compared fields are also
            // empty.
            int j = 0;
            string sogcn = "";
            string sovaoso = "";
            string sohoso = "";
            string sbn = "";
            string hoten = "";
            if (mProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable mtbl = mProcessData.oDataSet.Tables[0];
                if (mtbl.Rows.Count > 0)
                {
                    foreach (DataRow rows in mtbl.Rows)
                    {
                        // A new number starts when any of the four compared fields differs from
                        // the previous row, or when the row has no issue number (blank or "0");
                        // each such row then gets a number of its own. Example: two rows with
                        // equal fields and issue number "X" share j=3, but two blank-issue rows
                        // get 3 and 4.
                        if (sogcn != rows["SoGiayChungNhan"].ToString()
                               || sovaoso != rows["SoVaoSo"].ToString()
                               || sbn != rows["SoHoSoGoc"].ToString()
                               || hoten != rows["HoTen"].ToString()
                               || rows["SoPhatHanhGCN"].ToString().Trim() == "" || rows["SoPhatHanhGCN"].ToString().Trim() == "0"
                               )
                        {
                            j++;
                        }
                        // Writes SoThuTu and overwrites SoGiayChungNhan, SoVaoSo and SoHoSoGoc
                        // from the joined parcel fields SoPhatHanhGCN, SoGCN and SoHoSoGoc. Each
                        // is set to null when its source is blank or "0".
                        strSQL = "update HoSoQuet set SoThuTu = " + j.ToString() + " ";
                        if (rows["SoPhatHanhGCN"].ToString().Trim() != "" && rows["SoPhatHanhGCN"].ToString().Trim() != "0")
                        {
                            strSQL += ", SoGiayChungNhan =  '" + rows["SoPhatHanhGCN"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            strSQL += ", SoGiayChungNhan = null ";
                        }
                        if (rows["SoGCN"].ToString().Trim() != "" && rows["SoGCN"].ToString().Trim() != "0")
                        {
                            strSQL += ", SoVaoSo =  '" + rows["SoGCN"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            strSQL += ", SoVaoSo = null ";
                        }

                        if (rows["SoHoSoGoc"].ToString().Trim() != "" && rows["SoHoSoGoc"].ToString().Trim() != "0")
                        {
                            strSQL += ", SoHoSoGoc =  '" + rows["SoHoSoGoc"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            strSQL += ", SoHoSoGoc = null ";
                        }
                        // ChuoiSoSQL leaves a numeric key unquoted, so the WHERE clause compares
                        // numbers.
                        strSQL += " Where MSHoSoQuet = " + ChuoiSoSQL(rows["MSHoSoQuet"].ToString());
                        ok = mProcessData.DoSQL(strSQL);

                        // The comparison values are taken from the row as it was read, not from
                        // the values just written, so grouping follows the original data.
                        hoten = rows["HoTen"].ToString();
                        sogcn = rows["SoGiayChungNhan"].ToString();
                        sovaoso = rows["SoVaoSo"].ToString();
                        sbn = rows["SoHoSoGoc"].ToString();
                        sohoso = rows["SoHoSo"].ToString();
                        // The bar moves one step per row and goes back to 0 once it reaches 1000,
                        // so long runs wrap instead of stopping.
                        if (prgProgress.Value < 1000) prgProgress.Value += 1;
                        else prgProgress.Value = 0;

                    }
                }
                mtbl.Dispose();
            }
        }

        /// <summary>
        /// Returns the largest SoThuTu across the whole HoSoQuet table, not just the current
        /// commune, as text. It returns "0" when the table is empty or every SoThuTu is NULL,
        /// because MAX then yields DBNull, whose text is "".
        /// </summary>
        private string TimMaXaMax()
        {
            string maxxa = "0";
            string strSql = "SELECT Max(SoThuTu) as maxThua from HoSoQuet";
            mProcessData.ConnectDB(strSql);
            if (mProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable mtbl = mProcessData.oDataSet.Tables[0];
                if (mtbl.Rows.Count > 0)
                {
                    if (mtbl.Rows[0]["maxThua"].ToString() != "")
                    {
                        maxxa = mtbl.Rows[0]["maxThua"].ToString();
                    }
                }
                mtbl.Dispose();
            }
            return maxxa;
        }

        /// <summary>
        /// Gives numbers only to rows of the current commune whose SoThuTu is null or 0, continuing
        /// above the existing maximum so that earlier numbers stay unique. Example: a maximum of 57
        /// makes max 58, and a first row with a non-empty compared field raises it to 59.
        /// </summary>
        private void CapNhatSoThuTu()
        {
            string maxThua = TimMaXaMax();
            long max = 0;
            // When the maximum text does not parse, max stays 0, and the numbering starts from 1
            // after the increment below.
            Boolean ok = Int64.TryParse(TimMaXaMax(), out max);
            max = max + 1;

            string sogcn = "";
            string sovaoso = "";
            string sohoso = "";
            string sbn = "";
            string hoten = "";
            strSQL = " select MSHoSoQuet, MSXa, SoHoSo, SoHoSoGoc, SoVaoSo,  SoBienNhan, loaiGiay, SoGiayChungNhan, NgayCap,  ";
            strSQL += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu ";
            // Rows already numbered are left out, so running this after ReUpdateSoGCN only fills
            // the gaps.
            strSQL += " from HoSoQuet Where ( SoThuTu is null or  SoThuTu = 0 ) and   ";
            strSQL += "   MSXa ='" + LIS.Components.GlobalDefining.strMaXa.Replace("'", "''") + "'  ";
            strSQL += " order by SoGiayChungNhan, SoVaoSo, SoHoSo, SoHieuToBanDo, SoThuTuThua, SoHoSoGoc, SoVaoSoCu ";
            mProcessData.ConnectDB(strSQL);
            if (mProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable mtbl = mProcessData.oDataSet.Tables[0];
                if (mtbl.Rows.Count > 0)
                {
                    foreach (DataRow rows in mtbl.Rows)
                    {
                        // Uses the same grouping rule as ReUpdateSoGCN, but without the
                        // blank-issue-number case, because SoPhatHanhGCN is not selected here.
                        if (sogcn != rows["SoGiayChungNhan"].ToString()
                        || sovaoso != rows["SoVaoSo"].ToString()
              || sbn != rows["SoHoSoGoc"].ToString()
              || hoten != rows["HoTen"].ToString()
                            )
                        {
                            max++;
                        }

                        // Only SoThuTu is changed; the certificate fields of these rows are left
                        // as they are.
                        strSQL = "update HoSoQuet set SoThuTu = " + max + "  Where MSHoSoQuet = " + ChuoiSoSQL(rows["MSHoSoQuet"].ToString());
                        ok = mProcessData.DoSQL(strSQL);
                        hoten = rows["HoTen"].ToString();
                        sogcn = rows["SoGiayChungNhan"].ToString();
                        sovaoso = rows["SoVaoSo"].ToString();
                        sbn = rows["SoHoSoGoc"].ToString();
                        sohoso = rows["SoHoSo"].ToString();
                        if (prgProgress.Value < 1000) prgProgress.Value += 1;
                        else prgProgress.Value = 0;

                    }
                }
                mtbl.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the certificates of commune ixa. It first deletes the rows that depend on
        /// GiayChungNhan, then GiayChungNhan itself and the book-number rows. It then reads every
        /// registered parcel and inserts a serial row, a book-number row and a certificate row for
        /// it when they are not already present.
        /// </summary>
        private void XoaGCN()
        {
            long max = 0;
            double sMucDichSD = 0;
            double sDienTich = 0;
            //Delete So Hieu Giay Chung Nhan and So Vao so GCN
            strSQL = " delete from SoHieuGiayChungNhan Where SoHieuGiayChungNhanID  in ";
            strSQL += " (select Distinct SoHieuGiayChungNhanID from GiayChungNhan Where XaID = " + ixa + " ) ";
            bool ok = DoSQL(strSQL);
            strSQL = " delete from NguoiPhapLy Where GiayChungNhanID  in  ";
            strSQL += " (select Distinct GiayChungNhanID from GiayChungNhan Where XaID = " + ixa + " ) ";
            DoSQL(strSQL);
            strSQL = " delete from NguoiPhapLy Where GiayChungNhanID in ";
            strSQL += " (select Distinct GiayChungNhanID from GiayChungNhan Where XaID = " + ixa + " ) ";
            DoSQL(strSQL);
            strSQL = " delete from GhiChuGiayChungNhan Where GiayChungNhanID in ";
            strSQL += " (select Distinct GiayChungNhanID from GiayChungNhan Where XaID = " + ixa + " ) ";
            ok = DoSQL(strSQL);
            strSQL = " delete from DangKyThua Where GiayChungNhanID in ";
            strSQL += " (select Distinct GiayChungNhanID from GiayChungNhan Where XaID = " + ixa + " ) ";
            ok = DoSQL(strSQL);
            strSQL = " delete from DaMucDichSuDungPhapLy Where GiayChungNhanID in ";
            strSQL += " (select Distinct GiayChungNhanID from GiayChungNhan Where XaID = " + ixa + " ) ";
            DoSQL(strSQL);
            // The certificates and the commune's book-number rows are removed only after their
            // dependants.
            strSQL = " delete from GiayChungNhan Where XaID = " + ixa + " ";
            ok = DoSQL(strSQL);
            strSQL = " delete from  SoVaoSoGiayChungNhan Where XaID = " + ixa + " ";
            ok = DoSQL(strSQL);
            strSQL = " delete from SoHieuGiayChungNhan Where SoHieuGiayChungNhanID  in ";
            strSQL += " (select Distinct SoHieuGiayChungNhanID from GiayChungNhan Where XaID = " + ixa + " ) ";
            ok = DoSQL(strSQL);

            // Inner joins mean that a parcel with no owner row in CHUSD or no DangKy registration
            // is skipped entirely. The ORDER BY processes parcels by map sheet and then parcel
            // number.
            strSQL = " select a.*, b.DongChuSuDung, b.DN, b.Ma_DTSD, c.DonDangKy from THUADAT a, CHUSD b, DangKy c  Where a.Ma_CSD = b.Ma_CSD ";
            strSQL += " and a.SH_BD = c.SoHieuToBanDo and a.Ma_Thua = c.SoThuTuThua and a.Ma_Xa = c.MSXa ";
            strSQL += " and a.Ma_Xa ='" + LIS.Components.GlobalDefining.strMaXa.Replace("'", "''") + "'";
            strSQL += " order by  SH_BD, Ma_Thua";
            mProcessData.ConnectDB(strSQL);
            if (mProcessData.oDataSet.Tables.Count > 0)
            {
                tblThua = mProcessData.oDataSet.Tables[0];
                max = 0;
                // For each parcel, the fields are normalised into local strings first. The
                // numbering tables are then filled, and GiayChungNhan is inserted last so that the
                // ID lookups can find the rows just added.
                foreach (DataRow rows in tblThua.Rows)
                {
                    string SoPhatHanhGCN = "";
                    string SoPhatHanhCu = "";
                    string NgayCapGCN = "";
                    string NgayCapCu = "";
                    string SoGiayChungNhan = "";
                    string SoVaoSoGCNCu = "";
                    string MaVach = "";
                    string MaVachCu = "";
                    long SoVaoSo = 0;
                    int iSoGCN = 0;
                    int iSoVaoSoCu = 0;
                    // The current serial is kept only when it is not blank or "0". Text longer
                    // than 20 characters is cut to its first 19 (a 25-character value keeps 19),
                    // while exactly 20 characters are kept whole.
                    if (rows["SoPhatHanhGCN"].ToString().Trim() != "0" && rows["SoPhatHanhGCN"].ToString().Trim() != "")
                    {
                        if (rows["SoPhatHanhGCN"].ToString().Trim().Length > 20)
                        {
                            SoPhatHanhGCN = rows["SoPhatHanhGCN"].ToString().Trim().Substring(0, 19);
                        }
                        else SoPhatHanhGCN = rows["SoPhatHanhGCN"].ToString().Trim();
                    }
                    // Quotes are doubled once here, so later concatenations insert SoPhatHanhGCN
                    // directly without escaping again.
                    SoPhatHanhGCN = SoPhatHanhGCN.Replace("'", "''");
                    // Same rule for the old serial, except that the blank and "0" test uses the
                    // untrimmed text.
                    if (rows["SoPhatHanhCu"].ToString() != "0" && rows["SoPhatHanhCu"].ToString() != "")
                    {
                        if (rows["SoPhatHanhCu"].ToString().Trim().Length > 20)
                        {

                            SoPhatHanhCu = rows["SoPhatHanhCu"].ToString().Trim().Substring(0, 19);
                        }
                        else SoPhatHanhCu = rows["SoPhatHanhCu"].ToString().Trim();
                    }
                    SoPhatHanhCu = SoPhatHanhCu.Replace("'", "''");

                    if (rows["NgayCapGCN"].ToString().Trim() != "")
                    {

                        // The converted date is later placed inside quotes as NgayVaoSo; an empty
                        // result becomes NULL.
                        NgayCapGCN = ChuyenNgayThang(rows["NgayCapGCN"].ToString().Replace("'", "''"));
                    }
                    else NgayCapGCN = "";

                    if (rows["NgayCapCu"].ToString().Trim() != "")
                    {
                        NgayCapCu = ChuyenNgayThang(rows["NgayCapCu"].ToString().Replace("'", "''"));
                    }

                    // A numeric book number is kept as read, untrimmed. Non-numeric text goes
                    // through CheckNumeric, and blank or "0" becomes "0", which later counts as no
                    // book number.
                    if (rows["SoGCN"].ToString().Trim() != "" && rows["SoGCN"].ToString().Trim() != "0")
                    {
                        if (IsNumeric(rows["SoGCN"].ToString().Trim()))
                        {
                            SoGiayChungNhan = rows["SoGCN"].ToString();
                        }
                        else
                        {
                            SoGiayChungNhan = CheckNumeric(rows["SoGCN"].ToString().Trim()).ToString();
                        }
                    }
                    else
                    {
                        SoGiayChungNhan = "0";
                    }


                    // The old book number follows the same rule, with "0" meaning none.
                    if (rows["SoVaoSoGCNCu"].ToString() != "" && rows["SoVaoSoGCNCu"].ToString() != "0")
                    {
                        if (IsNumeric(rows["SoVaoSoGCNCu"].ToString().Trim()))
                        {
                            SoVaoSoGCNCu = rows["SoVaoSoGCNCu"].ToString();
                        }
                        else
                        {
                            SoVaoSoGCNCu = CheckNumeric(rows["SoVaoSoGCNCu"].ToString().Trim()).ToString();
                        }
                    }
                    else
                    {
                        SoVaoSoGCNCu = "0";
                    }

                    if (rows["MaVach"].ToString() != "")
                    {
                        MaVach = rows["MaVach"].ToString();
                    }

                    if (rows["MaVachCu"].ToString() != "")
                    {
                        MaVachCu = rows["MaVachCu"].ToString();
                    }

                    // These tests run on the trimmed, escaped text, so "0" here can only come from
                    // a value that was exactly "0".
                    if (SoPhatHanhGCN == "0")
                        SoPhatHanhGCN = "";
                    if (SoPhatHanhCu == "0")
                        SoPhatHanhCu = "";
                    //Dua du lieu len GCN chinh
                    if (LIS.Components.GlobalDefining.strMaTinh!="72")
                    {


                        // Outside province code "72", a parcel with no current serial has its old
                        // serial, book number, date and barcode promoted into the current fields,
                        // and the old fields are cleared. The old certificate then becomes the
                        // main one.
                        if (SoPhatHanhGCN == "")
                        {
                            SoPhatHanhGCN = SoPhatHanhCu;
                            SoGiayChungNhan = SoVaoSoGCNCu;
                            NgayCapGCN = NgayCapCu;
                            MaVach = MaVachCu;
                            SoPhatHanhCu = "";
                            SoVaoSoGCNCu = "";
                            NgayCapCu = "";
                            MaVachCu = "";
                        }
                    }

                    Int64.TryParse(MaVach, out SoVaoSo);
                    // iSoGCN stays 0 when the book number is not an Int32, for example "" after
                    // promotion or a value above 2147483647. Zero stops the book-number insert
                    // below.
                    ok = Int32.TryParse(SoGiayChungNhan, out iSoGCN); //Empty String ''  
                    Boolean ok1 = Int32.TryParse(SoVaoSoGCNCu, out iSoVaoSoCu);

                    //dua so hieu giay chung nhanvao bang so Hieu GCN
                    double dtpl = 0;
                    bool okdt = double.TryParse(rows["DienTichPhapLy"].ToString(), out dtpl);

                    // The area is rounded to one decimal place, so 123.456 becomes 123.5; text
                    // that fails to parse gives 0.
                    bool ok5 = double.TryParse(rows["DIEN_TICH"].ToString(), out sDienTich);
                    sDienTich = Math.Round(sDienTich, 1);
                    if (rows["DienTichCu"].ToString() != "")
                    {
                        // The old area is read only when present and also rounded to one decimal
                        // place; otherwise it is 0.
                        bool ok6 = double.TryParse(rows["DienTichCu"].ToString(), out sMucDichSD);
                        sMucDichSD = Math.Round(sMucDichSD, 1);
                    }
                    else sMucDichSD = 0;

                    // A serial row is added only when the serial is not yet in
                    // SoHieuGiayChungNhan. It is marked used, and oid is the book number, or NULL
                    // when that is 0.
                    if (SoPhatHanhGCN != "")
                    {
                        if (!TonTaiSoPhatHanhGCN(SoPhatHanhGCN))
                        {
                            strSQL = "Insert into SoHieuGiayChungNhan(DaSuDung,SoHieuGiayChungNhan, oid, TrangThai) Values(";
                            strSQL += " 1, ";
                            strSQL += "N'" + SoPhatHanhGCN + "', ";
                            if (iSoGCN != 0)
                            {
                                strSQL += iSoGCN + " , ";
                            }
                            else
                            {
                                strSQL += "  null, ";
                            }

                            strSQL += " 1)";
                            ok = DoSQL(strSQL);
                        }
                    }

                    //dua so vao so giay chung nhan vao bang so vao so
                    if (iSoGCN != 0)
                    {
                        // The book-number row is added only for a non-zero number not already
                        // present. DonViCap is derived from the issuing place NoiCapGCN and the
                        // owner type Ma_DTSD, and the row is tied to commune ixa.
                        if (!TonTaiSoVaoSoGiayChungNhan(SoGiayChungNhan))
                        {
                            strSQL = "Insert into SoVaoSoGiayChungNhan(DonViCap,SoVaoSo,DaSuDung, XaID, TrangThai) Values(";
                            strSQL += " " + ConvertCoQuanCap(rows["NoiCapGCN"].ToString(), rows["Ma_DTSD"].ToString().Trim());
                            strSQL += " , " + iSoGCN;
                            strSQL += " , 1, " + ixa + ", ";
                            strSQL += " 1)";
                            ok = DoSQL(strSQL);
                        }
                    }

                    string UyQuyenKy = rows["UyQuyenKy"].ToString().Trim();
                    if (UyQuyenKy == "") UyQuyenKy = "True";
                    bool uyQuyenIsTrue = true;
                    // Boolean.TryParse accepts only true or false in any letter case; for other
                    // text, such as a blank or "1", uyQuyenIsTrue becomes false.
                    bool ok2 = Boolean.TryParse(rows["UyQuyenKy"].ToString(), out uyQuyenIsTrue);

                    //Insert BANG GIAY CHUNG NHAN
                    strSQL = "ALTER TABLE GiayChungNhan ADD SoToTrinh INT NULL ";
                    // Any exception from this DoSQL is caught and ignored, so the loop continues.
                    // The soToTrinh column it adds is named in the insert below.
                    try
                    {
                        ok = DoSQL(strSQL);
                    }
                    catch
                    {

                    }
                    // A certificate is inserted only when none exists with this serial. Rows with
                    // an empty serial skip the check and are always inserted.
                    bool bolTonTaiRecord = false;
                    if (SoPhatHanhGCN != "" && SoPhatHanhGCN != null)
                    {
                        bolTonTaiRecord = TonTaiSoPhatHanh(SoPhatHanhGCN);
                    }


                    if (!bolTonTaiRecord)
                    {
                        // The column list has 35 names, and the statements below append 35 values
                        // matched to them by position. A column added or removed here needs a
                        // value at the same place in the chain below.
                        strSQL = "Insert into GiayChungNhan(LoaiGiayChungNhanID,DaCongNhanPhapLy, SoPhatHanh, NgayVaoSo, CanCuPhapLy, SoVaoSo, SoVaoSoMax, SoHoSoGoc,soHoSoGocGoiY, ";
                        strSQL += " ThoiHan, NgayHetHan, SovaoSoCu,SoHoSoGocCu, NgayVaoSoCu,SoHieuGiayChungNhan,GhiChuTrang2,  MaVach, CoInMaVach, ";
                        strSQL += " XaID,DonViChinhSua, SoHieuGiayChungNhanID,SoVaoSoGiayChungNhanID,";
                        strSQL += " FontIndex,oid,  SoMaVachGoiY, HinhThucSoHuu, CoQuanCap, DonViCap, thamDinhHoSoCapTinh, TenNguoiKy, UyQuyenKy, KyThay, nguoiThamDinhId, soToTrinh, TinhTrangGiayChungNhan )";
                        strSQL += " Values( ";

                        // LoaiGiayChungNhanID takes MSLoaiGCN as is, except that types "8", "9"
                        // and "10" are stored as 6 and a blank type as 11.
                        if (rows["MSLoaiGCN"].ToString() != "")
                        {
                            if (rows["MSLoaiGCN"].ToString() != "8" && rows["MSLoaiGCN"].ToString() != "9" && rows["MSLoaiGCN"].ToString() != "10")
                            {
                                strSQL += ChuoiSoSQL(rows["MSLoaiGCN"].ToString());
                            }
                            else
                            {
                                strSQL += " 6 ";
                            }
                        }
                        else
                        {
                            strSQL += " 11 ";
                        }

                        // DaCongNhanPhapLy comes from DuDieuKienCapGiay outside province "68".
                        // Convert.ToBoolean on its text throws for anything other than true or
                        // false. In province "68", the flag is 1 whenever either serial is
                        // present.
                        if (LIS.Components.GlobalDefining.strMaTinh != "68")
                        {
                            if (rows["DuDieuKienCapGiay"] != DBNull.Value && Convert.ToBoolean(rows["DuDieuKienCapGiay"].ToString()))
                            {
                                strSQL += " , 1 ";
                            }
                            else
                            {
                                strSQL += " , 0 ";
                            }
                        }
                        else
                        {
                            if (SoPhatHanhGCN != string.Empty || SoPhatHanhCu != string.Empty)
                            {
                                strSQL += " , 1 ";
                            }
                            else
                            {
                                strSQL += " , 0 ";
                            }
                        }

                        if (SoPhatHanhGCN != "0" && SoPhatHanhGCN != "") strSQL += " ,N'" + SoPhatHanhGCN + "'";
                        else strSQL += " , null ";
                        //ngay cap
                        if (NgayCapGCN != "")
                            strSQL += ", '" + NgayCapGCN + "' ";
                        else strSQL += ", null ";

                        if (rows["CanCuPhapLy"].ToString() != "")
                        {
                            strSQL += " ,N'" + rows["CanCuPhapLy"].ToString().Replace("'", "''") + "'";
                        }
                        else
                            strSQL += ",null";

                        //So Vao So
                        if (SoGiayChungNhan != "" && SoGiayChungNhan != "0")
                            strSQL += ", " + iSoGCN + ", " + iSoGCN;
                        else strSQL += ", 0, 0 ";
                        // When SoHoSoGoc is blank, the original record number is derived from the
                        // barcode and written both as text and as a number. Otherwise the text is
                        // used (cut to 48 characters once it reaches 50) with its Int64 value,
                        // which is 0 when it is not numeric.
                        if (rows["SoHoSoGoc"].ToString() == "")
                        {
                            if (rows["MaVach"].ToString() != "")
                            {
                                strSQL += " ,N'" + ExtractMaVachHoSo(MaVach).ToString().Replace("'", "''") + "' ," + ChuoiSoSQL(ExtractMaVachHoSo(MaVach).ToString()) + " ";
                            }
                            else strSQL += ",null, null ";
                        }
                        else
                        {



                            long ii = 0;
                            Int64.TryParse(rows["SoHoSoGoc"].ToString().Trim(), out ii);

                            if (rows["SoHoSoGoc"].ToString().Length < 50)
                            {
                                strSQL += " ,N'" + rows["SoHoSoGoc"].ToString().Replace("'", "''") + "' ," + ii + " ";
                            }
                            else
                            {
                                strSQL += " ,N'" + rows["SoHoSoGoc"].ToString().Substring(0, 48).Replace("'", "''") + "' ," + ii + " ";
                            }

                        }

                        //Ghi chu tren giay chung nhan

                        if (rows["HanSuDung"].ToString().Trim() != "")
                        {
                            // The period text goes into ThoiHan and is cut to 118 characters once
                            // it reaches 120.
                            if (rows["HanSuDung"].ToString().Trim().Length < 120)
                            {
                                strSQL += ", N'" + rows["HanSuDung"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                strSQL += ", N'" + rows["HanSuDung"].ToString().Trim().Substring(0, 118).Replace("'", "''") + "'";
                            }
                        }

                        else
                            strSQL += ", null";
                        if (rows["HanSuDung"].ToString() != "")
                        {



                            // Only a period containing "/" is treated as a date and converted for
                            // NgayHetHan; other text gives NULL.
                            if (rows["HanSuDung"].ToString().Contains("/"))
                            {
                                strSQL += ", '" + ChuyenNgayThang(rows["HanSuDung"].ToString().Replace("'", "''")) + "'";
                            }
                            else
                            {
                                strSQL += ", null ";
                            }
                        }
                        else
                            strSQL += ", null";
                        //So vao so cu
                        if (SoVaoSoGCNCu != "" && SoVaoSoGCNCu != "0")
                        {
                            // The old book number goes into SovaoSoCu, cut to 48 characters from
                            // 50 upward, or NULL when it is blank or "0".
                            if (SoVaoSoGCNCu.Length < 50)
                            {
                                strSQL += " ,'" + SoVaoSoGCNCu + "'";
                            }
                            else
                            {
                                strSQL += " ,'" + SoVaoSoGCNCu.Substring(0, 48) + "'";
                            }
                        }

                        else strSQL += ",null ";
                        //SoHoSoGocCu
                        strSQL += ",null ";
                        //ngay vao so cu
                        if (NgayCapCu != "")
                            strSQL += " ,'" + NgayCapCu + "' ";
                        else
                            strSQL += " ,null ";

                        //So hieu giay chung nhan
                        if (SoPhatHanhGCN != "0" && SoPhatHanhGCN != "")
                        {
                            strSQL += " ,N'" + SoPhatHanhGCN + "'";
                        }
                        else
                            strSQL += " , null ";


                        //ghi chu trang 2      
                        if (rows["GhiChu"].ToString() != "")
                        {
                            strSQL += ", N'" + rows["GhiChu"].ToString().Replace("'", "''") + "'";
                        }

                        else
                            strSQL += ", null";

                        // Only the last 30 characters of a longer barcode are kept; a 34-character
                        // code loses its first 4. The following flag is 1 when a barcode exists
                        // and 0 otherwise.
                        if (MaVach != "")
                        {
                            if (MaVach.ToString().Length > 30)
                            {
                                strSQL += " ,'" + MaVach.ToString().Substring(MaVach.ToString().Length - 30).Replace("'", "''") + "', 1 ";
                            }
                            else
                            {
                                strSQL += " ,'" + MaVach.ToString().Replace("'", "''") + "', 1 ";
                            }
                        }
                        else
                            strSQL += ",null, 0 ";

                        // ixa and the value from FindSoVaoSoGiayChungNhanID fill the next two
                        // positions in the column list.
                        strSQL += "," + ixa + ", " + FindSoVaoSoGiayChungNhanID();
                            
                        string SoHieuGiayChungNhanID = "";
                        // The serial ID is looked up after the insert above, so a serial added for
                        // this parcel resolves here. A blank or "0" ID becomes NULL.
                        SoHieuGiayChungNhanID = FindSoHieuGiayChungNhanID(SoPhatHanhGCN);
                        if (SoHieuGiayChungNhanID != "" && SoHieuGiayChungNhanID != "0")
                        {
                            strSQL += ", " + SoHieuGiayChungNhanID;
                        }
                        else
                            strSQL += ", null ";
                        
                        // SoGiayChungNhan is reused to hold the book-number row ID returned by
                        // FindSoVaoSoID. A blank or "0" result gives NULL.
                        SoGiayChungNhan = FindSoVaoSoID(SoGiayChungNhan);
                        if (SoGiayChungNhan != "" && SoGiayChungNhan != "0")
                        {
                            strSQL += ", " + SoGiayChungNhan;
                        }
                        else
                            strSQL += ", null ";

                        // Map sheet and parcel number go in unquoted when they are numeric, and
                        // quoted otherwise.
                        strSQL += ", " + ChuoiSoSQL(rows["SH_BD"].ToString())+ ", " + ChuoiSoSQL(rows["Ma_Thua"].ToString());
                        if (MaVach != "")
                        {
                            strSQL += " ,'" + ConvertMaVach(MaVach).ToString().Replace("'", "''") + "' ";
                        }
                        else
                            strSQL += ", null ";

                        // A fixed value 5 fills the position after the barcode suggestion for
                        // every row.
                        strSQL += " , 5 ";

                        //ma so dia phuong
                        strSQL += " , N'" + ConvertCoQuanCapUndeveloped(rows["NoiCapGCN"].ToString(), rows["Ma_DTSD"].ToString().Trim()) + "'";
                        //chuyển đổi cơ quan cấp
                        strSQL += " , " + ConvertDiaPhuongVang(rows["NoiCapGCN"].ToString(), rows["Ma_DTSD"].ToString().Trim());
                        // The flag is 0 only when the issuing place is exactly "CH" after
                        // trimming; every other value, including blank, gives 1.
                        if (rows["NoiCapGCN"].ToString().Trim() != "CH")
                        {
                            strSQL += " , 1 ";
                        }
                        else
                        {
                            strSQL += " , 0 ";
                        }

                        if (rows["NguoiKyGCN"].ToString() != "")
                        {
                            strSQL += ", N'" + rows["NguoiKyGCN"].ToString().Replace("'", "''") + "'";
                        }
                        else
                            strSQL += ", null";
                        //Tham dinh ho so cap tinh
                        strSQL += " , 1, 1 ";
                        //SHBD SHTHua
                        strSQL += ", '" + rows["SH_BD"].ToString().Replace("'", "''") + "','";
                        strSQL += rows["Ma_Thua"].ToString().Replace("'", "''") + "'";
                        //Tinh trang GCN
                        strSQL += " , 1 )";
                        // The full statement runs once per parcel that passed the duplicate check,
                        // after all 35 values have been appended.
                        ok = DoSQL(strSQL);
                    }

                    // iCounter is shared with the form; once it passes 1000 it and the bar go back
                    // to 0, and the bar then steps once per parcel.
                    iCounter++;
                    if (iCounter > 1000)
                    {
                        iCounter = 0;
                        prgProgress.Value = 0;
                    }
                    prgProgress.PerformStep();
                }
            }
        }
    }
}
