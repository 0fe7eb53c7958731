/*
 * Writes one land-parcel dossier as an XML file named from the commune code, map sheet and parcel
 * number. The text is built line by line with a StreamWriter rather than an XML library. A fixed
 * sequence of SQL queries runs through the form's dataConnect, and each result is read from the
 * first table of dataConnect.oDataSet. Sections are emitted in this order: registration,
 * certificates, land-use rights, transactions, secured transactions, parcel and purposes, owners,
 * addresses and scanned files, with a placeholder or empty element wherever a query finds nothing.
 * Later sections reuse values gathered earlier, namely the owner classification, the receiving
 * party's ID and several address IDs. The form's SQL, dt and progressBar1 fields are shared by
 * every step.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;
using System.IO;

namespace LIS
{
    public partial class frmGMLXML : Form
    {
        /// <summary>
        /// tenTo and tenThua go into the file name, the DC_ThuaDat element and the scanned-file
        /// query; tenToCu and tenThuaCu produce empty elements when they are empty strings.
        /// dienTich and dienTichPhapLy are written exactly as passed, diaChiThua is entity-escaped,
        /// and rongoc is read as a flag that accepts "True" or "1". thuaDatID is spliced unquoted
        /// into almost every query, so it must be the numeric text of a parcel ID.
        /// </summary>
        private void XuatHoSoXML_GM(string thuaDatID, string tenTo, string tenThua, string tenToCu,
            string tenThuaCu, string dienTich, string dienTichPhapLy, string diaChiThua,
            string rongoc)
        {
            // One flag is reused by every section. It is set to false before a section's query,
            // set to true once a real element has been written, and tested afterwards to decide
            // whether a placeholder element is needed so the section still appears in the output.
            bool checkExitsData = true;
            // These four flags stay 0 unless the newest change-history row sets them. They are
            // passed to GetStringGiaoDichChiTiet, so if no such row exists they are never used.
            int coQuyenSuDung = 0, coQuyenSoHuu = 0, coQuyenQuanLy = 0, thayDoiNoiDung = 0;
            // For a commune code X, sheet 5 and parcel 12 the file is "X-5-12.xml", written
            // directly under folderPath, so exporting the same parcel again targets the same path.
            string tenFilexml = GlobalDefining.strMaXa + "-" + tenTo + "-" + tenThua + ".xml";
            string pathFilexml = folderPath + @"\" + tenFilexml;
            // The single-path StreamWriter constructor creates the file or truncates an existing
            // one and writes UTF-8 without a byte-order mark, which matches the encoding named in
            // the declaration written below.
            System.IO.StreamWriter file = new System.IO.StreamWriter(pathFilexml);
            // subSQL holds the queries issued inside loops, and SQL holds the section-level ones.
            // diaChiHTT is used throughout to carry a dantocID value, not an address.
            string subSQL = "", giayChungNhanId = "", diaChiHTT = "";
            // Every date field is parsed into this one variable. When DateTime.TryParse fails it
            // is left as DateTime.MinValue, so an unparseable non-empty date is written as
            // 01/01/0001.
            DateTime dtchon;

            // The owner classification is computed in the land-use-rights section. Later code
            // relies on it to fill the mortgagor type and to choose between the individual and
            // organisation branches of ThongTinChu. It stays 0 when the parcel has no active owner
            // rows.
            int loaiDoiTuongId = 0;

            // The declaration and the opening root tag must be the first lines of the file. Every
            // later section is nested inside HoSoXml, which is closed only just before the file is
            // closed.
            file.WriteLine("<?xml version = '1.0' encoding = 'utf-8'?>");
            file.WriteLine("<HoSoXml xmlns:xsi = 'http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd = 'http://www.w3.org/2001/XMLSchema'>");

            // This query reads the registration applications linked to the parcel through
            // DangKyThua and Nguoi. Grouping by every selected column collapses the duplicate rows
            // the joins produce when several owners share one application. The descending
            // DonDangKyID order puts the highest application ID in Rows[0].
            SQL = " select a.DonDangKyID, daiDienKhaiTrinhId, a.ngayDangKy, loaiDoiTuongId, a.MaDon, a.maHoSoLuu    ";
            SQL += " from DonDangKy a, DangKyThua b, Nguoi c Where a.DonDangKyID = b.DonDangKyID ";
            SQL = SQL + "  and c.NguoiID = b.NguoiID  and b.ThuaDatID = " + thuaDatID;
            SQL += " and  a.trangThai = 1   and b.trangThai = 1  ";
            SQL += " Group by a.DonDangKyID, daiDienKhaiTrinhId, a.ngayDangKy, loaiDoiTuongId, a.MaDon, a.maHoSoLuu    ";
            SQL += " order by  DonDangKyID desc ";
            // ConnectDB runs the text and exposes the result through oDataSet. Each section reads
            // Tables[0] straight after its own call, so a section's rows must be taken before the
            // next query is issued.
            dataConnect.ConnectDB(SQL);

            // The initial true is overridden here so that the placeholder below is written
            // whenever the query yields no table or no rows.
            checkExitsData = false;
            if (dataConnect.oDataSet.Tables.Count > 0)
            {
                dt = dataConnect.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Only the first, newest application is exported, even when the parcel has
                    // several.
                    DataRow row = dt.Rows[0];
                    String strLoaiDoiTuongId = row["loaiDoiTuongId"].ToString();
                    // The right flags default to use-right only. An owner type of "10", "11", "12"
                    // or "13" switches them to management-right only; no path in this method sets
                    // coQSH to 1.
                    int coQSD = 1, coQSH = 0, coQQL = 0;
                    if (strLoaiDoiTuongId == "10" || strLoaiDoiTuongId == "11" || strLoaiDoiTuongId == "12" ||
                        strLoaiDoiTuongId == "13")
                    {
                        coQSD = 0;
                        coQSH = 0;
                        coQQL = 1;
                    }

                    int chieuSoThuTu = 0;
                    // MaDon is treated as a number. A blank or non-numeric value leaves
                    // chieuSoThuTu at 0, so soThuTu is written as 0 rather than left empty.
                    int.TryParse(row["MaDon"].ToString().Trim(), out chieuSoThuTu);

                    file.WriteLine("   <DC_TinhHinhDangKy>");
                    file.WriteLine("      <tinhHinhDangKyId>" + row["DonDangKyID"].ToString().Trim() + "</tinhHinhDangKyId>");
                    file.WriteLine("      <maXa>" + GlobalDefining.strMaXa + "</maXa>");


                    // A database NULL converts to an empty string through ToString, so this test
                    // separates missing dates, which get empty elements, from present ones. The
                    // same parsed date fills both ngayTiepNhan and ngayDangKy.
                    if (row["ngayDangKy"].ToString() != "")
                    {

                        DateTime.TryParse(row["ngayDangKy"].ToString(), out dtchon);
                        // In a custom .NET format string, "/" is replaced by the current culture's
                        // date separator. The output therefore depends on the machine's culture,
                        // for example 05/03/2021 under a culture whose separator is "/".
                        file.WriteLine("      <ngayTiepNhan>" + dtchon.ToString("dd/MM/yyyy").Trim() + "</ngayTiepNhan>");
                        file.WriteLine("      <ngayDangKy>" + dtchon.ToString("dd/MM/yyyy").Trim() + "</ngayDangKy>");
                    }
                    else
                    {
                        file.WriteLine("      <ngayTiepNhan></ngayTiepNhan>");
                        file.WriteLine("      <ngayDangKy></ngayDangKy>");
                    }
                    file.WriteLine("      <soThuTu>" + chieuSoThuTu + "</soThuTu>");


                    // The value is concatenated untrimmed; a NULL representative ID becomes an
                    // empty element.
                    file.WriteLine("      <daiDienKhaiTrinhId>" + row["daiDienKhaiTrinhId"] + "</daiDienKhaiTrinhId>");
                    file.WriteLine("      <coQuyenSuDung>" + coQSD + "</coQuyenSuDung>");
                    file.WriteLine("      <coQuyenSoHuu>" + coQSH + "</coQuyenSoHuu>");
                    file.WriteLine("      <coQuyenQuanLy>" + coQQL + "</coQuyenQuanLy>");
                    file.WriteLine("   </DC_TinhHinhDangKy>");
                    checkExitsData = true;
                }

                // Every section advances the bar by one step and wraps it around. From 99 it moves
                // to 100, and the next step resets it to 0, so the bar cycles rather than tracking
                // real progress.
                if (progressBar1.Value < 100)
                {
                    progressBar1.Value += 1;
                }
                else
                {
                    progressBar1.Value = 0;
                }
                // The field dt is disposed here and reassigned by the next section, so no section
                // may keep reading a table from an earlier one.
                dt.Dispose();
            }

            // When there is no registration, a skeleton element is written with use-right 1 and
            // the other rights 0, the same defaults the real branch starts from.
            if (checkExitsData == false)
            {
                file.WriteLine("   <DC_TinhHinhDangKy>");
                file.WriteLine("      <tinhHinhDangKyId></tinhHinhDangKyId>");
                file.WriteLine("      <soThuTu></soThuTu>");
                file.WriteLine("      <daiDienKhaiTrinhId></daiDienKhaiTrinhId>");
                file.WriteLine("      <coQuyenSuDung>1</coQuyenSuDung>");
                file.WriteLine("      <coQuyenSoHuu>0</coQuyenSoHuu>");
                file.WriteLine("      <coQuyenQuanLy>0</coQuyenQuanLy>");
                file.WriteLine("   </DC_TinhHinhDangKy>");
            }

            checkExitsData = false;
            // This query reads certificates joined through DangKyThua for active owners of the
            // parcel. Grouping removes duplicates when several owners hold the same certificate,
            // and the descending order lists the newest certificate ID first.
            SQL = " select b.GiayChungNhanID,LoaiGiayChungNhanID, soHieuGiayChungNhan, SoVaoSo, donViCap, MaVach,ngayVaoSo   from Nguoi a, DangKyThua b";
            SQL += " , GiayChungNhan c Where a.NguoiID = b.NguoiID and c.GiayChungNhanID = b.GiayChungNhanID ";
            SQL = SQL + " and b.ThuaDatID = " + thuaDatID;
            SQL += " and a.TrangThai = 1 and b.trangThai = 1  ";
            SQL += " Group by b.GiayChungNhanID,LoaiGiayChungNhanID, soHieuGiayChungNhan, SoVaoSo, donViCap, MaVach,ngayVaoSo ";
            SQL += " order by  b.GiayChungNhanID desc ";
            dataConnect.ConnectDB(SQL);

            giayChungNhanId = "";
            if (dataConnect.oDataSet.Tables.Count > 0)
            {
                dt = dataConnect.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {

                    file.WriteLine("   <ThongTinGiayChungNhan>");
                    // Unlike the registration section, every certificate row is exported, each as
                    // its own DC_GiayChungNhan inside one ThongTinGiayChungNhan wrapper.
                    foreach (DataRow row2 in dt.Rows)
                    {

                        String vaoSo2 = "";
                        String strLaTaiSan2 = "CH";
                        int chieuVaoSo2 = 0;
                        vaoSo2 = row2["SoVaoSo"].ToString().Trim();
                        // If SoVaoSo is not an integer, TryParse leaves chieuVaoSo2 at 0. A
                        // non-empty, non-numeric value therefore still takes the formatting branch
                        // and comes out as a prefix followed by 00000.
                        bool checkVaoSo2 = int.TryParse(row2["SoVaoSo"].ToString().Trim(), out chieuVaoSo2);
                        // An empty value or "0" means the entry has no book number and yields an
                        // empty soVaoSo. Otherwise donViCap picks the prefix: "1" gives CT, "2"
                        // gives CS, and anything else, including empty, gives CH.
                        if (vaoSo2 != "" && vaoSo2 != "0")
                        {
                            if (row2["donViCap"].ToString().Trim() == "1")
                            {
                                strLaTaiSan2 = "CT";
                            }
                            else
                            {
                                if (row2["donViCap"].ToString().Trim() == "2")
                                {
                                    strLaTaiSan2 = "CS";
                                }
                                else
                                {
                                    strLaTaiSan2 = "CH";
                                }
                            }
                            // The number is zero-padded to at least five digits after the prefix
                            // and a space. For example, SoVaoSo 123 with donViCap 2 gives "CS
                            // 00123", while 123456 keeps all six digits as "CS 123456".
                            vaoSo2 = strLaTaiSan2 + " " + String.Format("{0:00000}", chieuVaoSo2);
                        }
                        else
                        {
                            vaoSo2 = "";
                        }

                        // After the loop, giayChungNhanId holds the ID of the last row, which is
                        // the lowest certificate ID because of the descending order.
                        giayChungNhanId = row2["GiayChungNhanID"].ToString().Trim();

                        file.WriteLine("      <DC_GiayChungNhan>");
                        file.WriteLine("         <giayChungNhanId>" + row2["GiayChungNhanID"].ToString().Trim() + "</giayChungNhanId>");
                        file.WriteLine("         <loaiGiayChungNhan>" + row2["LoaiGiayChungNhanID"].ToString().Trim() + "</loaiGiayChungNhan>");
                        file.WriteLine("         <soVaoSo>" + vaoSo2 + "</soVaoSo>");
                        file.WriteLine("         <soPhatHanh>" + row2["soHieuGiayChungNhan"].ToString().Trim() + "</soPhatHanh>");
                        file.WriteLine("         <maVach>" + row2["MaVach"].ToString().Trim() + "</maVach>");

                        // A missing entry date produces an empty ngayCap; a present one is
                        // formatted day/month/year like the other dates.
                        if (row2["ngayVaoSo"].ToString() != "")
                        {
                            DateTime.TryParse(row2["ngayVaoSo"].ToString(), out dtchon);
                            file.WriteLine("         <ngayCap>" + dtchon.ToString("dd/MM/yyyy").Trim() + "</ngayCap>");
                        }
                        else
                        {
                            file.WriteLine("         <ngayCap></ngayCap>");
                        }

                        // The scan reference is always left empty; scanned documents are exported
                        // separately in ThongTinHoSoQuet near the end.
                        file.WriteLine("         <banQuet></banQuet>");

                        file.WriteLine("      </DC_GiayChungNhan>");

                        checkExitsData = true;
                    }

                    file.WriteLine("   </ThongTinGiayChungNhan>");
                    if (progressBar1.Value < 100)
                    {
                        progressBar1.Value += 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }

                }
                dt.Dispose();
            }

            // The self-closing form keeps the section present when the parcel has no active
            // certificate.
            if (checkExitsData == false)
            {
                file.WriteLine("   <ThongTinGiayChungNhan />");
            }

            // There are no shared or private ownership registrations to export, so this section is
            // always empty.
            file.WriteLine("   <ThongTinDangKySoHuuChungRieng />");

            checkExitsData = false;
            // This query lists every active owner link of the parcel together with its purpose and
            // certificate. It is ordered by DangKyThuaId descending, so Rows[0] is the most recent
            // link and is the one used for classification.
            SQL = " select a.NguoiID, b.GiayChungNhanID, b.ThuaDatID, DangKyThuaID, a.loaiDoiTuongId, a.HoTen2,  a.HoGiaDinh, a.InHoOngBa, b.DaMucDichSuDungID   from Nguoi a, DangKyThua b";
            SQL += " Where a.NguoiID = b.NguoiID  ";
            SQL = SQL + " and b.ThuaDatID = " + thuaDatID;
            SQL += " and a.TrangThai = 1 and b.trangThai = 1  ";
            SQL += " Group by a.NguoiID, b.GiayChungNhanID, b.ThuaDatID, DangKyThuaID, a.loaiDoiTuongId, a.HoTen2,  a.HoGiaDinh, a.InHoOngBa, b.DaMucDichSuDungID ";
            SQL += " order by  DangKyThuaId desc ";
            dataConnect.ConnectDB(SQL);

            if (dataConnect.oDataSet.Tables.Count > 0)
            {
                dt = dataConnect.oDataSet.Tables[0];

                if (dt.Rows.Count > 0)
                {
                    // The whole parcel is classified from the first row only; the other owners'
                    // types do not change loaiDoiTuongId.
                    DataRow firstRow = dt.Rows[0];
                    string strLoaiDoiTuongId = firstRow["loaiDoiTuongId"].ToString().Trim();
                    string hoGiaDinh = firstRow["HoGiaDinh"].ToString().Trim();
                    // Owner type "1" with HoGiaDinh set gives 2. Type "1" without household but
                    // with a second name in HoTen2 gives 1, and type "1" with neither gives 0.
                    // Types "10" to "13" give 4, and any other type gives 3. For example, type
                    // "1", HoGiaDinh "False" and HoTen2 filled gives 1.
                    if (strLoaiDoiTuongId == "1")
                    {
                        // A bit column converts through ToString to "True" or "False", while a
                        // numeric one gives "1" or "0". Checking both spellings makes the test
                        // independent of the column's type; the same pattern is used for every
                        // flag below.
                        if (hoGiaDinh == "True" || hoGiaDinh == "1")
                        {

                            loaiDoiTuongId = 2;
                        }
                        else
                        {
                            if (firstRow["HoTen2"].ToString().Trim() != "")
                            {
                                loaiDoiTuongId = 1;

                            }
                            else
                            {
                                loaiDoiTuongId = 0;
                            }
                        }
                    }
                    else
                    {
                        if (strLoaiDoiTuongId == "10" || strLoaiDoiTuongId == "11" || strLoaiDoiTuongId == "12" || strLoaiDoiTuongId == "13")
                        {
                            loaiDoiTuongId = 4;
                        }
                        else
                        {
                            loaiDoiTuongId = 3;
                        }
                    }
                    // One DC_QuyenSuDungDat is written per owner link, each with the parcel-wide
                    // classification rather than its own owner's type.
                    file.WriteLine("   <ThongTinQuyenSuDungDat>");
                    foreach (DataRow row1 in dt.Rows)
                    {

                        file.WriteLine("     <DC_QuyenSuDungDat>");
                        file.WriteLine("         <quyenSuDungDatId>" + row1["DangKyThuaId"].ToString().Trim() + "</quyenSuDungDatId>");
                        file.WriteLine("         <loaiDoiTuong>" + loaiDoiTuongId + "</loaiDoiTuong>");
                        file.WriteLine("         <chuId>" + row1["NguoiId"] + "</chuId>");
                        file.WriteLine("         <thuaDatId>" + row1["thuaDatId"].ToString().Trim() + "</thuaDatId>");
                        file.WriteLine("         <mucDichSuDungId>" + row1["DaMucDichSuDungID"].ToString().Trim() + "</mucDichSuDungId>");

                        // A certificate ID of "" or "0" both mean no certificate, and either case
                        // produces an empty giayChungNhanId element.
                        if (row1["GiayChungNhanID"].ToString().Trim() != "" && row1["GiayChungNhanID"].ToString().Trim() != "0")
                        {
                            file.WriteLine("         <giayChungNhanId>" + row1["GiayChungNhanID"].ToString().Trim() + "</giayChungNhanId>");
                        }
                        else
                        {
                            file.WriteLine("         <giayChungNhanId />");
                        }
                        // Financial-obligation and restriction references are always empty,
                        // matching the empty ThongTinNghiaVuTaiChinh and ThongTinHanCheQuyen
                        // sections written later.
                        file.WriteLine("         <nghiaVuTaiChinhId />");
                        file.WriteLine("         <hanCheQuyenId />");


                        file.WriteLine("     </DC_QuyenSuDungDat>");
                        checkExitsData = true;
                        // This section steps the progress bar once per row, whereas most sections
                        // step it once per section.
                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value += 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }

                    dt.Dispose();
                    file.WriteLine("   </ThongTinQuyenSuDungDat>");

                }
            }
            // When there are no active owner links, an empty element is written and loaiDoiTuongId
            // stays 0, which later sends ThongTinChu down the individual branch.
            if (checkExitsData == false)
            {
                file.WriteLine("   <ThongTinQuyenSuDungDat />");
            }

            // Management rights and attached-asset ownership are not exported, so fixed empty
            // elements take their place in the schema.
            file.WriteLine("<ThongTinQuyenQuanLyDat />");
            file.WriteLine("<ThongTinQuyenSoHuuTaiSanGanLienVoiDat />");
            file.WriteLine("<ThongTinDangKySoHuuChungRieng />");

            // This wrapper can hold up to two DC_GiaoDich entries: the newest change reached
            // through the certificate, and the newest change reached through a secured
            // transaction.
            file.WriteLine("<ThongTinGiaoDich>");

            checkExitsData = false;
            // This query finds changes (bienDong) linked to the parcel's certificates through
            // giayChungNhanSauBienDong, requiring all four joined records to be active. The
            // descending order makes Rows[0] the latest post-change certificate link.
            SQL = " select d.* ";
            SQL += " from Nguoi a, DangKyThua b, giayChungNhanSauBienDong c, bienDong d ";
            SQL += " Where a.NguoiID = b.NguoiID and b.giayChungNhanID = c.giayChungNhanID ";
            SQL += " and d.bienDongID = c.bienDongID  ";
            SQL = SQL + " and b.ThuaDatID = " + thuaDatID;
            SQL += " and a.TrangThai = 1 and b.trangThai = 1  and c.TrangThai = 1 and d.TrangThai = 1  ";
            SQL += " order by  giayChungNhanSauBienDongID desc ";
            dataConnect.ConnectDB(SQL);

            if (dataConnect.oDataSet.Tables.Count > 0)
            {
                dt = dataConnect.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Only the newest change is exported from this query.
                    DataRow rowGD = dt.Rows[0];
                    file.WriteLine("   <DC_GiaoDich>");
                    file.WriteLine("      <giaoDichId>" + rowGD["bienDongID"].ToString().Trim() + "</giaoDichId>");
                    file.WriteLine("      <loaiGiaoDichBienDongId>" + rowGD["loaiGiaoDichId"].ToString().Trim() + "</loaiGiaoDichBienDongId>");
                    // Each change-type column sets one flag passed to the detail builder: a person
                    // change sets coQuyenSuDung, a parcel change sets coQuyenSoHuu, a purpose
                    // change sets coQuyenQuanLy and a certificate change sets thayDoiNoiDung.
                    if (rowGD["coBienDongVeNguoi"].ToString().Trim() == "1" || rowGD["coBienDongVeNguoi"].ToString().Trim() == "True") coQuyenSuDung = 1;

                    if (rowGD["coBienDongVeThua"].ToString().Trim() == "1" || rowGD["coBienDongVeThua"].ToString().Trim() == "True") coQuyenSoHuu = 1;

                    if (rowGD["coBienDongVeMucDichSuDung"].ToString().Trim() == "1" || rowGD["coBienDongVeMucDichSuDung"].ToString().Trim() == "True") coQuyenQuanLy = 1;

                    if (rowGD["coBienDongVeGiayChungNhan"].ToString().Trim() == "1" || rowGD["coBienDongVeGiayChungNhan"].ToString().Trim() == "True") thayDoiNoiDung = 1;




                    // Dates go through the same empty-check-then-parse pattern, and a missing date
                    // becomes a self-closing element.
                    if (rowGD["thoiDiemBienDong"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(rowGD["thoiDiemBienDong"].ToString(), out dtchon);
                        file.WriteLine("      <thoiDiemDangKyBienDong>" + dtchon.ToString("dd/MM/yyyy") + "</thoiDiemDangKyBienDong>");
                    }
                    else
                    {
                        file.WriteLine("      <thoiDiemDangKyBienDong />");
                    }
                    file.WriteLine("      <noiDungBienDong></noiDungBienDong>");
                    // The column maLoaiBienDong fills maBienDong, and the column maBienDong fills
                    // maHoSoThuTucDangKy.
                    file.WriteLine("      <maBienDong>" + rowGD["maLoaiBienDong"].ToString().Trim() + "</maBienDong>");
                    file.WriteLine("      <maHoSoThuTucDangKy>" + rowGD["maBienDong"].ToString().Trim() + "</maHoSoThuTucDangKy>");
                    file.WriteLine("      <soHopDong>" + rowGD["soHopDong"].ToString().Trim() + "</soHopDong>");
                    if (rowGD["ngayHopDong"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(rowGD["ngayHopDong"].ToString(), out dtchon);
                        file.WriteLine("      <ngayHopDong>" + dtchon.ToString("dd/MM/yyyy") + "</ngayHopDong>");
                    }
                    else
                    {
                        file.WriteLine("      <ngayHopDong />");

                    }
                    file.WriteLine("      <giaTriHopDong>" + rowGD["giaTriHopDong"].ToString().Trim() + "</giaTriHopDong>");
                    file.WriteLine("      <noiDungHopDong>" + rowGD["noiDungHopDong"].ToString().Trim() + "</noiDungHopDong>");
                    file.WriteLine("      <quyenCongChung>" + rowGD["quyenCongChung"].ToString().Trim() + "</quyenCongChung>");
                    file.WriteLine("      <soCongChung>" + rowGD["soCongChung"].ToString().Trim() + "</soCongChung>");
                    if (rowGD["ngayCongChung"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(rowGD["ngayCongChung"].ToString(), out dtchon);
                        file.WriteLine("      <ngayCongChung>" + dtchon.ToString("dd/MM/yyyy") + "</ngayCongChung>");
                    }
                    else
                    {
                        file.WriteLine("      <ngayCongChung />");
                    }
                    file.WriteLine("      <noiCongChung>" + rowGD["noiCongChung"].ToString().Trim() + "</noiCongChung>");

                    // The detail string returned by GetStringGiaoDichChiTiet is written as one
                    // line inside this DC_GiaoDich. It is given the change ID and the four flags,
                    // so it must be called after the flags are set above.
                    file.WriteLine(GetStringGiaoDichChiTiet(rowGD["bienDongID"].ToString().Trim(), coQuyenSuDung, coQuyenSoHuu, coQuyenQuanLy, thayDoiNoiDung));
                    file.WriteLine("   </DC_GiaoDich>");
                    checkExitsData = true;
                    if (progressBar1.Value < 100)
                    {
                        progressBar1.Value += 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                    // Here dt is disposed only when the query returned rows; an empty table is
                    // left for the next section to replace.
                    dt.Dispose();
                }
            }

            bool haveGiaoDich = false;
            // This second transaction is reached through giaoDichBaoDam, joined on the parcel
            // owner being the transaction party (NguoiGiaoDichID) rather than through a
            // certificate. The newest secured transaction decides which change is exported.
            SQL = " select d.* ";
            SQL += " from Nguoi a, DangKyThua b, giaoDichBaoDam c, bienDong d ";
            SQL += " Where a.NguoiID = b.NguoiID and a.NguoiID = c.NguoiGiaoDichID ";
            SQL += " and d.bienDongID = c.bienDongID  ";
            SQL = SQL + " and b.ThuaDatID = " + thuaDatID;
            SQL += " and a.TrangThai = 1 and b.trangThai = 1  and c.TrangThai = 1 and d.TrangThai = 1  ";
            SQL += " order by  c.giaoDichBaoDamID desc ";
            dataConnect.ConnectDB(SQL);

            if (dataConnect.oDataSet.Tables.Count > 0)
            {
                dt = dataConnect.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {

                    // This entry repeats the field layout of the first DC_GiaoDich but adds no
                    // detail block, and nothing here writes an empty placeholder if no row is
                    // found.
                    DataRow rowGD = dt.Rows[0];
                    file.WriteLine("   <DC_GiaoDich>");
                    file.WriteLine("      <giaoDichId>" + rowGD["bienDongID"].ToString().Trim() + "</giaoDichId>");
                    file.WriteLine("      <loaiGiaoDichBienDongId>" + rowGD["loaiGiaoDichId"].ToString().Trim() + "</loaiGiaoDichBienDongId>");

                    if (rowGD["thoiDiemBienDong"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(rowGD["thoiDiemBienDong"].ToString(), out dtchon);
                        file.WriteLine("      <thoiDiemDangKyBienDong>" + dtchon.ToString("dd/MM/yyyy") + "</thoiDiemDangKyBienDong>");
                    }
                    else
                    {
                        file.WriteLine("      <thoiDiemDangKyBienDong />");
                    }
                    file.WriteLine("      <noiDungBienDong></noiDungBienDong>");
                    file.WriteLine("      <maBienDong>" + rowGD["maLoaiBienDong"].ToString().Trim() + "</maBienDong>");
                    file.WriteLine("      <maHoSoThuTucDangKy>" + rowGD["maBienDong"].ToString().Trim() + "</maHoSoThuTucDangKy>");
                    file.WriteLine("      <soHopDong>" + rowGD["soHopDong"].ToString().Trim() + "</soHopDong>");
                    if (rowGD["ngayHopDong"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(rowGD["ngayHopDong"].ToString(), out dtchon);
                        file.WriteLine("      <ngayHopDong>" + dtchon.ToString("dd/MM/yyyy") + "</ngayHopDong>");
                    }
                    else
                    {
                        file.WriteLine("      <ngayHopDong />");

                    }
                    file.WriteLine("      <giaTriHopDong>" + rowGD["giaTriHopDong"].ToString().Trim() + "</giaTriHopDong>");
                    file.WriteLine("      <noiDungHopDong>" + rowGD["noiDungHopDong"].ToString().Trim() + "</noiDungHopDong>");
                    file.WriteLine("      <quyenCongChung>" + rowGD["quyenCongChung"].ToString().Trim() + "</quyenCongChung>");
                    file.WriteLine("      <soCongChung>" + rowGD["soCongChung"].ToString().Trim() + "</soCongChung>");
                    if (rowGD["ngayCongChung"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(rowGD["ngayCongChung"].ToString(), out dtchon);
                        file.WriteLine("      <ngayCongChung>" + dtchon.ToString("dd/MM/yyyy") + "</ngayCongChung>");
                    }
                    else
                    {
                        file.WriteLine("      <ngayCongChung />");
                    }
                    file.WriteLine("      <noiCongChung>" + rowGD["noiCongChung"].ToString().Trim() + "</noiCongChung>");

                    file.WriteLine("   </DC_GiaoDich>");
                    haveGiaoDich = true;
                    if (progressBar1.Value < 100)
                    {
                        progressBar1.Value += 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                    dt.Dispose();
                }
            }

            // No placeholder is needed for the wrapper itself: with neither query returning rows
            // it is written as an empty open/close pair.
            file.WriteLine("</ThongTinGiaoDich>");



            checkExitsData = false;
            string nguoiNhanGiaoDich = "";
            // c.* brings every column of the secured transaction, and b.GiayChungNhanId adds the
            // certificate of the owner link that matched. The descending order puts the newest
            // transaction first.
            SQL = " select b.GiayChungNhanId, c.* ";
            SQL += " from Nguoi a, DangKyThua b, giaoDichBaoDam c";
            SQL += " Where a.NguoiID = b.NguoiID and a.NguoiID = c.NguoiGiaoDichID ";
            SQL = SQL + " and b.ThuaDatID = " + thuaDatID;
            SQL += " and a.TrangThai = 1 and b.trangThai = 1 and c.TrangThai = 1 ";
            SQL += " order by  giaoDichBaoDamID desc ";
            dataConnect.ConnectDB(SQL);

            if (dataConnect.oDataSet.Tables.Count > 0)
            {
                dt = dataConnect.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {

                    file.WriteLine("   <ThongTinGiaoDichBaoDam>");
                    // Only the newest secured transaction is exported. The local giayChungNhanID
                    // here is a separate variable from giayChungNhanId set in the certificate
                    // section.
                    DataRow row = dt.Rows[0];
                    String giayChungNhanID = row["GiayChungNhanId"].ToString().Trim();
                    // The receiving party's ID is kept in nguoiNhanGiaoDich, and a non-empty value
                    // later causes that person to be exported under ThongTinToChuc.
                    nguoiNhanGiaoDich = row["nguoiNhanGiaoDichId"].ToString().Trim();
                    file.WriteLine("   <DC_GiaoDichBaoDam>");
                    file.WriteLine("      <giaoDichBaoDamId>" + row["giaoDichBaoDamID"].ToString().Trim() + "</giaoDichBaoDamId>");
                    file.WriteLine("      <giaoDichId>" + row["bienDongId"].ToString().Trim() + "</giaoDichId>");
                    file.WriteLine("      <giaoDichBaoDamChaId></giaoDichBaoDamChaId>");
                    file.WriteLine("      <loaiGiaoDichBaoDam>" + row["loaiGiaoDichBaoDam"].ToString().Trim() + "</loaiGiaoDichBaoDam>");
                    // quyenSoVaoSo fills quyenSoGiaoDichBaoDam, soThuTuVaoSo fills soThuTu,
                    // soVaoSoDKGDBD fills soDangKy, and ngayGiaoDich becomes ngayBatDau;
                    // ngayKetThuc is always empty.
                    file.WriteLine("      <quyenSoGiaoDichBaoDam>" + row["quyenSoVaoSo"].ToString().Trim() + "</quyenSoGiaoDichBaoDam>");
                    file.WriteLine("      <soThuTu>" + row["soThuTuVaoSo"].ToString().Trim() + "</soThuTu>");
                    file.WriteLine("      <soDangKy>" + row["soVaoSoDKGDBD"].ToString().Trim() + "</soDangKy>");
                    if (row["thoiDiemDangKy"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(row["thoiDiemDangKy"].ToString(), out dtchon);
                        file.WriteLine("      <thoiDiemDangKy>" + dtchon.ToString("dd/MM/yyyy") + "</thoiDiemDangKy>");
                    }
                    else
                    {
                        file.WriteLine("      <thoiDiemDangKy />");
                    }
                    if (row["ngayGiaoDich"].ToString().Trim() != "")
                    {
                        DateTime.TryParse(row["ngayGiaoDich"].ToString(), out dtchon);
                        file.WriteLine("      <ngayBatDau>" + dtchon.ToString("dd/MM/yyyy") + "</ngayBatDau>");
                    }
                    else
                    {
                        file.WriteLine("      <ngayBatDau />");
                    }
                    file.WriteLine("      <ngayKetThuc />");
                    // TrangThai here is the secured transaction's own column from c.*. The query
                    // only admits rows with TrangThai = 1, so rows reaching this point report
                    // hieuLuc 1 when the value converts to "True" or "1".
                    if (row["TrangThai"].ToString() == "True" || row["TrangThai"].ToString() == "1")
                    {
                        file.WriteLine("      <hieuLuc>1</hieuLuc>");
                    }
                    else
                    {
                        file.WriteLine("      <hieuLuc>0</hieuLuc>");
                    }
                    file.WriteLine("      <ChuThamGia>");
                    file.WriteLine("            <BenTheChap>");
                    // The mortgagor's type reuses loaiDoiTuongId from the land-use-rights section,
                    // so this section must stay after that one; moving it earlier would always
                    // write 0.
                    file.WriteLine("                  <loaiDoiTuong>" + loaiDoiTuongId + "</loaiDoiTuong>");

                    file.WriteLine("                  <chuId>" + row["nguoiGiaoDichId"].ToString().Trim() + "</chuId>");

                    file.WriteLine("            </BenTheChap>");
                    file.WriteLine("            <BenNhanTheChap>");
                    // The receiving side's type is the fixed value 3, whatever the receiving
                    // person's own record says.
                    file.WriteLine("                  <loaiDoiTuong>3</loaiDoiTuong>");
                    file.WriteLine("                  <chuId>" + row["nguoiNhanGiaoDichId"].ToString().Trim() + "</chuId>");

                    file.WriteLine("            </BenNhanTheChap>");
                    file.WriteLine("            <BenBaoLanh />");
                    file.WriteLine("      </ChuThamGia>");
                    file.WriteLine("      <ThongTinChiTietGiaoDichBaoDam>");
                    file.WriteLine("            <DC_ChiTietGiaoDichBamDam>");
                    file.WriteLine("                 <chiTietGiaoDichBaoDamId></chiTietGiaoDichBaoDamId>");
                    // A present certificate (neither "" nor "0") is written along with loaiTaiSan
                    // 6. Without a certificate both fields are left empty.
                    if (giayChungNhanID != "" && giayChungNhanID != "0")
                    {

                        file.WriteLine("                 <giayChungNhanId>" + giayChungNhanID + "</giayChungNhanId>");
                        file.WriteLine("                 <loaiTaiSan>6</loaiTaiSan>");
                    }
                    else
                    {
                        file.WriteLine("                 <giayChungNhanId></giayChungNhanId>");
                        file.WriteLine("                 <loaiTaiSan></loaiTaiSan>");
                    }

                    // Asset, item and area details of the pledged property are not exported and
                    // remain empty.
                    file.WriteLine("                 <taiSanId></taiSanId>");
                    file.WriteLine("                 <hangMucTaiSanId></hangMucTaiSanId>");
                    file.WriteLine("                 <dienTichTheChap></dienTichTheChap>");
                    file.WriteLine("            </DC_ChiTietGiaoDichBamDam>");
                    file.WriteLine("      </ThongTinChiTietGiaoDichBaoDam>");
                    file.WriteLine("    </DC_GiaoDichBaoDam>");

                    checkExitsData = true;

                    if (progressBar1.Value < 100)
                    {
                        progressBar1.Value += 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                    dt.Dispose();
                    // The wrapper is closed after the single DC_GiaoDichBaoDam, so the section
                    // always holds exactly one entry when it is written.
                    file.WriteLine("   </ThongTinGiaoDichBaoDam>");

                }
            }

            // The empty form is written when no active secured transaction is linked to the
            // parcel's owners.
            if (checkExitsData == false)
            {
                file.WriteLine("<ThongTinGiaoDichBaoDam />");
            }

            // Parcel identity, areas and address come from the method arguments instead of a
            // query, so they are written even when the database holds no rows for the parcel.
            file.WriteLine("<ThongTinTaiSan>");
            file.WriteLine("<ThongTinThuaDat>");
            file.WriteLine("   <DC_ThuaDat>");
            file.WriteLine("      <thuaDatId>" + thuaDatID + "</thuaDatId>");
            file.WriteLine("      <maXa>" + GlobalDefining.strMaXa + "</maXa>");
            file.WriteLine("      <soHieuToBanDo>" + tenTo + "</soHieuToBanDo>");
            file.WriteLine("      <soThuTuThua>" + tenThua + "</soThuTuThua>");

            // An empty old sheet or parcel number becomes a self-closing element instead of an
            // empty pair.
            if (tenToCu != "")
            {
                file.WriteLine("      <soHieuToBanDoCu>" + tenToCu + "</soHieuToBanDoCu>");
            }
            else
            {
                file.WriteLine("      <soHieuToBanDoCu />");
            }
            if (tenThuaCu != "")
            {
                file.WriteLine("      <soThuTuThuaCu>" + tenThuaCu + "</soThuTuThuaCu>");
            }
            else
            {
                file.WriteLine("      <soThuTuThuaCu />");
            }

            file.WriteLine("      <dienTich>" + dienTich + "</dienTich>");
            file.WriteLine("      <dienTichPhapLy>" + dienTichPhapLy + "</dienTichPhapLy>");
            file.WriteLine("      <laDoiTuongChiemDat>0</laDoiTuongChiemDat>");
            // SecurityElement.Escape replaces <, >, &, quote and apostrophe with entities, so
            // free-text addresses cannot break the XML structure.
            file.WriteLine("      <diaChi>" + System.Security.SecurityElement.Escape(diaChiThua) + "</diaChi>");
            // An inSoLieuCu of 1 is written only for "True" or "1"; any other value, including
            // empty, gives 0.
            if (rongoc == "True" || rongoc == "1")
            {
                file.WriteLine("      <inSoLieuCu>1</inSoLieuCu>");
            }
            else
            {
                file.WriteLine("      <inSoLieuCu>0</inSoLieuCu>");
            }
            file.WriteLine("      <ThongTinMucDichSuDung>");

            checkExitsData = false;
            // Each active purpose attached to the parcel's owner links is read with its code from
            // loaiMucDichSuDung. Grouping removes duplicates when several links share a purpose,
            // and the ascending ID order fixes the numbering.
            SQL = " select a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
            SQL += " from DangKyThua b,  DaMucDichSuDung a, loaiMucDichSuDung c  Where a.daMucDichSuDungId = b.daMucDichSuDungId  ";
            SQL = SQL + " and a.loaiMucDichSuDungID = c.loaiMucDichSuDungID and b.thuaDatID = " + thuaDatID;
            SQL += " and a.TrangThai = 1 and b.trangThai = 1  ";
            SQL += " Group by a.daMucDichSuDungId, kyHieuMucDich, a.DienTich, a.thoiHanSuDung  ";
            SQL += " order by  a.daMucDichSuDungId";
            dataConnect.ConnectDB(SQL);

            if (dataConnect.oDataSet.Tables.Count > 0)
            {
                dt = dataConnect.oDataSet.Tables[0];
                // The purpose sequence number starts at 1 and increases once per exported purpose.
                // With three purposes, the lowest ID gets 1 and the highest gets 3.
                int soThuTuLoaiMucDich_ = 1;

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        file.WriteLine("         <DC_MucDichSuDung>");
                        file.WriteLine("            <mucDichSuDungId>" + row["daMucDichSuDungId"].ToString().Trim() + "</mucDichSuDungId>");
                        file.WriteLine("            <soThuTuMucDichSuDung>" + soThuTuLoaiMucDich_ + "</soThuTuMucDichSuDung>");
                        file.WriteLine("            <maMucDichSuDung>" + row["kyHieuMucDich"].ToString().Trim() + "</maMucDichSuDung>");
                        file.WriteLine("            <maMucDichSuDungQuyHoach />");

                        file.WriteLine("            <dienTich>" + row["DienTich"].ToString().Trim() + "</dienTich>");
                        file.WriteLine("            <thoiHanSuDung>" + row["thoiHanSuDung"].ToString().Trim() + "</thoiHanSuDung>");
                        file.WriteLine("            <ThongTinNguonGocDat>");

                        // The flag is reset per purpose so that the fallback after the origin loop
                        // applies to this purpose alone.
                        checkExitsData = false;
                        // This query lists the land-origin records of the current purpose with
                        // their origin code, ordered by nguonGocGiaoDatId.
                        subSQL = " select  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                        subSQL += "  from DaMucDichSuDung a, nguonGocGiaoDat b, loaiNguonGocSuDungDat c  Where b.loaiNguonGocSuDungDatId = c.loaiNguonGocSuDungDatId  ";
                        subSQL += " and a.DaMucDichSuDungID =  b.DaMucDichSuDungID ";
                        subSQL += " and a.TrangThai = 1 and b.trangThai = 1 and c.TrangThai = 1  ";
                        subSQL = subSQL + " and a.daMucDichSuDungId = " + row["daMucDichSuDungId"].ToString();
                        subSQL += " Group by  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                        subSQL += " order by  nguonGocGiaoDatId";
                        // The inner query is issued while the outer loop is still running. The
                        // outer loop iterates the table already referenced by dt, so it keeps its
                        // rows while dt1 takes the new result.
                        dataConnect.ConnectDB(subSQL);
                        if (dataConnect.oDataSet.Tables.Count > 0)
                        {
                            DataTable dt1 = dataConnect.oDataSet.Tables[0];

                            foreach (DataRow row1 in dt1.Rows)
                            {
                                if (dt1.Rows.Count > 0)
                                {
                                    string strLandType_ = row1["maNguonGocSuDungDat"].ToString().Trim();
                                    // The code "NCQ" is handled separately. Its origin element is
                                    // left empty, and GetStringLoaiCongNhanBanDau, given the code,
                                    // supplies nguonGocChuyenQuyen.
                                    if (strLandType_ != "NCQ")
                                    {
                                        // num1_ counts the hyphens in the code, since splitting on
                                        // '-' yields one more part than there are hyphens. "A-B"
                                        // has 1 hyphen and is written unchanged, while "A-B-C" has
                                        // 2 and takes the split branch.
                                        int num1_ = strLandType_.Split(new char[] { '-' }).Length - 1;
                                        if (num1_ < 2)
                                        {
                                            file.WriteLine("               <DC_NguonGocDat>");
                                            file.WriteLine("                  <nguonGocDatId>" + row1["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>");
                                            file.WriteLine("                  <nguonGoc>" + strLandType_ + "</nguonGoc>");
                                            file.WriteLine("                  <nguonGocChuyenQuyen />");
                                            file.WriteLine("                  <nguonGocChiTiet />");
                                            file.WriteLine("                  <dienTich />");
                                            file.WriteLine("               </DC_NguonGocDat>");
                                        }
                                        else
                                        {
                                            string[] arrStrLandType_ = strLandType_.Split(new char[] { '-' });
                                            // The first segment and its hyphen are removed, so
                                            // "A-B-C" becomes nguonGoc "B-C". GetStringNNL
                                            // receives "A" to produce nguonGocChuyenQuyen.
                                            strLandType_ = strLandType_.Substring(arrStrLandType_[0].Length + 1).Trim();
                                            string sl_parentType = arrStrLandType_[0];
                                            file.WriteLine("               <DC_NguonGocDat>");
                                            file.WriteLine("                  <nguonGocDatId>" + row1["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>");
                                            file.WriteLine("                  <nguonGoc>" + strLandType_ + "</nguonGoc>");
                                            file.WriteLine("                  <nguonGocChuyenQuyen>" + GetStringNNL(arrStrLandType_[0]) + "</nguonGocChuyenQuyen>");
                                            file.WriteLine("                  <nguonGocChiTiet />");
                                            file.WriteLine("                  <dienTich />");
                                            file.WriteLine("               </DC_NguonGocDat>");
                                        }

                                    }
                                    else
                                    {
                                        file.WriteLine("               <DC_NguonGocDat>");
                                        file.WriteLine("                  <nguonGocDatId>" + row1["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>");
                                        file.WriteLine("                  <nguonGoc />");
                                        file.WriteLine("                  <nguonGocChuyenQuyen>" + GetStringLoaiCongNhanBanDau(row1["maNguonGocSuDungDat"].ToString().Trim()) + "</nguonGocChuyenQuyen>");
                                        file.WriteLine("                  <nguonGocChiTiet />");
                                        file.WriteLine("                  <dienTich />");
                                        file.WriteLine("               </DC_NguonGocDat>");
                                    }

                                    checkExitsData = true;
                                }
                                if (progressBar1.Value < 100)
                                {
                                    progressBar1.Value += 1;
                                }
                                else
                                {
                                    progressBar1.Value = 0;
                                }
                            }

                            dt.Dispose();
                        }
                        // When a purpose has no active origin, a single self-closing
                        // DC_NguonGocDat keeps ThongTinNguonGocDat non-empty.
                        if (checkExitsData == false)
                        {
                            file.WriteLine("               <DC_NguonGocDat />");
                        }
                        file.WriteLine("            </ThongTinNguonGocDat>");
                        file.WriteLine("         </DC_MucDichSuDung>");
                        soThuTuLoaiMucDich_++;
                        // Setting the flag after each purpose stops the whole-purpose skeleton
                        // below from being written when at least one purpose was exported.
                        checkExitsData = true;
                    }

                    if (progressBar1.Value < 100)
                    {
                        progressBar1.Value += 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                }
                dt.Dispose();

            }
            // Without any purpose a full skeleton is written, numbered 1 and with an empty origin,
            // so ThongTinMucDichSuDung always contains a DC_MucDichSuDung.
            if (checkExitsData == false)
            {
                file.WriteLine("         <DC_MucDichSuDung>");
                file.WriteLine("            <mucDichSuDungId></mucDichSuDungId>");
                file.WriteLine("            <soThuTuMucDichSuDung>1</soThuTuMucDichSuDung>");
                file.WriteLine("            <maMucDichSuDung></maMucDichSuDung>");
                file.WriteLine("            <maMucDichSuDungQuyHoach />");
                file.WriteLine("            <dienTich></dienTich>");
                file.WriteLine("            <thoiHanSuDung></thoiHanSuDung>");
                file.WriteLine("            <ThongTinNguonGocDat>");
                file.WriteLine("               <DC_NguonGocDat>");
                file.WriteLine("                  <nguonGocDatId></nguonGocDatId>");
                file.WriteLine("                  <nguonGoc></nguonGoc>");
                file.WriteLine("                  <nguonGocChuyenQuyen />");
                file.WriteLine("                  <dienTich />");
                file.WriteLine("               </DC_NguonGocDat>");
                file.WriteLine("            </ThongTinNguonGocDat>");

                file.WriteLine("         </DC_MucDichSuDung>");

            }

            file.WriteLine("      </ThongTinMucDichSuDung>");

            // These three IDs are collected along the way and decide which DC_DiaChi details are
            // fetched at the end. diaChi comes from the parcel, diaChi21 from owners and diaChi22
            // from the receiving party.
            string diaChi = "", diaChi21 = "", diaChi22 = "";


            file.WriteLine("      <ThongTinDiaChiChuan>");
            checkExitsData = false;
            // This query lists the active standard addresses linked to the parcel. Because it
            // sorts ascending, diaChi ends holding the highest linked DiaChiId.
            subSQL = " select * from DiaChi a, LienKetDiaChi b Where  ";
            subSQL = subSQL + "  a.DiaChiID = b.DiaChiID and b.ThuaDatID =  " + thuaDatID;
            subSQL += " and a.TrangThai = 1 and b.trangThai = 1  ";
            subSQL += " order by  a.DiaChiId ";
            dataConnect.ConnectDB(subSQL);
            if (dataConnect.oDataSet.Tables.Count > 0)
            {
                DataTable dtDC = dataConnect.oDataSet.Tables[0];
                if (dtDC.Rows.Count > 0)
                {
                    foreach (DataRow row in dtDC.Rows)
                    {
                        diaChi = row["DiaChiId"].ToString();

                        file.WriteLine("            <DiaChiChuan>");
                        file.WriteLine("               <diaChiId>" + row["DiaChiId"].ToString() + "</diaChiId>");
                        file.WriteLine("            </DiaChiChuan>");
                        checkExitsData = true;
                    }
                }
                dtDC.Dispose();


            }

            file.WriteLine("      </ThongTinDiaChiChuan>");
            file.WriteLine("   </DC_ThuaDat>");
            file.WriteLine("</ThongTinThuaDat>");

            // Houses, apartment buildings, works, plantations and perennial trees are not
            // exported; each appears as a fixed empty element before ThongTinTaiSan closes.
            file.WriteLine("<ThongTinNhaRiengLe />");
            file.WriteLine("<ThongTinKhuChungCu />");
            file.WriteLine("<ThongTinNhaChungCu />");
            file.WriteLine("<ThongTinCanHo />");
            file.WriteLine("<ThongTinCongTrinhXayDung />");
            file.WriteLine("<ThongTinCongTrinhNgam />");
            file.WriteLine("<ThongTinRungTrong />");
            file.WriteLine("<ThongTinCayLauNam />");
            file.WriteLine("</ThongTinTaiSan>");
            file.WriteLine("<ThongTinChu>");
            checkExitsData = false;
            // haveCaNhan records whether any owner row had a second person, and haveToChuc records
            // whether an organisation element was written. The final ThongTinToChuc fallback reads
            // haveToChuc.
            bool haveCaNhan = false, haveToChuc = false;
            // chuID and voChongId keep the values from the last processed owner row. They feed
            // ThongTinVoChong and ThongTinHoGiaDinh after the loop, so with several owners only
            // the last one, in NguoiID order, is linked there.
            long chuID = 0, voChongId = 0;
            bool gioiTinhNam = true;

            // This query lists each active owner of the parcel once, with both the primary and the
            // second person's columns, ordered by NguoiID.
            SQL = " select a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,  ";
            SQL += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2,LoaiDoiTuongID   ";
            SQL += " from Nguoi a,  DangKyThua b  Where a.NguoiId = b.NguoiId  ";
            SQL = SQL + " and b.thuaDatID = " + thuaDatID;
            SQL += " and a.TrangThai = 1 and b.trangThai = 1  ";
            SQL += " Group by a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,  ";
            SQL += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2, LoaiDoiTuongID  ";
            SQL += " order by  a.NguoiID ";
            // Classifications 0, 1 and 2 are exported as individuals, and 3 and 4 as
            // organisations. A parcel without owners (0) therefore takes the individual branch and
            // receives its skeleton.
            if (loaiDoiTuongId == 0 || loaiDoiTuongId == 1 || loaiDoiTuongId == 2)
            {

                dataConnect.ConnectDB(SQL);
                string diaChiDK = "";
                if (dataConnect.oDataSet.Tables.Count > 0)
                {
                    dt = dataConnect.oDataSet.Tables[0];
                    int soThuTu = 1;
                    if (dt.Rows.Count > 0)
                    {
                        file.WriteLine("   <ThongTinCaNhan>");
                        foreach (DataRow row in dt.Rows)
                        {
                            // If NguoiId does not parse as a long, TryParse sets chuID to 0.
                            long.TryParse(row["NguoiId"].ToString(), out chuID);
                            diaChiHTT = row["dantocID"].ToString().Trim();
                            diaChiDK = row["diaChi"].ToString().Trim();
                            // GetDoiTuongToString converts the row's own LoaiDoiTuongID, and the
                            // result fills loaiDoiTuongSuDungDat; in the organisation branch it
                            // also fills loaiToChuc.
                            string strDoiTuongID = GetDoiTuongToString(row["LoaiDoiTuongID"].ToString());
                            file.WriteLine("      <DC_CaNhan>");
                            file.WriteLine("         <caNhanId>" + row["NguoiId"].ToString() + "</caNhanId>");
                            file.WriteLine("         <loaiDoiTuongSuDungDat>" + strDoiTuongID + "</loaiDoiTuongSuDungDat>");
                            file.WriteLine("         <ngaySinh />");
                            file.WriteLine("         <hoTen>" + System.Security.SecurityElement.Escape(row["HoTen"].ToString().Trim()) + "</hoTen>");
                            file.WriteLine("         <namSinh>" + System.Security.SecurityElement.Escape(row["namSinh"].ToString().Trim()) + "</namSinh>");
                            // gioiTinhNam is overwritten on every row, so the spouse roles in
                            // ThongTinVoChong follow the last owner's gender.
                            if (row["gioiTinh"].ToString() == "True" || row["gioiTinh"].ToString() == "1")
                            {
                                file.WriteLine("         <gioiTinh>1</gioiTinh>");
                                gioiTinhNam = true;
                            }
                            else
                            {
                                file.WriteLine("         <gioiTinh>0</gioiTinh>");
                                gioiTinhNam = false;
                            }
                            file.WriteLine("         <maSoThue></maSoThue>");
                            // Nationality is always written as VNM and the tax code as empty, for
                            // both persons of a row.
                            file.WriteLine("         <quocTichId>VNM</quocTichId>");
                            file.WriteLine("         <danTocId>" + System.Security.SecurityElement.Escape(diaChiHTT) + "</danTocId>");
                            file.WriteLine("         <diaChi>" + System.Security.SecurityElement.Escape(diaChiDK) + "</diaChi>");
                            file.WriteLine("         <ThongTinDiaChiChuan>");

                            checkExitsData = false;
                            // Each owner's standard address links are listed ascending, and
                            // diaChi21 is overwritten on each one. After the loop it holds the
                            // highest address ID of the last owner that has any.
                            subSQL = " select * from DiaChi a, LienKetDiaChi b Where  ";
                            subSQL = subSQL + "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + row["NguoiID"].ToString();
                            subSQL += " and a.TrangThai = 1 and b.trangThai = 1  ";
                            subSQL += " order by  a.DiaChiId";
                            dataConnect.ConnectDB(subSQL);
                            if (dataConnect.oDataSet.Tables.Count > 0)
                            {
                                DataTable dtDC = dataConnect.oDataSet.Tables[0];
                                if (dtDC.Rows.Count > 0)
                                {
                                    foreach (DataRow row1 in dtDC.Rows)
                                    {
                                        file.WriteLine("            <DiaChiChuan>");
                                        file.WriteLine("               <diaChiId>" + row1["DiaChiId"].ToString() + "</diaChiId>");
                                        file.WriteLine("            </DiaChiChuan>");
                                        checkExitsData = true;
                                        diaChi21 = row1["DiaChiId"].ToString();
                                    }
                                }
                                dtDC.Dispose();


                            }
                            file.WriteLine("         </ThongTinDiaChiChuan>");
                            file.WriteLine("         <ThongTinGiayToTuyThan>");
                            // Identity documents flagged laThongTinCuaChuThe = 1 belong to the
                            // primary person of the row.
                            checkExitsData = false;
                            subSQL = " select * from ThongTinBoSung Where  ";
                            subSQL = subSQL + "  NguoiID =  " + row["NguoiID"].ToString();
                            subSQL += " and TrangThai = 1 and laThongTinCuaChuThe = 1 ";
                            subSQL += " order by  ThongTinBoSungId";
                            dataConnect.ConnectDB(subSQL);
                            if (dataConnect.oDataSet.Tables.Count > 0)
                            {
                                DataTable dtDC = dataConnect.oDataSet.Tables[0];


                                if (dtDC.Rows.Count > 0)
                                {
                                    foreach (DataRow row1 in dtDC.Rows)
                                    {
                                        file.WriteLine("            <DC_GiayToTuyThan>");
                                        file.WriteLine("               <giayToTuyThanId>" + row1["ThongTinBoSungId"].ToString().Trim() + "</giayToTuyThanId>");
                                        file.WriteLine("               <loaiGiayToTuyThan>" + row1["loaiGiayTo"].ToString().Trim() + "</loaiGiayToTuyThan>");
                                        file.WriteLine("               <soGiayTo>" + row1["SoGiayTo"].ToString() + "</soGiayTo>");
                                        if (row1["ngayCap"].ToString() != "")
                                        {
                                            DateTime.TryParse(row1["ngayCap"].ToString(), out dtchon);
                                            file.WriteLine("               <ngayCap>" + dtchon.ToString("dd/MM/yyyy").Trim() + "</ngayCap>");
                                        }
                                        else
                                        {
                                            file.WriteLine("               <ngayCap></ngayCap>");
                                        }
                                        file.WriteLine("               <noiCap>" + row1["noiCap"].ToString().Trim() + "</noiCap>");
                                        file.WriteLine("            </DC_GiayToTuyThan>");
                                        checkExitsData = true;
                                    }
                                }
                                dtDC.Dispose();

                            }

                            if (checkExitsData == false)
                            {
                                file.WriteLine("         <DC_GiayToTuyThan />");
                            }
                            file.WriteLine("         </ThongTinGiayToTuyThan>");
                            file.WriteLine("      </DC_CaNhan>");
                            soThuTu++;
                            checkExitsData = true;
                            // A non-empty HoTen2 adds a second DC_CaNhan for the same Nguoi row;
                            // it is not a separate record in the database.
                            if (row["HoTen2"].ToString() != "")
                            {
                                // The second person has no NguoiID of its own, so an ID is derived
                                // by adding CaNhan2 to the owner's ID. The same derived value is
                                // reused in ThongTinVoChong and ThongTinHoGiaDinh.
                                voChongId = CaNhan2 + chuID;
                                haveCaNhan = true;
                                diaChiHTT = row["dantocID2"].ToString().Trim();

                                file.WriteLine("      <DC_CaNhan>");
                                file.WriteLine("         <caNhanId>" + voChongId + "</caNhanId>");
                                file.WriteLine("         <loaiDoiTuongSuDungDat>" + strDoiTuongID + "</loaiDoiTuongSuDungDat>");
                                file.WriteLine("         <hoTen>" + System.Security.SecurityElement.Escape(row["HoTen2"].ToString()) + "</hoTen>");
                                file.WriteLine("         <ngaySinh />");
                                file.WriteLine("         <namSinh>" + row["namSinh2"].ToString() + "</namSinh>");
                                if (row["gioiTinh2"].ToString() == "True" || row["gioiTinh2"].ToString() == "1")
                                {
                                    file.WriteLine("         <gioiTinh>1</gioiTinh>");
                                }
                                else
                                {
                                    file.WriteLine("         <gioiTinh>0</gioiTinh>");
                                }
                                file.WriteLine("         <maSoThue></maSoThue>");
                                file.WriteLine("         <quocTichId>VNM</quocTichId>");
                                file.WriteLine("         <danTocId>" + diaChiHTT + "</danTocId>");
                                file.WriteLine("         <diaChi>" + System.Security.SecurityElement.Escape(row["diaChi2"].ToString()) + "</diaChi>");
                                file.WriteLine("         <ThongTinGiayToTuyThan>");
                                checkExitsData = false;
                                // The second person's documents are stored under the same NguoiID
                                // and told apart by laThongTinCuaChuThe = 0.
                                subSQL = " select * from ThongTinBoSung Where  ";
                                subSQL = subSQL + "  NguoiID =  " + row["NguoiID"].ToString();
                                subSQL += " and TrangThai = 1  and laThongTinCuaChuThe = 0 ";
                                subSQL += " order by  ThongTinBoSungId";
                                dataConnect.ConnectDB(subSQL);
                                if (dataConnect.oDataSet.Tables.Count > 0)
                                {
                                    DataTable dtDC = dataConnect.oDataSet.Tables[0];
                                    if (dtDC.Rows.Count > 0)
                                    {
                                        foreach (DataRow row1 in dtDC.Rows)
                                        {
                                            file.WriteLine("            <DC_GiayToTuyThan>");
                                            file.WriteLine("               <giayToTuyThanId>" + row1["ThongTinBoSungId"].ToString() + "</giayToTuyThanId>");
                                            file.WriteLine("               <loaiGiayToTuyThan>" + row1["loaiGiayTo"].ToString() + "</loaiGiayToTuyThan>");
                                            file.WriteLine("               <soGiayTo>" + row1["SoGiayTo"].ToString() + "</soGiayTo>");
                                            if (row1["ngayCap"].ToString() != "")
                                            {
                                                DateTime.TryParse(row1["ngayCap"].ToString(), out dtchon);
                                                file.WriteLine("               <ngayCap>" + dtchon.ToString("dd/MM/yyyy") + "</ngayCap>");
                                            }
                                            else
                                            {
                                                file.WriteLine("               <ngayCap></ngayCap>");
                                            }
                                            file.WriteLine("               <noiCap>" + row1["noiCap"].ToString() + "</noiCap>");
                                            file.WriteLine("            </DC_GiayToTuyThan>");
                                            checkExitsData = true;
                                        }
                                    }
                                    dtDC.Dispose();

                                }

                                if (checkExitsData == false)
                                {
                                    file.WriteLine("         <DC_GiayToTuyThan />");
                                }
                                file.WriteLine("         </ThongTinGiayToTuyThan>");
                                // No standard address is linked for the second person, so an empty
                                // DiaChiChuan is written.
                                file.WriteLine("         <ThongTinDiaChiChuan>");
                                file.WriteLine("            <DiaChiChuan />");
                                file.WriteLine("         </ThongTinDiaChiChuan>");
                                file.WriteLine("      </DC_CaNhan>");

                                soThuTu++;
                                checkExitsData = true;
                            }
                        }
                        file.WriteLine("   </ThongTinCaNhan>");

                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value += 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }

                    }
                    dt.Dispose();
                }
                // The flag is still false only when the owner query gave no table or no rows. A
                // full empty DC_CaNhan skeleton, with gender 0 and danTocId 1, then fills
                // ThongTinCaNhan.
                if (checkExitsData == false)
                {
                    file.WriteLine("   <ThongTinCaNhan>");
                    file.WriteLine("      <DC_CaNhan>");
                    file.WriteLine("         <caNhanId></caNhanId>");
                    file.WriteLine("         <hoTen></hoTen>");
                    file.WriteLine("         <namSinh></namSinh>");
                    file.WriteLine("         <gioiTinh>0</gioiTinh>");
                    file.WriteLine("         <quocTichId>VNM</quocTichId>");
                    file.WriteLine("         <danTocId>1</danTocId>");
                    file.WriteLine("         <diaChi></diaChi>");
                    file.WriteLine("         <ThongTinGiayToTuyThan>");
                    file.WriteLine("            <DC_GiayToTuyThan>");
                    file.WriteLine("               <giayToTuyThanId></giayToTuyThanId>");
                    file.WriteLine("               <loaiGiayToTuyThan></loaiGiayToTuyThan>");
                    file.WriteLine("               <soGiayTo></soGiayTo>");
                    file.WriteLine("               <ngayCap></ngayCap>");
                    file.WriteLine("               <noiCap></noiCap>");
                    file.WriteLine("            </DC_GiayToTuyThan>");
                    file.WriteLine("         </ThongTinGiayToTuyThan>");
                    file.WriteLine("         <ThongTinDiaChiChuan>");
                    file.WriteLine("            <DiaChiChuan>");
                    file.WriteLine("               <diaChiId></diaChiId>");
                    file.WriteLine("            </DiaChiChuan>");
                    file.WriteLine("         </ThongTinDiaChiChuan>");
                    file.WriteLine("      </DC_CaNhan>");
                    file.WriteLine("   </ThongTinCaNhan>");
                }

                // For classification 1, the couple's ID is chuID. If the last owner is male
                // (gioiTinhNam true), voId gets the derived ID and chongId gets chuID; otherwise
                // the roles swap. With owner 500, chongId is 500 and voId is CaNhan2 + 500.
                if (loaiDoiTuongId == 1)
                {
                    file.WriteLine("   <ThongTinVoChong>");
                    file.WriteLine("         <DC_VoChong>");
                    file.WriteLine("         <voChongId>" + chuID + "</voChongId>");
                    if (gioiTinhNam)
                    {
                        file.WriteLine("         <voId>" + voChongId + "</voId>");
                        file.WriteLine("         <chongId>" + chuID + "</chongId>");
                    }
                    else
                    {

                        file.WriteLine("         <voId>" + chuID + "</voId>");
                        file.WriteLine("         <chongId>" + voChongId + "</chongId>");
                    }
                    file.WriteLine("         </DC_VoChong>");
                    file.WriteLine("   </ThongTinVoChong>");
                }
                else
                {
                    // For classification 2, the household ID and the head's ID are both chuID. The
                    // spouse is added only when some row had a second person, and the address is
                    // diaChiDK from the last owner row.
                    if (loaiDoiTuongId == 2)
                    {
                        file.WriteLine("   <ThongTinHoGiaDinh>");
                        file.WriteLine("      <DC_HoGiaDinh>");
                        file.WriteLine("         <hoGiaDinhId>" + chuID + "</hoGiaDinhId>");
                        file.WriteLine("         <chuHoId>" + chuID + "</chuHoId>");

                        if (haveCaNhan)
                        {
                            file.WriteLine("         <voChongChuHoId>" + voChongId + "</voChongChuHoId>");
                        }
                        else
                        {
                            file.WriteLine("         <voChongChuHoId />");
                        }

                        file.WriteLine("         <diaChi>" + System.Security.SecurityElement.Escape(diaChiDK) + "</diaChi>");
                        file.WriteLine("         <ThanhVienHoGiaDinh />");

                        file.WriteLine("      </DC_HoGiaDinh>");
                        file.WriteLine("   </ThongTinHoGiaDinh>");
                    }
                    else
                    {
                        // Classification 0 exports individuals without any couple or household
                        // section.
                        file.WriteLine("   <ThongTinVoChong />");
                        file.WriteLine("   <ThongTinHoGiaDinh />");
                    }
                }

            }
            else
            {
                // In the organisation branch the individual, couple and household sections are all
                // written empty, so the schema order is preserved.
                file.WriteLine("   <ThongTinCaNhan />");
                file.WriteLine("   <ThongTinVoChong />");
                file.WriteLine("   <ThongTinHoGiaDinh />");

                checkExitsData = false;
                // This query has the same selection as the individual branch with the columns
                // reordered, ordered by NguoiID.
                SQL = " select a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID, LoaiDoiTuongID,  ";
                SQL += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2  ";
                SQL += " from Nguoi a,  DangKyThua b  Where a.NguoiId = b.NguoiId  ";
                SQL = SQL + " and b.thuaDatID = " + thuaDatID;
                SQL += "  and a.TrangThai = 1 and b.trangThai = 1  ";
                SQL += " Group by a.NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,LoaiDoiTuongID,  ";
                SQL += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2  ";
                SQL += " order by  a.NguoiID ";

                dataConnect.ConnectDB(SQL);
                if (dataConnect.oDataSet.Tables.Count > 0)
                {
                    dt = dataConnect.oDataSet.Tables[0];
                    int soThuTu = 1;
                    if (dt.Rows.Count > 0)
                    {
                        haveToChuc = true;
                        file.WriteLine("   <ThongTinToChuc>");
                        foreach (DataRow row in dt.Rows)
                        {
                            diaChiHTT = row["dantocID"].ToString().Trim();
                            string strDoiTuongID = GetDoiTuongToString(row["LoaiDoiTuongID"].ToString());
                            file.WriteLine("         <DC_ToChuc>");
                            file.WriteLine("            <toChucId>" + row["NguoiId"].ToString() + "</toChucId>");
                            file.WriteLine("            <loaiDoiTuongSuDungDat>" + strDoiTuongID + "</loaiDoiTuongSuDungDat>");
                            // Only "&" is changed in the organisation name, replaced by "và"
                            // instead of being entity-escaped, while the address on the following
                            // lines goes through SecurityElement.Escape.
                            file.WriteLine("            <tenToChuc>" + row["HoTen"].ToString().Trim().Replace("&", "và") + "</tenToChuc>");
                            file.WriteLine("            <tenVietTat />");
                            file.WriteLine("            <tenToChucTa />");
                            file.WriteLine("            <nguoiDaiDienId />");
                            file.WriteLine("            <soQuyetDinh />");
                            file.WriteLine("            <ngayQuyetDinh />");
                            file.WriteLine("            <loaiQuyetDinhThanhLap />");
                            file.WriteLine("            <maDoanhNghiep />");
                            file.WriteLine("            <maSoThue />");
                            file.WriteLine("            <loaiToChuc>" + strDoiTuongID + "</loaiToChuc>");
                            file.WriteLine("            <diaChi>" + System.Security.SecurityElement.Escape(row["diaChi"].ToString().Trim()) + "</diaChi>");

                            file.WriteLine("         <ThongTinDiaChiChuan>");

                            checkExitsData = false;
                            subSQL = " select * from DiaChi a, LienKetDiaChi b Where  ";
                            subSQL = subSQL + "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + row["NguoiID"].ToString();
                            subSQL += " and a.TrangThai = 1 and b.trangThai = 1  ";
                            // This subquery sorts descending, so diaChi21 ends with the lowest
                            // address ID of the last organisation that has links, the opposite of
                            // the individual branch.
                            subSQL += " order by  a.DiaChiId desc ";
                            dataConnect.ConnectDB(subSQL);
                            if (dataConnect.oDataSet.Tables.Count > 0)
                            {
                                DataTable dtDC = dataConnect.oDataSet.Tables[0];
                                if (dtDC.Rows.Count > 0)
                                {
                                    foreach (DataRow row1 in dtDC.Rows)
                                    {
                                        file.WriteLine("            <DiaChiChuan>");
                                        file.WriteLine("               <diaChiId>" + row1["DiaChiId"].ToString() + "</diaChiId>");
                                        file.WriteLine("            </DiaChiChuan>");
                                        checkExitsData = true;
                                        diaChi21 = row1["DiaChiId"].ToString();
                                    }
                                }
                                dtDC.Dispose();
                            }
                            file.WriteLine("         </ThongTinDiaChiChuan>");
                            file.WriteLine("         </DC_ToChuc>");

                            soThuTu++;
                            checkExitsData = true;
                        }
                        file.WriteLine("   </ThongTinToChuc>");
                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value += 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }
                    dt.Dispose();

                }
                if (checkExitsData == false)
                {
                    file.WriteLine("   <ThongTinToChuc />");
                }
            }


            checkExitsData = false;
            haveGiaoDich = false;
            // The receiving party of the newest secured transaction is exported as an extra
            // ThongTinToChuc. In the organisation branch this gives a second ThongTinToChuc
            // element after the owners' one.
            if (nguoiNhanGiaoDich != "")
            {
                //thong tin to chuc them
                SQL = " select NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID, LoaiDoiTuongID,  ";
                SQL += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2  ";
                SQL += " from Nguoi  Where   ";
                // The person is read by ID alone, without the TrangThai filter the other owner
                // queries apply.
                SQL = SQL + " NguoiID = " + nguoiNhanGiaoDich + " ";
                SQL += " Group by NguoiId,HoTen,namSinh,  gioiTinh , diaChi, dantocID,LoaiDoiTuongID,  ";
                SQL += " HoTen2,namSinh2,  gioiTinh2 , diaChi2, dantocID2  ";
                SQL += " order by  NguoiID ";
                dataConnect.ConnectDB(SQL);

                if (dataConnect.oDataSet.Tables.Count > 0)
                {
                    dt = dataConnect.oDataSet.Tables[0];
                    int soThuTu = 1;
                    if (dt.Rows.Count > 0)
                    {
                        haveToChuc = true;
                        haveGiaoDich = true;
                        file.WriteLine("   <ThongTinToChuc>");
                        foreach (DataRow row in dt.Rows)
                        {
                            diaChiHTT = row["dantocID"].ToString().Trim();
                            string strDoiTuongID = GetDoiTuongToString(row["LoaiDoiTuongID"].ToString());
                            file.WriteLine("         <DC_ToChuc>");
                            file.WriteLine("            <toChucId>" + row["NguoiId"].ToString() + "</toChucId>");
                            file.WriteLine("            <loaiDoiTuongSuDungDat>" + strDoiTuongID + "</loaiDoiTuongSuDungDat>");
                            file.WriteLine("            <tenToChuc>" + row["HoTen"].ToString().Trim().Replace("&", "và") + "</tenToChuc>");
                            file.WriteLine("            <tenVietTat />");
                            file.WriteLine("            <tenToChucTa />");
                            file.WriteLine("            <nguoiDaiDienId />");
                            file.WriteLine("            <soQuyetDinh />");
                            file.WriteLine("            <ngayQuyetDinh />");
                            file.WriteLine("            <loaiQuyetDinhThanhLap />");
                            file.WriteLine("            <maDoanhNghiep />");
                            file.WriteLine("            <maSoThue />");
                            file.WriteLine("            <loaiToChuc>" + strDoiTuongID + "</loaiToChuc>");
                            file.WriteLine("            <diaChi>" + System.Security.SecurityElement.Escape(row["diaChi"].ToString().Trim()) + "</diaChi>");

                            file.WriteLine("         <ThongTinDiaChiChuan>");

                            checkExitsData = false;
                            subSQL = " select * from DiaChi a, LienKetDiaChi b Where  ";
                            subSQL = subSQL + "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + row["NguoiID"].ToString();
                            subSQL += " and a.TrangThai = 1 and b.trangThai = 1  ";
                            subSQL += " order by  a.DiaChiId desc ";
                            dataConnect.ConnectDB(subSQL);
                            if (dataConnect.oDataSet.Tables.Count > 0)
                            {
                                DataTable dtDC = dataConnect.oDataSet.Tables[0];
                                if (dtDC.Rows.Count > 0)
                                {
                                    foreach (DataRow row1 in dtDC.Rows)
                                    {
                                        file.WriteLine("            <DiaChiChuan>");
                                        file.WriteLine("               <diaChiId>" + row1["DiaChiId"].ToString() + "</diaChiId>");
                                        file.WriteLine("            </DiaChiChuan>");
                                        checkExitsData = true;
                                        // The receiving party's last listed address, which is the
                                        // lowest ID because of the descending order, is kept in
                                        // diaChi22 for the separate address lookup below.
                                        diaChi22 = row1["DiaChiId"].ToString();
                                    }
                                }
                                dtDC.Dispose();
                            }
                            file.WriteLine("         </ThongTinDiaChiChuan>");
                            file.WriteLine("         </DC_ToChuc>");
                            soThuTu++;
                            checkExitsData = true;
                        }
                        file.WriteLine("   </ThongTinToChuc>");

                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value += 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }
                    dt.Dispose();

                }
            }
            // An empty ThongTinToChuc is written only when neither branch wrote one; haveGiaoDich
            // is true only when the receiving-party block above found its person.
            if (haveToChuc == false && haveGiaoDich == false)
            {
                file.WriteLine("   <ThongTinToChuc />");
            }
            file.WriteLine("   <ThongTinCongDong />");
            file.WriteLine("</ThongTinChu>");

            file.WriteLine("<ThongTinDiaChi>");


            checkExitsData = false;
            // This query expands address IDs into house number, group, commune, district and
            // province. It takes the parcel's own links plus diaChi and diaChi21, each added with
            // OR inside the parentheses opened here.
            SQL = " select a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh     ";
            SQL += " from DiaChi a, lienKetDiaChi b, toDanPho c, Xa x, Huyen h, Tinh t  Where a.DiaChiID = b.DiaChiID ";
            SQL += " and c.toDanPhoId = a.toDanPhoId  and ";
            SQL = SQL + " ( b.ThuaDatID = " + thuaDatID + " ";
            // An ID is added only when it was found, so the OR list has between zero and two extra
            // terms. For example, "( b.ThuaDatID = 7 or a.DiaChiID = 15 )".
            if (diaChi != "")
            {
                SQL = SQL + "  or a.DiaChiID = " + diaChi + "  ";
            }
            if (diaChi21 != "")
            {
                SQL = SQL + "  or a.DiaChiID = " + diaChi21 + "  ";
            }
            SQL += "  ) ";
            SQL += " and  a.trangThai = 1   and b.trangThai = 1  ";
            // Only addresses whose link points to the commune named by strMaXa are kept, which
            // filters the extra owner addresses as well.
            SQL = SQL + " and x.XaID = " + GlobalDefining.strMaXa;
            SQL += " and  x.XaID = b.XaID and x.HuyenID = h.HuyenID and h.TinhID = t.TinhID  ";
            SQL += " Group by a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh     ";
            SQL += " order by  a.DiaChiID ";
            dataConnect.ConnectDB(SQL);
            checkExitsData = false;
            if (dataConnect.oDataSet.Tables.Count > 0)
            {
                dt = dataConnect.oDataSet.Tables[0];
                foreach (DataRow row in dt.Rows)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // The readable address joins house number, group, commune, district and
                        // province. For example, 12, A, B, C and D give "12 A, B, C, D". With an
                        // empty house number the leading space is removed by the Trim when the
                        // value is written.
                        string diaChiK = row["soNha"].ToString().Trim() + " " + row["tenToDanPho"].ToString();
                        diaChiK = diaChiK + ", " + row["tenXa"].ToString().Trim() + ", " + row["tenHuyen"].ToString().Trim();
                        diaChiK = diaChiK + ", " + row["tenTinh"].ToString().Trim();
                        file.WriteLine("   <DC_DiaChi>");
                        file.WriteLine("      <diaChiId>" + row["diaChiID"].ToString().Trim().Trim() + "</diaChiId>");
                        file.WriteLine("      <soNha>" + row["soNha"].ToString().Trim() + "</soNha>");
                        file.WriteLine("      <tenDuongPho></tenDuongPho>");
                        file.WriteLine("      <tenToDanPho>" + row["tenToDanPho"].ToString().Trim() + "</tenToDanPho>");
                        file.WriteLine("      <maXa>" + row["maXa"].ToString().Trim() + "</maXa>");
                        file.WriteLine("      <tenXa>" + row["tenXa"].ToString().Trim() + "</tenXa>");
                        file.WriteLine("      <maQuan>" + row["maHuyen"].ToString().Trim() + "</maQuan>");
                        file.WriteLine("      <tenQuan>" + row["tenHuyen"].ToString() + "</tenQuan>");
                        file.WriteLine("      <maTinh>" + row["maTinh"].ToString().Trim() + "</maTinh>");
                        file.WriteLine("      <tenTinh>" + row["tenTinh"].ToString().Trim() + "</tenTinh>");
                        file.WriteLine("      <diaChiChiTiet>" + diaChiK.Trim() + "</diaChiChiTiet>");
                        file.WriteLine("   </DC_DiaChi>");
                        checkExitsData = true;
                    }
                    if (progressBar1.Value < 100)
                    {
                        progressBar1.Value += 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                }
                dt.Dispose();
            }

            // The receiving party's address is fetched with its own query, without the commune
            // restriction, so an address outside the commune can still be exported.
            if (diaChi22 != "")
            {
                SQL = " select a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh   ";
                SQL += " from DiaChi a, lienKetDiaChi b, toDanPho c, Xa x, Huyen h, Tinh t  Where a.DiaChiID = b.DiaChiID ";
                SQL += " and c.toDanPhoId = a.toDanPhoId   ";
                SQL = SQL + " and a.DiaChiID = " + diaChi22 + "  ";
                SQL += " and  a.trangThai = 1   and b.trangThai = 1  ";
                SQL += " and  x.XaID = b.XaID and x.HuyenID = h.HuyenID and h.TinhID = t.TinhID  ";
                SQL += " Group by a.diaChiID, soNha,tenToDanPho, tenXa, maXa, tenHuyen, MaHuyen, TenTinh, MaTinh     ";
                SQL += " order by  a.DiaChiID ";
                dataConnect.ConnectDB(SQL);
                checkExitsData = false;
                if (dataConnect.oDataSet.Tables.Count > 0)
                {
                    dt = dataConnect.oDataSet.Tables[0];
                    foreach (DataRow row in dt.Rows)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            string diaChiK = row["soNha"].ToString().Trim() + " " + row["tenToDanPho"].ToString().Trim();
                            diaChiK = diaChiK + ", " + row["tenXa"].ToString().Trim() + ", " + row["tenHuyen"].ToString().Trim();
                            diaChiK = diaChiK + ", " + row["tenTinh"].ToString().Trim();
                            file.WriteLine("   <DC_DiaChi>");
                            file.WriteLine("      <diaChiId>" + row["diaChiID"].ToString() + "</diaChiId>");
                            file.WriteLine("      <soNha>" + row["soNha"].ToString().Trim() + "</soNha>");
                            file.WriteLine("      <tenDuongPho></tenDuongPho>");
                            file.WriteLine("      <tenToDanPho>" + row["tenToDanPho"].ToString().Trim() + "</tenToDanPho>");
                            file.WriteLine("      <maXa>" + row["maXa"].ToString().Trim() + "</maXa>");
                            file.WriteLine("      <tenXa>" + row["tenXa"].ToString().Trim() + "</tenXa>");
                            file.WriteLine("      <maQuan>" + row["maHuyen"].ToString().Trim() + "</maQuan>");
                            file.WriteLine("      <tenQuan>" + row["tenHuyen"].ToString().Trim() + "</tenQuan>");
                            file.WriteLine("      <maTinh>" + row["maTinh"].ToString().Trim() + "</maTinh>");
                            file.WriteLine("      <tenTinh>" + row["tenTinh"].ToString().Trim() + "</tenTinh>");
                            file.WriteLine("      <diaChiChiTiet>" + diaChiK.Trim() + "</diaChiChiTiet>");
                            file.WriteLine("   </DC_DiaChi>");
                            checkExitsData = true;
                        }
                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value += 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }
                    dt.Dispose();
                }
            }

            // The stray self-closing DC_DiaChi is the placeholder used when no address detail was
            // written by the last address query that ran.
            if (checkExitsData == false)
            {
                file.WriteLine("<DC_DiaChi /> ");
            }



            file.WriteLine("</ThongTinDiaChi>");

            // Survey documents and financial-obligation, exemption, debt and restriction data are
            // not exported and appear only as empty elements.
            file.WriteLine("   <ThongTinTaiLieuDoDac />");
            file.WriteLine("   <ThongTinNghiaVuTaiChinh />");
            file.WriteLine("   <ThongTinMienGiamNghiaVuTaiChinh />");
            file.WriteLine("   <ThongTinNoNghiaVuTaiChinh />");
            file.WriteLine("   <ThongTinHanCheQuyen />");

            // Scanned dossiers are matched by commune, map sheet and parcel number rather than by
            // thuaDatID.
            SQL = " Select a.hoSoQuetId, soHoSo, soBienNhan  ";
            SQL += "  from HoSoQuet a, ThongTinHoSoQuet b ";
            SQL += " Where  a.HoSoQuetID = b.HoSoQuetID  ";
            SQL = SQL + " and a.hoSoQuetId = b.hoSoQuetId  and a.XaID = " + GlobalDefining.strMaXa;
            // tenTo and tenThua are inserted without quotes, so they must be numeric text for the
            // comparison to parse.
            SQL = SQL + " and b.SoHieuToBanDo = " + tenTo;
            SQL = SQL + " and b.SoThuTuThua = " + tenThua;
            SQL += " Group by  a.hoSoQuetId, soHoSo, soBienNhan ";
            SQL += " order by  a.hoSoQuetId ";
            dataConnect.ConnectDB(SQL);
            checkExitsData = false;
            if (dataConnect.oDataSet.Tables.Count > 0)
            {
                dt = dataConnect.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {

                    file.WriteLine("  <ThongTinHoSoQuet>");
                    foreach (DataRow row in dt.Rows)
                    {
                        file.WriteLine("     <DC_HoSoQuet>");
                        file.WriteLine("        <hoSoQuetId>" + row["hoSoQuetID"] + "</hoSoQuetId>");
                        file.WriteLine("       <kho />");
                        file.WriteLine("        <day />");
                        file.WriteLine("        <hop />");
                        // soBienNhan, the receipt number, is written as soThuTuHoSo; the storage
                        // location elements kho, day and hop are always empty.
                        file.WriteLine("        <soThuTuHoSo>" + row["soBienNhan"] + "</soThuTuHoSo>");
                        file.WriteLine("        <ThongTinChiTietHoSoQuet>");

                        // SQL is reassigned inside the loop. The outer loop still iterates the
                        // table held in dt, so its remaining dossiers are not affected.
                        SQL = " Select   ";
                        SQL += " c.FileName, c.GhiChu,  PaperID  ";
                        SQL += "  from HoSoQuet a, ThongTinHoSoQuet b ";
                        // The pages table's name is Paper followed by the commune code, so each
                        // commune's pages are read from its own table.
                        SQL = SQL + ", Paper" + GlobalDefining.strMaXa + " as c ";
                        SQL += " Where  a.HoSoQuetID = c.HoSoQuetID  ";
                        SQL = SQL + " and a.hoSoQuetId = b.hoSoQuetId  and a.XaID = " + GlobalDefining.strMaXa;
                        SQL = SQL + " and a.hoSoQuetId = " + row["hoSoQuetID"].ToString();
                        SQL += " Group by   ";
                        SQL += "  c.FileName, c.GhiChu,  PaperID  ";
                        dataConnect.ConnectDB(SQL);
                        checkExitsData = false;
                        if (dataConnect.oDataSet.Tables.Count > 0)
                        {
                            DataTable dt2 = dataConnect.oDataSet.Tables[0];
                            if (dt2.Rows.Count > 0)
                            {
                                
                                foreach (DataRow row2 in dt2.Rows)
                                {
                                    file.WriteLine("           <DC_ChiTietHoSoQuet>");
                                    file.WriteLine("              <chiTietHoSoQuetId>" + row2["PaperID"] + "</chiTietHoSoQuetId>");
                                    file.WriteLine("              <tenFile>" + System.Security.SecurityElement.Escape(row2["FileName"].ToString()) + "</tenFile>");
                                    file.WriteLine("              <moTa>" + System.Security.SecurityElement.Escape(row2["GhiChu"].ToString()) + "</moTa>");

                                    // The file name is tested with a case-sensitive Contains.
                                    // Names containing "GCN" are flagged as certificate scans, and
                                    // every other file is flagged as an origin document.
                                    if (row2["FileName"].ToString().Contains("GCN"))
                                    {
                                        file.WriteLine("              <laGiayToVeNguonGoc>0</laGiayToVeNguonGoc>");
                                        file.WriteLine("              <laGiayChungNhan>1</laGiayChungNhan>");
                                    }
                                    else
                                    {
                                        file.WriteLine("              <laGiayToVeNguonGoc>1</laGiayToVeNguonGoc>");
                                        file.WriteLine("              <laGiayChungNhan>0</laGiayChungNhan>");
                                    }
                                    file.WriteLine("           </DC_ChiTietHoSoQuet>");
                                }
                            }
                        }
                        file.WriteLine("        </ThongTinChiTietHoSoQuet>");
                        // A dossier counts as exported even when it has no pages, in which case
                        // ThongTinChiTietHoSoQuet is written as an empty pair.
                        checkExitsData = true;
                        file.WriteLine("     </DC_HoSoQuet>");
                    }
                    if (progressBar1.Value < 100)
                    {
                        progressBar1.Value += 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                    file.WriteLine("  </ThongTinHoSoQuet>");
                }
                dt.Dispose();
            }

            // The empty form is written when the commune has no scanned dossier for this sheet and
            // parcel.
            if (checkExitsData == false)
            {
                file.WriteLine("   <ThongTinHoSoQuet/> ");
            }

            // The land-register book section is always empty, and closing HoSoXml completes the
            // document structure.
            file.WriteLine("   <ThongTinSoDiaChinh />");
            file.WriteLine("</HoSoXml>");
           
            // Close flushes the buffered text and releases the file. Until this point the file on
            // disk can be incomplete, and callers should not read it before the method returns.
            file.Close();
        }
   }
}
