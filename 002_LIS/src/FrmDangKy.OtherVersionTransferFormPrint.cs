/*
 * Makes a Word transfer slip for one land parcel of the current commune. The button handler joins
 * ChuSD and ThuaDat on Ma_CSD, filters by GlobalDefining.strMaXa and by the sheet and parcel held
 * in strSH_BD and strMa_Thua, and uses the first matching row. It turns that row, several form
 * text boxes and the commune and district names into display strings, putting dotted lines or
 * spaces where values are blank. It then fills a hidden Word document made from
 * Template\PhieuChuyenTTDC5.dot by typing each string over the MERGEFIELD of the matching name,
 * saves it under the startup folder by commune code, quits Word and opens the saved file. The
 * handler works through the form-level fields cmd, reader, db, oWord and oDoc declared outside
 * this method, and the reader must stay open through the merge loop because some fields are read
 * from it there.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : System.Windows.Forms.Form
    {
        /// <summary>
        /// The parcel is picked by the form fields strSH_BD and strMa_Thua and the commune by
        /// GlobalDefining.strMaXa, so these must hold the wanted values before the click. When no
        /// row matches, the handler reaches the finally block without starting Word, and the user
        /// sees nothing.
        /// </summary>
        private void btnPhieuChuyen_Click(object sender, System.EventArgs e)
        {
            // cmd gets an instance before the try so that cmd.Dispose in the finally block has an
            // object even when a failure comes before the query command is built further down.
            cmd = new System.Data.OleDb.OleDbCommand();
            // The connection is opened outside the try, so a failure to open it goes straight to
            // the caller; neither the catch nor the finally block runs for it, and no Close is
            // attempted.
            db.oConnect.Open();
            // blnWordOpen tells the catch block whether a Word instance is running and must be
            // quit. It turns true right after Word is created and false right after the normal
            // Quit, so Word is never quit twice.
            bool blnWordOpen = false;
            try
            {
            // Because this is an inner join, a parcel whose Ma_CSD has no matching owner row in
            // ChuSD returns no row, and therefore no slip is made for it.
            strSQL = "select  * from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD  ";
            strSQL = strSQL + " and a.Ma_Xa = ?";
            strSQL = strSQL + " and SH_BD = ? and Ma_Thua = ?";
            // A sheet or parcel number that does not parse becomes 0, and the query then looks up
            // sheet 0 or parcel 0.
            double dblSH_BD = 0, dblMa_Thua = 0;
            double.TryParse(strSH_BD, out dblSH_BD);
            double.TryParse(strMa_Thua, out dblMa_Thua);
            // This command, bound to the connection opened above, replaces the instance created
            // before the try; the finally block disposes this one.
            cmd = new System.Data.OleDb.OleDbCommand(strSQL, db.oConnect);
            // OleDb binds "?" placeholders by position, not by name, so these calls must stay in
            // the order of the placeholders in strSQL.
            cmd.Parameters.AddWithValue("@Ma_Xa", LIS.Components.GlobalDefining.strMaXa);
            cmd.Parameters.AddWithValue("@SH_BD", dblSH_BD);
            cmd.Parameters.AddWithValue("@Ma_Thua", dblMa_Thua);
            // The reader keeps the connection busy until it is closed in the finally block, which
            // happens only after the Word work is done.
            reader = cmd.ExecuteReader();
            // Only the first matching row is used; with no match, no slip is made and nothing is
            // shown.
            if (reader.Read())
            {
                // Each display string starts with its placeholder, and that text reaches the slip
                // whenever the matching column turns out blank. strVuon, strNamHoanThanh and
                // strThoiGianSuDung are not reassigned later, so the ViTri, NamHoanThanh and
                // ThoiHan2 fields print these starting values.
                string strSongNgoi = " ";
                string strVuon = "………………………………";
                string strSO_BD = "";
                string strThua = "";
                string strNam_CapGiayTo = "";
                string strThoiGianSuDung = "";
                string strNgay = "……/……/…….";
                string strTang = "………………";
                string strSanXD = "……………………………………………………………………";
                string strSan = "………………………………………………………………………";
                string strSoTang = "…………………………………";
                string strLoaiNha = "………………………………";
                string strNamHoanThanh = "…………………………………………………";
                string strSoTheoDoiCapNam = "…………………………………";
                string strHinhThucSoHuuRieng = "……………………";
                string strSoTheoDoiCapRieng = "……………………";
                string strHinhThucSoHuuChung = "……………….";
                string strDienThoai = "……………";
                string strVanBanThue = "";
                string strHinhThucSuDungChung = "……………….";
                string strCapnha = "";
                string strVanBanTNMT = "";
                string strVanBanTNHO = "";
                string strCCCD = "";
                string strStatusGiayTo = "";
                string strNgayCap = "";
                string strTenCongChuc = "";
                string strNew_CMNDVC = "            ";
                string strNoiCapGiayTo = "";
                // Every branch of the CHUHO test below sets all three salutation strings, so these
                // starting values are replaced before they can reach the HoOngBa and GioiTinh2
                // fields.
                string strkhonghaytrong = "Hộ ông";
                string strchathayvo = "Ông";
                string strchathayvok = "bà";
                string strDiaDanhDat = "";
                string strDtichkhuvuc = "";
                string strDTPhide = "";
                string ContViTri1 = "";
                string ContPham1 = "";
                string ContViTri2 = "";
                string strViTri1 = "";
                string strViTri2 = "";
                string strPhamVi1 = "";
                string strPhamVi2 = "";
                string Viwai = "";
                string cunuthe = "";
                string ViwaiCCCD = "";
                string Contvanbantaichinh = "";
                // Both starting values are replaced at once by the reader values below; only the
                // blank checks decide whether a dotted line is printed.
                string viriviri = "……………";
                string viri2 = "………………………….";
                // Blank or "0" values in SoPhatHanhGCN and NgayCapGCN are swapped for dotted
                // lines, so unfilled fields stay visible on the slip.
                viriviri = reader["SoPhatHanhGCN"].ToString();
                viri2 = reader["NgayCapGCN"].ToString();
                if (viriviri == "" || viriviri == "0") viriviri = " ………………………….  ";
                // NgayCapGCN is only tested for blank, so a stored "0" prints as "0" in the
                // NgayCapGCN field, while the NgayKy field below treats "0" as missing.
                if (viri2 == "") viri2 = " ……………  ";
                // CHUHO and Gioi_Tinh are read as text and passed to Convert.ToBoolean, which
                // accepts only "True" or "False" in any case. A null or blank value throws here.
                if (System.Convert.ToBoolean(reader["CHUHO"].ToString()))
                {
                    // When Gioi_Tinh is true the owner word is "ông" and the spouse label "bà:";
                    // when false the two are swapped. The spouse label is later prefixed with "và
                    // " or cleared, depending on whether a spouse name exists.
                    if (System.Convert.ToBoolean(reader["Gioi_Tinh"].ToString()))
                    {
                        strkhonghaytrong = "Hộ ông";
                        strchathayvo = "ông";
                        strchathayvok = "bà:";
                    }
                    else
                    {
                        strkhonghaytrong = "Hộ bà";
                        strchathayvo = "bà";
                        strchathayvok = "ông:";
                    }
                }
                else
                {
                    // When the owner is not head of household, the owner's sex comes from the form
                    // checkbox rather than from Gioi_Tinh.
                    if (cbbgioitinh.Checked)
                    {
                        // Unlike the head-of-household branch, HoOngBa here gets a bare title
                        // without the "Hộ" prefix.
                        strkhonghaytrong = "Ông ";
                        strchathayvo = "ông";
                        strchathayvok = "bà:";
                    }
                    else
                    {
                        strkhonghaytrong = "Bà";
                        strchathayvo = "bà";
                        strchathayvok = "ông:";
                    }
                }
                // HoTen joins Ho_CSD and Ten_CSD with one space, so Ho_CSD "X" and Ten_CSD "Y"
                // give "X Y"; a blank part leaves a leading or trailing space in the printed name.
                string HTBR = reader["Ho_CSD"].ToString() + " " + reader["Ten_CSD"].ToString();
                // From here on, each column follows the same pattern: use its text when it is not
                // blank, else a run of spaces or dots so the line on the slip keeps some width. A
                // database null turns into an empty string through ToString, so it takes the
                // fallback too.
                if (reader["Nam_Sinh"].ToString() != "")
                {
                    strNam_CapGiayTo = reader["Nam_Sinh"].ToString();
                }
                else
                {
                    strNam_CapGiayTo = "       ";
                }
                // LoaiGiayTo1 is read again below, where the value "CCCD" decides the issuing
                // place.
                if (reader["LoaiGiayTo1"].ToString() != "")
                {
                    strCCCD = reader["LoaiGiayTo1"].ToString();
                }
                else
                {
                    strCCCD = "       ";
                }
                // So_CMND is held in strTenCongChuc, and that string fills the SoGiayTo field of
                // the template.
                if (reader["So_CMND"].ToString() != "")
                {
                    strTenCongChuc = reader["So_CMND"].ToString();
                }
                else
                {
                    strTenCongChuc = "       ";
                }
                // Ngay_Cap is printed exactly as ToString renders it; no date formatting is
                // applied, so a date column shows in the current culture's default format.
                if (reader["Ngay_Cap"].ToString() != "")
                {
                    strNgayCap = reader["Ngay_Cap"].ToString();
                }
                else
                {
                    strNgayCap = "……………………………………………";
                }
                if (reader["CAP_TAI"].ToString() != "")
                {
                    strNoiCapGiayTo = reader["CAP_TAI"].ToString();
                    // A CCCD card always shows the fixed issuing office, whatever CAP_TAI holds;
                    // if CAP_TAI is blank, the dotted line is used instead.
                    if (reader["LoaiGiayTo1"].ToString() == "CCCD")
                    {
                        strNoiCapGiayTo = "Cục Cảnh sát";
                    }
                }
                else
                {
                    strNoiCapGiayTo = "……………………………………………";
                }
                // The ", số: " prefix is added only when LoaiGiayTo2 has text; the joined string
                // fills the LoaiGiayTo2 field, which follows the spouse part of the slip.
                if (reader["LoaiGiayTo2"].ToString() != "")
                {
                    strStatusGiayTo = ", số: " + reader["LoaiGiayTo2"].ToString();
                }
                else
                {
                    strStatusGiayTo = "       ";
                }
                // CMNDVC is held in strVanBanTNMT and fills the SoGiayTo2 field.
                if (reader["CMNDVC"].ToString() != "")
                {
                    strVanBanTNMT = reader["CMNDVC"].ToString();
                }
                else
                {
                    // With no spouse document number, the spouse document type set just above is
                    // also blanked, so LoaiGiayTo2 never shows without SoGiayTo2.
                    strVanBanTNMT = "       ";
                    strStatusGiayTo = "       ";
                }
                // NamSinhVC fills SinhNamVC, and the ", sinh năm:" label for SinhNam2 is set only
                // when a year exists, so a blank year leaves no label with nothing after it.
                if (reader["NamSinhVC"].ToString() != "")
                {
                    strVanBanTNHO = reader["NamSinhVC"].ToString();
                    strNew_CMNDVC = ", sinh năm:";
                }
                else
                {
                    strNew_CMNDVC = "            ";
                    strVanBanTNHO = "       ";
                }
                if (reader["HO_TEN(V/C)"].ToString() != "")
                {
                    // GioiTinh2 gets a "và ông:" or "và bà:" lead-in only when a spouse name
                    // exists; otherwise both it and HoTenVoChong are a single space.
                    strchathayvok = "và " + strchathayvok + " ";
                    strCapnha = reader["HO_TEN(V/C)"].ToString();
                }
                else
                {
                    strchathayvok = " ";
                    strCapnha = " ";
                }
                // Dia_DanhO is trimmed before the comparison below, so values padded with spaces
                // still match the "Xâm canh" spellings.
                string strLocation = reader["Dia_DanhO"].ToString().Trim();
                // For parcels marked "Xâm canh", the owner's address comes in full from Dia_Chi,
                // and no house number or commune is added.
                if (strLocation == "Xâm canh" || strLocation == "Xâm canh" || strLocation == "xâm canh")
                {
                    strLocation = reader["Dia_Chi"].ToString();
                }
                else
                {
                    // SoNha is not trimmed. For example, SoNha "12", Dia_DanhO "D" and strXa "X"
                    // give "12 D, X"; with a blank SoNha the result is "D, X".
                    if (reader["SoNha"].ToString() != "") strLocation = reader["SoNha"].ToString() + " " + strLocation;
                    strLocation = strLocation + ", " + strXa;
                }
                // DiaChiDat gets Dia_Danh followed by ", " and the commune name, while DiaDanhDat
                // gets Dia_Danh alone.
                string StandofLand = reader["Dia_Danh"].ToString() + ", " + strXa;
                strDiaDanhDat = reader["Dia_Danh"].ToString();
                // Both strings start as the trimmed Ma_MDSD code. strLoaiDat is used to split
                // combined codes, and valueLoaiSD is rebuilt further down into the text of the
                // MDSD field.
                string valueLoaiSD = reader["Ma_MDSD"].ToString().Trim();
                string strLoaiDat = reader["Ma_MDSD"].ToString().Trim();
                // A blank or "0" house value keeps the dotted placeholder, so the printed slip
                // shows a line to fill in by hand.
                if (reader["dienTichSan"].ToString().Trim() != "" && reader["dienTichSan"].ToString().Trim() != "0") strSanXD = reader["dienTichSan"].ToString().Trim();
                if (reader["dienTichXayDung"].ToString().Trim() != "" && reader["dienTichXayDung"].ToString().Trim() != "0") strSan = reader["dienTichXayDung"].ToString().Trim();
                if (reader["HinhThucSoHuuRieng"].ToString().Trim() != "" && reader["HinhThucSoHuuRieng"].ToString().Trim() != "0") strHinhThucSoHuuRieng = reader["HinhThucSoHuuRieng"].ToString().Trim();
                if (reader["HinhThucSoHuuChung"].ToString().Trim() != "" && reader["HinhThucSoHuuChung"].ToString().Trim() != "0") strHinhThucSoHuuChung = reader["HinhThucSoHuuChung"].ToString().Trim();
                if (reader["HinhThucSuDungChung"].ToString().Trim() != "" && reader["HinhThucSuDungChung"].ToString().Trim() != "0")
                {
                    strHinhThucSuDungChung = reader["HinhThucSuDungChung"].ToString().Trim();
                }
                else
                {
                    // Unlike the other ownership fields, a blank shared-use entry prints "không"
                    // rather than a dotted line.
                    strHinhThucSuDungChung = "không";
                }
                if (reader["HinhThucSuDungRieng"].ToString().Trim() != "" && reader["HinhThucSuDungRieng"].ToString().Trim() != "0") strSoTheoDoiCapRieng = reader["HinhThucSuDungRieng"].ToString().Trim();
                // These columns are tested only for blank, with no "0" check, so a stored 0 prints
                // as "0" rather than as a dotted line.
                if (reader["CapHang"].ToString().Trim() != "") strTang = reader["CapHang"].ToString().Trim();
                if (reader["KetCau"].ToString().Trim() != "") strSoTheoDoiCapNam = reader["KetCau"].ToString().Trim();
                if (reader["LoaiNha"].ToString().Trim() != "") strLoaiNha = reader["LoaiNha"].ToString().Trim();
                if (reader["soTang"].ToString().Trim() != "") strSoTang = reader["soTang"].ToString().Trim();
                if (reader["dienThoai"].ToString().Trim() != "") strDienThoai = reader["dienThoai"].ToString().Trim();
                if (reader["ThoiDiemSuDungDat"].ToString().Trim() != "") strNgay = reader["ThoiDiemSuDungDat"].ToString().Trim();
                if (strSanXD == "") strSanXD = "  ";
                if (strTang == "") strTang = "  ";
                // Ma_MDSD longer than six characters is read as two three-letter codes with one
                // separator between them, e.g. "ONT+CLN" gives "ONT" and "CLN".
                if (strLoaiDat.Length > 6)
                {
                    // Length greater than six guarantees at least seven characters, which
                    // Substring(4, 3) needs. strThua is printed in Kep2 unchanged, while strSO_BD
                    // may be extended or replaced in the land-use step below.
                    strSO_BD = strLoaiDat.Substring(0, 3);
                    strThua = strLoaiDat.Substring(4, 3);
                }
                // Dien_Tich goes to the DienTich field as stored, apart from trimming, and a blank
                // value shows as " . . . ".
                string DienTichGCN = reader["Dien_Tich"].ToString().Trim();
                if (DienTichGCN == "") DienTichGCN = " . . . ";
                //get SoGCN
                string strSoGCN = reader["SoGCN"].ToString().Trim();
                // NoiCapGCN becomes the prefix of the printed certificate number, e.g. NoiCapGCN
                // "CS" and SoGCN "42" give "CS00042".
                string strNoiCapGCN = reader["NoiCapGCN"].ToString().Trim();
                int intStypeNumber = 0;
                bool isSoGCNINT = int.TryParse(strSoGCN, out intStypeNumber);
                // A failed parse leaves intStypeNumber at 0, so a blank or non-numeric SoGCN
                // becomes NoiCapGCN followed by "00000". The number is padded to five digits, e.g.
                // 42 gives "00042" and 12345 stays as it is; negative values fall into the first
                // branch and keep their minus sign.
                if (intStypeNumber < 10)
                {
                    strSoGCN = strNoiCapGCN + "0000" + intStypeNumber;
                }
                else if (intStypeNumber < 100)
                {
                    strSoGCN = strNoiCapGCN + "000" + intStypeNumber;
                }
                else if (intStypeNumber < 1000)
                {
                    strSoGCN = strNoiCapGCN + "00" + intStypeNumber;
                }
                else if (intStypeNumber < 10000)
                {
                    strSoGCN = strNoiCapGCN + "0" + intStypeNumber;
                }
                else
                {
                    strSoGCN = strNoiCapGCN + intStypeNumber;
                }
                if (reader["HanSuDung"].ToString().Trim() != "")
                {
                    // ONT and ODT alone are always written as "Lâu dài". A combined code reads its
                    // first part's term from HanSuDung2 (or "Lâu dài" for ONT/ODT), and its second
                    // part's term from HanSuDung. The whole block runs only when HanSuDung is not
                    // blank.
                    if (reader["Ma_MDSD"].ToString().Trim() != "ONT" && reader["Ma_MDSD"].ToString().Trim() != "ODT")
                    {
                        // This uses the same more-than-six-characters rule as the split above, so
                        // every code taken apart here has both of its parts.
                        if (reader["Ma_MDSD"].ToString().Trim().Length > 6)
                        {
                            string Tadk = strLoaiDat.Substring(0, 3);
                            string Tcnt = strLoaiDat.Substring(4, 3);
                            // The first half of the term text uses the name of the first code,
                            // Tadk, and the second half uses the name of the second code, Tcnt.
                            strVanBanThue = GetLocalName(Tadk);
                            if ((Tadk == "ONT" || Tadk == "ODT"))
                            {
                                strVanBanThue = strVanBanThue + ": Lâu dài";
                            }
                            else
                            {
                                strVanBanThue = strVanBanThue + ": " + reader["HanSuDung2"].ToString().Trim();
                            }
                            // For example, Ma_MDSD "ONT+CLN" with HanSuDung "T" gives the name
                            // GetLocalName returns for ONT, then ": Lâu dài; ", then the name for
                            // CLN and ": T". HanSuDung2 is read only when the first code is
                            // neither ONT nor ODT.
                            strVanBanThue = strVanBanThue + "; " + GetLocalName(Tcnt) + ": " + reader["HanSuDung"].ToString().Trim();
                        }
                        else
                        {
                            // A single code other than ONT or ODT prints HanSuDung as stored, with
                            // no land name in front of it.
                            strVanBanThue = reader["HanSuDung"].ToString().Trim();
                        }
                    }
                    else
                    {
                        // This branch is reached only when Ma_MDSD is exactly "ONT" or "ODT" after
                        // trimming.
                        strVanBanThue = "Lâu dài";
                    }
                }
                else
                {
                    strVanBanThue = "";
                }
                // A blank term falls back to a long dotted line in the ThoiHan field, so the slip
                // still shows a space to fill in.
                if (strVanBanThue == "") strVanBanThue = "…………………………………………………………………";
                // Viwai is assigned again further down from the same text box, and that later
                // value, with a shorter blank, is what the LoaiDuong field prints.
                if (txtLoaiDuong.Text != "")
                {
                    Viwai = txtLoaiDuong.Text;
                }
                else
                {
                    Viwai = "         ";
                }

                // The text of txtKhuVuc fills the KhuVuc field directly, with no dependence on the
                // land code.
                if (txtKhuVuc.Text != "")
                {
                    ContViTri1 = txtKhuVuc.Text;
                }
                else
                {
                    ContViTri1 = "         ";
                }
                // The text of txtViTri1 is held in ContPham1 and is placed later into ViTri1 or
                // ViTri2, depending on the land-use code.
                if (txtViTri1.Text != "")
                {
                    ContPham1 = txtViTri1.Text;
                }
                else
                {
                    ContPham1 = "         ";
                }
                // The text of txtPham1 is held in ContViTri2 and is placed later into PhamVi1 or
                // PhamVi2, following the same rule as the position text.
                if (txtPham1.Text != "")
                {
                    ContViTri2 = txtPham1.Text;
                }
                else
                {
                    ContViTri2 = "         ";
                }
                // strSongNgoi is the trimmed text GetLocalName returns for the whole code; it
                // fills the LoaiDat field and leads the MDSD text.
                strSongNgoi = GetLocalName(reader["Ma_MDSD"].ToString().Trim()).Trim();
                strLoaiDat = reader["Ma_MDSD"].ToString().Trim();
                // A blank Ma_MDSD skips this whole block, so MDSD prints empty, the ViTri and
                // PhamVi fields print nothing, and Kep1 and Kep2 get a single space.
                if (strLoaiDat != "")
                {
                    // The combined-code branch here, like the split earlier and in the term block,
                    // needs more than six characters; a six-character code takes the single-code
                    // branch below.
                    if (strLoaiDat.Length > 6)
                    {
                        // Both codes come from valueLoaiSD before it is overwritten on the next
                        // line, which is why the split happens first.
                        string Tng = valueLoaiSD.Substring(0, 3);
                        string Tnt = valueLoaiSD.Substring(4, 3);
                        // Asterisks and spaces in the code are both shown as "+", e.g. "ONT*CLN"
                        // is shown as "ONT+CLN".
                        valueLoaiSD = strLoaiDat.Replace('*', ' ').Trim().Replace(' ', '+');
                        // For example, strSongNgoi "N" with code "ONT+CLN" gives "N (ONT+CLN)".
                        valueLoaiSD = strSongNgoi + " (" + valueLoaiSD + ")";
                        // When DienTichTho is blank or "0", the combined code keeps only the name
                        // and codes, the ViTri and PhamVi fields stay empty, and Kep1 keeps just
                        // the first code from the earlier split.
                        if (reader["DienTichTho"].ToString().Trim() != "" && reader["DienTichTho"].ToString().Trim() != "0")
                        {
                            // With DienTichTho "120" and first code ONT, this appends ", trong đó
                            // diện tích đất ở (ONT) là: 120 m²". The second part appended below
                            // has no space after its comma.
                            valueLoaiSD = valueLoaiSD + ", trong đó diện tích đất ở (" + Tng + ") là: " + reader["DienTichTho"].ToString().Trim() + " m²";
                            double db1 = 0, db2 = 0, db3 = 0;
                            bool isDouble = double.TryParse(reader["Dien_Tich"].ToString().Trim(), out db3);
                            double.TryParse(reader["DienTichTho"].ToString().Trim(), out db1);
                            // Area outside the residential part is total minus residential, e.g.
                            // Dien_Tich 300 and DienTichTho 120 give 180. A value that does not
                            // parse counts as 0, so a blank total gives a negative result.
                            db2 = db3 - db1;
                            valueLoaiSD = valueLoaiSD + "," + GetLocalName(Tnt) + "(" + Tnt + ") là: " + db2.ToString() + " m²";
                            // db2.ToString uses the current culture, so a fractional remainder
                            // prints with that culture's decimal separator; the remainder with "
                            // m²" fills DienTichKhuDanCu.
                            strDTPhide = db2 + " m²";
                            // strSO_BD already holds the first three letters of the code, so Kep1
                            // shows, e.g., "ONT 120 m²".
                            strSO_BD = strSO_BD + " " + db1 + " m²";
                            // The user's position and range entries go to the first slot, and the
                            // second slot is padded with spaces.
                            strViTri1 = ContPham1;
                            strViTri2 = "     ";
                            strPhamVi1 = ContViTri2;
                            strPhamVi2 = "    ";
                        }
                    }
                    else
                    {
                        // For example, strSongNgoi "N" with code "CLN" gives "N (CLN)".
                        valueLoaiSD = strSongNgoi + " (" + valueLoaiSD + ")";
                        // These single codes are treated as land outside the residential area: the
                        // area goes to DienTichNgoaiKhuDanCu, the user's position and range
                        // entries move to the second slot, and Kep1 is cleared.
                        if (strLoaiDat == "CLN" || strLoaiDat == "LUK" || strLoaiDat == "LUN" || strLoaiDat == "LUC" || strLoaiDat == "NTS" || strLoaiDat == "BHK" || strLoaiDat == "NHK")
                        {
                            // A blank Dien_Tich still leaves " m²" here, because the unit is added
                            // without checking the value first.
                            strDtichkhuvuc = reader["Dien_Tich"].ToString().Trim() + " m²";
                            strViTri2 = ContPham1;
                            strViTri1 = "  ";
                            strPhamVi2 = ContViTri2;
                            strPhamVi1 = "    ";
                            strSO_BD = "";
                        }
                        else
                        {
                            // Any other single code fills the first slot, and Kep1 holds the whole
                            // parcel area.
                            strDTPhide = "   ";
                            strViTri1 = ContPham1;
                            strViTri2 = "     ";
                            strPhamVi1 = ContViTri2;
                            strPhamVi2 = "    ";
                            // Kep1 gets the whole parcel area with " m²", e.g. Dien_Tich "250"
                            // gives "250 m²".
                            strSO_BD = reader["Dien_Tich"].ToString().Trim() + " m²";
                        }
                    }
                }
                // Both area strings fall back to spaces on the paths above that leave them empty,
                // such as a combined code without residential area.
                if (strDTPhide == "") strDTPhide = "   ";
                if (strDtichkhuvuc == "") strDtichkhuvuc = "   ";
                // Three more text boxes feed the slip: txtChucdanh fills LoaiHoSo, txtNhapTen
                // fills SoBienNhan, and txtVanBanThue fills VanBanThue.
                if (txtChucdanh.Text != "")
                {
                    cunuthe = txtChucdanh.Text;
                }
                else
                {
                    cunuthe = "         ";
                }
                if (txtNhapTen.Text != "")
                {
                    ViwaiCCCD = txtNhapTen.Text;
                }
                else
                {
                    ViwaiCCCD = "         ";
                }
                if (txtVanBanThue.Text != "")
                {
                    Contvanbantaichinh = txtVanBanThue.Text;
                }
                else
                {
                    Contvanbantaichinh = "     ";
                }
                if (txtLoaiDuong.Text != "")
                {
                    Viwai = txtLoaiDuong.Text;
                }
                else
                {
                    Viwai = "     ";
                }
                // Soan Phieu chuyen
                oWord = new Microsoft.Office.Interop.Word.Application();
                // The flag is set right after Word is created, so any failure from here on makes
                // the catch block quit this instance.
                blnWordOpen = true;
                oDoc = null;
                oWord.Visible = false;
                // This blank document is made but then replaced by the one from the template, so
                // it stays open in Word until Quit.
                oDoc = oWord.Documents.Add(ref missingObj, ref missingObj, ref missingObj, ref missingObj);
                // The template is looked for in a Template folder beside the executable.
                object paramMissing = System.Windows.Forms.Application.StartupPath + "\\Template\\PhieuChuyenTTDC5.dot";
                // Adding a document with a .dot path creates a new document based on that template
                // and leaves the template file unchanged. A missing template throws, and the catch
                // block then quits Word.
                oDoc = oWord.Documents.Add(ref paramMissing, ref missingObj, ref missingObj, ref missingObj);
                int i = 0;
                // Fields are still read from reader inside this loop, so the reader and connection
                // must stay open until the loop ends.
                foreach (Microsoft.Office.Interop.Word.Field myMergeField in oDoc.Fields)
                {
                    i++;
                    // Code returns the range of the field code rather than its displayed result,
                    // which is why the text is expected to start with " MERGEFIELD".
                    Microsoft.Office.Interop.Word.Range rngFieldCode = myMergeField.Code;
                    String fieldText = rngFieldCode.Text;
                    if (fieldText.StartsWith(" MERGEFIELD"))
                    {
                        // Only fields whose code starts with exactly one space and then MERGEFIELD
                        // are handled; other field kinds are left untouched in the saved slip.
                        Int32 endMerge = fieldText.IndexOf("\\");
                        if (endMerge != -1)
                        {
                            // The Word field code has the form " MERGEFIELD Name \* MERGEFORMAT";
                            // the name is taken from offset 11, just past " MERGEFIELD", up to the
                            // first backslash. A field without a backslash switch is skipped, so a
                            // template field must carry a switch to be filled.
                            String fieldName = fieldText.Substring(11, endMerge - 11);
                            // For example, " MERGEFIELD HoTen \* MERGEFORMAT" gives " HoTen "
                            // before trimming and "HoTen" after it.
                            fieldName = fieldName.Trim();
                            // Each name is tested by its own case-sensitive if, one after another;
                            // a MERGEFIELD name matching none of them is left as a field in the
                            // saved slip.
                            if (fieldName == "VanBanThue")
                            {
                                // Selecting the field and typing over it replaces the whole field
                                // with plain text, so the saved document no longer holds merge
                                // fields for these names.
                                myMergeField.Select();
                                // VanBanThue comes from the txtVanBanThue text box, while the term
                                // built from HanSuDung goes to the ThoiHan field instead.
                                oWord.Selection.TypeText(Contvanbantaichinh);
                            }
                            if (fieldName == "Ngay")
                            {
                                myMergeField.Select();
                                // The slip date is the current local date when the slip is
                                // generated, not any date from the record.
                                oWord.Selection.TypeText(DateTime.Now.Day.ToString());
                            }
                            if (fieldName == "Thang")
                            {
                                myMergeField.Select();
                                // ToString adds no leading zero, so month 3 prints as "3" and day
                                // 5 as "5".
                                oWord.Selection.TypeText(DateTime.Now.Month.ToString());
                            }
                            if (fieldName == "Nam")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(DateTime.Now.Year.ToString());
                            }
                            if (fieldName == "HoOngBa")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strkhonghaytrong);
                            }
                            if (fieldName == "HoTen")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(HTBR);
                            }
                            if (fieldName == "GioiTinh2")
                            {
                                myMergeField.Select();
                                // GioiTinh2 is either "và ông: ", "và bà: " or a single space,
                                // matching whether HoTenVoChong below holds a spouse name.
                                oWord.Selection.TypeText(strchathayvok);
                            }
                            if (fieldName == "HoTenVoChong")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strCapnha);
                            }
                            if (fieldName == "SinhNam")
                            {
                                myMergeField.Select();
                                // SinhNam prints Nam_Sinh as stored, or seven spaces when it is
                                // blank.
                                oWord.Selection.TypeText(strNam_CapGiayTo);
                            }
                            if (fieldName == "SinhNam2")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strNew_CMNDVC);
                            }
                            if (fieldName == "SinhNamVC")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strVanBanTNHO);
                            }
                            if (fieldName == "LoaiGiayTo1")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strCCCD);
                            }
                            if (fieldName == "LoaiGiayTo2")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strStatusGiayTo);
                            }
                            if (fieldName == "SoGiayTo")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strTenCongChuc);
                            }
                            if (fieldName == "NgayCap")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strNgayCap);
                            }
                            if (fieldName == "NoiCap")
                            {
                                myMergeField.Select();
                                // NoiCap prints CAP_TAI, the fixed office text for a CCCD card, or
                                // a dotted line when CAP_TAI is blank.
                                oWord.Selection.TypeText(strNoiCapGiayTo);
                            }
                            if (fieldName == "SoGiayTo2")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strVanBanTNMT);
                            }
                            if (fieldName == "LoaiHoSo")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(cunuthe);
                            }
                            if (fieldName == "SoBienNhan")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(ViwaiCCCD);
                            }
                            if (fieldName == "DiaChi")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strLocation);
                            }
                            if (fieldName == "LoaiDuong")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(Viwai);
                            }
                            if (fieldName == "KhuVuc")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(ContViTri1);
                            }
                            if (fieldName == "ViTri1")
                            {
                                myMergeField.Select();
                                // ViTri1, PhamVi1, ViTri2 and PhamVi2 were chosen in the land-use
                                // step, where the land code decides which slot gets the user's
                                // entries.
                                oWord.Selection.TypeText(strViTri1);
                            }
                            if (fieldName == "PhamVi1")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strPhamVi1);
                            }
                            if (fieldName == "ViTri2")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strViTri2);
                            }
                            if (fieldName == "PhamVi2")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strPhamVi2);
                            }
                            // A blank parcel or sheet number prints as a dotted line.
                            if (fieldName == "ThuaDat")
                            {
                                myMergeField.Select();
                                // The parcel and sheet printed here come from the record, not from
                                // strMa_Thua and strSH_BD, so they show exactly as stored after
                                // trimming.
                                if (reader["Ma_Thua"].ToString().Trim() != "")
                                {
                                    oWord.Selection.TypeText(reader["Ma_Thua"].ToString().Trim());
                                }
                                else
                                {
                                    oWord.Selection.TypeText(" . . . . . ");
                                }
                            }
                            if (fieldName == "ToBanDo")
                            {
                                myMergeField.Select();
                                if (reader["SH_BD"].ToString().Trim() != "")
                                {
                                    oWord.Selection.TypeText(reader["SH_BD"].ToString().Trim());
                                }
                                else
                                {
                                    oWord.Selection.TypeText(" . . . . . ");
                                }
                            }
                            if (fieldName == "DienTich")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(DienTichGCN);
                            }
                            if (fieldName == "DienTichKhuDanCu")
                            {
                                myMergeField.Select();
                                // DienTichKhuDanCu holds the total minus the residential area for
                                // a combined code, or spaces for the other cases.
                                oWord.Selection.TypeText(strDTPhide);
                            }
                            if (fieldName == "DienTichNgoaiKhuDanCu")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strDtichkhuvuc);
                            }
                            if (fieldName == "LoaiDat")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strSongNgoi);
                            }
                            if (fieldName == "MDSD")
                            {
                                myMergeField.Select();
                                // MDSD prints the land name with its codes, plus the area
                                // breakdown when a combined code has a residential area.
                                oWord.Selection.TypeText(valueLoaiSD);
                            }
                            if (fieldName == "SDChung")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strHinhThucSuDungChung);
                            }
                            if (fieldName == "SDRieng")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strSoTheoDoiCapRieng);
                            }
                            if (fieldName == "Kep1")
                            {
                                myMergeField.Select();
                                // A blank Kep1 or Kep2 is typed as a single space instead of an
                                // empty string.
                                if (strSO_BD != "")
                                {
                                    oWord.Selection.TypeText(strSO_BD);
                                }
                                else
                                {
                                    oWord.Selection.TypeText(" ");
                                }
                            }
                            if (fieldName == "Kep2")
                            {
                                myMergeField.Select();
                                if (strThua != "")
                                {
                                    oWord.Selection.TypeText(strThua);
                                }
                                else
                                {
                                    oWord.Selection.TypeText(" ");
                                }
                            }
                            if (fieldName == "ViTri")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strVuon);
                            }
                            if (fieldName == "DiaChiDat")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(StandofLand);
                            }
                            if (fieldName == "DiaDanhDat")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strDiaDanhDat);
                            }
                            if (fieldName == "TenXa")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strTenXa);
                            }
                            if (fieldName == "TenXa2")
                            {
                                myMergeField.Select();
                                // ToUpper uses the current culture's casing rules, so the
                                // Vietnamese letters in the names are upper-cased with their
                                // diacritics.
                                oWord.Selection.TypeText(strTenXa.ToUpper());
                            }
                            if (fieldName == "TenHuyen")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strTenHuyen);
                            }
                            if (fieldName == "TenHuyenDayDu")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strTenHuyenDayDu);
                            }
                            if (fieldName == "TenHuyenDayDu2")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strTenHuyenDayDu.ToUpper());
                            }
                            if (fieldName == "NguonGoc")
                            {
                                myMergeField.Select();
                                // NguonGoc is read directly from the record and falls back to a
                                // long dotted line when it is blank.
                                if (reader["NguonGoc"].ToString().Trim() != "")
                                {
                                    oWord.Selection.TypeText(reader["NguonGoc"].ToString().Trim());
                                }
                                else
                                {
                                    oWord.Selection.TypeText("……………………………………………………………………………………");
                                }
                            }
                            if (fieldName == "ThoiHan")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strVanBanThue);
                            }
                            if (fieldName == "ThoiHan2")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strThoiGianSuDung);
                            }
                            if (fieldName == "SoGCN")
                            {
                                myMergeField.Select();
                                // SoGCN prints the prefix from NoiCapGCN followed by the
                                // five-digit padded number built earlier.
                                oWord.Selection.TypeText(strSoGCN);
                            }
                            if (fieldName == "CapNha")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strTang);
                            }
                            if (fieldName == "DienTichSan")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strSanXD);
                            }
                            if (fieldName == "DienTichXayDung")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strSan);
                            }
                            if (fieldName == "SoHuuChung")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strHinhThucSoHuuChung);
                            }
                            if (fieldName == "SoHuuRieng")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strHinhThucSoHuuRieng);
                            }
                            if (fieldName == "SoTang")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strSoTang);
                            }
                            if (fieldName == "KetCau")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strSoTheoDoiCapNam);
                            }
                            if (fieldName == "LoaiNha")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strLoaiNha);
                            }
                            if (fieldName == "ThoiDiemSuDung")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strNgay);
                            }
                            if (fieldName == "DienThoai")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strDienThoai);
                            }
                            if (fieldName == "NamHoanThanh")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(strNamHoanThanh);
                            }
                            if (fieldName == "NgayKy")
                            {
                                myMergeField.Select();
                                // NgayKy reads NgayCapGCN trimmed and treats both blank and "0" as
                                // missing, unlike the NgayCapGCN field below, which uses viri2
                                // untrimmed.
                                if (reader["NgayCapGCN"].ToString().Trim() != "" && reader["NgayCapGCN"].ToString().Trim() != "0")
                                {
                                    oWord.Selection.TypeText(reader["NgayCapGCN"].ToString().Trim());
                                }
                                else
                                {
                                    oWord.Selection.TypeText(" . . . . . . . ");
                                }
                            }
                            if (fieldName == "SoPhatHanh")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(viriviri);
                            }
                            if (fieldName == "NgayCapGCN")
                            {
                                myMergeField.Select();
                                oWord.Selection.TypeText(viri2);
                            }
                        }
                    }
                }

                //Luu ho so vao Folder
                string TenTaiFile = reader["SH_BD"].ToString().Trim() + "-" + reader["Ma_Thua"].ToString().Trim();
                // The output folder is StartupPath\\<commune code>\\PhieuChuyen; it is created
                // when missing.
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\PhieuChuyen\\"))
                {
                    System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\PhieuChuyen\\");
                }
                //Doi ten Doc
                string orfoldername = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\PhieuChuyen\\";
                if (!System.IO.Directory.Exists(orfoldername))
                {
                    System.IO.Directory.CreateDirectory(orfoldername);
                }
                // The file name is "<sheet>-<parcel>-PhieuChuyenTTDC.doc", so making a slip again
                // for the same parcel writes to the same path.
                object ReName = orfoldername + "\\" + TenTaiFile + "-PhieuChuyenTTDC.doc";
                oDoc.SaveAs(ref ReName, ref missingObj, ref missingObj, ref missingObj, ref missingObj, ref missingObj,
                ref missingObj, ref missingObj, ref missingObj, ref missingObj, ref missingObj, ref missingObj,
                    ref missingObj, ref missingObj, ref missingObj, ref missingObj);// Doi ten
                // The document is closed and Word quits before the file is opened, so
                // Process.Start opens a saved file that Word no longer holds.
                oDoc.Close(ref saveChanges, ref missingObj, ref missingObj);
                oWord.Visible = false;
                oWord.Quit(ref missingObj, ref missingObj, ref missingObj);
                blnWordOpen = false;
                // ReleaseComObject lets go of the runtime's COM references to Word and the
                // document after Quit; the returned counts are kept in locals only.
                int refWord = System.Runtime.InteropServices.Marshal.ReleaseComObject(oWord);
                int refDoc = System.Runtime.InteropServices.Marshal.ReleaseComObject(oDoc);
                // The saved slip opens in the default program for .doc files.
                System.Diagnostics.Process.Start(orfoldername + "\\" + TenTaiFile + "-PhieuChuyenTTDC.doc"); // Mo file ko tu dong mo thu muc
            }
            }
            catch
            {
                // Only Word is quit and released here; wdDoNotSaveChanges discards the open
                // documents, so a failed slip leaves no saved file from this run.
                if (blnWordOpen)
                {
                    object noSave = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                    oWord.Quit(ref noSave, ref missingObj, ref missingObj);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oWord);
                }
                // throw without an argument rethrows the same exception with its stack trace
                // intact, and the finally block still runs before it reaches the caller.
                throw;
            }
            finally
            {
                // These clean-up steps run whether or not an exception is thrown above.
                cmd.Dispose();
                // The reader is closed before the connection it uses, after the merge loop has
                // finished reading from it.
                if (reader != null) reader.Close();
                // Since the connection is opened outside the try, this Close runs only for calls
                // that got past a successful Open.
                db.oConnect.Close();
            }
        }
    }
}
