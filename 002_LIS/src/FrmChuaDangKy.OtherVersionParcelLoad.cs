/*
 * Loads one parcel row from the ThuaDat table, matched on map sheet, parcel number and the current
 * commune code, into the form's land, house, tree and forest controls. It works through the shared
 * OleDbCommand, reader and connection fields, opening the connection itself and closing all three
 * in the finally block. Lookups of names and codes go through helper methods of a FrmSao1Giay102tn
 * instance, passed the same open connection. Columns holding several land-use purposes joined by
 * '+' are split, and the first, second and third parts go to the primary, secondary and extra
 * purpose controls. hasLoaded is false during the load and becomes true only when the whole method
 * finishes without an exception.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using LIS.Components;
using System.Data.SQLite;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// MaGCN is bound to the SH_BD column and SoPhatHanhGCN to Ma_Thua, so the two arguments
        /// act as map sheet and parcel number. The labels below, however, are built from the
        /// BanDoQuyHoach and ThuaQuyHoach fields.
        /// </summary>
        private void OpenMinoGCN(String MaGCN, String SoPhatHanhGCN)
        {
            // hasLoaded stays false for the whole load and is set back to true only on the last
            // line. If the connection fails to open, or any read below throws, it stays false.
            hasLoaded = false;
            // The combo boxes are set up before the row is read, because the many SelectedValue
            // assignments below can only match items that are already in their lists.
            InitComboBox();
            InitializeData();
            //Khởi tạo command//
            cmd = new OleDbCommand();

            // These two text boxes are filled from the fields even when no row matches, so they
            // show the requested parcel in every case.
            txtBanDo.Text = BanDoQuyHoach;
            txtThua.Text = ThuaQuyHoach;

            //Mở kết nối
            ObjConn.oConnect.Open();
            // The Open call sits before the try, so if it throws, the finally block does not run
            // and nothing is closed. Once the connection is open, the finally block closes it
            // whatever happens inside.
            try
            {

            //Câu lệnh truy vấn//
            sql = "Select * From ThuaDat Where SH_BD = ? and Ma_Thua = ?" +
            @"    and Ma_Xa = ? ";
            // OleDb binds '?' placeholders by position, not by name. The three AddWithValue calls
            // must therefore stay in the order SH_BD, Ma_Thua, Ma_Xa; the "@" names are ignored.
            cmd = new OleDbCommand(sql, ObjConn.oConnect);
            cmd.Parameters.AddWithValue("@SH_BD", MaGCN);
            cmd.Parameters.AddWithValue("@Ma_Thua", SoPhatHanhGCN);
            cmd.Parameters.AddWithValue("@Ma_Xa", GlobalDefining.strMaXa);
            // dr is a shared field, and the finally block closes it. Only the first matching row
            // is used. If no row matches, every control keeps what InitializeData gave it.
            dr = cmd.ExecuteReader();
            String oMaDoiTuong = "";
            // One helper instance serves all the code and name lookups below. Each of its calls
            // gets the already open connection.
            if (dr.Read())
            {
                LIS.W.FrmSao1Giay102tn frm = new LIS.W.FrmSao1Giay102tn();
                // The label text comes from the FrmSao1Giay102tn helper and the fields, not from
                // the query parameters.
                lblThongTinMaHoSo.Text = "Mã thửa đất: " + frm.GetHoSoMaMaHoSo(BanDoQuyHoach, ThuaQuyHoach);
                lblHoSo.Text = "Hồ sơ quét thửa đất số:   " + ThuaQuyHoach + " (" + BanDoQuyHoach + ")";
                labelThuaSo.Text = "Tờ bản đồ số: " + BanDoQuyHoach + ", thửa đất số: " + ThuaQuyHoach;
                label102.Text = "Tờ số: " + BanDoQuyHoach + ", thửa đất số: " + ThuaQuyHoach;
                cboLoaiThua.SelectedValue = dr["LoaiDon"].ToString();


                txtDienTich.Text = dr["Dien_Tich"].ToString();
                txtDienTichPhapLy.Text = dr["DienTichPhapLy"].ToString();
                oMaDoiTuong = dr["Ma_MDSD"].ToString();
                txtNguonGoc.Text = dr["NguonGoc"].ToString();

                txtMauDSNguoiSD.Text = dr["Ma_MDSD"].ToString();
                txtMuQuyHoach.Text = dr["MDSDQuyHoach"].ToString();
                txtMuKiemKe.Text = dr["MDSDKiemKe"].ToString();
                txtMuChiTiet.Text = dr["MDSDChiTiet"].ToString();
                txtMDSDCu.Text = dr["MDSDCu"].ToString();
                txtToCu.Text = dr["ToCu"].ToString();
                txtThuaCu.Text = dr["ThuaCu"].ToString();
                txtThuaSo.Text = dr["ThuaSo"].ToString();


                txtDienTichCu.Text = dr["DienTichCu"].ToString();
                txtHanSuDung.Text = dr["HanSuDung"].ToString();
                txtNguonGocTat.Text = dr["NguonGocTat"].ToString();
                txtHanCheQSDD.Text = dr["HanCheQSDD"].ToString();
                txtHanCheQSDDLienKe.Text = dr["HanCheQSDThuaLienKe"].ToString();
                txtSoPhatHanhCu.Text = dr["SoPhatHanhCu"].ToString();
                txtSoVaoSoGCNCu.Text = dr["SoVaoSoGCNCu"].ToString();
                txtNgayCapCu.Text = dr["NgayCapCu"].ToString();
                txtNoiCapCu.Text = dr["CoQuanCapCu"].ToString();

                txtNamBDCu.Text = dr["NamThanhLapBDCu"].ToString();
                txtLyDo.Text = dr["LyDo"].ToString();
                txtGiayToKemTheo.Text = dr["GiayToKemTheo"].ToString();
                txtQuaTrinhThayDoi.Text = dr["QuaTrinhThayDoi"].ToString();
                txtNgayTrongQuaTrinhThayDoi.Text = dr["NgayThayDoiSuDungDat"].ToString();
                txtNgayDangKyLanDau.Text = dr["NgayDangKyLanDau"].ToString();
                txtNgayCapGCN.Text = dr["NgayCapGCN"].ToString();
                txtNgayVaoSoDiaChinh.Text = dr["NgayVaoSoDiaChinh"].ToString();
                txtSoPhatHanhGCN.Text = dr["SoPhatHanhGCN"].ToString();
                txtSoGCN.Text = dr["SoGCN"].ToString();
                txtNoiCapGCN.Text = dr["NoiCapGCN"].ToString();
                cboHTSoHuu.SelectedValue = dr["HinhThucSoHuu"].ToString();
                txtCanCuPhapLy.Text = dr["CanCuPhapLy"].ToString();

                txtThoiDiemBienDongSD.Text = dr["ThoiDiemBienDong"].ToString();
                txtThoiDiemSuDungDat.Text = dr["ThoiDiemSuDungDat"].ToString();

                txtGhiChu.Text = dr["GhiChu"].ToString();

                txtDienTichThoCu.Text = dr["DienTichThoCu"].ToString();
                txtHanSuDungCu.Text = dr["HanSuDungCu"].ToString();
                // Convert.ToBoolean(string) accepts only "True" or "False", ignoring case and
                // surrounding spaces. Any other text, including the empty string a null column
                // gives, throws FormatException. The finally block then runs, and hasLoaded stays
                // false.
                ckDuDieuKienCapGCN.Checked = System.Convert.ToBoolean(dr["DuDieuKienCapGiay"].ToString());
                ckDaDangKy.Checked = System.Convert.ToBoolean(dr["DaDangKy"].ToString());

                ckKhuDanCu.Checked = System.Convert.ToBoolean(dr["KhuDanCu"].ToString());
                txtPhanChuyenMuc.Text = dr["ChuyenMotPhanDT"].ToString();
                txtThuaCuTach.Text = dr["ThuaCuTach"].ToString();
                txtHanSuDungCu.Text = dr["HanSuDungCu"].ToString();
                txtTenNguoiSDCu.Text = dr["NguoiSDCu"].ToString();
                txtDiaChiCu.Text = dr["DiaChiCu"].ToString();
                txtDiaChiNha.Text = dr["DiaChiChuCu"].ToString();
                txtLyDoCu.Text = dr["ChuaDuDieuKien"].ToString();
                txtGiayToNguon.Text = dr["GiayToVeNguonGoc"].ToString();
                txtNghiaVuTaiChinh.Text = dr["NghiaVuTaiChinh"].ToString();
                // The stored commune code is shown as it is, and its name is looked up through the
                // helper. With no code, both boxes are cleared so that values from an earlier load
                // do not remain.
                if (dr["Dia_Danh"].ToString() != string.Empty)
                {
                    txtMaXaCu.Text = dr["Dia_Danh"].ToString();
                    txtTenXaCu.Text = frm.GetTenXa(ObjConn.oConnect, dr["Dia_Danh"].ToString());
                }
                else
                {
                    txtTenXaCu.Text = string.Empty;
                    txtMaXaCu.Text = string.Empty;
                }
                // The change code is always shown. The combo is moved only when the lookup returns
                // a non-empty name, so an unknown code leaves the combo's selection as it was.
                if (dr["KyHieuBienDong"].ToString() != string.Empty)
                {
                    txtMaBienDong.Text = dr["KyHieuBienDong"].ToString();
                    string tenbiendong = frm.GetTenBienDong(ObjConn.oConnect, dr["KyHieuBienDong"].ToString());
                    if (tenbiendong != "")
                    {
                        cboTenBienDong.SelectedValue = tenbiendong;
                    }
                }
                else
                {
                    txtMaBienDong.Text = string.Empty;
                    cboTenBienDong.Text = string.Empty;
                }
                // With no MSLoaiGCN value, cboLoaiGCN is left untouched, unlike most other combos
                // here, which are cleared.
                if (dr["MSLoaiGCN"].ToString() != string.Empty)
                {
                    cboLoaiGCN.SelectedValue = dr["MSLoaiGCN"].ToString();
                }
                // Both "1" and "-1" count as set. Any other text, such as "0" or an empty string,
                // clears the box.
                if (dr["TachHop"].ToString() == "1" || dr["TachHop"].ToString() == "-1")
                {
                    ckThuaTachHop.Checked = true;
                }
                else
                {
                    ckThuaTachHop.Checked = false;
                }
                // A stored barcode wins. If there is none, a template is built only when the
                // parcel is flagged as eligible for a certificate; otherwise the box is emptied.
                if (dr["MaVach"].ToString() != string.Empty)
                {
                    txtMaVach.Text = dr["MaVach"].ToString();
                }
                else
                {
                    if (ckDuDieuKienCapGCN.Checked == true)
                    {
                        // The template takes the last two digits of the current year's four-digit
                        // string and adds six 'x' characters. Example: province code "AB", commune
                        // "12345" and year string "YYYY" give "AB12345YYxxxxxx".
                        DateTime d1 = DateTime.Now;
                        // The province prefix is left out only when Global_KhuVuc is "1" and the
                        // issuing place, trimmed, is exactly "CH". Every other combination
                        // includes it.
                        if (Global_KhuVuc == "1")
                        {
                            if (txtNoiCapGCN.Text.Trim() == "CH")
                            {
                                txtMaVach.Text = GlobalDefining.strMaXa + d1.Year.ToString().Substring(2) + "xxxxxx";
                            }
                            else
                            {
                                txtMaVach.Text = GlobalDefining.strMaTinh + GlobalDefining.strMaXa + d1.Year.ToString().Substring(2) + "xxxxxx";
                            }
                        }
                        else
                        {
                            txtMaVach.Text = GlobalDefining.strMaTinh + GlobalDefining.strMaXa + d1.Year.ToString().Substring(2) + "xxxxxx";
                        }
                    }
                    else
                    {
                        txtMaVach.Text = "";
                    }
                }
                if (dr["MSDotDangKy"].ToString() != string.Empty)
                {
                    cboMSDot.SelectedValue = dr["MSDotDangKy"].ToString();
                }
                else
                {
                    cboMSDot.SelectedIndex = -1;
                }
                // The barcode must already be settled above, because a missing original file
                // number is derived from txtMaVach.Text through GetSoHoSoGoc.
                if (dr["SoHoSoGoc"].ToString() != "")
                {
                    txtSoHoSoGoc.Text = dr["SoHoSoGoc"].ToString();

                }
                else
                {
                    txtSoHoSoGoc.Text = GetSoHoSoGoc(txtMaVach.Text);

                }
                // This first lookup uses the whole Ma_MDSD text. For a multi-purpose parcel, the
                // block below repeats it with only the first purpose.
                txtTenChuCu.Text = frm.GetChuDangQuanLyTheoMDSD(ObjConn.oConnect, txtMauDSNguoiSD.Text);
                cbDonViDoDac.SelectedValue = txtNguonGocTat.Text.Trim();

                isLoaded = true;

                // The secondary and extra purpose panels are hidden before the split logic runs. A
                // single-purpose parcel therefore never shows panels left visible by an earlier,
                // multi-purpose load.
                groupBox18.Visible = false;
                txtDTKD.Visible = false;
                chkThuaGoc1.Checked = false;
                chkThuaGoc1.Visible = true;
                txtThuaGoc1.Visible = true;

                group02.Visible = false;
                group02BoSung.Visible = false;
                panel2.Visible = false;
                ckHTSD2.Visible = false;
                panelRung.Visible = false;

                // Only purpose codes longer than three characters, and containing '+', are treated
                // as several purposes. A code like "A+B" (three characters) takes the
                // single-purpose path.
                if (oMaDoiTuong.Length > 3)
                {
                    int index = 0;
                    string S1 = "";
                    string S2 = "";
                    string S3 = "";
                    string H1 = "";
                    string H2 = "";
                    string H3 = "";
                    string Q1 = "";
                    string Q2 = "";
                    string Q3 = "";
                    string H5 = "";
                    string H0 = "";
                    string QQ1 = "";
                    string QQ2 = "";
                    string QQ3 = "";
                    string HH2 = "";
                    double dt = 0;
                    double dt02 = 0;
                    double dt2 = 0;
                    double dt3 = 0;
                    bool dk1 = false;
                    bool dk2 = false;
                    bool dk3 = false;
                    string dtsh = dr["SuDungChung"].ToString();
                    bool dtsh1 = true;
                    bool dtsh2 = false;
                    bool dtsh3 = false;
                    string HTSD = dr["MucDichChinh"].ToString();
                    // In the '+' branch, each related column is split on '+'. When a column has no
                    // '+', its first-part variable keeps the whole value and the later parts stay
                    // empty.
                    if (oMaDoiTuong.Contains('+') == true)
                    {
                        // index counts the purposes. Example: "A+B+C" gives S1 "A", S2 "B", S3 "C"
                        // and index 3. Parts after the third are ignored.
                        string[] arr = oMaDoiTuong.Split('+');
                        index = arr.Length;
                        if (arr.Length > 1)
                        {
                            S1 = arr[0];
                            S2 = arr[1];

                            if (arr.Length > 2)
                            {
                                S3 = arr[2];
                            }
                        }
                        H1 = dr["NguonGocTat"].ToString();
                        H2 = H1;
                        arr = H1.Split('+');
                        if (arr.Length > 1)
                        {
                            H2 = arr[0];
                            H3 = arr[1];
                            if (arr.Length > 2)
                                H5 = arr[2];
                        }

                        // The inventory purposes split the same way: QQ2 gets the first part, QQ3
                        // the second and HH2 the third.
                        QQ1 = dr["MDSDKiemKe"].ToString();
                        QQ2 = QQ1;
                        arr = QQ1.Split('+');
                        if (arr.Length > 1)
                        {
                            QQ2 = arr[0];
                            QQ3 = arr[1];
                            if (arr.Length > 2)
                                HH2 = arr[2];
                        }

                        // The planning purposes split the same way: Q2 gets the first part, Q3 the
                        // second and H0 the third.
                        Q1 = dr["MDSDQuyHoach"].ToString();
                        Q2 = Q1;
                        arr = Q1.Split('+');
                        if (arr.Length > 1)
                        {
                            Q2 = arr[0];
                            Q3 = arr[1];
                            if (arr.Length > 2)
                                H0 = arr[2];
                        }

                        // Shared-use flags come from SuDungChung, one per purpose. A part counts
                        // as true only if it is exactly "1" after trimming, and all three flags
                        // are read only when the column has a '+'.
                        arr = dtsh.Split('+');
                        if (arr.Length > 1)
                        {
                            if (arr[0].Trim() == "1")
                                dk1 = true;
                            if (arr[1].Trim() == "1")
                                dk2 = true;
                            if (arr.Length > 2)
                            {
                                if (arr[2].Trim() == "1")
                                    dk3 = true;
                            }
                        }

                        // In MucDichChinh, the first flag starts true and turns false only on "0".
                        // The second and third start false and turn true only on "1". Example:
                        // "1+0+1" gives true, false, true.
                        arr = HTSD.Split('+');
                        if (arr.Length > 1)
                        {
                            if (arr[0].Trim() == "0")
                                dtsh1 = false;
                            if (arr[1].Trim() == "1")
                                dtsh2 = true;
                            if (arr.Length > 2)
                            {
                                if (arr[2].Trim() == "1")
                                    dtsh3 = true;
                            }
                        }
                        // Splitting text that contains '+' always yields at least two parts, so
                        // this block runs whenever the '+' branch is taken.
                        if (index > 1)
                        {
                            group02.Visible = true;
                            groupBox18.Visible = true;
                            txtDTKD.Visible = true;
                            // TryParse sets its out value to 0 when the text does not parse, so a
                            // missing area counts as zero in the subtraction below.
                            bool kt = double.TryParse(dr["Dien_Tich"].ToString(), out dt);

                            double.TryParse(dr["DienTichTho"].ToString(), out dt02);
                            bool kx = double.TryParse(dr["DienTich2"].ToString(), out dt2);
                            // With two purposes, the second purpose's area is the total minus the
                            // residential area. Example: 500 and 200 give 300.
                            dt3 = dt - dt02;
                            // The primary controls, first filled with the whole '+' joined text,
                            // are now overwritten with the first part only. Residential columns
                            // supply the detail, term and origin.
                            txtMauDSNguoiSD.Text = S1;
                            txtMuKiemKe.Text = QQ2;
                            txtMuQuyHoach.Text = Q2;
                            txtMuChiTiet.Text = dr["MDSDDatO"].ToString();
                            txtHanSuDung.Text = dr["HanSuDungDatO"].ToString();
                            txtNguonGocTat.Text = dr["NguonGocDatO"].ToString();
                            ckDatSuDungChung.Checked = dk1;
                            ckSuDungChung.Checked = dtsh1;
                            txtDTKD.Text = dt02.ToString();
                            // The owner lookup and the survey unit combo are run again, because
                            // the first-purpose code and the origin text changed above.
                            txtTenChuCu.Text = frm.GetChuDangQuanLyTheoMDSD(ObjConn.oConnect, txtMauDSNguoiSD.Text);
                            cbDonViDoDac.SelectedValue = txtNguonGocTat.Text.Trim();
                            txtMuPhu1.Text = S2;
                            txtKiemKePhu1.Text = QQ3;
                            txtQuyHoachPhu1.Text = Q3;
                            txtMuPhuCT1.Text = dr["MDSDChiTiet"].ToString();
                            txtHanSuDungPhu1.Text = dr["HanSuDung"].ToString();
                            ckDatSuDungChung1.Checked = dk2;
                            ckHTSD1.Checked = dtsh2;
                            txtDienTichNhaO.Text = dt3.ToString();
                            txtNguonGocTao2.Text = dr["NguonGocTat"].ToString();
                            // A third purpose fills the extra panel and takes its own area out of
                            // the second purpose's share. Otherwise the extra panel is cleared so
                            // it holds no third purpose from an earlier load.
                            if (index > 2)
                            {
                                InitControl02BoSung();
                                txtMuPhu2.Text = S3;
                                txtMuKiemKePhu2.Text = HH2;
                                txtMuQuyHoachPhu2.Text = H0;
                                txtMuPhuChiTiet2.Text = dr["MDSDChiTiet2"].ToString();
                                ckDatSuDungChung2.Checked = dk3;
                                ckHTSD2.Checked = dtsh3;
                                // Example: total 500, residential 200, third purpose 120 leave 180
                                // for the second purpose, which overwrites the value written
                                // earlier.
                                dt3 = dt - dt02 - dt2;
                                txtDienTichNhaO.Text = dt3.ToString();
                                txtDienTichNhaO2.Text = dt2.ToString();
                                txtNguonGocTao2.Text = dr["NguonGocTat"].ToString();
                                txtNguonGocTao3.Text = dr["NguonGocTat2"].ToString();
                                txtHSDNhaO2.Text = dr["HanSuDung2"].ToString();
                            }
                            else
                            {
                                ClearControl02BoSung();
                            }

                        }
                    }
                }
                // The house and building columns below are read for every parcel, whether it has
                // one purpose or several.
                txtDiaChiThuaDat.Text = dr["DiaChiNha"].ToString();
                txtSoTang.Text = dr["SoTang"].ToString();
                txtSoHamTang.Text = dr["SoTangHam"].ToString();
                txtDienTichXayDung.Text = dr["DienTichXayDung"].ToString();
                txtDientichSan.Text = dr["DienTichSan"].ToString();
                txtHTSoHuuChung.Text = dr["HinhThucSoHuuChung"].ToString();
                txtHTSoHuuRieng.Text = dr["HinhThucSoHuuRieng"].ToString();
                cboCapHang.Text = dr["CapHang"].ToString();
                txtNamHoanThanh.Text = dr["NamHoanThanhXayDung"].ToString();
                cboThoiHanSoHuu.Text = dr["ThoiHanSoHuu"].ToString();
                txtThongTinThayDoi.Text = dr["ThongTinNhaThayDoi"].ToString();
                txtSoTangCu.Text = dr["SoTangCu"].ToString();
                txtDienTichXayDungCu.Text = dr["DienTichXayDungCu"].ToString();
                txtDienTichSanCu.Text = dr["DienTichSanCu"].ToString();
                txtHTSoHuuChungCu.Text = dr["HinhThucSoHuuChungCu"].ToString();
                txtHTSoHuuRiengCu.Text = dr["HinhThucSoHuuRiengCu"].ToString();
                txtCapHangNhaCu.Text = dr["CapHangCu"].ToString();
                txtNamHoanThanhCu.Text = dr["NamHoanThanhXayDungCu"].ToString();
                txtThoiHanSoHuuNhaCu.Text = dr["ThoiHanSoHuuCu"].ToString();
                // The stored house type is text. Its code comes from the helper and selects the
                // combo item, then Text is set back to the stored wording.
                if (dr["LoaiNha"].ToString() != string.Empty)
                {
                    txtMaLoaiNha.Text = frm.GetMaLoaiNha(ObjConn.oConnect, dr["LoaiNha"].ToString());
                    cboLoaiNha.SelectedValue = txtMaLoaiNha.Text;
                    cboLoaiNha.Text = dr["LoaiNha"].ToString();
                }
                else
                {
                    txtMaLoaiNha.Text = string.Empty;
                    cboLoaiNha.Text = string.Empty;
                }

                if (dr["KetCau"].ToString() != string.Empty)
                {
                    txtMKC.Text = frm.GetMaKetCauNha(ObjConn.oConnect, dr["KetCau"].ToString());
                    cboKetCau.SelectedValue = txtMKC.Text;
                    cboKetCau.Text = dr["KetCau"].ToString();
                }
                else
                {
                    txtMKC.Text = string.Empty;
                    cboKetCau.Text = string.Empty;
                }

                // For the former house type, the looked-up code goes through Int32.TryParse before
                // selection. Example: " 07" selects "7", and text that does not parse selects "0".
                if (dr["LoaiNhaCu"].ToString() != string.Empty)
                {
                    txtMaLoaiNhaCu.Text = frm.GetMaLoaiNha(ObjConn.oConnect, dr["LoaiNhaCu"].ToString());
                    int Ma = 0;
                    bool kt = Int32.TryParse(txtMaLoaiNhaCu.Text, out Ma);
                    cboLoaiNhaCu.SelectedValue = Ma.ToString();
                    cboLoaiNhaCu.Text = dr["LoaiNhaCu"].ToString();
                }
                else
                {
                    txtMaLoaiNhaCu.Text = string.Empty;
                    cboLoaiNhaCu.Text = string.Empty;
                }

                // The former structure follows the same pattern as the current one: look up the
                // code, select by code, then show the stored text.
                if (dr["KetCauCu"].ToString() != string.Empty)
                {
                    txtKCNCu.Text = frm.GetMaKetCauNha(ObjConn.oConnect, dr["KetCauCu"].ToString());
                    cboKetCauCu.SelectedValue = txtKCNCu.Text;
                    cboKetCauCu.Text = dr["KetCauCu"].ToString();
                }
                else
                {
                    txtKCNCu.Text = string.Empty;
                    cboKetCauCu.Text = string.Empty;
                }
                //<cay&rung>
                txtDienTichCoCay.Text = dr["DienTichCoCay"].ToString();
                txtLoaiCayGanVoi.Text = dr["LoaiCayGanVoiDat"].ToString();
                txtNguonGocTaoLapCay.Text = dr["NguonGocTaoLapCay"].ToString();
                txtThongTinCayTrenGCN.Text = dr["ThongTinCayTrenGCNCu"].ToString();
                txtThongTinCayCoThayDoi.Text = dr["ThongTinCayCoThayDoi"].ToString();
                txtDienTichCoRung.Text = dr["DienTichCoRung"].ToString();
                txtDienTichRungSanXuat.Text = dr["DienTichRungChung"].ToString();
                txtDienTichRungPhongHo.Text = dr["DienTichRungRieng"].ToString();
                txtThoiHanSoHuuRung.Text = dr["ThoiHanSoHuuRung"].ToString();
                txtHoSoGiaoRung.Text = dr["HoSoGiaoRung"].ToString();
                txtNguonVonTrongRung.Text = dr["NguonVonTrongRung"].ToString();
                txtThongTinRungTrenGCN.Text = dr["ThongTinRungTrenGCNCu"].ToString();
                txtThongTinRungCoThayDoi.Text = dr["ThongTinRungCoThayDoi"].ToString();
                txtDienTichCoRung.Text = dr["DienTichCoRung"].ToString();
                // These three flags use Convert.ToBoolean, with the same "True"/"False" rule and
                // the same exception on any other text, as the earlier checkboxes.
                ckRungTuTrong.Checked = Convert.ToBoolean(dr["TuTrongRung"].ToString());
                ckRungNhaNuoc.Checked = Convert.ToBoolean(dr["NhaNuocGiaoKTT"].ToString());
                ckRungDuocChuyenQuyen.Checked = Convert.ToBoolean(dr["NhanChuyenQuyen"].ToString());

                // With no forest status code, the selection is cleared with index -1 rather than
                // left at a previous value.
                if (dr["MSTrangThaiRung"].ToString() != string.Empty)
                {
                    cboTrangThaiRung.SelectedValue = dr["MSTrangThaiRung"].ToString();

                }
                else
                {
                    cboTrangThaiRung.SelectedIndex = -1;
                }
                //</cay&rung>
                LoadGhiChuNha(MaGCN, SoPhatHanhGCN);
                // The house notes and the certificate lines load inside the try, before the
                // finally block closes the shared reader and connection.
                LoadMinoGCNLines();
            }
            }
            finally
            {
                // Cleanup order: dispose the command, close the reader if one was created, then
                // close the shared connection. It runs whether a row was found, none was found, or
                // an exception was thrown.
                cmd.Dispose();
                if (dr != null)
                    dr.Close();
                ObjConn.oConnect.Close();
            }
            // This line runs only when no exception escaped the try block, including when no row
            // matched.
            hasLoaded = true;

        }
    }
}
