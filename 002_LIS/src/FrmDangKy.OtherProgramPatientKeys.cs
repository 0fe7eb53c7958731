/*
 * Turns Enter into a move to the next input on the registration form. Each KeyDown handler reacts
 * only to Return and focuses one fixed next control, and together they form a single chain through
 * patient, insurance, sample and entry fields. Some steps do extra work before focus moves on: a
 * province code in cboInsLeft1 selects cboTTQuanLy through GetTTChuyen_By_MaTinh, and the codes
 * typed in txtMaLoaiNha and txtMaKetCau must match an entry in their combo lists. Leaving
 * txtSoHieu fills txtMaSo through TaoMaSo when KiemTraMaSo rejects the current value, and txtMaSo
 * fills a blank txtTen. The KeyPress handlers pass every character to the shared
 * NextControl_KeyPress.
 */
using System;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{

    #region "..10..Đăng ký..."
    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// The chain begins here and runs txtIDCard, txtCardType, txtInsCode, txtCoPaid, txtHosID,
        /// txtHosName, then cboInsLeft1. No handler in this file sets e.Handled, so the Return
        /// keystroke still gets its normal processing after focus has moved.
        /// </summary>
        private void txtIDCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtCardType.Focus();
            }
        }

        private void txtCardType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtInsCode.Focus();
            }
        }

        private void txtInsCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtCoPaid.Focus();
            }
        }

        private void txtCoPaid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtHosID.Focus();
            }
        }

        private void txtHosID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtHosName.Focus();
            }
        }

        private void txtHosName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // cboInsLeft1 is the first step in the chain that validates its value before
                // moving on; see its KeyDown handler below.
                this.cboInsLeft1.Focus();
            }
        }

        private void cboInsLeft1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Focus moves to txtInsLeft2 before the lookup runs. A failed lookup then pulls
                // focus back, so the user stays on cboInsLeft1 only when the code is rejected.
                bool isFoc = this.txtInsLeft2.Focus();

                // An empty combo skips the lookup, so blank input moves on without touching
                // cboTTQuanLy.
                if (cboInsLeft1.Text != string.Empty)
                {
                    try
                    {
                        // The raw combo text is passed without trimming. A non-empty result is
                        // used as the key of the item to select in cboTTQuanLy, and an empty
                        // result means the code found nothing.
                        string sTTqly = GetTTChuyen_By_MaTinh(cboInsLeft1.Text);
                        if (sTTqly != "")
                        {
                            cboTTQuanLy.SelectedValue = sTTqly;
                        }
                        else
                        {
                            // Both Text and SelectedIndex are cleared so that cboTTQuanLy shows no
                            // stale choice from an earlier code. The bad code is then wiped and
                            // focus returns for re-entry.
                            cboTTQuanLy.Text = "";
                            cboTTQuanLy.SelectedIndex = -1;
                            cboInsLeft1.Text = "";
                            isFoc = cboInsLeft1.Focus();
                        }
                    }
                    catch
                    {
                        // If the lookup or the SelectedValue assignment throws, only cboInsLeft1
                        // is cleared. cboTTQuanLy keeps whatever it showed before.
                        cboInsLeft1.Text = "";
                        isFoc = cboInsLeft1.Focus();
                    }
                }

            }//if (e.KeyCode == Keys.Return)
        }//cboInsLeft1_KeyDown

        private void cboInsLeft1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same steps as cboInsLeft1_KeyDown, triggered by the typed character instead.
            // (char)Keys.Enter is the carriage return '\r', which is the KeyChar that KeyPress
            // delivers for Enter.
            if (e.KeyChar == (char)Keys.Enter)
            {
                bool isFoc = this.txtInsLeft2.Focus();

                if (cboInsLeft1.Text != string.Empty)
                {
                    try
                    {
                        string sTTqly = GetTTChuyen_By_MaTinh(cboInsLeft1.Text);
                        if (sTTqly != "")
                        {
                            cboTTQuanLy.SelectedValue = sTTqly;
                        }
                        else
                        {
                            cboTTQuanLy.Text = "";
                            cboTTQuanLy.SelectedIndex = -1;
                            cboInsLeft1.Text = "";
                            isFoc = cboInsLeft1.Focus();
                        }
                    }
                    catch
                    {
                        cboInsLeft1.Text = "";
                        isFoc = cboInsLeft1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Enter in txtInsLeft1 leads to the same target as cboInsLeft1, txtInsLeft2. From there
        /// the chain continues to txtBarCode, cboCapcuu and cbbGoiDenXN.
        /// </summary>
        private void txtInsLeft1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtInsLeft2.Focus();
            }
        }

        private void txtInsLeft2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtBarCode.Focus();
            }
        }

        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cboCapcuu.Focus();
            }
        }

        private void cboCapcuu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cbbGoiDenXN.Focus();
            }
        }

        private void txtInsLeft2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This handler adds nothing of its own and hands every character to
            // NextControl_KeyPress. txtIDCard, cboProvince, cboDistrict, txtSoHieu, txtMaSo and
            // txtTen are wired the same way.
            NextControl_KeyPress(sender, e);
        }

        private void txtIDCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            NextControl_KeyPress(sender, e);
        }

        private void cbbGoiDenXN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // After cbbGoiDenXN the chain covers demographics in order: cboGender,
                // txtBirthYear, txtAddress, cboProvince, cboDistrict, cboWard, txtPhone and
                // txtPatientCode.
                cboGender.Focus();
            }
        }

        private void cboGender_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtBirthYear.Focus();
            }
        }

        private void txtBirthYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtAddress.Focus();
            }
        }

        private void txtAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cboProvince.Focus();
            }
        }

        private void cboProvince_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cboDistrict.Focus();
            }
        }

        private void cboDistrict_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cboWard.Focus();
            }
        }

        private void cboProvince_KeyPress(object sender, KeyPressEventArgs e)
        {
            NextControl_KeyPress(sender, e);
        }

        private void cboDistrict_KeyPress(object sender, KeyPressEventArgs e)
        {
            NextControl_KeyPress(sender, e);
        }

        private void cboWard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtPhone.Focus();
            }
        }

        private void txtPhone_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtPatientCode.Focus();
            }
        }

        private void txtPatientCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // From here it covers order details: cboPatientSource, cboObjectType, cboDoctor,
                // cboDepartment, txtDiagnosis, cboExcuteUnit, cboUuTien, txtNote and
                // cboSampleType.
                this.cboPatientSource.Focus();
            }
        }//txtPatientCode_KeyDown

        private void cboPatientSource_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cboObjectType.Focus();
            }
        }//cboPatientSource_KeyDown

        private void cboObjectType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cboDoctor.Focus();
            }
        }

        private void cboDoctor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cboDepartment.Focus();
            }
        }

        private void cboDepartment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtDiagnosis.Focus();
            }
        }

        private void txtDiagnosis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cboExcuteUnit.Focus();
            }
        }

        private void cboExcuteUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cboUuTien.Focus();
            }
        }

        private void cboUuTien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtNote.Focus();
            }
        }

        private void txtNote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // cboSampleType moves on in KeyUp rather than KeyDown, so focus reaches
                // txtSampleTime only when Enter is released.
                this.cboSampleType.Focus();
            }
        }

        /// <summary>
        /// This runs on the release of a key; only Enter in cboSampleType sends focus to
        /// txtSampleTime.
        /// </summary>
        private void cboSampleType_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtSampleTime.Focus();
            }
        }

        private void txtSampleTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // After the sample times, Enter runs through cboSender, cboReceiver, txtViTri,
                // txtDienTich, txtSoTang and txtSoHieu.
                this.txtReceiveTime.Focus();
            }
        }

        private void txtReceiveTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cboSender.Focus();
            }
        }

        private void cboSender_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cboReceiver.Focus();
            }
        }

        private void cboReceiver_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtViTri.Focus();
            }
        }

        private void txtViTri_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtDienTich.Focus();
            }
        }

        private void txtDienTich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtSoTang.Focus();
            }
        }

        private void txtSoTang_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtSoHieu.Focus();
            }
        }

        private void txtSoHieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A new code is generated only when KiemTraMaSo rejects the trimmed txtMaSo text.
                // An accepted code the user typed or kept is never overwritten.
                if (!KiemTraMaSo(txtMaSo.Text.Trim()))
                {
                    string sSoHieu = txtSoHieu.Text.Trim();
                    // An empty or "0" value counts as no number. For example, " 12 " trims to "12"
                    // and calls TaoMaSo("12"), while "" or "0" calls the parameterless TaoMaSo().
                    if (sSoHieu != "" && sSoHieu != "0")
                    {
                        txtMaSo.Text = TaoMaSo(sSoHieu);
                    }
                    else
                    {
                        txtMaSo.Text = TaoMaSo();
                    }
                }
                // Enter here goes on to txtKyHieu; txtSoHieu_Leave also runs when this Focus call
                // takes focus away.
                this.txtKyHieu.Focus();
            }
        }

        private void txtSoHieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            NextControl_KeyPress(sender, e);
        }

        private void txtKyHieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtMaSo.Focus();
            }
        }

        private void txtMaSo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // txtTen is filled from LayTenTheoMa only while it is blank after trimming, so a
                // name the user has typed survives. Focus moves to txtTen in either case.
                if (txtTen.Text.Trim() == "")
                {
                    txtTen.Text = LayTenTheoMa(txtMaSo.Text);
                }
                txtTen.Focus();
            }
        }

        private void txtMaSo_KeyPress(object sender, KeyPressEventArgs e)
        {
            NextControl_KeyPress(sender, e);
        }

        private void txtTen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtMoTa.Focus();
            }
        }

        private void txtTen_KeyPress(object sender, KeyPressEventArgs e)
        {
            NextControl_KeyPress(sender, e);
        }

        private void txtMoTa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtNamXayDung.Focus();
            }
        }

        /// <summary>
        /// This runs the same check as the Enter path in txtSoHieu_KeyDown, so a code is also
        /// produced when the user leaves txtSoHieu by mouse or Tab. After an Enter, this runs again
        /// and tests the txtMaSo value that the KeyDown step may just have written.
        /// </summary>
        private void txtSoHieu_Leave(object sender, EventArgs e)
        {
            if (!KiemTraMaSo(txtMaSo.Text.Trim()))
            {
                string sSoHieu = txtSoHieu.Text.Trim();
                if (sSoHieu != "" && sSoHieu != "0")
                {
                    txtMaSo.Text = TaoMaSo(sSoHieu);
                }
                else
                {
                    txtMaSo.Text = TaoMaSo();
                }
            }
        }

        private void txtNamXayDung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The chain then goes txtMaLoaiNha, txtCapNha, txtTinhTrang, txtSoLuong,
                // txtDonGia, txtThanhTien, txtGiamGia and txtThucThu. txtMaKetCau leads back into
                // txtMaLoaiNha.
                this.txtMaLoaiNha.Focus();
            }
        }

        private void txtMaLoaiNha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Focus moves ahead first, and a rejected code pulls it back after the message
                // box. An empty code skips validation and leaves cboLoaiNha unchanged.
                bool isFoc = this.txtCapNha.Focus();

                if (txtMaLoaiNha.Text != string.Empty)
                {
                    try
                    {
                        // The code must match a value in the cboLoaiNha list. An exception thrown
                        // here, or a code that matches no value, leads to the warning.
                        cboLoaiNha.SelectedValue = txtMaLoaiNha.Text;
                        // An unmatched SelectedValue leaves the combo with no selection, which
                        // SelectedIndex == -1 detects. The typed text stays in txtMaLoaiNha so the
                        // user can correct it.
                        if (cboLoaiNha.SelectedIndex == -1)
                        {
                            MessageBox.Show("Không có mã số loại nhà này, vui lòng chọn lại!", GlobalDefining.messCaption);
                            isFoc = txtMaLoaiNha.Focus();
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Không có mã số loại nhà này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        isFoc = txtMaLoaiNha.Focus();
                    }
                }
            }
        }

        private void txtCapNha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtTinhTrang.Focus();
            }
        }

        private void txtMaKetCau_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Unlike the other steps, txtMaKetCau passes focus to txtMaLoaiNha, and the two
                // codes share the same match-or-warn pattern.
                bool isFoc = this.txtMaLoaiNha.Focus();

                if (txtMaKetCau.Text != string.Empty)
                {
                    try
                    {
                        // As with the house type, an exception from setting SelectedValue or a
                        // code that matches no value shows the warning and returns focus here.
                        cboKetCau.SelectedValue = txtMaKetCau.Text;
                        if (cboKetCau.SelectedIndex == -1)
                        {
                            MessageBox.Show("Không có mã số loại kết cấu này, vui lòng chọn lại!", GlobalDefining.messCaption);
                            isFoc = txtMaKetCau.Focus();
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Không có mã số loại kết cấu này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        isFoc = txtMaKetCau.Focus();
                    }
                }
            }
        }

        private void txtTinhTrang_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtSoLuong.Focus();
            }
        }

        private void txtSoLuong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtDonGia.Focus();
            }
        }

        private void txtDonGia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtThanhTien.Focus();
            }
        }

        private void txtThanhTien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A non-blank total resets the discount to "0" and copies the untrimmed total text
                // into txtThucThu. For example, "150000" gives txtGiamGia "0" and txtThucThu
                // "150000". A blank total leaves both fields as they were.
                if (txtThanhTien.Text.Trim() != "")
                {
                    txtGiamGia.Text = "0";
                    txtThucThu.Text = txtThanhTien.Text;
                }
                txtGiamGia.Focus();
            }
        }

        private void txtGiamGia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // txtThucThu is the last field this chain reaches, and no handler in this file
                // moves focus on from it.
                this.txtThucThu.Focus();
            }
        }

    }//public partial class FrmDangKy : Form
    #endregion
}
