/*
 * Lists owners in the current commune whose recorded user type abbreviation differs from the
 * reference user type for the land-use purpose of one of their parcels. Only a fixed set of
 * purpose codes is checked, and the user can tick rows to rewrite those owners' type code.
 * loaddata runs the query through the shared ProcessData and passes its first table, with the list
 * view, to A.CommonFunction.fillDataGrid. btnUpdate_Click walks the ticked rows, using ToMa_DTSD
 * to turn each row's reference abbreviation into a code, issues the update, then reloads.
 */
namespace LIS
{
    using LIS.Components;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmSaiDoiTuongSDQL : Form
    {
        private ProcessData oData;
        private string strSQL;
        /// <summary>
        /// Used both for the update statement and for ToMa_DTSD's lookup query.
        /// </summary>
        private string strSQL1;
        /// <summary>
        /// Instance returned by JustOnly; null means no form is currently open.
        /// </summary>
        public static frmSaiDoiTuongSDQL fForm = null;
        private GroupBox groupBox1;
        private Label label2;
        private ListView lvwThuaDat;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private Panel panel1;
        private Label label1;
        private MyXPButton btnUpdate;
        private MyXPButton btnCancel;
        private Panel panel6;
        private IContainer components = null;

        public frmSaiDoiTuongSDQL()
        {
            this.InitializeComponent();
            // oData must exist before loaddata runs its query through it.
            this.oData = new ProcessData();
            this.loaddata();
        }

        public static frmSaiDoiTuongSDQL JustOnly()
        {
            // FormClosing sets this back to null, so a closed form is replaced by a new one rather
            // than returned.
            if (fForm == null)
            {
                fForm = new frmSaiDoiTuongSDQL();
            }
            return fForm;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Rebuilds the list from the database, dropping every tick without writing anything.
            this.loaddata();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            int count = this.lvwThuaDat.Items.Count;
            for (int i = 0; i < count; i++)
            {
                if (this.lvwThuaDat.Items[i].Checked)
                {
                    // SubItems follow column order, not DisplayIndex, so index 2 is the reference
                    // DTSDQL column even though it is shown seventh. Index 7 is the zero-width
                    // MCSD column, matching the query's eighth field, a.Ma_CSD. ToMa_DTSD sets
                    // strSQL1 itself, but this assignment runs after it returns and overwrites it.
                    // If no DTSD row matches, an empty code is written.
                    this.strSQL1 = "Update ChuSD set Ma_DTSD = '" + this.ToMa_DTSD(this.lvwThuaDat.Items[i].SubItems[2].Text).Replace("'", "''") + "' ";
                    // The owner is matched by code within the current commune, so ticking several
                    // parcels of one owner repeats the same update. Doubling single quotes keeps
                    // each value inside its SQL literal.
                    this.strSQL1 = this.strSQL1 + " Where Ma_CSD = '" + this.lvwThuaDat.Items[i].SubItems[7].Text.Replace("'", "''") + "' and Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
                    this.oData.DoSQL(this.strSQL1);
                }
            }
            MessageBox.Show("Đã cập nhật xong những thửa sai đối tượng sử dụng, quản lý đất !", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // When the lookup found a code, updated owners now match and drop out of the reloaded
            // list.
            this.loaddata();
        }

        private void frmXemNHDT_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The MCSD column is added last with width 0, so it carries the owner code without being
        /// seen.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSaiDoiTuongSDQL));
            this.groupBox1 = new GroupBox();
            this.lvwThuaDat = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.btnUpdate = new MyXPButton();
            this.btnCancel = new MyXPButton();
            this.panel6 = new Panel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.lvwThuaDat);
            this.groupBox1.Location = new Point(5, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(715, 380);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.lvwThuaDat.Activation = ItemActivation.OneClick;
            this.lvwThuaDat.CheckBoxes = true;
            this.lvwThuaDat.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader5, this.columnHeader3, this.columnHeader4, this.columnHeader6, this.columnHeader7, this.columnHeader8 });
            this.lvwThuaDat.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lvwThuaDat.FullRowSelect = true;
            this.lvwThuaDat.GridLines = true;
            this.lvwThuaDat.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvwThuaDat.HideSelection = false;
            this.lvwThuaDat.HoverSelection = true;
            this.lvwThuaDat.ImeMode = ImeMode.NoControl;
            this.lvwThuaDat.Location = new Point(8, 12);
            this.lvwThuaDat.Name = "lvwThuaDat";
            this.lvwThuaDat.Size = new Size(0x2bb, 350);
            this.lvwThuaDat.TabIndex = 0x4d;
            this.lvwThuaDat.UseCompatibleStateImageBehavior = false;
            this.lvwThuaDat.View = View.Details;
            this.columnHeader1.Text = "Chủ sử dụng, quản lý";
            this.columnHeader1.TextAlign = HorizontalAlignment.Center;
            this.columnHeader1.Width = 150;
            this.columnHeader2.Text = "DTSD";
            this.columnHeader2.TextAlign = HorizontalAlignment.Center;
            this.columnHeader2.Width = 0x3b;
            this.columnHeader5.DisplayIndex = 6;
            this.columnHeader5.Text = "DTSDQL tham khảo";
            this.columnHeader5.TextAlign = HorizontalAlignment.Center;
            this.columnHeader5.Width = 120;
            this.columnHeader3.DisplayIndex = 2;
            this.columnHeader3.Text = "Tờ BĐ";
            this.columnHeader3.TextAlign = HorizontalAlignment.Center;
            this.columnHeader3.Width = 80;
            this.columnHeader4.DisplayIndex = 3;
            this.columnHeader4.Text = "Thửa số";
            this.columnHeader4.TextAlign = HorizontalAlignment.Right;
            this.columnHeader4.Width = 0x4b;
            this.columnHeader6.DisplayIndex = 4;
            this.columnHeader6.Text = "Diện tích";
            this.columnHeader6.TextAlign = HorizontalAlignment.Right;
            this.columnHeader6.Width = 80;
            this.columnHeader7.DisplayIndex = 5;
            this.columnHeader7.Text = "Mục đích SD";
            this.columnHeader7.TextAlign = HorizontalAlignment.Center;
            this.columnHeader7.Width = 90;
            this.columnHeader8.Text = "MCSD";
            this.columnHeader8.Width = 0;
            this.label2.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.ForeColor = SystemColors.HotTrack;
            this.label2.Location = new Point(0x4d, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(520, 15);
            this.label2.TabIndex = 0x1d0;
            this.label2.Text = "DANH SÁCH CHỦ CẦN XEM LẠI ĐỐI TƯỢNG SỬ DỤNG, QUẢN LÝ ĐẤT";
            this.label2.TextAlign = ContentAlignment.TopCenter;
            this.panel1.BackColor = Color.SteelBlue;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnUpdate);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new Point(-4, 0x191);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x2d5, 100);
            this.panel1.TabIndex = 0x1d1;
            this.label1.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0x12, 0x23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2bb, 0x47);
            this.label1.TabIndex = 0x1f6;
            this.label1.Text = resources.GetString("label1.Text");
            this.btnUpdate.AdjustImageLocation = new Point(0, 0);
            this.btnUpdate.BtnShape = emunType.BtnShape.Rectangle;
            this.btnUpdate.BtnStyle = emunType.XPStyle.Default;
            this.btnUpdate.Location = new Point(0x1cf, 6);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(0x95, 0x1a);
            this.btnUpdate.TabIndex = 0x1d3;
            this.btnUpdate.Text = "Cập nhật thông tin";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnCancel.AdjustImageLocation = new Point(0, 0);
            this.btnCancel.BtnShape = emunType.BtnShape.Rectangle;
            this.btnCancel.BtnStyle = emunType.XPStyle.Default;
            this.btnCancel.Location = new Point(0x286, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x49, 0x1a);
            this.btnCancel.TabIndex = 0x1d4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.panel6.BackColor = Color.SteelBlue;
            this.panel6.Location = new Point(0x2d1, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(3, 0x1f7);
            this.panel6.TabIndex = 0x25c;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2d4, 500);
            base.Controls.Add(this.panel6);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.groupBox1);
            base.Name = "frmSaiDoiTuongSDQL";
            this.Text = "Danh sách các chủ  cần xem lại đối tượng sử dụng, quản lý đất";
            base.FormClosing += new FormClosingEventHandler(this.frmXemNHDT_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void loaddata()
        {
            this.strSQL = "select Ho_CSD & ' ' & Ten_CSD, VietTat, DoiTuongSDQL, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, a.Ma_CSD ";
            this.strSQL += " FROM ChuSD AS a, ThuaDat AS b, LoaiDat AS c, DTSD AS d ";
            // Joins owner to parcel by owner code and commune, parcel purpose to LoaiDat, and
            // owner type to DTSD. Only rows where the owner's VietTat differs from the purpose's
            // expected DoiTuongSDQL are kept.
            this.strSQL += "WHERE (a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_MDSD = c.MDSuDung and a.Ma_DTSD = d.Ma_DTSD  and VietTat <> DoiTuongSDQL ) and ";
            this.strSQL += "     (Ma_MDSD = 'TSC' ";
            this.strSQL += " or Ma_MDSD = 'TSK' or Ma_MDSD = 'CQP' or Ma_MDSD = 'CAN' ";
            this.strSQL += " or Ma_MDSD = 'SKK' or Ma_MDSD = 'DNL' or Ma_MDSD = 'DXH' or Ma_MDSD = 'DDT'";
            this.strSQL += " or Ma_MDSD = 'DBV' or Ma_MDSD = 'DTT' or Ma_MDSD = 'DKH' or Ma_MDSD = 'DRA' ";
            this.strSQL += " or Ma_MDSD = 'RPN' or Ma_MDSD = 'RPT' or Ma_MDSD = 'RPK' or Ma_MDSD = 'RPM' ";
            this.strSQL += " or Ma_MDSD = 'RDN' or Ma_MDSD = 'RDT' or Ma_MDSD = 'RDK'  or Ma_MDSD = 'RDM' ";
            this.strSQL += " or Ma_MDSD = 'TON' ";
            this.strSQL += " or Ma_MDSD = 'TIN' or Ma_MDSD = 'TON*LNC*' or Ma_MDSD = 'TON*LNQ*' ";
            this.strSQL += " or Ma_MDSD = 'TON*LNK*' or Ma_MDSD = 'TON*BHK*' or Ma_MDSD = 'TON*NHK*' ";
            this.strSQL += " or Ma_MDSD = 'ONT*TON*' or Ma_MDSD = 'ONT*TIN*'";
            this.strSQL += " or Ma_MDSD = 'ODT*TON*' or Ma_MDSD = 'ODT*TIN*'";
            this.strSQL += " or Ma_MDSD = 'SKC' ";
            this.strSQL += " or Ma_MDSD = 'SKX' or Ma_MDSD = 'SKS'";
            this.strSQL += " or Ma_MDSD = 'DGD' ";
            this.strSQL += " or Ma_MDSD = 'DYT' or Ma_MDSD = 'DVH' or Ma_MDSD = 'DCH' ";
            this.strSQL += " or Ma_MDSD = 'DGT' ";
            this.strSQL += " or Ma_MDSD = 'DTL' or Ma_MDSD = 'BCS' or Ma_MDSD = 'NCS' or Ma_MDSD = 'DCS'";
            this.strSQL += " or Ma_MDSD = 'MVT' or Ma_MDSD = 'MVR' or Ma_MDSD = 'MVK' ";
            this.strSQL += " or Ma_MDSD = 'SON' or Ma_MDSD = 'MNC' or Ma_MDSD = 'NTD' )";
            // Restricts owners to GlobalDefining.strMaXa; a null value becomes an empty literal.
            this.strSQL = this.strSQL + " and a.Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "' ";
            this.strSQL += " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            this.strSQL += " , SH_BD, Ma_Thua ";
            this.oData.ConnectDB(this.strSQL);
            // Cleared first so a reload replaces the previous rows instead of adding to them.
            this.lvwThuaDat.Items.Clear();
            A.CommonFunction oLoader = new A.CommonFunction();
            oLoader.fillDataGrid(this.lvwThuaDat, this.oData.oDataSet.Tables[0]);
        }

        /// <summary>
        /// Returns Ma_DTSD from the first DTSD row whose VietTat equals the trimmed abbreviation.
        /// Returns an empty string when the query yields no table or no rows.
        /// </summary>
        private string ToMa_DTSD(string cVietTat)
        {
            string str = "";
            this.strSQL1 = "Select Ma_DTSD  From DTSD  Where  VietTat = '" + cVietTat.Trim().Replace("'", "''") + "'";
            this.oData.ConnectDB(this.strSQL1);
            if (this.oData.oDataSet.Tables.Count > 0)
            {
                DataTable table = this.oData.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    DataRow row = table.Rows[0];
                    str = row["Ma_DTSD"].ToString();
                }
            }
            return str;
        }
    }
}
