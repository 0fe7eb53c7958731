/*
 * Looks up record identifiers, names and paths for the land-record form from the database, and
 * reshapes text such as dates and codes before it is stored. Most lookups build a SQL string, call
 * KetNoiDuLieu, and then read the first row of dataSet1.Tables[0] through the shared dt field.
 * When there is no table, no row or an empty value, they return a fallback such as "0", "" or a
 * fixed code. The two image-path lookups go through proData.ConnectDB and proData.oDataSet
 * instead. Because strSql, dataSet1 and dt are instance fields shared by every lookup, each call
 * overwrites the last one's results, so a caller must take the returned string before starting the
 * next lookup.
 */
using System;
using System.Data;
using System.Windows.Forms;

using LIS;
using LIS.Components;
using System.Data.SQLite;

namespace LIS
{
    /// <summary>
    /// Summary description for frmUViLIS.
    /// </summary>
    public partial class frmUViLIS : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds its own query results in oDataSet, separate from dataSet1; only the image-path
        /// lookups use it here.
        /// </summary>
        private LIS.Components.ProcessData proData = new LIS.Components.ProcessData();
        /// <summary>
        /// Shared query text; several methods declare a local strSql that hides this field, and the
        /// rest overwrite it on each call.
        /// </summary>
        private string strSql;
        /// <summary>
        /// Results holder that the lookups read from after calling KetNoiDuLieu; each lookup
        /// inspects Tables.Count before touching Tables[0].
        /// </summary>
        private DataSet dataSet1 = new DataSet();
        /// <summary>
        /// Points at whichever table the most recent lookup read, so its contents belong to the
        /// last query only.
        /// </summary>
        private DataTable dt;
        #region Danh sách hàm private
        #region XuLyNhapQuanLyHoSoQuetTheoBatDau
        /// <summary>
        /// Its Checked state picks the branch in LayChungVuXemXet and LayChungVuXemXetQuet: the
        /// status-code mapping when checked, the bGhiChu flag otherwise.
        /// </summary>
        private System.Windows.Forms.RadioButton radCHaySo;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien; null becomes an empty string.
        /// </summary>
        private static string SqlChuoi(string giaTri)
        {
            return giaTri == null ? "" : giaTri.Replace("'", "''");
        }

