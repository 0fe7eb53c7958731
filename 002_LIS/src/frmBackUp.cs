/*
 * Copies the Access database file that GlobalDefining.sConn points at to a path the user types or
 * picks. The constructor builds the dialog, proposes a dated file in My Documents and wires the
 * buttons. The "..." button only changes the text box, and Sao lưu reads the box when clicked, so
 * whatever it holds then is the target.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    /// <summary>Writes a copy of the database file in use where the user chooses.</summary>
    public class frmBackUp : Form
    {
        private TextBox txtFile = new TextBox { Location = new Point(12, 32), Width = 380 };
        private Button btnChon = new Button { Text = "...", Location = new Point(398, 30), Width = 40 },
            btnSaoLuu = new Button { Text = "Sao lưu", Location = new Point(256, 66), AutoSize = true },
            btnDong = new Button { Text = "Đóng", Location = new Point(352, 66), AutoSize = true };

        public frmBackUp()
        {
            Text = "Sao lưu dữ liệu";
            Controls.AddRange(new Control[] { new Label { Text = "Lưu bản sao vào tệp:", Location = new Point(12, 12), AutoSize = true }, txtFile, btnChon, btnSaoLuu, btnDong });
            ClientSize = new Size(450, 104);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // The default name carries today's date as yyyyMMdd, so two backups made on one day
            // share a name and the later one replaces the earlier.
            txtFile.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "qlrdvnTN_" + DateTime.Now.ToString("yyyyMMdd") + ".mdb");
            btnChon.Click += btnChon_Click;
            btnSaoLuu.Click += btnSaoLuu_Click;
            btnDong.Click += delegate { Close(); };
        }

        private void btnChon_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog { Filter = "Access (*.mdb)|*.mdb", FileName = txtFile.Text };
            if (dlg.ShowDialog() == DialogResult.OK) txtFile.Text = dlg.FileName;
        }

        private void btnSaoLuu_Click(object sender, EventArgs e)
        {
            // The source path is the Data Source key of the connection string, read again on each
            // click.
            string db = new DbConnectionStringBuilder { ConnectionString = GlobalDefining.sConn }["Data Source"].ToString();
            try
            {
                // Overwrite is true, so an existing file at the target is replaced without asking;
                // any exception from the copy is shown as its message instead.
                File.Copy(db, txtFile.Text, true);
                MessageBox.Show("Đã sao lưu dữ liệu vào " + txtFile.Text, GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
