/*
 * Lays out the ViLis Excel export form and wires its checkbox, button and closing handlers.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Data.SQLite;
using LIS;

#endregion

namespace LIS
{
    public partial class frmViLisExcel : Form
    {
        /// <summary>
        /// Template 1 and the dual-purpose split option start selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpChuyenViLisExcel = new System.Windows.Forms.GroupBox();
            this.grpLuaChon = new System.Windows.Forms.GroupBox();
            this.chkMauSo1 = new System.Windows.Forms.CheckBox();
            this.chkMauSo2 = new System.Windows.Forms.CheckBox();
            this.chkTheoMau4 = new System.Windows.Forms.CheckBox();
            this.chkMauSo3 = new System.Windows.Forms.CheckBox();
            this.grpTuyChon = new System.Windows.Forms.GroupBox();
            this.optTachHangMucDichKep = new System.Windows.Forms.RadioButton();
            this.optKhongTachHangMucDichKep = new System.Windows.Forms.RadioButton();
            this.btnMoFileExcel = new LIS.Components.MyXPButton();
            this.prbThucHien = new System.Windows.Forms.ProgressBar();
            this.lblTenFile = new System.Windows.Forms.Label();
            this.picHinhLuu = new System.Windows.Forms.PictureBox();
            this.btnChuyenViLisExcel = new LIS.Components.MyXPButton();
            this.pnlVienTren = new System.Windows.Forms.Panel();
            this.lblTieuDeForm = new System.Windows.Forms.Label();
            this.fbdChonThuMuc = new System.Windows.Forms.FolderBrowserDialog();
            this.pnlVienPhai = new System.Windows.Forms.Panel();
            this.pnlVienDuoi = new System.Windows.Forms.Panel();
            this.grpChuyenViLisExcel.SuspendLayout();
            this.grpLuaChon.SuspendLayout();
            this.grpTuyChon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHinhLuu)).BeginInit();
            this.SuspendLayout();
            // 
            // grpChuyenViLisExcel
            // 
            this.grpChuyenViLisExcel.Controls.Add(this.grpLuaChon);
            this.grpChuyenViLisExcel.Controls.Add(this.grpTuyChon);
            this.grpChuyenViLisExcel.Controls.Add(this.btnMoFileExcel);
            this.grpChuyenViLisExcel.Controls.Add(this.prbThucHien);
            this.grpChuyenViLisExcel.Controls.Add(this.lblTenFile);
            this.grpChuyenViLisExcel.Controls.Add(this.picHinhLuu);
            this.grpChuyenViLisExcel.Controls.Add(this.btnChuyenViLisExcel);
            this.grpChuyenViLisExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpChuyenViLisExcel.ForeColor = System.Drawing.Color.SteelBlue;
            this.grpChuyenViLisExcel.Location = new System.Drawing.Point(6, 61);
            this.grpChuyenViLisExcel.Name = "groupBox4";
            this.grpChuyenViLisExcel.Size = new System.Drawing.Size(468, 266);
            this.grpChuyenViLisExcel.TabIndex = 535;
            this.grpChuyenViLisExcel.TabStop = false;
            this.grpChuyenViLisExcel.Text = "Chuyển dữ liệu ra file ViLis Excel, đầu vào của phần mềm VILIS2.0";
            // 
            // grpLuaChon
            // 
            this.grpLuaChon.Controls.Add(this.chkMauSo1);
            this.grpLuaChon.Controls.Add(this.chkMauSo2);
            this.grpLuaChon.Controls.Add(this.chkTheoMau4);
            this.grpLuaChon.Controls.Add(this.chkMauSo3);
            this.grpLuaChon.Location = new System.Drawing.Point(185, 106);
            this.grpLuaChon.Name = "groupBox2";
            this.grpLuaChon.Size = new System.Drawing.Size(277, 69);
            this.grpLuaChon.TabIndex = 545;
            this.grpLuaChon.TabStop = false;
            // 
            // chkMauSo1
            // 
            this.chkMauSo1.AutoSize = true;
            this.chkMauSo1.Checked = true;
            this.chkMauSo1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMauSo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMauSo1.ForeColor = System.Drawing.Color.Black;
            this.chkMauSo1.Location = new System.Drawing.Point(6, 19);
            this.chkMauSo1.Name = "chkMau1";
            this.chkMauSo1.Size = new System.Drawing.Size(86, 17);
            this.chkMauSo1.TabIndex = 540;
            this.chkMauSo1.Text = "Theo mẫu  1";
            this.chkMauSo1.UseVisualStyleBackColor = true;
            this.chkMauSo1.CheckedChanged += new System.EventHandler(this.chkMauSo1_CheckedChanged);
            // 
            // chkMauSo2
            // 
            this.chkMauSo2.AutoSize = true;
            this.chkMauSo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMauSo2.ForeColor = System.Drawing.Color.Black;
            this.chkMauSo2.Location = new System.Drawing.Point(6, 45);
            this.chkMauSo2.Name = "chkMau2";
            this.chkMauSo2.Size = new System.Drawing.Size(86, 17);
            this.chkMauSo2.TabIndex = 541;
            this.chkMauSo2.Text = "Theo mẫu  2";
            this.chkMauSo2.UseVisualStyleBackColor = true;
            this.chkMauSo2.CheckedChanged += new System.EventHandler(this.chkMauSo2_CheckedChanged);
            // 
            // chkTheoMau4
            // 
            this.chkTheoMau4.AutoSize = true;
            this.chkTheoMau4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTheoMau4.ForeColor = System.Drawing.Color.Black;
            this.chkTheoMau4.Location = new System.Drawing.Point(117, 45);
            this.chkTheoMau4.Name = "chkMau32";
            this.chkTheoMau4.Size = new System.Drawing.Size(86, 17);
            this.chkTheoMau4.TabIndex = 543;
            this.chkTheoMau4.Text = "Theo mẫu  4";
            this.chkTheoMau4.UseVisualStyleBackColor = true;
            this.chkTheoMau4.CheckedChanged += new System.EventHandler(this.chkTheoMau4_CheckedChanged);
            // 
            // chkMauSo3
            // 
            this.chkMauSo3.AutoSize = true;
            this.chkMauSo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMauSo3.ForeColor = System.Drawing.Color.Black;
            this.chkMauSo3.Location = new System.Drawing.Point(117, 19);
            this.chkMauSo3.Name = "chkMau3";
            this.chkMauSo3.Size = new System.Drawing.Size(86, 17);
            this.chkMauSo3.TabIndex = 542;
            this.chkMauSo3.Text = "Theo mẫu  3";
            this.chkMauSo3.UseVisualStyleBackColor = true;
            this.chkMauSo3.CheckedChanged += new System.EventHandler(this.chkMauSo3_CheckedChanged);
            // 
            // grpTuyChon
            // 
            this.grpTuyChon.Controls.Add(this.optTachHangMucDichKep);
            this.grpTuyChon.Controls.Add(this.optKhongTachHangMucDichKep);
            this.grpTuyChon.Location = new System.Drawing.Point(185, 39);
            this.grpTuyChon.Name = "groupBox1";
            this.grpTuyChon.Size = new System.Drawing.Size(277, 62);
            this.grpTuyChon.TabIndex = 544;
            this.grpTuyChon.TabStop = false;
            // 
            // optTachHangMucDichKep
            // 
            this.optTachHangMucDichKep.AutoSize = true;
            this.optTachHangMucDichKep.Checked = true;
            this.optTachHangMucDichKep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optTachHangMucDichKep.ForeColor = System.Drawing.Color.Black;
            this.optTachHangMucDichKep.Location = new System.Drawing.Point(6, 12);
            this.optTachHangMucDichKep.Name = "optTachHang";
            this.optTachHangMucDichKep.Size = new System.Drawing.Size(235, 17);
            this.optTachHangMucDichKep.TabIndex = 531;
            this.optTachHangMucDichKep.TabStop = true;
            this.optTachHangMucDichKep.Text = "Tách hàng  thửa đất Mục đích sử dụng kép";
            this.optTachHangMucDichKep.UseVisualStyleBackColor = true;
            // 
            // optKhongTachHangMucDichKep
            // 
            this.optKhongTachHangMucDichKep.AutoSize = true;
            this.optKhongTachHangMucDichKep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optKhongTachHangMucDichKep.ForeColor = System.Drawing.Color.Black;
            this.optKhongTachHangMucDichKep.Location = new System.Drawing.Point(6, 39);
            this.optKhongTachHangMucDichKep.Name = "optKhongTachHang";
            this.optKhongTachHangMucDichKep.Size = new System.Drawing.Size(238, 17);
            this.optKhongTachHangMucDichKep.TabIndex = 530;
            this.optKhongTachHangMucDichKep.Text = "Không tách hàng đất Mục đích sử dụng kép";
            this.optKhongTachHangMucDichKep.UseVisualStyleBackColor = true;
            // 
            // btnMoFileExcel
            // 
            this.btnMoFileExcel.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnMoFileExcel.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnMoFileExcel.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnMoFileExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoFileExcel.ForeColor = System.Drawing.Color.Black;
            this.btnMoFileExcel.Location = new System.Drawing.Point(368, 209);
            this.btnMoFileExcel.Name = "btnOpen";
            this.btnMoFileExcel.Size = new System.Drawing.Size(94, 26);
            this.btnMoFileExcel.TabIndex = 524;
            this.btnMoFileExcel.Text = "Mở fie Excel";
            this.btnMoFileExcel.UseVisualStyleBackColor = true;
            this.btnMoFileExcel.Click += new System.EventHandler(this.btnMoFileExcel_Click);
            // 
            // prbThucHien
            // 
            this.prbThucHien.Location = new System.Drawing.Point(1, 246);
            this.prbThucHien.Name = "prbar";
            this.prbThucHien.Size = new System.Drawing.Size(467, 18);
            this.prbThucHien.Step = 1;
            this.prbThucHien.TabIndex = 523;
            // 
            // lblTenFile
            // 
            this.lblTenFile.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTenFile.ForeColor = System.Drawing.Color.Black;
            this.lblTenFile.Location = new System.Drawing.Point(10, 178);
            this.lblTenFile.Name = "lbFile";
            this.lblTenFile.Size = new System.Drawing.Size(449, 27);
            this.lblTenFile.TabIndex = 522;
            // 
            // picHinhLuu
            // 
            this.picHinhLuu.Image = LIS.Properties.Resources.Save1;
            this.picHinhLuu.Location = new System.Drawing.Point(6, 44);
            this.picHinhLuu.Name = "pictureBox1";
            this.picHinhLuu.Size = new System.Drawing.Size(133, 129);
            this.picHinhLuu.TabIndex = 521;
            this.picHinhLuu.TabStop = false;
            // 
            // btnChuyenViLisExcel
            // 
            this.btnChuyenViLisExcel.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnChuyenViLisExcel.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnChuyenViLisExcel.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnChuyenViLisExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChuyenViLisExcel.ForeColor = System.Drawing.Color.Black;
            this.btnChuyenViLisExcel.Location = new System.Drawing.Point(9, 208);
            this.btnChuyenViLisExcel.Name = "btnBackUp";
            this.btnChuyenViLisExcel.Size = new System.Drawing.Size(258, 26);
            this.btnChuyenViLisExcel.TabIndex = 520;
            this.btnChuyenViLisExcel.Text = "Chuyển dữ liệu ra file ViLis Excel";
            this.btnChuyenViLisExcel.UseVisualStyleBackColor = true;
            this.btnChuyenViLisExcel.Click += new System.EventHandler(this.btnChuyenViLisExcel_Click);
            // 
            // pnlVienTren
            // 
            this.pnlVienTren.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlVienTren.Location = new System.Drawing.Point(3, 45);
            this.pnlVienTren.Name = "panel1";
            this.pnlVienTren.Size = new System.Drawing.Size(471, 8);
            this.pnlVienTren.TabIndex = 534;
            // 
            // lblTieuDeForm
            // 
            this.lblTieuDeForm.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDeForm.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDeForm.Location = new System.Drawing.Point(4, 4);
            this.lblTieuDeForm.Name = "lblTieuDe";
            this.lblTieuDeForm.Size = new System.Drawing.Size(470, 38);
            this.lblTieuDeForm.TabIndex = 533;
            this.lblTieuDeForm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlVienPhai
            // 
            this.pnlVienPhai.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlVienPhai.Location = new System.Drawing.Point(474, 0);
            this.pnlVienPhai.Name = "panel6";
            this.pnlVienPhai.Size = new System.Drawing.Size(3, 325);
            this.pnlVienPhai.TabIndex = 568;
            // 
            // pnlVienDuoi
            // 
            this.pnlVienDuoi.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlVienDuoi.Location = new System.Drawing.Point(0, 319);
            this.pnlVienDuoi.Name = "panel2";
            this.pnlVienDuoi.Size = new System.Drawing.Size(477, 8);
            this.pnlVienDuoi.TabIndex = 569;
            // 
            // frmViLisExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 328);
            this.Controls.Add(this.pnlVienDuoi);
            this.Controls.Add(this.pnlVienPhai);
            this.Controls.Add(this.grpChuyenViLisExcel);
            this.Controls.Add(this.pnlVienTren);
            this.Controls.Add(this.lblTieuDeForm);
            this.Name = "frmViLisExcel";
            this.Text = "Chuyển dữ liệu vào file Excel ViLis2.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmViLisExcel_FormClosing);
            this.grpChuyenViLisExcel.ResumeLayout(false);
            this.grpLuaChon.ResumeLayout(false);
            this.grpLuaChon.PerformLayout();
            this.grpTuyChon.ResumeLayout(false);
            this.grpTuyChon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHinhLuu)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
