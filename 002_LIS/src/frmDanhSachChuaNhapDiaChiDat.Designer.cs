namespace LIS
{
    public partial class frmDanhSachChuaNhapDiaChiDat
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gboMDSD = new System.Windows.Forms.GroupBox();
            this.dgvThuaDat = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUpdateDiaChiDat = new LIS.Components.MyXPButton();
            this.btnCancel = new LIS.Components.MyXPButton();
            this.btnUpdate = new LIS.Components.MyXPButton();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.lbSoThuaChuaNhapDiaChi = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gboMDSD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvThuaDat)).BeginInit();
            this.SuspendLayout();
            // 
            // gboMDSD
            // 
            this.gboMDSD.Controls.Add(this.dgvThuaDat);
            this.gboMDSD.Location = new System.Drawing.Point(2, 33);
            this.gboMDSD.Name = "groupBox2";
            this.gboMDSD.Size = new System.Drawing.Size(507, 278);
            this.gboMDSD.TabIndex = 464;
            this.gboMDSD.TabStop = false;
            // 
            // dgvThuaDat
            // 
            this.dgvThuaDat.AllowUserToAddRows = false;
            this.dgvThuaDat.AllowUserToDeleteRows = false;
            this.dgvThuaDat.BackgroundColor = System.Drawing.SystemColors.HighlightText;
            this.dgvThuaDat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvThuaDat.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvThuaDat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvThuaDat.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvThuaDat.Location = new System.Drawing.Point(6, 13);
            this.dgvThuaDat.MultiSelect = false;
            this.dgvThuaDat.Name = "dgvThuaDat";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvThuaDat.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.dgvThuaDat.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvThuaDat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvThuaDat.Size = new System.Drawing.Size(491, 255);
            this.dgvThuaDat.TabIndex = 47;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Location = new System.Drawing.Point(101, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(268, 15);
            this.label2.TabIndex = 463;
            this.label2.Text = "DANH SÁCH THỬA  CHƯA NHẬP ĐỊA CHỈ ĐẤT";
            // 
            // btnUpdateDiaChiDat
            // 
            this.btnUpdateDiaChiDat.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnUpdateDiaChiDat.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnUpdateDiaChiDat.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnUpdateDiaChiDat.Location = new System.Drawing.Point(8, 338);
            this.btnUpdateDiaChiDat.Name = "btnUpdateDiaChiDat";
            this.btnUpdateDiaChiDat.Size = new System.Drawing.Size(252, 41);
            this.btnUpdateDiaChiDat.TabIndex = 467;
            this.btnUpdateDiaChiDat.Text = "Cập nhật địa chỉ thửa đất chưa nhập bằng địa chỉ thường trú (thôn, ấp, khu phố) c" +
                "ủa chủ sử dụng";
            this.btnUpdateDiaChiDat.UseVisualStyleBackColor = true;
            this.btnUpdateDiaChiDat.Click += new System.EventHandler(this.btnUpdateDiaChiDat_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnCancel.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnCancel.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnCancel.Location = new System.Drawing.Point(442, 349);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 26);
            this.btnCancel.TabIndex = 466;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnUpdate.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnUpdate.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnUpdate.Location = new System.Drawing.Point(276, 350);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(142, 26);
            this.btnUpdate.TabIndex = 465;
            this.btnUpdate.Text = "Cập nhật thông tin đã sửa";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(2, 379);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(514, 15);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 496;
            // 
            // lbSoThuaChuaNhapDiaChi
            // 
            this.lbSoThuaChuaNhapDiaChi.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lbSoThuaChuaNhapDiaChi.Location = new System.Drawing.Point(8, 314);
            this.lbSoThuaChuaNhapDiaChi.Name = "lbSoThuaChuaNhapDiaChi";
            this.lbSoThuaChuaNhapDiaChi.Size = new System.Drawing.Size(497, 21);
            this.lbSoThuaChuaNhapDiaChi.TabIndex = 497;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(516, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 389);
            this.panel6.TabIndex = 604;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(-1, 389);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(520, 8);
            this.panel2.TabIndex = 605;
            // 
            // frmDanhSachChuaNhapDiaChiDat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 398);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.lbSoThuaChuaNhapDiaChi);
            this.Controls.Add(this.prbar);
            this.Controls.Add(this.btnUpdateDiaChiDat);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.gboMDSD);
            this.Controls.Add(this.label2);
            this.MaximizeBox = false;
            this.Name = "frmDanhSachChuaNhapDiaChiDat";
            this.Text = "Danh sách những thửa chưa nhập địa chỉ đất";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDanhSachChuaNhapDiaChiDat_FormClosing);
            this.gboMDSD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvThuaDat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gboMDSD;
		private System.Windows.Forms.DataGridView dgvThuaDat;
		private System.Windows.Forms.Label label2;

		private Components.MyXPButton btnCancel;
		private Components.MyXPButton btnUpdate;
		private Components.MyXPButton btnUpdateDiaChiDat;
        private System.Windows.Forms.ProgressBar prbar;
        private System.Windows.Forms.Label lbSoThuaChuaNhapDiaChi;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel2;
    }
}
