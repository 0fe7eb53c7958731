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
        /// Builds the export layout; template 1 and row splitting start selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.c8e10f862a2b18976a29d2940438cf248 = new System.Windows.Forms.GroupBox();
            this.cedb8e660a51468ef95113a137bb55f9e = new System.Windows.Forms.GroupBox();
            this.c46ffd5556fdca422fb9f4ce7fbe94a75 = new System.Windows.Forms.CheckBox();
            this.cf0bdae01c7645d2932b44d9d29967afc = new System.Windows.Forms.CheckBox();
            this.c05b015157e9494473b09db718da46041 = new System.Windows.Forms.CheckBox();
            this.cd810443c645a6bb73449119a98c54a0f = new System.Windows.Forms.CheckBox();
            this.cdd788a3a90dc095b89ce5601d4b0ce1f = new System.Windows.Forms.GroupBox();
            this.c0b640b88b5a939c086de08bd02eb1cd7 = new System.Windows.Forms.RadioButton();
            this.cf2ea82ca80e86f4b4ca37419a3582d98 = new System.Windows.Forms.RadioButton();
            this.cd7af24556e55a8ed03a208ff9acf5dbf = new LIS.Components.MyXPButton();
            this.c01ae082b3568a4efd730726a776ad768 = new System.Windows.Forms.ProgressBar();
            this.c462c617952e28f61f1cfa77c8f3dbdef = new System.Windows.Forms.Label();
            this.c4782433e25ab2ff399fcec8f5d83c711 = new System.Windows.Forms.PictureBox();
            this.c94be6f0c08a8abb64f4816912da0bbbb = new LIS.Components.MyXPButton();
            this.c23f1e4495c00fcb5670bb73adeb9ce03 = new System.Windows.Forms.Panel();
            this.c6728f14b188665205d03624491eeb54f = new System.Windows.Forms.Label();
            this.ca3e0eca5de81ce37089fe5db735b180b = new System.Windows.Forms.FolderBrowserDialog();
            this.c8f6f20003eddc68c11f578bf2d6a87bc = new System.Windows.Forms.Panel();
            this.c1ee7e27f44f510bdbb215d8727e1aebe = new System.Windows.Forms.Panel();
            this.c8e10f862a2b18976a29d2940438cf248.SuspendLayout();
            this.cedb8e660a51468ef95113a137bb55f9e.SuspendLayout();
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c4782433e25ab2ff399fcec8f5d83c711)).BeginInit();
            this.SuspendLayout();
            // 
            // c8e10f862a2b18976a29d2940438cf248
            // 
            this.c8e10f862a2b18976a29d2940438cf248.Controls.Add(this.cedb8e660a51468ef95113a137bb55f9e);
            this.c8e10f862a2b18976a29d2940438cf248.Controls.Add(this.cdd788a3a90dc095b89ce5601d4b0ce1f);
            this.c8e10f862a2b18976a29d2940438cf248.Controls.Add(this.cd7af24556e55a8ed03a208ff9acf5dbf);
            this.c8e10f862a2b18976a29d2940438cf248.Controls.Add(this.c01ae082b3568a4efd730726a776ad768);
            this.c8e10f862a2b18976a29d2940438cf248.Controls.Add(this.c462c617952e28f61f1cfa77c8f3dbdef);
            this.c8e10f862a2b18976a29d2940438cf248.Controls.Add(this.c4782433e25ab2ff399fcec8f5d83c711);
            this.c8e10f862a2b18976a29d2940438cf248.Controls.Add(this.c94be6f0c08a8abb64f4816912da0bbbb);
            this.c8e10f862a2b18976a29d2940438cf248.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c8e10f862a2b18976a29d2940438cf248.ForeColor = System.Drawing.Color.SteelBlue;
            this.c8e10f862a2b18976a29d2940438cf248.Location = new System.Drawing.Point(6, 61);
            this.c8e10f862a2b18976a29d2940438cf248.Name = "groupBox4";
            this.c8e10f862a2b18976a29d2940438cf248.Size = new System.Drawing.Size(468, 266);
            this.c8e10f862a2b18976a29d2940438cf248.TabIndex = 535;
            this.c8e10f862a2b18976a29d2940438cf248.TabStop = false;
            this.c8e10f862a2b18976a29d2940438cf248.Text = "Chuyển dữ liệu ra file ViLis Excel, đầu vào của phần mềm VILIS2.0";
            // 
            // cedb8e660a51468ef95113a137bb55f9e
            // 
            this.cedb8e660a51468ef95113a137bb55f9e.Controls.Add(this.c46ffd5556fdca422fb9f4ce7fbe94a75);
            this.cedb8e660a51468ef95113a137bb55f9e.Controls.Add(this.cf0bdae01c7645d2932b44d9d29967afc);
            this.cedb8e660a51468ef95113a137bb55f9e.Controls.Add(this.c05b015157e9494473b09db718da46041);
            this.cedb8e660a51468ef95113a137bb55f9e.Controls.Add(this.cd810443c645a6bb73449119a98c54a0f);
            this.cedb8e660a51468ef95113a137bb55f9e.Location = new System.Drawing.Point(185, 106);
            this.cedb8e660a51468ef95113a137bb55f9e.Name = "groupBox2";
            this.cedb8e660a51468ef95113a137bb55f9e.Size = new System.Drawing.Size(277, 69);
            this.cedb8e660a51468ef95113a137bb55f9e.TabIndex = 545;
            this.cedb8e660a51468ef95113a137bb55f9e.TabStop = false;
            // 
            // c46ffd5556fdca422fb9f4ce7fbe94a75
            // 
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.AutoSize = true;
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.Checked = true;
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.CheckState = System.Windows.Forms.CheckState.Checked;
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.ForeColor = System.Drawing.Color.Black;
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.Location = new System.Drawing.Point(6, 19);
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.Name = "chkMau1";
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.Size = new System.Drawing.Size(86, 17);
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.TabIndex = 540;
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.Text = "Theo mẫu  1";
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.UseVisualStyleBackColor = true;
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.CheckedChanged += new System.EventHandler(this.c172f8701e2262cb9db60cd42deb53cbd);
            // 
            // cf0bdae01c7645d2932b44d9d29967afc
            // 
            this.cf0bdae01c7645d2932b44d9d29967afc.AutoSize = true;
            this.cf0bdae01c7645d2932b44d9d29967afc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cf0bdae01c7645d2932b44d9d29967afc.ForeColor = System.Drawing.Color.Black;
            this.cf0bdae01c7645d2932b44d9d29967afc.Location = new System.Drawing.Point(6, 45);
            this.cf0bdae01c7645d2932b44d9d29967afc.Name = "chkMau2";
            this.cf0bdae01c7645d2932b44d9d29967afc.Size = new System.Drawing.Size(86, 17);
            this.cf0bdae01c7645d2932b44d9d29967afc.TabIndex = 541;
            this.cf0bdae01c7645d2932b44d9d29967afc.Text = "Theo mẫu  2";
            this.cf0bdae01c7645d2932b44d9d29967afc.UseVisualStyleBackColor = true;
            this.cf0bdae01c7645d2932b44d9d29967afc.CheckedChanged += new System.EventHandler(this.cec45c9b646d687977ea76b64b73b8798);
            // 
            // c05b015157e9494473b09db718da46041
            // 
            this.c05b015157e9494473b09db718da46041.AutoSize = true;
            this.c05b015157e9494473b09db718da46041.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c05b015157e9494473b09db718da46041.ForeColor = System.Drawing.Color.Black;
            this.c05b015157e9494473b09db718da46041.Location = new System.Drawing.Point(117, 45);
            this.c05b015157e9494473b09db718da46041.Name = "chkMau32";
            this.c05b015157e9494473b09db718da46041.Size = new System.Drawing.Size(86, 17);
            this.c05b015157e9494473b09db718da46041.TabIndex = 543;
            this.c05b015157e9494473b09db718da46041.Text = "Theo mẫu  4";
            this.c05b015157e9494473b09db718da46041.UseVisualStyleBackColor = true;
            this.c05b015157e9494473b09db718da46041.CheckedChanged += new System.EventHandler(this.cab7f5dfa2f2945aef8ddb11d547bb74a);
            // 
            // cd810443c645a6bb73449119a98c54a0f
            // 
            this.cd810443c645a6bb73449119a98c54a0f.AutoSize = true;
            this.cd810443c645a6bb73449119a98c54a0f.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cd810443c645a6bb73449119a98c54a0f.ForeColor = System.Drawing.Color.Black;
            this.cd810443c645a6bb73449119a98c54a0f.Location = new System.Drawing.Point(117, 19);
            this.cd810443c645a6bb73449119a98c54a0f.Name = "chkMau3";
            this.cd810443c645a6bb73449119a98c54a0f.Size = new System.Drawing.Size(86, 17);
            this.cd810443c645a6bb73449119a98c54a0f.TabIndex = 542;
            this.cd810443c645a6bb73449119a98c54a0f.Text = "Theo mẫu  3";
            this.cd810443c645a6bb73449119a98c54a0f.UseVisualStyleBackColor = true;
            this.cd810443c645a6bb73449119a98c54a0f.CheckedChanged += new System.EventHandler(this.c202559a157a1a28d8173d9d2878d580b);
            // 
            // cdd788a3a90dc095b89ce5601d4b0ce1f
            // 
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(this.c0b640b88b5a939c086de08bd02eb1cd7);
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(this.cf2ea82ca80e86f4b4ca37419a3582d98);
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.Location = new System.Drawing.Point(185, 39);
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.Name = "groupBox1";
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.Size = new System.Drawing.Size(277, 62);
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.TabIndex = 544;
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.TabStop = false;
            // 
            // c0b640b88b5a939c086de08bd02eb1cd7
            // 
            this.c0b640b88b5a939c086de08bd02eb1cd7.AutoSize = true;
            this.c0b640b88b5a939c086de08bd02eb1cd7.Checked = true;
            this.c0b640b88b5a939c086de08bd02eb1cd7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c0b640b88b5a939c086de08bd02eb1cd7.ForeColor = System.Drawing.Color.Black;
            this.c0b640b88b5a939c086de08bd02eb1cd7.Location = new System.Drawing.Point(6, 12);
            this.c0b640b88b5a939c086de08bd02eb1cd7.Name = "optTachHang";
            this.c0b640b88b5a939c086de08bd02eb1cd7.Size = new System.Drawing.Size(235, 17);
            this.c0b640b88b5a939c086de08bd02eb1cd7.TabIndex = 531;
            this.c0b640b88b5a939c086de08bd02eb1cd7.TabStop = true;
            this.c0b640b88b5a939c086de08bd02eb1cd7.Text = "Tách hàng  thửa đất Mục đích sử dụng kép";
            this.c0b640b88b5a939c086de08bd02eb1cd7.UseVisualStyleBackColor = true;
            // 
            // cf2ea82ca80e86f4b4ca37419a3582d98
            // 
            this.cf2ea82ca80e86f4b4ca37419a3582d98.AutoSize = true;
            this.cf2ea82ca80e86f4b4ca37419a3582d98.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cf2ea82ca80e86f4b4ca37419a3582d98.ForeColor = System.Drawing.Color.Black;
            this.cf2ea82ca80e86f4b4ca37419a3582d98.Location = new System.Drawing.Point(6, 39);
            this.cf2ea82ca80e86f4b4ca37419a3582d98.Name = "optKhongTachHang";
            this.cf2ea82ca80e86f4b4ca37419a3582d98.Size = new System.Drawing.Size(238, 17);
            this.cf2ea82ca80e86f4b4ca37419a3582d98.TabIndex = 530;
            this.cf2ea82ca80e86f4b4ca37419a3582d98.Text = "Không tách hàng đất Mục đích sử dụng kép";
            this.cf2ea82ca80e86f4b4ca37419a3582d98.UseVisualStyleBackColor = true;
            // 
            // cd7af24556e55a8ed03a208ff9acf5dbf
            // 
            this.cd7af24556e55a8ed03a208ff9acf5dbf.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.cd7af24556e55a8ed03a208ff9acf5dbf.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.cd7af24556e55a8ed03a208ff9acf5dbf.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.cd7af24556e55a8ed03a208ff9acf5dbf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cd7af24556e55a8ed03a208ff9acf5dbf.ForeColor = System.Drawing.Color.Black;
            this.cd7af24556e55a8ed03a208ff9acf5dbf.Location = new System.Drawing.Point(368, 209);
            this.cd7af24556e55a8ed03a208ff9acf5dbf.Name = "btnOpen";
            this.cd7af24556e55a8ed03a208ff9acf5dbf.Size = new System.Drawing.Size(94, 26);
            this.cd7af24556e55a8ed03a208ff9acf5dbf.TabIndex = 524;
            this.cd7af24556e55a8ed03a208ff9acf5dbf.Text = "Mở fie Excel";
            this.cd7af24556e55a8ed03a208ff9acf5dbf.UseVisualStyleBackColor = true;
            this.cd7af24556e55a8ed03a208ff9acf5dbf.Click += new System.EventHandler(this.c8b9af1293e44e9b56e7075ef67568f5b);
            // 
            // c01ae082b3568a4efd730726a776ad768
            // 
            this.c01ae082b3568a4efd730726a776ad768.Location = new System.Drawing.Point(1, 246);
            this.c01ae082b3568a4efd730726a776ad768.Name = "prbar";
            this.c01ae082b3568a4efd730726a776ad768.Size = new System.Drawing.Size(467, 18);
            this.c01ae082b3568a4efd730726a776ad768.Step = 1;
            this.c01ae082b3568a4efd730726a776ad768.TabIndex = 523;
            // 
            // c462c617952e28f61f1cfa77c8f3dbdef
            // 
            this.c462c617952e28f61f1cfa77c8f3dbdef.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c462c617952e28f61f1cfa77c8f3dbdef.ForeColor = System.Drawing.Color.Black;
            this.c462c617952e28f61f1cfa77c8f3dbdef.Location = new System.Drawing.Point(10, 178);
            this.c462c617952e28f61f1cfa77c8f3dbdef.Name = "lbFile";
            this.c462c617952e28f61f1cfa77c8f3dbdef.Size = new System.Drawing.Size(449, 27);
            this.c462c617952e28f61f1cfa77c8f3dbdef.TabIndex = 522;
            // 
            // c4782433e25ab2ff399fcec8f5d83c711
            // 
            this.c4782433e25ab2ff399fcec8f5d83c711.Image = LIS.Properties.Resources.Save1;
            this.c4782433e25ab2ff399fcec8f5d83c711.Location = new System.Drawing.Point(6, 44);
            this.c4782433e25ab2ff399fcec8f5d83c711.Name = "pictureBox1";
            this.c4782433e25ab2ff399fcec8f5d83c711.Size = new System.Drawing.Size(133, 129);
            this.c4782433e25ab2ff399fcec8f5d83c711.TabIndex = 521;
            this.c4782433e25ab2ff399fcec8f5d83c711.TabStop = false;
            // 
            // c94be6f0c08a8abb64f4816912da0bbbb
            // 
            this.c94be6f0c08a8abb64f4816912da0bbbb.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.c94be6f0c08a8abb64f4816912da0bbbb.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.c94be6f0c08a8abb64f4816912da0bbbb.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.c94be6f0c08a8abb64f4816912da0bbbb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c94be6f0c08a8abb64f4816912da0bbbb.ForeColor = System.Drawing.Color.Black;
            this.c94be6f0c08a8abb64f4816912da0bbbb.Location = new System.Drawing.Point(9, 208);
            this.c94be6f0c08a8abb64f4816912da0bbbb.Name = "btnBackUp";
            this.c94be6f0c08a8abb64f4816912da0bbbb.Size = new System.Drawing.Size(258, 26);
            this.c94be6f0c08a8abb64f4816912da0bbbb.TabIndex = 520;
            this.c94be6f0c08a8abb64f4816912da0bbbb.Text = "Chuyển dữ liệu ra file ViLis Excel";
            this.c94be6f0c08a8abb64f4816912da0bbbb.UseVisualStyleBackColor = true;
            this.c94be6f0c08a8abb64f4816912da0bbbb.Click += new System.EventHandler(this.c4c90a82b5b1edd66f3782169af190891);
            // 
            // c23f1e4495c00fcb5670bb73adeb9ce03
            // 
            this.c23f1e4495c00fcb5670bb73adeb9ce03.BackColor = System.Drawing.Color.SteelBlue;
            this.c23f1e4495c00fcb5670bb73adeb9ce03.Location = new System.Drawing.Point(3, 45);
            this.c23f1e4495c00fcb5670bb73adeb9ce03.Name = "panel1";
            this.c23f1e4495c00fcb5670bb73adeb9ce03.Size = new System.Drawing.Size(471, 8);
            this.c23f1e4495c00fcb5670bb73adeb9ce03.TabIndex = 534;
            // 
            // c6728f14b188665205d03624491eeb54f
            // 
            this.c6728f14b188665205d03624491eeb54f.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c6728f14b188665205d03624491eeb54f.ForeColor = System.Drawing.Color.SteelBlue;
            this.c6728f14b188665205d03624491eeb54f.Location = new System.Drawing.Point(4, 4);
            this.c6728f14b188665205d03624491eeb54f.Name = "lblTieuDe";
            this.c6728f14b188665205d03624491eeb54f.Size = new System.Drawing.Size(470, 38);
            this.c6728f14b188665205d03624491eeb54f.TabIndex = 533;
            this.c6728f14b188665205d03624491eeb54f.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // c8f6f20003eddc68c11f578bf2d6a87bc
            // 
            this.c8f6f20003eddc68c11f578bf2d6a87bc.BackColor = System.Drawing.Color.SteelBlue;
            this.c8f6f20003eddc68c11f578bf2d6a87bc.Location = new System.Drawing.Point(474, 0);
            this.c8f6f20003eddc68c11f578bf2d6a87bc.Name = "panel6";
            this.c8f6f20003eddc68c11f578bf2d6a87bc.Size = new System.Drawing.Size(3, 325);
            this.c8f6f20003eddc68c11f578bf2d6a87bc.TabIndex = 568;
            // 
            // c1ee7e27f44f510bdbb215d8727e1aebe
            // 
            this.c1ee7e27f44f510bdbb215d8727e1aebe.BackColor = System.Drawing.Color.SteelBlue;
            this.c1ee7e27f44f510bdbb215d8727e1aebe.Location = new System.Drawing.Point(0, 319);
            this.c1ee7e27f44f510bdbb215d8727e1aebe.Name = "panel2";
            this.c1ee7e27f44f510bdbb215d8727e1aebe.Size = new System.Drawing.Size(477, 8);
            this.c1ee7e27f44f510bdbb215d8727e1aebe.TabIndex = 569;
            // 
            // frmViLisExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 328);
            this.Controls.Add(this.c1ee7e27f44f510bdbb215d8727e1aebe);
            this.Controls.Add(this.c8f6f20003eddc68c11f578bf2d6a87bc);
            this.Controls.Add(this.c8e10f862a2b18976a29d2940438cf248);
            this.Controls.Add(this.c23f1e4495c00fcb5670bb73adeb9ce03);
            this.Controls.Add(this.c6728f14b188665205d03624491eeb54f);
            this.Name = "frmViLisExcel";
            this.Text = "Chuyển dữ liệu vào file Excel ViLis2.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cc8d9fda6918c4dd6000fc1c5629b7b17);
            this.c8e10f862a2b18976a29d2940438cf248.ResumeLayout(false);
            this.cedb8e660a51468ef95113a137bb55f9e.ResumeLayout(false);
            this.cedb8e660a51468ef95113a137bb55f9e.PerformLayout();
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.ResumeLayout(false);
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c4782433e25ab2ff399fcec8f5d83c711)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
