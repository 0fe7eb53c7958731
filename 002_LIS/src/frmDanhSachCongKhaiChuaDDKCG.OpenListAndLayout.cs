/*
 * Opens a previously generated .xls list chosen by the form's checkboxes, and builds the form's
 * layout. The open button picks a file name from the checked template box and chkHoGiaDinh, then
 * launches that file from the GlobalDefining.strMaXa subfolder under the application directory, or
 * shows a message if it is absent. chkMau5_CheckedChanged clears the other three template boxes
 * when chkMau5 is checked. InitializeComponent must run before any handler, since it creates every
 * control they read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class frmDanhSachCongKhaiChuaDDKCG : Form
    {
        private CheckBox chkToChuc, chkHoGiaDinh, chkNguonGocTat, chkNguonGoc, chkMau3, chkMau2, chkMau1, chkMau5;
        private Label lblTieuDe;
        private ProgressBar prbar;
        private RadioButton optDanhSach, optCongKhai, optTheoToThua, optTheoVan;
        private Panel panel6;
        private MyXPButton btnOpenDanhSach, btnDSExcel;
        private void btnOpenDanhSach_Click(object sender, EventArgs e)
        {
            // Template boxes are tested in the order chkMau1, chkMau3, chkMau5; any other state,
            // including only chkMau2 checked or none checked, falls to the names ending in 3.xls.
            // When chkHoGiaDinh is unchecked the ToChuc name is used whatever chkToChuc holds.
            string strFileName = "";
            if (chkMau1.Checked)
            {
                if (chkHoGiaDinh.Checked)
                {
                    strFileName = GlobalDefining.strMaXa + "CongKhaiKDDK6.xls";
                }
                else
                {
                    strFileName = GlobalDefining.strMaXa + "CongKhaiToChucKDDK6.xls";
                }

            }
            else
            {
                if (chkMau3.Checked)
                {
                    if (chkHoGiaDinh.Checked)
                    {
                        strFileName = GlobalDefining.strMaXa + "DSChuaDuDieuKien2.xls";
                    }
                    else
                    {
                        strFileName = GlobalDefining.strMaXa + "ToChucChuaDuDieuKien2.xls";
                    }
                }
                else if (chkMau5.Checked) {
                    if (chkHoGiaDinh.Checked)
                    {
                        strFileName = GlobalDefining.strMaXa + "DSChuaDuDieuKien5.xls";
                    }
                    else
                    {
                        strFileName = GlobalDefining.strMaXa + "ToChucChuaDuDieuKien5.xls";
                    }
                }
                else
                {
                    if (chkHoGiaDinh.Checked)
                    {
                        strFileName = GlobalDefining.strMaXa + "DSChuaDuDieuKien3.xls";
                    }
                    else
                    {
                        strFileName = GlobalDefining.strMaXa + "ToChucChuaDuDieuKien3.xls";
                    }
                }
            }
            // The name already begins with strMaXa and also sits in a strMaXa folder: with code
            // 123 and chkMau1 plus chkHoGiaDinh checked, the path is
            // StartupPath\123\123CongKhaiKDDK6.xls.
            FileInfo file = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + strFileName);
            if (file.Exists)
            {
                Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + strFileName);
            }
            else
            {
                MessageBox.Show("Vui lòng tạo danh sách công khai chưa đủ điều kiện cấp giấy !", GlobalDefining.messCaption);
            }
        }

        /// <summary>
        /// The handler only clears the other boxes; unchecking chkMau5 leaves them as they are.
        /// </summary>
        private void chkMau5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMau5.Checked)
            {
                chkMau3.Checked = false;
                chkMau1.Checked = false;
                chkMau2.Checked = false;
            }
            else
            {
            }
        }

        /// <summary>
        /// components is disposed only when disposing is true, not on the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Display text differs from the field names: chkMau3 shows Mẫu 2, chkMau2 shows Mẫu 3 and
        /// chkMau5 shows Mẫu 4. The checked defaults are chkMau1, chkHoGiaDinh, chkNguonGoc and
        /// optTheoVan.
        /// </summary>
        private void InitializeComponent()
        {
            chkToChuc = new CheckBox();
            chkHoGiaDinh = new CheckBox();
            panel1 = new Panel();
            lblTieuDe = new Label();
            prbar = new ProgressBar();
            optDanhSach = new RadioButton();
            optCongKhai = new RadioButton();
            chkNguonGocTat = new CheckBox();
            chkNguonGoc = new CheckBox();
            chkMau3 = new CheckBox();
            chkMau2 = new CheckBox();
            chkMau1 = new CheckBox();
            panel2 = new Panel();
            panel6 = new Panel();
            chkMau5 = new CheckBox();
            btnOpenDanhSach = new MyXPButton();
            btnDSExcel = new MyXPButton();
            groupBox1 = new GroupBox();
            optTheoToThua = new RadioButton();
            optTheoVan = new RadioButton();
            panel2.SuspendLayout();
            groupBox1.SuspendLayout();
            base.SuspendLayout();
            chkToChuc.AutoSize = true;
            chkToChuc.Location = new System.Drawing.Point(59, 94);
            chkToChuc.Name = "chkToChuc";
            chkToChuc.Size = new System.Drawing.Size(66, 17);
            chkToChuc.TabIndex = 546;
            chkToChuc.Text = "Tổ chức";
            chkToChuc.UseVisualStyleBackColor = true;
            chkToChuc.CheckedChanged += checkBox2_CheckedChanged;
            chkHoGiaDinh.AutoSize = true;
            chkHoGiaDinh.Checked = true;
            chkHoGiaDinh.CheckState = CheckState.Checked;
            chkHoGiaDinh.Location = new System.Drawing.Point(59, 71);
            chkHoGiaDinh.Name = "chkHoGiaDinh";
            chkHoGiaDinh.Size = new System.Drawing.Size(126, 17);
            chkHoGiaDinh.TabIndex = 545;
            chkHoGiaDinh.Text = "Hộ gia đình, cá nhân";
            chkHoGiaDinh.UseVisualStyleBackColor = true;
            chkHoGiaDinh.CheckedChanged += checkBox1_CheckedChanged;
            panel1.BackColor = System.Drawing.Color.SteelBlue;
            panel1.Location = new System.Drawing.Point(-1, 53);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(420, 8);
            panel1.TabIndex = 539;
            lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            lblTieuDe.Location = new System.Drawing.Point(2, 3);
            lblTieuDe.Name = "lblTieuDe";
            lblTieuDe.Size = new System.Drawing.Size(405, 47);
            lblTieuDe.TabIndex = 538;
            lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            prbar.Location = new System.Drawing.Point(-1, 232);
            prbar.Name = "prbar";
            prbar.Size = new System.Drawing.Size(417, 15);
            prbar.Step = 1;
            prbar.TabIndex = 548;
            optDanhSach.AutoSize = true;
            optDanhSach.Location = new System.Drawing.Point(261, 67);
            optDanhSach.Name = "optDanhSach";
            optDanhSach.Size = new System.Drawing.Size(77, 17);
            optDanhSach.TabIndex = 550;
            optDanhSach.Text = "Danh sách";
            optDanhSach.UseVisualStyleBackColor = true;
            optDanhSach.Visible = false;
            optCongKhai.AutoSize = true;
            optCongKhai.Checked = true;
            optCongKhai.Location = new System.Drawing.Point(261, 51);
            optCongKhai.Name = "optCongKhai";
            optCongKhai.Size = new System.Drawing.Size(127, 17);
            optCongKhai.TabIndex = 549;
            optCongKhai.TabStop = true;
            optCongKhai.Text = "Danh sách công khai";
            optCongKhai.UseVisualStyleBackColor = true;
            optCongKhai.Visible = false;
            chkNguonGocTat.AutoSize = true;
            chkNguonGocTat.Location = new System.Drawing.Point(268, 71);
            chkNguonGocTat.Name = "chkNguonGocTat";
            chkNguonGocTat.Size = new System.Drawing.Size(114, 17);
            chkNguonGocTat.TabIndex = 552;
            chkNguonGocTat.Text = "Nguồn gốc viết tắt";
            chkNguonGocTat.UseVisualStyleBackColor = true;
            chkNguonGocTat.CheckedChanged += checkBox4_CheckedChanged;
            chkNguonGoc.AutoSize = true;
            chkNguonGoc.Checked = true;
            chkNguonGoc.CheckState = CheckState.Checked;
            chkNguonGoc.Location = new System.Drawing.Point(268, 94);
            chkNguonGoc.Name = "chkNguonGoc";
            chkNguonGoc.Size = new System.Drawing.Size(136, 17);
            chkNguonGoc.TabIndex = 551;
            chkNguonGoc.Text = "Nguồn gốc viết đầy đủ";
            chkNguonGoc.UseVisualStyleBackColor = true;
            chkNguonGoc.CheckedChanged += checkBox3_CheckedChanged;
            chkMau3.AutoSize = true;
            chkMau3.Location = new System.Drawing.Point(98, 55);
            chkMau3.Name = "chkMau3";
            chkMau3.Size = new System.Drawing.Size(56, 17);
            chkMau3.TabIndex = 556;
            chkMau3.Text = "Mẫu 2";
            chkMau3.UseVisualStyleBackColor = true;
            chkMau3.CheckedChanged += chkOption3_CheckedChanged;
            chkMau2.AutoSize = true;
            chkMau2.Location = new System.Drawing.Point(177, 55);
            chkMau2.Name = "chkMau2";
            chkMau2.Size = new System.Drawing.Size(56, 17);
            chkMau2.TabIndex = 555;
            chkMau2.Text = "Mẫu 3";
            chkMau2.UseVisualStyleBackColor = true;
            chkMau2.CheckedChanged += chkOption2_CheckedChanged;
            chkMau1.AutoSize = true;
            chkMau1.Checked = true;
            chkMau1.CheckState = CheckState.Checked;
            chkMau1.Location = new System.Drawing.Point(10, 55);
            chkMau1.Name = "chkMau1";
            chkMau1.Size = new System.Drawing.Size(82, 17);
            chkMau1.TabIndex = 554;
            chkMau1.Text = "Mẫu 06/ĐK";
            chkMau1.UseVisualStyleBackColor = true;
            chkMau1.CheckedChanged += chkOption1_CheckedChanged;
            panel2.BackColor = System.Drawing.Color.SteelBlue;
            panel2.Controls.Add(btnOpenDanhSach);
            panel2.Location = new System.Drawing.Point(0, 247);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(419, 51);
            panel2.TabIndex = 553;
            panel6.BackColor = System.Drawing.Color.SteelBlue;
            panel6.Location = new System.Drawing.Point(416, 0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(3, 293);
            panel6.TabIndex = 606;
            chkMau5.AutoSize = true;
            chkMau5.Location = new System.Drawing.Point(254, 55);
            chkMau5.Name = "chkMau5";
            chkMau5.Size = new System.Drawing.Size(56, 17);
            chkMau5.TabIndex = 607;
            chkMau5.Text = "Mẫu 4";
            chkMau5.UseVisualStyleBackColor = true;
            chkMau5.CheckedChanged += chkMau5_CheckedChanged;
            btnOpenDanhSach.AdjustImageLocation = new System.Drawing.Point(0, 0);
            btnOpenDanhSach.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            btnOpenDanhSach.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            btnOpenDanhSach.Location = new System.Drawing.Point(41, 12);
            btnOpenDanhSach.Name = "btnOpenDanhSach";
            btnOpenDanhSach.Size = new System.Drawing.Size(315, 26);
            btnOpenDanhSach.TabIndex = 544;
            btnOpenDanhSach.Text = "Mở danh sách chưa đủ điều kiện cấp giấy";
            btnOpenDanhSach.UseVisualStyleBackColor = true;
            btnOpenDanhSach.Click += btnOpenDanhSach_Click;
            btnDSExcel.AdjustImageLocation = new System.Drawing.Point(0, 0);
            btnDSExcel.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            btnDSExcel.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            btnDSExcel.Location = new System.Drawing.Point(66, 202);
            btnDSExcel.Name = "btnDSExcel";
            btnDSExcel.Size = new System.Drawing.Size(281, 26);
            btnDSExcel.TabIndex = 543;
            btnDSExcel.Text = "Tạo danh sách chưa đủ điều kiện cấp giấy";
            btnDSExcel.UseVisualStyleBackColor = true;
            btnDSExcel.Click += btnDSExcel_Click;
            groupBox1.Controls.Add(optTheoToThua);
            groupBox1.Controls.Add(optTheoVan);
            groupBox1.Controls.Add(chkMau2);
            groupBox1.Controls.Add(chkMau5);
            groupBox1.Controls.Add(chkMau1);
            groupBox1.Controls.Add(chkMau3);
            groupBox1.Location = new System.Drawing.Point(48, 116);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(323, 78);
            groupBox1.TabIndex = 608;
            groupBox1.TabStop = false;
            optTheoToThua.AutoSize = true;
            optTheoToThua.Location = new System.Drawing.Point(186, 19);
            optTheoToThua.Name = "optTheoToThua";
            optTheoToThua.Size = new System.Drawing.Size(137, 17);
            optTheoToThua.TabIndex = 613;
            optTheoToThua.Text = "Xếp theo thứ tự tờ, thửa";
            optTheoToThua.UseVisualStyleBackColor = true;
            optTheoVan.AutoSize = true;
            optTheoVan.Checked = true;
            optTheoVan.Location = new System.Drawing.Point(5, 19);
            optTheoVan.Name = "optTheoVan";
            optTheoVan.Size = new System.Drawing.Size(151, 17);
            optTheoVan.TabIndex = 612;
            optTheoVan.TabStop = true;
            optTheoVan.Text = "Xếp theo vần chủ sử dụng";
            optTheoVan.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(419, 300);
            base.Controls.Add(groupBox1);
            base.Controls.Add(panel6);
            base.Controls.Add(prbar);
            base.Controls.Add(panel2);
            base.Controls.Add(chkNguonGocTat);
            base.Controls.Add(chkNguonGoc);
            base.Controls.Add(optDanhSach);
            base.Controls.Add(optCongKhai);
            base.Controls.Add(chkToChuc);
            base.Controls.Add(chkHoGiaDinh);
            base.Controls.Add(btnDSExcel);
            base.Controls.Add(panel1);
            base.Controls.Add(lblTieuDe);
            base.Name = "frmDanhSachCongKhaiChuaDDKCG";
            Text = "Danh sách chưa đủ điều kiện cấp giấy";
            base.FormClosing += frmLIS_FormClosing;
            panel2.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            base.ResumeLayout(false);
            PerformLayout();
        }
    }
}
