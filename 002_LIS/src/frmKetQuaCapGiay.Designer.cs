namespace LIS
{
    partial class frmKetQuaCapGiay
    {
        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTenXN = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnCapGiay = new LIS.Components.MyXPButton();
            this.pgBarCapGiay = new System.Windows.Forms.ProgressBar();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnDong = new LIS.Components.MyXPButton();
            this.pnlTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // pnlTop
            this.pnlTop.Controls.Add(this.lblTenXN);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(480, 50);
            // lblTenXN
            this.lblTenXN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTenXN.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.lblTenXN.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTenXN.Name = "lblTenXN";
            this.lblTenXN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // pnlMain
            this.pnlMain.Controls.Add(this.pgBarCapGiay);
            this.pnlMain.Controls.Add(this.btnCapGiay);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            // btnCapGiay
            this.btnCapGiay.Location = new System.Drawing.Point(90, 30);
            this.btnCapGiay.Name = "btnCapGiay";
            this.btnCapGiay.Size = new System.Drawing.Size(300, 28);
            this.btnCapGiay.Text = "Tạo danh sách kết quả cấp giấy chứng nhận";
            this.btnCapGiay.Click += new System.EventHandler(this.btnCapGiay_Click);
            // pgBarCapGiay
            this.pgBarCapGiay.Location = new System.Drawing.Point(90, 70);
            this.pgBarCapGiay.Name = "pgBarCapGiay";
            this.pgBarCapGiay.Size = new System.Drawing.Size(300, 16);
            // pnlBottom
            this.pnlBottom.Controls.Add(this.btnDong);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(480, 40);
            // btnDong
            this.btnDong.Location = new System.Drawing.Point(390, 6);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(80, 28);
            this.btnDong.Text = "Đóng";
            // frmKetQuaCapGiay
            this.ClientSize = new System.Drawing.Size(480, 220);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "frmKetQuaCapGiay";
            this.Text = "Kết quả cấp giấy chứng nhận";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKetQuaCapGiay_FormClosing);
            this.pnlTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
