/*
 * Copies the land parcels of one map sheet into the target parcel table and creates a placeholder
 * owner row for each parcel it writes, then brings registration data and missing owners up to
 * date. ThucHienChuyenDoi reads source rows through RunSQL and dssheet, builds one ThuaDat INSERT
 * per row with fixed defaults, and numbers owners upward from GetMax() + 1. UpdateDDK copies one
 * registration application onto the matching parcel. UpdateCSD adds a placeholder owner for every
 * parcel whose Ma_CSD has no CHUSD row. The methods share the form fields dssheet, dt, strSQL,
 * database and progressBar1.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;
namespace LIS
{
    public partial class frmLayThongTinTugCadas : Form
    {
        #region Function

        
        private void ThucHienChuyenDoi(string SoHieuBan)
        {
            long CSDID = 0;
            // Each parcel written gets its own owner id, starting one past GetMax() and rising by
            // one per attempted insert.
            CSDID = GetMax() + 1;
            string OwnerID = "";
            // SoHieuBan is appended without quotes, so the sheet value is compared as a number.
            string sql = " select * from ThuaDat Where SoHieuToBanDo = " + SoHieuBan;
            this.RunSQL(sql);
            if (dssheet.Tables.Count > 0)
            {
                // This fills the form-level dt, not a local table as in UpdateDDK.
                dt = dssheet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        #region Thua Dat
                        // There are 24 columns here, and the VALUES list below must give exactly
                        // 24 values in the same order, because each value is matched to a column
                        // only by its position.
                        string sqltd = "Insert into ThuaDat(Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dia_Danh, Dien_Tich, DienTichCu,  "
                                           + " HinhThucSoHuu, ToCu, ThuaCu, MDSDCu, DienTichPhapLy,  "
                                           + " NguonGocTat, NguonGoc, ThoiDiemSuDungDat,NghiaVuTaiChinh,  "
                                           + " Ma_MDSD, dadangKy,  "
                                           + " SoPhatHanhCu, NgayCapCu, soVaoSoGCNCu , NguonGocSuDungCu, GiayToKemTheo,  "
                                           + " DuDieuKienCapGiay )";
                        // The computed CSDID goes into Ma_CSD, which links the parcel to the CHUSD
                        // row inserted after it.
                        sqltd += " Values( '" + GlobalDefining.strMaXa + "', '" + CSDID + "'";
                        // Số hiệu bản đồ
                        if (dr["soHieuToBanDo"].ToString() != "")
                        { sqltd += ", " + NumberLiteral(dr["soHieuToBanDo"].ToString()); }
                        else { sqltd += ", 0 "; }

                        // Số hiệu thửa đất
                        if (dr["soThuTuThua"].ToString() != "")
                        { sqltd += ",'" + EscapeQuotes(dr["soThuTuThua"].ToString()) + "' "; }
                        else { sqltd += ", 0 "; }

                        // Địa chỉ đất
                        if (dr["DiaChiDat"].ToString() != "")
                        {
                            string strDiaChi = dr["DiaChiDat"].ToString();
                            // Addresses of 248 characters or more are cut to their first 248. For
                            // example, 300 characters become 248. Quotes are doubled after the
                            // cut.
                            if (strDiaChi.Length < 248)
                            {
                                if (strDiaChi != "")
                                { sqltd += ",'" + strDiaChi.Replace("'", "''") + "' "; }
                                else { sqltd += ", null "; }
                            }
                            else
                            {
                                sqltd += ",'" + strDiaChi.Substring(0, 248).Replace("'", "''") + "' ";
                            }
                        }
                        else { sqltd += ", null "; }

                        // Diện tích đất
                        if (dr["dienTich"].ToString() != "")
                        { sqltd += ",'" + EscapeQuotes(dr["dienTich"].ToString()) + "' "; }
                        else { sqltd += ", 0 "; }

                        // Diện tích cũ
                        if (dr["dienTichCu"].ToString() != "")
                        { sqltd += ",'" + EscapeQuotes(dr["dienTichCu"].ToString()) + "' "; }
                        else { sqltd += ", null "; }

                        // Hình thức sở hữu
                        sqltd += ", 5 ";

                        // Số tờ cũ
                        if (dr["soHieuToBanDoCu"].ToString() != "")
                        { sqltd += ", '" + EscapeQuotes(dr["soHieuToBanDoCu"].ToString()) + "'"; }
                        else
                        {
                            sqltd += ", null ";
                        }

                        // Số thửa cũ
                        if (dr["soThuTuThuaCu"].ToString() != "")
                        { sqltd += ",'" + EscapeQuotes(dr["soThuTuThuaCu"].ToString()) + "' "; }
                        else
                        {
                            sqltd += ", null ";
                        }

                        // Mục đích sử dụng cũ
                        if (dr["MucDichSuDungCu"].ToString() != "")
                        { sqltd += ",'" + EscapeQuotes(dr["MucDichSuDungCu"].ToString()) + "' "; }
                        else { if (dr["loaiDatCu"].ToString() != "") { sqltd += ",'" + EscapeQuotes(dr["loaiDatCu"].ToString()) + "' "; } else { sqltd += ", null "; } }

                        //Diện tích pháp lý
                        if (dr["dienTichPhapLy"].ToString() != "")
                        { sqltd += ",'" + EscapeQuotes(dr["dienTichPhapLy"].ToString()) + "' "; }
                        else { sqltd += ", 0 "; }

                        //Nguồn gốc tạo lập
                        sqltd += ", 'CNQ-KTT' ";
                        // Nguồn gốc sử dụng đất
                        sqltd += ", 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' ";

                        // thời điểm sử dụng đất

                        if (dr["thoiDiemHinhThanh"].ToString() != "")
                        { sqltd += ",'" + EscapeQuotes(dr["thoiDiemHinhThanh"].ToString()) + "' "; }
                        else { sqltd += ", null "; }

                        // Mã thửa đất
                        if (dr["ThuaDatID"].ToString() != "")
                        { sqltd += ", '" + EscapeQuotes(dr["ThuaDatID"].ToString()) + "'"; }
                        else
                        {
                            // This is the sixteenth value, so by position it fills
                            // NghiaVuTaiChinh. An empty ThuaDatID is written as the string '-1'.
                            sqltd += ", '-1' ";
                        }

                        // Mục đích ghép
                        if (dr["MucDichSuDungGhep"].ToString() != "")
                        { sqltd += ",'" + EscapeQuotes(dr["MucDichSuDungGhep"].ToString()) + "' "; }
                        else
                        {
                            // This value fills Ma_MDSD. An empty MucDichSuDungGhep defaults to
                            // 'BCS'.
                            sqltd += ", 'BCS' ";
                        }
                        // Đã đăng ký
                        if (dr["dondangkyID"].ToString().Trim() != "")
                        {
                            // dadangKy is true only when the row has a non-blank dondangkyID after
                            // trimming.
                            sqltd += ",  True  ";
                        }
                        else { sqltd += ",  False  "; }
                        //Gán số phát hành cũ
                        if (dr["soPhatHanhCu"].ToString().Trim() != "")
                        { sqltd += ",  '" + EscapeQuotes(dr["soPhatHanhCu"].ToString().Trim()) + "' "; }
                        else { sqltd += ", null "; }
                        // Ngày cấp cũ
                        if (dr["NgayCapGiayCu"].ToString().Trim() != "")
                        { sqltd += ",  '" + EscapeQuotes(Get_Date((dr["NgayCapGiayCu"].ToString().Trim())).ToString()) + "' "; }
                        else { sqltd += ", null "; }
                        // Vào sổ số
                        if (dr["soVaoSoCu"].ToString().Trim() != "")
                        { sqltd += ",  '" + EscapeQuotes(dr["soVaoSoCu"].ToString().Trim()) + "' "; }
                        else { sqltd += ", null "; }
                        // Nguồn gốc sử dụng cũ
                        if (dr["NguonGocSuDungCu"].ToString().Trim() != "")
                        { sqltd += ",  '" + EscapeQuotes(dr["NguonGocSuDungCu"].ToString().Trim()) + "' "; }
                        else { sqltd += ", null "; }
                        // Giấy tờ kèm theo
                        if (dr["loaiGiayToHienCo"].ToString().Trim() != "")
                        { sqltd += ",  '" + EscapeQuotes(dr["loaiGiayToHienCo"].ToString().Trim()) + "' "; }
                        else { sqltd += ", null "; }
                        // Đủ điều kiện cấp giấy
                        sqltd += ", True ) ";
                        #endregion
                        // OwnerID holds the previous row's soThuTuThua, or an empty string on the
                        // first row. This test passes unless that value equals both the current
                        // sheet number and the current parcel number.
                        if (OwnerID != dr["soHieuToBanDo"].ToString() || OwnerID != dr["soThuTuThua"].ToString())
                        {
                            // The parcel is written only when DMS returns false for this sheet and
                            // parcel number.
                            if (!DMS(dr["soHieuToBanDo"].ToString(), dr["soThuTuThua"].ToString()))
                            {
                                bool bOk = database.DoSQL(sqltd);
                                // The owner row is inserted only when the parcel insert succeeded,
                                // so no owner row is left without its parcel.
                                if (bOk)
                                {
                                    ///Chu su dung moi
                                    #region
                                    strSQL = " INSERT INTO CHUSD(Ma_CSD, Ma_Xa,   HO_CSD, TEN_CSD, MA_DTSD,";
                                    strSQL += "  DN, ChuHo, VoChong,";
                                    strSQL += " codeten89,  QuocTich )";
                                    strSQL += " Values( '" + CSDID + "', '" + GlobalDefining.strMaXa + "'  ";

                                    // The owner gets '.' as family and given name, '1' as MA_DTSD,
                                    // true for DN, ChuHo and VoChong, 0 for codeten89 and 'Việt
                                    // Nam' as nationality, giving ten values for ten columns.
                                    strSQL += ", '.', '.' , '1', True, True, True, 0, 'Việt Nam' ) ";
                                    bool bOke = database.DoSQL(strSQL);
                                    #endregion
                                }
                                // The id advances after every attempted parcel insert, whether or
                                // not it succeeded, so a failed row uses up its id.
                                CSDID++;
                            }
                        }
                        OwnerID = dr["soHieuToBanDo"].ToString();
                        // This overwrites the sheet number set on the line above, so the check at
                        // the next row compares only against this parcel number.
                        OwnerID = dr["soThuTuThua"].ToString();
                    }
                }
            }
        }

        private void UpdateDDK(string strDondangkyID, string strTBan, string strSoThua)
        {
            string sql = " select  *   ";
            sql += " from DonDangKy ";
            // The application id is appended unquoted, so it must be numeric text.
            sql += " Where DonDangKyID = " + strDondangkyID;
            this.RunSQL(sql);
            if (dssheet.Tables.Count > 0)
            {
                DataTable dt = dssheet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    int Iot = 0;
                    int iLoaiDon = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        // A missing or unparsable dotDangKyID leaves Iot at 0, and the update then
                        // sets MSDotDangKy to null.
                        int.TryParse(dr["dotDangKyID"].ToString(),out Iot);
                        // The kind is reset for each row. "cấp đổi" gives 1, "biến động" or "đăng
                        // ký biến động" give 2, and any other value gives 0. The match ignores
                        // surrounding spaces and letter case.
                        iLoaiDon = 0;

                        ///Cap doi
                        if (dr["LoaiDon"].ToString().Trim().ToLower() == "cấp đổi")
                        {
                            iLoaiDon = 1;
                        }
                        //Dang ky bien dong
                        if (dr["LoaiDon"].ToString().Trim().ToLower() == "biến động" || dr["LoaiDon"].ToString().Trim().ToLower() == "đăng ký biến động")
                            iLoaiDon = 2;

                        #region Cap nhat thong tin cho thua dat

                        strSQL = "Update ThuaDat set ";
                        if (Iot != 0)
                        {
                            strSQL = strSQL + " MSDotDangKy = " + Iot + " ";
                        }
                        else { strSQL = strSQL + " MSDotDangKy = null "; }

                        // NgayDangKyLanDau is set only when the source date is non-empty, so an
                        // empty date leaves the existing value alone.
                        if (dr["NgayDangKy"].ToString() != "")
                        { strSQL = strSQL + ", NgayDangKyLanDau = '" + Get_Date(dr["NgayDangKy"].ToString()) + "' "; }
                        strSQL = strSQL + ", LoaiDon = " + iLoaiDon + "   ";
                        strSQL = strSQL + ", DaDangKy = True ";
                        if ((dr["dudieukien"].ToString() != "1") || (dr["dudieukien"].ToString() != "True")   )
                        {
                            strSQL = strSQL + ", dudieukiencapgiay =  True ";
                        }
                        // The parcel is found by sheet, parcel number and the current Ma_Xa.
                        // strTBan and strSoThua are appended unquoted.
                        strSQL = strSQL + "  Where SH_BD = " + strTBan + " and Ma_Thua = " + strSoThua;
                        strSQL = strSQL + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                        #endregion
                        bool bTb = database.DoSQL(strSQL);
                        // The bar counts up by one per row and wraps to 0 once it reaches 100, so
                        // it shows activity rather than a true fraction done.
                        if (progressBar1.Value< 100)
                        {
                            progressBar1.Value = progressBar1.Value + 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }
                }
                dt.Dispose();
            }
        }

        private void UpdateCSD()
        {
         
            // This local strSQL hides the form field of the same name, and the query runs through
            // database.ConnectDB and oDataSet rather than RunSQL and dssheet.
            string strSQL = " SELECT Ma_CSD, SH_BD, Ma_Thua   from ThuaDat Where Ma_CSD not in (Select Ma_CSD from ChuSD) ";
            strSQL += "   order by SH_BD, Ma_Thua";
            database.ConnectDB(strSQL);
            if (database.oDataSet.Tables.Count > 0)
            {
                dt = database.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                      
                        #region
                        strSQL = " INSERT INTO CHUSD(Ma_CSD, Ma_Xa,   HO_CSD, TEN_CSD, MA_DTSD, Gioi_Tinh,";
                        strSQL += " Dia_Chi, Dia_DanhO,   DN, ChuHo, VoChong,";
                        strSQL += "   QuocTich )";
                        // The existing Ma_CSD is reused as the owner id, so each selected parcel
                        // becomes linked to its new CHUSD row.
                        strSQL += " Values( '" + EscapeQuotes(dr["Ma_CSD"].ToString().Trim()) + "', '" + GlobalDefining.strMaXa + "'  ";

                        strSQL += ", '.' , '.' , '1', True, null, null, False, False, True    ";
                        strSQL += ", 'Việt Nam' )";
                        string strsqlok = strSQL;
                        bool bOke = database.DoSQL(strSQL);
                        #endregion
                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value = progressBar1.Value + 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }
                }
            }
        }

        private static string EscapeQuotes(string value)
        {
            // Doubling each single quote lets the value sit inside an SQL string literal. For
            // example, a'b becomes a''b.
            return value.Replace("'", "''");
        }

        private static string NumberLiteral(string value)
        {
            decimal number;
            // Leading and trailing spaces, a sign and a decimal point are accepted, but thousands
            // separators are not. For example, " 7 " becomes 7, while "1,5" or "12a" are quoted as
            // text.
            if (decimal.TryParse(value, NumberStyles.Integer | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return value.Trim();
            }
            return "'" + EscapeQuotes(value) + "'";
        }

        private int GetIDLoaiDat(int LoaiDat)
        {
            // Codes 25, 26, 28 and 29 map to 1, 2, 3 and 11. Any other code passes through
            // unchanged but is capped at 11. For example, 5 stays 5, 27 becomes 11, and a negative
            // code is returned as is.
            int IDMDSD = LoaiDat;
            switch (LoaiDat)
            {
                case 25: IDMDSD = 1; break;
                case 26: IDMDSD = 2; break;
                case 28: IDMDSD = 3; break;
                case 29: IDMDSD = 11; break;
            }
            if (IDMDSD > 11) IDMDSD = 11;
            return IDMDSD;
        }
        #endregion
    }
}
