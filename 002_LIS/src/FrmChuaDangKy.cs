/*
 * A Windows form that lists land users whose DN flag is 0 in the current commune
 * (GlobalDefining.strMaXa) and shows details of the selected one. A single instance is handed out
 * through JustOnly and forgotten when the form closes. On load, the form fills its combo boxes
 * from lookup tables through the shared oProcessDB. It then counts the matching parcels and reads
 * commune settings through HelpClass. Finally it calls fillHoLookup, which fills the owner list
 * and displays the first or requested owner. Every query is built by string concatenation, with
 * commune values passed through EscapeSql, and reuses the single sSQL field and
 * oProcessDB.oDataSet.
 */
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
        /// <summary>
        /// Code of the owner currently shown; fillHoLookup sets it, copies it into txtMaChuSD and
        /// passes it to HienThiChuSD.
        /// </summary>
        string strMaCSD;
        /// <summary>
        /// Filled from helpClass.strGetPhanHieu during Load; sPhanHieuXa is this value plus a
        /// trailing space.
        /// </summary>
        string sPHanHieu;


        /// <summary>
        /// Fifteen strings; the first row holds plain Latin letters and the later rows hold glyph
        /// sets. Being static readonly, the array is shared by every instance and cannot be
        /// reassigned, though its elements could still be changed.
        /// </summary>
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
        /// Returns the cached instance, creating one only when the static field is null; because
        /// FormClosing clears that field, a call after closing builds a fresh form instead of
        /// returning a disposed one.
        /// </summary>
        public static FrmChuaDangKy JustOnly()
        {
            if (fFrmChuaDangKy == null)
                fFrmChuaDangKy = new FrmChuaDangKy();
            return fFrmChuaDangKy;
        }

        /// <summary>
        /// Clearing the static reference here is what lets JustOnly create a new window, since a
        /// closed form cannot be shown again.
        /// </summary>
        private void FrmChuaDangKy_FormClosing(object sender, FormClosingEventArgs e)
        {
            fFrmChuaDangKy = null;
        }

        /// <summary>
        /// InitializeComponent must run first because the lines below write to controls; oProcessDB
        /// must exist before Load runs its queries.
        /// </summary>
        public FrmChuaDangKy()
        {
            InitializeComponent();
            this.CenterToScreen();
            // Missing.Value is the standard placeholder for omitted optional arguments in COM
            // interop calls.
            oMissingValue = System.Reflection.Missing.Value;
            oTrue = true;oDoNotSave=false;
            oProcessDB = new ProcessData();
            
            txtThuMucHoSoQuet.Text = GlobalDefining.strPaperPath;
            // Any setting other than "" or "0" counts as using subfolders, and so does null, since
            // null differs from both; for example "1" checks chkCoThuMucCon. The two checkboxes
            // are always set to opposite states.
            if (GlobalDefining.strSubFolder != "" && GlobalDefining.strSubFolder != "0")
            {
                chkCoThuMucCon.Checked = true; chkKhongThuMucCon.Checked = false;
            }
            else
            {
                chkCoThuMucCon.Checked = false; chkKhongThuMucCon.Checked = true;
            }
        }

        /// <summary>
        /// Permissions, temp-file cleanup and nLoaiChu are set up before any lookup is loaded. Each
        /// combo is bound right after its own ConnectDB call, because the next query reuses the
        /// same oProcessDB.
        /// </summary>
        private void FrmChuaDangKy_Load(object sender, EventArgs e)
        {
            AssignGranted();
            CleanUpTempFiles();
            nLoaiChu = GetTinhStatus();
            LoadLoaiGiayTo();
            cce1df40b32612846ea9a322fdfe06779();
            
            sSQL = "Select Ma_DTSD, TEN_DTSD  From DTSD order by Ten_DTSD ";
            oProcessDB.ConnectDB(sSQL); cboDoiTuongSD1.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select Ma_DTSD, TEN_DTSD  From DTSD order by Ten_DTSD ";
            oProcessDB.ConnectDB(sSQL); cboDoiTuongSD2.DataSource = oProcessDB.oDataSet.Tables[0];
            // "Ten_DD" after the table name is parsed as a table alias, so the query reads
            // Dia_Danh as usual.
            sSQL = "Select DD_ID, Ten_DD  From Dia_Danh Ten_DD Where Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "'  order by Ten_DD ";
            oProcessDB.ConnectDB(sSQL); cboDiaDanhO.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select DD_ID, Ten_DD  From Dia_Danh Ten_DD Where Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "'  order by Ten_DD ";
            oProcessDB.ConnectDB(sSQL); cboDiaDanhTC.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select DD_ID, Ten_DD  From Dia_Danh Where Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "' ";
            // Excludes three exact spellings of 'Xâm canh' from the parcel place list; because the
            // comparison is exact text, any other capitalisation would still appear.
            sSQL = sSQL + " and Ten_DD <> 'Xâm canh' and Ten_DD <> 'xâm canh' and Ten_DD <> 'Xâm Canh'  order by Ten_DD ";
            oProcessDB.ConnectDB(sSQL); cboDiaDanhThua.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSDanToc, TenDanToc  From DanToc order by MSDanToc ";
            oProcessDB.ConnectDB(sSQL); cboDanTocCSD.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSDanToc, TenDanToc  From DanToc order by MSDanToc ";
            oProcessDB.ConnectDB(sSQL); cboDanTocVC.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MDSuDung, trim(TEN_LD) as Ten  From LoaiDat Where ChiTiet = 1 order by ThuTu ";
            oProcessDB.ConnectDB(sSQL); cboLoaiDat1.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select  MDSuDung, trim(TEN_LD) as Ten  From LoaiDat Where ChiTiet = 1 order by ThuTu ";
            oProcessDB.ConnectDB(sSQL); cboMucDich2.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MDSuDung, trim(TEN_LD) as Ten  From LoaiDat Where ChiTiet = 1 order by ThuTu ";
            oProcessDB.ConnectDB(sSQL); cboMucDich3.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select NguonGocTat, NguonGoc  From NguonGoc order by MSNguonGoc ";
            oProcessDB.ConnectDB(sSQL); cboNguonGocMD2.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select NguonGocTat, NguonGoc  From NguonGoc order by MSNguonGoc ";
            oProcessDB.ConnectDB(sSQL); cboNguonGocMD3.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select NguonGoctat, NguonGoc  From NguonGoc order by MSNguonGoc ";
            oProcessDB.ConnectDB(sSQL); cboNguonGocMD1.DataSource = oProcessDB.oDataSet.Tables[0];

            sSQL = "Select LoaiDon, TenLoaiDon  From LoaiDon order by LoaiDon ";
            oProcessDB.ConnectDB(sSQL); cboLoaiDonDK.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSLoaiGCN, LoaiGCN  From LoaiGiayCN order by ThuTu ";
            oProcessDB.ConnectDB(sSQL); cboLoaiGCN.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSLoaiBienDong, TenLoaiBienDong  From LoaiBienDong order by ThuTu ";
            oProcessDB.ConnectDB(sSQL); cboLoaiBienDong.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu From LoaiHinhThucSoHuu order by ThuTu ";
            oProcessDB.ConnectDB(sSQL); cboHinhThucSoHuu.DataSource = oProcessDB.oDataSet.Tables[0];
            // This query has no ORDER BY, so the batches appear in whatever order the database
            // returns them.
            sSQL = "Select MSDotDangKy, TenDot  From DotDangKy   ";
            sSQL = sSQL + " Where MSXa = '" + EscapeSql(GlobalDefining.strMaXa) + "'";
            oProcessDB.ConnectDB(sSQL); cboDotDangKy.DataSource = oProcessDB.oDataSet.Tables[0];
            
            sSQL = "Select MSLoaiNha, LoaiNha  From LoaiNha order by MSLoaiNha ";
            oProcessDB.ConnectDB(sSQL); cboLoaiNha1.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSLoaiNha, LoaiNha  From LoaiNha order by MSLoaiNha ";
            oProcessDB.ConnectDB(sSQL); cboLoaiNha2.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSLoaiKetCau, LoaiKetCau  From LoaiKetCau order by MSLoaiKetCau ";
            oProcessDB.ConnectDB(sSQL); cboKetCau1.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSLoaiKetCau, LoaiKetCau  From LoaiKetCau order by MSLoaiKetCau ";
            oProcessDB.ConnectDB(sSQL); cboKetCau2.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSLoaiQuyetDinh, TenLoaiQuyetDinh  From LoaiQuyetDinh order by MSLoaiQuyetDinh ";
            oProcessDB.ConnectDB(sSQL); cboLoaiQuyetDinh.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSNguoiDung, HoTen  From NguoiDung order by MSNguoiDung";
            oProcessDB.ConnectDB(sSQL); cboCanBoThuLy.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSNguoiDung, HoTen  From NguoiDung order by MSNguoiDung";
            oProcessDB.ConnectDB(sSQL); cboCanBoThamTra.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSTaiLieuDodac, TaiLieuDodac  From TaiLieuDoDac order by MSTaiLieuDoDac ";
            oProcessDB.ConnectDB(sSQL); cmbTaiLieuDoDac.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSDonViDoVe, TenDonViDoVe  From DonViDoVe order by MSDonViDoVe ";
            oProcessDB.ConnectDB(sSQL); cmbDonViDoVe.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSCoQuanKiemDinh, TenCoQuanKiemDinh  From CoQuanKiemDinh order by MSCoQuanKiemDinh ";
            oProcessDB.ConnectDB(sSQL); cmbCoQuanKiemDinh.DataSource = oProcessDB.oDataSet.Tables[0];
            sSQL = "Select MSTrangThaiRung, TenTrangThaiRung  From TrangThaiRung order by MSTrangThaiRung ";
            oProcessDB.ConnectDB(sSQL); cmbTrangThaiRung.DataSource = oProcessDB.oDataSet.Tables[0];

            // The count stays "0" if the query leaves no table, because the exception from
            // Tables[0] is swallowed. Otherwise it equals the number of parcels joined to owners
            // with DN = 0 in this commune.
            string sCount = "0";
            oProcessDB.OpenConnect();
            sSQL = "SELECT  SH_BD, Ma_Thua from CHUSD a, THUADAT b  ";
            sSQL = sSQL + " Where a.Ma_CSD = b.Ma_CSD  And DN = 0 and b.Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "' ";
            sSQL = sSQL + " order by SH_BD, Ma_Thua ";
            oProcessDB.ConnectDB(sSQL);
            try {
                sCount = oProcessDB.oDataSet.Tables[0].Rows.Count.ToString();
            }
            catch { }


            // Settings are read in sequence; an exception at any step skips every later
            // assignment, and the labels and fields keep their previous values.
            try
            {
                oProcessDB.oConnect.Open();
                HelpClass helpClass = new HelpClass();
                GlobalDefining.strMaTinh = helpClass.strTaiCauHinh_RangBuoc1(oProcessDB.oConnect);


                // The strMaTinh assignment is repeated with the same call.
                GlobalDefining.strMaTinh = helpClass.strTaiCauHinh_RangBuoc1(oProcessDB.oConnect);
                lblTongSo.Text = "Tổng số  " + helpClass.strTaiCauHinh_RangBuoc2(oProcessDB.oConnect) + " chủ sử dụng và " + sCount + " thửa đất";
                // The total area is parsed with double.Parse under the current culture and rounded
                // to two decimals; for example, 1234.567 is shown as 1234.57.
                lblTongSo.Text = lblTongSo.Text + "  =  " + Math.Round(double.Parse(helpClass.strTaiCauHinh_RangBuoc5(oProcessDB.oConnect)),2) + " m2";

                lblTieuDeForm.Text = "Thông tin ch\u00ADưa Đăng ký - " + helpClass.strTaiCauHinh_RangBuoc3(oProcessDB.oConnect);
                sDiaDanhHanhChinh = " " + helpClass.strTaiCauHinh_RangBuoc3(oProcessDB.oConnect);
                sDiaChiXa = helpClass.strTaiCauHinh_RangBuoc4(oProcessDB.oConnect);
                sTenCoQuan = helpClass.strGetMaHuyen(oProcessDB.oConnect);
                sTenXaDayDu = helpClass.strGetMaTinh(oProcessDB.oConnect);
                sTenXa = helpClass.strGetMaXa(oProcessDB.oConnect);
                sPHanHieu = helpClass.strGetPhanHieu(oProcessDB.oConnect);
                sPhanHieuXa = sPHanHieu + " ";
                sTenDiaPhuong = helpClass.strTaiCauHinh_RangBuoc4(oProcessDB.oConnect);
                sTenHuyenDayDu = helpClass.strTaiCauHinh_RangBuoc6(oProcessDB.oConnect);
                sTenHuyen = helpClass.strTaiCauHinh_RangBuoc7(oProcessDB.oConnect);
                sMaTinh = helpClass.strTaiCauHinh_RangBuoc1(oProcessDB.oConnect);
                oProcessDB.oConnect.Close();
            }
            catch { }
            try
            {
                // The UNION adds a single "all villages" row with DD_ID '0', since UNION removes
                // duplicate rows. ORDER BY sorts the whole result by Ten_DD, so that row lands
                // wherever its leading '-' sorts. If Dia_Danh is empty, the extra row does not
                // appear at all.
                sSQL = "Select '0' as DD_ID, '- Tất cả thôn(ấp, khu phố) -' as Ten_DD  from Dia_Danh";
                sSQL = sSQL + " union Select DD_ID, Ten_DD  From Dia_Danh Where Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "'  order by Ten_DD ";
                oProcessDB.ConnectDB(sSQL); cboThon.DataSource = oProcessDB.oDataSet.Tables[0];
            }
            catch { }
            // First fill with no filter and no requested owner, so the first row of the list is
            // selected.
            fillHoLookup("","","");
            grpMucDich2.Visible = false;

            // dtKetQua is a new table named "DangKy" added to a fresh DsDangKy each time the form
            // loads.
            dsDangKy = new DsDangKy();
            dtKetQua = dsDangKy.Tables.Add("DangKy");
        }

        /// <summary>
        /// criteria is appended directly after the WHERE conditions and must begin with " and". It
        /// is not passed through EscapeSql, so callers must escape any values themselves. A
        /// non-empty appendFromClause switches to a join with ThuaDat, filtered by parcel
        /// conditions. u names an owner code to select; an empty string selects the first row.
        /// </summary>
        void fillHoLookup(string criteria, string appendFromClause, string u)
        {
            if (appendFromClause == "")
            {
                sSQL = "Select Ma_CSD, Ho_CSD , Ten_CSD  From CHUSD Where DN = 0  and Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "' ";
                if (criteria != "") sSQL += criteria;
                sSQL += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";
            }
            else
            {
                sSQL = "Select a.Ma_CSD, Ho_CSD , Ten_CSD  From CHUSD a, ThuaDat b Where DN = 0  and a.Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "' ";
                sSQL += " and a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
                sSQL += appendFromClause;
                // Grouping collapses an owner with several matching parcels into one row; the sort
                // columns are listed too so the ORDER BY can use them.
                sSQL += " group by a.Ma_CSD, Ho_CSD , Ten_CSD ";
                sSQL += " ,codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 , Ho_CSD";
                sSQL += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";

            }
            oProcessDB.ConnectDB(sSQL);
            lvChuSuDung.Items.Clear();
            A.ListViewChuHelper oFunc = new A.ListViewChuHelper();
            oFunc.fillListViewChu(lvChuSuDung, oProcessDB.oDataSet.Tables[0]);
            if (lvChuSuDung.Items.Count > 0)
            {
                if (u == string.Empty)
                {

                    // Selects the first row and takes its code as the current owner.
                    lvChuSuDung.Items[0].Selected = true;
                    
                    strMaCSD = lvChuSuDung.Items[lvChuSuDung.SelectedIndices[0]].Text;
                }
                else
                {
                    // strMaCSD is set to u as given rather than read back from the list.
                    oFunc.SelectItemByMaCSD(lvChuSuDung, u);
                    strMaCSD = u;
                }
                txtMaChuSD.Text = strMaCSD;
                HienThiChuSD(strMaCSD);
            }
            else
            {
                // The "not found" message appears only for parcel-filtered searches; an empty
                // unfiltered list leaves strMaCSD and the detail fields unchanged.
                if (appendFromClause != string.Empty)
                {
                    MessageBox.Show("Không tìm thấy chủ sử dụng thửa đất này!", GlobalDefining.messCaption);
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so a value fits inside a '...' SQL literal; for example, O'Ha
        /// becomes O''Ha. A null input returns null, which concatenates as empty text, so the query
        /// then compares against ''.
        /// </summary>
        static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
