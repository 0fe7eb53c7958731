/*
 * Builds one new print row in pTable from the form's owner, spouse, address, parcel and
 * old-certificate boxes, and moves focus between those boxes on Enter. LuuDuLieu reads the
 * controls as they stand and builds each label string in the shared field pTieude, step by step.
 * It adds pRow to pTable only after every column is set. The place-code handlers copy a typed code
 * into cboTenDiaDanh and prefill txtDiaChi and txtDiaDiem, which LuuDuLieu later reads for DiaChi1
 * and DiaChi2. The place name "Xâm canh", in any of three spellings, switches both addresses to
 * the free-text location.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Globalization;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        #region Sự kiện luư dữ liệu

        /// <summary>
        /// Reuses pTieude as a scratch buffer for each column in turn, so the order of steps
        /// matters: DiaChi2 relies on pTieude still holding the DiaChi1 text.
        /// </summary>
        private void LuuDuLieu()
        {
            // Used only for the three name lookups at the end of the method.
            Core.DSTPQS dstpDuyetQS = new Core.DSTPQS();

            // NewRow gives a detached row with pTable's columns; it joins the table only at the
            // final Rows.Add, so an exception in any step before that leaves pTable without the
            // row.
            pRow = pTable.NewRow();

            pRow["MaCSD"] = pstrMaCSD;
            pRow["MaXa"] = LIS.Components.GlobalDefining.strMaXa;

            // The title combines two flags; for example, ckHo and ckOng both checked give "Hộ ông:
            // ", and neither checked gives "Bà: ".
            if (ckHo.Checked)
            {
                if (ckOng.Checked)
                    pTieude = "Hộ ông: ";
                else
                    pTieude = "Hộ bà: ";
            }
            else
            {
                if (ckOng.Checked)
                    pTieude = "Ông: ";
                else
                    pTieude = "Bà: ";
            }
            pRow["TieuDeHoTen1"] = pTieude;
            pTieude = txtHo.Text + " " + txtTen.Text;
            pRow["HoTen1"] = pTieude.ToUpper();

            // Each missing value is replaced by a run of spaces so that the later labels keep
            // their printed positions; for example, with only the year 1960 set, the line reads
            // "Sinh năm: 1960", then the CMND label, blanks, and so on.
            pTieude = "Sinh năm: ";
            if (txtNamSinh.Text.Trim() != string.Empty)
                pTieude += txtNamSinh.Text.Trim();
            else
                pTieude += "             ";

            pTieude += "     CMND số: ";
            if (txtCMND.Text.Trim() != string.Empty)
                pTieude += txtCMND.Text.Trim();
            else
                pTieude += "             ";

            pTieude += "    cấp ngày: ";
            if (txtNgayCapCMND.Text.Trim() != string.Empty)
                pTieude += txtNgayCapCMND.Text.Trim();
            else
                pTieude += "             ";

            pTieude += "     tại Công an ";
            if (txtNoiCapCMND.Text.Trim() != string.Empty)
                pTieude += txtNoiCapCMND.Text.Trim();
            else
                pTieude += "             ";

            pRow["ThongTinChu1"] = pTieude;

            // The second-owner title is written only when txtHo1 has text; otherwise TieuDeHoTen2
            // is empty.
            if (txtHo1.Text.Trim() != string.Empty)
            {
                // In the household case the spouse's title is the opposite of the first owner's,
                // so with ckOng checked this gives "Họ tên vợ hoặc chồng của chủ hộ: Bà ", and
                // ckOng1 is not read.
                if (ckHo.Checked)
                {
                    pTieude = "Họ tên vợ hoặc chồng của chủ hộ: ";
                    if (ckOng.Checked)
                        pTieude += "Bà ";
                    else
                        pTieude += "Ông ";
                }
                else
                {
                    // When ckHo is off and ckChong is off, the title holds only the ckOng1
                    // title appended below.
                    pTieude = "";
                    if (ckChong.Checked)
                    {
                        pTieude = "Họ tên vợ hoặc chồng: ";
                        if (ckOng.Checked)
                            pTieude += "Bà ";
                        else
                            pTieude += "Ông ";
                    }

                    if (ckOng1.Checked)
                        pTieude += "Ông ";
                    else
                        pTieude += "Bà ";
                }
            }
            else
                pTieude = "";
            pRow["TieuDeHoTen2"] = pTieude;
            // HoTen2 takes only txtHo1, uppercased; txtTen1 does not enter the row.
            pRow["HoTen2"] = txtHo1.Text.ToUpper();

            // ThongTinChu2 is built even when there is no second owner, so it then holds the
            // labels and blank runs only.
            pTieude = "Sinh năm: ";
            if (txtNamSinh1.Text.Trim() != string.Empty)
                pTieude += txtNamSinh1.Text.Trim();
            else
                pTieude += "             ";

            pTieude += "     CMND số: ";
            if (txtCMND1.Text.Trim() != string.Empty)
                pTieude += txtCMND1.Text.Trim();
            else
                pTieude += "             ";

            pTieude += "    cấp ngày: ";
            if (txtNgayCapCMND1.Text.Trim() != string.Empty)
                pTieude += txtNgayCapCMND1.Text.Trim();
            else
                pTieude += "             ";

            pTieude += "     tại Công an ";
            if (txtNoiCapCMND1.Text.Trim() != string.Empty)
                pTieude += txtNoiCapCMND1.Text.Trim();
            else
                pTieude += "             ";

            pRow["ThongTinChu2"] = pTieude;

            // For "Xâm canh" the address is the free-text location alone, without pstrDiaDanh.
            if (cboTenDiaDanh.Text.ToString() == "Xâm canh" ||
                cboTenDiaDanh.Text == "xâm canh" || cboTenDiaDanh.Text == "Xâm Canh")
            {
                pTieude = txtDiaDiem.Text;
            }
            else
            {
                // For example, house number "12" and place "N" give "12 N " followed by
                // pstrDiaDanh.
                if (txtSoNha.Text.Trim() != string.Empty)
                    pTieude = txtSoNha.Text.Trim() + " ";
                else
                    pTieude = "";

                pTieude += cboTenDiaDanh.Text + " " + pstrDiaDanh;
            }

            pRow["DiaChi1"] = pTieude;

            pRow["DiaChiDat"] = txtDiaChiDat.Text + " " + pstrDiaDanh;

            // Falls back to the DiaChi1 text still held in pTieude; this must run before pTieude
            // is overwritten for TENTC.
            if (txtDiaChi.Text.Trim() != string.Empty)
                pRow["DiaChi2"] = txtDiaChi.Text.Trim();
            else
                pRow["DiaChi2"] = pTieude;

            // The certificate name defaults to the first owner's full name when txtTenTC is empty.
            if (txtTenTC.Text != string.Empty)
                pTieude = txtTenTC.Text;
            else
                pTieude = txtHo.Text + " " + txtTen.Text;

            pRow["TENTC"] = pTieude.ToUpper();

            // Parcel sheet and number come from the fields cTo_BD and cSoThua, not from cboToBanDo
            // or cboThuaSo.
            pRow["ToBanDo"] = cTo_BD;
            pRow["ThuaSo"] = cSoThua;

            // Double.Parse uses the invariant culture and throws on text it cannot read; the
            // keypress filter keeps only digits and one '.', and an empty box stores 0.
            if (txtDienTich.Text.Trim() != string.Empty)
                pRow["DienTich"] = Double.Parse(txtDienTich.Text.Trim(), CultureInfo.InvariantCulture);
            else
                pRow["DienTich"] = 0;

            pRow["NguonGoc"] = cboNguonGoc.Text;
            pRow["MDSuDung"] = cboMucDichSD.Text;

            // When the land type's selected value is "0", the use term is stored empty whatever
            // txtHanSuDung holds.
            if (cboLoaiDat.SelectedValue.ToString() == "0")
                pRow["HanSuDung"] = "";
            else
                if (txtHanSuDung.Text.Trim() != string.Empty)
                    pRow["HanSuDung"] = txtHanSuDung.Text;
                else
                    pRow["HanSuDung"] = "";

            pRow["HanCheQSD"] = txtSoPhat.Text;

            pRow["ToCu"] = txtToCu.Text;
            pRow["ThuaCu"] = txtSoThuaCu.Text;

            // This parse passes no culture, so it reads the text with the current thread culture,
            // unlike DienTich; an empty box stores 0.
            if (txtDTCu.Text.Trim() != string.Empty)
                pRow["DienTichCu"] = Double.Parse(txtDTCu.Text.Trim());
            else
                pRow["DienTichCu"] = 0;

            if (txtDTThoCu.Text.Trim() != string.Empty)
                pRow["DienTichThoCu"] = Double.Parse(txtDTThoCu.Text.Trim());
            else
                pRow["DienTichThoCu"] = 0;

            pRow["MDSDCu"] = txtMDSDCu.Text;

            pRow["SoPhatHanhCu"] = txtSoPhatHanhCu.Text;
            pRow["SoVaoSoGCNCu"] = txtSoVaoSoCu.Text;
            pRow["CoQuanCapCu"] = txtCoQuanCapCu.Text;
            pRow["NgayCapCu"] = txtNgayCapCu.Text;
            pRow["HanSuDungCu"] = txtHinhThucSDCu.Text;
            pRow["LyDo"] = txtLyDoCapGCN.Text;
            pRow["GiayToKemTheo"] = txtGiayToKemTheo.Text;

            // All three names are looked up through the shared connection
            // CGiayChungNhanDangKy.oConnect; the district and province names are uppercased but
            // the commune name is not.
            pRow["TenXa"] = dstpDuyetQS.GetTenXa(LIS.QT.GCNDKLD.CGiayChungNhanDangKy.oConnect);

            pRow["TenHuyen"] = dstpDuyetQS.GetTenHuyen(LIS.QT.GCNDKLD.CGiayChungNhanDangKy.oConnect).ToUpper();

            pRow["TenTinh"] = dstpDuyetQS.GetTenTinh(LIS.QT.GCNDKLD.CGiayChungNhanDangKy.oConnect).ToUpper();



            pTable.Rows.Add(pRow);

        }


        #endregion
        #region Sự kiện kiểm tra nhập liệu
        /// <summary>
        /// Despite its name, this is a KeyPress handler: it lets control keys such as Backspace
        /// through, and it blocks any other character that is not a digit or '.'.
        /// </summary>
        private void txt_TextChanged(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // A second '.' is refused whenever the box's current text already contains one.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Enter moves through the first owner's boxes in the order txtHo, txtTen, txtNamSinh,
        /// txtCMND, txtNgayCapCMND, txtNoiCapCMND, and then on to the second owner's txtHo1.
        /// </summary>
        private void txtHo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtTen.Focus();
            }
        }

        private void txtTen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtNamSinh.Focus();
        }

        /// <summary>
        /// A separate chain runs ckOng, ckBa, txtDanToc, txtHoKhau, txtSoNha, cboMaDiaDanh.
        /// </summary>
        private void ckOng_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                ckBa.Focus();
        }

        private void ckBa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtDanToc.Focus();
        }

        private void txtNamSinh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtCMND.Focus();
        }

        private void txtCMND_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtNgayCapCMND.Focus();
        }

        private void txtNgayCapCMND_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtNoiCapCMND.Focus();
        }

        private void txtDanToc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtHoKhau.Focus();
        }

        private void txtHoKhau_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtSoNha.Focus();
        }

        private void txtDiaDiem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtDiaChi.Focus();
        }

        private void txtTenTC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtDiaDiem.Focus();
        }

        /// <summary>
        /// Leaving the first owner's ID-issue place hands over to the second owner's boxes.
        /// </summary>
        private void txtNoiCapCMND_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtHo1.Focus();
        }

        private void txtHo1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtDanToc1.Focus();
        }

        /// <summary>
        /// The second owner's chain ends at ckChong.
        /// </summary>
        private void txtDanToc1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                ckChong.Focus();
        }

        /// <summary>
        /// The second owner's ID boxes chain txtTen1, txtNamSinh1, txtCMND1, txtNgayCapCMND1.
        /// </summary>
        private void txtTen1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtNamSinh1.Focus();
        }

        private void txtNamSinh1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtCMND1.Focus();
        }

        private void txtCMND1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtNgayCapCMND1.Focus();
        }

        private void txtSoNha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cboMaDiaDanh.Focus();
        }

        /// <summary>
        /// Focus moves to cboDuong before the code lookup; if the lookup fails, the catch moves
        /// focus back to cboMaDiaDanh.
        /// </summary>
        private void cboMaDiaDanh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cboDuong.Focus();
                {
                    if (cboMaDiaDanh.Text != string.Empty)
                    {
                        try
                        {
                            // Selecting by value turns the typed place code into the matching
                            // place name in cboTenDiaDanh, which the address rules below then
                            // read.
                            cboTenDiaDanh.SelectedValue = cboMaDiaDanh.Text;
                            // txtDiaChi is prefilled only when a second owner name is present; for
                            // example, house "12", place "N" and pstrTinhHuyen "T" give "12,N, T".
                            if (txtHo1.Text != "")
                            {
                                if (cboTenDiaDanh.Text != "xâm canh" && cboTenDiaDanh.Text != "Xâm canh" && cboTenDiaDanh.Text != "Xâm Canh")
                                {
                                    if (txtSoNha.Text != "")
                                        txtDiaChi.Text = txtSoNha.Text + "," + cboTenDiaDanh.Text + ", " + pstrTinhHuyen;
                                    else
                                        txtDiaChi.Text = cboTenDiaDanh.Text + ", " + pstrTinhHuyen;
                                }
                                else
                                    txtDiaChi.Text = "";
                            }

                            // This check trims the name and runs whether or not txtHo1 has text,
                            // so any place other than "Xâm canh" clears the free-text location.
                            if (cboTenDiaDanh.Text.Trim() != "Xâm canh" && cboTenDiaDanh.Text.Trim() != "xâm canh" && cboTenDiaDanh.Text.Trim() != "Xâm Canh")
                            {
                                txtDiaDiem.Text = "";
                            }
                        }
                        catch
                        {
                            // Any exception raised inside the try block ends here, shows the
                            // message, and keeps focus on the code box.
                            System.Windows.Forms.DialogResult result = MessageBox.Show("Không có mã địa danh này, vui lòng chọn lại!",
                            LIS.Components.GlobalDefining.messCaption);
                            cboMaDiaDanh.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Repeats the KeyDown lookup on the Enter character; in addition, it sends focus to
        /// txtDiaChi for a normal place or to txtDiaDiem for "Xâm canh".
        /// </summary>
        private void cboMaDiaDanh_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cboMaDiaDanh.Text != string.Empty)
                {
                    try
                    {
                        cboTenDiaDanh.SelectedValue = cboMaDiaDanh.Text;
                        if (txtHo1.Text != "")
                        {
                            if (cboTenDiaDanh.Text != "xâm canh" && cboTenDiaDanh.Text != "Xâm canh" && cboTenDiaDanh.Text != "Xâm Canh")
                            {
                                if (txtSoNha.Text != "")
                                    txtDiaChi.Text = txtSoNha.Text + "," + cboTenDiaDanh.Text + ", " + pstrTinhHuyen;
                                else
                                    txtDiaChi.Text = cboTenDiaDanh.Text + ", " + pstrTinhHuyen;
                                txtDiaChi.Focus();
                            }
                            else
                            {
                                // Focus goes to the free-text location because "Xâm canh"
                                // addresses are typed there rather than built from the place name.
                                txtDiaDiem.Focus();
                                txtDiaChi.Text = "";
                            }
                        }

                        if (cboTenDiaDanh.Text.Trim() != "Xâm canh" && cboTenDiaDanh.Text.Trim() != "xâm canh" && cboTenDiaDanh.Text.Trim() != "Xâm Canh")
                        {
                            txtDiaDiem.Text = "";
                        }
                    }
                    catch
                    {
                        System.Windows.Forms.DialogResult result = MessageBox.Show("Không có mã địa danh này, vui lòng chọn lại!",
                            LIS.Components.GlobalDefining.messCaption);
                        cboMaDiaDanh.Focus();
                    }
                }//if
            }//endif
        }

        private void cboTenDiaDanh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cboDuong.Focus();
            }
        }

        /// <summary>
        /// For "Xâm canh" the typed location is copied into txtDiaChi, matching how LuuDuLieu uses
        /// txtDiaDiem for DiaChi1 in that case.
        /// </summary>
        private void cboDuong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cboThuaSo.Focus();
                if (cboTenDiaDanh.Text == "xâm canh" || cboTenDiaDanh.Text == "Xâm canh" ||
                    cboTenDiaDanh.Text == "Xâm Canh")
                {
                    txtDiaChi.Text = txtDiaDiem.Text;
                }
            }
        }

        /// <summary>
        /// Parcel chain: cboThuaSo, cboToBanDo, cboMucDichSD, ckCoVoChong, then back to the second
        /// owner's txtHo1.
        /// </summary>
        private void cboThuaSo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cboToBanDo.Focus();
        }

        private void cboToBanDo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cboMucDichSD.Focus();
        }

        private void cboMucDichSD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                ckCoVoChong.Focus();
        }

        private void ckCoVoChong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtHo1.Focus();
        }


        #endregion

    }
}
