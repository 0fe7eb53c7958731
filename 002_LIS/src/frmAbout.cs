/*
 * Shows a fixed-size about box, centred on its owner, whose single label stacks the program name,
 * GlobalDefining.VERSION_USING and GlobalDefining.Build on three lines split by
 * GlobalDefining.CRLF.
 */
using System.Drawing;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    /// <summary>The program's name, version and build date.</summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            Text = "Giới thiệu";
            Button btnDong = new Button { Text = "Đóng", DialogResult = DialogResult.OK, Location = new Point(200, 84) };
            Controls.AddRange(new Control[] { new Label { Location = new Point(12, 12), Size = new Size(380, 64),
                Text = "Phần mềm Đăng ký Đất đai" + GlobalDefining.CRLF + "Phiên bản: " + GlobalDefining.VERSION_USING + GlobalDefining.CRLF + "Build ngày " + GlobalDefining.Build }, btnDong });
            // Enter presses Đóng, and its DialogResult.OK closes the box when it was opened with
            // ShowDialog.
            AcceptButton = btnDong;
            ClientSize = new Size(400, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
