using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    // The built copy is .cs (constructor, import), .2 (the import routine) and .8 (sheet preview,
    // file check, folder choice); .3-.7 and .9 are other versions and stay out of the build.
    public partial class frmImportThongTinHoSoQuet : Form
    {
        // .8 and .2 name the controls and data of .cs otherwise; these members join them.
        private TextBox txtFileExcel { get { return textBox1; } }
        private DataGridView dgvXemExcel { get { return dataGridView1; } }
        private DataTable dtDuLieuExcel { get { return dtThongTinStt; } set { dtThongTinStt = value; } }
        private DataTable dt { get { return dtThongTinStt; } }
        private FolderBrowserDialog fbdChonThuMuc { get { return folderBrowserDialog1; } }
        private TextBox txtThuMucHoSoQuet { get { return txtLink; } }
        private ProgressBar prbThucHien { get { return progressBar1; } }
        private ProgressBar prgbHoso { get { return progressBar1; } }
        private RadioButton chkCoThuMucCon { get { return chkDK; } }
        private RadioButton rdobxHosoPath { get { return chkDK; } }
        private RadioButton chkKhongThuMucCon { get { return rbChuaXacDinh; } }
        private RadioButton rbThuMucSoPhatHanh { get { return rbSoHieu; } }
        private RadioButton rdobxmachinevien { get { return rbSoHieu; } }
        private GroupBox grpTenThuMucCon { get { return groupBox2; } }
        private System.ComponentModel.IContainer componentContainer { get { return components; } }
        private LIS.Components.ProcessData oProcessDB { get { return ProcessData; } }
        private LIS.Components.ProcessData p { get { return ProcessData; } }
        private string strQuery { get { return strSQL; } set { strSQL = value; } }
        private string sTenDiaPhuong { get { return lblHuyen.Text; } }

        // The three import variants of the Load are one routine in this version (.2 ExpFile): it
        // reads sheet and parcel from columns C/D and files from E-J, and follows the sub-folder
        // options itself.
        private int ChuyenThongTinHSQ_all() { return ExpFile(); }
        private int ChuyenTThongTinGiayChungNhanMau01_03_91() { return ExpFile(); }
        private int ChuyenTThongTinHSQBaoTonFile() { return ExpFile(); }

        /// <summary>
        /// Gives each parcel of the commune that has no owner row a placeholder owner ('.' '.'), so
        /// that the import, which joins ChuSD and ThuaDat, finds it.
        /// </summary>
        private void UpdateOwner()
        {
            ProcessData.OpenConnect();
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("Insert into CHUSD(Ma_Xa, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD, CHUHO, DN, VoChong) Select Distinct Ma_Xa, '.', '.', Ma_CSD, '1', True, False, True From ThuaDat Where Ma_Xa = ? and Ma_CSD not in (Select Ma_CSD From CHUSD Where Ma_Xa = ?)", ProcessData.oConnect);
            cmd.Parameters.AddWithValue("?", GlobalDefining.strMaXa ?? "");
            cmd.Parameters.AddWithValue("?", GlobalDefining.strMaXa ?? "");
            cmd.ExecuteNonQuery();
            ProcessData.oConnect.Close();
        }

        /// <summary>The number that the scan-file name keeps of a barcode: its digits without leading zeros.</summary>
        private string Create_Barcode_String(string strMaVach)
        {
            long l;
            return long.TryParse(strMaVach.Trim(), out l) ? l.ToString() : strMaVach.Trim();
        }

        /// <summary>Picks the workbook and previews the chosen sheet in the grid.</summary>
        private void myXPButton1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel files | *.xls;*.xlsx";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = dlg.FileName;
                btnSelectTable_Click();
            }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            folderBrowserDialog1 = new FolderBrowserDialog();
            int y = 50;
            Label[] notes = { label1 = new Label(), label2 = new Label(), label3 = new Label(), label4 = new Label(), label5 = new Label(), label6 = new Label(),
                label7 = new Label(), label8 = new Label(), label9 = new Label(), label10 = new Label(), label11 = new Label(), label12 = new Label(),
                label13 = new Label(), label14 = new Label(), label15 = new Label(), label16 = new Label(), label17 = new Label(), label18 = new Label() };
            string[] texts = { "File Excel tên file Hồ sơ quét", "Cột C: Tờ bản đồ", "Cột D: Thửa đất số", "Cột E: Tên file quét Giấy chứng nhận",
                "Cột F: Tên file quét Giấy tờ ", "Cột G: Tên file quét 3", "Thư mục (Folder) \"Set at Home dir\" phần mềm FileZilla  (lưu hồ sơ quét)",
                "File Excel tên file Hồ sơ quét phải có các cột như sau  (các cột từ E, . . ., J cột nào không có dữ liệu thì để trống)", "Chú ý:",
                "Cột A: Số thứ tự (F1)", "Cột H: Tên file quét 4", "Cột  I:  Tên file quét 5", "Cột  J: Tên file quét 6",
                "Thư mục chứa file Hồ sơ quét nên đặt là: Tên Huyện (quận)\\Mã xã   ",
                "Ví dụ:      D:\\DamDoi\\32155 thì vào phần mềm FileZilla  chọn \"Set at Home dir\" là \"D\\DamDoi\"",
                "File quét (của tờ 1 thửa số 8) lưu trong thư mục ví dụ như: D:\\DamDoi\\32155\\1-8\\32155-GCN-AB013689.pdf",
                "Hoặc cách lưu khác (Không có thư mục con) như: D:\\DamDoi\\32155\\32155-1-8-AB013689.pdf", "Tên file quét không được dài quá 50 ký tự." };
            lblHuyen = new Label { Font = new Font("Times New Roman", 12f, FontStyle.Bold), ForeColor = Color.SteelBlue, Bounds = new Rectangle(0, 0, 700, 40), TextAlign = ContentAlignment.MiddleCenter };
            panel1 = new Panel { BackColor = Color.SteelBlue, Bounds = new Rectangle(0, 42, 700, 6) };
            label7.Bounds = new Rectangle(5, y + 4, 220, 30);
            txtLink = new TextBox { Bounds = new Rectangle(230, y + 8, 300, 20) };
            myXPButton3 = new MyXPButton { Text = "Mở chọn thư mục ", Bounds = new Rectangle(540, y + 6, 150, 24) };
            label1.Bounds = new Rectangle(5, y + 42, 220, 20);
            textBox1 = new TextBox { Bounds = new Rectangle(230, y + 40, 300, 20) };
            myXPButton1 = new MyXPButton { Text = "Chọn file excel", Bounds = new Rectangle(540, y + 38, 150, 24) };
            groupBox1 = new GroupBox { Text = "Thư mục con", Bounds = new Rectangle(5, y + 70, 220, 70) };
            chkDK = new RadioButton { Text = "Có thư mục con", Bounds = new Rectangle(8, 18, 200, 20), Checked = true };
            rbChuaXacDinh = new RadioButton { Text = "Không có thư mục con", Bounds = new Rectangle(8, 42, 200, 20) };
            groupBox1.Controls.AddRange(new Control[] { chkDK, rbChuaXacDinh });
            groupBox2 = new GroupBox { Text = "Tên thư mục con", Bounds = new Rectangle(230, y + 70, 220, 70) };
            rbSoTo = new RadioButton { Text = "Thư mục con: Tờ-Thửa", Bounds = new Rectangle(8, 18, 200, 20), Checked = true };
            rbSoHieu = new RadioButton { Text = "Thư mục con: Số phát hành ", Bounds = new Rectangle(8, 42, 200, 20) };
            groupBox2.Controls.AddRange(new Control[] { rbSoTo, rbSoHieu });
            checkBox1 = new CheckBox { Text = "Font File Excel là Unicode", Bounds = new Rectangle(460, y + 80, 200, 20) };
            linkLabel1 = new LinkLabel { Text = "Xem file mẫu", Bounds = new Rectangle(460, y + 110, 100, 20) };
            dataGridView1 = new DataGridView { Bounds = new Rectangle(5, y + 145, 690, 220), ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize };
            progressBar1 = new ProgressBar { Bounds = new Rectangle(0, y + 370, 700, 10) };
            panel2 = new Panel { Bounds = new Rectangle(0, y + 382, 700, 34) };
            myXPButton2 = new MyXPButton { Text = "Kiểm tra file  ", Bounds = new Rectangle(180, 4, 150, 26) };
            myXPButton4 = new MyXPButton { Text = "Lấy thông tin Hồ sơ quét từ file excel vào phần mềm", Bounds = new Rectangle(340, 4, 350, 26) };
            panel2.Controls.AddRange(new Control[] { myXPButton2, myXPButton4 });
            panel3 = new Panel { BackColor = Color.SteelBlue, Bounds = new Rectangle(0, y + 420, 700, 150) };
            for (int i = 0; i < notes.Length; i++)
            {
                if (i == 0 || i == 6) continue;
                notes[i].AutoSize = true;
                notes[i].ForeColor = Color.White;
                panel3.Controls.Add(notes[i]);
            }
            for (int i = 0; i < notes.Length; i++) notes[i].Text = texts[i];
            int[] order = { 8, 7, 9, 1, 2, 3, 4, 5, 10, 11, 12, 13, 14, 15, 16, 17 };
            for (int i = 0; i < order.Length; i++) notes[order[i]].Location = new Point(i < 8 || i > 11 ? 5 : 360, 4 + 16 * (i < 8 ? i : i < 12 ? i - 7 : i - 4));
            myXPButton1.Click += new EventHandler(myXPButton1_Click);
            myXPButton2.Click += new EventHandler(btnCheckDataExcel_Click);
            myXPButton3.Click += new EventHandler(btnBrowse_Click);
            myXPButton4.Click += new EventHandler(frmImportThongTinHoSoQuet_Load);
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            chkDK.CheckedChanged += new EventHandler(rdSoHieuNhieuHoSo_CheckedChanged);
            rbChuaXacDinh.CheckedChanged += new EventHandler(rdSoHieuMotHoSo_CheckedChanged);
            dataGridView1.CellContentClick += new DataGridViewCellEventHandler(dataGridView1_CellContentClick);
            FormClosing += new FormClosingEventHandler(frmImportThongTinHoSoQuet_FormClosing);
            Controls.AddRange(new Control[] { lblHuyen, panel1, label7, txtLink, myXPButton3, label1, textBox1, myXPButton1, groupBox1, groupBox2, checkBox1, linkLabel1, dataGridView1, progressBar1, panel2, panel3 });
            ClientSize = new Size(700, 620);
            Text = "Cập nhật thông tin Hồ sơ quét từ file Excel";
        }
    }
}
