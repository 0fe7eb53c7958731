using System;
using System.Windows.Forms;
using System.Data.SQLite;
namespace LIS
{
    public partial class frmDanhSachCongKhaiDDKCG : Form
    {
        /// <summary>
        /// Acts only when this box becomes ticked. Unticking it changes nothing else, so every
        /// option can end up cleared.
        /// </summary>
        private void OnBothCheckedChanged(object sender, EventArgs e)
        {
            // cả hai (both)
            if (c46ffd5556fdca422fb9f4ce7fbe94a75.Checked)
            {
                cf0bdae01c7645d2932b44d9d29967afc.Checked = false;//uncheck
                cd810443c645a6bb73449119a98c54a0f.Checked = false;//uncheck
                // Clearing these two controls as well means a ticked option never combines with
                // the remaining filters.
                c5f847d508bafd7dfb3da3a18f7804c09.Checked = false;
                cd83db72dd6158bd6821188f14039d236.Checked = false;
            }
        }

        private void OnTraditionalCheckedChanged(object sender, EventArgs e)
        {
            // thuốc cổ truyền (traditional medicine)
            if (cf0bdae01c7645d2932b44d9d29967afc.Checked)
            {
                // Unticking another box fires that box's handler, but its Checked test is false,
                // so the handlers never recurse into one another.
                c46ffd5556fdca422fb9f4ce7fbe94a75.Checked = false;
                cd810443c645a6bb73449119a98c54a0f.Checked = false;
                c5f847d508bafd7dfb3da3a18f7804c09.Checked = false;
                cd83db72dd6158bd6821188f14039d236.Checked = false;                
            }
        }

        private void OnHerbalCheckedChanged(object sender, EventArgs e)
        {
            // dược liệu (herbal materials)
            if (cd810443c645a6bb73449119a98c54a0f.Checked)
            {
                cf0bdae01c7645d2932b44d9d29967afc.Checked = false;//uncheck
                c46ffd5556fdca422fb9f4ce7fbe94a75.Checked = false;//uncheck
                c5f847d508bafd7dfb3da3a18f7804c09.Checked = false;
                cd83db72dd6158bd6821188f14039d236.Checked = false;
            }
        }
    }

}
