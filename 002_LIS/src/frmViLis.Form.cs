/*
 * Lays out the screen that sends a commune's data to ViLis 2.0, wiring each transfer, update and
 * scanned-dossier button to its handler. The form's many alternative names are pointed at one
 * local database object, one server result dataset, one progress bar, one commune box and the XaID
 * field. A few small helpers shape values for the server: a dossier number or barcode cut from
 * text, the parcel code, and the commune's scanned-dossier count. Two steps run during the
 * transfer: one loads owners' street names into Duong, and one renames the commune's server owners
 * from CHUSD.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    // The designer of the "send the commune to ViLis" screen, and the names its pieces (each from another version)
    // use for the helpers of frmViLis.cs (GetConnStr, TaoConnect, Exc, the GetMax*/Kiem* lookups) and of .2/.3:
    // one server connection string, one server reader (into ds), one server writer, one local database (myUlti),
    // one progress bar, one commune box, one server commune id (XaID).
    public partial class frmViLis
    {
        private CheckBox opt1, optCheckCode, chkChuyenThongTinMoRong, chkChuyenTatCaDonDangKy, chkLayNgayVaoSoDiaChinh, chkNopHoSoLuu;
        private RadioButton rdoCapNhatDonDangKy;
        private MyXPButton btn_ThuaDat, btn_GiaoDat, btn_HS, btnSaveAs, cmdExp, cmdDel;

        /// <summary>
        /// Builds the column of groups in the order shown; the masked password box is txtBD. The
        /// bar is the control named progress, which every progress-bar name below returns.
        /// </summary>
        private void InitializeComponent()
        {
            var col = FormLayout.Column(this);
            var top = FormLayout.Group(col, this.panel1 = new Panel(), "panel1");
            FormLayout.Add(top, this.label1 = new Label(), "label1", "");
            var sv = FormLayout.Group(col, this.groupBox1 = new GroupBox(), "groupBox1", "Cơ sở dữ liệu ViLis 2.0 (SQL Server)");
            FormLayout.Add(sv, this.label21 = new Label(), "label21", "Máy chủ");
            FormLayout.Add(sv, this.txtPass = new TextBox(), "txtPass");
            FormLayout.Add(sv, this.label23 = new Label(), "label23", "SQL Server");
            FormLayout.Add(sv, this.txtSer = new TextBox(), "txtSer");
            FormLayout.Add(sv, this.label25 = new Label(), "label25", "Cơ sở dữ liệu");
            FormLayout.Add(sv, this.txtDB = new TextBox(), "txtDB");
            FormLayout.Add(sv, this.label27 = new Label(), "label27", "Tên đăng nhập");
            FormLayout.Add(sv, this.txtUser = new TextBox(), "txtUser");
            FormLayout.Add(sv, this.label151 = new Label(), "label151", "Mật khẩu");
            FormLayout.Add(sv, this.txtBD = new TextBox { PasswordChar = '*' }, "txtBD");
            FormLayout.Add(sv, this.rd2005 = new RadioButton { Checked = true }, "rd2005", "SQL Server 2005");
            FormLayout.Add(sv, this.rd2000 = new RadioButton(), "rd2000", "SQL Server 2000");
            FormLayout.Add(sv, this.btnOpen = new MyXPButton(), "btnOpen", "Kiểm tra kết nối").Click += btnConnect_Click;
            var xa = FormLayout.Group(col, this.groupBox2 = new GroupBox(), "groupBox2", "Xã");
            FormLayout.Add(xa, this.label11 = new Label(), "label11", "Mã xã");
            FormLayout.Add(xa, this.txtMaXa = new TextBox(), "txtMaXa");
            FormLayout.Add(xa, this.label2 = new Label(), "label2", "");
            var cd = FormLayout.Group(col, this.groupBox3 = new GroupBox(), "groupBox3", "Chuyển dữ liệu sang ViLis 2.0");
            FormLayout.Add(cd, this.opt1 = new CheckBox(), "opt1", "Nâng cấp cơ sở dữ liệu ViLis cũ");
            FormLayout.Add(cd, this.optCheckCode = new CheckBox(), "optCheckCode", "Nơi cấp theo mã CH, CS, CT");
            FormLayout.Add(cd, this.chkChuyenThongTinMoRong = new CheckBox(), "chkChuyenThongTinMoRong", "Chuyển thông tin mở rộng");
            FormLayout.Add(cd, this.chkChuyenTatCaDonDangKy = new CheckBox(), "chkChuyenTatCaDonDangKy", "Chuyển tất cả đơn đăng ký");
            FormLayout.Add(cd, this.chkLayNgayVaoSoDiaChinh = new CheckBox(), "chkLayNgayVaoSoDiaChinh", "Lấy ngày vào sổ địa chính");
            FormLayout.Add(cd, this.rdoCapNhatDonDangKy = new RadioButton(), "rdoCapNhatDonDangKy", "Cập nhật đơn đăng ký");
            FormLayout.Add(cd, this.chkNopHoSoLuu = new CheckBox(), "chkNopHoSoLuu", "Nộp hồ sơ lưu");
            FormLayout.Add(cd, this.btnReg = new MyXPButton(), "btnReg", "Chuyển dữ liệu").Click += btnTransfer_Click;
            FormLayout.Add(cd, this.btn_ThuaDat = new MyXPButton(), "btn_ThuaDat", "Chuyển lần 1").Click += btn_ThuaDat_Click;
            FormLayout.Add(cd, this.btn_GiaoDat = new MyXPButton(), "btn_GiaoDat", "Chuyển lần 2").Click += btn_GiaoDat_Click;
            FormLayout.Add(cd, this.btn_HS = new MyXPButton(), "btn_HS", "Chuyển lần 3").Click += btn_HS_Click;
            var cn = FormLayout.Group(col, this.groupBox4 = new GroupBox(), "groupBox4", "Cập nhật ViLis 2.0");
            FormLayout.Add(cn, this.lblLoai = new Label(), "lblLoai", "Loại");
            FormLayout.Add(cn, this.label26 = new Label(), "label26", "");
            FormLayout.Add(cn, this.radioGLB = new RadioButton { Checked = true }, "radioGLB", "GLB");
            FormLayout.Add(cn, this.rdVINAGIS_2014 = new RadioButton(), "rdVINAGIS_2014", "VINAGIS 2014");
            FormLayout.Add(cn, this.Button1 = new MyXPButton(), "Button1", "Cập nhật thông tin thửa").Click += button1_Click;
            FormLayout.Add(cn, this.btnSaveAs = new MyXPButton(), "btnSaveAs", "Cập nhật nguồn gốc, thời hạn").Click += btnSaveAs_Click;
            FormLayout.Add(cn, this.button5 = new MyXPButton(), "button5", "Sắp xếp mục đích sử dụng").Click += viLisSapXepLaiMucDichDat;
            var hs = FormLayout.Group(col, this.groupBox5 = new GroupBox(), "groupBox5", "Hồ sơ quét");
            FormLayout.Add(hs, this.label7 = new Label(), "label7", "Huyện");
            FormLayout.Add(hs, this.rd1Huyen2005 = new RadioButton { Checked = true }, "rd1Huyen2005", "2005");
            FormLayout.Add(hs, this.rd1Huyen06 = new RadioButton(), "rd1Huyen06", "2006");
            FormLayout.Add(hs, this.label8 = new Label(), "label8", "");
            FormLayout.Add(hs, this.label9 = new Label(), "label9", "");
            FormLayout.Add(hs, this.chkKhongKiemVR = new CheckBox(), "chkKhongKiemVR", "Không kiểm tra");
            FormLayout.Add(hs, this.cmdExp = new MyXPButton(), "cmdExp", "Chuyển hồ sơ quét").Click += cmdExp_Click;
            FormLayout.Add(hs, this.cmdDel = new MyXPButton(), "cmdDel", "Xóa hồ sơ quét ViLis").Click += cmdDel_Click;
            var g6 = FormLayout.Group(col, this.groupBox6 = new GroupBox(), "groupBox6", "");
            FormLayout.Add(g6, this.label28 = new Label(), "label28", "");
            FormLayout.Add(g6, this.label30 = new Label(), "label30", "");
            FormLayout.Add(g6, this.rdGuiHS = new RadioButton(), "rdGuiHS", "Gửi hồ sơ");
            FormLayout.Add(g6, this.rd13Thang = new RadioButton(), "rd13Thang", "13 tháng");
            FormLayout.Add(g6, this.button6 = new MyXPButton(), "button6", "Sắp xếp sử dụng chung").Click += viLisSapXepLaiGiaTriSuDungChung;
            var bottom = FormLayout.Group(col, this.panel2 = new Panel(), "panel2");
            FormLayout.Add(bottom, this.progress = new ProgressBar(), "progress");
            FormLayout.Group(col, this.panel21 = new Panel(), "panel21");
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.Text = "Chuyển dữ liệu sang ViLis 2.0";
            this.ClientSize = new System.Drawing.Size(720, 600);
            this.FormClosing += Form1_Closed;
        }

        // Fields of the pieces.
        private string sSql, sql, strSQL, strSql, sqlStr, m_strSQL, _Query, strQuery;
        private string XaID, dbConnectionString, strChuoiKetNoi, strConn, strConnection, strConnectionString, strChuaGiaoDat;
        private SqlConnection dbConnection, oSqlConnection, sma_SqlConnection, oConnection, cnn;
        private DataTable dt, dtKetQua, m_TableDLL, _oDataTable, oDataTable, dData, table;
        private int nCount, intCt, m_ntcongasc, count_pdataProcess, _cout, iTotalRecordOfPage, recordNumber, count, spa, intDemTienTrinh;
        /// <summary>
        /// Static, so objMyDataSet1 and these two fields are shared by every open instance of the
        /// form, and objMyDataSet1 is created once for the type.
        /// </summary>
        private static string GiaTriStrSQL;
        private static DataTable objDataTable;
        private static ProcessData objMyDataSet1 = new ProcessData();

        // The pieces' names for the one local database, progress bar, commune box and server commune id.
        private ProcessData processData => myUlti;
        private ProcessData oProcessDB => myUlti;
        private ProcessData db => myUlti;
        private ProcessData _oData => myUlti;
        private ProcessData _proc => myUlti;
        private ProcessData oData => myUlti;
        private ProcessData oProcessData => myUlti;
        /// <summary>
        /// ds is the set the server reader fills, so these names see only the latest result.
        /// </summary>
        private DataSet dsKetQua => ds;
        private DataSet dsDuLieu => ds;
        private DataSet DsLIS => ds;
        private DataSet oDataSet => ds;
        /// <summary>
        /// All nine names return the single bar, so steps from any handler advance the same
        /// control.
        /// </summary>
        private ProgressBar progressBar1 => progress;
        private ProgressBar progressBar2 => progress;
        private ProgressBar progressBar_Status => progress;
        private ProgressBar prb_Main => progress;
        private ProgressBar Pdata => progress;
        private ProgressBar Process => progress;
        private ProgressBar prb => progress;
        private ProgressBar prbProgess => progress;
        private ProgressBar prbThucHien => progress;
        private TextBox txtMaXaNguon => txtMaXa;
        private TextBox txtNhapMaXa => txtMaXa;
        private TextBox cboCommuneCode => txtMaXa;
        private TextBox txtxa => txtMaXa;
        private CheckBox chkBasedAtRegister => chkLayNgayVaoSoDiaChinh;
        /// <summary>
        /// These two names write XaID; the read-only names below return it unchanged.
        /// </summary>
        private string strIDXa { get => XaID; set => XaID = value; }
        private string strXaId { get => XaID; set => XaID = value; }
        private string KhoaDonViHanhChinhXa => XaID;
        private string m_Sothuadat => XaID;
        private string strXaID => XaID;
        private string strXaID_New => XaID;
        private string sqlTao => XaID;
        /// <summary>
        /// strDiaChiXa joins commune, district and province with commas, e.g. X, H and T give "X,
        /// H, T"; a null part becomes empty, giving "X, , T".
        /// </summary>
        private string txt_XaName => stTenXa;
        private string txt_TinhName => stTenTinh;
        private string strTenXa => stTenXa;
        private string strDiaChiXa => stTenXa + ", " + stTenHuyen + ", " + stTenTinh;

        // The server connection string, reader and writer.
        private string getConnectionString() { return GetConnStr(); }
        private string GetConnectString() { return GetConnStr(); }
        private string ConnectString() { return GetConnStr(); }
        private string GetConnection() { return GetConnStr(); }
        /// <summary>
        /// Unlike the four above, this returns the local database's connection string.
        /// </summary>
        private string mdbConnectString() { return GlobalDefining.sConn; }
        /// <summary>
        /// All eight forward to TaoConnect, execQuery included, so they read into ds.
        /// </summary>
        private void GetDataset(string s) { TaoConnect(s); }
        private void DocDuLieuSQL(string s) { TaoConnect(s); }
        private void doc_du_lieu(string s) { TaoConnect(s); }
        private void LoadTable(string s) { TaoConnect(s); }
        private void HienThiThuaDat(string s) { TaoConnect(s); }
        private void sqlFillData(string s) { TaoConnect(s); }
        private void GetData(string s) { TaoConnect(s); }
        private void execQuery(string s) { TaoConnect(s); }
        /// <summary>
        /// All thirteen return Exc's flag, cmdSel and Cn included, so each of them writes.
        /// </summary>
        private bool GetCommand(string s) { return Exc(s); }
        private bool ThucThiSQL(string s) { return Exc(s); }
        private bool ket_noi_voi_co_so_du_lieu(string s) { return Exc(s); }
        private bool ExeCute(string s) { return Exc(s); }
        private bool DoSQL(string s) { return Exc(s); }
        private bool ExeSIP(string s) { return Exc(s); }
        private bool ExecSQL(string s) { return Exc(s); }
        private bool ExecSQLUpdate(string s) { return Exc(s); }
        private bool cmdSel(string s) { return Exc(s); }
        private bool execSQL(string s) { return Exc(s); }
        private bool Cn(string s) { return Exc(s); }
        private bool CHAY_SQL(string s) { return Exc(s); }
        private bool SQLString(string s) { return Exc(s); }

        // Lookups the pieces name differently from the ones .2, .3 and frmViLis.cs hold.
        private string getXaIDbyMaXa(string s) { return strMaXa4 = WsSQLGetXaID(s); }
        private string getsPaperId(string s) { return getXaIDbyMaXa(s); }
        private string GetCommuneId(string s) { return getXaIDbyMaXa(s); }
        private string GetXaID(string s) { return getXaIDbyMaXa(s); }
        private string getID(string s) { return getXaIDbyMaXa(s); }
        /// <summary>
        /// Returns the server commune id held in XaID, not a commune code.
        /// </summary>
        private string getMaXa() { return XaID; }
        private bool isNum(string s) { return IsNumber(s); }
        private static bool IsNumeric(string s) { return IsNumber(s); }
        /// <summary>
        /// Five names for the one conversion done by InsertDateIntoDatabase.
        /// </summary>
        private string C2M(string s) { return InsertDateIntoDatabase(s); }
        private string ChuyendoingaySQL(string s) { return InsertDateIntoDatabase(s); }
        private string VerifyTNDate(string s) { return InsertDateIntoDatabase(s); }
        private string convertDateTime(string s) { return InsertDateIntoDatabase(s); }
        private string fomatDate(string s) { return InsertDateIntoDatabase(s); }
        private bool LaNgayHopLe(string s) { return IsValiDateTime(s); }
        /// <summary>
        /// The number CatSo takes from text; the last two names give it as a string.
        /// </summary>
        private long lay_so_tu_chuoi(string s) { return CatSo(s); }
        private long getNumberAsString(string s) { return CatSo(s); }
        private string CatSoThanhChuoi(string s) { return CatSo(s).ToString(); }
        private string toMaVach(string s) { return CatSo(s).ToString(); }
        private int lay_loai_doi_tuong_id(string s) { return ConvertReEnter(s); }
        private string lay_nguoi_id_moi_nhat() { return GetMaxNguoi(); }
        private string lay_dia_chi_id_moi_nhat() { return GetMaxDiaChi(); }
        private string lay_to_dan_pho_id(string s) { return GetMaxToDanPho(s); }
        private string lay_thua_dat_id_moi_nhat() { return GetThuaID(); }
        private string GetOid() { return GetThuaID(); }
        private string getThuaDatID(string to, string thua) { return GetThuaID(to, thua); }
        /// <summary>
        /// Forwards sheet and number to GetMaxNguoi.
        /// </summary>
        private string getSoThua(string to, string thua) { return GetMaxNguoi(to, thua); }
        private bool kiem_tra_loai_gcn(string s) { return KiemLoaiGiayChungNhan(s); }
        private bool da_co_so_hieu_gcn(string s) { return KiemSoPhatHanhByID(s); }
        private bool IsSoHieu(string s) { return KiemSoPhatHanhByID(s); }
        private bool da_co_so_vao_so(string s) { return KiemTraTonTaiSoVaoSo(s); }
        private bool IsSoVaoSo(string s) { return KiemTraTonTaiSoVaoSo(s); }
        private bool da_co_giay_chung_nhan(string s) { return KiemTraTonTaiSoSoHoa(s); }
        private bool CheckGCNCoSHGCN(string s) { return KiemTraTonTaiSoSoHoa(s); }
        private string lay_so_hieu_gcn_id(string s) { return GetSoPhatHanhByID(s); }
        private string getSoHieuId(string s) { return GetSoPhatHanhByID(s); }
        private string lay_so_vao_so_gcn_id(string s) { return GetNguoiGiaoGiayID(s); }
        private string getSoVaoSoId(string s) { return GetNguoiGiaoGiayID(s); }
        private string lay_loai_muc_dich_id(string s) { return LayMucDIchSuDung(s); }
        private string GetLoaiNguonGocSuDungDatId(string s) { return LayNguonGocSDDatID(s); }
        private string MaNguonGoc(string s) { return LayNguonGocSDDatID(s); }
        private string[] HinhThucTT(string s) { return getNguonGocLast(s); }
        /// <summary>
        /// The first two of these six names reach getTenNguonGoc and the other four reach
        /// getNguonSD, though all six take the same issuing place and owner type.
        /// </summary>
        private string lay_co_quan_cap(string noiCap, string maDTSD) { return getTenNguonGoc(noiCap, maDTSD); }
        private string getDonViCap(string noiCap, string maDTSD) { return getTenNguonGoc(noiCap, maDTSD); }
        private string lay_don_vi_cap(string noiCap, string maDTSD) { return getNguonSD(noiCap, maDTSD); }
        private string lay_don_vi_cap_so_vao_so(string noiCap, string maDTSD) { return getNguonSD(noiCap, maDTSD); }
        private string getCoQuanCap(string noiCap, string maDTSD) { return getNguonSD(noiCap, maDTSD); }
        private string getLoaiCapGCN(string noiCap, string maDTSD) { return getNguonSD(noiCap, maDTSD); }
        private string getPaperID() { return _max_QLGiaoDatID(); }
        private string getSoDienTuID() { return _max_QLGDPT(); }
        private string GetIDCreate(string s) { return _max_ThuaDatID(s); }
        private string dsHoSo() { return _max_ThuaDatID(); }
        private string getSoTiepNhanCuoi() { return _max_ThuaDatID2(); }
        private string GetIDThongTin(string soThuTu, string capLichSu) { return geHoSoQuetID(soThuTu, capLichSu); }
        private string convertNguonHoSo(string s) { return geHoSoQuetID(s); }
        private string getPaperPath() { return GetPaperPath(); }

        /// <summary>The original dossier number a barcode ends with (its last six digits), "0" when it has none.</summary>
        private string lay_so_ho_so_goc(string maVach)
        {
            // Only text longer than six characters is read. Its last six characters are parsed,
            // and anything that is not a number leaves 0. E.g. "AB12000345" gives "000345", then
            // "345"; a six-character barcode gives "0".
            long n = 0;
            if (maVach.Length > 6) long.TryParse(maVach.Substring(maVach.Length - 6), out n);
            return n.ToString();
        }
        private string CreateSchoHSoGoc(string s) { return lay_so_ho_so_goc(s); }
        private string TachMaDon(string s) { return lay_so_ho_so_goc(s); }

        /// <summary>A barcode as the server keeps it: trimmed, at most 30 characters, quotes doubled.</summary>
        private string formatMaVach(string s)
        {
            // The last 30 characters are kept after trimming, so a 35-character barcode loses its
            // first five; quotes are doubled only after that cut.
            s = s.Trim();
            return (s.Length > 30 ? s.Substring(s.Length - 30) : s).Replace("'", "''");
        }
        private string lay_so_ma_vach_goi_y(string s) { return formatMaVach(s); }
        private string convertMaVach(string s) { return formatMaVach(s); }

        /// <summary>The server's parcel code: commune, map sheet and parcel number.</summary>
        private string tao_ma_thua(string soTo, string soThua) { return GlobalDefining.strMaXa + "." + soTo + "." + soThua; }

        /// <summary>The commune's scanned dossiers in the local database; "" when it has none.</summary>
        private string GetStringAdItem()
        {
            // Counted in the local HoSoQuet, with quotes in the commune code doubled.
            myUlti.ConnectDB("Select count(*) from HoSoQuet Where MSXa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "'");
            // With no result table the count is taken as "0"; a count query returns one row, so
            // Rows[0] is present whenever a table is.
            string n = myUlti.oDataSet.Tables.Count > 0 ? myUlti.oDataSet.Tables[0].Rows[0][0].ToString() : "0";
            // Zero becomes empty text.
            return n == "0" ? "" : n;
        }

        // The transfer steps, joined to the bodies that do them.
        private void ChuyenViDiaCu() { ALTER_TABLE(); }
        private void UpdateNgayCapGCN() { xoaDothiepnhan(); }
        private void ImportThong2() { add_the_menu_items_into_the_menu_strip(); }
        private void ImportThong3() { Thuadat(); Giaychungnhanthuadat(); }
        private void ImportThong4() { Nguoidondangki(); }
        private void ImportThong1() { pormatData8(); }
        private void importQLGiaoDat() { cnSoDienTu(); }
        private void ImportTDDC() { thamdoGiapranh(); }
        private void cnHoSoQuet() { SendData(); }
        private void cnHoSoQuet91() { tao(); }
        private void delete_TableOfCn() { CopyData(); }
        private void ProcessDuLieuKhac() { ProcessThua_VC(); }

        /// <summary>
        /// The street names of the commune's owners' addresses (CHUSD tenDuongPho1, tenDuongPho2) into the server's
        /// street list Duong, each name once, before the owners and their addresses follow.
        /// </summary>
        private void chuyen_dia_chi()
        {
            // Only the two street columns are selected, so every value in ItemArray is a street
            // name.
            objMyDataSet1.ConnectDB("select tenDuongPho1, tenDuongPho2 from CHUSD Where Ma_xa = '" + SqlText(GlobalDefining.strMaXa) + "'");
            if (objMyDataSet1.oDataSet.Tables.Count == 0) return;
            // Empty, blank and null names are skipped, since DBNull's text is empty. Each other
            // name is trimmed and inserted only if Duong lacks it, so a name repeated across
            // owners or runs goes in once.
            foreach (DataRow odr in objMyDataSet1.oDataSet.Tables[0].Rows)
                foreach (object ten in odr.ItemArray)
                    if (ten.ToString().Trim() != "")
                        Exc("Insert into Duong(TenDuong) Select @ten Where not exists (Select DuongID From Duong Where TenDuong = @ten)",
                            new SqlParameter("@ten", ten.ToString().Trim()));
        }

        /// <summary>
        /// Before the parcels are updated: the commune's owners on the server (XaID in strSQL), found as the transfer
        /// links them (DangKyThua of the server parcel with the same sheet and number), take their names from CHUSD
        /// again, as the transfer writes them.
        /// </summary>
        private void GetCSD()
        {
            // One row per parcel of the commune together with its owner, joined on owner code
            // within the commune.
            foreach (DataRow dr in A.XmlExcel.Bang("select HO_CSD, TEN_CSD, SH_BD, Ma_Thua from CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and a.Ma_Xa = ?", GlobalDefining.strMaXa).Rows)
            {
                string ho = dr["HO_CSD"].ToString().Trim(), ten = dr["TEN_CSD"].ToString().Trim();
                // Owners with no surname are skipped; an empty given name is stored as ".", e.g.
                // "Tran" and "" give HoTen "Tran" and Ten ".".
                if (ho == "") continue;
                // Every person registered on the server parcel with that sheet and number gets the
                // name. The commune id comes from strSQL, not XaID, so strSQL has to hold it
                // before this runs.
                Exc("Update Nguoi set HoTen = @hoTen, HoDem = @ho, Ten = @ten Where XaID = @xa and NguoiID in (Select d.NguoiID From DangKyThua d, ThuaDat t"
                    + " Where d.ThuaDatID = t.ThuaDatID and t.XaID = @xa and t.SoHieuToBanDo = @to and t.SoThuTuThua = @thua)",
                    new SqlParameter("@hoTen", (ho + " " + ten).Trim()), new SqlParameter("@ho", ho), new SqlParameter("@ten", ten == "" ? "." : ten),
                    new SqlParameter("@xa", strSQL), new SqlParameter("@to", dr["SH_BD"]), new SqlParameter("@thua", dr["Ma_Thua"]));
                // Process is the form's one progress bar.
                Process.PerformStep();
            }
        }

        // Steps whose data the program's database does not hold (no coordinates, no plans, no SQLite backup):
        // declared only, so the calls to them compile to nothing.
        partial void ImportToaDo();
        partial void TransferToaDoMinhKhai();
        partial void ImportPhuongAn();
        partial void get_BackupSQLite();
    }
}
