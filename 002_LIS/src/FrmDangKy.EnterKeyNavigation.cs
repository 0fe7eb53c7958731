/*
 * Enter-key navigation and code-to-list lookup for the registration form, kept in their own part
 * of the partial class FrmDangKy. Most handlers only move focus to a fixed next control when
 * Return is pressed, so these targets, not TabIndex, set the Enter order. The lookup handlers move
 * focus on, then try to select the combo item whose value equals the typed code, and show a
 * message and redirect focus if that throws. One handler copies a field's text on Enter, three key
 * filters reuse NumberOnly_KeyPress, and a selection handler writes the forest-status code back
 * into its box. The static locDau rewrites characters using the BangKyTuDau table.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SQLite;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// Each EnterFocusNN handler acts only on Return, and other keys pass through untouched. No
        /// handler sets Handled or SuppressKeyPress, so the Return key still reaches the source
        /// control after focus has moved.
        /// </summary>
        private void EnterFocus01_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cffeb9bc6a0bcada8867883f4a2bfc730.Focus();
            }
        }

        private void EnterFocus02_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c53589138509a1248b144f0a4c1d2e70c.Focus();
            }
        }

        private void EnterFocus03_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMaCoQuanKiemDinh.Focus();
            }
        }

        private void EnterFocus04_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cf3ca23ecd4b90165cec4ab4556006d8b.Focus();
            }
        }

        /// <summary>
        /// Sends focus to the same control as EnterFocus01, so two fields lead into the same next
        /// step. Changing one target does not change the other.
        /// </summary>
        private void EnterFocus05_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cffeb9bc6a0bcada8867883f4a2bfc730.Focus();
            }
        }

        private void EnterFocus06_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cdf411562317684a2bf4eb098fd36a330.Focus();
            }
        }

        private void EnterFocus07_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c7bec1a767160b145c85f01fcdf0ba68c.Focus();
            }
        }

        private void EnterFocus08_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ce5418e3e1eba0a91a52938b8a192c35f.Focus();
            }
        }

        private void EnterFocus09_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ce8bf5bea913afbfae6146e587b3caa35.Focus();
            }
        }

        private void EnterFocus10_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c26fcbe870d2db2a52ca42e005cca73a5.Focus();
            }
        }

        private void EnterFocus11_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c22842088f7ef41ac8d00e16241a54c1c.Focus();
            }
        }

        private void EnterFocus12_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtSoVanBanThue.Focus();
            }
        }

        private void EnterFocus13_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c7c0d15f8fe1c52b71563444fce57d1f5.Focus();
            }
        }

        private void EnterFocus14_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMaLoaiQuyetDinh.Focus();
            }
        }

        /// <summary>
        /// The typed decision-type code picks the matching item in cmbTaiLieuDoDac. Focus moves on
        /// first, so on success the user is already at the next field, and a failure can still pull
        /// focus elsewhere.
        /// </summary>
        private void DecisionTypeCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c53589138509a1248b144f0a4c1d2e70c.Focus();
                // An empty code skips the lookup and leaves the current combo selection as it is.
                if (txtMaLoaiQuyetDinh.Text != string.Empty)
                {
                    try
                    {
                        // This only matches when the combo's value for an item compares equal to
                        // this string. Selecting an item here can also run any handlers attached
                        // to the combo's selection change.
                        cmbTaiLieuDoDac.SelectedValue = txtMaLoaiQuyetDinh.Text;
                    }
                    catch
                    {
                        // The bare catch handles any exception thrown by the assignment, including
                        // one raised by a selection-change handler. Every such exception gets the
                        // same "code not found, choose again" message.
                        MessageBox.Show("Không có mã số loại Quyết định này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        // After a failed lookup, focus goes to c97a7aa752ffa2a11837f6576a3cd1bde.
                        // The inspection-agency and both officer lookups use this same fallback.
                        c97a7aa752ffa2a11837f6576a3cd1bde.Focus();
                    }
                }
            }
        }

        private void EnterFocus15_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ccb91183e6c1db28b6091f4437b71ab07.Focus();
            }
        }

        private void EnterFocus16_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c081d361b0a71b1801f24f170c00855a4.Focus();
            }
        }

        private void EnterFocus17_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMaDonViDoVe.Focus();
            }
        }

        /// <summary>
        /// Same pattern as the decision-type lookup, for cmbDonViDoVe. Focus then goes on to
        /// txtMaCoQuanKiemDinh, so Return chains straight into the inspection-agency lookup.
        /// </summary>
        private void SurveyUnitCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMaCoQuanKiemDinh.Focus();
                if (txtMaDonViDoVe.Text != string.Empty)
                {
                    try
                    {
                        cmbDonViDoVe.SelectedValue = txtMaDonViDoVe.Text;
                    }
                    catch
                    {
                        MessageBox.Show("Không có mã số đơn vị đo vẽ này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        c97a7aa752ffa2a11837f6576a3cd1bde.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Looks up txtMaCoQuanKiemDinh in cmbCoQuanKiemDinh and moves on to the control that
        /// EnterFocus04 also targets.
        /// </summary>
        private void InspectionAgencyCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cf3ca23ecd4b90165cec4ab4556006d8b.Focus();
                if (txtMaCoQuanKiemDinh.Text != string.Empty)
                {
                    try
                    {
                        cmbCoQuanKiemDinh.SelectedValue = txtMaCoQuanKiemDinh.Text;
                    }
                    catch
                    {
                        MessageBox.Show("Không có mã số cơ quan kiểm định này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        c97a7aa752ffa2a11837f6576a3cd1bde.Focus();
                    }
                }
            }
        }

        private void EnterFocus18_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c5d0963ec7e6590a126bf4191a641f0b0.Focus();
            }
        }

        /// <summary>
        /// Looks up the handling-officer code in cboCanBoThuLy. Its focus target is the same as
        /// EnterFocus19's, so both paths continue at the same control.
        /// </summary>
        private void HandlingOfficerCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cf56d6d5378d3796b8b9835fd83cfe17d.Focus();
                if (txtMaCanBoThuLy.Text != string.Empty)
                {
                    try
                    {
                        cboCanBoThuLy.SelectedValue = txtMaCanBoThuLy.Text;
                    }
                    catch
                    {
                        MessageBox.Show("Không có mã số cán bộ thụ lý này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        c97a7aa752ffa2a11837f6576a3cd1bde.Focus();
                    }
                }
            }
        }

        private void EnterFocus19_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cf56d6d5378d3796b8b9835fd83cfe17d.Focus();
            }
        }

        private void EnterFocus20_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMaCanBoThamTra.Focus();
            }
        }

        /// <summary>
        /// Looks up the verifying-officer code in cboCanBoThamTra. Its focus target is shared with
        /// EnterFocus21.
        /// </summary>
        private void VerifyingOfficerCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cd9ba24c92e70342b2aba18abb2181d45.Focus();
                if (txtMaCanBoThamTra.Text != string.Empty)
                {
                    try
                    {
                        cboCanBoThamTra.SelectedValue = txtMaCanBoThamTra.Text;
                    }
                    catch
                    {
                        MessageBox.Show("Không có mã số cán bộ thẩm tra này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        c97a7aa752ffa2a11837f6576a3cd1bde.Focus();
                    }
                }
            }
        }

        private void EnterFocus21_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cd9ba24c92e70342b2aba18abb2181d45.Focus();
            }
        }

        private void EnterFocus22_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c3471ded395087eb9cfc29f01f177e0f4.Focus();
            }
        }

        private void EnterFocus23_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cac8a1d50144c8e6b998dfdd13521fa55.Focus();
            }
        }

        private void EnterFocus24_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c0d4f887fc4ac55bf20d0adac9983cfa6.Focus();
            }
        }

        /// <summary>
        /// On Return, focus moves on and the text of c9da75333cb0a75c1e3b5c4bc1e5a9472 overwrites
        /// c3941e51a8a0867ad6bb4ec2421e42463. The copy happens on every Return, so any edits
        /// already made in the destination are lost.
        /// </summary>
        private void CopyText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c8fc426fe9b31b45b53cb1d3edd24e250.Focus();
                c3941e51a8a0867ad6bb4ec2421e42463.Text = c9da75333cb0a75c1e3b5c4bc1e5a9472.Text;
            }
        }

        /// <summary>
        /// The three FilterKey handlers all delegate to NumberOnly_KeyPress, so changing that one
        /// method changes the key rule for every field wired to them.
        /// </summary>
        private void FilterKey01_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberOnly_KeyPress(sender, e);
        }

        private void FilterKey02_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberOnly_KeyPress(sender, e);
        }

        private void FilterKey03_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberOnly_KeyPress(sender, e);
        }

        private void EnterFocus25_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c3941e51a8a0867ad6bb4ec2421e42463.Focus();
            }
        }

        private void EnterFocus26_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMaTrangThaiRung.Focus();
            }
        }

        private void EnterFocus27_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c82bd0bc1e727bbb183bf1227c0e751a1.Focus();
            }
        }

        private void EnterFocus28_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cf1dac0d66781c87581c55fa1288f62b0.Focus();
            }
        }

        /// <summary>
        /// Same lookup pattern for cmbTrangThaiRung. Unlike the other lookups, a failure returns
        /// focus to txtMaTrangThaiRung itself, so the user can correct the code in place.
        /// </summary>
        private void ForestStatusCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c82bd0bc1e727bbb183bf1227c0e751a1.Focus();
                if (txtMaTrangThaiRung.Text != string.Empty)
                {
                    try
                    {
                        cmbTrangThaiRung.SelectedValue = txtMaTrangThaiRung.Text;
                    }
                    catch
                    {
                        MessageBox.Show("Không có mã số trạng thái rừng này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        txtMaTrangThaiRung.Focus();
                    }
                }
            }
        }

        private void EnterFocus29_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c44f0c83512978d4b677d6aa1f5553639.Focus();
            }
        }

        private void EnterFocus30_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                c0fb8ff34810980267c3d70f7fe5bb2f4.Focus();
            }
        }

        private void EnterFocus31_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cebc3e00b4b85af9a35feaf853ae04757.Focus();
            }
        }

        private void EnterFocus32_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cc4b30fbddad631e033b194d2f1bd8da5.Focus();
            }
        }

        /// <summary>
        /// Keeps the forest-status code box in step with the combo's selection.
        /// </summary>
        private void ForestStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With SelectedIndex at -1 there is no selected item and SelectedValue is null, so
            // calling ToString on it would throw a NullReferenceException. This check avoids that
            // and clears the box instead.
            if (cmbTrangThaiRung.SelectedIndex != -1)
            {
                txtMaTrangThaiRung.Text = cmbTrangThaiRung.SelectedValue.ToString();
            }
            else
            {
                txtMaTrangThaiRung.Text = string.Empty;
            }
        }

        /// <summary>
        /// Replaces accented characters using the table held in BangKyTuDau.
        /// Row 0 holds the replacement characters and every later row i holds the variants that map
        /// to row 0's entry at i - 1. With the rows indexed this way, row 0 must be at least one
        /// shorter than the table. Rows are applied in order, so each row sees the output of the
        /// rows before it. An empty table returns the input unchanged.
        /// </summary>
        public static string locDau(string str)
        {
            // For example, with a made-up table whose row 0 is "aA" and whose row 1 is "xy", the
            // loop replaces every x and every y with 'a' (entry 0 of row 0), and row 2 then maps
            // to 'A'. Row 0 is never used as a source.
            for (int i = 1; i < BangKyTuDau.Length; i++)
            {
                for (int j = 0; j < BangKyTuDau[i].Length; j++)
                    str = str.Replace(BangKyTuDau[i][j], BangKyTuDau[0][i - 1]);
            }
            // A null str comes back unchanged only when no row after row 0 has any entries.
            // Otherwise the first Replace call throws a NullReferenceException.
            return str;
        }
    }
}
