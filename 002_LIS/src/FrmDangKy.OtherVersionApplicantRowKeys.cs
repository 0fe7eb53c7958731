/*
 * Builds one applicant row from the registration form and wires Enter-key navigation between its
 * fields. NhapThongTinNguoiNop reads the form's controls and fields (maCSD, strDiaChinh,
 * strToBanDo, strThuaDat) into a new row from nn, using tempTenNguoi as a scratch string for each
 * composed value, and adds the row to nn.Rows only at its last step. A key filter keeps area boxes
 * to digits and one dot. Most KeyDown handlers just move focus on Enter. The handlers for cboXa
 * set cboHTSDD from cboXa's text and then fill or clear txtDiaDiemNhan and txtDiaChiCu, with "Xâm
 * canh" as the one land-use case that keeps the old address.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using MdiTabControl;
using LIS.Components;
using M;
using sy;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        #region Thêm mới thông tin người nộp đơn
        private void NhapThongTinNguoiNop()
        {
            // clsttnn is used only at the end, to read the commune, district and province names
            // through sq.oConnect.
            tttb clsttnn = new tttb();
            // The row is kept in the form field rownn and filled step by step. If any step below
            // throws, the row is never added to nn.Rows.
            rownn = nn.NewRow();
            rownn["MaCSD"] = maCSD;
            rownn["MaXa"] = GlobalDefining.strMaXa;
            // The title comes from two controls. With checkBox3 on, rdNam gives "Hộ ông: " and
            // otherwise "Hộ bà: ". With checkBox3 off, the titles are "Ông: " and "Bà: ".
            if (checkBox3.Checked)
            {
                if (rdNam.Checked)
                {
                    tempTenNguoi = "Hộ ông: ";
                }
                else
                {
                    tempTenNguoi = "Hộ bà: ";
                }
            }
            else
            {
                if (rdNam.Checked)
                {
                    tempTenNguoi = "Ông: ";
                }
                else
                {
                    tempTenNguoi = "Bà: ";
                }
            }

            rownn["TieuDeHoTen1"] = tempTenNguoi;
            // The full name is the family-name combo plus the given name, upper-cased. For
            // example, "Nguyễn" and "Văn A" become "NGUYỄN VĂN A".
            tempTenNguoi = cboHoChuHo.Text + " " + txtHoTen1.Text;
            rownn["HoTen1"] = tempTenNguoi.ToUpper();
            // Each blank field is replaced by a run of spaces, so the labels after it keep their
            // spacing in the line. With year 1970 and nothing else filled in, the line is "Sinh
            // năm: 1970     CMND số: " followed by spaces, then the next label.
            tempTenNguoi = "Sinh năm: ";
            if (txtNamSinh1.Text.Trim() != String.Empty) tempTenNguoi += txtNamSinh1.Text.Trim();
            else tempTenNguoi += "             ";
            tempTenNguoi += "     CMND số: ";
            if (txtCMND1.Text.Trim() != String.Empty) tempTenNguoi += txtCMND1.Text.Trim();
            else tempTenNguoi += "             ";
            tempTenNguoi += "    cấp ngày: ";
            if (txtNamCapCMND1.Text.Trim() != String.Empty) tempTenNguoi += txtNamCapCMND1.Text.Trim();
            else tempTenNguoi += "             ";
            tempTenNguoi += "     tại Công an ";
            if (TinhCapCMNd1.Text.Trim() != String.Empty) tempTenNguoi += TinhCapCMNd1.Text.Trim();
            else tempTenNguoi += "             ";
            rownn["ThongTinChu1"] = tempTenNguoi;

            // The second person gets a title only when txtChuSDDat has text. HoTen2 and
            // ThongTinChu2 are still written when it is blank, and ThongTinChu2 then holds only
            // labels and spaces.
            if (txtChuSDDat.Text.Trim() != String.Empty)
            {
                // With checkBox3 on, the spouse title is the opposite of the owner's: rdNam
                // checked gives "Bà ", otherwise "Ông ".
                if (checkBox3.Checked)
                {
                    tempTenNguoi = "Họ tên vợ hoặc chồng của chủ hộ: ";
                    if (rdNam.Checked)
                    {
                        tempTenNguoi += "Bà ";
                    }
                    else
                    {
                        tempTenNguoi += "Ông ";
                    }
                }
                else
                {
                    // When checkBox3 is off, the title follows the owner if chkTenVoChongChuHo is
                    // on; otherwise it is "Ông "/"Bà " taken from rdNam2.
                    if (chkTenVoChongChuHo.Checked)
                    {
                        tempTenNguoi = "Họ tên vợ hoặc chồng: ";
                        if (rdNam.Checked)
                        {
                            tempTenNguoi += "Bà ";
                        }
                        else
                        {
                            tempTenNguoi += "Ông ";
                        }
                    }
                    else
                    {
                        tempTenNguoi = "";
                        if (rdNam2.Checked)
                        {
                            tempTenNguoi += "Ông ";
                        }
                        else
                        {
                            tempTenNguoi += "Bà ";
                        }
                    }
                }
            }
            else
            {
                tempTenNguoi = "";
            }

            rownn["TieuDeHoTen2"] = tempTenNguoi;
            rownn["HoTen2"] = txtChuSDDat.Text.ToUpper();
            // Built the same way as ThongTinChu1, but from the second set of boxes.
            tempTenNguoi = "Sinh năm: ";
            if (txtNamSinh2.Text.Trim() != String.Empty) tempTenNguoi += txtNamSinh2.Text.Trim();
            else tempTenNguoi += "             ";
            tempTenNguoi += "     CMND số: ";
            if (txtCMND2.Text.Trim() != String.Empty) tempTenNguoi += txtCMND2.Text.Trim();
            else tempTenNguoi += "             ";
            tempTenNguoi += "    cấp ngày: ";
            if (txtNamCapCMND2.Text.Trim() != String.Empty) tempTenNguoi += txtNamCapCMND2.Text.Trim();
            else tempTenNguoi += "             ";
            tempTenNguoi += "     tại Công an ";
            if (TinhCapCMND2.Text.Trim() != String.Empty) tempTenNguoi += TinhCapCMND2.Text.Trim();
            else tempTenNguoi += "             ";
            rownn["ThongTinChu2"] = tempTenNguoi;

            // Only these three exact spellings count as "Xâm canh", and for them the old address
            // is used as is. Any other text builds the address from the optional hamlet, the
            // land-use text and strDiaChinh. For example, "Xóm 3" and "Thôn A" give "Xóm 3 Thôn A
            // " followed by strDiaChinh.
            if (cboHTSDD.Text == "Xâm canh" || cboHTSDD.Text == "xâm canh" || cboHTSDD.Text == "Xâm Canh")
            {
                tempTenNguoi = txtDiaChiCu.Text;
            }
            else
            {
                if (txtXom.Text.Trim() != String.Empty)
                    tempTenNguoi = txtXom.Text.Trim() + " ";
                else tempTenNguoi = "";
                tempTenNguoi += cboHTSDD.Text + " " + strDiaChinh;
            }
            rownn["DiaChi1"] = tempTenNguoi;
            rownn["DiaChiDat"] = txtDiaChiThu.Text + " " + strDiaChinh;
            // When no receiving place is entered, DiaChi2 repeats the DiaChi1 value just computed.
            if (txtDiaDiemNhan.Text.Trim() != String.Empty)
                rownn["DiaChi2"] = txtDiaDiemNhan.Text.Trim();
            else rownn["DiaChi2"] = tempTenNguoi;

            // TENTC falls back to the owner's family and given name when txtTenTo is empty.
            if (txtTenTo.Text != String.Empty)
            {
                tempTenNguoi = txtTenTo.Text;
            }
            else
            {
                tempTenNguoi = cboHoChuHo.Text + " " + txtHoTen1.Text;
            }
            rownn["TENTC"] = tempTenNguoi.ToUpper();
            rownn["ToBanDo"] = strToBanDo;
            rownn["ThuaSo"] = strThuaDat;
            // DienTich is stored as a number, never as text.
            if (txtDienTich1.Text.Trim() != String.Empty)
            {
                // Text that cannot be read, such as a lone "." or a value too large, becomes 0;
                // the key filter on area boxes only limits keys, not pasted text. Blank
                // becomes 0.
                double dienTich;
                Double.TryParse(txtDienTich1.Text.Trim(), out dienTich);
                rownn["DienTich"] = dienTich;
            }
            else
            {
                rownn["DienTich"] = 0;
            }
            rownn["NguonGoc"] = cboNguonGoc.Text;
            rownn["MDSuDung"] = txtMucDich1.Text;
            // A selected value of "0" empties HanSuDung whatever txtThoiHanSuDung holds.
            // SelectedValue is read with ToString, so this step expects the combo to have a
            // selection.
            if (cboThoiHanSuDung.SelectedValue.ToString() == "0")
            {
                rownn["HanSuDung"] = "";
            }
            else
            {
                if (txtThoiHanSuDung.Text.Trim() != String.Empty)
                {
                    rownn["HanSuDung"] = txtThoiHanSuDung.Text;
                }
                else
                {
                    rownn["HanSuDung"] = "";
                }
            }
            rownn["HanCheQSD"] = cboHanCheQSD.Text;
            rownn["ToCu"] = txtToDoBanDoCu.Text;
            rownn["ThuaCu"] = txtThuaDatCu.Text;
            // Blank gives 0. Otherwise the trimmed text goes through Double.Parse, which throws on
            // text it cannot read, and the row is then not added.
            if (txtDienTichCu.Text.Trim() != String.Empty)
            {
                rownn["DienTichCu"] = Double.Parse(txtDienTichCu.Text.Trim());
            }
            else
            {
                rownn["DienTichCu"] = 0;
            }
            // The same rule holds for the old residential area: blank gives 0, and other text must
            // parse as a number.
            if (TXTDienTichTho.Text.Trim() != String.Empty)
            {
                rownn["DienTichThoCu"] = Double.Parse(TXTDienTichTho.Text.Trim());
            }
            else
            {
                rownn["DienTichThoCu"] = 0;
            }
            rownn["MDSDCu"] = txtMDSDCu.Text;
            rownn["SoPhatHanhCu"] = txtSoPhatHanhCu.Text;
            rownn["SoVaoSoGCNCu"] = txtSoVaoSo.Text;
            rownn["CoQuanCapCu"] = txtCoQuanCap.Text;
            rownn["NgayCapCu"] = txtNgayCap.Text;
            rownn["HanSuDungCu"] = cboThoiHanSuDungCu.Text;
            rownn["LyDo"] = txtLyDoLamLaiGCN.Text;
            rownn["GiayToKemTheo"] = cboGiayToKemTheo.Text;
            // The names are looked up on every call. The district and province names are
            // upper-cased, the commune name is not.
            rownn["TenXa"] = clsttnn.fTenXa(sq.oConnect);
            rownn["TenHuyen"] = clsttnn.fTenHuyen(sq.oConnect).ToUpper();
            rownn["TenTinh"] = clsttnn.fTenTinh(sq.oConnect).ToUpper();
            // The filled row joins nn.Rows only here, after every field has been set.
            nn.Rows.Add(rownn);
        }
        #endregion Thêm mới thông tin người nộp đơn

        #region
        /// <summary>
        /// Digits, control keys such as Backspace, and '.' pass. Every other key is swallowed by
        /// setting Handled.
        /// </summary>
        private void txtDienTichSuDung_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Nếu không phải là chữ số và không phải là phím xoá 
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                //Bỏ qua không xử lý
                e.Handled = true;
            }
            // A second dot is refused when the text already has one anywhere. For example, typing
            // '.' into "12.5" is swallowed. The check looks at the whole text, so this holds even
            // when the existing dot is selected and would be replaced.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Dichuyển chuột bằng phím Enter
        /// <summary>
        /// Each handler below reacts only to Enter (Keys.Return) and moves focus to a fixed next
        /// control. This gives an Enter-driven path through the form, and other keys pass through
        /// untouched.
        /// </summary>
        private void cboTinhDonXinDi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Boolean bkt = txtHoTen1.Focus();
            }
        }

        private void cboXaDonXinDi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Boolean bkt = txtNamSinh1.Focus();
            }
        }

        private void txtGPSDD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Boolean bkt = cboLydochuyendi.Focus();
            }
        }

        private void comboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDiaChuyenDi.Focus();
            }
        }

        private void cboHuyenChuyenDenBD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Boolean bkt = txtCMND1.Focus();
            }
        }

        private void txtCMND1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtNamCapCMND1.Focus();
            }
        }

        private void txtNamCapCMND1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TinhCapCMNd1.Focus();
            }
        }

        private void TinhCapCMNd1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cboTinhChuyenDe.Focus();
            }
        }

        private void cboTinhChuyenDe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Boolean bkt = txtXom.Focus();
            }
        }

        private void txtXomBD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDiaDiemNhan.Focus();
            }
        }

        private void txtDiaDiemNhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool bkt = txtDiaChiCu.Focus();
            }
        }

        private void txtDiaChiCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool bkt = cboXa.Focus();
            }
        }

        /// <summary>
        /// Focus first moves to cboHuyenChuyenDe. Then cboXa's text is used as the value to select
        /// in cboHTSDD, and the addresses are filled from the land-use text that results.
        /// </summary>
        private void cboXa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool bkt = cboHuyenChuyenDe.Focus();
                if (cboXa.Text != string.Empty)
                {
                    try
                    {
                        cboHTSDD.SelectedValue = cboXa.Text;
                        // The receiving address is built only when a second person is entered. For
                        // example, hamlet "Xóm 3", land use "Thôn A" and strTenXa "X" give "Xóm
                        // 3,Thôn A, X", with no space after the first comma. For "Xâm canh" the
                        // address is cleared instead.
                        if (txtChuSDDat.Text != "")
                        {
                            if (cboHTSDD.Text != "xâm canh" && cboHTSDD.Text != "Xâm canh" && cboHTSDD.Text != "Xâm Canh")
                            {
                                if (txtXom.Text != "")
                                {
                                    txtDiaDiemNhan.Text = txtXom.Text + "," + cboHTSDD.Text + ", " + strTenXa;
                                }
                                else
                                {
                                    txtDiaDiemNhan.Text = cboHTSDD.Text + ", " + strTenXa;
                                }
                            }
                            else
                            {
                                txtDiaDiemNhan.Text = "";
                            }
                        }
                        // Here the land-use text is trimmed before the comparison, and the old
                        // address is kept only for "Xâm canh".
                        if (cboHTSDD.Text.Trim() != "Xâm canh" && cboHTSDD.Text.Trim() != "xâm canh" && cboHTSDD.Text.Trim() != "Xâm Canh")
                        {
                            txtDiaChiCu.Text = "";
                        }
                    }
                    catch
                    {
                        // Any exception in the block shows this message and sends focus back to
                        // cboXa, overriding the earlier move to cboHuyenChuyenDe.
                        DialogResult result1 = MessageBox.Show("Không có mã địa danh này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        Boolean bkt1 = cboXa.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// This handler uses the same selection and address logic as cboXa_KeyDown, on the Enter
        /// character. Focus follows the branch taken: txtDiaDiemNhan when an address is built,
        /// txtDiaChiCu for "Xâm canh". When txtChuSDDat is empty, focus stays where it is.
        /// </summary>
        private void txtXaDonXinDi_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (cboXa.Text != string.Empty)
                {
                    try
                    {
                        cboHTSDD.SelectedValue = cboXa.Text;
                        if (txtChuSDDat.Text != "")
                        {
                            if (cboHTSDD.Text != "xâm canh" && cboHTSDD.Text != "Xâm canh" && cboHTSDD.Text != "Xâm Canh")
                            {
                                if (txtXom.Text != "")
                                {
                                    txtDiaDiemNhan.Text = txtXom.Text + "," + cboHTSDD.Text + ", " + strTenXa;
                                }
                                else
                                {
                                    txtDiaDiemNhan.Text = cboHTSDD.Text + ", " + strTenXa;
                                }
                                Boolean bkt = txtDiaDiemNhan.Focus();
                            }
                            else
                            {
                                Boolean bkt1 = txtDiaChiCu.Focus();
                                txtDiaDiemNhan.Text = "";
                            }

                        }
                        // This clears the old address with the same trimmed test as the KeyDown
                        // handler.
                        if (cboHTSDD.Text.Trim() != "Xâm canh" && cboHTSDD.Text.Trim() != "xâm canh" && cboHTSDD.Text.Trim() != "Xâm Canh")
                        {
                            txtDiaChiCu.Text = "";
                        }
                    }
                    catch
                    {
                        // On any exception, the user is sent back to cboXa to choose again.
                        DialogResult result1 = MessageBox.Show("Không có mã địa danh này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        Boolean bkt = cboXa.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// For "Xâm canh", the receiving address copies the old address. This matches
        /// NhapThongTinNguoiNop, which builds DiaChi1 from txtDiaChiCu in that case.
        /// </summary>
        private void cboHTSDD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Boolean bkt = txtTenChu.Focus();
                if (cboHTSDD.Text == "xâm canh" || cboHTSDD.Text == "Xâm canh" || cboHTSDD.Text == "Xâm Canh")
                {
                    txtDiaDiemNhan.Text = txtDiaChiCu.Text;
                }
            }
        }

        private void txtSoCMND_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool bkt = cboHuyenChuyenDe.Focus();
            }
        }

        /// <summary>
        /// Enter here moves focus to the print and preview button.
        /// </summary>
        private void txtDiaDiemDatOngThuong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdInAndPreview.Focus();
            }
        }

        /// <summary>
        /// Enter here moves focus to the save button.
        /// </summary>
        private void txtDiaDanhKhuDatBD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdSave.Focus();
            }

        }

        private void txtTenToBanDo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtTenThuaDat.Focus();
            }
        }

        private void txtHoTenBD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtChuSDDat.Focus();
            }
        }

        private void txtChuSDDat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtNamSinh2.Focus();
            }

        }

        /// <summary>
        /// txtAddress hands focus to groupBox1, whose own Enter handler passes it on to
        /// chkTenVoChongChuHo.
        /// </summary>
        private void txtAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                groupBox1.Focus();
            }
        }

        private void groupBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool bkt = chkTenVoChongChuHo.Focus();
            }
        }

        /// <summary>
        /// The check box passes focus to the second person's ID number, and from there on to its
        /// issue date.
        /// </summary>
        private void chkTenVoChongChuHo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtCMND2.Focus();
            }
        }

        private void txtCMND2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool bkt = txtNamCapCMND2.Focus();
            }
        }
        #endregion
    }
}
