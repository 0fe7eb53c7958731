namespace LIS
{
    partial class frmCapNhatTuVietMap
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ckbDiaDanh = new System.Windows.Forms.CheckBox();
            this.cbMDSD = new System.Windows.Forms.CheckBox();
            this.ckbDienTich = new System.Windows.Forms.CheckBox();
            this.ckbDiaChi = new System.Windows.Forms.CheckBox();
            this.ckbHoTen = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnChuyenThongTin = new LIS.Components.MyXPButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOpenFileDlg = new LIS.Components.MyXPButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lvwFile = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.prbar);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lblTieuDe);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(503, 376);
            this.panel1.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(499, 1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 374);
            this.panel6.TabIndex = 623;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.btnOpenFileDlg);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(6, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 301);
            this.groupBox1.TabIndex = 626;
            this.groupBox1.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ckbDiaDanh);
            this.groupBox5.Controls.Add(this.cbMDSD);
            this.groupBox5.Controls.Add(this.ckbDienTich);
            this.groupBox5.Controls.Add(this.ckbDiaChi);
            this.groupBox5.Controls.Add(this.ckbHoTen);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.btnChuyenThongTin);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Location = new System.Drawing.Point(184, 62);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(299, 233);
            this.groupBox5.TabIndex = 524;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Chọn lựa thông tin cập nhật";
            // 
            // ckbDiaDanh
            // 
            this.ckbDiaDanh.Checked = true;
            this.ckbDiaDanh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbDiaDanh.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbDiaDanh.Location = new System.Drawing.Point(263, 127);
            this.ckbDiaDanh.Name = "chkDiaChiDat";
            this.ckbDiaDanh.Size = new System.Drawing.Size(20, 24);
            this.ckbDiaDanh.TabIndex = 522;
            // 
            // cbMDSD
            // 
            this.cbMDSD.Checked = true;
            this.cbMDSD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMDSD.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMDSD.Location = new System.Drawing.Point(263, 91);
            this.cbMDSD.Name = "chkMDSD";
            this.cbMDSD.Size = new System.Drawing.Size(20, 24);
            this.cbMDSD.TabIndex = 521;
            // 
            // ckbDienTich
            // 
            this.ckbDienTich.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbDienTich.Location = new System.Drawing.Point(263, 51);
            this.ckbDienTich.Name = "chkDienTich";
            this.ckbDienTich.Size = new System.Drawing.Size(20, 24);
            this.ckbDienTich.TabIndex = 520;
            // 
            // ckbDiaChi
            // 
            this.ckbDiaChi.Checked = true;
            this.ckbDiaChi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbDiaChi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbDiaChi.Location = new System.Drawing.Point(81, 91);
            this.ckbDiaChi.Name = "chkDiaChi";
            this.ckbDiaChi.Size = new System.Drawing.Size(20, 24);
            this.ckbDiaChi.TabIndex = 519;
            // 
            // ckbHoTen
            // 
            this.ckbHoTen.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbHoTen.Location = new System.Drawing.Point(81, 51);
            this.ckbHoTen.Name = "chkHoTen";
            this.ckbHoTen.Size = new System.Drawing.Size(20, 24);
            this.ckbHoTen.TabIndex = 518;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(151, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(118, 22);
            this.label6.TabIndex = 513;
            this.label6.Text = "Mục đích sử dụng";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(192, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 22);
            this.label5.TabIndex = 512;
            this.label5.Text = "Địa chỉ đất";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(9, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 22);
            this.label4.TabIndex = 511;
            this.label4.Text = "Địa chỉ chủ";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(9, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 22);
            this.label3.TabIndex = 510;
            this.label3.Text = "Họ và tên";
            // 
            // btnChuyenThongTin
            // 
            this.btnChuyenThongTin.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnChuyenThongTin.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnChuyenThongTin.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnChuyenThongTin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChuyenThongTin.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnChuyenThongTin.Location = new System.Drawing.Point(6, 201);
            this.btnChuyenThongTin.Name = "btnChuyenThongTin";
            this.btnChuyenThongTin.Size = new System.Drawing.Size(277, 26);
            this.btnChuyenThongTin.TabIndex = 508;
            this.btnChuyenThongTin.Text = "Cập nhật từ bản đồ VietMap vào VinaLan";
            this.btnChuyenThongTin.UseVisualStyleBackColor = true;
            this.btnChuyenThongTin.Click += new System.EventHandler(this.btnChuyenThongTin_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(198, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 18);
            this.label2.TabIndex = 505;
            this.label2.Text = "Diện tích";
            // 
            // btnOpenFileDlg
            // 
            this.btnOpenFileDlg.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new System.Drawing.Point(184, 26);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(190, 30);
            this.btnOpenFileDlg.TabIndex = 522;
            this.btnOpenFileDlg.Text = "Mở chọn các file Access (DCx.mdb)";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lvwFile);
            this.groupBox2.Location = new System.Drawing.Point(3, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(175, 288);
            this.groupBox2.TabIndex = 519;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Chọn tờ bản đồ";
            // 
            // lvwFile
            // 
            this.lvwFile.CheckBoxes = true;
            this.lvwFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvwFile.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwFile.FullRowSelect = true;
            this.lvwFile.GridLines = true;
            this.lvwFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwFile.HoverSelection = true;
            this.lvwFile.Location = new System.Drawing.Point(6, 19);
            this.lvwFile.MultiSelect = false;
            this.lvwFile.Name = "lvwFile";
            this.lvwFile.Size = new System.Drawing.Size(162, 263);
            this.lvwFile.TabIndex = 519;
            this.lvwFile.UseCompatibleStateImageBehavior = false;
            this.lvwFile.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 55;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 99;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 0;
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(3, 358);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(500, 10);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 625;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(0, 368);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(503, 8);
            this.panel3.TabIndex = 624;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(3, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(500, 8);
            this.panel2.TabIndex = 623;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(3, 0);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(500, 38);
            this.lblTieuDe.TabIndex = 622;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmCapNhatTuVietMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 376);
            this.Controls.Add(this.panel1);
            this.Name = "frmCapNhatTuVietMap";
            this.Text = "Cập nhật từ Vietmap vào VinaLan";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCapNhatTuVietMap_FormClosing);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox ckbDiaDanh;
        private System.Windows.Forms.CheckBox cbMDSD;
        private System.Windows.Forms.CheckBox ckbDienTich;
        private System.Windows.Forms.CheckBox ckbDiaChi;
        private System.Windows.Forms.CheckBox ckbHoTen;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private LIS.Components.MyXPButton btnChuyenThongTin;
        private System.Windows.Forms.Label label2;
        private LIS.Components.MyXPButton btnOpenFileDlg;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView lvwFile;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ProgressBar prbar;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.Panel panel6;
    }
}
