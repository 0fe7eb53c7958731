/*
 * Main window: the constructor builds the controls and sets a title carrying GlobalDefining.Build,
 * and the class keeps many fields for child screens and for menu and status items. A commune pick
 * starts in showTrans1Button_Click, which shows a fresh picker modally and then calls ChonXa.
 * ChonXa reads the shared static GlobalDefining.OPEN_FROM_DIADANH to choose one of three screen
 * handlers, so that static must hold its value by the time the picker closes. It then rewrites the
 * status text, sets GlobalDefining.VISA and reveals a menu item. Phien_BanMe supplies VISA: it
 * calls the native GetKhoiID2 import, writes a derived number to GlobalDefining.PRVLICENCE and
 * returns true only within a one-year window.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;


using MdiTabControl;

namespace LIS
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region Khai bao bien

        /// <summary>
        /// Created in the constructor right after InitializeComponent; no other shown method reads
        /// or replaces it.
        /// </summary>
        private LIS.Components.ProcessData process;

        /// <summary>
        /// showTrans1Button_Click does not use this field: it creates a fresh local picker on each
        /// click, so this field is not the picker that handler shows.
        /// </summary>
        private frmLietKeDiaDanh frmLietKeDiaDanh;
        private frmLayThongTinTuBanDo frmLayThongTinTuBanDo;
        private frmLayThongTinTuExcel frmLayThongTinTuExcel;
        private frmLayThongTinTuLandData frmLayThongTinTuLandData;

        private frmLayThongTinTuPMObteRix frmLayThongTinTuPMObteRix;
        private frmLayThongTinTuPhanMemKhac frmLayThongTinTuPhanMemKhac;
        /// <summary>
        /// Typed as frmCapNhatThongTinTuExcel2, the same class as the frmCapNhatThongTinTuExcel2
        /// field further down, so two separate fields can each refer to their own instance of that
        /// class.
        /// </summary>
        private frmCapNhatThongTinTuExcel2 frmCapNhatThongTinTuExcel;
        private frmDotDangKy frmDotDangKy;
        private frmCapNhatTuSoMucKe frmCapNhatTuSoMucKe;

        private frmTongHopTuNhieuMay frmTongHopTuNhieuMay;
        private frmLayThongTinTuSoMucKe frmLayThongTinTuSoMucKe;
        private frmLayThongTinTuXML frmLayThongTinTuXML;

        private frmSapXep frmSapXep;
        private frmgCadas frmgCadas;
        private frmSoSanhgCadas frmSoSanhgCadas;
        private frmLayThongTinTugCadas frmLayThongTinTugCadas;
        private frmLayThongTinTuVietMap frmLayThongTinTuVietMap;
        private frmChuyenVaoVietMap frmChuyenVaoVietMap;
        private frmCapNhatTuVietMap frmCapNhatTuVietMap;
        private frmSoSanhThuocTinhVaVietMap frmSoSanhThuocTinhVaVietMap;
        private frmThongKeDatDai frmThongKeDatDai;

        private FrmDangKy frmDangKy;
        private FrmChuaDangKy frmChuaDangKy;
        private frmThongTinToBanDoVaThuaDat frmThongTinToBanDoVaThuaDat;


        private frmChiTietTaiLieuDoDac frmChiTietTaiLieuDoDac;
        private frmThongTinTongHopToThua frmThongTinTongHopToThua;


        private frmDanhSachNopDon frmDanhSachNopDon;
        private FrmDanhSachChuaNopDon frmDanhSachChuaNopDon;

        private frmDanhSachDeNghiCapDoiBienDong frmDanhSachDeNghiCapDoiBienDong;

        private frmXetDuyetDonDangKy frmXetDuyetDonDangKy;
        private frmDSXetDuyet frmDSXetDuyet;


        private frmDanhSachCongKhaiDDKCG frmDanhSachCongKhaiDDKCG;
        /// <summary>
        /// Typed as frmDanhSachCongKhaiDDKCG like the field above, not as
        /// frmDanhSachDuDieuKienCapGiay; the two fields of this class can hold distinct instances.
        /// </summary>
        private frmDanhSachCongKhaiDDKCG frmDanhSachDuDieuKienCapGiay2;
        private frmDanhSachDuDieuKienCapGiay frmDanhSachDuDieuKienCapGiay;

        private frmDanhSachCongKhaiChuaDDKCG frmDanhSachCongKhaiChuaDDKCG;
        /// <summary>
        /// Same pattern: typed as frmDanhSachCongKhaiChuaDDKCG like the field above it, rather than
        /// as frmDanhSachChuaDuDieuKienCapGiay.
        /// </summary>
        private frmDanhSachCongKhaiChuaDDKCG frmDanhSachChuaDuDieuKienCapGiay2;
        private frmDanhSachChuaDuDieuKienCapGiay frmDanhSachChuaDuDieuKienCapGiay;

        private frmDanhSachThuaDaInGCN frmDanhSachThuaDaInGCN;
        private frmKetQuaCapGiay frmKetQuaCapGiay;
        private frmCacBieuVaPhuLucKhac frmCacBieuVaPhuLucKhac;



        private frmCapNhatThongTinTuMellaza frmCapNhatThongTinTuMellaza;
        private frmGopChuCungCMND frmGopChuCungCMND;
        private frmKiemTraThongTinChu frmKiemTraThongTinChu;
        private frmSaiDoiTuongSDQL frmSaiDoiTuongSDQL;
        private frmKTTrungCMND frmKTTrungCMND;
        private frmSaiCMND frmSaiCMND;
        private frmSaiCCCD frmSaiCCCD;
        private frmThongTinDanToc frmThongTinDanToc;
        private frmDanhSachChuaNhapDiaChiDat frmDanhSachChuaNhapDiaChiDat;
        private frmSaiDiaChiDat frmSaiDiaChiDat;
        private frmSaiMucDichSuDung frmSaiMucDichSuDung;
        private frmCapNhatMucDichChiTiet frmCapNhatMucDichChiTiet;
        private frmSaiDienTichHoacMucDich frmSaiDienTichHoacMucDich;
        private frmKTMaVach frmKTMaVach;
        private frmKiemTraNguonGoc frmKiemTraNguonGoc;
        private frmKTNhapGioiTinhChu frmKTNhapGioiTinhChu;

        private frmSoMucKe frmSoMucKe;
        private frmSoMucKeTam frmSoMucKeTam;

        private frmSoDiaChinhDienTu frmSoDiaChinhDienTu;
        private frmSoDiaChinhDienTu2 frmSoDiaChinhDienTu2;

        private frmSoDaNgoai frmSoDaNgoai;

        private frmCapNhatDonViCapGiay frmCapNhatDonViCapGiay;

        private frmNhapSoPhatHanhTheoToBanDo frmNhapSoPhatHanhTheoToBanDo;
        private frmNhapSoPhatHanhTheoDiaDanh frmNhapSoPhatHanhTheoDiaDanh;

        /// <summary>
        /// Shares its class with the frmCapNhatThongTinTuExcel field near the top;
        /// frmCapNhatThongTinTuExcel3 on the next line is a different class.
        /// </summary>
        private frmCapNhatThongTinTuExcel2 frmCapNhatThongTinTuExcel2;
        private frmCapNhatThongTinTuExcel3 frmCapNhatThongTinTuExcel3;
        private frmCapNhatMaVachSoVaoSo frmCapNhatMaVachSoVaoSo;

        private frmThongTinChungMucKeDiaChinh frmThongTinChungMucKeDiaChinh;
        private frmSoDiaChinhTheoThonAp frmSoDiaChinhTheoThonAp;
        private frmSoDiaChinh frmSoDiaChinh;
        private frmSoGiayChungNhan frmSoGiayChungNhan;

        private frmGMLXML frmGMLXML;
        private frmDonDangKy frmDonDangKy;

        private frmExportThongTinHoSoQuet frmExportThongTinHoSoQuet;
        private frmReadFileNameHoSoQuet frmReadFileNameHoSoQuet;
        private frmImportThongTinHoSoQuet frmImportThongTinHoSoQuet;
        private frmThongTinHoSoQuet frmThongTinHoSoQuet;
        private frmXoaHoSoQuet frmXoaHoSoQuet;

        private frmViLis frmViLis;
        private frmViLisExcel frmViLisExcel;
        /// <summary>
        /// frmLayThongTinTuViLis backs three fields: this one, the one after it and
        /// frmLayThongTinELis. A change to that class therefore reaches all three.
        /// </summary>
        private frmLayThongTinTuViLis frmLayThongTinTuViLis;
        private frmLayThongTinTuViLis frmLayThongTinTuViLis2;
        /// <summary>
        /// FrmDongBoLisSDE backs both this field and the next one.
        /// </summary>
        private FrmDongBoLisSDE frmDongBoSHP;
        private FrmDongBoLisSDE frmDongBoLisSDE;
        /// <summary>
        /// frmUViLIS backs four fields: this one, the next two and frmeLIS2eLIS.
        /// </summary>
        private frmUViLIS frmKiemTraViLis;
        private frmUViLIS frmKiemTraViLis2;
        private frmUViLIS frmUViLIS;
        /// <summary>
        /// Same class as the frmXoaHoSoQuet field above.
        /// </summary>
        private frmXoaHoSoQuet frmXoaHoSoQuetViLIS;
        private frmLayThongTinTuViLis frmLayThongTinELis;
        private frmUViLIS frmeLIS2eLIS;
        private FrmThongTinCapNhat frmThongTinCapNhat;
        /// <summary>
        /// Same class as the frmLayThongTinTuPhanMemKhac field near the top.
        /// </summary>
        private frmLayThongTinTuPhanMemKhac frmLayThongTinTuSouthLIS;
        /// <summary>
        /// Same class as the frmViLis field.
        /// </summary>
        private frmViLis frmELis;

        #endregion

        #region Khai bao Form

        /// <summary>
        /// Top menu bar. The fields below mix ToolStripMenuItem and ToolStripSeparator under the
        /// same menuItemN numbering, so the name alone does not tell which kind a field is.
        /// </summary>
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem menuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuItem3;
        private System.Windows.Forms.ToolStripSeparator menuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuItem5;
        private System.Windows.Forms.ToolStripMenuItem menuItem6;
        private System.Windows.Forms.ToolStripMenuItem menuItem7;
        private System.Windows.Forms.ToolStripMenuItem menuItem9;
        private System.Windows.Forms.ToolStripSeparator menuItem8;
        private System.Windows.Forms.ToolStripMenuItem menuItem10;
        /// <summary>
        /// The only public menu item among these fields, so code outside the form can reach it
        /// directly.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem MenuItemSapXep;
        private System.Windows.Forms.ToolStripSeparator menuItem14;
        private System.Windows.Forms.ToolStripMenuItem menuItem52;
        private System.Windows.Forms.ToolStripSeparator menuItem27;
        private System.Windows.Forms.ToolStripMenuItem menuItem11;
        private System.Windows.Forms.ToolStripMenuItem menuItem17;
        private System.Windows.Forms.ToolStripSeparator menuItem46;
        private System.Windows.Forms.ToolStripMenuItem menuItem36;
        private System.Windows.Forms.ToolStripMenuItem menuItem31;
        private System.Windows.Forms.ToolStripMenuItem menuItem39;
        private System.Windows.Forms.ToolStripMenuItem menuItem40;
        private System.Windows.Forms.ToolStripSeparator menuItem35;
        private System.Windows.Forms.ToolStripMenuItem menuItem47;
        private System.Windows.Forms.ToolStripSeparator menuItem53;
        private System.Windows.Forms.ToolStripMenuItem menuItem43;
        private System.Windows.Forms.ToolStripMenuItem menuItem24;
        private System.Windows.Forms.ToolStripSeparator menuItem68;
        private System.Windows.Forms.ToolStripMenuItem menuItem60;
        private System.Windows.Forms.ToolStripMenuItem menuItem25;
        private System.Windows.Forms.ToolStripMenuItem menuItem22;
        private System.Windows.Forms.ToolStripMenuItem menuItem18;
        private System.Windows.Forms.ToolStripMenuItem menuItem19;
        private System.Windows.Forms.ToolStripMenuItem menuItem37;
        private System.Windows.Forms.ToolStripSeparator menuItem34;
        private System.Windows.Forms.ToolStripMenuItem menuItem38;
        private System.Windows.Forms.ToolStripMenuItem menuItem44;
        private System.Windows.Forms.ToolStripMenuItem menuItem45;
        private System.Windows.Forms.ToolStripMenuItem menuItem41;
        private System.Windows.Forms.ToolStripMenuItem menuItem26;
        private System.Windows.Forms.ToolStripMenuItem menuItem28;
        private System.Windows.Forms.ToolStripMenuItem menuItem29;
        private System.Windows.Forms.ToolStripMenuItem menuItem30;
        private System.Windows.Forms.ToolStripMenuItem menuItem32;
        private System.Windows.Forms.ToolStripMenuItem menuItem33;

        /// <summary>
        /// Status strip; of its labels, the shown code writes only statuPaneTin1, and it does so in
        /// ChonXa.
        /// </summary>
        private System.Windows.Forms.StatusStrip StatusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatuPaneDate;
        /// <summary>
        /// ChonXa overwrites this label's text on every commune pick, whatever screen was opened.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel statuPaneTin1;
        private System.Windows.Forms.ToolStripStatusLabel StatusPaneTime;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnu_701;
        private System.Windows.Forms.ToolStripMenuItem mnu_9;
        private System.Windows.Forms.ToolStripMenuItem mnu_4;
        private System.Windows.Forms.ToolStripMenuItem mnuXoaHoSoQuet;
        private System.Windows.Forms.ToolStripMenuItem mnu_8;
        private System.Windows.Forms.ToolStripMenuItem mnU_7;
        private System.Windows.Forms.ToolStripSeparator menuItem50;
        private System.Windows.Forms.ToolStripMenuItem menuItem48;
        private System.Windows.Forms.ToolStripMenuItem menuItem49;
        private System.Windows.Forms.ToolStripSeparator menuItem12;
        private System.Windows.Forms.ToolStripSeparator menuItem15;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuItem21;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM83;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM5;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM51;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM53;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM1;
        private System.Windows.Forms.ToolStripMenuItem menuItem67;
        private System.Windows.Forms.ToolStripMenuItem menuItem54;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_13;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM127;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM116;
        private System.Windows.Forms.ToolStripMenuItem MenuSoDiaChinh;
        private System.Windows.Forms.ToolStripSeparator menuItem69;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM125;
        private System.Windows.Forms.ToolStripSeparator menuItem62;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM73;
        private System.Windows.Forms.ToolStripMenuItem menuItem55;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM130;
        private System.Windows.Forms.ToolStripSeparator menuItem42;
        /// <summary>
        /// ChonXa makes this item visible after a commune is picked; no shown code hides it again.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem showDangKyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM138;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM139;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM140;
        private System.Windows.Forms.ToolStripMenuItem showTrans4Button;
        private System.Windows.Forms.ToolStripMenuItem showDangKy;
        private System.Windows.Forms.ToolStripSeparator MENUITEM2;
        private System.Windows.Forms.ToolStripMenuItem showChuaDangKy;
        private System.Windows.Forms.ToolStripMenuItem showThongTinToBanDo;
        private System.Windows.Forms.ToolStripMenuItem showChiTietTaiLieuDoDac;
        private System.Windows.Forms.ToolStripMenuItem showTongHopToThua;
        private System.Windows.Forms.ToolStripMenuItem showDanhSachDaNopDon;
        private System.Windows.Forms.ToolStripMenuItem showDanhSachChuaNopDon;
        private System.Windows.Forms.ToolStripSeparator menuItem70;
        private System.Windows.Forms.ToolStripSeparator menuItem13;
        private System.Windows.Forms.ToolStripMenuItem showDanhSachDeNghiCapDoiBienDong;
        private System.Windows.Forms.ToolStripMenuItem showXetDuyet;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem showDSXetDuyet;
        private System.Windows.Forms.ToolStripSeparator menuItem63;
        private System.Windows.Forms.ToolStripMenuItem showDanhSachCongKhaiDDKCG;
        private System.Windows.Forms.ToolStripMenuItem showDanhSachDuDieuKienCapGiay2;
        private System.Windows.Forms.ToolStripMenuItem showDanhSachCongKhaiChuaDDKCG;
        private System.Windows.Forms.ToolStripSeparator menuItem64;
        private System.Windows.Forms.ToolStripMenuItem showDanhSachChuaDuDieuKienCapGiay2;
        private System.Windows.Forms.ToolStripSeparator menuItem57;
        private System.Windows.Forms.ToolStripMenuItem showDanhSachThuaCapGiayDientu;
        private System.Windows.Forms.ToolStripMenuItem showKetQuaCapGiay;
        private System.Windows.Forms.ToolStripSeparator menuItem58;
        private System.Windows.Forms.ToolStripMenuItem showCacBieuVaPhuLucKhac;
        private System.Windows.Forms.ToolStripMenuItem showCapNhatThongTinTuMellaZa;
        private System.Windows.Forms.ToolStripSeparator menuItem59;
        private System.Windows.Forms.ToolStripSeparator menuItem61;
        private System.Windows.Forms.ToolStripMenuItem showGopThuaBenTrongMotToBanDo;
        private System.Windows.Forms.ToolStripMenuItem showKiemTraThongTinChu;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_2;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_3;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_4;
        private System.Windows.Forms.ToolStripSeparator menuItem65;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_5;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_6;
        private System.Windows.Forms.ToolStripSeparator menuItem66;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_9;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_10;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_11;
        private System.Windows.Forms.ToolStripSeparator menuItem71;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_14;
        private System.Windows.Forms.ToolStripSeparator menuItem72;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_15;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_16;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM98;
        private System.Windows.Forms.ToolStripMenuItem showSaiHoacTrungCMND;
        private System.Windows.Forms.ToolStripMenuItem showThongTinTrungCMND;
        private System.Windows.Forms.ToolStripMenuItem MenuThongTinDanToc;
        private System.Windows.Forms.ToolStripSeparator menuItem73;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_17;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_18;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_19;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_20;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_21;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_7;
        private System.Windows.Forms.ToolStripSeparator menuItem74;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_8;
        private System.Windows.Forms.ToolStripSeparator menuItem75;
        /// <summary>
        /// The field has the same name as the MdiTabControl namespace, so inside this class's
        /// methods the bare name binds to this field. Other types from that namespace are reached
        /// through the using directive, not by writing MdiTabControl. in front of them.
        /// </summary>
        private MdiTabControl.TabControl MdiTabControl;

        private System.Windows.Forms.WebBrowser WebBrowser;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_1;
        private System.Windows.Forms.ToolStripMenuItem menuItem14_12;
        private System.Windows.Forms.ToolStripMenuItem MENUITEM150;
        private System.Windows.Forms.ToolStripMenuItem showTrans1;
        private System.Windows.Forms.ToolStripMenuItem showTrans2;
        private System.Windows.Forms.ToolStripMenuItem showTrans3;
        private System.Windows.Forms.ToolStripSeparator menuItem76;
        private System.Windows.Forms.ToolStripMenuItem showCapNhatThongTinTuExcel3;
        private System.Windows.Forms.ToolStripMenuItem MenuMaVachSoVaoSo;
        private System.Windows.Forms.ToolStripSeparator menuItem77;
        private System.Windows.Forms.ToolStripMenuItem showTrans2Button;
        private System.Windows.Forms.ToolStripMenuItem showTrans1Button;
        private System.Windows.Forms.ToolStripMenuItem menuItem78;
        private System.Windows.Forms.ToolStripMenuItem menuItem79;
        private System.Windows.Forms.ToolStripMenuItem menuItem80;
        private System.Windows.Forms.ToolStripMenuItem menuItem81;
        private System.Windows.Forms.ToolStripMenuItem menuItem82;
        private System.Windows.Forms.ToolStripMenuItem menuItem84;
        private System.Windows.Forms.ToolStripMenuItem menuItem85;
        private System.Windows.Forms.ToolStripSeparator menuItem86;
        private System.Windows.Forms.ToolStripMenuItem menuItem87;
        private System.Windows.Forms.ToolStripSeparator menuItem88;
        private System.Windows.Forms.ToolStripSeparator menuItem89;
        private System.Windows.Forms.ToolStripMenuItem menuItem90;
        private System.Windows.Forms.ToolStripMenuItem menuItem91;
        private System.Windows.Forms.ToolStripSeparator menuItem92;
        private System.Windows.Forms.ToolStripSeparator menuItem93;
        private System.Windows.Forms.ToolStripMenuItem menuItem94;
        private System.Windows.Forms.ToolStripMenuItem menuItem95;
        private System.Windows.Forms.ToolStripMenuItem menuItem96;

        #endregion

        #region Khai bao chung

        //Check internet
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        //Import function GetKhoiID2
        [DllImport("KhoiID2.dll")]
        public extern static int GetKhoiID2();

        /// <summary>
        /// Designer-style container for components the form owns; it starts null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #endregion

        /// <summary>
        /// InitializeComponent runs first, so the Text assigned afterwards replaces any caption set
        /// during control setup.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            // ProcessData is built once per main window instance.
            process = new LIS.Components.ProcessData();
            // The title is the fixed text with GlobalDefining.Build placed inside the parentheses;
            // for example, a Build of "A1" gives "... (Build ngày A1) - ...".
            this.Text = "MELLAZA23TN (Build ngày " + LIS.Components.GlobalDefining.Build + ") - Phần mềm Đăng ký Đất đai";

        }

        

        /// <summary>
        /// ShowDialog blocks until the picker closes. ChonXa then runs whatever DialogResult came
        /// back, so closing or cancelling still takes the path that OPEN_FROM_DIADANH holds at that
        /// moment.
        /// </summary>
        private void showTrans1Button_Click(object sender, System.EventArgs e)
        {
            frmLietKeDiaDanh frm = new frmLietKeDiaDanh();
            System.Windows.Forms.DialogResult result = frm.ShowDialog();
            // sender and e are handed on unchanged, so the screen handler that ChonXa calls sees
            // this click's sender.
            ChonXa(sender, e);
        }

        /// <summary>
        /// Takes the commune chosen in the picker, as a dialog or in its tab: opens the screen its button names and
        /// sets the status bar, VISA and the "Đăng ký" menu.
        /// </summary>
        private void ChonXa(object sender, System.EventArgs e)
        {
            // Dispatch on the shared static: 1 goes to showBTN4_Click, 2 to showTrans2_Click and 3
            // to showTrans3_Click. Any other value, such as 0, opens nothing, yet the three steps
            // below still run. These calls finish before VISA is reassigned, so any code they run
            // synchronously sees VISA from the previous pick, or its initial value.
            if (LIS.Components.GlobalDefining.OPEN_FROM_DIADANH == 1)
                showBTN4_Click(sender, e);
            else if (LIS.Components.GlobalDefining.OPEN_FROM_DIADANH == 2)
                showTrans2_Click(sender, e);
            else if (LIS.Components.GlobalDefining.OPEN_FROM_DIADANH == 3)
                showTrans3_Click(sender, e);

            // The fixed text replaces whatever the status label showed, on every call, even when
            // no screen was opened.
            statuPaneTin1.Text = "Mọi vướng mắc xin vui lòng liên hệ:  Trần Minh An 0900 000 001         Phạm Bảo Ngọc  0900 000 002        Đỗ Hữu Tài 0900 000 003";
            // Phien_BanMe also writes GlobalDefining.PRVLICENCE as a side effect. If KhoiID2.dll
            // or its export cannot be loaded, the call throws here, for example
            // DllNotFoundException. That happens after the screen and status text above are
            // already set, but before VISA and the menu item change.
            LIS.Components.GlobalDefining.VISA = Phien_BanMe();
            // This line only ever sets true, so once shown the item stays visible on later picks.
            this.showDangKyToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Hàm kiểm tra phiên bản mẹ để hạn chế chạy để ăn cắp của phần mềm this.
        /// </summary>
        /// <returns></returns>
        private bool Phien_BanMe()
        {
            // Starts false, so a year outside the window returns false, while PRVLICENCE is still
            // written.
            bool kQua = false;
            // Only the year takes part in the result.
            int nam = System.DateTime.Now.Year;
            int thang = System.DateTime.Now.Month;
            // GetKhoiID2 is the native import from KhoiID2.dll. Passing its ToString through
            // int.Parse gives back the same int, and then a fixed offset is added: a return of 5
            // gives 12350.
            int id = 12345 + int.Parse(FrmMain.GetKhoiID2().ToString());
            // Stored as decimal text, so 12350 becomes "12350". It is written on every call,
            // before the year check decides the return value.
            LIS.Components.GlobalDefining.PRVLICENCE = id.ToString();
            // Both bounds are strict and two apart, so exactly one calendar year passes; a year
            // equal to either bound returns false. The year comes from local time via
            // DateTime.Now, so the result flips at the local turn of the year.
            if (nam > 2022 && nam < 2024)
                kQua = true;
            return kQua;
        }
        /// <summary>
        /// Target of ChonXa when OPEN_FROM_DIADANH is 1. It ignores sender and e and delegates to
        /// frChuaDangKy.
        /// </summary>
        private void showBTN4_Click(object sender, System.EventArgs e)
        {
            // frChuaDangKy is called with no arguments, so nothing about the click or the chosen
            // commune is passed in through this call.
            frChuaDangKy();
        }
    }
}