        /// <summary>
        /// Reduces the text to a plain integer so only digits (and a sign) reach the SQL text: " 42
        /// " gives "42", while "abc", "" or a value beyond Int64 range give "0" because a failed
        /// TryParse leaves so at 0.
        /// </summary>
        private static string SqlSo(string giaTri)
        {
            Int64 so = 0;
            Int64.TryParse(giaTri, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out so);
            return so.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns true when an active row (TrangThai = 1) exists in the Paper table whose name
        /// ends with GlobalDefining.strMaXa, for the current xaID, with HoSoQuetID equal to the
        /// numeric value of the first argument and FileName equal to the second.
        /// </summary>
        private bool fHoSoDaTonTaiTrongHoSoQuets(string strSoHieuToBanDo, string strSoThuTuThua)
        {
            bool retVal = false;
            string strSql = "SELECT * from Paper" + GlobalDefining.strMaXa + " Where HoSoQuetID = " + SqlSo(strSoHieuToBanDo) + " and FileName = N'" + SqlChuoi(strSoThuTuThua) + "' ";
            strSql += "  and TrangThai =  1  and XaID = " + xaID;

            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Only the first row is checked; a row whose HoSoQuetID is empty or DBNull
                    // still yields false.
                    if (dt.Rows[0]["HoSoQuetID"].ToString() != "")
                    {
                        retVal = true;
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }
        #endregion

        #region LayThongTinListView
        /// <summary>
        /// Returns the largest SoVaoSoGiayChungNhanID as text, or "0" when the table is empty,
        /// because MAX then gives DBNull and its ToString is "".
        /// </summary>
        private string LayID_SoVaoSoGiayChungNhan()
        {
            string retVal = "0";
            string strSql = "SELECT Max(SoVaoSoGiayChungNhanID) as maxNguoi from SoVaoSoGiayChungNhan";

            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["maxNguoi"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Finds the ID of the row whose SoVaoSo equals the value LaySoVaoSoTuChuoi derives from
        /// SoID; with no match it returns "0".
        /// </summary>
        private string LayID_SoVaoSoGiayChungNhan(string SoID)
        {
            string retVal = "0";
            string strSql = "SELECT SoVaoSoGiayChungNhanID from SoVaoSoGiayChungNhan Where SoVaoSo = " + LaySoVaoSoTuChuoi(SoID);

            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["SoVaoSoGiayChungNhanID"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["SoVaoSoGiayChungNhanID"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;

        }
        #endregion

        #region LayThongTin From Combe
        /// <summary>
        /// Keeps the last six characters only when the input is longer than seven, then normalizes
        /// them as a number. For example, "ABC000123" (9 characters) gives "000123" and then "123".
        /// Any input of seven or fewer characters parses from "" and gives "0", and a null input
        /// throws on Length.
        /// </summary>
        private string LayChuoiSoVaoSo(string ChucNangSVS)
        {
            string retVal = "";
            if (ChucNangSVS.Length > 7)
            {
                retVal = ChucNangSVS.Substring(ChucNangSVS.Length - 6);
            }
            Int64 i64SoVaoSo = 0;
            // The TryParse overload without a culture uses the current culture; a tail that is not
            // a number leaves 0.
            Int64.TryParse(retVal, out i64SoVaoSo);
            retVal = i64SoVaoSo.ToString();
            return retVal;
        }
        /// <summary>
        /// Số vào số chuỗi
        /// </summary>
        /// <param name="ChucNangSVS"></param>
        /// <returns></returns>
        private string LayChuoiSoVaoSoToan(string ChucNangSVS)
        {
            string retVal = "";
            if (ChucNangSVS.Length > 7)
            {
                retVal = ChucNangSVS.Substring(ChucNangSVS.Length - 6);
            }
            Int64 i64SoVaoSo = 0;
            Int64.TryParse(retVal, out i64SoVaoSo);
            retVal = i64SoVaoSo.ToString();
            return retVal;
        }

        /// <summary>
        /// Maps a source-of-use code to its LoaiNguonGocSuDungDatID; when several rows share the
        /// code, the descending order makes the highest ID win.
        /// </summary>
        private string LayNguonGocSD(string comboNguonGocSD)
        {
            string retVal = "";
            strSql = "Select LoaiNguonGocSuDungDatID From LoaiNguonGocSuDungDat Where MaNguonGocSuDungDat = N'" + SqlChuoi(comboNguonGocSD) + "'";
            strSql += " order by LoaiNguonGocSuDungDatID desc ";
            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["LoaiNguonGocSuDungDatID"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["LoaiNguonGocSuDungDatID"].ToString().Trim();
                    }
                }
                dt.Dispose();
            }

            // With no database match, a fixed table of codes gives the ID, e.g. "NTK" gives "47";
            // any other code, including null, falls to the default "42".
            if (retVal == "")
            {
                switch (comboNguonGocSD)
                {
                    case "NCQ":
                        retVal = "42";
                        break;
                    case "NCD":
                        retVal = "45";
                        break;
                    case "NCN":
                        retVal = "46";
                        break;
                    case "NTK":
                        retVal = "47";
                        break;
                    case "NGV":
                        retVal = "48";
                        break;
                    case "NTC":
                        retVal = "49";
                        break;
                    case "NPC":
                        retVal = "52";
                        break;

                    default:
                        retVal = "42";
                        break;
                }
            }

            if (retVal == "")
            {
                retVal = "40";
            }

            return retVal;
        }

        /// <summary>
        /// Returns the LoaiMucDichSuDungID for the purpose symbol, or "273" when no row matches or
        /// the value is empty.
        /// </summary>
        private string LayMucDich(string comboMucDich)
        {
            string retVal = "273";
            string strSql = "Select LoaiMucDichSuDungID From LoaiMucDichSuDung Where KyHieuMucDich = N'" + SqlChuoi(comboMucDich) + "'";
            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["LoaiMucDichSuDungID"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["LoaiMucDichSuDungID"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Returns the largest DaMucDichSuDungID as text, or "0" when there are no rows.
        /// </summary>
        private string LayDaMucDichSuDungID()
        {
            string retVal = "0";
            strSql = "SELECT Max(DaMucDichSuDungID) as maxNguoi from DaMucDichSuDung";

            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["maxNguoi"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Parses maXa as an integer and compares it with MaXa cast to INT, so stored codes with
        /// leading zeros still match: "00123" and "123" both look up 123. A non-numeric maXa
        /// searches for 0.
        /// </summary>
        private string LayXaID(string maXa)
        {
            string retVal = "0";
            int iMaXa = 0;
            int.TryParse(maXa, out iMaXa);
            strSql = "Select XaID From Xa Where CAST(MaXa AS INT) = " + iMaXa;
            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["XaID"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["XaID"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }
        /// <summary>
        /// Same match rule as LayXaID but returns TenXa, and falls back to "0" (not an empty name)
        /// when the commune is not found.
        /// </summary>
        private string LayTenXa(string maXa)
        {
            string retVal = "0";
            int iMaXa = 0;
            int.TryParse(maXa, out iMaXa);
            strSql = "Select TenXa From Xa Where CAST(MaXa AS INT) = " + iMaXa;
            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["TenXa"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["TenXa"].ToString();
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Joins DangKyThua to ThuaDat on ThuaDatID. It keeps only rows where both are active
        /// (TrangThai = 1), the parcel is in the current xaID, and both the sheet number and parcel
        /// number match after SqlSo. It returns the first DangKyThuaID, or "" when none match.
        /// </summary>
        private string LayTSDThua(string toBanDo, string soThuTuThua)
        {
            string retVal = "";
            string strSql = " Select distinct b.DangKyThuaID From DangKyThua b, ThuaDat c Where ";
            strSql += " b.ThuaDatID = c.ThuaDatId  and c.XaID = " + xaID;
            strSql += " and b.TrangThai = 1 and c.TrangThai = 1 ";
            strSql += " and c.soHieuToBanDo = " + SqlSo(toBanDo) + " and c.soThuTuThua = " + SqlSo(soThuTuThua);

            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["DangKyThuaID"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["DangKyThuaID"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }

        #endregion

        #region TinhToanNgayThang
        /// <summary>
        /// Hàm loại bỏ lỗi về ngày hồ sơ thành dấu "/"
        /// </summary>
        /// <param name="strNgayBatDau"></param>
        /// <returns></returns>
        private string fLayNgayBatDauThanhDeQuySuatDungChoHoSo(string strNgayBatDau)
        {
            string strRet = "";
            try
            {
                if (strNgayBatDau != "")
                {

                    // Collapses doubled separators so "5//3/2012" splits into three parts; Replace
                    // works on non-overlapping pairs, so "///" only shrinks to "//" and still
                    // leaves an empty part.
                    if (strNgayBatDau.Contains("//"))
                    {
                        strNgayBatDau = strNgayBatDau.Replace("//", "/");
                    }
                    string[] strSplitNoiLamViec = strNgayBatDau.Split('/');
                    // Three or more parts are read as day, month and year; any extra parts are
                    // ignored.
                    if (strSplitNoiLamViec.Length > 2)
                    {
                        string strNgay = strSplitNoiLamViec[0];
                        string strThang = strSplitNoiLamViec[1];
                        string strNam = strSplitNoiLamViec[2];
                        //doan nay de kiem tra va sua lai cac bien bi sai
                        Int32 i32Ngay = 0;
                        Int32 i32Thang = 0;
                        Int32 i32Nam = 0;
                        Int32.TryParse(strNgay, out i32Ngay);
                        Int32.TryParse(strThang, out i32Thang);
                        Int32.TryParse(strNam, out i32Nam);
                        // Each invalid part is replaced on its own. A day outside 1-31 or a month
                        // outside 1-12 becomes "1", and a year that is not four characters or is
                        // below 1900 becomes "2010". For example, "5/3/98" becomes "2010/03/05".
                        // Valid parts keep their original text, so "05" stays "05".
                        if (i32Ngay < 1 || i32Ngay > 31) strNgay = "1";
                        if (i32Thang < 1 || i32Thang > 12) strThang = "1";
                        if (strNam.Length != 4) strNam = "2010";
                        if (i32Nam < 1900) strNam = "2010";
                        strRet = GhepDuLieuQuySuatDungChoHoSo(strNgay, strThang, strNam);
                    }
                    else
                    {
                        // Two parts are read as month and year, and the day is fixed at 1:
                        // "3/2011" becomes "2011/03/01".
                        if (strSplitNoiLamViec.Length == 2)
                        {
                            string strThang = strSplitNoiLamViec[0];
                            string strNam = strSplitNoiLamViec[1];
                            //doan nay de kiem tra va sua lai cac bien bi sai
                            Int32 i32Thang = 0;
                            Int32 i32Nam = 0;
                            Int32.TryParse(strThang, out i32Thang);
                            Int32.TryParse(strNam, out i32Nam);
                            if (i32Thang < 1 || i32Thang > 12) strThang = "1";
                            if (strNam.Length != 4) strNam = "2010";
                            if (i32Nam < 1900) strNam = "2010";
                            strRet = strNam + "/" + strThang + "/" + "01";
                            strRet = GhepDuLieuQuySuatDungChoHoSo("1", strThang, strNam);
                        }
                        else
                        {
                            strRet = "";
                        }
                    }

                    // The range checks above allow dates such as 31 February, so this final check
                    // decides whether the rebuilt string is kept.
                    if (!fLaDateTimeHoSoQuet(strRet))
                    {
                        strRet = "";
                    }
                }
                else
                {
                    strRet = "";
                }

            }
            catch
            {
                strRet = "";
            }
            return strRet;

        }

        /// <summary>
        /// Tra ra ngay /thang / nam
        /// </summary>
        /// <param name="strNgay"></param>
        /// <param name="strThang"></param>
        /// <param name="strNam"></param>
        /// <returns></returns>
        private string GhepDuLieuQuySuatDungChoHoSo(string strNgay, string strThang, string strNam)
        {
            string retVal = "";
            if (strNgay.Length < 2)
            {
                if (strThang.Length < 2)
                {
                    retVal = strNam + "/0" + strThang + "/0" + strNgay;
                }
                else
                {
                    retVal = strNam + "/" + strThang + "/0" + strNgay;
                }
            }
            else
            {
                if (strThang.Length < 2)
                {
                    retVal = strNam + "/0" + strThang + "/" + strNgay;
                }
                else
                {
                    retVal = strNam + "/" + strThang + "/" + strNgay;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Ham muc dich cap giay tu THua 
        /// </summary>
        /// <param name="intMaLyDo"></param>
        /// <returns></returns>
        private int LyDoCapGiayTuThua(string intMaLyDo)
        {
            int intRet = 1;
            switch (intMaLyDo)
            {
                case "1":
                    intRet = 1;
                    break;
                case "2":
                    intRet = 3;
                    break;
                case "3":
                    intRet = 14;
                    break;
                case "4":
                    intRet = 16;
                    break;
                case "5":
                    intRet = 4;
                    break;
                case "6":
                    intRet = 6;
                    break;
                case "7":
                    intRet = 7;
                    break;
                case "8":
                    intRet = 8;
                    break;
                case "9":
                    intRet = 9;
                    break;
                case "10":
                    intRet = 11;
                    break;
                case "11":
                    intRet = 12;
                    break;
                case "12":
                    intRet = 13;
                    break;
            }
            return intRet;
        }
        #endregion

        #region DuLieuChuyenDoi Quy Sua Dung
        /// <summary>
        /// Joins the commune code, the store and the shelf with dots, e.g. strMaXa.kho.tu.
        /// </summary>
        private string GhepKhoViTriQuyPhuc(string khoQuyPhuc, string tuKho)
        {
            string retVal = "";
            retVal = GlobalDefining.strMaXa + "." + khoQuyPhuc + "." + tuKho;
            return retVal;
        }


        #endregion

        #region hinh anh
        /// <summary>
        /// Reads PaperPath from the first PaperPath row for the current commune code, or "" when
        /// there is no row or the value is empty; it runs through proData, so it leaves dataSet1
        /// untouched but still overwrites dt.
        /// </summary>
        private string LayDuongDanHinhAnh()
        {
            string retVal = "";
            strSql = " select * from PaperPath Where MSXa ='" + GlobalDefining.strMaXa + "' ";
            proData.ConnectDB(strSql);
            if (proData.oDataSet.Tables.Count > 0)
            {
                dt = proData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataRow oRow = proData.oDataSet.Tables[0].Rows[0];
                    if (dt.Rows[0]["PaperPath"].ToString() != "")
                    {
                        retVal = oRow["PaperPath"].ToString();
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Queries HoSoQuet by the commune code alone, so the maDVHC, maXa and maTo arguments do
        /// not affect the result; it returns the first row's PaperPath or "".
        /// </summary>
        private string LayDuongDanHinhAnhQuet(string maDVHC, string maXa, string maTo)
        {
            string retVal = "";
            strSql = " select * from HoSoQuet Where MSXa ='" + GlobalDefining.strMaXa + "' ";
            strSql += " ";
            proData.ConnectDB(strSql);
            if (proData.oDataSet.Tables.Count > 0)
            {
                dt = proData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataRow oRow = proData.oDataSet.Tables[0].Rows[0];
                    if (dt.Rows[0]["PaperPath"].ToString() != "")
                    {
                        retVal = oRow["PaperPath"].ToString();
                    }
                }
            }
            return retVal;
        }

        #endregion

        #region Kiem Tra du lieu
        /// <summary>
        /// Ham lay ID bat dau cua danh sach ho so quet
        /// </summary>
        /// <returns></returns>
        private string LayID_DanhSachHoSoQuet()
        {
            string retVal = "0";
            strSql = "SELECT Max(DanhSachHoSoQuetID) as maxThua from DanhSachHoSoQuet";
            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxThua"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["maxThua"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }
        /// <summary>
        /// Returns the ID of the first list whose GhiChu equals the note, read through the alias
        /// maxThua; with no match it returns "0".
        /// </summary>
        private string LayID_DanhSachHoSoQuet(string ghiChu1)
        {
            string retVal = "0";
            strSql = "SELECT DanhSachHoSoQuetID as maxThua from DanhSachHoSoQuet";
            strSql = strSql + " Where GhiChu = '" + SqlChuoi(ghiChu1) + "' ";
            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxThua"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["maxThua"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }
        /// <summary>
        /// LayID_HoSoQuet
        /// </summary>
        /// <returns></returns>
        private string LayID_HoSoQuet()
        {
            string retVal = "0";
            strSql = "SELECT Max(HoSoQuetID) as maxThua from HoSoQuet";
            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxThua"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["maxThua"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Returns the largest QuanLySoDienTuID, or "0" when there are no rows.
        /// </summary>
        private string LayID_QuanLySoDienTu()
        {
            string retVal = "0";
            strSql = "SELECT Max(QuanLySoDienTuID) as maxThua from QuanLySoDienTu";

            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxThua"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["maxThua"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Returns the largest SoDienTuID, or "0" when there are no rows.
        /// </summary>
        private string LayID_SoDienTu()
        {
            string retVal = "0";
            strSql = "SELECT Max(SoDienTuID) as maxThua from SoDienTu";

            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxThua"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["maxThua"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Finds the first HoSoQuetID with this khoHoSo2 in the current xaID, or "0" when none
        /// exists.
        /// </summary>
        private string LayID_HoSoQuet(string khoHoSo2)
        {
            string retVal = "0";
            strSql = "SELECT HoSoQuetID from HoSoQuet  Where khoHoSo2 = N'" + SqlChuoi(khoHoSo2) + "' and XaID = " + xaID;
            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["HoSoQuetID"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["HoSoQuetID"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Same as the one-argument overload but also requires dayHoSo2 to match, narrowing the
        /// result to a single row within the store.
        /// </summary>
        private string LayID_HoSoQuet(string khoHoSo2, string dayHoSo2)
        {
            string retVal = "0";
            strSql = "SELECT HoSoQuetID from HoSoQuet  Where khoHoSo2 = N'" + SqlChuoi(khoHoSo2) + "' and XaID = " + xaID;
            strSql = strSql + "   and  dayHoSo2 = N'" + SqlChuoi(dayHoSo2) + "'  ";
            KetNoiDuLieu(strSql);
            if (dataSet1.Tables.Count > 0)
            {
                dt = dataSet1.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["HoSoQuetID"].ToString() != "")
                    {
                        retVal = dt.Rows[0]["HoSoQuetID"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retVal;
        }
        #endregion

        #region LayThongTinXuLy
        /// <summary>
        /// A blank status always gives "0", and a null status throws on Trim. When radCHaySo is
        /// checked, CH, CT and CS give "0", "1" and "2", and any other status keeps "0". When it is
        /// unchecked, the status value is ignored once non-blank, and bGhiChu "1" gives "0" while
        /// anything else gives "1".
        /// </summary>
        private string LayChungVuXemXet(string trangThai, string bGhiChu)
        {
            string retVal = "0";
            if (trangThai.Trim() != "")
            {
                if (radCHaySo.Checked)
                {
                    switch (trangThai)
                    {
                        case "CH"://còn hiệu lực
                            retVal = "0"; //Cap GCNSU
                            break;
                        case "CT"://còn thừa kế
                            retVal = "1";//Cap GCNTK
                            break;
                        case "CS"://còn sửa chữa
                            retVal = "2";//Cap GCNCT
                            break;
                    }
                }
                else
                {
                    if (bGhiChu == "1")
                    {
                        retVal = "0";
                    }
                    else
                    {
                        retVal = "1";
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Follows the same rules as LayChungVuXemXet except that CS gives "0" instead of "2", so
        /// under radCHaySo only CT yields "1".
        /// </summary>
        private string LayChungVuXemXetQuet(string trangThai, string bGhiChu)
        {
            string retVal = "0";
            if (trangThai.Trim() != "")
            {
                if (radCHaySo.Checked)
                {
                    switch (trangThai)
                    {
                        case "CH"://còn hiệu lực
                            retVal = "0"; //Cap GCNSU
                            break;
                        case "CT"://còn thừa kế
                            retVal = "1";//Cap GCNTK
                            break;
                        case "CS"://còn sửa chữa
                            retVal = "0";//Cap GCNCT
                            break;
                    }
                }
                else
                {
                    if (bGhiChu == "1")
                    {
                        retVal = "0";
                    }
                    else
                    {
                        retVal = "1";
                    }
                }
            }
            return retVal;
        }


        #endregion

        #endregion
    }
}
//End allclass
