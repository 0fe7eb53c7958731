/*
 * Lays out the ViLis 2.0 update screen as one column of grouped controls, wiring each button to
 * its handler. It maps the many names used across the form onto one local database, one result
 * dataset, one progress bar, one commune box and one server commune id. It also holds the
 * first-pass transfer to the server, run in this order. Prepare_TaoTD_CD or Fill_Table_MDSD sets
 * the commune's server id. Creat_TD creates missing parcels carrying the local owner code, and
 * Creat_CHUSD creates owners with the same code and registers them on those parcels.
 * Fill_Table_MDSD adds land-use rows to parcels that have none. Server inserts use parameters;
 * local reads embed the commune code with quotes doubled.
 */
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

        /// <summary>
        /// Each Group call adds a container to the column and each Add puts a named control with
        /// its text into it; the returned control's Click or CheckedChanged is wired in the same
        /// statement. At the end txtXaID and prbCapNhat are set to the commune box and the progress
        /// bar, so code using those names acts on the visible controls.
        /// </summary>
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
        private string str, strCon1, strGhiChu, strSQL_Temp, strChuoiKetNoi, strQuery, connString;
        private SqlConnection myConnection, conn, oSqlConnection;
        private DataTable myTableDS, oDT, dtKetQua;
        private DateTime dNgayBatDau, dNgayDen;
        private int mBien_tam, currentProgress, intDemTienTrinh;
        private Control c2d36755cfb6ec2b7382a2f8df02862e0;

        // The pieces' names for the one local database, server result, progress bar, commune box and server commune id.
        private ProcessData myCommon => _objProcessData;
        private ProcessData db => _objProcessData;
        private ProcessData oProcessDB => _objProcessData;
        /// <summary>
        /// Both names read the one dataset that RunLocalSQLSelect fills, as thuaDatId relies on, so
        /// a result has to be read before the next select runs.
        /// </summary>
        private DataSet ds => _mDataSetLocalSql;
        private DataSet dsKetQua => _mDataSetLocalSql;
        private ProgressBar progBarSoLieu => progressBar1;
        private ProgressBar ProgressBar1 => progressBar1;
        private ProgressBar prbThucHien => progressBar1;
        private TextBox txDbName => txtMaXa;
        private TextBox txtTBD => txtMaXa;
        private TextBox txtNhapMaXa => txtMaXa;
        /// <summary>
        /// Writing either name changes xaID, the id every server step filters on.
        /// </summary>
        private string strXaID { get => xaID; set => xaID = value; }
        private string strIDXa { get => xaID; set => xaID = value; }
        private string strTenHuyen => _ma_huyen;
        private string strTenTinh => _ma_tinh;

        // The server connection string, reader and writer.
        private string GetSql_ConString() { return GetConnectionStringMDB(); }
        private string GetConnectstring() { return GetConnectionStringMDB(); }
        private string GetConnString() { return GetConnectionStringMDB(); }
        private string LayChuoiKetNoiServer() { return GetConnectionStringMDB(); }
        /// <summary>
        /// All three run a select, ExecuteSQL included, and their result lands in
        /// _mDataSetLocalSql.
        /// </summary>
        private void ExecuteQueryDataSet(string s) { RunLocalSQLSelect(s); }
        private void ExecuteSQL(string s) { RunLocalSQLSelect(s); }
        private void DocDuLieuSQL(string s) { RunLocalSQLSelect(s); }
        /// <summary>
        /// KetNoiDuLieu and GetData also set dataSet1 or dsMobileField to the dataset after the
        /// select.
        /// </summary>
        private void KetNoiDuLieu(string s) { RunLocalSQLSelect(s); dataSet1 = _mDataSetLocalSql; }
        private void GetData(string s) { RunLocalSQLSelect(s); dsMobileField = _mDataSetLocalSql; }
        /// <summary>
        /// These return RunLocalSQLCommand's flag unchanged.
        /// </summary>
        private bool NewExecuteSQLQuery(string s) { return RunLocalSQLCommand(s); }
        private bool ExecSQL(string s) { return RunLocalSQLCommand(s); }
        private bool Execute(string s) { return RunLocalSQLCommand(s); }
        private bool ThucThiSQL(string s) { return RunLocalSQLCommand(s); }

        // Lookups the pieces name differently from the ones frmUViLIS.cs, .3 and .4 hold.
        private string XaIDCuaMaXa(string maXa) { return xaToId = xaID = LayXaID(maXa); }
        private string GetXaDKVB(string s) { return XaIDCuaMaXa(s); }
        private string GetStringAxaID(string s) { return XaIDCuaMaXa(s); }
        private string LayXaIDTheoMaXa(string s) { return XaIDCuaMaXa(s); }
        private string GetTieuDe(string s) { return XaIDCuaMaXa(s); }
        private bool IsNumberStr(string s) { return Check_Is_Integer(s); }
        private bool fLaDateTimeHoSoQuet(string s) { return Check_is_DateTime(s); }
        private long LaySoVaoSoTuChuoi(string s) { return GetNumberFromWord(s); }
        private string ChuanHoaNgayBatDau(string s) { return fLayNgayBatDauThanhDeQuySuatDungChoHoSo(s); }
        private string[] TachLoaiNguonGocSudung(string s) { return GetSo_phat_hanh(s); }
        private string ThaydoiLoaiNguonGocsd(string s) { return LayNguonGocSD(s); }
        private string quanLySoDienTuId() { return LayID_QuanLySoDienTu(); }
        private string sosodientuid() { return LayID_SoDienTu(); }
        private string nguoiId(string soTo, string soThua) { return GetMaxNguoiId(soTo, soThua); }

        /// <summary>The server's id of the commune's parcel with this map sheet and number, "0" when it has none.</summary>
        private string thuaDatId(string soTo, string soThua)
        {
            // A parameterised lookup on commune id, sheet and number; e.g. sheet "5", parcel "120"
            // absent from the server gives "0", which Creat_TD takes as the cue to insert.
            RunLocalSQLSelect("Select ThuaDatID From ThuaDat Where XaID = @xa and SoHieuToBanDo = @to and SoThuTuThua = @thua",
                new SqlParameter("@xa", xaID), new SqlParameter("@to", soTo), new SqlParameter("@thua", soThua));
            // With no result table or no row the answer is "0"; with several rows only the first
            // id is returned.
            return _mDataSetLocalSql.Tables.Count > 0 && _mDataSetLocalSql.Tables[0].Rows.Count > 0 ? _mDataSetLocalSql.Tables[0].Rows[0][0].ToString() : "0";
        }

        // The update steps, joined to the bodies that do them.
        private void UpdateThuaDat() { ChuyenSangViLis2(); }
        private void UpdateChuSD() { UpdateMa_CSD(); }
        /// <summary>
        /// UpdateNguoiPhapLy comes before UpdateNguonGocGiaoDat, which clears ThoiDiemHinhThanh,
        /// the owner code the former joins on.
        /// </summary>
        private void UpdateCacBangDangKyLienQuan()
        {
            UpdateBangSHBDVaSoThuTuThua();
            UpdateBangDangKyThua();
            UpdateNguoiPhapLy();
            UpdateNguonGocGiaoDat();
        }
        private void ChuyenMucDichSuDung() { ChuyenMDSD(); }
        private void ChuyenThuaDatSangViLis2() { ChuyenSangViLis2(); }
        private void ChuyenTaiLieuDoDac() { ChuyenTLDD(); }
        private void GopDienTichMucDich291() { UpdateThuaDatSacTinhMDSD(); }
        private void CapNhatChuHo() { Update(); }
        private void capNhatMau14SoLuongThatSo() { CapNhatTaiLieuDoDac(); }

        /// <summary>Before parcels and owners are created: the server id of the commune (the typed code first, as the
        /// update steps take it), under which Creat_TD, Creat_CHUSD and Fill_Table_MDSD write, and the working columns
        /// of ThuaDat that UpdateNguonGocGiaoDat reads and clears (added as frmViLis's transfer adds them).</summary>
        private void Prepare_TaoTD_CD()
        {
            // An empty commune box falls back to the program's commune code.
            XaIDCuaMaXa(txDbName.Text != "" ? txDbName.Text : GlobalDefining.strMaXa);
            // The flags these two commands return are not checked.
            RunLocalSQLCommand("ALTER TABLE ThuaDat ADD Tdsdd nvarchar(50) NULL  ");
            RunLocalSQLCommand("ALTER TABLE ThuaDat ADD qtsd nvarchar(1000) NULL  ");
        }

        /// <summary>
        /// Null becomes empty and each quote is doubled, e.g. O'Ha becomes O''Ha, for the local
        /// queries that embed the code in a quoted literal.
        /// </summary>
        private static string MaXaSql => (GlobalDefining.strMaXa ?? "").Replace("'", "''");

        /// <summary>
        /// Creates on the server each parcel of the commune it does not hold yet (sheet, number, area, address), with
        /// the owner code in ThoiDiemHinhThanh, where Creat_CHUSD and UpdateNguoiPhapLy join the owner to it (as in
        /// frmViLis's transfer; UpdateNguonGocGiaoDat clears it).
        /// </summary>
        private void Creat_TD()
        {
            // The join keeps only parcels whose owner code is in ChuSD of the same commune;
            // parcels with no such owner are not created here.
            myCommon.ConnectDB("select b.* from ChuSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = '" + MaXaSql + "' order by SH_BD, Ma_Thua");
            if (myCommon.oDataSet.Tables.Count == 0) return;
            myTableDS = myCommon.oDataSet.Tables[0];
            foreach (DataRow dr in myTableDS.Rows)
            {
                // Each row is checked against the server before it is inserted, so a second run,
                // or a second local row with the same sheet and number, adds nothing more.
                if (thuaDatId(dr["SH_BD"].ToString(), dr["Ma_Thua"].ToString()) == "0")
                    RunLocalSQLCommand("Insert into ThuaDat(XaID, SoHieuToBanDo, SoThuTuThua, DienTich, DiaChi, ThoiDiemHinhThanh, TrangThai) Values (@xa, @to, @thua, @dt, @dc, @csd, 1)",
                        new SqlParameter("@xa", xaID), new SqlParameter("@to", dr["SH_BD"]), new SqlParameter("@thua", dr["Ma_Thua"]),
                        new SqlParameter("@dt", dr["Dien_Tich"]), new SqlParameter("@dc", dr["Dia_Danh"]), new SqlParameter("@csd", dr["Ma_CSD"].ToString()));
                // The bar steps once per local row, whether or not a parcel was inserted.
                progBarSoLieu.PerformStep();
            }
        }

        /// <summary>
        /// Creates on the server each owner of the commune whom a parcel made by Creat_TD names and the server does not
        /// hold yet (names, address, birth year; the owner code in NguoiSuaID as frmViLis's transfer keeps it), then
        /// registers the owners on those parcels (DangKyThua).
        /// </summary>
        private void Creat_CHUSD()
        {
            // Every owner of the commune is read; the insert's conditions decide who is created.
            myCommon.ConnectDB("select * from CHUSD Where Ma_Xa = '" + MaXaSql + "' order by Ma_CSD");
            if (myCommon.oDataSet.Tables.Count > 0)
            {
                myTableDS = myCommon.oDataSet.Tables[0];
                foreach (DataRow dr in myTableDS.Rows)
                {
                    // Parts are trimmed, joined with a space, then trimmed again: "Nguyen Van" and
                    // "An" give "Nguyen Van An", and an empty surname gives just "An".
                    string ho = dr["HO_CSD"].ToString().Trim(), ten = dr["TEN_CSD"].ToString().Trim();
                    // Inserted only when a server parcel of the commune carries this owner code
                    // and no person of the commune has it yet, so owners without a created parcel
                    // are skipped and repeats add no duplicates.
                    RunLocalSQLCommand("Insert into Nguoi(XaID, HoTen, HoDem, Ten, DiaChi, NamSinh, NguoiSuaID, TrangThai) Select @xa, @hoTen, @ho, @ten, @dc, @ns, @csd, 1"
                        + " Where exists (Select ThuaDatID From ThuaDat Where XaID = @xa and ThoiDiemHinhThanh = @csd) and not exists (Select NguoiID From Nguoi Where XaID = @xa and NguoiSuaID = @csd)",
                        new SqlParameter("@xa", xaID), new SqlParameter("@hoTen", (ho + " " + ten).Trim()), new SqlParameter("@ho", ho), new SqlParameter("@ten", ten),
                        new SqlParameter("@dc", dr["DIA_CHI"]), new SqlParameter("@ns", dr["Nam_Sinh"]), new SqlParameter("@csd", dr["Ma_CSD"].ToString()));
                    progBarSoLieu.PerformStep();
                }
            }
            // Runs once after the loop, even when no local table came back; it registers every
            // person-parcel pair sharing the code in this commune, unless that pair is already
            // registered.
            RunLocalSQLCommand("Insert into DangKyThua(XaID, NguoiID, ThuaDatID, DaDangKy, TrangThai) Select b.XaID, a.NguoiID, b.ThuaDatID, 1, 1 From Nguoi a, ThuaDat b"
                + " Where a.NguoiSuaID = b.ThoiDiemHinhThanh and a.XaID = b.XaID and b.XaID = @xa"
                + " and not exists (Select DangKyThuaID From DangKyThua d Where d.NguoiID = a.NguoiID and d.ThuaDatID = b.ThuaDatID)", new SqlParameter("@xa", xaID));
        }

        /// <summary>
        /// Fills the land-use rows (DaMucDichSuDung) of the commune's server parcels that have none yet (the ones
        /// Creat_TD made) from the working table MucDichSuDung: area, purpose, term and the origin code in SoHieu, which
        /// UpdateNguonGocGiaoDat turns into NguonGocGiaoDat rows; the parcels' registrations then point at them. The
        /// commune's server id is read first (the typed code first), as "Cập nhật lần 1" and the date mode come here
        /// before anything else reads it.
        /// </summary>
        private void Fill_Table_MDSD()
        {
            // Repeats the id lookup so this step works when run first.
            XaIDCuaMaXa(txDbName.Text != "" ? txDbName.Text : GlobalDefining.strMaXa);
            // Only parcels with no land-use row are taken, so parcels filled on an earlier run are
            // left alone.
            RunLocalSQLSelect("Select ThuaDatID, SoHieuToBanDo, SoThuTuThua From ThuaDat t Where XaID = @xa"
                + " and not exists (Select DaMucDichSuDungID From DaMucDichSuDung d Where d.ThuaDatID = t.ThuaDatID)", new SqlParameter("@xa", xaID));
            var moi = new System.Collections.Generic.Dictionary<string, object>();
            if (_mDataSetLocalSql.Tables.Count > 0)
                foreach (DataRow r in _mDataSetLocalSql.Tables[0].Rows) moi[r["SoHieuToBanDo"] + "|" + r["SoThuTuThua"]] = r["ThuaDatID"];
            // With no such parcel, the local table is never read.
            if (moi.Count == 0) return;
            myCommon.ConnectDB("Select * from MucDichSuDung where MSXa = '" + MaXaSql + "' order by SoHieuToBanDo, SoThuTuThua, MSChu, MucDichSuDung desc");
            if (myCommon.oDataSet.Tables.Count == 0) return;
            myTableDS = myCommon.oDataSet.Tables[0];
            foreach (DataRow dr in myTableDS.Rows)
            {
                object thua;
                // Local rows of parcels not in the map are skipped; a parcel with several rows
                // gets one server row for each, all marked as the main purpose.
                if (!moi.TryGetValue(dr["SoHieuToBanDo"] + "|" + dr["SoThuTuThua"], out thua)) continue;
                // LayMucDich turns the trimmed purpose code into the server's type id; the origin
                // code goes into SoHieu.
                RunLocalSQLCommand("Insert into DaMucDichSuDung(XaID, ThuaDatID, SoHieuToBanDo, SoThuTuThua, DienTich, LaMucDichChinh, LoaiMucDichSuDungID, ThoiHanSuDung, SoHieu, TrangThai)"
                    + " Values (@xa, @thua, @to, @so, @dt, 1, @loai, @han, @ng, 1)", new SqlParameter("@xa", xaID), new SqlParameter("@thua", thua),
                    new SqlParameter("@to", dr["SoHieuToBanDo"]), new SqlParameter("@so", dr["SoThuTuThua"]), new SqlParameter("@dt", dr["DienTich"]),
                    new SqlParameter("@loai", LayMucDich(dr["MucDichSuDung"].ToString().Trim())), new SqlParameter("@han", dr["HanSuDung"]), new SqlParameter("@ng", dr["NguonGoc"]));
                progBarSoLieu.PerformStep();
            }
            // Each registration with no land-use link gets the lowest land-use id of its parcel;
            // if the parcel has none, the subquery gives null and the link stays empty.
            RunLocalSQLCommand("Update DangKyThua set DaMucDichSuDungID = (Select Min(DaMucDichSuDungID) From DaMucDichSuDung d Where d.ThuaDatID = DangKyThua.ThuaDatID)"
                + " Where XaID = @xa and DaMucDichSuDungID is null", new SqlParameter("@xa", xaID));
        }

        /// <summary>
        /// Brings the parcel areas of the commune's land register (SoDiaChinh dienTich, dienTichDatO, dientich2, which
        /// Update sums into SoDienTu) up to date with THUADAT (Dien_Tich, DienTichTho, DienTich2).
        /// </summary>
        private void LoadDienTich()
        {
            // DBNull becomes the literal null; other values are written with the invariant
            // culture, so an area like 12.5 keeps its decimal point.
            Func<object, string> so = v => v is DBNull ? "null" : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            oPro.ConnectDB("select SH_BD, Ma_Thua, Dien_Tich, DienTichTho, DienTich2 from THUADAT Where Ma_Xa = '" + MaXaSql + "'");
            if (oPro.oDataSet.Tables.Count == 0) return;
            dtTemp2 = oPro.oDataSet.Tables[0];
            foreach (DataRow dr in dtTemp2.Rows)
            {
                // Each local parcel updates the register rows with the same commune, sheet and
                // number; a parcel with no register row changes nothing.
                oPro.DoSQL("Update SoDiaChinh set dienTich = " + so(dr["Dien_Tich"]) + ", dienTichDatO = " + so(dr["DienTichTho"]) + ", dientich2 = " + so(dr["DienTich2"])
                    + " Where MSXa = '" + MaXaSql + "' and soToBanDo = " + so(dr["SH_BD"]) + " and soThua = " + so(dr["Ma_Thua"]));
                // prbCapNhat is the same bar as progressBar1.
                prbCapNhat.PerformStep();
            }
        }
    }
}
