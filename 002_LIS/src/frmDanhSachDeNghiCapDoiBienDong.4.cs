using System;
using System.Windows.Forms;

namespace LIS
{
    public partial class frmDanhSachDeNghiCapDoiBienDong : Form
    {
        /// <summary>
        /// Builds the certificate serial from a running number: CapDoi "1" gives prefix CH, any
        /// other value gives CT, then at least five zero-padded digits, e.g. "42" with "1" gives
        /// "CH00042"; 123456 stays six digits.
        /// </summary>
        private string SoCapDoi(string soThuTu, string CapDoi)
        {
            string so = "";
            long stt = 0;
            // A failed parse leaves stt at 0, so non-numeric, empty or null input yields an empty
            // serial rather than an exception.
            long.TryParse(soThuTu, out stt);
            if (stt != 0)
            {
                if (CapDoi == "1")
                {
                    so = "CH" + string.Format("{0:00000}", stt);
                }
                else
                {
                    so = "CT" + string.Format("{0:00000}", stt);
                }
            }
            return so;
        }

        /// <summary>
        /// Each handler acts only on becoming checked; unchecking leaves the others alone, so all
        /// boxes may end up clear.
        /// </summary>
        private void chkOld_New_CheckedChanged(object sender, EventArgs e)
        {
            if (c46ffd5556fdca422fb9f4ce7fbe94a75.Checked)
            {
                // Clearing the other boxes raises their CheckedChanged handlers, but those exit at
                // once because the box is now unchecked.
                cf0bdae01c7645d2932b44d9d29967afc.Checked = false;
                cfe671642a9158fa884a58615e87c6a54.Checked = false;
                cd810443c645a6bb73449119a98c54a0f.Checked = false;
                c5f847d508bafd7dfb3da3a18f7804c09.Checked = false;
                cd83db72dd6158bd6821188f14039d236.Checked = false;
            }
        }

        private void chkNew_Old_CheckedChanged(object sender, EventArgs e)
        {
            if (cf0bdae01c7645d2932b44d9d29967afc.Checked)
            {
                c46ffd5556fdca422fb9f4ce7fbe94a75.Checked = false;
                cfe671642a9158fa884a58615e87c6a54.Checked = false;
                cd810443c645a6bb73449119a98c54a0f.Checked = false;
                c5f847d508bafd7dfb3da3a18f7804c09.Checked = false;
                cd83db72dd6158bd6821188f14039d236.Checked = false;
            }
        }

        private void chkOldCard_NewToken_CheckedChanged(object sender, EventArgs e)
        {
            if (cfe671642a9158fa884a58615e87c6a54.Checked)
            {
                c46ffd5556fdca422fb9f4ce7fbe94a75.Checked = false;
                cf0bdae01c7645d2932b44d9d29967afc.Checked = false;
                cd810443c645a6bb73449119a98c54a0f.Checked = false;
                c5f847d508bafd7dfb3da3a18f7804c09.Checked = false;
                cd83db72dd6158bd6821188f14039d236.Checked = false;
            }
        }

        private void chkNewToken_OldCard_CheckedChanged(object sender, EventArgs e)
        {
            if (cd810443c645a6bb73449119a98c54a0f.Checked)
            {
                c46ffd5556fdca422fb9f4ce7fbe94a75.Checked = false;
                cf0bdae01c7645d2932b44d9d29967afc.Checked = false;
                cfe671642a9158fa884a58615e87c6a54.Checked = false;
                c5f847d508bafd7dfb3da3a18f7804c09.Checked = false;
                cd83db72dd6158bd6821188f14039d236.Checked = false;
            }
        }
    }
}
