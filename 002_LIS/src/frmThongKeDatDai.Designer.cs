namespace LIS
{
    partial class frmThongKeDatDai
    {
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_zTongDT = new System.Windows.Forms.Label();
            this.lb_kiemtra = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rdbThongKe = new System.Windows.Forms.RadioButton();
            this.rdbKiemKe = new System.Windows.Forms.RadioButton();
            this.chkKhongThongKe = new System.Windows.Forms.CheckBox();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnThongKe = new LIS.Components.MyXPButton();
            this.btnXemBaoCao = new LIS.Components.MyXPButton();
            this.btnThoat = new LIS.Components.MyXPButton();
            this.SuspendLayout();
            // panel1: title and version
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(560, 50);
            this.panel1.Controls.Add(this.lbl_Version);
            this.panel1.Controls.Add(this.label1);
            this.label1.Text = "Thống kê, kiểm kê đất đai";
            this.label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Location = new System.Drawing.Point(6, 4);
            this.label1.Size = new System.Drawing.Size(400, 22);
            this.lbl_Version.Location = new System.Drawing.Point(6, 28);
            this.lbl_Version.Size = new System.Drawing.Size(400, 18);
            this.lbl_Version.Name = "lbl_Version";
            // panel2: the commune's totals and the options
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] { this.lbl_zTongDT, this.lb_kiemtra, this.label2, this.rdbThongKe, this.rdbKiemKe, this.chkKhongThongKe, this.pb });
            this.lbl_zTongDT.Location = new System.Drawing.Point(6, 6);
            this.lbl_zTongDT.Size = new System.Drawing.Size(540, 20);
            this.lbl_zTongDT.Name = "lbl_zTongDT";
            this.lb_kiemtra.Location = new System.Drawing.Point(6, 30);
            this.lb_kiemtra.Size = new System.Drawing.Size(540, 48);
            this.lb_kiemtra.ForeColor = System.Drawing.Color.Red;
            this.lb_kiemtra.Name = "lb_kiemtra";
            this.label2.Text = "Loại báo cáo";
            this.label2.Location = new System.Drawing.Point(6, 84);
            this.label2.Size = new System.Drawing.Size(90, 20);
            this.rdbThongKe.Text = "Thống kê";
            this.rdbThongKe.Checked = true;
            this.rdbThongKe.Location = new System.Drawing.Point(100, 82);
            this.rdbThongKe.Name = "rdbThongKe";
            this.rdbKiemKe.Text = "Kiểm kê";
            this.rdbKiemKe.Location = new System.Drawing.Point(220, 82);
            this.rdbKiemKe.Name = "rdbKiemKe";
            this.chkKhongThongKe.Text = "Không thống kê";
            this.chkKhongThongKe.Location = new System.Drawing.Point(340, 82);
            this.chkKhongThongKe.Size = new System.Drawing.Size(150, 20);
            this.chkKhongThongKe.Name = "chkKhongThongKe";
            this.pb.Location = new System.Drawing.Point(6, 112);
            this.pb.Size = new System.Drawing.Size(540, 14);
            this.pb.Name = "pb";
            // panel3: the buttons
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Size = new System.Drawing.Size(560, 40);
            this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnThongKe, this.btnXemBaoCao, this.btnThoat });
            this.btnThongKe.Text = "Thống kê đất đai";
            this.btnThongKe.Location = new System.Drawing.Point(6, 6);
            this.btnThongKe.Size = new System.Drawing.Size(170, 28);
            this.btnThongKe.Name = "btnThongKe";
            this.btnThongKe.Click += new System.EventHandler(this.btnTao_Click);
            this.btnXemBaoCao.Text = "Xem báo cáo";
            this.btnXemBaoCao.Location = new System.Drawing.Point(186, 6);
            this.btnXemBaoCao.Size = new System.Drawing.Size(170, 28);
            this.btnXemBaoCao.Name = "btnXemBaoCao";
            this.btnThoat.Text = "Thoát";
            this.btnThoat.Location = new System.Drawing.Point(366, 6);
            this.btnThoat.Size = new System.Drawing.Size(170, 28);
            this.btnThoat.Name = "btnThoat";
            // frmThongKeDatDai
            this.ClientSize = new System.Drawing.Size(560, 230);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "frmThongKeDatDai";
            this.Text = "Thống kê đất đai";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Close_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
