using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.Windows.Forms;
using LIS.Components;
using System.Reflection;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        string strCmd1,xCode;
        string strMaCSD;
        string sPHanHieu;


        static readonly string[] VietNamChar = new string[]            
        {
           "aAeEoOuUiIdDyY",
            "¸µ¹¶·©ÇËÈÉ¨¾»¼½",
            "¸µ¹¶·¢ÊÇÈË¡¾»¼½Æ",
            "ÐÌÑÎÏªÕÒÓÔÖ",
            "ÐÌÑÎÏ£ÕÒÓÔÖ",
            "ãßäáâ«èåæçé¬íêëìî",
            "ãßáâä¤èåæâé¥íêëìî",
            "óïñòô\u00ADøõö÷ù",
            "óïñòòô¦øõö÷ù",
            "Ý×ÞØÜ",
            "Ý×ÞØÜ",
            "§",
            "®",
            "ýúþûü",
            "ýúþûü"
        };
        private bool bHideCMND = true;
        private string sHideCMNDText = " m²";
        private bool bRefesh = false;
        private IContainer components = null;
        /// <summary>
        /// Returns the one live instance. Closing the form clears the static reference, so the next
        /// call builds a new form instead of reusing a disposed one.
        /// </summary>
        public static FrmChuaDangKy JustOnly()
        {
            if (fFrmChuaDangKy == null)
                fFrmChuaDangKy = new FrmChuaDangKy();
            return fFrmChuaDangKy;
        }

        private void FrmChuaDangKy_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the reference so JustOnly does not return this form once it has been closed.
            fFrmChuaDangKy = null;
        }

        public FrmChuaDangKy()
        {
            InitializeComponent();
            this.CenterToScreen();
            c39422d619d7ef404afd82274966a0c5d = System.Reflection.Missing.Value;
            oTrue = true;c7aac8ff994d6bcd2f54e10869a229ab0=false;
            c372bf4d2ae6bb1101031e4284f567d82 = new ProcessData();
            
            ca8a2173eaf268643c82122500644f303.Text = GlobalDefining.strPaperPath;
            // Both "" and "0" count as no subfolder. Only the other values check the first option.
            if (GlobalDefining.strSubFolder != "" && GlobalDefining.strSubFolder != "0")
            {
                cad4f92a85ecfd9523b426060e4eb72aa.Checked = true; chkKhongThuMucCon.Checked = false;
            }
            else
            {
                cad4f92a85ecfd9523b426060e4eb72aa.Checked = false; chkKhongThuMucCon.Checked = true;
            }
        }

        private void FrmChuaDangKy_Load(object sender, EventArgs e)
        {
            AssignGranted();
            CleanUpTempFiles();
            caaeb9205a78f6732a57581184d031b53 = GetTinhStatus();
            c7895096e6b3d2eef65e58bac80e61f49();
            cce1df40b32612846ea9a322fdfe06779();
            
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select Ma_DTSD, TEN_DTSD  From DTSD order by Ten_DTSD ";
            // ConnectDB refills oDataSet on each call, and each combo is bound to Tables[0] right
            // after. Every query must therefore be followed immediately by its binding, before the
            // next query runs.
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboDoiTuongSD1.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select Ma_DTSD, TEN_DTSD  From DTSD order by Ten_DTSD ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboDoiTuongSD2.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            // "Ten_DD" after Dia_Danh acts as a table alias, not a column, so the query still
            // selects from Dia_Danh.
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select DD_ID, Ten_DD  From Dia_Danh Ten_DD Where Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "'  order by Ten_DD ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); c2d4652a04c0137ffeb81320650f9e4aa.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select DD_ID, Ten_DD  From Dia_Danh Ten_DD Where Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "'  order by Ten_DD ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); c725f49526e9ce6247f3345d0173e3515.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            // This list leaves out the place names spelled 'Xâm canh' in three casings. Any other
            // casing still comes through, because the <> comparisons are exact.
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select DD_ID, Ten_DD  From Dia_Danh Where Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "' ";
            c919b6ce36f4b0f13c689952f21f2f6c4 = c919b6ce36f4b0f13c689952f21f2f6c4 + " and Ten_DD <> 'Xâm canh' and Ten_DD <> 'xâm canh' and Ten_DD <> 'Xâm Canh'  order by Ten_DD ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cc3f6c9ad5d2b0cae2e7bffd7fb8ffdf7.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSDanToc, TenDanToc  From DanToc order by MSDanToc ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); c509fea55960192f4e16a31ab5351a262.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSDanToc, TenDanToc  From DanToc order by MSDanToc ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); ce0ffb11bc4afdee66b71ad18959c3141.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MDSuDung, trim(TEN_LD) as Ten  From LoaiDat Where ChiTiet = 1 order by ThuTu ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboLoaiDat1.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select  MDSuDung, trim(TEN_LD) as Ten  From LoaiDat Where ChiTiet = 1 order by ThuTu ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); c7c139174acdd2b2de50ea346c3f59d36.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MDSuDung, trim(TEN_LD) as Ten  From LoaiDat Where ChiTiet = 1 order by ThuTu ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); c720a9365227ed912ade79dd5d2bbf5a5.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select NguonGocTat, NguonGoc  From NguonGoc order by MSNguonGoc ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); c5113bd5d06ed5283d0d18d1a89597e84.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select NguonGocTat, NguonGoc  From NguonGoc order by MSNguonGoc ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); c2a9e8872766a6b8ac3dbb8632f62f480.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select NguonGoctat, NguonGoc  From NguonGoc order by MSNguonGoc ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboNguonGocMD1.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];

            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select LoaiDon, TenLoaiDon  From LoaiDon order by LoaiDon ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cb1ae5ebca999212e824a81bf077e3fbc.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSLoaiGCN, LoaiGCN  From LoaiGiayCN order by ThuTu ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cfea9a2fcd1c27a8b542a7b76ee2d1683.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSLoaiBienDong, TenLoaiBienDong  From LoaiBienDong order by ThuTu ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboLoaiBienDong.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu From LoaiHinhThucSoHuu order by ThuTu ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboHinhThucSoHuu.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSDotDangKy, TenDot  From DotDangKy   ";
            c919b6ce36f4b0f13c689952f21f2f6c4 = c919b6ce36f4b0f13c689952f21f2f6c4 + " Where MSXa = '" + EscapeSql(GlobalDefining.strMaXa) + "'";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboDotDangKy.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSLoaiNha, LoaiNha  From LoaiNha order by MSLoaiNha ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboLoaiNha1.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSLoaiNha, LoaiNha  From LoaiNha order by MSLoaiNha ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboLoaiNha2.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSLoaiKetCau, LoaiKetCau  From LoaiKetCau order by MSLoaiKetCau ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboKetCau1.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSLoaiKetCau, LoaiKetCau  From LoaiKetCau order by MSLoaiKetCau ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboKetCau2.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSLoaiQuyetDinh, TenLoaiQuyetDinh  From LoaiQuyetDinh order by MSLoaiQuyetDinh ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboLoaiQuyetDinh.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSNguoiDung, HoTen  From NguoiDung order by MSNguoiDung";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboCanBoThuLy.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSNguoiDung, HoTen  From NguoiDung order by MSNguoiDung";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cboCanBoThamTra.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSTaiLieuDodac, TaiLieuDodac  From TaiLieuDoDac order by MSTaiLieuDoDac ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cmbTaiLieuDoDac.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSDonViDoVe, TenDonViDoVe  From DonViDoVe order by MSDonViDoVe ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cmbDonViDoVe.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSCoQuanKiemDinh, TenCoQuanKiemDinh  From CoQuanKiemDinh order by MSCoQuanKiemDinh ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cmbCoQuanKiemDinh.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            c919b6ce36f4b0f13c689952f21f2f6c4 = "Select MSTrangThaiRung, TenTrangThaiRung  From TrangThaiRung order by MSTrangThaiRung ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); cmbTrangThaiRung.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];

            string sCount = "0";
            c372bf4d2ae6bb1101031e4284f567d82.OpenConnect();
            c919b6ce36f4b0f13c689952f21f2f6c4 = "SELECT  SH_BD, Ma_Thua from CHUSD a, THUADAT b  ";
            c919b6ce36f4b0f13c689952f21f2f6c4 = c919b6ce36f4b0f13c689952f21f2f6c4 + " Where a.Ma_CSD = b.Ma_CSD  And DN = 0 and b.Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "' ";
            c919b6ce36f4b0f13c689952f21f2f6c4 = c919b6ce36f4b0f13c689952f21f2f6c4 + " order by SH_BD, Ma_Thua ";
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4);
            // If the query failed and no table exists, the count stays at "0" rather than the load
            // being stopped.
            try {
                sCount = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0].Rows.Count.ToString();
            }
            catch { }


            try
            {
                // This opens the connection only for the HelpClass reads. If any read throws, the
                // catch below skips the rest of the block, including the Close, so the later
                // fields are not set.
                c372bf4d2ae6bb1101031e4284f567d82.oConnect.Open();
                HelpClass helpClass = new HelpClass();
                GlobalDefining.strMaTinh = helpClass.strTaiCauHinh_RangBuoc1(c372bf4d2ae6bb1101031e4284f567d82.oConnect);


                GlobalDefining.strMaTinh = helpClass.strTaiCauHinh_RangBuoc1(c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                c06e309e1753c40540b1265d18e627177.Text = "Tổng số  " + helpClass.strTaiCauHinh_RangBuoc2(c372bf4d2ae6bb1101031e4284f567d82.oConnect) + " chủ sử dụng và " + sCount + " thửa đất";
                // double.Parse uses the current culture. If the value cannot be parsed, the
                // exception is swallowed by the catch below, and the area text is left off the
                // summary label.
                c06e309e1753c40540b1265d18e627177.Text = c06e309e1753c40540b1265d18e627177.Text + "  =  " + Math.Round(double.Parse(helpClass.strTaiCauHinh_RangBuoc5(c372bf4d2ae6bb1101031e4284f567d82.oConnect)),2) + " m2";

                c6728f14b188665205d03624491eeb54f.Text = "Thông tin ch\u00ADưa Đăng ký - " + helpClass.strTaiCauHinh_RangBuoc3(c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                c90b15164e7e1c1e697b002f7571d71da = " " + helpClass.strTaiCauHinh_RangBuoc3(c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                cea8e4f0d58cc37279da8c216708c1f91 = helpClass.strTaiCauHinh_RangBuoc4(c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                c58a6500ad404637b6052ba6a1ae02edc = helpClass.strGetMaHuyen(c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                c8e212cc6790ff97361f8cd0d14881ff2 = helpClass.strGetMaTinh(c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                cc6450e00b6c0608ce1f70eb6e01caf9a = helpClass.strGetMaXa(c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                sPHanHieu = helpClass.strGetPhanHieu(c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                c6ff1a290581e4fd20d59b5f87e9b316b = sPHanHieu + " ";
                sTenDiaPhuong = helpClass.strTaiCauHinh_RangBuoc4(c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                c48aa044e9544dace4cf75af5c010a4f1 = helpClass.strTaiCauHinh_RangBuoc6(c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                sTenHuyen = helpClass.strTaiCauHinh_RangBuoc7(c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                sMaTinh = helpClass.strTaiCauHinh_RangBuoc1(c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                c372bf4d2ae6bb1101031e4284f567d82.oConnect.Close();
            }
            catch { }
            try
            {
                // This reads from Dia_Danh with no filter, so every row yields the same constant
                // pair. The union's duplicate removal collapses them to a single row, but an empty
                // Dia_Danh table would drop the row entirely.
                c919b6ce36f4b0f13c689952f21f2f6c4 = "Select '0' as DD_ID, '- Tất cả thôn(ấp, khu phố) -' as Ten_DD  from Dia_Danh";
                // The union puts the all-villages row with DD_ID '0' into the same list. Because
                // it is ordered by Ten_DD, where that row appears depends on how its leading "- "
                // sorts against real names, not on it being first.
                c919b6ce36f4b0f13c689952f21f2f6c4 = c919b6ce36f4b0f13c689952f21f2f6c4 + " union Select DD_ID, Ten_DD  From Dia_Danh Where Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "'  order by Ten_DD ";
                c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4); c718c035a0db195078b76dad730c521da.DataSource = c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0];
            }
            catch { }
            // Empty arguments load every unregistered owner in the commune and select the first
            // one.
            fillHoLookup("","","");
            ca773cf0f5b3b80b092c4f576e423acdc.Visible = false;

            // The DangKy table is created once per load, and it is added to a new DsDangKy. It is
            // not added to the existing one, so a second load does not hit a duplicate table name.
            cdc454a772c4d4a2772effb4681dd7940 = new DsDangKy();
            ca007686a70c577c326a794043f0fdd3e = cdc454a772c4d4a2772effb4681dd7940.Tables.Add("DangKy");
        }

        /// <summary>
        /// Rebuilds the owner list and selects one owner. An empty appendFromClause queries owners
        /// alone, while a non-empty one joins parcels and is appended as raw SQL. u is the Ma_CSD
        /// to preselect, and empty means the first row.
        /// </summary>
        void fillHoLookup(string criteria, string appendFromClause, string u)
        {
            if (appendFromClause == "")
            {
                // DN = 0 limits the list to unregistered owners in the current commune. The
                // codeten columns give the sort order, and Ho_CSD breaks ties.
                c919b6ce36f4b0f13c689952f21f2f6c4 = "Select Ma_CSD, Ho_CSD , Ten_CSD  From CHUSD Where DN = 0  and Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "' ";
                if (criteria != "") c919b6ce36f4b0f13c689952f21f2f6c4 += criteria;
                c919b6ce36f4b0f13c689952f21f2f6c4 += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";
            }
            else
            {
                // Joining to ThuaDat gives one row per parcel. The group by further down folds
                // these back to one row per owner.
                c919b6ce36f4b0f13c689952f21f2f6c4 = "Select a.Ma_CSD, Ho_CSD , Ten_CSD  From CHUSD a, ThuaDat b Where DN = 0  and a.Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "' ";
                c919b6ce36f4b0f13c689952f21f2f6c4 += " and a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
                c919b6ce36f4b0f13c689952f21f2f6c4 += appendFromClause;
                c919b6ce36f4b0f13c689952f21f2f6c4 += " group by a.Ma_CSD, Ho_CSD , Ten_CSD ";
                // The codeten columns are grouped as well, because the order by below sorts on
                // them. They hold one value per owner, so adding them to the group does not split
                // any owner into several rows.
                c919b6ce36f4b0f13c689952f21f2f6c4 += " ,codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 , Ho_CSD";
                c919b6ce36f4b0f13c689952f21f2f6c4 += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";

            }
            c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4);
            ca49734c9e40ef933aa0880a99e0ee460.Items.Clear();
            A.c717233dd1730ab3c33e13ba7a0ed3a94 oFunc = new A.c717233dd1730ab3c33e13ba7a0ed3a94();
            oFunc.c4c768e51f934c609dde0b20fd76c2864(ca49734c9e40ef933aa0880a99e0ee460, c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0]);
            if (ca49734c9e40ef933aa0880a99e0ee460.Items.Count > 0)
            {
                if (u == string.Empty)
                {

                    ca49734c9e40ef933aa0880a99e0ee460.Items[0].Selected = true;
                    
                    // Reads the text of the selected item, which comes from the first column of
                    // the query, Ma_CSD. That text is used as the owner code.
                    strMaCSD = ca49734c9e40ef933aa0880a99e0ee460.Items[ca49734c9e40ef933aa0880a99e0ee460.SelectedIndices[0]].Text;
                }
                else
                {
                    // doSelectItems receives u, but strMaCSD is set to u in any case. This does
                    // not check whether an item matching u was actually found and selected.
                    oFunc.c13cb85051ad434c0589085588485c448(ca49734c9e40ef933aa0880a99e0ee460, u);
                    strMaCSD = u;
                }
                cab6d0fe8cf697f9faef86a94612f477d.Text = strMaCSD;
                c4d3fff95df73c0e01f34e1ce29d99041(strMaCSD);
            }
            else
            {
                // The message only shows for filtered searches. On the plain initial load an empty
                // commune just leaves the list empty with no message.
                if (appendFromClause != string.Empty)
                {
                    DialogResult t1 = MessageBox.Show("Không tìm thấy chủ sử dụng thửa đất này!", GlobalDefining.messCaption);
                }
            }
        }

        static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, as with
            // "O'Ha" becoming "O''Ha". A null input gives null back, and concatenating null into a
            // query adds nothing, which leaves an empty quoted literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
