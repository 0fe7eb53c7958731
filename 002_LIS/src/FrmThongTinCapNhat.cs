/*
 * Shows the installed version and, when Windows reports an internet connection, the newest
 * version, both built from GlobalDefining constants on Load. The connection check calls wininet's
 * InternetGetConnectedState through P/Invoke. All three text boxes share one KeyPress handler that
 * blocks typed characters. After a Yes confirmation, the update button starts an updater
 * executable from the program folder and exits the application; if that file is missing it only
 * shows a message.
 */
using System;
using System.Drawing;
using System.Data.OleDb;
using System.ComponentModel;

using System.Windows.Forms;
using LIS.Components;
using System.Runtime.InteropServices;

namespace LIS {
    public class FrmThongTinCapNhat : Form {
        private Label label1;
        private GroupBox gbThongTinCapNhat;
        private Label label2;
        private TextBox txtVersionNewest;
        private Button bnClose;
        private Button bnCapNhat;
        private TextBox txtVerNewest;
        private TextBox txtVerUsed;
        private WebBrowser wbMellazaUpdateInfo;
        private LinkLabel lnkRefresh;
        private System.ComponentModel.IContainer components = null;

        /// <summary>Where the update notes are read from: a server on this machine.</summary>
        public static string UpdateInfoUrl = "http://localhost/soft/download/UpdateCes.txt";

        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        /// <summary>
        /// Only the return value is used, and the flags written to desc are discarded; true means
        /// some connection exists, not that any particular server answers.
        /// </summary>
        private bool IsInternetConnected()
        {
            int desc;
            return InternetGetConnectedState(out desc, 0);
        }

        public FrmThongTinCapNhat() {
            InitializeComponent();
        }

        private void txtVersionNewest_KeyPress(object sender, KeyPressEventArgs e) {
            // Marking the event handled stops the typed character from being inserted.
            e.Handled = true;
        }

        private void FrmThongTinCapNhat_Load(object sender, EventArgs e) {
            if (!IsInternetConnected())
                txtVerNewest.Text = "INTERNET CHƯA ĐƯỢC KẾT NỐI.";
            else
                txtVerNewest.Text = "Mellaza" + GlobalDefining.CRLF + "Version: " + GlobalDefining.VERSION_NEWEST_NET;
            
            txtVerUsed.Text = "Mellaza" + GlobalDefining.CRLF + "Version: " + GlobalDefining.VERSION_USING;
        }

        private void bnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void bnCapNhat_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Để thực hiện cập nhật, phải đóng Mellaza.\nBạn có đồng ý không?", GlobalDefining.messCaption,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // The file name is appended with a leading backslash, so a MyProgramFolder of
                // C:\App gives C:\App\CesUpdate.exe.
                if (!System.IO.File.Exists(GlobalDefining.MyProgramFolder + "\\CesUpdate.exe")) {
                    DialogResult result = MessageBox.Show("Không tìm thấy chương trình cài đặt Mellaza trong hệ thống.\nVui lòng kiểm tra hoặc cài đặt lại hệ thống",
                                                          GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else {
                    // Start returns without waiting for the updater, so Exit runs right away, as
                    // the confirmation prompt says it must.
                    System.Diagnostics.Process.Start(GlobalDefining.MyProgramFolder + "\\CesUpdate.exe");
                    System.Windows.Forms.Application.Exit();
                }                
            }                
        }

        /// <summary>
        /// Declared without override, so this private method hides Control.Refresh and is the one
        /// that the link handler calls.
        /// </summary>
        private void Refresh()
        { }

