/*
 * Builds the gCADAS to MELLAZA window: a checkbox file list, two radio buttons, a help label, a
 * link, two buttons, a progress bar and steel-blue divider panels, with events wired to handlers
 * in the form's other part.
 */
namespace LIS
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmLayThongTinTugCadas : Form
    {
        private System.Windows.Forms.ProgressBar prbar;
        private GroupBox groupBox1;
        private ListView lvwFile;
        private ColumnHeader ch1;
        private ColumnHeader ch2;
        private Panel panel3;
        private GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private LIS.Components.MyXPButton btngCadas2MellaZa;
        private LIS.Components.MyXPButton btnOpenFileDlg;
        private System.Windows.Forms.Label lblTieuDe;
        private Panel panel2;
        private GroupBox gbiLand;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        private RadioButton rbDC;
        private RadioButton rbTong;
        private LinkLabel linkTinhThanh;
        private Panel panel6;

        /// <summary>
        /// Must run before any handler touches the controls, since it creates them and points the
        /// other field names at the same instances.
        /// </summary>
        private void InitializeComponent()
        {
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvwFile = new System.Windows.Forms.ListView();
            this.ch1 = new System.Windows.Forms.ColumnHeader();
            this.ch2 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gbiLand = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.rbDC = new System.Windows.Forms.RadioButton();
            this.rbTong = new System.Windows.Forms.RadioButton();
            this.linkTinhThanh = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.btngCadas2MellaZa = new LIS.Components.MyXPButton();
            this.btnOpenFileDlg = new LIS.Components.MyXPButton();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbiLand.SuspendLayout();
            this.SuspendLayout();
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(3, 377);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(480, 9);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 563;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvwFile);
            this.groupBox1.Location = new System.Drawing.Point(6, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(175, 324);
            this.groupBox1.TabIndex = 562;
            this.groupBox1.TabStop = false;
            // 
            // lvwFile
            // 
            this.lvwFile.CheckBoxes = true;
            this.lvwFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch1,
            this.ch2});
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
            // ch1
            // 
            this.ch1.Text = "";
            this.ch1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch1.Width = 35;
            // 
            // ch2
            // 
            this.ch2.Width = 99;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(2, 387);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(483, 8);
            this.panel3.TabIndex = 561;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gbiLand);
            this.groupBox2.Controls.Add(this.linkTinhThanh);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btngCadas2MellaZa);
            this.groupBox2.Controls.Add(this.btnOpenFileDlg);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(197, 48);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(280, 324);
            this.groupBox2.TabIndex = 560;
            this.groupBox2.TabStop = false;
            // 
            // gbiLand
            // 
            this.gbiLand.Controls.Add(this.label7);
            this.gbiLand.Controls.Add(this.label12);
            this.gbiLand.Controls.Add(this.rbDC);
            this.gbiLand.Controls.Add(this.rbTong);
            this.gbiLand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbiLand.Location = new System.Drawing.Point(35, 30);
            this.gbiLand.Name = "gbiLand";
            this.gbiLand.Size = new System.Drawing.Size(232, 46);
            this.gbiLand.TabIndex = 553;
            this.gbiLand.TabStop = false;
            this.gbiLand.Text = "Chọn";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(145, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 18);
            this.label7.TabIndex = 526;
            this.label7.Text = "File gtp tổng";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(34, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 20);
            this.label12.TabIndex = 524;
            this.label12.Text = "Các file DCx.gtp";
            // 
            // rbDC
            // 
            this.rbDC.AutoSize = true;
            this.rbDC.Checked = true;
            this.rbDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbDC.Location = new System.Drawing.Point(15, 17);
            this.rbDC.Name = "rbDC";
            this.rbDC.Size = new System.Drawing.Size(14, 13);
            this.rbDC.TabIndex = 528;
            this.rbDC.TabStop = true;
            this.rbDC.UseVisualStyleBackColor = true;
            this.rbDC.CheckedChanged += new System.EventHandler(this.RdbChonFile_CheckedChanged);
            // 
            // rbTong
            // 
            this.rbTong.AutoSize = true;
            this.rbTong.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTong.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbTong.Location = new System.Drawing.Point(130, 17);
            this.rbTong.Name = "rbTong";
            this.rbTong.Size = new System.Drawing.Size(14, 13);
            this.rbTong.TabIndex = 527;
            this.rbTong.UseVisualStyleBackColor = true;
            this.rbTong.CheckedChanged += new System.EventHandler(this.RdbChonFolder_CheckedChanged);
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
            this.linkTinhThanh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnXoa_LinkClicked);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 189);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(273, 54);
            this.label3.TabIndex = 551;
            this.label3.Text = "Vui lòng sử dụng file qlrdvn.mdb không có dữ liệu (có thể vào xóa trắng dữ liệu) " +
                "trước khi lấy dữ liệu từ gCADAS chuyển vào.";
            // 
            // btngCadas2MellaZa
            // 
            this.btngCadas2MellaZa.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btngCadas2MellaZa.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btngCadas2MellaZa.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btngCadas2MellaZa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btngCadas2MellaZa.ForeColor = System.Drawing.Color.Black;
            this.btngCadas2MellaZa.Location = new System.Drawing.Point(6, 283);
            this.btngCadas2MellaZa.Name = "btngCadas2MellaZa";
            this.btngCadas2MellaZa.Size = new System.Drawing.Size(261, 26);
            this.btngCadas2MellaZa.TabIndex = 516;
            this.btngCadas2MellaZa.Text = "Lấy dữ liệu từ gCADAS vào MELLAZA";
            this.btngCadas2MellaZa.UseVisualStyleBackColor = true;
            this.btngCadas2MellaZa.Click += new System.EventHandler(this.btnThucHien_Click);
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
            this.btnOpenFileDlg.Text = "Mở chọn các file dữ liệu (DCx.gtp)";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.frmTinhMapIndex_Load);
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(1, 1);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(482, 34);
            this.lblTieuDe.TabIndex = 558;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(0, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(483, 7);
            this.panel2.TabIndex = 559;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(481, 1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 395);
            this.panel6.TabIndex = 616;
            // 
            // frmLayThongTinTugCadas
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
            this.Name = "frmLayThongTinTugCadas";
            this.Text = "gCADAS --> MELLAZA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSDMap_Closing);
            // The screen's code (.cs) names these controls otherwise.
            this.pbLayThongTin = this.prbar; this.ContactList = this.lvwFile; this.btnThucHien = this.btngCadas2MellaZa; this.rdTT = this.rbDC; this.rdQB = this.rbTong; this.label11 = this.lblTieuDe;
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbiLand.ResumeLayout(false);
            this.gbiLand.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
