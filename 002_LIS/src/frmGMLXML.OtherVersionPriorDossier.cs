/*
 * Builds an XML fragment describing the registration dossier that a land change record refers to.
 * It runs a chain of SQL queries through oCommon.ConnectDB and appends hand-indented tags to one
 * string. The first query picks one registration (DonDangKyID) and one certificate
 * (GiayChungNhanID) linked to the change. Every later section keys off those ids, or off values
 * that earlier sections leave behind: the parcel id, the owner classification, and the last
 * address ids seen. Four integer flags choose, section by section, between live tables and stored
 * XML rows or helper output for certificates, parcels, purposes and owners. Most sections that
 * find nothing write placeholder or empty elements, so the tag layout stays fixed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
	public partial class frmGMLXML : Form
	{
        /// <summary>
        /// Returns the HoSoTruocBienDong fragment for the change whose id is strBienDongID. That id
        /// is pasted into SQL text without quotes, so it has to be a bare numeric id. When
        /// nHoSoQuetTruocBD, nThuaTruocBD, nNguonGocTruocBD or nNguoiTruocBD is zero, the matching
        /// section reads live tables; any other value takes the ThongTinGiayChungNhanBienDong,
        /// ThuaTruocBienDong, ThongTinMucDichBienDong or NguoiTruocBienDong path. The result is
        /// never null: with no matching change it is the self-closing element.
        /// </summary>
        private string hoSoTruocBienDong(string strBienDongID, bool bLayNguoiGocTruocBienDong,
        	int nNguoiTruocBD,int nThuaTruocBD, int nNguonGocTruocBD, int nHoSoQuetTruocBD)
        {//Hồ sơ trước quét (biến động)
            // strHoSo accumulates the whole fragment. Each section appends to it in turn, so the
            // order of the blocks below is exactly the order of the tags in the output, and moving
            // a block moves its element.
            string strHoSo = "";
            // strSqlCon carries queries that run inside a loop over another result: origins,
            // addresses and identity papers. strSql, which is not declared in this method, carries
            // the outer queries.
            string strSqlCon = "";
            // Filled from the first query's row and pasted into the owner query and the final
            // address query. It stays empty only when the change has no matching row, and in that
            // case neither of those queries runs.
            string strDonDangKyID = "";
            // bKetQua is reset before a section and set once the section writes real content. The
            // if (!bKetQua) blocks that follow then decide whether to write placeholders. At the
            // very end it decides whether the whole fragment is kept or replaced by the
            // self-closing element.
            bool bKetQua = false;
          
            //Lấy số đơn đăng ký biến động (mã giấy chứng nhận) cuối cùng trước biến động, thông qua
            // bảng biến động để lấy id của bản ghi hiện tại (trong trường hợp hồ sơ đang đợi xóa)
            // kiểm tra trạng thái các bảng liên quan
            
            string strSqlBienDong = " select b.DonDangKyID, b.GiayChungNhanID ";
            // Links the parcel registration rows (DangKyThua) to this change through
            // giayChungNhanTruocBienDong on the certificate id. Only registrations whose
            // certificate has a giayChungNhanTruocBienDong row for this change are found.
            strSqlBienDong += " from DangKyThua b, bienDong d, giayChungNhanTruocBienDong gcnt ";
            strSqlBienDong += " Where b.giayChungNhanID = gcnt.giayChungNhanID  ";
            strSqlBienDong += " and  d.BienDongID = gcnt.bienDongID ";
            strSqlBienDong += " and d.bienDongID = " + strBienDongID;
            // The TrangThai columns and giayChungNhanTruocBienDongID are in GROUP BY because SQL
            // requires ORDER BY columns of a grouped query to be grouped or aggregated. As a
            // result, one DonDangKyID/GiayChungNhanID pair can give several rows, one per status
            // combination.
            strSqlBienDong += " Group by b.DonDangKyID,  b.GiayChungNhanID,  ";
            strSqlBienDong += " giayChungNhanTruocBienDongID,  b.trangThai, d.TrangThai , gcnt.TrangThai  ";
            // Descending order puts the rows with the highest status values first and, among equal
            // statuses, the highest giayChungNhanTruocBienDongID. Only row 0 is used below, so
            // this ordering alone decides which registration and certificate the whole fragment
            // describes.
            strSqlBienDong += "  order by b.trangThai desc, d.TrangThai desc, gcnt.TrangThai desc, giayChungNhanTruocBienDongID desc ";
            
            
            // After each ConnectDB call the code reads the result from oCommon.oDataSet.Tables[0].
            // Whenever a result must still be iterated while another query runs, it first keeps a
            // local reference to that table.
            oCommon.ConnectDB(strSqlBienDong);
            if (oCommon.oDataSet.Tables.Count > 0)
            {
                // oDataTable holds the change lookup for the whole method; it is disposed only
                // after every section has been written.
                DataTable oDataTable = oCommon.oDataSet.Tables[0];
                // With a table but no rows, nothing is appended except the closing tag further
                // down, and the final check then replaces the result with the self-closing
                // element.
                if (oDataTable.Rows.Count > 0)
                {
                    // Working values shared across sections. The parcel fields are filled either
                    // by the live parcel loop or from the ThuaTruocBienDong XML and written from
                    // there. strDiaChiID ends with the last parcel address id seen and
                    // strDiaChiID2 with the last owner address id seen; both are added to the
                    // final address query.
                    string strDiaChiID = "";
                    string strDanTocID = "";
                    string strDiaChiID2 = "";
                    DateTime dNgayDangKy;
                    // nLoaiDoiTuong stays 0 unless the rights-of-use query finds a row, so with no
                    // such row the owner section takes the personal branch. bToChucChu records
                    // whether an organisation block with rows was written.
                    int nLoaiDoiTuong = 0; bool bToChucChu = false;
                    string strThuaDatID = "";
                    string strToBanDo = ""; string strThuaDat = "";
                    string strToBanDoCu = ""; string strThuaDatCu = "";
                    string strDienTich = ""; string strDienTichPhapLy = "";
                    // strstrInSoLieuCu starts at "0", so when no parcel data is read, inSoLieuCu
                    // is written as 0.
                    string strDiaChi = ""; string strstrInSoLieuCu = "0";
                    // The opening tags are written only once a matching change row exists. HoSoXml
                    // is closed at the end of this block, and HoSoTruocBienDong after the block.
                    strHoSo += "      <HoSoTruocBienDong>\n";
                    strHoSo += "         <HoSoXml>\n";

                    // Row 0 is the row chosen by the ordering of the change query; any further
                    // rows are ignored.
                    DataRow oRow = oDataTable.Rows[0];
                    bKetQua = true;
                    // DonDangKyID is kept as text and later pasted unquoted into SQL. A DBNull
                    // value would turn into an empty string through ToString.
                    strDonDangKyID = oRow["DonDangKyID"].ToString();
                    // Reads the registration header for that DonDangKyID. The joins to DangKyThua
                    // and Nguoi keep only registrations that have a parcel row with a person.
                    // Statuses are grouped and ordered descending, and only the first row is used.
                    strSql = " select a.DonDangKyID, daiDienKhaiTrinhId, a.ngayDangKy, loaiDoiTuongId, a.MaDon, a.maHoSoLuu    ";
                    strSql += " from DonDangKy a, DangKyThua b, Nguoi c Where a.DonDangKyID = b.DonDangKyID ";
                    // The id is taken from oRow again rather than from strDonDangKyID; both hold
                    // the same text.
                    strSql += "  and c.NguoiID = b.NguoiID  and a.DonDangKyID = " + oRow["DonDangKyID"].ToString();
                    strSql += " Group by a.DonDangKyID, daiDienKhaiTrinhId, a.ngayDangKy, loaiDoiTuongId, a.MaDon, a.maHoSoLuu    ";
                    strSql += " , a.TrangThai, b.trangThai order by a.TrangThai desc, b.trangThai desc,  DonDangKyID desc ";
                    
                    oCommon.ConnectDB(strSql);

                    // Reset so that, when the header query returns no table or no row, the
                    // placeholder DC_TinhHinhDangKy below is written instead.
                    bKetQua = false;
                    if (oCommon.oDataSet.Tables.Count > 0)
                    {
                        // oDataTableCon is a member rather than a local, and every section reuses
                        // it for its own result.
                        oDataTableCon = oCommon.oDataSet.Tables[0];
                        if (oDataTableCon.Rows.Count > 0)
                        {
                            DataRow oRow1 = oDataTableCon.Rows[0];
                            // loaiDoiTuongId is compared as untrimmed text, so a padded value such
                            // as "10 " would not match the list below.
                            string strLoaiDoiTuong = oRow1["loaiDoiTuongId"].ToString();
                            int nQuyenSD = 1;
                            int nSOHuu = 0;
                            int nQuanLy = 0;
                            // loaiDoiTuongId "10" to "13" switch the three rights flags from
                            // coQuyenSuDung=1 to coQuyenQuanLy=1. Any other value, including an
                            // empty one, keeps coQuyenSuDung=1 with the other two at 0.
                            if ((strLoaiDoiTuong == "10")
                                || (strLoaiDoiTuong == "11")
                                || (strLoaiDoiTuong == "12")
                                || (strLoaiDoiTuong == "13")
                                )
                            {
                                nQuyenSD = 0;
                                nSOHuu = 0;
                                nQuanLy = 1;
                            }
                            int nSoTN = 0;
                            // MaDon becomes soThuTu only if it parses as an int after trimming. "
                            // 15 " gives 15, while "A15" or an empty value leaves 0, so soThuTu is
                            // written as 0 rather than left empty.
                            int.TryParse(oRow1["MaDon"].ToString().Trim(), out nSoTN);
                            strHoSo += "               <DC_TinhHinhDangKy>\n";
                            strHoSo += "                  <tinhHinhDangKyId>" + strDonDangKyID + "</tinhHinhDangKyId>\n";
                            strHoSo += "                  <maXa>" + GlobalDefining.strMaXa + "</maXa>\n";
                            // An empty ngayDangKy writes empty date tags. A non-empty value that
                            // DateTime.TryParse rejects (parsing follows the current culture)
                            // leaves dNgayDangKy at DateTime.MinValue, which formats as
                            // 01/01/0001.
                            if (oRow1["ngayDangKy"].ToString() != "")
                            {
                                DateTime.TryParse(oRow1["ngayDangKy"].ToString(), out dNgayDangKy);
                                // ngayTiepNhan and ngayDangKy receive the same date, formatted as
                                // two-digit day, two-digit month and four-digit year.
                                strHoSo += "                  <ngayTiepNhan>" + dNgayDangKy.ToString("dd/MM/yyyy").Trim() + "</ngayTiepNhan>\n";
                                strHoSo += "                  <ngayDangKy>" + dNgayDangKy.ToString("dd/MM/yyyy").Trim() + "</ngayDangKy>\n";
                            }
                            else
                            {
                                strHoSo += "                  <ngayTiepNhan></ngayTiepNhan>\n";
                                strHoSo += "                  <ngayDangKy></ngayDangKy>\n";
                            }
                            strHoSo += "                  <soThuTu>" + nSoTN + "</soThuTu>\n";
                            // daiDienKhaiTrinhId is copied untrimmed, unlike most other fields; a
                            // NULL column gives an empty element.
                            strHoSo += "                  <daiDienKhaiTrinhId>" + oRow1["daiDienKhaiTrinhId"].ToString() + "</daiDienKhaiTrinhId>\n";
                            strHoSo += "                  <coQuyenSuDung>" + nQuyenSD + "</coQuyenSuDung>\n";
                            strHoSo += "                  <coQuyenSoHuu>" + nSOHuu + "</coQuyenSoHuu>\n";
                            strHoSo += "                  <coQuyenQuanLy>" + nQuanLy + "</coQuyenQuanLy>\n";
                            strHoSo += "               </DC_TinhHinhDangKy>\n";
                            bKetQua = true;
                        }
                        // The progress bar advances by one after this section and wraps from 100
                        // back to 0 instead of going past 100, so its position shows activity
                        // rather than a fraction done. It advances whenever a table came back,
                        // even one with no rows.
                        if (pbLoadData.Value < 100)
                        {
                            pbLoadData.Value = pbLoadData.Value + 1;
                        }
                        else
                        {
                            pbLoadData.Value = 0;
                        }
                        // The local result is disposed once its rows are written; the next section
                        // assigns oDataTableCon again.
                        oDataTableCon.Dispose();
                    }
                    // Placeholder registration with empty ids and the default rights flags. It is
                    // written when no header row or no table came back, so DC_TinhHinhDangKy is
                    // always present.
                    if (!bKetQua)
                    {
                        strHoSo += "               <DC_TinhHinhDangKy>\n";
                        strHoSo += "                  <tinhHinhDangKyId></tinhHinhDangKyId>\n";
                        strHoSo += "                  <soThuTu></soThuTu>\n";
                        strHoSo += "                  <daiDienKhaiTrinhId></daiDienKhaiTrinhId>\n";
                        strHoSo += "                  <coQuyenSuDung>1</coQuyenSuDung>\n";
                        strHoSo += "                  <coQuyenSoHuu>0</coQuyenSoHuu>\n";
                        strHoSo += "                  <coQuyenQuanLy>0</coQuyenQuanLy>\n";
                        strHoSo += "               </DC_TinhHinhDangKy>\n";
                    }
                    bKetQua = false;
                    //Thông tin giấy chứng nhận
                    if (nHoSoQuetTruocBD == 0)
                    {
                        bKetQua = false;
                        // Certificate path when nHoSoQuetTruocBD is 0. It reads the certificate
                        // picked by the first query, joined to DangKyThua, so a certificate with
                        // no DangKyThua row is not found here.
                        strSql = " select a.GiayChungNhanID,LoaiGiayChungNhanID, soHieuGiayChungNhan, SoVaoSo, donViCap, MaVach,  ";
                        strSql += " ngayVaoSo  ";
                        strSql += "  from GiayChungNhan a, DangKyThua b Where a.GiayChungNhanID = b.GiayChungNhanID ";
                        // GiayChungNhanID comes from row 0 of the change query, not from the
                        // registration header, so it is the certificate linked through
                        // giayChungNhanTruocBienDong.
                        strSql += " and a.GiayChungNhanID = " + oRow["GiayChungNhanID"].ToString();
                        strSql += " Group by a.GiayChungNhanID,LoaiGiayChungNhanID, soHieuGiayChungNhan, SoVaoSo, donViCap, MaVach,  ";
                        strSql += " ngayVaoSo, a.trangThai, b.trangThai  ";
                        strSql += " order by a.trangThai desc, b.trangThai desc,  a.GiayChungNhanId desc";
                        

                        oCommon.ConnectDB(strSql);
                        if (oCommon.oDataSet.Tables.Count > 0)
                        {
                            oDataTableCon = oCommon.oDataSet.Tables[0];
                            if (oDataTableCon.Rows.Count > 0)
                            {
                                strHoSo += "               <ThongTinGiayChungNhan>\n";
                                // Each returned row becomes one DC_GiayChungNhan. Because both
                                // status columns are grouped, the same GiayChungNhanID is written
                                // once per distinct status pair.
                                foreach (DataRow odrCon in oDataTableCon.Rows)
                                {
                                    string strSoThuTu = "";
                                    string strKyHieu = "CH";
                                    int nsoVaoSo = 0;
                                    strSoThuTu = odrCon["SoVaoSo"].ToString().Trim();
                                    // A non-numeric SoVaoSo such as "12a" passes the empty/"0"
                                    // test below but fails to parse, so it is written as the
                                    // prefix followed by 00000.
                                    int.TryParse(odrCon["SoVaoSo"].ToString().Trim(), out nsoVaoSo);
                                    // ~~~ Lay Ky Hieu So Cap Va So Vao So
                                    if ((strSoThuTu != "") && (strSoThuTu != "0"))
                                    {
                                        // The prefix depends on the trimmed donViCap: "1" gives
                                        // CT, "2" gives CS, and anything else, including empty,
                                        // gives CH. Without a usable SoVaoSo no prefix is written
                                        // at all.
                                        if (odrCon["donViCap"].ToString().Trim() == "1")
                                        {
                                            strKyHieu = "CT";
                                        }
                                        else
                                        {
                                            if (odrCon["donViCap"].ToString().Trim() == "2")
                                            {
                                                strKyHieu = "CS";
                                            }
                                            else
                                            {
                                                strKyHieu = "CH";
                                            }
                                        }
                                        // The "{0:00000}" format pads to at least five digits and
                                        // never truncates. Example: SoVaoSo "123" with donViCap
                                        // "2" gives "CS 00123"; SoVaoSo "1234567" with donViCap
                                        // "1" gives "CT 1234567".
                                        strSoThuTu = strKyHieu + " " + string.Format("{0:00000}", nsoVaoSo);
                                    }
                                    else
                                    {
                                        strSoThuTu = "";
                                    }
                                    strHoSo += "                  <DC_GiayChungNhan>\n";
                                    strHoSo += "                     <giayChungNhanId>" + odrCon["GiayChungNhanID"].ToString().Trim() + "</giayChungNhanId>\n";
                                    strHoSo += "                     <loaiGiayChungNhan>" + odrCon["LoaiGiayChungNhanID"].ToString().Trim() + "</loaiGiayChungNhan>\n";
                                    strHoSo += "                     <soVaoSo>" + strSoThuTu + "</soVaoSo>\n";
                                    // soHieuGiayChungNhan is written as soPhatHanh, and MaVach as
                                    // maVach, both trimmed.
                                    strHoSo += "                     <soPhatHanh>" + odrCon["soHieuGiayChungNhan"].ToString().Trim() + "</soPhatHanh>\n";
                                    strHoSo += "                     <maVach>" + odrCon["MaVach"].ToString().Trim() + "</maVach>\n";
                                    if (odrCon["ngayVaoSo"].ToString() != "")
                                    {
                                        // ngayVaoSo becomes ngayCap, with the same rules as the
                                        // registration date: an empty value stays empty, and an
                                        // unparseable value becomes 01/01/0001.
                                        DateTime.TryParse(odrCon["ngayVaoSo"].ToString(), out dNgayDangKy);
                                        strHoSo += "                     <ngayCap>" + dNgayDangKy.ToString("dd/MM/yyyy").Trim() + "</ngayCap>\n";
                                    }
                                    else
                                    {
                                        strHoSo += "                     <ngayCap></ngayCap>\n";
                                    }
                                    // banQuet is always written empty in this path.
                                    strHoSo += "                     <banQuet></banQuet>\n";
                                    strHoSo += "                  </DC_GiayChungNhan>\n";
                                    bKetQua = true;
                                }
                                strHoSo += "               </ThongTinGiayChungNhan>\n";
                                if (pbLoadData.Value < 100)
                                {
                                    pbLoadData.Value = pbLoadData.Value + 1;
                                }
                                else
                                {
                                    pbLoadData.Value = 0;
                                }
                            }
                            oDataTableCon.Dispose();
                        }
                        // Written when the query gave no table or no rows, so an empty
                        // ThongTinGiayChungNhan element still holds its place.
                        if (!bKetQua)
                        {
                            strHoSo += "               <ThongTinGiayChungNhan />\n";
                        }
                    }
                    else
                    {
                        string[] listGCN;
                        // ThongTinGiayChungNhanBienDong returns an array whose element [1] is
                        // inserted verbatim as the certificate markup. When that element is empty,
                        // no ThongTinGiayChungNhan element is written at all, unlike the live
                        // path.
                        listGCN = ThongTinGiayChungNhanBienDong(strBienDongID);
                        if (listGCN[1] != "")
                        {
                            bKetQua = true;
                            strHoSo += "               <ThongTinGiayChungNhan>\n";
                            strHoSo += listGCN[1];
                            strHoSo += "               </ThongTinGiayChungNhan>\n";
                        }
                    }
                    //Thông tin đăng ký quyền sở hữu chung-riêng
                    strHoSo += "               <ThongTinDangKySoHuuChungRieng />\n";
                    //Thông tin quyền sử dụng đất
                    bKetQua = false;
                    // Rights-of-use rows: every DangKyThua row of the registration together with
                    // its person. The first row also sets nLoaiDoiTuong, which the owner section
                    // depends on, so this section must stay before the owner section.
                    strSql = " select a.NguoiID, b.GiayChungNhanID, b.ThuaDatID, DangKyThuaID, a.loaiDoiTuongId, a.HoTen2,  a.HoGiaDinh, a.InHoOngBa, b.DaMucDichSuDungID   from Nguoi a, DangKyThua b";
                    strSql += " Where a.NguoiID = b.NguoiID ";
                    strSql += " and b.DonDangKyID = " + oRow["DonDangKyID"].ToString();
                    strSql += " Group by a.NguoiID, b.GiayChungNhanID, b.ThuaDatID, DangKyThuaID, a.loaiDoiTuongId, a.HoTen2,  a.HoGiaDinh, a.InHoOngBa, b.DaMucDichSuDungID ";
                    strSql += " , a.TrangThai, b.trangThai order by a.TrangThai desc , b.trangThai desc,  DangKyThuaId desc ";
                   
                    oCommon.ConnectDB(strSql);
                    if (oCommon.oDataSet.Tables.Count > 0)
                    {
                        oDataTableCon = oCommon.oDataSet.Tables[0];
                        if (oDataTableCon.Rows.Count > 0)
                        {
                            // Only the first row, after ordering by status and then highest
                            // DangKyThuaId, classifies the owner. The same nLoaiDoiTuong is then
                            // written into every DC_QuyenSuDungDat.
                            DataRow odrImmediate = oDataTableCon.Rows[0];
                            string strLoaiDT = odrImmediate["loaiDoiTuongId"].ToString().Trim();
                            // HoGiaDinh is compared as text. A bit column read as bool gives
                            // "True" and an integer column gives "1", and both count as set.
                            // Example: loaiDoiTuongId "1", HoGiaDinh "False" and a non-empty
                            // HoTen2 give nLoaiDoiTuong 1; with HoTen2 empty they give 0.
                            string strInHoGD = odrImmediate["HoGiaDinh"].ToString().Trim();
                            if (strLoaiDT == "1")
                            {
                                if ((strInHoGD == "True") || (strInHoGD == "1"))
                                {
                                    nLoaiDoiTuong = 2; // Ho gia dinh
                                }
                                else
                                {
                                    if (odrImmediate["HoTen2"].ToString().Trim() != "")
                                    {
                                        nLoaiDoiTuong = 1; //Vo Chong
                                    }
                                    else
                                    {
                                        nLoaiDoiTuong = 0; // ca nhan
                                    }
                                }
                            }
                            else
                            {
                                // Any loaiDoiTuongId other than "1" and "10" to "13", including an
                                // empty one, is classed as 3.
                                if ((strLoaiDT == "10")
                                   || (strLoaiDT == "11")
                                   || (strLoaiDT == "12")
                                   || (strLoaiDT == "13")
                                   )
                                {
                                    nLoaiDoiTuong = 4; //Cong dong
                                }
                                else
                                {
                                    nLoaiDoiTuong = 3; //to chuc
                                }
                            }
                            strHoSo += "               <ThongTinQuyenSuDungDat>\n";
                            // One DC_QuyenSuDungDat is written per DangKyThua row, so a
                            // registration covering several parcels or people yields several
                            // elements.
                            foreach (DataRow odrCon in oDataTableCon.Rows)
                            {
                                strHoSo += "                 <DC_QuyenSuDungDat>\n";
                                // DangKyThuaId serves as quyenSuDungDatId. chuId is the NguoiId
                                // written untrimmed, while thuaDatId and mucDichSuDungId are
                                // trimmed.
                                strHoSo += "                     <quyenSuDungDatId>" + odrCon["DangKyThuaId"].ToString().Trim() + "</quyenSuDungDatId>\n";
                                strHoSo += "                     <loaiDoiTuong>" + nLoaiDoiTuong + "</loaiDoiTuong>\n";
                                strHoSo += "                     <chuId>" + odrCon["NguoiId"].ToString() + "</chuId>\n";
                                strHoSo += "                     <thuaDatId>" + odrCon["thuaDatId"].ToString().Trim() + "</thuaDatId>\n";
                                strHoSo += "                     <mucDichSuDungId>" + odrCon["DaMucDichSuDungID"].ToString().Trim() + "</mucDichSuDungId>\n";
                                // A GiayChungNhanID that is empty (NULL) or "0" is written as an
                                // empty element instead of the value.
                                if (odrCon["GiayChungNhanID"].ToString().Trim() != "" && odrCon["GiayChungNhanID"].ToString().Trim() != "0")
                                {
                                    strHoSo += "                     <giayChungNhanId>" + odrCon["GiayChungNhanID"].ToString().Trim() + "</giayChungNhanId>\n";
                                }
                                else
                                {
                                    strHoSo += "                     <giayChungNhanId />\n";
                                }
                                // The financial obligation and restriction references are always
                                // written empty in this element.
                                strHoSo += "                     <nghiaVuTaiChinhId />\n";
                                strHoSo += "                     <hanCheQuyenId />\n";
                                strHoSo += "                 </DC_QuyenSuDungDat>\n";
                                bKetQua = true;
                                // Here the progress bar moves once per row instead of once per
                                // section.
                                if (pbLoadData.Value < 100)
                                {
                                    pbLoadData.Value = pbLoadData.Value + 1;
                                }
                                else
                                {
                                    pbLoadData.Value = 0;
                                }
                            }
                            oDataTableCon.Dispose();
                            strHoSo += "               </ThongTinQuyenSuDungDat>\n";
                        }
                    }
                    // When the query found no rows, bKetQua is still false from its reset and the
                    // section becomes one empty element.
                    if (!bKetQua)
                    {
                        strHoSo += "               <ThongTinQuyenSuDungDat />\n";
                    }
                    //Thông tin quyền quản lý đất
                    strHoSo += "            <ThongTinQuyenQuanLyDat />\n";
                    //Thông tin quyền sở hữu tài sản gắn liền với đất
                    strHoSo += "            <ThongTinQuyenSoHuuTaiSanGanLienVoiDat />\n";
                    //Thông tin đăng ký sở hữu chung- riêng
                    strHoSo += "            <ThongTinDangKySoHuuChungRieng />\n";
                    //Thông tin giao dịch
                    strHoSo += "            <ThongTinGiaoDich />\n";
                    //Thông tin giao dịch bảo đảm
                    strHoSo += "            <ThongTinGiaoDichBaoDam />\n";
                    // Thông tin tài sản
                    strHoSo += "            <ThongTinTaiSan>\n";
                    //1. Thông tin thửa đất
                    if (nThuaTruocBD == 0)
                    {
                        // Live parcel path when nThuaTruocBD is 0. It writes one DC_ThuaDat per
                        // ThuaDat row joined to this registration, ordered by status, then by map
                        // sheet ascending and parcel number descending.
                        strHoSo += "            <ThongTinThuaDat>\n";
                        string strSQLThuaDat = " select a.thuaDatid, SoHieuToBanDo,SoThuTuThua, SoHieuToBanDoCu,SoThuTuThuaCu, DienTich , ";
                        strSQLThuaDat += "  DienTichPhapLy, DiaChi, InSoLieuCu ";
                        strSQLThuaDat += "  From ThuaDat a, DangKyThua b ";
                        strSQLThuaDat += " Where a.ThuaDatID = b.ThuaDatID and DonDangKyID = " + oRow["DonDangKyID"].ToString();
                        strSQLThuaDat += "  Group by a.thuaDatid, SoHieuToBanDo,SoThuTuThua, SoHieuToBanDoCu,SoThuTuThuaCu, DienTich , ";
                        strSQLThuaDat += "  DienTichPhapLy, DiaChi, InSoLieuCu, a.TrangThai, b.TrangThai ";
                        strSQLThuaDat += " order by a.TrangThai desc, b.TrangThai desc ,  SoHieuToBanDo, SoThuTuThua desc ";
                        
                        // There is no row-count check here: an empty result simply leaves
                        // ThongTinThuaDat with no DC_ThuaDat inside.
                        oCommon.ConnectDB(strSQLThuaDat);
                        if (oCommon.oDataSet.Tables.Count > 0)
                        {
                            DataTable oDataTableThua = oCommon.oDataSet.Tables[0];
                            // After the loop, strThuaDatID and the other parcel variables hold the
                            // last row written. The organisation owner query filters on that
                            // strThuaDatID.
                            foreach (DataRow odrCon in oDataTableThua.Rows)
                            {
                                // The values are copied into the method-wide variables, which the
                                // ThuaTruocBienDong path also fills, and are then written from
                                // those variables.
                                strThuaDatID = odrCon["thuaDatid"].ToString();
                                strToBanDo = odrCon["SoHieuToBanDo"].ToString();
                                strThuaDat = odrCon["SoThuTuThua"].ToString();
                                strToBanDoCu = odrCon["SoHieuToBanDoCu"].ToString();
                                strThuaDatCu = odrCon["SoThuTuThuaCu"].ToString();
                                strDienTich = odrCon["DienTich"].ToString();
                                strDienTichPhapLy = odrCon["DienTichPhapLy"].ToString();
                                strDiaChi = odrCon["DiaChi"].ToString();
                                strstrInSoLieuCu = odrCon["InSoLieuCu"].ToString();

                                strHoSo += "               <DC_ThuaDat>\n";
                                strHoSo += "                  <thuaDatId>" + strThuaDatID + "</thuaDatId>\n";
                                strHoSo += "                  <maXa>" + GlobalDefining.strMaXa + "</maXa>\n";
                                strHoSo += "                  <soHieuToBanDo>" + strToBanDo + "</soHieuToBanDo>\n";
                                strHoSo += "                  <soThuTuThua>" + strThuaDat + "</soThuTuThua>\n";
                                // The old map sheet and old parcel numbers are written as empty
                                // elements when they are NULL or empty.
                                if (strToBanDoCu != "")
                                {
                                    strHoSo += "                  <soHieuToBanDoCu>" + strToBanDoCu + "</soHieuToBanDoCu>\n";
                                }
                                else
                                {
                                    strHoSo += "                  <soHieuToBanDoCu />\n";

                                }
                                if (strThuaDatCu != "")
                                {
                                    strHoSo += "                  <soThuTuThuaCu>" + strThuaDatCu + "</soThuTuThuaCu>\n";
                                }
                                else
                                {
                                    strHoSo += "                  <soThuTuThuaCu />\n";

                                }
                                strHoSo += "                  <dienTich>" + strDienTich + "</dienTich>\n";
                                strHoSo += "                  <dienTichPhapLy>" + strDienTichPhapLy + "</dienTichPhapLy>\n";
                                // laDoiTuongChiemDat is always 0 in both parcel paths.
                                strHoSo += "                  <laDoiTuongChiemDat>0</laDoiTuongChiemDat>\n";
                                strHoSo += "                  <diaChi>" + strDiaChi + "</diaChi>\n";
                                // InSoLieuCu counts as set when it is "True" or "1", as with
                                // HoGiaDinh. Anything else, including NULL, gives 0.
                                if ((strstrInSoLieuCu == "True") || (strstrInSoLieuCu == "1"))
                                {
                                    strHoSo += "                  <inSoLieuCu>1</inSoLieuCu>\n";
                                }
                                else
                                {
                                    strHoSo += "                  <inSoLieuCu>0</inSoLieuCu>\n";
                                }
                                strHoSo += "                  <ThongTinMucDichSuDung>\n";

                                // Purposes come from live tables only when nNguonGocTruocBD is 0.
                                // Otherwise ThongTinMucDichBienDong supplies the markup, and that
                                // call receives only strBienDongID, not the parcel id.
                                if (nNguonGocTruocBD == 0)
                                {
                                    bKetQua = false;
                                    // Active purposes of this parcel: rows where both DangKyThua
                                    // and DaMucDichSuDung have TrangThai = 1 for this thuaDatID.
                                    // There is no registration filter, so purposes from any active
                                    // registration of the same parcel are included.
                                    strSql = " select a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
                                    strSql += " from DangKyThua b,  DaMucDichSuDung a, loaiMucDichSuDung c  Where a.daMucDichSuDungId = b.daMucDichSuDungId  ";
                                    // strThuaDatID is pasted unquoted, so the parcel id read from
                                    // the row must be numeric text for this query to be valid.
                                    strSql += " and a.loaiMucDichSuDungID = c.loaiMucDichSuDungID and b.thuaDatID = " + strThuaDatID;
                                    strSql += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                    strSql += " Group by a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
                                    strSql += " order by  a.daMucDichSuDungId";
                                    
                                    oCommon.ConnectDB(strSql);
                                    if (oCommon.oDataSet.Tables.Count > 0)
                                    {
                                        oDataTableCon = oCommon.oDataSet.Tables[0];
                                        // j numbers the purposes within this parcel from 1. With
                                        // three purpose rows they are written as 1, 2 and 3, and
                                        // numbering restarts for the next parcel.
                                        int j = 1;
                                        if (oDataTableCon.Rows.Count > 0)
                                        {
                                            foreach (DataRow odrConCon in oDataTableCon.Rows)
                                            {
                                                strHoSo += "                     <DC_MucDichSuDung>\n";
                                                strHoSo += "                        <mucDichSuDungId>" + odrConCon["daMucDichSuDungId"].ToString().Trim() + "</mucDichSuDungId>\n";
                                                strHoSo += "                        <soThuTuMucDichSuDung>" + j + "</soThuTuMucDichSuDung>\n";
                                                strHoSo += "                        <maMucDichSuDung>" + odrConCon["kyHieuMucDich"].ToString().Trim() + "</maMucDichSuDung>\n";
                                                strHoSo += "                        <maMucDichSuDungQuyHoach />\n";
                                                strHoSo += "                        <dienTich>" + odrConCon["DienTich"].ToString().Trim() + "</dienTich>\n";
                                                strHoSo += "                        <thoiHanSuDung>" + odrConCon["thoiHanSuDung"].ToString().Trim() + "</thoiHanSuDung>\n";
                                                strHoSo += "                        <ThongTinNguonGocDat>\n";
                                                // bKetQua is reset per purpose so the origin
                                                // placeholder reflects only this purpose's origins.
                                                // It is set true again after the purpose is written,
                                                // which is what keeps the parcel-level purpose
                                                // placeholder from appearing.
                                                bKetQua = false;
                                                // Origins of one purpose: active nguonGocGiaoDat
                                                // rows joined to their active origin type. They
                                                // supply the code maNguonGocSuDungDat and
                                                // nguonGocGiaoDatId, ordered by that id.
                                                strSqlCon = " select  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                                                strSqlCon += "  from DaMucDichSuDung a, nguonGocGiaoDat b, loaiNguonGocSuDungDat c  Where b.loaiNguonGocSuDungDatId = c.loaiNguonGocSuDungDatId  ";
                                                strSqlCon += " and a.DaMucDichSuDungID =  b.DaMucDichSuDungID ";
                                                strSqlCon += " and a.TrangThai = 1 and b.trangThai = 1 and c.TrangThai = 1  ";
                                                strSqlCon += " and a.daMucDichSuDungId = " + odrConCon["daMucDichSuDungId"].ToString();
                                                strSqlCon += " Group by  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                                                strSqlCon += " order by  nguonGocGiaoDatId";
                                                
                                                oCommon.ConnectDB(strSqlCon);
                                                if (oCommon.oDataSet.Tables.Count > 0)
                                                {
                                                    DataTable oDataTableConConCon = oCommon.oDataSet.Tables[0];
                                                    foreach (DataRow odrConConCon in oDataTableConConCon.Rows)
                                                    {
                                                        if (oDataTableConConCon.Rows.Count > 0)
                                                        {                                                          
                                                            // The trimmed origin code takes one of three routes.
                                                            // "NCQ" writes no nguonGoc and puts
                                                            // GetMaLoaiNguonGoc of the code into
                                                            // nguonGocChuyenQuyen. A code with fewer than two
                                                            // hyphens is written whole as nguonGoc. Otherwise
                                                            // the text before the first hyphen goes through
                                                            // ConvertChuyenQuyen and the rest becomes nguonGoc.
                                                            string strNGSD = odrConConCon["maNguonGocSuDungDat"].ToString().Trim();
                                                            if (strNGSD != "NCQ")
                                                            {
                                                                // Split('-').Length - 1 counts the hyphens in the
                                                                // code: "A-B" gives 1 and "A-B-C" gives 2.
                                                                int nCheck = strNGSD.Split('-').Length - 1;
                                                                if (nCheck < 2)
                                                                {
                                                                    strHoSo += "                           <DC_NguonGocDat>\n";
                                                                    strHoSo += "                              <nguonGocDatId>" + odrConConCon["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                                    strHoSo += "                              <nguonGoc>" + strNGSD + "</nguonGoc>\n";
                                                                    strHoSo += "                              <nguonGocChuyenQuyen />\n";
                                                                    strHoSo += "                              <nguonGocChiTiet />\n";
                                                                    strHoSo += "                              <dienTich />\n";
                                                                    strHoSo += "                           </DC_NguonGocDat>\n";
                                                                }
                                                                else
                                                                {
                                                                    string[] txt = strNGSD.Split('-');
                                                                    // Example: "A-B-C" gives txt[0] "A". Substring(2)
                                                                    // keeps "B-C", trimmed, as nguonGoc, and
                                                                    // ConvertChuyenQuyen("A") fills nguonGocChuyenQuyen.
                                                                    // A code like "A-B" never reaches this branch and is
                                                                    // written whole.
                                                                    strNGSD = strNGSD.Substring(txt[0].Length + 1).Trim();
                                                                    strHoSo += "                           <DC_NguonGocDat>\n";
                                                                    strHoSo += "                              <nguonGocDatId>" + odrConConCon["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                                    strHoSo += "                              <nguonGoc>" + strNGSD + "</nguonGoc>\n";
                                                                    strHoSo += "                              <nguonGocChuyenQuyen>" + ConvertChuyenQuyen(txt[0]) + "</nguonGocChuyenQuyen>\n";
                                                                    strHoSo += "                              <nguonGocChiTiet />\n";
                                                                    strHoSo += "                              <dienTich />\n";
                                                                    strHoSo += "                           </DC_NguonGocDat>\n";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                strHoSo += "                           <DC_NguonGocDat>\n";
                                                                strHoSo += "                              <nguonGocDatId>" + odrConConCon["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                                strHoSo += "                              <nguonGoc />\n";
                                                                // For "NCQ", the code itself is passed to
                                                                // GetMaLoaiNguonGoc, and its return value is placed
                                                                // in nguonGocChuyenQuyen.
                                                                strHoSo += "                              <nguonGocChuyenQuyen>" + GetMaLoaiNguonGoc(odrConConCon["maNguonGocSuDungDat"].ToString().Trim()) + "</nguonGocChuyenQuyen>\n";
                                                                strHoSo += "                              <nguonGocChiTiet />\n";
                                                                strHoSo += "                              <dienTich />\n";
                                                                strHoSo += "                           </DC_NguonGocDat>\n";
                                                            }
                                                            bKetQua = true;
                                                        }
                                                        if (pbLoadData.Value < 100)
                                                        {
                                                            pbLoadData.Value = pbLoadData.Value + 1;
                                                        }
                                                        else
                                                        {
                                                            pbLoadData.Value = 0;
                                                        }
                                                    }
                                                    oDataTableCon.Dispose();
                                                }
                                                // An empty self-closing DC_NguonGocDat keeps
                                                // ThongTinNguonGocDat non-empty when a purpose has
                                                // no active origin.
                                                if (!bKetQua)
                                                {
                                                    strHoSo += "                           <DC_NguonGocDat />\n";
                                                }
                                                strHoSo += "                        </ThongTinNguonGocDat>\n";
                                                strHoSo += "                     </DC_MucDichSuDung>\n";
                                                j = j + 1;
                                                bKetQua = true;
                                            }
                                            // The progress bar moves once per parcel, after all of
                                            // that parcel's purposes are written.
                                            if (pbLoadData.Value < 100)
                                            {
                                                pbLoadData.Value = pbLoadData.Value + 1;
                                            }
                                            else
                                            {
                                                pbLoadData.Value = 0;
                                            }
                                        }
                                        oDataTableCon.Dispose();
                                    }
                                    // When the parcel has no active purpose, one purpose element
                                    // numbered 1 with empty values and one empty origin is
                                    // written, so the nested structure is still present.
                                    if (!bKetQua)
                                    {
                                        strHoSo += "                     <DC_MucDichSuDung>\n";
                                        strHoSo += "                        <mucDichSuDungId></mucDichSuDungId>\n";
                                        strHoSo += "                        <soThuTuMucDichSuDung>1</soThuTuMucDichSuDung>\n";
                                        strHoSo += "                        <maMucDichSuDung></maMucDichSuDung>\n";
                                        strHoSo += "                        <maMucDichSuDungQuyHoach />\n";
                                        strHoSo += "                        <dienTich></dienTich>\n";
                                        strHoSo += "                        <thoiHanSuDung></thoiHanSuDung>\n";
                                        strHoSo += "                        <ThongTinNguonGocDat>\n";
                                        strHoSo += "                           <DC_NguonGocDat>\n";
                                        strHoSo += "                              <nguonGocDatId></nguonGocDatId>\n";
                                        strHoSo += "                              <nguonGoc></nguonGoc>\n";
                                        strHoSo += "                              <nguonGocChuyenQuyen />\n";
                                        strHoSo += "                              <dienTich />\n";
                                        strHoSo += "                           </DC_NguonGocDat>\n";
                                        strHoSo += "                        </ThongTinNguonGocDat>\n";
                                        strHoSo += "                     </DC_MucDichSuDung>\n";
                                    }
                                }
                                else
                                {
                                    string strMucDichBD = ThongTinMucDichBienDong(strBienDongID);
                                    if (strMucDichBD != "")
                                    {
                                        // The helper's text is inserted verbatim inside
                                        // ThongTinMucDichSuDung; an empty return gives an empty
                                        // DC_MucDichSuDung instead.
                                        strHoSo += strMucDichBD;
                                    }
                                    else
                                    {
                                        strHoSo += "                     <DC_MucDichSuDung />\n";
                                    }
                                }
                                strHoSo += "                  </ThongTinMucDichSuDung>\n";
                                strHoSo += "                  <ThongTinDiaChiChuan>\n";
                                bKetQua = false;
                                // Active address links of this parcel through LienKetDiaChi; each
                                // one becomes a DiaChiChuan holding its id. With ascending order,
                                // strDiaChiID keeps the highest id for the final address query,
                                // and with no links ThongTinDiaChiChuan stays empty.
                                strSqlCon = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                strSqlCon += "  a.DiaChiID = b.DiaChiID and b.ThuaDatID =  " + strThuaDatID;
                                strSqlCon += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                strSqlCon += " order by  a.DiaChiId ";
                                
                                oCommon.ConnectDB(strSqlCon);
                                if (oCommon.oDataSet.Tables.Count > 0)
                                {
                                    DataTable oDataTableConCon = oCommon.oDataSet.Tables[0];
                                    if (oDataTableConCon.Rows.Count > 0)
                                    {
                                        foreach (DataRow odrConCon in oDataTableConCon.Rows)
                                        {
                                            strDiaChiID = odrConCon["DiaChiId"].ToString();

                                            strHoSo += "                        <DiaChiChuan>\n";
                                            strHoSo += "                           <diaChiId>" + odrConCon["DiaChiId"].ToString() + "</diaChiId>\n";
                                            strHoSo += "                        </DiaChiChuan>\n";
                                            bKetQua = true;
                                        }
                                    }
                                    oDataTableConCon.Dispose();
                                }
                                strHoSo += "                  </ThongTinDiaChiChuan>\n";
                                strHoSo += "               </DC_ThuaDat>\n";
                            }
                        }
                        strHoSo += "            </ThongTinThuaDat>\n";
                    }
                    else
                    {
                        //-----------TRUOC BIEN DONG--------------
                        string strSQLThuaDat = " select * ";
                        // Path used when nThuaTruocBD is non-zero: the ThuaTruocBienDong rows for
                        // this change, newest first. Only the first row, the one with the highest
                        // ThuaTruocBienDongID, is used.
                        strSQLThuaDat += "  From ThuaTruocBienDong ";
                        strSQLThuaDat += " Where BienDongID = " + strBienDongID;
                        strSQLThuaDat += " order by  ThuaTruocBienDongID desc  ";
                        
                        oCommon.ConnectDB(strSQLThuaDat);
                        if (oCommon.oDataSet.Tables.Count > 0)
                        {
                            DataTable oDataTableThua = oCommon.oDataSet.Tables[0];
                            if (oDataTableThua.Rows.Count > 0)
                            {
                                DataRow odrCon = oDataTableThua.Rows[0];

                                // noidung holds the parcel as XML text. DocXMLFromVarChar turns it
                                // into a DataSet, and the first row of its first table supplies
                                // the same fields the live path reads. The column names must match
                                // those read here, because the DataRow indexer throws for a
                                // missing column.
                                string strNoiDung = odrCon["noidung"].ToString().Trim();
                                DataSet ds = DocXMLFromVarChar(strNoiDung);
                                DataTable dt = ds.Tables[0];
                                if (dt.Rows.Count > 0)
                                {
                                    // Only the first parsed row is used, even if the XML yields
                                    // more.
                                    DataRow row = ds.Tables[0].Rows[0];
                                    strThuaDatID = row["thuaDatID"].ToString();
                                    strToBanDo = row["SoHieuToBanDo"].ToString();
                                    strThuaDat = row["SoThuTuThua"].ToString();
                                    strToBanDoCu = row["SoHieuToBanDoCu"].ToString();
                                    strThuaDatCu = row["SoThuTuThuaCu"].ToString();
                                    strDienTich = row["DienTich"].ToString();
                                    strDienTichPhapLy = row["DienTichPhapLy"].ToString();
                                    strDiaChi = row["DiaChi"].ToString();
                                    strstrInSoLieuCu = row["InSoLieuCu"].ToString();
                                }
                                ds.Dispose();
                                dt.Dispose();
                            }
                        }
                        //-----------QUAY LAI TIEP------------------
                        strHoSo += "            <ThongTinThuaDat>\n";
                        // This path always writes exactly one DC_ThuaDat. If there is no
                        // ThuaTruocBienDong row or no parsed row, the fields keep their empty
                        // starting values and inSoLieuCu is 0.
                        strHoSo += "               <DC_ThuaDat>\n";
                        strHoSo += "                  <thuaDatId>" + strThuaDatID + "</thuaDatId>\n";
                        strHoSo += "                  <maXa>" + GlobalDefining.strMaXa + "</maXa>\n";
                        strHoSo += "                  <soHieuToBanDo>" + strToBanDo + "</soHieuToBanDo>\n";
                        strHoSo += "                  <soThuTuThua>" + strThuaDat + "</soThuTuThua>\n";
                        if (strToBanDoCu != "")
                        {
                            strHoSo += "                  <soHieuToBanDoCu>" + strToBanDoCu + "</soHieuToBanDoCu>\n";
                        }
                        else
                        {
                            strHoSo += "                  <soHieuToBanDoCu />\n";
                        }
                        if (strThuaDatCu != "")
                        {
                            strHoSo += "                  <soThuTuThuaCu>" + strThuaDatCu + "</soThuTuThuaCu>\n";
                        }
                        else
                        {
                            strHoSo += "                  <soThuTuThuaCu />\n";
                        }
                        strHoSo += "                  <dienTich>" + strDienTich + "</dienTich>\n";
                        strHoSo += "                  <dienTichPhapLy>" + strDienTichPhapLy + "</dienTichPhapLy>\n";
                        strHoSo += "                  <laDoiTuongChiemDat>0</laDoiTuongChiemDat>\n";
                        strHoSo += "                  <diaChi>" + strDiaChi + "</diaChi>\n";
                        if ((strstrInSoLieuCu == "True") || (strstrInSoLieuCu == "1"))
                        {
                            strHoSo += "                  <inSoLieuCu>1</inSoLieuCu>\n";
                        }
                        else
                        {
                            strHoSo += "                  <inSoLieuCu>0</inSoLieuCu>\n";
                        }
                        strHoSo += "                  <ThongTinMucDichSuDung>\n";
                        // From here this path repeats the live path's purpose, origin and address
                        // lookups. They are keyed on the thuaDatID read from the stored XML, but
                        // they query the current tables.
                        if (nNguonGocTruocBD == 0)
                        {
                            bKetQua = false;
                            strSql = " select a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
                            strSql += " from DangKyThua b,  DaMucDichSuDung a, loaiMucDichSuDung c  Where a.daMucDichSuDungId = b.daMucDichSuDungId  ";
                            // An empty strThuaDatID, left when no stored row was read, is pasted
                            // as is into this query text.
                            strSql += " and a.loaiMucDichSuDungID = c.loaiMucDichSuDungID and b.thuaDatID = " + strThuaDatID;
                            strSql += " and a.TrangThai = 1 and b.trangThai = 1  ";
                            strSql += " Group by a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
                            strSql += " order by  a.daMucDichSuDungId";
                           
                            oCommon.ConnectDB(strSql);
                            if (oCommon.oDataSet.Tables.Count > 0)
                            {
                                oDataTableCon = oCommon.oDataSet.Tables[0];
                                // Purpose numbering starts at 1 for the single parcel of this
                                // path.
                                int j = 1;
                                if (oDataTableCon.Rows.Count > 0)
                                {
                                    foreach (DataRow odrConCon in oDataTableCon.Rows)
                                    {
                                        strHoSo += "                     <DC_MucDichSuDung>\n";
                                        strHoSo += "                        <mucDichSuDungId>" + odrConCon["daMucDichSuDungId"].ToString().Trim() + "</mucDichSuDungId>\n";
                                        strHoSo += "                        <soThuTuMucDichSuDung>" + j + "</soThuTuMucDichSuDung>\n";
                                        strHoSo += "                        <maMucDichSuDung>" + odrConCon["kyHieuMucDich"].ToString().Trim() + "</maMucDichSuDung>\n";
                                        strHoSo += "                        <maMucDichSuDungQuyHoach />\n";
                                        strHoSo += "                        <dienTich>" + odrConCon["DienTich"].ToString().Trim() + "</dienTich>\n";
                                        strHoSo += "                        <thoiHanSuDung>" + odrConCon["thoiHanSuDung"].ToString().Trim() + "</thoiHanSuDung>\n";
                                        strHoSo += "                        <ThongTinNguonGocDat>\n";
                                        bKetQua = false;
                                        strSqlCon = " select  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                                        strSqlCon += "  from DaMucDichSuDung a, nguonGocGiaoDat b, loaiNguonGocSuDungDat c  Where b.loaiNguonGocSuDungDatId = c.loaiNguonGocSuDungDatId  ";
                                        strSqlCon += " and a.DaMucDichSuDungID =  b.DaMucDichSuDungID ";
                                        strSqlCon += " and a.TrangThai = 1 and b.trangThai = 1 and c.TrangThai = 1  ";
                                        strSqlCon += " and a.daMucDichSuDungId = " + odrConCon["daMucDichSuDungId"].ToString();
                                        strSqlCon += " Group by  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                                        strSqlCon += " order by  nguonGocGiaoDatId";
                                      
                                        oCommon.ConnectDB(strSqlCon);
                                        if (oCommon.oDataSet.Tables.Count > 0)
                                        {
                                            DataTable oDataTableConConCon = oCommon.oDataSet.Tables[0];
                                            foreach (DataRow odrConConCon in oDataTableConConCon.Rows)
                                            {
                                                if (oDataTableConConCon.Rows.Count > 0)
                                                {
                                                    
                                                    string strNGSD = odrConConCon["maNguonGocSuDungDat"].ToString().Trim();
                                                    // The origin code follows the same three routes as
                                                    // in the live path: "NCQ", fewer than two hyphens,
                                                    // or a split at the first hyphen.
                                                    if (strNGSD != "NCQ")
                                                    {
                                                        int nCheck = strNGSD.Split('-').Length - 1;
                                                        if (nCheck < 2)
                                                        {
                                                            strHoSo += "                           <DC_NguonGocDat>\n";
                                                            strHoSo += "                              <nguonGocDatId>" + odrConConCon["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                            strHoSo += "                              <nguonGoc>" + strNGSD + "</nguonGoc>\n";
                                                            strHoSo += "                              <nguonGocChuyenQuyen />\n";
                                                            strHoSo += "                              <nguonGocChiTiet />\n";
                                                            strHoSo += "                              <dienTich />\n";
                                                            strHoSo += "                           </DC_NguonGocDat>\n";
                                                        }
                                                        else
                                                        {
                                                            string[] txt = strNGSD.Split('-');
                                                            strNGSD = strNGSD.Substring(txt[0].Length + 1).Trim();
                                                            strHoSo += "                           <DC_NguonGocDat>\n";
                                                            strHoSo += "                              <nguonGocDatId>" + odrConConCon["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                            strHoSo += "                              <nguonGoc>" + strNGSD + "</nguonGoc>\n";
                                                            strHoSo += "                              <nguonGocChuyenQuyen>" + ConvertChuyenQuyen(txt[0]) + "</nguonGocChuyenQuyen>\n";
                                                            strHoSo += "                              <nguonGocChiTiet />\n";
                                                            strHoSo += "                              <dienTich />\n";
                                                            strHoSo += "                           </DC_NguonGocDat>\n";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        strHoSo += "                           <DC_NguonGocDat>\n";
                                                        strHoSo += "                              <nguonGocDatId>" + odrConConCon["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                        strHoSo += "                              <nguonGoc />\n";
                                                        strHoSo += "                              <nguonGocChuyenQuyen>" + GetMaLoaiNguonGoc(odrConConCon["maNguonGocSuDungDat"].ToString().Trim()) + "</nguonGocChuyenQuyen>\n";
                                                        strHoSo += "                              <nguonGocChiTiet />\n";
                                                        strHoSo += "                              <dienTich />\n";
                                                        strHoSo += "                           </DC_NguonGocDat>\n";
                                                    }
                                                    bKetQua = true;
                                                }
                                                if (pbLoadData.Value < 100)
                                                {
                                                    pbLoadData.Value = pbLoadData.Value + 1;
                                                }
                                                else
                                                {
                                                    pbLoadData.Value = 0;
                                                }
                                            }
                                            oDataTableCon.Dispose();
                                        }
                                        if (!bKetQua)
                                        {
                                            strHoSo += "                           <DC_NguonGocDat />\n";
                                        }
                                        strHoSo += "                        </ThongTinNguonGocDat>\n";
                                        strHoSo += "                     </DC_MucDichSuDung>\n";
                                        j = j + 1;
                                        bKetQua = true;
                                    }
                                    if (pbLoadData.Value < 100)
                                    {
                                        pbLoadData.Value = pbLoadData.Value + 1;
                                    }
                                    else
                                    {
                                        pbLoadData.Value = 0;
                                    }
                                }
                                oDataTableCon.Dispose();
                            }
                            // Same placeholder purpose as in the live path, written when the
                            // parcel has no active purpose row.
                            if (!bKetQua)
                            {
                                strHoSo += "                     <DC_MucDichSuDung>\n";
                                strHoSo += "                        <mucDichSuDungId></mucDichSuDungId>\n";
                                strHoSo += "                        <soThuTuMucDichSuDung>1</soThuTuMucDichSuDung>\n";
                                strHoSo += "                        <maMucDichSuDung></maMucDichSuDung>\n";
                                strHoSo += "                        <maMucDichSuDungQuyHoach />\n";
                                strHoSo += "                        <dienTich></dienTich>\n";
                                strHoSo += "                        <thoiHanSuDung></thoiHanSuDung>\n";
                                strHoSo += "                        <ThongTinNguonGocDat>\n";
                                strHoSo += "                           <DC_NguonGocDat>\n";
                                strHoSo += "                              <nguonGocDatId></nguonGocDatId>\n";
                                strHoSo += "                              <nguonGoc></nguonGoc>\n";
                                strHoSo += "                              <nguonGocChuyenQuyen />\n";
                                strHoSo += "                              <dienTich />\n";
                                strHoSo += "                           </DC_NguonGocDat>\n";
                                strHoSo += "                        </ThongTinNguonGocDat>\n";
                                strHoSo += "                     </DC_MucDichSuDung>\n";
                            }
                        }
                        else
                        {
                            // Same helper as in the live path; it receives only strBienDongID.
                            string strMucDichBD = ThongTinMucDichBienDong(strBienDongID);
                            if (strMucDichBD != "")
                            {
                                strHoSo += strMucDichBD;
                            }
                            else
                            {
                                strHoSo += "                     <DC_MucDichSuDung />\n";
                            }
                        }
                        strHoSo += "                  </ThongTinMucDichSuDung>\n";
                        strHoSo += "                  <ThongTinDiaChiChuan>\n";
                        bKetQua = false;
                        // Active address links of the parcel id read from the stored XML.
                        // strDiaChiID ends with the highest id found, or keeps its empty starting
                        // value.
                        strSqlCon = " select * from DiaChi a, LienKetDiaChi b Where  ";
                        strSqlCon += "  a.DiaChiID = b.DiaChiID and b.ThuaDatID =  " + strThuaDatID;
                        strSqlCon += " and a.TrangThai = 1 and b.trangThai = 1  ";
                        strSqlCon += " order by  a.DiaChiId ";
                       
                        oCommon.ConnectDB(strSqlCon);
                        if (oCommon.oDataSet.Tables.Count > 0)
                        {
                            DataTable oDataTableConCon = oCommon.oDataSet.Tables[0];
                            if (oDataTableConCon.Rows.Count > 0)
                            {                                
                                foreach (DataRow odrConCon in oDataTableConCon.Rows)
                                {
                                    strDiaChiID = odrConCon["DiaChiId"].ToString();

                                    strHoSo += "                        <DiaChiChuan>\n";
                                    strHoSo += "                           <diaChiId>" + odrConCon["DiaChiId"].ToString() + "</diaChiId>\n";
                                    strHoSo += "                        </DiaChiChuan>\n";
                                    bKetQua = true;
                                }
                            }
                            oDataTableConCon.Dispose();
                        }
                        strHoSo += "                  </ThongTinDiaChiChuan>\n";
                        strHoSo += "               </DC_ThuaDat>\n";
                        strHoSo += "            </ThongTinThuaDat>\n";
                    }
                    //2. Thông tin nhà riêng lẻ
                    strHoSo += "            <ThongTinNhaRiengLe />\n";
                    //3. Thông tin khu chung cư
                    strHoSo += "            <ThongTinKhuChungCu />\n";
                    //4. Thông tin nhà chung cư
                    strHoSo += "            <ThongTinNhaChungCu />\n";
                    //5. Thông tin căn hộ
                    strHoSo += "            <ThongTinCanHo />\n";
                    //6. Thông tin công trình xây dựng
                    strHoSo += "            <ThongTinCongTrinhXayDung />\n";
                    //7. Thông tin CT ngầm,Rừng , Cây lâu năm
                    strHoSo += "            <ThongTinCongTrinhNgam />\n";
                    // The other asset kinds are always empty elements; only ThongTinThuaDat
                    // carries data inside ThongTinTaiSan.
                    strHoSo += "            <ThongTinRungTrong />\n";
                    strHoSo += "            <ThongTinCayLauNam />\n";
                    strHoSo += "            </ThongTinTaiSan>\n";
                    //8. Thông tin chủ
                    bKetQua = false;
                    bToChucChu = false;
                    // DANguoiID, DAMaNguoiKhaiTQ, bmarried and bIsNam carry values out of the
                    // person loops into the spouse and household blocks. The loops overwrite them
                    // per row, so with several owners the last row's values are used; bmarried is
                    // only ever set to true.
                    long DANguoiID = 0;
                    long DAMaNguoiKhaiTQ = 0;
                    bool bmarried = false;
                    // bIsNam starts true, so if no person row sets it, a classification-1 spouse
                    // block puts the primary id into chongId.
                    bool bIsNam = true;
                    strHoSo += "            <ThongTinChu>\n";
                    // Live owner path when nNguoiTruocBD is 0. The person query is built first but
                    // runs only for classifications 0, 1 and 2; classifications 3 and 4 use a
                    // separate query keyed on the parcel.
                    if (nNguoiTruocBD == 0)
                    {
                        bKetQua = false;
                        bToChucChu = false;
                        // All people on this registration's DangKyThua rows. Grouping includes
                        // b.TrangThai, so a person appears once per distinct status; ordering is
                        // by status descending, then highest NguoiID first.
                        strSql = " select a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,  ";
                        strSql += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2,  LoaiDoiTuongID ";
                        strSql += " from Nguoi a, DangKyThua b  Where a.NguoiID = b.NguoiID  ";
                        strSql += " and DonDangKyID = " + strDonDangKyID;
                        strSql += " Group by b.TrangThai, a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,  ";
                        strSql += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2, LoaiDoiTuongID  ";
                        strSql += " order by b.TrangThai desc,  a.NguoiID desc ";
                        if ((nLoaiDoiTuong == 0) || (nLoaiDoiTuong == 1) || (nLoaiDoiTuong == 2))
                        {
                            oCommon.ConnectDB(strSql);
                            string strDiaChiNguoiKhai = "";
                            if (oCommon.oDataSet.Tables.Count > 0)
                            {
                                oDataTableCon = oCommon.oDataSet.Tables[0];
                                if (oDataTableCon.Rows.Count > 0)
                                {
                                    strHoSo += "               <ThongTinCaNhan>\n";
                                    // Each person row yields one DC_CaNhan and, when HoTen2 is
                                    // filled, a second DC_CaNhan for the spouse, both inside the
                                    // same ThongTinCaNhan.
                                    foreach (DataRow odrConCon in oDataTableCon.Rows)
                                    {
                                        bool IsNumber;
                                        // NguoiId is parsed as a long for the spouse and household
                                        // ids; a non-numeric value makes DANguoiID 0.
                                        IsNumber = long.TryParse(odrConCon["NguoiId"].ToString(), out DANguoiID);
                                        strDanTocID = odrConCon["dantocID"].ToString().Trim();
                                        strDiaChiNguoiKhai = odrConCon["diaChi"].ToString().Trim();
                                        // convertKieuDoiTuong maps this person's own
                                        // LoaiDoiTuongID, and the result is used for both the
                                        // primary and the spouse element.
                                        string strDoiTuong = convertKieuDoiTuong(odrConCon["LoaiDoiTuongID"].ToString());

                                        strHoSo += "                  <DC_CaNhan>\n";
                                        strHoSo += "                     <caNhanId>" + odrConCon["NguoiId"].ToString() + "</caNhanId>\n";
                                        strHoSo += "                     <loaiDoiTuongSuDungDat>" + strDoiTuong + "</loaiDoiTuongSuDungDat>\n";
                                        strHoSo += "                     <hoTen>" + odrConCon["HoTen"].ToString().Trim() + "</hoTen>\n";
                                        strHoSo += "                     <ngaySinh />\n";
                                        strHoSo += "                     <namSinh>" + odrConCon["namSinh"].ToString().Trim() + "</namSinh>\n";
                                        // gioiTinh "True" or "1" writes 1 and sets bIsNam.
                                        // Anything else, including NULL, writes 0 and clears it.
                                        // The last person processed decides bIsNam.
                                        if ((odrConCon["gioiTinh"].ToString() == "True") || (odrConCon["gioiTinh"].ToString() == "1"))
                                        {
                                            strHoSo += "                     <gioiTinh>1</gioiTinh>\n";
                                            bIsNam = true;
                                        }
                                        else
                                        {
                                            strHoSo += "                     <gioiTinh>0</gioiTinh>\n";
                                            bIsNam = false;
                                        }
                                        strHoSo += "                     <maSoThue></maSoThue>\n";
                                        // quocTichId is always VNM and maSoThue is always empty
                                        // for personal owners.
                                        strHoSo += "                     <quocTichId>VNM</quocTichId>\n";
                                        strHoSo += "                     <danTocId>" + strDanTocID + "</danTocId>\n";
                                        strHoSo += "                     <diaChi>" + strDiaChiNguoiKhai + "</diaChi>\n";
                                        strHoSo += "                     <ThongTinDiaChiChuan>\n";
                                        bKetQua = false;
                                        // Active address links of this NguoiID; each becomes a
                                        // DiaChiChuan, and strDiaChiID2 ends with the last one,
                                        // which feeds the final address query. No placeholder is
                                        // written when there are none.
                                        strSqlCon = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                        strSqlCon += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + odrConCon["NguoiID"].ToString();
                                        strSqlCon += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                        strSqlCon += " order by  a.DiaChiId";
                                        oCommon.ConnectDB(strSqlCon);
                                        if (oCommon.oDataSet.Tables.Count > 0)
                                        {
                                            DataTable oDataTableConConCon = oCommon.oDataSet.Tables[0];
                                            if (oDataTableConConCon.Rows.Count > 0)
                                            {
                                                foreach (DataRow odrConConCon in oDataTableConConCon.Rows)
                                                {

                                                    strHoSo += "                        <DiaChiChuan>\n";
                                                    strHoSo += "                           <diaChiId>" + odrConConCon["DiaChiId"].ToString() + "</diaChiId>\n";
                                                    strHoSo += "                        </DiaChiChuan>\n";
                                                    bKetQua = true;
                                                    strDiaChiID2 = odrConConCon["DiaChiId"].ToString();
                                                }
                                            }
                                            oDataTableConConCon.Dispose();
                                        }
                                        strHoSo += "                     </ThongTinDiaChiChuan>\n";
                                        strHoSo += "                     <ThongTinGiayToTuyThan>\n";
                                        bKetQua = false;
                                        // Identity papers of the primary person: active
                                        // ThongTinBoSung rows with laThongTinCuaChuThe = 1. The
                                        // spouse's papers are read under the same NguoiID with the
                                        // flag set to 0.
                                        strSqlCon = " select * from ThongTinBoSung Where  ";
                                        strSqlCon += "  NguoiID =  " + odrConCon["NguoiID"].ToString();
                                        strSqlCon += " and TrangThai = 1 and laThongTinCuaChuThe = 1 ";
                                        strSqlCon += " order by  ThongTinBoSungId";
                                        oCommon.ConnectDB(strSqlCon);
                                        if (oCommon.oDataSet.Tables.Count > 0)
                                        {
                                            DataTable oDataTableConConCon = oCommon.oDataSet.Tables[0];
                                            if (oDataTableConConCon.Rows.Count > 0)
                                            {
                                                foreach (DataRow odrConConCon in oDataTableConConCon.Rows)
                                                {
                                                    
                                                    strHoSo += "                        <DC_GiayToTuyThan>\n";
                                                    strHoSo += "                           <giayToTuyThanId>" + odrConConCon["ThongTinBoSungId"].ToString().Trim() + "</giayToTuyThanId>\n";
                                                    strHoSo += "                           <loaiGiayToTuyThan>" + odrConConCon["loaiGiayTo"].ToString().Trim() + "</loaiGiayToTuyThan>\n";
                                                    strHoSo += "                           <soGiayTo>" + odrConConCon["SoGiayTo"].ToString() + "</soGiayTo>\n";
                                                    // ngayCap follows the same date rules as above: an
                                                    // empty value stays empty, and an unparseable value
                                                    // becomes 01/01/0001.
                                                    if (odrConConCon["ngayCap"].ToString() != "")
                                                    {
                                                        DateTime.TryParse(odrConConCon["ngayCap"].ToString(), out dNgayDangKy);
                                                        strHoSo += "                           <ngayCap>" + dNgayDangKy.ToString("dd/MM/yyyy").Trim() + "</ngayCap>\n";
                                                    }
                                                    else
                                                    {
                                                        strHoSo += "                           <ngayCap></ngayCap>\n";
                                                    }
                                                    strHoSo += "                           <noiCap>" + odrConConCon["noiCap"].ToString().Trim() + "</noiCap>\n";

                                                    strHoSo += "                        </DC_GiayToTuyThan>\n";
                                                    bKetQua = true;
                                                }
                                            }
                                            oDataTableConConCon.Dispose();
                                        }
                                        // An empty DC_GiayToTuyThan keeps ThongTinGiayToTuyThan
                                        // non-empty when no active paper exists.
                                        if (!bKetQua)
                                        {
                                            strHoSo += "                     <DC_GiayToTuyThan />\n";
                                        }
                                        strHoSo += "                     </ThongTinGiayToTuyThan>\n";
                                        strHoSo += "                  </DC_CaNhan>\n";

                                        // Set after every person, so the placeholder person below
                                        // appears only when the query returned no table or no
                                        // rows.
                                        bKetQua = true;
                                        if (odrConCon["HoTen2"].ToString() != "")
                                        {
                                            // A filled HoTen2 adds a spouse element built from the
                                            // same Nguoi row. Its caNhanId is DAMaNguoiCongThem
                                            // added to the primary id: with NguoiId 42 it is
                                            // DAMaNguoiCongThem + 42.
                                            DAMaNguoiKhaiTQ = DAMaNguoiCongThem + DANguoiID;
                                            bmarried = true;
                                            // The spouse's danTocId comes from dantocID2; the
                                            // name, birth year and address come from the other
                                            // columns ending in 2.
                                            strDanTocID = odrConCon["dantocID2"].ToString().Trim();

                                            strHoSo += "                  <DC_CaNhan>\n";
                                            strHoSo += "                     <caNhanId>" + DAMaNguoiKhaiTQ + "</caNhanId>\n";
                                            strHoSo += "                     <loaiDoiTuongSuDungDat>" + strDoiTuong + "</loaiDoiTuongSuDungDat>\n";
                                            // Unlike the primary's fields, the spouse's name,
                                            // birth year and address are written untrimmed.
                                            strHoSo += "                     <hoTen>" + odrConCon["HoTen2"].ToString() + "</hoTen>\n";
                                            strHoSo += "                     <ngaySinh />\n";
                                            strHoSo += "                     <namSinh>" + odrConCon["namSinh2"].ToString() + "</namSinh>\n";
                                            if ((odrConCon["gioiTinh2"].ToString() == "True") || (odrConCon["gioiTinh2"].ToString() == "1"))
                                            {
                                                strHoSo += "                     <gioiTinh>1</gioiTinh>\n";
                                            }
                                            else
                                            {
                                                strHoSo += "                     <gioiTinh>0</gioiTinh>\n";
                                            }
                                            strHoSo += "                     <maSoThue></maSoThue>\n";
                                            strHoSo += "                     <quocTichId>VNM</quocTichId>\n";
                                            strHoSo += "                     <danTocId>" + strDanTocID + "</danTocId>\n";
                                            strHoSo += "                     <diaChi>" + odrConCon["diaChi2"].ToString() + "</diaChi>\n";
                                            strHoSo += "                     <ThongTinGiayToTuyThan>\n";
                                            bKetQua = false;
                                            strSqlCon = " select * from ThongTinBoSung Where  ";
                                            strSqlCon += "  NguoiID =  " + odrConCon["NguoiID"].ToString();
                                            // Spouse papers: the same NguoiID with
                                            // laThongTinCuaChuThe = 0.
                                            strSqlCon += " and TrangThai = 1  and laThongTinCuaChuThe = 0 ";
                                            strSqlCon += " order by  ThongTinBoSungId";
                                            oCommon.ConnectDB(strSqlCon);
                                            if (oCommon.oDataSet.Tables.Count > 0)
                                            {
                                                DataTable oDataTableConConCon = oCommon.oDataSet.Tables[0];
                                                if (oDataTableConConCon.Rows.Count > 0)
                                                {
                                                    foreach (DataRow odrConConCon in oDataTableConConCon.Rows)
                                                    {
                                                        strHoSo += "                        <DC_GiayToTuyThan>\n";
                                                        strHoSo += "                           <giayToTuyThanId>" + odrConConCon["ThongTinBoSungId"].ToString() + "</giayToTuyThanId>\n";
                                                        strHoSo += "                           <loaiGiayToTuyThan>" + odrConConCon["loaiGiayTo"].ToString() + "</loaiGiayToTuyThan>\n";
                                                        strHoSo += "                           <soGiayTo>" + odrConConCon["SoGiayTo"].ToString() + "</soGiayTo>\n";
                                                        if (odrConConCon["ngayCap"].ToString() != "")
                                                        {
                                                            DateTime.TryParse(odrConConCon["ngayCap"].ToString(), out dNgayDangKy);
                                                            strHoSo += "                           <ngayCap>" + dNgayDangKy.ToString("dd/MM/yyyy") + "</ngayCap>\n";
                                                        }
                                                        else
                                                        {
                                                            strHoSo += "                           <ngayCap></ngayCap>\n";
                                                        }
                                                        strHoSo += "                           <noiCap>" + odrConConCon["noiCap"].ToString() + "</noiCap>\n";
                                                        strHoSo += "                        </DC_GiayToTuyThan>\n";
                                                        bKetQua = true;
                                                    }
                                                }
                                                oDataTableConConCon.Dispose();
                                            }
                                            if (!bKetQua)
                                            {
                                                strHoSo += "                     <DC_GiayToTuyThan />\n";
                                            }
                                            strHoSo += "                     </ThongTinGiayToTuyThan>\n";
                                            // The spouse gets an empty DiaChiChuan rather than an
                                            // address lookup, and its ThongTinDiaChiChuan follows
                                            // the papers, the reverse of the primary person's
                                            // order.
                                            strHoSo += "                     <ThongTinDiaChiChuan>\n";
                                            strHoSo += "                        <DiaChiChuan />\n";
                                            strHoSo += "                     </ThongTinDiaChiChuan>\n";
                                            strHoSo += "                  </DC_CaNhan>\n";
                                           
                                            bKetQua = true;
                                        }
                                    }
                                    // The progress bar moves once, after all persons are written.
                                    if (pbLoadData.Value < 100)
                                    {
                                        pbLoadData.Value = pbLoadData.Value + 1;
                                    }
                                    else
                                    {
                                        pbLoadData.Value = 0;
                                    }
                                    strHoSo += "               </ThongTinCaNhan>\n";
                                }
                                oDataTableCon.Dispose();
                            }
                            // With no person row, a placeholder person with empty ids is written,
                            // including one empty identity paper and one empty address reference.
                            if (!bKetQua)
                            {
                                strHoSo += "               <ThongTinCaNhan>\n";
                                strHoSo += "                  <DC_CaNhan>\n";
                                strHoSo += "                     <caNhanId></caNhanId>\n";
                                strHoSo += "                     <hoTen></hoTen>\n";
                                strHoSo += "                     <namSinh></namSinh>\n";
                                strHoSo += "                     <gioiTinh>0</gioiTinh>\n";
                                strHoSo += "                     <quocTichId>VNM</quocTichId>\n";
                                strHoSo += "                     <danTocId>1</danTocId>\n";
                                strHoSo += "                     <diaChi></diaChi>\n";
                                strHoSo += "                     <ThongTinGiayToTuyThan>\n";
                                strHoSo += "                        <DC_GiayToTuyThan>\n";
                                strHoSo += "                           <giayToTuyThanId></giayToTuyThanId>\n";
                                strHoSo += "                           <loaiGiayToTuyThan></loaiGiayToTuyThan>\n";
                                strHoSo += "                           <soGiayTo></soGiayTo>\n";
                                strHoSo += "                           <ngayCap></ngayCap>\n";
                                strHoSo += "                           <noiCap></noiCap>\n";
                                strHoSo += "                        </DC_GiayToTuyThan>\n";
                                strHoSo += "                     </ThongTinGiayToTuyThan>\n";
                                strHoSo += "                     <ThongTinDiaChiChuan>\n";
                                strHoSo += "                        <DiaChiChuan>\n";
                                strHoSo += "                           <diaChiId></diaChiId>\n";
                                strHoSo += "                        </DiaChiChuan>\n";
                                strHoSo += "                     </ThongTinDiaChiChuan>\n";
                                strHoSo += "                  </DC_CaNhan>\n";
                                strHoSo += "               </ThongTinCaNhan>\n";
                            }

                            // Thong tin vo chong
                            if (nLoaiDoiTuong == 1)
                            {
                                // Written for classification 1 whether or not rows were found.
                                // voChongId is the primary id. bIsNam decides which of voId and
                                // chongId gets the primary id and which the derived spouse id:
                                // gioiTinh "1" gives chongId = DANguoiID and voId =
                                // DAMaNguoiKhaiTQ. With no HoTen2 seen, the derived id is still 0.
                                strHoSo += "               <ThongTinVoChong>\n";
                                strHoSo += "                     <DC_VoChong>\n";
                                strHoSo += "                     <voChongId>" + DANguoiID + "</voChongId>\n";
                                if (bIsNam)
                                {
                                    strHoSo += "                     <voId>" + DAMaNguoiKhaiTQ + "</voId>\n";
                                    strHoSo += "                     <chongId>" + DANguoiID + "</chongId>\n";
                                }
                                else
                                {
                                    strHoSo += "                     <voId>" + DANguoiID + "</voId>\n";
                                    strHoSo += "                     <chongId>" + DAMaNguoiKhaiTQ + "</chongId>\n";
                                }
                                strHoSo += "                     </DC_VoChong>\n";
                                strHoSo += "               </ThongTinVoChong>\n";
                            }
                            else
                            {
                                if (nLoaiDoiTuong == 2)
                                {
                                    // Household block for classification 2. hoGiaDinhId and
                                    // chuHoId are both the last primary NguoiId. voChongChuHoId is
                                    // the derived spouse id only when some row had a spouse, and
                                    // diaChi is the free-text address of the last person.
                                    strHoSo += "               <ThongTinHoGiaDinh>\n";
                                    strHoSo += "                  <DC_HoGiaDinh>\n";
                                    strHoSo += "                     <hoGiaDinhId>" + DANguoiID + "</hoGiaDinhId>\n";
                                    strHoSo += "                     <chuHoId>" + DANguoiID + "</chuHoId>\n";
                                    if (bmarried)
                                    {
                                        strHoSo += "                     <voChongChuHoId>" + DAMaNguoiKhaiTQ + "</voChongChuHoId>\n";
                                    }
                                    else
                                    {
                                        strHoSo += "                     <voChongChuHoId />\n";
                                    }
                                    strHoSo += "                     <diaChi>" + strDiaChiNguoiKhai + "</diaChi>\n";
                                    strHoSo += "                     <ThanhVienHoGiaDinh />\n";
                                    strHoSo += "                  </DC_HoGiaDinh>\n";
                                    strHoSo += "               </ThongTinHoGiaDinh>\n";
                                }
                                else
                                {
                                    // Classification 0 writes both the spouse and household
                                    // elements empty.
                                    strHoSo += "               <ThongTinVoChong />\n";
                                    strHoSo += "               <ThongTinHoGiaDinh />\n";
                                }
                            }
                        }
                        else
                        {
                            #region Doi tuong to chuc - cong dong
                            // Branch for classifications 3 and 4. The personal, spouse and
                            // household elements are written empty first, so the element sequence
                            // matches the personal branch.
                            strHoSo += "               <ThongTinCaNhan />\n";
                            strHoSo += "               <ThongTinVoChong />\n";
                            strHoSo += "               <ThongTinHoGiaDinh />\n";
                            bKetQua = false;

                            // Owners of the parcel rather than of the registration. It reads
                            // active people on active DangKyThua rows for strThuaDatID, the parcel
                            // id left by the parcel section: the last live parcel, or the one from
                            // the stored XML.
                            strSql = " select a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID, LoaiDoiTuongID,  ";
                            strSql += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2  ";
                            strSql += " from Nguoi a,  DangKyThua b  Where a.NguoiId = b.NguoiId  ";
                            strSql += " and b.thuaDatID = " + strThuaDatID;
                            strSql += "  and a.TrangThai = 1 and b.trangThai = 1  ";
                            strSql += " Group by a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,LoaiDoiTuongID,  ";
                            strSql += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2  ";
                            strSql += " order by  a.NguoiID ";
                         
                            oCommon.ConnectDB(strSql);
                            if (oCommon.oDataSet.Tables.Count > 0)
                            {
                                oDataTableCon = oCommon.oDataSet.Tables[0];
                                if (oDataTableCon.Rows.Count > 0)
                                {
                                    // Set only when rows exist, which keeps the empty
                                    // ThongTinToChuc below from being added after a filled one.
                                    bToChucChu = true;
                                    strHoSo += "               <ThongTinToChuc>\n";
                                    foreach (DataRow odrConCon in oDataTableCon.Rows)
                                    {
                                        strDanTocID = odrConCon["dantocID"].ToString().Trim();
                                        // The converted type is written twice, as
                                        // loaiDoiTuongSuDungDat and as loaiToChuc.
                                        string strDoiTuong = convertKieuDoiTuong(odrConCon["LoaiDoiTuongID"].ToString());
                                        strHoSo += "                     <DC_ToChuc>\n";
                                        strHoSo += "                        <toChucId>" + odrConCon["NguoiId"].ToString() + "</toChucId>\n";
                                        strHoSo += "                        <loaiDoiTuongSuDungDat>" + strDoiTuong + "</loaiDoiTuongSuDungDat>\n";
                                        // A bare & would make the element text invalid XML, so it
                                        // is replaced by the word "và" in organisation names.
                                        strHoSo += "                        <tenToChuc>" + odrConCon["HoTen"].ToString().Trim().Replace("&", "và") + "</tenToChuc>\n";
                                        strHoSo += "                        <tenVietTat />\n";
                                        strHoSo += "                        <tenToChucTa />\n";
                                        strHoSo += "                        <nguoiDaiDienId />\n";
                                        strHoSo += "                        <soQuyetDinh />\n";
                                        strHoSo += "                        <ngayQuyetDinh />\n";
                                        strHoSo += "                        <loaiQuyetDinhThanhLap />\n";
                                        strHoSo += "                        <maDoanhNghiep />\n";
                                        strHoSo += "                        <maSoThue />\n";
                                        strHoSo += "                        <loaiToChuc>" + strDoiTuong + "</loaiToChuc>\n";
                                        strHoSo += "                        <diaChi>" + odrConCon["diaChi"].ToString().Trim() + "</diaChi>\n";
                                        strHoSo += "                     <ThongTinDiaChiChuan>\n";
                                        bKetQua = false;
                                        strSqlCon = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                        strSqlCon += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + odrConCon["NguoiID"].ToString();
                                        strSqlCon += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                        // Ordering is descending here, so strDiaChiID2 ends with
                                        // the lowest linked address id, unlike the ascending
                                        // personal lookups.
                                        strSqlCon += " order by  a.DiaChiId desc ";
                                       
                                        oCommon.ConnectDB(strSqlCon);
                                        if (oCommon.oDataSet.Tables.Count > 0)
                                        {
                                            DataTable oDataTableConConCon = oCommon.oDataSet.Tables[0];
                                            if (oDataTableConConCon.Rows.Count > 0)
                                            {
                                                foreach (DataRow odrConConCon in oDataTableConConCon.Rows)
                                                {
                                                    strHoSo += "                        <DiaChiChuan>\n";
                                                    strHoSo += "                           <diaChiId>" + odrConConCon["DiaChiId"].ToString() + "</diaChiId>\n";
                                                    strHoSo += "                        </DiaChiChuan>\n";
                                                    bKetQua = true;
                                                    strDiaChiID2 = odrConConCon["DiaChiId"].ToString();
                                                }
                                            }
                                            oDataTableConConCon.Dispose();
                                        }
                                        strHoSo += "                     </ThongTinDiaChiChuan>\n";
                                        strHoSo += "                     </DC_ToChuc>\n";

                                        // Set after every organisation, so the empty
                                        // ThongTinToChuc below is written only when there were no
                                        // rows.
                                        bKetQua = true;
                                    }
                                    strHoSo += "               </ThongTinToChuc>\n";
                                    if (pbLoadData.Value < 100)
                                    {
                                        pbLoadData.Value = pbLoadData.Value + 1;
                                    }
                                    else
                                    {
                                        pbLoadData.Value = 0;
                                    }
                                }
                                oDataTableCon.Dispose();
                            }

                            if (!bKetQua)
                            {
                                strHoSo += "               <ThongTinToChuc />\n";
                            }
                            #endregion
                        }
                        // bToChucChu is true only when an organisation block with rows was
                        // written. In the personal branch it is always false, so that branch gets
                        // an empty ThongTinToChuc here.
                        if (!bToChucChu)
                        {
                            strHoSo += "               <ThongTinToChuc />\n";
                        }
                    }
                    else
                    {
                        // Owner path when nNguoiTruocBD is non-zero: every NguoiTruocBienDong row
                        // for this change, newest first. The query runs before the classification
                        // test because the organisation branch below reads the same
                        // oCommon.oDataSet without querying again, so no ConnectDB call may go in
                        // between.
                        strSql = " select *  ";
                        strSql += " from NguoiTruocBienDong   Where ";
                        strSql += " BienDongID = " + strBienDongID;
                        strSql += " order by  NguoiTruocBienDongID desc ";
                       
                        oCommon.ConnectDB(strSql);
                        if ((nLoaiDoiTuong == 0) || (nLoaiDoiTuong == 1) || (nLoaiDoiTuong == 2))
                        {
                            // strDiaChiNguoiKhai is filled from the stored XML and later reused as
                            // the household address.
                            string strDiaChiNguoiKhai = "";
                            if (oCommon.oDataSet.Tables.Count > 0)
                            {
                                oDataTableCon = oCommon.oDataSet.Tables[0];
                                if (oDataTableCon.Rows.Count > 0)
                                {
                                    foreach (DataRow odrConCon in oDataTableCon.Rows)
                                    {
                                        string strNoiDung = odrConCon["noidung"].ToString().Trim();
                                        // Each row's noidung is parsed as XML, and only the first
                                        // row of the first parsed table is used. Each row gets its
                                        // own ThongTinCaNhan wrapper, so several rows give several
                                        // ThongTinCaNhan elements.
                                        DataSet ds = DocXMLFromVarChar(strNoiDung);
                                        DataTable dt = ds.Tables[0];
                                        if (dt.Rows.Count > 0)
                                        {
                                            DataRow odrCon = ds.Tables[0].Rows[0];
                                            bool IsNumber;
                                            // Same derivation as in the live path: NguoiId is
                                            // parsed into DANguoiID (0 if not numeric) and
                                            // gioiTinh sets bIsNam. Later rows overwrite earlier
                                            // ones.
                                            IsNumber = long.TryParse(odrCon["NguoiId"].ToString(), out DANguoiID);
                                            strDanTocID = odrCon["dantocID"].ToString().Trim();
                                            strDiaChiNguoiKhai = odrCon["diaChi"].ToString().Trim();
                                            string strDoiTuong = convertKieuDoiTuong(odrCon["LoaiDoiTuongID"].ToString());

                                            strHoSo += "               <ThongTinCaNhan>\n";
                                            strHoSo += "                  <DC_CaNhan>\n";
                                            strHoSo += "                     <caNhanId>" + odrCon["NguoiId"].ToString() + "</caNhanId>\n";
                                            strHoSo += "                     <loaiDoiTuongSuDungDat>" + strDoiTuong + "</loaiDoiTuongSuDungDat>\n";
                                            strHoSo += "                     <hoTen>" + odrCon["HoTen"].ToString().Trim() + "</hoTen>\n";
                                            strHoSo += "                     <ngaySinh />\n";
                                            strHoSo += "                     <namSinh>" + odrCon["namSinh"].ToString().Trim() + "</namSinh>\n";
                                            if ((odrCon["gioiTinh"].ToString() == "True") || (odrCon["gioiTinh"].ToString() == "1"))
                                            {
                                                strHoSo += "                     <gioiTinh>1</gioiTinh>\n";
                                                bIsNam = true;
                                            }
                                            else
                                            {
                                                strHoSo += "                     <gioiTinh>0</gioiTinh>\n";
                                                bIsNam = false;
                                            }
                                            strHoSo += "                     <maSoThue></maSoThue>\n";
                                            strHoSo += "                     <quocTichId>VNM</quocTichId>\n";
                                            strHoSo += "                     <danTocId>" + strDanTocID + "</danTocId>\n";
                                            strHoSo += "                     <diaChi>" + strDiaChiNguoiKhai + "</diaChi>\n";
                                            strHoSo += "                     <ThongTinDiaChiChuan>\n";
                                            bKetQua = false;
                                            strSqlCon = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                            // The address lookup takes NguoiID from the
                                            // NguoiTruocBienDong row itself, while the
                                            // identity-paper lookup below takes it from the parsed
                                            // XML.
                                            strSqlCon += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + odrConCon["NguoiID"].ToString();
                                            strSqlCon += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                            strSqlCon += " order by  a.DiaChiId";
                                           
                                            oCommon.ConnectDB(strSqlCon);
                                            if (oCommon.oDataSet.Tables.Count > 0)
                                            {
                                                DataTable oDataTableConConCon = oCommon.oDataSet.Tables[0];
                                                if (oDataTableConConCon.Rows.Count > 0)
                                                {
                                                    foreach (DataRow odrConConCon in oDataTableConConCon.Rows)
                                                    {

                                                        strHoSo += "                        <DiaChiChuan>\n";
                                                        strHoSo += "                           <diaChiId>" + odrConConCon["DiaChiId"].ToString() + "</diaChiId>\n";
                                                        strHoSo += "                        </DiaChiChuan>\n";
                                                        bKetQua = true;
                                                        strDiaChiID2 = odrConConCon["DiaChiId"].ToString();
                                                    }
                                                }
                                                oDataTableConConCon.Dispose();
                                            }
                                            strHoSo += "                     </ThongTinDiaChiChuan>\n";
                                            strHoSo += "                     <ThongTinGiayToTuyThan>\n";
                                            bKetQua = false;
                                            strSqlCon = " select * from ThongTinBoSung Where  ";
                                            // Papers are looked up in the current ThongTinBoSung
                                            // by the parsed NguoiID, with laThongTinCuaChuThe = 1
                                            // for the primary person.
                                            strSqlCon += "  NguoiID =  " + odrCon["NguoiID"].ToString();
                                            strSqlCon += " and TrangThai = 1 and laThongTinCuaChuThe = 1 ";
                                            strSqlCon += " order by  ThongTinBoSungId";
                                            
                                            oCommon.ConnectDB(strSqlCon);
                                            if (oCommon.oDataSet.Tables.Count > 0)
                                            {
                                                DataTable oDataTableConConCon = oCommon.oDataSet.Tables[0];
                                                if (oDataTableConConCon.Rows.Count > 0)
                                                {
                                                    foreach (DataRow odrConConCon in oDataTableConConCon.Rows)
                                                    {
                                                        strHoSo += "                        <DC_GiayToTuyThan>\n";
                                                        strHoSo += "                           <giayToTuyThanId>" + odrConConCon["ThongTinBoSungId"].ToString().Trim() + "</giayToTuyThanId>\n";
                                                        strHoSo += "                           <loaiGiayToTuyThan>" + odrConConCon["loaiGiayTo"].ToString().Trim() + "</loaiGiayToTuyThan>\n";
                                                        strHoSo += "                           <soGiayTo>" + odrConConCon["SoGiayTo"].ToString() + "</soGiayTo>\n";
                                                        if (odrConConCon["ngayCap"].ToString() != "")
                                                        {
                                                            DateTime.TryParse(odrConConCon["ngayCap"].ToString(), out dNgayDangKy);
                                                            strHoSo += "                           <ngayCap>" + dNgayDangKy.ToString("dd/MM/yyyy").Trim() + "</ngayCap>\n";
                                                        }
                                                        else
                                                        {
                                                            strHoSo += "                           <ngayCap></ngayCap>\n";
                                                        }
                                                        strHoSo += "                           <noiCap>" + odrConConCon["noiCap"].ToString().Trim() + "</noiCap>\n";
                                                        strHoSo += "                        </DC_GiayToTuyThan>\n";
                                                        bKetQua = true;
                                                    }
                                                }
                                                oDataTableConConCon.Dispose();
                                            }
                                            if (!bKetQua)
                                            {
                                                strHoSo += "                     <DC_GiayToTuyThan />\n";
                                            }
                                            strHoSo += "                     </ThongTinGiayToTuyThan>\n";
                                            strHoSo += "                  </DC_CaNhan>\n";

                                            // Set after each parsed person, so the placeholder
                                            // person below appears only if no stored row yielded a
                                            // parsed row.
                                            bKetQua = true;
                                            strHoSo += "               </ThongTinCaNhan>\n";
                                            //CHECK HAI VO CHONG
                                            DataColumnCollection columns = dt.Columns;

                                            // The parsed XML may lack the spouse columns, and
                                            // reading a missing column through the DataRow indexer
                                            // throws, so HoTen2 and dantocID2 are tested first. A
                                            // present, non-empty HoTen2 adds a second
                                            // ThongTinCaNhan for the spouse.
                                            if (columns.Contains("HoTen2"))
                                            {
                                                if (odrCon["HoTen2"].ToString() != "")
                                                {
                                                    // The spouse id is derived as in the live path, but
                                                    // this element has no loaiDoiTuongSuDungDat.
                                                    DAMaNguoiKhaiTQ = DAMaNguoiCongThem + DANguoiID;
                                                    bmarried = true;
                                                    if (columns.Contains("dantocID2"))
                                                    {
                                                        // namSinh2, gioiTinh2, diaChi2 and dantocID2 are
                                                        // read from the parsed XML.
                                                        strDanTocID = odrCon["dantocID2"].ToString().Trim();
                                                    }
                                                    else
                                                    {
                                                        // Without a dantocID2 column, the spouse's danTocId
                                                        // is written empty rather than reusing the primary's
                                                        // value.
                                                        strDanTocID = "";
                                                    }
                                                    strHoSo += "               <ThongTinCaNhan>\n";
                                                    strHoSo += "                  <DC_CaNhan>\n";
                                                    strHoSo += "                     <caNhanId>" + DAMaNguoiKhaiTQ + "</caNhanId>\n";
                                                    strHoSo += "                     <hoTen>" + odrCon["HoTen2"].ToString() + "</hoTen>\n";
                                                    strHoSo += "                     <ngaySinh />\n";
                                                    strHoSo += "                     <namSinh>" + odrCon["namSinh2"].ToString() + "</namSinh>\n";
                                                    if ((odrCon["gioiTinh2"].ToString() == "True") || (odrCon["gioiTinh2"].ToString() == "1"))
                                                    {
                                                        strHoSo += "                     <gioiTinh>1</gioiTinh>\n";
                                                    }
                                                    else
                                                    {
                                                        strHoSo += "                     <gioiTinh>0</gioiTinh>\n";
                                                    }
                                                    strHoSo += "                     <maSoThue></maSoThue>\n";
                                                    strHoSo += "                     <quocTichId>VNM</quocTichId>\n";
                                                    strHoSo += "                     <danTocId>" + strDanTocID + "</danTocId>\n";
                                                    strHoSo += "                     <diaChi>" + odrCon["diaChi2"].ToString() + "</diaChi>\n";
                                                    strHoSo += "                     <ThongTinGiayToTuyThan>\n";
                                                    bKetQua = false;
                                                    strSqlCon = " select * from ThongTinBoSung Where  ";
                                                    strSqlCon += "  NguoiID =  " + odrCon["NguoiID"].ToString();
                                                    // Spouse papers: the parsed NguoiID with
                                                    // laThongTinCuaChuThe = 0.
                                                    strSqlCon += " and TrangThai = 1  and laThongTinCuaChuThe = 0 ";
                                                    strSqlCon += " order by  ThongTinBoSungId";
                                                  
                                                    oCommon.ConnectDB(strSqlCon);
                                                    if (oCommon.oDataSet.Tables.Count > 0)
                                                    {
                                                        DataTable oDataTableConConCon = oCommon.oDataSet.Tables[0];
                                                        if (oDataTableConConCon.Rows.Count > 0)
                                                        {
                                                            foreach (DataRow odrConConCon in oDataTableConConCon.Rows)
                                                            {
                                                                strHoSo += "                        <DC_GiayToTuyThan>\n";
                                                                strHoSo += "                           <giayToTuyThanId>" + odrConConCon["ThongTinBoSungId"].ToString() + "</giayToTuyThanId>\n";
                                                                strHoSo += "                           <loaiGiayToTuyThan>" + odrConConCon["loaiGiayTo"].ToString() + "</loaiGiayToTuyThan>\n";
                                                                strHoSo += "                           <soGiayTo>" + odrConConCon["SoGiayTo"].ToString() + "</soGiayTo>\n";
                                                                if (odrConConCon["ngayCap"].ToString() != "")
                                                                {
                                                                    DateTime.TryParse(odrConConCon["ngayCap"].ToString(), out dNgayDangKy);
                                                                    strHoSo += "                           <ngayCap>" + dNgayDangKy.ToString("dd/MM/yyyy") + "</ngayCap>\n";
                                                                }
                                                                else
                                                                {
                                                                    strHoSo += "                           <ngayCap></ngayCap>\n";
                                                                }
                                                                strHoSo += "                           <noiCap>" + odrConConCon["noiCap"].ToString() + "</noiCap>\n";
                                                                strHoSo += "                        </DC_GiayToTuyThan>\n";
                                                                bKetQua = true;
                                                            }
                                                        }
                                                        oDataTableConConCon.Dispose();
                                                    }
                                                    if (!bKetQua)
                                                    {
                                                        strHoSo += "                     <DC_GiayToTuyThan />\n";
                                                    }
                                                    strHoSo += "                     </ThongTinGiayToTuyThan>\n";
                                                    strHoSo += "                     <ThongTinDiaChiChuan>\n";
                                                    strHoSo += "                        <DiaChiChuan />\n";
                                                    strHoSo += "                     </ThongTinDiaChiChuan>\n";
                                                    strHoSo += "                  </DC_CaNhan>\n";                                                            
                                                    bKetQua = true;
                                                    strHoSo += "               </ThongTinCaNhan>\n";
                                                }
                                            }
                                        }
                                        ds.Dispose();
                                        dt.Dispose();
                                    }
                                    // In this path the progress bar moves once per stored row.
                                    if (pbLoadData.Value < 100)
                                    {
                                        pbLoadData.Value = pbLoadData.Value + 1;
                                    }
                                    else
                                    {
                                        pbLoadData.Value = 0;
                                    }                                            
                                }
                                oDataTableCon.Dispose();
                            }
                            // Same placeholder person as in the live path, written when no parsed
                            // person was produced.
                            if (!bKetQua)
                            {
                                strHoSo += "               <ThongTinCaNhan>\n";
                                strHoSo += "                  <DC_CaNhan>\n";
                                strHoSo += "                     <caNhanId></caNhanId>\n";
                                strHoSo += "                     <hoTen></hoTen>\n";
                                strHoSo += "                     <namSinh></namSinh>\n";
                                strHoSo += "                     <gioiTinh>0</gioiTinh>\n";
                                strHoSo += "                     <quocTichId>VNM</quocTichId>\n";
                                strHoSo += "                     <danTocId>1</danTocId>\n";
                                strHoSo += "                     <diaChi></diaChi>\n";
                                strHoSo += "                     <ThongTinGiayToTuyThan>\n";
                                strHoSo += "                        <DC_GiayToTuyThan>\n";
                                strHoSo += "                           <giayToTuyThanId></giayToTuyThanId>\n";
                                strHoSo += "                           <loaiGiayToTuyThan></loaiGiayToTuyThan>\n";
                                strHoSo += "                           <soGiayTo></soGiayTo>\n";
                                strHoSo += "                           <ngayCap></ngayCap>\n";
                                strHoSo += "                           <noiCap></noiCap>\n";
                                strHoSo += "                        </DC_GiayToTuyThan>\n";
                                strHoSo += "                     </ThongTinGiayToTuyThan>\n";
                                strHoSo += "                     <ThongTinDiaChiChuan>\n";
                                strHoSo += "                        <DiaChiChuan>\n";
                                strHoSo += "                           <diaChiId></diaChiId>\n";
                                strHoSo += "                        </DiaChiChuan>\n";
                                strHoSo += "                     </ThongTinDiaChiChuan>\n";
                                strHoSo += "                  </DC_CaNhan>\n";
                                strHoSo += "               </ThongTinCaNhan>\n";
                            }

                            // Thong tin vo chong
                            if (nLoaiDoiTuong == 1)
                            {
                                // Same spouse block rules as in the live path, using the values
                                // left by the loop over stored rows.
                                strHoSo += "               <ThongTinVoChong>\n";
                                strHoSo += "                     <DC_VoChong>\n";
                                strHoSo += "                     <voChongId>" + DANguoiID + "</voChongId>\n";
                                if (bIsNam)
                                {
                                    strHoSo += "                     <voId>" + DAMaNguoiKhaiTQ + "</voId>\n";
                                    strHoSo += "                     <chongId>" + DANguoiID + "</chongId>\n";
                                }
                                else
                                {
                                    strHoSo += "                     <voId>" + DANguoiID + "</voId>\n";
                                    strHoSo += "                     <chongId>" + DAMaNguoiKhaiTQ + "</chongId>\n";
                                }
                                strHoSo += "                     </DC_VoChong>\n";
                                strHoSo += "               </ThongTinVoChong>\n";
                            }
                            else
                            {
                                // Same household block as in the live path, with the address taken
                                // from the last parsed person.
                                if (nLoaiDoiTuong == 2)
                                {
                                    strHoSo += "               <ThongTinHoGiaDinh>\n";
                                    strHoSo += "                  <DC_HoGiaDinh>\n";
                                    strHoSo += "                     <hoGiaDinhId>" + DANguoiID + "</hoGiaDinhId>\n";
                                    strHoSo += "                     <chuHoId>" + DANguoiID + "</chuHoId>\n";
                                    if (bmarried)
                                    {
                                        strHoSo += "                     <voChongChuHoId>" + DAMaNguoiKhaiTQ + "</voChongChuHoId>\n";
                                    }
                                    else
                                    {
                                        strHoSo += "                     <voChongChuHoId />\n";
                                    }
                                    strHoSo += "                     <diaChi>" + strDiaChiNguoiKhai + "</diaChi>\n";
                                    strHoSo += "                     <ThanhVienHoGiaDinh />\n";
                                    strHoSo += "                  </DC_HoGiaDinh>\n";
                                    strHoSo += "               </ThongTinHoGiaDinh>\n";
                                }
                                else
                                {
                                    strHoSo += "               <ThongTinVoChong />\n";
                                    strHoSo += "               <ThongTinHoGiaDinh />\n";
                                }
                            }
                        }
                        else
                        {
                            #region To Chuc
                            strHoSo += "               <ThongTinCaNhan />\n";
                            strHoSo += "               <ThongTinVoChong />\n";
                            strHoSo += "               <ThongTinHoGiaDinh />\n";
                            bKetQua = false;
                            // Reuses the NguoiTruocBienDong result of the query run before the
                            // classification test; no new query is issued here.
                            if (oCommon.oDataSet.Tables.Count > 0)
                            {
                                oDataTableCon = oCommon.oDataSet.Tables[0];
                                if (oDataTableCon.Rows.Count > 0)
                                {
                                    bToChucChu = true;
                                    strHoSo += "               <ThongTinToChuc>\n";
                                    foreach (DataRow odrConCon in oDataTableCon.Rows)
                                    {
                                        // Each row's first parsed row becomes one DC_ToChuc. The &
                                        // in the name is replaced as in the live path, and current
                                        // address links are looked up by the parsed NguoiID.
                                        string strNoiDung = odrConCon["noidung"].ToString().Trim();
                                        DataSet ds = DocXMLFromVarChar(strNoiDung);
                                        DataTable dt = ds.Tables[0];
                                        if (dt.Rows.Count > 0)
                                        {
                                            DataRow odrCon = ds.Tables[0].Rows[0];
                                            strDanTocID = odrCon["dantocID"].ToString().Trim();
                                            string strDoiTuong = convertKieuDoiTuong(odrCon["LoaiDoiTuongID"].ToString());
                                            strHoSo += "                     <DC_ToChuc>\n";
                                            strHoSo += "                        <toChucId>" + odrCon["NguoiId"].ToString() + "</toChucId>\n";
                                            strHoSo += "                        <loaiDoiTuongSuDungDat>" + strDoiTuong + "</loaiDoiTuongSuDungDat>\n";
                                            strHoSo += "                        <tenToChuc>" + odrCon["HoTen"].ToString().Trim().Replace("&", "và") + "</tenToChuc>\n";
                                            strHoSo += "                        <tenVietTat />\n";
                                            strHoSo += "                        <tenToChucTa />\n";
                                            strHoSo += "                        <nguoiDaiDienId />\n";
                                            strHoSo += "                        <soQuyetDinh />\n";
                                            strHoSo += "                        <ngayQuyetDinh />\n";
                                            strHoSo += "                        <loaiQuyetDinhThanhLap />\n";
                                            strHoSo += "                        <maDoanhNghiep />\n";
                                            strHoSo += "                        <maSoThue />\n";
                                            strHoSo += "                        <loaiToChuc>" + strDoiTuong + "</loaiToChuc>\n";
                                            strHoSo += "                        <diaChi>" + odrCon["diaChi"].ToString().Trim() + "</diaChi>\n";
                                            strHoSo += "                     <ThongTinDiaChiChuan>\n";
                                            bKetQua = false;
                                            strSqlCon = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                            strSqlCon += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + odrCon["NguoiID"].ToString();
                                            strSqlCon += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                            strSqlCon += " order by  a.DiaChiId desc ";
                                            
                                            oCommon.ConnectDB(strSqlCon);
                                            if (oCommon.oDataSet.Tables.Count > 0)
                                            {
                                                DataTable oDataTableConConCon = oCommon.oDataSet.Tables[0];
                                                if (oDataTableConConCon.Rows.Count > 0)
                                                {
                                                    foreach (DataRow odrConConCon in oDataTableConConCon.Rows)
                                                    {
                                                        strHoSo += "                        <DiaChiChuan>\n";
                                                        strHoSo += "                           <diaChiId>" + odrConConCon["DiaChiId"].ToString() + "</diaChiId>\n";
                                                        strHoSo += "                        </DiaChiChuan>\n";
                                                        bKetQua = true;
                                                        strDiaChiID2 = odrConConCon["DiaChiId"].ToString();
                                                    }
                                                }
                                                oDataTableConConCon.Dispose();
                                            }
                                            strHoSo += "                     </ThongTinDiaChiChuan>\n";
                                            strHoSo += "                     </DC_ToChuc>\n";

                                            bKetQua = true;
                                        }
                                        ds.Dispose();
                                        dt.Dispose();
                                    }
                                    strHoSo += "               </ThongTinToChuc>\n";
                                    if (pbLoadData.Value < 100)
                                    {
                                        pbLoadData.Value = pbLoadData.Value + 1;
                                    }
                                    else
                                    {
                                        pbLoadData.Value = 0;
                                    }
                                }
                                oDataTableCon.Dispose();
                            }
                            // Written when no organisation was produced from the stored rows.
                            if (!bKetQua)
                            {
                                strHoSo += "               <ThongTinToChuc />\n";
                            }
                            #endregion
                        }
                        if (!bToChucChu)
                        {
                            strHoSo += "               <ThongTinToChuc />\n";
                        }
                    }
                    //9. Thông tin cộng đồng
                    strHoSo += "               <ThongTinCongDong />\n";
                    // ThongTinChu closes after the always-empty community element, whichever owner
                    // path ran.
                    strHoSo += "            </ThongTinChu>\n";
                    //10. Thông tin địa chỉ

                    strHoSo += "            <ThongTinDiaChi>\n";//do duy nhat mot lan

                    // Final address details: addresses linked to parcels of this registration,
                    // plus strDiaChiID (last parcel address) and strDiaChiID2 (last owner address)
                    // when they are set. The joins add the house number, residential group,
                    // commune, district and province names and codes.
                    strSql = " select a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh    ";
                    strSql += " from DiaChi a, lienKetDiaChi b, toDanPho c, Xa x, Huyen h, Tinh t, DangKyThua dkt  Where a.DiaChiID = b.DiaChiID ";
                    strSql += " and c.toDanPhoId = a.toDanPhoId  and b.ThuaDatID = dkt.ThuaDatID  ";
                    // The id alternatives sit inside parentheses so the ORs do not escape the
                    // other AND conditions. Example: DonDangKyID 5, strDiaChiID 12 and an empty
                    // strDiaChiID2 give ( dkt.DonDangKyID = 5 or a.DiaChiID = 12 ). Every AND
                    // condition after it, including the parcel join, still applies to each
                    // alternative.
                    strSql += " and ( dkt.DonDangKyID = " + strDonDangKyID + " ";
                    if (strDiaChiID != "")
                    {
                        strSql += "  or a.DiaChiID = " + strDiaChiID + "  ";
                    }
                    if (strDiaChiID2 != "")
                    {
                        strSql += "  or a.DiaChiID = " + strDiaChiID2 + "  ";
                    }
                    strSql += "  ) ";
                    strSql += " and  a.trangThai = 1   and b.trangThai = 1  ";
                    // Keeps only addresses whose Xa row has XaID equal to GlobalDefining.strMaXa,
                    // the value also written as maXa elsewhere in this fragment.
                    strSql += " and x.XaID = " + GlobalDefining.strMaXa;
                   
                    strSql += " and  x.XaID = b.XaID and x.HuyenID = h.HuyenID and h.TinhID = t.TinhID  ";
                    strSql += " Group by a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh  ";
                    strSql += " order by  a.DiaChiID ";
                    
                    // The result is read right after the call, before any other query can change
                    // oCommon.oDataSet.
                    oCommon.ConnectDB(strSql);
                    bKetQua = false;
                    if (oCommon.oDataSet.Tables.Count > 0)
                    {
                        oDataTableCon = oCommon.oDataSet.Tables[0];
                        foreach (DataRow odrCon in oDataTableCon.Rows)
                        {
                            if (oDataTableCon.Rows.Count > 0)
                            {
                                // diaChiChiTiet joins soNha and tenToDanPho with no separator,
                                // then commune, district and province with ", ". Example: soNha
                                // "12 ", tenToDanPho "T", tenXa "X", tenHuyen "H" and tenTinh "P"
                                // give "12 T, X, H, P"; Trim removes only the outer spaces.
                                string strDiaChi11 = odrCon["soNha"].ToString() + odrCon["tenToDanPho"].ToString();
                                strDiaChi11 = strDiaChi11 + ", " + odrCon["tenXa"].ToString() + ", " + odrCon["tenHuyen"].ToString();
                                strDiaChi11 = strDiaChi11 + ", " + odrCon["tenTinh"].ToString();
                                strHoSo += "               <DC_DiaChi>\n";
                                strHoSo += "                  <diaChiId>" + odrCon["diaChiID"].ToString() + "</diaChiId>\n";
                                strHoSo += "                  <soNha>" + odrCon["soNha"].ToString() + "</soNha>\n";
                                strHoSo += "                  <tenDuongPho></tenDuongPho>\n";
                                strHoSo += "                  <tenToDanPho>" + odrCon["tenToDanPho"].ToString() + "</tenToDanPho>\n";
                                strHoSo += "                  <maXa>" + odrCon["maXa"].ToString() + "</maXa>\n";//Mã xã
                                strHoSo += "                  <tenXa>" + odrCon["tenXa"].ToString() + "</tenXa>\n";
                                // District codes and names are written as maQuan and tenQuan.
                                strHoSo += "                  <maQuan>" + odrCon["maHuyen"].ToString() + "</maQuan>\n";
                                strHoSo += "                  <tenQuan>" + odrCon["tenHuyen"].ToString() + "</tenQuan>\n";
                                strHoSo += "                  <maTinh>" + odrCon["maTinh"].ToString() + "</maTinh>\n";
                                strHoSo += "                  <tenTinh>" + odrCon["tenTinh"].ToString() + "</tenTinh>\n";
                                strHoSo += "                  <diaChiChiTiet>" + strDiaChi11.Trim() + "</diaChiChiTiet>\n";
                                strHoSo += "               </DC_DiaChi>\n";
                                bKetQua = true;
                            }
                            // The progress bar moves once per address row.
                            if (pbLoadData.Value < 100)
                            {
                                pbLoadData.Value = pbLoadData.Value + 1;
                            }
                            else
                            {
                                pbLoadData.Value = 0;
                            }
                        }
                        oDataTableCon.Dispose();
                    }
                    // With no address row, a single empty DC_DiaChi is written.
                    if (!bKetQua)
                    {
                        strHoSo += "            <DC_DiaChi /> \n";
                    }
                    strHoSo += "            </ThongTinDiaChi>\n";
                    //11. Thông tin tài liệu, di đặc, di chúc
                    strHoSo += "               <ThongTinTaiLieuDoDac />\n";
                    //12. Thông tin nghĩa vụ tài chính, miễn giảm, nợ nghĩa vụ tài chính
                    strHoSo += "               <ThongTinNghiaVuTaiChinh />\n";
                    // The financial obligation, exemption and debt sections are always empty
                    // elements, as are the restriction, scanned-file and cadastral-book sections
                    // around them.
                    strHoSo += "               <ThongTinMienGiamNghiaVuTaiChinh />\n";
                    strHoSo += "               <ThongTinNoNghiaVuTaiChinh />\n";
                    //13. Thông tin hạn chế quyền
                    strHoSo += "               <ThongTinHanCheQuyen />\n";
                    // HoSo Quet
                    strHoSo += "               <ThongTinHoSoQuet/> \n";
                    //14. Thông tin sổ địa chính
                    strHoSo += "               <ThongTinSoDiaChinh />\n";

                    // Closes HoSoXml. bKetQua is forced true so the finished fragment survives the
                    // final check, whatever the last section left in it.
                    strHoSo += "         </HoSoXml>\n";
                    bKetQua = true;
                }
                // Reached whenever the first query returned a table, with or without rows.
                oDataTable.Dispose();
                // The closing tag is appended even when there were no rows; in that case strHoSo
                // holds only this tag and is replaced below.
                strHoSo += "      </HoSoTruocBienDong>";
            }
            // bKetQua is false here only when the first query gave no table or no row. The result
            // is then the self-closing element "      <HoSoTruocBienDong />".
            if (!bKetQua)
            {
                strHoSo = "      <HoSoTruocBienDong />";
            }
            bKetQua = true;
            // The returned text has no XML declaration and starts with six spaces of indentation,
            // like the tags it is built from.
            return strHoSo;
        }

	}//end of class
}
