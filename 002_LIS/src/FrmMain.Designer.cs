using System;
using System.Drawing;
using System.Windows.Forms;

namespace LIS
{
    public partial class FrmMain
    {
        // One tab host under the names the pieces give it, and one close handler under theirs.
        private MdiTabControl.TabControl tabMain, tabControl1, tbTabbedMDIManager1, tabControl;
        private FormClosedEventHandler fFrm_FormClosed, fForm_FormClosed, ActivateClosedForm, SomeForm_FormClosed, fDotDangKy_FormClosed;

        // The screens the handlers keep open, each under the name its piece uses.
        private FrmChuaDangKy fChuaDangKy;
        private FrmDangKy fDangKy;
        private FrmDanhSachChuaNopDon fXLCTN;
        private frmDanhSachCongKhaiDDKCG fDSDDKCG2 { get => fCongKhaiDDKCG; set => fCongKhaiDDKCG = value; }
        private FrmDongBoLisSDE fDongBoLisSDE;
        private frmCapNhatMaVachSoVaoSo fCapNhatMaVachSoVaoSo;
        private frmCapNhatMucDichChiTiet fCapNhatMucDichChiTiet;
        private frmCapNhatThongTinTuExcel2 fCapNhatThongTinTuExcel { get => fCapNhatThongTinTuExcel2; set => fCapNhatThongTinTuExcel2 = value; }
        private frmCapNhatThongTinTuExcel2 fCapNhatThongTinTuExcel2;
        private frmCapNhatThongTinTuExcel3 fCapNhatThongTinTuExcel3;
        private frmCapNhatThongTinTuMellaza fCapNhatThongTinTuMellaza;
        private frmCapNhatTuSoMucKe fCapNhatTuSoMucKe;
        private frmCapNhatTuVietMap cFrmCapNhatTuVietMap;
        private frmChiTietTaiLieuDoDac fTMCGCN;
        private frmChuyenVaoVietMap cFrmChuyenVaoVietMap;
        private frmDSXetDuyet fDSXetDuyet;
        private frmDanhSachChuaDuDieuKienCapGiay fDSCDDKCG;
        private frmDanhSachCongKhaiChuaDDKCG fDSCDDKCG2 { get => fCongKhaiCDDKCG; set => fCongKhaiCDDKCG = value; }
        private frmDanhSachChuaNhapDiaChiDat fDanhSachChuaNhapDiaChiDat;
        private frmDanhSachCongKhaiChuaDDKCG fCongKhaiCDDKCG;
        private frmDanhSachCongKhaiDDKCG fCongKhaiDDKCG;
        private frmDanhSachDeNghiCapDoiBienDong fFormDSDC;
        private frmDanhSachDuDieuKienCapGiay fDSDDKCG;
        private frmDanhSachNopDon fXLDNCGCN;
        private frmDanhSachThuaDaInGCN cFrmDanhSachThuaDaInGCN;
        private FrmDongBoLisSDE fDongBoSHP { get => fDongBoLisSDE; set => fDongBoLisSDE = value; }
        private frmDotDangKy fDotDangKy;
        private frmViLis fELis { get => fViLis; set => fViLis = value; }
        private frmExportThongTinHoSoQuet fExportThongTinHoSoQuet;
        private frmGopChuCungCMND cFrmGopChuCungCMND;
        private frmImportThongTinHoSoQuet fImportThongTinHoSoQuet;
        private frmKTMaVach fKTMaVach;
        private frmKTNhapGioiTinhChu fKTNhapGioiTinhChu;
        private frmKTTrungCMND cfrmKTTrungCMND;
        private frmKetQuaCapGiay cFrmKetQuaCapGiay;
        private frmKiemTraNguonGoc fKiemTraNguonGoc;
        private frmKiemTraThongTinChu fKiemTraThongTinChu;
        private frmUViLIS fKiemTraViLis { get => fUViLIS; set => fUViLIS = value; }
        private frmUViLIS fKiemTraViLis2 { get => fUViLIS; set => fUViLIS = value; }
        private frmLayThongTinTuViLis fLayThongTinTuELis { get => fLayThongTinTuViLis; set => fLayThongTinTuViLis = value; }
        private frmLayThongTinTuBanDo fLayThongTinTuBanDo;
        private frmLayThongTinTuExcel fLayThongTinTuExcel;
        private frmLayThongTinTuLandData fLayThongTinTuLandData;
        private frmLayThongTinTuPMObteRix fLayThongTinTuPMObteRix;
        private frmLayThongTinTuPhanMemKhac cFrmLayThongTinTuPhanMemKhac;
        private frmLayThongTinTuSoMucKe fLayThongTinTuSoMucKe;
        private frmLayThongTinTuPhanMemKhac fLayThongTinTuSouthLIS { get => cFrmLayThongTinTuPhanMemKhac; set => cFrmLayThongTinTuPhanMemKhac = value; }
        private frmLayThongTinTuViLis fLayThongTinTuViLis;
        private frmLayThongTinTuViLis fLayThongTinTuViLis2 { get => fLayThongTinTuViLis; set => fLayThongTinTuViLis = value; }
        private frmLayThongTinTuVietMap cFrmLayThongTinTuVietMap;
        private frmLayThongTinTuXML fLayThongTinTuXML;
        private frmLayThongTinTugCadas cFrmLayThongTinTugCadas;
        private frmLietKeDiaDanh fLietKeDiaDanh;
        private frmReadFileNameHoSoQuet fReadFileNameHoSoQuet;
        private frmSaiCCCD fSaiCCCD;
        private frmSaiCMND fSaiCMND;
        private frmSaiDiaChiDat fSaiDiaChiDat;
        private frmSaiDienTichHoacMucDich fSaiDienTichHoacMucDich;
        private frmSaiDoiTuongSDQL fSaiDoiTuongSDQL;
        private frmSaiMucDichSuDung fSaiMucDichSuDung;
        private frmSapXep fSapXep;
        private frmSoSanhThuocTinhVaVietMap cFrmSoSanhThuocTinhVaVietMap;
        private frmSoSanhgCadas cFrmSoSanhgCadas;
        private frmThongKeDatDai fTKDD;
        private frmThongTinDanToc fThongTinDanToc;
        private frmThongTinHoSoQuet fThongTinHoSoQuet;
        private frmThongTinToBanDoVaThuaDat fTHTTDD;
        private frmThongTinTongHopToThua fTHTT;
        private frmTongHopTuNhieuMay fTongHopTuNhieuMay;
        private frmUViLIS fUViLIS;
        private frmViLis fViLis;
        private frmViLisExcel fViLisExcel;
        private frmXetDuyetDonDangKy fXetDuyetHuyDonDangKy;
        private frmXoaHoSoQuet fXoaHoSoQuet;
        private frmXoaHoSoQuet fXoaDuLieuHoSoQuet { get => fXoaHoSoQuet; set => fXoaHoSoQuet = value; }
        private frmUViLIS fELis2ELis { get => fUViLIS; set => fUViLIS = value; }
        private frmgCadas cFrmgCadas;

