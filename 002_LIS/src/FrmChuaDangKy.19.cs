namespace LIS
{
    using LIS.Components;
    using System;
    using System.Resources;
    using System.Windows.Forms;

    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Each KeyDown handler below moves focus along a fixed chain when Enter is pressed; every
        /// other key passes through untouched. The chain order is set by which control each handler
        /// targets, so reordering fields means editing these targets.
        /// </summary>
        private void ca1765ad66d52f906acbeb5db822500dd(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Focus() returns false when the target cannot take focus (for example hidden or
                // disabled). Focus then stays where it was, and the result is not used.
                bool focused = this.cffeb9bc6a0bcada8867883f4a2bfc730.Focus();
            }
        }

        private void c19d6d4087d15c3f53be066bceb335d0f(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c53589138509a1248b144f0a4c1d2e70c.Focus();
            }
        }

        private void cb79609c7bbe624dd43ccdb1fa01e54e1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c18270560066c880f7a23c958c6c8eb59.Focus();
            }
        }

        private void c053702839ce675ac6b4d8a9a0860c352(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cf3ca23ecd4b90165cec4ab4556006d8b.Focus();
            }
        }

        private void c87cb36b72122a023e992fcaca4455fc3(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.cffeb9bc6a0bcada8867883f4a2bfc730.Focus();
            }
        }

        private void cce1d6a6775efb8b25e1223af9c792fd1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.cdf411562317684a2bf4eb098fd36a330.Focus();
            }
        }

        private void c841d1e2f289c1511710cc09a3294bc92(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c7bec1a767160b145c85f01fcdf0ba68c.Focus();
            }
        }

        private void c0d1bd50e71d9ba083e6c787337782ae3(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.ce5418e3e1eba0a91a52938b8a192c35f.Focus();
            }
        }

        private void c01e61e6a67141fdb4000b364009c36b8(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.ce8bf5bea913afbfae6146e587b3caa35.Focus();
            }
        }

        private void cc109250cb0baea38bb6849448ca0e570(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c26fcbe870d2db2a52ca42e005cca73a5.Focus();
            }
        }

        private void c46f65296129ba30c819184e818be907f(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c22842088f7ef41ac8d00e16241a54c1c.Focus();
            }
        }

        private void cb819eafb23650a200832fdddf9338625(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.txtSoVanBanThue.Focus();
            }
        }

        private void c3c5e728d47a282f29b21343d6e4f460e(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c7c0d15f8fe1c52b71563444fce57d1f5.Focus();
            }
        }

        private void c1b52dfdea1aad1f186bf9424f7613dd0(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cad964bc5052e9e513b9fa6e1327e7769.Focus();
            }
        }

        private void cf9ce6d11d306445f70b3534285274e83(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c53589138509a1248b144f0a4c1d2e70c.Focus();
                // Focus has already moved on before this check. The lookup only runs when the
                // field holds text, so an empty field leaves the list's current selection as it
                // was.
                if (this.cad964bc5052e9e513b9fa6e1327e7769.Text != string.Empty)
                {
                    try
                    {
                        // Setting SelectedValue is what picks the matching list entry. If the
                        // assignment throws, the warning is shown and focus is pulled back from
                        // the field it just moved to.
                        this.cmbTaiLieuDoDac.SelectedValue = this.cad964bc5052e9e513b9fa6e1327e7769.Text;
                    }
                    catch { DialogResult answer = MessageBox.Show("Không có mã số loại Quyết định này, vui lòng chọn lại!", GlobalDefining.messCaption); bool refocused = this.c97a7aa752ffa2a11837f6576a3cd1bde.Focus(); }
                }
            }
        }

        private void c549517cac964de6a39343677445c070d(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ccb91183e6c1db28b6091f4437b71ab07.Focus();
            }
        }

        private void ca4c7c6618822b4d4e03478612d0993e6(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c081d361b0a71b1801f24f170c00855a4.Focus();
            }
        }

        private void cec02c95934b89229869ed60eb2d0a6ec(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c0edfe88bf8be7f0fe9a00ed96618877d.Focus();
            }
        }

        private void cfaac86ad16388881bad2d6b836f81c3b(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c18270560066c880f7a23c958c6c8eb59.Focus();
                // The surveying-unit code is only looked up when something was typed; an empty
                // code keeps the current selection.
                if (this.c0edfe88bf8be7f0fe9a00ed96618877d.Text != string.Empty)
                {
                    try
                    {
                        this.cmbDonViDoVe.SelectedValue = this.c0edfe88bf8be7f0fe9a00ed96618877d.Text;
                    }
                    catch { DialogResult answer = MessageBox.Show("Không có mã số đơn vị đo vẽ này, vui lòng chọn lại!", GlobalDefining.messCaption); bool refocused = this.c97a7aa752ffa2a11837f6576a3cd1bde.Focus(); }
                }
            }
        }

        private void c7af7fde82d26edcfbb69c63cf556bd2d(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cf3ca23ecd4b90165cec4ab4556006d8b.Focus();
                // Same pattern for the inspection-agency code. Focus moves first, and the catch
                // pulls it back only on failure.
                if (this.c18270560066c880f7a23c958c6c8eb59.Text != string.Empty)
                {
                    try
                    {
                        this.cmbCoQuanKiemDinh.SelectedValue = this.c18270560066c880f7a23c958c6c8eb59.Text;
                    }
                    catch { MessageBox.Show("Không có mã số cơ quan kiểm định này, vui lòng chọn lại!", GlobalDefining.messCaption); bool refocused = this.c97a7aa752ffa2a11837f6576a3cd1bde.Focus(); }
                }
            }
        }

        private void c13030e28e0990193280d0937e574f0d4(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c5d0963ec7e6590a126bf4191a641f0b0.Focus();
            }
        }

        private void c306956fd391db3465d8eb6f866ccaeb5(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cf56d6d5378d3796b8b9835fd83cfe17d.Focus();
                // The officer code is matched against the list only when non-empty. Otherwise
                // Enter just moves on.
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

        private void ce47be7b2f0f751f2b7758bd9f5943a03(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.cf56d6d5378d3796b8b9835fd83cfe17d.Focus();
            }
        }

        private void c1d9a21d6fa774c2fa21d12f91e06f9e4(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.cb63f036448c9705a769955990250c7f2.Focus();
            }
        }

        private void c96d971f27b919422a6c055c596eadaee(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.cd9ba24c92e70342b2aba18abb2181d45.Focus();
                // The reviewing-officer code is checked the same way; a non-empty code that makes
                // the assignment throw raises the warning.
                if (this.cb63f036448c9705a769955990250c7f2.Text != string.Empty)
                {
                    try
                    {
                        this.cboCanBoThamTra.SelectedValue = this.cb63f036448c9705a769955990250c7f2.Text;
                    }
                    catch { DialogResult answer = MessageBox.Show("Không có mã số cán bộ thẩm tra này, vui lòng chọn lại!", GlobalDefining.messCaption); bool refocused = this.c97a7aa752ffa2a11837f6576a3cd1bde.Focus(); }
                }
            }
        }

        private void ce5bff4bef50ebc70a19cc9fc1f5013a5(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.cd9ba24c92e70342b2aba18abb2181d45.Focus();
            }
        }

        private void c7423968eefbe2eeb9af5b720b2290891(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c3471ded395087eb9cfc29f01f177e0f4.Focus();
            }
        }

        private void ce854911043cea621db2bda0106e6a662(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cac8a1d50144c8e6b998dfdd13521fa55.Focus();
            }
        }

        private void cd8aff35c975e0e6bd434d66da35fa771(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c0d4f887fc4ac55bf20d0adac9983cfa6.Focus();
            }
        }

        private void cf6d4e0bce2bf975e206f664e766ec238(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.c8fc426fe9b31b45b53cb1d3edd24e250.Focus();
                // Besides moving focus, Enter here copies this field's text into another field.
                // That field is also the Enter target of a later handler, so its value is
                // prefilled before the user reaches it and can still be edited.
                this.c3941e51a8a0867ad6bb4ec2421e42463.Text = this.c9da75333cb0a75c1e3b5c4bc1e5a9472.Text;
            }
        }

        private void cf8575680b0d42ed6cd090225b17a41c5(object sender, KeyPressEventArgs e)
        {
            // These KeyPress handlers all share one filter, so the fields wired to them behave
            // alike and a change to it affects every one of them.
            this.c785a1fa7bb710ddd559e63485337721e(sender, e);
        }

        private void ce11a9c5f57edd00f8cd01e08dd57dc6f(object sender, KeyPressEventArgs e)
        {
            this.c785a1fa7bb710ddd559e63485337721e(sender, e);
        }

        private void c59d08da06c62291ae6f2dc3207d70daa(object sender, KeyPressEventArgs e)
        {
            this.c785a1fa7bb710ddd559e63485337721e(sender, e);
        }

        private void cd472eed4a5d31b90b6fcef08a334c26c(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c3941e51a8a0867ad6bb4ec2421e42463.Focus();
            }
        }

        private void cd3085599e3217b4d626d94391e9d2e02(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c8f267358e7767dcedf223f22bfd70d8e.Focus();
            }
        }

        private void c4d3c6d93d3fb5a3d651124a5aa8ef604(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c82bd0bc1e727bbb183bf1227c0e751a1.Focus();
            }
        }

        private void c146d8cac20fad8b7135e35a4e4536384(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.cf1dac0d66781c87581c55fa1288f62b0.Focus();
            }
        }

        private void cb0a09952173de627c0c66a55f46a1452(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c82bd0bc1e727bbb183bf1227c0e751a1.Focus();
                // Forest-status lookup. On failure focus returns to this same code field, so the
                // user can retype the code at once.
                if (this.c8f267358e7767dcedf223f22bfd70d8e.Text != string.Empty)
                {
                    try
                    {
                        this.cmbTrangThaiRung.SelectedValue = this.c8f267358e7767dcedf223f22bfd70d8e.Text;
                    }
                    catch { DialogResult answer = MessageBox.Show("Không có mã số trạng thái rừng này, vui lòng chọn lại!", GlobalDefining.messCaption); bool refocused = this.c8f267358e7767dcedf223f22bfd70d8e.Focus(); }
                }
            }
        }

        private void c0263943e6c1abaffa85961bb352c85e0(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c44f0c83512978d4b677d6aa1f5553639.Focus();
            }
        }

        private void c5f34f1cf1ac86048e782ad582da8fdca(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.c0fb8ff34810980267c3d70f7fe5bb2f4.Focus();
            }
        }

        private void c6cd6ab2b01e4c00bd25d11e3d7c5612f(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cebc3e00b4b85af9a35feaf853ae04757.Focus();
            }
        }

        private void cb26790030336188980129695f8f6b3d0(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool focused = this.cc4b30fbddad631e033b194d2f1bd8da5.Focus();
            }
        }

        /// <summary>
        /// Keeps the code box in step with the forest-status list, so picking from the list and
        /// typing a code both end with matching values.
        /// </summary>
        private void c2e9ce77333db96471986c42defdf19cc(object sender, EventArgs e)
        {
            // Index -1 means nothing is selected, so there is no SelectedValue to copy.
            if (this.cmbTrangThaiRung.SelectedIndex != -1)
            {
                this.c8f267358e7767dcedf223f22bfd70d8e.Text = this.cmbTrangThaiRung.SelectedValue.ToString();
            }
            else
            {
                // Cleared rather than left alone, so a code from an earlier selection never stays
                // next to an empty list.
                this.c8f267358e7767dcedf223f22bfd70d8e.Text = "";
            }
        }

        /// <summary>
        /// Strips accents by table substitution. Row 0 of the table holds the replacement
        /// characters, and each later row i lists the variants that all become character i-1 of row
        /// 0. Every row after 0 therefore needs a matching position in row 0. A null str throws on
        /// the first Replace, and an empty string comes back empty.
        /// </summary>
        public static string locDau(string str)
        {
            // Starts at 1 because row 0 is the replacement row and must never be replaced itself.
            for (int i = 1; i < c298a7a1bf5cccc845601c3cd43a6bf1d.Length; i++)
            {
                for (int j = 0; j < c298a7a1bf5cccc845601c3cd43a6bf1d[i].Length; j++)
                {
                    // Replace works on the whole string each time, so each variant is rewritten
                    // everywhere in one pass. The rows are applied in order, so a character
                    // produced by an earlier row can be matched by a later one.
                    str = str.Replace(c298a7a1bf5cccc845601c3cd43a6bf1d[i][j], c298a7a1bf5cccc845601c3cd43a6bf1d[0][i - 1]);
                }
            }
            // The caller's string is not changed; the stripped copy is returned.
            return str;
        }
    }
}
