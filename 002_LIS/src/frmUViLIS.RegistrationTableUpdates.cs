/*
 * Copies registration links for one commune into the land-registration tables, then clears the
 * columns that carried those links. Each method builds SQL by concatenation in the shared field
 * str and runs a select whose first table lands in the shared field dt. It then issues one insert
 * or update per returned row through NewExecuteSQLQuery and steps progressBar1. The joins read
 * GiayChungNhan.nguoiThamDinhId, Nguoi.NguoiSuaID, ThuaDat.ThoiDiemHinhThanh, DonDangKy.oid and
 * similar columns, and the end of UpdateNguonGocGiaoDat sets these to null, so the other methods
 * must run before it. UpdateNguoiPhapLy also needs the DangKyThua.GiayChungNhanID values that
 * UpdateBangDangKyThua writes.
 */
using LIS.Components;
using System;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Windows.Forms;
namespace LIS
{
    public partial class frmUViLIS : Form
    {
        /// <summary>
        /// Sets DangKy = 1 on each ThuaDat parcel of the current commune whose map sheet and parcel
        /// number come from a ChuSD/THUADAT pair with abs(DN) = 1. DN values of 1 and -1 both
        /// qualify, and 0 does not.
        /// </summary>
        private void UpdateBangSHBDVaSoThuTuThua()
        {

            str = " select b.Ma_Xa, a.DN, SH_BD, Ma_Thua  from ChuSD a, THUADAT b ";
            str = str + " Where  a.Ma_CSD = b.Ma_CSD and  ";
            // Single quotes in the commune code are doubled so the value stays one SQL string
            // literal, and a null code is replaced before Replace is called.
            str += " b.Ma_Xa ='" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            str += " and abs(DN) = 1 ";
            str += " order by  SH_BD, Ma_Thua";
            // This select goes through db.ConnectDB and is read from db.oDataSet, while the other
            // methods use ExecuteQueryDataSet and ds.
            db.ConnectDB(str);
            if (db.oDataSet.Tables.Count > 0)
            {
                dt = db.oDataSet.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                  
                    string str1 = " Update ThuaDat set DangKy = 1   ";
                    // SH_BD and Ma_Thua are appended without quotes, so they are compared as
                    // numbers, and the commune is matched here by strXaID rather than by the Ma_Xa
                    // code used in the select.
                    str1 += " Where soHieuToBanDo = " + r["SH_BD"].ToString();
                    str1 += " and soThuTuThua = " + r["Ma_Thua"].ToString();
                    str1 += " and XaID = " + strXaID;
                    NewExecuteSQLQuery(str1);
                    // The counter wraps after 1000 steps. The row that raises it to 1001 resets
                    // both the counter and the bar to 0, and PerformStep then moves the bar
                    // forward one step from empty.
                    this.currentProgress = this.currentProgress + 1;
                    if (this.currentProgress > 1000)
                    {
                        this.currentProgress = 0;
                        this.progressBar1.Value = 0;
                    }
                    this.progressBar1.PerformStep();
                }
            }

        }
        /// <summary>
        /// Fills DangKyThua.GiayChungNhanID in two passes that use different matching rules. If a
        /// parcel matches in both passes, the second pass overwrites the first. Within one pass,
        /// rows arrive ordered by GiayChungNhanID, so a parcel matching several certificates keeps
        /// the highest ID. For example, certificates 5 and 9 on the same parcel leave 9.
        /// </summary>
        private void UpdateBangDangKyThua()
        {
            str = " select GiayChungNhanID, ThuaDatID ";
            // The certificate's nguoiThamDinhId and soToTrinh are compared with map sheet and
            // parcel number. UpdateNguonGocGiaoDat later nulls both columns, and after that this
            // join returns no rows.
            str += " from GiayChungNhan a, ThuaDat b Where a.nguoiThamDinhId = b.SoHieuToBanDo and  a.soToTrinh = b.SoThuTuThua ";
            str = str + " and b.XaID = " + strXaID;
            // Grouping removes repeated certificate/parcel pairs, so each pair is updated once.
            str += " Group by GiayChungNhanID, ThuaDatID ";
            str += " order by GiayChungNhanID ";

            ExecuteQueryDataSet(str);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                    // One update covers every DangKyThua row of that parcel in the commune.
                    str = " Update DangKyThua set GiayChungNhanID = " + r["GiayChungNhanID"].ToString();
                    str = str + " Where ThuaDatID = " + r["ThuaDatID"].ToString();
                    str = str + " and XaID = " + strXaID;
                    bool chk = NewExecuteSQLQuery(str);
                    this.currentProgress = this.currentProgress + 1;
                    if (this.currentProgress > 1000)
                    {
                        this.currentProgress = 0;
                        this.progressBar1.Value = 0;
                    }
                    this.progressBar1.PerformStep();
                }
            }

            str = " select GiayChungNhanID, ThuaDatID ";
            // Second pass: SoPhatHanh is matched against ThuaDat.hinhTheThuaDat, which the cleanup
            // also nulls.
            str += " from GiayChungNhan a, ThuaDat b Where a.SoPhatHanh = b.hinhTheThuaDat ";
            str = str + " and b.XaID = " + strXaID;
            str += " Group by GiayChungNhanID, ThuaDatID ";
            str += " order by GiayChungNhanID ";

            ExecuteQueryDataSet(str);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                    str = " Update DangKyThua set GiayChungNhanID = " + r["GiayChungNhanID"].ToString();
                    str = str + " Where ThuaDatID = " + r["ThuaDatID"].ToString();
                    str = str + " and XaID = " + strXaID;
                    NewExecuteSQLQuery(str);
                    this.currentProgress = this.currentProgress + 1;
                    if (this.currentProgress > 1000)
                    {
                        this.currentProgress = 0;
                        this.progressBar1.Value = 0;
                    }
                    this.progressBar1.PerformStep();
                }
            }
        }
        /// <summary>
        /// Builds legal records in three queries: certificate/land-use links,
        /// registrant-to-application links, and legal-person rows tied to certificates.
        /// </summary>
        private void UpdateNguoiPhapLy()
        {
            //Update bảng nguoiPhapLy va DaMucDichSuDungPhapLy
            str = "select giayChungNhanId, DaMucDichSuDungID ";
            str += " from  DangKyThua  ";
            // Only DangKyThua rows already linked to a certificate are read, and
            // UpdateBangDangKyThua is the method that sets those links.
            str += " Where GiayChungNhanID is not null and XaID = " + strXaID;
            str += " Group by  giayChungNhanId, DaMucDichSuDungID ";
            str += " order by  giayChungNhanId ";

            ExecuteQueryDataSet(str);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                    str = "Insert into DaMucDichSuDungPhapLy(XaID, DaMucDichSuDungID,";
                    str += " GiayChungNhanID, DaCongNhanPhapLy, TrangThai)";
                    str = str + " Values( " + strXaID;
                    str = str + ", " + r["DaMucDichSuDungID"].ToString() + ", " + r["GiayChungNhanID"].ToString();
                    // The two trailing 1s set DaCongNhanPhapLy and TrangThai.
                    str += " , 1 ,1)";

                    NewExecuteSQLQuery(str);
                    this.currentProgress = this.currentProgress + 1;
                    if (this.currentProgress > 1000)
                    {
                        this.currentProgress = 0;
                        this.progressBar1.Value = 0;
                    }
                    this.progressBar1.PerformStep();
                }
            }
            //nguoi dang ky
            str = " select a.NguoiID, c.DonDangKyID  ";
            str += "   from Nguoi a, ThuaDat b, ";
            // ThoiDiemHinhThanh is unqualified here, while the same join in the legal-person query
            // names it b.ThoiDiemHinhThanh.
            str += "  DonDangKy c Where a.NguoiSuaID =  ThoiDiemHinhThanh ";
            str = str + "  and b.DonViChinhSua = c.oid and b.XaID = " + strXaID;
            str += "  and a.XaID = b.XaID ";
            str += " group by a.NguoiID, c.DonDangKyID  ";
            str += " order by a.NguoiID ";

            ExecuteQueryDataSet(str);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                    // A DBNull DonDangKyID converts to an empty string, so that row gets no insert
                    // but still advances the progress bar.
                    if (r["DonDangKyID"].ToString() != "")
                    {
                        string str1 = "Insert into NguoiDonDangKy(NguoiID,DonDangKyID, TrangThai)";
                        str1 = str1 + " Values(" + r["NguoiID"].ToString();
                        str1 = str1 + " ," + r["DonDangKyID"].ToString();
                        str1 += ", 1)";
                        NewExecuteSQLQuery(str1);
                    }
                    this.currentProgress = this.currentProgress + 1;
                    if (this.currentProgress > 1000)
                    {
                        this.currentProgress = 0;
                        this.progressBar1.Value = 0;
                    }
                    this.progressBar1.PerformStep();
                }
            }

            //nguoi phap ly
            str = " select a.NguoiID, c.GiayChungNhanID, c.SoHieuGiayChungNhan ";
            str += " from Nguoi a, ThuaDat b, GiayChungNhan c ";
            str += "  Where a.NguoiSuaID =  b.ThoiDiemHinhThanh ";
            str += "  and b.ThuaDatID = c.DonViChinhSua ";
            str = str + " and a.XaID = b.XaId and a.XaID = " + strXaID;
            str += " group by a.NguoiID, c.GiayChungNhanID, c.SoHieuGiayChungNhan  ";
            str += " order by a.NguoiID ";

            ExecuteQueryDataSet(str);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                    str = "Insert into NguoiPhapLy( XaID, NguoiID,";
                    str += " GiayChungNhanID,GiayChungNhanNguoiDaiDienID, SoPhapLy, laNguoiDaiDien, DaCongNhanPhapLy, TrangThai)";
                    str = str + " Values( " + strXaID;
                    str = str + ", " + r["NguoiID"].ToString() + ", " + r["GiayChungNhanID"].ToString();
                    // The certificate ID is written a second time as GiayChungNhanNguoiDaiDienID.
                    str = str + ", " + r["GiayChungNhanID"].ToString();
                    if (r["SoHieuGiayChungNhan"].ToString() != "")
                    {
                        // Numbers under 50 characters are kept whole, and longer ones are cut to
                        // their first 48. A 60-character number becomes 48 characters, and so does
                        // one of exactly 50. Quotes are doubled after the cut, so escaping does
                        // not count toward the length.
                        if (r["SoHieuGiayChungNhan"].ToString().Length < 50)
                        {
                            str = str + ", N'" + r["SoHieuGiayChungNhan"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            str = str + ", N'" + r["SoHieuGiayChungNhan"].ToString().Substring(0, 48).Replace("'", "''") + "'";
                        }
                    }
                    else
                    {
                        // An empty number, including DBNull, is stored as SQL null.
                        str += ", null ";
                    }
                    // The trailing 1s set laNguoiDaiDien, DaCongNhanPhapLy and TrangThai, so every
                    // inserted person is flagged as representative.
                    str += " ,1, 1 ,1)";

                    NewExecuteSQLQuery(str);
                    this.currentProgress = this.currentProgress + 1;
                    if (this.currentProgress > 1000)
                    {
                        this.currentProgress = 0;
                        this.progressBar1.Value = 0;
                    }
                    this.progressBar1.PerformStep();
                }
            }
        }
        /// <summary>
        /// Inserts land-origin rows per land-use record and a note row per certificate, normalizes
        /// combined land-use codes, copies qtsd, and finally nulls the link columns used across
        /// this class.
        /// </summary>
        private void UpdateNguonGocGiaoDat()
        {
            //Nguồn gốc giao đất
            str = " select a.SoHieu, a.DaMucDichSuDungID, b.ThuaDatID ";
            str += " from DaMucDichSuDung a, ThuaDat b ";
            // SoHieu != '0' also drops rows whose SoHieu is null, because a comparison with null
            // is never true in SQL.
            str += "  Where a.ThuaDatID =  b.ThuaDatID and SoHieu != '0' ";
            str = str + " and a.XaID = b.XaId and a.XaID = " + strXaID;
            ExecuteQueryDataSet(str);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                    // The SoHieu text is split, and elements 0 and 1 are read, so the split must
                    // return at least two elements. Each part goes through ThaydoiLoaiNguonGocsd,
                    // and an empty result means no insert. One land-use record therefore yields
                    // zero, one or two NguonGocGiaoDat rows.
                    string strLoaiSud = TachLoaiNguonGocSudung(r["SoHieu"].ToString())[0];
                    string strLoaiSu = TachLoaiNguonGocSudung(r["SoHieu"].ToString())[1];
                    strLoaiSud = ThaydoiLoaiNguonGocsd(strLoaiSud);
                    if (strLoaiSud != "")
                    {
                        str = "Insert into NguonGocGiaoDat(LoaiNguonGocSuDungDatID,";
                        str += " ThuaDatID,DaMucDichSuDungID, TrangThai)";
                        str = str + " Values( " + strLoaiSud;
                        str = str + ", " + r["ThuaDatID"].ToString();
                        str = str + ", " + r["DaMucDichSuDungID"].ToString();
                        str += " , 1)";

                        NewExecuteSQLQuery(str);

                    }

                    // The second code is tested for empty both before and after mapping.
                    if (strLoaiSu != "")
                    {
                        strLoaiSu = ThaydoiLoaiNguonGocsd(strLoaiSu);
                        if (strLoaiSu != "")
                        {
                            str = "Insert into NguonGocGiaoDat(LoaiNguonGocSuDungDatID,";
                            str += " ThuaDatID,DaMucDichSuDungID, TrangThai)";
                            str = str + " Values( " + strLoaiSu;
                            str = str + ", " + r["ThuaDatID"].ToString();
                            str = str + ", " + r["DaMucDichSuDungID"].ToString();
                            str += " , 1)";

                            NewExecuteSQLQuery(str);
                        }
                    }

                    this.currentProgress = this.currentProgress + 1;
                    if (this.currentProgress > 1000)
                    {
                        this.currentProgress = 0;
                        this.progressBar1.Value = 0;
                    }
                    this.progressBar1.PerformStep();
                }
            }
            //Update ghi chu giay chung nhan
            str = " select * ";
            // Every certificate of the commune gets one note row, even when GhiChuTrang2 is blank,
            // in which case the note text is null.
            str = str + " from GiayChungNhan Where XaID = " + strXaID;

            ExecuteQueryDataSet(str);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                    str = "Insert into GhiChuGiayChungNhan(giayChungNhanId,";
                    str += " noiDungGhiChu,conHieuLuc, TrangThai)";
                    str = str + " Values( " + r["giayChungNhanId"].ToString();
                    if (r["GhiChuTrang2"].ToString().Trim() != "")
                    {
                        // Trimmed notes under 255 characters are kept, and longer ones keep their
                        // first 252. A 300-character note is stored as 252 characters.
                        if (r["GhiChuTrang2"].ToString().Trim().Length < 255)
                        {
                            str = str + ", N'" + r["GhiChuTrang2"].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            str = str + ", N'" + r["GhiChuTrang2"].ToString().Trim().Substring(0, 252).Replace("'", "''") + "'";
                        }
                    }
                    else
                    {
                        str += ", null";
                    }
                    
                    // conHieuLuc and TrangThai are both set to 1.
                    str += " , 1 , 1)";

                    NewExecuteSQLQuery(str);
                    this.currentProgress = this.currentProgress + 1;
                    if (this.currentProgress > 1000)
                    {
                        this.currentProgress = 0;
                        this.progressBar1.Value = 0;
                    }
                    this.progressBar1.PerformStep();
                }
            }
            // These updates have no XaID filter and change every ThuaDat row. The first four strip
            // a leading '+' from a single code. The rest reorder combined codes so ONT or ODT
            // comes first, so 'CLN+ONT' becomes 'ONT+CLN'.
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'CLN' Where MucDichSuDungGhep = N'+CLN' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'BHK' Where MucDichSuDungGhep = N'+BHK' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'HNK' Where MucDichSuDungGhep = N'+HNK' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT' Where MucDichSuDungGhep = N'+ONT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT+CLN' Where MucDichSuDungGhep = N'CLN+ONT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT+HNK' Where MucDichSuDungGhep = N'HNK+ONT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT+BHK' Where MucDichSuDungGhep = N'BHK+ONT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT+NHK' Where MucDichSuDungGhep = N'NHK+ONT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT+RSX' Where MucDichSuDungGhep = N'RSX+ONT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT+LUA' Where MucDichSuDungGhep = N'LUA+ONT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ODT+CLN' Where MucDichSuDungGhep = N'CLN+ODT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ODT+HNK' Where MucDichSuDungGhep = N'HNK+ODT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ODT+BHK' Where MucDichSuDungGhep = N'BHK+ODT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ODT+NHK' Where MucDichSuDungGhep = N'NHK+ODT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT+TMD' Where MucDichSuDungGhep = N'TMD+ONT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ODT+TMD' Where MucDichSuDungGhep = N'TMD+ODT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT+LUK' Where MucDichSuDungGhep = N'LUK+ONT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT+LUA' Where MucDichSuDungGhep = N'LUA+ONT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT+NTS' Where MucDichSuDungGhep = N'NTS+ONT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT+CLN+LUK' Where MucDichSuDungGhep = N'CLN+LUK+ONT' ");
            NewExecuteSQLQuery("update ThuaDat set MucDichSuDungGhep = N'ONT+CLN+NTS' Where MucDichSuDungGhep = N'CLN+NTS+ONT' ");

            // NguonGocHinhThanh takes qtsd's value before a later step sets qtsd to null.
            // Reversing these two steps would copy nulls.
            NewExecuteSQLQuery("update ThuaDat set NguonGocHinhThanh = qtsd");
            // Each cleanup runs in its own try with an empty catch, so an exception from one
            // statement is ignored and the next still runs. None is limited to the current
            // commune, and any method above that runs afterwards finds no matches on these
            // columns.
            try
            {
                bool chk17 = NewExecuteSQLQuery("update GiayChungNhan set nguoiThamDinhId = null, soToTrinh = null ");
            }
            catch { }

            try
            {
                // NguoiSuaID was the key joined to ThuaDat.ThoiDiemHinhThanh in UpdateNguoiPhapLy,
                // and chuaXacDinhGioiTinh2 is reset to 0 here as well.
                bool chk18 = NewExecuteSQLQuery("update Nguoi set NguoiSuaID = null, chuaXacDinhGioiTinh2 = 0 ");
            }
            catch { }

            try
            {
                bool chk19 = NewExecuteSQLQuery("update ThuaDat set ChuaGiaoDat = 1, ThoiDiemHinhThanh = null, hinhTheThuaDat = null , Tdsdd = null ");
            }
            catch { }

            try
            {
                // DonDangKy.oid was the target of ThuaDat.DonViChinhSua in the registrant join.
                bool chk20 = NewExecuteSQLQuery("update DonDangKy set oid = null, SaoLuuID = null  ");
            }
            catch { }

            try
            {
                bool chk21 = NewExecuteSQLQuery("update ThuaDat set  qtsd = null, donViChinhSua = null, hinhTheThuaDat = null  ");
            }
            catch { }

            try
            {

                bool chk22 = NewExecuteSQLQuery("update DaMucDichSuDung set oid = null   ");
            }
            catch { }

            try
            {
                NewExecuteSQLQuery("update DaMucDichSuDung set SoHieu = null   ");
            }
            catch { }

            try
            {

                bool chk23 = NewExecuteSQLQuery("update SoHieuGiayChungNhan set oid = null ");
            }
            catch { }


            try
            {
                // GiayChungNhan.DonViChinhSua was the link to ThuaDatID in the legal-person join.
                bool chk24 = NewExecuteSQLQuery("update GiayChungNhan set DonViChinhSua = null, oid = null, FontIndex = null   ");

            }
            catch { }
            try
            {
                bool chk25 = NewExecuteSQLQuery("update DondangKy set dieuKienDonDangKy = null  ");
            }
            catch { }
        }
    }
}
