/*
 * Looks up values in the land-records database: whether a certificate or register number exists,
 * the IDs of parcels, communes, land-use origins and land-use purposes, the highest IDs in several
 * tables, and stored paper paths; it also turns date strings into yyyy/mm/dd text and maps
 * relationship codes. Most lookups build a SQL string, run it through DocDuLieuSQL, and then read
 * the first row of the first table in the shared dsKetQua field, returning a fixed default such as
 * "0" when nothing matches. GetHoSoID and both GetPaperPath overloads read oProcessDB.oDataSet
 * instead. The methods share the fields dsKetQua, dtKetQua and strQuery, so each lookup overwrites
 * what the previous one left there. Queries that filter on the commune append strIDXa, which must
 * already be set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using LIS.Components;

namespace LIS
{
    public partial class frmViLis : Form
    {
        #region bien tinh nang

        /// <summary>
        /// EscapeSql Nhan doi dau nhay don de chen gia tri vao chuoi SQL
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each quote keeps the value inside a '...' SQL literal, so O'Neil becomes
            // O''Neil; a null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #region GiayChungNhan

        /// <summary>
        /// KiemTraTonTaiSoSoHoa Kiem tra ton tai so hoa
        /// </summary>
        /// <param name="strSoPhatHanh">Số phát hành</param>
        /// <returns>true: Tồn tại, false: Không tồn tại</returns>

        private bool KiemTraTonTaiSoSoHoa(string strSoPhatHanh)
        {
            // The result stays false unless the query below returns at least one row.
            bool status = false;
            // A null number is treated as "0". "0" skips the query entirely and returns false. The
            // check runs before trimming, so " 0" is still queried.
            if (strSoPhatHanh == null)
                strSoPhatHanh = "0";
            if (strSoPhatHanh != "0")
            {
                // The N'' prefix sends the number as Unicode text. strIDXa is appended unquoted,
                // which limits the match to the current commune.
                string strSQL = "SELECT GiayChungNhanID from GiayChungNhan Where ";
                strSQL += " soPhatHanh = N'" + EscapeSql(strSoPhatHanh.Trim()) + "'";
                strSQL += " and XaID = " + strIDXa;

                DocDuLieuSQL(strSQL);
                // A result with no table, or a table with no rows, leaves status false. Only the
                // row count matters, not the ID.
                if (dsKetQua.Tables.Count > 0)
                {
                    dtKetQua = dsKetQua.Tables[0];
                    if (dtKetQua.Rows.Count > 0)
                    {
                        status = true;
                    }
                    // The shared dtKetQua is disposed here, so its contents cannot be read after
                    // this method returns.
                    dtKetQua.Dispose();
                }
            }
            return status;
        }

        /// <summary>
        /// KiemTraTonTaiSoHoa 
        /// </summary>
        /// <param name="strSoPhatHanh">so phat hanh</param>
        /// <param name="strSoVaoSoGCN">so vao so</param>
        /// <returns>true: Tồn tại, false: Không tồn tại</returns>

        private bool KiemTraTonTaiSoHoa(string strSoPhatHanh, string strSoVaoSoGCN)
        {
            // A null issuance number becomes "0", which is not "", so the query still filters on
            // soPhatHanh = '0'.
            bool status = false;
            if (strSoPhatHanh == null)
                strSoPhatHanh = "0";

            string strSQL = "SELECT GiayChungNhanID from GiayChungNhan Where ";
            // An empty issuance number drops that filter, and the match then rests on the register
            // number alone. For example, ("", x) gives "soVaoSo = <formatted x> and XaID = ...".
            if (strSoPhatHanh != "")
            {
                strSQL += " soPhatHanh = N'" + EscapeSql(strSoPhatHanh.Trim()) + "'";
                // The output of CatSoThanhChuoi is appended without quotes, so
                // it has to form a valid SQL value by itself.
                strSQL += " and soVaoSo = " + CatSoThanhChuoi(strSoVaoSoGCN);
            }
            else
            {
                strSQL += " soVaoSo = " + CatSoThanhChuoi(strSoVaoSoGCN);
            }
            // Both branches end with the commune filter, so a match in another commune does not
            // count.
            strSQL += " and XaID = " + strIDXa;

            DocDuLieuSQL(strSQL);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    status = true;
                }
                dtKetQua.Dispose();
            }
            return status;
        }

        /// <summary>
        /// KiemTraTonTaiSoVaoSo 
        /// </summary>
        /// <param name="strSoVaoSoGCN"> So vao so</param>
        /// <returns>true: Tồn tại, false: không tồn tại</returns>

        private bool KiemTraTonTaiSoVaoSo(string strSoVaoSoGCN)
        {
            bool status = false;
            string strSQL;

            // This check is not limited to the current commune by XaID, unlike KiemTraTonTaiSoHoa.
            // Any register-number row in the table counts as a match.
            strSQL = "SELECT SoVaoSoGiayChungNhanID from SoVaoSoGiayChungNhan Where soVaoSo = " + CatSoThanhChuoi(strSoVaoSoGCN) + "";

            DocDuLieuSQL(strSQL);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    status = true;
                }
                dtKetQua.Dispose();
            }

            return status;
        }

        #endregion

        #region LoaiNguonGocSuDungDat
        /// <summary>
        /// kiemTraNguonGocSuDungDat
        /// </summary>
        /// <param name="strNguonGocSD"></param>
        /// <returns>true: Tồn tại, false: Không tồn tại</returns>

        private bool kiemTraNguonGocSuDungDat(string strNguonGocSD)
        {
            bool status = false;
            string strSQL;

            // Trim is called on the code, so the caller must not pass null. SELECT * is used, but
            // only whether a row comes back decides the result.
            strSQL = "SELECT * from LoaiNguonGocSuDungDat Where maNguonGocSuDungDat = '" + EscapeSql(strNguonGocSD.Trim()) + "'";
            DocDuLieuSQL(strSQL);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    status = true;
                }
                dtKetQua.Dispose();
            }
            return status;
        }
        /// <summary>
        /// KhoiTaoLoaiNguonGocSuDungDat
        /// </summary>
        private void KhoiTaoLoaiNguonGocSuDungDat()
        {
            // Seeds seven fixed origin codes into LoaiNguonGocSuDungDat. Each code is checked just
            // before its own insert, so calling this again adds only the codes that are missing
            // and never duplicates one. Every inserted row has NguonGocMoi = 1 and trangThai = 1.
            // Each insert reuses the shared strQuery field and runs through ThucThiSQL.
            if (kiemTraNguonGocSuDungDat("NCQ-CNQ") == false)
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat, NguonGocMoi,  trangThai  )  values ";
                strQuery += " ('NCQ-CNQ', N'Nhận chuyển nhượng đất được công nhận quyền sử dụng đất' , 1, 1) ";
                ThucThiSQL(strQuery);
            }
            if (kiemTraNguonGocSuDungDat("NCQ-CNQ-CTT") == false)
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat, NguonGocMoi, trangThai  )  values ";
                strQuery += " ('NCQ-CNQ-CTT', N'Nhận chuyển nhượng đất được công nhận QSDĐ như giao đất có thu tiền sử dụng đất', 1 , 1) ";
                ThucThiSQL(strQuery);
            }
            if (kiemTraNguonGocSuDungDat("NCQ-CNQ-KTT") == false)
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat,NguonGocMoi,  trangThai  )  values ";
                strQuery += " ('NCQ-CNQ-KTT', N'Nhận chuyển nhượng đất được công nhận QSDĐ như giao đất không thu tiền sử dụng đất', 1 , 1) ";
                ThucThiSQL(strQuery);
            }
            if (kiemTraNguonGocSuDungDat("NCQ-DG-CTT") == false)
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat, NguonGocMoi, trangThai  )  values ";
                strQuery += " ('NCQ-DG-CTT', N'Nhận chuyển nhượng đất được Nhà nước giao đất có thu tiền sử dụng đất', 1 , 1) ";
                ThucThiSQL(strQuery);
            }
            if (kiemTraNguonGocSuDungDat("NCQ-DG-KTT") == false)
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat, NguonGocMoi, trangThai  )  values ";
                strQuery += " ('NCQ-DG-KTT', N'Nhận chuyển nhượng đất được Nhà nước giao đất không thu tiền sử dụng đất', 1 , 1) ";
                ThucThiSQL(strQuery);
            }
            if (kiemTraNguonGocSuDungDat("NCQ-DT-THN") == false)
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat, NguonGocMoi,  trangThai  )  values ";
                strQuery += " ('NCQ-DT-THN', N'Nhận chuyển nhượng đất được Nhà nước cho thuê đất trả tiền hàng năm', 1 , 1) ";
                ThucThiSQL(strQuery);
            }

            if (kiemTraNguonGocSuDungDat("NCQ-DT-TML") == false)
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat, NguonGocMoi,  trangThai  )  values ";
                strQuery += " ('NCQ-DT-TML', N'Nhận chuyển nhượng đất được Nhà nước cho thuê đất trả tiền một lần' , 1 , 1) ";
                ThucThiSQL(strQuery);
            }
        }
        #endregion
        #region ThuaDat

        /// <summary>
        /// Hàm GetThuaID : Lấy ID của thửa chính
        /// </summary>
        /// <returns></returns>

        private string GetThuaID()
        {
            // Returns the highest ThuaDatID across the whole table, not per commune. An empty
            // table makes MAX return NULL, whose text is "", so "0" is returned.
            string strGetThuaID = "0";
            string strSQL = "SELECT Max(ThuaDatID) as maxThua from ThuaDat";
            DocDuLieuSQL(strSQL);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["maxThua"].ToString() != "")
                    {
                        strGetThuaID = dtKetQua.Rows[0]["maxThua"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return strGetThuaID;
        }
        /// <summary>
        /// Hàm GetHoSoID : Lấy MSXa lớn nhất của hồ sơ quét
        /// </summary>
        /// <returns></returns>

        private string GetHoSoID()
        {
            string strGetThuaID = "0";
            // This reads through oProcessDB rather than the helper the
            // other lookups use. NULL from an empty table also ends as "0".
            string strSQL = "SELECT Max(MSXa) as maxThua from HoSoQuet";
            // This overwrites oProcessDB.oDataSet. The table is held in a local variable, so
            // dsKetQua and dtKetQua are left untouched.
            oProcessDB.ConnectDB(strSQL);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable tblHoSo = oProcessDB.oDataSet.Tables[0];
                if (tblHoSo.Rows.Count > 0)
                {
                    if (tblHoSo.Rows[0]["maxThua"].ToString() != "")
                    {
                        strGetThuaID = tblHoSo.Rows[0]["maxThua"].ToString();
                    }
                }
                tblHoSo.Dispose();
            }
            return strGetThuaID;
        }
        /// <summary>
        /// Ham: GetThuaID
        /// Tim theo so hieu to va so hieu thua de tra ra ID cua thua
        /// </summary>
        /// <param name="strSoHieuTo">So hieu to</param>
        /// <param name="strSoHieuThua">So hieu thua dat</param>
        /// <returns>ID cua thua</returns>
        private string GetThuaID(string strSoHieuTo, string strSoHieuThua)
        {
            // The default "0" is returned both when nothing matches and when an input is not a
            // number.
            string strThuaID = "0";
            long lngSoHieuTo, lngSoHieuThua;
            // Both inputs must parse as long, or the method returns "0" without querying. Only the
            // parsed numbers reach the SQL text, so ("12", "045") becomes SoHieuToBanDo = 12 and
            // SoThuTuThua = 45.
            if (!long.TryParse(strSoHieuTo, out lngSoHieuTo) || !long.TryParse(strSoHieuThua, out lngSoHieuThua))
            {
                return strThuaID;
            }
            string strSQL = "SELECT ThuaDatID from ThuaDat Where SoHieuToBanDo = " + lngSoHieuTo + " and SoThuTuThua = " + lngSoHieuThua;
            // The parcel is looked up within the current commune only. If several rows match, the
            // first row returned wins.
            strSQL += " and XaID = " + strIDXa;

            DocDuLieuSQL(strSQL);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["ThuaDatID"].ToString() != "")
                    {
                        strThuaID = dtKetQua.Rows[0]["ThuaDatID"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return strThuaID;
        }

        #endregion
        #region SoVaoSoGiayChungNhan

        /// <summary>
        /// Hàm GetNguoiGiaoCapGiayID : Lấy ID của Số vào sổ giấy chứng nhận
        /// </summary>
        /// <returns></returns>

        private string GetNguoiGiaoCapGiayID()
        {
            // Returns the highest SoVaoSoGiayChungNhanID in the table, or "0" when the table is
            // empty and MAX yields NULL.
            string strGetNguoiID = "0";
            string strSQL = "SELECT Max(SoVaoSoGiayChungNhanID) as maxNguoi from SoVaoSoGiayChungNhan";

            DocDuLieuSQL(strSQL);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        strGetNguoiID = dtKetQua.Rows[0]["maxNguoi"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return strGetNguoiID;
        }


        /// <summary>
        /// Hàm GetNguoiGiaoGiayID : Lấy ID của Số vào sổ giấy chứng nhận
        /// </summary>
        /// <param name="strSoVaoSoGiayChungNhanID">So vao so giay chung nhan</param>
        /// <returns></returns>

        private string GetNguoiGiaoGiayID(string strSoVaoSoGiayChungNhanID)
        {
            string strGetNguoiID = "0";
            // Despite the parameter name, the input is a register number. CatSoThanhChuoi formats
            // it, and it is matched against SoVaoSo without a commune filter. The ID of the first
            // matching row is returned, or "0" when there is none.
            string strSQL = "SELECT SoVaoSoGiayChungNhanID from SoVaoSoGiayChungNhan Where SoVaoSo = " + CatSoThanhChuoi(strSoVaoSoGiayChungNhanID) + "";

            DocDuLieuSQL(strSQL);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["SoVaoSoGiayChungNhanID"].ToString() != "")
                    {
                        strGetNguoiID = dtKetQua.Rows[0]["SoVaoSoGiayChungNhanID"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return strGetNguoiID;
        }

        #endregion

        #region Xa

        /// <summary>
        /// Hàm tính toán ra mã xã để truy vấn theo Xã
        /// </summary>
        /// <param name="strMaDayDu">Giá trị mã wán đầy đủ</param>
        /// <returns>6 giá trị cuối của chuỗi</returns>
        private string GetMaXa(string strMaDayDu)
        {
            // Only input longer than seven characters is cut to its last six. Shorter input leaves
            // "", which fails to parse and gives "0". Leading zeros are dropped: "00001234" (eight
            // characters) gives "001234", which becomes "1234". A tail that is not all digits
            // gives "0". Null input throws on Length.
            string strGetMaXa = "";
            if (strMaDayDu.Length > 7)
            {
                strGetMaXa = strMaDayDu.Substring(strMaDayDu.Length - 6);
            }
            long tmp = 0;
            long.TryParse(strGetMaXa, out tmp);
            strGetMaXa = tmp.ToString();
            return strGetMaXa;
        }

        /// <summary>
        /// Hàm tính toán ra mã xã để truy vấn theo Xã
        /// </summary>
        /// <param name="strMaDayDu">Giá trị mã wán đầy đủ</param>
        /// <returns>6 giá trị cuối của chuỗi</returns>
        private string GetMaTinh(string strMaDayDu)
        {
            // Runs exactly the same steps as GetMaXa: the last six characters of input longer than
            // seven, parsed as long. The same input therefore always gives the same result from
            // both methods.
            string strGetMaXa = "";
            if (strMaDayDu.Length > 7)
            {
                strGetMaXa = strMaDayDu.Substring(strMaDayDu.Length - 6);
            }
            long tmp = 0;
            long.TryParse(strGetMaXa, out tmp);
            strGetMaXa = tmp.ToString();
            return strGetMaXa;
        }
        #endregion

        #region Nguon goc su dung dat

        /// <summary>
        /// LayNguonGocSDDatID Lay ma nguon goc su dung dat de thuc hien chuyen doi
        /// </summary>
        /// <param name="strNguonGocSD">Ma nguon goc su dung</param>
        /// <returns>Ma moi nguon goc sd</returns>

        private string LayNguonGocSDDatID(string strNguonGocSD)
        {
            string strNguonGoc = "";
            // The code is escaped but not trimmed. When several rows share the code, the
            // descending order makes the newest ID win.
            strQuery = "Select LoaiNguonGocSuDungDatID From LoaiNguonGocSuDungDat Where MaNguonGocSuDungDat ='" + EscapeSql(strNguonGocSD) + "'";
            strQuery += " order by LoaiNguonGocSuDungDatID desc ";
            DocDuLieuSQL(strQuery);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["LoaiNguonGocSuDungDatID"].ToString() != "")
                    {
                        strNguonGoc = dtKetQua.Rows[0]["LoaiNguonGocSuDungDatID"].ToString().Trim();
                    }
                }
                dtKetQua.Dispose();
            }

            // When no row matched, or its ID was blank, a fixed ID is chosen from the code itself.
            if (strNguonGoc == "")
            {
                // Each listed code maps to a fixed ID. NCQ and every unlisted code, including
                // null, get "42".
                switch (strNguonGocSD)
                {
                    case "NCD":
                        strNguonGoc = "45"; break;
                    case "NCN":
                        strNguonGoc = "46"; break;
                    case "NTK":
                        strNguonGoc = "47"; break;
                    case "NGV":
                        strNguonGoc = "48"; break;
                    case "NTC":
                        strNguonGoc = "49"; break;
                    case "NPC":
                        strNguonGoc = "52"; break;
                    case "NCQ":
                        strNguonGoc = "42"; break;
                    default:
                        strNguonGoc = "42"; break;
                }
            }
            if (strNguonGoc == "")
            {
                strNguonGoc = "40";
            }

            return strNguonGoc;
        }

        #endregion

        #region DaMucDichSuDung

        /// <summary>
        /// LayMucDIchSuDung
        /// </summary>
        /// <param name="strKyHieu">Kyhieu muc dmuc dich sư dung dat</param>
        /// <returns>ID muc dich su dung dat</returns>

        private string LayMucDIchSuDung(string strKyHieu)
        {
            // The fixed ID 273 is returned when the symbol matches no row or the stored ID is
            // blank. The symbol is escaped and sent as Unicode text.
            string strGetMDSD = "273";
            string strSQL = "Select LoaiMucDichSuDungID From LoaiMucDichSuDung Where KyHieuMucDich = N'" + EscapeSql(strKyHieu) + "'";
            DocDuLieuSQL(strSQL);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["LoaiMucDichSuDungID"].ToString() != "")
                    {
                        strGetMDSD = dtKetQua.Rows[0]["LoaiMucDichSuDungID"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return strGetMDSD;
        }

        /// <summary>
        /// Hàm GetDaMucID : Lấy ID của đa mục dích sử dụng
        /// </summary>
        /// <returns></returns>

        private string GetDaMucID()
        {
            // Returns the highest DaMucDichSuDungID, or "0" for an empty table. The SQL is written
            // to the shared strQuery field.
            string strGetNguoiID = "0";
            strQuery = "SELECT Max(DaMucDichSuDungID) as maxNguoi from DaMucDichSuDung";
            DocDuLieuSQL(strQuery);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        strGetNguoiID = dtKetQua.Rows[0]["maxNguoi"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return strGetNguoiID;
        }
        #endregion

        /// <summary>
        /// Hàm WSSQLNhanDuocLaXa :: Thông số xã theo SQL trả về
        /// </summary>
        /// <param name="strMaXaNhanDuoc">ID xã</param>
        /// <returns>Số thứ tự của xã</returns>

        private string WsSQLGetXaID(string strMaXaNhanDuoc)
        {
            string strGetXaID = "0";
            int intMaXaChuyenDoi = 0;
            // Text that is not a number parses to 0, so the query then looks for a commune whose
            // code casts to 0.
            int.TryParse(strMaXaNhanDuoc, out intMaXaChuyenDoi);
            // Both sides are compared as integers, so leading zeros do not matter. The input
            // "001234" matches a MaXa of '1234' or '01234'. The first matching XaID is returned,
            // or "0" when there is none.
            strQuery = "Select XaID From Xa Where CAST(MaXa AS INT) = " + intMaXaChuyenDoi + "" ?? "";
            DocDuLieuSQL(strQuery);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["XaID"].ToString() != "")
                    {
                        strGetXaID = dtKetQua.Rows[0]["XaID"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return strGetXaID;
        }

        /// <summary>
        /// Lấy Tên xã theo số thứ tự
        /// </summary>
        /// <param name="strMaXaNhanDuoc">Mã xã nhận được lúc đọc từ file xml</param>
        /// <returns>Tên xã trong sql</returns>
        private string WsSQLGetTenXa(string strMaXaNhanDuoc)
        {
            // Uses the same integer match on MaXa as WsSQLGetXaID, but returns the commune name.
            // The variable keeps its name, and "0" is returned when no commune matches or the name
            // is blank.
            string strGetXaID = "0";
            int intMaXaChuyenDoi = 0;
            int.TryParse(strMaXaNhanDuoc, out intMaXaChuyenDoi);
            strQuery = "Select TenXa From Xa Where CAST(MaXa AS INT) = " + intMaXaChuyenDoi + "" ?? "";
            DocDuLieuSQL(strQuery);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["TenXa"].ToString() != "")
                    {
                        strGetXaID = dtKetQua.Rows[0]["TenXa"].ToString();
                    }
                }
            }
            return strGetXaID;
        }

        #region chuyen ngay thang
        /// <summary>
        /// Turns "d/m/yyyy" or "m/yyyy" text into yyyy/mm/dd text, and returns "" for empty input,
        /// any other shape, a date LaNgayHopLe rejects, or any exception. For example, "5/13/1885"
        /// keeps day "5", replaces month 13 with "1" and year 1885 with "2010", and gives
        /// "2010/01/05".
        /// </summary>
        string InsertDateIntoDatabase(string strNhanDuoc)
        {
            string lngay = "";
            string strngay, strthang, namnam ;
            string[] arrngays;

            try
            {
                if (strNhanDuoc != "")
                {
                    // Replace is one pass over the text, so "12//05/2020" becomes "12/05/2020".
                    if (strNhanDuoc.Contains("//"))
                    {
                        strNhanDuoc = strNhanDuoc.Replace("//", "/");
                    }
                    arrngays = strNhanDuoc.Split('/');
                    // With three or more parts, only the first three are used. Valid parts keep
                    // their original text, so "05" stays "05".
                    if (arrngays.Length > 2)
                    {
                        strngay = arrngays[0];
                        strthang = arrngays[1];
                        namnam = arrngays[2];
                        int intngay, intthang, intnam;
                        intngay = 0;
                        intthang = 0;
                        intnam = 0;
                        int.TryParse(strngay, out intngay);
                        bool status = int.TryParse(strthang, out intthang);
                        bool status2 = int.TryParse(namnam, out intnam);
                        // A day that is not numeric parses to 0 and becomes "1". Day 31 is kept
                        // for any month, so whether a value like 2010/02/31 survives depends on
                        // LaNgayHopLe.
                        if (intngay < 1 || intngay > 31) strngay = "1";
                        if (intthang < 1 || intthang > 12) strthang = "1";
                        // The year must be four characters long and at least 1900. "20a0" passes
                        // the length check but parses to 0, so it still becomes "2010".
                        if (namnam.Length != 4) namnam = "2010";
                        if (intnam < 1900) namnam = "2010";

                        lngay = FormatDate(strngay, strthang, namnam);
                    }
                    else
                    {
                        // A month/year input gets day 1, so "3/2015" gives "2015/03/01".
                        if (arrngays.Length == 2)
                        {
                            strthang = arrngays[0];
                            namnam = arrngays[1];
                            int intthang, intnam;
                            intthang = 0;
                            intnam = 0;
                            bool status = int.TryParse(strthang, out intthang);
                            int.TryParse(namnam, out intnam);
                            if (intthang < 1 || intthang > 12) strthang = "1";
                            if (namnam.Length != 4) namnam = "2010";
                            if (intnam < 1900) namnam = "2010";
                            lngay = namnam + "/" + strthang + "/01";

                            // The padded FormatDate result replaces the unpadded string built on
                            // the line before.
                            lngay = FormatDate("1", strthang, namnam);
                        }
                        else
                        {
                            lngay = "";
                        }
                    }

                    // Any date that LaNgayHopLe rejects is returned as "".
                    if (!LaNgayHopLe(lngay))
                    {
                        // The validity check covers both the three-part and the two-part paths.
                        lngay = "";
                    }
                }
                else
                {
                    lngay = "";
                }
            }
            catch
            {
                // Null input reaches Contains and throws, because null is not equal to "". It
                // therefore ends here and returns "".
                lngay = "";
            }
            return lngay;
        }
        /// <summary>
        /// Fomate de chen vao sql
        /// </summary>
        /// <param name="strngay">Ngay cap</param>
        /// <param name="strthang">Thang cap nhat</param>
        /// <param name="namnam">Nam cap nhat</param>
        /// <returns>Date theo dang: 1999/10/20</returns>
        string FormatDate(string strngay, string strthang, string namnam)
        {
            // Pads a one-character day or month with a leading "0" and leaves the year as given,
            // so ("5", "3", "2020") gives "2020/03/05". Parts of two or more characters are left
            // unchanged, and an empty part becomes "0".
            string lngay = "";
            if (strngay.Length < 2)
            {
                if (strthang.Length < 2)
                {
                    lngay = namnam + "/" + "0" + strthang + "/" + "0" + strngay;
                }
                else
                {
                    lngay = namnam + "/" + strthang + "/" + "0" + strngay ;
                }
            }
            else
            {
                if (strthang.Length < 2)
                {
                    lngay = namnam + "/" + "0" + strthang + "/" + strngay;
                }
                else
                {
                    lngay = namnam + "/" + strthang + "/" + strngay ;
                }
            }
            return lngay;
        }
        /// <summary>
        /// Chuyển đổi mối quan hệ.
        /// </summary>
        /// <param name="sValue">Giá trị cần chuyển.</param>
        /// <returns>Giá trị cần chuyển.</returns>
        private int ConvertReEnter(string sValue)
        {
            // Codes "1" to "12" map to other fixed values. "1" and "6" to "9" keep their own
            // value. Any other input, including null, returns 1.
            int iReturn = 1;
            switch (sValue)
            {
                case "1":
                    iReturn = 1;
                    break;
                case "2":
                    iReturn = 3;
                    break;
                case "3":
                    iReturn = 14;
                    break;
                case "4":
                    iReturn = 16;
                    break;
                case "5":
                    iReturn = 4;
                    break;
                case "6":
                    iReturn = 6;
                    break;
                case "7":
                    iReturn = 7;
                    break;
                case "8":
                    iReturn = 8;
                    break;
                case "9":
                    iReturn = 9;
                    break;
                case "10":
                    iReturn = 11;
                    break;
                case "11":
                    iReturn = 12;
                    break;
                case "12":
                    iReturn = 13;
                    break;
            }

            return iReturn;
        }



        #region them
        /// <summary>
        /// normalize MS XA
        /// </summary>
        /// <param name="strMaXa">MaXa</param>
        /// <param name="MaTinh">GetMaTinh</param>
        /// <returns>
        /// MaXaChung.MaXa.MaTinh
        /// </returns>
        private string Normalize_MSXa(string strMaXa, string MaTinh)
        {
            string strMSXa = "";
            // Joins the global commune code, strMaXa and MaTinh with dots, so "A", "B", "C" gives
            // "A.B.C". A null part adds nothing between its dots.
            strMSXa = GlobalDefining.strMaXa + "." + strMaXa + "." + MaTinh;

            return strMSXa;
        }

        /// <summary>
        /// Lay thong tin trong PaperPath
        /// </summary>
        /// <returns></returns>
        string GetPaperPath()
        {
            string strpaperPath = "";
            // Looks up the row for the global commune code through oProcessDB. The result table is
            // stored in the shared dtKetQua field, which this method does not dispose.
            strQuery = " select * from PaperPath Where MSXa ='" + EscapeSql(GlobalDefining.strMaXa) + "' ";
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    DataRow tbl2 = oProcessDB.oDataSet.Tables[0].Rows[0];
                    if (dtKetQua.Rows[0]["PaperPath"].ToString() != "")
                    {
                        // Only the first row's PaperPath is used. A blank value, or no row at all,
                        // returns "".
                        strpaperPath = tbl2["PaperPath"].ToString();
                    }
                }
            }
            return strpaperPath;
        }

        /// <summary>
        /// Lay thong tin PaperPath trong HoSoQuet
        /// </summary>
        /// <param name="strFolderPath">Duong dan luu file</param>
        /// <param name="sFileName">Ten file (node IDGoc cua chan dat)</param>
        /// <param name="MaTinh">Ma tinh dau nguồn</param>
        /// <returns></returns>
        string GetPaperPath(string strFolderPath, string sFileName, string MaTinh)
        {
            string strpaperPath = "";
            // The paper of that file name among the commune's scanned records: the folder the
            // files are kept in followed by the path Paper keeps for it, or "" when there is none.
            strQuery = " select FilePath as PaperPath from Paper a, HoSoQuet b Where a.MSHoSoQuet = b.MSHoSoQuet and a.MSXa = b.MSXa ";
            strQuery += " and a.MSXa = ? and a.FileName = ? ";
            // oProcessDB.oDataSet is replaced by a new DataSet holding only the table built by
            // Bang. Whatever an earlier ConnectDB call left there is gone for later readers.
            oProcessDB.oDataSet = new DataSet();
            // The two ? markers appear in the order of the values passed with them: the global
            // commune code, then the file name.
            oProcessDB.oDataSet.Tables.Add(A.XmlExcel.Bang(strQuery, GlobalDefining.strMaXa, sFileName));
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    DataRow tbl2 = oProcessDB.oDataSet.Tables[0].Rows[0];
                    if (dtKetQua.Rows[0]["PaperPath"].ToString() != "")
                    {
                        // The folder and the stored path are joined with no separator, so any
                        // needed separator must already be part of one of them.
                        strpaperPath = strFolderPath + tbl2["PaperPath"].ToString();
                    }
                }
            }
            return strpaperPath;
        }
        #endregion
        #endregion
        #endregion
    }
}
