/*
 * Writes one XML file for one application (donDangKyId). It runs a fixed sequence of SQL queries
 * through oProcessDB and writes each result straight to a StreamWriter as hand-built elements. The
 * sections follow document order: DC_TinhHinhDangKy, certificates, land-use rights, transactions,
 * secured transactions, parcels with purposes and origins, owners, addresses and scanned records.
 * Values gathered early feed later sections: loaiDoiTuong picks the owner branch,
 * nguoiNhanGiaoDichId adds a receiving organisation, and remembered address ids widen the address
 * query. One reused flag picks between populated elements and empty placeholders. The prbThucHien
 * progress bar steps by one and wraps at 100.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LIS
{
    public partial class frmGMLXML : Form
    {
        #region ---- Xuất hồ sơ XML ----
        /// <summary>
        /// Xuất hồ sơ của một đơn đăng ký ra tệp XML
        /// </summary>
        /// <param name="donDangKyId">Đơn ID</param>
        /// <param name="soVaoSo">Số vào số</param>
        private void XuatHoSoDonDangKyXml(string donDangKyId, string soVaoSo)
        {
            // Reused as a per-section flag. A section clears it and sets it once it writes a
            // populated element. If it is still false at the section's end, an empty placeholder
            // is written, so the output keeps each section's element even when the database has
            // nothing for it.
            bool daCoDuLieu = true;
            // These four flags start at 0. They become 1 only when the matching coBienDong column
            // on the first transaction row reads "1" or "True", and they are then handed to
            // GetStringBienDongChiTiet.
            int coBienDongVeNguoi = 0;
            int coBienDongVeThua = 0;
            int coBienDongVeMucDich = 0;
            int coBienDongVeGcn = 0;
            // The file name joins the commune code and the caller's soVaoSo, e.g. strMaXa "123"
            // and soVaoSo "45" give "123-45.xml". soVaoSo is not used anywhere else in this
            // method.
            string tenFile = LIS.Components.GlobalDefining.strMaXa + "-" + soVaoSo + ".xml";
            string duongDanFile = duongDanThuMucXml + "\\" + tenFile;
            // StreamWriter(string) creates the file, or overwrites one of the same name, and
            // writes UTF-8, which matches the encoding stated in the first output line. Text stays
            // buffered until the Close call at the very end.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(duongDanFile);
            // sqlPhu holds the nested lookups (origins, addresses, identity papers) that are
            // issued while an outer loop is still walking its own DataTable.
            string sqlPhu = "";
            // The three address ids are overwritten inside their loops, so each ends with the last
            // DiaChiId seen. ThongTinDiaChi later uses them to pull those addresses into its own
            // output.
            string diaChiThuaId = "";
            string danTocId = "";
            string diaChiChuId = "";
            string diaChiNhanTheChapId = "";
            // Shared output of every DateTime.TryParse call. When parsing fails it is set to
            // DateTime.MinValue, which then prints as 01/01/0001.
            DateTime ngay;
            // Owner category set in the land-use-rights section to 0, 1, 2, 3 or 4. It later
            // chooses the owner branch in ThongTinChu and fills BenTheChap. It stays 0 when the
            // rights query returns no rows.
            int loaiDoiTuong = 0;
            // Filled from the first secured-transaction row. When it is non-empty, ThongTinToChuc
            // is left open and that party is looked up and written as an extra organisation.
            string nguoiNhanGiaoDichId = "";
            // Tracks whether a ThongTinToChuc start tag has been written. The receiving-party
            // block checks it so the element is neither opened twice nor left unclosed.
            bool coToChuc = false;

            // Every element, including this declaration and the root, is written as plain text.
            // Start and end tags must therefore stay paired by hand across all the branches below.
            sw.WriteLine("<?xml version = '1.0' encoding = 'utf-8'?>");
            sw.WriteLine("<HoSoXml xmlns:xsi = 'http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd = 'http://www.w3.org/2001/XMLSchema'>");
            // The inner joins return a row only when the application has an active DangKyThua line
            // tied to a person. GROUP BY over every selected column collapses the repeats that the
            // join produces, one per registration line.
            strQuery = " select a.DonDangKyID, daiDienKhaiTrinhId, a.ngayDangKy, loaiDoiTuongId, a.MaDon, a.maHoSoLuu    ";
            strQuery += " from DonDangKy a, DangKyThua b, Nguoi c Where a.DonDangKyID = b.DonDangKyID ";
            strQuery += "  and c.NguoiID = b.NguoiID" + "  and a.DonDangKyID = " + donDangKyId;
            strQuery += " and  a.trangThai = 1" + "   and b.trangThai = 1  ";
            strQuery += " Group by a.DonDangKyID, daiDienKhaiTrinhId, a.ngayDangKy, loaiDoiTuongId, a.MaDon, a.maHoSoLuu    ";
            // Every row carries the same DonDangKyID, so this ordering does not decide which row
            // comes first.
            strQuery += " order by  DonDangKyID desc ";

            // After ConnectDB the result is read from oProcessDB.oDataSet.Tables[0]. The
            // Tables.Count test covers the case where no table came back.
            oProcessDB.ConnectDB(strQuery);
            // Cleared here so the DC_TinhHinhDangKy placeholder is written when no table or no row
            // is returned.
            daCoDuLieu = false;
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    // Rows can differ only in loaiDoiTuongId, the one column taken from Nguoi. An
                    // application whose persons have different types therefore yields several
                    // rows, and only the first one returned is used.
                    DataRow dongDon = dtKetQua.Rows[0];
                    string loaiDoiTuongDon = dongDon["loaiDoiTuongId"].ToString();
                    int coQuyenSuDung = 1;
                    int coQuyenSoHuu = 0;
                    int coQuyenQuanLy = 0;

                    // Types "10" to "13" switch the flags to coQuyenQuanLy = 1 with the other two
                    // 0; every other type keeps coQuyenSuDung = 1. The same four values give
                    // loaiDoiTuong 4 in the land-use section, so the two lists must be kept in
                    // step.
                    if (loaiDoiTuongDon == "10" || loaiDoiTuongDon == "11" || loaiDoiTuongDon == "12" || loaiDoiTuongDon == "13")
                    {
                        coQuyenSuDung = 0;
                        coQuyenSoHuu = 0;
                        coQuyenQuanLy = 1;
                    }
                    int soThuTu = 0;
                    // MaDon is trimmed and parsed into soThuTu. " 27 " gives 27, while a blank or
                    // non-numeric code such as "A27" leaves 0.
                    Int32.TryParse(dongDon["MaDon"].ToString().Trim(), out soThuTu);
                    sw.WriteLine("   <DC_TinhHinhDangKy>");
                    sw.WriteLine("      <tinhHinhDangKyId>" + dongDon["DonDangKyID"].ToString().Trim() + "</tinhHinhDangKyId>");
                    sw.WriteLine("      <maXa>" + LIS.Components.GlobalDefining.strMaXa + "</maXa>");
                    // A DBNull date converts to an empty string, which sends null dates to the
                    // empty elements. A present date fills both ngayTiepNhan and ngayDangKy with
                    // the same value.
                    if (dongDon["ngayDangKy"].ToString() != "")
                    {
                        DateTime.TryParse(dongDon["ngayDangKy"].ToString(),out ngay);
                        // The pattern prints day, month and four-digit year with leading zeros.
                        // The slash in a custom format is replaced by the current culture's date
                        // separator.
                        sw.WriteLine("      <ngayTiepNhan>" + ngay.ToString("dd/MM/yyyy").Trim() + "</ngayTiepNhan>");
                        sw.WriteLine("      <ngayDangKy>" + ngay.ToString("dd/MM/yyyy").Trim() + "</ngayDangKy>");

                    }
                    else
                    {
                        sw.WriteLine("      <ngayTiepNhan></ngayTiepNhan>");
                        sw.WriteLine("      <ngayDangKy></ngayDangKy>");
                    }

                    // soThuTu is the parsed integer, so an unparseable MaDon appears here as 0,
                    // not as an empty element.
                    sw.WriteLine("      <soThuTu>" + soThuTu + "</soThuTu>");
                    // daiDienKhaiTrinhId is copied untrimmed, unlike the id above it.
                    sw.WriteLine("      <daiDienKhaiTrinhId>" + dongDon["daiDienKhaiTrinhId"].ToString() + "</daiDienKhaiTrinhId>");
                    sw.WriteLine("      <coQuyenSuDung>" + coQuyenSuDung + "</coQuyenSuDung>");
                    sw.WriteLine("      <coQuyenSoHuu>" + coQuyenSoHuu + "</coQuyenSoHuu>");
                    sw.WriteLine("      <coQuyenQuanLy>" + coQuyenQuanLy + "</coQuyenQuanLy>");
                    sw.WriteLine("   </DC_TinhHinhDangKy>");
                    daCoDuLieu = true;
                }

                // The bar advances by one per finished step and goes back to 0 once it has reached
                // 100. It therefore shows activity rather than a percentage, and the same pattern
                // follows most sections below.
                if (prbThucHien.Value < 100)
                { prbThucHien.Value = prbThucHien.Value + 1; }
                else
                { prbThucHien.Value = 0; }

                // dtKetQua is a shared field that most sections reassign, so the table is disposed
                // here before the next query reuses the field.
                dtKetQua.Dispose();
            }

            if (daCoDuLieu == false)
            {
                // The placeholder keeps the element with the default flags coQuyenSuDung 1,
                // coQuyenSoHuu 0 and coQuyenQuanLy 0. It writes no maXa, ngayTiepNhan or
                // ngayDangKy elements.
                sw.WriteLine("   <DC_TinhHinhDangKy>");
                sw.WriteLine("      <tinhHinhDangKyId></tinhHinhDangKyId>");
                sw.WriteLine("      <soThuTu></soThuTu>");
                sw.WriteLine("      <daiDienKhaiTrinhId></daiDienKhaiTrinhId>");
                sw.WriteLine("      <coQuyenSuDung>1</coQuyenSuDung>");
                sw.WriteLine("      <coQuyenSoHuu>0</coQuyenSoHuu>");
                sw.WriteLine("      <coQuyenQuanLy>0</coQuyenQuanLy>");
                sw.WriteLine("   </DC_TinhHinhDangKy>");
            }
            daCoDuLieu = false;
            // Lists the active certificates linked to this application's registration lines.
            // Grouping removes the repeats that appear when several DangKyThua rows point to the
            // same certificate.
            strQuery = " select a.GiayChungNhanID,LoaiGiayChungNhanID, soHieuGiayChungNhan, SoVaoSo, donViCap, MaVach,  ";
            strQuery += " ngayVaoSo  ";
            strQuery += " from GiayChungNhan a, DangKyThua b Where a.GiayChungNhanID = b.GiayChungNhanID ";
            strQuery += " and b.DonDangKyID = " + donDangKyId;
            strQuery += " and  a.trangThai = 1" + "   and b.trangThai = 1  ";
            strQuery += " Group by a.GiayChungNhanID,LoaiGiayChungNhanID, soHieuGiayChungNhan, SoVaoSo, donViCap, MaVach,  ";
            strQuery += " ngayVaoSo  ";
            strQuery += " order by  a.GiayChungNhanId";
            // Certificates are written in ascending GiayChungNhanId order.
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    // The wrapper is opened only when rows exist. Otherwise the self-closing
                    // ThongTinGiayChungNhan is written after this block.
                    sw.WriteLine("   <ThongTinGiayChungNhan>");
                    foreach (DataRow dongGcn in dtKetQua.Rows)
                    {
                        // soVaoSoGcn keeps the raw text for the blank and "0" tests, and soVaoSoSo
                        // holds the parsed number for padding. Non-numeric text parses to 0.
                        string soVaoSoGcn = "";
                        string kyHieuDonVi = "CH";
                        int soVaoSoSo = 0;
                        soVaoSoGcn = dongGcn["SoVaoSo"].ToString().Trim();
                        Int32.TryParse(dongGcn["SoVaoSo"].ToString().Trim(), out soVaoSoSo);
                        // A blank or "0" register number is exported as an empty soVaoSo. Any
                        // other value gets a two-letter prefix chosen from donViCap.
                        if (soVaoSoGcn != "" && soVaoSoGcn != "0")
                        {
                            // donViCap "1" selects CT and "2" selects CS. Any other value, blank
                            // included, keeps the CH preset above.
                            if (dongGcn["donViCap"].ToString().Trim() == "1")
                            {
                                kyHieuDonVi = "CT";
                            }
                            else
                            {
                                if (dongGcn["donViCap"].ToString().Trim() == "2")
                                {
                                    kyHieuDonVi = "CS";
                                }
                                else
                                {
                                    kyHieuDonVi = "CH";
                                }
                            }
                            // The number is zero-padded to at least five digits after the prefix
                            // and a space. For example, donViCap "2" with SoVaoSo "123" gives "CS
                            // 00123", and 1234567 with the default prefix gives "CH 1234567"
                            // without truncation. Text that does not parse, such as "12A", gives
                            // "CH 00000" unless donViCap picks another prefix.
                            soVaoSoGcn = kyHieuDonVi + " " + string.Format("{0:00000}", soVaoSoSo);
                        }
                        else
                        {
                            soVaoSoGcn = "";
                        }
                        sw.WriteLine("      <DC_GiayChungNhan>");
                        sw.WriteLine("         <giayChungNhanId>" + dongGcn["GiayChungNhanID"].ToString().Trim() + "</giayChungNhanId>");
                        sw.WriteLine("         <loaiGiayChungNhan>" + dongGcn["LoaiGiayChungNhanID"].ToString().Trim() + "</loaiGiayChungNhan>");
                        sw.WriteLine("         <soVaoSo>" + soVaoSoGcn + "</soVaoSo>");
                        // The soHieuGiayChungNhan column is exported under the tag soPhatHanh, and
                        // ngayVaoSo below is exported as ngayCap.
                        sw.WriteLine("         <soPhatHanh>" + dongGcn["soHieuGiayChungNhan"].ToString().Trim() + "</soPhatHanh>");
                        sw.WriteLine("         <maVach>" + dongGcn["MaVach"].ToString().Trim() + "</maVach>");
                        if (dongGcn["ngayVaoSo"].ToString() != "")
                        {
                            // An unparseable ngayVaoSo prints the DateTime.MinValue date rather
                            // than an empty ngayCap.
                            DateTime.TryParse(dongGcn["ngayVaoSo"].ToString(), out ngay);
                            sw.WriteLine("         <ngayCap>" + ngay.ToString("dd/MM/yyyy").Trim() + "</ngayCap>");
                        }
                        else
                        {
                            sw.WriteLine("         <ngayCap></ngayCap>");
                        }
                        sw.WriteLine("         <banQuet></banQuet>");
                        sw.WriteLine("      </DC_GiayChungNhan>");
                        // Set inside the loop, so any written certificate suppresses the empty
                        // ThongTinGiayChungNhan below.
                        daCoDuLieu = true;
                    }
                    sw.WriteLine("   </ThongTinGiayChungNhan>");
                    if (prbThucHien.Value < 100)
                    { prbThucHien.Value++; }
                    else
                    { prbThucHien.Value = 0; }
                }


                dtKetQua.Dispose();
            }
            if (daCoDuLieu == false)
            {
                // Reached when no table or no row came back, in which case the wrapper above was
                // never opened.
                sw.WriteLine("   <ThongTinGiayChungNhan />");
            }
            sw.WriteLine("   <ThongTinDangKySoHuuChungRieng />");
            daCoDuLieu = false;
            // One row per registration line, carrying its person, parcel, certificate and purpose.
            // The person fields on the first row decide loaiDoiTuong for the rest of the file.
            strQuery = " select a.NguoiID, b.GiayChungNhanID, b.ThuaDatID, DangKyThuaID, a.loaiDoiTuongId, a.HoTen2,  a.HoGiaDinh, a.InHoOngBa, b.DaMucDichSuDungID ";
            strQuery += "   from Nguoi a, DangKyThua b";
            strQuery += " Where a.NguoiID = b.NguoiID ";
            strQuery += " and b.DonDangKyID = " + donDangKyId;
            strQuery += " and a.TrangThai = 1 and b.trangThai = 1  ";
            strQuery += " Group by a.NguoiID, b.GiayChungNhanID, b.ThuaDatID, DangKyThuaID, a.loaiDoiTuongId, a.HoTen2,  a.HoGiaDinh, a.InHoOngBa, b.DaMucDichSuDungID ";
            // Descending DangKyThuaId puts the line with the highest id first, and that line sets
            // loaiDoiTuong.
            strQuery += " order by  DangKyThuaId desc ";
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    // The wrapper is opened and, further down, closed only inside the row branch,
                    // so the two tags stay paired.
                    sw.WriteLine("   <ThongTinQuyenSuDungDat>");
                    DataRow dongDau = dtKetQua.Rows[0];
                    // Both values are trimmed so the string comparisons below are not thrown off
                    // by padding.
                    string loaiDoiTuongId = dongDau["loaiDoiTuongId"].ToString().Trim();
                    string hoGiaDinh = dongDau["HoGiaDinh"].ToString().Trim();
                    // Type "1" is split further. HoGiaDinh true gives 2; otherwise a non-empty
                    // HoTen2 gives 1 and an empty one gives 0. Types "10" to "13" give 4 and every
                    // other type gives 3. For example, type "1" with HoGiaDinh false and HoTen2
                    // filled gives 1.
                    if (loaiDoiTuongId == "1")
                    {
                        // HoGiaDinh may arrive as a bit ("True") or a number ("1"). Both spellings
                        // are accepted, as in the other flag tests in this method.
                        if (hoGiaDinh == "True" || hoGiaDinh == "1")
                        {
                            loaiDoiTuong = 2;
                        }
                        else
                        {
                            if (dongDau["HoTen2"].ToString().Trim() != "")
                            {
                                loaiDoiTuong = 1;
                            }
                            else
                            {
                                loaiDoiTuong = 0;
                            }
                        }
                    }
                    else
                    {
                        if (loaiDoiTuongId == "10" || loaiDoiTuongId == "11" || loaiDoiTuongId == "12" || loaiDoiTuongId == "13")
                        {
                            loaiDoiTuong = 4;
                        }
                        else
                        {
                            loaiDoiTuong = 3;
                        }
                    }
                    // Every DC_QuyenSuDungDat carries the same loaiDoiTuong from the first row.
                    // chuId, thuaDatId and mucDichSuDungId come from each row.
                    foreach (DataRow dongDangKy in dtKetQua.Rows)
                    {
                        sw.WriteLine("     <DC_QuyenSuDungDat>");
                        // DangKyThuaId is exported as quyenSuDungDatId.
                        sw.WriteLine("         <quyenSuDungDatId>" + dongDangKy["DangKyThuaId"].ToString().Trim() + "</quyenSuDungDatId>");
                        sw.WriteLine("         <loaiDoiTuong>" + loaiDoiTuong + "</loaiDoiTuong>");
                        sw.WriteLine("         <chuId>" + dongDangKy["NguoiId"].ToString() + "</chuId>");
                        sw.WriteLine("         <thuaDatId>" + dongDangKy["thuaDatId"].ToString().Trim() + "</thuaDatId>");
                        sw.WriteLine("         <mucDichSuDungId>" + dongDangKy["DaMucDichSuDungID"].ToString().Trim() + "</mucDichSuDungId>");
                        // A blank or "0" GiayChungNhanID is written as the self-closing
                        // giayChungNhanId.
                        if (dongDangKy["GiayChungNhanID"].ToString().Trim() != "" && dongDangKy["GiayChungNhanID"].ToString().Trim() != "0")
                        {
                            sw.WriteLine("         <giayChungNhanId>" + dongDangKy["GiayChungNhanID"].ToString().Trim() + "</giayChungNhanId>");
                        }
                        else
                        {
                            sw.WriteLine("         <giayChungNhanId />");
                        }
                        // nghiaVuTaiChinhId and hanCheQuyenId have no source in this query and are
                        // always written empty.
                        sw.WriteLine("         <nghiaVuTaiChinhId />");
                        sw.WriteLine("         <hanCheQuyenId />");
                        sw.WriteLine("     </DC_QuyenSuDungDat>");
                        daCoDuLieu = true;
                        // Here the progress bar moves once per registration line instead of once
                        // per section.
                        if (prbThucHien.Value < 100)
                        { prbThucHien.Value = prbThucHien.Value + 1; }
                        else
                        { prbThucHien.Value = 0; }
                    }
                    // Disposal and the closing tag sit inside the row branch. When there are no
                    // rows the wrapper was never opened, and the self-closing form below is used
                    // instead.
                    dtKetQua.Dispose();
                    sw.WriteLine("   </ThongTinQuyenSuDungDat>");
                }
            }
            if (daCoDuLieu == false)
            {
                sw.WriteLine("   <ThongTinQuyenSuDungDat />");
            }
            // These sections have no data source in this export and are written empty.
            sw.WriteLine("<ThongTinQuyenQuanLyDat />");
            sw.WriteLine("<ThongTinQuyenSoHuuTaiSanGanLienVoiDat />");
            sw.WriteLine("<ThongTinDangKySoHuuChungRieng />");

            // ThongTinGiaoDich is opened unconditionally and closed after both transaction
            // queries. It can hold zero, one or two DC_GiaoDich entries.
            sw.WriteLine("<ThongTinGiaoDich>");
            daCoDuLieu = false;
            // Finds change records reached through the certificates of this application's
            // registration lines via giayChungNhanSauBienDong. Only the first row, the one with
            // the highest giayChungNhanSauBienDongID, is exported.
            strQuery = " select d.* ";
            strQuery += " from Nguoi a, DangKyThua b, giayChungNhanSauBienDong c, bienDong d ";
            strQuery += " Where a.NguoiID = b.NguoiID and b.giayChungNhanID = c.giayChungNhanID ";
            strQuery += " and d.bienDongID = c.bienDongID  ";
            strQuery += " and b.DonDangKyID = " + donDangKyId;
            strQuery += " and a.TrangThai = 1 and b.trangThai = 1  and c.TrangThai = 1 and d.TrangThai = 1  ";
            strQuery += " order by  giayChungNhanSauBienDongID desc ";
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    // The other rows of this result are not read.
                    DataRow dongBienDong = dtKetQua.Rows[0];
                    sw.WriteLine("   <DC_GiaoDich>");
                    // bienDongID becomes giaoDichId. Further down, maLoaiBienDong is written as
                    // maBienDong and maBienDong as maHoSoThuTucDangKy, so tag names and column
                    // names do not line up one to one.
                    sw.WriteLine("      <giaoDichId>" + dongBienDong["bienDongID"].ToString().Trim() + "</giaoDichId>");
                    sw.WriteLine("      <loaiGiaoDichBienDongId>" + dongBienDong["loaiGiaoDichId"].ToString().Trim() + "</loaiGiaoDichBienDongId>");
                    if (dongBienDong["thoiDiemBienDong"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(dongBienDong["thoiDiemBienDong"].ToString(),out ngay);
                        sw.WriteLine("      <thoiDiemDangKyBienDong>" + ngay.ToString("dd/MM/yyyy") + "</thoiDiemDangKyBienDong>");
                    }
                    else
                    {
                        sw.WriteLine("      <thoiDiemDangKyBienDong />");
                    }
                    // noiDungBienDong has no source here and is always empty.
                    sw.WriteLine("      <noiDungBienDong></noiDungBienDong>");
                    sw.WriteLine("      <maBienDong>" + dongBienDong["maLoaiBienDong"].ToString().Trim() + "</maBienDong>");
                    sw.WriteLine("      <maHoSoThuTucDangKy>" + dongBienDong["maBienDong"].ToString().Trim() + "</maHoSoThuTucDangKy>");
                    // soHopDong and giaTriHopDong are copied as their string form. A numeric
                    // giaTriHopDong is printed through ToString, so its decimal separator follows
                    // the current culture.
                    sw.WriteLine("      <soHopDong>" + dongBienDong["soHopDong"].ToString().Trim() + "</soHopDong>");
                    if (dongBienDong["ngayHopDong"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(dongBienDong["ngayHopDong"].ToString(), out ngay);
                        sw.WriteLine("      <ngayHopDong>" + ngay.ToString("dd/MM/yyyy") + "</ngayHopDong>");
                    }
                    else
                    {
                        sw.WriteLine("      <ngayHopDong />");
                    }
                    sw.WriteLine("      <giaTriHopDong>" + dongBienDong["giaTriHopDong"].ToString().Trim() + "</giaTriHopDong>");
                    // SecurityElement.Escape replaces &, <, >, quotes and apostrophes with XML
                    // entities, so those characters in the contract text stay inside the element.
                    sw.WriteLine("      <noiDungHopDong>" + System.Security.SecurityElement.Escape(dongBienDong["noiDungHopDong"].ToString().Trim()) + "</noiDungHopDong>");
                    sw.WriteLine("      <quyenCongChung>" + dongBienDong["quyenCongChung"].ToString().Trim() + "</quyenCongChung>");
                    sw.WriteLine("      <soCongChung>" + dongBienDong["soCongChung"].ToString().Trim() + "</soCongChung>");
                    if (dongBienDong["ngayCongChung"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(dongBienDong["ngayCongChung"].ToString(), out ngay);
                        sw.WriteLine("      <ngayCongChung>" + ngay.ToString("dd/MM/yyyy") + "</ngayCongChung>");
                    }
                    else
                    {
                        sw.WriteLine("      <ngayCongChung />");
                    }
                    sw.WriteLine("      <noiCongChung>" + dongBienDong["noiCongChung"].ToString().Trim() + "</noiCongChung>");
                    // A bit column reads "True" and an integer column "1". Either spelling turns
                    // the matching flag on; anything else, DBNull included, leaves it 0.
                    if (dongBienDong["coBienDongVeNguoi"].ToString().Trim() == "1" || dongBienDong["coBienDongVeNguoi"].ToString().Trim() == "True")
                        coBienDongVeNguoi = 1;
                    if (dongBienDong["coBienDongVeThua"].ToString().Trim() == "1" || dongBienDong["coBienDongVeThua"].ToString().Trim() == "True")
                        coBienDongVeThua = 1;
                    if (dongBienDong["coBienDongVeMucDichSuDung"].ToString().Trim() == "1" || dongBienDong["coBienDongVeMucDichSuDung"].ToString().Trim() == "True")
                        coBienDongVeMucDich = 1;
                    if (dongBienDong["coBienDongVeGiayChungNhan"].ToString().Trim() == "1" || dongBienDong["coBienDongVeGiayChungNhan"].ToString().Trim() == "True")
                        coBienDongVeGcn = 1;
                    // Receives the change id, the literal false and the four flags. Its returned
                    // text is written as-is between the DC_GiaoDich tags.
                    sw.WriteLine(GetStringBienDongChiTiet(dongBienDong["bienDongID"].ToString().Trim(), false, coBienDongVeNguoi, coBienDongVeThua, coBienDongVeMucDich, coBienDongVeGcn));
                    sw.WriteLine("   </DC_GiaoDich>");
                    // Set but not tested afterwards; ThongTinGiaoDich has no empty placeholder.
                    daCoDuLieu = true;
                    if (prbThucHien.Value < 100)
                    { prbThucHien.Value++; }
                    else
                    { prbThucHien.Value = 0; }
                    dtKetQua.Dispose();
                }
            }
            // Marks whether the secured-transaction DC_GiaoDich was written. The flag is reset
            // later and reused for the receiving-party lookup.
            bool coDuLieuPhu = false;
            // Second DC_GiaoDich: a change record reached through giaoDichBaoDam, where a person
            // of this application is the NguoiGiaoDichID. The row with the highest
            // giaoDichBaoDamID is used, and unlike the first entry no detail text from
            // GetStringBienDongChiTiet is added.
            strQuery = " select d.* ";
            strQuery += " from Nguoi a, DangKyThua b, giaoDichBaoDam c, bienDong d ";
            strQuery += " Where a.NguoiID = b.NguoiID and a.NguoiID = c.NguoiGiaoDichID ";
            strQuery += " and d.bienDongID = c.bienDongID  ";
            strQuery += " and b.DonDangKyID = " + donDangKyId;
            strQuery += " and a.TrangThai = 1 and b.trangThai = 1  and c.TrangThai = 1 and d.TrangThai = 1  ";
            strQuery += " order by  c.giaoDichBaoDamID desc ";
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    // Only the first row is exported; the remaining rows are ignored.
                    DataRow dongBienDongBaoDam = dtKetQua.Rows[0];
                    sw.WriteLine("   <DC_GiaoDich>");
                    sw.WriteLine("      <giaoDichId>" + dongBienDongBaoDam["bienDongID"].ToString().Trim() + "</giaoDichId>");
                    sw.WriteLine("      <loaiGiaoDichBienDongId>" + dongBienDongBaoDam["loaiGiaoDichId"].ToString().Trim() + "</loaiGiaoDichBienDongId>");
                    if (dongBienDongBaoDam["thoiDiemBienDong"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(dongBienDongBaoDam["thoiDiemBienDong"].ToString(),out ngay);
                        sw.WriteLine("      <thoiDiemDangKyBienDong>" + ngay.ToString("dd/MM/yyyy") + "</thoiDiemDangKyBienDong>");
                    }
                    else
                    {
                        sw.WriteLine("      <thoiDiemDangKyBienDong />");
                    }
                    // Field mapping matches the first DC_GiaoDich: maLoaiBienDong goes to
                    // maBienDong and maBienDong goes to maHoSoThuTucDangKy.
                    sw.WriteLine("      <noiDungBienDong></noiDungBienDong>");
                    sw.WriteLine("      <maBienDong>" + dongBienDongBaoDam["maLoaiBienDong"].ToString().Trim() + "</maBienDong>");
                    sw.WriteLine("      <maHoSoThuTucDangKy>" + dongBienDongBaoDam["maBienDong"].ToString().Trim() + "</maHoSoThuTucDangKy>");
                    sw.WriteLine("      <soHopDong>" + dongBienDongBaoDam["soHopDong"].ToString().Trim() + "</soHopDong>");
                    if (dongBienDongBaoDam["ngayHopDong"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(dongBienDongBaoDam["ngayHopDong"].ToString(), out ngay);
                        sw.WriteLine("      <ngayHopDong>" + ngay.ToString("dd/MM/yyyy") + "</ngayHopDong>");
                    }
                    else
                    {
                        sw.WriteLine("      <ngayHopDong />");
                    }
                    sw.WriteLine("      <giaTriHopDong>" + dongBienDongBaoDam["giaTriHopDong"].ToString().Trim() + "</giaTriHopDong>");
                    sw.WriteLine("      <noiDungHopDong>" + dongBienDongBaoDam["noiDungHopDong"].ToString().Trim() + "</noiDungHopDong>");
                    sw.WriteLine("      <quyenCongChung>" + dongBienDongBaoDam["quyenCongChung"].ToString().Trim() + "</quyenCongChung>");
                    sw.WriteLine("      <soCongChung>" + dongBienDongBaoDam["soCongChung"].ToString().Trim() + "</soCongChung>");
                    if (dongBienDongBaoDam["ngayCongChung"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(dongBienDongBaoDam["ngayCongChung"].ToString(), out ngay);
                        sw.WriteLine("      <ngayCongChung>" + ngay.ToString("dd/MM/yyyy") + "</ngayCongChung>");
                    }
                    else
                    {
                        sw.WriteLine("      <ngayCongChung />");
                    }
                    sw.WriteLine("      <noiCongChung>" + dongBienDongBaoDam["noiCongChung"].ToString().Trim() + "</noiCongChung>");
                    sw.WriteLine("   </DC_GiaoDich>");
                    // Later reset before it is reused, so its value here is not read by the
                    // receiving-party check.
                    coDuLieuPhu = true;
                    if (prbThucHien.Value < 100)
                    { prbThucHien.Value++; }
                    else
                    { prbThucHien.Value = 0; }
                    dtKetQua.Dispose();
                }
            }

            // Closes the wrapper opened before the first transaction query, whether or not either
            // entry was written.
            sw.WriteLine("</ThongTinGiaoDich>");

            // Cleared so that only a row found by the query below can switch on the
            // receiving-party output in ThongTinChu.
            daCoDuLieu = false;
            nguoiNhanGiaoDichId = "";
            // Reads the secured transaction itself together with the certificate id of the
            // matching registration line. The row with the highest giaoDichBaoDamID is exported
            // and the others are ignored.
            strQuery = " select b.GiayChungNhanId, c.* ";
            strQuery += " from Nguoi a, DangKyThua b, giaoDichBaoDam c";
            strQuery += " Where a.NguoiID = b.NguoiID and a.NguoiID = c.NguoiGiaoDichID ";
            strQuery += " and b.DonDangKyID = " + donDangKyId;
            strQuery += " and a.TrangThai = 1 and b.trangThai = 1 and c.TrangThai = 1 ";
            strQuery += " order by  giaoDichBaoDamID desc ";
            oProcessDB.ConnectDB(strQuery);

            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    sw.WriteLine("   <ThongTinGiaoDichBaoDam>");
                    // Only this first row feeds DC_GiaoDichBaoDam and the receiving-party id.
                    DataRow dongBaoDam = dtKetQua.Rows[0];
                    string giayChungNhanId = dongBaoDam["GiayChungNhanId"].ToString().Trim();
                    // Kept for later. A non-empty value leaves ThongTinToChuc open, adds this
                    // party as a DC_ToChuc, and exports its address at the end of ThongTinDiaChi.
                    nguoiNhanGiaoDichId = dongBaoDam["nguoiNhanGiaoDichId"].ToString().Trim();

                    sw.WriteLine("   <DC_GiaoDichBaoDam>");
                    // bienDongId links this record to the giaoDichId written in the second
                    // DC_GiaoDich above.
                    sw.WriteLine("      <giaoDichBaoDamId>" + dongBaoDam["giaoDichBaoDamID"].ToString().Trim() + "</giaoDichBaoDamId>");
                    sw.WriteLine("      <giaoDichId>" + dongBaoDam["bienDongId"].ToString().Trim() + "</giaoDichId>");
                    sw.WriteLine("      <giaoDichBaoDamChaId></giaoDichBaoDamChaId>");
                    sw.WriteLine("      <loaiGiaoDichBaoDam>" + dongBaoDam["loaiGiaoDichBaoDam"].ToString().Trim() + "</loaiGiaoDichBaoDam>");
                    sw.WriteLine("      <quyenSoGiaoDichBaoDam>" + dongBaoDam["quyenSoVaoSo"].ToString().Trim() + "</quyenSoGiaoDichBaoDam>");
                    // soThuTuVaoSo and soVaoSoDKGDBD are copied as plain text, without the prefix
                    // and padding applied to certificate numbers.
                    sw.WriteLine("      <soThuTu>" + dongBaoDam["soThuTuVaoSo"].ToString().Trim() + "</soThuTu>");
                    sw.WriteLine("      <soDangKy>" + dongBaoDam["soVaoSoDKGDBD"].ToString().Trim() + "</soDangKy>");
                    if (dongBaoDam["thoiDiemDangKy"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(dongBaoDam["thoiDiemDangKy"].ToString(), out ngay);
                        // thoiDiemDangKy uses the same date pattern and the same fallback to
                        // DateTime.MinValue on a failed parse.
                        sw.WriteLine("      <thoiDiemDangKy>" + ngay.ToString("dd/MM/yyyy") + "</thoiDiemDangKy>");
                    }
                    else
                    {
                        sw.WriteLine("      <thoiDiemDangKy />");
                    }
                    // ngayGiaoDich fills ngayBatDau. ngayKetThuc has no source and is written
                    // empty.
                    if (dongBaoDam["ngayGiaoDich"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(dongBaoDam["ngayGiaoDich"].ToString(), out ngay);
                        sw.WriteLine("      <ngayBatDau>" + ngay.ToString("dd/MM/yyyy") + "</ngayBatDau>");
                    }
                    else
                    {
                        sw.WriteLine("      <ngayBatDau />");
                    }
                    sw.WriteLine("      <ngayKetThuc />");

                    // The query already keeps only rows with c.TrangThai = 1. A bit or integer
                    // column therefore lands in the hieuLuc 1 branch.
                    if (dongBaoDam["TrangThai"].ToString() == "True" || dongBaoDam["TrangThai"].ToString() == "1")
                    {
                        sw.WriteLine("      <hieuLuc>1</hieuLuc>");
                    }
                    else
                    {
                        sw.WriteLine("      <hieuLuc>0</hieuLuc>");
                    }


                    // ChuThamGia names the two sides. BenBaoLanh is always written empty.
                    sw.WriteLine("      <ChuThamGia>");
                    sw.WriteLine("            <BenTheChap>");
                    // The pledging side reuses loaiDoiTuong from the land-use section. The
                    // receiving side is written with the fixed value 3.
                    sw.WriteLine("                  <loaiDoiTuong>" + loaiDoiTuong + "</loaiDoiTuong>");
                    sw.WriteLine("                  <chuId>" + dongBaoDam["nguoiGiaoDichId"].ToString().Trim() + "</chuId>");
                    sw.WriteLine("            </BenTheChap>");
                    sw.WriteLine("            <BenNhanTheChap>");
                    sw.WriteLine("                  <loaiDoiTuong>3</loaiDoiTuong>");
                    sw.WriteLine("                  <chuId>" + dongBaoDam["nguoiNhanGiaoDichId"].ToString().Trim() + "</chuId>");
                    sw.WriteLine("            </BenNhanTheChap>");
                    sw.WriteLine("            <BenBaoLanh />");
                    sw.WriteLine("      </ChuThamGia>");
                    // One detail entry is written with its own id, taiSanId, hangMucTaiSanId and
                    // dienTichTheChap left empty.
                    sw.WriteLine("      <ThongTinChiTietGiaoDichBaoDam>");
                    sw.WriteLine("            <DC_ChiTietGiaoDichBamDam>");
                    sw.WriteLine("                 <chiTietGiaoDichBaoDamId></chiTietGiaoDichBaoDamId>");
                    // A linked certificate adds its id and the fixed loaiTaiSan value 6. Without
                    // one, both elements are written empty.
                    if (giayChungNhanId != "" && giayChungNhanId != "0")
                    {
                        sw.WriteLine("                 <giayChungNhanId>" + giayChungNhanId + "</giayChungNhanId>");
                        sw.WriteLine("                 <loaiTaiSan>6</loaiTaiSan>");
                    }
                    else
                    {
                        sw.WriteLine("                 <giayChungNhanId></giayChungNhanId>");
                        sw.WriteLine("                 <loaiTaiSan></loaiTaiSan>");
                    }
                    sw.WriteLine("                 <taiSanId></taiSanId>");
                    sw.WriteLine("                 <hangMucTaiSanId></hangMucTaiSanId>");
                    sw.WriteLine("                 <dienTichTheChap></dienTichTheChap>");
                    sw.WriteLine("            </DC_ChiTietGiaoDichBamDam>");
                    sw.WriteLine("      </ThongTinChiTietGiaoDichBaoDam>");
                    sw.WriteLine("    </DC_GiaoDichBaoDam>");
                    daCoDuLieu = true;
                    if (prbThucHien.Value < 100)
                    { prbThucHien.Value++; }
                    else
                    { prbThucHien.Value = 0; }
                    dtKetQua.Dispose();
                    // Closed inside the row branch so it pairs with the opening tag written in the
                    // same branch.
                    sw.WriteLine("   </ThongTinGiaoDichBaoDam>");
                }
            }

            // No secured transaction: the self-closing form is written instead of the wrapper.
            if (daCoDuLieu == false)
            {
                sw.WriteLine("<ThongTinGiaoDichBaoDam />");
            }

            // ThongTinTaiSan wraps ThongTinThuaDat and the empty property sections that follow it.
            sw.WriteLine("<ThongTinTaiSan>");
            string sqlThuaDat;
            // Lists each distinct active parcel of the application, ordered by map sheet and
            // parcel number. Its own variable keeps the text apart from strQuery, which is
            // reassigned for the purpose query inside the loop.
            sqlThuaDat = " select a.ThuaDatID, SoHieuToBanDo,SoHieuToBanDoCu, SoThuTuThua, SoThuTuThuaCu, a.DiaChi, InSolieuCu    ";
            sqlThuaDat += ", DienTich, DienTichPhapLy ";
            sqlThuaDat += " from DangKyThua b, ThuaDat a Where a.ThuaDatID = b.ThuaDatID ";
            sqlThuaDat += " and b.DonDangKyID = " + donDangKyId;
            sqlThuaDat += " and  a.trangThai = 1" + "   and b.trangThai = 1  ";
            sqlThuaDat += " Group by a.ThuaDatID, SoHieuToBanDo,SoHieuToBanDoCu, SoThuTuThua, SoThuTuThuaCu, a.DiaChi, InSolieuCu    ";
            sqlThuaDat += ", DienTich, DienTichPhapLy ";
            sqlThuaDat += " order by  SoHieuToBanDo, SoThuTuThua ";
            oProcessDB.ConnectDB(sqlThuaDat);
            daCoDuLieu = false;
            // ThongTinThuaDat is written unconditionally and has no placeholder, so an application
            // without parcels produces an empty wrapper.
            sw.WriteLine("<ThongTinThuaDat>");
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                // The parcel table is held in its own variable. The nested purpose, origin and
                // address lookups make further ConnectDB calls while this loop is still walking
                // it.
                DataTable bangThuaDat = oProcessDB.oDataSet.Tables[0];
                string thuaDatId = "";
                string soHieuToBanDo = "";
                string soThuTuThua = "";
                string soHieuToBanDoCu = "";
                string soThuTuThuaCu = "";
                string dienTich = "";
                string dienTichPhapLy = "";
                string diaChiThua = "";
                string inSoLieuCu = "0";

                // Each parcel becomes one DC_ThuaDat holding its purposes, their origins and its
                // standard address ids.
                foreach (DataRow dongThua in bangThuaDat.Rows)
                {
                    thuaDatId = dongThua["ThuaDatId"].ToString().Trim();
                    soHieuToBanDo = dongThua["SoHieuToBanDo"].ToString().Trim();
                    soThuTuThua = dongThua["SoThuTuThua"].ToString().Trim();
                    soHieuToBanDoCu = dongThua["SoHieuToBanDoCu"].ToString().Trim();
                    soThuTuThuaCu = dongThua["SoThuTuThuaCu"].ToString().Trim();
                    diaChiThua = dongThua["DiaChi"].ToString().Trim();
                    dienTich = dongThua["DienTich"].ToString().Trim();
                    dienTichPhapLy = dongThua["DienTichPhapLy"].ToString().Trim();
                    // InSoLieuCu may be a bit or a number and is exported as 1 or 0.
                    inSoLieuCu = dongThua["InSOLieuCu"].ToString().Trim();
                    sw.WriteLine("   <DC_ThuaDat>");
                    sw.WriteLine("      <thuaDatId>" + thuaDatId + "</thuaDatId>");
                    sw.WriteLine("      <maXa>" + LIS.Components.GlobalDefining.strMaXa + "</maXa>");
                    sw.WriteLine("      <soHieuToBanDo>" + soHieuToBanDo + "</soHieuToBanDo>");
                    sw.WriteLine("      <soThuTuThua>" + soThuTuThua + "</soThuTuThua>");
                    // A blank old map sheet or old parcel number is written as the self-closing
                    // element rather than an empty pair.
                    if (soHieuToBanDoCu != "")
                    {
                        sw.WriteLine("      <soHieuToBanDoCu>" + soHieuToBanDoCu + "</soHieuToBanDoCu>");
                    }
                    else
                    {
                        sw.WriteLine("      <soHieuToBanDoCu />");
                    }
                    if (soThuTuThuaCu != "")
                    {
                        sw.WriteLine("      <soThuTuThuaCu>" + soThuTuThuaCu + "</soThuTuThuaCu>");
                    }
                    else
                    {
                        sw.WriteLine("      <soThuTuThuaCu />");
                    }
                    // DienTich and DienTichPhapLy are copied as their string form, so numeric
                    // values follow the current culture's decimal separator.
                    sw.WriteLine("      <dienTich>" + dienTich + "</dienTich>");
                    sw.WriteLine("      <dienTichPhapLy>" + dienTichPhapLy + "</dienTichPhapLy>");
                    // laDoiTuongChiemDat is fixed to 0 for every parcel.
                    sw.WriteLine("      <laDoiTuongChiemDat>0</laDoiTuongChiemDat>");
                    sw.WriteLine("      <diaChi>" + diaChiThua + "</diaChi>");
                    if (inSoLieuCu == "True" || inSoLieuCu == "1")
                    {
                        sw.WriteLine("      <inSoLieuCu>1</inSoLieuCu>");
                    }
                    else
                    {
                        sw.WriteLine("      <inSoLieuCu>0</inSoLieuCu>");
                    }

                    sw.WriteLine("      <ThongTinMucDichSuDung>");

                    // Cleared per parcel. It ends true once a purpose is written; otherwise a full
                    // empty DC_MucDichSuDung is emitted.
                    daCoDuLieu = false;
                    // Purposes are found through the parcel's registration lines, with no
                    // DonDangKyID filter. Purposes registered on the same parcel by other active
                    // lines are therefore included too.
                    strQuery = " select a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
                    strQuery += " from DangKyThua b,  DaMucDichSuDung a, loaiMucDichSuDung c  Where a.daMucDichSuDungId = b.daMucDichSuDungId  ";
                    strQuery += " and a.loaiMucDichSuDungID = c.loaiMucDichSuDungID and b.thuaDatID = " + thuaDatId;
                    strQuery += " and a.TrangThai = 1 and b.trangThai = 1  ";
                    strQuery += " Group by a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
                    strQuery += " order by  a.daMucDichSuDungId";
                    oProcessDB.ConnectDB(strQuery);
                    if (oProcessDB.oDataSet.Tables.Count > 0)
                    {
                        dtKetQua = oProcessDB.oDataSet.Tables[0];
                        // Numbers the purposes of one parcel from 1, in daMucDichSuDungId order.
                        int soThuTuMucDich = 1;
                        if (dtKetQua.Rows.Count > 0)
                        {
                            foreach (DataRow dongMucDich in dtKetQua.Rows)
                            {
                                sw.WriteLine("         <DC_MucDichSuDung>");
                                // daMucDichSuDungId is exported as mucDichSuDungId, and
                                // kyHieuMucDich as maMucDichSuDung.
                                sw.WriteLine("            <mucDichSuDungId>" + dongMucDich["daMucDichSuDungId"].ToString().Trim() + "</mucDichSuDungId>");
                                sw.WriteLine("            <soThuTuMucDichSuDung>" + soThuTuMucDich + "</soThuTuMucDichSuDung>");
                                sw.WriteLine("            <maMucDichSuDung>" + dongMucDich["kyHieuMucDich"].ToString().Trim() + "</maMucDichSuDung>");
                                sw.WriteLine("            <maMucDichSuDungQuyHoach />");
                                sw.WriteLine("            <dienTich>" + dongMucDich["DienTich"].ToString().Trim() + "</dienTich>");
                                sw.WriteLine("            <thoiHanSuDung>" + dongMucDich["thoiHanSuDung"].ToString().Trim() + "</thoiHanSuDung>");
                                // The origin list is nested inside each purpose.
                                sw.WriteLine("            <ThongTinNguonGocDat>");
                                // The flag is borrowed for this purpose's origin list and is set
                                // back to true after the purpose is closed.
                                daCoDuLieu = false;
                                sqlPhu = " select  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                                sqlPhu += "  from DaMucDichSuDung a, nguonGocGiaoDat b, loaiNguonGocSuDungDat c  Where b.loaiNguonGocSuDungDatId = c.loaiNguonGocSuDungDatId  ";
                                sqlPhu += " and a.DaMucDichSuDungID =  b.DaMucDichSuDungID ";
                                sqlPhu += " and a.TrangThai = 1 and b.trangThai = 1 and c.TrangThai = 1  ";
                                // Origins are matched per purpose by daMucDichSuDungId. The join
                                // with loaiNguonGocSuDungDat supplies the code text examined
                                // below.
                                sqlPhu += " and a.daMucDichSuDungId = " + dongMucDich["daMucDichSuDungId"].ToString();
                                sqlPhu += " Group by  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                                sqlPhu += " order by  nguonGocGiaoDatId";
                                oProcessDB.ConnectDB(sqlPhu);

                                if (oProcessDB.oDataSet.Tables.Count > 0)
                                {
                                    DataTable bangNguonGoc = oProcessDB.oDataSet.Tables[0];
                                    foreach (DataRow dongNguonGoc in bangNguonGoc.Rows)
                                    {
                                        if (bangNguonGoc.Rows.Count > 0)
                                        {
                                            string maNguonGoc = dongNguonGoc["maNguonGocSuDungDat"].ToString().Trim();
                                            // The code text decides the layout. "NCQ" gives an
                                            // empty nguonGoc and passes the whole code to
                                            // GetNguonGocChuyenQuyenNCQ. Fewer than two dashes
                                            // writes the code as nguonGoc. Two or more dashes
                                            // split off the first part.
                                            if (maNguonGoc != "NCQ")
                                            {
                                                // Counts dashes as parts minus one: "A" has 0, "A-B"
                                                // has 1, "A-B-C" has 2.
                                                int soDauGach = maNguonGoc.Split('-').Length - 1;
                                                if (soDauGach < 2)
                                                {
                                                    sw.WriteLine("               <DC_NguonGocDat>");
                                                    sw.WriteLine("                  <nguonGocDatId>" + dongNguonGoc["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>");
                                                    sw.WriteLine("                  <nguonGoc>" + maNguonGoc + "</nguonGoc>");
                                                    sw.WriteLine("                  <nguonGocChuyenQuyen />");
                                                    sw.WriteLine("                  <nguonGocChiTiet />");
                                                    sw.WriteLine("                  <dienTich />");
                                                    sw.WriteLine("               </DC_NguonGocDat>");
                                                }
                                                else
                                                {
                                                    // For "X-Y-Z" the first part is "X". nguonGoc
                                                    // becomes the text after the first dash, trimmed
                                                    // ("Y-Z"), and "X" is passed to
                                                    // GetNguonGocChuyenQuyen to fill
                                                    // nguonGocChuyenQuyen.
                                                    string[] cacPhan = maNguonGoc.Split('-');
                                                    maNguonGoc = maNguonGoc.Substring(cacPhan[0].Length + 1).Trim();
                                                    sw.WriteLine("               <DC_NguonGocDat>");
                                                    sw.WriteLine("                  <nguonGocDatId>" + dongNguonGoc["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>");
                                                    sw.WriteLine("                  <nguonGoc>" + maNguonGoc + "</nguonGoc>");
                                                    sw.WriteLine("                  <nguonGocChuyenQuyen>" + GetNguonGocChuyenQuyen(cacPhan[0]) + "</nguonGocChuyenQuyen>");
                                                    sw.WriteLine("                  <nguonGocChiTiet />");
                                                    sw.WriteLine("                  <dienTich />");
                                                    sw.WriteLine("               </DC_NguonGocDat>");
                                                }
                                            }
                                            else
                                            {
                                                sw.WriteLine("               <DC_NguonGocDat>");
                                                sw.WriteLine("                  <nguonGocDatId>" + dongNguonGoc["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>");
                                                sw.WriteLine("                  <nguonGoc />");
                                                sw.WriteLine("                  <nguonGocChuyenQuyen>" + GetNguonGocChuyenQuyenNCQ(dongNguonGoc["maNguonGocSuDungDat"].ToString().Trim()) + "</nguonGocChuyenQuyen>");
                                                sw.WriteLine("                  <nguonGocChiTiet />");
                                                sw.WriteLine("                  <dienTich />");
                                                sw.WriteLine("               </DC_NguonGocDat>");
                                            }

                                            // Set once an origin is written, so the empty
                                            // DC_NguonGocDat placeholder is skipped for this
                                            // purpose.
                                            daCoDuLieu = true;
                                        }
                                        if (prbThucHien.Value < 100)
                                        { prbThucHien.Value++; }
                                        else
                                        { prbThucHien.Value = 0; }
                                    }
                                    dtKetQua.Dispose();
                                }
                                if (daCoDuLieu == false)
                                {
                                    // A purpose without origins still gets one self-closing
                                    // DC_NguonGocDat inside ThongTinNguonGocDat.
                                    sw.WriteLine("               <DC_NguonGocDat />");
                                }
                                sw.WriteLine("            </ThongTinNguonGocDat>");
                                sw.WriteLine("         </DC_MucDichSuDung>");
                                soThuTuMucDich++;
                                // Restores the flag after the origin list borrowed it. Without
                                // this, a last purpose with no origins would also trigger the
                                // empty purpose placeholder below.
                                daCoDuLieu = true;
                            }
                            if (prbThucHien.Value < 100)
                            { prbThucHien.Value = prbThucHien.Value + 1; }
                            else
                            { prbThucHien.Value = 0; }
                        }
                        dtKetQua.Dispose();
                    }
                    // A parcel without purposes gets one empty DC_MucDichSuDung numbered 1,
                    // holding one empty origin.
                    if (daCoDuLieu == false)
                    {
                        sw.WriteLine("         <DC_MucDichSuDung>");
                        sw.WriteLine("            <mucDichSuDungId></mucDichSuDungId>");
                        sw.WriteLine("            <soThuTuMucDichSuDung>1</soThuTuMucDichSuDung>");
                        sw.WriteLine("            <maMucDichSuDung></maMucDichSuDung>");
                        sw.WriteLine("            <maMucDichSuDungQuyHoach />");
                        sw.WriteLine("            <dienTich></dienTich>");
                        sw.WriteLine("            <thoiHanSuDung></thoiHanSuDung>");
                        sw.WriteLine("            <ThongTinNguonGocDat>");
                        sw.WriteLine("               <DC_NguonGocDat>");
                        sw.WriteLine("                  <nguonGocDatId></nguonGocDatId>");
                        sw.WriteLine("                  <nguonGoc></nguonGoc>");
                        sw.WriteLine("                  <nguonGocChuyenQuyen />");
                        sw.WriteLine("                  <dienTich />");
                        sw.WriteLine("               </DC_NguonGocDat>");
                        sw.WriteLine("            </ThongTinNguonGocDat>");
                        sw.WriteLine("         </DC_MucDichSuDung>");
                    }


                    // Closes the purpose list opened before the purpose query, whatever was
                    // written inside it.
                    sw.WriteLine("      </ThongTinMucDichSuDung>");
                    sw.WriteLine("      <ThongTinDiaChiChuan>");


                    // Looks up the parcel's standard addresses. diaChiThuaId ends with the last
                    // DiaChiId in ascending order, the largest, and ThongTinDiaChi uses it later.
                    // A parcel without addresses gets an empty ThongTinDiaChiChuan, since no
                    // placeholder follows.
                    daCoDuLieu = false;
                    sqlPhu = " select * from DiaChi a, LienKetDiaChi b Where  ";
                    sqlPhu += "  a.DiaChiID = b.DiaChiID and b.ThuaDatID =  " + thuaDatId;
                    sqlPhu += " and a.TrangThai = 1 and b.trangThai = 1  ";
                    sqlPhu += " order by  a.DiaChiId ";
                    oProcessDB.ConnectDB(sqlPhu);
                    if (oProcessDB.oDataSet.Tables.Count > 0)
                    {
                        DataTable bangDiaChi = oProcessDB.oDataSet.Tables[0];
                        if (bangDiaChi.Rows.Count > 0)
                        {

                            foreach (DataRow dongDiaChi in bangDiaChi.Rows)
                            {
                                diaChiThuaId = dongDiaChi["DiaChiId"].ToString();
                                sw.WriteLine("            <DiaChiChuan>");
                                sw.WriteLine("               <diaChiId>" + dongDiaChi["DiaChiId"].ToString() + "</diaChiId>");
                                sw.WriteLine("            </DiaChiChuan>");
                                daCoDuLieu = true;
                            }

                        }
                        bangDiaChi.Dispose();
                    }
                    sw.WriteLine("      </ThongTinDiaChiChuan>");
                    sw.WriteLine("   </DC_ThuaDat>");
                }

            }
            // Closes ThongTinThuaDat after the last parcel.
            sw.WriteLine("</ThongTinThuaDat>");

            // These property sections have no source in this export and are written empty before
            // ThongTinTaiSan closes.
            sw.WriteLine("<ThongTinNhaRiengLe />");
            sw.WriteLine("<ThongTinKhuChungCu />");
            sw.WriteLine("<ThongTinNhaChungCu />");
            sw.WriteLine("<ThongTinCanHo />");
            sw.WriteLine("<ThongTinCongTrinhXayDung />");
            sw.WriteLine("<ThongTinCongTrinhNgam />");
            sw.WriteLine("<ThongTinRungTrong />");
            sw.WriteLine("<ThongTinCayLauNam />");
            sw.WriteLine("</ThongTinTaiSan>");

            // ThongTinChu takes one of two branches by loaiDoiTuong. Values 0, 1 and 2 export
            // people as DC_CaNhan; any other value exports them as DC_ToChuc. The receiving party
            // of a secured transaction is appended as DC_ToChuc afterwards.
            sw.WriteLine("<ThongTinChu>");
            daCoDuLieu = false;
            coToChuc = false;
            // These values survive the person loop and describe its last row. The couple or
            // household block reads them after the loop.
            long nguoiId = 0;
            long nguoiId2 = 0;
            bool coVoChong = false;
            bool laNam = true;

            // Built before the branch but run only in the individual branch. It orders by NguoiID
            // descending, so the last row processed has the smallest NguoiID, and its ids fill the
            // couple or household block.
            strQuery = " select a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,  ";
            strQuery += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2, LoaiDoiTuongID  ";
            strQuery += " from Nguoi a,  DangKyThua b  Where a.NguoiId = b.NguoiId  ";
            strQuery += " and b.DonDangKyID = " + donDangKyId;
            strQuery += " and a.TrangThai = 1 and b.trangThai = 1  ";
            strQuery += " Group by a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,  ";
            strQuery += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2, LoaiDoiTuongID  ";
            strQuery += " order by  a.NguoiID desc ";
            // loaiDoiTuong 0, 1 or 2 lead here. Note that 0 is also the value left when the
            // land-use section found no rows.
            if (loaiDoiTuong == 0 || loaiDoiTuong == 1 || loaiDoiTuong == 2)
            {
                oProcessDB.ConnectDB(strQuery);
                string diaChiChu = "";
                if (oProcessDB.oDataSet.Tables.Count > 0)
                {
                    dtKetQua = oProcessDB.oDataSet.Tables[0];
                    if (dtKetQua.Rows.Count > 0)
                    {
                        // The wrapper is opened only when people exist; the placeholder after the
                        // loop covers the empty case.
                        sw.WriteLine("   <ThongTinCaNhan>");
                        foreach (DataRow dongNguoi in dtKetQua.Rows)
                        {
                            // nguoiId stays 0 when NguoiId does not parse. It is the base for the
                            // second person's generated id.
                            Int64.TryParse(dongNguoi["NguoiId"].ToString(), out nguoiId);
                            danTocId = dongNguoi["dantocID"].ToString().Trim();
                            diaChiChu = dongNguoi["diaChi"].ToString().Trim();
                            // The text returned by GetLoaiDoiTuongSuDung is written for both
                            // people of this row.
                            string loaiDoiTuongSuDung = GetLoaiDoiTuongSuDung(dongNguoi["LoaiDoiTuongID"].ToString());
                            sw.WriteLine("      <DC_CaNhan>");
                            sw.WriteLine("         <caNhanId>" + dongNguoi["NguoiId"].ToString() + "</caNhanId>");
                            sw.WriteLine("         <loaiDoiTuongSuDungDat>" + loaiDoiTuongSuDung + "</loaiDoiTuongSuDungDat>");
                            sw.WriteLine("         <hoTen>" + dongNguoi["HoTen"].ToString().Trim() + "</hoTen>");
                            sw.WriteLine("         <ngaySinh />");
                            sw.WriteLine("         <namSinh>" + dongNguoi["namSinh"].ToString().Trim() + "</namSinh>");
                            // gioiTinh may be a bit or a number. laNam records the main person's
                            // sex for the spouse roles after the loop.
                            if (dongNguoi["gioiTinh"].ToString() == "True" || dongNguoi["gioiTinh"].ToString() == "1")
                            {
                                sw.WriteLine("         <gioiTinh>1</gioiTinh>");
                                laNam = true;
                            }
                            else
                            {
                                sw.WriteLine("         <gioiTinh>0</gioiTinh>");
                                laNam = false;
                            }
                            sw.WriteLine("         <maSoThue></maSoThue>");
                            // quocTichId is fixed to VNM for every person written here.
                            sw.WriteLine("         <quocTichId>VNM</quocTichId>");
                            sw.WriteLine("         <danTocId>" + danTocId + "</danTocId>");
                            sw.WriteLine("         <diaChi>" + diaChiChu + "</diaChi>");
                            sw.WriteLine("         <ThongTinDiaChiChuan>");


                            daCoDuLieu = false;
                            // Looks up addresses linked to this person. diaChiChuId is overwritten
                            // each time, so it ends with the last address of the last person
                            // processed, and that id is added to the ThongTinDiaChi query.
                            sqlPhu = " select * from DiaChi a, LienKetDiaChi b Where  ";
                            sqlPhu += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + dongNguoi["NguoiID"].ToString();
                            sqlPhu += " and a.TrangThai = 1 and b.trangThai = 1  ";
                            sqlPhu += " order by  a.DiaChiId";
                            oProcessDB.ConnectDB(sqlPhu);
                            if (oProcessDB.oDataSet.Tables.Count > 0)
                            {
                                DataTable bangDiaChiNguoi = oProcessDB.oDataSet.Tables[0];
                                if (bangDiaChiNguoi.Rows.Count > 0)
                                {

                                    foreach (DataRow dongDiaChiNguoi in bangDiaChiNguoi.Rows)
                                    {
                                        sw.WriteLine("            <DiaChiChuan>");
                                        sw.WriteLine("               <diaChiId>" + dongDiaChiNguoi["DiaChiId"].ToString() + "</diaChiId>");
                                        sw.WriteLine("            </DiaChiChuan>");
                                        daCoDuLieu = true;
                                        diaChiChuId = dongDiaChiNguoi["DiaChiId"].ToString();
                                    }

                                }
                                bangDiaChiNguoi.Dispose();
                            }
                            sw.WriteLine("         </ThongTinDiaChiChuan>");
                            sw.WriteLine("         <ThongTinGiayToTuyThan>");

                            daCoDuLieu = false;
                            // laThongTinCuaChuThe = 1 selects the papers of the main person in the
                            // row. The second person's papers come from the same NguoiID with
                            // value 0.
                            sqlPhu = " select * from ThongTinBoSung Where  ";
                            sqlPhu += "  NguoiID =  " + dongNguoi["NguoiID"].ToString();
                            sqlPhu += " and TrangThai = 1 and laThongTinCuaChuThe = 1 ";
                            sqlPhu += " order by  ThongTinBoSungId";
                            oProcessDB.ConnectDB(sqlPhu);
                            if (oProcessDB.oDataSet.Tables.Count > 0)
                            {
                                DataTable bangGiayTo = oProcessDB.oDataSet.Tables[0];
                                if (bangGiayTo.Rows.Count > 0)
                                {
                                    foreach (DataRow dongGiayTo in bangGiayTo.Rows)
                                    {
                                        sw.WriteLine("            <DC_GiayToTuyThan>");
                                        sw.WriteLine("               <giayToTuyThanId>" + dongGiayTo["ThongTinBoSungId"].ToString().Trim() + "</giayToTuyThanId>");
                                        sw.WriteLine("               <loaiGiayToTuyThan>" + dongGiayTo["loaiGiayTo"].ToString().Trim() + "</loaiGiayToTuyThan>");
                                        sw.WriteLine("               <soGiayTo>" + dongGiayTo["SoGiayTo"].ToString() + "</soGiayTo>");
                                        if (dongGiayTo["ngayCap"].ToString() != "")
                                        {
                                            DateTime.TryParse(dongGiayTo["ngayCap"].ToString(), out ngay);
                                            sw.WriteLine("               <ngayCap>" + ngay.ToString("dd/MM/yyyy").Trim() + "</ngayCap>");
                                        }
                                        else
                                        {
                                            sw.WriteLine("               <ngayCap></ngayCap>");
                                        }
                                        sw.WriteLine("               <noiCap>" + dongGiayTo["noiCap"].ToString().Trim() + "</noiCap>");
                                        sw.WriteLine("            </DC_GiayToTuyThan>");
                                        daCoDuLieu = true;
                                    }
                                }
                                bangGiayTo.Dispose();
                            }
                            // A person with no papers gets one self-closing DC_GiayToTuyThan.
                            if (daCoDuLieu == false)
                            {
                                sw.WriteLine("         <DC_GiayToTuyThan />");
                            }
                            sw.WriteLine("         </ThongTinGiayToTuyThan>");
                            sw.WriteLine("      </DC_CaNhan>");

                            // Set after each written person so the empty ThongTinCaNhan
                            // placeholder is skipped. The paper lookups above had borrowed the
                            // same flag.
                            daCoDuLieu = true;
                            if (dongNguoi["HoTen2"].ToString() != "")
                            {
                                // The second person is stored in the same Nguoi row, so its id is
                                // made by adding lngMaxNguoiID. For example, lngMaxNguoiID 100000
                                // and NguoiId 42 give 100042. The same value is used later as
                                // voId, chongId or voChongChuHoId.
                                nguoiId2 = lngMaxNguoiID + nguoiId;
                                coVoChong = true;
                                danTocId = dongNguoi["dantocID2"].ToString().Trim();

                                // The second person's entry copies the main person's
                                // loaiDoiTuongSuDungDat and reads HoTen2, namSinh2, gioiTinh2,
                                // diaChi2 and dantocID2.
                                sw.WriteLine("      <DC_CaNhan>");
                                sw.WriteLine("         <caNhanId>" + nguoiId2 + "</caNhanId>");
                                sw.WriteLine("         <loaiDoiTuongSuDungDat>" + loaiDoiTuongSuDung + "</loaiDoiTuongSuDungDat>");
                                sw.WriteLine("         <hoTen>" + dongNguoi["HoTen2"].ToString() + "</hoTen>");
                                sw.WriteLine("         <ngaySinh />");
                                sw.WriteLine("         <namSinh>" + dongNguoi["namSinh2"].ToString() + "</namSinh>");
                                if (dongNguoi["gioiTinh2"].ToString() == "True" || dongNguoi["gioiTinh2"].ToString() == "1")
                                {
                                    sw.WriteLine("         <gioiTinh>1</gioiTinh>");
                                }
                                else
                                {
                                    sw.WriteLine("         <gioiTinh>0</gioiTinh>");
                                }
                                sw.WriteLine("         <maSoThue></maSoThue>");
                                sw.WriteLine("         <quocTichId>VNM</quocTichId>");
                                sw.WriteLine("         <danTocId>" + danTocId + "</danTocId>");
                                sw.WriteLine("         <diaChi>" + dongNguoi["diaChi2"].ToString() + "</diaChi>");
                                // The element order here differs from the main person's: papers
                                // come before ThongTinDiaChiChuan.
                                sw.WriteLine("         <ThongTinGiayToTuyThan>");
                                daCoDuLieu = false;
                                sqlPhu = " select * from ThongTinBoSung Where  ";
                                sqlPhu += "  NguoiID =  " + dongNguoi["NguoiID"].ToString();
                                sqlPhu += " and TrangThai = 1  and laThongTinCuaChuThe = 0 ";
                                sqlPhu += " order by  ThongTinBoSungId";
                                oProcessDB.ConnectDB(sqlPhu);
                                if (oProcessDB.oDataSet.Tables.Count > 0)
                                {
                                    DataTable bangGiayTo2 = oProcessDB.oDataSet.Tables[0];
                                    if (bangGiayTo2.Rows.Count > 0)
                                    {
                                        
                                        foreach (DataRow dongGiayTo2 in bangGiayTo2.Rows)
                                        {
                                            sw.WriteLine("            <DC_GiayToTuyThan>");
                                            sw.WriteLine("               <giayToTuyThanId>" + dongGiayTo2["ThongTinBoSungId"].ToString() + "</giayToTuyThanId>");
                                            sw.WriteLine("               <loaiGiayToTuyThan>" + dongGiayTo2["loaiGiayTo"].ToString() + "</loaiGiayToTuyThan>");
                                            sw.WriteLine("               <soGiayTo>" + dongGiayTo2["SoGiayTo"].ToString() + "</soGiayTo>");
                                            if (dongGiayTo2["ngayCap"].ToString() != "")
                                            {
                                                DateTime.TryParse(dongGiayTo2["ngayCap"].ToString(), out ngay);
                                                sw.WriteLine("               <ngayCap>" + ngay.ToString("dd/MM/yyyy") + "</ngayCap>");
                                            }
                                            else
                                            {
                                                sw.WriteLine("               <ngayCap></ngayCap>");
                                            }
                                            sw.WriteLine("               <noiCap>" + dongGiayTo2["noiCap"].ToString() + "</noiCap>");
                                            sw.WriteLine("            </DC_GiayToTuyThan>");
                                            daCoDuLieu = true;
                                        }
                                    }
                                    bangGiayTo2.Dispose();
                                }
                                if (daCoDuLieu == false)
                                {
                                    sw.WriteLine("         <DC_GiayToTuyThan />");
                                }
                                sw.WriteLine("         </ThongTinGiayToTuyThan>");
                                // The second person gets an empty DiaChiChuan; only the main
                                // person's addresses are looked up.
                                sw.WriteLine("         <ThongTinDiaChiChuan>");
                                sw.WriteLine("            <DiaChiChuan />");
                                sw.WriteLine("         </ThongTinDiaChiChuan>");
                                sw.WriteLine("      </DC_CaNhan>");
                                daCoDuLieu = true;
                            }
                        }

                        // Closed inside the row branch so it pairs with the opening tag.
                        sw.WriteLine("   </ThongTinCaNhan>");
                        if (prbThucHien.Value < 100)
                        { prbThucHien.Value = prbThucHien.Value + 1; }
                        else
                        { prbThucHien.Value = 0; }
                    }
                    dtKetQua.Dispose();
                }
                // When no person was written, a single empty DC_CaNhan keeps the structure. It
                // carries the fixed gioiTinh 0, quocTichId VNM and danTocId 1.
                if (daCoDuLieu == false)
                {
                    sw.WriteLine("   <ThongTinCaNhan>");
                    sw.WriteLine("      <DC_CaNhan>");
                    sw.WriteLine("         <caNhanId></caNhanId>");
                    sw.WriteLine("         <hoTen></hoTen>");
                    sw.WriteLine("         <namSinh></namSinh>");
                    sw.WriteLine("         <gioiTinh>0</gioiTinh>");
                    sw.WriteLine("         <quocTichId>VNM</quocTichId>");
                    sw.WriteLine("         <danTocId>1</danTocId>");
                    sw.WriteLine("         <diaChi></diaChi>");
                    sw.WriteLine("         <ThongTinGiayToTuyThan>");
                    sw.WriteLine("            <DC_GiayToTuyThan>");
                    sw.WriteLine("               <giayToTuyThanId></giayToTuyThanId>");
                    sw.WriteLine("               <loaiGiayToTuyThan></loaiGiayToTuyThan>");
                    sw.WriteLine("               <soGiayTo></soGiayTo>");
                    sw.WriteLine("               <ngayCap></ngayCap>");
                    sw.WriteLine("               <noiCap></noiCap>");
                    sw.WriteLine("            </DC_GiayToTuyThan>");
                    sw.WriteLine("         </ThongTinGiayToTuyThan>");
                    sw.WriteLine("         <ThongTinDiaChiChuan>");
                    sw.WriteLine("            <DiaChiChuan>");
                    sw.WriteLine("               <diaChiId></diaChiId>");
                    sw.WriteLine("            </DiaChiChuan>");
                    sw.WriteLine("         </ThongTinDiaChiChuan>");
                    sw.WriteLine("      </DC_CaNhan>");
                    sw.WriteLine("   </ThongTinCaNhan>");
                }
                // loaiDoiTuong 1 writes one couple from the last row. A male main person (gioiTinh
                // 1) becomes chongId with the generated id as voId, and a female one the reverse.
                // voChongId reuses nguoiId, and with no person rows both ids are 0.
                if (loaiDoiTuong == 1)
                {
                    sw.WriteLine("   <ThongTinVoChong>");
                    sw.WriteLine("         <DC_VoChong>");
                    sw.WriteLine("         <voChongId>" + nguoiId + "</voChongId>");
                    if (laNam == true)
                    {
                        sw.WriteLine("         <voId>" + nguoiId2 + "</voId>");
                        sw.WriteLine("         <chongId>" + nguoiId + "</chongId>");

                    }
                    else
                    {
                        sw.WriteLine("         <voId>" + nguoiId + "</voId>");
                        sw.WriteLine("         <chongId>" + nguoiId2 + "</chongId>");
                    }
                    sw.WriteLine("         </DC_VoChong>");
                    sw.WriteLine("   </ThongTinVoChong>");
                }
                else
                {
                    // loaiDoiTuong 2 writes one household whose id and head are the last row's
                    // NguoiId. voChongChuHoId is filled when any row had HoTen2, because coVoChong
                    // is not reset inside the loop.
                    if (loaiDoiTuong == 2)
                    {
                        sw.WriteLine("   <ThongTinHoGiaDinh>");
                        sw.WriteLine("      <DC_HoGiaDinh>");
                        sw.WriteLine("         <hoGiaDinhId>" + nguoiId + "</hoGiaDinhId>");
                        sw.WriteLine("         <chuHoId>" + nguoiId + "</chuHoId>");
                        if (coVoChong == true)
                        {
                            sw.WriteLine("         <voChongChuHoId>" + nguoiId2 + "</voChongChuHoId>");
                        }
                        else
                        {
                            sw.WriteLine("         <voChongChuHoId />");
                        }
                        sw.WriteLine("         <diaChi>" + diaChiChu + "</diaChi>");
                        sw.WriteLine("         <ThanhVienHoGiaDinh />");
                        sw.WriteLine("      </DC_HoGiaDinh>");
                        sw.WriteLine("   </ThongTinHoGiaDinh>");
                    }
                    else
                    {
                        // loaiDoiTuong 0 writes both elements empty.
                        sw.WriteLine("   <ThongTinVoChong />");
                        sw.WriteLine("   <ThongTinHoGiaDinh />");
                    }
                }
            }
            else
            {
                // Organisation branch. The individual elements are written empty, and each person
                // of the application becomes a DC_ToChuc, in ascending NguoiID order.
                sw.WriteLine("   <ThongTinCaNhan />");
                sw.WriteLine("   <ThongTinVoChong />");
                sw.WriteLine("   <ThongTinHoGiaDinh />");
                daCoDuLieu = false;
                strQuery = " select a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID, LoaiDoiTuongID,  ";
                strQuery += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2  ";
                strQuery += " from Nguoi a,  DangKyThua b  Where a.NguoiId = b.NguoiId  ";
                strQuery += " and b.DonDangKyID = " + donDangKyId;
                strQuery += "  and a.TrangThai = 1 and b.trangThai = 1  ";
                strQuery += " Group by a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,LoaiDoiTuongID,  ";
                strQuery += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2  ";
                strQuery += " order by  a.NguoiID ";
                oProcessDB.ConnectDB(strQuery);
                if (oProcessDB.oDataSet.Tables.Count > 0)
                {
                    dtKetQua = oProcessDB.oDataSet.Tables[0];
                    if (dtKetQua.Rows.Count > 0)
                    {
                        // Records that the ThongTinToChuc start tag is now open.
                        coToChuc = true;
                        sw.WriteLine("   <ThongTinToChuc>");
                        foreach (DataRow dongToChuc in dtKetQua.Rows)
                        {
                            danTocId = dongToChuc["dantocID"].ToString().Trim();
                            // The same text is written as loaiDoiTuongSuDungDat and as loaiToChuc.
                            string loaiToChuc = GetLoaiDoiTuongSuDung(dongToChuc["LoaiDoiTuongID"].ToString());
                            sw.WriteLine("         <DC_ToChuc>");
                            sw.WriteLine("            <toChucId>" + dongToChuc["NguoiId"].ToString() + "</toChucId>");
                            sw.WriteLine("            <loaiDoiTuongSuDungDat>" + loaiToChuc + "</loaiDoiTuongSuDungDat>");
                            // Replace turns each & in the name into the word "và", so the name is
                            // written without a raw ampersand.
                            sw.WriteLine("            <tenToChuc>" + dongToChuc["HoTen"].ToString().Trim().Replace("&", "và") + "</tenToChuc>");
                            sw.WriteLine("            <tenVietTat />");
                            sw.WriteLine("            <tenToChucTa />");
                            sw.WriteLine("            <nguoiDaiDienId />");
                            sw.WriteLine("            <soQuyetDinh />");
                            sw.WriteLine("            <ngayQuyetDinh />");
                            sw.WriteLine("            <loaiQuyetDinhThanhLap />");
                            sw.WriteLine("            <maDoanhNghiep />");
                            sw.WriteLine("            <maSoThue />");
                            sw.WriteLine("            <loaiToChuc>" + loaiToChuc + "</loaiToChuc>");
                            sw.WriteLine("            <diaChi>" + dongToChuc["diaChi"].ToString().Trim() + "</diaChi>");
                            sw.WriteLine("         <ThongTinDiaChiChuan>");
                            daCoDuLieu = false;
                            sqlPhu = " select * from DiaChi a, LienKetDiaChi b Where  ";
                            sqlPhu += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + dongToChuc["NguoiID"].ToString();
                            sqlPhu += " and a.TrangThai = 1 and b.trangThai = 1  ";
                            // Ordered by DiaChiId descending, unlike the individual branch.
                            // diaChiChuId therefore ends with the smallest address id of the last
                            // organisation.
                            sqlPhu += " order by  a.DiaChiId desc ";
                            oProcessDB.ConnectDB(sqlPhu);
                            if (oProcessDB.oDataSet.Tables.Count > 0)
                            {
                                DataTable bangDiaChiToChuc = oProcessDB.oDataSet.Tables[0];
                                if (bangDiaChiToChuc.Rows.Count > 0)
                                {

                                    foreach (DataRow dongDiaChiToChuc in bangDiaChiToChuc.Rows)
                                    {
                                        sw.WriteLine("            <DiaChiChuan>");
                                        sw.WriteLine("               <diaChiId>" + dongDiaChiToChuc["DiaChiId"].ToString() + "</diaChiId>");
                                        sw.WriteLine("            </DiaChiChuan>");
                                        daCoDuLieu = true;
                                        diaChiChuId = dongDiaChiToChuc["DiaChiId"].ToString();
                                    }

                                }
                                bangDiaChiToChuc.Dispose();
                            }
                            sw.WriteLine("         </ThongTinDiaChiChuan>");
                            sw.WriteLine("         </DC_ToChuc>");
                            // Set after each organisation so the empty ThongTinToChuc below is
                            // skipped.
                            daCoDuLieu = true;
                        }

                        // With a receiving party pending, the element is left open so that party's
                        // DC_ToChuc joins the same list. It is closed after that lookup, or by the
                        // fallback check further down.
                        if (nguoiNhanGiaoDichId == "")
                        {
                            sw.WriteLine("   </ThongTinToChuc>");
                        }
                        if (prbThucHien.Value < 100)
                        { prbThucHien.Value = prbThucHien.Value + 1; }
                        else
                        { prbThucHien.Value = 0; }
                    }
                    dtKetQua.Dispose();
                }
                // No organisation rows: the self-closing ThongTinToChuc is written here.
                if (daCoDuLieu == false)
                {
                    sw.WriteLine("   <ThongTinToChuc />");
                }

            }
            // Both flags are reset. From here coDuLieuPhu records whether the receiving party was
            // written.
            daCoDuLieu = false;
            coDuLieuPhu = false;
            if (nguoiNhanGiaoDichId != "")
            {
                // The receiving party is read from Nguoi by id alone, without the TrangThai filter
                // used for the application's own people.
                strQuery = " select NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID, LoaiDoiTuongID,  ";
                strQuery += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2  ";
                strQuery += " from Nguoi  Where   ";
                strQuery += " NguoiID = " + nguoiNhanGiaoDichId + " ";
                strQuery += " Group by NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,LoaiDoiTuongID,  ";
                strQuery += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2  ";
                strQuery += " order by  NguoiID ";
                oProcessDB.ConnectDB(strQuery);
                if (oProcessDB.oDataSet.Tables.Count > 0)
                {
                    dtKetQua = oProcessDB.oDataSet.Tables[0];
                    if (dtKetQua.Rows.Count > 0)
                    {
                        // Opens ThongTinToChuc when the owner branch did not leave it open, for
                        // example for individual owners.
                        if (coToChuc == false)
                        {
                            sw.WriteLine("   <ThongTinToChuc>");
                        }
                        // coDuLieuPhu is set here so the fallback checks below neither close nor
                        // repeat the element.
                        coToChuc = true;
                        coDuLieuPhu = true;
                        foreach (DataRow dongNhanTheChap in dtKetQua.Rows)
                        {
                            danTocId = dongNhanTheChap["dantocID"].ToString().Trim();
                            string loaiNhanTheChap = GetLoaiDoiTuongSuDung(dongNhanTheChap["LoaiDoiTuongID"].ToString());
                            sw.WriteLine("         <DC_ToChuc>");
                            sw.WriteLine("            <toChucId>" + dongNhanTheChap["NguoiId"].ToString() + "</toChucId>");
                            sw.WriteLine("            <loaiDoiTuongSuDungDat>" + loaiNhanTheChap + "</loaiDoiTuongSuDungDat>");
                            sw.WriteLine("            <tenToChuc>" + dongNhanTheChap["HoTen"].ToString().Trim().Replace("&", "và") + "</tenToChuc>");
                            sw.WriteLine("            <tenVietTat />");
                            sw.WriteLine("            <tenToChucTa />");
                            sw.WriteLine("            <nguoiDaiDienId />");
                            sw.WriteLine("            <soQuyetDinh />");
                            sw.WriteLine("            <ngayQuyetDinh />");
                            sw.WriteLine("            <loaiQuyetDinhThanhLap />");
                            sw.WriteLine("            <maDoanhNghiep />");
                            sw.WriteLine("            <maSoThue />");
                            sw.WriteLine("            <loaiToChuc>" + loaiNhanTheChap + "</loaiToChuc>");
                            sw.WriteLine("            <diaChi>" + dongNhanTheChap["diaChi"].ToString().Trim() + "</diaChi>");
                            sw.WriteLine("         <ThongTinDiaChiChuan>");
                            daCoDuLieu = false;
                            sqlPhu = " select * from DiaChi a, LienKetDiaChi b Where  ";
                            sqlPhu += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + dongNhanTheChap["NguoiID"].ToString();
                            sqlPhu += " and a.TrangThai = 1 and b.trangThai = 1  ";
                            sqlPhu += " order by  a.DiaChiId desc ";
                            oProcessDB.ConnectDB(sqlPhu);
                            if (oProcessDB.oDataSet.Tables.Count > 0)
                            {
                                DataTable bangDiaChiNhan = oProcessDB.oDataSet.Tables[0];
                                if (bangDiaChiNhan.Rows.Count > 0)
                                {

                                    foreach (DataRow dongDiaChiNhan in bangDiaChiNhan.Rows)
                                    {
                                        sw.WriteLine("            <DiaChiChuan>");
                                        sw.WriteLine("               <diaChiId>" + dongDiaChiNhan["DiaChiId"].ToString() + "</diaChiId>");
                                        sw.WriteLine("            </DiaChiChuan>");
                                        daCoDuLieu = true;
                                        // Ordered by DiaChiId descending, so the kept id is the
                                        // smallest. It is exported separately at the end of
                                        // ThongTinDiaChi.
                                        diaChiNhanTheChapId = dongDiaChiNhan["DiaChiId"].ToString();
                                    }

                                }
                                bangDiaChiNhan.Dispose();
                            }
                            sw.WriteLine("         </ThongTinDiaChiChuan>");
                            sw.WriteLine("         </DC_ToChuc>");
                            daCoDuLieu = true;
                        }
                        // Closes ThongTinToChuc, whether it was opened by the organisation branch
                        // or just above.
                        sw.WriteLine("   </ThongTinToChuc>");
                        if (prbThucHien.Value < 100)
                        { prbThucHien.Value = prbThucHien.Value + 1; }
                        else
                        { prbThucHien.Value = 0; }
                    }
                    dtKetQua.Dispose();
                }

            }
            // Closes the element left open when a receiving-party id was known but no Nguoi row
            // matched it.
            if (coToChuc == true && coDuLieuPhu == false && nguoiNhanGiaoDichId != "")
            {
                sw.WriteLine("   </ThongTinToChuc>");
            }
            // Writes the empty form when neither block wrote an organisation.
            if (coToChuc == false && coDuLieuPhu == false)
            {
                sw.WriteLine("   <ThongTinToChuc />");
            }

            // ThongTinCongDong has no source here and is written empty before ThongTinChu closes.
            sw.WriteLine("   <ThongTinCongDong />");
            sw.WriteLine("</ThongTinChu>");

            // ThongTinDiaChi gathers addresses linked to the application's parcels, plus the last
            // parcel address and last owner address remembered earlier.
            sw.WriteLine("<ThongTinDiaChi>");
            strQuery = " select a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh   ";
            strQuery += " from DiaChi a, lienKetDiaChi b, toDanPho c, Xa x, Huyen h, Tinh t, DangKyThua dkt  Where a.DiaChiID = b.DiaChiID ";
            strQuery += " and c.toDanPhoId = a.toDanPhoId  and b.ThuaDatID = dkt.ThuaDatID  ";
            // The OR terms sit inside the parentheses, so the trangThai and commune conditions
            // appended afterwards apply to every address the query returns.
            strQuery += " and  ( dkt.DonDangKyID = " + donDangKyId+" ";
            if (diaChiThuaId != "")
            {
                strQuery += "  or a.DiaChiID = " + diaChiThuaId + "  ";
            }
            if (diaChiChuId != "")
            {
                strQuery += "  or a.DiaChiID = " + diaChiChuId + "  ";
            }
            strQuery += "  ) ";
            strQuery += " and  a.trangThai = 1" + "   and b.trangThai = 1  ";
            // Addresses are limited to the current commune through x.XaID, compared with strMaXa.
            strQuery += " and x.XaID = " + LIS.Components.GlobalDefining.strMaXa;
            strQuery += " and  x.XaID = b.XaID and x.HuyenID = h.HuyenID and h.TinhID = t.TinhID  ";
            strQuery += " Group by a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh     ";
            strQuery += " order by  a.DiaChiID ";


            oProcessDB.ConnectDB(strQuery);
            daCoDuLieu = false;
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                // Each address row becomes one DC_DiaChi; tenDuongPho has no source and stays
                // empty.
                foreach (DataRow dongDiaChiXuat in dtKetQua.Rows)
                {
                    if (dtKetQua.Rows.Count > 0)
                    {
                        // diaChiChiTiet joins the house number and group name with a space, then
                        // commune, district and province with commas. For example, "12", "T1",
                        // "X", "H", "P" give "12 T1, X, H, P". Blank parts keep their separators,
                        // and the final Trim removes only outer spaces.
                        string diaChiChiTiet = dongDiaChiXuat["soNha"].ToString().Trim() + " " + dongDiaChiXuat["tenToDanPho"].ToString().Trim();
                        diaChiChiTiet = diaChiChiTiet + ", " + dongDiaChiXuat["tenXa"].ToString().Trim() + ", " + dongDiaChiXuat["tenHuyen"].ToString().Trim();
                        diaChiChiTiet = diaChiChiTiet + ", " + dongDiaChiXuat["tenTinh"].ToString().Trim();

                        sw.WriteLine("   <DC_DiaChi>");
                        sw.WriteLine("      <diaChiId>" + dongDiaChiXuat["diaChiID"].ToString() + "</diaChiId>");
                        sw.WriteLine("      <soNha>" + dongDiaChiXuat["soNha"].ToString().Trim() + "</soNha>");
                        sw.WriteLine("      <tenDuongPho></tenDuongPho>");
                        sw.WriteLine("      <tenToDanPho>" + dongDiaChiXuat["tenToDanPho"].ToString().Trim() + "</tenToDanPho>");
                        sw.WriteLine("      <maXa>" + dongDiaChiXuat["maXa"].ToString().Trim() + "</maXa>");
                        sw.WriteLine("      <tenXa>" + dongDiaChiXuat["tenXa"].ToString().Trim() + "</tenXa>");
                        // maHuyen and tenHuyen are exported under maQuan and tenQuan.
                        sw.WriteLine("      <maQuan>" + dongDiaChiXuat["maHuyen"].ToString().Trim() + "</maQuan>");
                        sw.WriteLine("      <tenQuan>" + dongDiaChiXuat["tenHuyen"].ToString().Trim() + "</tenQuan>");
                        sw.WriteLine("      <maTinh>" + dongDiaChiXuat["maTinh"].ToString().Trim() + "</maTinh>");
                        sw.WriteLine("      <tenTinh>" + dongDiaChiXuat["tenTinh"].ToString().Trim() + "</tenTinh>");
                        sw.WriteLine("      <diaChiChiTiet>" + diaChiChiTiet.Trim() + "</diaChiChiTiet>");
                        sw.WriteLine("   </DC_DiaChi>");
                        daCoDuLieu = true;
                    }
                    if (prbThucHien.Value < 100)
                    { prbThucHien.Value = prbThucHien.Value + 1; }
                    else
                    { prbThucHien.Value = 0; }
                }
                dtKetQua.Dispose();
            }
            // The receiving party's address is queried on its own, by id and without the commune
            // filter on strMaXa.
            if (diaChiNhanTheChapId != "")
            {
                strQuery = " select a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh   ";
                strQuery += " from DiaChi a, lienKetDiaChi b, toDanPho c, Xa x, Huyen h, Tinh t  Where a.DiaChiID = b.DiaChiID ";
                strQuery += " and c.toDanPhoId = a.toDanPhoId   ";
                strQuery += " and a.DiaChiID = " + diaChiNhanTheChapId + "  ";
                strQuery += " and  a.trangThai = 1" + "   and b.trangThai = 1  ";
                strQuery += " and  x.XaID = b.XaID and x.HuyenID = h.HuyenID and h.TinhID = t.TinhID  ";
                strQuery += " Group by a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh     ";
                strQuery += " order by  a.DiaChiID ";


                oProcessDB.ConnectDB(strQuery);
                // The flag is cleared again here, so when this query runs, the placeholder test
                // below depends only on its rows.
                daCoDuLieu = false;
                if (oProcessDB.oDataSet.Tables.Count > 0)
                {
                    dtKetQua = oProcessDB.oDataSet.Tables[0];
                    foreach (DataRow dongDiaChiNhanXuat in dtKetQua.Rows)
                    {
                        if (dtKetQua.Rows.Count > 0)
                        {
                            string diaChiChiTietNhan = dongDiaChiNhanXuat["soNha"].ToString().Trim() + " " + dongDiaChiNhanXuat["tenToDanPho"].ToString().Trim();
                            diaChiChiTietNhan = diaChiChiTietNhan + ", " + dongDiaChiNhanXuat["tenXa"].ToString().Trim() + ", " + dongDiaChiNhanXuat["tenHuyen"].ToString().Trim();
                            diaChiChiTietNhan = diaChiChiTietNhan + ", " + dongDiaChiNhanXuat["tenTinh"].ToString().Trim();

                            sw.WriteLine("   <DC_DiaChi>");
                            sw.WriteLine("      <diaChiId>" + dongDiaChiNhanXuat["diaChiID"].ToString() + "</diaChiId>");
                            sw.WriteLine("      <soNha>" + dongDiaChiNhanXuat["soNha"].ToString().Trim() + "</soNha>");
                            sw.WriteLine("      <tenDuongPho></tenDuongPho>");
                            sw.WriteLine("      <tenToDanPho>" + dongDiaChiNhanXuat["tenToDanPho"].ToString().Trim() + "</tenToDanPho>");
                            sw.WriteLine("      <maXa>" + dongDiaChiNhanXuat["maXa"].ToString().Trim() + "</maXa>");
                            sw.WriteLine("      <tenXa>" + dongDiaChiNhanXuat["tenXa"].ToString().Trim() + "</tenXa>");
                            sw.WriteLine("      <maQuan>" + dongDiaChiNhanXuat["maHuyen"].ToString().Trim() + "</maQuan>");
                            sw.WriteLine("      <tenQuan>" + dongDiaChiNhanXuat["tenHuyen"].ToString().Trim() + "</tenQuan>");
                            sw.WriteLine("      <maTinh>" + dongDiaChiNhanXuat["maTinh"].ToString().Trim() + "</maTinh>");
                            sw.WriteLine("      <tenTinh>" + dongDiaChiNhanXuat["tenTinh"].ToString().Trim() + "</tenTinh>");
                            sw.WriteLine("      <diaChiChiTiet>" + diaChiChiTietNhan.Trim() + "</diaChiChiTiet>");
                            sw.WriteLine("   </DC_DiaChi>");
                            daCoDuLieu = true;
                        }
                        if (prbThucHien.Value < 100)
                        { prbThucHien.Value = prbThucHien.Value + 1; }
                        else
                        { prbThucHien.Value = 0; }
                    }
                    dtKetQua.Dispose();
                }
            }
            // With no rows from the query that set the flag last, a self-closing DC_DiaChi is
            // written inside ThongTinDiaChi.
            if (daCoDuLieu == false)
            {
                sw.WriteLine("<DC_DiaChi /> ");
            }
            sw.WriteLine("</ThongTinDiaChi>");

            // These financial and restriction sections have no source here and are written empty.
            sw.WriteLine("   <ThongTinTaiLieuDoDac />");
            sw.WriteLine("   <ThongTinNghiaVuTaiChinh />");
            sw.WriteLine("   <ThongTinMienGiamNghiaVuTaiChinh />");
            sw.WriteLine("   <ThongTinNoNghiaVuTaiChinh />");
            sw.WriteLine("   <ThongTinHanCheQuyen />");

            // Scanned records are matched to the application's parcels by map sheet and parcel
            // number stored in ThongTinHoSoQuet, not by parcel id. Both the record and the parcel
            // must belong to the current commune.
            strQuery = " Select a.hoSoQuetId, soHoSo, soBienNhan  ";
            strQuery += "  from HoSoQuet a, ThongTinHoSoQuet b, ThuaDat c, DangKyThua d  ";
            strQuery += " Where  a.HoSoQuetID = b.HoSoQuetID  and c.Xaid = " + LIS.Components.GlobalDefining.strMaXa;
            strQuery += " and a.hoSoQuetId = b.hoSoQuetId  and a.XaID = " + LIS.Components.GlobalDefining.strMaXa;
            strQuery += " and c.ThuaDatID = d.ThuaDatID and d.DonDangKyID = " + donDangKyId;
            strQuery += " and b.SoHieuToBanDo = c.SoHieuToBanDo  ";
            strQuery += " and b.SoThuTuThua = c.SoThuTuThua ";
            strQuery += " and a.TrangThai = 1 and b.TrangThai = 1 and c.trangThai = 1 and a.trangThai = 1  ";
            strQuery += " Group by  a.hoSoQuetId, soHoSo, soBienNhan ";
            strQuery += " order by  a.hoSoQuetId ";

            oProcessDB.ConnectDB(strQuery);
            daCoDuLieu = false;
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                if (dtKetQua.Rows.Count > 0)
                {
                    // The wrapper is opened only when records exist; otherwise the self-closing
                    // form follows this block.
                    sw.WriteLine("  <ThongTinHoSoQuet>");
                    foreach (DataRow dongHoSoQuet in dtKetQua.Rows)
                    {
                        sw.WriteLine("     <DC_HoSoQuet>");
                        sw.WriteLine("        <hoSoQuetId>" + dongHoSoQuet["hoSoQuetID"].ToString() + "</hoSoQuetId>");
                        sw.WriteLine("       <kho />");
                        sw.WriteLine("        <day />");
                        sw.WriteLine("        <hop />");
                        // soBienNhan is exported as soThuTuHoSo, and kho, day and hop are written
                        // empty.
                        sw.WriteLine("        <soThuTuHoSo>" + dongHoSoQuet["soBienNhan"].ToString() + "</soThuTuHoSo>");
                        sw.WriteLine("        <ThongTinChiTietHoSoQuet>");
                        // strQuery is overwritten inside the loop. The outer result is already
                        // held in dtKetQua, which this loop keeps walking.
                        strQuery = " Select  ";
                        strQuery += "  c.FileName, c.GhiChu,  PaperID  ";
                        strQuery += "  from HoSoQuet a, ThongTinHoSoQuet b , ThuaDat td, DangKyThua d  ";
                        // Page rows come from a per-commune table named Paper followed by the
                        // commune code, e.g. Paper123 for code 123.
                        strQuery += ", Paper" + LIS.Components.GlobalDefining.strMaXa + " as c ";
                        strQuery += " Where  a.HoSoQuetID = c.HoSoQuetID  and td.Xaid = " + LIS.Components.GlobalDefining.strMaXa;
                        strQuery += " and td.ThuaDatID = d.ThuaDatID and d.DonDangKyID = " + donDangKyId;
                        strQuery += " and a.hoSoQuetId = b.hoSoQuetId  and a.XaID = " + LIS.Components.GlobalDefining.strMaXa;
                        strQuery += " and b.SoHieuToBanDo = td.SoHieuToBanDo  ";
                        strQuery += " and b.SoThuTuThua = td.SoThuTuThua ";
                        strQuery += " and a.hoSoQuetId = " + dongHoSoQuet["hoSoQuetID"].ToString() + " ";
                        strQuery += " and a.TrangThai = 1 and b.TrangThai = 1  and td.TrangThai = 1 ";
                        strQuery += " Group by  ";
                        strQuery += "  c.FileName, c.GhiChu,  PaperID  ";
                        oProcessDB.ConnectDB(strQuery);
                        daCoDuLieu = false;

                        if (oProcessDB.oDataSet.Tables.Count > 0)
                        {
                            DataTable bangChiTiet = oProcessDB.oDataSet.Tables[0];
                            if (bangChiTiet.Rows.Count > 0)
                            {
                                foreach (DataRow dongChiTiet in bangChiTiet.Rows)
                                {
                                    sw.WriteLine("           <DC_ChiTietHoSoQuet>");
                                    sw.WriteLine("              <chiTietHoSoQuetId>" + dongChiTiet["PaperID"].ToString() + "</chiTietHoSoQuetId>");
                                    // File names and notes pass through SecurityElement.Escape, so
                                    // &, <, >, quotes and apostrophes become entities.
                                    sw.WriteLine("              <tenFile>" + System.Security.SecurityElement.Escape(dongChiTiet["FileName"].ToString()) + "</tenFile>");
                                    sw.WriteLine("              <moTa>" + System.Security.SecurityElement.Escape(dongChiTiet["GhiChu"].ToString()) + "</moTa>");
                                    // A file name containing "GCN" (case-sensitive) is flagged as
                                    // a certificate; every other page is flagged as an origin
                                    // paper.
                                    if (dongChiTiet["FileName"].ToString().Contains("GCN"))
                                    {
                                        sw.WriteLine("              <laGiayToVeNguonGoc>0</laGiayToVeNguonGoc>");
                                        sw.WriteLine("              <laGiayChungNhan>1</laGiayChungNhan>");
                                    }
                                    else
                                    {
                                        sw.WriteLine("              <laGiayToVeNguonGoc>1</laGiayToVeNguonGoc>");
                                        sw.WriteLine("              <laGiayChungNhan>0</laGiayChungNhan>");
                                    }
                                    sw.WriteLine("           </DC_ChiTietHoSoQuet>");
                                }
                            }
                        }
                        sw.WriteLine("        </ThongTinChiTietHoSoQuet>");
                        // Set for each record written, even one with no pages, so the placeholder
                        // below is skipped.
                        daCoDuLieu = true;
                        sw.WriteLine("     </DC_HoSoQuet>");
                    }
                    if (prbThucHien.Value < 100)
                    { prbThucHien.Value = prbThucHien.Value + 1; }
                    else
                    { prbThucHien.Value = 0; }


                    sw.WriteLine("  </ThongTinHoSoQuet>");

                }


                dtKetQua.Dispose();


            }
            if (daCoDuLieu == false)
            {
                // No scanned records: the self-closing ThongTinHoSoQuet is written instead.
                sw.WriteLine("   <ThongTinHoSoQuet/> ");
            }
            // ThongTinSoDiaChinh is written empty as the last section before the root closes.
            sw.WriteLine("   <ThongTinSoDiaChinh />");
            sw.WriteLine("</HoSoXml>");
            // Close flushes the buffered text and releases the file. The file is complete on disk
            // only after this call.
            sw.Close();

        }
        
        #endregion 
    }
}
