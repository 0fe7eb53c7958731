namespace LIS
{
    partial class frmSoDiaChinhDienTu
    {
        private System.Windows.Forms.DataGridView dgGiayTo;
        private System.Windows.Forms.CheckBox cbSoLe, cbVTongHop, cbBaTongHop, cbBa, chkGiayToPhapNhan, chkDauPhay, chkInChungVoChong, chkthuadadangky, chkNgayCapGCN, chkDonViHanChe, cbProvinceDot, cbAddSpace, chkPD, chkScanDayDu, chkScanThieu, chek1;
        private System.Windows.Forms.Label lblTaiLieu;
        private System.Windows.Forms.TextBox txtTaiLieuDoDac, txtTenChuSuDung, txtSoToBanDo, txtSoThuaDat, txtSoCapGCN, txtSoVaoSo;
        private System.Windows.Forms.RadioButton rdBD, rdHDdk, rdTNMT, rdBLD;
        private LIS.Components.MyXPButton btnLuuNgayVaoSo, btnSearch, btnXoa;

        private void InitializeComponent()
        {
            this.pnHeader = FormLayout.Place(this, new System.Windows.Forms.Panel(), "", 0, 0, 664, 52);
            this.lblHeThongDK = FormLayout.Place(this.pnHeader, new System.Windows.Forms.Label(), "", 6, 4, 650, 20);
            this.lblSoDiaChinh = FormLayout.Place(this.pnHeader, new System.Windows.Forms.Label(), "", 6, 26, 650, 22);
            this.pnBottom = FormLayout.Place(this, new System.Windows.Forms.Panel(), "", 0, 776, 664, 44);
            this.btnInSoDiaChinh = FormLayout.Place(this.pnBottom, new LIS.Components.MyXPButton(), "Tạo sổ địa chính điện tử", 6, 6, 200, 30);
            this.pbStatus = FormLayout.Place(this.pnBottom, new System.Windows.Forms.ProgressBar(), "", 214, 14, 440, 14);
            this.colSoTo = new System.Windows.Forms.ColumnHeader();
            this.colSoTo.Text = "Tờ số";
            this.grpThongKe = FormLayout.Place(this, new System.Windows.Forms.GroupBox(), "Thống kê", 6, 56, 650, 86);
            this.lblThongKe1 = FormLayout.Place(this.grpThongKe, new System.Windows.Forms.Label(), "", 8, 18, 420, 20);
            this.lblThongKeHDCaNhan = FormLayout.Place(this.grpThongKe, new System.Windows.Forms.Label(), "", 8, 40, 420, 40);
            this.chkSangTenCSD = FormLayout.Place(this.grpThongKe, new System.Windows.Forms.CheckBox(), "Sang tên chủ sử dụng", 440, 18, 180, 20);
            this.chkKhongSangTenCSD = FormLayout.Place(this.grpThongKe, new System.Windows.Forms.CheckBox(), "Không sang tên chủ sử dụng", 440, 42, 200, 20);
            this.grpSoTo = FormLayout.Place(this, new System.Windows.Forms.GroupBox(), "Tờ bản đồ", 6, 146, 126, 326);
            this.lblClbSoTo = FormLayout.Place(this.grpSoTo, new System.Windows.Forms.ListView(), "", 8, 18, 110, 300);
            this.grpDuLieu = FormLayout.Place(this, new System.Windows.Forms.GroupBox(), "Sổ địa chính", 136, 146, 520, 326);
            this.dgGiayTo = FormLayout.Place(this.grpDuLieu, new System.Windows.Forms.DataGridView(), "", 8, 18, 500, 300);
            this.grpTuyChon = FormLayout.Place(this, new System.Windows.Forms.GroupBox(), "Tùy chọn", 6, 476, 650, 166);
            this.chkNam_Thang_1_Nam_Sau = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Ngày tháng năm sau", 8, 18, 160, 20);
            this.cbo_1_Ban = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "In 1 bản", 170, 18, 100, 20);
            this.chkGiayTo_ThuaDat = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Giấy tờ thửa đất", 275, 18, 150, 20);
            this.chkGiayTo_TaiSanChung = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Giấy tờ tài sản chung", 430, 18, 170, 20);
            this.chkLoaiDat_MienTD = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Loại đất miễn tiền", 8, 42, 160, 20);
            this.chkChuaDN_MienTD = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Chưa đăng ký miễn tiền", 170, 42, 180, 20);
            this.cbSoLe = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Số lẻ dấu phẩy", 355, 42, 130, 20);
            this.cbVTongHop = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Tổng hợp", 490, 42, 100, 20);
            this.cbBaTongHop = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Bà tổng hợp", 8, 66, 120, 20);
            this.cbBa = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Bà", 130, 66, 60, 20);
            this.chkGiayToPhapNhan = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Giấy tờ pháp nhân", 195, 66, 150, 20);
            this.chkDauPhay = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Dấu phẩy thập phân", 350, 66, 150, 20);
            this.chkInChungVoChong = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "In chung vợ chồng", 505, 66, 140, 20);
            this.chkthuadadangky = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Thửa đã đăng ký", 8, 90, 140, 20);
            this.chkNgayCapGCN = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Ngày cấp GCN", 150, 90, 120, 20);
            this.chkDonViHanChe = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Đơn vị hạn chế", 275, 90, 130, 20);
            this.cbProvinceDot = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Dấu phẩy diện tích", 410, 90, 150, 20);
            this.cbAddSpace = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Thêm khoảng trắng", 8, 114, 150, 20);
            this.chkPD = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Phê duyệt", 160, 114, 100, 20);
            this.chkScanDayDu = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Scan đầy đủ", 265, 114, 110, 20);
            this.chkScanThieu = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Scan thiếu", 380, 114, 110, 20);
            this.chek1 = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.CheckBox(), "Phê duyệt", 495, 114, 100, 20);
            this.lblTaiLieu = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.Label(), "Tài liệu đo đạc", 8, 140, 100, 20);
            this.txtTaiLieuDoDac = FormLayout.Place(this.grpTuyChon, new System.Windows.Forms.TextBox(), "", 110, 138, 300, 20);
            this.grpLoaiSo = FormLayout.Place(this, new System.Windows.Forms.GroupBox(), "Loại sổ", 6, 646, 650, 44);
            this.rdo_Sao_Luc_1 = FormLayout.Place(this.grpLoaiSo, new System.Windows.Forms.RadioButton(), "Sao lục", 8, 18, 90, 20);
            this.rdo_So_Do_561526 = FormLayout.Place(this.grpLoaiSo, new System.Windows.Forms.RadioButton(), "Sổ đỏ", 100, 18, 90, 20);
            this.rad_Vung_Quoc_Phong = FormLayout.Place(this.grpLoaiSo, new System.Windows.Forms.RadioButton(), "Vùng quốc phòng", 195, 18, 130, 20);
            this.rdBD = FormLayout.Place(this.grpLoaiSo, new System.Windows.Forms.RadioButton(), "Biến động", 330, 18, 90, 20);
            this.rdHDdk = FormLayout.Place(this.grpLoaiSo, new System.Windows.Forms.RadioButton(), "HĐ đăng ký", 425, 18, 100, 20);
            this.rdTNMT = FormLayout.Place(this.grpLoaiSo, new System.Windows.Forms.RadioButton(), "TNMT", 530, 18, 60, 20);
            this.rdBLD = FormLayout.Place(this.grpLoaiSo, new System.Windows.Forms.RadioButton(), "BLĐ", 595, 18, 50, 20);
            this.grpNgayVaoSo = FormLayout.Place(this, new System.Windows.Forms.GroupBox(), "Ngày vào sổ, tìm kiếm", 6, 694, 650, 78);
            this.lblNgayVaoSo = FormLayout.Place(this.grpNgayVaoSo, new System.Windows.Forms.Label(), "Ngày vào sổ", 8, 20, 90, 20);
            this.txtNgayVaoSo = FormLayout.Place(this.grpNgayVaoSo, new System.Windows.Forms.TextBox(), "", 100, 18, 100, 20);
            this.btnLuuNgayVaoSo = FormLayout.Place(this.grpNgayVaoSo, new LIS.Components.MyXPButton(), "Lưu ngày vào sổ", 205, 16, 130, 24);
            this.txtTenChuSuDung = FormLayout.Place(this.grpNgayVaoSo, new System.Windows.Forms.TextBox(), "", 8, 48, 120, 20);
            this.txtSoToBanDo = FormLayout.Place(this.grpNgayVaoSo, new System.Windows.Forms.TextBox(), "", 132, 48, 50, 20);
            this.txtSoThuaDat = FormLayout.Place(this.grpNgayVaoSo, new System.Windows.Forms.TextBox(), "", 186, 48, 50, 20);
            this.txtSoCapGCN = FormLayout.Place(this.grpNgayVaoSo, new System.Windows.Forms.TextBox(), "", 240, 48, 90, 20);
            this.txtSoVaoSo = FormLayout.Place(this.grpNgayVaoSo, new System.Windows.Forms.TextBox(), "", 334, 48, 90, 20);
            this.btnSearch = FormLayout.Place(this.grpNgayVaoSo, new LIS.Components.MyXPButton(), "Tìm kiếm", 430, 46, 100, 24);
            this.btnXoa = FormLayout.Place(this.grpNgayVaoSo, new LIS.Components.MyXPButton(), "Xóa sổ địa chính", 535, 46, 110, 24);
            ((System.ComponentModel.ISupportInitialize)(this.dgGiayTo)).BeginInit();
            this.SuspendLayout();
            this.lblClbSoTo.Click += new System.EventHandler(this.listHeThong_Click);
            this.dgGiayTo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGiayTo_CellClick);
            this.chkPD.CheckedChanged += new System.EventHandler(this.chkPD_CheckedChanged);
            this.chkScanDayDu.CheckedChanged += new System.EventHandler(this.chkScanDayDu_CheckedChanged);
            this.chkScanThieu.CheckedChanged += new System.EventHandler(this.chkScanThieu_CheckedChanged);
            this.chek1.CheckedChanged += new System.EventHandler(this.chkRdungCheckPhVe1_CheckedChanged);
            this.rdBD.CheckedChanged += new System.EventHandler(this.rdBD_CheckedChanged);
            this.btnLuuNgayVaoSo.Click += new System.EventHandler(this.btnLuuNgayVaoSo_Click);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            this.lblClbSoTo.Columns.Add(this.colSoTo);
            this.lblClbSoTo.View = System.Windows.Forms.View.Details;
            this.lblClbSoTo.FullRowSelect = true;
            this.lblClbSoTo.HideSelection = false;
            this.lblClbSoTo.MultiSelect = false;
            this.btnInSoDiaChinh.Click += new System.EventHandler(this.btnCreate_Click);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(680, 824);
            this.Name = "frmSoDiaChinhDienTu";
            this.Text = "Sổ địa chính điện tử";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSoDiaChinhDienTu_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgGiayTo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
