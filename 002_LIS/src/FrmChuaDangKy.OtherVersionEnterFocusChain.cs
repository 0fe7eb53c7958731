/*
 * Handles keyboard data entry on the form: the KeyDown handlers act only on the Return key and
 * move focus to a fixed next control, so pressing Enter walks the user through the fields in a set
 * order. Some steps also use the typed text. They copy a code from a text box into the matching
 * combo box's SelectedValue, fill a name box through GetNameByCode, generate a code or call one of
 * the UpdateAfterInput methods. The chain branches on whether pnlOptional is visible. The KeyPress
 * handlers pass their events unchanged to FilterInputKeyPress.
 */
namespace LIS
{
    using DataAccessTier.Processing;
    using DataAccessTier.Processing.SampleLoader;
    using LIS;
    using LIS.Components;
    using LIS.Controls;
    using LIS.Provider;
    using StructSpace;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Keys.Return is the same value as Keys.Enter, and every other key is ignored. The handler
        /// never sets e.Handled, so the key still reaches the control that raised the event.
        /// </summary>
        private void FocusStep01OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep01.Focus();
            }
        }

        private void FocusStep02OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep02.Focus();
            }
        }

        private void FocusLookupCodeOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtLookupCode.Focus();
            }
        }

        private void FocusStep03OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep03.Focus();
            }
        }

        private void SelectLookupCodeOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Focus moves on before the combo is touched. An empty code skips the assignment,
                // so the combo keeps its current selection rather than being cleared.
                ctlStep04.Focus();
                if (txtLookupCode.Text != string.Empty)
                {
                    // Choosing by SelectedValue makes the combo show the entry whose value matches
                    // the typed code, keeping the text box and the combo in step.
                    cboLookupCode.SelectedValue = txtLookupCode.Text;
                }
            }
        }

        private void FocusStep05OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep05.Focus();
            }
        }

        private void FocusStep06OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep06.Focus();
            }
        }

        private void FocusStep07OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep07.Focus();
            }
        }

        /// <summary>
        /// Moves focus to the same target as FocusStep07OnEnter, as a separate handler method.
        /// </summary>
        private void FocusStep07FromOtherOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep07.Focus();
            }
        }

        private void FocusStep08OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep08.Focus();
            }
        }

        private void FocusStep09OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep09.Focus();
            }
        }

        private void FocusStep10OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep10.Focus();
            }
        }

        private void FocusStep11OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep11.Focus();
            }
        }

        private void FocusCategoryCodeOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtCategoryCode.Focus();
            }
        }

        private void SelectCategoryOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Unlike the lookup and place handlers, this one has no empty-text check, so an
                // empty category code is also assigned to SelectedValue. The combo is updated
                // before focus moves to ctlStep12.
                cboCategory.SelectedValue = txtCategoryCode.Text;
                ctlStep12.Focus();
            }
        }

        private void FocusStep12OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep12.Focus();
            }
        }

        private void FocusStep13OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep13.Focus();
            }
        }

        /// <summary>
        /// Moves focus to the same target as FocusStep05OnEnter.
        /// </summary>
        private void FocusStep05FromOtherOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep05.Focus();
            }
        }

        private void FocusStep14OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep14.Focus();
            }
        }

        private void FocusStep15OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep15.Focus();
            }
        }

        private void FocusStep16OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep16.Focus();
            }
        }

        private void FocusStep17OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep17.Focus();
            }
        }

        private void FocusStep18OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep18.Focus();
            }
        }

        private void FocusStep19OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep19.Focus();
            }
        }

        private void FocusStep20OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep20.Focus();
            }
        }

        private void FocusStep21OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep21.Focus();
            }
        }

        private void FocusStep22OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep22.Focus();
            }
        }

        private void FocusPlaceCodeOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtPlaceCode.Focus();
            }
        }

        private void SelectPlaceOnEnterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Focus moves to ctlStep23 first. If the assignment below throws, the catch block
                // pulls focus back to txtPlaceCode so the user can correct the code.
                ctlStep23.Focus();
                if (txtPlaceCode.Text != string.Empty)
                {
                    try
                    {
                        // Only a non-empty code reaches this point. Any exception thrown while
                        // setting SelectedValue is caught as a whole, and no exception type is
                        // singled out.
                        cboPlace.SelectedValue = txtPlaceCode.Text;
                    }
                    catch
                    {
                        // The dialog uses GlobalDefining.messCaption as its caption and tells the
                        // user the place code was not found.
                        MessageBox.Show("Không có mã địa danh này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        txtPlaceCode.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// This is the KeyPress form of SelectPlaceOnEnterKeyDown. It tests the carriage-return
        /// character '\r' that Enter produces instead of a key code, then runs the same focus,
        /// assignment and error steps.
        /// </summary>
        private void SelectPlaceOnEnterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ctlStep23.Focus();
                if (txtPlaceCode.Text != string.Empty)
                {
                    try
                    {
                        cboPlace.SelectedValue = txtPlaceCode.Text;
                    }
                    catch
                    {
                        MessageBox.Show("Không có mã địa danh này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        txtPlaceCode.Focus();
                    }
                }
            }
        }

        private void FocusStep23OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep23.Focus();
            }
        }

        private void FocusStep24OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep24.Focus();
            }
        }

        /// <summary>
        /// Passes the same sender and event object on, so anything FilterInputKeyPress does to e,
        /// such as setting Handled, applies to the original keystroke.
        /// </summary>
        private void ForwardKeyPress1(object sender, KeyPressEventArgs e)
        {
            FilterInputKeyPress(sender, e);
        }

        private void CopyTextAndFocusStep25OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The source text is copied into txtCopyTarget only while pnlOptional is hidden,
                // and it overwrites whatever the target held. When the panel is visible, the
                // target keeps its own value and only the focus move happens.
                if (!pnlOptional.Visible)
                {
                    txtCopyTarget.Text = txtCopySource.Text;
                }
                ctlStep25.Focus();
            }
        }

        private void FocusStep26OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep26.Focus();
            }
        }

        /// <summary>
        /// Delegates to the shared filter in the same way as ForwardKeyPress1.
        /// </summary>
        private void ForwardKeyPress2(object sender, KeyPressEventArgs e)
        {
            FilterInputKeyPress(sender, e);
        }

        private void FocusStep27OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep27.Focus();
            }
        }

        private void FocusStep28OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep28.Focus();
            }
        }

        private void SelectAreaOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This first block only moves focus. The block below repeats the same Return test,
                // so on Enter both run in turn.
                txtAreaName.Focus();
            }
            if (e.KeyCode == Keys.Return)
            {
                txtAreaName.Focus();
                // For a non-empty code, cboArea is synced and txtAreaName receives the looked-up
                // name. An empty code leaves both as they were, with focus still moved to
                // txtAreaName.
                if (txtAreaCode.Text != string.Empty)
                {
                    cboArea.SelectedValue = txtAreaCode.Text;
                    // GetNameByCode turns the code into the display name. The same lookup fills
                    // txtSecondAreaName and txtThirdAreaName further down.
                    txtAreaName.Text = GetNameByCode(txtAreaCode.Text);
                }
            }
        }

        private void FocusAreaNameOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtAreaName.Focus();
            }
        }

        private void FocusStep29OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep29.Focus();
            }
        }

        private void FocusStep30OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep30.Focus();
            }
        }

        private void FocusStep31OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep31.Focus();
            }
        }

        private void FocusStep32AndUpdateOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Focus is moved first and UpdateAfterInput1 runs after it, so the update runs
                // once for each Enter press on the source control.
                ctlStep32.Focus();
                UpdateAfterInput1();
            }
        }

        /// <summary>
        /// Delegates to the shared filter in the same way as the other ForwardKeyPress handlers.
        /// </summary>
        private void ForwardKeyPress3(object sender, KeyPressEventArgs e)
        {
            FilterInputKeyPress(sender, e);
        }

        private void FocusGroupCodeOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtGroupCode.Focus();
            }
        }

        private void SelectGroupOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The group code is assigned to SelectedValue without an empty check, as in the
                // category handler.
                cboGroup.SelectedValue = txtGroupCode.Text;
                // When chkAutoGenerate is checked, GenerateCode's result replaces the text in
                // txtGeneratedCode each time Enter is pressed here, discarding any code typed
                // earlier.
                if (chkAutoGenerate.Checked)
                {
                    txtGeneratedCode.Text = GenerateCode();
                }
                // With pnlOptional visible, Enter leads to txtSecondAreaCode. Otherwise it goes
                // straight to txtGeneratedCode and skips the second-area fields.
                if (pnlOptional.Visible)
                {
                    txtSecondAreaCode.Focus();
                }
                else
                {
                    txtGeneratedCode.Focus();
                }
            }
        }

        /// <summary>
        /// Performs the same visibility branch as the end of SelectGroupOnEnter, but only moves
        /// focus, with no combo assignment or code generation.
        /// </summary>
        private void FocusCodeFieldOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (pnlOptional.Visible)
                {
                    txtSecondAreaCode.Focus();
                }
                else
                {
                    txtGeneratedCode.Focus();
                }
            }
        }

        private void FillSecondAreaNameOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Focus moves to ctlStep33 before the name is looked up. An empty second-area code
                // leaves txtSecondAreaName unchanged rather than cleared.
                ctlStep33.Focus();
                if (txtSecondAreaCode.Text != string.Empty)
                {
                    txtSecondAreaName.Text = GetNameByCode(txtSecondAreaCode.Text);
                }
            }
        }

        private void FocusStep34AndUpdateOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep34.Focus();
                // As with UpdateAfterInput1, the update runs after focus has moved to ctlStep34.
                UpdateAfterInput2();
            }
        }

        /// <summary>
        /// ForwardKeyPress4 and ForwardKeyPress5 both forward unchanged to FilterInputKeyPress, so
        /// each source control gets the same filtering.
        /// </summary>
        private void ForwardKeyPress4(object sender, KeyPressEventArgs e)
        {
            FilterInputKeyPress(sender, e);
        }

        private void ForwardKeyPress5(object sender, KeyPressEventArgs e)
        {
            FilterInputKeyPress(sender, e);
        }

        private void FocusStep35OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep35.Focus();
            }
        }

        /// <summary>
        /// Leads to txtSecondAreaName, which FillSecondAreaNameOnEnter fills from the second-area
        /// code.
        /// </summary>
        private void FocusSecondAreaNameOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtSecondAreaName.Focus();
            }
        }

        private void FocusStep36OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep36.Focus();
            }
        }

        private void FocusStep37OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep37.Focus();
            }
        }

        /// <summary>
        /// Moves focus to the same target as FocusStep31OnEnter.
        /// </summary>
        private void FocusStep31FromOtherOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep31.Focus();
            }
        }

        private void FillThirdAreaNameOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This follows the same pattern as the second-area handler. Focus moves to
                // ctlStep38 first, and an empty third-area code leaves txtThirdAreaName as it was.
                ctlStep38.Focus();
                if (txtThirdAreaCode.Text != string.Empty)
                {
                    txtThirdAreaName.Text = GetNameByCode(txtThirdAreaCode.Text);
                }
            }
        }

        private void FocusStep39AndUpdateOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep39.Focus();
                // UpdateAfterInput3 runs after focus has moved to ctlStep39, matching the order of
                // the two earlier update handlers.
                UpdateAfterInput3();
            }
        }

        private void FocusStep40OnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctlStep40.Focus();
            }
        }
    }
}
