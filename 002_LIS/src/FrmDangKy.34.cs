using System;
using System.Windows.Forms;

namespace LIS
{
   
    public partial class FrmDangKy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 1 when the first tab page is selected and 2 for any other page.
        /// </summary>
        private int c634aa886abf75ac4da4a8debfd339dc6()
        {
            int tabNumber = 1;
            // Assumes the tab control has at least one page; indexing TabPages[0] throws
            // otherwise.
            TabPage firstPage = ced1293713e3a109cde5d6201bbb7eee3.TabPages[0];
            if (ced1293713e3a109cde5d6201bbb7eee3.SelectedTab == firstPage)
            {
                tabNumber = 1;
            }
            else
            {
                tabNumber = 2;
            }
            return tabNumber;
        }
        private void c3fc070ea8dbe705af2b17d8777df76c5(object sender, EventArgs e)
        {
            bool focus = txtSoGiayToTC.Focus();
        }
        private void c512a10b6bf932a88a866a0df069ca076(object sender, EventArgs e)
        {
            // Choosing the citizen ID card type fills the issuing authority automatically; other
            // types leave whatever is already there.
            if (cboLoaiGiayTo1.Text == "CCCD")
            {
                txtCapTai.Text = "Cục Cảnh sát";
            }
            bool focus = c348b9327a2d522bb491fda63df28304c.Focus();
        }
        private void cae979bd6a01b70b2d5908da6bad58c45(object sender, EventArgs e)
        {
            if (cboLoaiGiayTo2.Text == "CCCD")
            {
                txtCapTaiVC.Text = "Cục Cảnh sát";
            }
            bool focus = txtCMNDVC.Focus();
        }
        private void c469f541fd204fa65e3dc5ed13b13c35c()
        {
            double total = 0.0;
            double first = 0.0;
            double second = 0.0;
            double third = 0.0;
            // A field that fails to parse leaves its amount at 0, so an empty or non-numeric box
            // counts as zero rather than stopping the split.
            bool totalParsed = Double.TryParse(txtDienTichThua.Text.Trim(), out total);
            bool firstParsed = Double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out first);
            bool secondParsed = Double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out second);
            bool thirdParsed = Double.TryParse(txtDienTich3.Text.Trim(), out third);
            // Nothing is redistributed until a positive total has been entered.
            if (total > 0.0)
            {
                // The split only runs while this control is visible; otherwise the payer fields
                // are left as typed.
                if (grpMucDich2.Visible)
                {
                    if (!txtDienTich3.Visible)
                    {
                        // Only two payers are shown, so the second takes whatever the total leaves
                        // after the first; e.g. total 100 and first 37.25 give 62.8 after rounding
                        // to one decimal.
                        second = total - first;
                        second = Math.Round(second, 1);
                        c8c1f6a48cb7f9be827416d7cf91adbcf.Text = second.ToString();
                    }
                    else
                    {
                        // With a third payer visible, the first two amounts are kept and only the
                        // third absorbs the remainder; e.g. total 100, first 60, second 25 gives
                        // third 15. The result can be negative when the typed amounts exceed the
                        // total.
                        third = total - first - second;
                        third = Math.Round(third, 1);
                        txtDienTich3.Text = third.ToString();
                    }
                }
            }
        }
        private void ce939a487a0e2e9a98a701e21c4818e70()
        {
            double total = 0.0;
            double first = 0.0;
            double second = 0.0;
            double third = 0.0;
            bool totalParsed = Double.TryParse(txtDienTichThua.Text.Trim(), out total);
            double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out first);
            bool secondParsed = Double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out second);
            bool thirdParsed = Double.TryParse(txtDienTich3.Text.Trim(), out third);
            if (total > 0.0)
            {
                if (!txtDienTich3.Visible)
                {
                    // With two payers, editing the second recomputes the first, so the pair always
                    // sums to the total after rounding.
                    first = total - second;
                    first = Math.Round(first, 1);
                    c506d096a8bb65db2ad6ed922278a9ba9.Text = first.ToString();
                }
                else
                {
                    third = total - first - second;
                    third = Math.Round(third, 1);
                    txtDienTich3.Text = third.ToString();
                }
            }
        }
        private void ca663178871ca126e67a7e415524128f9()
        {
            double total = 0.0;
            double first = 0.0;
            double second = 0.0;
            double third = 0.0;
            bool totalParsed = Double.TryParse(txtDienTichThua.Text.Trim(), out total);
            bool firstParsed = Double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out first);
            bool secondParsed = Double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out second);
            bool thirdParsed = Double.TryParse(txtDienTich3.Text.Trim(), out third);
            if (total > 0.0)
            {
                // Unlike the other splits, this result is not rounded, so floating-point leftovers
                // such as 0.30000000000000004 can reach the text box.
                second = total - first - third;
                c8c1f6a48cb7f9be827416d7cf91adbcf.Text = second.ToString();
            }
        }
        private void c633c3ed574e4e5c81729c3786a66a040(object sender, EventArgs e)
        {
            bool focus = chkCapNhatMDSD.Focus();
        }
        private void c778e74c3bb00e5f363ca44a3e06be879(object sender, EventArgs e)
        {
            bool focus = c8c1f6a48cb7f9be827416d7cf91adbcf.Focus();
            txtMucDichGCN2.Text = GetMucdichsudungGCN(cboMucDich2.Text);
        }
        private void ce688c25002120cfc5a1edae7da14a18b(object sender, EventArgs e)
        {
            bool focus = txtDienTich3.Focus();
            txtMucDichGCN3.Text = GetMucdichsudungGCN(cboMucDich3.Text);
        }
        private void c408f0c86ad62c8f93ebd112e19e38874(object sender, EventArgs e)
        {
            bool focus = txtMucDichChiTietThuaMoi.Focus();
        }
        private void c3492050ab9df10b06a34f252fa90cbdc(object sender, EventArgs e)
        {
        }
        private void c100122c657b3c1a6a7a475d2309df75f(object sender, EventArgs e)
        {
        }
        private void cc8d90556b2b39d630dfa6c6a387c609f(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue is null when nothing is selected, and the resulting exception is
                // swallowed, leaving the code box unchanged.
                c1b6d13e2a530e51fcf0d6cccdf2e1edc.Text = c6adec9029884001250830f15a8ac75b3(c13561cc9938dca6ac290bd3fa6a4a896.SelectedValue.ToString());
                bool focus = c1b6d13e2a530e51fcf0d6cccdf2e1edc.Focus();
            }
            catch
            {
            }
        }
        private void c3432da48bff975cd5de1a97fd76cd458(object sender, KeyEventArgs e)
        {
            // Only Enter triggers the lookup from the typed group code.
            if (e.KeyCode == Keys.Return)
            {
                // Focus moves on first, and the failure paths below pull it back to the code box
                // so the user can retype.
                c3f7b6788494c2e527450a4e13709534d.Focus();
                if (c1b6d13e2a530e51fcf0d6cccdf2e1edc.Text != string.Empty)
                {
                    try
                    {
                        string text = c8d2ea9a6b13e392ff4d6e76c6419964e(c1b6d13e2a530e51fcf0d6cccdf2e1edc.Text);
                        // An empty lookup result means the code matched no group, so the combo box
                        // selection and the typed code are both cleared.
                        if (text != "")
                        {
                            c13561cc9938dca6ac290bd3fa6a4a896.SelectedValue = text;
                        }
                        else
                        {
                            c13561cc9938dca6ac290bd3fa6a4a896.Text = "";
                            c13561cc9938dca6ac290bd3fa6a4a896.SelectedIndex = -1;
                            c1b6d13e2a530e51fcf0d6cccdf2e1edc.Text = "";
                            bool focus = c1b6d13e2a530e51fcf0d6cccdf2e1edc.Focus();
                        }
                    }
                    catch
                    {
                        c1b6d13e2a530e51fcf0d6cccdf2e1edc.Text = "";
                        bool focus2 = c1b6d13e2a530e51fcf0d6cccdf2e1edc.Focus();
                    }
                }
            }
        }
        private void c46af852d54c1b8646d97bf5756eb7238(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The extra component is released only on explicit disposal, before the base form disposes
        /// its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && c2ec45463361423f911fe5df355437339 != null)
            {
                c2ec45463361423f911fe5df355437339.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
