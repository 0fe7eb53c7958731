/*
 * Builds one XML fragment wrapped in HoSoTruocBienDong for a single BienDong id by running a chain
 * of SQL queries through cls.ConnectDB and appending hand-built elements to a string. The first
 * query picks the highest-status registration row linked to that BienDong through
 * giayChungNhanTruocBienDong. Its NguoiID, DonDangKyID, ThuaDatID and GiayChungNhanID then key
 * every later section: registration, certificates, land-use rights, parcel, purposes, owners,
 * addresses and scanned files. Four integer switches choose, section by section, between querying
 * current tables and using helper output or XML snapshots stored in ThuaTruocBienDong and
 * NguoiTruocBienDong. A shared flag isC records whether a section wrote content, so a self-closing
 * element can be emitted instead.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using LIS.Components;
using System.Windows.Forms;
namespace LIS
{
    public partial class frmGMLXML : Form
    {
        /// <summary>
        /// Returns the HoSoTruocBienDong fragment for the BienDong whose id is sbien; sbien is
        /// spliced into the SQL text as is, so it must be a bare numeric id. Each of iloai, ithua,
        /// ilt and igcn is a switch where 0 means read current tables here and any other value
        /// means use the snapshot or helper path: iloai for owners, ithua for the parcel, ilt for
        /// land-use purposes, igcn for certificates. The result is either the full fragment or the
        /// single self-closing element when no linked registration row exists.
        /// </summary>
        private string GetTruocBienDong_TAIXA(string sbien, int iloai, int ithua, int ilt, int igcn)
        {
            // sB is the only output. Every section appends to it in document order, so moving a
            // block moves its element in the XML. sF holds the text of nested lookups and sSQL the
            // outer ones, though both go to the same cls.ConnectDB.
            string sB = "";
            string sF = "";
            // isC is reused by every section: it is set to false before a section, set to true
            // once that section writes real content, and checked afterwards to emit a self-closing
            // placeholder instead. A new section must reset it first, or the previous section's
            // true value will suppress its placeholder.
            bool isC = false;
            // Joins DangKyThua to BienDong through giayChungNhanTruocBienDong on the certificate
            // id, so only registrations whose certificate was recorded against this BienDong are
            // found.
            string sSQL = " select b.NguoiID, b.DonDangKyID, b.ThuaDatID, b.DonDangKyID, b.GiayChungNhanID ";
            sSQL += " from DangKyThua b, bienDong d, giayChungNhanTruocBienDong gcnt ";
            sSQL += " Where b.giayChungNhanID = gcnt.giayChungNhanID  ";
            sSQL += " and  d.BienDongID = gcnt.bienDongID "
                + " and d.bienDongID = " + sbien;
            // The status columns and giayChungNhanTruocBienDongID are in the GROUP BY so the ORDER
            // BY may sort on them; grouping also folds the duplicate rows the three-way join
            // produces. Sorting every status and the link id descending puts the highest-status,
            // newest link first, and that row is the only one used below.
            sSQL += " Group by b.NguoiID,b.DonDangKyID,  b.ThuaDatID, b.DonDangKyID, b.GiayChungNhanID,  ";
            sSQL += "  b.trangThai, d.TrangThai , gcnt.TrangThai,  ";
            sSQL += " giayChungNhanTruocBienDongID  ";
            sSQL += "  order by  b.trangThai desc, d.TrangThai desc, gcnt.TrangThai desc, giayChungNhanTruocBienDongID desc ";
            // Each ConnectDB call is followed by reading cls.oDataSet.Tables[0], so the result of
            // one query is read before the next call is made; every nested lookup further down
            // follows this same order.
            cls.ConnectDB(sSQL);
            if (cls.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable dt = cls.oDataSet.Tables[0];
                // With no row, only the closing tag is appended further down and isC stays false.
                // The final check then replaces the whole string with the self-closing element
                // rather than returning a lone closing tag.
                if (dt.Rows.Count > 0)
                {
                    string sLThua = "";
                    string sdantoc = "";
                    string sdtho = "";
                    string sGiayTo = "";
                    DateTime dd;
                    // soThuTu is the owner category computed later from the parcel's
                    // registrations: 0, 1 and 2 select the individual owner layout, and 3 or 4 the
                    // organization layout.
                    int soThuTu = 0;
                    bool isA = false;
                    string snguoiB = "";
                    string sddx = "";
                    string[] arr = new string[4];
                    // The parcel fields start empty and sinsocu starts at 0. If the parcel lookup
                    // or snapshot yields no row, the parcel element is still written, with empty
                    // values and inSoLieuCu 0.
                    string stobando = ""; string sthuato_banda = ""; string stobando0 = ""; string sthuato_banda0 = "";
                    string sdtich0 = ""; string sdtich01 = ""; string sdiachi_nha = ""; string sinsocu = "0";
                    sB += "      <HoSoTruocBienDong>\n";
                    sB += "         <HoSoXml>\n";

                    // Only the first, highest-status row is used; its ThuaDatID, DonDangKyID,
                    // GiayChungNhanID and NguoiID key every later lookup.
                    System.Data.DataRow dr = dt.Rows[0];
                    // sddx holds the parcel id used by the purpose, standard-address and
                    // ThongTinDiaChi queries. The snapshot parcel branch may overwrite it with the
                    // id stored in the snapshot, so those queries then follow the snapshot.
                    sddx = dr["ThuaDatID"].ToString();
                    isC = true;

                    if (iloai != 0)
                        arr = GetNguoixa_TAIXA(sbien);

                    // Loads the registration application for the chosen row's DonDangKyID, joined
                    // through DangKyThua and Nguoi so only applications that have a registered
                    // person are returned, highest status first.
                    sSQL = " select a.DonDangKyID, daiDienKhaiTrinhId, a.ngayDangKy, loaiDoiTuongId, a.MaDon, a.maHoSoLuu    ";
                    sSQL += " from DonDangKy a, DangKyThua b, Nguoi c Where a.DonDangKyID = b.DonDangKyID ";
                    sSQL += "  and c.NguoiID = b.NguoiID " +
                            " and a.DonDangKyID = " + dr["DonDangKyID"].ToString();
                    sSQL += " Group by a.DonDangKyID, daiDienKhaiTrinhId, a.ngayDangKy, loaiDoiTuongId, a.MaDon, a.maHoSoLuu    ";
                    sSQL += " , a.TrangThai, b.trangThai order by  a.TrangThai desc , b.trangThai desc, DonDangKyID desc ";
                    cls.ConnectDB(sSQL);
                    isC = false;
                    if (cls.oDataSet.Tables.Count > 0)
                    {
                        dt = cls.oDataSet.Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            System.Data.DataRow dr0 = dt.Rows[0];
                            // The object type drives the three right flags below; any value
                            // outside the four listed codes keeps the default of use right only.
                            string strMaDoiTuong = dr0["loaiDoiTuongId"].ToString();
                            int icoQuyenSuDung = 1;
                            int icoQuyenSoHuu = 0;
                            int icoQuyenQuanLy = 0;
                            // For types 10 to 13 the flags become coQuyenSuDung 0, coQuyenSoHuu 0,
                            // coQuyenQuanLy 1. For example, loaiDoiTuongId 11 yields 0, 0, 1 while
                            // 1 yields 1, 0, 0. Comparison is on the string, so a value such as
                            // 011 would not match.
                            if (
                                strMaDoiTuong == "10" || strMaDoiTuong == "11" ||
                                strMaDoiTuong == "12" || strMaDoiTuong == "13")
                            {
                                icoQuyenSuDung = 0;
                                icoQuyenSoHuu = 0;
                                icoQuyenQuanLy = 1;
                            }
                            int isoThuTu = 0;
                            // MaDon becomes soThuTu only if it parses as an int after trimming:
                            // 00012 gives 12, while a non-numeric or empty value leaves isoThuTu
                            // at 0.
                            int.TryParse(dr0["MaDon"].ToString().Trim(), out isoThuTu);
                            sB += "               <DC_TinhHinhDangKy>\n";
                            sB += "                  <tinhHinhDangKyId>" + dr0["DonDangKyID"].ToString().Trim() + "</tinhHinhDangKyId>\n";
                            sB += "                  <maXa>" + GlobalDefining.strMaXa  + "</maXa>\n";

                            // An empty date writes empty tags. A non-empty value that
                            // DateTime.TryParse cannot read under the current culture leaves dd at
                            // DateTime.MinValue, so the tags then hold 01/01/0001 rather than
                            // being empty.
                            if (dr0["ngayDangKy"].ToString() != "")
                            {
                                DateTime.TryParse(dr0["ngayDangKy"].ToString(), out dd);
						        // The same parsed date fills both ngayTiepNhan and ngayDangKy; in
						        // the dd/MM/yyyy pattern each slash is replaced by the current
						        // culture's date separator.
						        sB += "                  <ngayTiepNhan>" + dd.ToString("dd/MM/yyyy").Trim() + "</ngayTiepNhan>\n";
						        sB += "                  <ngayDangKy>" + dd.ToString("dd/MM/yyyy").Trim() + "</ngayDangKy>\n";
                            }
                            else
                            {
                                sB += "                  <ngayTiepNhan></ngayTiepNhan>\n";
						        sB += "                  <ngayDangKy></ngayDangKy>\n";
                            }

                            // isoThuTu is an int, so a MaDon that failed to parse shows up here as
                            // 0, not as an empty element.
                            sB += "                  <soThuTu>" + isoThuTu + "</soThuTu>\n";
                            sB += "                  <daiDienKhaiTrinhId>" + dr0["daiDienKhaiTrinhId"].ToString() + "</daiDienKhaiTrinhId>\n";
                            sB += "                  <coQuyenSuDung>" + icoQuyenSuDung + "</coQuyenSuDung>\n";
                            sB += "                  <coQuyenSoHuu>" + icoQuyenSoHuu + "</coQuyenSoHuu>\n";
                            sB += "                  <coQuyenQuanLy>" + icoQuyenQuanLy + "</coQuyenQuanLy>\n";
                            sB += "               </DC_TinhHinhDangKy>\n";
                            // Marks the registration section as written, so the placeholder block
                            // below is skipped.
                            isC = true;
                        }
                        // pro.Value cycles from 0 up to 100 and then wraps to 0, so it never
                        // exceeds 100: at 99 it becomes 100, at 100 it becomes 0. The same three
                        // lines recur after each section.
                        if (pro.Value < 100)
                            pro.Value++;
                        else
                            pro.Value = 0;
                        dt.Dispose();
                    }
                    // Reached when the registration query returned no table or no row. The
                    // placeholder keeps the same child elements, with empty ids and the default
                    // right flags 1, 0, 0.
                    if (!isC)
                    {
                        sB += "               <DC_TinhHinhDangKy>\n";
                        sB += "                  <tinhHinhDangKyId></tinhHinhDangKyId>\n";
						sB += "                  <soThuTu></soThuTu>\n";
						sB += "                  <daiDienKhaiTrinhId></daiDienKhaiTrinhId>\n";
                        sB += "                  <coQuyenSuDung>1</coQuyenSuDung>\n";
                        sB += "                  <coQuyenSoHuu>0</coQuyenSoHuu>\n";
                        sB += "                  <coQuyenQuanLy>0</coQuyenQuanLy>\n";
            	        sB += "               </DC_TinhHinhDangKy>\n";
                    }
                    // isC is cleared here because the registration section left it true; without
                    // this, the certificate placeholder would never appear.
                    isC = false;
                    // igcn 0 reads the certificate directly; any other value takes a prepared
                    // fragment from GetSogiaythe_TAIXA instead.
                    if (igcn == 0)
                    {
                        // Looks up the certificate whose id came from the first query, joined to
                        // DangKyThua so only certificates still referenced by a registration are
                        // returned. Grouping with both status columns can return more than one
                        // row, and each row is written.
                        sSQL = " select a.GiayChungNhanID,LoaiGiayChungNhanID, soHieuGiayChungNhan, SoVaoSo, donViCap, MaVach,  ";
                        sSQL += " ngayVaoSo  ";
                        sSQL += "  from GiayChungNhan a, DangKyThua b Where a.GiayChungNhanID = b.GiayChungNhanID ";
                        sSQL += " and a.GiayChungNhanID = " + dr["GiayChungNhanID"].ToString();
                        sSQL += " Group by a.GiayChungNhanID,LoaiGiayChungNhanID, soHieuGiayChungNhan, SoVaoSo, donViCap, MaVach,  ";
                        sSQL += " ngayVaoSo, a.TrangThai, b.trangThai  ";
                        sSQL += " order by a.TrangThai desc, b.trangThai desc,  a.GiayChungNhanId desc";
                        cls.ConnectDB(sSQL);
                        if (cls.oDataSet.Tables.Count > 0)
                        {
                            dt = cls.oDataSet.Tables[0];
                            if (dt.Rows.Count > 0)
                            {
                                sB += "               <ThongTinGiayChungNhan>\n";
                                // Each returned row becomes one DC_GiayChungNhan inside a single
                                // ThongTinGiayChungNhan wrapper; sGiayTo ends holding the id of
                                // the last row.
                                foreach (System.Data.DataRow dr0 in dt.Rows)
                                {
                                    string svso = "";
                                    // sdvc defaults to CH and is reset for each row, so an unknown
                                    // donViCap also yields CH.
                                    string sdvc = "CH";
                                    int isvso = 0;
                                    sGiayTo = dr0["GiayChungNhanID"].ToString().Trim();
                                    svso = dr0["SoVaoSo"].ToString().Trim();
                                    // isvso is the numeric form used for padding. If SoVaoSo is
                                    // not an integer it stays 0, so text such as 12A prints as the
                                    // prefix followed by 00000.
                                    int.TryParse(dr0["SoVaoSo"].ToString().Trim(), out isvso);

                                    // An empty or 0 SoVaoSo writes an empty soVaoSo. Otherwise
                                    // donViCap 1 maps to CT, 2 to CS and anything else to CH.
                                    if (svso != "" && svso != "0")
                                    {
                                        if (dr0["donViCap"].ToString().Trim() == "1")
                                        {
                                            sdvc = "CT";
                                        }
                                        else if (dr0["donViCap"].ToString().Trim() == "2")
                                        {
                                            sdvc = "CS";
                                        }
                                        else
                                        {
                                            sdvc = "CH";
                                        }
                                        // The result is the prefix, a space and the number padded
                                        // to at least five digits: donViCap 1 with SoVaoSo 123
                                        // gives CT 00123. The zero pattern pads but never
                                        // truncates, so 123456 becomes CT 123456.
                                        svso = sdvc + " " + string.Format("{0:00000}", isvso);


                                    }
                                    else
                                        svso = "";
                                    sB += "                  <DC_GiayChungNhan>\n";
                                    sB += "                     <giayChungNhanId>" + dr0["GiayChungNhanID"].ToString().Trim() + "</giayChungNhanId>\n";
                                    sB += "                     <loaiGiayChungNhan>" + dr0["LoaiGiayChungNhanID"].ToString().Trim() + "</loaiGiayChungNhan>\n";
                                    sB += "                     <soVaoSo>" + svso + "</soVaoSo>\n";
                                    sB += "                     <soPhatHanh>" + dr0["soHieuGiayChungNhan"].ToString().Trim() + "</soPhatHanh>\n";
                                    sB += "                     <maVach>" + dr0["MaVach"].ToString().Trim() + "</maVach>\n";


                                    // Same empty-versus-unparsable handling as the registration
                                    // date: an unreadable ngayVaoSo still prints 01/01/0001.
                                    if (dr0["ngayVaoSo"].ToString() != "")
                                    {
                                        DateTime.TryParse(dr0["ngayVaoSo"].ToString(), out dd);
                                        sB += "                     <ngayCap>" + dd.ToString("dd/MM/yyyy").Trim() + "</ngayCap>\n";
                                    }
                                    else
                                    {
                                        sB += "                     <ngayCap></ngayCap>\n";
                                    }
                                    // banQuet is written empty for every certificate on this path.
                                    sB += "                     <banQuet></banQuet>\n";
                                    sB += "                  </DC_GiayChungNhan>\n";
                                    isC = true;
                                }
                                sB += "               </ThongTinGiayChungNhan>\n";
                                // The counter moves once per certificate query here, not once per
                                // row.
                                if (pro.Value < 100)
                                    pro.Value++;
                                else
                                    pro.Value = 0;
                            }
                            dt.Dispose();
                        }
                    }
                    else
                    {
                        // GetSogiaythe_TAIXA returns two strings. Index 0 is kept as the
                        // certificate id, and index 1 is a ready-made fragment inserted unchanged
                        // between the wrapper tags. An empty fragment leaves isC false, so the
                        // self-closing certificate element is written instead.
                        string[] ar22 = new string[2];
                        ar22 = GetSogiaythe_TAIXA(sbien);
                        sGiayTo = ar22[0];
                        if (ar22[1] != "")
                        {
                            isC = true;
                            sB += "               <ThongTinGiayChungNhan>\n";
                            sB += ar22[1];
                            sB += "               </ThongTinGiayChungNhan>\n";
                        }
                    }
                    // Covers both paths: no table, no row or an empty helper fragment all end
                    // here.
                    if (!isC)
                    {

                        sB += "               <ThongTinGiayChungNhan />\n";

                    }
                    // Written as a fixed empty element; no query fills it.
                    sB += "               <ThongTinDangKySoHuuChungRieng />\n";
                    isC = false;
                    // Unlike the first query, this one keys on the parcel. It returns every
                    // registration on ThuaDatID, not just the one tied to this BienDong, and each
                    // becomes a land-use right entry.
                    sSQL = " select a.NguoiID, b.GiayChungNhanID, b.ThuaDatID, DangKyThuaID, a.loaiDoiTuongId, a.HoTen2,  a.HoGiaDinh, a.InHoOngBa, b.DaMucDichSuDungID   from Nguoi a, DangKyThua b";
                    sSQL += " Where a.NguoiID = b.NguoiID ";
                    sSQL += " and b.ThuaDatID = " + dr["ThuaDatID"].ToString();
                    sSQL += " Group by a.NguoiID, b.GiayChungNhanID, b.ThuaDatID, DangKyThuaID, a.loaiDoiTuongId, a.HoTen2,  a.HoGiaDinh, a.InHoOngBa, b.DaMucDichSuDungID ";
                    sSQL += ", a.TrangThai, b.trangThai  ";
                    // Highest-status person and registration come first, and the first row alone
                    // decides the owner category for all rows.
                    sSQL += " order by a.TrangThai desc , b.trangThai desc,  DangKyThuaId desc";
                    cls.ConnectDB(sSQL);
                    if (cls.oDataSet.Tables.Count > 0)
                    {
                        dt = cls.oDataSet.Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            // The category is taken once from the first row. It is reused for
                            // every DC_QuyenSuDungDat and for the owner layout much further down.
                            System.Data.DataRow drChu = dt.Rows[0];
                            string sloainguoi = drChu["loaiDoiTuongId"].ToString().Trim();
                            string sHgd = drChu["HoGiaDinh"].ToString().Trim();
                            // Category rules: type 1 with HoGiaDinh True or 1 gives 2; type 1 with
                            // a non-empty HoTen2 gives 1; other type 1 gives 0; types 10 to 13
                            // give 4; any other type gives 3. For instance, type 1 with HoGiaDinh
                            // False and HoTen2 filled gives 1, which later emits a ThongTinVoChong
                            // block.
                            if (sloainguoi == "1")
                            {
                                // HoGiaDinh is compared as text, so both a boolean rendered as
                                // True and a numeric 1 count; False, 0 or empty do not.
                                if (sHgd == "True" || sHgd == "1")
                                {
                                    soThuTu = 2;
                                }
                                else
                                {
                                    if (drChu["HoTen2"].ToString().Trim() != "")
                                        soThuTu = 1;
                                    else
                                        soThuTu = 0;
                                }
                            }
                            else
                            {
                                // Any type other than 1 outside 10 to 13, including an empty
                                // value, falls into category 3, which uses the organization
                                // layout.
                                if (sloainguoi == "10" || sloainguoi == "11" || sloainguoi == "12" || sloainguoi == "13")
                                    soThuTu = 4;
                                else
                                    soThuTu = 3;
                            }
                            sB += "               <ThongTinQuyenSuDungDat>\n";
                            // One DC_QuyenSuDungDat is written per registration row on the parcel,
                            // and all of them share the same loaiDoiTuong value.
                            foreach (System.Data.DataRow dr0 in dt.Rows)
                            {
                                sB += "                 <DC_QuyenSuDungDat>\n";
                                sB += "                     <quyenSuDungDatId>" + dr0["DangKyThuaId"].ToString().Trim() + "</quyenSuDungDatId>\n";
                                sB += "                     <loaiDoiTuong>" + soThuTu + "</loaiDoiTuong>\n";
                                sB += "                     <chuId>" + dr0["NguoiId"].ToString() + "</chuId>\n";
                                sB += "                     <thuaDatId>" + dr0["thuaDatId"].ToString().Trim() + "</thuaDatId>\n";
                                sB += "                     <mucDichSuDungId>" + dr0["DaMucDichSuDungID"].ToString().Trim() + "</mucDichSuDungId>\n";
                                // A certificate id that is empty or 0 is written as a self-closing
                                // element rather than as 0.
                                if (dr0["GiayChungNhanID"].ToString().Trim() != "" && dr0["GiayChungNhanID"].ToString().Trim() != "0")
                                {
                                    sB += "                     <giayChungNhanId>" + dr0["GiayChungNhanID"].ToString().Trim() + "</giayChungNhanId>\n";
                                }
                                else
                                {
                                    sB += "                     <giayChungNhanId />\n";
                                }
                                // Financial obligation and restriction links are always written
                                // empty in this output.
                                sB += "                     <nghiaVuTaiChinhId />\n";
                                sB += "                     <hanCheQuyenId />\n";
                                sB += "                 </DC_QuyenSuDungDat>\n";
                                isC = true;
                                // Here the counter advances once per registration row, unlike in
                                // the certificate section.
                                if (pro.Value < 100)
                                    pro.Value++;
                                else
                                    pro.Value = 0;
                            }
                            dt.Dispose();
                            sB += "               </ThongTinQuyenSuDungDat>\n";
                        }
                    }
                    // No table or no registration row on the parcel leaves ThongTinQuyenSuDungDat
                    // as a self-closing element.
                    if (!isC)
                    {
                        sB += "               <ThongTinQuyenSuDungDat />\n";
                    }

                    
                    // These five sections have no data source in this method and are always
                    // written empty, in this fixed order, before ThongTinTaiSan opens.
                    sB += "            <ThongTinQuyenQuanLyDat />\n";
                    sB += "            <ThongTinQuyenSoHuuTaiSanGanLienVoiDat />\n";
                    sB += "            <ThongTinDangKySoHuuChungRieng />\n";
                    sB += "            <ThongTinGiaoDich />\n";
                    sB += "            <ThongTinGiaoDichBaoDam />\n";
                    // ThongTinTaiSan opens here. It is closed after the parcel and the empty asset
                    // placeholders, whichever parcel branch runs.
                    sB += "            <ThongTinTaiSan>\n";
                    // ithua 0 reads the parcel from the current ThuaDat table; any other value
                    // reads the newest snapshot stored for this BienDong.
                    if (ithua == 0)
                    {
                        // Fetches map sheet, parcel number, old numbers, areas, address text and
                        // InSoLieuCu for the first row's parcel id. Grouping with TrangThai lets
                        // the highest-status version sort first.
                        string sss = " select thuaDatid, SoHieuToBanDo,SoThuTuThua, SoHieuToBanDoCu,SoThuTuThuaCu, DienTich , ";
                        sss += "  DienTichPhapLy, DiaChi, InSoLieuCu ";
                        sss += "  From ThuaDat " +
                            " Where ThuaDatID = " + dr["ThuaDatID"].ToString();
                        sss += " Group by thuaDatid, SoHieuToBanDo,SoThuTuThua, SoHieuToBanDoCu,SoThuTuThuaCu, DienTich , ";
                        sss += "  DienTichPhapLy, DiaChi, InSoLieuCu, TrangThai ";
                        sss += " order by TrangThai desc,  SoHieuToBanDo,SoThuTuThua  ";
                        cls.ConnectDB(sss);
                        if (cls.oDataSet.Tables.Count > 0)
                        {
                            System.Data.DataTable dt2 = cls.oDataSet.Tables[0];
                            if (dt2.Rows.Count > 0)
                            {
                                // Only the first row is copied into the shared parcel fields,
                                // which the scanned-file query at the end also reads.
                                System.Data.DataRow dr0 = dt2.Rows[0];
                                stobando = dr0["SoHieuToBanDo"].ToString();
                                sthuato_banda = dr0["SoThuTuThua"].ToString();
                                stobando0 = dr0["SoHieuToBanDoCu"].ToString();
                                sthuato_banda0 = dr0["SoThuTuThuaCu"].ToString();
                                sdtich0 = dr0["DienTich"].ToString();
                                sdtich01 = dr0["DienTichPhapLy"].ToString();
                                sdiachi_nha = dr0["DiaChi"].ToString();
                                sinsocu = dr0["InSoLieuCu"].ToString();
                            }
                        }
                        // The parcel element is written even when the lookup found nothing, with
                        // thuaDatId taken from the first query.
                        sB += "            <ThongTinThuaDat>\n";
                        sB += "               <DC_ThuaDat>\n";
                        sB += "                  <thuaDatId>" + sddx + "</thuaDatId>\n";
                        sB += "                  <maXa>" + GlobalDefining.strMaXa + "</maXa>\n";
                        sB += "                  <soHieuToBanDo>" + stobando + "</soHieuToBanDo>\n";
                        sB += "                  <soThuTuThua>" + sthuato_banda + "</soThuTuThua>\n";
                        // Old map and parcel numbers use a self-closing element when empty,
                        // instead of an empty pair of tags.
                        if (stobando0 != "")
                        {
                            sB += "                  <soHieuToBanDoCu>" + stobando0 + "</soHieuToBanDoCu>\n";
                        }
                        else
                        {
                            sB += "                  <soHieuToBanDoCu />\n";
                        }
                        if (sthuato_banda0 != "")
                        {
                            sB += "                  <soThuTuThuaCu>" + sthuato_banda0 + "</soThuTuThuaCu>\n";
                        }
                        else
                        {
                            sB += "                  <soThuTuThuaCu />\n";
                        }
                        // Areas are copied as the database renders them to text, with no number
                        // formatting.
                        sB += "                  <dienTich>" + sdtich0 + "</dienTich>\n";
                        sB += "                  <dienTichPhapLy>" + sdtich01 + "</dienTichPhapLy>\n";
                        // laDoiTuongChiemDat is fixed at 0 in both parcel branches.
                        sB += "                  <laDoiTuongChiemDat>0</laDoiTuongChiemDat>\n";
                        sB += "                  <diaChi>" + sdiachi_nha + "</diaChi>\n";
                        // InSoLieuCu is normalized to 1 when stored as True or 1, and to 0 for
                        // anything else, including the empty string and the initial 0.
                        if (sinsocu == "True" || sinsocu == "1")
                        {
                            sB += "                  <inSoLieuCu>1</inSoLieuCu>\n";
                        }
                        else
                        {
                            sB += "                  <inSoLieuCu>0</inSoLieuCu>\n";
                        }
                        // The purpose list is filled either by the query below or by
                        // GetBD_MDSD_TAIXA, depending on ilt.
                        sB += "                  <ThongTinMucDichSuDung>\n";
                        // ilt 0 builds purposes from DaMucDichSuDung rows; any other value inserts
                        // the helper's fragment for this BienDong.
                        if (ilt == 0)
                        {
                            isC = false;
                            // Selects active purposes, with status 1 on both the purpose and its
                            // registration link, for the parcel sddx. They are ordered by id, so
                            // soThuTuMucDichSuDung follows id order.
                            sSQL = " select a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
                            sSQL += " from DangKyThua b,  DaMucDichSuDung a, loaiMucDichSuDung c  Where a.daMucDichSuDungId = b.daMucDichSuDungId  ";
                            sSQL += " and a.loaiMucDichSuDungID = c.loaiMucDichSuDungID and b.thuaDatID = " + sddx;
                            sSQL += " and a.TrangThai = 1 and b.trangThai = 1  ";
                            sSQL += " Group by a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
                            sSQL += " order by  a.daMucDichSuDungId";
                            cls.ConnectDB(sSQL);
                            if (cls.oDataSet.Tables.Count > 0)
                            {
                                dt = cls.oDataSet.Tables[0];
                                // iIndex numbers the purposes from 1 in id order: purposes 40, 41
                                // and 55 become 1, 2 and 3.
                                int iIndex = 1;
                                if (dt.Rows.Count > 0)
                                {
                                    // Each purpose gets its own DC_MucDichSuDung, with a nested
                                    // ThongTinNguonGocDat list from a further query.
                                    foreach (System.Data.DataRow dR0 in dt.Rows)
                                    {
                                        sB += "                     <DC_MucDichSuDung>\n";
                                        sB += "                        <mucDichSuDungId>" + dR0["daMucDichSuDungId"].ToString().Trim() + "</mucDichSuDungId>\n";
                                        sB += "                        <soThuTuMucDichSuDung>" + iIndex + "</soThuTuMucDichSuDung>\n";
                                        sB += "                        <maMucDichSuDung>" + dR0["kyHieuMucDich"].ToString().Trim() + "</maMucDichSuDung>\n";
                                        sB += "                        <maMucDichSuDungQuyHoach />\n";
                                        sB += "                        <dienTich>" + dR0["DienTich"].ToString().Trim() + "</dienTich>\n";
                                        sB += "                        <thoiHanSuDung>" + dR0["thoiHanSuDung"].ToString().Trim() + "</thoiHanSuDung>\n";

                                        sB += "                        <ThongTinNguonGocDat>\n";
                                        // isC is cleared for each purpose, so each one decides on
                                        // its own whether it needs an empty DC_NguonGocDat.
                                        isC = false;
                                        // Reads the active origin records for this purpose, joined
                                        // to the origin type table for their code and ordered by
                                        // nguonGocGiaoDatId.
                                        sF = " select  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                                        sF += "  from DaMucDichSuDung a, nguonGocGiaoDat b, loaiNguonGocSuDungDat c  Where b.loaiNguonGocSuDungDatId = c.loaiNguonGocSuDungDatId  ";
                                        sF += " and a.DaMucDichSuDungID =  b.DaMucDichSuDungID ";
                                        sF += " and a.TrangThai = 1 and b.trangThai = 1 and c.TrangThai = 1  ";
                                        sF += " and a.daMucDichSuDungId = " + dR0["daMucDichSuDungId"].ToString();
                                        sF += " Group by  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                                        sF += " order by  nguonGocGiaoDatId";
                                        cls.ConnectDB(sF);
                                        if (cls.oDataSet.Tables.Count > 0)
                                        {
                                            System.Data.DataTable dt3 = cls.oDataSet.Tables[0];
                                            foreach (System.Data.DataRow dr0 in dt3.Rows)
                                            {
                                                if (dt3.Rows.Count > 0)
                                                {
                                                    // strMa is the origin code; its hyphen structure
                                                    // decides how it is split.
                                                    string strMa = dr0["maNguonGocSuDungDat"].ToString().Trim();
                                                    // NCQ is handled separately. It writes an empty
                                                    // nguonGoc and sends the code to
                                                    // GetLoai_DangKy_TAIXA for nguonGocChuyenQuyen.
                                                    if (strMa != "NCQ")
                                                    {
                                                        // iCount is the number of hyphens: splitting A-B
                                                        // gives two parts, so 1, and A-B-C gives three
                                                        // parts, so 2. With fewer than two hyphens the code
                                                        // is written whole.
                                                        int iCount = strMa.Split('-').Length - 1;
                                                        if (iCount < 2)
                                                        {
                                                            sB += "                           <DC_NguonGocDat>\n";
                                                            sB += "                              <nguonGocDatId>" + dr0["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                            sB += "                              <nguonGoc>" + strMa + "</nguonGoc>\n";
                                                            sB += "                              <nguonGocChuyenQuyen />\n";
                                                            sB += "                              <nguonGocChiTiet />\n";
                                                            sB += "                              <dienTich />\n";
                                                            sB += "                           </DC_NguonGocDat>\n";
                                                        }
                                                        else
                                                        {
                                                            // With two or more hyphens, the part before the
                                                            // first hyphen goes to GetDoituong and the remainder
                                                            // becomes nguonGoc. A-B-C gives GetDoituong(A) and
                                                            // nguonGoc B-C; only the outer spaces of the
                                                            // remainder are trimmed.
                                                            string[] s1 = strMa.Split('-');
                                                            strMa = strMa.Substring(s1[0].Length + 1).Trim();
                                                            string sndt = s1[0];

                                                            sB += "                           <DC_NguonGocDat>\n";
                                                            sB += "                              <nguonGocDatId>" + dr0["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                            sB += "                              <nguonGoc>" + strMa + "</nguonGoc>\n";
                                                            sB += "                              <nguonGocChuyenQuyen>" + GetDoituong(s1[0].ToString()) + "</nguonGocChuyenQuyen>\n";

                                                            sB += "                              <nguonGocChiTiet />\n";
                                                            sB += "                              <dienTich />\n";
                                                            sB += "                           </DC_NguonGocDat>\n";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sB += "                           <DC_NguonGocDat>\n";
                                                        sB += "                              <nguonGocDatId>" + dr0["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                        sB += "                              <nguonGoc />\n";
                                                        sB += "                              <nguonGocChuyenQuyen>" + GetLoai_DangKy_TAIXA(dr0["maNguonGocSuDungDat"].ToString().Trim()) + "</nguonGocChuyenQuyen>\n";

                                                        sB += "                              <nguonGocChiTiet />\n";
                                                        sB += "                              <dienTich />\n";
                                                        sB += "                           </DC_NguonGocDat>\n";
                                                    }
                                                    // isC turns true for any written origin, including
                                                    // the NCQ case.
                                                    isC = true;
                                                }

                                                // This counter steps once per origin row, so on
                                                // parcels with many purposes it can wrap several
                                                // times.
                                                if (pro.Value < 100)
                                                    pro.Value++;
                                                else
                                                    pro.Value = 0;
                                            }
                                            dt.Dispose();
                                        }
                                        // A purpose without origin rows still carries one
                                        // self-closing DC_NguonGocDat inside its
                                        // ThongTinNguonGocDat.
                                        if (!isC)
                                        {
                                            sB += "                           <DC_NguonGocDat />\n";
                                        }
                                        sB += "                        </ThongTinNguonGocDat>\n";
                                        sB += "                     </DC_MucDichSuDung>\n";
                                        // iIndex advances only after the purpose element is
                                        // closed, so numbering stays consecutive.
                                        iIndex = iIndex + 1;
                                        // Setting isC after each purpose keeps the placeholder
                                        // purpose below from being added.
                                        isC = true;
                                    }
                                    if (pro.Value < 100)
                                        pro.Value++;
                                    else
                                        pro.Value = 0;
                                }
                                dt.Dispose();

                            }
                            // Placeholder when no purpose was found: one DC_MucDichSuDung numbered
                            // 1, with empty values and one empty origin.
                            if (!isC)
                            {
                                sB += "                     <DC_MucDichSuDung>\n";
                                sB += "                        <mucDichSuDungId></mucDichSuDungId>\n";
                                sB += "                        <soThuTuMucDichSuDung>1</soThuTuMucDichSuDung>\n";
                                sB += "                        <maMucDichSuDung></maMucDichSuDung>\n";
                                sB += "                        <maMucDichSuDungQuyHoach />\n";
                                sB += "                        <dienTich></dienTich>\n";
                                sB += "                        <thoiHanSuDung></thoiHanSuDung>\n";

                                sB += "                        <ThongTinNguonGocDat>\n";
                                sB += "                           <DC_NguonGocDat>\n";
                                sB += "                              <nguonGocDatId></nguonGocDatId>\n";
                                sB += "                              <nguonGoc></nguonGoc>\n";
                                sB += "                              <nguonGocChuyenQuyen />\n";
                                sB += "                              <dienTich />\n";
                                sB += "                           </DC_NguonGocDat>\n";
                                sB += "                        </ThongTinNguonGocDat>\n";
                                sB += "                     </DC_MucDichSuDung>\n";
                            }

                        }
                        else
                        {
                            // GetBD_MDSD_TAIXA receives the BienDong id. An empty return becomes a
                            // single self-closing DC_MucDichSuDung.
                            string stb = GetBD_MDSD_TAIXA(sbien);
                            if (stb != "")
                            {
                                sB += stb;
                            }
                            else
                            {
                                sB += "                     <DC_MucDichSuDung />\n";
                            }
                        }
                        sB += "                  </ThongTinMucDichSuDung>\n";

                        // Lists the standard address ids linked to the parcel. These are ids only;
                        // the full addresses are written later in ThongTinDiaChi.
                        sB += "                  <ThongTinDiaChiChuan>\n";
                        isC = false;
                        sF = " select * from DiaChi a, LienKetDiaChi b Where  ";
                        sF += "  a.DiaChiID = b.DiaChiID and b.ThuaDatID =  " + sddx;
                        sF += " and a.TrangThai = 1 and b.trangThai = 1  ";
                        sF += " order by  a.DiaChiId ";
                        cls.ConnectDB(sF);
                        if (cls.oDataSet.Tables.Count > 0)
                        {
                            System.Data.DataTable dt4 = cls.oDataSet.Tables[0];
                            if (dt4.Rows.Count > 0)
                            {
                                foreach (System.Data.DataRow dR0 in dt4.Rows)
                                {
                                    // sLThua keeps only the last id read, the largest in this
                                    // ascending order. It is OR-ed into the ThongTinDiaChi query
                                    // near the end.
                                    sLThua = dR0["DiaChiId"].ToString();
                                    sB += "                        <DiaChiChuan>\n";
                                    sB += "                           <diaChiId>" + dR0["DiaChiId"].ToString() + "</diaChiId>\n";
                                    sB += "                        </DiaChiChuan>\n";
                                    isC = true;
                                }
                            }
                            dt4.Dispose();
                        }
                        sB += "                  </ThongTinDiaChiChuan>\n";
                        sB += "               </DC_ThuaDat>\n";
                        sB += "            </ThongTinThuaDat>\n";
                    }
                    else
                    {
                        // Snapshot branch: reads the stored ThuaTruocBienDong row for this
                        // BienDong and parses its noidung text as XML.
                        string ss = " select * ";
                        ss += "  From ThuaTruocBienDong "
                            + " Where BienDongID = " + sbien;
                        // Newest snapshot first; only that one is parsed.
                        ss += " order by  ThuaTruocBienDongID desc  ";
                        cls.ConnectDB(ss);
                        if (cls.oDataSet.Tables.Count > 0)
                        {
                            System.Data.DataTable dt1 = cls.oDataSet.Tables[0];
                            if (dt1.Rows.Count > 0)
                            {
                                System.Data.DataRow dr1 = dt1.Rows[0];
                                string noidung = dr1["noidung"].ToString().Trim();
                                // xmlToDS turns the stored text into a DataSet. The first row of
                                // its first table is read with ThuaDat column names, and DataRow
                                // throws for any name the table lacks.
                                System.Data.DataSet ds = xmlToDS(noidung);
                                System.Data.DataTable dt11 = ds.Tables[0];
                                if (dt11.Rows.Count > 0)
                                {
                                    System.Data.DataRow dr0 = ds.Tables[0].Rows[0];
                                    // Overwriting sddx switches the purpose, address-link and
                                    // ThongTinDiaChi queries to the snapshot's parcel id instead
                                    // of the one from the first query.
                                    sddx = dr0["thuaDatID"].ToString();
                                    stobando = dr0["SoHieuToBanDo"].ToString();
                                    sthuato_banda = dr0["SoThuTuThua"].ToString();
                                    stobando0 = dr0["SoHieuToBanDoCu"].ToString();
                                    sthuato_banda0 = dr0["SoThuTuThuaCu"].ToString();
                                    sdtich0 = dr0["DienTich"].ToString();
                                    sdtich01 = dr0["DienTichPhapLy"].ToString();
                                    sdiachi_nha = dr0["DiaChi"].ToString();
                                    sinsocu = dr0["InSoLieuCu"].ToString();
                                }
                                ds.Dispose();
                                dt11.Dispose();
                            }
                        }
                        // From here the element layout matches the live parcel branch exactly;
                        // only the source of the values differs. A change to the XML shape must be
                        // made in both branches.
                        sB += "            <ThongTinThuaDat>\n";
                        sB += "               <DC_ThuaDat>\n";
                        sB += "                  <thuaDatId>" + sddx + "</thuaDatId>\n";
                        sB += "                  <maXa>" + GlobalDefining.strMaXa +"</maXa>\n";
                        sB += "                  <soHieuToBanDo>" + stobando + "</soHieuToBanDo>\n";
                        sB += "                  <soThuTuThua>" + sthuato_banda + "</soThuTuThua>\n";
                        if (stobando0 != "")
                        {
                            sB += "                  <soHieuToBanDoCu>" + stobando0 + "</soHieuToBanDoCu>\n";
                        }
                        else
                        {
                            sB += "                  <soHieuToBanDoCu />\n";
                        }
                        if (sthuato_banda0 != "")
                        {
                            sB += "                  <soThuTuThuaCu>" + sthuato_banda0 + "</soThuTuThuaCu>\n";
                        }
                        else
                        {
                            sB += "                  <soThuTuThuaCu />\n";
                        }
                        sB += "                  <dienTich>" + sdtich0 + "</dienTich>\n";
                        sB += "                  <dienTichPhapLy>" + sdtich01 + "</dienTichPhapLy>\n";
                        sB += "                  <laDoiTuongChiemDat>0</laDoiTuongChiemDat>\n";
                        sB += "                  <diaChi>" + sdiachi_nha + "</diaChi>\n";
                        // Snapshot InSoLieuCu follows the same rule: only True or 1 becomes 1.
                        if (sinsocu == "True" || sinsocu == "1")
                        {
                            sB += "                  <inSoLieuCu>1</inSoLieuCu>\n";
                        }
                        else
                        {
                            sB += "                  <inSoLieuCu>0</inSoLieuCu>\n";
                        }
                        sB += "                  <ThongTinMucDichSuDung>\n";
                        // Same ilt switch as in the live branch, now driven by the sddx that may
                        // have come from the snapshot.
                        if (ilt == 0)
                        {
                            isC = false;
                            // Purposes are still read from current tables, even though the parcel
                            // fields came from a snapshot.
                            sSQL = " select a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
                            sSQL += " from DangKyThua b,  DaMucDichSuDung a, loaiMucDichSuDung c  Where a.daMucDichSuDungId = b.daMucDichSuDungId  ";
                            sSQL += " and a.loaiMucDichSuDungID = c.loaiMucDichSuDungID and b.thuaDatID = " + sddx;
                            sSQL += " and a.TrangThai = 1 and b.trangThai = 1  ";
                            sSQL += " Group by a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
                            sSQL += " order by  a.daMucDichSuDungId";
                            cls.ConnectDB(sSQL);
                            if (cls.oDataSet.Tables.Count > 0)
                            {
                                dt = cls.oDataSet.Tables[0];
                                // Numbering again starts at 1 for each call and follows purpose id
                                // order.
                                int iIndex = 1;
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (System.Data.DataRow dR0 in dt.Rows)
                                    {
                                        sB += "                     <DC_MucDichSuDung>\n";
                                        sB += "                        <mucDichSuDungId>" + dR0["daMucDichSuDungId"].ToString().Trim() + "</mucDichSuDungId>\n";
                                        sB += "                        <soThuTuMucDichSuDung>" + iIndex + "</soThuTuMucDichSuDung>\n";
                                        sB += "                        <maMucDichSuDung>" + dR0["kyHieuMucDich"].ToString().Trim() + "</maMucDichSuDung>\n";
                                        sB += "                        <maMucDichSuDungQuyHoach />\n";
                                        sB += "                        <dienTich>" + dR0["DienTich"].ToString().Trim() + "</dienTich>\n";
                                        sB += "                        <thoiHanSuDung>" + dR0["thoiHanSuDung"].ToString().Trim() + "</thoiHanSuDung>\n";

                                        sB += "                        <ThongTinNguonGocDat>\n";
                                        isC = false;
                                        sF = " select  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                                        sF += "  from DaMucDichSuDung a, nguonGocGiaoDat b, loaiNguonGocSuDungDat c  Where b.loaiNguonGocSuDungDatId = c.loaiNguonGocSuDungDatId  ";
                                        sF += " and a.DaMucDichSuDungID =  b.DaMucDichSuDungID ";
                                        sF += " and a.TrangThai = 1 and b.trangThai = 1 and c.TrangThai = 1  ";
                                        sF += " and a.daMucDichSuDungId = " + dR0["daMucDichSuDungId"].ToString();
                                        sF += " Group by  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                                        sF += " order by  nguonGocGiaoDatId";
                                        cls.ConnectDB(sF);
                                        if (cls.oDataSet.Tables.Count > 0)
                                        {
                                            System.Data.DataTable dt3 = cls.oDataSet.Tables[0];
                                            foreach (System.Data.DataRow dr0 in dt3.Rows)
                                            {
                                                if (dt3.Rows.Count > 0)
                                                {
                                                    string strMa = dr0["maNguonGocSuDungDat"].ToString().Trim();
                                                    if (strMa != "NCQ")
                                                    {
                                                        // Example: X-Y has one hyphen and is written whole.
                                                        // X-Y-Z-W has three, so GetDoituong gets X and
                                                        // nguonGoc is Y-Z-W.
                                                        int iCount = strMa.Split('-').Length - 1;
                                                        if (iCount < 2)
                                                        {    
                                                            sB += "                           <DC_NguonGocDat>\n";
                                                            sB += "                              <nguonGocDatId>" + dr0["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                            sB += "                              <nguonGoc>" + strMa + "</nguonGoc>\n";
                                                            sB += "                              <nguonGocChuyenQuyen />\n";
                                                            sB += "                              <nguonGocChiTiet />\n";
                                                            sB += "                              <dienTich />\n";
                                                            sB += "                           </DC_NguonGocDat>\n";
                                                        }
                                                        else
                                                        {
                                                            string[] s1 = strMa.Split('-');
                                                            strMa = strMa.Substring(s1[0].Length + 1).Trim();
                                                            string sndt = s1[0];
                                                            sB += "                           <DC_NguonGocDat>\n";
                                                            sB += "                              <nguonGocDatId>" + dr0["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                            sB += "                              <nguonGoc>" + strMa + "</nguonGoc>\n";
                                                            sB += "                              <nguonGocChuyenQuyen>" + GetDoituong(s1[0].ToString()) + "</nguonGocChuyenQuyen>\n";

                                                            sB += "                              <nguonGocChiTiet />\n";
                                                            sB += "                              <dienTich />\n";
                                                            sB += "                           </DC_NguonGocDat>\n";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // An NCQ origin here, as in the live branch, leaves
                                                        // nguonGoc empty and fills only nguonGocChuyenQuyen.
                                                        sB += "                           <DC_NguonGocDat>\n";
                                                        sB += "                              <nguonGocDatId>" + dr0["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                        sB += "                              <nguonGoc />\n";
                                                        sB += "                              <nguonGocChuyenQuyen>" + GetLoai_DangKy_TAIXA(dr0["maNguonGocSuDungDat"].ToString().Trim()) + "</nguonGocChuyenQuyen>\n";

                                                        sB += "                              <nguonGocChiTiet />\n";
                                                        sB += "                              <dienTich />\n";
                                                        sB += "                           </DC_NguonGocDat>\n";
                                                    }
                                                    isC = true;
                                                }

                                                if (pro.Value < 100)
                                                    pro.Value++;
                                                else
                                                    pro.Value = 0;
                                            }
                                            dt.Dispose();
                                        }
                                        // A purpose with no origin row keeps a single self-closing
                                        // origin element.
                                        if (!isC)
                                        {
                                            sB += "                           <DC_NguonGocDat />\n";
                                        }
                                        sB += "                        </ThongTinNguonGocDat>\n";
                                        sB += "                     </DC_MucDichSuDung>\n";
                                        iIndex = iIndex + 1;
                                        isC = true;
                                    }
                                    if (pro.Value < 100)
                                        pro.Value++;
                                    else
                                        pro.Value = 0;
                                }
                                dt.Dispose();

                            }
                            // Placeholder purpose, written only when the query returned no table
                            // or no row.
                            if (!isC)
                            {
                                sB += "                     <DC_MucDichSuDung>\n";
                                sB += "                        <mucDichSuDungId></mucDichSuDungId>\n";
                                sB += "                        <soThuTuMucDichSuDung>1</soThuTuMucDichSuDung>\n";
                                sB += "                        <maMucDichSuDung></maMucDichSuDung>\n";
                                sB += "                        <maMucDichSuDungQuyHoach />\n";
                                sB += "                        <dienTich></dienTich>\n";
                                sB += "                        <thoiHanSuDung></thoiHanSuDung>\n";

                                sB += "                        <ThongTinNguonGocDat>\n";
                                sB += "                           <DC_NguonGocDat>\n";
                                sB += "                              <nguonGocDatId></nguonGocDatId>\n";
                                sB += "                              <nguonGoc></nguonGoc>\n";
                                sB += "                              <nguonGocChuyenQuyen />\n";
                                sB += "                              <dienTich />\n";
                                sB += "                           </DC_NguonGocDat>\n";
                                sB += "                        </ThongTinNguonGocDat>\n";
                                sB += "                     </DC_MucDichSuDung>\n";
                            }
                        }
                        else
                        {
                            // Helper path for purposes when ilt is not 0; it is keyed on the
                            // BienDong, not on sddx.
                            string stb = GetBD_MDSD_TAIXA(sbien);
                            if (stb != "")
                            {
                                sB += stb;
                            }
                            else
                            {
                                sB += "                     <DC_MucDichSuDung />\n";
                            }
                        }
                        sB += "                  </ThongTinMucDichSuDung>\n";

                        sB += "                  <ThongTinDiaChiChuan>\n";
                        isC = false;
                        // Parcel address links use ascending DiaChiId, so sLThua again ends on the
                        // largest id.
                        sF = " select * from DiaChi a, LienKetDiaChi b Where  ";
                        sF += "  a.DiaChiID = b.DiaChiID and b.ThuaDatID =  " + sddx;
                        sF += " and a.TrangThai = 1 and b.trangThai = 1  ";
                        sF += " order by  a.DiaChiId ";
                        cls.ConnectDB(sF);
                        if (cls.oDataSet.Tables.Count > 0)
                        {
                            System.Data.DataTable dt4 = cls.oDataSet.Tables[0];
                            if (dt4.Rows.Count > 0)
                            {
                                foreach (System.Data.DataRow dR0 in dt4.Rows)
                                {
                                    sLThua = dR0["DiaChiId"].ToString();
                                    sB += "                        <DiaChiChuan>\n";
                                    sB += "                           <diaChiId>" + dR0["DiaChiId"].ToString() + "</diaChiId>\n";
                                    sB += "                        </DiaChiChuan>\n";
                                    isC = true;
                                }
                            }
                            dt4.Dispose();
                        }
                        sB += "                  </ThongTinDiaChiChuan>\n";
                        sB += "               </DC_ThuaDat>\n";
                        sB += "            </ThongTinThuaDat>\n";
                    }
                    // The eight asset sub-sections after the parcel are always written empty, and
                    // ThongTinTaiSan is closed after them.
                    sB += "            <ThongTinNhaRiengLe />\n";
                    sB += "            <ThongTinKhuChungCu />\n";
                    sB += "            <ThongTinNhaChungCu />\n";
                    sB += "            <ThongTinCanHo />\n";
                    sB += "            <ThongTinCongTrinhXayDung />\n";
                    sB += "            <ThongTinCongTrinhNgam />\n";
                    sB += "            <ThongTinRungTrong />\n";
                    sB += "            <ThongTinCayLauNam />\n";
                    sB += "            </ThongTinTaiSan>\n";

                    // Owner section: iloai chooses between live Nguoi rows and NguoiTruocBienDong
                    // snapshots. soThuTu chooses between the individual layout, with
                    // ThongTinCaNhan plus spouse or household blocks, and the organization layout,
                    // ThongTinToChuc.
                    sB += "            <ThongTinChu>\n";
                    isC = false;
                    // isx records whether ThongTinToChuc was already written with content. When it
                    // is false, an empty ThongTinToChuc is appended after the branch, so
                    // individual owners also get one.
                    bool isx = false;
                    // iNguoiid is the first person's id, iNguoiid0 the id given to the second
                    // person, hgd whether that second person was written, and isVoChong whether
                    // the first person's gioiTinh was 1. All keep the values of the last row
                    // processed.
                    long iNguoiid = 0; long iNguoiid0 = 0; bool hgd = false; bool isVoChong = true;
                    if (iloai == 0)
                    {
                        // Loads the person from the first query's NguoiID, including the
                        // second-person columns with the suffix 2.
                        sSQL = " select NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,  ";
                        sSQL += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2, LoaiDoiTuongID  ";
                        sSQL += " from Nguoi   Where ";
                        sSQL += " NguoiID = " + dr["NguoiID"].ToString();
                        sSQL += " Group by TrangThai, NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,  ";
                        sSQL += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2 , LoaiDoiTuongID ";
                        sSQL += " order by TrangThai DESC,  NguoiID desc ";
                        cls.ConnectDB(sSQL);
                        // Categories 0, 1 and 2 use the individual layout; 3 and 4 go to the
                        // organization layout in the else branch.
                        if (soThuTu == 0 || soThuTu == 1 || soThuTu == 2)
                        {
                            string sdchi = "";
                            if (cls.oDataSet.Tables.Count > 0)
                            {
                                dt = cls.oDataSet.Tables[0];
                                int iIndex = 1;
                                if (dt.Rows.Count > 0)
                                {

                                    foreach (System.Data.DataRow dr0 in dt.Rows)
                                    {
                                        // If NguoiId does not parse as a long, iNguoiid becomes 0,
                                        // and the spouse and household ids below are built from 0.
                                        long.TryParse(dr0["NguoiId"].ToString(), out iNguoiid);
                                        sdantoc = dr0["dantocID"].ToString().Trim();
                                        sdchi = dr0["diaChi"].ToString().Trim();
                                        // Get_DoiTuong maps the raw LoaiDoiTuongID to the value
                                        // written as loaiDoiTuongSuDungDat.
                                        string sloondoituong = Get_DoiTuong(dr0["LoaiDoiTuongID"].ToString());

                                        sB += "               <ThongTinCaNhan>\n";
                                        sB += "                  <DC_CaNhan>\n";
                                        sB += "                     <caNhanId>" + dr0["NguoiId"].ToString() + "</caNhanId>\n"; ;
                                        sB += "                     <loaiDoiTuongSuDungDat>" + sloondoituong + "</loaiDoiTuongSuDungDat>\n"; ;
                                        sB += "                     <hoTen>" + dr0["HoTen"].ToString().Trim() + "</hoTen>\n";
                                        sB += "                     <ngaySinh />\n";
                                        sB += "                     <namSinh>" + dr0["namSinh"].ToString().Trim() + "</namSinh>\n";
                                        // gioiTinh True or 1 writes 1 and places the first person
                                        // in the chongId slot later; anything else writes 0 and
                                        // places the first person in voId.
                                        if (dr0["gioiTinh"].ToString() == "True" || dr0["gioiTinh"].ToString() == "1")
                                        {
                                            sB += "                     <gioiTinh>1</gioiTinh>\n";
                                            isVoChong = true;
                                        }
                                        else
                                        {
                                            sB += "                     <gioiTinh>0</gioiTinh>\n";
                                            isVoChong = false;
                                        }
                                        sB += "                     <maSoThue></maSoThue>\n";
                                        // quocTichId is always VNM for individuals in this output.
                                        sB += "                     <quocTichId>VNM</quocTichId>\n";
                                        sB += "                     <danTocId>" + sdantoc + "</danTocId>\n";
                                        sB += "                     <diaChi>" + sdchi + "</diaChi>\n";
                                        sB += "                     <ThongTinDiaChiChuan>\n";
                                        isC = false;
                                        // Reads the standard addresses linked to this person.
                                        // sdtho keeps the last one, the largest id here, and it is
                                        // OR-ed into the final ThongTinDiaChi query.
                                        sF = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                        sF += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + dr0["NguoiID"].ToString();
                                        sF += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                        sF += " order by  a.DiaChiId";
                                        cls.ConnectDB(sF);
                                        if (cls.oDataSet.Tables.Count > 0)
                                        {
                                            System.Data.DataTable dt4 = cls.oDataSet.Tables[0];
                                            if (dt4.Rows.Count > 0)
                                            {
                                                foreach (System.Data.DataRow dR0 in dt4.Rows)
                                                {
                                                    sB += "                        <DiaChiChuan>\n";
                                                    sB += "                           <diaChiId>" + dR0["DiaChiId"].ToString() + "</diaChiId>\n";
                                                    sB += "                        </DiaChiChuan>\n";
                                                    isC = true;
                                                    sdtho = dR0["DiaChiId"].ToString();
                                                }
                                            }
                                            dt4.Dispose();
                                        }
                                        sB += "                     </ThongTinDiaChiChuan>\n";
                                        sB += "                     <ThongTinGiayToTuyThan>\n";
                                        isC = false;
                                        // Identity papers of the first person are the active
                                        // ThongTinBoSung rows with laThongTinCuaChuThe 1.
                                        sF = " select * from ThongTinBoSung Where  ";
                                        sF += "  NguoiID =  " + dr0["NguoiID"].ToString();
                                        sF += " and TrangThai = 1 and laThongTinCuaChuThe = 1 ";
                                        sF += " order by  ThongTinBoSungId";
                                        cls.ConnectDB(sF);
                                        if (cls.oDataSet.Tables.Count > 0)
                                        {
                                            System.Data.DataTable dt5 = cls.oDataSet.Tables[0];
                                            if (dt5.Rows.Count > 0)
                                            {
                                                foreach (System.Data.DataRow dr3 in dt5.Rows)
                                                {
                                                    sB += "                        <DC_GiayToTuyThan>\n";
                                                    sB += "                           <giayToTuyThanId>" + dr3["ThongTinBoSungId"].ToString().Trim() + "</giayToTuyThanId>\n";
                                                    sB += "                           <loaiGiayToTuyThan>" + dr3["loaiGiayTo"].ToString().Trim() + "</loaiGiayToTuyThan>\n";
                                                    sB += "                           <soGiayTo>" + dr3["SoGiayTo"].ToString() + "</soGiayTo>\n";
                                                    // ngayCap follows the same rule as the other dates:
                                                    // empty stays empty, and unreadable prints
                                                    // 01/01/0001.
                                                    if (dr3["ngayCap"].ToString() != "")
                                                    {
                                                        DateTime.TryParse(dr3["ngayCap"].ToString(), out dd);
                                                        sB += "                           <ngayCap>" + dd.ToString("dd/MM/yyyy").Trim() + "</ngayCap>\n";
                                                    }
                                                    else
                                                    {
                                                        sB += "                           <ngayCap></ngayCap>\n";
                                                    }
                                                    sB += "                           <noiCap>" + dr3["noiCap"].ToString().Trim() + "</noiCap>\n";
                                                    sB += "                        </DC_GiayToTuyThan>\n";
                                                    isC = true;
                                                }
                                            }
                                            dt5.Dispose();
                                        }
                                        // A person with no identity paper gets one self-closing
                                        // DC_GiayToTuyThan.
                                        if (!isC)
                                        {
                                            sB += "                     <DC_GiayToTuyThan />\n";
                                        }
                                        sB += "                     </ThongTinGiayToTuyThan>\n";
                                        sB += "                  </DC_CaNhan>\n";
                                        iIndex = iIndex + 1;
                                        // isC is forced true after each person, so the placeholder
                                        // person further down is skipped.
                                        isC = true;
                                        
                                        sB += "               </ThongTinCaNhan>\n";
                                        // A non-empty HoTen2 means the same Nguoi row holds a
                                        // second person, who is written as a separate DC_CaNhan.
                                        if (dr0["HoTen2"].ToString() != "")
                                        {
                                            // The second person has no row of their own, so their
                                            // id is add_no plus the first person's id: for NguoiId
                                            // 57 it is add_no + 57. This id is what voId, chongId
                                            // or voChongChuHoId refer to.
                                            iNguoiid0 = add_no + iNguoiid;
                                            hgd = true;
                                            // sdantoc is reused and now holds the second person's
                                            // dantocID2.
                                            sdantoc = dr0["dantocID2"].ToString().Trim();
                                            sB += "               <ThongTinCaNhan>\n";
                                            sB += "                  <DC_CaNhan>\n";
                                            sB += "                     <caNhanId>" + iNguoiid0 + "</caNhanId>\n";
                                            // The second person's name, birth year and address are
                                            // written untrimmed, unlike the first person's.
                                            sB += "                     <hoTen>" + dr0["HoTen2"].ToString() + "</hoTen>\n";
                                            sB += "                     <ngaySinh />\n";
                                            sB += "                     <namSinh>" + dr0["namSinh2"].ToString() + "</namSinh>\n";
                                            if (dr0["gioiTinh2"].ToString() == "True" || dr0["gioiTinh2"].ToString() == "1")
                                            {
                                                sB += "                     <gioiTinh>1</gioiTinh>\n";
                                            }
                                            else
                                            {
                                                sB += "                     <gioiTinh>0</gioiTinh>\n";
                                            }
                                            sB += "                     <maSoThue></maSoThue>\n";
                                            sB += "                     <quocTichId>VNM</quocTichId>\n";
                                            sB += "                     <danTocId>" + sdantoc + "</danTocId>\n";
                                            sB += "                     <diaChi>" + dr0["diaChi2"].ToString() + "</diaChi>\n";
                                            sB += "                     <ThongTinGiayToTuyThan>\n";
                                            isC = false;
                                            sF = " select * from ThongTinBoSung Where  ";
                                            sF += "  NguoiID =  " + dr0["NguoiID"].ToString();
                                            // The second person's papers share the first person's
                                            // NguoiID and are told apart by laThongTinCuaChuThe 0.
                                            sF += " and TrangThai = 1  and laThongTinCuaChuThe = 0 ";
                                            sF += " order by  ThongTinBoSungId";
                                            cls.ConnectDB(sF);
                                            if (cls.oDataSet.Tables.Count > 0)
                                            {
                                                System.Data.DataTable dt5 = cls.oDataSet.Tables[0];
                                                if (dt5.Rows.Count > 0)
                                                {
                                                    foreach (System.Data.DataRow dr3 in dt5.Rows)
                                                    {
                                                        sB += "                        <DC_GiayToTuyThan>\n";
                                                        sB += "                           <giayToTuyThanId>" + dr3["ThongTinBoSungId"].ToString() + "</giayToTuyThanId>\n";
                                                        sB += "                           <loaiGiayToTuyThan>" + dr3["loaiGiayTo"].ToString() + "</loaiGiayToTuyThan>\n";
                                                        sB += "                           <soGiayTo>" + dr3["SoGiayTo"].ToString() + "</soGiayTo>\n";
                                                        if (dr3["ngayCap"].ToString() != "")
                                                        {
                                                            DateTime.TryParse(dr3["ngayCap"].ToString(), out dd);
                                                            sB += "                           <ngayCap>" + dd.ToString("dd/MM/yyyy") + "</ngayCap>\n";
                                                        }
                                                        else
                                                        {
                                                            sB += "                           <ngayCap></ngayCap>\n";
                                                        }
                                                        sB += "                           <noiCap>" + dr3["noiCap"].ToString() + "</noiCap>\n";
                                                        sB += "                        </DC_GiayToTuyThan>\n";
                                                        isC = true;
                                                    }
                                                }
                                                dt5.Dispose();
                                            }
                                            if (!isC)
                                            {
                                                sB += "                     <DC_GiayToTuyThan />\n";
                                            }
                                            sB += "                     </ThongTinGiayToTuyThan>\n";
                                            // The second person's standard address list is always
                                            // a single empty DiaChiChuan; no lookup is made.
                                            sB += "                     <ThongTinDiaChiChuan>\n";
                                            sB += "                        <DiaChiChuan />\n";
                                            sB += "                     </ThongTinDiaChiChuan>\n";
                                            sB += "                  </DC_CaNhan>\n";
                                            iIndex = iIndex + 1;
                                            isC = true;

                                            sB += "               </ThongTinCaNhan>\n";
                                        }

                                    }
                                    if (pro.Value < 100)
                                        pro.Value++;
                                    else
                                        pro.Value = 0;
                                }
                                dt.Dispose();
                            }


                            // When no person row came back, one placeholder DC_CaNhan with empty
                            // values, gioiTinh 0 and danTocId 1 keeps the section non-empty.
                            if (!isC)
                            {
                                sB += "               <ThongTinCaNhan>\n";
                                sB += "                  <DC_CaNhan>\n";
                                sB += "                     <caNhanId></caNhanId>\n";
                                sB += "                     <hoTen></hoTen>\n";
                                sB += "                     <namSinh></namSinh>\n";
                                sB += "                     <gioiTinh>0</gioiTinh>\n";
                                sB += "                     <quocTichId>VNM</quocTichId>\n";
                                sB += "                     <danTocId>1</danTocId>\n";
                                sB += "                     <diaChi></diaChi>\n";
                                sB += "                     <ThongTinGiayToTuyThan>\n";
                                sB += "                        <DC_GiayToTuyThan>\n";
                                sB += "                           <giayToTuyThanId></giayToTuyThanId>\n";
                                sB += "                           <loaiGiayToTuyThan></loaiGiayToTuyThan>\n";
                                sB += "                           <soGiayTo></soGiayTo>\n";
                                sB += "                           <ngayCap></ngayCap>\n";
                                sB += "                           <noiCap></noiCap>\n";
                                sB += "                        </DC_GiayToTuyThan>\n";
                                sB += "                     </ThongTinGiayToTuyThan>\n";
                                sB += "                     <ThongTinDiaChiChuan>\n";
                                sB += "                        <DiaChiChuan>\n";
                                sB += "                           <diaChiId></diaChiId>\n";
                                sB += "                        </DiaChiChuan>\n";
                                sB += "                     </ThongTinDiaChiChuan>\n";
                                sB += "                  </DC_CaNhan>\n";
                                sB += "               </ThongTinCaNhan>\n";
                            }
                            // Category 1 writes a spouse pair. With first person id 57 and
                            // gioiTinh 1, voId is add_no + 57 and chongId is 57; with gioiTinh 0
                            // the two swap. voChongId is always the first person's id. If no
                            // second person was written, iNguoiid0 is still 0 and 0 is output.
                            if (soThuTu == 1)
                            {
                                sB += "               <ThongTinVoChong>\n";
                                sB += "                     <DC_VoChong>\n";
                                sB += "                     <voChongId>" + iNguoiid + "</voChongId>\n";
                                if (isVoChong)
                                {
                                    sB += "                     <voId>" + iNguoiid0 + "</voId>\n";
                                    sB += "                     <chongId>" + iNguoiid + "</chongId>\n";
                                }
                                else
                                {
                                    sB += "                     <voId>" + iNguoiid + "</voId>\n";
                                    sB += "                     <chongId>" + iNguoiid0 + "</chongId>\n";
                                }
                                sB += "                     </DC_VoChong>\n";
                                sB += "               </ThongTinVoChong>\n";
                            }
                            else
                                if (soThuTu == 2)
                                {
                                    // Category 2 writes a household whose id and head are both the
                                    // first person's id; voChongChuHoId is filled only when a
                                    // second person was written.
                                    sB += "               <ThongTinHoGiaDinh>\n";
                                    sB += "                  <DC_HoGiaDinh>\n";
                                    sB += "                     <hoGiaDinhId>" + iNguoiid + "</hoGiaDinhId>\n";
                                    sB += "                     <chuHoId>" + iNguoiid + "</chuHoId>\n";
                                    if (hgd)
                                    {
                                        sB += "                     <voChongChuHoId>" + iNguoiid0 + "</voChongChuHoId>\n";
                                    }
                                    else
                                    {
                                        sB += "                     <voChongChuHoId />\n";
                                    }
                                    // sdchi is the diaChi text of the last person row read.
                                    sB += "                     <diaChi>" + sdchi + "</diaChi>\n";
                                    sB += "                     <ThanhVienHoGiaDinh />\n";
                                    sB += "                  </DC_HoGiaDinh>\n";
                                    sB += "               </ThongTinHoGiaDinh>\n";
                                }
                                else
                                {
                                    // Category 0, a single individual, writes both relationship
                                    // sections empty.
                                    sB += "               <ThongTinVoChong />\n";
                                    sB += "               <ThongTinHoGiaDinh />\n";
                                }
                        }
                        else
                        {
                            // Organization layout for categories 3 and 4: the three individual
                            // sections are written empty, and each person row becomes a DC_ToChuc.
                            sB += "               <ThongTinCaNhan />\n";
                            sB += "               <ThongTinVoChong />\n";
                            sB += "               <ThongTinHoGiaDinh />\n";
                            isC = false;
                            if (cls.oDataSet.Tables.Count > 0)
                            {
                                dt = cls.oDataSet.Tables[0];
                                int iIndex = 1;
                                if (dt.Rows.Count > 0)
                                {
                                    // isx is set before any element is written, so the trailing
                                    // empty ThongTinToChuc is not added after a filled one.
                                    isx = true;
                                    sB += "               <ThongTinToChuc>\n";
                                    foreach (System.Data.DataRow dr0 in dt.Rows)
                                    {
                                        sdantoc = dr0["dantocID"].ToString().Trim();
                                        string sloondoituong = Get_DoiTuong(dr0["LoaiDoiTuongID"].ToString());
                                        sB += "                     <DC_ToChuc>\n";
                                        sB += "                        <toChucId>" + dr0["NguoiId"].ToString() + "</toChucId>\n";
                                        sB += "                        <loaiDoiTuongSuDungDat>" + sloondoituong + "</loaiDoiTuongSuDungDat>\n";
                                        // An ampersand in the organization name is replaced with
                                        // và, because a bare ampersand is not well-formed in the
                                        // hand-built XML.
                                        sB += "                        <tenToChuc>" + dr0["HoTen"].ToString().Trim().Replace("&", "và") + "</tenToChuc>\n";
                                        sB += "                        <tenVietTat />\n";
                                        sB += "                        <tenToChucTa />\n";
                                        sB += "                        <nguoiDaiDienId />\n";
                                        sB += "                        <soQuyetDinh />\n";
                                        sB += "                        <ngayQuyetDinh />\n";
                                        sB += "                        <loaiQuyetDinhThanhLap />\n";
                                        sB += "                        <maDoanhNghiep />\n";
                                        sB += "                        <maSoThue />\n";
                                        // loaiToChuc repeats the mapped type already written as
                                        // loaiDoiTuongSuDungDat.
                                        sB += "                        <loaiToChuc>" + sloondoituong + "</loaiToChuc>\n";
                                        sB += "                        <diaChi>" + dr0["diaChi"].ToString().Trim() + "</diaChi>\n";
                                        sB += "                     <ThongTinDiaChiChuan>\n";
                                        isC = false;
                                        sF = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                        sF += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + dr0["NguoiID"].ToString();
                                        sF += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                        // Organization addresses are read in descending id order,
                                        // so sdtho ends on the smallest linked id, unlike in the
                                        // individual case.
                                        sF += " order by  a.DiaChiId desc ";
                                        cls.ConnectDB(sF);
                                        if (cls.oDataSet.Tables.Count > 0)
                                        {
                                            System.Data.DataTable dt4 = cls.oDataSet.Tables[0];
                                            if (dt4.Rows.Count > 0)
                                            {
                                                foreach (System.Data.DataRow dR0 in dt4.Rows)
                                                {
                                                    sB += "                        <DiaChiChuan>\n";
                                                    sB += "                           <diaChiId>" + dR0["DiaChiId"].ToString() + "</diaChiId>\n";
                                                    sB += "                        </DiaChiChuan>\n";
                                                    isC = true;
                                                    sdtho = dR0["DiaChiId"].ToString();
                                                }
                                            }
                                            dt4.Dispose();
                                        }
                                        sB += "                     </ThongTinDiaChiChuan>\n";

                                        sB += "                     </DC_ToChuc>\n";
                                        iIndex = iIndex + 1;
                                        isC = true;
                                    }
                                    sB += "               </ThongTinToChuc>\n";
                                    if (pro.Value < 100)
                                        pro.Value++;
                                    else
                                        pro.Value = 0;
                                }
                                dt.Dispose();
                            }
                            // isC still false here means no organization element was written by
                            // the loop.
                            if (!isC)
                            {

                                sB += "               <ThongTinToChuc />\n";

                            }
                        }
                        // For individuals isx is never set, so this writes the empty
                        // ThongTinToChuc they need; it also runs when the organization query
                        // returned nothing.
                        if (!isx)
                        {

                            sB += "               <ThongTinToChuc />\n";
                        }
                    }
                    else
                    {
                        // Snapshot owner branch: each NguoiTruocBienDong row for this BienDong,
                        // newest first, holds one person as XML in noidung, and each is written.
                        sSQL = " select *  ";
                        sSQL += " from NguoiTruocBienDong   Where ";
                        sSQL += " BienDongID = " + sbien;
                        sSQL += " order by  NguoiTruocBienDongID desc ";
                        cls.ConnectDB(sSQL);
                        // Same category switch as in the live branch, using the soThuTu computed
                        // from current registrations on the parcel.
                        if (soThuTu == 0 || soThuTu == 1 || soThuTu == 2)
                        {
                            string sdchi = "";
                            if (cls.oDataSet.Tables.Count > 0)
                            {
                                dt = cls.oDataSet.Tables[0];
                                int iIndex = 1;
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (System.Data.DataRow dr0 in dt.Rows)
                                    {
                                        // Each snapshot is parsed separately; its first row
                                        // provides the person fields under the same column names
                                        // as Nguoi.
                                        string snd = dr0["noidung"].ToString().Trim();
                                        System.Data.DataSet ds = xmlToDS(snd);
                                        System.Data.DataTable dt1 = ds.Tables[0];
                                        if (dt1.Rows.Count > 0)
                                        {
                                            System.Data.DataRow dr1 = ds.Tables[0].Rows[0];
                                            long.TryParse(dr1["NguoiId"].ToString(), out iNguoiid);
                                            sdantoc = dr1["dantocID"].ToString().Trim();
                                            // sdchi and iNguoiid are overwritten by each snapshot,
                                            // so the household and spouse blocks use the last one
                                            // processed.
                                            sdchi = dr1["diaChi"].ToString().Trim();
                                            string sloondoituong = Get_DoiTuong(dr1["LoaiDoiTuongID"].ToString());

                                            sB += "               <ThongTinCaNhan>\n";
                                            sB += "                  <DC_CaNhan>\n";
                                            sB += "                     <caNhanId>" + dr1["NguoiId"].ToString() + "</caNhanId>\n"; ;
                                            sB += "                     <loaiDoiTuongSuDungDat>" + sloondoituong + "</loaiDoiTuongSuDungDat>\n"; ;
                                            sB += "                     <hoTen>" + dr1["HoTen"].ToString().Trim() + "</hoTen>\n";
                                            sB += "                     <ngaySinh />\n";
                                            sB += "                     <namSinh>" + dr1["namSinh"].ToString().Trim() + "</namSinh>\n";
                                            if (dr1["gioiTinh"].ToString() == "True" || dr1["gioiTinh"].ToString() == "1")
                                            {
                                                sB += "                     <gioiTinh>1</gioiTinh>\n";
                                                isVoChong = true;
                                            }
                                            else
                                            {
                                                sB += "                     <gioiTinh>0</gioiTinh>\n";
                                                isVoChong = false;
                                            }
                                            sB += "                     <maSoThue></maSoThue>\n";
                                            sB += "                     <quocTichId>VNM</quocTichId>\n";
                                            sB += "                     <danTocId>" + sdantoc + "</danTocId>\n";
                                            sB += "                     <diaChi>" + sdchi + "</diaChi>\n";
                                            sB += "                     <ThongTinDiaChiChuan>\n";
                                            isC = false;
                                            sF = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                            // The address lookup keys on the NguoiID column of the
                                            // NguoiTruocBienDong row itself, while the identity
                                            // papers below key on the NguoiID inside the snapshot.
                                            sF += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + dr0["NguoiID"].ToString();
                                            sF += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                            sF += " order by  a.DiaChiId";
                                            cls.ConnectDB(sF);
                                            if (cls.oDataSet.Tables.Count > 0)
                                            {
                                                System.Data.DataTable dt4 = cls.oDataSet.Tables[0];
                                                if (dt4.Rows.Count > 0)
                                                {
                                                    foreach (System.Data.DataRow dR0 in dt4.Rows)
                                                    {
                                                        sB += "                        <DiaChiChuan>\n";
                                                        sB += "                           <diaChiId>" + dR0["DiaChiId"].ToString() + "</diaChiId>\n";
                                                        sB += "                        </DiaChiChuan>\n";
                                                        isC = true;
                                                        sdtho = dR0["DiaChiId"].ToString();
                                                    }
                                                }
                                                dt4.Dispose();
                                            }
                                            sB += "                     </ThongTinDiaChiChuan>\n";
                                            sB += "                     <ThongTinGiayToTuyThan>\n";
                                            isC = false;
                                            sF = " select * from ThongTinBoSung Where  ";
                                            // Papers are read from current ThongTinBoSung rows for
                                            // the snapshot's NguoiID, not from the snapshot.
                                            sF += "  NguoiID =  " + dr1["NguoiID"].ToString();
                                            sF += " and TrangThai = 1 and laThongTinCuaChuThe = 1 ";
                                            sF += " order by  ThongTinBoSungId";
                                            cls.ConnectDB(sF);
                                            if (cls.oDataSet.Tables.Count > 0)
                                            {
                                                System.Data.DataTable dt5 = cls.oDataSet.Tables[0];
                                                if (dt5.Rows.Count > 0)
                                                {
                                                    foreach (System.Data.DataRow dr3 in dt5.Rows)
                                                    {
                                                        sB += "                        <DC_GiayToTuyThan>\n";
                                                        sB += "                           <giayToTuyThanId>" + dr3["ThongTinBoSungId"].ToString().Trim() + "</giayToTuyThanId>\n";
                                                        sB += "                           <loaiGiayToTuyThan>" + dr3["loaiGiayTo"].ToString().Trim() + "</loaiGiayToTuyThan>\n";
                                                        sB += "                           <soGiayTo>" + dr3["SoGiayTo"].ToString() + "</soGiayTo>\n";
                                                        if (dr3["ngayCap"].ToString() != "")
                                                        {
                                                            DateTime.TryParse(dr3["ngayCap"].ToString(), out dd);
                                                            sB += "                           <ngayCap>" + dd.ToString("dd/MM/yyyy").Trim() + "</ngayCap>\n";
                                                        }
                                                        else
                                                        {
                                                            sB += "                           <ngayCap></ngayCap>\n";
                                                        }
                                                        sB += "                           <noiCap>" + dr3["noiCap"].ToString().Trim() + "</noiCap>\n";
                                                        sB += "                        </DC_GiayToTuyThan>\n";
                                                        isC = true;
                                                    }
                                                }
                                                dt5.Dispose();
                                            }
                                            if (!isC)
                                            {
                                                sB += "                     <DC_GiayToTuyThan />\n";
                                            }
                                            sB += "                     </ThongTinGiayToTuyThan>\n";
                                            sB += "                  </DC_CaNhan>\n";
                                            iIndex = iIndex + 1;
                                            isC = true;

                                            sB += "               </ThongTinCaNhan>\n";

                                            // A snapshot may lack the second-person columns;
                                            // checking Columns.Contains first avoids the exception
                                            // DataRow throws for an unknown column name.
                                            System.Data.DataColumnCollection columns= dt1.Columns;
                                            if (columns.Contains("HoTen2"))
                                            {


                                                if (dr1["HoTen2"].ToString() != "")
                                                {
                                                    // Same derived-id rule as in the live branch, using
                                                    // the snapshot's NguoiId.
                                                    iNguoiid0 = add_no + iNguoiid;
                                                    hgd = true;
                                                    sdantoc = dr1["dantocID2"].ToString().Trim();
                                                    sB += "               <ThongTinCaNhan>\n";
                                                    sB += "                  <DC_CaNhan>\n";
                                                    sB += "                     <caNhanId>" + iNguoiid0 + "</caNhanId>\n";
                                                    sB += "                     <hoTen>" + dr1["HoTen2"].ToString() + "</hoTen>\n";
                                                    sB += "                     <ngaySinh />\n";
                                                    sB += "                     <namSinh>" + dr1["namSinh2"].ToString() + "</namSinh>\n";
                                                    if (dr1["gioiTinh2"].ToString() == "True" || dr1["gioiTinh2"].ToString() == "1")
                                                    {
                                                        sB += "                     <gioiTinh>1</gioiTinh>\n";
                                                    }
                                                    else
                                                    {
                                                        sB += "                     <gioiTinh>0</gioiTinh>\n";
                                                    }
                                                    sB += "                     <maSoThue></maSoThue>\n";
                                                    sB += "                     <quocTichId>VNM</quocTichId>\n";
                                                    sB += "                     <danTocId>" + sdantoc + "</danTocId>\n";
                                                    sB += "                     <diaChi>" + dr1["diaChi2"].ToString() + "</diaChi>\n";
                                                    sB += "                     <ThongTinGiayToTuyThan>\n";
                                                    isC = false;
                                                    sF = " select * from ThongTinBoSung Where  ";
                                                    sF += "  NguoiID =  " + dr1["NguoiID"].ToString();
                                                    sF += " and TrangThai = 1  and laThongTinCuaChuThe = 0 ";
                                                    sF += " order by  ThongTinBoSungId";
                                                    cls.ConnectDB(sF);
                                                    if (cls.oDataSet.Tables.Count > 0)
                                                    {
                                                        System.Data.DataTable dt5 = cls.oDataSet.Tables[0];
                                                        if (dt5.Rows.Count > 0)
                                                        {
                                                            foreach (System.Data.DataRow dr3 in dt5.Rows)
                                                            {
                                                                sB += "                        <DC_GiayToTuyThan>\n";
                                                                sB += "                           <giayToTuyThanId>" + dr3["ThongTinBoSungId"].ToString() + "</giayToTuyThanId>\n";
                                                                sB += "                           <loaiGiayToTuyThan>" + dr3["loaiGiayTo"].ToString() + "</loaiGiayToTuyThan>\n";
                                                                sB += "                           <soGiayTo>" + dr3["SoGiayTo"].ToString() + "</soGiayTo>\n";
                                                                if (dr3["ngayCap"].ToString() != "")
                                                                {
                                                                    DateTime.TryParse(dr3["ngayCap"].ToString(), out dd);
                                                                    sB += "                           <ngayCap>" + dd.ToString("dd/MM/yyyy") + "</ngayCap>\n";
                                                                }
                                                                else
                                                                {
                                                                    sB += "                           <ngayCap></ngayCap>\n";
                                                                }
                                                                sB += "                           <noiCap>" + dr3["noiCap"].ToString() + "</noiCap>\n";
                                                                sB += "                        </DC_GiayToTuyThan>\n";
                                                                isC = true;
                                                            }
                                                        }
                                                        dt5.Dispose();
                                                    }
                                                    if (!isC)
                                                    {
                                                        sB += "                     <DC_GiayToTuyThan />\n";
                                                    }
                                                    sB += "                     </ThongTinGiayToTuyThan>\n";
                                                    sB += "                     <ThongTinDiaChiChuan>\n";
                                                    sB += "                        <DiaChiChuan />\n";
                                                    sB += "                     </ThongTinDiaChiChuan>\n";
                                                    sB += "                  </DC_CaNhan>\n";
                                                    iIndex = iIndex + 1;
                                                    isC = true;
                                                    sB += "               </ThongTinCaNhan>\n";
                                                }
                                            }

                                           
                                        }
                                        ds.Dispose();
                                        dt1.Dispose();

                                    }
                                    // The counter moves once for the whole snapshot list.
                                    if (pro.Value < 100)
                                        pro.Value++;
                                    else
                                        pro.Value = 0;
                                }
                                dt.Dispose();
                            }


                            // Placeholder person when no snapshot produced a DC_CaNhan, including
                            // when every snapshot's XML had no data row.
                            if (!isC)
                            {
                                sB += "               <ThongTinCaNhan>\n";
                                sB += "                  <DC_CaNhan>\n";
                                sB += "                     <caNhanId></caNhanId>\n";
                                sB += "                     <hoTen></hoTen>\n";
                                sB += "                     <namSinh></namSinh>\n";
                                sB += "                     <gioiTinh>0</gioiTinh>\n";
                                sB += "                     <quocTichId>VNM</quocTichId>\n";
                                sB += "                     <danTocId>1</danTocId>\n";
                                sB += "                     <diaChi></diaChi>\n";
                                sB += "                     <ThongTinGiayToTuyThan>\n";
                                sB += "                        <DC_GiayToTuyThan>\n";
                                sB += "                           <giayToTuyThanId></giayToTuyThanId>\n";
                                sB += "                           <loaiGiayToTuyThan></loaiGiayToTuyThan>\n";
                                sB += "                           <soGiayTo></soGiayTo>\n";
                                sB += "                           <ngayCap></ngayCap>\n";
                                sB += "                           <noiCap></noiCap>\n";
                                sB += "                        </DC_GiayToTuyThan>\n";
                                sB += "                     </ThongTinGiayToTuyThan>\n";
                                sB += "                     <ThongTinDiaChiChuan>\n";
                                sB += "                        <DiaChiChuan>\n";
                                sB += "                           <diaChiId></diaChiId>\n";
                                sB += "                        </DiaChiChuan>\n";
                                sB += "                     </ThongTinDiaChiChuan>\n";
                                sB += "                  </DC_CaNhan>\n";
                                sB += "               </ThongTinCaNhan>\n";
                            }
                            // Spouse and household blocks use the id and gender of the last
                            // snapshot processed, as in the live branch.
                            if (soThuTu == 1)
                            {
                                sB += "               <ThongTinVoChong>\n";
                                sB += "                     <DC_VoChong>\n";
                                sB += "                     <voChongId>" + iNguoiid + "</voChongId>\n";
                                if (isVoChong)
                                {
                                    sB += "                     <voId>" + iNguoiid0 + "</voId>\n";
                                    sB += "                     <chongId>" + iNguoiid + "</chongId>\n";
                                }
                                else
                                {
                                    sB += "                     <voId>" + iNguoiid + "</voId>\n";
                                    sB += "                     <chongId>" + iNguoiid0 + "</chongId>\n";
                                }
                                sB += "                     </DC_VoChong>\n";
                                sB += "               </ThongTinVoChong>\n";
                            }
                            else
                                if (soThuTu == 2)
                                {
                                    sB += "               <ThongTinHoGiaDinh>\n";
                                    sB += "                  <DC_HoGiaDinh>\n";
                                    sB += "                     <hoGiaDinhId>" + iNguoiid + "</hoGiaDinhId>\n";
                                    sB += "                     <chuHoId>" + iNguoiid + "</chuHoId>\n";
                                    if (hgd)
                                    {
                                        sB += "                     <voChongChuHoId>" + iNguoiid0 + "</voChongChuHoId>\n";
                                    }
                                    else
                                    {
                                        sB += "                     <voChongChuHoId />\n";
                                    }
                                    sB += "                     <diaChi>" + sdchi + "</diaChi>\n";
                                    sB += "                     <ThanhVienHoGiaDinh />\n";
                                    sB += "                  </DC_HoGiaDinh>\n";
                                    sB += "               </ThongTinHoGiaDinh>\n";
                                }
                                else
                                {
                                    sB += "               <ThongTinVoChong />\n";
                                    sB += "               <ThongTinHoGiaDinh />\n";
                                }
                        }
                        else
                        {
                            // Organization layout built from snapshots; the individual sections
                            // are again written empty.
                            sB += "               <ThongTinCaNhan />\n";
                            sB += "               <ThongTinVoChong />\n";
                            sB += "               <ThongTinHoGiaDinh />\n";
                            isC = false;
                            if (cls.oDataSet.Tables.Count > 0)
                            {
                                dt = cls.oDataSet.Tables[0];
                                int iIndex = 1;
                                if (dt.Rows.Count > 0)
                                {
                                    isx = true;
                                    sB += "               <ThongTinToChuc>\n";
                                    foreach (System.Data.DataRow dr0 in dt.Rows)
                                    {
                                        // Each snapshot row is parsed, and a row whose XML has no
                                        // data row is skipped without output.
                                        string snd = dr0["noidung"].ToString().Trim();
                                        System.Data.DataSet ds = xmlToDS(snd);
                                        System.Data.DataTable dt1 = ds.Tables[0];
                                        if (dt1.Rows.Count > 0)
                                        {
                                            System.Data.DataRow dr1 = ds.Tables[0].Rows[0];

                                            sdantoc = dr1["dantocID"].ToString().Trim();
                                            string sloondoituong = Get_DoiTuong(dr1["LoaiDoiTuongID"].ToString());
                                            sB += "                     <DC_ToChuc>\n";
                                            sB += "                        <toChucId>" + dr1["NguoiId"].ToString() + "</toChucId>\n";
                                            sB += "                        <loaiDoiTuongSuDungDat>" + sloondoituong + "</loaiDoiTuongSuDungDat>\n";
                                            sB += "                        <tenToChuc>" + dr1["HoTen"].ToString().Trim().Replace("&", "và") + "</tenToChuc>\n";
                                            sB += "                        <tenVietTat />\n";
                                            sB += "                        <tenToChucTa />\n";
                                            sB += "                        <nguoiDaiDienId />\n";
                                            sB += "                        <soQuyetDinh />\n";
                                            sB += "                        <ngayQuyetDinh />\n";
                                            sB += "                        <loaiQuyetDinhThanhLap />\n";
                                            sB += "                        <maDoanhNghiep />\n";
                                            sB += "                        <maSoThue />\n";
                                            sB += "                        <loaiToChuc>" + sloondoituong + "</loaiToChuc>\n";
                                            sB += "                        <diaChi>" + dr1["diaChi"].ToString().Trim() + "</diaChi>\n";
                                            sB += "                     <ThongTinDiaChiChuan>\n";
                                            isC = false;
                                            sF = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                            // Here the address lookup uses the snapshot's NguoiID,
                                            // unlike the individual snapshot branch, and reads in
                                            // descending order.
                                            sF += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + dr1["NguoiID"].ToString();
                                            sF += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                            sF += " order by  a.DiaChiId desc ";
                                            cls.ConnectDB(sF);
                                            if (cls.oDataSet.Tables.Count > 0)
                                            {
                                                System.Data.DataTable dt4 = cls.oDataSet.Tables[0];
                                                if (dt4.Rows.Count > 0)
                                                {
                                                    foreach (System.Data.DataRow dR0 in dt4.Rows)
                                                    {
                                                        sB += "                        <DiaChiChuan>\n";
                                                        sB += "                           <diaChiId>" + dR0["DiaChiId"].ToString() + "</diaChiId>\n";
                                                        sB += "                        </DiaChiChuan>\n";
                                                        isC = true;
                                                        sdtho = dR0["DiaChiId"].ToString();
                                                    }
                                                }
                                                dt4.Dispose();
                                            }
                                            sB += "                     </ThongTinDiaChiChuan>\n";

                                            sB += "                     </DC_ToChuc>\n";
                                            iIndex = iIndex + 1;
                                            isC = true;
                                        }
                                        ds.Dispose();
                                        dt1.Dispose();

                                    }
                                    sB += "               </ThongTinToChuc>\n";
                                    if (pro.Value < 100)
                                        pro.Value++;
                                    else
                                        pro.Value = 0;
                                }
                                dt.Dispose();
                            }
                            if (!isC)
                            {

                                sB += "               <ThongTinToChuc />\n";

                            }
                        }
                        if (!isx)
                        {

                            sB += "               <ThongTinToChuc />\n";
                        }
                    }
                    // ThongTinCongDong is always written empty and is the last child of
                    // ThongTinChu.
                    sB += "               <ThongTinCongDong />\n";



                    sB += "            </ThongTinChu>\n";

                    //tao dia chi
                    sB += "            <ThongTinDiaChi>\n";
                    // Collects full addresses: those linked to the parcel sddx, plus the last
                    // parcel address id and the last owner address id captured above, limited to
                    // rows whose XaID equals GlobalDefining.strMaXa.
                    sSQL = " select a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh   ";
                    sSQL += " from DiaChi a, lienKetDiaChi b, toDanPho c, Xa x, Huyen h, Tinh t  Where a.DiaChiID = b.DiaChiID ";
                    sSQL += " and c.toDanPhoId = a.toDanPhoId  and ";
                    // Example: sddx 10, sLThua 20 and sdtho 30 give ( b.ThuaDatID = 10 or
                    // a.DiaChiID = 20 or a.DiaChiID = 30 ). Empty ids are left out, so the
                    // condition never ends in a dangling or.
                    sSQL += " ( b.ThuaDatID = " + sddx + " ";
                    if (sLThua != "")
                    {
                        sSQL += "  or a.DiaChiID = " + sLThua + "  ";
                    }
                    if (sdtho != "")
                    {
                        sSQL += "  or a.DiaChiID = " + sdtho + "  ";
                    }
                    sSQL += "  ) ";
                    sSQL += " and  a.trangThai = 1   and b.trangThai = 1  ";
                    sSQL += " and x.XaID = " + GlobalDefining.strMaXa;
                    sSQL += " and  x.XaID = b.XaID and x.HuyenID = h.HuyenID and h.TinhID = t.TinhID  ";
                    sSQL += " Group by a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh ";
                    sSQL += " order by  a.DiaChiID ";
                    cls.ConnectDB(sSQL);
                    isC = false;
                    if (cls.oDataSet.Tables.Count > 0)
                    {
                        dt = cls.oDataSet.Tables[0];
                        // Each address row yields one DC_DiaChi, and tenDuongPho is always empty.
                        foreach (System.Data.DataRow dR0 in dt.Rows)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                // diaChiChiTiet joins soNha and tenToDanPho with no separator,
                                // then adds tenXa, tenHuyen and tenTinh after commas: soNha 5,
                                // tenToDanPho T1, tenXa A, tenHuyen B and tenTinh C give 5T1, A,
                                // B, C.
                                string dchi = dR0["soNha"].ToString() + dR0["tenToDanPho"].ToString();
                                dchi = dchi + ", " + dR0["tenXa"].ToString() + ", " + dR0["tenHuyen"].ToString();
                                dchi = dchi + ", " + dR0["tenTinh"].ToString();
                                sB += "               <DC_DiaChi>\n";
                                sB += "                  <diaChiId>" + dR0["diaChiID"].ToString() + "</diaChiId>\n";
                                sB += "                  <soNha>" + dR0["soNha"].ToString() + "</soNha>\n";
                                sB += "                  <tenDuongPho></tenDuongPho>\n";
                                sB += "                  <tenToDanPho>" + dR0["tenToDanPho"].ToString() + "</tenToDanPho>\n";
                                sB += "                  <maXa>" + dR0["maXa"].ToString() + "</maXa>\n";
                                sB += "                  <tenXa>" + dR0["tenXa"].ToString() + "</tenXa>\n";
                                sB += "                  <maQuan>" + dR0["maHuyen"].ToString() + "</maQuan>\n";
                                sB += "                  <tenQuan>" + dR0["tenHuyen"].ToString() + "</tenQuan>\n";
                                sB += "                  <maTinh>" + dR0["maTinh"].ToString() + "</maTinh>\n";
                                sB += "                  <tenTinh>" + dR0["tenTinh"].ToString() + "</tenTinh>\n";
                                // Only the outer spaces are trimmed, so an empty soNha and
                                // tenToDanPho leave the text starting with a comma.
                                sB += "                  <diaChiChiTiet>" + dchi.Trim() + "</diaChiChiTiet>\n";
                                sB += "               </DC_DiaChi>\n";
                                isC = true;
                            }
                            if (pro.Value < 100)
                                pro.Value++;
                            else
                                pro.Value = 0;
                        }
                        dt.Dispose();
                    }
                    // No matching address leaves one self-closing DC_DiaChi inside ThongTinDiaChi.
                    if (!isC)
                    {
                        sB += "            <DC_DiaChi /> \n";
                    }
                    sB += "            </ThongTinDiaChi>\n";

                    // These five sections are always written empty.
                    sB += "               <ThongTinTaiLieuDoDac />\n";
                    sB += "               <ThongTinNghiaVuTaiChinh />\n";
                    sB += "               <ThongTinMienGiamNghiaVuTaiChinh />\n";
                    sB += "               <ThongTinNoNghiaVuTaiChinh />\n";
                    sB += "               <ThongTinHanCheQuyen />\n";

                    // them hoso 
                    sSQL = " Select a.hoSoQuetId, soHoSo, soBienNhan  ";
                    // Finds scanned dossiers in the same XaID with the map sheet stobando and
                    // parcel number sthuato_banda, taken from whichever parcel branch ran; both
                    // are spliced without quotes.
                    sSQL += "  from HoSoQuet a, ThongTinHoSoQuet b ";
                    sSQL += " Where  a.HoSoQuetID = b.HoSoQuetID  ";
                    sSQL += " and a.hoSoQuetId = b.hoSoQuetId  and a.XaID = " + GlobalDefining.strMaXa;
                    sSQL += " and b.SoHieuToBanDo = " + stobando;
                    sSQL += " and b.SoThuTuThua = " + sthuato_banda;
                    sSQL += " Group by  a.hoSoQuetId, soHoSo, soBienNhan ";
                    sSQL += " order by  a.hoSoQuetId ";
                    cls.ConnectDB(sSQL);
                    isC = false;
                    if (cls.oDataSet.Tables.Count > 0)
                    {
                        dt = cls.oDataSet.Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            sB += "              <ThongTinHoSoQuet>\n";
                            // One DC_HoSoQuet is written per dossier. soBienNhan is written as
                            // soThuTuHoSo, and the kho, day and hop elements are empty.
                            foreach (System.Data.DataRow dR in dt.Rows)
                            {
                                sB += "                 <DC_HoSoQuet>\n";
                                sB += "                    <hoSoQuetId>" + dR["hoSoQuetID"].ToString() + "</hoSoQuetId>\n";

                                sB += "                   <kho />\n";
                                sB += "                    <day />\n";
                                sB += "                    <hop />\n";
                                sB += "                    <soThuTuHoSo>" + dR["soBienNhan"].ToString() + "</soThuTuHoSo>\n";
                                sB += "                    <ThongTinChiTietHoSoQuet>\n";

                                // The inner query lists the files of this dossier. Reusing sSQL no
                                // longer matters here because the outer query has already run.
                                sSQL = " Select  ";
                                sSQL += " c.FileName, c.GhiChu,  PaperID  ";
                                sSQL += "  from HoSoQuet a, ThongTinHoSoQuet b ";
                                // The file table name is built by appending GlobalDefining.strMaXa
                                // to Paper, so each XaID value points at its own table.
                                sSQL += ", Paper" + GlobalDefining.strMaXa + " as c ";
                                sSQL += " Where  a.HoSoQuetID = c.HoSoQuetID  ";
                                sSQL += " and a.hoSoQuetId = " + dR["hoSoQuetID"].ToString();
                                sSQL += " and a.hoSoQuetId = b.hoSoQuetId  and a.XaID = " + GlobalDefining.strMaXa;
                                sSQL += " and b.SoHieuToBanDo = " + stobando;
                                sSQL += " and b.SoThuTuThua = " + sthuato_banda;
                                sSQL += " Group by  c.FileName, c.GhiChu,  PaperID  ";
                                cls.ConnectDB(sSQL);
                                isC = false;
                                if (cls.oDataSet.Tables.Count > 0)
                                {
                                    System.Data.DataTable dt2 = cls.oDataSet.Tables[0];
                                    if (dt2.Rows.Count > 0)
                                    {
                                        foreach (System.Data.DataRow dR1 in dt2.Rows)
                                        {
                                            sB += "                       <DC_ChiTietHoSoQuet>\n";
                                            sB += "                          <chiTietHoSoQuetId>" + dR1["PaperID"].ToString() + "</chiTietHoSoQuetId>\n";
                                            // SecurityElement.Escape replaces less-than,
                                            // greater-than, ampersand, quote and apostrophe with
                                            // XML entities, so file names and notes do not break
                                            // the element structure.
                                            sB += "                          <tenFile>" + System.Security.SecurityElement.Escape(dR1["FileName"].ToString()) + "</tenFile>\n";
                                            sB += "                          <moTa>" + System.Security.SecurityElement.Escape(dR1["GhiChu"].ToString()) + "</moTa>\n";
                                            // A file name that contains GCN, matched
                                            // case-sensitively, is flagged as a certificate, and
                                            // every other file as an origin paper. For example,
                                            // GCN_01.pdf gives 0, 1, while gcn_01.pdf gives 1, 0.
                                            if (dR1["FileName"].ToString().Contains("GCN"))
                                            {
                                                sB += "                          <laGiayToVeNguonGoc>0</laGiayToVeNguonGoc>\n";
                                                sB += "                          <laGiayChungNhan>1</laGiayChungNhan>\n";
                                            }
                                            else
                                            {
                                                sB += "                          <laGiayToVeNguonGoc>1</laGiayToVeNguonGoc>\n";
                                                sB += "                          <laGiayChungNhan>0</laGiayChungNhan>\n";
                                            }
                                            sB += "                       </DC_ChiTietHoSoQuet>\n";
                                        }
                                    }
                                }
                                sB += "                    </ThongTinChiTietHoSoQuet>\n";
                                // isC turns true after each dossier even if it had no file rows,
                                // so such a dossier still appears with an empty
                                // ThongTinChiTietHoSoQuet.
                                isC = true;
                                sB += "                 </DC_HoSoQuet>\n";
                            }
                            // The counter steps once for the whole dossier list.
                            if (pro.Value < 100)
                                pro.Value++;
                            else
                                pro.Value = 0;
                            sB += "              </ThongTinHoSoQuet>\n";
                        }
                        dt.Dispose();
                    }
                    if (!isC)
                    {
                        // No dossier gives a self-closing ThongTinHoSoQuet.
                        sB += "               <ThongTinHoSoQuet/> \n";
                    }

                    // ThongTinSoDiaChinh is always empty and is the last child before HoSoXml
                    // closes.
                    sB += "               <ThongTinSoDiaChinh />\n";
                    sB += "         </HoSoXml>\n";
                    // isC is set to true at the end of a found record, so the final check keeps
                    // the built fragment.
                    isC = true;
                }
                dt.Dispose();
                // The closing tag is written whenever the first query returned a table, even one
                // without rows; the final check handles the no-row case.
                sB += "      </HoSoTruocBienDong>";
            }
            // isC is false only when the first query gave no table or no row. The output is then
            // just the self-closing element, which also discards any lone closing tag.
            if (!isC)
                sB = "      <HoSoTruocBienDong />";
            isC = true;
            return sB;
        }
    }
}
