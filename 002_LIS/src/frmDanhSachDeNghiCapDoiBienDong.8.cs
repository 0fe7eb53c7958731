using System;
using System.Windows.Forms;
using System.Drawing;

namespace LIS
{
    public partial class frmDanhSachDeNghiCapDoiBienDong : Form
    {
        private System.Windows.Forms.ProgressBar c01ae082b3568a4efd730726a776ad768;
        private System.Windows.Forms.Panel c1ee7e27f44f510bdbb215d8727e1aebe;
        private System.Windows.Forms.Panel c23f1e4495c00fcb5670bb73adeb9ce03;
        private System.Windows.Forms.Label c6728f14b188665205d03624491eeb54f;
        private System.Windows.Forms.RadioButton c189782b81fa0da780966494801248a2e;
        private System.Windows.Forms.RadioButton cdb582b821d6b8964146131485e7b4567;
        private System.Windows.Forms.CheckBox cd810443c645a6bb73449119a98c54a0f;
        private System.Windows.Forms.CheckBox cf0bdae01c7645d2932b44d9d29967afc;
        private System.Windows.Forms.CheckBox c46ffd5556fdca422fb9f4ce7fbe94a75;
        private System.Windows.Forms.CheckBox cfe671642a9158fa884a58615e87c6a54;
        private Components.MyXPButton c95867bb5713b70dec1bd23c43988e3de;
        private Components.MyXPButton c89b1f6daf036df1268caa1e7315ef8c0;
        private System.Windows.Forms.CheckBox c5f847d508bafd7dfb3da3a18f7804c09;
        private System.Windows.Forms.Panel c8f6f20003eddc68c11f578bf2d6a87bc;
        private System.Windows.Forms.CheckBox cd83db72dd6158bd6821188f14039d236;
        private System.Windows.Forms.GroupBox cdd788a3a90dc095b89ce5601d4b0ce1f;
        private System.Windows.Forms.RadioButton c813a8d785a3b6de7aa06aef6694abfcc;
        private System.Windows.Forms.RadioButton ce0bca76433784de97e8fc65cce187fd3;
        private System.ComponentModel.IContainer c2ec45463361423f911fe5df355437339;
        protected override void Dispose(bool disposing)
        {
            if (disposing && c2ec45463361423f911fe5df355437339 != null)
            {
                c2ec45463361423f911fe5df355437339.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.c01ae082b3568a4efd730726a776ad768 = new System.Windows.Forms.ProgressBar();
            this.c1ee7e27f44f510bdbb215d8727e1aebe = new System.Windows.Forms.Panel();
            this.c23f1e4495c00fcb5670bb73adeb9ce03 = new System.Windows.Forms.Panel();
            this.c6728f14b188665205d03624491eeb54f = new System.Windows.Forms.Label();
            this.c189782b81fa0da780966494801248a2e = new System.Windows.Forms.RadioButton();
            this.cdb582b821d6b8964146131485e7b4567 = new System.Windows.Forms.RadioButton();
            this.cd810443c645a6bb73449119a98c54a0f = new System.Windows.Forms.CheckBox();
            this.cf0bdae01c7645d2932b44d9d29967afc = new System.Windows.Forms.CheckBox();
            this.c46ffd5556fdca422fb9f4ce7fbe94a75 = new System.Windows.Forms.CheckBox();
            this.cfe671642a9158fa884a58615e87c6a54 = new System.Windows.Forms.CheckBox();
            this.c95867bb5713b70dec1bd23c43988e3de = new Components.MyXPButton();
            this.c89b1f6daf036df1268caa1e7315ef8c0 = new Components.MyXPButton();
            this.c5f847d508bafd7dfb3da3a18f7804c09 = new System.Windows.Forms.CheckBox();
            this.c8f6f20003eddc68c11f578bf2d6a87bc = new System.Windows.Forms.Panel();
            this.cd83db72dd6158bd6821188f14039d236 = new System.Windows.Forms.CheckBox();
            this.cdd788a3a90dc095b89ce5601d4b0ce1f = new System.Windows.Forms.GroupBox();
            this.c813a8d785a3b6de7aa06aef6694abfcc = new System.Windows.Forms.RadioButton();
            this.ce0bca76433784de97e8fc65cce187fd3 = new System.Windows.Forms.RadioButton();
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.SuspendLayout();
            this.SuspendLayout();
            // 
            // prbar
            // 
            this.c01ae082b3568a4efd730726a776ad768.Location = new System.Drawing.Point(-1, 269);
            this.c01ae082b3568a4efd730726a776ad768.Name = "prbar";
            this.c01ae082b3568a4efd730726a776ad768.Size = new System.Drawing.Size(436, 18);
            this.c01ae082b3568a4efd730726a776ad768.Step = 1;
            this.c01ae082b3568a4efd730726a776ad768.TabIndex = 517;
            // 
            // panel2
            // 
            this.c1ee7e27f44f510bdbb215d8727e1aebe.BackColor = System.Drawing.Color.SteelBlue;
            this.c1ee7e27f44f510bdbb215d8727e1aebe.Location = new System.Drawing.Point(-1, 288);
            this.c1ee7e27f44f510bdbb215d8727e1aebe.Name = "panel2";
            this.c1ee7e27f44f510bdbb215d8727e1aebe.Size = new System.Drawing.Size(436, 8);
            this.c1ee7e27f44f510bdbb215d8727e1aebe.TabIndex = 516;
            // 
            // panel1
            // 
            this.c23f1e4495c00fcb5670bb73adeb9ce03.BackColor = System.Drawing.Color.SteelBlue;
            this.c23f1e4495c00fcb5670bb73adeb9ce03.Location = new System.Drawing.Point(-2, 46);
            this.c23f1e4495c00fcb5670bb73adeb9ce03.Name = "panel1";
            this.c23f1e4495c00fcb5670bb73adeb9ce03.Size = new System.Drawing.Size(437, 7);
            this.c23f1e4495c00fcb5670bb73adeb9ce03.TabIndex = 515;
            // 
            // lblTieuDe
            // 
            this.c6728f14b188665205d03624491eeb54f.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c6728f14b188665205d03624491eeb54f.ForeColor = System.Drawing.Color.SteelBlue;
            this.c6728f14b188665205d03624491eeb54f.Location = new System.Drawing.Point(2, -1);
            this.c6728f14b188665205d03624491eeb54f.Name = "lblTieuDe";
            this.c6728f14b188665205d03624491eeb54f.Size = new System.Drawing.Size(433, 46);
            this.c6728f14b188665205d03624491eeb54f.TabIndex = 514;
            this.c6728f14b188665205d03624491eeb54f.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // optToChuc
            // 
            this.c189782b81fa0da780966494801248a2e.AutoSize = true;
            this.c189782b81fa0da780966494801248a2e.Location = new System.Drawing.Point(256, 72);
            this.c189782b81fa0da780966494801248a2e.Name = "optToChuc";
            this.c189782b81fa0da780966494801248a2e.Size = new System.Drawing.Size(65, 17);
            this.c189782b81fa0da780966494801248a2e.TabIndex = 531;
            this.c189782b81fa0da780966494801248a2e.Text = "Tổ chức";
            this.c189782b81fa0da780966494801248a2e.UseVisualStyleBackColor = true;
            // 
            // optGiaDinhCaNhan
            // 
            this.cdb582b821d6b8964146131485e7b4567.AutoSize = true;
            this.cdb582b821d6b8964146131485e7b4567.Checked = true;
            this.cdb582b821d6b8964146131485e7b4567.Location = new System.Drawing.Point(106, 72);
            this.cdb582b821d6b8964146131485e7b4567.Name = "optGiaDinhCaNhan";
            this.cdb582b821d6b8964146131485e7b4567.Size = new System.Drawing.Size(122, 17);
            this.cdb582b821d6b8964146131485e7b4567.TabIndex = 530;
            this.cdb582b821d6b8964146131485e7b4567.TabStop = true;
            this.cdb582b821d6b8964146131485e7b4567.Text = "Hộ gia đình cá nhân";
            this.cdb582b821d6b8964146131485e7b4567.UseVisualStyleBackColor = true;
            // 
            // chkMau3
            // 
            this.cd810443c645a6bb73449119a98c54a0f.AutoSize = true;
            this.cd810443c645a6bb73449119a98c54a0f.Location = new System.Drawing.Point(54, 131);
            this.cd810443c645a6bb73449119a98c54a0f.Name = "chkMau3";
            this.cd810443c645a6bb73449119a98c54a0f.Size = new System.Drawing.Size(82, 17);
            this.cd810443c645a6bb73449119a98c54a0f.TabIndex = 542;
            this.cd810443c645a6bb73449119a98c54a0f.Text = "Mẫu Excel3";
            this.cd810443c645a6bb73449119a98c54a0f.UseVisualStyleBackColor = true;
            this.cd810443c645a6bb73449119a98c54a0f.CheckedChanged += new System.EventHandler(this.chkNewToken_OldCard_CheckedChanged);
            // 
            // chkMau2
            // 
            this.cf0bdae01c7645d2932b44d9d29967afc.AutoSize = true;
            this.cf0bdae01c7645d2932b44d9d29967afc.Location = new System.Drawing.Point(179, 105);
            this.cf0bdae01c7645d2932b44d9d29967afc.Name = "chkMau2";
            this.cf0bdae01c7645d2932b44d9d29967afc.Size = new System.Drawing.Size(82, 17);
            this.cf0bdae01c7645d2932b44d9d29967afc.TabIndex = 541;
            this.cf0bdae01c7645d2932b44d9d29967afc.Text = "Mẫu Excel2";
            this.cf0bdae01c7645d2932b44d9d29967afc.UseVisualStyleBackColor = true;
            this.cf0bdae01c7645d2932b44d9d29967afc.CheckedChanged += new System.EventHandler(this.chkNew_Old_CheckedChanged);
            // 
            // chkMau1
            // 
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.AutoSize = true;
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.Location = new System.Drawing.Point(54, 105);
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.Name = "chkMau1";
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.Size = new System.Drawing.Size(82, 17);
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.TabIndex = 540;
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.Text = "Mẫu Excel1";
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.UseVisualStyleBackColor = true;
            this.c46ffd5556fdca422fb9f4ce7fbe94a75.CheckedChanged += new System.EventHandler(this.chkOld_New_CheckedChanged);
            // 
            // chkMau4
            // 
            this.cfe671642a9158fa884a58615e87c6a54.AutoSize = true;
            this.cfe671642a9158fa884a58615e87c6a54.Location = new System.Drawing.Point(179, 131);
            this.cfe671642a9158fa884a58615e87c6a54.Name = "chkMau4";
            this.cfe671642a9158fa884a58615e87c6a54.Size = new System.Drawing.Size(82, 17);
            this.cfe671642a9158fa884a58615e87c6a54.TabIndex = 543;
            this.cfe671642a9158fa884a58615e87c6a54.Text = "Mẫu Excel4";
            this.cfe671642a9158fa884a58615e87c6a54.UseVisualStyleBackColor = true;
            this.cfe671642a9158fa884a58615e87c6a54.CheckedChanged += new System.EventHandler(this.chkOldCard_NewToken_CheckedChanged);
            // 
            // btnDanhSach
            // 
            this.c95867bb5713b70dec1bd23c43988e3de.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.c95867bb5713b70dec1bd23c43988e3de.BtnShape = Components.emunType.BtnShape.Rectangle;
            this.c95867bb5713b70dec1bd23c43988e3de.BtnStyle = Components.emunType.XPStyle.Default;
            this.c95867bb5713b70dec1bd23c43988e3de.Location = new System.Drawing.Point(74, 202);
            this.c95867bb5713b70dec1bd23c43988e3de.Name = "btnDanhSach";
            this.c95867bb5713b70dec1bd23c43988e3de.Size = new System.Drawing.Size(291, 26);
            this.c95867bb5713b70dec1bd23c43988e3de.TabIndex = 513;
            this.c95867bb5713b70dec1bd23c43988e3de.Text = "Tạo thông tin đề nghị cấp đổi, cấp lại, đăng ký biến động";
            this.c95867bb5713b70dec1bd23c43988e3de.UseVisualStyleBackColor = true;
            this.c95867bb5713b70dec1bd23c43988e3de.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // btnOpenDanhSach
            // 
            this.c89b1f6daf036df1268caa1e7315ef8c0.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.c89b1f6daf036df1268caa1e7315ef8c0.BtnShape = Components.emunType.BtnShape.Rectangle;
            this.c89b1f6daf036df1268caa1e7315ef8c0.BtnStyle = Components.emunType.XPStyle.Default;
            this.c89b1f6daf036df1268caa1e7315ef8c0.Location = new System.Drawing.Point(52, 233);
            this.c89b1f6daf036df1268caa1e7315ef8c0.Name = "btnOpenDanhSach";
            this.c89b1f6daf036df1268caa1e7315ef8c0.Size = new System.Drawing.Size(336, 26);
            this.c89b1f6daf036df1268caa1e7315ef8c0.TabIndex = 544;
            this.c89b1f6daf036df1268caa1e7315ef8c0.Text = "Mở danh sách đề nghị cấp đổi, cấp lại, đăng ký biến động";
            this.c89b1f6daf036df1268caa1e7315ef8c0.UseVisualStyleBackColor = true;
            this.c89b1f6daf036df1268caa1e7315ef8c0.Click += new System.EventHandler(this.btnXemFile_Click);
            // 
            // chkMau5
            // 
            this.c5f847d508bafd7dfb3da3a18f7804c09.AutoSize = true;
            this.c5f847d508bafd7dfb3da3a18f7804c09.Location = new System.Drawing.Point(297, 105);
            this.c5f847d508bafd7dfb3da3a18f7804c09.Name = "chkMau5";
            this.c5f847d508bafd7dfb3da3a18f7804c09.Size = new System.Drawing.Size(85, 17);
            this.c5f847d508bafd7dfb3da3a18f7804c09.TabIndex = 545;
            this.c5f847d508bafd7dfb3da3a18f7804c09.Text = "Mẫu Excel 5";
            this.c5f847d508bafd7dfb3da3a18f7804c09.UseVisualStyleBackColor = true;
            this.c5f847d508bafd7dfb3da3a18f7804c09.CheckedChanged += new System.EventHandler(this.chkMau5_CheckedChanged);
            // 
            // panel6
            // 
            this.c8f6f20003eddc68c11f578bf2d6a87bc.BackColor = System.Drawing.Color.SteelBlue;
            this.c8f6f20003eddc68c11f578bf2d6a87bc.Location = new System.Drawing.Point(435, -1);
            this.c8f6f20003eddc68c11f578bf2d6a87bc.Name = "panel6";
            this.c8f6f20003eddc68c11f578bf2d6a87bc.Size = new System.Drawing.Size(3, 297);
            this.c8f6f20003eddc68c11f578bf2d6a87bc.TabIndex = 607;
            // 
            // chkMau6
            // 
            this.cd83db72dd6158bd6821188f14039d236.AutoSize = true;
            this.cd83db72dd6158bd6821188f14039d236.Checked = true;
            this.cd83db72dd6158bd6821188f14039d236.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cd83db72dd6158bd6821188f14039d236.Location = new System.Drawing.Point(297, 131);
            this.cd83db72dd6158bd6821188f14039d236.Name = "chkMau6";
            this.cd83db72dd6158bd6821188f14039d236.Size = new System.Drawing.Size(85, 17);
            this.cd83db72dd6158bd6821188f14039d236.TabIndex = 608;
            this.cd83db72dd6158bd6821188f14039d236.Text = "Mẫu Excel 6";
            this.cd83db72dd6158bd6821188f14039d236.UseVisualStyleBackColor = true;
            this.cd83db72dd6158bd6821188f14039d236.CheckedChanged += new System.EventHandler(this.chkMau6_CheckedChanged);
            // 
            // groupBox1
            // 
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(this.c813a8d785a3b6de7aa06aef6694abfcc);
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(this.ce0bca76433784de97e8fc65cce187fd3);
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.Location = new System.Drawing.Point(52, 155);
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.Name = "groupBox1";
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.Size = new System.Drawing.Size(336, 38);
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.TabIndex = 611;
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.TabStop = false;
            // 
            // optTheoToThua
            // 
            this.c813a8d785a3b6de7aa06aef6694abfcc.AutoSize = true;
            this.c813a8d785a3b6de7aa06aef6694abfcc.Location = new System.Drawing.Point(193, 12);
            this.c813a8d785a3b6de7aa06aef6694abfcc.Name = "optTheoToThua";
            this.c813a8d785a3b6de7aa06aef6694abfcc.Size = new System.Drawing.Size(137, 17);
            this.c813a8d785a3b6de7aa06aef6694abfcc.TabIndex = 611;
            this.c813a8d785a3b6de7aa06aef6694abfcc.Text = "Xếp theo thứ tự tờ, thửa";
            this.c813a8d785a3b6de7aa06aef6694abfcc.UseVisualStyleBackColor = true;
            // 
            // optTheoVan
            // 
            this.ce0bca76433784de97e8fc65cce187fd3.AutoSize = true;
            this.ce0bca76433784de97e8fc65cce187fd3.Checked = true;
            this.ce0bca76433784de97e8fc65cce187fd3.Location = new System.Drawing.Point(6, 12);
            this.ce0bca76433784de97e8fc65cce187fd3.Name = "optTheoVan";
            this.ce0bca76433784de97e8fc65cce187fd3.Size = new System.Drawing.Size(151, 17);
            this.ce0bca76433784de97e8fc65cce187fd3.TabIndex = 610;
            this.ce0bca76433784de97e8fc65cce187fd3.TabStop = true;
            this.ce0bca76433784de97e8fc65cce187fd3.Text = "Xếp theo vần chủ sử dụng";
            this.ce0bca76433784de97e8fc65cce187fd3.UseVisualStyleBackColor = true;
            // 
            // frmDanhSachDeNghiCapDoiBienDong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 296);
            this.Controls.Add(this.cdd788a3a90dc095b89ce5601d4b0ce1f);
            this.Controls.Add(this.cd83db72dd6158bd6821188f14039d236);
            this.Controls.Add(this.c8f6f20003eddc68c11f578bf2d6a87bc);
            this.Controls.Add(this.c5f847d508bafd7dfb3da3a18f7804c09);
            this.Controls.Add(this.c89b1f6daf036df1268caa1e7315ef8c0);
            this.Controls.Add(this.cfe671642a9158fa884a58615e87c6a54);
            this.Controls.Add(this.cd810443c645a6bb73449119a98c54a0f);
            this.Controls.Add(this.cf0bdae01c7645d2932b44d9d29967afc);
            this.Controls.Add(this.c46ffd5556fdca422fb9f4ce7fbe94a75);
            this.Controls.Add(this.c189782b81fa0da780966494801248a2e);
            this.Controls.Add(this.cdb582b821d6b8964146131485e7b4567);
            this.Controls.Add(this.c01ae082b3568a4efd730726a776ad768);
            this.Controls.Add(this.c1ee7e27f44f510bdbb215d8727e1aebe);
            this.Controls.Add(this.c23f1e4495c00fcb5670bb73adeb9ce03);
            this.Controls.Add(this.c6728f14b188665205d03624491eeb54f);
            this.Controls.Add(this.c95867bb5713b70dec1bd23c43988e3de);
            this.Name = "frmDanhSachDeNghiCapDoiBienDong";
            this.Text = "Đề nghị cấp đổi, cấp lại, biến động";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDanhSachBBGX_Closing);
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.ResumeLayout(false);
            this.cdd788a3a90dc095b89ce5601d4b0ce1f.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
