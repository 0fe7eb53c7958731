using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    // The designer of the "update ViLis" screen, and the names its pieces (each from another version) use for the
    // helpers of frmUViLIS.cs (GetConnectionStringMDB, RunLocalSQLSelect, RunLocalSQLCommand, GetMaxNguoiId) and
    // of .3 (LayXaID and the other lookups): one server connection string, reader and writer, one local database
    // (_objProcessData), one progress bar, one commune box, one server commune id.
    public partial class frmUViLIS
    {
        private RadioButton rdbAll, rdbByDate, rdbGianTiep, rdSapXepSoThua, rdKhongCapNhat;
        private TextBox txFromDate, txToDate, txtTungay, txtDenngay;
        private Label lblTungay, lblDenNgay;
        private MyXPButton btnChange, btnChange_1, btnChuanVML, btnCapNhat, btnXoaHoSoQuet, cmdContinue;

        private void InitializeComponent()
        {
            var col = FormLayout.Column(this);
            var top = FormLayout.Group(col, this.panel1 = new Panel(), "panel1");
            FormLayout.Add(top, this.label12 = new Label(), "label12", "Chuyển dữ liệu sang ViLis 2.0");
            FormLayout.Add(top, this.label13 = new Label(), "label13", "Mã bảng");
            FormLayout.Add(top, this.txtMAX = new Label(), "txtMAX", "");
            var sv = FormLayout.Group(col, this.groupBox1 = new GroupBox(), "groupBox1", "Cơ sở dữ liệu ViLis 2.0 (SQL Server)");
            FormLayout.Add(sv, this.label1 = new Label(), "label1", "Máy chủ");
            FormLayout.Add(sv, this.txtTenServer = new TextBox(), "txtTenServer");
            FormLayout.Add(sv, this.label2 = new Label(), "label2", "SQL Server");
            FormLayout.Add(sv, this.txtInstanceName = new TextBox(), "txtInstanceName");
            FormLayout.Add(sv, this.label3 = new Label(), "label3", "Cơ sở dữ liệu");
            FormLayout.Add(sv, this.txtDiaChiGoc = new TextBox(), "txtDiaChiGoc");
            var tk = FormLayout.Group(col, this.groupBox5 = new GroupBox(), "groupBox5", "Tài khoản");
            FormLayout.Add(tk, this.label10 = new Label(), "label10", "Tên đăng nhập");
            FormLayout.Add(tk, this.txtPass = new TextBox(), "txtPass");
            FormLayout.Add(tk, this.label11 = new Label(), "label11", "Mật khẩu");
            FormLayout.Add(tk, this.txtUserPass = new TextBox { PasswordChar = '*' }, "txtUserPass");
            FormLayout.Add(tk, this.radioButton4 = new RadioButton { Checked = true }, "radioButton4", "SQL Server 2005");
            FormLayout.Add(tk, this.radioButton5 = new RadioButton(), "radioButton5", "SQL Server 2000");
            FormLayout.Add(tk, this.myXPButton1 = new MyXPButton(), "myXPButton1", "Kiểm tra kết nối").Click += btnProc_VL_Click;
            var xa = FormLayout.Group(col, this.groupBox3 = new GroupBox(), "groupBox3", "Xã");
            FormLayout.Add(xa, this.label9 = new Label(), "label9", "Mã xã");
            FormLayout.Add(xa, this.txtMaXa = new TextBox(), "txtMaXa");
            FormLayout.Add(xa, this.lblInfoCode4 = new Label(), "lblInfoCode4", "");
            var cn = FormLayout.Group(col, this.groupBox4 = new GroupBox(), "groupBox4", "Cập nhật dữ liệu");
            FormLayout.Add(cn, this.label7 = new Label(), "label7", "Phạm vi");
            FormLayout.Add(cn, this.rdbAll = new RadioButton(), "rdbAll", "Tạo mới thửa và chủ");
            FormLayout.Add(cn, this.rdbByDate = new RadioButton { Checked = true }, "rdbByDate", "Theo ngày");
            FormLayout.Add(cn, this.label8 = new Label(), "label8", "Từ ngày");
            FormLayout.Add(cn, this.txFromDate = new TextBox(), "txFromDate");
            FormLayout.Add(cn, this.txToDate = new TextBox(), "txToDate");
            FormLayout.Add(cn, this.label14 = new Label(), "label14", "Nơi cấp");
            FormLayout.Add(cn, this.rdbGianTiep = new RadioButton(), "rdbGianTiep", "Theo mã CH, CS, CT");
            FormLayout.Add(cn, this.radioButton2 = new RadioButton { Checked = true }, "radioButton2", "Theo đối tượng");
            FormLayout.Add(cn, this.radioButton3 = new RadioButton(), "radioButton3", "Khác");
            FormLayout.Add(cn, this.myXPButton2 = new MyXPButton(), "myXPButton2", "Cập nhật lần 1").Click += btnProc_ViLIS;
            FormLayout.Add(cn, this.myXPButton3 = new MyXPButton(), "myXPButton3", "Cập nhật").Click += btnProc_ViLIS_2;
            FormLayout.Add(cn, this.myXPButton4 = new MyXPButton(), "myXPButton4", "Cập nhật thông tin thửa").Click += btnChange_Click;
            FormLayout.Add(cn, this.btnChange_1 = new MyXPButton(), "btnChange_1", "Chuẩn hóa mục đích ghép").Click += btnChange_Click_1;
            FormLayout.Add(cn, this.btnChuanVML = new MyXPButton(), "btnChuanVML", "Chuẩn hóa mục đích, loại đất").Click += btnChuanVML_Click;
            var sx = FormLayout.Group(col, this.groupBox2 = new GroupBox(), "groupBox2", "Sắp xếp mã chủ sử dụng");
            FormLayout.Add(sx, this.rdSapXepSoThua = new RadioButton { Checked = true }, "rdSapXepSoThua", "Sắp xếp theo số thửa").CheckedChanged += SortTBD2;
            FormLayout.Add(sx, this.rdKhongCapNhat = new RadioButton(), "rdKhongCapNhat", "Theo ngày cập nhật").CheckedChanged += MaSortTBD2;
            FormLayout.Add(sx, this.lblTungay = new Label { Enabled = false }, "lblTungay", "Từ ngày");
            FormLayout.Add(sx, this.txtTungay = new TextBox { Enabled = false }, "txtTungay");
            FormLayout.Add(sx, this.lblDenNgay = new Label { Enabled = false }, "lblDenNgay", "Đến ngày");
            FormLayout.Add(sx, this.txtDenngay = new TextBox { Enabled = false }, "txtDenngay");
            FormLayout.Add(sx, this.cmdContinue = new MyXPButton(), "cmdContinue", "Sắp xếp").Click += cmdContinue_Click;
            var hs = FormLayout.Group(col, this.panel2 = new Panel(), "panel2");
            FormLayout.Add(hs, this.label15 = new Label(), "label15", "Hồ sơ quét");
            FormLayout.Add(hs, this.btnCapNhat = new MyXPButton(), "btnCapNhat", "Cập nhật hồ sơ quét").Click += btnCapNhat_Click;
            FormLayout.Add(hs, this.btnXoaHoSoQuet = new MyXPButton(), "btnXoaHoSoQuet", "Xóa hồ sơ quét ViLis").Click += btnXoaHoSoQuet_Click;
            var gc = FormLayout.Group(col, this.gbMaTinhTrongGC = new GroupBox(), "gbMaTinhTrongGC", "Mã tỉnh trong giấy chứng nhận");
            FormLayout.Add(gc, this.label4 = new Label(), "label4", "");
            FormLayout.Add(gc, this.radioButton1 = new RadioButton(), "radioButton1", "Mã cũ");
            FormLayout.Add(gc, this.rdo140Tinh = new RadioButton(), "rdo140Tinh", "Mã 140 tỉnh");
            FormLayout.Add(gc, this.label5 = new Label(), "label5", "");
            FormLayout.Add(gc, this.label6 = new Label(), "label6", "");
            FormLayout.Add(gc, this.chkBuhsSua = new CheckBox(), "chkBuhsSua", "Bù hồ sơ sửa");
            FormLayout.Add(gc, this.radioButton6 = new RadioButton(), "radioButton6", "");
            FormLayout.Add(gc, this.radioButton7 = new RadioButton(), "radioButton7", "");
            var bu = FormLayout.Group(col, this.gbKyTuBuHS = new GroupBox(), "gbKyTuBuHS", "Ký tự bù hồ sơ");
            FormLayout.Add(bu, this.rdoBuhsSuaN92 = new RadioButton(), "rdoBuhsSuaN92", "N92");
            FormLayout.Add(bu, this.rdoBuhsSuaTV = new RadioButton(), "rdoBuhsSuaTV", "Tùy chọn");
            FormLayout.Add(bu, this.lblKyHieu2 = new Label(), "lblKyHieu2", "Ký hiệu");
            FormLayout.Add(bu, this.txtKyTuTV = new TextBox(), "txtKyTuTV");
            FormLayout.Add(bu, this.lblTVSoHD = new Label(), "lblTVSoHD", "Số hồ sơ");
            FormLayout.Add(bu, this.txtTVBuHS = new TextBox(), "txtTVBuHS");
            FormLayout.Add(bu, this.btnExport = new MyXPButton(), "btnExport", "Xuất");
            var bottom = FormLayout.Group(col, this.panel3 = new Panel(), "panel3");
            FormLayout.Add(bottom, this.progressBar1 = new ProgressBar(), "progressBar1");
            this.radCHaySo = new RadioButton();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.txtXaID = this.txtMaXa;
            this.prbCapNhat = this.progressBar1;
            this.Text = "Cập nhật dữ liệu ViLis 2.0";
            this.ClientSize = new System.Drawing.Size(720, 600);
            this.FormClosing += frmNguoiDan_FormClosing;
        }

        // Fields of the pieces.
        private string str, strCon1, strGhiChu, strSQL_Temp, cd83fd51857eb52b77ff446525156edfa, c3a5284bda04829d1197efa2211707da5, connString;
        private SqlConnection myConnection, conn, c4c5f5beedd56db5104481dfe001b42f0;
        private DataTable myTableDS, oDT, ca007686a70c577c326a794043f0fdd3e;
        private DateTime dNgayBatDau, dNgayDen;
        private int mBien_tam, currentProgress, c131b3fb092cfcf1c1db735943ed134da;
        private Control c2d36755cfb6ec2b7382a2f8df02862e0;

        // The pieces' names for the one local database, server result, progress bar, commune box and server commune id.
        private ProcessData myCommon => _objProcessData;
        private ProcessData db => _objProcessData;
        private ProcessData c372bf4d2ae6bb1101031e4284f567d82 => _objProcessData;
        private DataSet ds => _mDataSetLocalSql;
        private DataSet ce1d1e28861b8cc5d04ebe390efecff3c => _mDataSetLocalSql;
        private ProgressBar progBarSoLieu => progressBar1;
        private ProgressBar ProgressBar1 => progressBar1;
        private ProgressBar c01ae082b3568a4efd730726a776ad768 => progressBar1;
        private TextBox txDbName => txtMaXa;
        private TextBox txtTBD => txtMaXa;
        private TextBox cf184e90e3cc092f57e2eb4dc3961b12c => txtMaXa;
        private string strXaID { get => xaID; set => xaID = value; }
        private string c442a3727456db95f422d2113f8edabc4 { get => xaID; set => xaID = value; }
        private string strTenHuyen => _ma_huyen;
        private string strTenTinh => _ma_tinh;

        // The server connection string, reader and writer.
        private string GetSql_ConString() { return GetConnectionStringMDB(); }
        private string GetConnectstring() { return GetConnectionStringMDB(); }
        private string GetConnString() { return GetConnectionStringMDB(); }
        private string c21f792853d0c53aa0781d79027703067() { return GetConnectionStringMDB(); }
        private void ExecuteQueryDataSet(string s) { RunLocalSQLSelect(s); }
        private void ExecuteSQL(string s) { RunLocalSQLSelect(s); }
        private void cc1be1c6b8fc3ec995720beeb84825885(string s) { RunLocalSQLSelect(s); }
        private void KetNoiDuLieu(string s) { RunLocalSQLSelect(s); dataSet1 = _mDataSetLocalSql; }
        private void GetData(string s) { RunLocalSQLSelect(s); dsMobileField = _mDataSetLocalSql; }
        private bool NewExecuteSQLQuery(string s) { return RunLocalSQLCommand(s); }
        private bool ExecSQL(string s) { return RunLocalSQLCommand(s); }
        private bool Execute(string s) { return RunLocalSQLCommand(s); }
        private bool cdc1bfaaa955a5e53e3054002e581cd04(string s) { return RunLocalSQLCommand(s); }

        // Lookups the pieces name differently from the ones frmUViLIS.cs, .3 and .4 hold.
        private string XaIDCuaMaXa(string maXa) { return xaToId = xaID = LayXaID(maXa); }
        private string GetXaDKVB(string s) { return XaIDCuaMaXa(s); }
        private string GetStringAxaID(string s) { return XaIDCuaMaXa(s); }
        private string cd382f0e55a44a96ae13047543309c5a3(string s) { return XaIDCuaMaXa(s); }
        private string GetTieuDe(string s) { return XaIDCuaMaXa(s); }
        private bool IsNumberStr(string s) { return Check_Is_Integer(s); }
        private bool fLaDateTimeHoSoQuet(string s) { return Check_is_DateTime(s); }
        private long LaySoVaoSoTuChuoi(string s) { return GetNumberFromWord(s); }
        private string ce4d6ac4e9d219152f488617b4cfed697(string s) { return fLayNgayBatDauThanhDeQuySuatDungChoHoSo(s); }
        private string[] TachLoaiNguonGocSudung(string s) { return GetSo_phat_hanh(s); }
        private string ThaydoiLoaiNguonGocsd(string s) { return LayNguonGocSD(s); }
        private string quanLySoDienTuId() { return LayID_QuanLySoDienTu(); }
        private string sosodientuid() { return LayID_SoDienTu(); }
        private string nguoiId(string soTo, string soThua) { return GetMaxNguoiId(soTo, soThua); }

        /// <summary>The server's id of the commune's parcel with this map sheet and number, "0" when it has none.</summary>
        private string thuaDatId(string soTo, string soThua)
        {
            RunLocalSQLSelect("Select ThuaDatID From ThuaDat Where XaID = @xa and SoHieuToBanDo = @to and SoThuTuThua = @thua",
                new SqlParameter("@xa", xaID), new SqlParameter("@to", soTo), new SqlParameter("@thua", soThua));
            return _mDataSetLocalSql.Tables.Count > 0 && _mDataSetLocalSql.Tables[0].Rows.Count > 0 ? _mDataSetLocalSql.Tables[0].Rows[0][0].ToString() : "0";
        }

        // The update steps, joined to the bodies that do them.
        private void UpdateThuaDat() { ChuyenSangViLis2(); }
        private void UpdateChuSD() { UpdateMa_CSD(); }
        private void UpdateCacBangDangKyLienQuan()
        {
            UpdateBangSHBDVaSoThuTuThua();
            UpdateBangDangKyThua();
            UpdateNguoiPhapLy();
            UpdateNguonGocGiaoDat();
        }
        private void c06fc451515b41f9d76948e1c0195e05f() { ChuyenMDSD(); }
        private void ca0eee0c6b4700b8b65044ec67f2b04b0() { ChuyenSangViLis2(); }
        private void c53b240d3220dd3a4dcd441d85fa28012() { ChuyenTLDD(); }
        private void c533cf4dc796c5af3eb4b7fe634d95916() { UpdateThuaDatSacTinhMDSD(); }
        private void CapNhatChuHo() { Update(); }
        private void capNhatMau14SoLuongThatSo() { CapNhatTaiLieuDoDac(); }

        // Steps whose bodies are not in this copy of the tool (creating parcels and owners is frmViLis's transfer)
        // nor anywhere in the repository: declared only, so the calls to them compile to nothing.
        partial void Prepare_TaoTD_CD();
        partial void Creat_TD();
        partial void Creat_CHUSD();
        partial void Fill_Table_MDSD();
        partial void LoadDienTich();
    }
}