        /// <summary>OPEN_FROM_DIADANH 2: the registered-owner screen.</summary>
        private void showTrans2_Click(object sender, EventArgs e)
        {
            chuaDangKyToolStripMenuItem_Click(sender, e);
        }

        /// <summary>OPEN_FROM_DIADANH 3: the map sheet and parcel screen.</summary>
        private void showTrans3_Click(object sender, EventArgs e)
        {
            tsTHTTDD_Click(sender, e);
        }

        private static ToolStripMenuItem M(string text, EventHandler click, params ToolStripItem[] items)
        {
            ToolStripMenuItem m = new ToolStripMenuItem(text, null, click);
            m.DropDownItems.AddRange(items);
            return m;
        }

        private void InitializeComponent()
        {
            fFrm_FormClosed = fForm_FormClosed = ActivateClosedForm = SomeForm_FormClosed = fDotDangKy_FormClosed = _FormClosed;
            tabMain = tabControl1 = tbTabbedMDIManager1 = tabControl = MdiTabControl = new MdiTabControl.TabControl();
            tabControl1.Size = Size.Empty;
            tabControl1.GetTabRegion += tabControl1_GetTabRegion;
            mainMenu = new MenuStrip();
            mainMenu.Items.AddRange(new ToolStripItem[] {
                menuFile = M("Hệ thống", null,
                    showTrans1Button = M("Chọn xã (phường, thị trấn)", showTrans1Button_Click),
                    menuItem21 = M("Liệt kê địa danh", lietKeDiaDanhToolStripMenuItem_Click),
                    menuItem4 = new ToolStripSeparator(),
                    menuItem2 = M("Sao lưu dữ liệu", menuItem2_Click),
                    menuItem3 = M("Xóa dữ liệu", menuItem3_Click),
                    menuItem8 = new ToolStripSeparator(),
                    menuItem52 = M("Vị trí hồ sơ quét (CesImages)", viTriHoSoQuetMenuItem_Click),
                    menuItem11 = M("Hỗ trợ lập hồ sơ (MellazaImages)", mnuHoTroLapHoSo_Click),
                    menuItem14 = new ToolStripSeparator(),
                    menuItem6 = M("Hướng dẫn sử dụng", btnHelp_Click),
                    menuItem7 = M("Thông tin cập nhật", mnuThongTinCapNhat_Click),
                    menuItem9 = M("Giới thiệu", btnVeHoSo_Click),
                    menuItem27 = new ToolStripSeparator(),
                    menuItem17 = M("Thoát", btnMenuThoat_Click)),
                menuItem1 = M("Danh mục", null,
                    menuItem36 = M("Dân tộc", danToc_Click),
                    menuItem31 = M("Đối tượng sử dụng", dTSD_Click),
                    menuItem39 = M("Mục đích sử dụng (loại đất)", mDSD_Click),
                    menuItem40 = M("Nguồn gốc sử dụng", nguonGoc_Click),
                    menuItem47 = M("Loại biến động", lBD_Click),
                    menuItem43 = M("Loại giấy chứng nhận", lGCN_Click),
                    menuItem24 = M("Trạng thái rừng", tTR_Click),
                    menuItem46 = new ToolStripSeparator(),
                    menuItem60 = M("Tỉnh, thành phố", tmenuNhapTinhThanh_Click),
                    menuItem25 = M("Huyện, quận", cmdLoaiNguoiCap_Click),
                    menuItem22 = M("Xã, phường, thị trấn", cmdLoaiDoiTuong_Click),
                    menuItem18 = M("Khu phố, địa danh", btnToBanDo_Click),
                    menuItem35 = new ToolStripSeparator(),
                    menuItem19 = M("Loại nhà", cboLoaiNha_Click),
                    menuItem37 = M("Loại kết cấu", cboLoaiKetCau_Click),
                    menuItem38 = M("Loại tài liệu đo đạc", tmenuNhapLoaiTaiLieuDo_Click),
                    menuItem44 = M("Đơn vị đo vẽ", tmenuNhapDonViDo_Click),
                    menuItem45 = M("Đơn vị kiểm định", tmenuNhapDonViKiemDinh_Click),
                    menuItem41 = M("Loại quyết định", tmenuNhapLoaiQuyetDinh_Click),
                    menuItem26 = M("Đơn vị cấp giấy", cboIDCapNhatCapGiay_Click),
                    menuItem28 = M("Đợt đăng ký", tmenuNhapDotDK_Click)),
                showDangKyToolStripMenuItem = M("Đăng ký", null,
                    showDangKy = M("Đã đăng ký", chuaDangKyToolStripMenuItem_Click),
                    showChuaDangKy = M("Chưa đăng ký", showBTN4_Click),
                    MENUITEM2 = new ToolStripSeparator(),
                    showThongTinToBanDo = M("Thông tin tờ bản đồ và thửa đất", tsTHTTDD_Click),
                    showChiTietTaiLieuDoDac = M("Chi tiết tài liệu đo đạc", tsTMCGCN_Click),
                    showTongHopToThua = M("Thông tin tổng hợp tờ, thửa", tsTHTT_Click),
                    menuItem29 = M("Đơn đăng ký", btnDonDangKy_Click),
                    menuItem70 = new ToolStripSeparator(),
                    showDanhSachDaNopDon = M("Danh sách đã nộp đơn", tsDatCapGCN_Click),
                    showDanhSachChuaNopDon = M("Danh sách chưa nộp đơn", tsChuaDatCapGCN_Click),
                    showDanhSachDeNghiCapDoiBienDong = M("Danh sách đề nghị cấp đổi, biến động", tsDatBDCG_Click),
                    menuItem13 = new ToolStripSeparator(),
                    showXetDuyet = M("Xét duyệt đơn đăng ký", tsThuLyDo_Click),
                    showDSXetDuyet = M("Danh sách xét duyệt", tsDSXetDuyet_Click),
                    ToolStripSeparator11 = new ToolStripSeparator(),
                    menuItem30 = M("Danh sách đủ điều kiện cấp giấy", tsDSDuDKCG_Click),
                    showDanhSachDuDieuKienCapGiay2 = M("Danh sách đủ điều kiện cấp giấy (mẫu 2)", tsCongkhai02_Click),
                    showDanhSachCongKhaiDDKCG = M("Công khai danh sách đủ điều kiện cấp giấy", tsCongKhaiCG_Click),
                    menuItem63 = new ToolStripSeparator(),
                    menuItem32 = M("Danh sách chưa đủ điều kiện cấp giấy", tsDSChuaDDKCG_Click),
                    showDanhSachChuaDuDieuKienCapGiay2 = M("Danh sách chưa đủ điều kiện cấp giấy (mẫu 2)", tsCongkhaiChua02_Click),
                    showDanhSachCongKhaiChuaDDKCG = M("Công khai danh sách chưa đủ điều kiện cấp giấy", tsCongKhaiXL_Click),
                    menuItem64 = new ToolStripSeparator(),
                    showKetQuaCapGiay = M("Kết quả cấp giấy", mnuKiemTraDuLieu_Click),
                    showDanhSachThuaCapGiayDientu = M("Danh sách thửa đã in giấy chứng nhận", mnugChoDanhSachThuaDaInGCN_Click),
                    menuItem33 = M("Giấy chứng nhận", btnThongTinGCN_Click),
                    menuItem57 = new ToolStripSeparator(),
                    showCacBieuVaPhuLucKhac = M("Các biểu và phụ lục khác", cmdCacBieuVaPhuLucKhac_Click),
                    mnu_701 = M("Thống kê đất đai", tgtTKDD_Click),
                    MenuItemSapXep = M("Sắp xếp danh sách", sapXepDanhSach_Click)),
                mnu_9 = M("Sổ sách", null,
                    MenuSoDiaChinh = M("Sổ địa chính", btnSoDiaChinh_Click),
                    mnu_4 = M("Sổ địa chính điện tử", btnSoDiaChinhDienTu_Click),
                    mnu_8 = M("Sổ địa chính điện tử (mẫu 2)", btnSoDiaChinhDienTu2_Click),
                    mnU_7 = M("Sổ địa chính theo thôn, ấp", btnSoDiaChinhTheoThonAp_Click),
                    menuItem50 = new ToolStripSeparator(),
                    menuItem48 = M("Sổ mục kê", btnSoMucKe_Click),
                    menuItem49 = M("Sổ mục kê tạm", btnSoMucKeTam_Click),
                    MENUITEM83 = M("Thông tin chung mục kê, địa chính", btnCapSoMoi_Click),
                    MENUITEM5 = M("Sổ dã ngoại", btnSoDaNgoai_Click),
                    menuItem12 = new ToolStripSeparator(),
                    MENUITEM51 = M("Nhập số phát hành theo tờ bản đồ", btnNhapSoPhatHanhTheoToBanDo_Click),
                    MENUITEM53 = M("Nhập số phát hành theo địa danh", btnNhapSoPhatHanhTheoDiaDanh_Click),
                    MENUITEM1 = M("Xuất GML, XML", btnGML_Click)),
                menuItem67 = M("Nhập dữ liệu", null,
                    menuItem54 = M("Lấy thông tin từ bản đồ", layThongTinTuViDTo_Click),
                    menuItem14_13 = M("Lấy thông tin từ XML", layThongTinTuXML_Click),
                    MENUITEM127 = M("Lấy thông tin từ Excel", layThongTinTuExcel_Click),
                    MENUITEM116 = M("Lấy thông tin từ LandData", layThongTinTuLandData_Click),
                    MENUITEM125 = M("Lấy thông tin từ phần mềm ObteRix", layThongTinTuViPhuTrach_Click),
                    MENUITEM73 = M("Lấy thông tin từ sổ mục kê", layThongTinTuMucKe_Click),
                    menuItem55 = M("Lấy thông tin từ phần mềm khác", mnuLayThongTinTuPhanMemKhac_Click),
                    MENUITEM130 = M("Tổng hợp dữ liệu từ nhiều máy", MENUITEM130_Click),
                    menuItem15 = new ToolStripSeparator(),
                    MENUITEM138 = M("Cập nhật thông tin từ Excel", capNhatThongTinTuExcel_Click),
                    MENUITEM139 = M("Cập nhật thông tin từ Excel (mẫu 2)", tmenuCapNhatExcel2_Click),
                    showCapNhatThongTinTuExcel3 = M("Cập nhật thông tin từ Excel (mẫu 3)", tmenuCapNhatExcel3_Click),
                    MENUITEM140 = M("Cập nhật từ sổ mục kê", capNhatTuSoMucKe_Click),
                    showCapNhatThongTinTuMellaZa = M("Cập nhật thông tin từ Mellaza", capNhatThongTinTuMellazaToolStripMenuItem_Click),
                    MenuMaVachSoVaoSo = M("Cập nhật mã vạch, số vào sổ", tmenuCapNhatMaVach_Click)),
                menuItem14_ = M("Phần mềm khác", null,
                    menuItem14_1 = M("Lấy thông tin từ ViLis", layThongTinViLis_Click),
                    menuItem14_2 = M("Lấy thông tin từ ViLis (mẫu 2)", layThongTinViLis2_Click),
                    menuItem14_3 = M("ViLis", menuItem14_3_Click),
                    menuItem14_4 = M("ViLis - Excel", menuItem14_4_Click),
                    menuItem14_5 = M("UViLIS", menuItem14_5_Click),
                    menuItem14_6 = M("Kiểm tra ViLis", menuItem14_6_Click),
                    menuItem14_7 = M("Kiểm tra ViLis (mẫu 2)", menuItem14_7_Click),
                    menuItem14_8 = M("Xóa hồ sơ quét ViLIS", menuItem14_8_Click),
                    menuItem65 = new ToolStripSeparator(),
                    menuItem14_9 = M("Lấy thông tin từ eLIS", menuItem14_9_Click),
                    menuItem14_10 = M("eLIS", menuItem14_10_Click),
                    menuItem14_11 = M("eLIS sang eLIS", menuItem14_11_Click),
                    menuItem14_12 = M("Lấy thông tin từ SouthLIS", menuItem14_12_Click),
                    menuItem14_14 = M("Đồng bộ LIS - SDE", menuItem14_14_Click),
                    menuItem14_15 = M("Đồng bộ SHP", menuItem14_15_Click),
                    menuItem66 = new ToolStripSeparator(),
                    menuItem14_16 = M("Lấy thông tin từ gCadas", taoCadas_mnugCadas_Click),
                    menuItem14_17 = M("So sánh gCadas", mnugSosanhgCADAS_Click),
                    menuItem14_18 = M("Tra cứu gCadas", mnugTraCuu_Click),
                    menuItem71 = new ToolStripSeparator(),
                    menuItem14_19 = M("Lấy thông tin từ VietMap", taoVLA_Vmap_mnu_Click),
                    menuItem14_20 = M("So sánh thuộc tính và VietMap", taoVmap_mnuSosanhThuoctinh_Click),
                    menuItem14_21 = M("Cập nhật từ VietMap", taoVMap_mnuCapNhap_Click),
                    MENUITEM98 = M("Chuyển vào VietMap", taoVMap_mnu_Click)),
                MENUITEM150 = M("Kiểm tra", null,
                    showKiemTraThongTinChu = M("Kiểm tra thông tin chủ", ktThongTinChuMenuItem_Click),
                    menuItem78 = M("Kiểm tra nhập giới tính chủ", ktraGioiTinhMenuItem_Click),
                    showSaiHoacTrungCMND = M("Sai số CMND", saiSoCMNDMenuItem_Click),
                    menuItem79 = M("Sai thông tin CMND, CCCD", saiSoThongTinCMNDCCCDMenuItem_Click),
                    showThongTinTrungCMND = M("Kiểm tra trùng CMND", mnuKTTrungCMND_Click),
                    menuItem80 = M("Gộp chủ cùng CMND", mnugCho_Click),
                    MenuThongTinDanToc = M("Thông tin dân tộc", thôngTinDânTộcMenuItem_Click),
                    menuItem72 = new ToolStripSeparator(),
                    menuItem81 = M("Sai mục đích sử dụng", saiMucDichSuDung_Click),
                    menuItem82 = M("Sai diện tích hoặc mục đích", sai_DTMD_Click),
                    menuItem84 = M("Kiểm tra nguồn gốc", menuItem84_Click),
                    menuItem85 = M("Kiểm tra mã vạch", menuItem85_Click),
                    menuItem87 = M("Cập nhật mục đích chi tiết", menuItem87_Click),
                    menuItem90 = M("Danh sách chưa nhập địa chỉ đất", menuItem90_Click),
                    menuItem91 = M("Sai địa chỉ đất", tsmSaiDiaChiDat_Click),
                    menuItem94 = M("Sai đối tượng sử dụng, quản lý", phamViSDQLTbTSDToolStripMenuItem_Click),
                    menuItem95 = M("Thửa đất chưa có chủ sử dụng", saiThuaDatChuaCoChuSuDungTaoCChuchoToolStripMenuItem_Click)),
                menuItem96 = M("Hồ sơ quét", null,
                    menuItem5 = M("Xuất thông tin hồ sơ quét", tHÔNGTINHỒSƠQUÉTToolStripMenuItem_Click),
                    menuItem10 = M("Đọc tên file hồ sơ quét", khoáGiaoDịchMenuItem_Click),
                    showTrans1 = M("Cập nhật hồ sơ quét", cậpNhậtHồSơQuétToolStripMenuItem_Click),
                    showTrans2Button = M("Nhập thông tin hồ sơ quét", tmenuImportHoSoQuet_Click),
                    mnuXoaHoSoQuet = M("Xóa dữ liệu hồ sơ quét", tmenuXoaDuLieuHoSoQuet_Click)) });
            showDangKyToolStripMenuItem.Visible = false;
            StatusStrip1 = new StatusStrip();
            StatusStrip1.Items.AddRange(new ToolStripItem[] {
                StatuPaneDate = new ToolStripStatusLabel(DateTime.Now.ToString("dd/MM/yyyy")),
                statuPaneTin1 = new ToolStripStatusLabel { Spring = true },
                StatusPaneTime = new ToolStripStatusLabel(DateTime.Now.ToString("HH:mm")) });
            Controls.AddRange(new Control[] { tabControl1, StatusStrip1, mainMenu });
            MainMenuStrip = mainMenu;
            ClientSize = new Size(1000, 700);
            WindowState = FormWindowState.Maximized;
        }
    }
}
