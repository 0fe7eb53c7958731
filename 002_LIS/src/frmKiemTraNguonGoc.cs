/*
 * Lists the current commune's land parcels whose origin code needs rechecking, lets the user edit
 * them in a grid, and saves the edits. The constructor builds one query filtered by
 * GlobalDefining.strMaXa and loads it at once. LoadData runs that query through ProcessData, names
 * the first result table "MDSD", binds it to the grid and reports the row count. The update button
 * saves pending changes and reloads, while Cancel only reloads. JustOnly reuses one instance held
 * in fForm, which closing clears.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
	public class frmKiemTraNguonGoc : System.Windows.Forms.Form
	{
		private ProcessData m_oProcess;
		/// <summary>
		/// Built once in the constructor, so a reused instance keeps the commune code captured at
		/// construction.
		/// </summary>
		private	string strSQL;
		private MyPublic myPub;
		public static frmKiemTraNguonGoc fForm=null;

        #region Auto constructors
        private MyXPButton btnUpdate;
        #endregion

        #region " Windows Form Designer generated code "
        private System.Windows.Forms.Panel panel3;
        private MyXPButton btnCancel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView grdToBanDo1;
        private System.Windows.Forms.Label lbTongHop;
        private System.Windows.Forms.Label lbSoSai;
        private System.Windows.Forms.Panel panel6;
		private System.ComponentModel.IContainer components = null;

		public frmKiemTraNguonGoc()
		{
			InitializeComponent();
            myPub = new MyPublic();
            m_oProcess = new ProcessData();
            // Each selected column is addressed by name in LoadData; dropping one makes its
            // Columns lookup null and the header setup throws.
            strSQL = "Select SH_BD , Ma_Thua,Ma_MDSD ,NguonGocTat, NguonGocDatO, Dien_Tich, DienTichTho, Ma_Xa  from ThuaDat ";
            // A parcel of the commune qualifies if its NguonGocTat code is absent from the NguonGoc table, or if
            // it is residential (ONT/ODT) but coded CNQ-KTT.
            strSQL += " Where  Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "' and (( NguonGocTat not in (Select NguonGocTat from NguonGoc) ) ";
            strSQL += " or ((Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT' ) and NguonGocTat = 'CNQ-KTT' ))";
            // Sorts by land-use code first, so parcels of the same use are grouped in the grid.
            strSQL += " Order by Ma_MDSD, Ma_LD,SH_BD, Ma_Thua ";
            // Must follow InitializeComponent, because LoadData binds to the grid created there.
            this.LoadData();
		}

		public static frmKiemTraNguonGoc JustOnly()
		{
			if (fForm==null)
				fForm = new frmKiemTraNguonGoc();
			return fForm;
		}

		private void frmTimKiem_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Clearing the field lets the next JustOnly call build a new form instead of returning
			// a closed one.
			fForm=null;
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
            // With no edits, nothing is saved, no message is shown and the grid is not reloaded.
            if (m_oProcess.oDataSet.HasChanges())
            {
                // Uses the same table name and query as LoadData, so the saved rows match the
                // loaded ones.
                this.m_oProcess.UpdateDB(this.m_oProcess.oDataSet, "MDSD", this.strSQL);
                MessageBox.Show("Đã cập nhật xong những thửa sai nguồn gốc sử dụng đất !", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reloading drops corrected parcels that no longer meet the filter.
                this.LoadData();
            }
		}

		private void LoadData()
		{
			this.m_oProcess.ConnectDB(strSQL);
			if (m_oProcess.oDataSet.Tables.Count>0)
			{
				// Renamed so both the binding and UpdateDB can refer to the table as "MDSD".
				m_oProcess.oDataSet.Tables[0].TableName="MDSD";
				this.grdToBanDo1.DataSource = m_oProcess.oDataSet.Tables["MDSD"];

				grdToBanDo1.Columns["SH_BD"].HeaderText="Tờ";
				grdToBanDo1.Columns["SH_BD"].Width=65;
				
				grdToBanDo1.Columns["Ma_Thua"].HeaderText="Thửa số";
				grdToBanDo1.Columns["Ma_Thua"].Width=75;
				
				grdToBanDo1.Columns["Ma_MDSD"].HeaderText="MDSD";
				grdToBanDo1.Columns["Ma_MDSD"].Width=105;

				grdToBanDo1.Columns["NguonGocTat"].HeaderText="Nguồn gốc";
				grdToBanDo1.Columns["NguonGocTat"].Width=125;

                grdToBanDo1.Columns["NguonGocDatO"].HeaderText = "NG Đất ở";
                grdToBanDo1.Columns["NguonGocDatO"].Width = 105;

                grdToBanDo1.Columns["Dien_Tich"].HeaderText = "DT";
                grdToBanDo1.Columns["Dien_Tich"].Width = 85;

                grdToBanDo1.Columns["DienTichTho"].HeaderText = "Thổ";
                grdToBanDo1.Columns["DienTichTho"].Width = 85;

                grdToBanDo1.Columns["Ma_Xa"].HeaderText = "Mã xã";
                grdToBanDo1.Columns["Ma_Xa"].Width = 65;

                DataTable tblMDSD = m_oProcess.oDataSet.Tables[0];
                if (tblMDSD.Rows.Count > 0)
				{
					// For example, three rows give "Có 3 thửa cần kiểm tra lại Nguồn gốc sử dụng
					// ".
					this.lbSoSai.Text="Có "+tblMDSD.Rows.Count+" thửa cần kiểm tra lại Nguồn gốc sử dụng ";
				}
				else 
				{
					this.lbSoSai.Text="Không có thửa nào sai Nguồn gốc sử dụng";
				}
			}
			else
			{
				this.lbSoSai.Text="Không có thửa đất nào cần kiểm tra lại Nguồn gốc sử dụng";
			}
		}
        
		private void btnShowRecordList_Click(object sender, System.EventArgs e)
        {
			 // The Cancel button is wired here, so it only re-runs the query.
			 this.LoadData();
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnCancel = new LIS.Components.MyXPButton();
            this.btnUpdate = new LIS.Components.MyXPButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grdToBanDo1 = new System.Windows.Forms.DataGridView();
            this.lbTongHop = new System.Windows.Forms.Label();
            this.lbSoSai = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdToBanDo1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(0, 442);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(755, 8);
            this.panel3.TabIndex = 610;
            // 
            // btnCancel
            // 
            this.btnCancel.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnCancel.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnCancel.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnCancel.Location = new System.Drawing.Point(680, 406);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 26);
            this.btnCancel.TabIndex = 609;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnShowRecordList_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnUpdate.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnUpdate.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnUpdate.Location = new System.Drawing.Point(490, 407);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(164, 26);
            this.btnUpdate.TabIndex = 608;
            this.btnUpdate.Text = "Cập nhật thông tin đã sửa";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.grdToBanDo1);
            this.groupBox2.Location = new System.Drawing.Point(2, 30);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(741, 370);
            this.groupBox2.TabIndex = 607;
            this.groupBox2.TabStop = false;
            // 
            // grdToBanDo1
            // 
            this.grdToBanDo1.AllowUserToAddRows = false;
            this.grdToBanDo1.AllowUserToDeleteRows = false;
            this.grdToBanDo1.BackgroundColor = System.Drawing.SystemColors.HighlightText;
            this.grdToBanDo1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdToBanDo1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.grdToBanDo1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdToBanDo1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdToBanDo1.Location = new System.Drawing.Point(6, 13);
            this.grdToBanDo1.MultiSelect = false;
            this.grdToBanDo1.Name = "dgvThuaDat";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdToBanDo1.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdToBanDo1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.grdToBanDo1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdToBanDo1.Size = new System.Drawing.Size(729, 351);
            this.grdToBanDo1.TabIndex = 47;
            // 
            // lbTongHop
            // 
            this.lbTongHop.AutoSize = true;
            this.lbTongHop.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTongHop.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbTongHop.Location = new System.Drawing.Point(119, 8);
            this.lbTongHop.Name = "label2";
            this.lbTongHop.Size = new System.Drawing.Size(421, 15);
            this.lbTongHop.TabIndex = 606;
            this.lbTongHop.Text = "DANH SÁCH THỬA ĐẤT CẦN KIỂM TRA LẠI NGUỒN GỐC SỬ DỤNG ĐẤT";
            // 
            // lbSoSai
            // 
            this.lbSoSai.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSoSai.Location = new System.Drawing.Point(-1, 406);
            this.lbSoSai.Name = "lbSoSai";
            this.lbSoSai.Size = new System.Drawing.Size(365, 31);
            this.lbSoSai.TabIndex = 611;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(752, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 455);
            this.panel6.TabIndex = 612;
            // 
            // frmKiemTraNguonGoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 459);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.lbSoSai);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lbTongHop);
            this.Name = "frmKiemTraNguonGoc";
            this.Text = "Kiểm tra nguồn gốc sử dụng";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTimKiem_Closing);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdToBanDo1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
        #endregion
	}
}
