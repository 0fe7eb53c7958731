/*
 * Reads land-registration records from an XML file and shows their contents in message boxes, and
 * reacts to the form's link and radio-button events. For each HoSoXml record, BtnThongTin_Click
 * shows the commune code and registration id first. It then walks every parcel (DC_ThuaDat),
 * folding its land-use entries and their origin entries into joined strings. Last, it walks the
 * individual owners (DC_CaNhan), keeping the first two apart. All values are read as text and
 * shown as they are, with no conversion. The radio handlers only rewrite the caption of
 * btnLayThongTinTuGcn, and Dispose releases the designer components.
 */
using System;
using System.Windows.Forms;
using System.Xml;


namespace LIS
    {
    /// <summary>
    /// Lấy thông tin từ cadas
    /// </summary>
    public partial class frmLayThongTinTugCadas : Form
        {
        #region Xử lý sự kiện
        void BtnXoa_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
            // Shown modally, so the handler returns only after frmXoa is closed.
            var f = new frmXoa();
            f.ShowDialog();
            }

        void RdbChonFile_CheckedChanged(object sender, EventArgs e)
            {
            // When this button is checked and rdbChonFolder is unchecked, this handler and
            // RdbChonFolder_CheckedChanged both set the multi-file caption, so the order they fire
            // in does not change the result.
            if (rdbChonFile.Checked)
                {
                btnLayThongTinTuGcn.Text = @"Mở chọn các file dữ liệu (DCx.gtp)";
                }
            else
                {
                btnLayThongTinTuGcn.Text = @"Mở chọn 1 file dữ liệu tổng (DCx.gtp)";
                }
            }

        void RdbChonFolder_CheckedChanged(object sender, EventArgs e)
            {
            // Mirror of RdbChonFile_CheckedChanged: checked gives the single-total-file caption,
            // unchecked gives the multi-file caption.
            if (rdbChonFolder.Checked)
                {
                btnLayThongTinTuGcn.Text = @"Mở chọn 1 file dữ liệu tổng (DCx.gtp)";
                }
            else
                {
                btnLayThongTinTuGcn.Text = @"Mở chọn các file dữ liệu (DCx.gtp)";
                }
            }
        #endregion

        private void BtnThongTin_Click(object sender, EventArgs e)
            {
            XmlDocument doc = new XmlDocument();
            // The path is fixed, so the method reads only this one file; Load throws if it is
            // missing or not well-formed XML.
            doc.Load(@"e:\abc.xml");
            XmlNodeList hs_node = doc.SelectNodes("ThongTinHoSo/HoSoXml");
            foreach (XmlNode hs in hs_node)
                {
                XmlNodeList nodelist = hs.SelectNodes("DC_TinhHinhDangKy");

                // Each record needs at least one DC_TinhHinhDangKy; otherwise node1 is null and
                // the next line throws.
                XmlNode node1 = nodelist[0];

                // maXa and tinhHinhDangKyId are required, since SelectSingleNode returns null for
                // a missing node and InnerText would throw.
                string ma_xa = node1.SelectSingleNode("maXa").InnerText.ToString();
                string tinh_hinh_dang_ky_id = node1.SelectSingleNode("tinhHinhDangKyId").InnerText;

                MessageBox.Show("Mã xã: " + ma_xa + ", id: " + tinh_hinh_dang_ky_id);

                XmlNodeList ns_tsan = hs.SelectNodes("ThongTinTaiSan/ThongTinThuaDat/DC_ThuaDat");

                foreach (XmlNode ns in ns_tsan)
                    {
                    // Per-parcel accumulators, reset for every DC_TinhHinhDangKy parcel; the area
                    // fields start at "0" so a missing node still shows a number.
                    string mdsd = "";
                    string mdsdcu = "";
                    string ngden_end = "";
                    string of_da = "0";
                    string na_da = "0";
                    string dt_tho = "0";
                    string hen = "";
                    string ngdato = "";
                    string ngdatoct = "";
                    string gc_hsthd = "";
                    string dcT = "";
                    string ngctctT = "";
                    string ngdatoctT = "";
                    // thuaDatId, soHieuToBanDo and soThuTuThua are required; the optional nodes
                    // below are null-checked and keep their defaults.
                    string thua_dat_id = ns.SelectSingleNode("thuaDatId").InnerText.ToString();
                    string so_hieu_to = ns.SelectSingleNode("soHieuToBanDo").InnerText;
                    string so_thua_dat = ns.SelectSingleNode("soThuTuThua").InnerText;

                    if (ns.SelectSingleNode("dienTich") != null)
                        of_da = ns.SelectSingleNode("dienTich").InnerText;
                    if (ns.SelectSingleNode("dienTichPhapLy") != null)
                        na_da = ns.SelectSingleNode("dienTichPhapLy").InnerText;
                    if (ns.SelectSingleNode("diaChi") != null)
                        dcT = ns.SelectSingleNode("diaChi").InnerText;
                    if (ns.SelectSingleNode("loaiThuaDat") != null)
                        gc_hsthd = ns.SelectSingleNode("loaiThuaDat").InnerText;

                    XmlNodeList mdsd_node = ns.SelectNodes("ThongTinMucDichSuDung/DC_MucDichSuDung");
                    int n_da = 0;
                    foreach (XmlNode muds in mdsd_node)
                        {

                        // If an entry has no maMucDichSuDung, mdsd keeps the previous entry's
                        // code, so that entry counts as a repeat of it.
                        if (muds.SelectSingleNode("maMucDichSuDung") != null)
                            mdsd = muds.SelectSingleNode("maMucDichSuDung").InnerText.ToString();

                        // Builds hen from use codes, skipping only consecutive repeats: ONT, ONT,
                        // CLN gives "ONT+CLN", while ONT, CLN, ONT gives "ONT+CLN+ONT".
                        if (mdsd != mdsdcu)
                            {
                            if (hen != "")
                                hen += "+";
                            hen += mdsd;
                            }

                        XmlNodeList ng_node = muds.SelectNodes("ThongTinNguonGocDat/DC_NguonGocDat");
                        // Origin values are reset for each use entry but not between origin nodes,
                        // so a field missing on a later node keeps the earlier node's value.
                        string ngg = "";
                        string nggtcscct = "";
                        string nggsdct = "";
                        string h_an_chu_y = "";
                        foreach (XmlNode ng in ng_node)
                            {
                            if (ng.SelectSingleNode("nguonGoc") != null)
                                ngg = ng.SelectSingleNode("nguonGoc").InnerText;

                            if (ng.SelectSingleNode("nguonGocChuyenQuyen") != null)
                                nggtcscct = ng.SelectSingleNode("nguonGocChuyenQuyen").InnerText;

                            // The ";" is added before the detail is checked, so a node without
                            // nguonGocChiTiet after a non-empty one leaves a trailing separator.
                            if (h_an_chu_y != "")
                                h_an_chu_y += ";";
                            if (ng.SelectSingleNode("nguonGocChiTiet") != null)
                                {
                                h_an_chu_y += ng.SelectSingleNode("nguonGocChiTiet").InnerText;
                                // nggsdct is set only when a detail exists and the transfer origin
                                // is non-empty; it is the transfer origin followed directly by
                                // nguonGoc, e.g. "A" + "B" gives "AB".
                                if (nggtcscct != "")
                                    nggsdct = nggtcscct + ngg;
                                }
                            }

                        // ONT and ODT entries feed the residential fields, and each one overwrites
                        // them; every other use code is appended to the ";"-joined lists instead.
                        if (mdsd == "ONT" || mdsd == "ODT")
                            {
                            if (muds.SelectSingleNode("dienTich") != null)
                                dt_tho = muds.SelectSingleNode("dienTich").InnerText;
                            if (muds.SelectSingleNode("thoiHanSuDung") != null)
                                ngdatoctT = muds.SelectSingleNode("thoiHanSuDung").InnerText;
                            ngdato = nggsdct;
                            }
                        else
                            {
                            if (muds.SelectSingleNode("thoiHanSuDung") != null)
                                ngctctT = muds.SelectSingleNode("thoiHanSuDung").InnerText;
                            if (ngden_end != "")
                                ngden_end += ";";
                            ngden_end += nggsdct;
                            if (ngdatoct != "")
                                ngdatoct += ";";
                            ngdatoct += h_an_chu_y;
                            }
                        mdsdcu = mdsd;
                        n_da++;
                        }
                    if (mdsd != mdsdcu)
                        {
                        if (hen != "")
                            hen += "+";
                        hen += mdsd;
                        }

                    // A parcel whose only use entry is residential reports its term and origin in
                    // the general fields and sets dt_tho back to "0". So the residential area
                    // appears separately only when the parcel also has other uses.
                    if ((n_da == 1) && ((mdsd == "ONT") || (mdsd == "ODT")))
                        {
                        ngctctT = ngdatoctT;
                        ngden_end = ngdato;
                        dt_tho = "0";
                        }

                    MessageBox.Show("ID thửa: " + thua_dat_id + ", số tờ: " + so_hieu_to + ", số thửa: " + so_thua_dat + ", dt: " + of_da + ", dtpl: " + na_da + ", dttho: " + dt_tho + ", mdsd: " + hen + ", ng: " + ngden_end + ", ngdato: " + ngdato + ", ngct: " + ngdatoct + ", hansd: " + ngctctT + ", dc: " + dcT);
                    }
                string ten = "", ten_con = "", so_giay = "", so_giay_con = "", ns_ctc = "", ns_ctc_con = "";
                string noi_cap = "", noi_cap_con = "";
                string ngay_cap = "", ngay_cap_con = "";
                string loai_giay = "", loai_giay_con = "";
                string sex = "", sex_con = "";
                string dia_chi_hien_tai = "";
                string dia_chi_hien_tai_con = "";
                string ten_ct = "";
                string namsinh_ctc = "";
                string loaigiay_ctc = "";
                string sex_ctc = "";
                string noicap_ctc = "";
                string ngaycap_ctc = "";
                string diachi_ctc = "";
                string chuid = "";
                string sogiay = "";

                // i_doi counts the owners seen: index 0 fills the primary fields, index 1 fills
                // the _con fields, and any later owner only sets multioO.
                bool multioO = false;
                int i_doi = 0;
                XmlNodeList ns_tschu = hs.SelectNodes("ThongTinChu/ThongTinCaNhan/DC_CaNhan");
                if (ns_tschu.Count > 0)
                    {
                    foreach (XmlNode ns in ns_tschu)
                        {
                        // hoTen, namSinh, gioiTinh and diaChi are required for each owner; the
                        // ID-paper fields are optional.
                        ten = ns.SelectSingleNode("hoTen").InnerText.ToString();
                        ns_ctc = ns.SelectSingleNode("namSinh").InnerText.ToString();
                        sex = ns.SelectSingleNode("gioiTinh").InnerText.ToString();
                        dia_chi_hien_tai = ns.SelectSingleNode("diaChi").InnerText.ToString();
                        XmlNodeList gt_node = ns.SelectNodes("ThongTinGiayToTuyThan/DC_GiayToTuyThan");
                        // With several ID papers, the last paper's values win. Paper fields are
                        // not reset between owners, so a second owner without a paper shows the
                        // first owner's paper.
                        foreach (XmlNode giay1 in gt_node)
                            {
                            if (giay1.SelectSingleNode("loaiGiayToTuyThan") != null)
                                loai_giay = giay1.SelectSingleNode("loaiGiayToTuyThan").InnerText.ToString();
                            if (giay1.SelectSingleNode("soGiayTo") != null)
                                so_giay = giay1.SelectSingleNode("soGiayTo").InnerText.ToString();

                            if (giay1.SelectSingleNode("ngayCap") != null)
                                ngay_cap = giay1.SelectSingleNode("ngayCap").InnerText.ToString();

                            if (giay1.SelectSingleNode("noiCap") != null)
                                noi_cap = giay1.SelectSingleNode("noiCap").InnerText.ToString();
                            }

                        if (i_doi == 0)
                            {
                            // caNhanId is read only for the first owner and is required there.
                            chuid = ns.SelectSingleNode("caNhanId").InnerText.ToString();
                            ten_ct = ten;
                            namsinh_ctc = ns_ctc;
                            loaigiay_ctc = loai_giay;
                            sogiay = so_giay;
                            ngaycap_ctc = ngay_cap;
                            noicap_ctc = noi_cap;
                            sex_ctc = sex;
                            diachi_ctc = dia_chi_hien_tai;
                            }
                        else if (i_doi == 1)
                            {
                            ten_con = ten;
                            ns_ctc_con = ns_ctc;
                            loai_giay_con = loai_giay;
                            so_giay_con = so_giay;
                            ngay_cap_con = ngay_cap;
                            noi_cap_con = noi_cap;
                            sex_con = sex;
                            dia_chi_hien_tai_con = dia_chi_hien_tai;
                            }
                        else
                            {
                            multioO = true;
                            }
                        i_doi++;
                        }
                    }
                else
                    {
                    // Falls back to organisation entries, then community entries, when there are
                    // no individual owners.
                    ns_tschu = hs.SelectNodes("ThongTinChu/ThongTinToChuc/DC_CaNhan");
                    if (ns_tschu.Count == 0)
                        {
                        ns_tschu = hs.SelectNodes("ThongTinChu/ThongTinCongDong/DC_CaNhan");
                        }
                    }
                // Only the first owner's fields are shown. If no individual owner was found, every
                // value here is empty.
                MessageBox.Show("mcsd: " + chuid + ", họ tên: " + ten_ct + ", namsinh: " + namsinh_ctc + ", gioitinh " + sex_ctc + ", năm sinh: " + namsinh_ctc + ", laoi gt: " + loaigiay_ctc + ", số gt: " + sogiay + ", nơi cấp " + noicap_ctc + ", dc: " + diachi_ctc);
                }
            }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
            // Managed components are released only when called from Dispose(), not from the
            // finalizer path, where disposing is false.
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }
        }
    }
