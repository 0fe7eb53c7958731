/*
 * Drives keyboard data entry on the registration form. Each handler reacts only to the Enter key
 * and moves focus to a fixed next control, so the handlers form a chain through the input fields.
 * Some handlers also do extra work at their step: they copy a typed code into a combo box's
 * SelectedValue, fill a name field through GetNameByCode, copy text between fields, or call one of
 * the UpdateRelatedFields helpers. Where the ctlOptionalArea panel matters, its visibility decides
 * whether the chain passes through txtCodeD or skips to txtAutoCode. None of the handlers set
 * e.Handled, so the key event is never marked handled.
 */
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// Pattern shared by every MoveTo handler: any key other than Enter (Keys.Return) is
        /// ignored, and Enter moves focus to the named field. Some variants store the bool returned
        /// by Focus() and then never read it.
        /// </summary>
        private void MoveToInput01_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                input01.Focus();
            }
        }
        private void MoveToInput02_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                input02.Focus();
            }
        }
        private void MoveToCodeA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = txtCodeA.Focus();
            }
        }
        private void MoveToInput03_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var f = input03.Focus();
            }
        }
        /// <summary>
        /// Focus moves on to input04 before the combo is touched, so cboCodeA is updated after the
        /// caret has already left txtCodeA.
        /// </summary>
        private void CodeA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                input04.Focus();
                // An empty code box leaves cboCodeA's current selection untouched. For example,
                // pressing Enter on a blank txtCodeA only advances focus to input04.
                if (txtCodeA.Text != string.Empty)
                {
                    cboCodeA.SelectedValue = txtCodeA.Text;
                }
            }
        }
        private void MoveToInput05_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input05.Focus();
            }
        }
        private void MoveToInput06_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input06.Focus();
            }
        }
        private void MoveToInput07_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                input07.Focus();
            }
        }
        /// <summary>
        /// A second route into input07, next to MoveToInput07_KeyDown, so more than one predecessor
        /// control can lead to the same field.
        /// </summary>
        private void MoveToInput07B_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input07.Focus();
            }
        }
        private void MoveToInput08_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var f = input08.Focus();
            }
        }
        private void MoveToInput09_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input09.Focus();
            }
        }
        private void MoveToInput10_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input10.Focus();
            }
        }
        private void MoveToInput11_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input11.Focus();
            }
        }
        private void MoveToCodeB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = txtCodeB.Focus();
            }
        }
        /// <summary>
        /// Unlike CodeA_KeyDown, this handler has no empty-text check: even an empty txtCodeB is
        /// assigned to cboCodeB.SelectedValue before focus moves to input12.
        /// </summary>
        private void CodeB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cboCodeB.SelectedValue = txtCodeB.Text;
                var i = input12.Focus();
            }
        }
        private void MoveToInput12_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input12.Focus();
            }
        }
        private void MoveToInput13_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var f = input13.Focus();
            }
        }
        /// <summary>
        /// Another entry into input05, matching MoveToInput05_KeyDown for a different predecessor
        /// control.
        /// </summary>
        private void MoveToInput05B_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                input05.Focus();
            }
        }
        private void MoveToInput14_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input14.Focus();
            }
        }
        private void MoveToInput15_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                input15.Focus();
            }
        }
        private void MoveToInput16_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input16.Focus();
            }
        }
        private void MoveToInput17_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                input17.Focus();
            }

        }
        private void MoveToInput18_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input18.Focus();
            }
        }
        private void MoveToInput19_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input19.Focus();
            }
        }
        private void MoveToInput20_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input20.Focus();
            }
        }
        private void MoveToInput21_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input21.Focus();
            }
        }
        private void MoveToInput22_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                input22.Focus();
            }
        }
        private void MoveToPlaceCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = txtPlaceCode.Focus();
            }
        }
        /// <summary>
        /// Focus moves on to input23 first, and then the typed place code is selected in cboPlace.
        /// A blank txtPlaceCode skips the lookup entirely and just advances.
        /// </summary>
        private void PlaceCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                input23.Focus();
                if (txtPlaceCode.Text != string.Empty)
                {
                    try
                    {
                        cboPlace.SelectedValue = txtPlaceCode.Text;
                    }
                    catch
                    {
                        // Reached only if assigning SelectedValue throws. A message box captioned
                        // with GlobalDefining.messCaption is shown.
                        MessageBox.Show("Không có mã địa danh này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        // Pulling focus back here overrides the earlier move to input23, so the
                        // user stays on the place code to re-enter it.
                        var l = txtPlaceCode.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as PlaceCode_KeyDown, but triggered from KeyPress, where Enter arrives as the
        /// character '\r' rather than as Keys.Return. If both handlers are attached to one control,
        /// each Enter press runs the lookup once per handler.
        /// </summary>
        private void PlaceCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                input23.Focus();
                if (txtPlaceCode.Text != string.Empty)
                {
                    try
                    {
                        cboPlace.SelectedValue = txtPlaceCode.Text;
                    }
                    catch
                    {
                        var i = MessageBox.Show("Không có mã địa danh này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        var j = txtPlaceCode.Focus();
                    }
                }
            }
        }
        private void MoveToInput23_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input23.Focus();
            }
        }
        private void MoveToInput24_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input24.Focus();
            }
        }
        /// <summary>
        /// Only forwards to HandleInputKeyPress. ForwardKeyPress1 through ForwardKeyPress5 have the
        /// same body, so every control wired to any of them shares that single key-press routine.
        /// </summary>
        private void ForwardKeyPress1(object sender, KeyPressEventArgs e)
        {
            HandleInputKeyPress(sender, e);
        }
        /// <summary>
        /// The copy into txtCopyTarget happens only while ctlOptionalArea is hidden. While it is
        /// shown, txtCopyTarget keeps whatever it already holds.
        /// </summary>
        private void CopySource_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!ctlOptionalArea.Visible)
                {
                    txtCopyTarget.Text = txtCopySource.Text;
                }

                // Runs whether or not the copy happened, so Enter always continues to input25.
                input25.Focus();
            }
        }
        private void MoveToInput26_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var f = input26.Focus();
            }
        }
        private void ForwardKeyPress2(object sender, KeyPressEventArgs e)
        {
            HandleInputKeyPress(sender, e);
        }
        private void MoveToInput27_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var f = input27.Focus();
            }
        }
        private void MoveToInput28_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input28.Focus();
            }
        }
        /// <summary>
        /// Both Enter blocks move focus to txtAreaName. For a non-empty code, the second block also
        /// selects that code in cboArea and fills txtAreaName from GetNameByCode. An empty code
        /// leaves both the combo and the name as they were.
        /// </summary>
        private void AreaCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var i = txtAreaName.Focus();
            }

            if (e.KeyCode == Keys.Return)
            {
                var k = txtAreaName.Focus();
                if (txtAreaCode.Text != string.Empty)
                {
                    cboArea.SelectedValue = txtAreaCode.Text;
                    txtAreaName.Text = GetNameByCode(txtAreaCode.Text);
                }
            }
        }
        private void MoveToAreaName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var f = txtAreaName.Focus();
            }
        }
        private void MoveToInput29_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input29.Focus();
            }
        }
        private void MoveToInput30_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input30.Focus();
            }
        }
        private void MoveToInput31_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var f = input31.Focus();
            }
        }
        /// <summary>
        /// Enter here also runs UpdateRelatedFieldsC, after focus has already moved to input32.
        /// </summary>
        private void MoveToInput32_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                input32.Focus();
                UpdateRelatedFieldsC();
            }
        }
        private void ForwardKeyPress3(object sender, KeyPressEventArgs e)
        {
            HandleInputKeyPress(sender, e);
        }
        private void MoveToCodeC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = txtCodeC.Focus();
            }
        }
        /// <summary>
        /// Steps in order: select the typed code in cboCodeC, regenerate txtAutoCode only when
        /// chkAutoCode is checked, then choose the next field. The code is assigned to the combo
        /// even when txtCodeC is empty.
        /// </summary>
        private void CodeC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                cboCodeC.SelectedValue = txtCodeC.Text;
                if (chkAutoCode.Checked)
                {
                    txtAutoCode.Text = GenerateAutoCode();
                }
                // With ctlOptionalArea visible, the chain continues at txtCodeD. When it is
                // hidden, focus jumps straight to txtAutoCode and skips the optional fields.
                if (ctlOptionalArea.Visible)
                {
                    var o = txtCodeD.Focus();
                }
                else
                {
                    var p = txtAutoCode.Focus();
                }
            }

        }
        /// <summary>
        /// Applies the same visibility branch as CodeC_KeyDown but leaves cboCodeC and txtAutoCode
        /// alone, so the control using it follows the same optional-area routing.
        /// </summary>
        private void MoveAfterCodeC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (ctlOptionalArea.Visible)
                {
                    var h = txtCodeD.Focus();
                }
                else
                {
                    var i = txtAutoCode.Focus();
                }
            }

        }
        /// <summary>
        /// After focus moves to input33, a non-empty txtCodeD is resolved into txtNameD through
        /// GetNameByCode. An empty code leaves txtNameD unchanged rather than clearing it.
        /// </summary>
        private void CodeD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var h = input33.Focus();

                if (txtCodeD.Text != string.Empty)
                {
                    txtNameD.Text = GetNameByCode(txtCodeD.Text);
                }
            }
        }
        /// <summary>
        /// UpdateRelatedFieldsA runs on each Enter here, after focus reaches input34.
        /// </summary>
        private void MoveToInput34_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var f = input34.Focus();
                UpdateRelatedFieldsA();
            }
        }
        private void ForwardKeyPress4(object sender, KeyPressEventArgs e)
        {
            HandleInputKeyPress(sender, e);
        }
        private void ForwardKeyPress5(object sender, KeyPressEventArgs e)
        {
            HandleInputKeyPress(sender, e);
        }
        private void MoveToInput35_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var f = input35.Focus();
            }
        }
        private void MoveToNameD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = txtNameD.Focus();
            }
        }
        private void MoveToInput36_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input36.Focus();
            }
        }
        private void MoveToInput37_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                input37.Focus();
            }
        }
        /// <summary>
        /// Another route into input31, alongside MoveToInput31_KeyDown.
        /// </summary>
        private void MoveToInput31B_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                input31.Focus();
            }
        }
        /// <summary>
        /// Mirrors CodeD_KeyDown for the E pair: focus goes to input38, then a non-empty txtCodeE
        /// fills txtNameE through GetNameByCode, and an empty code leaves the name as it was.
        /// </summary>
        private void CodeE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var h = input38.Focus();
                if (txtCodeE.Text != string.Empty)
                {
                    txtNameE.Text = GetNameByCode(txtCodeE.Text);
                }
            }
        }
        /// <summary>
        /// Calls UpdateRelatedFieldsB after moving focus to input39. It is one of three handlers in
        /// this chain that call an UpdateRelatedFields helper, together with the A and C variants.
        /// </summary>
        private void MoveToInput39_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var g = input39.Focus();
                UpdateRelatedFieldsB();
            }
        }
        /// <summary>
        /// Plain focus move to input40 on Enter, with no lookup or field update.
        /// </summary>
        private void MoveToInput40_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var f = input40.Focus();
            }
        }
    }
}
