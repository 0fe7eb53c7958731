/*
 * Builds a review form with two side-by-side list views and move buttons between them, filter
 * options, a search area with letter buttons, and a bottom row of action buttons, wiring each
 * control to its event handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LIS
{
    public partial class frmXetDuyetDonDangKy : Form
    {
        private System.Windows.Forms.Label lblTieuDe, label196, label3, label2, label1, lbChuSDXetDuyet, lbSoChuSD;
        private System.Windows.Forms.RadioButton optTheoDiaChiChuSuDung, optTheoDiaChiDat, optBienDong, optCapDoi, optCapMoi, optTatCa;
        private LIS.Components.MyXPButton btnDanhSach062, btnDelete, btnDanhSach06, btnThongBao, btnKetThucCongKhai, btnToTrinhCapGiay, btnBienBanXetDuyetDon, btnDotXetDuyet, btnTimKiem, btnRemoveAll, btnAddAll, btnRemove, btnAdd;
        private System.Windows.Forms.TextBox txtDotXetDuyet, txtTTen, txtTHo, txtTToBD, txtTThuaSo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkNguonGocTat, chkNguonGoc;
        /// <summary>
        /// All lettered buttons and btnAllVan share the rdo_CheckedChanged Click handler, so only
        /// the sender tells them apart.
        /// </summary>
        private System.Windows.Forms.Button cmdVan26, btnAllVan, cmdVan25, cmdVan24, cmdVan23, cmdVan21, cmdVan20, cmdVan19, cmdVan18, cmdVan17, cmdVan16, cmdVan15, cmdVan14, cmdVan13, cmdVan11, cmdVan10, cmdVan9, cmdVan8, cmdVan7, cmdVan6, cmdVan5, cmdVan12, cmdVan4, cmdVan3, cmdVan2, cmdVan1;
        private System.Windows.Forms.ComboBox cboDotCongKhai, cboChonDiaDanh;
        private System.Windows.Forms.ListView lvwCSD2, lvwCSD1;
        /// <summary>
        /// Each list's first column has width 0, so it stays hidden.
        /// </summary>
        private System.Windows.Forms.ColumnHeader chCheckbox, chSTT, chTenChuSD, chChuaXet, columnHeader1, columnHeader2, columnHeader3, columnHeader4;
        private System.Windows.Forms.Panel panel3, panel6;
        private System.Windows.Forms.ProgressBar prbar;
        /// <summary>
        /// Layout is suspended before properties are set and resumed after, so it runs once all
        /// controls are placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.optTheoDiaChiChuSuDung = new System.Windows.Forms.RadioButton();
            this.optTheoDiaChiDat = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDanhSach062 = new LIS.Components.MyXPButton();
            this.btnDelete = new LIS.Components.MyXPButton();
            this.btnDanhSach06 = new LIS.Components.MyXPButton();
            this.btnThongBao = new LIS.Components.MyXPButton();
            this.btnKetThucCongKhai = new LIS.Components.MyXPButton();
            this.btnToTrinhCapGiay = new LIS.Components.MyXPButton();
            this.btnBienBanXetDuyetDon = new LIS.Components.MyXPButton();
            this.btnDotXetDuyet = new LIS.Components.MyXPButton();
            this.txtDotXetDuyet = new System.Windows.Forms.TextBox();
            this.label196 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkNguonGocTat = new System.Windows.Forms.CheckBox();
            this.chkNguonGoc = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtTTen = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnTimKiem = new LIS.Components.MyXPButton();
            this.txtTHo = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmdVan26 = new System.Windows.Forms.Button();
            this.btnAllVan = new System.Windows.Forms.Button();
            this.cmdVan25 = new System.Windows.Forms.Button();
            this.cmdVan24 = new System.Windows.Forms.Button();
            this.cmdVan23 = new System.Windows.Forms.Button();
            this.cmdVan21 = new System.Windows.Forms.Button();
            this.cmdVan20 = new System.Windows.Forms.Button();
            this.cmdVan19 = new System.Windows.Forms.Button();
            this.cmdVan18 = new System.Windows.Forms.Button();
            this.cmdVan17 = new System.Windows.Forms.Button();
            this.cmdVan16 = new System.Windows.Forms.Button();
            this.cmdVan15 = new System.Windows.Forms.Button();
            this.cmdVan14 = new System.Windows.Forms.Button();
            this.cmdVan13 = new System.Windows.Forms.Button();
            this.cmdVan11 = new System.Windows.Forms.Button();
            this.cmdVan10 = new System.Windows.Forms.Button();
            this.cmdVan9 = new System.Windows.Forms.Button();
            this.cmdVan8 = new System.Windows.Forms.Button();
            this.cmdVan7 = new System.Windows.Forms.Button();
            this.cmdVan6 = new System.Windows.Forms.Button();
            this.cmdVan5 = new System.Windows.Forms.Button();
            this.cmdVan12 = new System.Windows.Forms.Button();
            this.cmdVan4 = new System.Windows.Forms.Button();
            this.cmdVan3 = new System.Windows.Forms.Button();
            this.cmdVan2 = new System.Windows.Forms.Button();
            this.cmdVan1 = new System.Windows.Forms.Button();
            this.txtTToBD = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTThuaSo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.optBienDong = new System.Windows.Forms.RadioButton();
            this.optCapDoi = new System.Windows.Forms.RadioButton();
            this.optCapMoi = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.optTatCa = new System.Windows.Forms.RadioButton();
            this.cboDotCongKhai = new System.Windows.Forms.ComboBox();
            this.btnRemoveAll = new LIS.Components.MyXPButton();
            this.btnAddAll = new LIS.Components.MyXPButton();
            this.lbChuSDXetDuyet = new System.Windows.Forms.Label();
            this.lvwCSD2 = new System.Windows.Forms.ListView();
            this.chCheckbox = new System.Windows.Forms.ColumnHeader();
            this.chSTT = new System.Windows.Forms.ColumnHeader();
            this.chTenChuSD = new System.Windows.Forms.ColumnHeader();
            this.chChuaXet = new System.Windows.Forms.ColumnHeader();
            this.lbSoChuSD = new System.Windows.Forms.Label();
            this.cboChonDiaDanh = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnRemove = new LIS.Components.MyXPButton();
            this.btnAdd = new LIS.Components.MyXPButton();
            this.lvwCSD1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Location = new System.Drawing.Point(-3, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(801, 6);
            this.panel1.TabIndex = 527;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(0, 3);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(801, 47);
            this.lblTieuDe.TabIndex = 526;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // optTheoDiaChiChuSuDung
            // 
            this.optTheoDiaChiChuSuDung.AutoSize = true;
            this.optTheoDiaChiChuSuDung.Checked = true;
            this.optTheoDiaChiChuSuDung.Location = new System.Drawing.Point(592, 9);
            this.optTheoDiaChiChuSuDung.Name = "optTheoDiaChiChuSuDung";
            this.optTheoDiaChiChuSuDung.Size = new System.Drawing.Size(198, 17);
            this.optTheoDiaChiChuSuDung.TabIndex = 17;
            this.optTheoDiaChiChuSuDung.TabStop = true;
            this.optTheoDiaChiChuSuDung.Text = "Biên bản theo địa danh chủ sử dụng";
            this.optTheoDiaChiChuSuDung.UseVisualStyleBackColor = true;
            // 
            // optTheoDiaChiDat
            // 
            this.optTheoDiaChiDat.AutoSize = true;
            this.optTheoDiaChiDat.Location = new System.Drawing.Point(430, 9);
            this.optTheoDiaChiDat.Name = "optTheoDiaChiDat";
            this.optTheoDiaChiDat.Size = new System.Drawing.Size(155, 17);
            this.optTheoDiaChiDat.TabIndex = 16;
            this.optTheoDiaChiDat.Text = "Biên bản theo địa danh đất";
            this.optTheoDiaChiDat.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Controls.Add(this.btnDanhSach062);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btnDanhSach06);
            this.panel2.Controls.Add(this.btnThongBao);
            this.panel2.Controls.Add(this.btnKetThucCongKhai);
            this.panel2.Controls.Add(this.btnToTrinhCapGiay);
            this.panel2.Controls.Add(this.btnBienBanXetDuyetDon);
            this.panel2.Controls.Add(this.btnDotXetDuyet);
            this.panel2.Controls.Add(this.optTheoDiaChiDat);
            this.panel2.Controls.Add(this.txtDotXetDuyet);
            this.panel2.Controls.Add(this.optTheoDiaChiChuSuDung);
            this.panel2.Controls.Add(this.label196);
            this.panel2.Location = new System.Drawing.Point(-3, 509);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(804, 69);
            this.panel2.TabIndex = 533;
            // 
            // btnDanhSach062
            // 
            this.btnDanhSach062.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnDanhSach062.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnDanhSach062.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnDanhSach062.Location = new System.Drawing.Point(387, 35);
            this.btnDanhSach062.Name = "btnDanhSach062";
            this.btnDanhSach062.Size = new System.Drawing.Size(111, 26);
            this.btnDanhSach062.TabIndex = 656;
            this.btnDanhSach062.Text = "Danh sách CK KDĐK";
            this.btnDanhSach062.UseVisualStyleBackColor = true;
            this.btnDanhSach062.Click += new System.EventHandler(this.btnDanhSach062_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnDelete.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnDelete.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnDelete.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Location = new System.Drawing.Point(708, 35);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 26);
            this.btnDelete.TabIndex = 655;
            this.btnDelete.Text = "Xóa đợt này";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.ctlXoaDotXD_Click);
            // 
            // btnDanhSach06
            // 
            this.btnDanhSach06.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnDanhSach06.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnDanhSach06.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnDanhSach06.Location = new System.Drawing.Point(272, 35);
            this.btnDanhSach06.Name = "btnDanhSach06";
            this.btnDanhSach06.Size = new System.Drawing.Size(111, 26);
            this.btnDanhSach06.TabIndex = 654;
            this.btnDanhSach06.Text = "Danh sách CK DĐK";
            this.btnDanhSach06.UseVisualStyleBackColor = true;
            this.btnDanhSach06.Click += new System.EventHandler(this.btnDanhSach06_Click);
            // 
            // btnThongBao
            // 
            this.btnThongBao.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnThongBao.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnThongBao.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnThongBao.Location = new System.Drawing.Point(164, 35);
            this.btnThongBao.Name = "btnThongBao";
            this.btnThongBao.Size = new System.Drawing.Size(104, 26);
            this.btnThongBao.TabIndex = 653;
            this.btnThongBao.Text = "Thông báo";
            this.btnThongBao.UseVisualStyleBackColor = true;
            this.btnThongBao.Click += new System.EventHandler(this.btnSuaTBCongKhai_Click);
            // 
            // btnKetThucCongKhai
            // 
            this.btnKetThucCongKhai.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnKetThucCongKhai.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnKetThucCongKhai.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnKetThucCongKhai.Location = new System.Drawing.Point(502, 35);
            this.btnKetThucCongKhai.Name = "btnKetThucCongKhai";
            this.btnKetThucCongKhai.Size = new System.Drawing.Size(83, 26);
            this.btnKetThucCongKhai.TabIndex = 652;
            this.btnKetThucCongKhai.Text = "Kết thúc CK";
            this.btnKetThucCongKhai.UseVisualStyleBackColor = true;
            this.btnKetThucCongKhai.Click += new System.EventHandler(this.btnTaoDanhSach_Click);
            // 
            // btnToTrinhCapGiay
            // 
            this.btnToTrinhCapGiay.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnToTrinhCapGiay.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnToTrinhCapGiay.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnToTrinhCapGiay.Location = new System.Drawing.Point(589, 35);
            this.btnToTrinhCapGiay.Name = "btnToTrinhCapGiay";
            this.btnToTrinhCapGiay.Size = new System.Drawing.Size(115, 26);
            this.btnToTrinhCapGiay.TabIndex = 649;
            this.btnToTrinhCapGiay.Text = "TTr. đề nghị cấp giấy";
            this.btnToTrinhCapGiay.UseVisualStyleBackColor = true;
            this.btnToTrinhCapGiay.Click += new System.EventHandler(this.btnSuaCapGiay_Click);
            // 
            // btnBienBanXetDuyetDon
            // 
            this.btnBienBanXetDuyetDon.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnBienBanXetDuyetDon.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnBienBanXetDuyetDon.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnBienBanXetDuyetDon.Location = new System.Drawing.Point(15, 35);
            this.btnBienBanXetDuyetDon.Name = "btnBienBanXetDuyetDon";
            this.btnBienBanXetDuyetDon.Size = new System.Drawing.Size(137, 26);
            this.btnBienBanXetDuyetDon.TabIndex = 18;
            this.btnBienBanXetDuyetDon.Text = "Biên bản xét duyệt ";
            this.btnBienBanXetDuyetDon.UseVisualStyleBackColor = true;
            this.btnBienBanXetDuyetDon.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDotXetDuyet
            // 
            this.btnDotXetDuyet.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnDotXetDuyet.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnDotXetDuyet.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnDotXetDuyet.Location = new System.Drawing.Point(164, 5);
            this.btnDotXetDuyet.Name = "btnDotXetDuyet";
            this.btnDotXetDuyet.Size = new System.Drawing.Size(104, 26);
            this.btnDotXetDuyet.TabIndex = 14;
            this.btnDotXetDuyet.Text = "Lưu đợt xét duyệt ";
            this.btnDotXetDuyet.UseVisualStyleBackColor = true;
            this.btnDotXetDuyet.Click += new System.EventHandler(this.ctlThucHien_Click);
            // 
            // txtDotXetDuyet
            // 
            this.txtDotXetDuyet.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtDotXetDuyet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtDotXetDuyet.Location = new System.Drawing.Point(97, 7);
            this.txtDotXetDuyet.Name = "txtDotXetDuyet";
            this.txtDotXetDuyet.Size = new System.Drawing.Size(55, 22);
            this.txtDotXetDuyet.TabIndex = 13;
            this.txtDotXetDuyet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label196
            // 
            this.label196.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label196.Location = new System.Drawing.Point(11, 10);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(80, 16);
            this.label196.TabIndex = 581;
            this.label196.Text = "Đợt xét duyệt";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkNguonGocTat);
            this.groupBox1.Controls.Add(this.chkNguonGoc);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.optBienDong);
            this.groupBox1.Controls.Add(this.optCapDoi);
            this.groupBox1.Controls.Add(this.optCapMoi);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.optTatCa);
            this.groupBox1.Controls.Add(this.cboDotCongKhai);
            this.groupBox1.Controls.Add(this.btnRemoveAll);
            this.groupBox1.Controls.Add(this.btnAddAll);
            this.groupBox1.Controls.Add(this.lbChuSDXetDuyet);
            this.groupBox1.Controls.Add(this.lvwCSD2);
            this.groupBox1.Controls.Add(this.lbSoChuSD);
            this.groupBox1.Controls.Add(this.cboChonDiaDanh);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.btnRemove);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.lvwCSD1);
            this.groupBox1.Location = new System.Drawing.Point(7, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(786, 443);
            this.groupBox1.TabIndex = 534;
            this.groupBox1.TabStop = false;
            // 
            // chkNguonGocTat
            // 
            this.chkNguonGocTat.AutoSize = true;
            this.chkNguonGocTat.Location = new System.Drawing.Point(667, 349);
            this.chkNguonGocTat.Name = "chkNguonGocTat";
            this.chkNguonGocTat.Size = new System.Drawing.Size(114, 17);
            this.chkNguonGocTat.TabIndex = 660;
            this.chkNguonGocTat.Text = "Nguồn gốc viết tắt";
            this.chkNguonGocTat.UseVisualStyleBackColor = true;
            // 
            // chkNguonGoc
            // 
            this.chkNguonGoc.AutoSize = true;
            this.chkNguonGoc.Checked = true;
            this.chkNguonGoc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNguonGoc.Location = new System.Drawing.Point(445, 349);
            this.chkNguonGoc.Name = "chkNguonGoc";
            this.chkNguonGoc.Size = new System.Drawing.Size(136, 17);
            this.chkNguonGoc.TabIndex = 659;
            this.chkNguonGoc.Text = "Nguồn gốc viết đầy đủ";
            this.chkNguonGoc.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtTTen);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.btnTimKiem);
            this.groupBox2.Controls.Add(this.txtTHo);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.txtTToBD);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtTThuaSo);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox2.Location = new System.Drawing.Point(6, 374);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(782, 67);
            this.groupBox2.TabIndex = 535;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tìm kiếm";
            // 
            // txtTTen
            // 
            this.txtTTen.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtTTen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTTen.Location = new System.Drawing.Point(230, 12);
            this.txtTTen.Name = "txtTTen";
            this.txtTTen.Size = new System.Drawing.Size(67, 22);
            this.txtTTen.TabIndex = 9;
            this.txtTTen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlSH_KeyDown);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label4.Location = new System.Drawing.Point(6, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 16);
            this.label4.TabIndex = 591;
            this.label4.Text = "Họ CSD";
            // 
            // btnTimKiem
            // 
            this.btnTimKiem.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnTimKiem.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnTimKiem.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnTimKiem.Location = new System.Drawing.Point(675, 9);
            this.btnTimKiem.Name = "btnTimKiem";
            this.btnTimKiem.Size = new System.Drawing.Size(104, 26);
            this.btnTimKiem.TabIndex = 12;
            this.btnTimKiem.Text = "Tìm kiếm";
            this.btnTimKiem.UseVisualStyleBackColor = true;
            this.btnTimKiem.Click += new System.EventHandler(this.ctlTimChuSD_Click);
            // 
            // txtTHo
            // 
            this.txtTHo.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtTHo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTHo.Location = new System.Drawing.Point(60, 12);
            this.txtTHo.Name = "txtTHo";
            this.txtTHo.Size = new System.Drawing.Size(104, 22);
            this.txtTHo.TabIndex = 8;
            this.txtTHo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlTen_KeyDown);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SteelBlue;
            this.panel4.Controls.Add(this.cmdVan26);
            this.panel4.Controls.Add(this.btnAllVan);
            this.panel4.Controls.Add(this.cmdVan25);
            this.panel4.Controls.Add(this.cmdVan24);
            this.panel4.Controls.Add(this.cmdVan23);
            this.panel4.Controls.Add(this.cmdVan21);
            this.panel4.Controls.Add(this.cmdVan20);
            this.panel4.Controls.Add(this.cmdVan19);
            this.panel4.Controls.Add(this.cmdVan18);
            this.panel4.Controls.Add(this.cmdVan17);
            this.panel4.Controls.Add(this.cmdVan16);
            this.panel4.Controls.Add(this.cmdVan15);
            this.panel4.Controls.Add(this.cmdVan14);
            this.panel4.Controls.Add(this.cmdVan13);
            this.panel4.Controls.Add(this.cmdVan11);
            this.panel4.Controls.Add(this.cmdVan10);
            this.panel4.Controls.Add(this.cmdVan9);
            this.panel4.Controls.Add(this.cmdVan8);
            this.panel4.Controls.Add(this.cmdVan7);
            this.panel4.Controls.Add(this.cmdVan6);
            this.panel4.Controls.Add(this.cmdVan5);
            this.panel4.Controls.Add(this.cmdVan12);
            this.panel4.Controls.Add(this.cmdVan4);
            this.panel4.Controls.Add(this.cmdVan3);
            this.panel4.Controls.Add(this.cmdVan2);
            this.panel4.Controls.Add(this.cmdVan1);
            this.panel4.Location = new System.Drawing.Point(9, 36);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(778, 30);
            this.panel4.TabIndex = 592;
            // 
            // cmdVan26
            // 
            this.cmdVan26.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan26.Location = new System.Drawing.Point(583, 3);
            this.cmdVan26.Name = "cmdVan26";
            this.cmdVan26.Size = new System.Drawing.Size(25, 23);
            this.cmdVan26.TabIndex = 77;
            this.cmdVan26.Text = "Y";
            this.cmdVan26.UseVisualStyleBackColor = true;
            this.cmdVan26.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // btnAllVan
            // 
            this.btnAllVan.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnAllVan.Location = new System.Drawing.Point(631, 4);
            this.btnAllVan.Name = "btnAllVan";
            this.btnAllVan.Size = new System.Drawing.Size(136, 23);
            this.btnAllVan.TabIndex = 79;
            this.btnAllVan.Text = "Tất cả các vần";
            this.btnAllVan.UseVisualStyleBackColor = true;
            this.btnAllVan.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan25
            // 
            this.cmdVan25.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan25.Location = new System.Drawing.Point(608, 3);
            this.cmdVan25.Name = "cmdVan25";
            this.cmdVan25.Size = new System.Drawing.Size(25, 23);
            this.cmdVan25.TabIndex = 78;
            this.cmdVan25.Text = "Z";
            this.cmdVan25.UseVisualStyleBackColor = true;
            this.cmdVan25.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan24
            // 
            this.cmdVan24.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan24.Location = new System.Drawing.Point(559, 3);
            this.cmdVan24.Name = "cmdVan24";
            this.cmdVan24.Size = new System.Drawing.Size(25, 23);
            this.cmdVan24.TabIndex = 76;
            this.cmdVan24.Text = "X";
            this.cmdVan24.UseVisualStyleBackColor = true;
            this.cmdVan24.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan23
            // 
            this.cmdVan23.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan23.Location = new System.Drawing.Point(534, 3);
            this.cmdVan23.Name = "cmdVan23";
            this.cmdVan23.Size = new System.Drawing.Size(25, 23);
            this.cmdVan23.TabIndex = 75;
            this.cmdVan23.Text = "V";
            this.cmdVan23.UseVisualStyleBackColor = true;
            this.cmdVan23.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan21
            // 
            this.cmdVan21.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan21.Location = new System.Drawing.Point(510, 3);
            this.cmdVan21.Name = "cmdVan21";
            this.cmdVan21.Size = new System.Drawing.Size(25, 23);
            this.cmdVan21.TabIndex = 74;
            this.cmdVan21.Text = "U";
            this.cmdVan21.UseVisualStyleBackColor = true;
            this.cmdVan21.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan20
            // 
            this.cmdVan20.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan20.Location = new System.Drawing.Point(486, 3);
            this.cmdVan20.Name = "cmdVan20";
            this.cmdVan20.Size = new System.Drawing.Size(25, 23);
            this.cmdVan20.TabIndex = 73;
            this.cmdVan20.Text = "T";
            this.cmdVan20.UseVisualStyleBackColor = true;
            this.cmdVan20.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan19
            // 
            this.cmdVan19.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan19.Location = new System.Drawing.Point(462, 3);
            this.cmdVan19.Name = "cmdVan19";
            this.cmdVan19.Size = new System.Drawing.Size(25, 23);
            this.cmdVan19.TabIndex = 72;
            this.cmdVan19.Text = "S";
            this.cmdVan19.UseVisualStyleBackColor = true;
            this.cmdVan19.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan18
            // 
            this.cmdVan18.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan18.Location = new System.Drawing.Point(437, 3);
            this.cmdVan18.Name = "cmdVan18";
            this.cmdVan18.Size = new System.Drawing.Size(25, 23);
            this.cmdVan18.TabIndex = 71;
            this.cmdVan18.Text = "R";
            this.cmdVan18.UseVisualStyleBackColor = true;
            this.cmdVan18.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan17
            // 
            this.cmdVan17.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan17.Location = new System.Drawing.Point(412, 3);
            this.cmdVan17.Name = "cmdVan17";
            this.cmdVan17.Size = new System.Drawing.Size(25, 23);
            this.cmdVan17.TabIndex = 70;
            this.cmdVan17.Text = "Q";
            this.cmdVan17.UseVisualStyleBackColor = true;
            this.cmdVan17.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan16
            // 
            this.cmdVan16.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan16.Location = new System.Drawing.Point(387, 3);
            this.cmdVan16.Name = "cmdVan16";
            this.cmdVan16.Size = new System.Drawing.Size(25, 23);
            this.cmdVan16.TabIndex = 69;
            this.cmdVan16.Text = "P";
            this.cmdVan16.UseVisualStyleBackColor = true;
            this.cmdVan16.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan15
            // 
            this.cmdVan15.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan15.Location = new System.Drawing.Point(362, 3);
            this.cmdVan15.Name = "cmdVan15";
            this.cmdVan15.Size = new System.Drawing.Size(25, 23);
            this.cmdVan15.TabIndex = 68;
            this.cmdVan15.Text = "O";
            this.cmdVan15.UseVisualStyleBackColor = true;
            this.cmdVan15.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan14
            // 
            this.cmdVan14.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan14.Location = new System.Drawing.Point(337, 3);
            this.cmdVan14.Name = "cmdVan14";
            this.cmdVan14.Size = new System.Drawing.Size(25, 23);
            this.cmdVan14.TabIndex = 67;
            this.cmdVan14.Text = "N";
            this.cmdVan14.UseVisualStyleBackColor = true;
            this.cmdVan14.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan13
            // 
            this.cmdVan13.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan13.Location = new System.Drawing.Point(312, 3);
            this.cmdVan13.Name = "cmdVan13";
            this.cmdVan13.Size = new System.Drawing.Size(25, 23);
            this.cmdVan13.TabIndex = 66;
            this.cmdVan13.Text = "L";
            this.cmdVan13.UseVisualStyleBackColor = true;
            this.cmdVan13.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan11
            // 
            this.cmdVan11.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan11.Location = new System.Drawing.Point(261, 3);
            this.cmdVan11.Name = "cmdVan11";
            this.cmdVan11.Size = new System.Drawing.Size(25, 23);
            this.cmdVan11.TabIndex = 64;
            this.cmdVan11.Text = "J";
            this.cmdVan11.UseVisualStyleBackColor = true;
            this.cmdVan11.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan10
            // 
            this.cmdVan10.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan10.Location = new System.Drawing.Point(234, 3);
            this.cmdVan10.Name = "cmdVan10";
            this.cmdVan10.Size = new System.Drawing.Size(25, 23);
            this.cmdVan10.TabIndex = 63;
            this.cmdVan10.Text = "I";
            this.cmdVan10.UseVisualStyleBackColor = true;
            this.cmdVan10.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan9
            // 
            this.cmdVan9.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan9.Location = new System.Drawing.Point(208, 3);
            this.cmdVan9.Name = "cmdVan9";
            this.cmdVan9.Size = new System.Drawing.Size(25, 23);
            this.cmdVan9.TabIndex = 62;
            this.cmdVan9.Text = "H";
            this.cmdVan9.UseVisualStyleBackColor = true;
            this.cmdVan9.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan8
            // 
            this.cmdVan8.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan8.Location = new System.Drawing.Point(181, 3);
            this.cmdVan8.Name = "cmdVan8";
            this.cmdVan8.Size = new System.Drawing.Size(25, 23);
            this.cmdVan8.TabIndex = 61;
            this.cmdVan8.Text = "G";
            this.cmdVan8.UseVisualStyleBackColor = true;
            this.cmdVan8.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan7
            // 
            this.cmdVan7.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan7.Location = new System.Drawing.Point(155, 3);
            this.cmdVan7.Name = "cmdVan7";
            this.cmdVan7.Size = new System.Drawing.Size(25, 23);
            this.cmdVan7.TabIndex = 60;
            this.cmdVan7.Text = "F";
            this.cmdVan7.UseVisualStyleBackColor = true;
            this.cmdVan7.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan6
            // 
            this.cmdVan6.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan6.Location = new System.Drawing.Point(128, 3);
            this.cmdVan6.Name = "cmdVan6";
            this.cmdVan6.Size = new System.Drawing.Size(25, 23);
            this.cmdVan6.TabIndex = 59;
            this.cmdVan6.Text = "E";
            this.cmdVan6.UseVisualStyleBackColor = true;
            this.cmdVan6.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan5
            // 
            this.cmdVan5.Font = new System.Drawing.Font("ArialH", 9F);
            this.cmdVan5.Location = new System.Drawing.Point(102, 3);
            this.cmdVan5.Name = "cmdVan5";
            this.cmdVan5.Size = new System.Drawing.Size(25, 23);
            this.cmdVan5.TabIndex = 58;
            this.cmdVan5.Text = "§";
            this.cmdVan5.UseVisualStyleBackColor = true;
            this.cmdVan5.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan12
            // 
            this.cmdVan12.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan12.Location = new System.Drawing.Point(287, 3);
            this.cmdVan12.Name = "cmdVan12";
            this.cmdVan12.Size = new System.Drawing.Size(25, 23);
            this.cmdVan12.TabIndex = 65;
            this.cmdVan12.Text = "K";
            this.cmdVan12.UseVisualStyleBackColor = true;
            this.cmdVan12.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan4
            // 
            this.cmdVan4.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan4.Location = new System.Drawing.Point(77, 3);
            this.cmdVan4.Name = "cmdVan4";
            this.cmdVan4.Size = new System.Drawing.Size(25, 23);
            this.cmdVan4.TabIndex = 57;
            this.cmdVan4.Text = "D";
            this.cmdVan4.UseVisualStyleBackColor = true;
            this.cmdVan4.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan3
            // 
            this.cmdVan3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan3.Location = new System.Drawing.Point(52, 3);
            this.cmdVan3.Name = "cmdVan3";
            this.cmdVan3.Size = new System.Drawing.Size(25, 23);
            this.cmdVan3.TabIndex = 56;
            this.cmdVan3.Text = "C";
            this.cmdVan3.UseVisualStyleBackColor = true;
            this.cmdVan3.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan2
            // 
            this.cmdVan2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan2.Location = new System.Drawing.Point(27, 3);
            this.cmdVan2.Name = "cmdVan2";
            this.cmdVan2.Size = new System.Drawing.Size(25, 23);
            this.cmdVan2.TabIndex = 54;
            this.cmdVan2.Text = "B";
            this.cmdVan2.UseVisualStyleBackColor = true;
            this.cmdVan2.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cmdVan1
            // 
            this.cmdVan1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdVan1.Location = new System.Drawing.Point(1, 3);
            this.cmdVan1.Name = "cmdVan1";
            this.cmdVan1.Size = new System.Drawing.Size(25, 23);
            this.cmdVan1.TabIndex = 53;
            this.cmdVan1.Text = "A";
            this.cmdVan1.UseVisualStyleBackColor = true;
            this.cmdVan1.Click += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // txtTToBD
            // 
            this.txtTToBD.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtTToBD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTToBD.Location = new System.Drawing.Point(444, 12);
            this.txtTToBD.Name = "txtTToBD";
            this.txtTToBD.Size = new System.Drawing.Size(50, 22);
            this.txtTToBD.TabIndex = 10;
            this.txtTToBD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTToBD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlSH_BD_KeyDown);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label3.Location = new System.Drawing.Point(500, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 16);
            this.label3.TabIndex = 590;
            this.label3.Text = "Thửa đất";
            // 
            // txtTThuaSo
            // 
            this.txtTThuaSo.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtTThuaSo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTThuaSo.Location = new System.Drawing.Point(565, 12);
            this.txtTThuaSo.Name = "txtTThuaSo";
            this.txtTThuaSo.Size = new System.Drawing.Size(50, 22);
            this.txtTThuaSo.TabIndex = 11;
            this.txtTThuaSo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTThuaSo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlThua_KeyDown);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.Location = new System.Drawing.Point(368, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 16);
            this.label2.TabIndex = 589;
            this.label2.Text = "Tờ bản đồ";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label1.Location = new System.Drawing.Point(170, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 16);
            this.label1.TabIndex = 588;
            this.label1.Text = "Tên CSD";
            // 
            // optBienDong
            // 
            this.optBienDong.AutoSize = true;
            this.optBienDong.Location = new System.Drawing.Point(177, 349);
            this.optBienDong.Name = "optBienDong";
            this.optBienDong.Size = new System.Drawing.Size(95, 17);
            this.optBienDong.TabIndex = 596;
            this.optBienDong.Text = "Cấp biến động";
            this.optBienDong.UseVisualStyleBackColor = true;
            this.optBienDong.CheckedChanged += new System.EventHandler(this.ctlLocTheoThon2_Changed);
            // 
            // optCapDoi
            // 
            this.optCapDoi.AutoSize = true;
            this.optCapDoi.Location = new System.Drawing.Point(94, 349);
            this.optCapDoi.Name = "optCapDoi";
            this.optCapDoi.Size = new System.Drawing.Size(62, 17);
            this.optCapDoi.TabIndex = 595;
            this.optCapDoi.Text = "Cấp đổi";
            this.optCapDoi.UseVisualStyleBackColor = true;
            this.optCapDoi.CheckedChanged += new System.EventHandler(this.ctlLocTheoThon3_Changed);
            // 
            // optCapMoi
            // 
            this.optCapMoi.AutoSize = true;
            this.optCapMoi.Location = new System.Drawing.Point(9, 349);
            this.optCapMoi.Name = "optCapMoi";
            this.optCapMoi.Size = new System.Drawing.Size(63, 17);
            this.optCapMoi.TabIndex = 594;
            this.optCapMoi.Text = "Cấp mới";
            this.optCapMoi.UseVisualStyleBackColor = true;
            this.optCapMoi.CheckedChanged += new System.EventHandler(this.ctlLocTheoThon4_Changed);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.SteelBlue;
            this.label5.Location = new System.Drawing.Point(501, 324);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(160, 16);
            this.label5.TabIndex = 583;
            this.label5.Text = "Chọn xem đợt xét duyệt";
            // 
            // optTatCa
            // 
            this.optTatCa.AutoSize = true;
            this.optTatCa.Checked = true;
            this.optTatCa.Location = new System.Drawing.Point(286, 349);
            this.optTatCa.Name = "optTatCa";
            this.optTatCa.Size = new System.Drawing.Size(56, 17);
            this.optTatCa.TabIndex = 593;
            this.optTatCa.TabStop = true;
            this.optTatCa.Text = "Tất cả";
            this.optTatCa.UseVisualStyleBackColor = true;
            this.optTatCa.CheckedChanged += new System.EventHandler(this.ctlThon_Click);
            // 
            // cboDotCongKhai
            // 
            this.cboDotCongKhai.FormattingEnabled = true;
            this.cboDotCongKhai.Location = new System.Drawing.Point(667, 323);
            this.cboDotCongKhai.Name = "cboDotCongKhai";
            this.cboDotCongKhai.Size = new System.Drawing.Size(107, 21);
            this.cboDotCongKhai.TabIndex = 582;
            this.cboDotCongKhai.SelectedIndexChanged += new System.EventHandler(this.cmbLanDK_SelectedIndexChanged);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnRemoveAll.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnRemoveAll.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnRemoveAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnRemoveAll.Location = new System.Drawing.Point(368, 228);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(43, 26);
            this.btnRemoveAll.TabIndex = 6;
            this.btnRemoveAll.Text = "< <";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Click += new System.EventHandler(this.ctlLoaiBo_Click);
            // 
            // btnAddAll
            // 
            this.btnAddAll.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnAddAll.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnAddAll.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnAddAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnAddAll.Location = new System.Drawing.Point(368, 136);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(43, 26);
            this.btnAddAll.TabIndex = 4;
            this.btnAddAll.Text = "> >";
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new System.EventHandler(this.ctlXoatatca_Click);
            // 
            // lbChuSDXetDuyet
            // 
            this.lbChuSDXetDuyet.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lbChuSDXetDuyet.Location = new System.Drawing.Point(445, 12);
            this.lbChuSDXetDuyet.Name = "lbChuSDXetDuyet";
            this.lbChuSDXetDuyet.Size = new System.Drawing.Size(329, 16);
            this.lbChuSDXetDuyet.TabIndex = 585;
            this.lbChuSDXetDuyet.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lvwCSD2
            // 
            this.lvwCSD2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCheckbox,
            this.chSTT,
            this.chTenChuSD,
            this.chChuaXet});
            this.lvwCSD2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lvwCSD2.FullRowSelect = true;
            this.lvwCSD2.GridLines = true;
            this.lvwCSD2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwCSD2.HideSelection = false;
            this.lvwCSD2.HoverSelection = true;
            this.lvwCSD2.Location = new System.Drawing.Point(445, 30);
            this.lvwCSD2.Name = "lvwCSD2";
            this.lvwCSD2.Size = new System.Drawing.Size(329, 289);
            this.lvwCSD2.TabIndex = 2;
            this.lvwCSD2.UseCompatibleStateImageBehavior = false;
            this.lvwCSD2.View = System.Windows.Forms.View.Details;
            // 
            // chCheckbox
            // 
            this.chCheckbox.Text = "";
            this.chCheckbox.Width = 0;
            // 
            // chSTT
            // 
            this.chSTT.Text = "";
            this.chSTT.Width = 115;
            // 
            // chTenChuSD
            // 
            this.chTenChuSD.Text = "";
            this.chTenChuSD.Width = 139;
            // 
            // chChuaXet
            // 
            this.chChuaXet.Width = 50;
            // 
            // lbSoChuSD
            // 
            this.lbSoChuSD.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lbSoChuSD.Location = new System.Drawing.Point(11, 12);
            this.lbSoChuSD.Name = "lbSoChuSD";
            this.lbSoChuSD.Size = new System.Drawing.Size(327, 16);
            this.lbSoChuSD.TabIndex = 583;
            this.lbSoChuSD.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboChonDiaDanh
            // 
            this.cboChonDiaDanh.DisplayMember = "Ten_DD";
            this.cboChonDiaDanh.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cboChonDiaDanh.Location = new System.Drawing.Point(9, 323);
            this.cboChonDiaDanh.Name = "cboChonDiaDanh";
            this.cboChonDiaDanh.Size = new System.Drawing.Size(170, 23);
            this.cboChonDiaDanh.TabIndex = 7;
            this.cboChonDiaDanh.ValueMember = "DD_ID";
            this.cboChonDiaDanh.SelectedIndexChanged += new System.EventHandler(this.ctlLocTheoThon_Changed);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(9, 371);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(785, 5);
            this.panel3.TabIndex = 581;
            // 
            // btnRemove
            // 
            this.btnRemove.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnRemove.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnRemove.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnRemove.Location = new System.Drawing.Point(368, 192);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(43, 26);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "<";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.ctlChuyenSangDanhSachBanDau_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnAdd.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnAdd.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnAdd.Location = new System.Drawing.Point(368, 101);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(43, 26);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = ">";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.ctlChuyenSangDanhSachXETDUYET_Click);
            // 
            // lvwCSD1
            // 
            this.lvwCSD1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvwCSD1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lvwCSD1.FullRowSelect = true;
            this.lvwCSD1.GridLines = true;
            this.lvwCSD1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwCSD1.HideSelection = false;
            this.lvwCSD1.HoverSelection = true;
            this.lvwCSD1.Location = new System.Drawing.Point(9, 29);
            this.lvwCSD1.Name = "lvwCSD1";
            this.lvwCSD1.Size = new System.Drawing.Size(329, 290);
            this.lvwCSD1.TabIndex = 1;
            this.lvwCSD1.UseCompatibleStateImageBehavior = false;
            this.lvwCSD1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 115;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.Width = 139;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 50;
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(7, 499);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(791, 11);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 529;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(797, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 575);
            this.panel6.TabIndex = 567;
            // 
            // frmXetDuyetDonDangKy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 577);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.prbar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTieuDe);
            this.Name = "frmXetDuyetDonDangKy";
            this.Text = "Xét duyệt đơn đăng ký";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmXetDuyetDonDangKy_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
