/*
 * Fills a Word template with the person and land details typed into this form, saves it as a .doc
 * file, and opens that file. XuatDonDangKy first reads the text boxes, radio buttons and combo
 * boxes into local strings, building salutations, addresses, identity-paper lines and areas, and
 * turns every empty result into a run of spaces. Next it starts a hidden Word instance through COM
 * interop and adds a document based on one of three .dot templates, chosen by the issue type. It
 * then walks the document's fields and types the matching string over each MERGEFIELD whose name
 * it recognises. Last, it saves the file into a folder for the commune and map sheet under the
 * program's startup folder, closes Word, releases the COM objects, and opens the saved file only
 * if the save worked. Besides the controls, it reads the class members objWord, objDocument,
 * objValue, ObjNo, strTenQuanHuyen, strTenTinh, strTenXa, strSoToBanDo and strMaTinhDonVi.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        #region "INTERGER"
        /// <summary>
        /// GCLoai must be text that Convert.ToInt32 accepts, because that conversion runs before
        /// any output work. Later the method overwrites GCLoai with the current cboLoaiCap
        /// selection, and that value ("0", "1" or anything else) picks the template, the file-name
        /// suffix and the addressee line. All work, including driving Word, runs on the calling
        /// thread, so the form stays busy until the file is saved and Word has quit.
        /// </summary>
        private void XuatDonDangKy(string GCLoai)
        {
            string strHovaGia;
            string strOngBa;
            string strNamSinh;
            string strCMND;
            string strDiaChi;
            string strTieuDeVoChong;
            string strHovaGia2;
            string strHoTen2;
            string strNamSinh2;
            string strNamMat2;
            string strGiayTo;
            string strDiaChi2;
            string strNguoiTiepTheo = "  ";
            string strTuThoiDiem;
            bool Nam = true;
            bool bHoGiaDinh = true;
            bool bDongSuDung = false;
            bool bNam = true;
            double diemCong;
            double d1;
            double d4;
            double d2;
            double dDienTichThuaCu;
            double dDienTichcu;
            double dDienTichThuaSuaDoi;
            string sHinhThucSuDung = "";
            string sHinhThuc = "";
            string sThoiHanSuDung = "";
            string sMucDichSuDungDat = "";
            string sNguonGoc = "";
            string sGiayTo = "";
            string sHangCheQSD = "";
            string sNghiaVuTaiCHinh = "";
            string sHanCheQSDThuaLienKe = "";
            string sTinhTrangDon = "1";
            string stoCu = "";
            string sthuaCu = "";
            string sMDSDCu = "";
            string sHanSuDungCu = "";
            string sDiaChiDat = "";
            string sGiayTo_3 = "";
            string strLyDoBienDong = "";
            string strSoPhatHanh = "";
            string strSoVaoSo = "";
            string strNgayCapGCN = "";
            string strNgayVaoSo = "";
            string strFile;
            string strFolder;
            string krd = "UBND ";
            string huyen;
            int iLoai;
            int ni;
            object objFileTemp;
            object objFile;
            // This is the commune-level output folder. Directory.CreateDirectory also creates any
            // missing parent folders and does nothing if the folder already exists, so calling it
            // on every print is harmless.
            string str_folder = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "DonDangKy";
            if (!System.IO.Directory.Exists(str_folder))
            {
                System.IO.DirectoryInfo di_info = System.IO.Directory.CreateDirectory(str_folder);
            }


            #region "Gan Text cho cac bien"
            // The printed name joins the two name boxes with a single space, so an empty second
            // box leaves a trailing space before the name is upper-cased for the HoTen field.
            strHovaGia = txtTenCSD.Text + " " + txtHoTenVoCSD.Text.ToString();
            Nam = rdbNam.Checked;
            // rb1 checked gives the household form of the salutation, rb2 checked labels the
            // second person as a co-user instead of a spouse, and rb3 sets that co-user's gender.
            // Together with rdbNam, these flags choose every salutation below.
            bHoGiaDinh = this.rb1.Checked;
            bDongSuDung = this.rb2.Checked;
            bNam = this.rb3.Checked;
            // Convert.ToInt32 throws FormatException for non-numeric text, so a bad GCLoai
            // argument stops the method here, before any folder below the commune level or any
            // Word process is created.
            iLoai = System.Convert.ToInt32(GCLoai);
            strTuThoiDiem = txtTuThoiDiem.Text;
            sGiayTo = this.txtGiayToKemTheo.Text;
            stoCu = txtSoToCu.Text.ToString();
            sthuaCu = txtSoThuaCu.Text.ToString();
            sMDSDCu = txtMDSDCu.Text;
            sHanSuDungCu = txtHanSuDungCu.Text;
            strLyDoBienDong = txtLyDoBienDong.Text;
            strNgayCapGCN = txtNgayCapGCN.Text;
            strSoPhatHanh = txtSoPhatHanh.Text;
            strSoVaoSo = txtSoVaoSo.Text;
            //
            strHovaGia2 = " ";
            // These defaults of one or more spaces stand in for every person-specific text. A
            // merge field whose input is missing then receives blank space instead of an empty
            // string.
            strOngBa = " ";
            strHoTen2 = " ";
            strDiaChi2 = " ";
            strCMND = " ";
            strGiayTo = " ";
            strNamSinh = " ";
            strNamSinh2 = " ";
            strNamMat2 = "  ";
            strTieuDeVoChong = " ";
            // An empty start date becomes eleven spaces, which leaves a gap of about the same
            // width in the printed sentence.
            if (strTuThoiDiem == "")
            {
                strTuThoiDiem = "           ";
            }
            // The first person's salutation has four outcomes. A household holder gets "Hộ ông" or
            // "Hộ bà", and an individual gets "Ông" or "Bà". rdbNam selects the male or female
            // form in both cases.
            if (bHoGiaDinh)
            {
                if (Nam)
                {
                    strOngBa = "Hộ ông";
                }
                else
                {
                    strOngBa = "Hộ bà";
                }
            }
            else
            {
                if (Nam)
                {
                    strOngBa = "Ông";
                }
                else
                {
                    strOngBa = "Bà";
                }

            }
            // Builds the first person's address. The "Xâm canh" choice uses the free-text box
            // txtDiaChiXaGioi as typed. Any other choice puts the house number from cboSoGioiThieu
            // in front of the selected place and appends txtNationGioithieu after a comma. For
            // example, "12", "Thôn A" and "xã B" give "12 Thôn A, xã B", and two empty boxes give
            // just "xã B".
            string strGioithieu = cboDiaGioiThieu.Text.Trim();
            if (strGioithieu == "Xâm canh" || strGioithieu == "Xâm canh" || strGioithieu == "Xâm canh")
            {
                strDiaChi = txtDiaChiXaGioi.Text.Trim() + " ";
            }
            else
            {
                strDiaChi = strGioithieu;
                strGioithieu = cboSoGioiThieu.Text.Trim();

                if (strGioithieu != "")
                {
                    strDiaChi = strGioithieu + " " + strDiaChi;
                }
                if (strDiaChi != "")
                {
                    strDiaChi = strDiaChi + ", " + txtNationGioithieu.Trim();
                }
                else
                {
                    strDiaChi = txtNationGioithieu.Trim();
                }
            }
            // A second person is printed only when a name is entered. A co-user gets "Ông" or "Bà"
            // from rb3. A spouse gets the label for the opposite gender of the first person, so a
            // male first person yields "Họ tên vợ: Bà".
            strHoTen2 = txtHoTenNguoi2.Text.Trim();
            if (strHoTen2.Trim() != "")
            {
                if (txtDiaChiNguoiDon.Text.Trim() != "")
                {
                    strDiaChi2 = txtDiaChiNguoiDon.Text.Trim();
                }
                if (bDongSuDung)
                {
                    if (bNam)
                    {
                        strHovaGia2 = "Ông";
                    }
                    else
                    {
                        strHovaGia2 = "Bà";
                    }
                }
                else
                {
                    if (Nam)
                    {
                        strHovaGia2 = "Họ tên vợ: Bà";
                    }
                    else
                    {
                        strHovaGia2 = "Họ tên chồng: Ông";
                    }
                }
            }
            // strDiaChi2 is reassigned here whether or not a second name was entered, and the
            // DiaChi2 merge field receives this value.
            strDiaChi2 = txtDiaChiNguoiDon.Text.Trim();
            // The second person's address is also added to the first person's address text, with a
            // label for co-user, wife or husband. A newline is inserted only when the two
            // addresses differ. When they are equal, the label and the repeated address follow on
            // the same line.
            if (strHoTen2.Trim() != "" && strDiaChi2 != "")
            {
                if (strDiaChi2 != strDiaChi)
                {
                    strDiaChi += "\n";
                }
                if (bDongSuDung)
                {
                    strDiaChi = strDiaChi + "        Địa chỉ đồng chủ sử dụng: " + strDiaChi2;
                }
                else
                {
                    if (Nam)
                    {
                        strDiaChi = strDiaChi + "        Địa chỉ vợ: " + strDiaChi2;
                    }
                    else
                    {
                        strDiaChi = strDiaChi + "        Địa chỉ chồng: " + strDiaChi2;
                    }

                }
            }
            // With no birth year, the label is printed with trailing spaces, which leaves room
            // after "Sinh năm:".
            if (txtNgaySinhCSD.Text.Trim() != "")
            {
                strNamSinh = "Sinh năm: " + txtNgaySinhCSD.Text.Trim();
            }
            else
            {
                strNamSinh = "Sinh năm:      ";
            }
            // The individual identity line has the form "<paper type> số: <number>". For province
            // codes 44, 66, 67 and 68 only, the issue date and the place of issue are appended
            // when they are filled in.
            if (sTinhTrangDon == "1")
            {
                if (txtSoGiayToCSD.Text.Trim() != "")
                {
                    strCMND = cboGiayToTuyThan.Text.Trim() + " số: " + txtSoGiayToCSD.Text.Trim();
                    if (GlobalDefining.strMaTinh == "44" || GlobalDefining.strMaTinh == "66" || GlobalDefining.strMaTinh == "67" || GlobalDefining.strMaTinh == "68")
                    {
                        if (txtNgayCapGiayTo.Text.Trim() != "")
                        {
                            strCMND += ", cấp ngày " + txtNgayCapGiayTo.Text.Trim();
                        }
                        if (txtNoiCapGiayToCSD.Text.Trim() != "")
                        {
                            huyen = txtNoiCapGiayToCSD.Text.Trim();
                            // For a CMND, the issuing authority is worded from the place. A
                            // province name gives "Công an tỉnh X". Hà Nội, Hải Phòng, Đà Nẵng or
                            // Cần Thơ gives "tại Công an thành phố X". Ho Chi Minh City, whose
                            // name already carries "TP.", gives "Công an TP.Hồ Chí Minh". The
                            // checks compare ToUpper of the entered text, so letter case does not
                            // matter. Other paper types just print the place after ", nơi cấp: ".
                            if (cboGiayToTuyThan.Text.Trim() == "CMND")
                            {
                                if (huyen.ToUpper() != "TP.HỒ CHÍ MINH" && huyen.ToUpper() != "TP. HỒ CHÍ MINH" && huyen.ToUpper() != "HÀ NỘI" && huyen.ToUpper() != "HẢI PHÒNG" && huyen.ToUpper() != "ĐÀ NẴNG" && huyen.ToUpper() != "CẦN THƠ")
                                {
                                    huyen = ", nơi cấp: Công an tỉnh " + huyen;
                                }
                                else
                                {
                                    if (huyen.ToUpper() != "TP.HỒ CHÍ MINH" && huyen.ToUpper() != "TP. HỒ CHÍ MINH")
                                    {
                                        huyen = ", nơi cấp: tại Công an thành phố " + huyen;
                                    }
                                    else
                                    {
                                        huyen = ", nơi cấp: Công an " + huyen;
                                    }
                                }
                            }
                            else
                            {
                                huyen = ", nơi cấp: " + huyen;
                            }
                            strCMND += huyen;
                        }
                    }
                }
            }
            else
            {
                // In this branch the name comes from txtTenCTy. The identity line cites the
                // certificate (when cboLoaiGiayTo reads "GPĐKKD") or the founding decision, using
                // the number in txtSoQDDKKD, and adds the date and issuer when present. The
                // salutation, the second person and the birth-year texts are blanked.
                strOngBa = " ";
                strHoTen2 = " ";
                strHovaGia = txtTenCTy.Text;
                if (txtSoQDDKKD.Text.Trim() != "")
                {
                    if (cboLoaiGiayTo.Text == "GPĐKKD")
                    {
                        strCMND = "Giấy phép đăng ký kinh doanh số: ";
                        strCMND += txtSoQDDKKD.Text.Trim();
                        if (txtNgayCapQDDKKD.Text.Trim() != "")
                        {
                            strCMND = strCMND + " cấp ngày: " + txtNgayCapQDDKKD.Text.Trim();
                        }
                        if (cboNoiQDTC.ToString().Trim() != "")
                        {
                            strCMND = strCMND + ", nơi cấp: " + cboNoiQDTC.ToString().Trim();
                        }

                    }
                    else
                    {
                        strCMND = " Quyết định thành lập số: ";
                        strCMND += txtSoQDDKKD.Text.Trim();
                        if (txtNgayCapQDDKKD.Text.Trim() != "")
                        {
                            strCMND = strCMND + ", ngày thành lập: " + txtNgayCapQDDKKD.Text.Trim();
                        }
                        if (cboNoiQDTC.Text.Trim() != "")
                        {
                            strCMND = strCMND + ", cơ quan quyết định thành lập: " + cboNoiQDTC.Text.Trim();
                        }
                    }
                }
                else
                {
                    strCMND = "   ";
                }
                strHovaGia2 = " ";
                strOngBa = " ";
                strNamSinh = "  ";
            }
            // Builds the second person's birth year and identity paper using the same province and
            // place-of-issue rules as the first person. If no paper number is entered, the text
            // becomes "; <type> số: ", which prints the label with the number left blank.
            if (strHoTen2.Trim() != "")
            {
                if (sTinhTrangDon == "1")
                {
                    if (txtNamSinhVoCSD.Text.Trim() != "")
                    {
                        strNamSinh2 = "Sinh năm: " + txtNamSinhVoCSD.Text.Trim();
                    }
                    else
                    {
                        strNamSinh2 = "Sinh năm:      ";
                    }


                }
                if (txtGiayToNhanThan.Text.Trim() != "")
                {
                    if (txtGiayToNhanThan.Text.Trim() != "")
                    {
                        strGiayTo = cboLoaiGiayToNhanThan.Text + " số: " + txtGiayToNhanThan.Text.Trim();
                        if (GlobalDefining.strMaTinh == "44" || GlobalDefining.strMaTinh == "66" || GlobalDefining.strMaTinh == "67" || GlobalDefining.strMaTinh == "68")
                        {
                            if (txtNgayCapGiayToNhanThan.Text.Trim() != "")
                            {
                                strGiayTo += ", cấp ngày " + txtNgayCapGiayToNhanThan.Text.Trim();
                            }
                            if (txtNoiCapGiayToNguoiNhan.Text.Trim() != "")
                            {
                                huyen = txtNoiCapGiayToNguoiNhan.Text.Trim();
                                if (cboLoaiGiayToNhanThan.Text == "CMND")
                                {
                                    if (huyen.ToUpper() != "TP.HỒ CHÍ MINH" && huyen.ToUpper() != "TP. HỒ CHÍ MINH" && huyen.ToUpper() != "HÀ NỘI" && huyen.ToUpper() != "HẢI PHÒNG" && huyen.ToUpper() != "ĐÀ NẴNG" && huyen.ToUpper() != "CẦN THƠ")
                                    {
                                        huyen = ", nơi cấp: Công an tỉnh " + huyen;
                                    }
                                    else
                                    {
                                        if (huyen.ToUpper() != "TP.HỒ CHÍ MINH" && huyen.ToUpper() != "TP. HỒ CHÍ MINH")
                                        {
                                            huyen = ", nơi cấp: Công an thành phố " + huyen;
                                        }

                                        else
                                        {
                                            huyen = ", nơi cấp: Công an " + huyen;
                                        }
                                    }

                                }
                                else
                                {
                                    huyen = ", nơi cấp: " + huyen;
                                }

                                strGiayTo += huyen;
                            }
                        }
                    }
                    else
                    {
                        strGiayTo = "     ";
                    }


                }
                else
                {
                    strGiayTo = "; " + cboLoaiGiayToNhanThan.Text + " số: ";
                }
            }
            // double.TryParse leaves the value at 0 when the text is empty or not a number. It
            // parses with the current culture, so the decimal separator typed must match the
            // machine's regional settings.
            double.TryParse(txtDienTich.Text, out diemCong);
            double.TryParse(txtDienTichODat.Text, out d1);
            double.TryParse(txtDienTichODatCu.Text, out dDienTichcu);
            double.TryParse(txtDienTichCu.Text, out dDienTichThuaCu);
            double.TryParse(txtDienTichThuaSuaDoi.Text, out dDienTichThuaSuaDoi);

            // d2 keeps the unrounded total area for the sdr field, while the total and the
            // residential area are rounded to one decimal. For example, 120.46 prints as 120.46 in
            // sdr and as 120.5 in DienTich. d4 stays 0, so the sdc field receives two spaces.
            d4 = 0;
            d2 = diemCong;
            diemCong = Math.Round(diemCong, 1);
            d1 = Math.Round(d1, 1);
            sHinhThuc = this.txtHinhThuc.Text.Trim();
            // From this point GCLoai holds the selected value of cboLoaiCap, not the argument, so
            // the combo box decides the template, file name and addressee.
            GCLoai = cboLoaiCap.SelectedValue.ToString();
            strNgayVaoSo = txtNgayVaoSo.Text.Trim();
            if (strNgayVaoSo == "")
            {
                // A missing registration date prints as "-/- ".
                strNgayVaoSo = "-/- ";
            }
            // A form value of "0" is treated as no form. This matters below, because for province
            // code 72 an empty form switches the source-document text to the issue number.
            if (sHinhThuc == "0")
            {
                sHinhThuc = "";
            }
            sThoiHanSuDung = LayThoiHanSuDung();
            sNguonGoc = txtNguonGoc.Text;
            sMucDichSuDungDat = LayMucDichSuDung();
            // The parcel address is the parcel's own address box followed by txtNationGioithieu
            // after a comma, the same trailing part used in the first person's address.
            sDiaChiDat = txtDiaChiThua.Text.Trim() + ", " + txtNationGioithieu.Trim();
            sHangCheQSD = this.txtHanCheQSD.Text;
            if (this.txtNghiaVuTaiChinh.Text.Trim() != "")
            {
                sNghiaVuTaiCHinh = this.txtNghiaVuTaiChinh.Text.Trim();
            }
            if (this.txtHanCheQuyenSDDThuaLienKe.Text.Trim() != "")
            {
                sHanCheQSDThuaLienKe = this.txtHanCheQuyenSDDThuaLienKe.Text.Trim();
            }
            sGiayTo_3 = this.txtGiayTo_3.Text.Trim();
            // For province code 72 the issue number replaces the source-document text only when no
            // form is given. Province code 95 always uses the issue number.
            if (GlobalDefining.strMaTinh == "72")
            {
                if (sHinhThuc == "")
                {
                    sGiayTo_3 = this.txtSoPhatHanh.Text.Trim();
                }
            }
            if (GlobalDefining.strMaTinh == "95")
            {
                sGiayTo_3 = this.txtSoPhatHanh.Text.Trim();
            }
            //đường dẫn đề xuất văn bản
            strFile = GlobalDefining.strMaXa + "-" + txtSoTo.Text + "-" + txtSoThua.Text;
            // The file name is the commune code, map sheet and parcel joined by dashes, plus a
            // suffix for the issue type. For example, GCLoai "1" with sheet 5 and parcel 17 gives
            // "<commune>-5-17-CD". Any value other than "0" or "1" gets "-BD".
            if (GCLoai == "0")//cap moi
            {
                strFile += "-CM";
            }
            else if (GCLoai == "1")//cap doi
            {
                strFile += "-CD";
            }
            else
            {
                strFile += "-BD";
            }
            if (GCLoai == "0")
            {
                sNguonGoc = this.txtNguonGoc.Text.Trim();
            }
            string strFolderType = "";
            strFolderType = GlobalDefining.strMaXa;
            //
            strFolder = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + strFolderType + "DonDangKy" + "\\" + GlobalDefining.strMaXa + "-" + txtSoTo.Text.Trim();
            // Output goes into one subfolder per map sheet inside the commune folder, for example
            // <startup>\<commune>\<commune>DonDangKy\<commune>-5. It must exist before SaveAs
            // writes the file.
            if (!System.IO.Directory.Exists(strFolder))
            {
                System.IO.Directory.CreateDirectory(strFolder);
            }
            // Chooses the addressee typed into KinhGui. For "0", both assignments produce the same
            // indented branch-office text with the district name. For "1", it is the provincial
            // department followed by strTenTinh. For any other value, the final unconditional
            // assignment decides the text: the branch-office line, then the district name on a new
            // line without indentation.
            if (GCLoai == "0")
            {
                krd = "Chi nhánh Văn phòng Đăng ký đất đai\n         " + strTenQuanHuyen;
                if (strMaTinhDonVi == "66" || strMaTinhDonVi == "67" || strMaTinhDonVi == "68")
                {
                    krd = "Chi nhánh Văn phòng Đăng ký đất đai\n         " + strTenQuanHuyen;
                }
            }
            else if (GCLoai == "1")
            {
                krd = "Sở Tài nguyên và Môi trường " + strTenTinh;
            }
            else
            {
                krd = "UBND " + strTenQuanHuyen;
                if (strMaTinhDonVi == "66" || strMaTinhDonVi == "67" || strMaTinhDonVi == "68")
                    krd = "Chi nhánh Văn phòng Đăng ký đất đai\n" + strTenQuanHuyen;
                krd = "Chi nhánh Văn phòng Đăng ký đất đai\n" + strTenQuanHuyen;
            }

            #endregion
            // This is the last blanking pass. Each text still empty becomes a run of spaces, so
            // every recognised merge field is typed over with something.
            if (strCMND == "")
            {
                strCMND = "              ";
            }
            if (strGiayTo == "")
            {
                strGiayTo = "              ";
            }
            if (sGiayTo_3 == "")
            {
                sGiayTo_3 = "   ";
            }
            if (sHangCheQSD == "")
            {
                sHangCheQSD = "          ";
            }
            if (strHoTen2 == "")
            {
                strHoTen2 = "        ";
            }
            if (sThoiHanSuDung == "")
            {
                sThoiHanSuDung = "            ";
            }
            if (sMucDichSuDungDat == "")
            {
                sMucDichSuDungDat = "            ";
            }
            //
            if (sNguonGoc.Trim() == ";")
                sNguonGoc = "          ";
            // sNguonGoc gets two checks. A value that is only a semicolon after trimming becomes
            // ten spaces, and an empty value becomes two spaces.
            if (sNguonGoc == "")
                sNguonGoc = "  ";

            if (sNghiaVuTaiCHinh == "")
                sNghiaVuTaiCHinh = "             ";
            if (sHanCheQSDThuaLienKe == "")
                sHanCheQSDThuaLienKe = "             ";
            if (sGiayTo == "")
                sGiayTo = "  ";

            if (stoCu == "")
                stoCu = "   ";
            if (sthuaCu == "")
                sthuaCu = "   ";
            if (sMDSDCu == "")
                sMDSDCu = "   ";
            if (sHanSuDungCu == "")
                sHanSuDungCu = "   ";
            // A non-zero amended area replaces the total printed in DienTich, and it is not
            // rounded. sdr still shows the original total d2.
            if (!(dDienTichThuaSuaDoi == 0))
                diemCong = dDienTichThuaSuaDoi;
            if (strLyDoBienDong == "")
                strLyDoBienDong = "   ";
            if (strSoVaoSo == "")
                strSoVaoSo = "              ";
            if (strSoPhatHanh == "")
                strSoPhatHanh = "              ";
            if (strNgayCapGCN == "")
                strNgayCapGCN = "              ";
            // Word is started only after all the text is ready, so an exception while reading the
            // form never leaves a Word process running. The instance stays hidden throughout.
            this.objWord = new Microsoft.Office.Interop.Word.Application();

            this.objWord.Visible = false;

            this.objDocument = objWord.Documents.Add(ref objValue, ref objValue, ref objValue, ref objValue);

            // The template is read from the Template folder next to the executable. CapMoi.dot is
            // used for "0", CapDoi.dot for "1", and BienDong.dot for anything else. objDocument
            // then refers to this template-based document, which is the one filled, saved and
            // closed below.
            if (GCLoai == "0")
            {
                objFileTemp = System.Windows.Forms.Application.StartupPath + "\\Template\\CapMoi.dot";
                this.objDocument = objWord.Documents.Add(ref objFileTemp, ref objValue, ref objValue, ref objValue);
            }
            else if (GCLoai == "1")
            {
                objFileTemp = System.Windows.Forms.Application.StartupPath + "\\Template\\CapDoi.dot";
                this.objDocument = objWord.Documents.Add(ref objFileTemp, ref objValue, ref objValue, ref objValue);
            }
            else//bien dong
            {
                objFileTemp = System.Windows.Forms.Application.StartupPath + "\\Template\\BienDong.dot";

                this.objDocument = objWord.Documents.Add(ref objFileTemp, ref objValue, ref objValue, ref objValue);
            }
            ni = 0;
            // Only fields whose code text starts with " MERGEFIELD" are handled. Selecting the
            // field and calling Selection.TypeText types the value over the selection, so plain
            // text takes the field's place. The name checks are independent, so a name not listed
            // here is left in the document untouched, and a name that appears several times in a
            // template is filled at each occurrence.
            foreach (Microsoft.Office.Interop.Word.Field field in this.objDocument.Fields)
            {
                ni = ni + 1;
                Microsoft.Office.Interop.Word.Range rangeObj;
                rangeObj = field.Code;
                string rangeText;
                rangeText = rangeObj.Text;
                if (rangeText.StartsWith(" MERGEFIELD"))
                {
                    int endMerge = rangeText.IndexOf("\\");
                    if (endMerge < 0)
                    {
                        endMerge = rangeText.Length;
                    }
                    // The field code text looks like " MERGEFIELD Name \* MERGEFORMAT"; the name
                    // is taken from index 11, just past " MERGEFIELD", up to the first backslash.
                    // A merge field with no switch takes the name up to the end of the text.
                    string fieldName = rangeText.Substring(11, endMerge - 11);
                    fieldName = fieldName.Trim();
                    // KinhGui receives the addressee chosen earlier from the issue type.
                    if (fieldName == "KinhGui")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(krd);
                    }
                    if (fieldName == "OngBa")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strOngBa);
                    }
                    // HoTen and HoVaTen2 are upper-cased with the current culture, which also
                    // handles Vietnamese accented letters.
                    if (fieldName == "HoTen")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strHovaGia.ToUpper());
                    }
                    if (fieldName == "NamSinh")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strNamSinh);
                    }
                    if (fieldName == "CMNDCSD")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strCMND);
                    }
                    if (fieldName == "DiaChiCSD")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strDiaChi);
                    }
                    if (fieldName == "TieuDeVoChong")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strTieuDeVoChong);
                    }
                    if (fieldName == "OngBa2")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strHovaGia2);
                    }
                    if (fieldName == "HoVaTen2")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strHoTen2.ToUpper());
                    }
                    if (fieldName == "NamSinh2")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strNamSinh2);
                    }
                    if (fieldName == "NamMat2")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strNamMat2);
                    }
                    if (fieldName == "GiayToNhanThan2")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strGiayTo);
                    }
                    if (fieldName == "DiaChi2")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strDiaChi2);
                    }
                    if (fieldName == "NguoiTiepTheo")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strNguoiTiepTheo);
                    }
                    if (fieldName == "TuThoiDiem")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strTuThoiDiem);
                    }
                    if (fieldName == "SoThua")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(txtSoThua.Text);
                    }
                    // SoTo is filled from strSoToBanDo, not from txtSoTo, even though the file and
                    // folder names use txtSoTo.
                    if (fieldName == "SoTo")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strSoToBanDo);
                    }
                    if (fieldName == "DiaChiDat")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sDiaChiDat);
                    }
                    // Zero areas print as two spaces here instead of "0", and DTDatO and DTDatOCu
                    // follow the same rule. sdr, DienTich and DienTichCu print zero as "0". All of
                    // them are formatted with the current culture's decimal separator.
                    if (fieldName == "sdc")
                    {
                        field.Select();
                        if (!(d4 == 0))
                        {
                            this.objWord.Selection.TypeText(d4.ToString());
                        }
                        else
                        {
                            this.objWord.Selection.TypeText("  ");
                        }
                    }
                    if (fieldName == "sdr")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(d2.ToString());
                    }
                    if (fieldName == "DienTich")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(diemCong.ToString());
                    }
                    if (fieldName == "DTDatO")
                    {
                        field.Select();
                        if (!(d1 == 0))
                        {
                            this.objWord.Selection.TypeText(d1.ToString());
                        }
                        else
                        {
                            this.objWord.Selection.TypeText("  ");
                        }
                    }
                    if (fieldName == "DienTichCu")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(dDienTichThuaCu.ToString());
                    }
                    if (fieldName == "DTDatOCu")
                    {
                        field.Select();
                        if (!(dDienTichcu == 0))
                        {
                            this.objWord.Selection.TypeText(dDienTichcu.ToString());
                        }
                        else
                        {
                            this.objWord.Selection.TypeText("  ");
                        }
                    }
                    if (fieldName == "HinhThucSuDung")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sHinhThucSuDung);
                    }
                    if (fieldName == "ToCu")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(stoCu);
                    }
                    if (fieldName == "ThuaCu")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sthuaCu);
                    }
                    if (fieldName == "MDSD")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sMucDichSuDungDat);
                    }
                    if (fieldName == "MDSDCu")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sMDSDCu);
                    }
                    if (fieldName == "ThoiHanSDD")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sThoiHanSuDung);
                    }
                    if (fieldName == "HanSuDungCu")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sHanSuDungCu);
                    }
                    if (fieldName == "HanCheQSDD")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sHangCheQSD);
                    }
                    if (fieldName == "GiayToKemTheo")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sGiayTo);
                    }
                    if (fieldName == "LyDoBienDong")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strLyDoBienDong);
                    }
                    if (fieldName == "SoPhatHanh")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strSoPhatHanh);
                    }
                    if (fieldName == "SoVaoSo")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strSoVaoSo);
                    }
                    if (fieldName == "NguonGocSDD")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sNguonGoc);
                    }
                    if (fieldName == "GiayToVeNguonGoc")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sGiayTo_3);
                    }
                    if (fieldName == "NgayCapGCN")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strNgayCapGCN);
                    }
                    if (fieldName == "NgayVaoSoDiaChinh")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strNgayVaoSo);
                    }
                    if (fieldName == "HanCheQSDThuaLienKe")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sHanCheQSDThuaLienKe);
                    }
                    if (fieldName == "NghiaVuTaiChinh")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(sNghiaVuTaiCHinh);
                    }
                    if (fieldName == "TenXa")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(strTenXa);
                    }
                    // The nam field receives the current year from the system clock at print time.
                    if (fieldName == "nam")
                    {
                        field.Select();
                        this.objWord.Selection.TypeText(System.DateTime.Now.Year.ToString());
                    }
                }
            }

            // This path is the same one Process.Start opens at the end. Sheet, parcel and issue
            // type determine it, so printing the same parcel and type again targets the same file.
            objFile = strFolder + "\\" + strFile + ".doc";
            // If saving fails, the error is shown and the file is not opened at the end.
            bool bDaLuu = true;
            try
            {
                objDocument.SaveAs(ref objFile);
            }
            catch (Exception ex)
            {
                bDaLuu = false;
                MessageBox.Show(ex.Message);
            }
            // The document is closed, Word quits and both COM references are released in that
            // order, whether or not the save succeeded. This keeps a hidden Word instance from
            // staying alive after a save error.
            objDocument.Close(ref ObjNo);
            objWord.Visible = false;
            objWord.Quit();
            Marshal.ReleaseComObject(objWord);
            Marshal.ReleaseComObject(objDocument);
            // When the save succeeded, Process.Start with a document path opens it in the program
            // registered for .doc files.
            if (bDaLuu)
            {
                System.Diagnostics.Process PROCESS_WORD = System.Diagnostics.Process.Start(strFolder + "\\" + strFile + ".doc");
            }
        }
        #endregion
    }
}
