namespace LIS {
    partial class frmLayThongTinTuXML {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvwFile = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.linkTinhThanh = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.btngXML2Mellaza = new LIS.Components.MyXPButton();
            this.btnOpenFileDlg = new LIS.Components.MyXPButton();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(3, 377);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(480, 9);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 569;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvwFile);
            this.groupBox1.Location = new System.Drawing.Point(6, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(175, 324);
            this.groupBox1.TabIndex = 568;
            this.groupBox1.TabStop = false;
            // 
            // lvwFile
            // 
            this.lvwFile.CheckBoxes = true;
            this.lvwFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvwFile.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwFile.FullRowSelect = true;
            this.lvwFile.GridLines = true;
            this.lvwFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwFile.HideSelection = false;
            this.lvwFile.HoverSelection = true;
            this.lvwFile.Location = new System.Drawing.Point(6, 10);
            this.lvwFile.MultiSelect = false;
            this.lvwFile.Name = "lvwFile";
            this.lvwFile.Size = new System.Drawing.Size(162, 308);
            this.lvwFile.TabIndex = 519;
            this.lvwFile.UseCompatibleStateImageBehavior = false;
            this.lvwFile.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 35;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 99;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(2, 387);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(483, 8);
            this.panel3.TabIndex = 567;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.linkTinhThanh);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btngXML2Mellaza);
            this.groupBox2.Controls.Add(this.btnOpenFileDlg);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(197, 48);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(280, 324);
            this.groupBox2.TabIndex = 566;
            this.groupBox2.TabStop = false;
            // 
            // linkTinhThanh
            // 
            this.linkTinhThanh.AutoSize = true;
            this.linkTinhThanh.Location = new System.Drawing.Point(6, 243);
            this.linkTinhThanh.Name = "linkTinhThanh";
            this.linkTinhThanh.Size = new System.Drawing.Size(273, 13);
            this.linkTinhThanh.TabIndex = 552;
            this.linkTinhThanh.TabStop = true;
            this.linkTinhThanh.Text = "Xóa dữ liệu trước khi chuyển gCadas --> Mellaza tại đây";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(273, 54);
            this.label3.TabIndex = 551;
            this.label3.Text = "Vui lòng sử dụng file qlrdvn.mdb không có dữ liệu (có thể vào xóa trắng dữ liệu) trước khi lấy dữ liệu từ XML chuyển vào.";
            // 
            // btngXML2Mellaza
            // 
            this.btngXML2Mellaza.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btngXML2Mellaza.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btngXML2Mellaza.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btngXML2Mellaza.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btngXML2Mellaza.ForeColor = System.Drawing.Color.Black;
            this.btngXML2Mellaza.Location = new System.Drawing.Point(6, 283);
            this.btngXML2Mellaza.Name = "btngXML2Mellaza";
            this.btngXML2Mellaza.Size = new System.Drawing.Size(261, 26);
            this.btngXML2Mellaza.TabIndex = 516;
            this.btngXML2Mellaza.Text = "Lấy dữ liệu từ XML vào MELLAZA";
            this.btngXML2Mellaza.UseVisualStyleBackColor = true;
            this.btngXML2Mellaza.Click += new System.EventHandler(this.btnXML_to_SQLteTemp_Click);
            // 
            // btnOpenFileDlg
            // 
            this.btnOpenFileDlg.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new System.Drawing.Point(35, 109);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(232, 24);
            this.btnOpenFileDlg.TabIndex = 550;
            this.btnOpenFileDlg.Text = "Mở chọn các file dữ liệu XML";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(1, 1);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(480, 34);
            this.lblTieuDe.TabIndex = 564;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(0, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(483, 7);
            this.panel2.TabIndex = 565;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(481, 1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 395);
            this.panel6.TabIndex = 617;
            // 
            // frmLayThongTinTuXML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 396);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.prbar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblTieuDe);
            this.Controls.Add(this.panel2);
            this.Name = "frmLayThongTinTuXML";
            this.Text = "Lấy thông tin từ XML";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLayThongTinTuXML_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ProgressBar prbar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lvwFile;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.LinkLabel linkTinhThanh;
        private System.Windows.Forms.Label label3;
        private LIS.Components.MyXPButton btngXML2Mellaza;
        private LIS.Components.MyXPButton btnOpenFileDlg;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
    }
}
