/*
 * A Windows form that lists owner records (ChuSD) of the current commune whose Ho_CSD contains
 * "Thị" or "Văn" next to a given GIOI_TINH value, lets the user correct them in the grid and
 * writes the edits back. Init_DataGridView builds the query into m_sql, loads it through khoData
 * and binds the grid; btnUpdate_Click later passes that same m_sql and table "MDSD" to UpdateDB.
 * The two radio buttons pick the pattern, and JustOnly keeps one open instance through the static
 * fForm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Single-instance form; open it through JustOnly so fForm stays in step with the open window.
    /// </summary>
    public class frmKTNhapGioiTinhChu : Form
    {
        /// <summary>
        /// Owns the DataSet the grid is bound to; every load and save goes through this one object.
        /// </summary>
        private LIS.Components.ProcessData khoData;
        /// <summary>
        /// Holds the last SELECT built by Init_DataGridView, which btnUpdate_Click hands to
        /// UpdateDB along with the edited table.
        /// </summary>
        private string m_sql;
        /// <summary>
        /// Cleared on FormClosing, so a closed form is never returned again.
        /// </summary>
        public static frmKTNhapGioiTinhChu fForm;
        private Panel panel1;
        private Panel panel3;
        private Panel panel6;
        private Panel panel2;
        private LIS.Components.MyXPButton btnUpdate;
        private LIS.Components.MyXPButton btnCancel;
        private RadioButton optVan;
        private RadioButton optThi;
        private Label lbSoChu;
        private GroupBox groupBox2;
        private DataGridView dgvThuaDat;
        private Label label2;
        private System.ComponentModel.IContainer components = null;

        public frmKTNhapGioiTinhChu()
        {
            InitializeComponent();
            khoData = new ProcessData();
            // The grid loads before the two trim updates run, but the filter applies Trim itself,
            // so padded names still match.
            Init_DataGridView();

            bool bRet = khoData.DoSQL("Update ChuSD set Ho_CSD = Trim(Ho_CSD)");
            bRet = khoData.DoSQL("Update ChuSD set Ten_CSD = Trim(Ten_CSD)");
        }

        /// <summary>
        /// Returns the open instance, or builds a new one when none exists or the last one was
        /// closed.
        /// </summary>
        public static frmKTNhapGioiTinhChu JustOnly()
        {
            if (fForm == null) fForm = new frmKTNhapGioiTinhChu();
            return fForm;
        }

        #region Lưới
        private void frmKTNhapGioiTinhChu_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;

        }

        #endregion

        #region Hàm xử lý
        /// <summary>
        /// Nothing is written when the DataSet holds no pending edits.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (this.khoData.oDataSet.HasChanges())
            {
                this.khoData.UpdateDB(this.khoData.oDataSet, "MDSD", m_sql);
                System.Windows.Forms.MessageBox.Show("Đã cập nhật xong những chủ sử dụng cập nhật lại lại họ tên, năm sinh !", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reloading re-runs the filter, so an owner whose gender was corrected no longer
                // matches it and drops off the list.
                Init_DataGridView();

            }
        }
      
        private void Init_DataGridView()
        {
            m_sql = " SELECT Ho_CSD, Ten_CSD, Nam_Sinh, GIOI_TINH, HoTenVoChong, NamSinhVC, ";
            m_sql += "  Ma_CSD, Ma_Xa ";
            // Single quotes in the commune code are doubled, so "a'b" becomes 'a''b'; a null code
            // becomes an empty string.
            m_sql += " FROM ChuSD " +
                " Where Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            // optThi starts out checked, so the first load searches the "Thị" pattern against
            // GIOI_TINH 1, while optVan matches "Văn" against 0. The names are stored in Unicode,
            // as the patterns are written.
            if (optThi.Checked)
            {
                m_sql += " and  ( Trim(Ho_CSD) Like '%Thị%'    or  Trim(Ho_CSD) Like '%thị%' ) ";
                // abs means a stored -1 matches as well as 1.
                m_sql += "    and abs(Gioi_Tinh) = 1 ";
                
            }
            else
            {
                m_sql += " and  ( Trim(Ho_CSD) Like '%Văn%'    or  Trim(Ho_CSD) Like '%văn%' ) ";
                m_sql += "    and abs(Gioi_Tinh) = 0 ";
            }
            
            // Only rows with Ma_DTSD '1' are checked.
            m_sql += "    and Ma_DTSD = '1' ";

            khoData.ConnectDB(m_sql);
            if (khoData.oDataSet.Tables.Count > 0)
            {
                // The table is renamed because the binding and btnUpdate_Click both look it up as
                // "MDSD".
                khoData.oDataSet.Tables[0].TableName = "MDSD";
                dgvThuaDat.DataSource = khoData.oDataSet.Tables["MDSD"];

                dgvThuaDat.Columns["Ho_CSD"].HeaderText = "Họ đệm";
                dgvThuaDat.Columns["Ho_CSD"].Width = 99;

                dgvThuaDat.Columns["Ten_CSD"].HeaderText = "Tên";
                dgvThuaDat.Columns["Ten_CSD"].Width = 68;

                dgvThuaDat.Columns["Nam_Sinh"].HeaderText = "Năm sinh";
                dgvThuaDat.Columns["Nam_Sinh"].Width = 58;

                dgvThuaDat.Columns["GIOI_TINH"].HeaderText = "Giới tính";
                dgvThuaDat.Columns["GIOI_TINH"].Width = 68;

                dgvThuaDat.Columns["HoTenVoChong"].HeaderText = "Họ tên vợ chồng";
                dgvThuaDat.Columns["HoTenVoChong"].Width = 135;

                dgvThuaDat.Columns["NamSinhVC"].HeaderText = "Năm sinh VC";
                dgvThuaDat.Columns["NamSinhVC"].Width = 58;

                // Ma_CSD and Ma_Xa are loaded only to identify the rows and are hidden. Keep them
                // in the SELECT.
                dgvThuaDat.Columns["Ma_CSD"].HeaderText = "Nguoi";
                dgvThuaDat.Columns["Ma_CSD"].Visible = false;

                dgvThuaDat.Columns["Ma_Xa"].HeaderText = "Xa";
                dgvThuaDat.Columns["Ma_Xa"].Visible = false;

                DataTable dTable = khoData.oDataSet.Tables[0];
                // An empty result still binds the grid and only changes the label text.
                if (dTable.Rows.Count > 0)
                {
                    lbSoChu.Text = "Có " + dTable.Rows.Count + " chủ sử dụng cần kiểm tra lại nhập giới tính";
                }else{
                    lbSoChu.Text = "Không có chủ sử dụng nào cần kiểm tra lại việc nhập giới tính";
                }
            }

        }


        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Re-runs the current query and rebinds the grid to what ConnectDB loads.
            Init_DataGridView();
        }

        private void optHoTen_CheckedChanged(object sender, EventArgs e)
        {
            label2.Text = "DANH SÁCH CHỦ SỬ DỤNG CẦN KIỂM TRA LẠI HỌ TÊN";
            Init_DataGridView();
        }

        private void optNSinh_CheckedChanged(object sender, EventArgs e)
        {
            label2.Text = "DANH SÁCH CHỦ SỬ DỤNG CẦN KIỂM TRA LẠI NĂM SINH";
            Init_DataGridView();
        }

        private void optHoTenVC_CheckedChanged(object sender, EventArgs e)
        {
            label2.Text = "DANH SÁCH CHỦ SỬ DỤNG CẦN KIỂM TRA LẠI HỌ TÊN VỢ CHỒNG";
            Init_DataGridView();
        }

        private void optNSinhVC_CheckedChanged(object sender, EventArgs e)
        {
            label2.Text = "DANH SÁCH CHỦ SỬ DỤNG CẦN KIỂM TRA LẠI NĂM SINH VỢ CHỒNG";
            Init_DataGridView();
        }
        
        /// <summary>
        /// Switching options changes Checked on both buttons and raises both handlers, so the query
        /// runs twice; each run reads the current state of optThi.
        /// </summary>
        private void optVan_CheckedChanged(object sender, EventArgs e)
        {
            Init_DataGridView();
        }

        private void optThi_CheckedChanged(object sender, EventArgs e)
        {
            Init_DataGridView();
        }

        private void frmKiemTraNhapNamSinhChuSD_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; only frmKiemTraNhapNamSinhChuSD_FormClosing is hooked to
        /// FormClosing, and that is where fForm gets reset.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.panel6 = new Panel();
            this.panel2 = new Panel();
            this.btnUpdate = new LIS.Components.MyXPButton();
            this.btnCancel = new LIS.Components.MyXPButton();
            this.optVan = new RadioButton();
            this.optThi = new RadioButton();
            this.lbSoChu = new Label();
            this.groupBox2 = new GroupBox();
            this.dgvThuaDat = new DataGridView();
            this.label2 = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvThuaDat)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(573, 476);
            this.panel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.SteelBlue;
            this.panel3.Location = new Point(0, 467);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(572, 8);
            this.panel3.TabIndex = 602;
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.SteelBlue;
            this.panel6.Location = new Point(569, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(3, 469);
            this.panel6.TabIndex = 601;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnUpdate);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.optVan);
            this.panel2.Controls.Add(this.optThi);
            this.panel2.Controls.Add(this.lbSoChu);
            this.panel2.Location = new Point(5, 395);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(558, 69);
            this.panel2.TabIndex = 549;
            // 
            // btnUpdate
            // 
            this.btnUpdate.AdjustImageLocation = new Point(0, 0);
            this.btnUpdate.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnUpdate.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnUpdate.Location = new Point(295, 43);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(165, 26);
            this.btnUpdate.TabIndex = 536;
            this.btnUpdate.Text = "Cập nhật thông tin đã sửa";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AdjustImageLocation = new Point(0, 0);
            this.btnCancel.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnCancel.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnCancel.Location = new Point(472, 42);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(71, 26);
            this.btnCancel.TabIndex = 537;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // optVan
            // 
            this.optVan.AutoSize = true;
            this.optVan.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optVan.ForeColor = Color.Black;
            this.optVan.Location = new Point(9, 47);
            this.optVan.Name = "optVan";
            this.optVan.Size = new Size(209, 17);
            this.optVan.TabIndex = 539;
            this.optVan.Text = "Họ tên có chữ \"Văn\" mà giới tính là nữ";
            this.optVan.UseVisualStyleBackColor = true;
            this.optVan.CheckedChanged += new EventHandler(this.optVan_CheckedChanged);
            // 
            // optThi
            // 
            this.optThi.AutoSize = true;
            this.optThi.Checked = true;
            this.optThi.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optThi.ForeColor = Color.Black;
            this.optThi.Location = new Point(9, 27);
            this.optThi.Name = "optThi";
            this.optThi.Size = new Size(216, 17);
            this.optThi.TabIndex = 540;
            this.optThi.TabStop = true;
            this.optThi.Text = "Họ tên có chữ \"Thị \" mà giới tính là nam";
            this.optThi.UseVisualStyleBackColor = true;
            this.optThi.CheckedChanged += new EventHandler(this.optThi_CheckedChanged);
            // 
            // lbSoChu
            // 
            this.lbSoChu.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbSoChu.Location = new Point(2, 3);
            this.lbSoChu.Name = "lbSoChu";
            this.lbSoChu.Size = new Size(524, 21);
            this.lbSoChu.TabIndex = 541;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvThuaDat);
            this.groupBox2.Location = new Point(5, 41);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(558, 348);
            this.groupBox2.TabIndex = 548;
            this.groupBox2.TabStop = false;
            // 
            // dgvThuaDat
            // 
            this.dgvThuaDat.AllowUserToAddRows = false;
            this.dgvThuaDat.AllowUserToDeleteRows = false;
            this.dgvThuaDat.BackgroundColor = SystemColors.HighlightText;
            this.dgvThuaDat.BorderStyle = BorderStyle.None;
            this.dgvThuaDat.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgvThuaDat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgvThuaDat.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvThuaDat.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvThuaDat.Location = new Point(8, 12);
            this.dgvThuaDat.MultiSelect = false;
            this.dgvThuaDat.Name = "dgvThuaDat";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvThuaDat.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewCellStyle3.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgvThuaDat.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvThuaDat.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvThuaDat.Size = new Size(544, 329);
            this.dgvThuaDat.TabIndex = 48;
            // 
            // label2
            // 
            this.label2.Font = new Font("Times New Roman", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = SystemColors.HotTrack;
            this.label2.Location = new Point(35, 14);
            this.label2.Name = "label2";
            this.label2.Size = new Size(496, 23);
            this.label2.TabIndex = 547;
            this.label2.Text = "DANH SÁCH CHỦ SỬ DỤNG CẦN KIỂM TRA LẠI NHẬP GIỚI TÍNH";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmKTNhapGioiTinhChu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(573, 476);
            this.Controls.Add(this.panel1);
            this.Name = "frmKTNhapGioiTinhChu";
            this.Text = "Kiểm tra việc nhập giới tính";
            this.FormClosing += new FormClosingEventHandler(this.frmKiemTraNhapNamSinhChuSD_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvThuaDat)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