        private void lnkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Refresh();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.gbThongTinCapNhat = new System.Windows.Forms.GroupBox();
            this.lnkRefresh = new System.Windows.Forms.LinkLabel();
            this.bnClose = new System.Windows.Forms.Button();
            this.bnCapNhat = new System.Windows.Forms.Button();
            this.txtVersionNewest = new System.Windows.Forms.TextBox();
            this.txtVerNewest = new System.Windows.Forms.TextBox();
            this.txtVerUsed = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.wbMellazaUpdateInfo = new System.Windows.Forms.WebBrowser();
            this.gbThongTinCapNhat.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DarkMagenta;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Phiên bản mới nhất";
            // 
            // gbThongTinCapNhat
            // 
            this.gbThongTinCapNhat.Controls.Add(this.lnkRefresh);
            this.gbThongTinCapNhat.Controls.Add(this.bnClose);
            this.gbThongTinCapNhat.Controls.Add(this.bnCapNhat);
            this.gbThongTinCapNhat.Controls.Add(this.txtVersionNewest);
            this.gbThongTinCapNhat.Controls.Add(this.txtVerNewest);
            this.gbThongTinCapNhat.Controls.Add(this.txtVerUsed);
            this.gbThongTinCapNhat.Controls.Add(this.label2);
            this.gbThongTinCapNhat.Controls.Add(this.label1);
            this.gbThongTinCapNhat.Location = new System.Drawing.Point(5, 4);
            this.gbThongTinCapNhat.Name = "gbThongTinCapNhat";
            this.gbThongTinCapNhat.Size = new System.Drawing.Size(380, 246);
            this.gbThongTinCapNhat.TabIndex = 0;
            this.gbThongTinCapNhat.TabStop = false;
            // 
            // lnkRefresh
            // 
            this.lnkRefresh.AutoSize = true;
            this.lnkRefresh.Location = new System.Drawing.Point(326, 13);
            this.lnkRefresh.Name = "lnkRefresh";
            this.lnkRefresh.Size = new System.Drawing.Size(44, 13);
            this.lnkRefresh.TabIndex = 0;
            this.lnkRefresh.TabStop = true;
            this.lnkRefresh.Text = "Refresh";
            this.lnkRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRefresh_LinkClicked);
            // 
            // bnClose
            // 
            this.bnClose.ForeColor = System.Drawing.Color.Crimson;
            this.bnClose.Location = new System.Drawing.Point(142, 207);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(228, 32);
            this.bnClose.TabIndex = 5;
            this.bnClose.Text = "Đóng lại";
            this.bnClose.UseVisualStyleBackColor = true;
            this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
            // 
            // bnCapNhat
            // 
            this.bnCapNhat.ForeColor = System.Drawing.Color.DarkGreen;
            this.bnCapNhat.Image = A.Resources.Download;
            this.bnCapNhat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnCapNhat.Location = new System.Drawing.Point(9, 207);
            this.bnCapNhat.Name = "bnCapNhat";
            this.bnCapNhat.Size = new System.Drawing.Size(127, 32);
            this.bnCapNhat.TabIndex = 3;
            this.bnCapNhat.Text = "Cập nhật Mellaza";
            this.bnCapNhat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bnCapNhat.UseVisualStyleBackColor = true;
            this.bnCapNhat.Click += new System.EventHandler(this.bnCapNhat_Click);
            // 
            // txtVersionNewest
            // 
            this.txtVersionNewest.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVersionNewest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVersionNewest.Location = new System.Drawing.Point(10, 934);
            this.txtVersionNewest.Multiline = true;
            this.txtVersionNewest.Name = "txtVersionNewest";
            this.txtVersionNewest.Size = new System.Drawing.Size(280, 65);
            this.txtVersionNewest.TabIndex = 0;
            this.txtVersionNewest.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVersionNewest_KeyPress);
            // 
            // txtVerNewest
            // 
            this.txtVerNewest.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVerNewest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVerNewest.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtVerNewest.Location = new System.Drawing.Point(10, 34);
            this.txtVerNewest.Multiline = true;
            this.txtVerNewest.Name = "txtVerNewest";
            this.txtVerNewest.Size = new System.Drawing.Size(362, 65);
            this.txtVerNewest.TabIndex = 1;
            this.txtVerNewest.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVersionNewest_KeyPress);
            // 
            // txtVerUsed
            // 
            this.txtVerUsed.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVerUsed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVerUsed.Location = new System.Drawing.Point(9, 134);
            this.txtVerUsed.Multiline = true;
            this.txtVerUsed.Name = "txtVerUsed";
            this.txtVerUsed.Size = new System.Drawing.Size(363, 65);
            this.txtVerUsed.TabIndex = 2;
            this.txtVerUsed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVersionNewest_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.ForestGreen;
            this.label2.Location = new System.Drawing.Point(7, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Phiên bản đang sử dụng";
            // 
            // wbMellazaUpdateInfo
            // 
            this.wbMellazaUpdateInfo.AllowNavigation = false;
            this.wbMellazaUpdateInfo.IsWebBrowserContextMenuEnabled = false;
            this.wbMellazaUpdateInfo.Location = new System.Drawing.Point(10418, 38);
            this.wbMellazaUpdateInfo.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbMellazaUpdateInfo.Name = "wbMellazaUpdateInfo";
            this.wbMellazaUpdateInfo.ScrollBarsEnabled = false;
            this.wbMellazaUpdateInfo.Size = new System.Drawing.Size(362, 65);
            this.wbMellazaUpdateInfo.TabIndex = 14;
            this.wbMellazaUpdateInfo.Url = new System.Uri(UpdateInfoUrl, System.UriKind.Absolute);
            this.wbMellazaUpdateInfo.WebBrowserShortcutsEnabled = false;
            // 
            // FrmThongTinCapNhat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 253);
            this.Controls.Add(this.wbMellazaUpdateInfo);
            this.Controls.Add(this.gbThongTinCapNhat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmThongTinCapNhat";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thông tin cập nhật Mellaza";
            this.Load += new System.EventHandler(this.FrmThongTinCapNhat_Load);
            this.gbThongTinCapNhat.ResumeLayout(false);
            this.gbThongTinCapNhat.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
