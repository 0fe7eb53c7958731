namespace LIS
{
    partial class frmSoMucKe
    {
        private System.Windows.Forms.CheckBox chkPolygon, cbThuaDat, chSomat2mat, cbLoaiTren, cbTongHopThue, cbLoadaingan, cbLoaiDat, chXuatSoToPho;
        private System.Windows.Forms.RadioButton rdMnha, rdKdungcong, rdKthue, rdF4, rdL4, rdThuc, rdAo, rbDU11, rbDU12, rbDu33, rdA3;
        private System.Windows.Forms.TextBox remarkid;
        private LIS.Components.MyXPButton btnTachthongtin, cmdExcel;

        private void InitializeComponent()
        {
            this.groupBox1 = FormLayout.Place(this, new System.Windows.Forms.GroupBox(), "Trang sổ mục kê", 8, 56, 570, 96);
            this.label1 = FormLayout.Place(this.groupBox1, new System.Windows.Forms.Label(), "Trang bắt đầu", 8, 20, 90, 20);
            this.txt200v = FormLayout.Place(this.groupBox1, new System.Windows.Forms.TextBox(), "", 100, 18, 50, 20);
            this.rad45 = FormLayout.Place(this.groupBox1, new System.Windows.Forms.RadioButton(), "45 dòng", 160, 18, 80, 20);
            this.rad180 = FormLayout.Place(this.groupBox1, new System.Windows.Forms.RadioButton(), "180 dòng", 245, 18, 80, 20);
            this.rad22type2 = FormLayout.Place(this.groupBox1, new System.Windows.Forms.RadioButton(), "22 trang (kiểu 2)", 330, 18, 130, 20);
            this.rad200v = FormLayout.Place(this.groupBox1, new System.Windows.Forms.RadioButton(), "200 trang", 465, 18, 90, 20);
            this.chkThuTu = FormLayout.Place(this.groupBox1, new System.Windows.Forms.CheckBox(), "Thứ tự", 8, 44, 90, 20);
            this.chkSanSang = FormLayout.Place(this.groupBox1, new System.Windows.Forms.CheckBox(), "Sẵn sàng", 100, 44, 90, 20);
            this.chkMucDich = FormLayout.Place(this.groupBox1, new System.Windows.Forms.CheckBox(), "Mục đích", 195, 44, 90, 20);
            this.chk22Trang = FormLayout.Place(this.groupBox1, new System.Windows.Forms.CheckBox(), "Thửa công cộng cuối trang", 290, 44, 180, 20);
            this.chkCongTrang = FormLayout.Place(this.groupBox1, new System.Windows.Forms.CheckBox(), "Cộng trang", 8, 68, 90, 20);
            this.chkThu = FormLayout.Place(this.groupBox1, new System.Windows.Forms.CheckBox(), "Vẽ lần 2", 100, 68, 90, 20);
            this.chkTrang = FormLayout.Place(this.groupBox1, new System.Windows.Forms.CheckBox(), "Trang", 195, 68, 90, 20);
            this.chkIn = FormLayout.Place(this.groupBox1, new System.Windows.Forms.CheckBox(), "In ra giấy", 290, 68, 90, 20);
            this.chkTach = FormLayout.Place(this.groupBox1, new System.Windows.Forms.CheckBox(), "Tách thửa", 385, 68, 90, 20);
            this.groupBox2 = FormLayout.Place(this, new System.Windows.Forms.GroupBox(), "Xuất sổ mục kê", 8, 156, 570, 44);
            this.rdMnha = FormLayout.Place(this.groupBox2, new System.Windows.Forms.RadioButton(), "Mẫu nhà", 8, 18, 100, 20);
            this.rdKdungcong = FormLayout.Place(this.groupBox2, new System.Windows.Forms.RadioButton(), "Không dùng công", 110, 18, 130, 20);
            this.rdKthue = FormLayout.Place(this.groupBox2, new System.Windows.Forms.RadioButton(), "Không thuế", 245, 18, 100, 20);
            this.groupBox3 = FormLayout.Place(this, new System.Windows.Forms.GroupBox(), "Khổ giấy", 8, 204, 180, 44);
            this.rdF4 = FormLayout.Place(this.groupBox3, new System.Windows.Forms.RadioButton(), "F4", 8, 18, 60, 20);
            this.rdL4 = FormLayout.Place(this.groupBox3, new System.Windows.Forms.RadioButton(), "L4", 70, 18, 60, 20);
            this.groupBox4 = FormLayout.Place(this, new System.Windows.Forms.GroupBox(), "Diện tích", 196, 204, 180, 44);
            this.rdThuc = FormLayout.Place(this.groupBox4, new System.Windows.Forms.RadioButton(), "Thực", 8, 18, 70, 20);
            this.rdAo = FormLayout.Place(this.groupBox4, new System.Windows.Forms.RadioButton(), "Ảo", 80, 18, 70, 20);
            this.groupBox5 = FormLayout.Place(this, new System.Windows.Forms.GroupBox(), "Đường", 384, 204, 194, 44);
            this.rbDU11 = FormLayout.Place(this.groupBox5, new System.Windows.Forms.RadioButton(), "1-1", 8, 18, 50, 20);
            this.rbDU12 = FormLayout.Place(this.groupBox5, new System.Windows.Forms.RadioButton(), "1-2", 60, 18, 50, 20);
            this.rbDu33 = FormLayout.Place(this.groupBox5, new System.Windows.Forms.RadioButton(), "3-3", 112, 18, 50, 20);
            this.groupBox6 = FormLayout.Place(this, new System.Windows.Forms.GroupBox(), "Tùy chọn", 8, 252, 570, 94);
            this.cbThuaDat = FormLayout.Place(this.groupBox6, new System.Windows.Forms.CheckBox(), "Thửa đất", 8, 18, 100, 20);
            this.chSomat2mat = FormLayout.Place(this.groupBox6, new System.Windows.Forms.CheckBox(), "Sổ 2 mặt", 110, 18, 100, 20);
            this.cbLoaiTren = FormLayout.Place(this.groupBox6, new System.Windows.Forms.CheckBox(), "Loại đất ở trên", 212, 18, 130, 20);
            this.remarkid = FormLayout.Place(this.groupBox6, new System.Windows.Forms.TextBox(), "", 345, 16, 60, 20);
            this.cbTongHopThue = FormLayout.Place(this.groupBox6, new System.Windows.Forms.CheckBox(), "Tổng hợp thuế", 8, 42, 120, 20);
            this.cbLoadaingan = FormLayout.Place(this.groupBox6, new System.Windows.Forms.CheckBox(), "Loại dài ngắn", 130, 42, 120, 20);
            this.cbLoaiDat = FormLayout.Place(this.groupBox6, new System.Windows.Forms.CheckBox(), "Loại đất", 252, 42, 100, 20);
            this.chXuatSoToPho = FormLayout.Place(this.groupBox6, new System.Windows.Forms.CheckBox(), "Sổ theo tờ phố", 355, 42, 120, 20);
            this.rdA3 = FormLayout.Place(this.groupBox6, new System.Windows.Forms.RadioButton(), "Excel A4", 8, 66, 100, 20);
            this.chkPolygon = FormLayout.Place(this.groupBox6, new System.Windows.Forms.CheckBox(), "Polygon", 110, 66, 100, 20);
            this.btnTachthongtin = FormLayout.Place(this, new LIS.Components.MyXPButton(), "Tạo thông tin sổ mục kê", 8, 352, 136, 40);
            this.btnCapNhatTrangMucKe = FormLayout.Place(this, new LIS.Components.MyXPButton(), "Cập nhật trang, quyển sổ mục kê", 150, 352, 136, 40);
            this.myXPButton1 = FormLayout.Place(this, new LIS.Components.MyXPButton(), "Tạo trang cuối sổ mục kê", 292, 352, 136, 40);
            this.cmdExcel = FormLayout.Place(this, new LIS.Components.MyXPButton(), "Xem sổ mục kê Excel", 434, 352, 136, 40);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.Size = new System.Drawing.Size(590, 50);
            this.Controls.Add(this.panel1);
            this.txtNguoiHD = FormLayout.Place(this.panel1, new System.Windows.Forms.Label(), "", 8, 4, 570, 20);
            this.lblQuyenSo = FormLayout.Place(this.panel1, new System.Windows.Forms.Label(), "", 8, 26, 570, 20);
            this.prgBarSoMucKe = FormLayout.Place(this, new System.Windows.Forms.ProgressBar(), "", 8, 398, 570, 14);
            this.SuspendLayout();
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkIn.CheckedChanged += new System.EventHandler(this.chkInraGiay_CheckedChanged);
            this.chSomat2mat.CheckedChanged += new System.EventHandler(this.chkTenConSoMat_CheckedChanged);
            this.rdA3.CheckedChanged += new System.EventHandler(this.rdA3_CheckedChanged);
            this.chkPolygon.CheckedChanged += new System.EventHandler(this.chkPolygon_CheckedChanged);
            this.btnTachthongtin.Click += new System.EventHandler(this.btnTachthongtin_Click);
            this.btnCapNhatTrangMucKe.Click += new System.EventHandler(this.btnCapNhatTrangMucKe_Click);
            this.myXPButton1.Click += new System.EventHandler(this.handleCreateCuoiSMK);
            this.cmdExcel.Click += new System.EventHandler(this.cmdExcel_Click);
            this.ClientSize = new System.Drawing.Size(590, 420);
            this.Name = "frmSoMucKe";
            this.Text = "Sổ mục kê";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSoMucKe_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
