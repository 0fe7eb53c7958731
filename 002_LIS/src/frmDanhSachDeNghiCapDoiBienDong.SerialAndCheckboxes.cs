/*
 * Turns a sequence-number string into a prefixed serial code, and uses four checkbox handlers to
 * keep the six chkMauSo boxes exclusive. Each handler acts only when its own box becomes checked,
 * and then clears the other five.
 */
using System;
using System.Windows.Forms;

namespace LIS
{
    public partial class frmDanhSachDeNghiCapDoiBienDong : Form
    {
        private string SoCapDoi(string soThuTu, string CapDoi)
        {
            string so = "";
            long stt = 0;
            // A failed parse leaves stt at 0, so non-numeric or empty input returns an empty
            // string, and so does "0".
            long.TryParse(soThuTu, out stt);
            if (stt != 0)
            {
                // Any other value, including null, gets the CT prefix.
                if (CapDoi == "1")
                {
                    // Pads to at least five digits: "42" gives "CH00042", while 123456 keeps all
                    // its digits as "CH123456".
                    so = "CH" + string.Format("{0:00000}", stt);
                }
                else
                {
                    so = "CT" + string.Format("{0:00000}", stt);
                }
            }
            return so;
        }

        private void chkOld_New_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the others does not cascade, because these handlers ignore a box turning
            // unchecked.
            if (chkMauSo1.Checked)
            {
                chkMauSo2.Checked = false;
                chkMauSo4.Checked = false;
                chkMauSo3.Checked = false;
                chkMauSo5.Checked = false;
                chkMauSo6.Checked = false;
            }
        }

        private void chkNew_Old_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMauSo2.Checked)
            {
                chkMauSo1.Checked = false;
                chkMauSo4.Checked = false;
                chkMauSo3.Checked = false;
                chkMauSo5.Checked = false;
                chkMauSo6.Checked = false;
            }
        }

        private void chkOldCard_NewToken_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMauSo4.Checked)
            {
                chkMauSo1.Checked = false;
                chkMauSo2.Checked = false;
                chkMauSo3.Checked = false;
                chkMauSo5.Checked = false;
                chkMauSo6.Checked = false;
            }
        }

        private void chkNewToken_OldCard_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMauSo3.Checked)
            {
                chkMauSo1.Checked = false;
                chkMauSo2.Checked = false;
                chkMauSo4.Checked = false;
                chkMauSo5.Checked = false;
                chkMauSo6.Checked = false;
            }
        }
    }
}
