/*
 * Lets the user open a previously generated public-listing spreadsheet for the current commune
 * code, and builds the form's controls and layout. The open button picks a file name from the form
 * checkboxes and the household checkbox. It launches the file from a folder named after the
 * commune code under the startup path. The Mẫu 4 and Mẫu 5 checkboxes clear the other form
 * checkboxes when ticked.
 */
using LIS.Components;
using static LIS.Components.emunType;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LIS
{
    public partial class frmDanhSachCongKhaiDDKCG : Form
    {
        private MyXPButton btnOpenDanhSach;
        private IContainer componentContainer;
        private RadioButton optLoaiBienDong;
        private RadioButton optLoaiCapDoi;
        private RadioButton optLoaiCapMoi;
        private RadioButton optLoaiTatCa;
        private Panel pnlVienTren;
        private ProgressBar prbThucHien;
        private Label lblTieuDeForm;
        private CheckBox chkDoiTuongHoGiaDinh;
        private CheckBox chkDoiTuongToChuc;
        private CheckBox chkNguonGocDayDu;
        private CheckBox chkNguonGocVietTat;
        private CheckBox chkMauSo3;
        private CheckBox chkMauSo2;
        private CheckBox chkMauSo1;
        private Panel pnlVienDuoi;
        private Panel pnlVienPhai;
        private CheckBox chkMauSo5;
        private CheckBox chkMauSo6;
        private MyXPButton btnTaoDanhSachCongKhai;
        private ImageList cc4525e5b2c73f21de5f1f1c7244c9983;
        private GroupBox grpTuyChon;
        private RadioButton optXepTheoVan;
        private RadioButton optXepTheoToThua;

        /// <summary>
        /// Checks the form checkboxes in a fixed order: Mẫu 06/ĐK (chkMauSo1), then Mẫu 2
        /// (chkMauSo3), then Mẫu 4 (chkMauSo5), then Mẫu 5 (chkMauSo6). The first ticked one wins.
        /// Within each branch, the household checkbox chooses the household file; otherwise the
        /// organization file is used, whatever chkDoiTuongToChuc says.
        /// </summary>
        private void btnOpenDanhSach_Click(object sender, EventArgs e)
        {
            string text = "";
            if (chkMauSo1.Checked)
            {
                if (chkDoiTuongHoGiaDinh.Checked)
                {
                    text = GlobalDefining.strMaXa + "CongKhaiDDK6.xls";
                }
                else
                {
                    text = GlobalDefining.strMaXa + "CongKhaiToChucDDK6.xls";
                }
            }
            else if (chkMauSo3.Checked)
            {
                if (chkDoiTuongHoGiaDinh.Checked)
                {
                    text = GlobalDefining.strMaXa + "DSDuDieuKien2.xls";
                }
                else
                {
                    text = GlobalDefining.strMaXa + "ToChucDuDieuKien2.xls";
                }
            }
            else if (chkMauSo5.Checked)
            {
                if (chkDoiTuongHoGiaDinh.Checked)
                {
                    text = GlobalDefining.strMaXa + "DSDuDieuKien5.xls";
                }
                else
                {
                    text = GlobalDefining.strMaXa + "ToChucDuDieuKien5.xls";
                }
            }
            else if (chkMauSo6.Checked)
            {
                if (chkDoiTuongHoGiaDinh.Checked)
                {
                    text = GlobalDefining.strMaXa + "DSDuDieuKien7.xls";
                }
                else
                {
                    text = GlobalDefining.strMaXa + "ToChucDuDieuKien7.xls";
                }
            }
            else if (chkDoiTuongHoGiaDinh.Checked)
            {
                // This branch is reached when Mẫu 3 (chkMauSo2) is ticked or no form checkbox is
                // ticked at all.
                text = GlobalDefining.strMaXa + "DSDuDieuKien3.xls";
            }
            else
            {
                text = GlobalDefining.strMaXa + "ToChucDuDieuKien3.xls";
            }
            // Both the folder and the file name start with strMaXa. For example, with strMaXa
            // 12345 and the defaults Mẫu 06/ĐK plus household, the path is
            // StartupPath\12345\12345CongKhaiDDK6.xls.
            FileInfo fileInfo = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + text);
            if (fileInfo.Exists)
            {
                Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + text);
            }
            else
            {
                // A missing file only produces a prompt to create the list first; nothing is
                // generated here.
                MessageBox.Show("vui lòng tạo danh sách công khai !", GlobalDefining.messCaption);
            }
        }

        /// <summary>
        /// Acts only when the box becomes ticked. Unticking Mẫu 4 leaves no form selected, which
        /// the open handler maps to the fallback files.
        /// </summary>
        private void chkMau5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMauSo5.Checked)
            {
                chkMauSo1.Checked = false;
                chkMauSo2.Checked = false;
                chkMauSo3.Checked = false;
                chkMauSo6.Checked = false;
            }
        }

        private void chkMau6_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMauSo6.Checked)
            {
                chkMauSo1.Checked = false;
                chkMauSo2.Checked = false;
                chkMauSo3.Checked = false;
                chkMauSo5.Checked = false;
            }
        }

        private void frmDanhSachCongKhaiDDKCG_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// componentContainer owns the ImageList created with it, so disposing the container also
        /// releases that list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && componentContainer != null)
            {
                componentContainer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The opt* type radios sit directly on the form, while the two sort radios sit inside
        /// grpTuyChon. Because WinForms groups radio buttons by parent, these form two independent
        /// choices. Their defaults are Tất cả and sorting by owner name.
        /// </summary>
        private void InitializeComponent()
        {
            componentContainer = new Container();
            optLoaiBienDong = new RadioButton();
            optLoaiCapDoi = new RadioButton();
            optLoaiCapMoi = new RadioButton();
            optLoaiTatCa = new RadioButton();
            pnlVienTren = new Panel();
            prbThucHien = new ProgressBar();
            lblTieuDeForm = new Label();
            chkDoiTuongHoGiaDinh = new CheckBox();
            chkDoiTuongToChuc = new CheckBox();
            chkNguonGocDayDu = new CheckBox();
            chkNguonGocVietTat = new CheckBox();
            chkMauSo3 = new CheckBox();
            chkMauSo2 = new CheckBox();
            chkMauSo1 = new CheckBox();
            pnlVienDuoi = new Panel();
            pnlVienPhai = new Panel();
            chkMauSo5 = new CheckBox();
            chkMauSo6 = new CheckBox();
            btnOpenDanhSach = new MyXPButton();
            btnTaoDanhSachCongKhai = new MyXPButton();
            cc4525e5b2c73f21de5f1f1c7244c9983 = new ImageList(componentContainer);
            grpTuyChon = new GroupBox();
            optXepTheoVan = new RadioButton();
            optXepTheoToThua = new RadioButton();
            pnlVienDuoi.SuspendLayout();
            grpTuyChon.SuspendLayout();
            SuspendLayout();

            optLoaiBienDong.AutoSize = true;
            optLoaiBienDong.Location = new Point(55, 118);
            optLoaiBienDong.Name = "optBienDong";
            optLoaiBienDong.Size = new Size(95, 17);
            optLoaiBienDong.TabIndex = 529;
            optLoaiBienDong.Text = "Cấp biến động";
            optLoaiBienDong.UseVisualStyleBackColor = true;

            optLoaiCapDoi.AutoSize = true;
            optLoaiCapDoi.Location = new Point(55, 91);
            optLoaiCapDoi.Name = "optCapDoi";
            optLoaiCapDoi.Size = new Size(62, 17);
            optLoaiCapDoi.TabIndex = 528;
            optLoaiCapDoi.Text = "Cấp đổi";
            optLoaiCapDoi.UseVisualStyleBackColor = true;

            optLoaiCapMoi.AutoSize = true;
            optLoaiCapMoi.Location = new Point(55, 64);
            optLoaiCapMoi.Name = "optCapMoi";
            optLoaiCapMoi.Size = new Size(63, 17);
            optLoaiCapMoi.TabIndex = 527;
            optLoaiCapMoi.Text = "Cấp mới";
            optLoaiCapMoi.UseVisualStyleBackColor = true;

            optLoaiTatCa.AutoSize = true;
            optLoaiTatCa.Checked = true;
            optLoaiTatCa.Location = new Point(55, 144);
            optLoaiTatCa.Name = "optTatCa";
            optLoaiTatCa.Size = new Size(56, 17);
            optLoaiTatCa.TabIndex = 526;
            optLoaiTatCa.TabStop = true;
            optLoaiTatCa.Text = "Tất cả";
            optLoaiTatCa.UseVisualStyleBackColor = true;

            pnlVienTren.BackColor = Color.SteelBlue;
            pnlVienTren.Location = new Point(0, 51);
            pnlVienTren.Name = "panel1";
            pnlVienTren.Size = new Size(449, 8);
            pnlVienTren.TabIndex = 524;

            prbThucHien.Location = new Point(-1, 271);
            prbThucHien.Name = "prbar";
            prbThucHien.Size = new Size(450, 10);
            prbThucHien.Step = 1;
            prbThucHien.TabIndex = 523;

            lblTieuDeForm.Font = new Font("Times New Roman", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTieuDeForm.ForeColor = Color.SteelBlue;
            lblTieuDeForm.Location = new Point(3, 1);
            lblTieuDeForm.Name = "lblTieuDe";
            lblTieuDeForm.Size = new Size(446, 47);
            lblTieuDeForm.TabIndex = 522;
            lblTieuDeForm.TextAlign = ContentAlignment.MiddleCenter;

            chkDoiTuongHoGiaDinh.AutoSize = true;
            chkDoiTuongHoGiaDinh.Checked = true;
            chkDoiTuongHoGiaDinh.CheckState = CheckState.Checked;
            chkDoiTuongHoGiaDinh.Location = new Point(281, 64);
            chkDoiTuongHoGiaDinh.Name = "chkHoGiaDinh";
            chkDoiTuongHoGiaDinh.Size = new Size(126, 17);
            chkDoiTuongHoGiaDinh.TabIndex = 535;
            chkDoiTuongHoGiaDinh.Text = "Hộ gia đình, cá nhân";
            chkDoiTuongHoGiaDinh.UseVisualStyleBackColor = true;
            chkDoiTuongHoGiaDinh.CheckedChanged += new EventHandler(OnFirstOptionChanged);

            chkDoiTuongToChuc.AutoSize = true;
            chkDoiTuongToChuc.Location = new Point(281, 91);
            chkDoiTuongToChuc.Name = "chkToChuc";
            chkDoiTuongToChuc.Size = new Size(66, 17);
            chkDoiTuongToChuc.TabIndex = 536;
            chkDoiTuongToChuc.Text = "Tổ chức";
            chkDoiTuongToChuc.UseVisualStyleBackColor = true;
            chkDoiTuongToChuc.CheckedChanged += new EventHandler(OnSecondOptionChanged);

            chkNguonGocDayDu.AutoSize = true;
            chkNguonGocDayDu.Checked = true;
            chkNguonGocDayDu.CheckState = CheckState.Checked;
            chkNguonGocDayDu.Location = new Point(281, 144);
            chkNguonGocDayDu.Name = "chkNguonGoc";
            chkNguonGocDayDu.Size = new Size(136, 17);
            chkNguonGocDayDu.TabIndex = 538;
            chkNguonGocDayDu.Text = "Nguồn gốc viết đầy đủ";
            chkNguonGocDayDu.UseVisualStyleBackColor = true;
            chkNguonGocDayDu.CheckedChanged += new EventHandler(OnThirdOptionChanged);

            chkNguonGocVietTat.AutoSize = true;
            chkNguonGocVietTat.Location = new Point(281, 118);
            chkNguonGocVietTat.Name = "chkNguonGocTat";
            chkNguonGocVietTat.Size = new Size(114, 17);
            chkNguonGocVietTat.TabIndex = 539;
            chkNguonGocVietTat.Text = "Nguồn gốc viết tắt";
            chkNguonGocVietTat.UseVisualStyleBackColor = true;
            chkNguonGocVietTat.CheckedChanged += new EventHandler(OnFourthOptionChanged);

            chkMauSo3.AutoSize = true;
            chkMauSo3.Location = new Point(118, 38);
            chkMauSo3.Name = "chkMau3";
            chkMauSo3.Size = new Size(56, 17);
            chkMauSo3.TabIndex = 543;
            chkMauSo3.Text = "Mẫu 2";
            chkMauSo3.UseVisualStyleBackColor = true;
            chkMauSo3.CheckedChanged += new EventHandler(OnHerbalCheckedChanged);

            chkMauSo2.AutoSize = true;
            chkMauSo2.Location = new Point(186, 38);
            chkMauSo2.Name = "chkMau2";
            chkMauSo2.Size = new Size(56, 17);
            chkMauSo2.TabIndex = 542;
            chkMauSo2.Text = "Mẫu 3";
            chkMauSo2.UseVisualStyleBackColor = true;
            chkMauSo2.CheckedChanged += new EventHandler(OnTraditionalCheckedChanged);

            chkMauSo1.AutoSize = true;
            chkMauSo1.Checked = true;
            chkMauSo1.CheckState = CheckState.Checked;
            chkMauSo1.Location = new Point(31, 38);
            chkMauSo1.Name = "chkMau1";
            chkMauSo1.Size = new Size(82, 17);
            chkMauSo1.TabIndex = 541;
            chkMauSo1.Text = "Mẫu 06/ĐK";
            chkMauSo1.UseVisualStyleBackColor = true;
            chkMauSo1.CheckedChanged += new EventHandler(OnBothCheckedChanged);

            pnlVienDuoi.BackColor = Color.SteelBlue;
            pnlVienDuoi.Controls.Add(btnOpenDanhSach);
            pnlVienDuoi.Location = new Point(-1, 283);
            pnlVienDuoi.Name = "panel2";
            pnlVienDuoi.Size = new Size(450, 51);
            pnlVienDuoi.TabIndex = 540;

            pnlVienPhai.BackColor = Color.SteelBlue;
            pnlVienPhai.Location = new Point(447, 0);
            pnlVienPhai.Name = "panel6";
            pnlVienPhai.Size = new Size(3, 333);
            pnlVienPhai.TabIndex = 607;

            chkMauSo5.AutoSize = true;
            chkMauSo5.Location = new Point(257, 38);
            chkMauSo5.Name = "chkMau5";
            chkMauSo5.Size = new Size(56, 17);
            chkMauSo5.TabIndex = 608;
            chkMauSo5.Text = "Mẫu 4";
            chkMauSo5.UseVisualStyleBackColor = true;
            chkMauSo5.CheckedChanged += new EventHandler(chkMau5_CheckedChanged);

            chkMauSo6.AutoSize = true;
            chkMauSo6.Location = new Point(340, 38);
            chkMauSo6.Name = "chkMau6";
            chkMauSo6.Size = new Size(56, 17);
            chkMauSo6.TabIndex = 609;
            chkMauSo6.Text = "Mẫu 5";
            chkMauSo6.UseVisualStyleBackColor = true;
            chkMauSo6.CheckedChanged += new EventHandler(chkMau6_CheckedChanged);

            btnOpenDanhSach.AdjustImageLocation = new Point(0, 0);
            btnOpenDanhSach.BtnShape = BtnShape.Rectangle;
            btnOpenDanhSach.BtnStyle = XPStyle.Default;
            btnOpenDanhSach.Location = new Point(56, 12);
            btnOpenDanhSach.Name = "btnOpenDanhSach";
            btnOpenDanhSach.Size = new Size(340, 26);
            btnOpenDanhSach.TabIndex = 534;
            btnOpenDanhSach.Text = "Mở danh sách công khai";
            btnOpenDanhSach.UseVisualStyleBackColor = true;
            btnOpenDanhSach.Click += new EventHandler(btnOpenDanhSach_Click);

            btnTaoDanhSachCongKhai.AdjustImageLocation = new Point(0, 0);
            btnTaoDanhSachCongKhai.BtnShape = BtnShape.Rectangle;
            btnTaoDanhSachCongKhai.BtnStyle = XPStyle.Default;
            btnTaoDanhSachCongKhai.Location = new Point(107, 241);
            btnTaoDanhSachCongKhai.Name = "btnDSExcel";
            btnTaoDanhSachCongKhai.Size = new Size(250, 26);
            btnTaoDanhSachCongKhai.TabIndex = 533;
            btnTaoDanhSachCongKhai.Text = "Tạo thông tin danh sách công khai";
            btnTaoDanhSachCongKhai.UseVisualStyleBackColor = true;
            btnTaoDanhSachCongKhai.Click += new EventHandler(btnDSExcel_Click);

            cc4525e5b2c73f21de5f1f1c7244c9983.ColorDepth = ColorDepth.Depth8Bit;
            cc4525e5b2c73f21de5f1f1c7244c9983.ImageSize = new Size(16, 16);
            cc4525e5b2c73f21de5f1f1c7244c9983.TransparentColor = Color.Transparent;

            grpTuyChon.Controls.Add(optXepTheoToThua);
            grpTuyChon.Controls.Add(optXepTheoVan);
            grpTuyChon.Controls.Add(chkMauSo6);
            grpTuyChon.Controls.Add(chkMauSo1);
            grpTuyChon.Controls.Add(chkMauSo5);
            grpTuyChon.Controls.Add(chkMauSo2);
            grpTuyChon.Controls.Add(chkMauSo3);
            grpTuyChon.Location = new Point(12, 174);
            grpTuyChon.Name = "groupBox1";
            grpTuyChon.Size = new Size(426, 60);
            grpTuyChon.TabIndex = 610;
            grpTuyChon.TabStop = false;

            optXepTheoVan.AutoSize = true;
            optXepTheoVan.Checked = true;
            optXepTheoVan.Location = new Point(51, 12);
            optXepTheoVan.Name = "optTheoVan";
            optXepTheoVan.Size = new Size(151, 17);
            optXepTheoVan.TabIndex = 610;
            optXepTheoVan.TabStop = true;
            optXepTheoVan.Text = "Xếp theo vần chủ sử dụng";
            optXepTheoVan.UseVisualStyleBackColor = true;

            optXepTheoToThua.AutoSize = true;
            optXepTheoToThua.Location = new Point(232, 12);
            optXepTheoToThua.Name = "optTheoToThua";
            optXepTheoToThua.Size = new Size(137, 17);
            optXepTheoToThua.TabIndex = 611;
            optXepTheoToThua.Text = "Xếp theo thứ tự tờ, thửa";
            optXepTheoToThua.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(450, 333);
            Controls.Add(grpTuyChon);
            Controls.Add(pnlVienPhai);
            Controls.Add(pnlVienDuoi);
            Controls.Add(chkNguonGocVietTat);
            Controls.Add(chkNguonGocDayDu);
            Controls.Add(chkDoiTuongToChuc);
            Controls.Add(chkDoiTuongHoGiaDinh);
            Controls.Add(btnTaoDanhSachCongKhai);
            Controls.Add(optLoaiBienDong);
            Controls.Add(optLoaiCapDoi);
            Controls.Add(optLoaiCapMoi);
            Controls.Add(optLoaiTatCa);
            Controls.Add(pnlVienTren);
            Controls.Add(prbThucHien);
            Controls.Add(lblTieuDeForm);
            Name = "frmDanhSachCongKhaiDDKCG";
            Text = "Danh sách công khai đủ điều kiện cấp giấy";
            FormClosing += new FormClosingEventHandler(frmDanhSachCongKhaiDDKCG_FormClosing);
            Load += new EventHandler(frmDanhSachCongKhaiDDKCG_Load);
            pnlVienDuoi.ResumeLayout(false);
            grpTuyChon.ResumeLayout(false);
            grpTuyChon.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
