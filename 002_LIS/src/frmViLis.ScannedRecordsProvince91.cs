/*
 * Migrates scanned land-record data for the commune in GlobalDefining.strMaXa into the HoSoQuet,
 * ThongTinHoSoQuet and per-commune Paper tables, and numbers HoSoQuet rows by a SoThuTu grouping
 * key. tao reads joined rows through _proc.ConnectDB and _proc.oDataSet, builds each INSERT as a
 * string escaped with quoteSql, runs it through cmdSel and advances prbProgess per row.
 * UpdateSoVaoSoCuong walks every commune row in sorted order, gives consecutive rows with the same
 * identifying fields one SoThuTu and rewrites the certificate, entry-book and original-file
 * columns. UpdateSoThuTu numbers only rows still at null or 0, continuing after the value from
 * getSoTiepNhanCuoi. All methods reuse the form's sql member, so each statement is rebuilt from
 * scratch before it runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SQLite;
using System.Data;
using LIS.Components;


namespace LIS
{
    public partial class frmViLis : Form
    {
        /// <summary>
        /// Runs in three passes: it copies grouped record rows into HoSoQuet, then writes a
        /// ThongTinHoSoQuet row for each record whose source maps through convertNguonHoSo, and
        /// then copies scanned pages into the commune's Paper table. Temporary values written into
        /// KhoHoSo2 and GhiChu are cleared at the end.
        /// </summary>
        void tao()
        {

            // The table name carries the commune code, so each commune gets its own Paper table.
            sql = "CREATE TABLE Paper" + GlobalDefining.strMaXa + "( ";
               
            sql += " PaperID bigint IDENTITY(1,1) NOT NULL, ";
            sql += " HoSoQuetId bigint NULL,";
            sql += " Num int NULL,";
            sql += " FileUpload image NULL,";
            sql += " FileType int NULL,";
            sql += " FileName nvarchar(500)  NULL,";
            sql += " GhiChu nvarchar(1000)  NULL,";
            sql += " laDVTC int NULL,";
            sql += " donViChinhSua int NULL ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";

            // Any failure, including the table already existing, is swallowed so the migration
            // continues.
            try
            {
                cmdSel(sql);
              }             
            catch { }

            try
            {
                // Adds laDVTC to a Paper table that lacks it. The result is not checked and any
                // exception is ignored, so running this against a table that already has the
                // column is harmless.
                sql = "ALTER TABLE Paper" + GlobalDefining.strMaXa + " add  laDVTC int Null ";
                bool rr = _proc.DoSQL(sql);
            }
            catch { }

            sql = " select SoThuTu, SoHoSo, b.SoHoSoGoc, SoVaoSo, MaVach, SoBienNhan, loaiGiay,MSLoaiGCN, SoGiayChungNhan,  NgayCap,  ";
            sql += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu ";
            // Records are joined to parcels on map sheet, parcel number and commune, and the GROUP
            // BY over every selected column collapses duplicate join rows into one.
            sql += " from HoSoQuet a, ThuaDat b Where  a.SoHieuToBanDo = b.SH_BD and a.SoThuTuThua = b.Ma_Thua and a.MSXa = b.Ma_Xa ";
            sql = sql + " and MSXa = '" + GlobalDefining.strMaXa + "' ";
            sql += " group by SoThuTu, SoHoSo, b.SoHoSoGoc, SoVaoSo, MaVach, SoBienNhan, loaiGiay,MSLoaiGCN, SoGiayChungNhan,  NgayCap,  ";
            sql += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu ";
            _proc.ConnectDB(sql);
            if (_proc.oDataSet.Tables.Count > 0)
            {
                table = _proc.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow rw in table.Rows)
                    {
                        //trangThai:1
                        sql = "Insert into DanhSachHoSoQuet(TrangThai) values( 1 )";
                        // A DanhSachHoSoQuet row with TrangThai 1 is inserted before each HoSoQuet
                        // insert.
                        cmdSel(sql);
                        string gcn = "",vaoso="";
                        gcn = rw["SoGiayChungNhan"].ToString();
                        string[] words;
                        // Keeps only the first certificate number when several are packed into one
                        // field. "A1+A2" gives "A1"; with no '+' the split yields one element, so
                        // ';' is tried, and "A1;A2" gives "A1". Split always returns at least one
                        // element, so words[0] exists.
                        words = rw["SoGiayChungNhan"].ToString().Split('+');
                        if (words.Length < 2)
                            words = rw["SoGiayChungNhan"].ToString().Split(';');

                        if (words.Length > 0)
                            gcn = words[0];


                        vaoso= rw["SoVaoSo"].ToString();
                        words = rw["SoVaoSo"].ToString().Split('+');
                        if (words.Length < 2)
                            words = rw["SoVaoSo"].ToString().Split(';');
                        if (words.Length > 0)
                            vaoso = words[0];


                        // A certificate number over 25 characters is cut to its first 24, and an
                        // entry-book number over 50 is cut to 48; a 25-character certificate
                        // number is kept whole.
                        if (gcn.Length > 25)
                            gcn=gcn.Substring(0, 24);
                        if (vaoso.Length > 50)
                            vaoso = vaoso.Substring(0, 48);

                        // Values are appended in exactly this column order. Adding or removing a
                        // column here requires matching changes to the value chain below.
                        sql = "Insert into HoSoQuet(XaID, nenBanDo, SoHoSo, SoHoSoGoc, SoBienNhan, SoVaoSo, loaiGiay, SoGiayChungNhan, SoSerialGCN, NgayCap, ";
                        sql = sql + " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu, KhoHoSo2, DanhSachHoSoQuetID, giayMoiNhat,  TrangThai) values('"+
                            sqlTao + "' ";
                        sql += ", 0";

                        // Empty fields become SQL null. Non-empty text goes into N'...' literals
                        // after quoteSql doubles single quotes.
                        if (rw["SoHoSo"].ToString() != "")
                        {
                                sql = sql + ", N'" + quoteSql(rw["SoHoSo"].ToString()) + "'";
                        }
                        else
                        {
                            sql = sql + ", null ";
                        }

                        // SoHoSoGoc falls back to the converted MaVach and then to '0'. A stored
                        // "0" counts as missing, like an empty value.
                        if (rw["SoHoSoGoc"].ToString() != "" && rw["SoHoSoGoc"].ToString() != "0")
                        {
                                sql = sql + ", N'" + quoteSql(rw["SoHoSoGoc"].ToString()) + "'";
                        }
                        else
                        {
                            if (rw["MaVach"].ToString() != "" && rw["MaVach"].ToString() != "0")
                            {
                                sql = sql + ", N'" + quoteSql(convertMaVach(rw["MaVach"].ToString())) + "'";
                            }
                            else
                            {
                                sql = sql + ", '0' ";
                            }
                        }

                        // The receipt number falls back to the first entry-book number and then to
                        // '0'. Either value is kept whole below 25 characters and otherwise cut to
                        // 24.
                        if (rw["SoBienNhan"].ToString() != "")
                        {
                            if (rw["SoBienNhan"].ToString().Length < 25)
                                sql = sql + ", N'" + quoteSql(rw["SoBienNhan"].ToString()) + "'";
                            else
                                sql = sql + ", N'" + quoteSql(rw["SoBienNhan"].ToString().Substring(0, 24)) + "'";
                        }
                        else
                        {
                            if (rw["SoVaoSo"].ToString() != "")
                            {

                                if (vaoso.Length < 25)
                                    sql = sql + ", N'" + quoteSql(vaoso) + "'";
                                else
                                    sql = sql + ", N'" + quoteSql(vaoso.Substring(0, 24)) + "'";
                            }
                            else
                            {
                                sql = sql + ", '0' ";
                            }
                        }
                        
                        

                        if (rw["SoVaoSo"].ToString() != "")
                        {
                            if (vaoso.Length < 50)
                                sql = sql + ", N'" + quoteSql(vaoso) + "'";
                            else
                                sql = sql + ", N'" + quoteSql(vaoso.Substring(0, 48)) + "'";
                        }
                        else
                        {
                            sql = sql + ", null ";
                        }


                        // TryParse sets loai to 0 when the text is not a number, so the initial 11
                        // is replaced. "abc" gives 0, "9" gives 11, and an empty field gives 11.
                        if (rw["loaiGiay"].ToString() != "")
                        {
                            int loai = 11;
                            Int32.TryParse(rw["loaiGiay"].ToString(), out loai);
                            if (loai == 8 || loai == 9 || loai == 10)
                                loai = 11;

                            sql = sql + ", " + loai.ToString();
                        }
                        else
                        {
                            sql = sql + ", 11 ";
                        }

                        // The same first certificate number fills both SoGiayChungNhan and
                        // SoSerialGCN.
                        if (rw["SoGiayChungNhan"].ToString() != "")
                        {
                            sql = sql + ", N'" + quoteSql(gcn) + "'";
                        }
                        else
                        {
                            sql = sql + ", null ";
                        }

                        if (rw["SoGiayChungNhan"].ToString() != "")
                        {
                            sql = sql + ", N'" + quoteSql(gcn) + "'";
                        }
                        else
                        {
                            sql = sql + ", null ";
                        }

                        if (rw["NgayCap"].ToString() != "")
                        {
                            sql = sql + ", N'" + quoteSql(fomatDate(rw["NgayCap"].ToString())) + "'";
                        }
                        else
                        {
                            sql = sql + ", null ";
                        }

                        // Escapes quotes inline with the same rule quoteSql applies.
                        if (rw["HoTen"].ToString() != "")
                        {
                            sql = sql + ", N'" + rw["HoTen"].ToString().Replace("'","''") + "'";
                        }
                        else
                        {
                            sql = sql + ", null ";
                        }

                        if (rw["SoCMND"].ToString() != "")
                        {
                            sql = sql + ", N'" + quoteSql(rw["SoCMND"].ToString()) + "'";
                        }
                        else
                        {
                            sql = sql + ", null ";
                        }

                        if (rw["SoVaoSoCu"].ToString() != "")
                        {
                            if (rw["SoVaoSoCu"].ToString().Length < 50)
                                sql = sql + ", N'" + quoteSql(rw["SoVaoSoCu"].ToString()) + "'";
                            else
                                sql = sql + ", N'" + quoteSql(rw["SoVaoSoCu"].ToString().Substring(0, 48)) + "'";
                        }
                        else
                        {
                            sql = sql + ", null ";
                        }

                        if (rw["NgayVaoSoCu"].ToString() != "")
                        {
                            sql = sql + ", N'" + quoteSql(fomatDate(rw["NgayVaoSoCu"].ToString())) + "' ";
                        }
                        else
                        {
                            sql = sql + ", null ";
                        }

                        // The source SoThuTu is stored in KhoHoSo2, or N'0' when empty. The final
                        // UPDATE of this method clears KhoHoSo2.
                        if (rw["SoThuTu"].ToString() != "")
                        {
                            sql = sql + ", N'" + quoteSql(rw["SoThuTu"].ToString()) + "'";
                        }
                        else
                        {
                            sql = sql + ", N'0' ";
                        }

                        // dsHoSo supplies DanhSachHoSoQuetID. giayMoiNhat and TrangThai are both
                        // fixed at 1.
                        sql = sql + ", " + dsHoSo();
                        sql += ", 1 , 1) ";
                        cmdSel(sql);
                    }
                }
            }

            // The second pass reads the commune's HoSoQuet rows in map-sheet and parcel order.
            sql = " select * from HoSoQuet Where MSXa ='" + GlobalDefining.strMaXa + "'  order by SoHieuToBanDo, SoThuTuThua ";
            _proc.ConnectDB(sql);
            if (_proc.oDataSet.Tables.Count > 0)
            {
                table = _proc.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow rw in table.Rows)
                    {
                        // A record gets a ThongTinHoSoQuet row only when convertNguonHoSo maps its
                        // SoThuTu to something other than empty or "0". That mapped value becomes
                        // HoSoQuetID.
                        string nguonHoSo = convertNguonHoSo(rw["SoThuTu"].ToString());



                        if (nguonHoSo != "" && nguonHoSo != "0")
                        {
                            sql = "Insert into ThongTinHoSoQuet(SoHieuToBanDo, SoThuTuThua, SoHieuToBanDoCu, SoThuTuThuaCu, ";
                            sql += " GhiChu, HoSoQuetID, TrangThai) values(";
                            // Map sheet and parcel numbers are inserted unquoted, so they must be
                            // numeric text. The old sheet and parcel numbers are quoted strings.
                            if (rw["SoHieuToBanDo"].ToString() != "")
                            {
                                sql += rw["SoHieuToBanDo"].ToString();
                            }
                            else
                            {
                                sql += " null ";
                            }

                            if (rw["SoThuTuThua"].ToString() != "")
                            {
                                sql = sql + ", " + rw["SoThuTuThua"].ToString();
                            }
                            else
                            {
                                sql += ", null ";
                            }

                            if (rw["SoHieuToBanDoCu"].ToString() != "")
                            {
                                sql = sql + ", N'" + quoteSql(rw["SoHieuToBanDoCu"].ToString()) + "'";
                            }
                            else
                            {
                                sql += ", null ";
                            }

                            if (rw["SoThuTuThuaCu"].ToString() != "")
                            {
                                sql = sql + ", N'" + quoteSql(rw["SoThuTuThuaCu"].ToString()) + "'";
                            }
                            else
                            {
                                sql += ", null ";
                            }

                            // MSHoSoQuet is stored in the GhiChu column. GhiChu is nulled at the
                            // end of tao.
                            if (rw["MSHoSoQuet"].ToString() != "")
                            {
                                sql = sql + ", " + rw["MSHoSoQuet"].ToString() ;
                            }
                            else
                            {
                                sql += ", null ";
                            }

                            sql = sql + ", " + nguonHoSo + " , 1) ";
                            cmdSel(sql);
                        }


                        // spa counts rows across both loops. After 1001 steps it and the bar reset
                        // to 0 before the next PerformStep.
                        spa++;
                        if (spa > 1000)
                        {
                            spa = 0;
                            prbProgess.Value = 0;
                        }

                        prbProgess.PerformStep();
                    }
                }
            }

            // The third pass lists each record's scanned files, sorted by certificate number and
            // file name.
            sql = " select Num, FileName, FilePath, SoGiayChungNhan, SoThuTu, a.MSHoSoQuet from Paper a, HoSoQuet b Where    ";
                    sql += " a.MSHoSoQuet = b.MSHoSoQuet and a.MSXa = b.MSXa ";
               sql = sql  + " and a.MSXa ='" + GlobalDefining.strMaXa + "' ";
               sql += "  Group by Num, FileName, FilePath, SoGiayChungNhan, SoThuTu, a.MSHoSoQuet ";
               sql += " order by  SoGiayChungNhan, FileName  ";
            string msid = "";
            int thutu = 1;
            _proc.ConnectDB(sql);
            if (_proc.oDataSet.Tables.Count > 0)
            {
                table = _proc.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow rw in table.Rows)
                    {
                        // Num counts up while consecutive rows share an MSHoSoQuet. The count
                        // restarts whenever the id differs from the previous row's, because rows
                        // are sorted by certificate and file name, not by id.
                        if (msid == rw["MSHoSoQuet"].ToString())
                        {
                            thutu++;
                        }
                        else
                        {
                            // && binds tighter than ||, so a first page gets Num 1 when its
                            // lower-cased name contains "gcn", or contains "g" but not "gt".
                            // "GCN01.pdf" gives 1, "gt01.pdf" gives 2 and "scan.pdf" gives 2.
                            if (rw["FileName"].ToString().ToLower().Contains("gcn") || rw["FileName"].ToString().ToLower().Contains("g") && !rw["FileName"].ToString().ToLower().Contains("gt"))
                            {
                                thutu = 1;
                            }
                            else
                            {
                                thutu = 2;
                            }
                        }

                        // FilePath is stored in GhiChu, laDVTC is 1 and FileType is 0. HoSoQuetID
                        // is the unquoted result of convertNguonHoSo.
                        sql = "Insert into Paper" + GlobalDefining.strMaXa + "(Num, FileName, GhiChu,laDVTC, FileType,  ";
                        sql += " HoSoQuetID) values( ";
                        sql = sql + thutu;
                        if (rw["FileName"].ToString() != "")
                        {
                            if (rw["FileName"].ToString().Length < 50)
                                sql = sql + ", N'" + quoteSql(rw["FileName"].ToString()) + "'";
                            else
                                sql = sql + ", N'" + quoteSql(rw["FileName"].ToString().Substring(0, 48)) + "'";
                        }
                        else
                        {
                            sql = sql + ", null ";
                        }

                        if (rw["FilePath"].ToString() != "")
                        {
                            sql = sql + ", N'" + quoteSql(rw["FilePath"].ToString()) + "'";
                        }
                        else
                        {
                            sql = sql + ", null ";
                        }

                        sql += ", 1, 0 ";
                        sql = sql + ", " + convertNguonHoSo(rw["SoThuTu"].ToString());
                        sql += " )";
                        bool qr = cmdSel(sql);
                        // msid is updated only after the insert, so the comparison above always
                        // sees the previous row's id.
                        msid = rw["MSHoSoQuet"].ToString();

                        spa++;
                        if (spa > 1000)
                        {
                            spa = 0;
                            prbProgess.Value = 0;
                        }

                        prbProgess.PerformStep();
                    }
                }
            }

            // Neither UPDATE has a WHERE clause, so KhoHoSo2 and GhiChu are cleared on every row
            // of both tables, not only rows of this commune.
            sql = "Update HoSoQuet set khoHoSo2 = null";
            execSQL(sql);
            sql = "Update thongTinHoSoQuet set GhiChu = null";
            execSQL(sql);
        }

        /// <summary>
        /// Returns false for a blank code or any code in the four lists below, and true for every
        /// other code. Each later list is checked only while the result is still true. " LUC "
        /// gives false after trimming, and a null argument throws at Trim.
        /// </summary>
        private bool ktnhanh(string nhom)
        {
            bool ketqua = true;

            nhom = nhom.Trim();

            if (nhom == "" || nhom == "LUC" || nhom == "LUN" || nhom == "LUK" || nhom == "NTS" ||
                nhom == "LMU" || nhom == "RSX" || nhom == "RPH" || nhom == "RDD")
                ketqua = false;

            if (ketqua)
                if (nhom == "MVT" || nhom == "MVR" || nhom == "MVK" || nhom == "DCS" || nhom == "NCS" ||
                    nhom == "NTD" || nhom == "SON" || nhom == "MNC")
                    ketqua = false;

            if (ketqua)
                if (nhom == "DGT" || nhom == "DTL" || nhom == "DRA" || nhom == "DDT" || nhom == "DDL" ||
                    nhom == "DNL" || nhom == "SKC" || nhom == "SKX")
                    ketqua = false;

            if (ketqua)
                if (nhom == "SKK" || nhom == "SKN" || nhom == "SKT" || nhom == "CQP" || nhom == "CAN")
                    ketqua = false;

            return ketqua;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Ha
        /// becomes O''Ha. A null argument throws.
        /// </summary>
        private static string quoteSql(string giaTri)
        {
            return giaTri.Replace("'", "''");
        }

        /// <summary>
        /// Gives every HoSoQuet row of the commune a SoThuTu group number. It also replaces
        /// SoGiayChungNhan with SoPhatHanhGCN, SoVaoSo with SoGCN and SoHoSoGoc with the parcel's
        /// SoHoSoGoc, writing null for blank or "0" values.
        /// </summary>
        private void UpdateSoVaoSoCuong()
        {

            // Adds the SoThuTu column. The DoSQL result is ignored.
            sql = "ALTER TABLE HoSoQuet add  SoThuTu int Null";
            _proc.DoSQL(sql);

            sql = " select MSHoSoQuet, MSXa, SoHoSo, b.SoHoSoGoc, SoVaoSo, SoGCN, SoBienNhan, loaiGiay, SoGiayChungNhan, SoPhatHanhGCN, NgayCap,  ";
            sql += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu ";
            sql += " from HoSoQuet a, Thuadat b  Where a.SoHieuToBanDo = b.SH_BD and a.SoThuTuThua = b.Ma_Thua ";
            sql = sql + "  and MSXa ='" + GlobalDefining.strMaXa + "'  and a.MSXa = b.Ma_Xa  ";
            sql += " order by SoGiayChungNhan, SoVaoSo, SoHoSo, SoHieuToBanDo, SoThuTuThua, b.SoHoSoGoc, SoVaoSoCu ";
            _proc.ConnectDB(sql);
            // thutu starts at 0, and the previous-row values start empty so they can be compared
            // with the first row.
            int thutu = 0;
            string gcn = "";
            string vaoso = "";
            string sohososo = "";
            string hososo = "";
            string ten = "";

            if (_proc.oDataSet.Tables.Count > 0)
            {
                DataTable table = _proc.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow rw in table.Rows)
                    {
                        // The group number advances when certificate, entry-book, original-file
                        // number or holder name differs from the previous row, or when the row has
                        // no SoPhatHanhGCN. A first row whose four compared values are all empty
                        // and that has a SoPhatHanhGCN keeps 0, which makes it one of the rows
                        // UpdateSoThuTu later picks up.
                        if (gcn != rw["SoGiayChungNhan"].ToString() || vaoso != rw["SoVaoSo"].ToString() || sohososo != rw["SoHoSoGoc"].ToString()
                            || ten != rw["HoTen"].ToString() || (rw["SoPhatHanhGCN"].ToString().Trim() == "" || rw["SoPhatHanhGCN"].ToString().Trim() == "0"))
                        {
                            thutu++;
                        }

                        sql = "update HoSoQuet set SoThuTu = " + thutu + " ";
                        // Comparisons use the values loaded before any update, so rewriting these
                        // columns does not affect grouping of later rows.
                        if (rw["SoPhatHanhGCN"].ToString().Trim() != "" && rw["SoPhatHanhGCN"].ToString().Trim() != "0")
                        {
                            sql = sql + ", SoGiayChungNhan =  '" + quoteSql(rw["SoPhatHanhGCN"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            sql += ", SoGiayChungNhan = null ";
                        }

                        if (rw["SoGCN"].ToString().Trim() != "" && rw["SoGCN"].ToString().Trim() != "0")
                        {
                            sql = sql + ", SoVaoSo =  '" + quoteSql(rw["SoGCN"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            sql += ", SoVaoSo = null ";
                        }

                        if (rw["SoHoSoGoc"].ToString().Trim() != "" && rw["SoHoSoGoc"].ToString().Trim() != "0")
                        {
                            sql = sql + ", SoHoSoGoc =  '" + quoteSql(rw["SoHoSoGoc"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            sql += ", SoHoSoGoc = null ";
                        }

                        sql = sql + " Where MSHoSoQuet = " + rw["MSHoSoQuet"].ToString();
                        _proc.DoSQL(sql);
                        // The previous-row values are taken from the original query results, not
                        // from the updated values.
                        ten = rw["HoTen"].ToString();
                        gcn = rw["SoGiayChungNhan"].ToString();
                        vaoso = rw["SoVaoSo"].ToString();
                        sohososo = rw["SoHoSoGoc"].ToString();
                        hososo = rw["SoHoSo"].ToString();

                        // The bar climbs by one per row and wraps to 0 after reaching 1000.
                        if (prbProgess.Value < 1000)
                            prbProgess.Value++;
                        else
                            prbProgess.Value = 0;


                    }
                }

                table.Dispose();
            }
        }

        /// <summary>
        /// Numbers only the commune's HoSoQuet rows whose SoThuTu is null or 0, starting after the
        /// last number returned by getSoTiepNhanCuoi.
        /// </summary>
        private void UpdateSoThuTu()
        {
            getSoTiepNhanCuoi();
            long so = 0;
            // An unparseable last number leaves so at 0. The increment here plus the first row's
            // change check mean that with a last number of 100, the first group gets 102; a first
            // row with all compared values empty gets 101.
            long.TryParse(getSoTiepNhanCuoi(), out so);
            so++;

            string gcn = "";
            string vaoso = "";
            string sohososo = "";
            string hososo2 = "";
            string ten = "";
            sql = " select MSHoSoQuet, MSXa, SoHoSo, SoHoSoGoc, SoVaoSo,  SoBienNhan, loaiGiay, SoGiayChungNhan, NgayCap,  ";
            sql += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu ";
            sql += " from HoSoQuet Where ( SoThuTu is null or  SoThuTu = 0 ) and   ";
            sql = sql + "   MSXa ='" + GlobalDefining.strMaXa + "'  ";
            sql += " order by SoGiayChungNhan, SoVaoSo, SoHoSo, SoHieuToBanDo, SoThuTuThua, SoHoSoGoc, SoVaoSoCu ";

            _proc.ConnectDB(sql);
            if (_proc.oDataSet.Tables.Count > 0)
            {
                DataTable table = _proc.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow rw in table.Rows)
                    {


                        // Same grouping rule as UpdateSoVaoSoCuong, except that SoPhatHanhGCN is
                        // not checked here.
                        if (gcn != rw["SoGiayChungNhan"].ToString() || vaoso != rw["SoVaoSo"].ToString() || sohososo != rw["SoHoSoGoc"].ToString()
                            || ten != rw["HoTen"].ToString())
                        {
                            so++;
                        }

                        // The DoSQL result is ignored, so a failed update leaves that row at null
                        // or 0.
                        sql = "update HoSoQuet set SoThuTu = " + so + "  Where MSHoSoQuet = " + rw["MSHoSoQuet"].ToString();
                        bool e = _proc.DoSQL(sql);

                        ten = rw["HoTen"].ToString();
                        gcn = rw["SoGiayChungNhan"].ToString();
                        vaoso = rw["SoVaoSo"].ToString();
                        sohososo = rw["SoHoSoGoc"].ToString();
                        hososo2 = rw["SoHoSo"].ToString();

                        if (prbProgess.Value < 1000)
                            prbProgess.Value++;
                        else
                            prbProgess.Value = 0;


                    }
                }

                table.Dispose();
            }
        }
    }

}
