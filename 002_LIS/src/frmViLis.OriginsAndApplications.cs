/*
 * Moves data for the commune in strXaID and GlobalDefining.strMaXa into target tables by building
 * SQL text and running it one statement at a time. xoaDothiepnhan rebuilds a DangKy table from
 * CHUSD and THUADAT and numbers its DonDangKy column. pormatData8 then fills NguonGocGiaoDat,
 * GhiChuGiayChungNhan and ThuaDat.TaiLieuDoDacID, and runs CapnhatdonId when rdoCapNhatDonDangKy
 * is checked. CapnhatdonId reads those DangKy numbers, so it relies on xoaDothiepnhan having run.
 * pormatData8 finally rewrites MucDichSuDungGhep codes and clears working columns. The methods
 * share the strSQL, ds and dt fields, the count_pdataProcess counter and the Pdata progress bar.
 */
using System;

using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb ;
using System.Data.SQLite;

namespace LIS
{
	public partial class frmViLis :Form
    {
        /// <summary>
        /// Doubles every apostrophe so a value keeps to one SQL string literal, e.g. O'Neil becomes
        /// O''Neil. A null input is returned as null.
        /// </summary>
        private static string ThayDauNhay(string giaTri)
        {
            return giaTri == null ? giaTri : giaTri.Replace("'", "''");
        }

        /// <summary>
        /// Tests with invariant-culture decimal parsing: surrounding spaces, a leading sign and a
        /// dot are allowed, but thousands separators and exponents are not. So "12.5" and " -3 "
        /// pass, while "1,000" and "" fail. Callers use it before pasting a value into SQL without
        /// quotes.
        /// </summary>
        private static bool LaSo(string giaTri)
        {
            decimal so;
            return decimal.TryParse(giaTri,
                NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture, out so);
        }

        /// <summary>
        /// Each block reads its rows from the shared ds after HienThiThuaDat runs, so it replaces
        /// dt and strSQL each time. Later blocks clear columns that earlier blocks read, so the
        /// order of blocks must be kept.
        /// </summary>
        private void pormatData8()
        {

            // Rows with SoHieu '0' are skipped. Each remaining row can yield up to two
            // NguonGocGiaoDat rows.
            strSQL = " select a.SoHieu, a.DaMucDichSuDungID, b.ThuaDatID ";
            strSQL += " from DaMucDichSuDung a, ThuaDat b ";
            strSQL += "  Where a.ThuaDatID =  b.ThuaDatID and SoHieu != '0' ";
            strSQL += " and a.XaID = b.XaId and a.XaID = " + strXaID ;
            HienThiThuaDat(strSQL);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    // HinhThucTT is called twice on the same SoHieu: element 0 gives the first
                    // code and element 1 the second, and each is mapped through MaNguonGoc.
                    string nguonGocDatId = HinhThucTT(dr["SoHieu"].ToString())[0];
                    string nguonGocDatId2 = HinhThucTT(dr["SoHieu"].ToString())[1];
                    nguonGocDatId = MaNguonGoc(nguonGocDatId);
                    // An empty string from MaNguonGoc means no mapping, so no row is inserted for
                    // that code.
                    if (nguonGocDatId != "")
                    {
                        
                        strSQL = "Insert into NguonGocGiaoDat(LoaiNguonGocSuDungDatID,";
                        strSQL += " ThuaDatID,DaMucDichSuDungID, TrangThai)";
                        strSQL += " Values( " + nguonGocDatId;
                        strSQL += ", " + dr["ThuaDatID"].ToString();
                        strSQL += ", " + dr["DaMucDichSuDungID"].ToString();
                        strSQL += " , 1)";
                        bool kq = DoSQL(strSQL);
                    }
                    // The second code is tested both before and after mapping, because either the
                    // raw value or its mapped id may be empty.
                    if (nguonGocDatId2 != "")
                    {
                        nguonGocDatId2 = MaNguonGoc(nguonGocDatId2);
                        if (nguonGocDatId2 != "")
                        {

                            strSQL = "Insert into NguonGocGiaoDat(LoaiNguonGocSuDungDatID,";
                            strSQL += " ThuaDatID,DaMucDichSuDungID, TrangThai)";
                            strSQL += " Values( " + nguonGocDatId2;
                            strSQL += ", " + dr["ThuaDatID"].ToString();
                            strSQL += ", " + dr["DaMucDichSuDungID"].ToString();
                            strSQL += " , 1)";
                            DoSQL(strSQL);
                        }
                    }

                    // The counter resets Pdata to 0 once it passes 1000, so the bar wraps around
                    // instead of going over its range on large communes.
                    count_pdataProcess++;
                    if (count_pdataProcess > 1000)
                    {
                        count_pdataProcess = 0;
                        Pdata .Value = 0;
                    }
                    Pdata.PerformStep();
                }
            }

