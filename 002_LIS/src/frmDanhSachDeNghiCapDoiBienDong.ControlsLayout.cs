/*
 * Declares and lays out a form with a title label, border panels, a progress bar, two radio-button
 * pairs, six template checkboxes and two buttons. InitializeComponent builds these controls, sets
 * their defaults, wires their event handlers and adds them to the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LIS
{
    public partial class frmDanhSachDeNghiCapDoiBienDong : Form
    {
        private System.Windows.Forms.ProgressBar prbThucHien;
        private System.Windows.Forms.Panel pnlVienDuoi;
        private System.Windows.Forms.Panel pnlVienTren;
        private System.Windows.Forms.Label lblTieuDeForm;
        private System.Windows.Forms.RadioButton optDoiTuongToChuc;
        private System.Windows.Forms.RadioButton optDoiTuongHoGiaDinh;
        /// <summary>
        /// Each template checkbox has its own CheckedChanged handler, and only the sixth starts
        /// checked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkMauSo3;
        private System.Windows.Forms.CheckBox chkMauSo2;
        private System.Windows.Forms.CheckBox chkMauSo1;
        private System.Windows.Forms.CheckBox chkMauSo4;
        private Components.MyXPButton btnTaoDanhSachDeNghi;
        private Components.MyXPButton btnMoDanhSachDeNghi;
        private System.Windows.Forms.CheckBox chkMauSo5;
        private System.Windows.Forms.Panel pnlVienPhai;
        private System.Windows.Forms.CheckBox chkMauSo6;
        /// <summary>
        /// Holds the sort-order radio buttons, so they toggle separately from the owner-type pair
        /// that sits directly on the form.
        /// </summary>
        private System.Windows.Forms.GroupBox grpTuyChon;
        private System.Windows.Forms.RadioButton optXepTheoToThua;
        private System.Windows.Forms.RadioButton optXepTheoVan;
        private System.ComponentModel.IContainer componentContainer;
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not from the finalizer, while
            // base.Dispose runs in both cases.
            if (disposing && componentContainer != null)
            {
                componentContainer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.prbThucHien = new System.Windows.Forms.ProgressBar();
            this.pnlVienDuoi = new System.Windows.Forms.Panel();
            this.pnlVienTren = new System.Windows.Forms.Panel();
            this.lblTieuDeForm = new System.Windows.Forms.Label();
            this.optDoiTuongToChuc = new System.Windows.Forms.RadioButton();
            this.optDoiTuongHoGiaDinh = new System.Windows.Forms.RadioButton();
            this.chkMauSo3 = new System.Windows.Forms.CheckBox();
            this.chkMauSo2 = new System.Windows.Forms.CheckBox();
            this.chkMauSo1 = new System.Windows.Forms.CheckBox();
            this.chkMauSo4 = new System.Windows.Forms.CheckBox();
            this.btnTaoDanhSachDeNghi = new Components.MyXPButton();
            this.btnMoDanhSachDeNghi = new Components.MyXPButton();
            this.chkMauSo5 = new System.Windows.Forms.CheckBox();
            this.pnlVienPhai = new System.Windows.Forms.Panel();
            this.chkMauSo6 = new System.Windows.Forms.CheckBox();
            this.grpTuyChon = new System.Windows.Forms.GroupBox();
            this.optXepTheoToThua = new System.Windows.Forms.RadioButton();
            this.optXepTheoVan = new System.Windows.Forms.RadioButton();
            this.grpTuyChon.SuspendLayout();
            this.SuspendLayout();
            // 
            // prbar
            // 
            this.prbThucHien.Location = new System.Drawing.Point(-1, 269);
            this.prbThucHien.Name = "prbar";
            this.prbThucHien.Size = new System.Drawing.Size(436, 18);
            this.prbThucHien.Step = 1;
            this.prbThucHien.TabIndex = 517;
            // 
            // panel2
            // 
            this.pnlVienDuoi.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlVienDuoi.Location = new System.Drawing.Point(-1, 288);
            this.pnlVienDuoi.Name = "panel2";
            this.pnlVienDuoi.Size = new System.Drawing.Size(436, 8);
            this.pnlVienDuoi.TabIndex = 516;
            // 
            // panel1
            // 
            this.pnlVienTren.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlVienTren.Location = new System.Drawing.Point(-2, 46);
            this.pnlVienTren.Name = "panel1";
            this.pnlVienTren.Size = new System.Drawing.Size(437, 7);
            this.pnlVienTren.TabIndex = 515;
            // 
            // lblTieuDe
            // 
            this.lblTieuDeForm.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDeForm.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDeForm.Location = new System.Drawing.Point(2, -1);
            this.lblTieuDeForm.Name = "lblTieuDe";
            this.lblTieuDeForm.Size = new System.Drawing.Size(433, 46);
            this.lblTieuDeForm.TabIndex = 514;
            this.lblTieuDeForm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // optToChuc
            // 
            this.optDoiTuongToChuc.AutoSize = true;
            this.optDoiTuongToChuc.Location = new System.Drawing.Point(256, 72);
            this.optDoiTuongToChuc.Name = "optToChuc";
            this.optDoiTuongToChuc.Size = new System.Drawing.Size(65, 17);
            this.optDoiTuongToChuc.TabIndex = 531;
            this.optDoiTuongToChuc.Text = "Tổ chức";
            this.optDoiTuongToChuc.UseVisualStyleBackColor = true;
            // 
            // optGiaDinhCaNhan
            // 
            this.optDoiTuongHoGiaDinh.AutoSize = true;
            this.optDoiTuongHoGiaDinh.Checked = true;
            this.optDoiTuongHoGiaDinh.Location = new System.Drawing.Point(106, 72);
            this.optDoiTuongHoGiaDinh.Name = "optGiaDinhCaNhan";
            this.optDoiTuongHoGiaDinh.Size = new System.Drawing.Size(122, 17);
            this.optDoiTuongHoGiaDinh.TabIndex = 530;
            this.optDoiTuongHoGiaDinh.TabStop = true;
            this.optDoiTuongHoGiaDinh.Text = "Hộ gia đình cá nhân";
            this.optDoiTuongHoGiaDinh.UseVisualStyleBackColor = true;
            // 
            // chkMau3
            // 
            this.chkMauSo3.AutoSize = true;
            this.chkMauSo3.Location = new System.Drawing.Point(54, 131);
            this.chkMauSo3.Name = "chkMau3";
            this.chkMauSo3.Size = new System.Drawing.Size(82, 17);
            this.chkMauSo3.TabIndex = 542;
            this.chkMauSo3.Text = "Mẫu Excel3";
            this.chkMauSo3.UseVisualStyleBackColor = true;
            this.chkMauSo3.CheckedChanged += new System.EventHandler(this.chkNewToken_OldCard_CheckedChanged);
            // 
            // chkMau2
            // 
            this.chkMauSo2.AutoSize = true;
            this.chkMauSo2.Location = new System.Drawing.Point(179, 105);
            this.chkMauSo2.Name = "chkMau2";
            this.chkMauSo2.Size = new System.Drawing.Size(82, 17);
            this.chkMauSo2.TabIndex = 541;
            this.chkMauSo2.Text = "Mẫu Excel2";
            this.chkMauSo2.UseVisualStyleBackColor = true;
            this.chkMauSo2.CheckedChanged += new System.EventHandler(this.chkNew_Old_CheckedChanged);
            // 
            // chkMau1
            // 
            this.chkMauSo1.AutoSize = true;
            this.chkMauSo1.Location = new System.Drawing.Point(54, 105);
            this.chkMauSo1.Name = "chkMau1";
            this.chkMauSo1.Size = new System.Drawing.Size(82, 17);
            this.chkMauSo1.TabIndex = 540;
            this.chkMauSo1.Text = "Mẫu Excel1";
            this.chkMauSo1.UseVisualStyleBackColor = true;
            this.chkMauSo1.CheckedChanged += new System.EventHandler(this.chkOld_New_CheckedChanged);
            // 
            // chkMau4
            // 
            this.chkMauSo4.AutoSize = true;
            this.chkMauSo4.Location = new System.Drawing.Point(179, 131);
            this.chkMauSo4.Name = "chkMau4";
            this.chkMauSo4.Size = new System.Drawing.Size(82, 17);
            this.chkMauSo4.TabIndex = 543;
            this.chkMauSo4.Text = "Mẫu Excel4";
            this.chkMauSo4.UseVisualStyleBackColor = true;
            this.chkMauSo4.CheckedChanged += new System.EventHandler(this.chkOldCard_NewToken_CheckedChanged);
            // 
            // btnDanhSach
            // 
            this.btnTaoDanhSachDeNghi.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnTaoDanhSachDeNghi.BtnShape = Components.emunType.BtnShape.Rectangle;
            this.btnTaoDanhSachDeNghi.BtnStyle = Components.emunType.XPStyle.Default;
            this.btnTaoDanhSachDeNghi.Location = new System.Drawing.Point(74, 202);
            this.btnTaoDanhSachDeNghi.Name = "btnDanhSach";
            this.btnTaoDanhSachDeNghi.Size = new System.Drawing.Size(291, 26);
            this.btnTaoDanhSachDeNghi.TabIndex = 513;
            this.btnTaoDanhSachDeNghi.Text = "Tạo thông tin đề nghị cấp đổi, cấp lại, đăng ký biến động";
            this.btnTaoDanhSachDeNghi.UseVisualStyleBackColor = true;
            this.btnTaoDanhSachDeNghi.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // btnOpenDanhSach
            // 
            this.btnMoDanhSachDeNghi.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnMoDanhSachDeNghi.BtnShape = Components.emunType.BtnShape.Rectangle;
            this.btnMoDanhSachDeNghi.BtnStyle = Components.emunType.XPStyle.Default;
            this.btnMoDanhSachDeNghi.Location = new System.Drawing.Point(52, 233);
            this.btnMoDanhSachDeNghi.Name = "btnOpenDanhSach";
            this.btnMoDanhSachDeNghi.Size = new System.Drawing.Size(336, 26);
            this.btnMoDanhSachDeNghi.TabIndex = 544;
            this.btnMoDanhSachDeNghi.Text = "Mở danh sách đề nghị cấp đổi, cấp lại, đăng ký biến động";
            this.btnMoDanhSachDeNghi.UseVisualStyleBackColor = true;
            this.btnMoDanhSachDeNghi.Click += new System.EventHandler(this.btnXemFile_Click);
            // 
            // chkMau5
            // 
            this.chkMauSo5.AutoSize = true;
            this.chkMauSo5.Location = new System.Drawing.Point(297, 105);
            this.chkMauSo5.Name = "chkMau5";
            this.chkMauSo5.Size = new System.Drawing.Size(85, 17);
            this.chkMauSo5.TabIndex = 545;
            this.chkMauSo5.Text = "Mẫu Excel 5";
            this.chkMauSo5.UseVisualStyleBackColor = true;
            this.chkMauSo5.CheckedChanged += new System.EventHandler(this.chkMau5_CheckedChanged);
            // 
            // panel6
            // 
            this.pnlVienPhai.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlVienPhai.Location = new System.Drawing.Point(435, -1);
            this.pnlVienPhai.Name = "panel6";
            this.pnlVienPhai.Size = new System.Drawing.Size(3, 297);
            this.pnlVienPhai.TabIndex = 607;
            // 
            // chkMau6
            // 
            this.chkMauSo6.AutoSize = true;
            this.chkMauSo6.Checked = true;
            this.chkMauSo6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMauSo6.Location = new System.Drawing.Point(297, 131);
            this.chkMauSo6.Name = "chkMau6";
            this.chkMauSo6.Size = new System.Drawing.Size(85, 17);
            this.chkMauSo6.TabIndex = 608;
            this.chkMauSo6.Text = "Mẫu Excel 6";
            this.chkMauSo6.UseVisualStyleBackColor = true;
            this.chkMauSo6.CheckedChanged += new System.EventHandler(this.chkMau6_CheckedChanged);
            // 
            // groupBox1
            // 
            this.grpTuyChon.Controls.Add(this.optXepTheoToThua);
            this.grpTuyChon.Controls.Add(this.optXepTheoVan);
            this.grpTuyChon.Location = new System.Drawing.Point(52, 155);
            this.grpTuyChon.Name = "groupBox1";
            this.grpTuyChon.Size = new System.Drawing.Size(336, 38);
            this.grpTuyChon.TabIndex = 611;
            this.grpTuyChon.TabStop = false;
            // 
            // optTheoToThua
            // 
            this.optXepTheoToThua.AutoSize = true;
            this.optXepTheoToThua.Location = new System.Drawing.Point(193, 12);
            this.optXepTheoToThua.Name = "optTheoToThua";
            this.optXepTheoToThua.Size = new System.Drawing.Size(137, 17);
            this.optXepTheoToThua.TabIndex = 611;
            this.optXepTheoToThua.Text = "Xếp theo thứ tự tờ, thửa";
            this.optXepTheoToThua.UseVisualStyleBackColor = true;
            // 
            // optTheoVan
            // 
            this.optXepTheoVan.AutoSize = true;
            this.optXepTheoVan.Checked = true;
            this.optXepTheoVan.Location = new System.Drawing.Point(6, 12);
            this.optXepTheoVan.Name = "optTheoVan";
            this.optXepTheoVan.Size = new System.Drawing.Size(151, 17);
            this.optXepTheoVan.TabIndex = 610;
            this.optXepTheoVan.TabStop = true;
            this.optXepTheoVan.Text = "Xếp theo vần chủ sử dụng";
            this.optXepTheoVan.UseVisualStyleBackColor = true;
            // 
            // frmDanhSachDeNghiCapDoiBienDong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 296);
            this.Controls.Add(this.grpTuyChon);
            this.Controls.Add(this.chkMauSo6);
            this.Controls.Add(this.pnlVienPhai);
            this.Controls.Add(this.chkMauSo5);
            this.Controls.Add(this.btnMoDanhSachDeNghi);
            this.Controls.Add(this.chkMauSo4);
            this.Controls.Add(this.chkMauSo3);
            this.Controls.Add(this.chkMauSo2);
            this.Controls.Add(this.chkMauSo1);
            this.Controls.Add(this.optDoiTuongToChuc);
            this.Controls.Add(this.optDoiTuongHoGiaDinh);
            this.Controls.Add(this.prbThucHien);
            this.Controls.Add(this.pnlVienDuoi);
            this.Controls.Add(this.pnlVienTren);
            this.Controls.Add(this.lblTieuDeForm);
            this.Controls.Add(this.btnTaoDanhSachDeNghi);
            this.Name = "frmDanhSachDeNghiCapDoiBienDong";
            this.Text = "Đề nghị cấp đổi, cấp lại, biến động";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDanhSachBBGX_Closing);
            this.grpTuyChon.ResumeLayout(false);
            this.grpTuyChon.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
