/*
 * Builds one XML text fragment, the HoSoTruocBienDong element, for the ThuaDat id passed in. It
 * does this by running a chain of SQL queries through DBUtils.ConnectDB and appending element text
 * to one string. The first query picks a BienDongID. Later queries are keyed on that id or on
 * ThuaDatID, GiayChungNhanID, NguoiID and DiaChiID values taken from earlier results, so the
 * sections must run in the order written. Most sections reset the boGCN flag, read
 * DBUtils.oDataSet.Tables[0], append elements from the first row or from every row, and append an
 * empty or blank placeholder when nothing was written. The form's progressBar1 is stepped as
 * sections finish.
 */
using System;
using System.Windows.Forms;
using System.Data;
using LIS.Components;


namespace LIS
{
    public partial class frmGMLXML : Form
    {
        /// <summary>
        /// Returns the fragment as a string with "\n" line breaks and no break after the closing
        /// tag. When no BienDongID is found, the whole result is "      &lt;HoSoTruocBienDong
        /// /&gt;" with its leading spaces. osThuaID is pasted unquoted into the SQL text, so it has
        /// to be a bare numeric id string for the WHERE clause to parse.
        /// </summary>
        private string GCN_XMLXaTruocBienDong(String osThuaID)
        {
            // Collects the whole fragment. Every section appends to it with +=, and the leading
            // spaces inside each literal are copied into the output as its indentation.
            String sFileData = "";
            // A bare line feed is used rather than Environment.NewLine, so the fragment has "\n"
            // line endings whatever platform it runs on.
            string newLine = "\n";
            //=== Ho so truoc bien dong
            string sBienDongID = "";
            // Filled from the first GiayChungNhan row of the BienDong. It then narrows the
            // DangKyThua query and decides whether a giayChungNhanId value or an empty element is
            // written.
            string sGiayChungNhanID = "";
            // Taken from the ThuaDat query, not from osThuaID. It keys the DangKyThua,
            // DaMucDichSuDung, parcel LienKetDiaChi and final DiaChi queries, so it can name a
            // different ThuaDat than the one passed in.
            string sThuaDatID = "";
            string sSoHieuToBanDo = "";
            string sSoThuTuThua = "";
            // Starts as the highest NguoiId in NguoiTruocBienDong for this BienDong and is written
            // as chuId. The owner loop later overwrites it with each row's NguoiId, and the
            // ThongTinVoChong and ThongTinHoGiaDinh blocks use that later value.
            long schuid1 = 0;
            // Holds the id made for the HoTen2 entry of a Nguoi row, lOffsetChuThe2 plus that
            // row's NguoiId. It is reset to 0 before the owner section, so it stays 0 when no row
            // has a HoTen2.
            long schuid2 = 0;
            string sSoHieuToBanDoCu1 = "";
            string sSoThuTuThuaCu1 = "";
            string sdienTich1 = "";
            string sdienTichPhapLy1 = "";
            string sDiaChi1 = "";
            string sDaChDatID = "";
            // Only the text "True" or "1" later prints inSoLieuCu as 1. This default, an empty
            // value and any other text all print 0.
            string sInSoLieuCu1 = "0";
            string sDanToc = "";
            // Shared by every date conversion. When DateTime.TryParse fails, the out value is
            // default(DateTime), so an unparsable date prints as 01/01/0001 rather than an empty
            // element.
            DateTime dtNgay;
            // Chosen from the DangKyThua row's loaiDoiTuongId, HoGiaDinh and HoTen2, and it
            // selects the branch of the owner switch. If that query returns no row, it stays 0 and
            // the first branch of the switch is taken.
            int liLoaiDoiTuong = 0;
            // Set when any owner row carries a HoTen2. It decides whether voChongChuHoId gets
            // schuid2 or is written empty.
            bool lbChuThe2 = false;
            // Becomes true only when the default branch of the owner switch writes a
            // ThongTinToChuc block. When it is false, an empty ThongTinToChuc element is added
            // after the switch so that the element is still present.
            bool lbIsSumNhaRieng = false;
            // Ends up holding the DiaChiId of the last LienKetDiaChi row written for an owner. The
            // final DiaChi query adds it as an extra "or a.DiaChiID =" condition.
            string sDemNhaCH = "";
            // Scratch copy of progressBar1.Value used when stepping the bar by one.
            int number = 0;
            // Finds the BienDongID for the parcel by joining Nguoi, DangKyThua,
            // giayChungNhanTruocBienDong and bienDong. It requires TrangThai = 1 on all four
            // tables and orders by giayChungNhanTruocBienDongID descending, so the first row is
            // the newest matching link.
            string qry1 = " select d.BienDongID  ";
            qry1 += " from Nguoi a, DangKyThua b, giayChungNhanTruocBienDong c, bienDong d ";
            qry1 += " Where a.NguoiID = b.NguoiID and b.giayChungNhanID = c.giayChungNhanID ";
            qry1 += " and d.bienDongID = c.bienDongID  ";
            qry1 = qry1 + " and b.ThuaDatID = " + osThuaID;
            qry1 += " and a.TrangThai = 1 and b.trangThai = 1  and c.TrangThai = 1 and d.TrangThai = 1  ";
            qry1 += " order by  giayChungNhanTruocBienDongID desc ";
            // ConnectDB is given only the SQL text; the code then reads its result from the shared
            // DBUtils.oDataSet, taking Tables[0] as the rows of this query. Each later query
            // follows the same call-then-read order.
            DBUtils.ConnectDB(qry1);
            DataTable PkTpKl = null;
            if (DBUtils.oDataSet.Tables.Count > 0)
            {
                PkTpKl = DBUtils.oDataSet.Tables[0];
                if (PkTpKl.Rows.Count > 0)
                {
                    // Only the first row is read, that is, the BienDongID from the highest
                    // giayChungNhanTruocBienDongID. Any further rows are ignored.
                    DataRow PkTpK = PkTpKl.Rows[0];
                    sBienDongID = PkTpK["BienDongID"].ToString();
                }
                PkTpKl.Dispose();
            }
            // An empty id means either no row was found or the column was DBNull, because
            // DBNull.ToString() returns an empty string. In both cases every later section is
            // skipped and only the empty element is returned.
            if (sBienDongID == "")
            {
                sFileData = "      <HoSoTruocBienDong />";
            }
            else
            {
                // Reads the ThuaDat fields through ThuaTruocBienDong for this BienDongID. The
                // ORDER BY on SoHieuToBanDo, SoThuTuThua and then TrangThai descending makes the
                // first row the lowest sheet and parcel pair, preferring the higher TrangThai when
                // a pair repeats. Only that row is used.
                string qry = " select a.thuaDatid, SoHieuToBanDo,SoThuTuThua, SoHieuToBanDoCu, SoThuTuThuaCu, DienTich , ";
                qry += "  DienTichPhapLy, DiaChi, InSoLieuCu ";
                qry += "  From ThuaDat a, ThuaTruocBienDong b ";
                qry += " Where b.BienDongID = " + sBienDongID ;
                qry += " and a.ThuaDatID = b.ThuaDatID  ";
                qry += " Group by a.thuaDatid, SoHieuToBanDo,SoThuTuThua, SoHieuToBanDoCu,SoThuTuThuaCu, DienTich , ";
                qry += "  DienTichPhapLy, DiaChi, InSoLieuCu, a.TrangThai ";
                qry += " order by  SoHieuToBanDo,SoThuTuThua, a.TrangThai desc  ";
                DBUtils.ConnectDB(qry);
                // boGCN is reused by every section as a "something was written" flag. It is reset
                // before a section, set when a row is emitted, and tested afterwards to decide
                // whether a placeholder element is needed. A section that forgets the reset would
                // inherit the previous section's true value and drop its placeholder.
                bool boGCN = false;
                // Starts true here and is reset before the owner section, where each row's
                // gioiTinh sets it. The last row's value decides the voId and chongId order.
                bool lbDaCap = true;
                if (DBUtils.oDataSet.Tables.Count > 0)
                {
                    DataTable PkTkl = DBUtils.oDataSet.Tables[0];
                    if (PkTkl.Rows.Count > 0)
                    {
                        DataRow PkTk = PkTkl.Rows[0];
                        // When the query returns no row, these fields stay empty strings. The
                        // ThuaDat-keyed queries then receive an empty id in their WHERE text, and
                        // the DC_ThuaDat element is written with empty values.
                        sThuaDatID = PkTk["ThuaDatID"].ToString();
                        sSoHieuToBanDo = PkTk["SoHieuToBanDo"].ToString();
                        sSoThuTuThua = PkTk["SoThuTuThua"].ToString();
                        sSoHieuToBanDoCu1 = PkTk["SoHieuToBanDoCu"].ToString();
                        sSoThuTuThuaCu1 = PkTk["SoThuTuThuaCu"].ToString();
                        sdienTich1 = PkTk["DienTich"].ToString();
                        sdienTichPhapLy1 = PkTk["DienTichPhapLy"].ToString();
                        sDiaChi1 = PkTk["DiaChi"].ToString();
                        sInSoLieuCu1 = PkTk["InSoLieuCu"].ToString();
                    }
                }

                // Gets the NguoiId values linked to this BienDong in NguoiTruocBienDong, ordered
                // descending, so the first row gives the highest id.
                qry = " select NguoiId ";
                qry += " from NguoiTruocBienDong    Where ";
                qry = qry + " BienDongID = " + sBienDongID;
                qry += " Group by NguoiId  ";
                qry += " order by  NguoiID desc ";
                DBUtils.ConnectDB(qry);
                if (DBUtils.oDataSet.Tables.Count > 0)
                {
                    DataTable pIHl = DBUtils.oDataSet.Tables[0];
                    if (pIHl.Rows.Count > 0)
                    {
                        DataRow dtPh = pIHl.Rows[0];

                        // long.TryParse sets schuid1 to 0 when the text is not a number, so an
                        // empty or DBNull NguoiId leaves chuId as 0. The returned flag is not
                        // checked.
                        bool bParse = long.TryParse(dtPh["NguoiId"].ToString(), out schuid1);
                    }
                }
                // From here on the fragment is always written as an open and closing element pair,
                // unlike the empty form used when no BienDongID exists.
                sFileData += "      <HoSoTruocBienDong>" + newLine;
                sFileData += "         <HoSo>" + newLine;

                // Joins donDangKyTruocBienDong with NguoiTruocBienDong and Nguoi on the same
                // BienDongID. Only the first row by descending donDangKyTruocBienDongID feeds
                // DC_TinhHinhDangKy.
                qry = " select a.donDangKyTruocBienDongID, c.NguoiId, a.thoiDiemKetThuc, loaiDoiTuongId    ";
                qry += " from donDangKyTruocBienDong a, NguoiTruocBienDong c, Nguoi d ";
                qry = qry + " Where c.NguoiID = d.NguoiID and  a.BienDongID = " + sBienDongID ;
                qry = qry + " and c.BienDongID = " + sBienDongID;
                qry += " Group by a.donDangKyTruocBienDongID, c.NguoiId, a.thoiDiemKetThuc, loaiDoiTuongId   ";
                qry += " order by  a.donDangKyTruocBienDongID desc ";
                DBUtils.ConnectDB(qry);
                boGCN = false;
                if (DBUtils.oDataSet.Tables.Count > 0)
                {
                    DataTable PkTkKl = DBUtils.oDataSet.Tables[0];
                    if (PkTkKl.Rows.Count > 0)
                    {
                        DataRow PkTkK = PkTkKl.Rows[0];
                        // The code is compared untrimmed against "10" to "13". A value with
                        // padding or any other code keeps the default flags 1, 0, 0. A value in
                        // that set gives 0, 0, 1 for coQuyenSuDung, coQuyenSoHuu and
                        // coQuyenQuanLy.
                        string slodoituong = PkTkK["loaiDoiTuongId"].ToString();
                        int cscoQuyenSuDung = 1;
                        int cscoQuyenSoHuu = 0;
                        int cscoQuyenQuanLy = 0;
                        if (slodoituong == "10" || slodoituong == "11" || slodoituong == "12" || slodoituong == "13")
                        {
                            cscoQuyenSuDung = 0;
                            cscoQuyenSoHuu = 0;
                            cscoQuyenQuanLy = 1;
                        }
                        // soThuTu is always written as 0 here, and ngayTiepNhan and ngayDangKy are
                        // always written empty.
                        int siSoThuTu = 0;
                        sFileData += "               <DC_TinhHinhDangKy>" + newLine;
                        sFileData += "                  <tinhHinhDangKyId>" + PkTkK["donDangKyTruocBienDongID"].ToString().Trim() + "</tinhHinhDangKyId>" + newLine;
                        sFileData += "                  <maXa>" + GlobalDefining.strMaXa  + "</maXa>" + newLine;
                        sFileData += "                  <ngayTiepNhan></ngayTiepNhan>" + newLine;
                        sFileData += "                  <ngayDangKy></ngayDangKy>" + newLine;
                        sFileData += "                  <soThuTu>" + siSoThuTu + "</soThuTu>" + newLine;
                        // daiDienKhaiTrinhId is the NguoiId of the same first row, which need not
                        // equal schuid1 because this query is ordered by donDangKyTruocBienDongID,
                        // not by NguoiId.
                        sFileData += "                  <daiDienKhaiTrinhId>" + PkTkK["NguoiId"].ToString() + "</daiDienKhaiTrinhId>" + newLine;
                        sFileData += "                  <coQuyenSuDung>" + cscoQuyenSuDung + "</coQuyenSuDung>" + newLine;
                        sFileData += "                  <coQuyenSoHuu>" + cscoQuyenSoHuu + "</coQuyenSoHuu>" + newLine;
                        sFileData += "                  <coQuyenQuanLy>" + cscoQuyenQuanLy + "</coQuyenQuanLy>" + newLine;                            
                        sFileData += "               </DC_TinhHinhDangKy>" + newLine;
                        boGCN = true;
                    }
                    // The bar is stepped by one per section and wrapped to 0 once it reaches 100:
                    // 98 becomes 99, 99 becomes 100, and the next step sets 0. The step up to 100
                    // requires progressBar1.Maximum to be at least 100, because the Windows Forms
                    // Value setter throws ArgumentOutOfRangeException outside Minimum and Maximum.
                    if (progressBar1.Value < 100)
                    {
                        number = progressBar1.Value;
                        progressBar1.Value = number + 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                    PkTkKl.Dispose();
                }
                // The placeholder carries the default flags 1, 0, 0 and blank ids, but it has no
                // maXa, ngayTiepNhan or ngayDangKy elements, unlike the filled form.
                if (!boGCN)
                {
                    sFileData += "               <DC_TinhHinhDangKy>" + newLine;
                    sFileData += "                  <tinhHinhDangKyId></tinhHinhDangKyId>" + newLine;
                    sFileData += "                  <soThuTu></soThuTu>" + newLine;
                    sFileData += "                  <daiDienKhaiTrinhId></daiDienKhaiTrinhId>" + newLine;                        
                    sFileData += "                  <coQuyenSuDung>1</coQuyenSuDung>" + newLine;
                    sFileData += "                  <coQuyenSoHuu>0</coQuyenSoHuu>" + newLine;
                    sFileData += "                  <coQuyenQuanLy>0</coQuyenQuanLy>" + newLine;                        
                    sFileData += "               </DC_TinhHinhDangKy>" + newLine;
                }
                boGCN = false;
                // Reads the GiayChungNhan rows linked to this BienDong. It is ordered by
                // GiayChungNhanId descending and then TrangThai descending, so the first row is
                // the highest id, preferring its higher TrangThai row when the GROUP BY yields
                // two.
                qry = " select a.GiayChungNhanID, LoaiGiayChungNhanID, soHieuGiayChungNhan, SoVaoSo, donViCap, MaVach,  ";
                qry += " ngayVaoSo  ";
                qry += "  from GiayChungNhan a, GiayChungNhanTruocBienDong b Where a.GiayChungNhanID = b.GiayChungNhanID ";
                qry = qry + " and b.BienDongID = " + sBienDongID;
                qry += " Group by a.GiayChungNhanID,LoaiGiayChungNhanID, soHieuGiayChungNhan, SoVaoSo, donViCap, MaVach,  ";
                qry += " ngayVaoSo , a.trangThai ";
                qry += " order by  a.GiayChungNhanId desc, a.trangThai desc ";
                DBUtils.ConnectDB(qry);
                if (DBUtils.oDataSet.Tables.Count > 0)
                {
                    DataTable dtkltx = DBUtils.oDataSet.Tables[0];
                    if (dtkltx.Rows.Count > 0)
                    {
                        sFileData += "               <ThongTinGiayChungNhan>" + newLine;
                        DataRow tkPi = dtkltx.Rows[0];
                        string soVaoSoi = "";
                        // Prefix for soVaoSo. donViCap "1" gives "CT", "2" gives "CS", and
                        // anything else, including empty, gives "CH".
                        string sKhOscd = "CH";
                        int sKl = 0;
                        sGiayChungNhanID = tkPi["GiayChungNhanID"].ToString().Trim();                            
                        soVaoSoi = tkPi["SoVaoSo"].ToString().Trim();
                        // sKl stays 0 when SoVaoSo is not an integer, so non-numeric text still
                        // gets a prefix, followed by 00000.
                        int.TryParse(tkPi["SoVaoSo"].ToString().Trim(), out sKl);
                        // SoVaoSo values of "" and "0" both produce an empty soVaoSo element. For
                        // example, SoVaoSo "42" with donViCap "1" gives "CT 00042", and with
                        // donViCap "7" gives "CH 00042".
                        if (soVaoSoi != "" && soVaoSoi != "0")
                        {
                            if (tkPi["donViCap"].ToString().Trim() == "1")
                            {
                                sKhOscd = "CT";
                            }
                            else
                            {
                                if (tkPi["donViCap"].ToString().Trim() == "2")
                                {
                                    sKhOscd = "CS";
                                }
                                else
                                {
                                    sKhOscd = "CH";
                                }
                            }
                            // The {0:00000} format pads to at least five digits but never cuts: 7
                            // becomes 00007, and 123456 stays 123456.
                            soVaoSoi = sKhOscd + " " + string.Format("{0:00000}", sKl);
                        }
                        else
                        {
                            soVaoSoi = "";
                        }
                        sFileData += "                  <DC_GiayChungNhan>" + newLine;
                        sFileData += "                     <giayChungNhanId>" + sGiayChungNhanID + "</giayChungNhanId>" + newLine;
                        sFileData += "                     <loaiGiayChungNhan>" + tkPi["LoaiGiayChungNhanID"].ToString().Trim() + "</loaiGiayChungNhan>" + newLine;
                        sFileData += "                     <soVaoSo>" + soVaoSoi  + "</soVaoSo>" + newLine;
                        sFileData += "                     <soPhatHanh>" + tkPi["soHieuGiayChungNhan"].ToString().Trim() + "</soPhatHanh>" + newLine;
                        sFileData += "                     <maVach>" + tkPi["MaVach"].ToString().Trim() + "</maVach>" + newLine;
                        // An empty ngayVaoSo, which includes DBNull, writes an empty ngayCap
                        // element. Any other text goes through DateTime.TryParse.
                        if (tkPi["ngayVaoSo"].ToString() != "")
                        {
                            DateTime.TryParse(tkPi["ngayVaoSo"].ToString(), out dtNgay);
                            // In the "dd/MM/yyyy" pattern, "/" is the custom-format date
                            // separator, so it is replaced by the current culture's separator
                            // rather than always printed as a slash.
                            sFileData += "                     <ngayCap>" + dtNgay.ToString("dd/MM/yyyy").Trim() + "</ngayCap>" + newLine;
                        }
                        else
                        {
                            sFileData += "                     <ngayCap></ngayCap>" + newLine;
                        }
                        sFileData += "                     <banQuet></banQuet>" + newLine;
                        sFileData += "                  </DC_GiayChungNhan>" + newLine;
                        boGCN = true;
                        sFileData += "               </ThongTinGiayChungNhan>" + newLine;
                        if (progressBar1.Value < 100)
                        {
                            number = progressBar1.Value;
                            progressBar1.Value = number + 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }
                    dtkltx.Dispose();
                }
                if (!boGCN)
                {
                    // Written when the certificate query returned no table or no row.
                    sFileData += "               <ThongTinGiayChungNhan />" + newLine;
                }
                // Always written empty; nothing in this method fills
                // ThongTinDangKySoHuuChungRieng.
                sFileData += "               <ThongTinDangKySoHuuChungRieng />" + newLine;
                boGCN = false;
                // Finds the newest DangKyThua row, by descending DangKyThuaId, for the ThuaDat
                // with TrangThai = 1 on both tables. It supplies quyenSuDungDatId and
                // mucDichSuDungId and the fields that fix liLoaiDoiTuong.
                qry = " select a.NguoiID, b.GiayChungNhanID, b.ThuaDatID, DangKyThuaID, a.loaiDoiTuongId, a.HoTen2,  a.HoGiaDinh, a.InHoOngBa, b.DaMucDichSuDungID ";
                qry += "  from Nguoi a, DangKyThua b ";
                qry += " Where a.NguoiID = b.NguoiID ";
                // The certificate filter is added only when the certificate query found an id.
                // Otherwise any active DangKyThua row of the ThuaDat can be chosen.
                if (sGiayChungNhanID != "")
                {
                    qry = qry + " and b.GiayChungNhanID = " + sGiayChungNhanID;
                }
                qry = qry + " and b.ThuaDatID = " + sThuaDatID;
                qry += " and a.TrangThai = 1 and b.trangThai = 1  ";
                qry += " Group by a.NguoiID, b.GiayChungNhanID, b.ThuaDatID, DangKyThuaID, a.loaiDoiTuongId, a.HoTen2,  a.HoGiaDinh, a.InHoOngBa, b.DaMucDichSuDungID ";
                qry += " order by  DangKyThuaId desc";
                DBUtils.ConnectDB(qry);
                if (DBUtils.oDataSet.Tables.Count > 0)
                {
                    DataTable ppKltll = DBUtils.oDataSet.Tables[0];
                    if (ppKltll.Rows.Count > 0)
                    {
                        DataRow ppKlt = ppKltll.Rows[0];
                        string shodoituong = ppKlt["loaiDoiTuongId"].ToString().Trim();
                        string cshohoGiaDinh = ppKlt["HoGiaDinh"].ToString().Trim();
                        // Worked cases: loaiDoiTuongId "1" with HoGiaDinh "True" or "1" gives 2;
                        // "1" with HoGiaDinh false and a non-blank HoTen2 gives 1; "1" with
                        // neither gives 0; "10" to "13" give 4; any other value, including empty,
                        // gives 3.
                        if (shodoituong == "1")
                        {
                            // A bit column turns into "True" or "False" through ToString, while an
                            // integer column gives "1" or "0", so both spellings are accepted.
                            if (cshohoGiaDinh=="True" || cshohoGiaDinh =="1")
                            {
                                liLoaiDoiTuong = 2;
                            }
                            else
                            {
                                if (ppKlt["HoTen2"].ToString().Trim() != "")
                                {
                                    liLoaiDoiTuong = 1;
                                }
                                else
                                {
                                    liLoaiDoiTuong = 0;
                                }
                            }
                        }
                        else
                        {
                            if (shodoituong == "10" || shodoituong == "11" || shodoituong == "12" || shodoituong == "13")
                            {
                                liLoaiDoiTuong = 4;
                            }
                            else
                            {
                                liLoaiDoiTuong = 3;
                                
                            }
                        }
                        
                        sFileData += "               <ThongTinQuyenSuDungDat>" + newLine;
                        sFileData += "                 <DC_QuyenSuDungDat>" + newLine;
                        sFileData += "                     <quyenSuDungDatId>" + ppKlt["DangKyThuaId"].ToString().Trim() + "</quyenSuDungDatId>" + newLine;
                        sFileData += "                     <loaiDoiTuong>" + liLoaiDoiTuong + "</loaiDoiTuong>" + newLine;
                        // chuId still holds the highest NguoiTruocBienDong id read earlier. The
                        // owner loop that overwrites schuid1 runs later in the method.
                        sFileData += "                     <chuId>" + schuid1 + "</chuId>" + newLine;
                        sFileData += "                     <thuaDatId>" + sThuaDatID + "</thuaDatId>" + newLine;
                        sFileData += "                     <mucDichSuDungId>" + ppKlt["DaMucDichSuDungID"].ToString().Trim() + "</mucDichSuDungId>" + newLine;
                        // Both "" and "0" count as no certificate and produce an empty
                        // giayChungNhanId element.
                        if (sGiayChungNhanID != "" && sGiayChungNhanID != "0")
                        {
                            sFileData += "                     <giayChungNhanId>" + sGiayChungNhanID + "</giayChungNhanId>" + newLine;
                        }
                        else
                        {
                            sFileData += "                     <giayChungNhanId />" + newLine;
                        }
                        // nghiaVuTaiChinhId and hanCheQuyenId are always written empty.
                        sFileData += "                     <nghiaVuTaiChinhId />" + newLine;
                        sFileData += "                     <hanCheQuyenId />" + newLine;
                        sFileData += "                 </DC_QuyenSuDungDat>" + newLine;
                        boGCN = true;
                        if (progressBar1.Value < 100)
                        {
                            // Same wrap rule as the other steps: below 100 the bar moves up by
                            // one, and at 100 it is set back to 0.
                            progressBar1.Value++;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                        ppKltll.Dispose();
                        sFileData += "               </ThongTinQuyenSuDungDat>" + newLine;
                    }
                }

                if (!boGCN)
                {
                    // Written when the DangKyThua query returned no row, so a
                    // ThongTinQuyenSuDungDat element is present in either case.
                    sFileData += "               <ThongTinQuyenSuDungDat />" + newLine;
                }
                // These sections are always written empty and are not backed by any query.
                sFileData += "            <ThongTinQuyenQuanLyDat />" + newLine;
                sFileData += "            <ThongTinQuyenSoHuuTaiSanGanLienVoiDat />" + newLine;
                sFileData += "            <ThongTinDangKySoHuuChungRieng />" + newLine;
                sFileData += "            <ThongTinGiaoDich />" + newLine;
                sFileData += "            <ThongTinGiaoDichBaoDam />" + newLine;
                sFileData += "            <ThongTinTaiSan>" + newLine;
                // DC_ThuaDat is written even when the ThuaDat query found nothing; its values then
                // come out as empty strings, and inSoLieuCu comes out as 0.
                sFileData += "            <ThongTinThuaDat>" + newLine;
                sFileData += "               <DC_ThuaDat>" + newLine;
                sFileData += "                  <thuaDatId>" + sThuaDatID + "</thuaDatId>" + newLine;
                sFileData += "                  <maXa>" + GlobalDefining.strMaXa + "</maXa>" + newLine;
                sFileData += "                  <soHieuToBanDo>" + sSoHieuToBanDo + "</soHieuToBanDo>" + newLine;
                sFileData += "                  <soThuTuThua>" + sSoThuTuThua + "</soThuTuThua>" + newLine;
                // The old sheet and parcel numbers are written only when present. Empty values
                // become empty elements rather than an empty open and closing pair.
                if (sSoHieuToBanDoCu1 != "")
                {
                    sFileData += "                  <soHieuToBanDoCu>" + sSoHieuToBanDoCu1 + "</soHieuToBanDoCu>" + newLine;
                }
                else
                {
                    sFileData += "                  <soHieuToBanDoCu />" + newLine;
                }
                if (sSoThuTuThuaCu1 != "")
                {
                    sFileData += "                  <soThuTuThuaCu>" + sSoThuTuThuaCu1  + "</soThuTuThuaCu>" + newLine;
                }
                else
                {
                    sFileData += "                  <soThuTuThuaCu />" + newLine;
                }
                sFileData += "                  <dienTich>" + sdienTich1  + "</dienTich>" + newLine;
                sFileData += "                  <dienTichPhapLy>" + sdienTichPhapLy1  + "</dienTichPhapLy>" + newLine;
                // laDoiTuongChiemDat is always written as 0.
                sFileData += "                  <laDoiTuongChiemDat>0</laDoiTuongChiemDat>" + newLine;
                sFileData += "                  <diaChi>" + sDiaChi1  + "</diaChi>" + newLine;

                if (sInSoLieuCu1 == "True" || sInSoLieuCu1 == "1")
                {
                    sFileData += "                  <inSoLieuCu>1</inSoLieuCu>" + newLine;
                }
                else
                {
                    sFileData += "                  <inSoLieuCu>0</inSoLieuCu>" + newLine;
                }


                sFileData += "                  <ThongTinMucDichSuDung>" + newLine;
                boGCN = false;
                // Lists every active DaMucDichSuDung row reached through DangKyThua for this
                // ThuaDat, in ascending daMucDichSuDungId order. It is not limited to the
                // certificate or DangKyThua row chosen above.
                qry = " select a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
                qry += " from DangKyThua b,  DaMucDichSuDung a, loaiMucDichSuDung c  Where a.daMucDichSuDungId = b.daMucDichSuDungId  ";
                qry = qry + " and a.loaiMucDichSuDungID = c.loaiMucDichSuDungID and b.thuaDatID = " + sThuaDatID;
                qry += " and a.TrangThai = 1 and b.trangThai = 1  ";
                qry += " Group by a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
                qry += " order by  a.daMucDichSuDungId";
                DBUtils.ConnectDB(qry);
                if (DBUtils.oDataSet.Tables.Count > 0)
                {
                    DataTable ppKl = DBUtils.oDataSet.Tables[0];
                    // Running number written as soThuTuMucDichSuDung. It starts at 1 and goes up
                    // once per DaMucDichSuDung row, so three rows are numbered 1, 2, 3.
                    int j = 1;
                    if (ppKl.Rows.Count > 0)
                    {
                        foreach (DataRow ppk in ppKl.Rows)
                        {
                            sFileData += "                     <DC_MucDichSuDung>" + newLine;
                            sFileData += "                        <mucDichSuDungId>" + ppk["daMucDichSuDungId"].ToString().Trim() + "</mucDichSuDungId>" + newLine;
                            sFileData += "                        <soThuTuMucDichSuDung>" + j + "</soThuTuMucDichSuDung>" + newLine;
                            sFileData += "                        <maMucDichSuDung>" + ppk["kyHieuMucDich"].ToString().Trim() + "</maMucDichSuDung>" + newLine;
                            sFileData += "                        <maMucDichSuDungQuyHoach />" + newLine;
                            sFileData += "                        <dienTich>" + ppk["DienTich"].ToString().Trim() + "</dienTich>" + newLine;
                            sFileData += "                        <thoiHanSuDung>" + ppk["thoiHanSuDung"].ToString().Trim() + "</thoiHanSuDung>" + newLine;
                            sFileData += "                        <ThongTinNguonGocDat>" + newLine;
                            // Reset for each DaMucDichSuDung row, so the DC_NguonGocDat
                            // placeholder reflects only that row's own nguonGocGiaoDat results.
                            boGCN = false;

                            // For the current DaMucDichSuDung row, fetches its active
                            // nguonGocGiaoDat rows with their maNguonGocSuDungDat codes, in
                            // nguonGocGiaoDatId order. The query is issued inside the loop over
                            // the DaMucDichSuDung rows.
                            qry = " select  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                            qry += "  from DaMucDichSuDung a, nguonGocGiaoDat b, loaiNguonGocSuDungDat c  Where b.loaiNguonGocSuDungDatId = c.loaiNguonGocSuDungDatId  ";
                            qry += " and a.DaMucDichSuDungID =  b.DaMucDichSuDungID ";
                            qry += " and a.TrangThai = 1 and b.trangThai = 1 and c.TrangThai = 1  ";
                            qry = qry + " and a.daMucDichSuDungId = " + ppk["daMucDichSuDungId"].ToString();
                            qry += " Group by  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                            qry += " order by  nguonGocGiaoDatId";
                            DBUtils.ConnectDB(qry);
                            if (DBUtils.oDataSet.Tables.Count > 0)
                            {
                                DataTable mptdl = DBUtils.oDataSet.Tables[0];

                                foreach (DataRow ppkl2 in mptdl.Rows)
                                {
                                    if (mptdl.Rows.Count > 0)
                                    {
                                        // The code selects one of three shapes. A code exactly
                                        // "NCQ" gets an empty nguonGoc and passes the full code to
                                        // strMaNguonGocKhongChuyenQuyen. A code with fewer than
                                        // two '-' characters is written whole. A code with two or
                                        // more is split at its first '-'.
                                        string sMaNguonGocSDD = ppkl2["maNguonGocSuDungDat"].ToString().Trim();
                                        if (sMaNguonGocSDD != "NCQ")
                                        {
                                            // Splitting on '-' gives one more piece than there are
                                            // dashes, so iCitu is the dash count. "X" gives 0,
                                            // "X-Y" gives 1 and is written whole, and "X-Y-Z"
                                            // gives 2 and takes the split branch.
                                            int iCitu = sMaNguonGocSDD.Split(new Char[] { '-' }).Length - 1;
                                            if (iCitu < 2)
                                            {
                                                sFileData += "                           <DC_NguonGocDat>" + newLine;
                                                sFileData += "                              <nguonGocDatId>" + ppkl2["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>" + newLine;
                                                sFileData += "                              <nguonGoc>" + sMaNguonGocSDD + "</nguonGoc>" + newLine;
                                                sFileData += "                              <nguonGocChuyenQuyen />" + newLine;
                                                sFileData += "                              <dienTich />" + newLine;
                                                sFileData += "                           </DC_NguonGocDat>" + newLine;
                                            }
                                            else
                                            {
                                                string[] astr = sMaNguonGocSDD.Split(new Char[] { '-' });
                                                // Drops the first piece and its dash. For "X-Y-Z",
                                                // astr[0] is "X" and Substring(2) leaves "Y-Z" as
                                                // nguonGoc, while "X" goes to strMaNguonGocBienDong
                                                // for nguonGocChuyenQuyen.
                                                sMaNguonGocSDD = sMaNguonGocSDD.Substring(astr[0].Length + 1).Trim();
                                                sFileData += "                           <DC_NguonGocDat>" + newLine;
                                                sFileData += "                              <nguonGocDatId>" + ppkl2["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>" + newLine;
                                                sFileData += "                              <nguonGoc>" + sMaNguonGocSDD + "</nguonGoc>" + newLine;
                                                sFileData += "                              <nguonGocChuyenQuyen>" + strMaNguonGocBienDong(astr[0]) + "</nguonGocChuyenQuyen>" + newLine;
                                                sFileData += "                              <dienTich />" + newLine;
                                                sFileData += "                           </DC_NguonGocDat>" + newLine;
                                            }
                                        }
                                        else
                                        {
                                            sFileData += "                           <DC_NguonGocDat>" + newLine;
                                            sFileData += "                              <nguonGocDatId>" + ppkl2["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>" + newLine;
                                            sFileData += "                              <nguonGoc />" + newLine;
                                            // The raw code, trimmed, is passed to
                                            // strMaNguonGocKhongChuyenQuyen, and its return value
                                            // is written as nguonGocChuyenQuyen.
                                            sFileData += "                              <nguonGocChuyenQuyen>" + strMaNguonGocKhongChuyenQuyen(ppkl2["maNguonGocSuDungDat"].ToString().Trim()) + "</nguonGocChuyenQuyen>" + newLine;
                                            sFileData += "                              <dienTich />" + newLine;
                                            sFileData += "                           </DC_NguonGocDat>" + newLine;
                                        }
                                        boGCN = true;
                                    }
                                    // Inside this loop the bar steps once per nguonGocGiaoDat row,
                                    // not once per section.
                                    if (progressBar1.Value < 100)
                                    {
                                        number = progressBar1.Value;
                                        progressBar1.Value = number + 1;
                                    }
                                    else
                                    {
                                        progressBar1.Value = 0;
                                    }
                                }
                                ppKl.Dispose();
                            }

                            if (!boGCN)
                            {
                                // Written when the current DaMucDichSuDung row has no matching
                                // nguonGocGiaoDat row, so each DC_MucDichSuDung keeps a
                                // DC_NguonGocDat child.
                                sFileData += "                           <DC_NguonGocDat />" + newLine;
                            }
                            sFileData += "                        </ThongTinNguonGocDat>" + newLine;
                            sFileData += "                     </DC_MucDichSuDung>" + newLine;
                            j++;
                            // Setting the flag after each DaMucDichSuDung row tells the check
                            // after the loop that at least one DC_MucDichSuDung was written, so
                            // the blank block is skipped.
                            boGCN = true;
                        }
                        if (progressBar1.Value < 100)
                        {
                            number = progressBar1.Value;
                            progressBar1.Value = number + 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }
                    ppKl.Dispose();
                }
                // When the query found no DaMucDichSuDung row, one blank DC_MucDichSuDung is
                // written with soThuTuMucDichSuDung 1 and a blank DC_NguonGocDat inside it.
                if (!boGCN)
                {
                    sFileData += "                     <DC_MucDichSuDung>" + newLine;
                    sFileData += "                        <mucDichSuDungId></mucDichSuDungId>" + newLine;
                    sFileData += "                        <soThuTuMucDichSuDung>1</soThuTuMucDichSuDung>" + newLine;
                    sFileData += "                        <maMucDichSuDung></maMucDichSuDung>" + newLine;
                    sFileData += "                        <maMucDichSuDungQuyHoach />" + newLine;
                    sFileData += "                        <dienTich></dienTich>" + newLine;
                    sFileData += "                        <thoiHanSuDung></thoiHanSuDung>" + newLine;
                    sFileData += "                        <ThongTinNguonGocDat>" + newLine;
                    sFileData += "                           <DC_NguonGocDat>" + newLine;
                    sFileData += "                              <nguonGocDatId></nguonGocDatId>" + newLine;
                    sFileData += "                              <nguonGoc></nguonGoc>" + newLine;
                    sFileData += "                              <nguonGocChuyenQuyen />" + newLine;
                    sFileData += "                              <dienTich />" + newLine;
                    sFileData += "                           </DC_NguonGocDat>" + newLine;
                    sFileData += "                        </ThongTinNguonGocDat>" + newLine;
                    sFileData += "                     </DC_MucDichSuDung>" + newLine;
                }
                sFileData += "                  </ThongTinMucDichSuDung>" + newLine;

                sFileData += "                  <ThongTinDiaChiChuan>" + newLine;
                boGCN = false;
                // Lists the active DiaChi rows linked through LienKetDiaChi to the ThuaDat, in
                // ascending DiaChiId order. No placeholder follows, so an empty
                // ThongTinDiaChiChuan pair is written when none exist.
                qry = " select * from DiaChi a, LienKetDiaChi b Where  ";
                qry = qry + "  a.DiaChiID = b.DiaChiID and b.ThuaDatID =  " + sThuaDatID ;
                qry += " and a.TrangThai = 1 and b.trangThai = 1  ";
                qry += " order by  a.DiaChiId ";
                DBUtils.ConnectDB(qry);
                if (DBUtils.oDataSet.Tables.Count > 0)
                {
                    DataTable kPl = DBUtils.oDataSet.Tables[0];
                    if (kPl.Rows.Count > 0)
                    {
                        foreach (DataRow kPrft in kPl.Rows)
                        {
                            // Keeps the last DiaChiId written, the highest given the ascending
                            // order, for the final DiaChi query.
                            sDaChDatID = kPrft["DiaChiId"].ToString();
                            sFileData += "                        <DiaChiChuan>" + newLine;
                            sFileData += "                           <diaChiId>" + kPrft["DiaChiId"].ToString() + "</diaChiId>" + newLine;
                            sFileData += "                        </DiaChiChuan>" + newLine;
                            boGCN = true;
                        }
                    }
                    kPl.Dispose();
                }
                // The ThongTinDiaChiChuan, DC_ThuaDat and ThongTinThuaDat elements are closed here
                // in that order; the ThongTinTaiSan element opened earlier stays open until after
                // its empty children.
                sFileData += "                  </ThongTinDiaChiChuan>" + newLine;
                sFileData += "               </DC_ThuaDat>" + newLine;
                sFileData += "            </ThongTinThuaDat>" + newLine;
                sFileData += "            <ThongTinNhaRiengLe />" + newLine;
                sFileData += "            <ThongTinKhuChungCu />" + newLine;
                sFileData += "            <ThongTinNhaChungCu />" + newLine;
                sFileData += "            <ThongTinCanHo />" + newLine;
                sFileData += "            <ThongTinCongTrinhXayDung />" + newLine;
                sFileData += "            <ThongTinCongTrinhNgam />" + newLine;
                sFileData += "            <ThongTinRungTrong />" + newLine;
                sFileData += "            <ThongTinCayLauNam />" + newLine;
                sFileData += "            </ThongTinTaiSan>" + newLine;
                sFileData += "            <ThongTinChu>" + newLine;
                // The owner section needs these values fresh: the flags and schuid2 decide the
                // ThongTinVoChong, ThongTinHoGiaDinh and ThongTinToChuc output, and leftovers from
                // earlier sections would change them.
                boGCN = false;
                lbIsSumNhaRieng = false;
                schuid2 = 0;
                lbChuThe2 = false;
                lbDaCap = true;
                // This query is built once, before the switch, and both branches run it. The
                // default branch uses the qry value unchanged, so no code may reassign qry between
                // here and that branch's ConnectDB call. Rows come in descending NguoiID order.
                qry = " select a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID, a.LoaiDoiTuongID,  ";
                qry += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2  ";
                qry += " from Nguoi a, NguoiTruocBienDong b   Where ";
                qry = qry + " b.BienDongID = " + sBienDongID;
                qry += " and a.NguoiID = b.NguoiID ";
                qry += " Group by a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID, a.LoaiDoiTuongID,  ";
                qry += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2 ,  a.TrangThai  ";
                qry += " order by  a.NguoiID desc ,  a.TrangThai desc ";
                switch (liLoaiDoiTuong) // 0: Ca nhan, 1: Vo chong, 2: Ho gia dinh, 3: To chuc, 4: Cong dong
                {
                    case 0: // Ca nhan
                    case 1: // Vo chong
                    case 2: // Ho gia dinh
                        {
                            // Runs the Nguoi query built before the switch and writes one
                            // ThongTinCaNhan per row, plus a second one for each row that has a
                            // HoTen2.
                            DBUtils.ConnectDB(qry);
                            string sDsChithe = "";
                            if (DBUtils.oDataSet.Tables.Count > 0)
                            {
                                DataTable PkTKltK = DBUtils.oDataSet.Tables[0];
                                // iNum is counted up per written ThongTinCaNhan but is not part of
                                // the output.
                                int iNum = 1;
                                if (PkTKltK.Rows.Count > 0)
                                {
                                    // The nested queries issued inside this loop read their own
                                    // results from DBUtils.oDataSet, while the loop keeps walking
                                    // the rows held in PkTKltK.
                                    foreach (DataRow PkTKK in PkTKltK.Rows)
                                    {
                                        // Each row overwrites schuid1, so after the loop it is the
                                        // last row's NguoiId, the lowest one given the descending
                                        // order. ThongTinVoChong and ThongTinHoGiaDinh use that
                                        // value.
                                        bool nKb = long.TryParse(PkTKK["NguoiId"].ToString(), out schuid1);
                                        sDanToc = PkTKK["dantocID"].ToString().Trim();
                                        sDsChithe = PkTKK["diaChi"].ToString().Trim();
                                        sFileData += "               <ThongTinCaNhan>" + newLine;
                                        sFileData += "                  <DC_CaNhan>" + newLine;
                                        sFileData += "                     <caNhanId>" + PkTKK["NguoiId"].ToString() + "</caNhanId>" + newLine;
                                        sFileData += "                     <hoTen>" + PkTKK["HoTen"].ToString().Trim() + "</hoTen>" + newLine;
                                        sFileData += "                     <ngaySinh />" + newLine;
                                        sFileData += "                     <namSinh>" + PkTKK["namSinh"].ToString().Trim() + "</namSinh>" + newLine;
                                        // gioiTinh "True" or "1" writes 1 and sets lbDaCap;
                                        // anything else writes 0 and clears it. The value left by
                                        // the last row decides the voId and chongId order.
                                        if (PkTKK["gioiTinh"].ToString() == "True" || PkTKK["gioiTinh"].ToString() == "1")
                                        {
                                            sFileData += "                     <gioiTinh>1</gioiTinh>" + newLine;
                                            lbDaCap = true;
                                        }
                                        else
                                        {
                                            sFileData += "                     <gioiTinh>0</gioiTinh>" + newLine;
                                            lbDaCap = false;
                                        }
                                        sFileData += "                     <maSoThue></maSoThue>" + newLine;
                                        // quocTichId is always written as VNM for every
                                        // ThongTinCaNhan, including the placeholder.
                                        sFileData += "                     <quocTichId>VNM</quocTichId>" + newLine;
                                        sFileData += "                     <danTocId>" + sDanToc + "</danTocId>" + newLine;
                                        sFileData += "                     <diaChi>" + sDsChithe + "</diaChi>" + newLine;
                                        sFileData += "                     <ThongTinDiaChiChuan>" + newLine;
                                        boGCN = false;
                                        // Lists the active DiaChi rows linked to this Nguoi row,
                                        // in ascending DiaChiId order.
                                        qry = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                        qry = qry + "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + PkTKK["NguoiID"].ToString();
                                        qry += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                        qry += " order by  a.DiaChiId";
                                        DBUtils.ConnectDB(qry);
                                        if (DBUtils.oDataSet.Tables.Count > 0)
                                        {
                                            DataTable dtKltxx = DBUtils.oDataSet.Tables[0];
                                            if (dtKltxx.Rows.Count > 0)
                                            {
                                                foreach (DataRow pPkKrlt in dtKltxx.Rows)
                                                {
                                                    sFileData += "                        <DiaChiChuan>" + newLine;
                                                    sFileData += "                           <diaChiId>" + pPkKrlt["DiaChiId"].ToString() + "</diaChiId>" + newLine;
                                                    sFileData += "                        </DiaChiChuan>" + newLine;
                                                    boGCN = true;
                                                    // Overwritten on every matching row of every Nguoi
                                                    // row, so it ends as the highest DiaChiId of the
                                                    // last Nguoi row that has any.
                                                    sDemNhaCH = pPkKrlt["DiaChiId"].ToString();
                                                }
                                            }
                                            dtKltxx.Dispose();
                                        }

                                        sFileData += "                     </ThongTinDiaChiChuan>" + newLine;
                                        sFileData += "                     <ThongTinGiayToTuyThan>" + newLine;
                                        boGCN = false;
                                        // Reads the ThongTinBoSung rows with laThongTinCuaChuThe =
                                        // 1. The second entry of the same NguoiID reads those with
                                        // laThongTinCuaChuThe = 0.
                                        qry = " select * from ThongTinBoSung Where  ";
                                        qry = qry + "  NguoiID =  " + PkTKK["NguoiID"].ToString();
                                        qry += " and TrangThai = 1 and laThongTinCuaChuThe = 1 ";
                                        qry += " order by  ThongTinBoSungId";
                                        DBUtils.ConnectDB(qry);
                                        if (DBUtils.oDataSet.Tables.Count > 0)
                                        {
                                            DataTable rKpl = DBUtils.oDataSet.Tables[0];
                                            if (rKpl.Rows.Count > 0)
                                            {
                                                foreach (DataRow rrrPk in rKpl.Rows)
                                                {
                                                    sFileData += "                        <DC_GiayToTuyThan>" + newLine;
                                                    sFileData += "                           <giayToTuyThanId>" + rrrPk["ThongTinBoSungId"].ToString().Trim() + "</giayToTuyThanId>" + newLine;
                                                    sFileData += "                           <loaiGiayToTuyThan>" + rrrPk["loaiGiayTo"].ToString().Trim() + "</loaiGiayToTuyThan>" + newLine;
                                                    sFileData += "                           <soGiayTo>" + rrrPk["SoGiayTo"].ToString() + "</soGiayTo>" + newLine;
                                                    if (rrrPk["ngayCap"].ToString() != "")
                                                    {
                                                        bool bPK = DateTime.TryParse(rrrPk["ngayCap"].ToString(), out dtNgay);
                                                        sFileData += "                           <ngayCap>" + dtNgay.ToString("dd/MM/yyyy").Trim() + "</ngayCap>" + newLine;
                                                    }
                                                    else
                                                    {
                                                        sFileData += "                           <ngayCap></ngayCap>" + newLine;
                                                    }
                                                    sFileData += "                           <noiCap>" + rrrPk["noiCap"].ToString().Trim() + "</noiCap>" + newLine;
                                                    sFileData += "                        </DC_GiayToTuyThan>" + newLine;
                                                    boGCN = true;
                                                }
                                            }
                                            rKpl.Dispose();
                                        }
                                        // Written when the Nguoi row has no matching
                                        // ThongTinBoSung row.
                                        if (!boGCN)
                                        {
                                            sFileData += "                     <DC_GiayToTuyThan />" + newLine;
                                        }
                                        sFileData += "                     </ThongTinGiayToTuyThan>" + newLine;
                                        sFileData += "                  </DC_CaNhan>" + newLine;
                                        iNum++;
                                        boGCN = true;
                                        sFileData += "               </ThongTinCaNhan>" + newLine;
                                        // The HoTen2 check is not trimmed, so a HoTen2 made only
                                        // of spaces still produces a second ThongTinCaNhan.
                                        if (PkTKK["HoTen2"].ToString() != "")
                                        {
                                            // The second entry has no Nguoi row of its own, so its
                                            // id is lOffsetChuThe2 added to the row's NguoiId. For
                                            // instance, if lOffsetChuThe2 held 1000, NguoiId 42
                                            // would give 1042.
                                            schuid2 = lOffsetChuThe2 + schuid1;
                                            lbChuThe2 = true;
                                            sDanToc = PkTKK["dantocID2"].ToString().Trim();
                                            sFileData += "               <ThongTinCaNhan>" + newLine;
                                            sFileData += "                  <DC_CaNhan>" + newLine;
                                            sFileData += "                     <caNhanId>" + schuid2 + "</caNhanId>" + newLine;
                                            sFileData += "                     <hoTen>" + PkTKK["HoTen2"].ToString() + "</hoTen>" + newLine;
                                            sFileData += "                     <ngaySinh />" + newLine;
                                            sFileData += "                     <namSinh>" + PkTKK["namSinh2"].ToString() + "</namSinh>" + newLine;
                                            if (PkTKK["gioiTinh2"].ToString() == "True" || PkTKK["gioiTinh2"].ToString() == "1")
                                            {
                                                sFileData += "                     <gioiTinh>1</gioiTinh>" + newLine;
                                            }
                                            else
                                            {
                                                sFileData += "                     <gioiTinh>0</gioiTinh>" + newLine;
                                            }
                                            sFileData += "                     <maSoThue></maSoThue>" + newLine;
                                            sFileData += "                     <quocTichId>VNM</quocTichId>" + newLine;
                                            sFileData += "                     <danTocId>" + sDanToc + "</danTocId>" + newLine;
                                            sFileData += "                     <diaChi>" + PkTKK["diaChi2"].ToString() + "</diaChi>" + newLine;
                                            sFileData += "                     <ThongTinGiayToTuyThan>" + newLine;
                                            boGCN = false;
                                            // Filters by the same NguoiID as the first entry, but
                                            // with laThongTinCuaChuThe = 0.
                                            qry = " select * from ThongTinBoSung Where  ";
                                            qry = qry + "  NguoiID =  " + PkTKK["NguoiID"].ToString();
                                            qry += " and TrangThai = 1  and laThongTinCuaChuThe = 0 ";
                                            qry += " order by  ThongTinBoSungId";
                                            DBUtils.ConnectDB(qry);
                                            if (DBUtils.oDataSet.Tables.Count > 0)
                                            {
                                                DataTable krrrpl = DBUtils.oDataSet.Tables[0];
                                                if (krrrpl.Rows.Count > 0)
                                                {
                                                    foreach (DataRow pPKr in krrrpl.Rows)
                                                    {
                                                        sFileData += "                        <DC_GiayToTuyThan>" + newLine;
                                                        sFileData += "                           <giayToTuyThanId>" + pPKr["ThongTinBoSungId"].ToString() + "</giayToTuyThanId>" + newLine;
                                                        sFileData += "                           <loaiGiayToTuyThan>" + pPKr["loaiGiayTo"].ToString() + "</loaiGiayToTuyThan>" + newLine;
                                                        sFileData += "                           <soGiayTo>" + pPKr["SoGiayTo"].ToString() + "</soGiayTo>" + newLine;
                                                        if (pPKr["ngayCap"].ToString() != "")
                                                        {
                                                            DateTime.TryParse(pPKr["ngayCap"].ToString(), out dtNgay);
                                                            sFileData += "                           <ngayCap>" + dtNgay.ToString("dd/MM/yyyy") + "</ngayCap>" + newLine;
                                                        }
                                                        else
                                                        {
                                                            sFileData += "                           <ngayCap></ngayCap>" + newLine;
                                                        }

                                                        sFileData += "                           <noiCap>" + pPKr["noiCap"].ToString() + "</noiCap>" + newLine;
                                                        sFileData += "                        </DC_GiayToTuyThan>" + newLine;
                                                        boGCN = true;
                                                    }
                                                }
                                                krrrpl.Dispose();
                                            }

                                            if (!boGCN)
                                            {
                                                sFileData += "                     <DC_GiayToTuyThan />" + newLine;
                                            }
                                            sFileData += "                     </ThongTinGiayToTuyThan>" + newLine;
                                            // The second entry always gets an empty DiaChiChuan.
                                            // Its ThongTinGiayToTuyThan comes before
                                            // ThongTinDiaChiChuan, the reverse of the first
                                            // entry's order.
                                            sFileData += "                     <ThongTinDiaChiChuan>" + newLine;
                                            sFileData += "                        <DiaChiChuan />" + newLine;
                                            sFileData += "                     </ThongTinDiaChiChuan>" + newLine;
                                            sFileData += "                  </DC_CaNhan>" + newLine;
                                            iNum++;
                                            boGCN = true;
                                            sFileData += "               </ThongTinCaNhan>" + newLine;
                                        }
                                    }
                                    // In this branch the bar is stepped once after the whole loop,
                                    // not per row.
                                    if (progressBar1.Value < 100)
                                    {
                                        number = progressBar1.Value;
                                        progressBar1.Value = number + 1;
                                    }
                                    else
                                    {
                                        progressBar1.Value = 0;
                                    }
                                }
                                PkTKltK.Dispose();
                            }
                            // Written when the Nguoi query returned no row. It holds one blank
                            // ThongTinCaNhan with gioiTinh 0, quocTichId VNM and danTocId 1.
                            if (!boGCN)
                            {
                                sFileData += "               <ThongTinCaNhan>" + newLine;
                                sFileData += "                  <DC_CaNhan>" + newLine;
                                sFileData += "                     <caNhanId></caNhanId>" + newLine;
                                sFileData += "                     <hoTen></hoTen>" + newLine;
                                sFileData += "                     <namSinh></namSinh>" + newLine;
                                sFileData += "                     <gioiTinh>0</gioiTinh>" + newLine;
                                sFileData += "                     <quocTichId>VNM</quocTichId>" + newLine;
                                sFileData += "                     <danTocId>1</danTocId>" + newLine;
                                sFileData += "                     <diaChi></diaChi>" + newLine;
                                sFileData += "                     <ThongTinGiayToTuyThan>" + newLine;
                                sFileData += "                        <DC_GiayToTuyThan>" + newLine;
                                sFileData += "                           <giayToTuyThanId></giayToTuyThanId>" + newLine;
                                sFileData += "                           <loaiGiayToTuyThan></loaiGiayToTuyThan>" + newLine;
                                sFileData += "                           <soGiayTo></soGiayTo>" + newLine;
                                sFileData += "                           <ngayCap></ngayCap>" + newLine;
                                sFileData += "                           <noiCap></noiCap>" + newLine;
                                sFileData += "                        </DC_GiayToTuyThan>" + newLine;
                                sFileData += "                     </ThongTinGiayToTuyThan>" + newLine;
                                sFileData += "                     <ThongTinDiaChiChuan>" + newLine;
                                sFileData += "                        <DiaChiChuan>" + newLine;                                    
                                sFileData += "                           <diaChiId></diaChiId>" + newLine;
                                sFileData += "                        </DiaChiChuan>" + newLine;
                                sFileData += "                     </ThongTinDiaChiChuan>" + newLine;
                                sFileData += "                  </DC_CaNhan>" + newLine;
                                sFileData += "               </ThongTinCaNhan>" + newLine;
                            }
                            // voChongId is the last row's NguoiId. If that row's gioiTinh was 1,
                            // voId is schuid2 and chongId is schuid1; otherwise they swap. For
                            // example, with NguoiId 42, gioiTinh 1 and an offset of 1000, voId is
                            // 1042 and chongId is 42.
                            if (liLoaiDoiTuong == 1) // Vo chong  1: Vo chong
                            {
                                sFileData += "               <ThongTinVoChong>" + newLine;
                                sFileData += "                     <DC_VoChong>" + newLine;
                                sFileData += "                     <voChongId>" + schuid1 + "</voChongId>" + newLine;
                                if (lbDaCap)
                                {
                                    sFileData += "                     <voId>" + schuid2 + "</voId>" + newLine;
                                    sFileData += "                     <chongId>" + schuid1 + "</chongId>" + newLine;
                                }
                                else
                                {
                                    sFileData += "                     <voId>" + schuid1 + "</voId>" + newLine;
                                    sFileData += "                     <chongId>" + schuid2 + "</chongId>" + newLine;
                                }
                                sFileData += "                     </DC_VoChong>" + newLine;
                                sFileData += "               </ThongTinVoChong>" + newLine;
                            }
                            else if (liLoaiDoiTuong == 2) // HGD 2: Ho gia dinh
                            {
                                sFileData += "               <ThongTinHoGiaDinh>" + newLine;
                                sFileData += "                  <DC_HoGiaDinh>" + newLine;
                                // hoGiaDinhId and chuHoId are both the last row's NguoiId.
                                sFileData += "                     <hoGiaDinhId>" + schuid1 + "</hoGiaDinhId>" + newLine;
                                sFileData += "                     <chuHoId>" + schuid1 + "</chuHoId>" + newLine;
                                if (lbChuThe2)
                                {
                                    // schuid2 here is the id made for the last row that had a
                                    // HoTen2, which may not be the row that supplied schuid1.
                                    sFileData += "                     <voChongChuHoId>" + schuid2 + "</voChongChuHoId>" + newLine;
                                }
                                else
                                {
                                    sFileData += "                     <voChongChuHoId />" + newLine;
                                }

                                // The diaChi of the last Nguoi row, or empty when no row was read.
                                sFileData += "                     <diaChi>" + sDsChithe + "</diaChi>" + newLine;
                                sFileData += "                     <ThanhVienHoGiaDinh />" + newLine;
                                sFileData += "                  </DC_HoGiaDinh>" + newLine;
                                sFileData += "               </ThongTinHoGiaDinh>" + newLine;
                            }
                            else
                            {
                                // With liLoaiDoiTuong 0 neither block applies, so both are written
                                // empty.
                                sFileData += "               <ThongTinVoChong />" + newLine;
                                sFileData += "               <ThongTinHoGiaDinh />" + newLine;
                            }

                            break;
                        }
                    default: // to chuc, cong dong
                        {
                            // The individual blocks are written empty first, because this branch
                            // fills ThongTinToChuc instead.
                            sFileData += "               <ThongTinCaNhan />" + newLine;
                            sFileData += "               <ThongTinVoChong />" + newLine;
                            sFileData += "               <ThongTinHoGiaDinh />" + newLine;
                            boGCN = false;

                            // Runs the same Nguoi query text as the other branch, relying on qry
                            // not having been changed since it was built before the switch.
                            DBUtils.ConnectDB(qry);
                            if (DBUtils.oDataSet.Tables.Count > 0)
                            {
                                DataTable tPkKl = DBUtils.oDataSet.Tables[0];
                                int iNum = 1;
                                if (tPkKl.Rows.Count > 0)
                                {
                                    // Marks that a ThongTinToChuc block is written, which stops
                                    // the empty ThongTinToChuc from being added after the switch.
                                    lbIsSumNhaRieng = true;
                                    sFileData += "               <ThongTinToChuc>" + newLine;
                                    foreach (DataRow tPK in tPkKl.Rows)
                                    {

                                        sDanToc = tPK["dantocID"].ToString().Trim();
                                        // strLoaiDoiTuongSuDungDat is called once per row with
                                        // LoaiDoiTuongID. Its return value is written both as
                                        // loaiDoiTuongSuDungDat and as loaiToChuc.
                                        string cscsLoaiDoituong = strLoaiDoiTuongSuDungDat(tPK["LoaiDoiTuongID"].ToString());
                                        sFileData += "                     <DC_ToChuc>" + newLine;
                                        sFileData += "                        <toChucId>" + tPK["NguoiId"].ToString() + "</toChucId>" + newLine;
                                        sFileData += "                        <loaiDoiTuongSuDungDat>" + cscsLoaiDoituong + "</loaiDoiTuongSuDungDat>" + newLine;
                                        // Every "&" in the name is replaced by the word "và"
                                        // before writing. The other fields in this block are
                                        // written as read.
                                        sFileData += "                        <tenToChuc>" + tPK["HoTen"].ToString().Trim().Replace("&", "và") + "</tenToChuc>" + newLine;                                            
                                        sFileData += "                        <tenVietTat />" + newLine;
                                        sFileData += "                        <tenToChucTa />" + newLine;
                                        sFileData += "                        <nguoiDaiDienId />" + newLine;
                                        sFileData += "                        <soQuyetDinh />" + newLine;
                                        sFileData += "                        <ngayQuyetDinh />" + newLine;
                                        sFileData += "                        <loaiQuyetDinhThanhLap />" + newLine;
                                        sFileData += "                        <maDoanhNghiep />" + newLine;
                                        sFileData += "                        <maSoThue />" + newLine;
                                        sFileData += "                        <loaiToChuc>" + cscsLoaiDoituong + "</loaiToChuc>" + newLine;
                                        sFileData += "                        <diaChi>" + tPK["diaChi"].ToString().Trim() + "</diaChi>" + newLine;


                                        sFileData += "                     <ThongTinDiaChiChuan>" + newLine;
                                        boGCN = false;
                                        // The DiaChi rows here are ordered descending. sDemNhaCH
                                        // therefore ends as the lowest DiaChiId of the last row
                                        // that has any, whereas the Nguoi branch leaves the
                                        // highest.
                                        qry = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                        qry = qry + "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + tPK["NguoiID"].ToString();
                                        qry += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                        qry += " order by  a.DiaChiId desc ";
                                        DBUtils.ConnectDB(qry);
                                        if (DBUtils.oDataSet.Tables.Count > 0)
                                        {
                                            DataTable dtltx = DBUtils.oDataSet.Tables[0];
                                            if (dtltx.Rows.Count > 0)
                                            {
                                                foreach (DataRow tLkl in dtltx.Rows)
                                                {
                                                    sFileData += "                        <DiaChiChuan>" + newLine;
                                                    sFileData += "                           <diaChiId>" + tLkl["DiaChiId"].ToString() + "</diaChiId>" + newLine;
                                                    sFileData += "                        </DiaChiChuan>" + newLine;
                                                    boGCN = true;
                                                    sDemNhaCH = tLkl["DiaChiId"].ToString();
                                                }
                                            }
                                            dtltx.Dispose();
                                        }
                                        //=== Het Thong Tin Dia Chi chuan
                                        sFileData += "                     </ThongTinDiaChiChuan>" + newLine;
                                        sFileData += "                     </DC_ToChuc>" + newLine;
                                        iNum++;
                                        boGCN = true;
                                    }
                                    sFileData += "               </ThongTinToChuc>" + newLine;
                                    // The bar is stepped once after all DC_ToChuc rows are
                                    // written.
                                    if (progressBar1.Value < 100)
                                    {
                                        number = progressBar1.Value;
                                        progressBar1.Value = number + 1;
                                    }
                                    else
                                    {
                                        progressBar1.Value = 0;
                                    }
                                }
                                tPkKl.Dispose();
                            }
                            if (!boGCN)
                            {
                                // Written when this branch wrote no DC_ToChuc row.
                                sFileData += "               <ThongTinToChuc />" + newLine;
                            }
                            break;
                        }

                }
                // When the individual branch ran, or when the default branch found no row, an
                // empty ThongTinToChuc is appended here.
                if (!lbIsSumNhaRieng)
                {
                    sFileData += "               <ThongTinToChuc />" + newLine;
                }
                // ThongTinCongDong is always written empty.
                sFileData += "               <ThongTinCongDong />" + newLine;
                sFileData += "            </ThongTinChu>" + newLine;

                sFileData += "            <ThongTinDiaChi>" + newLine;
                // Builds one DC_DiaChi per DiaChi row that matches the ThuaDat link or one of the
                // two remembered DiaChiId values. The row must also be joined to toDanPho, Xa,
                // Huyen and Tinh, and XaID must equal GlobalDefining.strMaXa.
                qry = " select a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh   ";
                qry += " from DiaChi a, lienKetDiaChi b, toDanPho c, Xa x, Huyen h, Tinh t  Where a.DiaChiID = b.DiaChiID ";
                qry += " and c.toDanPhoId = a.toDanPhoId  and ";
                // The id conditions are OR-ed inside one pair of parentheses. For ThuaDatID 55,
                // sDaChDatID "7" and an empty sDemNhaCH, the text becomes "( b.ThuaDatID = 55 or
                // a.DiaChiID = 7 )".
                qry = qry + " ( b.ThuaDatID = " + sThuaDatID + " ";
                if (sDaChDatID != "")
                {
                    qry = qry + "  or a.DiaChiID = " + sDaChDatID + "  ";
                }
                if (sDemNhaCH != "")
                {
                    qry = qry + "  or a.DiaChiID = " + sDemNhaCH + "  ";
                }
                qry += "  ) ";
                qry += " and  a.trangThai = 1   and b.trangThai = 1  ";
                // strMaXa is compared with x.XaID unquoted, so it has to be numeric text.
                qry = qry + " and x.XaID = " + GlobalDefining.strMaXa;
                qry += " and  x.XaID = b.XaID and x.HuyenID = h.HuyenID and h.TinhID = t.TinhID  ";
                qry += " Group by a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh ";
                qry += " order by  a.DiaChiID ";
                DBUtils.ConnectDB(qry);
                boGCN = false;
                if (DBUtils.oDataSet.Tables.Count > 0)
                {
                    DataTable ppKltk = DBUtils.oDataSet.Tables[0];
                    foreach (DataRow kRftj in ppKltk.Rows)
                    {
                        if (ppKltk.Rows.Count > 0)
                        {
                            // soNha and tenToDanPho are joined with no separator, and the rest are
                            // joined with ", ". For example, soNha "12 ", tenToDanPho "A", tenXa
                            // "B", tenHuyen "C" and tenTinh "D" give "12 A, B, C, D".
                            string sDCk = kRftj["soNha"].ToString() + kRftj["tenToDanPho"].ToString();
                            sDCk = sDCk + ", " + kRftj["tenXa"].ToString() + ", " + kRftj["tenHuyen"].ToString();
                            sDCk = sDCk + ", " + kRftj["tenTinh"].ToString();
                            sFileData += "               <DC_DiaChi>" + newLine;
                            sFileData += "                  <diaChiId>" + kRftj["diaChiID"].ToString() + "</diaChiId>" + newLine;
                            sFileData += "                  <soNha>" + kRftj["soNha"].ToString() + "</soNha>" + newLine;
                            sFileData += "                  <tenDuongPho></tenDuongPho>" + newLine;
                            sFileData += "                  <tenToDanPho>" + kRftj["tenToDanPho"].ToString() + "</tenToDanPho>" + newLine;
                            sFileData += "                  <maXa>" + kRftj["maXa"].ToString() + "</maXa>" + newLine;
                            sFileData += "                  <tenXa>" + kRftj["tenXa"].ToString() + "</tenXa>" + newLine;
                            sFileData += "                  <maQuan>" + kRftj["maHuyen"].ToString() + "</maQuan>" + newLine;
                            sFileData += "                  <tenQuan>" + kRftj["tenHuyen"].ToString() + "</tenQuan>" + newLine;
                            sFileData += "                  <maTinh>" + kRftj["maTinh"].ToString() + "</maTinh>" + newLine;
                            sFileData += "                  <tenTinh>" + kRftj["tenTinh"].ToString() + "</tenTinh>" + newLine;
                            sFileData += "                  <diaChiChiTiet>" + sDCk.Trim() + "</diaChiChiTiet>" + newLine;
                            sFileData += "               </DC_DiaChi>" + newLine;
                            boGCN = true;
                        }
                        // The bar is stepped once per DiaChi row here.
                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value++;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }
                    ppKltk.Dispose();
                }
                if (!boGCN)
                {
                    // Written when no DiaChi row matched.
                    sFileData += "            <DC_DiaChi /> " + newLine;
                }
                sFileData += "            </ThongTinDiaChi>" + newLine;
                // These sections are always written empty.
                sFileData += "               <ThongTinTaiLieuDoDac />" + newLine;
                sFileData += "               <ThongTinNghiaVuTaiChinh />" + newLine;
                sFileData += "               <ThongTinMienGiamNghiaVuTaiChinh />" + newLine;
                sFileData += "               <ThongTinNoNghiaVuTaiChinh />" + newLine;
                sFileData += "               <ThongTinHanCheQuyen />" + newLine;
                
                // Finds the HoSoQuet records whose ThongTinHoSoQuet row has this XaID and the same
                // SoHieuToBanDo and SoThuTuThua as the ThuaDat row read earlier. The match is on
                // those numbers, not on ThuaDatID.
                qry = " Select a.hoSoQuetId, soHoSo, soBienNhan  ";
                qry += "  from HoSoQuet a, ThongTinHoSoQuet b ";
                qry += " Where  a.HoSoQuetID = b.HoSoQuetID  ";
                qry = qry + " and a.hoSoQuetId = b.hoSoQuetId  and a.XaID = " + GlobalDefining.strMaXa;
                qry = qry + " and b.SoHieuToBanDo = " + sSoHieuToBanDo;
                qry = qry + " and b.SoThuTuThua = " + sSoThuTuThua;
                qry += " Group by  a.hoSoQuetId, soHoSo, soBienNhan ";
                qry += " order by  a.hoSoQuetId ";                    
                DBUtils.ConnectDB(qry);
                boGCN = false;
                if (DBUtils.oDataSet.Tables.Count > 0)
                {
                    DataTable ltKltx = DBUtils.oDataSet.Tables[0];
                    if (ltKltx.Rows.Count > 0)
                    {
                        sFileData += "              <ThongTinHoSoQuet>" + newLine;
                        foreach (DataRow hKl in ltKltx.Rows)
                        {
                            sFileData += "                 <DC_HoSoQuet>" + newLine;
                            sFileData += "                    <hoSoQuetId>" + hKl["hoSoQuetID"].ToString() + "</hoSoQuetId>" + newLine;
                            sFileData += "                   <kho />" + newLine;
                            sFileData += "                    <day />" + newLine;
                            sFileData += "                    <hop />" + newLine;
                            // soThuTuHoSo takes the soBienNhan column. The kho, day and hop
                            // elements are always empty.
                            sFileData += "                    <soThuTuHoSo>" + hKl["soBienNhan"].ToString() + "</soThuTuHoSo>" + newLine;
                            //==== ThongTinChiTietHoSoQuet
                            sFileData += "                    <ThongTinChiTietHoSoQuet>" + newLine;
                            // For each HoSoQuet record, reads its rows from a table whose name is
                            // "Paper" followed by strMaXa; with strMaXa "123" the table would be
                            // Paper123. Each row becomes one DC_ChiTietHoSoQuet.
                            qry = " Select a.hoSoQuetId, hoTen, soCMND, SoHieuToBanDo, SoThuTuThua, soGiayChungNhan,   SovaoSo, Ngaycap, LoaiGiay ,soHieuToBanDoCu, soThuTuThuaCu      , XaID  ";
                            qry += ", c.FileName, c.GhiChu,  PaperID  ";
                            qry += "  from HoSoQuet a, ThongTinHoSoQuet b ";
                            qry = qry + ", Paper" + GlobalDefining.strMaXa + " as c ";
                            qry += " Where  a.HoSoQuetID = c.HoSoQuetID  ";
                            qry = qry + " and a.hoSoQuetId = b.hoSoQuetId  and a.XaID = " + GlobalDefining.strMaXa;
                            qry = qry + " and b.SoHieuToBanDo = " + sSoHieuToBanDo;
                            qry = qry + " and b.SoThuTuThua = " + sSoThuTuThua;
                            qry = qry + " and a.hoSoQuetId = " + hKl["hoSoQuetID"].ToString();
                            qry += " order by  a.hoSoQuetId ";                                
                            DBUtils.ConnectDB(qry);
                            boGCN = false;
                            if (DBUtils.oDataSet.Tables.Count > 0)
                            {
                                DataTable ptlt = DBUtils.oDataSet.Tables[0];
                                if (ptlt.Rows.Count > 0)
                                {
                                    foreach (DataRow tPlK in ptlt.Rows)
                                    {
                                        sFileData += "                       <DC_ChiTietHoSoQuet>" + newLine;
                                        sFileData += "                          <chiTietHoSoQuetId>" + tPlK["PaperID"].ToString() + "</chiTietHoSoQuetId>" + newLine;
                                        // SecurityElement.Escape replaces <, >, &, " and ' with
                                        // entity references, so file names and notes containing
                                        // them keep the element text well-formed.
                                        sFileData += "                          <tenFile>" + System.Security.SecurityElement.Escape(tPlK["FileName"].ToString()) + "</tenFile>" + newLine;
                                        sFileData += "                          <moTa>" + System.Security.SecurityElement.Escape(tPlK["GhiChu"].ToString()) + "</moTa>" + newLine;
                                        // String.Contains is ordinal and case-sensitive, so only
                                        // an upper-case "GCN" anywhere in FileName marks
                                        // laGiayChungNhan 1. Any other file, "gcn" included, is
                                        // marked laGiayToVeNguonGoc 1.
                                        if (tPlK["FileName"].ToString().Contains("GCN"))
                                        {
                                            sFileData += "                          <laGiayToVeNguonGoc>0</laGiayToVeNguonGoc>" + newLine;
                                            sFileData += "                          <laGiayChungNhan>1</laGiayChungNhan>" + newLine;
                                        }
                                        else
                                        {
                                            sFileData += "                          <laGiayToVeNguonGoc>1</laGiayToVeNguonGoc>" + newLine;
                                            sFileData += "                          <laGiayChungNhan>0</laGiayChungNhan>" + newLine;
                                        }
                                        sFileData += "                       </DC_ChiTietHoSoQuet>" + newLine;
                                    }
                                }
                            }
                            // A HoSoQuet record with no matching Paper row still gets an empty
                            // ThongTinChiTietHoSoQuet pair.
                            sFileData += "                    </ThongTinChiTietHoSoQuet>" + newLine;
                            //==== End    ThongTinChiTietHoSoQuet
                            boGCN = true;
                            sFileData += "                 </DC_HoSoQuet>" + newLine;
                        }
                        // Stepped once after all HoSoQuet records are written.
                        if (progressBar1.Value < 100)
                        {
                            number = progressBar1.Value;
                            progressBar1.Value = number + 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                        sFileData += "              </ThongTinHoSoQuet>" + newLine;
                    }
                    ltKltx.Dispose();
                }
                if (!boGCN)
                {
                    // Written when no HoSoQuet record matched.
                    sFileData += "               <ThongTinHoSoQuet/> " + newLine;
                }
                // ThongTinSoDiaChinh is always empty. The closing tags that follow must mirror the
                // HoSo and HoSoTruocBienDong elements opened before DC_TinhHinhDangKy.
                sFileData += "               <ThongTinSoDiaChinh />" + newLine;
                sFileData += "         </HoSo>" + newLine;
                sFileData += "      </HoSoTruocBienDong>";
                boGCN = true;
            }
            // Returns the fragment text without a trailing line break.
            return sFileData;
        }
    }
}
