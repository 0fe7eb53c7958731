namespace LIS
{
    public partial class frmLayThongTinTuExcel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnOpenFileDlg;
        private System.Windows.Forms.CheckBox cbUnicode;
        private System.Windows.Forms.Button btnLayThongTin;
        private System.Windows.Forms.ProgressBar progBar;
        private System.Windows.Forms.DataGridView dataGridView1;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnOpenFileDlg = new System.Windows.Forms.Button();
            this.cbUnicode = new System.Windows.Forms.CheckBox();
            this.btnLayThongTin = new System.Windows.Forms.Button();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblFileName);
            this.panel1.Controls.Add(this.txtFileName);
            this.panel1.Controls.Add(this.btnOpenFileDlg);
            this.panel1.Controls.Add(this.cbUnicode);
            this.panel1.Controls.Add(this.btnLayThongTin);
            this.panel1.Controls.Add(this.progBar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(900, 90);
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(8, 12);
            this.lblFileName.Text = "File";
            this.txtFileName.Location = new System.Drawing.Point(40, 9);
            this.txtFileName.Size = new System.Drawing.Size(560, 20);
            this.btnOpenFileDlg.Location = new System.Drawing.Point(610, 7);
            this.btnOpenFileDlg.Size = new System.Drawing.Size(130, 24);
            this.btnOpenFileDlg.Text = "Chọn file excel";
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
            this.cbUnicode.AutoSize = true;
            this.cbUnicode.Checked = true;
            this.cbUnicode.Location = new System.Drawing.Point(40, 40);
            this.cbUnicode.Text = "Font File Excel là Unicode";
            this.btnLayThongTin.Location = new System.Drawing.Point(610, 36);
            this.btnLayThongTin.Size = new System.Drawing.Size(280, 24);
            this.btnLayThongTin.Text = "Lấy thông tin từ file Excel vào phần mềm";
            this.btnLayThongTin.Click += new System.EventHandler(this.btnLayThongTin_Click);
            this.progBar.Location = new System.Drawing.Point(8, 68);
            this.progBar.Size = new System.Drawing.Size(882, 14);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.ReadOnly = true;
            // 
            // frmLayThongTinTuExcel
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = "frmLayThongTinTuExcel";
            this.Text = "Lấy thông tin từ Excel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLayThongTinTuExcel_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
