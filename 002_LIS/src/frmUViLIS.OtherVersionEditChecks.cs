/*
 * Most methods here run the same lookup pattern. They build a SELECT string, scope it with the
 * form's strIDXa where the query uses it, pass it to prc_LoadTableSQLmoi, then read the first
 * table of the form-wide dsKetQua into dtKetQua. The result comes back as a yes/no flag, an ID
 * string or a row count. Each call overwrites dsKetQua and dtKetQua, so callers must take one
 * result before starting the next lookup. Numeric inputs go through giaTriSoSQL, and one method
 * inserts fixed lookup rows that are not already present.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using LIS.Desgin;
using System.Drawing.Drawing2D;
using System.Data.SQLite;
using LIS.Components;
using System.Globalization;

namespace LIS
{
    public partial class frmUViLIS : Form
    {

        #region dataSet

        /// <summary>
        /// Returns true when at least one SoHieuGiayChungNhan row has this number and an oid equal
        /// to the value solieutn_MaxId produces for pOID. It returns false when the query gives no
        /// table or no rows.
        /// </summary>
        private bool kiemTraPhieuChuyenThongTinDaTonTai1(string SoHieu, string pOID)
        {
            bool TonTai = false;
            // A null number is searched as the literal "0" instead of throwing on Trim. Unlike the
            // parcel variant below, this overload still runs the query for "0".
            if (SoHieu == null) SoHieu = "0";
            string strQry1 = "SELECT SoHieuGiayChungNhanID from SoHieuGiayChungNhan Where soHieuGiayChungNhan = N'" + SoHieu.Trim().Replace("'", "''") + "'";
            // The value from solieutn_MaxId is spliced in without quotes, so it must be valid
            // numeric SQL text on its own.
            strQry1 += " and oid = " + solieutn_MaxId(pOID);
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {

                // The result is read from the shared dsKetQua that prc_LoadTableSQLmoi was just
                // given the query for, so no other lookup may run between these two steps.
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    TonTai = true;
                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }

        /// <summary>
        /// Same check as the overload above but without the oid condition, so a match on the number
        /// alone in any oid returns true.
        /// </summary>
        private bool kiemTraPhieuChuyenThongTinDaTonTai1(string SoHieu)
        {
            bool TonTai = false;
            if (SoHieu == null) SoHieu = "0";
            string strQry1 = "SELECT SoHieuGiayChungNhanID from SoHieuGiayChungNhan Where soHieuGiayChungNhan = N'" + SoHieu.Trim().Replace("'", "''") + "'";
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {

                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    TonTai = true;
                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }

        /// <summary>
        /// Checks GiayChungNhan for a certificate with this number in the current strIDXa.
        /// </summary>
        private bool kiemTraPhieuChuyenThongTinDaTonTaiThuaDat(string SoHieu)
        {
            bool TonTai = false;
            if (SoHieu == null) SoHieu = "0";
            // Null and "0" both skip the query and return false. A certificate number of "0" is
            // therefore never reported as existing.
            if (SoHieu != "0")
            {
                string strQry1 = "SELECT GiayChungNhanID from GiayChungNhan Where ";
                strQry1 += " soHieuGiayChungNhan = N'" + SoHieu.Trim().Replace("'", "''") + "'";
                // strIDXa is appended raw, so it must already hold numeric SQL text when this
                // runs.
                strQry1 += " and XaID = " + strIDXa;
                prc_LoadTableSQLmoi(strQry1);
                if (dsKetQua.Tables.Count > 0)
                {
                    dtKetQua = dsKetQua.Tables[0];
                    if (dtKetQua.Rows.Count > 0)
                    {
                        TonTai = true;
                    }
                    dtKetQua.Dispose();
                }
            }
            return TonTai;
        }

        /// <summary>
        /// Returns true when any ThuaDat row in the current strIDXa has this map sheet and parcel
        /// number. TrangThai is not filtered here, unlike timThuaDatID and layThuaDatID.
        /// </summary>
        private bool kiemTraPhieuChuyenThongTinDaTonTaiThuaDatKH(string SoHieuTo, string SoHieuThua)
        {
            bool TonTai = false;
            string strQry1 = "SELECT * from ThuaDat Where ";
            // giaTriSoSQL turns non-numeric or null input into NULL. Under standard SQL a
            // comparison with NULL matches no row, so bad input yields false rather than an error.
            strQry1 = strQry1 + " soHieuToBanDo = " + giaTriSoSQL(SoHieuTo) + "  ";
            strQry1 = strQry1 + " and soThuTuThua = " + giaTriSoSQL(SoHieuThua);
            strQry1 += " and XaID = " + strIDXa;
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    TonTai = true;
                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }

        /// <summary>
        /// True when the parcel row for this sheet and parcel number was last edited by a NguoiDung
        /// row whose laDonViThiCong is 0 or null. The optional edit-date window further narrows the
        /// match.
        /// </summary>
        private bool kiemTraThuaDatDaChinhSua(string SoHieuTo, string SoHieuThua)
        {
            bool TonTai = false;
            string strQry1 = "SELECT * from ThuaDat a, NguoiDung b  Where ";
            // The join through nguoiSuaId keeps only rows with a recorded editor. Edits whose
            // editor row has laDonViThiCong set to a non-zero value are excluded.
            strQry1 += "  a.nguoiSuaId = b.NguoiDungID and (laDonViThiCong = 0 or laDonViThiCong is null) ";
            // The date window is used only when chkLocNgayChinhSua is ticked and chkBoLocNgay is
            // not; otherwise every edit date qualifies. For example, if both date pickers hold the
            // same day, the range covers exactly that one day.
            if (chkLocNgayChinhSua.Checked && !chkBoLocNgay.Checked)
            {
                // Both bounds are inclusive of whole days. The dates are written as yyyyMMdd, so the
                // text compared does not depend on the current culture.
                strQry1 = strQry1 + " and a.ngayChinhSua >= '" + dNgayChinhSuaTu.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' and a.ngayChinhSua < '" + dNgayChinhSuaDen.Date.AddDays(1).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' ";
            }
            // These conditions are unqualified and resolve to ThuaDat columns, since alias b is
            // only used for the editor join.
            strQry1 = strQry1 + " and soHieuToBanDo = " + giaTriSoSQL(SoHieuTo) + "  ";
            strQry1 = strQry1 + " and soThuTuThua = " + giaTriSoSQL(SoHieuThua);
            strQry1 = strQry1 + " and XaID = " + strIDXa;
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    TonTai = true;
                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }


        /// <summary>
        /// Same edited-by-non-contractor test as kiemTraThuaDatDaChinhSua, applied to one Nguoi row
        /// chosen by NguoiID. It has no strIDXa scope.
        /// </summary>
        private bool kiemTraNguoiDaChinhSua(string NguoiID)
        {
            bool TonTai = false;
          
            string strQry1 = "SELECT * from Nguoi a, NguoiDung b  Where ";
            strQry1 += "  a.nguoiSuaId = b.NguoiDungID and (laDonViThiCong = 0 or laDonViThiCong is null) ";
            // Uses the same inclusive day window as the parcel check, with the upper bound moved
            // to the next day's start.
            if (chkLocNgayChinhSua.Checked && !chkBoLocNgay.Checked)
            {
                strQry1 = strQry1 + " and a.ngayChinhSua >= '" + dNgayChinhSuaTu.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' and a.ngayChinhSua < '" + dNgayChinhSuaDen.Date.AddDays(1).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' ";
            }
            strQry1 = strQry1 + " and NguoiID = " + giaTriSoSQL(NguoiID);
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    TonTai = true;
                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }

        /// <summary>
        /// Same editor and date test applied to a single GiayChungNhan row chosen by its ID.
        /// </summary>
        private bool kiemTraGiayChungNhanDaChinhSua(string GiayChungNhanID)
        {
            bool TonTai = false;

            string strQry1 = "SELECT * from GiayChungNhan a, NguoiDung b  Where ";
            strQry1 += "  a.nguoiSuaId = b.NguoiDungID and (laDonViThiCong = 0 or laDonViThiCong is null) ";
            if (chkLocNgayChinhSua.Checked && !chkBoLocNgay.Checked)
            {
                strQry1 = strQry1 + " and a.ngayChinhSua >= '" + dNgayChinhSuaTu.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' and a.ngayChinhSua < '" + dNgayChinhSuaDen.Date.AddDays(1).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' ";
            }
            // Certificates whose number is null or '0' never count as edited. This matches the "0"
            // that other checks here use in place of a missing number.
            strQry1 = strQry1 + " and ( SoHieuGiayChungNhan is not null and SoHieuGiayChungNhan <> '0' ) and GiayChungNhanID = " + giaTriSoSQL(GiayChungNhanID);
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    TonTai = true;
                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }

        /// <summary>
        /// Same editor and date test applied to a single DonDangKy row chosen by its ID.
        /// </summary>
        private bool kiemTraDonDangKyDaChinhSua(string DonDangKyID)
        {
            bool TonTai = false;

            string strQry1 = "SELECT * from DonDangKy a, NguoiDung b  Where ";
            strQry1 += "  a.nguoiSuaId = b.NguoiDungID and (laDonViThiCong = 0 or laDonViThiCong is null) ";
            if (chkLocNgayChinhSua.Checked && !chkBoLocNgay.Checked)
            {
                strQry1 = strQry1 + " and a.ngayChinhSua >= '" + dNgayChinhSuaTu.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' and a.ngayChinhSua < '" + dNgayChinhSuaDen.Date.AddDays(1).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' ";
            }
            strQry1 = strQry1 + " and DonDangKyID = " + giaTriSoSQL(DonDangKyID);
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    TonTai = true;
                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }


        /// <summary>
        /// Same editor and date test applied to daMucDichSuDung rows.
        /// </summary>
        private bool kiemTraMucDichSuDungDaChinhSua(string daMucDichSuDungID)
        {
            bool TonTai = false;

            string strQry1 = "SELECT * from daMucDichSuDung a, NguoiDung b  Where ";
            strQry1 += "  a.nguoiSuaId = b.NguoiDungID and (laDonViThiCong = 0 or laDonViThiCong is null) ";
            if (chkLocNgayChinhSua.Checked && !chkBoLocNgay.Checked)
            {
                strQry1 = strQry1 + " and a.ngayChinhSua >= '" + dNgayChinhSuaTu.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' and a.ngayChinhSua < '" + dNgayChinhSuaDen.Date.AddDays(1).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' ";
            }
            // The row is matched on its ThuaDatID column, so the value passed in must be a parcel
            // identifier. True means any matching row passes the filters.
            strQry1 = strQry1 + " and ThuaDatID = " + giaTriSoSQL(daMucDichSuDungID);
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    TonTai = true;
                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }



        /// <summary>
        /// Returns the ThuadatID of an active (TrangThai = 1) parcel in the current strIDXa. It
        /// returns an empty string when none is found; layThuaDatID(to, thua) runs a similar query
        /// but returns "0" instead.
        /// </summary>
        private string timThuaDatID(string SoHieuTo, string SoHieuThua)
        {
            string ThuaDatID = "";
            string strQry1 = "SELECT ThuadatID from ThuaDat Where ";
            strQry1 = strQry1 + " soHieuToBanDo = " + giaTriSoSQL(SoHieuTo) + "  ";
            strQry1 = strQry1 + " and soThuTuThua = " + giaTriSoSQL(SoHieuThua);
            // Only rows with TrangThai = 1 are considered, so inactive parcels with the same
            // numbers are ignored.
            strQry1 = strQry1 + " and TrangThai = 1 " + " and XaID = " + strIDXa;
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["ThuadatID"].ToString() != "")
                    {
                        ThuaDatID = dtKetQua.Rows[0]["ThuadatID"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return ThuaDatID;
        }

        /// <summary>
        /// Follows DangKyThua from an active parcel to its active DonDangKy rows. Only the first ID
        /// is returned, and without an ORDER BY it is not specified which one when several match.
        /// </summary>
        private string layDonDangKyID(string SoHieuTo, string SoHieuThua)
        {
            string ThuaDatID = "";

            // DISTINCT collapses duplicate joins through several DangKyThua rows into one row per
            // form.
            string strQry1 = "Select distinct a.DonDangKyId From DonDangKy a, DangKyThua b, ThuaDat c Where a.DonDangKyId = b.DonDangKyId ";
            strQry1 = strQry1 + " and b.ThuaDatID = c.ThuaDatId and c.XaID = " + strIDXa;
            strQry1 += " and a.TrangThai = 1 and c.TrangThai = 1 ";
            strQry1 = strQry1 + " and c.soHieuToBanDo = " + giaTriSoSQL(SoHieuTo) + " and c.soThuTuThua = " + giaTriSoSQL(SoHieuThua);
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    // A DBNull column turns into "" through ToString, so a null ID leaves the
                    // empty-string default in place.
                    if (dtKetQua.Rows[0]["DonDangKyId"].ToString() != "")
                    {
                        ThuaDatID = dtKetQua.Rows[0]["DonDangKyId"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return ThuaDatID;
        }

        /// <summary>
        /// Same join pattern as layDonDangKyID, but through DaMucDichSuDungID. It returns the first
        /// of possibly several IDs, or "" when there is none.
        /// </summary>
        private string layMucDichSuDungID(string SoHieuTo, string SoHieuThua)
        {
            string ThuaDatID = "";

            string strQry1 = "Select distinct a.DaMucDichSuDungID From DaMucDichSuDung a, DangKyThua b, ThuaDat c Where a.DaMucDichSuDungID = b.DaMucDichSuDungID";
            strQry1 = strQry1 + " and b.ThuaDatID = c.ThuaDatId and c.XaID = " + strIDXa;
            strQry1 += " and a.TrangThai = 1 and c.TrangThai = 1 ";
            strQry1 = strQry1 + " and c.soHieuToBanDo = " + giaTriSoSQL(SoHieuTo) + " and c.soThuTuThua = " + giaTriSoSQL(SoHieuThua);
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["DaMucDichSuDungID"].ToString() != "")
                    {
                        ThuaDatID = dtKetQua.Rows[0]["DaMucDichSuDungID"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return ThuaDatID;
        }


        /// <summary>
        /// Runs the identical query to layMucDichSuDungID but returns how many distinct IDs match,
        /// or 0 when none do. A count above 1 means layMucDichSuDungID picked one of several.
        /// </summary>
        private int demMucDichSuDung(string SoHieuTo, string SoHieuThua)
        {
            int TonTai = 0;

            string strQry1 = "Select distinct a.DaMucDichSuDungID From DaMucDichSuDung a, DangKyThua b, ThuaDat c Where a.DaMucDichSuDungID = b.DaMucDichSuDungID";
            strQry1 = strQry1 + " and b.ThuaDatID = c.ThuaDatId and c.XaID = " + strIDXa;
            strQry1 += " and a.TrangThai = 1 and c.TrangThai = 1 ";
            strQry1 = strQry1 + " and c.soHieuToBanDo = " + giaTriSoSQL(SoHieuTo) + " and c.soThuTuThua = " + giaTriSoSQL(SoHieuThua);

            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    // Because of DISTINCT, this is the number of different DaMucDichSuDungID
                    // values, not the number of DangKyThua links.
                    TonTai = dtKetQua.Rows.Count;
                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }

        /// <summary>
        /// Same join pattern through giayChungNhanId. It returns the first linked active
        /// certificate ID for the parcel, or "" when there is none.
        /// </summary>
        private string layGiayChungNhanID(string SoHieuTo, string SoHieuThua)
        {
            string giayChungNhanID = "";

            string strQry1 = "Select distinct a.giayChungNhanId From GiayChungNhan a, DangKyThua b, ThuaDat c Where a.giayChungNhanId = b.giayChungNhanId ";
            strQry1 = strQry1 + " and b.ThuaDatID = c.ThuaDatId and c.XaID = " + strIDXa;
            strQry1 += " and a.TrangThai = 1 and c.TrangThai = 1 ";
            strQry1 = strQry1 + " and c.soHieuToBanDo = " + giaTriSoSQL(SoHieuTo) + " and c.soThuTuThua = " + giaTriSoSQL(SoHieuThua);
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["giayChungNhanId"].ToString() != "")
                    {
                        giayChungNhanID = dtKetQua.Rows[0]["giayChungNhanId"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return giayChungNhanID;
        }

        /// <summary>
        /// Overload that checks for a certificate by issue number and entry number within the
        /// current strIDXa. The two-string signature distinguishes it from the single-number
        /// version above.
        /// </summary>
        private bool kiemTraPhieuChuyenThongTinDaTonTaiThuaDat(string SoPhatHanh, string SoVaoSo)
        {
            bool TonTai = false;
            // Null becomes "0", which is not empty, so it takes the first branch and matches
            // soPhatHanh = '0' together with the entry number.
            if (SoPhatHanh == null) SoPhatHanh = "0";
            string strQry1 = "SELECT GiayChungNhanID from GiayChungNhan Where ";
            // An empty string drops the soPhatHanh condition. For example, passing "" with an
            // entry number checks the entry number alone, while passing "12" checks both.
            if (SoPhatHanh != "")
            {
                strQry1 = strQry1 + " soPhatHanh = N'" + SoPhatHanh.Trim().Replace("'", "''") + "'";
                strQry1 = strQry1 + " and soVaoSo = " + solieutn_MaxId(SoVaoSo);
            }
            else
            {
                strQry1 = strQry1 + " soVaoSo = " + solieutn_MaxId(SoVaoSo);
            }
            strQry1 = strQry1 + " and XaID = " + strIDXa;
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    TonTai = true;

                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }

        /// <summary>
        /// True when any SoVaoSoGiayChungNhan row has this entry number. It has no strIDXa scope,
        /// so the check spans every row in that table.
        /// </summary>
        private bool kiemTraSoVaoSoDaTonTai(string SoVaoSo)
        {
            bool TonTai = false;

            string strQry1 = "SELECT SoVaoSoGiayChungNhanID from SoVaoSoGiayChungNhan Where soVaoSo = " + solieutn_MaxId(SoVaoSo);
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    TonTai = true;

                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }



        /// <summary>
        /// Checks whether an active scanned-file record with this ID already lists a file with the
        /// given name in the current strIDXa.
        /// </summary>
        private bool kiemTraFileHoSoQuetDaTonTai(string HoSoQuetID, string filename)
        {
            bool TonTai = false;

            // The Paper table name is built by appending GlobalDefining.strMaXa, so a separate
            // table is queried for each value of that code.
            string strQry1 = "SELECT a.HoSoQuetID from Paper" + LIS.Components.GlobalDefining.strMaXa + " a, HoSoQuet b ";
            // A null filename concatenates as empty text in C#, so it searches for FileName = N''
            // rather than failing.
            strQry1 = strQry1 + "  Where a.hoSoQuetId = b.hoSoQuetId and  a.HoSoQuetID = " + giaTriSoSQL(HoSoQuetID) + " and FileName = N'" + (filename == null ? null : filename.Replace("'", "''")) + "'";
            strQry1 = strQry1 + "  and b.TrangThai =  1  and XaID = " + strIDXa;
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    TonTai = true;

                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }

        /// <summary>
        /// Looks for a LoaiNguonGocSuDungDat row with this exact code. maNguonGoc must not be null,
        /// because Trim is called on it.
        /// </summary>
        private bool kiemTraNguonGocSuDungDatDaTonTai(string maNguonGoc)
        {
            bool TonTai = false;
            // The code is compared as plain text without the N prefix. Every code passed in from
            // this file is ASCII.
            string strQry1 = "SELECT * from LoaiNguonGocSuDungDat Where maNguonGocSuDungDat = '" + maNguonGoc.Trim().Replace("'", "''") + "'";
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    TonTai = true;
                }
                dtKetQua.Dispose();
            }
            return TonTai;
        }

        /// <summary>
        /// Adds seven fixed codes to LoaiNguonGocSuDungDat. Each insert runs only after its own
        /// existence check fails, so calling this repeatedly adds no duplicates. Each insert sets
        /// NguonGocMoi and trangThai to 1.
        /// </summary>
        private void themNguonGocSuDungDatMoi()
        {
            // The existence check goes through dsKetQua, while the insert uses the strQuery field.
            // The check must finish before strQuery is built and sent to prc_UpdateSQL.
            if (!kiemTraNguonGocSuDungDatDaTonTai("NCQ-CNQ"))
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat, NguonGocMoi,  trangThai  )  values ";
                strQuery = strQuery + " ('NCQ-CNQ', N'Nhận chuyển nhượng đất được công nhận quyền sử dụng đất' , 1, 1) ";
                bool test = prc_UpdateSQL(strQuery);
            }


            if (!kiemTraNguonGocSuDungDatDaTonTai("NCQ-CNQ-CTT"))
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat, NguonGocMoi, trangThai  )  values ";
                strQuery = strQuery + " ('NCQ-CNQ-CTT', N'Nhận chuyển nhượng đất được công nhận QSDĐ như giao đất có thu tiền sử dụng đất', 1 , 1) ";
                bool test = prc_UpdateSQL(strQuery);
            }


            if (!kiemTraNguonGocSuDungDatDaTonTai("NCQ-CNQ-KTT"))
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat,NguonGocMoi,  trangThai  )  values ";
                strQuery = strQuery + " ('NCQ-CNQ-KTT', N'Nhận chuyển nhượng đất được công nhận QSDĐ như giao đất không thu tiền sử dụng đất', 1 , 1) ";
                bool test = prc_UpdateSQL(strQuery);
            }

            if (!kiemTraNguonGocSuDungDatDaTonTai("NCQ-DG-CTT"))
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat, NguonGocMoi, trangThai  )  values ";
                strQuery = strQuery + " ('NCQ-DG-CTT', N'Nhận chuyển nhượng đất được Nhà nước giao đất có thu tiền sử dụng đất', 1 , 1) ";
                bool test = prc_UpdateSQL(strQuery);
            }


            if (!kiemTraNguonGocSuDungDatDaTonTai("NCQ-DG-KTT"))
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat, NguonGocMoi, trangThai  )  values ";
                strQuery = strQuery + " ('NCQ-DG-KTT', N'Nhận chuyển nhượng đất được Nhà nước giao đất không thu tiền sử dụng đất', 1 , 1) ";
                bool test = prc_UpdateSQL(strQuery);
            }

            if (!kiemTraNguonGocSuDungDatDaTonTai("NCQ-DT-THN"))
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat, NguonGocMoi,  trangThai  )  values ";
                strQuery = strQuery + " ('NCQ-DT-THN', N'Nhận chuyển nhượng đất được Nhà nước cho thuê đất trả tiền hàng năm', 1 , 1) ";
                bool test = prc_UpdateSQL(strQuery);
            }


            if (!kiemTraNguonGocSuDungDatDaTonTai("NCQ-DT-TML"))
            {
                strQuery = "Insert into LoaiNguonGocSuDungDat(maNguonGocSuDungDat, tenNguonGocSuDungDat, NguonGocMoi,  trangThai  )  values ";
                strQuery = strQuery + " ('NCQ-DT-TML', N'Nhận chuyển nhượng đất được Nhà nước cho thuê đất trả tiền một lần' , 1 , 1) ";
                bool test = prc_UpdateSQL(strQuery);
            }
        }

        /// <summary>
        /// Returns the largest ThuaDatID in the whole table, across every strIDXa value, as text.
        /// </summary>
        private string layThuaDatID()
        {
            string thuaLonNhat = "0";
            string strQry1 = "SELECT Max(ThuaDatID) as thuaLonNhat from ThuaDat";
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    // MAX over an empty table still returns one row holding DBNull. Its ToString
                    // is "", so the result stays "0". For example, with no parcels the method
                    // returns "0", and with IDs 5 and 9 it returns "9".
                    if (dtKetQua.Rows[0]["thuaLonNhat"].ToString() != "")
                    {
                        thuaLonNhat = dtKetQua.Rows[0]["thuaLonNhat"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return thuaLonNhat;
        }


        /// <summary>
        /// Finds the active parcel for this sheet and parcel number in the current strIDXa. Only
        /// the first row is used.
        /// </summary>
        private string layThuaDatID(string SoHieuTo, string SoHieuThua)
        {
            // This lookup returns "0" when nothing is found, not the "" used by timThuaDatID.
            // Callers must test for the matching sentinel.
            string ThuaDatID = "0";
            string strQry1 = "SELECT ThuaDatID from ThuaDat Where SoHieuToBanDo = " + giaTriSoSQL(SoHieuTo) + " and SoThuTuThua = " + giaTriSoSQL(SoHieuThua);
            strQry1 = strQry1 + "  and TrangThai =  1  and XaID = " + strIDXa;

            prc_LoadTableSQLmoi(strQry1);

            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["ThuaDatID"].ToString() != "")
                    {
                        ThuaDatID = dtKetQua.Rows[0]["ThuaDatID"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }

            return ThuaDatID;
        }


        /// <summary>
        /// Joins ThongTinHoSoQuet to HoSoQuet and returns the first HoSoQuetID recorded for this
        /// sheet and parcel number, or "0" when there is none.
        /// </summary>
        private string layHoSoQuetID(string SoHieuTo, string SoHieuThua)
        {
            string HoSoQuetID = "0";
            string strQry1 = "SELECT a.HoSoQuetID from ThongTinHoSoQuet a, HoSoQuet b ";
            strQry1 = strQry1 + "  Where a.hoSoQuetId = b.hoSoQuetId and  SoHieuToBanDo = " + giaTriSoSQL(SoHieuTo) + " and SoThuTuThua = " + giaTriSoSQL(SoHieuThua);
            // Active status is checked on the ThongTinHoSoQuet side (a.TrangThai) only, and XaID
            // is left unqualified.
            strQry1 = strQry1 + "  and a.TrangThai =  1  and XaID = " + strIDXa;
            prc_LoadTableSQLmoi(strQry1);
            if (dsKetQua.Tables.Count > 0)
            {
                dtKetQua = dsKetQua.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    if (dtKetQua.Rows[0]["HoSoQuetID"].ToString() != "")
                    {
                        HoSoQuetID = dtKetQua.Rows[0]["HoSoQuetID"].ToString();
                    }
                }
                dtKetQua.Dispose();
            }
            return HoSoQuetID;
        }

        /// <summary>
        /// Turns user text into an unquoted numeric SQL literal. Input is trimmed and parsed with
        /// invariant culture, allowing a leading sign and a decimal point.
        /// </summary>
        private static string giaTriSoSQL(string giaTri)
        {
            decimal so;
            // Thousands separators, exponents and currency signs are not allowed. For example, "
            // 12 " gives "12" and "-3.50" gives "-3.50", while "1,000", "" and null all fail to
            // parse.
            if (giaTri != null && decimal.TryParse(giaTri.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out so))
            {
                return so.ToString(CultureInfo.InvariantCulture);
            }
            // Any input that does not parse becomes the SQL keyword NULL, so the text spliced into
            // a query is always a number or NULL.
            return "NULL";
        }
      

        #endregion


    }
}
