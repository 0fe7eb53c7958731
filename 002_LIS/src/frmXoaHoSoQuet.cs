/*
 * Deletes scanned-record data from three tables, PaperPath, Paper and HoSoQuet, either for the
 * commune in GlobalDefining.strMaXa or for all rows, and never touches the files themselves. The
 * constructor briefly opens a connection to fill the title label. It also shows the per-commune
 * button only when a commune code is set. JustOnly hands out one shared instance through the
 * static fForm, which the FormClosing handler clears.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;

using LIS.Components;

namespace LIS
{
    public class frmXoaHoSoQuet : Form
    {
        ProcessData p;
        B.FileLocal fileLocal;
        string strSQL;
        /// <summary>
        /// The single open instance, or null when none exists; it is reset when the form closes.
        /// </summary>
        public static frmXoaHoSoQuet fForm;

        private PictureBox pictureBox1;
        private Panel panel1;
        private Label lblTieuDe;
        private MyXPButton btnDeleteAll;
        private MyXPButton btnDelete;
        private Label label5;
        private Panel panel6;
        private Panel panel2;
        private IContainer components = null;

        public frmXoaHoSoQuet()
        {
           InitializeComponent();
            p = new ProcessData();
            fileLocal = new B.FileLocal();

            // With an empty commune code no title is loaded and the per-commune button stays
            // hidden, so btnDelete_Click only runs when a code is set.
            if (GlobalDefining.strMaXa != string.Empty)
            {
                p.OpenConnect();
                lblTieuDe.Text = fileLocal.MTenDiaDanhHC(p.oConnect);
                p.oConnect.Close();
                btnDelete.Visible = true;
            }
            else
            {
                btnDelete.Visible = false;
            }
        }

        /// <summary>
        /// Chỉ cho phép mở duy nhất một form frmXoaHoSoQuet
        /// </summary>
        public static frmXoaHoSoQuet JustOnly()
        {
            // Returns the open instance if there is one; after closing, fForm is null again and a
            // new form is built.
            if (fForm == null)
                fForm = new frmXoaHoSoQuet();
            return fForm;
        }

        /// <summary>
        /// Wired to this form's FormClosing in InitializeComponent; clearing fForm stops JustOnly
        /// from returning this closed form.
        /// </summary>
        private void frmSaoChuyenHoSoQuet_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
            
        }        

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Bạn muốn xoá toàn bộ thông tin hồ sơ quét (không bao gồm xóa file) xã (phường, thị trấn) này không? ", GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                try
                {
                    // Null becomes empty, and single quotes are doubled to keep the code inside
                    // the SQL literal, e.g. 12'3 becomes 12''3.
                    string maXa = (GlobalDefining.strMaXa ?? string.Empty).Replace("'", "''");

                    // Deletes run PaperPath, Paper, HoSoQuet in that order; if a later one throws,
                    // earlier deletions stay done and the retry message appears.
                    strSQL = "Delete From PaperPath Where MSXa = '" + maXa + "'";
                    bool bOk = p.DoSQL(strSQL);

                    strSQL = "Delete From Paper Where MSXa = '" + maXa + "'";
                    bool bOk1 = p.DoSQL(strSQL);

                    strSQL = "Delete From HoSoQuet Where MSXa = '" + maXa + "'";
                    bool bOk2 = p.DoSQL(strSQL);

                    // Shown whenever no DoSQL call threw; the returned flags are not checked.
                    DialogResult dl = MessageBox.Show("Đã xoá toàn bộ thông tin hồ sơ quét (không bao gồm xóa file) xã (phường, thị trấn) này!", GlobalDefining.messCaption);
                }
                catch
                {
                    MessageBox.Show("Chưa xoá được, vui lòng làm lại !",GlobalDefining.messCaption);
                } 
            }
        }

        /// <summary>
        /// Xóa toàn bộ thông tin hồ sơ quét
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Bạn muốn xoá toàn bộ thông tin hồ sơ quét (không bao gồm xóa file) không? ", GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                try
                {
                    // No WHERE clause, so every row is removed regardless of commune.
                    strSQL = "Delete From PaperPath ";
                    bool bOk = p.DoSQL(strSQL); 
                    
                    strSQL = "Delete From Paper ";
                    bool bOk1 = p.DoSQL(strSQL);

                    strSQL = "Delete From HoSoQuet ";
                    bool bOk2 = p.DoSQL(strSQL);

                    DialogResult dl = MessageBox.Show("Đã xoá toàn bộ thông tin hồ sơ quét (không bao gồm xóa file)!", GlobalDefining.messCaption);
                }
                catch
                {
                    MessageBox.Show("Chưa xoá được, vui lòng làm lại !", GlobalDefining.messCaption);
                }
            }            
        }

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
            this.panel1 = new Panel();
            this.lblTieuDe = new Label();
            this.btnDeleteAll = new MyXPButton();
            this.btnDelete = new MyXPButton();
            this.pictureBox1 = new PictureBox();
            this.label5 = new Label();
            this.panel6 = new Panel();
            this.panel2 = new Panel();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.SteelBlue;
            this.panel1.Location = new Point(0, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(373, 8);
            this.panel1.TabIndex = 491;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = Color.SteelBlue;
            this.lblTieuDe.Location = new Point(0, 11);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new Size(373, 35);
            this.lblTieuDe.TabIndex = 490;
            this.lblTieuDe.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.AdjustImageLocation = new Point(0, 0);
            this.btnDeleteAll.BackColor = SystemColors.Control;
            this.btnDeleteAll.BtnShape = emunType.BtnShape.Rectangle;
            this.btnDeleteAll.BtnStyle = emunType.XPStyle.Default;
            this.btnDeleteAll.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAll.ForeColor = Color.Black;
            this.btnDeleteAll.Location = new Point(149, 124);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new Size(211, 26);
            this.btnDeleteAll.TabIndex = 489;
            this.btnDeleteAll.Text = "Xóa toàn bộ thông tin hồ sơ quét";
            this.btnDeleteAll.UseVisualStyleBackColor = false;
            this.btnDeleteAll.Click += new EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AdjustImageLocation = new Point(0, 0);
            this.btnDelete.BackColor = SystemColors.Control;
            this.btnDelete.BtnShape = emunType.BtnShape.Rectangle;
            this.btnDelete.BtnStyle = emunType.XPStyle.OliveGreen;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = Color.Black;
            this.btnDelete.Location = new Point(7, 209);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(361, 26);
            this.btnDelete.TabIndex = 488;
            this.btnDelete.Text = "Xóa toàn bộ thông tin hồ sơ quét trong xã (phường, thị trấn) này";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.DeleteRed;
            this.pictureBox1.Location = new Point(7, 70);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(116, 121);
            this.pictureBox1.TabIndex = 492;
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(4, 252);
            this.label5.Name = "label5";
            this.label5.Size = new Size(356, 40);
            this.label5.TabIndex = 516;
            this.label5.Text = "Lưu ý:  các nút bấm trên không xóa mất file hồ sơ quét, chỉ xóa thông tin về file hồ sơ quét.";
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.SteelBlue;
            this.panel6.Location = new Point(370, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(3, 289);
            this.panel6.TabIndex = 566;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.SteelBlue;
            this.panel2.Location = new Point(0, 283);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(373, 8);
            this.panel2.TabIndex = 567;
            // 
            // frmXoaHoSoQuet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(374, 290);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTieuDe);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnDelete);
            this.MaximizeBox = false;
            this.Name = "frmXoaHoSoQuet";
            this.Text = "Xóa thông tin hồ sơ quét";
            this.FormClosing += new FormClosingEventHandler(this.frmSaoChuyenHoSoQuet_FormClosing);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
