/*
 * Copies parcel, land-use, person and certificate data for the commune held in m_Sothuadat into
 * the registration tables, one SQL statement per source row. Each pass runs a SELECT through
 * LoadTable, reads the first table of DsLIS into m_TableDLL, and then builds INSERT or UPDATE text
 * by string concatenation before sending it to ExeCute. Later passes read what earlier ones wrote.
 * Giaychungnhanthuadat fills GiayChungNhanID on DangKyThua rows like those Thuadat inserts, and
 * Nguoidondangki reads those certificate IDs back. All passes share m_strSQL, m_TableDLL, the
 * m_ntcongasc row counter and progressBar2.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace LIS
{
    public partial class frmViLis : Form
    {
        /// <summary>
        /// Writes one DangKyThua row and one GhiChuDaMucDichSuDung row for each person, parcel and
        /// land-use combination of the commune. When the parcel's linked DonDangKy row exists, it
        /// also fills that form's representative, note and co-use flag.
        /// </summary>
        private  void Thuadat()
        {
            // The inner query ties each person to parcels through NguoiSuaID = ThoiDiemHinhThanh
            // and to land uses through ThuaDatID. The LEFT JOIN keeps parcels that have no
            // DonDangKy match, which then arrive with an empty DonDangKyID. Rows are ordered by
            // map sheet and then parcel number.
            m_strSQL = " Select a.NguoiID, a.ThuaDatID, a.DaMucDichSuDungID, DonDangKy.DonDangKyID,DonDangKy.dieuKienDonDangKy, a.DonViChinhSua , ";
            m_strSQL += " a.SoHieuToBanDo, a.SoThuTuThua , hinhTheThuaDat ";
            m_strSQL += "   ,DongSuDung,chuaXacDinhGioiTinh2, ChuaGiaoDat, ThoiHanSuDung , Tdsdd, a.NguonGocHinhThanh, a.XaID from ";
            m_strSQL += " ( select a.NguoiID, b.ThuaDatID, c.DaMucDichSuDungID, b.DonViChinhSua,  ";
            m_strSQL += "    chuaXacDinhGioiTinh2, ChuaGiaoDat, ThoiHanSuDung ,Tdsdd,  b.NguonGocHinhThanh, b.XaID , ";
            m_strSQL += "    b.SoHieuToBanDo, b.SoThuTuThua, hinhTheThuaDat ";
            m_strSQL += "   from Nguoi a, ThuaDat b, ";
            m_strSQL += "  daMucDichSuDung c Where a.NguoiSuaID =  ThoiDiemHinhThanh ";
            // m_Sothuadat is pasted in unquoted, so it must hold a numeric commune ID; the same
            // value filters both the parcels and the DonDangKy join.
            m_strSQL += "  and b.ThuadatID = c.ThuaDatID and b.XaID = " + m_Sothuadat;
            m_strSQL += "  and a.XaID = b.XaID ) as a ";
            m_strSQL += "  left join DonDangKy on DonDangKy.oid = a.DonViChinhSua and DonDangKy.XaID = " + m_Sothuadat;
            m_strSQL += "   order by a.SoHieuToBanDo, a.SoThuTuThua ";
            LoadTable(m_strSQL);
            if (DsLIS.Tables.Count > 0)
            {
                m_TableDLL = DsLIS.Tables[0];
                foreach (DataRow mRow in m_TableDLL.Rows)
                {
                    // Trimming means an ID made only of spaces counts as absent, so no form update
                    // is issued for it.
                    if (mRow["DonDangKyID"].ToString().Trim() != "")
                    {
                        string mSQLbb = " Update DonDangKy set DaiDienKhaiTrinhID = " + mRow["NguoiID"].ToString();
                        mSQLbb = mSQLbb + ",  GhiChu = N'" + mRow["NguonGocHinhThanh"].ToString().Replace("'", "''") + "'";
                        // Only the exact text "0" gives DongSuDung = 0; any other value, including
                        // an empty one, gives 1.
                        if (mRow["hinhTheThuaDat"].ToString().Trim() != "0")
                        {
                            mSQLbb += ", DongSuDung = 1 ";
                        }
                        else
                        {
                            mSQLbb += ", DongSuDung = 0 ";
                        }
                        mSQLbb = mSQLbb + " Where DonDangKyID = " + mRow["DonDangKyID"].ToString();
                        ExeCute(mSQLbb);

                    }
 

                    // The values are appended positionally and must stay in this column order. The
                    // flag taken from chuaXacDinhGioiTinh2 lands in DaDangKy, ChuaGiaoDat in
                    // DuDieuKien, Tdsdd in ngayBatDauSuDung and dieuKienDonDangKy in
                    // xacNhanNguonGocSuDung.
                    string mSQL = "Insert into DangKyThua(XaID, DonDangKyID, NguoiID, DaMucDichSuDungID, ";
                    mSQL += " ThuaDatID,DongSuDung,DaDangKy,DuDieuKien, ";
                    mSQL += " ThoiHanSuDung,ngayBatDauSuDung,xacNhanNguonGocSuDung,  TrangThai)";
                    mSQL = mSQL + " Values( " + m_Sothuadat ;
                    if (mRow["DonDangKyID"].ToString() != "")
                    {
                        mSQL = mSQL + " ," + mRow["DonDangKyID"].ToString();
                    }
                    else
                    {
                        mSQL += " , null ";
                    }
                    mSQL = mSQL + " ," + mRow["NguoiID"].ToString();
                    mSQL = mSQL + " ," + mRow["DaMucDichSuDungID"].ToString();
                    mSQL = mSQL + " ," + mRow["ThuaDatID"].ToString();
                    // A bit column reads back as the string "True" and an integer column as "1".
                    // Any other value, such as "False", "0" or DBNull (an empty string), is
                    // written as 0. The two flag checks below follow the same rule.
                    if (mRow["DongSuDung"].ToString() == "True" || mRow["DongSuDung"].ToString() == "1")
                    {
                        mSQL += " , 1";
                    }
                    else
                    {
                        mSQL += ",0";
                    }
                    if (mRow["chuaXacDinhGioiTinh2"].ToString() == "True" || mRow["chuaXacDinhGioiTinh2"].ToString() == "1")
                    {
                        mSQL += " ,1 ";
                    }
                    else
                    {
                        mSQL += ",0";
                    }
                    if (mRow["ChuaGiaoDat"].ToString() == "True" || mRow["ChuaGiaoDat"].ToString() == "1")
                    {
                        mSQL += " ,1 ";
                    }
                    else
                    {
                        mSQL += ",0";
                    }
                    if (mRow["ThoiHanSuDung"].ToString() != "")
                    {
                        // Values of 50 characters or more are cut to their first 48 characters
                        // before the quotes are doubled; for example, a 60-character term is stored
                        // as 48 characters.
                        if (mRow["ThoiHanSuDung"].ToString().Length < 50)
                        {
                            mSQL = mSQL + " , N'" + mRow["ThoiHanSuDung"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mSQL = mSQL + " , N'" + mRow["ThoiHanSuDung"].ToString().Substring(0, 48).Replace("'", "''") + "' ";
                        }
                    }
                    else
                    {
                        mSQL += ",null";
                    }
                    if (mRow["Tdsdd"].ToString() != "")
                    {
                        // The ChuyendoingaySQL result goes inside plain single quotes with no N
                        // prefix and no quote doubling.
                        mSQL = mSQL + ", '" + ChuyendoingaySQL(mRow["Tdsdd"].ToString()) + "'";
                    }
                    else
                    {
                        mSQL += ", null ";
                    }
                    if (mRow["dieuKienDonDangKy"].ToString() != "")
                    {
                        mSQL = mSQL + " , N'" + mRow["dieuKienDonDangKy"].ToString().Replace("'", "''") + "' ";
                    }
                    else
                    {
                        mSQL += ",null";
                    }

                    // TrangThai is always set to 1 for new rows.
                    mSQL += " ,1)";
                    ExeCute(mSQL);

                    // Reusing m_strSQL here does not disturb the loop, which walks the table
                    // already loaded into m_TableDLL.
                    m_strSQL = "Insert into GhiChuDaMucDichSuDung(daMucDichSuDungId,thuaId,xaId, ghiChu, TrangThai)";
                    m_strSQL = m_strSQL + " Values(" + mRow["daMucDichSuDungId"].ToString();
                    m_strSQL = m_strSQL + " ," + mRow["ThuaDatID"].ToString();
                    m_strSQL = m_strSQL + " ," + mRow["xaId"].ToString();
                    if (mRow["NguonGocHinhThanh"].ToString() != "")
                    {
                        // Text longer than 255 characters is cut to 254. For example, a
                        // 300-character origin note is stored as 254 characters, while one of
                        // exactly 255 is kept whole.
                        if (mRow["NguonGocHinhThanh"].ToString().Length > 255)
                        {
                            m_strSQL = m_strSQL + ", N'" + mRow["NguonGocHinhThanh"].ToString().Substring(0, 254).Replace("'", "''") + "'";
                        }
                        else
                        {

                            m_strSQL = m_strSQL + ", N'" + mRow["NguonGocHinhThanh"].ToString().Replace("'", "''") + "'";
                        }
                    }
                    else
                    {
                        m_strSQL += ", null";
                    }
                    m_strSQL += ", 1)";
                    ExeCute(m_strSQL);
                    // m_ntcongasc is a field that is not reset when a pass starts, so the count
                    // carries across passes. When it passes 1000, meaning on its 1001st step, the
                    // counter and the bar go back to zero before stepping again.
                    m_ntcongasc++;
                    if (m_ntcongasc > 1000)
                    {
                        m_ntcongasc = 0;
                        progressBar2.Value = 0;
                    }
                    progressBar2.PerformStep();
                }
            }

        }
        /// <summary>
        /// Sets GiayChungNhanID on the commune's DangKyThua rows in two matching passes over
        /// certificates and parcels.
        /// </summary>
        private  void Giaychungnhanthuadat()
        {
            m_strSQL = " select GiayChungNhanID, ThuaDatID ";
            // The first pass pairs a certificate with a parcel when nguoiThamDinhId equals the
            // map-sheet number and soToTrinh equals the parcel number.
            m_strSQL += " from GiayChungNhan a, ThuaDat b Where a.nguoiThamDinhId = b.SoHieuToBanDo and  a.soToTrinh = b.SoThuTuThua ";
            m_strSQL = m_strSQL + " and b.XaID = " + m_Sothuadat;
            // GROUP BY removes duplicate certificate and parcel pairs. Because rows are ordered by
            // certificate ID and each update overwrites, a parcel that matches several
            // certificates ends with the highest ID. For example, with matches 12 and 15, 15
            // remains.
            m_strSQL += " Group by GiayChungNhanID, ThuaDatID ";
            m_strSQL += " order by GiayChungNhanID ";
            LoadTable(m_strSQL);
            if (DsLIS.Tables.Count > 0)
            {
                m_TableDLL = DsLIS.Tables[0];
                foreach (DataRow mRow in m_TableDLL.Rows)
                {
                    m_strSQL = " Update DangKyThua set GiayChungNhanID = " + mRow["GiayChungNhanID"].ToString();
                    // The update touches every DangKyThua row of the parcel in this commune, so
                    // all land uses of that parcel get the same certificate.
                    m_strSQL = m_strSQL + " Where ThuaDatID = " + mRow["ThuaDatID"].ToString();
                    m_strSQL = m_strSQL + " and XaID = " + m_Sothuadat;
                    ExeCute(m_strSQL);
                    m_ntcongasc++;
                    if (m_ntcongasc > 1000)
                    {
                        m_ntcongasc = 0;
                        progressBar2.Value = 0;
                    }
                    progressBar2.PerformStep();

                }
            }
            // The second pass matches SoPhatHanh to hinhTheThuaDat. It runs after the first, so
            // where both passes match a parcel, this pass's certificate is the one that stays.
            m_strSQL = " select GiayChungNhanID, ThuaDatID ";
            m_strSQL += " from GiayChungNhan a, ThuaDat b Where a.SoPhatHanh = b.hinhTheThuaDat ";
            m_strSQL = m_strSQL + " and b.XaID = " + m_Sothuadat;
            m_strSQL += " Group by GiayChungNhanID, ThuaDatID ";
            m_strSQL += " order by GiayChungNhanID ";
            LoadTable(m_strSQL);
            if (DsLIS.Tables.Count > 0)
            {
                m_TableDLL = DsLIS.Tables[0];
                foreach (DataRow mRow in m_TableDLL.Rows)
                {
                    m_strSQL = " Update DangKyThua set GiayChungNhanID = " + mRow["GiayChungNhanID"].ToString();
                    m_strSQL = m_strSQL + " Where ThuaDatID = " + mRow["ThuaDatID"].ToString();
                    m_strSQL = m_strSQL + " and XaID = " + m_Sothuadat;
                    ExeCute(m_strSQL);
                    m_ntcongasc++;
                    if (m_ntcongasc > 1000)
                    {
                        m_ntcongasc = 0;
                        progressBar2.Value = 0;
                    }
                    progressBar2.PerformStep();

                }
            }
        }

        /// <summary>
        /// Creates the legal-status links in three independent passes: land use to certificate,
        /// person to registration form, and person to certificate.
        /// </summary>
        private  void Nguoidondangki()
        {
            // This pass reads GiayChungNhanID values already stored in DangKyThua, so it only
            // finds rows that have been given a certificate before this call. GROUP BY yields one
            // insert per distinct certificate and land-use pair.
            m_strSQL = "select giayChungNhanId, DaMucDichSuDungID ";
            m_strSQL += " from  DangKyThua  ";
            m_strSQL += " Where GiayChungNhanID is not null and XaID = " + m_Sothuadat;
            m_strSQL += " Group by  giayChungNhanId, DaMucDichSuDungID ";
            m_strSQL += " order by  giayChungNhanId ";
            LoadTable(m_strSQL);
            if (DsLIS.Tables.Count > 0)
            {
                m_TableDLL = DsLIS.Tables[0];
                foreach (DataRow mRow in m_TableDLL.Rows)
                {

                    m_strSQL = "Insert into DaMucDichSuDungPhapLy(XaID, DaMucDichSuDungID,";
                    m_strSQL += " GiayChungNhanID, DaCongNhanPhapLy, TrangThai)";
                    m_strSQL = m_strSQL + " Values( " + m_Sothuadat;
                    m_strSQL = m_strSQL + ", " + mRow["DaMucDichSuDungID"].ToString() + ", " + mRow["GiayChungNhanID"].ToString();
                    m_strSQL += " , 1 ,1)";
                    bool bb = ExeCute(m_strSQL);
                    m_ntcongasc++;
                    if (m_ntcongasc > 1000)
                    {
                        m_ntcongasc = 0;
                        progressBar2.Value = 0;
                    }
                    progressBar2.PerformStep();
                }
            }

            // Links people to registration forms through the parcel's DonViChinhSua =
            // DonDangKy.oid. Here only the person and parcel tables are filtered by commune, and
            // each person and form pair appears once.
            m_strSQL = " select a.NguoiID, c.DonDangKyID  ";
            m_strSQL += "   from Nguoi a, ThuaDat b, ";
            m_strSQL += "  DonDangKy c Where a.NguoiSuaID =  ThoiDiemHinhThanh ";
            m_strSQL = m_strSQL + "  and b.DonViChinhSua = c.oid and b.XaID = " + m_Sothuadat;
            m_strSQL += "  and a.XaID = b.XaID ";
            m_strSQL += " group by a.NguoiID, c.DonDangKyID  ";
            m_strSQL += " order by a.NguoiID ";
            LoadTable(m_strSQL);
            if (DsLIS.Tables.Count > 0)
            {
                m_TableDLL = DsLIS.Tables[0];
                foreach (DataRow mRow in m_TableDLL.Rows)
                {
                    // Rows with an empty form ID insert nothing but still advance the progress
                    // bar.
                    if (mRow["DonDangKyID"].ToString() != "")
                    {
                        string mSQL = "Insert into NguoiDonDangKy(NguoiID,DonDangKyID, TrangThai)";
                        mSQL = mSQL + " Values(" + mRow["NguoiID"].ToString();
                        mSQL = mSQL + " ," + mRow["DonDangKyID"].ToString();
                        mSQL += ", 1)";
                        bool bb = ExeCute(mSQL);
                        
                    }
                    m_ntcongasc++;
                    if (m_ntcongasc > 1000)
                    {
                        m_ntcongasc = 0;
                        progressBar2.Value = 0;
                    }
                    progressBar2.PerformStep();
                }
            }
            // Links each person to the certificates whose DonViChinhSua holds their parcel's
            // ThuaDatID, with one row per distinct person, certificate and certificate number.
            m_strSQL = " select a.NguoiID, c.GiayChungNhanID, c.SoHieuGiayChungNhan ";
            m_strSQL += " from Nguoi a, ThuaDat b, GiayChungNhan c ";
            m_strSQL += "  Where a.NguoiSuaID =  b.ThoiDiemHinhThanh ";
            m_strSQL += "  and b.ThuaDatID = c.DonViChinhSua ";
            m_strSQL = m_strSQL + " and a.XaID = b.XaId and a.XaID = " + m_Sothuadat;
            m_strSQL += " group by a.NguoiID, c.GiayChungNhanID, c.SoHieuGiayChungNhan  ";
            m_strSQL += " order by a.NguoiID ";
            LoadTable(m_strSQL);
            if (DsLIS.Tables.Count > 0)
            {
                m_TableDLL = DsLIS.Tables[0];
                foreach (DataRow mRow in m_TableDLL.Rows)
                {

                    m_strSQL = "Insert into NguoiPhapLy( XaID, NguoiID,";
                    m_strSQL += " GiayChungNhanID,GiayChungNhanNguoiDaiDienID, SoPhapLy, laNguoiDaiDien, DaCongNhanPhapLy, TrangThai)";
                    m_strSQL = m_strSQL + " Values( " + m_Sothuadat;
                    m_strSQL = m_strSQL + ", " + mRow["NguoiID"].ToString() + ", " + mRow["GiayChungNhanID"].ToString();
                    // The certificate ID is written twice, once as GiayChungNhanID and once as
                    // GiayChungNhanNguoiDaiDienID.
                    m_strSQL = m_strSQL + ", " + mRow["GiayChungNhanID"].ToString();
                    if (mRow["SoHieuGiayChungNhan"].ToString() != "")
                    {
                        // A certificate number of 49 characters is kept whole, while one of 50 or
                        // more is cut to its first 48 characters before quotes are doubled.
                        if(mRow["SoHieuGiayChungNhan"].ToString().Length < 50)
                        {
                            m_strSQL = m_strSQL + ", N'" + mRow["SoHieuGiayChungNhan"].ToString().Replace("'", "''")  + "'";
                        }
                        else
                        {
                            m_strSQL = m_strSQL + ", N'" + mRow["SoHieuGiayChungNhan"].ToString().Substring(0,48).Replace("'", "''") + "'";
                        }
                    }
                    else
                    {
                        m_strSQL += ", null ";
                    }
                    // laNguoiDaiDien, DaCongNhanPhapLy and TrangThai are all set to 1 for every
                    // inserted person.
                    m_strSQL += " ,1, 1 ,1)";
                    ExeCute(m_strSQL);
                    m_ntcongasc++;
                    if (m_ntcongasc > 1000)
                    {
                        m_ntcongasc = 0;
                        progressBar2.Value = 0;
                    }
                    progressBar2.PerformStep();
                }
            }
        }
    }
}
