using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SQLite;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
namespace LIS
{
    public partial class frmDanhSachCongKhaiChuaDDKCG : System.Windows.Forms.Form
    {
        /// <summary>
        /// Ticking this option clears the other three. Unticking it changes nothing, so all four
        /// boxes may end up cleared.
        /// </summary>
        private void chkOption1_CheckedChanged(object sender, EventArgs e)
        {
            // Act only on a tick. Clearing another box raises that box's CheckedChanged, which
            // finds Checked false and returns, so the handlers never call each other in a loop.
            if (c46ffd5556fdca422fb9f4ce7fbe94a75.Checked)
            {
                cf0bdae01c7645d2932b44d9d29967afc.Checked = false;
                cd810443c645a6bb73449119a98c54a0f.Checked = false;
                c5f847d508bafd7dfb3da3a18f7804c09.Checked = false;
            }
        }

        /// <summary>
        /// Same exclusive rule, with the second option as the one kept.
        /// </summary>
        private void chkOption2_CheckedChanged(object sender, EventArgs e)
        {
            if (cf0bdae01c7645d2932b44d9d29967afc.Checked)
            {
                c46ffd5556fdca422fb9f4ce7fbe94a75.Checked = false;
                cd810443c645a6bb73449119a98c54a0f.Checked = false;
                c5f847d508bafd7dfb3da3a18f7804c09.Checked = false;
            }
        }

        /// <summary>
        /// Same exclusive rule, with the third option as the one kept.
        /// </summary>
        private void chkOption3_CheckedChanged(object sender, EventArgs e)
        {
            if (cd810443c645a6bb73449119a98c54a0f.Checked)
            {
                cf0bdae01c7645d2932b44d9d29967afc.Checked = false;
                c46ffd5556fdca422fb9f4ce7fbe94a75.Checked = false;
                c5f847d508bafd7dfb3da3a18f7804c09.Checked = false;
            }
        }

    }
}
