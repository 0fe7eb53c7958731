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
        private IContainer c2ec45463361423f911fe5df355437339;
        private RadioButton cb5214a24b4f07e1869c1e5adbe158fc8;
        private RadioButton cc25d1e77dd7555811618050c61b79637;
        private RadioButton cda2916cbe8d02ded989985fc56114835;
        private RadioButton c04516a1bfbe26cb315494ee3dc024547;
        private Panel c23f1e4495c00fcb5670bb73adeb9ce03;
        private ProgressBar c01ae082b3568a4efd730726a776ad768;
        private Label c6728f14b188665205d03624491eeb54f;
        private CheckBox cd39d3457a40e877d89fe7378cacc4e34;
        private CheckBox cf2164dde88601ff85b76ac03836b5f34;
        private CheckBox ce6bd27c4c8be10b16a88e5aae632da0a;
        private CheckBox c6ec3a9af3da57772599d4e256a1e68a6;
        private CheckBox cd810443c645a6bb73449119a98c54a0f;
        private CheckBox cf0bdae01c7645d2932b44d9d29967afc;
        private CheckBox c46ffd5556fdca422fb9f4ce7fbe94a75;
        private Panel c1ee7e27f44f510bdbb215d8727e1aebe;
        private Panel c8f6f20003eddc68c11f578bf2d6a87bc;
        private CheckBox c5f847d508bafd7dfb3da3a18f7804c09;
        private CheckBox cd83db72dd6158bd6821188f14039d236;
        private MyXPButton c0fd11f24046f60a1bd9213d040b66125;
        private ImageList cc4525e5b2c73f21de5f1f1c7244c9983;
        private GroupBox cdd788a3a90dc095b89ce5601d4b0ce1f;
        private RadioButton ce0bca76433784de97e8fc65cce187fd3;
        private RadioButton c813a8d785a3b6de7aa06aef6694abfcc;

        private void btnOpenDanhSach_Click(object sender, EventArgs e)
        {
            string text = "";
            // Templates are tested in this order, so if several boxes are ticked the earliest one
            // here wins. The file suffix does not always match the on-screen label: "Mẫu 2" gives
            // 2, "Mẫu 4" gives 5 and "Mẫu 5" gives 7.
            if (c46ffd5556fdca422fb9f4ce7fbe94a75.Checked)
            {
                // Only the household box picks the file family. When it is unticked the
                // organisation file is used, whatever the organisation box shows.
                if (cd39d3457a40e877d89fe7378cacc4e34.Checked)
                {
                    text = GlobalDefining.strMaXa + "CongKhaiDDK6.xls";
                }
                else
                {
                    text = GlobalDefining.strMaXa + "CongKhaiToChucDDK6.xls";
                }
            }
            else if (cd810443c645a6bb73449119a98c54a0f.Checked)
            {
                if (cd39d3457a40e877d89fe7378cacc4e34.Checked)
                {
                    text = GlobalDefining.strMaXa + "DSDuDieuKien2.xls";
                }
                else
                {
                    text = GlobalDefining.strMaXa + "ToChucDuDieuKien2.xls";
                }
            }
            else if (c5f847d508bafd7dfb3da3a18f7804c09.Checked)
            {
                if (cd39d3457a40e877d89fe7378cacc4e34.Checked)
                {
                    text = GlobalDefining.strMaXa + "DSDuDieuKien5.xls";
                }
                else
                {
                    text = GlobalDefining.strMaXa + "ToChucDuDieuKien5.xls";
                }
            }
            else if (cd83db72dd6158bd6821188f14039d236.Checked)
            {
                if (cd39d3457a40e877d89fe7378cacc4e34.Checked)
                {
                    text = GlobalDefining.strMaXa + "DSDuDieuKien7.xls";
                }
                else
                {
                    text = GlobalDefining.strMaXa + "ToChucDuDieuKien7.xls";
                }
            }
            else if (cd39d3457a40e877d89fe7378cacc4e34.Checked)
            {
                text = GlobalDefining.strMaXa + "DSDuDieuKien3.xls";
            }
            else
            {
                text = GlobalDefining.strMaXa + "ToChucDuDieuKien3.xls";
            }
            // The path repeats the commune code as folder and file prefix. For code 12345 it is
            // StartupPath\12345\12345DSDuDieuKien3.xls.
            FileInfo fileInfo = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + text);
            if (fileInfo.Exists)
            {
                // Opens the sheet with whatever program Windows associates with .xls.
                Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + text);
            }
            else
            {
                // A missing file means the list has not been generated yet, so the user is sent to
                // create it first.
                MessageBox.Show("vui lòng tạo danh sách công khai !", GlobalDefining.messCaption);
            }
        }

        private void chkMau5_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only on ticking. Unticking leaves no template box ticked, which falls back to
            // the "3" files.
            if (c5f847d508bafd7dfb3da3a18f7804c09.Checked)
            {
                c46ffd5556fdca422fb9f4ce7fbe94a75.Checked = false;
                cf0bdae01c7645d2932b44d9d29967afc.Checked = false;
                cd810443c645a6bb73449119a98c54a0f.Checked = false;
                cd83db72dd6158bd6821188f14039d236.Checked = false;
            }
        }

        private void chkMau6_CheckedChanged(object sender, EventArgs e)
        {
            if (cd83db72dd6158bd6821188f14039d236.Checked)
            {
                c46ffd5556fdca422fb9f4ce7fbe94a75.Checked = false;
                cf0bdae01c7645d2932b44d9d29967afc.Checked = false;
                cd810443c645a6bb73449119a98c54a0f.Checked = false;
                c5f847d508bafd7dfb3da3a18f7804c09.Checked = false;
            }
        }

        private void frmDanhSachCongKhaiDDKCG_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the ImageList created with it and disposes it here.
            if (disposing && c2ec45463361423f911fe5df355437339 != null)
            {
                c2ec45463361423f911fe5df355437339.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            c2ec45463361423f911fe5df355437339 = new Container();
            cb5214a24b4f07e1869c1e5adbe158fc8 = new RadioButton();
            cc25d1e77dd7555811618050c61b79637 = new RadioButton();
            cda2916cbe8d02ded989985fc56114835 = new RadioButton();
            c04516a1bfbe26cb315494ee3dc024547 = new RadioButton();
            c23f1e4495c00fcb5670bb73adeb9ce03 = new Panel();
            c01ae082b3568a4efd730726a776ad768 = new ProgressBar();
            c6728f14b188665205d03624491eeb54f = new Label();
            cd39d3457a40e877d89fe7378cacc4e34 = new CheckBox();
            cf2164dde88601ff85b76ac03836b5f34 = new CheckBox();
            ce6bd27c4c8be10b16a88e5aae632da0a = new CheckBox();
            c6ec3a9af3da57772599d4e256a1e68a6 = new CheckBox();
            cd810443c645a6bb73449119a98c54a0f = new CheckBox();
            cf0bdae01c7645d2932b44d9d29967afc = new CheckBox();
            c46ffd5556fdca422fb9f4ce7fbe94a75 = new CheckBox();
            c1ee7e27f44f510bdbb215d8727e1aebe = new Panel();
            c8f6f20003eddc68c11f578bf2d6a87bc = new Panel();
            c5f847d508bafd7dfb3da3a18f7804c09 = new CheckBox();
            cd83db72dd6158bd6821188f14039d236 = new CheckBox();
            btnOpenDanhSach = new MyXPButton();
            c0fd11f24046f60a1bd9213d040b66125 = new MyXPButton();
            cc4525e5b2c73f21de5f1f1c7244c9983 = new ImageList(c2ec45463361423f911fe5df355437339);
            cdd788a3a90dc095b89ce5601d4b0ce1f = new GroupBox();
            ce0bca76433784de97e8fc65cce187fd3 = new RadioButton();
            c813a8d785a3b6de7aa06aef6694abfcc = new RadioButton();
            c1ee7e27f44f510bdbb215d8727e1aebe.SuspendLayout();
            cdd788a3a90dc095b89ce5601d4b0ce1f.SuspendLayout();
            SuspendLayout();

            cb5214a24b4f07e1869c1e5adbe158fc8.AutoSize = true;
            cb5214a24b4f07e1869c1e5adbe158fc8.Location = new Point(55, 118);
            cb5214a24b4f07e1869c1e5adbe158fc8.Name = "optBienDong";
            cb5214a24b4f07e1869c1e5adbe158fc8.Size = new Size(95, 17);
            cb5214a24b4f07e1869c1e5adbe158fc8.TabIndex = 529;
            cb5214a24b4f07e1869c1e5adbe158fc8.Text = "Cấp biến động";
            cb5214a24b4f07e1869c1e5adbe158fc8.UseVisualStyleBackColor = true;

            cc25d1e77dd7555811618050c61b79637.AutoSize = true;
            cc25d1e77dd7555811618050c61b79637.Location = new Point(55, 91);
            cc25d1e77dd7555811618050c61b79637.Name = "optCapDoi";
            cc25d1e77dd7555811618050c61b79637.Size = new Size(62, 17);
            cc25d1e77dd7555811618050c61b79637.TabIndex = 528;
            cc25d1e77dd7555811618050c61b79637.Text = "Cấp đổi";
            cc25d1e77dd7555811618050c61b79637.UseVisualStyleBackColor = true;

            cda2916cbe8d02ded989985fc56114835.AutoSize = true;
            cda2916cbe8d02ded989985fc56114835.Location = new Point(55, 64);
            cda2916cbe8d02ded989985fc56114835.Name = "optCapMoi";
            cda2916cbe8d02ded989985fc56114835.Size = new Size(63, 17);
            cda2916cbe8d02ded989985fc56114835.TabIndex = 527;
            cda2916cbe8d02ded989985fc56114835.Text = "Cấp mới";
            cda2916cbe8d02ded989985fc56114835.UseVisualStyleBackColor = true;

            c04516a1bfbe26cb315494ee3dc024547.AutoSize = true;
            c04516a1bfbe26cb315494ee3dc024547.Checked = true;
            c04516a1bfbe26cb315494ee3dc024547.Location = new Point(55, 144);
            c04516a1bfbe26cb315494ee3dc024547.Name = "optTatCa";
            c04516a1bfbe26cb315494ee3dc024547.Size = new Size(56, 17);
            c04516a1bfbe26cb315494ee3dc024547.TabIndex = 526;
            c04516a1bfbe26cb315494ee3dc024547.TabStop = true;
            c04516a1bfbe26cb315494ee3dc024547.Text = "Tất cả";
            c04516a1bfbe26cb315494ee3dc024547.UseVisualStyleBackColor = true;

            c23f1e4495c00fcb5670bb73adeb9ce03.BackColor = Color.SteelBlue;
            c23f1e4495c00fcb5670bb73adeb9ce03.Location = new Point(0, 51);
            c23f1e4495c00fcb5670bb73adeb9ce03.Name = "panel1";
            c23f1e4495c00fcb5670bb73adeb9ce03.Size = new Size(449, 8);
            c23f1e4495c00fcb5670bb73adeb9ce03.TabIndex = 524;

            c01ae082b3568a4efd730726a776ad768.Location = new Point(-1, 271);
            c01ae082b3568a4efd730726a776ad768.Name = "prbar";
            c01ae082b3568a4efd730726a776ad768.Size = new Size(450, 10);
            c01ae082b3568a4efd730726a776ad768.Step = 1;
            c01ae082b3568a4efd730726a776ad768.TabIndex = 523;

            c6728f14b188665205d03624491eeb54f.Font = new Font("Times New Roman", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            c6728f14b188665205d03624491eeb54f.ForeColor = Color.SteelBlue;
            c6728f14b188665205d03624491eeb54f.Location = new Point(3, 1);
            c6728f14b188665205d03624491eeb54f.Name = "lblTieuDe";
            c6728f14b188665205d03624491eeb54f.Size = new Size(446, 47);
            c6728f14b188665205d03624491eeb54f.TabIndex = 522;
            c6728f14b188665205d03624491eeb54f.TextAlign = ContentAlignment.MiddleCenter;

            cd39d3457a40e877d89fe7378cacc4e34.AutoSize = true;
            cd39d3457a40e877d89fe7378cacc4e34.Checked = true;
            cd39d3457a40e877d89fe7378cacc4e34.CheckState = CheckState.Checked;
            cd39d3457a40e877d89fe7378cacc4e34.Location = new Point(281, 64);
            cd39d3457a40e877d89fe7378cacc4e34.Name = "chkHoGiaDinh";
            cd39d3457a40e877d89fe7378cacc4e34.Size = new Size(126, 17);
            cd39d3457a40e877d89fe7378cacc4e34.TabIndex = 535;
            cd39d3457a40e877d89fe7378cacc4e34.Text = "Hộ gia đình, cá nhân";
            cd39d3457a40e877d89fe7378cacc4e34.UseVisualStyleBackColor = true;
            cd39d3457a40e877d89fe7378cacc4e34.CheckedChanged += new EventHandler(OnFirstOptionChanged);

            cf2164dde88601ff85b76ac03836b5f34.AutoSize = true;
            cf2164dde88601ff85b76ac03836b5f34.Location = new Point(281, 91);
            cf2164dde88601ff85b76ac03836b5f34.Name = "chkToChuc";
            cf2164dde88601ff85b76ac03836b5f34.Size = new Size(66, 17);
            cf2164dde88601ff85b76ac03836b5f34.TabIndex = 536;
            cf2164dde88601ff85b76ac03836b5f34.Text = "Tổ chức";
            cf2164dde88601ff85b76ac03836b5f34.UseVisualStyleBackColor = true;
            cf2164dde88601ff85b76ac03836b5f34.CheckedChanged += new EventHandler(OnSecondOptionChanged);

            ce6bd27c4c8be10b16a88e5aae632da0a.AutoSize = true;
            ce6bd27c4c8be10b16a88e5aae632da0a.Checked = true;
            ce6bd27c4c8be10b16a88e5aae632da0a.CheckState = CheckState.Checked;
            ce6bd27c4c8be10b16a88e5aae632da0a.Location = new Point(281, 144);
            ce6bd27c4c8be10b16a88e5aae632da0a.Name = "chkNguonGoc";
            ce6bd27c4c8be10b16a88e5aae632da0a.Size = new Size(136, 17);
            ce6bd27c4c8be10b16a88e5aae632da0a.TabIndex = 538;
            ce6bd27c4c8be10b16a88e5aae632da0a.Text = "Nguồn gốc viết đầy đủ";
            ce6bd27c4c8be10b16a88e5aae632da0a.UseVisualStyleBackColor = true;
            ce6bd27c4c8be10b16a88e5aae632da0a.CheckedChanged += new EventHandler(OnThirdOptionChanged);

            c6ec3a9af3da57772599d4e256a1e68a6.AutoSize = true;
            c6ec3a9af3da57772599d4e256a1e68a6.Location = new Point(281, 118);
            c6ec3a9af3da57772599d4e256a1e68a6.Name = "chkNguonGocTat";
            c6ec3a9af3da57772599d4e256a1e68a6.Size = new Size(114, 17);
            c6ec3a9af3da57772599d4e256a1e68a6.TabIndex = 539;
            c6ec3a9af3da57772599d4e256a1e68a6.Text = "Nguồn gốc viết tắt";
            c6ec3a9af3da57772599d4e256a1e68a6.UseVisualStyleBackColor = true;
            c6ec3a9af3da57772599d4e256a1e68a6.CheckedChanged += new EventHandler(OnFourthOptionChanged);

            cd810443c645a6bb73449119a98c54a0f.AutoSize = true;
            cd810443c645a6bb73449119a98c54a0f.Location = new Point(118, 38);
            cd810443c645a6bb73449119a98c54a0f.Name = "chkMau3";
            cd810443c645a6bb73449119a98c54a0f.Size = new Size(56, 17);
            cd810443c645a6bb73449119a98c54a0f.TabIndex = 543;
            cd810443c645a6bb73449119a98c54a0f.Text = "Mẫu 2";
            cd810443c645a6bb73449119a98c54a0f.UseVisualStyleBackColor = true;
            cd810443c645a6bb73449119a98c54a0f.CheckedChanged += new EventHandler(OnHerbalCheckedChanged);

            cf0bdae01c7645d2932b44d9d29967afc.AutoSize = true;
            cf0bdae01c7645d2932b44d9d29967afc.Location = new Point(186, 38);
            cf0bdae01c7645d2932b44d9d29967afc.Name = "chkMau2";
            cf0bdae01c7645d2932b44d9d29967afc.Size = new Size(56, 17);
            cf0bdae01c7645d2932b44d9d29967afc.TabIndex = 542;
            cf0bdae01c7645d2932b44d9d29967afc.Text = "Mẫu 3";
            cf0bdae01c7645d2932b44d9d29967afc.UseVisualStyleBackColor = true;
            cf0bdae01c7645d2932b44d9d29967afc.CheckedChanged += new EventHandler(OnTraditionalCheckedChanged);

            c46ffd5556fdca422fb9f4ce7fbe94a75.AutoSize = true;
            c46ffd5556fdca422fb9f4ce7fbe94a75.Checked = true;
            c46ffd5556fdca422fb9f4ce7fbe94a75.CheckState = CheckState.Checked;
            c46ffd5556fdca422fb9f4ce7fbe94a75.Location = new Point(31, 38);
            c46ffd5556fdca422fb9f4ce7fbe94a75.Name = "chkMau1";
            c46ffd5556fdca422fb9f4ce7fbe94a75.Size = new Size(82, 17);
            c46ffd5556fdca422fb9f4ce7fbe94a75.TabIndex = 541;
            c46ffd5556fdca422fb9f4ce7fbe94a75.Text = "Mẫu 06/ĐK";
            c46ffd5556fdca422fb9f4ce7fbe94a75.UseVisualStyleBackColor = true;
            c46ffd5556fdca422fb9f4ce7fbe94a75.CheckedChanged += new EventHandler(OnBothCheckedChanged);

            c1ee7e27f44f510bdbb215d8727e1aebe.BackColor = Color.SteelBlue;
            c1ee7e27f44f510bdbb215d8727e1aebe.Controls.Add(btnOpenDanhSach);
            c1ee7e27f44f510bdbb215d8727e1aebe.Location = new Point(-1, 283);
            c1ee7e27f44f510bdbb215d8727e1aebe.Name = "panel2";
            c1ee7e27f44f510bdbb215d8727e1aebe.Size = new Size(450, 51);
            c1ee7e27f44f510bdbb215d8727e1aebe.TabIndex = 540;

            c8f6f20003eddc68c11f578bf2d6a87bc.BackColor = Color.SteelBlue;
            c8f6f20003eddc68c11f578bf2d6a87bc.Location = new Point(447, 0);
            c8f6f20003eddc68c11f578bf2d6a87bc.Name = "panel6";
            c8f6f20003eddc68c11f578bf2d6a87bc.Size = new Size(3, 333);
            c8f6f20003eddc68c11f578bf2d6a87bc.TabIndex = 607;

            c5f847d508bafd7dfb3da3a18f7804c09.AutoSize = true;
            c5f847d508bafd7dfb3da3a18f7804c09.Location = new Point(257, 38);
            c5f847d508bafd7dfb3da3a18f7804c09.Name = "chkMau5";
            c5f847d508bafd7dfb3da3a18f7804c09.Size = new Size(56, 17);
            c5f847d508bafd7dfb3da3a18f7804c09.TabIndex = 608;
            c5f847d508bafd7dfb3da3a18f7804c09.Text = "Mẫu 4";
            c5f847d508bafd7dfb3da3a18f7804c09.UseVisualStyleBackColor = true;
            c5f847d508bafd7dfb3da3a18f7804c09.CheckedChanged += new EventHandler(chkMau5_CheckedChanged);

            cd83db72dd6158bd6821188f14039d236.AutoSize = true;
            cd83db72dd6158bd6821188f14039d236.Location = new Point(340, 38);
            cd83db72dd6158bd6821188f14039d236.Name = "chkMau6";
            cd83db72dd6158bd6821188f14039d236.Size = new Size(56, 17);
            cd83db72dd6158bd6821188f14039d236.TabIndex = 609;
            cd83db72dd6158bd6821188f14039d236.Text = "Mẫu 5";
            cd83db72dd6158bd6821188f14039d236.UseVisualStyleBackColor = true;
            cd83db72dd6158bd6821188f14039d236.CheckedChanged += new EventHandler(chkMau6_CheckedChanged);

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

            c0fd11f24046f60a1bd9213d040b66125.AdjustImageLocation = new Point(0, 0);
            c0fd11f24046f60a1bd9213d040b66125.BtnShape = BtnShape.Rectangle;
            c0fd11f24046f60a1bd9213d040b66125.BtnStyle = XPStyle.Default;
            c0fd11f24046f60a1bd9213d040b66125.Location = new Point(107, 241);
            c0fd11f24046f60a1bd9213d040b66125.Name = "btnDSExcel";
            c0fd11f24046f60a1bd9213d040b66125.Size = new Size(250, 26);
            c0fd11f24046f60a1bd9213d040b66125.TabIndex = 533;
            c0fd11f24046f60a1bd9213d040b66125.Text = "Tạo thông tin danh sách công khai";
            c0fd11f24046f60a1bd9213d040b66125.UseVisualStyleBackColor = true;
            c0fd11f24046f60a1bd9213d040b66125.Click += new EventHandler(btnDSExcel_Click);

            cc4525e5b2c73f21de5f1f1c7244c9983.ColorDepth = ColorDepth.Depth8Bit;
            cc4525e5b2c73f21de5f1f1c7244c9983.ImageSize = new Size(16, 16);
            cc4525e5b2c73f21de5f1f1c7244c9983.TransparentColor = Color.Transparent;

            cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(c813a8d785a3b6de7aa06aef6694abfcc);
            cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(ce0bca76433784de97e8fc65cce187fd3);
            cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(cd83db72dd6158bd6821188f14039d236);
            cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(c46ffd5556fdca422fb9f4ce7fbe94a75);
            cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(c5f847d508bafd7dfb3da3a18f7804c09);
            cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(cf0bdae01c7645d2932b44d9d29967afc);
            cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(cd810443c645a6bb73449119a98c54a0f);
            cdd788a3a90dc095b89ce5601d4b0ce1f.Location = new Point(12, 174);
            cdd788a3a90dc095b89ce5601d4b0ce1f.Name = "groupBox1";
            cdd788a3a90dc095b89ce5601d4b0ce1f.Size = new Size(426, 60);
            cdd788a3a90dc095b89ce5601d4b0ce1f.TabIndex = 610;
            cdd788a3a90dc095b89ce5601d4b0ce1f.TabStop = false;

            ce0bca76433784de97e8fc65cce187fd3.AutoSize = true;
            ce0bca76433784de97e8fc65cce187fd3.Checked = true;
            ce0bca76433784de97e8fc65cce187fd3.Location = new Point(51, 12);
            ce0bca76433784de97e8fc65cce187fd3.Name = "optTheoVan";
            ce0bca76433784de97e8fc65cce187fd3.Size = new Size(151, 17);
            ce0bca76433784de97e8fc65cce187fd3.TabIndex = 610;
            ce0bca76433784de97e8fc65cce187fd3.TabStop = true;
            ce0bca76433784de97e8fc65cce187fd3.Text = "Xếp theo vần chủ sử dụng";
            ce0bca76433784de97e8fc65cce187fd3.UseVisualStyleBackColor = true;

            c813a8d785a3b6de7aa06aef6694abfcc.AutoSize = true;
            c813a8d785a3b6de7aa06aef6694abfcc.Location = new Point(232, 12);
            c813a8d785a3b6de7aa06aef6694abfcc.Name = "optTheoToThua";
            c813a8d785a3b6de7aa06aef6694abfcc.Size = new Size(137, 17);
            c813a8d785a3b6de7aa06aef6694abfcc.TabIndex = 611;
            c813a8d785a3b6de7aa06aef6694abfcc.Text = "Xếp theo thứ tự tờ, thửa";
            c813a8d785a3b6de7aa06aef6694abfcc.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(450, 333);
            Controls.Add(cdd788a3a90dc095b89ce5601d4b0ce1f);
            Controls.Add(c8f6f20003eddc68c11f578bf2d6a87bc);
            Controls.Add(c1ee7e27f44f510bdbb215d8727e1aebe);
            Controls.Add(c6ec3a9af3da57772599d4e256a1e68a6);
            Controls.Add(ce6bd27c4c8be10b16a88e5aae632da0a);
            Controls.Add(cf2164dde88601ff85b76ac03836b5f34);
            Controls.Add(cd39d3457a40e877d89fe7378cacc4e34);
            Controls.Add(c0fd11f24046f60a1bd9213d040b66125);
            Controls.Add(cb5214a24b4f07e1869c1e5adbe158fc8);
            Controls.Add(cc25d1e77dd7555811618050c61b79637);
            Controls.Add(cda2916cbe8d02ded989985fc56114835);
            Controls.Add(c04516a1bfbe26cb315494ee3dc024547);
            Controls.Add(c23f1e4495c00fcb5670bb73adeb9ce03);
            Controls.Add(c01ae082b3568a4efd730726a776ad768);
            Controls.Add(c6728f14b188665205d03624491eeb54f);
            Name = "frmDanhSachCongKhaiDDKCG";
            Text = "Danh sách công khai đủ điều kiện cấp giấy";
            FormClosing += new FormClosingEventHandler(frmDanhSachCongKhaiDDKCG_FormClosing);
            Load += new EventHandler(frmDanhSachCongKhaiDDKCG_Load);
            c1ee7e27f44f510bdbb215d8727e1aebe.ResumeLayout(false);
            cdd788a3a90dc095b89ce5601d4b0ce1f.ResumeLayout(false);
            cdd788a3a90dc095b89ce5601d4b0ce1f.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
