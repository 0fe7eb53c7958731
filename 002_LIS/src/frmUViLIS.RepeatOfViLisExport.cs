/*
 * Prepares land-registration data for export in a series of database steps. DoProcess rewrites
 * MucDichSuDungGhep values into fixed spellings and then clears or resets columns in several
 * tables. GroupData and GroupData68 rebuild the DangKy table from CHUSD joined to THUADAT and give
 * each group of rows a DonDangKy number. ExportGioi then reads DangKy for the current MSXa and
 * inserts one DonDangKy row for each distinct group, so DangKy must already be built and numbered.
 * EscapeSqlValue and SqlNumber format values that are pasted into the SQL text, and the methods
 * share the strsql, dt and iCount fields and advance the same ProcessBar.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class frmUViLIS : Form
    {
 
        /// <summary>
        /// Calls DoUpdateSpecial, then runs UPDATEs in a fixed order. The unguarded
        /// MucDichSuDungGhep rewrites come first; an exception from any of them leaves DoProcess
        /// before the clearing steps run.
        /// </summary>
        private void DoProcess()
        {
            DoUpdateSpecial();
            bool ok = false;
         
            // Cap nhat thong tin cho databse
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'CLN' Where MucDichSuDungGhep = N'+CLN' ");
            // Each rewrite matches the whole value exactly, so '+CLN' is changed here but
            // '+CLN+ONT' is left for the rewrite with the OR condition further down.
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'BHK' Where MucDichSuDungGhep = N'+BHK' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'HNK' Where MucDichSuDungGhep = N'+HNK' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT' Where MucDichSuDungGhep = N'+ONT' ");

            // Reorders combined codes so ONT comes first, for example 'CLN+ONT' becomes 'ONT+CLN'.
            // A value with another order, extra spaces or more parts does not match and is left as
            // it is.
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+CLN' Where MucDichSuDungGhep = N'CLN+ONT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+HNK' Where MucDichSuDungGhep = N'HNK+ONT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+BHK' Where MucDichSuDungGhep = N'BHK+ONT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+NHK' Where MucDichSuDungGhep = N'NHK+ONT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+RSX' Where MucDichSuDungGhep = N'RSX+ONT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+LUA' Where MucDichSuDungGhep = N'LUA+ONT' ");

            // The same reordering with ODT placed first, for example 'HNK+ODT' becomes 'ODT+HNK'.
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+CLN' Where MucDichSuDungGhep = N'CLN+ODT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+HNK' Where MucDichSuDungGhep = N'HNK+ODT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+BHK' Where MucDichSuDungGhep = N'BHK+ODT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+NHK' Where MucDichSuDungGhep = N'NHK+ODT' ");

            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+TMD' Where MucDichSuDungGhep = N'TMD+ONT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+TMD' Where MucDichSuDungGhep = N'TMD+ODT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+LUK' Where MucDichSuDungGhep = N'LUK+ONT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+LUA' Where MucDichSuDungGhep = N'LUA+ONT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+NTS' Where MucDichSuDungGhep = N'NTS+ONT' ");
            // Three-part values are rewritten only in the exact order given, for example
            // 'CLN+LUK+ONT' becomes 'ONT+CLN+LUK'.
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+CLN+LUK' Where MucDichSuDungGhep = N'CLN+LUK+ONT' ");
            ok = DoSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+CLN+NTS' Where MucDichSuDungGhep = N'CLN+NTS+ONT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+HNK' Where mucDichSuDungGhep = N'HNK+ONT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+LUA' Where mucDichSuDungGhep = N'LUA+ONT' ");
            ok = DoSQL(" Update ThuaDat Set mucDichSuDungGhep = N'ONT+LUA' Where mucDichSuDungGhep = N'LUA+ONT' ");
            // The OR lets two different source spellings end in the same 'ONT+CLN' value in one
            // statement.
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+CLN' Where mucDichSuDungGhep = N'CLN+OTC' or mucDichSuDungGhep = N'+CLN+ONT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+CLN' Where mucDichSuDungGhep = N'CHN+OTC' ");
            // Replaces the '*' form with the bracket form, so 'ONT+NTS*LUK' becomes
            // 'ONT+NTS(LUK)'. The same change for the bare 'NTS*LUK' value is made further down.
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+NTS(LUK)' Where mucDichSuDungGhep = N'ONT+NTS*LUK' ");
            // 'L-T' inside a combination is written as 'LUA(NTS)'. The combinations come before
            // the bare 'L-T' rewrite, and each statement matches only its own exact text.
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+CLN+LUA(NTS)' Where mucDichSuDungGhep = N'ONT+CLN+L-T' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ODT' Where mucDichSuDungGhep = N'ODT+OTC' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ODT+CLN' Where mucDichSuDungGhep = N'CLN+ODT' or mucDichSuDungGhep = N'+CLN+ODT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ODT+HNK' Where mucDichSuDungGhep = N'HNK+ODT' ");
            // Drops ODT when it appears together with ONT, so 'ONT+ODT+CLN' becomes 'ONT+CLN'.
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+CLN' Where mucDichSuDungGhep = N'ONT+ODT+CLN' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'DGT' Where mucDichSuDungGhep = N'+DGT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'CLN' Where mucDichSuDungGhep = N'+CLN' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+HNK' Where mucDichSuDungGhep = N'BHK+ONT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+LUA(NTS)' Where mucDichSuDungGhep = N'ONT+L-T' or mucDichSuDungGhep = N'L-T+ONT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+CLN' Where mucDichSuDungGhep = N'CLN+ODT+ONT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+CLN+LUA' Where mucDichSuDungGhep = N'CLN+LUC+ONT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'NTS(LUK)' Where mucDichSuDungGhep = N'NTS*LUK' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+CLN+NTS' Where mucDichSuDungGhep = N'CLN+NTS+ONT' ");
            // A value made only of 'ODT+ONT' or '+ONT' collapses to the single code 'ONT'.
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT' Where mucDichSuDungGhep = N'ODT+ONT' or mucDichSuDungGhep = N'+ONT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'DTL' Where mucDichSuDungGhep = N'+DTL' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+CLN' Where mucDichSuDungGhep = N'BCS+CLN+ONT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+CLN+LUA(NTS)' Where mucDichSuDungGhep = N'CLN+L-T+ONT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'CLN+LUA' Where mucDichSuDungGhep = N'CLN+LUA+LUC' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ODT+CLN+LUA' Where mucDichSuDungGhep = N'CLN+LUC+ODT' ");
            // Only a value that is exactly 'L-T' is changed here. The combined forms containing
            // L-T were handled by the earlier statements.
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'LUA(NTS)' Where mucDichSuDungGhep = N'L-T' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+CLN' Where mucDichSuDungGhep = N'LNC+ONT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+LUA' Where mucDichSuDungGhep = N'LUN+OTC' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ONT+NHK' Where mucDichSuDungGhep = N'NHK+ONT' ");
            ok = DoSQL("Update ThuaDat Set mucDichSuDungGhep = N'ODT+LUA' Where mucDichSuDungGhep = N'LUA+ODT'  ");
            // Copies qtsd into NguonGocHinhThanh for every ThuaDat row, since there is no WHERE.
            // This must run before the later statement that sets qtsd to null, or only nulls would
            // be copied.
            ok = DoSQL("update ThuaDat set NguonGocHinhThanh = qtsd");

            // Each clearing UPDATE from here on has its own try block with an empty catch. If
            // DoSQL throws for one statement, the exception is dropped and the next statement
            // still runs.
            try
            {
                ok = DoSQL("update GiayChungNhan set nguoiThamDinhId = null, soToTrinh = null ");
            }
            catch 
            { }
            try
            {
                ok = DoSQL("update Nguoi set NguoiSuaID = null, chuaXacDinhGioiTinh2 = 0 ");
            }
            catch
            { }
            try
            {
                // Applies to every ThuaDat row: ChuaGiaoDat becomes 1 and the three other columns
                // become null.
                ok = DoSQL("update ThuaDat set ChuaGiaoDat = 1, ThoiDiemHinhThanh = null, hinhTheThuaDat = null , Tdsdd = null ");
            }
            catch
            { }
            try
            {
                ok = DoSQL("update DonDangKy set oid = null, SaoLuuID = null  ");
            }
            catch
            { }

            try
            {
                // Clears qtsd only after its value was copied into NguonGocHinhThanh above.
                // hinhTheThuaDat is cleared a second time here.
                ok = DoSQL("update ThuaDat set  qtsd = null, donViChinhSua = null, hinhTheThuaDat = null  ");
            }
            catch
            { }
            try
            {
                // oid and SoHieu of DaMucDichSuDung are cleared in separate guarded statements, so
                // a throw on one column does not stop the other from being cleared.
                ok = DoSQL("update DaMucDichSuDung set oid = null   ");
            }
            catch
            { }
            try
            {
                ok = DoSQL("update DaMucDichSuDung set SoHieu = null   ");
            }
            catch
            { }
            try
            {
                ok = DoSQL("update SoHieuGiayChungNhan set oid = null ");
            }
            catch
            { }
            try
            {
                // Clears DonViChinhSua, oid and FontIndex together. A throw here skips all three,
                // but the later DonDangKy update still runs.
                ok = DoSQL("update GiayChungNhan set DonViChinhSua = null, oid = null, FontIndex = null   ");
            }
            catch
            { }
            try
            {
                ok = DoSQL("update DondangKy set dieuKienDonDangKy = null  ");
            }
            catch
            { }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a '...' literal, for example a'b
        /// becomes a''b. A null value becomes the empty string, which gives the literal ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Converts the value to invariant-culture text and parses it as a decimal with
        /// NumberStyles.Float, which allows surrounding spaces, a sign, a decimal point and an
        /// exponent but no thousands separator. " 12 " gives "12", "1e3" gives "1000" and "1,5"
        /// gives "null". A DBNull or empty value becomes the literal null.
        /// </summary>
        private static string SqlNumber(object value)
        {
            decimal number;
            string text = value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "null";
        }

        /// <summary>
        /// Reads the DangKy rows for GlobalDefining.strMaXa, grouped by MSXa, DonDangKy, MaVach and
        /// DangKy and ordered by DonDangKy. It inserts one DonDangKy row per group, in the column
        /// order listed in the INSERT.
        /// </summary>
        private void ExportGioi()
        {
            // Grouping on all four columns means that one DonDangKy number with two different
            // MaVach values gives two groups, and so two inserted rows with the same oid.
            strsql = "Select MSXa, DonDangKy, MaVach, DangKy from DangKy  where MSXa = '" + EscapeSqlValue(GlobalDefining.strMaXa) + "' ";
            strsql = strsql + " Group by MSXa, DonDangKy, MaVach , DangKy  ";
            strsql = strsql + " order by DonDangKy ";
            uProcessData.ConnectDB(strsql);
            if (uProcessData.oDataSet.Tables.Count > 0)
            {
                dt = uProcessData.oDataSet.Tables[0];
                int i = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    i++;
                    strsql = "Insert into DonDangKy(XaID,DaiDienKhaiTrinhID, oid,  MaVach, MaDon, maHoSoLuu,  GhiChu, DongSuDung, TrangThai)";
                    strsql = strsql + " Values( '" + EscapeSqlValue(strXaID) + "',";
                    // i counts groups from 1 in DonDangKy order and becomes DaiDienKhaiTrinhID,
                    // for example 1, 2, 3. It starts again at 1 on each call.
                    strsql = strsql + i;
                    // An empty DonDangKy, which is what a null in that nullable column gives,
                    // becomes oid 0. Any other value goes through SqlNumber, which yields null if
                    // the text is not numeric.
                    if (dr["DonDangKy"].ToString() != "")
                        strsql = strsql + "," + SqlNumber(dr["DonDangKy"]);
                    else
                        strsql = strsql + ",0 ";
                    // This branch always adds exactly three values, for MaVach, MaDon and
                    // maHoSoLuu, so the value count stays equal to the nine listed columns.
                    if (dr["MaVach"].ToString() != "")
                    {
                        long vMaVach = 0;
                        // TryParse leaves vMaVach at 0 when the text is not an Int64. A
                        // non-numeric MaVach is therefore treated the same as "0", and all three
                        // columns are set to null.
                        bool ok = Int64.TryParse(dr["MaVach"].ToString(), out vMaVach);
                        if (vMaVach != 0)
                        {
                            strsql = strsql + " ,'" + EscapeSqlValue(dr["MaVach"].ToString()) + "' ";
                            // Only a MaVach longer than 8 characters is passed to
                            // MaVachToMaHoSoLuu. Its result is written to both MaDon and
                            // maHoSoLuu. For example "123456789" is converted, while "12345678"
                            // keeps MaVach and leaves both other columns null.
                            if (dr["MaVach"].ToString().Length > 8)
                            {
                                string MaHoSoLuu = MaVachToMaHoSoLuu(dr["MaVach"].ToString());
                                strsql = strsql + ", '" + EscapeSqlValue(MaHoSoLuu) + "','" + EscapeSqlValue(MaHoSoLuu) + "' ";
                            }
                            else
                            {
                                strsql = strsql + ", null, null ";
                            }
                        }
                        else
                        {
                            strsql = strsql + ",null, null, null ";
                        }
                    }
                    else
                    {
                        strsql = strsql + ",null, null, null ";
                    }
                    // Closes the values list with GhiChu null, DongSuDung 0 and TrangThai 1.
                    strsql = strsql + ", null ";
                    strsql = strsql + " ,0 ";
                    strsql = strsql + " , 1 )";
                    
                    // When chkMaster is unchecked, a group is inserted only if its DangKy text
                    // converts to true. Convert.ToBoolean accepts "True" or "False" in any case
                    // and throws FormatException on other text, including the empty text of a null
                    // DangKy. When chkMaster is checked, every group is inserted.
                    if (!chkMaster.Checked)
                    {
                        if (Convert.ToBoolean(dr["DangKy"].ToString()))
                            DoSQL(strsql);
                    }
                    else
                    {
                        bool result = DoSQL(strsql);
                    }
                    // iCount is a shared field and is not reset at the start. The bar is set back
                    // to 0 once iCount passes 1000, and it is stepped for every group, including
                    // groups whose insert was skipped.
                    iCount++;
                    if (iCount > 1000)
                    {
                        iCount = 0;
                        ProcessBar.Value = 0;

                    }
                    ProcessBar.PerformStep();

                }
            }

        } // Begin ExportGioi() 

        private void btBrown_Click(object sender, EventArgs e)
        {
            // Opens the folder dialog rooted at My Computer, with no button for creating a new
            // folder.
            folderBrowserMaster.RootFolder = Environment.SpecialFolder.MyComputer;
            folderBrowserMaster.ShowNewFolderButton = false;
            DialogResult result = folderBrowserMaster.ShowDialog();
            if (result == DialogResult.OK)
            {
                string path = folderBrowserMaster.SelectedPath;
            }
        }

        private void btExport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds NguonGocKhac to ThuaDat and rebuilds DangKy from the CHUSD–THUADAT join on Ma_CSD
        /// and Ma_Xa. It then numbers DonDangKy in two passes that share one counter. First, each
        /// distinct certificate number SoPhatHanhGCN in each Ma_Xa gets the next number. Then each
        /// joined row without one gets its own number. For example, certificates 'A' and 'B' get 1
        /// and 2, and three unnumbered parcels get 3, 4 and 5.
        /// </summary>
        private void GroupData()
        {
            // The SELECT INTO below reads NguonGocKhac, so the column is added to ThuaDat first.
            // The result of this call is not checked.
            string strsql = "ALTER  TABLE ThuaDat add  NguonGocKhac Text(255)  null";
            uProcessData.DoSQL(strsql);
            
            // DangKy is dropped so that SELECT INTO can create it again. The drop's result is
            // stored in ok and not checked.
            strsql = "Drop Table DangKy";
            bool ok = uProcessData.DoSQL(strsql);

            strsql = "Select *  into DangKy   From (";
            // GROUP BY over every selected column collapses joined rows that are identical in all
            // of these columns into a single DangKy row.
            strsql = strsql + "   select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua, SoPhatHanhGCN as SoPhatHanh, MaVach, SoPhatHanhCu, HanCheQSDD, GhiChu,  DN as DangKy, NgayDangKyLanDau as NgayDangKy , NguonGocKhac ";
            strsql = strsql + "   From  CHUSD   a, THUADAT b    Where  a.Ma_CSD = b.Ma_CSD ";
            strsql = strsql + "   and a.Ma_Xa = b.Ma_Xa  ";
            strsql = strsql + " Group by b.Ma_Xa ,  a.Ma_CSD , SH_BD , Ma_Thua , SoPhatHanhGCN , MaVach, SoPhatHanhCu, HanCheQSDD, GhiChu, DN, NgayDangKyLanDau , NguonGocKhac ";
            strsql = strsql + " )";
            uProcessData.DoSQL(strsql);
            //--------------------------
            strsql = "ALTER TABLE DangKy add  MSDangKy  AutoIncrement ";
            ok = uProcessData.DoSQL(strsql);
            // DonDangKy starts as null in every row. Rows that neither numbering pass matches stay
            // null.
            strsql = "ALTER TABLE DangKy add  DonDangKy int  null ";
            uProcessData.DoSQL(strsql);
            strsql = "Alter Table DangKy Add Constraint MSDangKy Primary Key(MSDangKy)";
            uProcessData.DoSQL(strsql);

            // Grouping on Ma_Xa and SoPhatHanhGCN yields one row per certificate number, so all
            // DangKy rows sharing that number in a Ma_Xa receive the same DonDangKy.
            strsql = "SELECT  b.Ma_Xa, SoPhatHanhGCN from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa  ";
            strsql = strsql + " and SoPhatHanhGCN <> '0' and SoPhatHanhGCN is not null  Group by b.Ma_Xa, SoPhatHanhGCN ";
            strsql = strsql + " order by SoPhatHanhGCN ";

            uProcessData.ConnectDB(strsql);
            int i = 1;
            // iDonThuaDK is not reset between the passes, so the second pass continues after the
            // last number of the first.
            long iDonThuaDK = 1;
            if (uProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable dt = uProcessData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (i = 1; i < (dt.Rows.Count + 1); i++)
                    {
                        DataRow dr = dt.Rows[i - 1];
                        strsql = "Update DangKy set DonDangKy = " + iDonThuaDK;
                        strsql = strsql + " Where SoPhatHanh = '" + EscapeSqlValue(dr["SoPhatHanhGCN"].ToString()) + "' and MSXa = '" + EscapeSqlValue(dr["Ma_Xa"].ToString()) + "'";
                        ok = uProcessData.DoSQL(strsql);
                        iDonThuaDK++;
                        // Once the bar's value passes 999, it is set back to 0 and this row does
                        // not step the bar. Otherwise the bar is stepped.
                        if (ProcessBar.Value > 999)
                        {
                            ProcessBar.Value = 0;

                        }
                        else
                        {
                            ProcessBar.PerformStep();
                        }
                    }
                }
                dt.Dispose();
            }
            // This query is not grouped, so each joined row without a certificate number gets the
            // next number.
            strsql = "SELECT  b.Ma_Xa, SoPhatHanhGCN, SH_BD, Ma_Thua from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
            strsql = strsql + " and  (SoPhatHanhGCN = '0' or  SoPhatHanhGCN is null) ";
            strsql = strsql + " order by SH_BD, Ma_Thua ";

            uProcessData.ConnectDB(strsql);
            if (uProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable dt = uProcessData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (i = 1; i < (dt.Rows.Count + 1); i++)
                    {
                        DataRow dr = dt.Rows[i - 1];

                        strsql = "Update DangKy set DonDangKy = " + iDonThuaDK;
                        // The match uses SoHieuToBanDo, SoThuTuThua and MSXa only. Every DangKy
                        // row with that sheet and parcel in that Ma_Xa takes the new number. A
                        // sheet and parcel that appears in two joined rows ends with the larger
                        // number, for example 7 and then 8.
                        strsql = strsql + " Where SoHieuToBanDo = " + SqlNumber(dr["SH_BD"]) + " and SoThuTuThua = " + SqlNumber(dr["Ma_Thua"]) + " and MSXa = '" + EscapeSqlValue(dr["Ma_Xa"].ToString()) + "'";
                        iDonThuaDK++;
                        ok = uProcessData.DoSQL(strsql);
                        if (ProcessBar.Value > 999)
                        {
                            ProcessBar.Value = 0;

                        }
                        else
                        {
                            ProcessBar.PerformStep();
                        }
                    }
                }
                dt.Dispose();
            }


        } // End GroupData()

        
        /// <summary>
        /// Rebuilds and numbers DangKy as GroupData does, but does not add or copy NguonGocKhac or
        /// NgayDangKy. The second numbering pass depends on GlobalDefining.strMaTinh.
        /// </summary>
        private void GroupData68()
        {
            string strsql = "Drop Table DangKy";
            bool ok = uProcessData.DoSQL(strsql);

            strsql = "Select *  into DangKy   From (";
            strsql = strsql + "   select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua, SoPhatHanhGCN as SoPhatHanh, MaVach, SoPhatHanhCu, HanCheQSDD, GhiChu,  DN as DangKy  ";
            strsql = strsql + "   From  CHUSD   a, THUADAT b    Where  a.Ma_CSD = b.Ma_CSD ";
            strsql = strsql + "   and a.Ma_Xa = b.Ma_Xa  ";
            strsql = strsql + " Group by b.Ma_Xa ,  a.Ma_CSD , SH_BD , Ma_Thua , SoPhatHanhGCN , MaVach, SoPhatHanhCu, HanCheQSDD, GhiChu, DN ";
            strsql = strsql + " )";
            ok = uProcessData.DoSQL(strsql);
            //--------------------------
            strsql = "ALTER TABLE DangKy add  MSDangKy  AutoIncrement ";
            ok = uProcessData.DoSQL(strsql);
            strsql = "ALTER TABLE DangKy add  DonDangKy int  null ";
            ok = uProcessData.DoSQL(strsql);
            strsql = "Alter Table DangKy Add Constraint MSDangKy Primary Key(MSDangKy)";
            ok = uProcessData.DoSQL(strsql);

            strsql = "SELECT  b.Ma_Xa, SoPhatHanhGCN from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa  ";
            strsql = strsql + " and SoPhatHanhGCN <> '0' and SoPhatHanhGCN is not null  Group by b.Ma_Xa, SoPhatHanhGCN ";
            strsql = strsql + " order by SoPhatHanhGCN ";

            uProcessData.ConnectDB(strsql);
            int i = 1;
            long iDonThuaDK = 1;
            if (uProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable dt = uProcessData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (i = 1; i < (dt.Rows.Count + 1); i++)
                    {
                        DataRow dr = dt.Rows[i - 1];
                        strsql = "Update DangKy set DonDangKy = " + iDonThuaDK;
                        strsql = strsql + " Where SoPhatHanh = '" + EscapeSqlValue(dr["SoPhatHanhGCN"].ToString()) + "' and MSXa = '" + EscapeSqlValue(dr["Ma_Xa"].ToString()) + "'";
                        ok = uProcessData.DoSQL(strsql);
                        iDonThuaDK++;
                        if (ProcessBar.Value > 999)
                        {
                            ProcessBar.Value = 0;

                        }
                        else
                        {
                            ProcessBar.PerformStep();
                        }
                    }
                }
                dt.Dispose();
            }

            // For any strMaTinh other than "68", the unnumbered rows are numbered by sheet and
            // parcel, as in GroupData.
            if (GlobalDefining.strMaTinh != "68")
            {
                strsql = "SELECT  b.Ma_Xa, SoPhatHanhGCN, SH_BD, Ma_Thua from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
                strsql = strsql + " and  (SoPhatHanhGCN = '0' or  SoPhatHanhGCN is null) ";
                strsql = strsql + " order by SH_BD, Ma_Thua ";

                uProcessData.ConnectDB(strsql);
                if (uProcessData.oDataSet.Tables.Count > 0)
                {
                    DataTable dt = uProcessData.oDataSet.Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        for (i = 1; i < (dt.Rows.Count + 1); i++)
                        {
                            DataRow dr = dt.Rows[i - 1];

                            strsql = "Update DangKy set DonDangKy = " + iDonThuaDK;
                            strsql = strsql + " Where SoHieuToBanDo = " + SqlNumber(dr["SH_BD"]) + " and SoThuTuThua = " + SqlNumber(dr["Ma_Thua"]) + " and MSXa = '" + EscapeSqlValue(dr["Ma_Xa"].ToString()) + "'";
                            iDonThuaDK++;
                            ok = uProcessData.DoSQL(strsql);
                            if (ProcessBar.Value > 999)
                            {
                                ProcessBar.Value = 0;

                            }
                            else
                            {
                                ProcessBar.PerformStep();
                            }
                        }
                    }
                    dt.Dispose();
                }
            }
            else
            {
                // For "68", rows that have no SoPhatHanhGCN but do have a SoPhatHanhCu are
                // numbered per distinct SoPhatHanhCu in each Ma_Xa first. Rows sharing an old
                // number then share one DonDangKy.
                strsql = "SELECT  b.Ma_Xa, SoPhatHanhCu from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa  ";
                strsql = strsql + " and SoPhatHanhCu <> '0' and SoPhatHanhCu is not null and  (SoPhatHanhGCN = '0' or  SoPhatHanhGCN is null) ";
                strsql = strsql + "  Group by b.Ma_Xa, SoPhatHanhCu ";
                strsql = strsql + " order by SoPhatHanhCu ";

                uProcessData.ConnectDB(strsql);
                if (uProcessData.oDataSet.Tables.Count > 0)
                {
                    DataTable dt = uProcessData.oDataSet.Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        for (i = 1; i < (dt.Rows.Count + 1); i++)
                        {
                            DataRow dr = dt.Rows[i - 1];
                            strsql = "Update DangKy set DonDangKy = " + iDonThuaDK;
                            // The match uses SoPhatHanhCu and MSXa only, so any DangKy row holding
                            // that old number in that Ma_Xa is updated.
                            strsql = strsql + " Where SoPhatHanhCu = '" + EscapeSqlValue(dr["SoPhatHanhCu"].ToString()) + "' and MSXa = '" + EscapeSqlValue(dr["Ma_Xa"].ToString()) + "'";
                            ok = uProcessData.DoSQL(strsql);
                            iDonThuaDK++;
                            if (ProcessBar.Value > 999)
                            {
                                ProcessBar.Value = 0;

                            }
                            else
                            {
                                ProcessBar.PerformStep();
                            }
                        }
                    }
                    dt.Dispose();
                }

                // The last pass takes joined rows that have neither number. Each one gets the next
                // counter value, matched on SoHieuToBanDo, SoThuTuThua and MSXa.
                strsql = "SELECT  b.Ma_Xa, SoPhatHanhGCN, SH_BD, Ma_Thua from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
                strsql = strsql + " and  (SoPhatHanhGCN = '0' or  SoPhatHanhGCN is null) ";
                strsql = strsql + " and  (SoPhatHanhCu = '0' or SoPhatHanhCu is null) ";
                strsql = strsql + " order by SH_BD, Ma_Thua ";
                uProcessData.ConnectDB(strsql);
                i = i + 2;
                if (uProcessData.oDataSet.Tables.Count > 0)
                {
                    DataTable dt = uProcessData.oDataSet.Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        for (int j = 0; j < (dt.Rows.Count); j++)
                        {
                            DataRow dr = dt.Rows[j];

                            strsql = "Update DangKy set DonDangKy = " + iDonThuaDK;
                            strsql = strsql + " Where SoHieuToBanDo = " + SqlNumber(dr["SH_BD"]) + " and SoThuTuThua = " + SqlNumber(dr["Ma_Thua"]) + " and MSXa = '" + EscapeSqlValue(dr["Ma_Xa"].ToString()) + "'";

                            ok = uProcessData.DoSQL(strsql);
                            iDonThuaDK++;
                            // In this pass the bar is set back to 0 once its value passes 99.
                            if (ProcessBar.Value > 99)
                            {
                                ProcessBar.Value = 0;

                            }
                            else
                            {
                                ProcessBar.PerformStep();
                            }


                        }
                    }
                    dt.Dispose();
                }
            }


        } // End GroupData68()

    } // End class

}
