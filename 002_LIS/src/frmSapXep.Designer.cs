namespace LIS
{
    partial class frmSapXep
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSapXep));
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSoBot = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnCapNhat = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSoVaoSoGCN = new LIS.Components.MyXPButton();
            this.btnDelete = new LIS.Components.MyXPButton();
            this.btnSapXep = new LIS.Components.MyXPButton();
            this.SuspendLayout();
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(1, 323);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(468, 15);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Location = new System.Drawing.Point(0, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(472, 8);
            this.panel1.TabIndex = 485;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(-3, 0);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(472, 38);
            this.lblTieuDe.TabIndex = 484;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1, 261);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(468, 67);
            this.label1.TabIndex = 489;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // btnSoBot
            // 
            this.btnSoBot.Location = new System.Drawing.Point(358, 117);
            this.btnSoBot.Name = "btnSoBot";
            this.btnSoBot.Size = new System.Drawing.Size(75, 23);
            this.btnSoBot.TabIndex = 490;
            this.btnSoBot.Text = "button1";
            this.btnSoBot.UseVisualStyleBackColor = true;
            this.btnSoBot.Visible = false;
            this.btnSoBot.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(358, 90);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(0, 20);
            this.textBox1.TabIndex = 491;
            // 
            // btnCapNhat
            // 
            this.btnCapNhat.Location = new System.Drawing.Point(381, 173);
            this.btnCapNhat.Name = "btnCapNhat";
            this.btnCapNhat.Size = new System.Drawing.Size(75, 23);
            this.btnCapNhat.TabIndex = 492;
            this.btnCapNhat.Text = "Cập nhật";
            this.btnCapNhat.UseVisualStyleBackColor = true;
            this.btnCapNhat.Visible = false;
            this.btnCapNhat.Click += new System.EventHandler(this.SetThuAccess);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(391, 216);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 493;
            this.button1.Text = "Cập nhật";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(-9, 340);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(485, 8);
            this.panel3.TabIndex = 606;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(473, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 345);
            this.panel6.TabIndex = 607;
            // 
            // btnSoVaoSoGCN
            // 
            this.btnSoVaoSoGCN.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnSoVaoSoGCN.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnSoVaoSoGCN.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnSoVaoSoGCN.Location = new System.Drawing.Point(72, 202);
            this.btnSoVaoSoGCN.Name = "btnSoVaoSoGCN";
            this.btnSoVaoSoGCN.Size = new System.Drawing.Size(313, 26);
            this.btnSoVaoSoGCN.TabIndex = 488;
            this.btnSoVaoSoGCN.Text = "Cập nhật số vào sổ  giấy chứng nhận";
            this.btnSoVaoSoGCN.UseVisualStyleBackColor = true;
            this.btnSoVaoSoGCN.Click += new System.EventHandler(this.btnSoVaoSoGCN_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnDelete.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnDelete.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnDelete.Location = new System.Drawing.Point(82, 146);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(293, 26);
            this.btnDelete.TabIndex = 486;
            this.btnDelete.Text = "Xóa những chủ sử dụng không có đất";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSapXep
            // 
            this.btnSapXep.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnSapXep.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnSapXep.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnSapXep.Location = new System.Drawing.Point(102, 84);
            this.btnSapXep.Name = "btnSapXep";
            this.btnSapXep.Size = new System.Drawing.Size(256, 26);
            this.btnSapXep.TabIndex = 43;
            this.btnSapXep.Text = "Sắp xếp chủ sử dụng theo vần A . . . Z";
            this.btnSapXep.UseVisualStyleBackColor = true;
            this.btnSapXep.Click += new System.EventHandler(this.btnSapXep_Click);
            // 
            // frmSapXep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 350);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnCapNhat);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnSoBot);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSoVaoSoGCN);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTieuDe);
            this.Controls.Add(this.btnSapXep);
            this.Controls.Add(this.prbar);
            this.MaximizeBox = false;
            this.Name = "frmSapXep";
            this.Text = "Sắp xếp chủ sử dụng theo vần A . . . Z ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSapXep_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar prbar;
        private LIS.Components.MyXPButton btnSapXep;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTieuDe;
        private LIS.Components.MyXPButton btnDelete;
        private LIS.Components.MyXPButton btnSoVaoSoGCN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSoBot;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnCapNhat;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
    }
}
