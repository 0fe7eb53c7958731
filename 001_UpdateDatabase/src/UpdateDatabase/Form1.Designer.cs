using System;
using System.Windows.Forms;

namespace UpdateDatabase
{
    partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.txtEven = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.chkPhapLy = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnConvertFont = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.Color.Navy;
            this.button1.Location = new System.Drawing.Point(9, 35);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(99, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "Sửa lỗi và nén";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(0, 59);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(377, 7);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 4;
            // 
            // txtEven
            // 
            this.txtEven.Location = new System.Drawing.Point(13, 294);
            this.txtEven.Name = "txtEven";
            this.txtEven.Size = new System.Drawing.Size(0, 20);
            this.txtEven.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::UpdateDatabase.Properties.Resources.biendao;
            this.pictureBox1.Location = new System.Drawing.Point(13, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(358, 399);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.ForeColor = System.Drawing.Color.Navy;
            this.btnUpdate.Location = new System.Drawing.Point(269, 35);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(99, 25);
            this.btnUpdate.TabIndex = 7;
            this.btnUpdate.Text = "Cập nhật ";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(24, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(323, 18);
            this.label6.TabIndex = 535;
            this.label6.Text = "Cập nhật diện tích pháp lý theo  hiện trạng và diện tích cũ";
            // 
            // chkPhapLy
            // 
            this.chkPhapLy.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPhapLy.Location = new System.Drawing.Point(9, 5);
            this.chkPhapLy.Name = "chkPhapLy";
            this.chkPhapLy.Size = new System.Drawing.Size(29, 25);
            this.chkPhapLy.TabIndex = 534;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnConvertFont);
            this.groupBox1.Controls.Add(this.btnUpdate);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.prbar);
            this.groupBox1.Controls.Add(this.chkPhapLy);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Location = new System.Drawing.Point(3, 381);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(377, 69);
            this.groupBox1.TabIndex = 536;
            this.groupBox1.TabStop = false;
            // 
            // btnConvertFont
            // 
            this.btnConvertFont.ForeColor = System.Drawing.Color.Navy;
            this.btnConvertFont.Location = new System.Drawing.Point(114, 25);
            this.btnConvertFont.Name = "btnConvertFont";
            this.btnConvertFont.Size = new System.Drawing.Size(147, 36);
            this.btnConvertFont.TabIndex = 536;
            this.btnConvertFont.Text = "Cập nhật Database 19-->21 Font TCVN3 -->Unicode ";
            this.btnConvertFont.UseVisualStyleBackColor = true;
            this.btnConvertFont.Click += new System.EventHandler(this.btnConvertFont_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 450);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtEven);
            this.Controls.Add(this.pictureBox1);
            this.Name = "Form1";
            this.Text = "Cập nhật database  MELLAZA21";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void button2_Click(object sender, EventArgs e)
        {
            this.ThayDoiNgayCapGCN();
            MessageBox.Show("Đã thay đổi ngày cấp !");
        }

        private void btnConvertFont_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Bạn muốn chuyển font dữ liệu từ TCVN3 sang Unicode không?\n Vui lòng đổi tên từ Mellaza.mdb thành qlrdvn.mdb trước khi chạy.\nChỉ chạy duy nhất 1 lần.",
               LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                convertFontData();
                prbar.Value = 0;
                MessageBox.Show("Chào mừng bạn đã đến với phần mềm MELLAZA21.\n Đã cập nhật font từ ABC sang Unicode. \n", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void convertFontData()
        {

            cUnicodeDiaDanh();
            cUnicodeDiaDanh2();
            cUnicodeChuSD();
            cUnicodeThuaDat();
            cUnicodeXa();
            cUnicodeHuyen();
            cUnicodeTinh();
            cUnicodeLoaiDat();
            cUnicodeNguonGoc();
            cUnicodeLoaiDon();
            cUnicodeLoaiGCN();
            cUnicodeLoaiHinhThucSoHuu();
            cUnicodeLoaiNha();
            cUnicodeLoaiKetCau();
            cUnicodeLoaiQuyetDinh();
            cUnicodeDanToc();
            cUnicodeCapHanhChinh();
            cUnicodeTaiLieuDoDac();
            cUnicodeTrangThaiRung();
        }

    }
}
