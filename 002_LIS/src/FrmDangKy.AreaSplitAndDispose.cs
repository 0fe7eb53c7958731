/*
 * Event handlers and helpers for the form: they move focus between fields, fill an
 * issuing-authority box for one document type, and keep a total value split across up to three
 * numeric boxes. They also keep a code text box and a combo box in step, and dispose the component
 * container. The three split helpers each re-parse every box on each call, so they share no state
 * beyond the controls' text.
 */
using System;
using System.Windows.Forms;

namespace LIS
{
   
    public partial class FrmDangKy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 1 when the first tab page is selected and 2 for any other page, so a third page
        /// would also report 2.
        /// </summary>
        private int GetSelectedTabNumber()
        {
            int tabNumber = 1;
            TabPage firstPage = tabThuaDat.TabPages[0];
            if (tabThuaDat.SelectedTab == firstPage)
            {
                tabNumber = 1;
            }
            else
            {
                tabNumber = 2;
            }
            return tabNumber;
        }
        private void FocusSoGiayTo_CQ(object sender, EventArgs e)
        {
            bool focus = txtSoGiayToTC.Focus();
        }
        private void cboLoaiGiayTo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The authority box is filled only on an exact "CCCD" match; other types leave its
            // existing text alone, but focus moves on in every case.
            if (cboLoaiGiayTo1.Text == "CCCD")
            {
                txtCapTai.Text = "Cục Cảnh sát";
            }
            txtCMND.Focus();
        }
        private void cboLoaiGiayTo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboLoaiGiayTo2.Text == "CCCD")
            {
                txtCapTaiVC.Text = "Cục Cảnh sát";
            }
            txtCMNDVC.Focus();
        }
        /// <summary>
        /// Rebalances the split after the first box changes: unparsable boxes count as 0 because
        /// TryParse outputs 0 on failure. With total 100 and first 30.25, a hidden third box gives
        /// second 69.75, rounded to 69.8.
        /// </summary>
        private void CanDoiDienTich()
        {
            double total = 0.0;
            double first = 0.0;
            double second = 0.0;
            double third = 0.0;
            Double.TryParse(txtDienTichThua.Text.Trim(), out total);
            Double.TryParse(txtDienTich1.Text.Trim(), out first);
            Double.TryParse(txtDienTich2.Text.Trim(), out second);
            Double.TryParse(txtDienTich3.Text.Trim(), out third);
            // A zero, negative or unparsable total leaves every box unchanged.
            if (total > 0.0)
            {
                // The split runs only while the second group is shown; when the third box is
                // hidden, only two parts share the total.
                if (grpMucDich2.Visible)
                {
                    if (!txtDienTich3.Visible)
                    {
                        second = total - first;
                        second = Math.Round(second, 1);
                        txtDienTich2.Text = second.ToString();
                    }
                    else
                    {
                        third = total - first - second;
                        third = Math.Round(third, 1);
                        txtDienTich3.Text = third.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors CanDoiDienTich but is driven from the second box. With the third box hidden,
        /// first becomes total minus second: total 50 and second 12.5 give first 37.5. There is no
        /// group-visibility check here.
        /// </summary>
        private void CanDoiDienTichTuMucDich2()
        {
            double total = 0.0;
            double first = 0.0;
            double second = 0.0;
            double third = 0.0;
            Double.TryParse(txtDienTichThua.Text.Trim(), out total);
            double.TryParse(txtDienTich1.Text.Trim(), out first);
            Double.TryParse(txtDienTich2.Text.Trim(), out second);
            Double.TryParse(txtDienTich3.Text.Trim(), out third);
            if (total > 0.0)
            {
                if (!txtDienTich3.Visible)
                {
                    first = total - second;
                    first = Math.Round(first, 1);
                    txtDienTich1.Text = first.ToString();
                }
                else
                {
                    third = total - first - second;
                    third = Math.Round(third, 1);
                    txtDienTich3.Text = third.ToString();
                }
            }
        }
        /// <summary>
        /// Sets second to total minus first minus third, with no rounding and no visibility check,
        /// so a hidden third box's text still counts. With total 100, first 40 and third 20, second
        /// is 40.
        /// </summary>
        private void TinhDienTichMucDich2()
        {
            double total = 0.0;
            double first = 0.0;
            double second = 0.0;
            double third = 0.0;
            Double.TryParse(txtDienTichThua.Text.Trim(), out total);
            Double.TryParse(txtDienTich1.Text.Trim(), out first);
            Double.TryParse(txtDienTich2.Text.Trim(), out second);
            Double.TryParse(txtDienTich3.Text.Trim(), out third);
            if (total > 0.0)
            {
                second = total - first - third;
                txtDienTich2.Text = second.ToString();
            }
        }
        private void c633c3ed574e4e5c81729c3786a66a040(object sender, EventArgs e)
        {
            bool focus = chkCapNhatMDSD.Focus();
        }
        private void CapNhatMucDichGCN2(object sender, EventArgs e)
        {
            // Focus moves to the area box before the purpose text is looked up from the combo's
            // current text.
            txtDienTich2.Focus();
            txtMucDichGCN2.Text = GetMucdichsudungGCN(cboMucDich2.Text);
        }
        private void CapNhatMucDichGCN3(object sender, EventArgs e)
        {
            txtDienTich3.Focus();
            txtMucDichGCN3.Text = GetMucdichsudungGCN(cboMucDich3.Text);
        }
        private void c408f0c86ad62c8f93ebd112e19e38874(object sender, EventArgs e)
        {
            txtMucDichChiTietThuaMoi.Focus();
        }
        private void c3492050ab9df10b06a34f252fa90cbdc(object sender, EventArgs e)
        {
        }
        private void c100122c657b3c1a6a7a475d2309df75f(object sender, EventArgs e)
        {
        }
        private void cboLoaiHoSo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null SelectedValue, or any failure in the lookup, is swallowed by the empty
                // catch, and the code box keeps its old text.
                txtLoaiHoSo.Text = GetMaLoaiHoSo(cboLoaiHoSo.SelectedValue.ToString());
                bool focus = txtLoaiHoSo.Focus();
            }
            catch
            {
            }
        }
        /// <summary>
        /// On Enter, the typed code is resolved to a combo value. A blank box skips the lookup,
        /// though focus still moves away.
        /// </summary>
        private void txtLoaiHoSo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c3f7b6788494c2e527450a4e13709534d.Focus();
                if (txtLoaiHoSo.Text != string.Empty)
                {
                    try
                    {
                        string text = GetLoaiHoSoTheoMa(txtLoaiHoSo.Text);
                        if (text != "")
                        {
                            cboLoaiHoSo.SelectedValue = text;
                        }
                        else
                        {
                            // An unknown code clears the combo and the box, then returns focus so
                            // the user can retype.
                            cboLoaiHoSo.Text = "";
                            cboLoaiHoSo.SelectedIndex = -1;
                            txtLoaiHoSo.Text = "";
                            bool focus = txtLoaiHoSo.Focus();
                        }
                    }
                    catch
                    {
                        // If the lookup throws, the box is cleared and refocused, the same as for
                        // an unknown code.
                        txtLoaiHoSo.Text = "";
                        txtLoaiHoSo.Focus();
                    }
                }
            }
        }
        private void c46af852d54c1b8646d97bf5756eb7238(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not from a finalizer; the
            // base class is always called afterward.
            if (disposing && componentContainer != null)
            {
                componentContainer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
