/*
 * Builds a land registration application in Word from the current form's controls, saves it as a
 * .doc file under the application folder, and opens it. InDonDangKy first reads text boxes, radio
 * buttons and check boxes into local strings and numbers. It composes the honorific, address,
 * identity-paper and area texts, then replaces each empty result with a run of spaces. It then
 * starts a hidden Word instance, creates a document from one of three templates, and types a value
 * over each MERGEFIELD whose name it recognises. Finally it saves the file under a per-commune,
 * per-map-sheet folder, closes and releases Word, and opens the result, using the form-level
 * members app, doc, missing, saveChanges, thanhpho, tenTinh, maTinh, soTo, xa and txtTinh.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Windows;
using System.Data.SQLite;
using System.IO;
using Odbc = System.Data.Odbc;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : Form
    {


        /// <summary>
        /// Produces the application document for one parcel. The argument is converted with
        /// Convert.ToInt32 at the start, so it must be numeric text or a FormatException is thrown.
        /// loaiCap is later overwritten with cboLoaiCapGCN.SelectedValue, so the combo box decides
        /// the template. "0" gives CapMoi.dot with suffix CM, "1" gives CapDoi.dot with CD, and any
        /// other value gives BienDong.dot with BD.
        /// </summary>
        private void InDonDangKy(string loaiCap)
        {
            // Every value typed into Word starts as a non-null string, so string concatenation and
            // TypeText below never meet null. Many of these are reset to one or more spaces before
            // use.
            string chuTho = "";
            string vo = "";
            string namSinh = "  ";
            string hoten2 = "";
            string chong = "";
            string xungHo = "";
            string namSinh2 = "  ";
            string namMat2 = " ";
            string diachi = "";
            string diachichong = "";
            string tieudeVoChong = "";
            string nguoiTiepTheo = "  ";
            // gt is the male radio of the main owner and picks ông or bà. gt2 picks the household
            // form. The other flags come from check boxes read just below.
            bool gt = true;
            bool gt2 = true;
            bool isDongSuDung = false;
            bool isDaiDien = true;
            bool isVoChong = true;
            bool isVo = true;
            bool isTBDD = true;
            bool isTBND = true;
            // Areas are parsed from text boxes further down; any that fails to parse stays 0.
            // dtcong_tn and dtsdc stay 0 in this method, so the sdc field prints two spaces.
            double dtichtn = 0;
            double dtdato = 0;
            double dtcong_tn = 0;
            double dtsdc = 0;
            double dttngoai = 0;
            double dtdat = 0;
            double dtao = 0;
            double dtht_dato = 0;
            string hinhthuc = "";
            string thoihanSDD = "";
            string phuongan = "";
            string thoihan = "";
            string nguongoc = "";
            string nguongocSDD = "";
            string panam = "";
            string tengiayto = "";
            string cndongsudung = "";
            string diadiem = "";
            string hanchenhanh = "";
            string giayto = "";
            string ngayvaos = "";
            // sopt chooses between the individual-owner path ("1") and the organisation path (any
            // other value) when the identity paper text is built.
            string sopt = "1";
            string ghichudc = "";
            string sobia = "";
            string strNhanThan = "";
            string lydo = "";
            // This is the default recipient line for the KinhGui field; the loaiCap switch further
            // down replaces it.
            string ConDong = "UBND ";
            string nghiavutc = "";
            string hanchelienke = "";
            string giaytokemtheo = "";
            int loaicapgcn = 0;
            string ngaycgcn = "";
            string tuthoidiem = "";
            string ndlydo = "";
            string tocu = "";
            string thuacu = "";
            string mdsdcu = "";
            string hansdcu = "";
            string sophathanh = "";
            string sovaoso = "";
            DateTime dt = DateTime.Now;
            string ngayBD = dt.Year + "-" + dt.Month + "-" + dt.Day;

            // The commune folder is StartupPath\<strMaXa>\<strMaXa>DonDangKy. It is created when
            // missing, and the per-map-sheet folder that receives the .doc file is created inside
            // it later.
            string dirsubDistrictP = Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\" + GlobalDefining.strMaXa + "DonDangKy";
            if (!System.IO.Directory.Exists(dirsubDistrictP))
            {
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(dirsubDistrictP);
            }
            

            // The owner's name joins two text boxes with one space; on the organisation path it is
            // replaced by txtDKChuTho_DN.
            chuTho = txtDKChuTho.Text + " " + txtDKChuThoNam.Text.ToString();
            gt = rdoDKChutho_Nam.Checked;
            gt2 = rdoDKChothe_nam.Checked;
            isDongSuDung = chkIsCheck_One.Checked;
            isDaiDien = chkChuDaiDien.Checked;
            isVoChong = chkIsVC.Checked;
            isVo = isGender.Checked;
            isTBND = chkTBND.Checked;
            loaicapgcn = Convert.ToInt32(loaiCap);
            
            tuthoidiem = txtTuThoiDiem.Text;
            giaytokemtheo = txtGiayToKemTheo.Text;
            ndlydo = txtNDLyDo.Text;
            tocu = txtTBTo.Text;
            thuacu = txtTbThua.Text;
            mdsdcu = txtTBND.Text;
            hansdcu = txthanSDD.Text;
            lydo = txtLyDo.Text;
            ngaycgcn = txtNgayCapGCN.Text;
            sophathanh = txtSoPhatHanh.Text;
            sovaoso = txtSoVaoSo.Text;
            // These are reset to single or double spaces so that a field with nothing to show
            // still gets typed text. Later branches overwrite them when data exists.
            chong = " ";
            xungHo = " ";
            vo = " ";
            hoten2 = " ";
            diachichong = " ";
            tengiayto = " ";
            cndongsudung = " ";
            namSinh = " ";
            namSinh2 = " ";
            namMat2 = "  ";
            tieudeVoChong = " ";
            // An empty start time becomes eleven spaces, which leaves a blank gap on the printed
            // form for handwriting.
            if (tuthoidiem == "")
                tuthoidiem = "           ";
            // The title comes from two radios. gt2 chooses the household wording and gt chooses
            // male or female. For example, gt2 true and gt false gives vo "Hộ bà" and xungHo "hộ
            // bà". gt2 false and gt true gives "Ông" and "ông".
            if (gt2)
            {
                if (gt)
                {
                    vo = "Hộ ông";
                    xungHo = "hộ ông ";
                }

                else
                {
                    vo = "Hộ bà";
                    xungHo = "hộ bà";
                }
            }
            else
            {
                if (gt)
                {

                    vo = "Ông";
                    xungHo = "ông";
                }

                else
                {
                    vo = "Bà";
                    xungHo = "bà";

                }
            }
            #region diachi
            // The owner address has two forms. When txtDiaChiCSD equals "Xâm canh", only
            // txtDiaPhuongCSD plus a trailing space is used. Otherwise the district is prefixed
            // and the province appended. For example, address "A", district "H" and province "T"
            // give "H A, T". If both the address and the district are empty, the result is just
            // the trimmed province.
            string chudiachidat = txtDiaChiCSD.Text.Trim();
            if (chudiachidat == "Xâm canh" || chudiachidat == "Xâm canh" || chudiachidat == "Xâm canh")
            {
                diachi = txtDiaPhuongCSD.Text.Trim() + " ";
            }
            else
            {
                diachi = chudiachidat;
                string huyen = txtHuyenCSD.Text.Trim();
                if (huyen != "")
                {
                    diachi = huyen + " " + diachi;
                }

                if (diachi != "")
                {
                    diachi = diachi + ", " + txtTinh.Trim();
                }
                else
                {
                    diachi = txtTinh.Trim();
                }

            }





            // The second person's label applies only when txtHoTen2 is non-blank. A co-owner
            // (isDongSuDung) gets "Ông" or "Bà" from isDaiDien. Otherwise the person is the
            // spouse, and the label is the opposite sex of the main owner: a male owner (gt) gives
            // the wife label.
            hoten2 = txtHoTen2.Text.Trim();
            if (hoten2.Trim() != "")
            {
                if (txtDiaChi2.Text.Trim() != "")
                {
                    diachichong = txtDiaChi2.Text.Trim();
                }
                if (isDongSuDung)
                {
                    if (isDaiDien)
                    {
                        chong = "Ông";
                    }
                    else
                    {
                        chong = "Bà";
                    }
                }
                else
                {
                    if (gt)
                    {
                        chong = "Họ tên vợ: Bà";
                    }
                    else
                    {
                        chong = "Họ tên chồng: Ông";
                    }
                }
            }
            // The second person's address is appended to diachi only when both the name and the
            // address are non-blank. A newline is added first only when it differs from the owner
            // address. For example, diachi "A" with the same second address "A" gives "A" followed
            // directly by eight spaces and the label, all on one line.
            diachichong = txtDiaChi2.Text.Trim();
            if (hoten2.Trim() != "" && diachichong != "")
            {

                if (diachichong != diachi)
                {
                    diachi += "\n";
                }
                if (isDongSuDung)
                {
                    diachi += "        Địa chỉ đồng chủ sử dụng: " + diachichong;
                }
                else
                {

                    if (gt)
                    {
                        diachi += "        Địa chỉ vợ: " + diachichong;
                    }
                    else
                    {


                        diachi += "        Địa chỉ chồng: " + diachichong;

                    }
                }
            }




            // Without an age, the label keeps trailing spaces so the year can be written in by
            // hand.
            if (txtTuoiCSD.Text.Trim() != "")
            {
                namSinh = "Sinh năm: " + txtTuoiCSD.Text.Trim();
            }
            else
            {
                namSinh = "Sinh năm:      ";
            }
            #endregion

            // The identity paper text is "<type> số: <number>". Only when GlobalDefining.strMaTinh
            // is 44, 66, 67 or 68 are the issue date and place appended. An empty number leaves
            // tengiayto as a single space, which is padded further later.
            string photocmnd; string noicapgpkd;
            if (sopt == "1")
            {
                if (txtLoaiGiayTo.Text.Trim() != "")
                {
                    tengiayto = cboSoHT.Text.Trim() + " số: " + txtLoaiGiayTo.Text.Trim();
                    if (GlobalDefining.strMaTinh == "44" || GlobalDefining.strMaTinh == "66" || GlobalDefining.strMaTinh == "67" || GlobalDefining.strMaTinh == "68")
                    {
                        if (dtpKNC.Text.Trim() != "")
                        {
                            tengiayto += ", cấp ngày " + dtpKNC.Text.Trim();
                        }
                        if (txtKNC.Text.Trim() != "")
                        {
                            noicapgpkd = txtKNC.Text.Trim();
                            // For a CMND, the place prefix depends on the upper-cased place. For
                            // example, "Hà Nội" becomes "HÀ NỘI", which is in the list but is not
                            // a Hồ Chí Minh spelling, so the result is ", nơi cấp: tại Công an
                            // thành phố Hà Nội". A Hồ Chí Minh spelling gets "Công an" with the
                            // name, and any unlisted place gets "Công an tỉnh".
                            if (cboSoHT.Text.Trim() == "CMND")
                            {
                                if (noicapgpkd.ToUpper() != "TP.HỒ CHÍ MINH" && noicapgpkd.ToUpper() != "TP. HỒ CHÍ MINH" && noicapgpkd.ToUpper() != "HÀ NỘI" && noicapgpkd.ToUpper() != "HẢI PHÒNG" && noicapgpkd.ToUpper() != "ĐÀ NẴNG" && noicapgpkd.ToUpper() != "CẦN THƠ")
                                {
                                    noicapgpkd = ", nơi cấp: Công an tỉnh " + noicapgpkd;
                                }
                                else if (noicapgpkd.ToUpper() != "TP.HỒ CHÍ MINH" && noicapgpkd.ToUpper() != "TP. HỒ CHÍ MINH")
                                {
                                    noicapgpkd = ", nơi cấp: tại Công an thành phố " + noicapgpkd;
                                }
                                else
                                {
                                    noicapgpkd = ", nơi cấp: Công an " + noicapgpkd;
                                }
                            }
                            else
                            {

                                noicapgpkd = ", nơi cấp: " + noicapgpkd;
                            }
                            tengiayto += noicapgpkd;
                        }
                    }
                }
            }
            else
            {
                // The organisation path clears the personal fields and takes the name from
                // txtDKChuTho_DN. radGPDK_QD.Text equal to "GPĐKKD" selects the business licence
                // wording; any other text selects the founding decision wording. Date and issuer
                // are appended only when filled.
                vo = " ";
                hoten2 = " ";
                chuTho = txtDKChuTho_DN.Text;
                if (txtGPDK_QDTL.Text.Trim() != "")
                {
                    if (radGPDK_QD.Text == "GPĐKKD")
                    {
                        tengiayto = "Giấy phép đăng ký kinh doanh số: ";
                        tengiayto += txtGPDK_QDTL.Text.Trim();
                        if (dtpGPDK_QD.Text.Trim() != "")
                        {
                            tengiayto += " cấp ngày: " + dtpGPDK_QD.Text.Trim();
                        }
                        if (txtCqQDTt.Text.Trim() != "")
                        {
                            tengiayto += ", nơi cấp: " + txtCqQDTt.Text.Trim();
                        }
                    }
                    else
                    {
                        tengiayto = " Quyết định thành lập số: ";
                        tengiayto += txtGPDK_QDTL.Text.Trim();

                        if (dtpGPDK_QD.Text.Trim() != "")
                        {
                            tengiayto += ", ngày thành lập: " + dtpGPDK_QD.Text.Trim();
                        }
                        if (txtCqQDTt.Text.Trim() != "")
                        {
                            tengiayto += ", cơ quan quyết định thành lập: " + txtCqQDTt.Text.Trim();
                        }
                    }
                }
                else
                {
                    tengiayto = "   ";
                }

                chong = " ";
                vo = " ";
                namSinh = "  ";
            }

            // The second person's year and paper are built only when hoten2 is non-blank. On the
            // organisation path hoten2 is " ", which trims to "", so this block is skipped there.
            // Year of birth is filled only on the individual path.
            if (hoten2.Trim() != "")
            {
                if (sopt == "1")
                {
                    if (txtNam.Text.Trim() != "")
                    {
                        namSinh2 = "Sinh năm: " + txtNam.Text.Trim();
                    }
                    else
                    {
                        namSinh2 = "Sinh năm:      ";
                    }
                }

                if (txtDKCMND_SoHTTieuDe.Text.Trim() != "")
                {


                    if (txtDKCMND_SoHTTieuDe.Text.Trim() != "")
                    {
                        cndongsudung = radDKCMND_SoHTTieuDe.Text + " số: " + txtDKCMND_SoHTTieuDe.Text.Trim();
                        // The province rule and the CMND place wording are the same as for the
                        // main owner above, here applied to the second person's date and place
                        // boxes.
                        if (GlobalDefining.strMaTinh == "44" || GlobalDefining.strMaTinh == "66" || GlobalDefining.strMaTinh == "67" || GlobalDefining.strMaTinh == "68")
                        {
                            if (txtDKCMND_DCCTCSD.Text.Trim() != "")
                            {
                                cndongsudung = cndongsudung + ", cấp ngày " + txtDKCMND_DCCTCSD.Text.Trim();
                            }
                            if (txtDKCMND_SoHTCou.Text.Trim() != "")
                            {
                                photocmnd = txtDKCMND_SoHTCou.Text.Trim();
                                if (radDKCMND_SoHTTieuDe.Text == "CMND")
                                {
                                    if (photocmnd.ToUpper() != "TP.HỒ CHÍ MINH" && photocmnd.ToUpper() != "TP. HỒ CHÍ MINH" && photocmnd.ToUpper() != "HÀ NỘI" && photocmnd.ToUpper() != "HẢI PHÒNG" && photocmnd.ToUpper() != "ĐÀ NẴNG" && photocmnd.ToUpper() != "CẦN THƠ")
                                    {
                                        photocmnd = ", nơi cấp: Công an tỉnh " + photocmnd;
                                    }
                                    else if (photocmnd.ToUpper() != "TP.HỒ CHÍ MINH" && photocmnd.ToUpper() != "TP. HỒ CHÍ MINH")
                                    {
                                        photocmnd = ", nơi cấp: Công an thành phố " + photocmnd;
                                    }
                                    else
                                    {
                                        photocmnd = ", nơi cấp: Công an " + photocmnd;
                                    }
                                }
                                else
                                {
                                    photocmnd = ", nơi cấp: " + photocmnd;
                                }
                                cndongsudung = cndongsudung + photocmnd;
                            }
                        }
                    }
                    else
                    {
                        cndongsudung = "     ";
                    }
                }
                else
                {
                    // When no paper number is entered, the text keeps the paper type and the label
                    // but leaves the number blank for handwriting.
                    cndongsudung = "; " + radDKCMND_SoHTTieuDe.Text + " số: ";
                }
            }

            // Double.TryParse uses the current culture's decimal separator and leaves 0 on
            // failure. dttngoai keeps the unrounded total area while dtichtn is rounded to one
            // decimal. For example, input "123.456" prints 123.456 for sdr and 123.5 for DienTich,
            // unless dtdat replaces it below.
            bool bdtn = Double.TryParse(txtDKDienTH.Text, out dtichtn);
            Double.TryParse(txtDKDatO.Text, out dtdato);
            Double.TryParse(txtDKTblc.Text, out dtht_dato);
            bool bdt = Double.TryParse(txtDKDienCu.Text, out dtao);
            Double.TryParse(txtDKTblcCu.Text, out dtdat);
            dtsdc = 0;
            dttngoai = dtichtn;
            dtichtn = Math.Round(dtichtn, 1);
            dtdato = Math.Round(dtdato, 1);
            dtcong_tn = Math.Round(dtcong_tn, 1);
            thoihan = txtDKThoiHan.Text.Trim();
            nguongoc = txtDKNguonGoc.Text;
            // SelectedValue must be set, because calling ToString on null would throw. From here
            // on, every loaiCap test uses this value.
            loaiCap = cboLoaiCapGCN.SelectedValue.ToString();
            ngayvaos = txtNgayVaoSo.Text.Trim();
            // Missing entry dates and sheet numbers show "-/-" instead of a blank.
            if (ngayvaos == "") ngayvaos = "-/- ";
            if (GlobalDefining.strMaTinh == "89")
            {
                sobia = txtNgayCapGCN.Text;
            }
            else
            {
                sobia = txtSoThuaHT.Text;
            }
            if (sobia == "") sobia = "-/-";
            // A value of "0" counts as empty, so it is padded like any other blank before
            // printing.
            if (thoihan == "0") thoihan = "";
            if (nguongoc == "0") nguongoc = "";
            thoihanSDD = CbxThoiHanSDD();
            nguongocSDD = txtNguonGoc.Text;
            lydo = txtLyDo.Text.Trim();
            phuongan = CbxMDSD();
            giayto = rtbGiayToKemNguonG.Text;
            diadiem = txtDiaChiDat.Text.Trim() + ", " + txtTinh.Trim();
            hanchenhanh = txtHanCheQSDD.Text;
            if (txtNghiaVuTaiChinh.Text.Trim() != "")
            {
                nghiavutc = txtNghiaVuTaiChinh.Text.Trim();
            }
            if (txtHanCheLienKe.Text.Trim() != "")
            {
                hanchelienke = txtHanCheLienKe.Text.Trim();
            }
            strNhanThan = txtTenGiayToNhanThan.Text.Trim();
            // The origin-paper field normally shows txtTenGiayToNhanThan. In province 72 it shows
            // txtSoPhatHanh only when the term is blank, including a term of "0", which was
            // cleared above. In province 95 it always shows txtSoPhatHanh.
            if (GlobalDefining.strMaTinh == "72")
            {
                if (thoihan == "")
                    strNhanThan = txtSoPhatHanh.Text.Trim();
            }
            if (GlobalDefining.strMaTinh == "95")
                strNhanThan = txtSoPhatHanh.Text.Trim();
            // The file name is "<strMaXa>-<map sheet>-<parcel>-<suffix>". For example, sheet "5",
            // parcel "12" and loaiCap "1" give "<strMaXa>-5-12-CD". The sheet is untrimmed here
            // but trimmed in the folder name below.
            panam = GlobalDefining.strMaXa + "-" + txtToBanDo.Text + "-" + txtSoThua.Text;
            if (loaiCap == "0")
            {
                panam += "-CM";
            }
            else if (loaiCap == "1")
            {
                panam += "-CD";
            }
            else
            {
                panam += "-BD";
            }
            if (loaiCap == "0")
                nguongocSDD = txtNguonGoc.Text.Trim();
            // The per-sheet folder is <commune folder>\<strMaXa>-<trimmed sheet>. It must exist
            // before SaveAs, which writes into it.
            string dirsubdirectorysubDistrict = Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\" + GlobalDefining.strMaXa + "DonDangKy" + @"\" + GlobalDefining.strMaXa + "-" + txtToBanDo.Text.Trim();
            if (!System.IO.Directory.Exists(dirsubdirectorysubDistrict))
            {
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(dirsubdirectorysubDistrict);
            }
            // The recipient text depends on loaiCap. "0" gives the land registration branch office
            // with thanhpho on an indented second line, and "1" gives the department line with
            // tenTinh. For any other value, the text ends as the branch office line followed by
            // thanhpho on the next line without indentation.
            if (loaiCap == "0")
            {
                ConDong = "Chi nhánh Văn phòng Đăng ký đất đai\n         " + thanhpho;
                if (maTinh == "66" || maTinh == "67" || maTinh == "68")
                {
                    ConDong = "Chi nhánh Văn phòng Đăng ký đất đai\n         " + thanhpho;
                }
            }
            else if (loaiCap == "1")
            {
                ConDong = "Sở Tài nguyên và Môi trường " + tenTinh;
            }
            else
            {
                ConDong = "UBND " + thanhpho;
                if (maTinh == "66" || maTinh == "67" || maTinh == "68")
                    ConDong = "Chi nhánh Văn phòng Đăng ký đất đai\n" + thanhpho;
                ConDong = "Chi nhánh Văn phòng Đăng ký đất đai\n" + thanhpho;
            }
            // Blank values are padded with spaces so that each field on the printed form keeps a
            // visible gap. A source-of-use text that is only ";" is treated as blank.
            if (tengiayto == "") tengiayto = "              ";
            if (cndongsudung == "") cndongsudung = "              ";
            if (ghichudc == "") ghichudc = "            ";
            if (strNhanThan == "") strNhanThan = "   ";
            if (hanchenhanh == "") hanchenhanh = "          ";
            if (thoihan == "") thoihan = "                            ";
            if (nguongoc == "") nguongoc = "   ";
            if (hoten2 == "") hoten2 = "        ";
            if (lydo == "") lydo = "            ";
            if (thoihanSDD == "") thoihanSDD = "            ";
            if (phuongan == "") phuongan = "            ";
            if (nguongocSDD.Trim() == ";") nguongocSDD = "          ";
            if (nguongocSDD == "") nguongocSDD = "  ";
            if (nghiavutc == "") nghiavutc = "             ";
            if (hanchelienke == "") hanchelienke = "             ";
            if (giaytokemtheo == "") giaytokemtheo = "  ";
            if (ndlydo == "") ndlydo = "    ";
            if (tocu == "") tocu = "   ";
            if (thuacu == "") thuacu = "   ";
            if (mdsdcu == "") mdsdcu = "   ";
            if (hansdcu == "") hansdcu = "   ";
            // A non-zero area in txtDKTblcCu replaces the rounded current area in the DienTich
            // field, and it is printed unrounded.
            if (dtdat != 0)
                dtichtn = dtdat;
            if (lydo == "") lydo = "   ";
            if (sovaoso == "") sovaoso = "              ";
            if (sophathanh == "") sophathanh = "              ";
            if (ngaycgcn == "") ngaycgcn = "              ";

            #region Load giay to
            // Word runs hidden while fields are filled, so the user sees the document only when
            // the saved file is opened at the end.
            app = new Microsoft.Office.Interop.Word.Application();
            doc = null;
            app.Visible = false;
            //add a new document

            doc = app.Documents.Add(ref missing, ref missing, ref missing, ref missing);

            // The template is taken from StartupPath\Template and selected by the same loaiCap
            // rule as the file suffix. The doc variable then refers to the document created from
            // it.
            if (loaiCap == "0")
            {
                object aa = Application.StartupPath + @"\Template\CapMoi.dot";
                doc = app.Documents.Add(ref aa, ref missing, ref missing, ref missing);
            }
            else if (loaiCap == "1")
            {
                object aa = Application.StartupPath + @"\Template\CapDoi.dot";
                doc = app.Documents.Add(ref aa, ref missing, ref missing, ref missing);
            }
            else
            {
                object aa = Application.StartupPath + @"\Template\BienDong.dot";
                doc = app.Documents.Add(ref aa, ref missing, ref missing, ref missing);
            }

            //get the fields collection
            int in_field = 0;
            // The loop walks every field in the template and handles only those whose code text
            // starts with " MERGEFIELD". The field name is the text between character 11 and the
            // first backslash. For example, " MERGEFIELD HoTen \* MERGEFORMAT" gives " HoTen ",
            // which trims to "HoTen". A code without a backslash makes eq -1, and Substring then
            // throws.
            foreach (Microsoft.Office.Interop.Word.Field fd in doc.Fields)
            {
                in_field += 1;

                Microsoft.Office.Interop.Word.Range rng = fd.Code;
                string strFieldType = rng.Text;
                if (strFieldType.StartsWith(" MERGEFIELD"))
                {
                    int eq = strFieldType.IndexOf(@"\");
                    string fieldName = strFieldType.Substring(11, eq - 11);
                    fieldName = fieldName.Trim();
                    // Each name is compared exactly and case-sensitively. Selecting the field and
                    // typing puts the value where the field was, and a field with an unmatched
                    // name is left in the document untouched.
                    if (fieldName == "KinhGui")
                    {
                        fd.Select();
                        app.Selection.TypeText(ConDong);
                        
                    }
                    if (fieldName == "OngBa")
                    {

                        fd.Select();
                        app.Selection.TypeText(vo);
                    }
                    if (fieldName == "HoTen")
                    {
                        fd.Select();
                        // Both names are printed in upper case. All other values go in as composed
                        // above.
                        app.Selection.TypeText(chuTho.ToUpper());
                    }
                    if (fieldName == "NamSinh")
                    {
                        fd.Select();
                        app.Selection.TypeText(namSinh);
                    }
                    if (fieldName == "CMNDCSD")
                    {
                        fd.Select();
                        app.Selection.TypeText(tengiayto);
                    }
                    if (fieldName == "DiaChiCSD")
                    {
                        fd.Select();
                        app.Selection.TypeText(diachi);
                    }
                    if (fieldName == "TieuDeVoChong")
                    {
                        fd.Select();
                        app.Selection.TypeText(tieudeVoChong);
                    }
                   
                    if (fieldName == "OngBa2")
                    {
                        fd.Select();
                        app.Selection.TypeText(chong);
                    }
                    if (fieldName == "HoVaTen2")
                    {
                        fd.Select();
                        app.Selection.TypeText(hoten2.ToUpper());
                    }
                    if (fieldName == "NamSinh2")
                    {
                        fd.Select();
                        app.Selection.TypeText(namSinh2);
                    }
                    if (fieldName == "NamMat2")
                    {
                        fd.Select();
                        app.Selection.TypeText(namMat2);
                    }
                    if (fieldName == "GiayToNhanThan2")
                    {
                        fd.Select();
                        app.Selection.TypeText(cndongsudung);
                    }
                    if (fieldName == "DiaChi2")
                    {
                        fd.Select();
                        app.Selection.TypeText(diachichong);
                    }
                    if (fieldName == "NguoiTiepTheo")
                    {
                        fd.Select();
                        app.Selection.TypeText(nguoiTiepTheo);
                    }
                    if (fieldName == "TuThoiDiem")
                    {
                        fd.Select();
                        app.Selection.TypeText(tuthoidiem);
                    }
                    if (fieldName == "SoThua")
                    {
                        fd.Select();
                        app.Selection.TypeText(txtSoThua.Text);
                    }
                    if (fieldName == "SoTo")
                    {
                        fd.Select();
                        app.Selection.TypeText(soTo);
                    }
                    if (fieldName == "DiaChiDat")
                    {
                        fd.Select();
                        app.Selection.TypeText(diadiem);
                    }
                    if (fieldName == "LyDo")
                    {
                        fd.Select();
                        app.Selection.TypeText(lydo);
                    }
                    // The sdc, DTDatO and DTDatOCu fields show two spaces instead of 0. DienTich,
                    // sdr and DienTichCu print their number even when it is 0.
                    if (fieldName == "sdc")
                    {
                        fd.Select();
                        if (dtsdc != 0)
                        {
                            app.Selection.TypeText(dtsdc.ToString());
                        }
                        else
                        {
                            app.Selection.TypeText("  ");
                        }

                    }
                    if (fieldName == "sdr")
                    {
                        fd.Select();
                        app.Selection.TypeText(dttngoai.ToString());

                    }

                    if (fieldName == "DienTich")
                    {
                        fd.Select();
                        app.Selection.TypeText(dtichtn.ToString());

                    }
                    if (fieldName == "DTDatO")
                    {
                        fd.Select();
                        if (dtdato != 0)
                        {
                            app.Selection.TypeText(dtdato.ToString());
                        }
                        else
                        {
                            app.Selection.TypeText("  ");
                        }

                    }
                    // dtao, the old area from txtDKDienCu, is printed unrounded.
                    if (fieldName == "DienTichCu")
                    {
                        fd.Select();
                        app.Selection.TypeText(dtao.ToString());
                    }
                    if (fieldName == "DTDatOCu")
                    {
                        fd.Select();
                        if (dtht_dato != 0)
                        {
                            app.Selection.TypeText(dtht_dato.ToString());
                        }
                        else
                        {
                            app.Selection.TypeText("  ");
                        }

                    }
                    
                    if (fieldName == "HinhThucSuDung")
                    {
                        fd.Select();
                        app.Selection.TypeText(hinhthuc);
                    }
                    if (fieldName == "ToCu")
                    {
                        fd.Select();
                        app.Selection.TypeText(tocu);
                    }
                    if (fieldName == "ThuaCu")
                    {
                        fd.Select();
                        app.Selection.TypeText(thuacu);
                    }
                    if (fieldName == "MDSD")
                    {
                        fd.Select();
                        app.Selection.TypeText(phuongan);
                    }
                    if (fieldName == "MDSDCu")
                    {
                        fd.Select();
                        app.Selection.TypeText(mdsdcu);
                    }
                    if (fieldName == "ThoiHanSDD")
                    {
                        fd.Select();
                        app.Selection.TypeText(thoihanSDD);
                    }
                    if (fieldName == "HanSuDungCu")
                    {
                        fd.Select();
                        app.Selection.TypeText(hansdcu);
                    }
                    if (fieldName == "HanCheQSDD")
                    {
                        fd.Select();
                        app.Selection.TypeText(hanchenhanh);
                    }
                    if (fieldName == "GiayToKemTheo")
                    {
                        fd.Select();
                        app.Selection.TypeText(giaytokemtheo);
                    }
                    // The change-reason field and the LyDo field both receive the same trimmed
                    // txtLyDo text.
                    if (fieldName == "LyDoBienDong")
                    {
                        fd.Select();
                        app.Selection.TypeText(lydo);
                    }
                    if (fieldName == "SoPhatHanh")
                    {
                        fd.Select();
                        app.Selection.TypeText(sophathanh);
                    }
                    if (fieldName == "SoVaoSo")
                    {
                        fd.Select();
                        app.Selection.TypeText(sovaoso);
                    }
                    if (fieldName == "NguonGocSDD")
                    {
                        fd.Select();
                        app.Selection.TypeText(nguongocSDD);
                    }
                    if (fieldName == "GiayToVeNguonGoc")
                    {
                        fd.Select();
                        
                         app.Selection.TypeText(strNhanThan);
       
                    }
                    if (fieldName == "NgayCapGCN")
                    {
                        fd.Select();
                        app.Selection.TypeText(ngaycgcn);
                    }
                    if (fieldName == "NgayVaoSoDiaChinh")
                    {
                        fd.Select();
                        app.Selection.TypeText(ngayvaos);
                    }
                    if (fieldName == "HanCheQSDThuaLienKe")
                    {
                        fd.Select();
                        app.Selection.TypeText(hanchelienke);
                    }
                    if (fieldName == "NghiaVuTaiChinh")
                    {
                        fd.Select();

                        app.Selection.TypeText(nghiavutc);
                    }
                    // The commune name comes from the form-level xa value rather than from a
                    // control read in this method.
                    if (fieldName == "TenXa")
                    {
                        fd.Select();
                        app.Selection.TypeText(xa);
                    }
                    // The year is read from the clock at the moment this field is filled.
                    if (fieldName == "nam")
                    {
                        fd.Select();
                        app.Selection.TypeText(DateTime.Now.Year.ToString());
                    }


                }
            }
            //save the document
            object filename = dirsubdirectorysubDistrict + @"\" + panam + ".doc";

            // On a save error the message is shown, Word is still closed and the file is not opened.
            bool daLuu = true;
            try
            {
                // SaveAs takes every argument by ref as object. missing fills the optional ones,
                // so only the target path is specified.
                doc.SaveAs(ref filename, ref missing, ref missing, ref missing, ref missing
                    , ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }
            catch (Exception ex)
            {
                daLuu = false;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            };

            // Word is closed and quit even when saving failed, and both COM objects are released,
            // so no hidden Word instance is kept running by these references.
            doc.Close(ref saveChanges, ref missing, ref missing);
            app.Visible = false;
            app.Quit(ref missing, ref missing, ref missing);
            //release the objects
            System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(doc);
            // Only a successful save opens the file. Process.Start on the .doc path hands it to
            // the program associated with that extension.
            if (daLuu)
                System.Diagnostics.Process.Start(dirsubdirectorysubDistrict + "\\" + panam + ".doc");

            #endregion




        }
    }
}
