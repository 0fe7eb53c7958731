namespace LIS
{
    partial class frmThongTinToBanDoVaThuaDat
    {
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtMaSDD = new System.Windows.Forms.Label();
            this.lblTongDientich = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstSoBD = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSBD = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTSThua = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDTBD = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gridThuaCT = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.badBietDoButton1 = new LIS.Components.MyXPButton();
            this.barLoad = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.gridThuaCT)).BeginInit();
            this.SuspendLayout();
            // panel1: the commune and its totals
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(900, 70);
            this.panel1.Controls.Add(this.lblContent);
            this.panel1.Controls.Add(this.lblTongDientich);
            this.panel1.Controls.Add(this.txtMaSDD);
            this.txtMaSDD.Location = new System.Drawing.Point(6, 4);
            this.txtMaSDD.Size = new System.Drawing.Size(80, 20);
            this.txtMaSDD.Name = "txtMaSDD";
            this.lblTongDientich.Location = new System.Drawing.Point(90, 4);
            this.lblTongDientich.Size = new System.Drawing.Size(800, 20);
            this.lblTongDientich.Name = "lblTongDientich";
            this.lblContent.Location = new System.Drawing.Point(6, 30);
            this.lblContent.Size = new System.Drawing.Size(880, 36);
            this.lblContent.Name = "lblContent";
            // groupBox2: the map sheets
            this.groupBox2.Text = "Tờ bản đồ";
            this.groupBox2.Location = new System.Drawing.Point(6, 76);
            this.groupBox2.Size = new System.Drawing.Size(120, 420);
            this.groupBox2.Controls.Add(this.lstSoBD);
            this.columnHeader1.Text = "Số tờ";
            this.lstSoBD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1 });
            this.lstSoBD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSoBD.FullRowSelect = true;
            this.lstSoBD.HideSelection = false;
            this.lstSoBD.MultiSelect = false;
            this.lstSoBD.View = System.Windows.Forms.View.Details;
            this.lstSoBD.Name = "lstSoBD";
            this.lstSoBD.SelectedIndexChanged += new System.EventHandler(this.lstDSDT_SelectedIndexChanged);
            // groupBox3: the chosen sheet
            this.groupBox3.Text = "Thông tin tờ bản đồ";
            this.groupBox3.Location = new System.Drawing.Point(132, 76);
            this.groupBox3.Size = new System.Drawing.Size(760, 50);
            this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txtSBD, this.label2, this.txtTSThua, this.label3, this.txtDTBD });
            this.label1.Text = "Tờ số";
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.txtSBD.Location = new System.Drawing.Point(60, 18);
            this.txtSBD.Name = "txtSBD";
            this.label2.Text = "Tổng số thửa";
            this.label2.Location = new System.Drawing.Point(180, 20);
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.txtTSThua.Location = new System.Drawing.Point(262, 18);
            this.txtTSThua.Name = "txtTSThua";
            this.label3.Text = "Diện tích";
            this.label3.Location = new System.Drawing.Point(380, 20);
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.txtDTBD.Location = new System.Drawing.Point(442, 18);
            this.txtDTBD.Size = new System.Drawing.Size(150, 20);
            this.txtDTBD.Name = "txtDTBD";
            // groupBox1: the sheet's parcels, edited in place
            this.groupBox1.Text = "Thửa đất";
            this.groupBox1.Location = new System.Drawing.Point(132, 130);
            this.groupBox1.Size = new System.Drawing.Size(760, 366);
            this.groupBox1.Controls.Add(this.gridThuaCT);
            this.gridThuaCT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridThuaCT.Name = "gridThuaCT";
            this.gridThuaCT.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridThuaCT_RowUpdated);
            // panel2: the summary by land use and the bar
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Size = new System.Drawing.Size(900, 40);
            this.panel2.Controls.Add(this.barLoad);
            this.panel2.Controls.Add(this.badBietDoButton1);
            this.badBietDoButton1.Text = "Bảng tổng hợp tờ thửa theo mục đích sử dụng";
            this.badBietDoButton1.Location = new System.Drawing.Point(6, 6);
            this.badBietDoButton1.Size = new System.Drawing.Size(300, 28);
            this.badBietDoButton1.Name = "badBietDoButton1";
            this.badBietDoButton1.Click += new System.EventHandler(this.badBietDoButton1_Click);
            this.barLoad.Location = new System.Drawing.Point(320, 12);
            this.barLoad.Size = new System.Drawing.Size(560, 16);
            this.barLoad.Name = "barLoad";
            // frmThongTinToBanDoVaThuaDat
            this.ClientSize = new System.Drawing.Size(900, 540);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "frmThongTinToBanDoVaThuaDat";
            this.Text = "Thông tin tờ bản đồ và thửa đất";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmThongTinToaDo_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridThuaCT)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
