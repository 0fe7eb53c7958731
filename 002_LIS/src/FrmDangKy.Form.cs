/*
 * Builds the registration form's whole layout in code and declares the state its other pieces
 * share. The fields hold the database helper, the Word automation objects, OleDb command/reader
 * pairs, the chosen owner, sheet and parcel, and every control. The read-only properties below
 * hand out the same objects under other names, so a change made through any alias reaches the one
 * underlying control. InitializeComponent creates the controls, adds them to two flow panels in
 * display order and attaches the handlers, so every control field stays null until it has run.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using LIS.Components;
using static LIS.FormLayout;

namespace LIS
{
    // Designer of the built copy: the controls its pieces use, each declared once under the name
    // FrmDangKy.cs gives it, and the fields the pieces share.
    public partial class FrmDangKy
    {
        /// <summary>
        /// Static, so there is one slot for the whole program rather than one per form instance.
        /// </summary>
        public static FrmDangKy fFrmDangKy;
        private ProcessData oProcessData;
        /// <summary>
        /// These reference fields start as null. The sTen… and sDiaChiXa properties below turn a
        /// null name or address into "" for callers.
        /// </summary>
        private string strSQL, strTenDonVi, strTenXa, strTenHuyen, strTenTinh, strTenCoQuan, strXa, strChucVu, strDiaChi, strMaTinh, strMaHuyen, _MaDTSD;
        private object oMissing, btThemCSD_Old, _PictureChuSuDung;
        private bool bShowAll, bChanged, bDaCoThua;
        private DsDangKy dsDangKy;
        private System.Data.DataTable dtDangKy, dtTemplate;
        private OleDbCommand command, oCommand;
        private OleDbDataReader reader, oReader;
        private Microsoft.Office.Interop.Word.Application oWordApp;
        private Microsoft.Office.Interop.Word.Document oWordDoc;
        /// <summary>
        /// Kept as object so they can be passed by ref to Word interop methods, whose optional
        /// arguments are typed object. oDoNotSave holds a boxed false.
        /// </summary>
        private object oMissingValue = System.Reflection.Missing.Value, oDoNotSave = false;
        private int nLoaiChu;
        /// <summary>
        /// sPhanHieuXa is the only string here that starts as ""; the others start null.
        /// </summary>
        private string sSQL, strQuery, strMaDTSD, sPhanHieuXa = "";
        // Owner, sheet and parcel in use; empty while none is chosen.
        private string sMaCSD = string.Empty, strSoTo = string.Empty, strSoThua = string.Empty;

        private ComboBox cboDoiTuongSuDung1, cboDoiTuongSuDung2, cboDanToc1, cboDanToc2, cboDiaDanh1, cboDiaDanh2, cboDiaDanh3;
        private ComboBox cboLoaiDat1, cboLoaiDat2, cboLoaiDat3, cboNguonGoc1, cboNguonGoc2, cboNguonGoc3, cboLoaiDon, cboLoaiGCN;
        private ComboBox cboLoaiBienDong1, cboLoaiBienDong2, cboHinhThucSoHuu, cboDotDangKy, cboLoaiNha1, cboLoaiNha2, cboKetCau1, cboKetCau2;
        private ComboBox cboLoaiQuyetDinh, cboNguoiDung1, cboNguoiDung2, cboTaiLieuDoDac, cboDonViDoVe, cboCoQuanKiemDinh, cboTrangThaiRung;
        /// <summary>
        /// The opaque combo name stands as it is. It is added to the owner panel with no caption.
        /// </summary>
        private ComboBox cboLocThon, cboDiaChi, cboDiaChi_CQ, cboLoaiGiayTo1, cboLoaiGiayTo2, cboLoaiGiayToTC, cc868897c68935615ee7d1046b8a15905, cboLoaiHoSo;
        private TextBox txtPaperPath, txtLyDoThem, txtImageFilename, txtNgayCap, txtToBanDoCu, txtSoThuaCu, txtSoGiayChungNhan;
        private TextBox txtSoVaoSo, txtSoVaoSoCu, txtNgayVaoSoCu, txtSoPhatHanh;
        private TextBox txtMaDTSD, txtMaChuSD, txtHoCSD, txtTenChuSD, txtCMND, txtNgayCapCMND, txtCapTai, txtNamSinhCSD;
        private TextBox txtSoHoKhau, txtNgayCapHoKhau, txtDiaChiCSD, txtHoTenVC, txtDiaChiVC, txtNamSinhVC, txtCMNDVC, txtNgayCapVC;
        private TextBox txtCapTaiVC, txtSoNhaCSD, txtTenToChuc, txtQuocTichCSD, txtNgheNghiep, txtQuocTichVC, txtNamMatCSD, txtNamMatVC;
        private TextBox txtDienThoai, txtMaDTSDTC, txtSoGiayToTC, txtNgayCapTC, txtCapTaiTC, txtDiaChiTC, txtSoNhaTC, txtDienThoaiTC;
        private TextBox txtTimHo, txtTimTen, txtTimToBD, txtTimThuaSo, txtTimToCu, txtTimThuaCu, txtTimSoPhatHanh, txtHoTenCSD;
        /// <summary>
        /// All three MSMucDich boxes are read-only. For the first use, purpose and origin are plain
        /// text boxes; for uses two and three they are combos.
        /// </summary>
        private TextBox txtSoTo, txtSoThua, txtDienTichThua, txtMSMucDich1, txtMucDich1, txtDienTich1, txtMucDichGCN1, txtMucDichQuyHoach1;
        private TextBox txtMucDichChiTiet1, txtHanSuDung1, txtNguonGoc1, txtMSMucDich2, txtDienTich2, txtMucDichGCN2, txtMucDichQuyHoach2, txtMucDichChiTiet2;
        private TextBox txtHanSuDung2, txtMSMucDich3, txtDienTich3, txtMucDichGCN3, txtMucDichQuyHoach3, txtMucDichChiTiet3, txtHanSuDung3, txtLoaiHoSo;
        private TextBox txtMucDichChiTietThuaMoi, c3f7b6788494c2e527450a4e13709534d;
        /// <summary>
        /// Each of these boxes, opaque names included, is added to the detail tab in this order
        /// with no caption. Six code boxes get KeyDown handlers: txtMaLoaiQuyetDinh,
        /// txtMaDonViDoVe, txtMaCoQuanKiemDinh, txtMaCanBoThuLy, txtMaCanBoThamTra and
        /// txtMaTrangThaiRung. c9da75333cb0a75c1e3b5c4bc1e5a9472 gets CopyText_KeyDown.
        /// </summary>
        private TextBox cffeb9bc6a0bcada8867883f4a2bfc730, c53589138509a1248b144f0a4c1d2e70c, txtMaCoQuanKiemDinh, cf3ca23ecd4b90165cec4ab4556006d8b, cdf411562317684a2bf4eb098fd36a330, c7bec1a767160b145c85f01fcdf0ba68c, ce5418e3e1eba0a91a52938b8a192c35f, ce8bf5bea913afbfae6146e587b3caa35, c26fcbe870d2db2a52ca42e005cca73a5, c22842088f7ef41ac8d00e16241a54c1c, txtSoVanBanThue, c7c0d15f8fe1c52b71563444fce57d1f5, txtMaLoaiQuyetDinh, c97a7aa752ffa2a11837f6576a3cd1bde, ccb91183e6c1db28b6091f4437b71ab07, c081d361b0a71b1801f24f170c00855a4, txtMaDonViDoVe, c5d0963ec7e6590a126bf4191a641f0b0, cf56d6d5378d3796b8b9835fd83cfe17d, txtMaCanBoThuLy, txtMaCanBoThamTra, cd9ba24c92e70342b2aba18abb2181d45, c3471ded395087eb9cfc29f01f177e0f4, cac8a1d50144c8e6b998dfdd13521fa55, c0d4f887fc4ac55bf20d0adac9983cfa6, c3941e51a8a0867ad6bb4ec2421e42463, c8fc426fe9b31b45b53cb1d3edd24e250, c9da75333cb0a75c1e3b5c4bc1e5a9472, txtMaTrangThaiRung, c82bd0bc1e727bbb183bf1227c0e751a1, cf1dac0d66781c87581c55fa1288f62b0, c44f0c83512978d4b677d6aa1f5553639, c0fb8ff34810980267c3d70f7fe5bb2f4, cebc3e00b4b85af9a35feaf853ae04757, cc4b30fbddad631e033b194d2f1bd8da5;
        /// <summary>
        /// chkDaDangKy and chkDaDangKyTC are two separate boxes, one on the person page and one on
        /// the organisation page, although both are made by Hop("DN").
        /// </summary>
        private CheckBox chkDaDangKy, chkDaDangKyTC, chkDongChuSD, chkChuHo, chkVoChongCSD, chkGioiTinhDongSD, chkGioiTinhCSD;
        private CheckBox chkSuDungChung1, chkMucDichChinh1, chkSuDungChung2, chkMucDichChinh2, chkSuDungChung3, chkMucDichChinh3, chkCapNhatMDSD, rchkSortCanBe, rchkSapXepTheoLoaiGiay;
        /// <summary>
        /// Both buttons sit in pnlOptions, so checking one clears the other.
        /// </summary>
        private RadioButton rdoSubFolder, rdoNoSubFolder;
        private Label lblTongSo, lblDuDieuKien;
        private GroupBox grpThongTin, grpMucDich2;
        private Panel pnlOptions, pnlProgress;
        /// <summary>
        /// pnlTrai is docked left at 350 wide and lists top to bottom without wrapping. pnlNut
        /// holds the 23 letter buttons and the nine organisation buttons.
        /// </summary>
        private FlowLayoutPanel pnlTrai, pnlPhai, pnlNut, pnlMucDich3;
        private TabControl tabChiTietLydo, tabThuaDat;
        /// <summary>
        /// dgCSD is a ListView, not a grid, and its Click is wired. lvChuSuDung carries the mnuCSD
        /// context menu.
        /// </summary>
        private ListView lvChuSuDung, dgCSD;
        private DataGridView dgList;
        private ContextMenuStrip mnuCSD;
        /// <summary>
        /// No click handler is attached to this item in InitializeComponent.
        /// </summary>
        private ToolStripMenuItem ContextMenuCSD_Chuyen2;
        /// <summary>
        /// Despite the cmb prefix, these are Buttons. cmbThemCSD and cmbThemCSD1 have separate
        /// handlers, and cmbNhapDat is created with a null handler.
        /// </summary>
        private Button btnCapMoi, btnTimChuNhanSuDung, saveButton, cmbThemCSD, cmbThemCSD1, BtnBoQua, cmbXoaCSD, cmbNhapDat, btnDsCSD, btLoadKP, btnThoat;
        private Button btnXoaMucDich2, btnXoaMucDich3, btnCapNhat, btnThemMoi, btnChon0, btnChon1, btnTachHopThua;
        /// <summary>
        /// The cmdIn buttons sit on the uses tab, while btnCreatePrint sits in the owner block;
        /// each has its own click handler.
        /// </summary>
        private Button cmdInToTrinh, cmdInToTrinhThau, cmdInQuyetDinh, cmdInQuyetDinhThau, btnCreatePrint;

        // The same controls and fields under the names the other pieces give them.
        private IContainer componentContainer { get { return components; } }
        /// <summary>
        /// oProcessDB, ConnectDataBase and cData all return oProcessData and have no setter, so the
        /// helper can only be set through the field.
        /// </summary>
        private ProcessData oProcessDB { get { return oProcessData; } }
        private ProcessData ConnectDataBase { get { return oProcessData; } }
        private ProcessData cData { get { return oProcessData; } }
        private static string[] BangKyTuDau { get { return VietnameseSigns; } }
        private string strDonViDienTich { get { return strAreaUnit; } }
        /// <summary>
        /// The short and full commune names both read strTenXa, and both district names below read
        /// strTenHuyen.
        /// </summary>
        private string sTenXa { get { return strTenXa ?? ""; } }
        private string sTenXaDayDu { get { return strTenXa ?? ""; } }
        private string sTenCoQuan { get { return strTenCoQuan ?? ""; } }
        private string sDiaChiXa { get { return strDiaChi ?? ""; } }
        private string sTenHuyen { get { return strTenHuyen ?? ""; } }
        private string sTenHuyenDayDu { get { return strTenHuyen ?? ""; } }
        /// <summary>
        /// These are the only aliases with setters: writing _MaCSD changes sMaCSD, and writing
        /// _MaCai changes nLoaiChu.
        /// </summary>
        private string _MaCSD { get { return sMaCSD; } set { sMaCSD = value; } }
        private int _MaCai { get { return nLoaiChu; } set { nLoaiChu = value; } }
        private ComboBox cboThon { get { return cboLocThon; } }
        private ComboBox cboDanTocCSD { get { return cboDanToc1; } }
        private ComboBox cboDanTocVC { get { return cboDanToc2; } }
        /// <summary>
        /// cboDiaDanhO and cmbDiaDanh are the same person-page place combo. cboDiaDanhTC and
        /// cmbDiaDanh_CQ are the same organisation-page one.
        /// </summary>
        private ComboBox cboDiaDanhO { get { return cboDiaDanh1; } }
        private ComboBox cboDiaDanhTC { get { return cboDiaDanh2; } }
        private ComboBox cboDiaDanhThua { get { return cboDiaDanh3; } }
        /// <summary>
        /// The numbers follow the group the control sits in. cboLoaiDat2 and cboNguonGoc1 are in
        /// the second use group, while cboLoaiDat3 and cboNguonGoc2 are in the third.
        /// </summary>
        private ComboBox cboMucDich2 { get { return cboLoaiDat2; } }
        private ComboBox cboMucDich3 { get { return cboLoaiDat3; } }
        private ComboBox cboNguonGocMD2 { get { return cboNguonGoc1; } }
        private ComboBox cboNguonGocMD3 { get { return cboNguonGoc2; } }
        private ComboBox cboLoaiDonDK { get { return cboLoaiDon; } }
        private ComboBox cboCanBoThuLy { get { return cboNguoiDung1; } }
        private ComboBox cboCanBoThamTra { get { return cboNguoiDung2; } }
        private ComboBox cmbTaiLieuDoDac { get { return cboTaiLieuDoDac; } }
        private ComboBox cmbDonViDoVe { get { return cboDonViDoVe; } }
        private ComboBox cmbCoQuanKiemDinh { get { return cboCoQuanKiemDinh; } }
        private ComboBox cmbTrangThaiRung { get { return cboTrangThaiRung; } }
        private ComboBox cboLoaiGiay { get { return cboLoaiGCN; } }
        private ComboBox cmbDoiTuongSD { get { return cboDoiTuongSuDung1; } }
        private ComboBox cmbDTSD_CQ { get { return cboDoiTuongSuDung2; } }
        private ComboBox cmbDiaDanh { get { return cboDiaDanh1; } }
        private ComboBox cmbDiaDanh_CQ { get { return cboDiaDanh2; } }
        private ComboBox cmbDanToc1 { get { return cboDanToc1; } }
        private ComboBox cmbDanToc2 { get { return cboDanToc2; } }
        /// <summary>
        /// Despite the txt and ed prefixes, these names return combos, not text boxes.
        /// </summary>
        private ComboBox txtLoaiGiayTo { get { return cboLoaiGiayTo1; } }
        private ComboBox edLoaiGiayTo { get { return cboLoaiGiayTo2; } }
        private ComboBox txtLoaiGiayTo_CQ { get { return cboLoaiGiayToTC; } }
        private TextBox txtMaCSD { get { return txtMaChuSD; } }
        private TextBox txtMSChuSD { get { return txtMaChuSD; } }
        private TextBox txtHoTen { get { return txtHoCSD; } }
        private TextBox txtHo { get { return txtHoCSD; } }
        private TextBox txtTenCSD { get { return txtTenChuSD; } }
        private TextBox txtTen { get { return txtTenChuSD; } }
        private TextBox txtTenTC { get { return txtTenToChuc; } }
        private TextBox txtSoCMND { get { return txtCMND; } }
        private TextBox txtMSCMND { get { return txtCMND; } }
        private TextBox txtNamSinh { get { return txtNamSinhCSD; } }
        private TextBox txtNamMat { get { return txtNamMatCSD; } }
        private TextBox txtNoiCap { get { return txtCapTai; } }
        private TextBox txtQuocTich { get { return txtQuocTichCSD; } }
        private TextBox txtSoHouKhau { get { return txtSoHoKhau; } }
        private TextBox txtNgayCapHK { get { return txtNgayCapHoKhau; } }
        private TextBox txtDiaChi { get { return txtDiaChiCSD; } }
        private TextBox txtSoNha { get { return txtSoNhaCSD; } }
        private TextBox edtHoTen { get { return txtHoTenVC; } }
        private TextBox edtNamSinhVC { get { return txtNamSinhVC; } }
        private TextBox edtNamMatVC { get { return txtNamMatVC; } }
        private TextBox edtCMNDVC { get { return txtCMNDVC; } }
        private TextBox edtNgayCapVC { get { return txtNgayCapVC; } }
        private TextBox edtCapTaiVC { get { return txtCapTaiVC; } }
        private TextBox edtQuocTichVC { get { return txtQuocTichVC; } }
        private TextBox edtNgheNghiep { get { return txtNgheNghiep; } }
        private TextBox edtDiaChiVC { get { return txtDiaChiVC; } }
        private TextBox txtSoDienThoai { get { return txtDienThoai; } }
        private TextBox txtSoGiayTo_CQ { get { return txtSoGiayToTC; } }
        private TextBox txtNgayCap_CQ { get { return txtNgayCapTC; } }
        private TextBox txtNoiCap_CQ { get { return txtCapTaiTC; } }
        private TextBox txtSoDienThoai_CQ { get { return txtDienThoaiTC; } }
        private TextBox txtDoiTuongSD_CQ { get { return txtMaDTSDTC; } }
        private TextBox txtDiaChi_CQ { get { return txtDiaChiTC; } }
        private TextBox txtSoNha_CQ { get { return txtSoNhaTC; } }
        private TextBox txtSoToBanDo { get { return txtSoTo; } }
        private TextBox txtSoThuaDat { get { return txtSoThua; } }
        private CheckBox rbtnChuHo { get { return chkChuHo; } }
        /// <summary>
        /// Both owner-role aliases are check boxes; rbtnOngChuHo is the one built with
        /// Hop("Gioi_Tinh").
        /// </summary>
        private CheckBox rbtnOngChuHo { get { return chkGioiTinhCSD; } }
        private CheckBox chkVoChong { get { return chkVoChongCSD; } }
        private CheckBox chkGioiTinh { get { return chkGioiTinhDongSD; } }
        private CheckBox chkDocNgoai { get { return chkDaDangKy; } }
        private CheckBox chkDongChuSuDung { get { return chkDongChuSD; } }
        private CheckBox chkDN_CQ { get { return chkDaDangKyTC; } }

        /// <summary>
        /// The Fill panel is added before the Left one because docking lays out the last-added
        /// control first, so pnlTrai takes its 350 pixels and pnlPhai fills the rest. components is
        /// created first because the mnuCSD menu is registered with it. Each letter button is named
        /// "btnChuNhanSuDung" plus its letter and shares one handler with the later village-filter
        /// button, which is named just "btnChuNhanSuDung". The nine organisation buttons share both
        /// name and handler, so only their Text tells them apart. The owner, parcel and paper
        /// blocks all go into pnlPhai, one after another.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Text = "Thông tin Đăng ký";
            ClientSize = new Size(1200, 760);
            pnlPhai = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            pnlTrai = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 350, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            Controls.Add(pnlPhai);
            Controls.Add(pnlTrai);

            // Totals, paper folder and the owner list with its filters.
            pnlTrai.Controls.Add(lblTongSo = new Label { AutoSize = true });
            pnlTrai.Controls.Add(lblDuDieuKien = new Label { AutoSize = true });
            pnlTrai.Controls.Add(grpThongTin = new GroupBox { Text = "Thông tin Đăng ký", Width = 330, Height = 80 });
            grpThongTin.Controls.Add(pnlOptions = new Panel { Dock = DockStyle.Fill });
            pnlOptions.Controls.Add(txtPaperPath = new TextBox { Width = 300, Top = 5 });
            pnlOptions.Controls.Add(rdoSubFolder = new RadioButton { Text = "Thư mục con", Top = 30, AutoSize = true });
            pnlOptions.Controls.Add(rdoNoSubFolder = new RadioButton { Text = "Không thư mục con", Top = 30, Left = 120, AutoSize = true });
            pnlTrai.Controls.Add(pnlProgress = new Panel { Width = 330, Height = 10 });
            pnlTrai.Controls.Add(pnlNut = new FlowLayoutPanel { Width = 330, Height = 150 });
            foreach (string s in "A B C D Đ E G H I K L M N O P Q R S T U V X Y".Split(' '))
                pnlNut.Controls.Add(NutLoc("btnChuNhanSuDung" + s, s, 28, btnChuNhanSuDung_Click));
            foreach (string s in new string[] { "Tất cả chủ", "TCN", "TKT", "TSN", "CDS", "TKH", "UBQ", "TKQ", "Tổ chức" })
                pnlNut.Controls.Add(NutLoc("btnChuNhanSuDungTC", s, 70, btnChuNhanSuDungTC_Click));
            Them(pnlTrai, "Thôn (ấp, khu phố)", cboLocThon = new ComboBox { Width = 300, ValueMember = "DD_ID", DisplayMember = "Ten_DD" });
            pnlTrai.Controls.Add(NutLoc("btnChuNhanSuDung", "Lọc theo thôn (ấp, khu phố)", 200, btnChuNhanSuDung_Click));
            Them(pnlTrai, "Ho_CSD", txtTimHo = new TextBox());
            Them(pnlTrai, "Ten_CSD", txtTimTen = new TextBox());
            Them(pnlTrai, "SH_BD", txtTimToBD = new TextBox());
            Them(pnlTrai, "Ma_Thua", txtTimThuaSo = new TextBox());
            Them(pnlTrai, "ToCu", txtTimToCu = new TextBox());
            Them(pnlTrai, "ThuaCu", txtTimThuaCu = new TextBox());
            Them(pnlTrai, "SoPhatHanhGCN", txtTimSoPhatHanh = new TextBox());
            pnlTrai.Controls.Add(btnTimChuNhanSuDung = NutLoc("btnTimChuNhanSuDung", "Tìm kiếm", 100, btnTimChuNhanSuDung_Click));
            pnlTrai.Controls.Add(btnCapMoi = NutLoc("btnCapMoi", "Cấp mới", 100, btnCapMoi_Click));
            pnlTrai.Controls.Add(lvChuSuDung = new ListView { Name = "lvChuSuDung", View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, Width = 330, Height = 300 });
            lvChuSuDung.ContextMenuStrip = mnuCSD = new ContextMenuStrip(components);
            mnuCSD.Items.Add(ContextMenuCSD_Chuyen2 = new ToolStripMenuItem { Name = "ContextMenuCSD_Chuyen2", Text = "Chuyển chủ sử dụng" });

            // Owner: code, person or organisation page, and its commands.
            FlowLayoutPanel pnlChu = pnlPhai;
            Them(pnlChu, "Ma_CSD", txtMaChuSD = new TextBox());
            Them(pnlChu, "HoTen", txtHoTenCSD = new TextBox { Width = 300 });
            pnlChu.Controls.Add(tabChiTietLydo = new TabControl { Name = "tabChiTietLydo", Width = 880, Height = 420 });
            FlowLayoutPanel pnlCaNhan = Trang(tabChiTietLydo, "Cá nhân"), pnlToChuc = Trang(tabChiTietLydo, "Tổ chức");
            Them(pnlCaNhan, "MA_DTSD", txtMaDTSD = new TextBox());
            Them(pnlCaNhan, "HO_CSD", txtHoCSD = new TextBox());
            Them(pnlCaNhan, "TEN_CSD", txtTenChuSD = new TextBox());
            Them(pnlCaNhan, "LoaiGiayTo1", cboLoaiGiayTo1 = new ComboBox());
            Them(pnlCaNhan, "So_CMND", txtCMND = new TextBox());
            Them(pnlCaNhan, "Ngay_cap", txtNgayCapCMND = new TextBox());
            Them(pnlCaNhan, "Cap_Tai", txtCapTai = new TextBox());
            Them(pnlCaNhan, "Nam_Sinh", txtNamSinhCSD = new TextBox());
            Them(pnlCaNhan, "NamMat", txtNamMatCSD = new TextBox());
            Them(pnlCaNhan, "So_HoKhau", txtSoHoKhau = new TextBox());
            Them(pnlCaNhan, "NgayCapHK", txtNgayCapHoKhau = new TextBox());
            Them(pnlCaNhan, "Dia_danho", cboDiaDanh1 = new ComboBox { ValueMember = "DD_ID", DisplayMember = "Ten_DD" });
            Them(pnlCaNhan, "DD_ID", cboDiaChi = new ComboBox());
            Them(pnlCaNhan, "DIA_CHI", txtDiaChiCSD = new TextBox());
            Them(pnlCaNhan, "SoNha", txtSoNhaCSD = new TextBox());
            Them(pnlCaNhan, "QuocTich", txtQuocTichCSD = new TextBox());
            Them(pnlCaNhan, "NgheNghiep", txtNgheNghiep = new TextBox());
            Them(pnlCaNhan, "DienThoai", txtDienThoai = new TextBox());
            Them(pnlCaNhan, "MSDanToc1", cboDanToc1 = new ComboBox { ValueMember = "MSDanToc", DisplayMember = "TenDanToc" });
            Them(pnlCaNhan, "HO_TEN(V/C)", txtHoTenVC = new TextBox());
            Them(pnlCaNhan, "DiaChiVC", txtDiaChiVC = new TextBox());
            Them(pnlCaNhan, "NamSinhVC", txtNamSinhVC = new TextBox());
            Them(pnlCaNhan, "NamMatVC", txtNamMatVC = new TextBox());
            Them(pnlCaNhan, "LoaiGiayTo2", cboLoaiGiayTo2 = new ComboBox());
            Them(pnlCaNhan, "CMNDVC", txtCMNDVC = new TextBox());
            Them(pnlCaNhan, "NgayCapVC", txtNgayCapVC = new TextBox());
            Them(pnlCaNhan, "CapTaiVC", txtCapTaiVC = new TextBox());
            Them(pnlCaNhan, "QuocTichVC", txtQuocTichVC = new TextBox());
            Them(pnlCaNhan, "MSDanToc2", cboDanToc2 = new ComboBox { ValueMember = "MSDanToc", DisplayMember = "TenDanToc" });
            Them(pnlCaNhan, "MA_DTSD", cboDoiTuongSuDung1 = new ComboBox { ValueMember = "Ma_DTSD", DisplayMember = "TEN_DTSD" });
            Them(pnlCaNhan, null, chkChuHo = Hop("CHUHO"));
            Them(pnlCaNhan, null, chkGioiTinhCSD = Hop("Gioi_Tinh"));
            Them(pnlCaNhan, null, chkVoChongCSD = Hop("VoChong"));
            Them(pnlCaNhan, null, chkGioiTinhDongSD = Hop("GioiTinhDongSuDung"));
            Them(pnlCaNhan, null, chkDongChuSD = Hop("DongChuSuDung"));
            Them(pnlCaNhan, null, chkDaDangKy = Hop("DN"));
            Them(pnlToChuc, "MA_DTSD", txtMaDTSDTC = new TextBox());
            Them(pnlToChuc, "TenTC", txtTenToChuc = new TextBox { Width = 300 });
            Them(pnlToChuc, "LoaiGiayTo1", cboLoaiGiayToTC = new ComboBox());
            Them(pnlToChuc, "So_QDTL/GiayPhepDKKD/So_CMND", txtSoGiayToTC = new TextBox());
            Them(pnlToChuc, "Ngay_cap", txtNgayCapTC = new TextBox());
            Them(pnlToChuc, "Cap_Tai", txtCapTaiTC = new TextBox());
            Them(pnlToChuc, "Dia_danho", cboDiaDanh2 = new ComboBox { ValueMember = "DD_ID", DisplayMember = "Ten_DD" });
            Them(pnlToChuc, "DD_ID", cboDiaChi_CQ = new ComboBox());
            Them(pnlToChuc, "DIA_CHI", txtDiaChiTC = new TextBox());
            Them(pnlToChuc, "SoNha", txtSoNhaTC = new TextBox());
            Them(pnlToChuc, "DienThoai", txtDienThoaiTC = new TextBox());
            Them(pnlToChuc, "MA_DTSD", cboDoiTuongSuDung2 = new ComboBox { ValueMember = "Ma_DTSD", DisplayMember = "TEN_DTSD" });
            Them(pnlToChuc, null, chkDaDangKyTC = Hop("DN"));
            Them(pnlChu, "Dia_Danh", cboDiaDanh3 = new ComboBox { ValueMember = "DD_ID", DisplayMember = "Ten_DD" });
            Them(pnlChu, "LoaiDon", cboLoaiDon = new ComboBox { ValueMember = "LoaiDon", DisplayMember = "TenLoaiDon" });
            Them(pnlChu, null, cc868897c68935615ee7d1046b8a15905 = new ComboBox());
            Them(pnlChu, "LyDoThem", txtLyDoThem = new TextBox { Width = 300 });
            Them(pnlChu, "ImageFilename", txtImageFilename = new TextBox());
            pnlChu.Controls.Add(saveButton = NutLoc("saveButton", "Lưu", 100, saveButton_Click));
            pnlChu.Controls.Add(BtnBoQua = NutLoc("BtnBoQua", "Thêm mới", 100, BtnBoQua_Click));
            pnlChu.Controls.Add(cmbThemCSD = NutLoc("cmbThemCSD", "Thêm chủ", 100, cmbThemCSD_Click));
            pnlChu.Controls.Add(cmbThemCSD1 = NutLoc("cmbThemCSD1", "Sao chép", 100, cmbThemCSD_Click1));
            pnlChu.Controls.Add(cmbXoaCSD = NutLoc("cmbXoaCSD", "Xóa chủ", 100, btnDelCSD_Click));
            pnlChu.Controls.Add(cmbNhapDat = NutLoc("cmbNhapDat", "Nhập đất", 100, null));
            pnlChu.Controls.Add(btnDsCSD = NutLoc("btnDsCSD", "Đồng sử dụng", 100, btnDsCSD_Click));
            pnlChu.Controls.Add(btLoadKP = NutLoc("btLoadKP", "Khu phố", 100, btLoadKP_Click));
            pnlChu.Controls.Add(btnCreatePrint = NutLoc("btnCreatePrint", "In thông báo", 100, btnCreatePrint_Click));
            pnlChu.Controls.Add(btnThoat = NutLoc("btnThoat", "Thoát", 100, btnThoat_Click));
            pnlChu.Controls.Add(dgCSD = new ListView { Name = "dgCSD", View = View.Details, FullRowSelect = true, HideSelection = false, Width = 330, Height = 120 });
            dgCSD.Click += dgCSD_Click;

            // Parcel and up to three land uses; the second tab holds the parcel's other details.
            pnlPhai.Controls.Add(tabThuaDat = new TabControl { Name = "tabThuaDat", Width = 880, Height = 640 });
            FlowLayoutPanel pnlMucDich = Trang(tabThuaDat, "Mục đích sử dụng"), pnlChiTiet = Trang(tabThuaDat, "Chi tiết");
            Them(pnlMucDich, "SH_BD", txtSoTo = new TextBox());
            Them(pnlMucDich, "Ma_Thua", txtSoThua = new TextBox());
            Them(pnlMucDich, "Dien_Tich", txtDienTichThua = new TextBox());
            Them(pnlMucDich, "MSMucDichSuDung", txtMSMucDich1 = new TextBox { ReadOnly = true });
            Them(pnlMucDich, "MucDichSuDung", txtMucDich1 = new TextBox());
            Them(pnlMucDich, "DienTich", txtDienTich1 = new TextBox());
            Them(pnlMucDich, "MucDichSuDungGCN", txtMucDichGCN1 = new TextBox());
            Them(pnlMucDich, "MucDichSuDungQuyHoach", txtMucDichQuyHoach1 = new TextBox());
            Them(pnlMucDich, "MucDichSuDungChiTiet", txtMucDichChiTiet1 = new TextBox());
            Them(pnlMucDich, "HanSuDung", txtHanSuDung1 = new TextBox());
            Them(pnlMucDich, "NguonGoc", txtNguonGoc1 = new TextBox());
            Them(pnlMucDich, null, chkSuDungChung1 = Hop("SuDungChung"));
            Them(pnlMucDich, null, chkMucDichChinh1 = Hop("MucDichChinh"));
            pnlMucDich.Controls.Add(grpMucDich2 = new GroupBox { Name = "grpMucDich2", Text = "Mục đích sử dụng 2", Width = 850, Height = 90 });
            FlowLayoutPanel pnlMucDich2 = new FlowLayoutPanel { Dock = DockStyle.Fill };
            grpMucDich2.Controls.Add(pnlMucDich2);
            Them(pnlMucDich2, "MSMucDichSuDung", txtMSMucDich2 = new TextBox { ReadOnly = true });
            Them(pnlMucDich2, "MucDichSuDung", cboLoaiDat2 = new ComboBox { ValueMember = "MDSuDung", DisplayMember = "MDSuDung" });
            Them(pnlMucDich2, "DienTich", txtDienTich2 = new TextBox());
            Them(pnlMucDich2, "MucDichSuDungGCN", txtMucDichGCN2 = new TextBox());
            Them(pnlMucDich2, "MucDichSuDungQuyHoach", txtMucDichQuyHoach2 = new TextBox());
            Them(pnlMucDich2, "MucDichSuDungChiTiet", txtMucDichChiTiet2 = new TextBox());
            Them(pnlMucDich2, "HanSuDung", txtHanSuDung2 = new TextBox());
            Them(pnlMucDich2, "NguonGoc", cboNguonGoc1 = new ComboBox { ValueMember = "NguonGocTat", DisplayMember = "NguonGocTat" });
            Them(pnlMucDich2, null, chkSuDungChung2 = Hop("SuDungChung"));
            Them(pnlMucDich2, null, chkMucDichChinh2 = Hop("MucDichChinh"));
            pnlMucDich.Controls.Add(pnlMucDich3 = new FlowLayoutPanel { Width = 850, Height = 70 });
            Them(pnlMucDich3, "MSMucDichSuDung", txtMSMucDich3 = new TextBox { ReadOnly = true });
            Them(pnlMucDich3, "MucDichSuDung", cboLoaiDat3 = new ComboBox { ValueMember = "MDSuDung", DisplayMember = "MDSuDung" });
            Them(pnlMucDich3, "DienTich", txtDienTich3 = new TextBox());
            Them(pnlMucDich3, "MucDichSuDungGCN", txtMucDichGCN3 = new TextBox());
            Them(pnlMucDich3, "MucDichSuDungQuyHoach", txtMucDichQuyHoach3 = new TextBox());
            Them(pnlMucDich3, "MucDichSuDungChiTiet", txtMucDichChiTiet3 = new TextBox());
            Them(pnlMucDich3, "HanSuDung", txtHanSuDung3 = new TextBox());
            Them(pnlMucDich3, "NguonGoc", cboNguonGoc2 = new ComboBox { ValueMember = "NguonGocTat", DisplayMember = "NguonGocTat" });
            Them(pnlMucDich3, null, chkSuDungChung3 = Hop("SuDungChung"));
            Them(pnlMucDich3, null, chkMucDichChinh3 = Hop("MucDichChinh"));
            pnlMucDich.Controls.Add(btnCapNhat = NutLoc("btnCapNhat", "Cập nhật", 90, btnCapNhat_Click));
            pnlMucDich.Controls.Add(btnThemMoi = NutLoc("btnThemMoi", "Thửa mới", 90, btnThemMoi_Click));
            pnlMucDich.Controls.Add(btnXoaMucDich2 = NutLoc("btnXoaMucDich2", "Xóa mục đích 2", 110, btnXoaMucDich2_Click));
            pnlMucDich.Controls.Add(btnXoaMucDich3 = NutLoc("btnXoaMucDich3", "Xóa mục đích 3", 110, btnXoaMucDich3_Click));
            pnlMucDich.Controls.Add(btnChon0 = NutLoc("btnChon0", "Cấp mới", 90, btnChon0_Click));
            pnlMucDich.Controls.Add(btnChon1 = NutLoc("btnChon1", "Cấp đổi", 90, btnChon1_Click));
            pnlMucDich.Controls.Add(btnTachHopThua = NutLoc("btnTachHopThua", "Tách/hợp thửa", 110, btnTachHopThua_Click));
            pnlMucDich.Controls.Add(cmdInToTrinh = NutLoc("cmdInToTrinh", "In tờ trình", 110, cmdInToTrinh_Click));
            pnlMucDich.Controls.Add(cmdInToTrinhThau = NutLoc("cmdInToTrinhThau", "In tờ trình giao đất", 140, cmdInToTrinhThau_Click));
            pnlMucDich.Controls.Add(cmdInQuyetDinh = NutLoc("cmdInQuyetDinh", "In quyết định", 110, cmdInQuyetDinh_Click));
            pnlMucDich.Controls.Add(cmdInQuyetDinhThau = NutLoc("cmdInQuyetDinhThau", "In quyết định giao đất", 140, cmdInQuyetDinhThau_Click));
            Them(pnlChiTiet, "LoaiHoSo", txtLoaiHoSo = new TextBox());
            Them(pnlChiTiet, null, cboLoaiHoSo = new ComboBox());
            Them(pnlChiTiet, null, txtMucDichChiTietThuaMoi = new TextBox());
            Them(pnlChiTiet, null, c3f7b6788494c2e527450a4e13709534d = new TextBox());
            Them(pnlChiTiet, null, chkCapNhatMDSD = new CheckBox());
            foreach (TextBox t in new TextBox[] { cffeb9bc6a0bcada8867883f4a2bfc730 = new TextBox(), c53589138509a1248b144f0a4c1d2e70c = new TextBox(), txtMaCoQuanKiemDinh = new TextBox(), cf3ca23ecd4b90165cec4ab4556006d8b = new TextBox(), cdf411562317684a2bf4eb098fd36a330 = new TextBox(), c7bec1a767160b145c85f01fcdf0ba68c = new TextBox(), ce5418e3e1eba0a91a52938b8a192c35f = new TextBox(), ce8bf5bea913afbfae6146e587b3caa35 = new TextBox(), c26fcbe870d2db2a52ca42e005cca73a5 = new TextBox(), c22842088f7ef41ac8d00e16241a54c1c = new TextBox(), txtSoVanBanThue = new TextBox(), c7c0d15f8fe1c52b71563444fce57d1f5 = new TextBox(), txtMaLoaiQuyetDinh = new TextBox(), c97a7aa752ffa2a11837f6576a3cd1bde = new TextBox(), ccb91183e6c1db28b6091f4437b71ab07 = new TextBox(), c081d361b0a71b1801f24f170c00855a4 = new TextBox(), txtMaDonViDoVe = new TextBox(), c5d0963ec7e6590a126bf4191a641f0b0 = new TextBox(), cf56d6d5378d3796b8b9835fd83cfe17d = new TextBox(), txtMaCanBoThuLy = new TextBox(), txtMaCanBoThamTra = new TextBox(), cd9ba24c92e70342b2aba18abb2181d45 = new TextBox(), c3471ded395087eb9cfc29f01f177e0f4 = new TextBox(), cac8a1d50144c8e6b998dfdd13521fa55 = new TextBox(), c0d4f887fc4ac55bf20d0adac9983cfa6 = new TextBox(), c3941e51a8a0867ad6bb4ec2421e42463 = new TextBox(), c8fc426fe9b31b45b53cb1d3edd24e250 = new TextBox(), c9da75333cb0a75c1e3b5c4bc1e5a9472 = new TextBox(), txtMaTrangThaiRung = new TextBox(), c82bd0bc1e727bbb183bf1227c0e751a1 = new TextBox(), cf1dac0d66781c87581c55fa1288f62b0 = new TextBox(), c44f0c83512978d4b677d6aa1f5553639 = new TextBox(), c0fb8ff34810980267c3d70f7fe5bb2f4 = new TextBox(), cebc3e00b4b85af9a35feaf853ae04757 = new TextBox(), cc4b30fbddad631e033b194d2f1bd8da5 = new TextBox() })
                Them(pnlChiTiet, null, t);
            Them(pnlChiTiet, "LoaiDat", cboLoaiDat1 = new ComboBox { ValueMember = "MDSuDung", DisplayMember = "Ten" });
            Them(pnlChiTiet, "NguonGoc", cboNguonGoc3 = new ComboBox { ValueMember = "NguonGocTat", DisplayMember = "NguonGoc" });
            Them(pnlChiTiet, "LoaiBienDong", cboLoaiBienDong1 = new ComboBox { ValueMember = "MSLoaiBienDong", DisplayMember = "TenLoaiBienDong" });
            Them(pnlChiTiet, "LoaiBienDong", cboLoaiBienDong2 = new ComboBox { ValueMember = "MSLoaiBienDong", DisplayMember = "TenLoaiBienDong" });
            Them(pnlChiTiet, "LoaiHinhThucSoHuu", cboHinhThucSoHuu = new ComboBox { ValueMember = "MSLoaiHinhThucSoHuu", DisplayMember = "LoaiHinhThucSoHuu" });
            Them(pnlChiTiet, "DotDangKy", cboDotDangKy = new ComboBox { ValueMember = "MSDotDangKy", DisplayMember = "TenDot" });
            Them(pnlChiTiet, "LoaiNha", cboLoaiNha1 = new ComboBox { ValueMember = "MSLoaiNha", DisplayMember = "LoaiNha" });
            Them(pnlChiTiet, "LoaiNha", cboLoaiNha2 = new ComboBox { ValueMember = "MSLoaiNha", DisplayMember = "LoaiNha" });
            Them(pnlChiTiet, "LoaiKetCau", cboKetCau1 = new ComboBox { ValueMember = "MSLoaiKetCau", DisplayMember = "LoaiKetCau" });
            Them(pnlChiTiet, "LoaiKetCau", cboKetCau2 = new ComboBox { ValueMember = "MSLoaiKetCau", DisplayMember = "LoaiKetCau" });
            Them(pnlChiTiet, "LoaiQuyetDinh", cboLoaiQuyetDinh = new ComboBox { ValueMember = "MSLoaiQuyetDinh", DisplayMember = "TenLoaiQuyetDinh" });
            Them(pnlChiTiet, "NguoiDung", cboNguoiDung1 = new ComboBox { ValueMember = "MSNguoiDung", DisplayMember = "HoTen" });
            Them(pnlChiTiet, "NguoiDung", cboNguoiDung2 = new ComboBox { ValueMember = "MSNguoiDung", DisplayMember = "HoTen" });
            Them(pnlChiTiet, "TaiLieuDoDac", cboTaiLieuDoDac = new ComboBox { ValueMember = "MSTaiLieuDodac", DisplayMember = "TaiLieuDodac" });
            Them(pnlChiTiet, "DonViDoVe", cboDonViDoVe = new ComboBox { ValueMember = "MSDonViDoVe", DisplayMember = "TenDonViDoVe" });
            Them(pnlChiTiet, "CoQuanKiemDinh", cboCoQuanKiemDinh = new ComboBox { ValueMember = "MSCoQuanKiemDinh", DisplayMember = "TenCoQuanKiemDinh" });
            Them(pnlChiTiet, "TrangThaiRung", cboTrangThaiRung = new ComboBox { ValueMember = "MSTrangThaiRung", DisplayMember = "TenTrangThaiRung" });

            // Scanned papers of the parcel in use.
            FlowLayoutPanel pnlGiayTo = pnlPhai;
            Them(pnlGiayTo, "LoaiGiay", cboLoaiGCN = new ComboBox { ValueMember = "MSLoaiGCN", DisplayMember = "LoaiGCN" });
            Them(pnlGiayTo, "SoHieuToBanDoCu", txtToBanDoCu = new TextBox());
            Them(pnlGiayTo, "SoThuTuThuaCu", txtSoThuaCu = new TextBox());
            Them(pnlGiayTo, "SoGiayChungNhan", txtSoGiayChungNhan = new TextBox());
            Them(pnlGiayTo, "SoPhatHanh", txtSoPhatHanh = new TextBox());
            Them(pnlGiayTo, "NgayCap", txtNgayCap = new TextBox());
            Them(pnlGiayTo, "SoVaoSo", txtSoVaoSo = new TextBox());
            Them(pnlGiayTo, "SoVaoSoCu", txtSoVaoSoCu = new TextBox());
            Them(pnlGiayTo, "NgayVaoSoCu", txtNgayVaoSoCu = new TextBox());
            Them(pnlGiayTo, null, rchkSortCanBe = Hop("Thư mục theo tờ-thửa"));
            Them(pnlGiayTo, null, rchkSapXepTheoLoaiGiay = Hop("Tên file theo số giấy"));
            pnlGiayTo.Controls.Add(dgList = new DataGridView { Name = "dgList", Width = 1000, Height = 400 });
            dgList.CellContentClick += dgList_CellContentClick;

            Load += FrmDangKy_Load;
            FormClosing += FrmDangKy_FormClosing;
            cboLoaiGiayTo1.SelectedIndexChanged += cboLoaiGiayTo1_SelectedIndexChanged;
            cboLoaiGiayTo2.SelectedIndexChanged += cboLoaiGiayTo2_SelectedIndexChanged;
            cboLoaiHoSo.SelectedIndexChanged += cboLoaiHoSo_SelectedIndexChanged;
            txtLoaiHoSo.KeyDown += txtLoaiHoSo_KeyDown;
            cboTrangThaiRung.SelectedIndexChanged += ForestStatus_SelectedIndexChanged;
            // Enter in a code box picks the list entry of that code.
            txtMaLoaiQuyetDinh.KeyDown += DecisionTypeCode_KeyDown;
            txtMaDonViDoVe.KeyDown += SurveyUnitCode_KeyDown;
            txtMaCoQuanKiemDinh.KeyDown += InspectionAgencyCode_KeyDown;
            txtMaCanBoThuLy.KeyDown += HandlingOfficerCode_KeyDown;
            txtMaCanBoThamTra.KeyDown += VerifyingOfficerCode_KeyDown;
            txtMaTrangThaiRung.KeyDown += ForestStatusCode_KeyDown;
            c9da75333cb0a75c1e3b5c4bc1e5a9472.KeyDown += CopyText_KeyDown;
        }
    }
}