            strSQL = " select * ";
            strSQL += " from GiayChungNhan Where XaID = " + strXaID;
            HienThiThuaDat(strSQL);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    strSQL = "Insert into GhiChuGiayChungNhan(giayChungNhanId,";
                    strSQL += " noiDungGhiChu,conHieuLuc, TrangThai)";
                    strSQL += " Values( " + dr["giayChungNhanId"].ToString();
                    // A blank note is stored as null. Otherwise the trimmed note is kept whole up
                    // to 254 characters.
                    if (dr["GhiChuTrang2"].ToString().Trim() != "")
                    {
                        if (dr["GhiChuTrang2"].ToString().Trim().Length < 255)
                        {
                            strSQL += ", N'" + dr["GhiChuTrang2"].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            // For 255 characters or more, only the first 252 are kept, e.g. a
                            // 300-character note gives 252 characters. Apostrophes are doubled
                            // after the cut.
                            strSQL += ", N'" + dr["GhiChuTrang2"].ToString().Trim().Substring(0, 252).Replace("'", "''") + "'";
                        }
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    
                    strSQL += " , 1 , 1)";
                    bool kq = DoSQL(strSQL);

                    count_pdataProcess++;
                    if (count_pdataProcess > 1000)
                    {
                        count_pdataProcess = 0;
                        Pdata.Value = 0;
                    }
                    Pdata.PerformStep();
                }
            }
            // Any exception in this block is swallowed, so a failing TaiLieuDoDac query does not
            // stop the steps that follow.
            try
            {
                strSQL = " select Distinct SoBanVe,taiLieuDoDacId   ";
                strSQL += " from TaiLieuDoDac Where ketCauHem = N'" + ThayDauNhay(LIS.Components.GlobalDefining.strMaXa) + "'";
                HienThiThuaDat(strSQL);
                if (ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Both values are pasted into the UPDATE without quotes, so rows where
                        // either value is not numeric are skipped.
                        if (LaSo(dr["TaiLieuDoDacID"].ToString().Trim()) && LaSo(dr["SoBanVe"].ToString().Trim()))
                        {
                            strSQL = "Update ThuaDat set TaiLieuDoDacID = " + dr["TaiLieuDoDacID"].ToString().Trim(); 
                            strSQL += " Where SoHieuToBanDo = " + dr["SoBanVe"].ToString().Trim() + " and XaID = " + strXaID;
                            // Only ThuaDat rows with no TaiLieuDoDacID, or with 0, are filled. If
                            // one SoBanVe has several taiLieuDoDacId values, the first row in the
                            // result wins.
                            strSQL += " and (TaiLieuDoDacID is null or TaiLieuDoDacID = 0)";
                            bool kq = DoSQL(strSQL);
                        }
                        count_pdataProcess++;
                        if (count_pdataProcess > 1000)
                        {
                            count_pdataProcess = 0;
                            Pdata.Value = 0;
                        }
                        Pdata.PerformStep();
                    }
                }
            }
            catch { }

            // This must run before the DonDangKy reset below, which sets oid to null on every
            // DonDangKy row, including those CapnhatdonId just inserted.
            if (rdoCapNhatDonDangKy.Checked)
            {
                CapnhatdonId();
            }

            // Removes a leading '+' from single codes, e.g. '+CLN' becomes 'CLN'.
            bool result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'CLN' Where MucDichSuDungGhep = N'+CLN' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'BHK' Where MucDichSuDungGhep = N'+BHK' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'HNK' Where MucDichSuDungGhep = N'+HNK' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT' Where MucDichSuDungGhep = N'+ONT' ");

            // Reorders combined codes so ONT or ODT comes first, e.g. 'CLN+ONT' becomes 'ONT+CLN'.
            // Only exact matches of the listed strings change.
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+CLN' Where MucDichSuDungGhep = N'CLN+ONT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+HNK' Where MucDichSuDungGhep = N'HNK+ONT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+BHK' Where MucDichSuDungGhep = N'BHK+ONT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+NHK' Where MucDichSuDungGhep = N'NHK+ONT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+RSX' Where MucDichSuDungGhep = N'RSX+ONT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+LUA' Where MucDichSuDungGhep = N'LUA+ONT' ");

            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+CLN' Where MucDichSuDungGhep = N'CLN+ODT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+HNK' Where MucDichSuDungGhep = N'HNK+ODT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+BHK' Where MucDichSuDungGhep = N'BHK+ODT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+NHK' Where MucDichSuDungGhep = N'NHK+ODT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+TMD' Where MucDichSuDungGhep = N'TMD+ONT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+TMD' Where MucDichSuDungGhep = N'TMD+ODT' ");

            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+LUK' Where MucDichSuDungGhep = N'LUK+ONT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+LUA' Where MucDichSuDungGhep = N'LUA+ONT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+NTS' Where MucDichSuDungGhep = N'NTS+ONT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+CLN+LUK' Where MucDichSuDungGhep = N'CLN+LUK+ONT' ");
            result = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+CLN+NTS' Where MucDichSuDungGhep = N'CLN+NTS+ONT' ");

            // Copies qtsd into NguonGocHinhThanh. This must run before the later update that sets
            // qtsd to null. It is not inside a try, so any exception it throws leaves the method.
            result = DoSQL("update ThuaDat set NguonGocHinhThanh = qtsd");

            // Each reset below sits in its own try with an empty catch, so one failing statement
            // does not block the others.
            try
            {
                result = DoSQL("update GiayChungNhan set nguoiThamDinhId = null, soToTrinh = null ");
            }
            catch { }

            try
            {
                result = DoSQL("update Nguoi set NguoiSuaID = null, chuaXacDinhGioiTinh2 = 0 ");
            }
            catch { }

            try
            {
                result = DoSQL("update ThuaDat set ChuaGiaoDat = 1, ThoiDiemHinhThanh = null, hinhTheThuaDat = null , Tdsdd = null ");
            }
            catch { }

            try
            {
                result = DoSQL("update DonDangKy set oid = null, SaoLuuID = null  ");
            }
            catch { }

            try
            {
                result = DoSQL("update ThuaDat set  qtsd = null, donViChinhSua = null, hinhTheThuaDat = null  ");
            }
            catch { }

            try
            {
                result = DoSQL("update DaMucDichSuDung set oid = null   ");
            }
            catch { }
            try
            {
                // SoHieu is cleared only here, after the first block has read it to build
                // NguonGocGiaoDat.
                result = DoSQL("update DaMucDichSuDung set SoHieu = null   ");
            }
            catch { }

            try
            {
                result = DoSQL("update SoHieuGiayChungNhan set oid = null ");
            }
            catch { }
            try
            {
                result = DoSQL("update GiayChungNhan set DonViChinhSua = null, oid = null, FontIndex = null   ");
            }
            catch { }

            try
            {
                result = DoSQL("update DondangKy set dieuKienDonDangKy = null  ");
            }
            catch { }


        }

        /// <summary>
        /// Reads the distinct (MSXa, DonDangKy, MaVach, DangKy) rows of DangKy for the current
        /// commune code, ordered by DonDangKy, and inserts one DonDangKy row for each. The query
        /// runs through db.ConnectDB and db.oDataSet, not HienThiThuaDat and ds.
        /// </summary>
        private void CapnhatdonId()
        {
            strSQL = "Select MSXa, DonDangKy, MaVach, DangKy from DangKy  where MSXa = '" + ThayDauNhay(LIS.Components.GlobalDefining.strMaXa) + "' ";
            strSQL += " Group by MSXa, DonDangKy, MaVach , DangKy  ";
            strSQL += " order by DonDangKy ";
            db.ConnectDB(strSQL);
            if (db.oDataSet.Tables.Count > 0)
            {
                dt = db.oDataSet.Tables[0];
                // i becomes DaiDienKhaiTrinhID. It increases for every row, even rows that are not
                // inserted, so the stored values can have gaps.
                long i = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    i++;
                    strSQL = "Insert into DonDangKy(XaID,DaiDienKhaiTrinhID, oid,  MaVach, MaDon, maHoSoLuu,  GhiChu, DongSuDung, TrangThai)";
                    strSQL += " Values( '" + ThayDauNhay(strXaID) + "',";
                    strSQL += i;
                    // DonDangKy becomes oid. A non-numeric or null value is stored as 0.
                    if(LaSo(dr["DonDangKy"].ToString()))
                    {
                        strSQL += "," + dr["DonDangKy"].ToString();
                    }
                    else
                    {
                        strSQL += ",0 ";
                    }

                    // MaVach, MaDon and maHoSoLuu are always appended together as three values. A
                    // MaVach that is not an integer, or that parses to 0, gives three nulls.
                    if(dr["MaVach"].ToString() != "")
                    {
                        long k = 0;
                        bool result = long.TryParse(dr["MaVach"].ToString(), out k);
                        if (k != 0)
                        {
                            strSQL += " ,'" + ThayDauNhay(dr["MaVach"].ToString()) + "' ";
                            // Only codes longer than 8 characters go through TachMaDon, whose
                            // result fills both MaDon and maHoSoLuu. Leading zeros count toward
                            // the length, so "00000001" keeps MaVach and gets two nulls.
                            if (dr["MaVach"].ToString().Length > 8)
                            {
                                string maDon = ThayDauNhay(TachMaDon(dr["MaVach"].ToString()));
                                strSQL += ", '" + maDon + "','" + maDon + "' ";
                            }
                            else
                            {
                                strSQL += ", null, null ";
                            }
                        }
                        else
                        {
                            strSQL += ",null, null, null ";
                        }
                    }
                    else
                    {
                        strSQL += ",null, null, null ";
                    }
                    // These fill GhiChu, DongSuDung and TrangThai, giving nine values to match the
                    // nine columns.
                    strSQL += ", null ";
                    strSQL += " ,0 ";
                    strSQL += " , 1 )";
                    // When chkNopHoSoLuu is unchecked, only rows whose DangKy text converts to
                    // true are inserted. Convert.ToBoolean accepts only "True" or "False" text, so
                    // an empty value (from a null) throws FormatException.
                    if (!chkNopHoSoLuu.Checked)
                    {
                         if (Convert.ToBoolean(dr["DangKy"].ToString()))
                         {
                            DoSQL(strSQL);
                         }
                    }
                    else
                    {
                        DoSQL(strSQL);
                    }

                    count_pdataProcess++;
                    if (count_pdataProcess > 1000)
                    {
                        count_pdataProcess = 0;
                        Pdata.Value = 0;
                    }
                    Pdata.PerformStep();

                }
            }
        }
        /// <summary>
        /// Opens a folder picker rooted at My Computer with the new-folder button hidden.
        /// </summary>
        private void btnChonThuMucDulieu_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            folderBrowserDialog1.ShowNewFolderButton = false;
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                string newPath = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnDiaChiCoSodo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds DangKy from CHUSD joined to THUADAT on Ma_CSD and Ma_Xa, then numbers
        /// DonDangKy. The statements use the Access-style types Text(255) and AutoIncrement, and
        /// their results are overwritten in kq without being checked.
        /// </summary>
        private void xoaDothiepnhan()
        {

            // NguonGocKhac must exist on ThuaDat before the SELECT INTO below selects it. If the
            // column already exists, the result of this statement is not used.
            string sqlStr = "ALTER  TABLE ThuaDat add  NguonGocKhac Text(255)  null";
            bool kq = db.DoSQL(sqlStr);


            sqlStr = "Drop Table DangKy";

            db.DoSQL(sqlStr);
            // GROUP BY over every selected column leaves one DangKy row per distinct combination.
            sqlStr = "Select *  into DangKy   From (";
            sqlStr += "   select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua, SoPhatHanhGCN as SoPhatHanh, MaVach, SoPhatHanhCu, HanCheQSDD, GhiChu,  DN as DangKy, NgayDangKyLanDau as NgayDangKy , NguonGocKhac ";
            sqlStr += "   From  CHUSD   a, THUADAT b    Where  a.Ma_CSD = b.Ma_CSD ";
            sqlStr += "   and a.Ma_Xa = b.Ma_Xa  ";
            sqlStr += " Group by b.Ma_Xa ,  a.Ma_CSD , SH_BD , Ma_Thua , SoPhatHanhGCN , MaVach, SoPhatHanhCu, HanCheQSDD, GhiChu, DN, NgayDangKyLanDau , NguonGocKhac ";
            sqlStr += " )";

            kq = db.DoSQL(sqlStr);

            // MSDangKy is added after the copy and then made the primary key. DonDangKy starts
            // empty and is filled by the two loops below.
            sqlStr = "ALTER TABLE DangKy add  MSDangKy  AutoIncrement ";

            kq = db.DoSQL(sqlStr);
            sqlStr = "ALTER TABLE DangKy add  DonDangKy int  null ";
            kq = db.DoSQL(sqlStr);

            sqlStr = "Alter Table DangKy Add Constraint MSDangKy Primary Key(MSDangKy)";
            kq = db.DoSQL(sqlStr);

            // First pass: each distinct (Ma_Xa, SoPhatHanhGCN) pair that is not '0' and not null
            // gets the next number j, and that number is shared by every DangKy row with that
            // SoPhatHanh and MSXa.
            sqlStr = "SELECT  b.Ma_Xa, SoPhatHanhGCN from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa  ";
            sqlStr += " and SoPhatHanhGCN <> '0' and SoPhatHanhGCN is not null  Group by b.Ma_Xa, SoPhatHanhGCN ";
            sqlStr += " order by SoPhatHanhGCN ";
            db.ConnectDB(sqlStr);
            int i = 1;
            long j = 1;
            if (db.oDataSet.Tables.Count > 0)
            {
                DataTable tbList = db.oDataSet.Tables[0];
                if (tbList.Rows.Count > 0)
                {
                    // i runs from 1 to the row count and reads row i - 1, so every row is visited
                    // once.
                    for (i = 1; i < tbList.Rows.Count + 1; i++)
                    {
                        DataRow drTemp = tbList.Rows[i - 1];

                        sqlStr = "Update DangKy set DonDangKy = " + j;
                        sqlStr += " Where SoPhatHanh = '" + ThayDauNhay(drTemp["SoPhatHanhGCN"].ToString()) + "' and MSXa = '" + ThayDauNhay(drTemp["Ma_Xa"].ToString()) + "'";
                        kq = db.DoSQL(sqlStr);
                        j++;
                        // Here the bar is reset once its value passes 999, and no step is taken on
                        // the reset pass.
                        if (Pdata.Value > 999)
                        {
                            Pdata.Value = 0;
                        }
                        else
                        {
                            Pdata.PerformStep();
                        }
                    }
                }
                tbList.Dispose();
            }

            // Second pass: rows with no SoPhatHanhGCN are numbered per SH_BD and Ma_Thua,
            // continuing from j. For example, three numbered values in the first pass mean the
            // first row here gets 4.
            sqlStr = "SELECT  b.Ma_Xa, SoPhatHanhGCN, SH_BD, Ma_Thua from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
            sqlStr += " and  (SoPhatHanhGCN = '0' or  SoPhatHanhGCN is null) ";
            sqlStr += " order by SH_BD, Ma_Thua ";
            db.ConnectDB(sqlStr);
            if (db.oDataSet.Tables.Count > 0)
            {
                DataTable tbList = db.oDataSet.Tables[0];
                if (tbList.Rows.Count > 0)
                {
                    for (i = 1; i < tbList.Rows.Count + 1; i++)
                    {
                        DataRow drTemp = tbList.Rows[i - 1];

                        sqlStr = "Update DangKy set DonDangKy = " + j;
                        sqlStr += " Where SoHieuToBanDo = " + drTemp["SH_BD"].ToString() + " and SoThuTuThua = " + drTemp["Ma_Thua"].ToString() + " and MSXa = '" + ThayDauNhay(drTemp["Ma_Xa"].ToString()) + "'";
                        // j advances before the numeric check, so a row with a non-numeric SH_BD
                        // or Ma_Thua still uses up a number but is not updated. The check is
                        // needed because both values go into the SQL without quotes.
                        j++;


                        if (LaSo(drTemp["SH_BD"].ToString()) && LaSo(drTemp["Ma_Thua"].ToString()))
                        {
                            kq = db.DoSQL(sqlStr);
                        }
                        if (Pdata.Value > 999)
                        {
                            Pdata.Value = 0;
                        }
                        else
                        {
                            Pdata.PerformStep();
                        }
                    }
                }
                tbList.Dispose();
            }

        }
    }

	


}
