/*
 * Each handler moves keyboard focus to one fixed next control when Return is pressed, so the user
 * can fill the form by typing and pressing Enter; any other key passes through to normal typing.
 * Several fields come in pairs of a code text box and a combo box. Enter in the code box first
 * moves focus on, then tries to select the matching combo item by value, and shows a message box
 * and moves focus elsewhere if that assignment throws. The cmbTrangThaiRung combo writes its
 * selected value back into its code box. Three KeyPress handlers share one numeric filter, and a
 * static helper rewrites text through a lookup table.
 */
namespace LIS
{
    using LIS.Components;
    using System;
    using System.Resources;
    using System.Windows.Forms;

    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Goes to the same control as EnterFocus05_KeyDown, so two fields lead into one next stop.
        /// </summary>
        private void EnterFocus01_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cffeb9bc6a0bcada8867883f4a2bfc730.Focus();
            }
        }

        /// <summary>
        /// This combo and txtMaLoaiQuyetDinh_KeyDown send focus to the same control, so the chain
        /// goes on the same way whether the user picked from the list or typed a code.
        /// </summary>
        private void cmbTaiLieuDoDac_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c53589138509a1248b144f0a4c1d2e70c.Focus();
            }
        }

        /// <summary>
        /// Moves to the code box of the next pair rather than its combo, so the user can keep
        /// typing codes.
        /// </summary>
        private void cmbDonViDoVe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtMaCoQuanKiemDinh.Focus();
            }
        }

        /// <summary>
        /// Shares its target with txtMaCoQuanKiemDinh_KeyDown, so both members of that pair lead to
        /// the same next field.
        /// </summary>
        private void cmbCoQuanKiemDinh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cf3ca23ecd4b90165cec4ab4556006d8b.Focus();
            }
        }

        private void EnterFocus05_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cffeb9bc6a0bcada8867883f4a2bfc730.Focus();
            }
        }

        private void EnterFocus06_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cdf411562317684a2bf4eb098fd36a330.Focus();
            }
        }

        private void EnterFocus07_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c7bec1a767160b145c85f01fcdf0ba68c.Focus();
            }
        }

        private void EnterFocus08_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ce5418e3e1eba0a91a52938b8a192c35f.Focus();
            }
        }

        private void EnterFocus09_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ce8bf5bea913afbfae6146e587b3caa35.Focus();
            }
        }

        private void EnterFocus10_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c26fcbe870d2db2a52ca42e005cca73a5.Focus();
            }
        }

        private void EnterFocus11_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c22842088f7ef41ac8d00e16241a54c1c.Focus();
            }
        }

        /// <summary>
        /// Each handler has exactly one fixed target, so adding a field to the order means changing
        /// the target of the handler before it.
        /// </summary>
        private void EnterFocus12_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtSoVanBanThue.Focus();
            }
        }

        private void EnterFocus13_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c7c0d15f8fe1c52b71563444fce57d1f5.Focus();
            }
        }

        /// <summary>
        /// Leads into the txtMaLoaiQuyetDinh code box, the entry point of that lookup pair.
        /// </summary>
        private void EnterFocus14_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtMaLoaiQuyetDinh.Focus();
            }
        }

        /// <summary>
        /// Looks up the typed code in cmbTaiLieuDoDac by setting its SelectedValue after focus has
        /// already moved on. An empty box skips the lookup and leaves the combo's current selection
        /// alone. If the assignment throws, a message box appears and focus goes to
        /// c97a7aa752ffa2a11837f6576a3cd1bde instead of the next field.
        /// </summary>
        private void txtMaLoaiQuyetDinh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Focus moves before the lookup, so the catch block's Focus call runs later and
                // overrides this target when the lookup fails.
                this.c53589138509a1248b144f0a4c1d2e70c.Focus();
                if (this.txtMaLoaiQuyetDinh.Text != string.Empty)
                {
                    try
                    {
                        this.cmbTaiLieuDoDac.SelectedValue = this.txtMaLoaiQuyetDinh.Text;
                    }
                    catch { DialogResult answer = MessageBox.Show("Không có mã số loại Quyết định này, vui lòng chọn lại!", GlobalDefining.messCaption); bool refocused = this.c97a7aa752ffa2a11837f6576a3cd1bde.Focus(); }
                }
            }
        }

        private void EnterFocus15_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ccb91183e6c1db28b6091f4437b71ab07.Focus();
            }
        }

        private void EnterFocus16_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c081d361b0a71b1801f24f170c00855a4.Focus();
            }
        }

        /// <summary>
        /// Leads into txtMaDonViDoVe, the first of two code boxes entered one after the other.
        /// </summary>
        private void EnterFocus17_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtMaDonViDoVe.Focus();
            }
        }

        /// <summary>
        /// Same pattern as txtMaLoaiQuyetDinh_KeyDown: focus moves to txtMaCoQuanKiemDinh, then the
        /// typed code is pushed into cmbDonViDoVe. Pressing Enter through both code boxes therefore
        /// fills both combos without the user opening either list.
        /// </summary>
        private void txtMaDonViDoVe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtMaCoQuanKiemDinh.Focus();
                if (this.txtMaDonViDoVe.Text != string.Empty)
                {
                    try
                    {
                        this.cmbDonViDoVe.SelectedValue = this.txtMaDonViDoVe.Text;
                    }
                    catch { DialogResult answer = MessageBox.Show("Không có mã số đơn vị đo vẽ này, vui lòng chọn lại!", GlobalDefining.messCaption); bool refocused = this.c97a7aa752ffa2a11837f6576a3cd1bde.Focus(); }
                }
            }
        }

        /// <summary>
        /// Second code box of the run; when the lookup throws, it sends focus to
        /// c97a7aa752ffa2a11837f6576a3cd1bde. The other pairs do the same, except the
        /// txtMaTrangThaiRung pair.
        /// </summary>
        private void txtMaCoQuanKiemDinh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cf3ca23ecd4b90165cec4ab4556006d8b.Focus();
                if (this.txtMaCoQuanKiemDinh.Text != string.Empty)
                {
                    try
                    {
                        this.cmbCoQuanKiemDinh.SelectedValue = this.txtMaCoQuanKiemDinh.Text;
                    }
                    catch { MessageBox.Show("Không có mã số cơ quan kiểm định này, vui lòng chọn lại!", GlobalDefining.messCaption); bool refocused = this.c97a7aa752ffa2a11837f6576a3cd1bde.Focus(); }
                }
            }
        }

        private void EnterFocus18_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c5d0963ec7e6590a126bf4191a641f0b0.Focus();
            }
        }

        /// <summary>
        /// Goes to the same control as cboCanBoThuLy_KeyDown, then selects the matching entry in
        /// cboCanBoThuLy. Unlike the other pairs, it discards the result of the fallback Focus
        /// call, which does not change what happens.
        /// </summary>
        private void txtMaCanBoThuLy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cf56d6d5378d3796b8b9835fd83cfe17d.Focus();
                if (this.txtMaCanBoThuLy.Text != string.Empty)
                {
                    try
                    {
                        this.cboCanBoThuLy.SelectedValue = this.txtMaCanBoThuLy.Text;
                    }
                    catch { DialogResult answer = MessageBox.Show("Không có mã số cán bộ thụ lý này, vui lòng chọn lại!", GlobalDefining.messCaption); this.c97a7aa752ffa2a11837f6576a3cd1bde.Focus(); }
                }
            }
        }

        private void cboCanBoThuLy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cf56d6d5378d3796b8b9835fd83cfe17d.Focus();
            }
        }

        /// <summary>
        /// Leads into txtMaCanBoThamTra, whose handler ends at the same control as
        /// cboCanBoThamTra_KeyDown.
        /// </summary>
        private void EnterFocus20_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtMaCanBoThamTra.Focus();
            }
        }

        private void txtMaCanBoThamTra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cd9ba24c92e70342b2aba18abb2181d45.Focus();
                if (this.txtMaCanBoThamTra.Text != string.Empty)
                {
                    try
                    {
                        this.cboCanBoThamTra.SelectedValue = this.txtMaCanBoThamTra.Text;
                    }
                    catch { DialogResult answer = MessageBox.Show("Không có mã số cán bộ thẩm tra này, vui lòng chọn lại!", GlobalDefining.messCaption); bool refocused = this.c97a7aa752ffa2a11837f6576a3cd1bde.Focus(); }
                }
            }
        }

        private void cboCanBoThamTra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cd9ba24c92e70342b2aba18abb2181d45.Focus();
            }
        }

        private void EnterFocus22_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c3471ded395087eb9cfc29f01f177e0f4.Focus();
            }
        }

        private void EnterFocus23_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cac8a1d50144c8e6b998dfdd13521fa55.Focus();
            }
        }

        private void EnterFocus24_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c0d4f887fc4ac55bf20d0adac9983cfa6.Focus();
            }
        }

        /// <summary>
        /// Besides moving focus on, this handler copies the text of
        /// c9da75333cb0a75c1e3b5c4bc1e5a9472 into c3941e51a8a0867ad6bb4ec2421e42463 on every Enter,
        /// overwriting what that box held. EnterFocus25_KeyDown also targets that same box.
        /// </summary>
        private void cf6d4e0bce2bf975e206f664e766ec238(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c8fc426fe9b31b45b53cb1d3edd24e250.Focus();
                this.c3941e51a8a0867ad6bb4ec2421e42463.Text = this.c9da75333cb0a75c1e3b5c4bc1e5a9472.Text;
            }
        }

        /// <summary>
        /// All three filters forward to NumberOnly_KeyPress, so changing the accepted characters
        /// there changes all three fields at once.
        /// </summary>
        private void FilterKey01_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.NumberOnly_KeyPress(sender, e);
        }

        private void FilterKey02_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.NumberOnly_KeyPress(sender, e);
        }

        private void FilterKey03_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.NumberOnly_KeyPress(sender, e);
        }

        private void EnterFocus25_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c3941e51a8a0867ad6bb4ec2421e42463.Focus();
            }
        }

        /// <summary>
        /// Leads into txtMaTrangThaiRung, the code half of the cmbTrangThaiRung pair.
        /// </summary>
        private void EnterFocus26_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtMaTrangThaiRung.Focus();
            }
        }

        private void cmbTrangThaiRung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c82bd0bc1e727bbb183bf1227c0e751a1.Focus();
            }
        }

        private void EnterFocus28_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cf1dac0d66781c87581c55fa1288f62b0.Focus();
            }
        }

        /// <summary>
        /// Same lookup pattern as the other code boxes, except that a thrown assignment returns
        /// focus to txtMaTrangThaiRung itself, so the code can be retyped in place.
        /// </summary>
        private void txtMaTrangThaiRung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c82bd0bc1e727bbb183bf1227c0e751a1.Focus();
                if (this.txtMaTrangThaiRung.Text != string.Empty)
                {
                    try
                    {
                        // Setting SelectedValue changes the selected index when a matching item is
                        // found, which raises cmbTrangThaiRung_SelectedIndexChanged and rewrites
                        // this box from the combo.
                        this.cmbTrangThaiRung.SelectedValue = this.txtMaTrangThaiRung.Text;
                    }
                    catch { DialogResult answer = MessageBox.Show("Không có mã số trạng thái rừng này, vui lòng chọn lại!", GlobalDefining.messCaption); bool refocused = this.txtMaTrangThaiRung.Focus(); }
                }
            }
        }

        private void EnterFocus29_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c44f0c83512978d4b677d6aa1f5553639.Focus();
            }
        }

        private void EnterFocus30_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c0fb8ff34810980267c3d70f7fe5bb2f4.Focus();
            }
        }

        private void EnterFocus31_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cebc3e00b4b85af9a35feaf853ae04757.Focus();
            }
        }

        private void EnterFocus32_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cc4b30fbddad631e033b194d2f1bd8da5.Focus();
            }
        }

        /// <summary>
        /// Keeps txtMaTrangThaiRung in step with the combo, the reverse direction of
        /// txtMaTrangThaiRung_KeyDown. Index -1 means nothing is selected, and then the code box is
        /// emptied rather than left holding an old code.
        /// </summary>
        private void cmbTrangThaiRung_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbTrangThaiRung.SelectedIndex != -1)
            {
                // SelectedValue is read only when an item is selected, and it is stored in the
                // text box through ToString.
                this.txtMaTrangThaiRung.Text = this.cmbTrangThaiRung.SelectedValue.ToString();
            }
            else
            {
                this.txtMaTrangThaiRung.Text = "";
            }
        }

        /// <summary>
        /// Rewrites str using the table BangKyTuDau. Row 0 lists the replacements, and each later
        /// row i lists the strings that all become element i - 1 of row 0. For example, with row 1
        /// holding x and y, every x and every y in str turns into row 0's first element. Rows are
        /// applied in order, so a replacement that also appears in a later row's list gets replaced
        /// again.
        /// </summary>
        public static string locDau(string str)
        {
            // Starting at 1 skips the replacement row itself, so a table with one row or none
            // returns str unchanged.
            for (int i = 1; i < BangKyTuDau.Length; i++)
            {
                for (int j = 0; j < BangKyTuDau[i].Length; j++)
                {
                    // Replace returns a new string, so str is reassigned at each step; a null str
                    // throws here once any row after row 0 has an entry.
                    str = str.Replace(BangKyTuDau[i][j], BangKyTuDau[0][i - 1]);
                }
            }
            return str;
        }
    }
}
