namespace LIS
{
	partial class frmCapNhatThongTinTuMellaza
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
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.chkXoaThua = new System.Windows.Forms.CheckBox();
			this.btnTongHopThongTin = new LIS.Components.MyXPButton();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.btnOpenFileDlg = new LIS.Components.MyXPButton();
			this.prbar = new System.Windows.Forms.ProgressBar();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblTieuDe = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.rbThuaCDK = new System.Windows.Forms.RadioButton();
			this.rbThuaChuDDK = new System.Windows.Forms.RadioButton();
			this.rbThuaChuTrungTenDDK = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbThuaChuCDK = new System.Windows.Forms.RadioButton();
			this.groupBox5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.groupBox2);
			this.groupBox5.Controls.Add(this.groupBox1);
			this.groupBox5.Controls.Add(this.btnTongHopThongTin);
			this.groupBox5.Controls.Add(this.txtPath);
			this.groupBox5.Controls.Add(this.btnOpenFileDlg);
			this.groupBox5.Location = new System.Drawing.Point(8, 55);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(454, 283);
			this.groupBox5.TabIndex = 614;
			this.groupBox5.TabStop = false;
			// 
			// chkXoaThua
			// 
			this.chkXoaThua.Checked = true;
			this.chkXoaThua.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkXoaThua.Location = new System.Drawing.Point(7, 15);
			this.chkXoaThua.Name = "chkXoaThua";
			this.chkXoaThua.Size = new System.Drawing.Size(435, 36);
			this.chkXoaThua.TabIndex = 611;
			this.chkXoaThua.Text = "Xóa hết những thửa có trong Database hiện tại mà không có trong Database cập nhật";
			this.chkXoaThua.UseVisualStyleBackColor = true;
			// 
			// btnTongHopThongTin
			// 
			this.btnTongHopThongTin.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnTongHopThongTin.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
			this.btnTongHopThongTin.BtnStyle = LIS.Components.emunType.XPStyle.Default;
			this.btnTongHopThongTin.Location = new System.Drawing.Point(241, 251);
			this.btnTongHopThongTin.Name = "btnTongHopThongTin";
			this.btnTongHopThongTin.Size = new System.Drawing.Size(210, 26);
			this.btnTongHopThongTin.TabIndex = 610;
			this.btnTongHopThongTin.Text = "Cập nhật thông tin";
			this.btnTongHopThongTin.UseVisualStyleBackColor = true;
			this.btnTongHopThongTin.Click += new System.EventHandler(this.btnTongHopThongTin_Click);
			// 
			// txtPath
			// 
			this.txtPath.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPath.ForeColor = System.Drawing.Color.Black;
			this.txtPath.Location = new System.Drawing.Point(6, 19);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(302, 22);
			this.txtPath.TabIndex = 609;
			this.txtPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnOpenFileDlg
			// 
			this.btnOpenFileDlg.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
			this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
			this.btnOpenFileDlg.Location = new System.Drawing.Point(311, 16);
			this.btnOpenFileDlg.Name = "btnOpenFileDlg";
			this.btnOpenFileDlg.Size = new System.Drawing.Size(140, 26);
			this.btnOpenFileDlg.TabIndex = 608;
			this.btnOpenFileDlg.Text = "Mở file database (*.mdb) ";
			this.btnOpenFileDlg.UseVisualStyleBackColor = true;
			this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
			// 
			// prbar
			// 
			this.prbar.Location = new System.Drawing.Point(0, 344);
			this.prbar.Name = "prbar";
			this.prbar.Size = new System.Drawing.Size(471, 10);
			this.prbar.Step = 1;
			this.prbar.TabIndex = 612;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.SteelBlue;
			this.panel3.Location = new System.Drawing.Point(0, 352);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(471, 8);
			this.panel3.TabIndex = 611;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.SteelBlue;
			this.panel2.Location = new System.Drawing.Point(3, 41);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(465, 8);
			this.panel2.TabIndex = 607;
			// 
			// lblTieuDe
			// 
			this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblTieuDe.Location = new System.Drawing.Point(3, 0);
			this.lblTieuDe.Name = "lblTieuDe";
			this.lblTieuDe.Size = new System.Drawing.Size(468, 38);
			this.lblTieuDe.TabIndex = 606;
			this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.SteelBlue;
			this.panel6.Location = new System.Drawing.Point(468, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(3, 360);
			this.panel6.TabIndex = 615;
			// 
			// rbThuaCDK
			// 
			this.rbThuaCDK.AutoSize = true;
			this.rbThuaCDK.Checked = true;
			this.rbThuaCDK.Location = new System.Drawing.Point(7, 19);
			this.rbThuaCDK.Name = "rbThuaCDK";
			this.rbThuaCDK.Size = new System.Drawing.Size(178, 17);
			this.rbThuaCDK.TabIndex = 614;
			this.rbThuaCDK.Text = "Chỉ cập nhật thửa chưa đăng ký";
			this.rbThuaCDK.UseVisualStyleBackColor = true;
			// 
			// rbThuaChuDDK
			// 
			this.rbThuaChuDDK.AutoSize = true;
			this.rbThuaChuDDK.Location = new System.Drawing.Point(7, 69);
			this.rbThuaChuDDK.Name = "rbThuaChuDDK";
			this.rbThuaChuDDK.Size = new System.Drawing.Size(264, 17);
			this.rbThuaChuDDK.TabIndex = 613;
			this.rbThuaChuDDK.Text = "Cập nhật tất cả thửa đất, chủ sử dụng đã đăng ký";
			this.rbThuaChuDDK.UseVisualStyleBackColor = true;
			// 
			// rbThuaChuTrungTenDDK
			// 
			this.rbThuaChuTrungTenDDK.AutoSize = true;
			this.rbThuaChuTrungTenDDK.Location = new System.Drawing.Point(7, 93);
			this.rbThuaChuTrungTenDDK.Name = "rbThuaChuTrungTenDDK";
			this.rbThuaChuTrungTenDDK.Size = new System.Drawing.Size(335, 17);
			this.rbThuaChuTrungTenDDK.TabIndex = 612;
			this.rbThuaChuTrungTenDDK.Text = "Cập nhật tất cả thửa, chủ đã đăng ký có trùng tên chủ và địa chỉ";
			this.rbThuaChuTrungTenDDK.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbThuaChuCDK);
			this.groupBox1.Controls.Add(this.rbThuaCDK);
			this.groupBox1.Controls.Add(this.rbThuaChuTrungTenDDK);
			this.groupBox1.Controls.Add(this.rbThuaChuDDK);
			this.groupBox1.Location = new System.Drawing.Point(5, 58);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(445, 124);
			this.groupBox1.TabIndex = 615;
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkXoaThua);
			this.groupBox2.Location = new System.Drawing.Point(5, 188);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(445, 57);
			this.groupBox2.TabIndex = 616;
			this.groupBox2.TabStop = false;
			// 
			// rbThuaChuCDK
			// 
			this.rbThuaChuCDK.AutoSize = true;
			this.rbThuaChuCDK.Location = new System.Drawing.Point(7, 44);
			this.rbThuaChuCDK.Name = "rbThuaChuCDK";
			this.rbThuaChuCDK.Size = new System.Drawing.Size(245, 17);
			this.rbThuaChuCDK.TabIndex = 615;
			this.rbThuaChuCDK.Text = "Cập nhật thửa đất, chủ sử dụng chưa đăng ký";
			this.rbThuaChuCDK.UseVisualStyleBackColor = true;
			// 
			// frmCapNhatThongTinTuMellaza
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(472, 360);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.prbar);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.lblTieuDe);
			this.Name = "frmCapNhatThongTinTuMellaza";
			this.Text = "Cập nhật thông tin từ MELLAZA";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCapNhatThongTinTuMellaza_FormClosing);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ProgressBar prbar;
		private System.Windows.Forms.Panel panel3;
		private LIS.Components.MyXPButton btnTongHopThongTin;
		private System.Windows.Forms.TextBox txtPath;
		private LIS.Components.MyXPButton btnOpenFileDlg;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblTieuDe;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.CheckBox chkXoaThua;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbThuaCDK;
		private System.Windows.Forms.RadioButton rbThuaChuTrungTenDDK;
		private System.Windows.Forms.RadioButton rbThuaChuDDK;
		private System.Windows.Forms.RadioButton rbThuaChuCDK;
	}
}
