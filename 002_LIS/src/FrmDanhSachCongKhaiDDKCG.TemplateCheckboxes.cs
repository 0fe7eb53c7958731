/*
 * Keeps the template checkboxes mutually exclusive: when chkMauSo1, chkMauSo2 or chkMauSo3 is
 * checked, its handler clears the other template boxes, including chkMauSo5 and chkMauSo6.
 * Unchecking a box changes nothing else, so every box may be clear.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
namespace LIS
{
    public partial class frmDanhSachCongKhaiDDKCG : Form
    {
        private void OnBothCheckedChanged(object sender, EventArgs e)
        {
            // cả hai (both)
            if (chkMauSo1.Checked)
            {
                // Each cleared box raises its own CheckedChanged, but an unchecked box makes these
                // handlers do nothing, so the clearing cannot loop.
                chkMauSo2.Checked = false;//uncheck
                chkMauSo3.Checked = false;//uncheck
                chkMauSo5.Checked = false;
                chkMauSo6.Checked = false;
            }
        }

        private void OnTraditionalCheckedChanged(object sender, EventArgs e)
        {
            // thuốc cổ truyền (traditional medicine)
            if (chkMauSo2.Checked)
            {
                // chkMauSo2 clears the same four others, leaving only itself checked.
                chkMauSo1.Checked = false;
                chkMauSo3.Checked = false;
                chkMauSo5.Checked = false;
                chkMauSo6.Checked = false;                
            }
        }

        private void OnHerbalCheckedChanged(object sender, EventArgs e)
        {
            // dược liệu (herbal materials)
            if (chkMauSo3.Checked)
            {
                chkMauSo2.Checked = false;//uncheck
                chkMauSo1.Checked = false;//uncheck
                chkMauSo5.Checked = false;
                chkMauSo6.Checked = false;
            }
        }
    }

}
