/*
 * Keyboard handlers for a partial WinForms form that make the Enter key act like Tab, so each
 * handler moves focus to one fixed next control and together they define the data-entry order
 * across the form. A few handlers also turn a typed code into a combo box selection, such as a
 * commune code resolved through layMaPhuongtheoMaXa or a house type or structure code assigned as
 * SelectedValue, and send focus back to the code box when that lookup fails. KeyPress handlers for
 * the sheet, parcel and area boxes share SoLuongDienTich as their per-character input rule. The
 * paper-area box is refilled through ChuyenSoThanhTienLe whenever its text is not a number, both
 * on Enter and on Leave.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using LIS.Components;
using LIS.DataAccess;
using CD;
using System.Data.SQLite;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Each of these handlers acts only on Keys.Return and leaves every other key to the
        /// control's default handling, so changing the typing order means changing the control
        /// named in the Focus call.
        /// </summary>
        void txtSoGiayChungNhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtSoVaoSo.Focus();
        }
        void txtSoVaoSo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtChungNhanCho.Focus();
        }
        void cboLoaiGiayTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) dtpStrNgayChungNhan.Focus();
        }
        void txtNgayChungNhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cboTinh.Focus();
        }
        void txtMaPhuong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cboHuyen.Focus();
        }
        void cboHuyen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMaXaPhuong.Focus();
            }
        }
        /// <summary>
        /// Enter in the commune code box resolves the code to a ward value through
        /// layMaPhuongtheoMaXa and selects it in cboPhuongXa.
        /// </summary>
        void txtMaXaPhuong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Focus moves ahead before the lookup, so a successful lookup leaves the user on
                // txtSoTo, while the failure paths below pull focus back to the code box. An empty
                // code skips the lookup entirely and keeps cboPhuongXa as it was.
                txtSoTo.Focus();
                if (txtMaXaPhuong.Text != string.Empty)
                {
                    try
                    {
                        string MaPhuong = layMaPhuongtheoMaXa(txtMaXaPhuong.Text);
                        // An empty result means no ward matched, so the ward combo is cleared
                        // (Text, then SelectedIndex -1) and the code is erased for retyping.
                        if (MaPhuong != "")
                            cboPhuongXa.SelectedValue = MaPhuong;
                        else
                        {
                            cboPhuongXa.Text = "";
                            cboPhuongXa.SelectedIndex = -1;
                            txtMaXaPhuong.Text = "";
                            txtMaXaPhuong.Focus();
                        }
                    }
                    catch 
                    {
                        txtMaXaPhuong.Text = "";
                        txtMaXaPhuong.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Same lookup as the KeyDown handler above, driven by the Enter character
        /// ((char)Keys.Enter, carriage return 13) in KeyPress instead, with the same clearing and
        /// refocus on an empty result or an exception.
        /// </summary>
        private void txtMaXaPhuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtSoTo.Focus();
                if (txtMaXaPhuong.Text != string.Empty)
                {
                    try
                    {
                        string MaPhuong = layMaPhuongtheoMaXa(txtMaXaPhuong.Text);
                        if (MaPhuong != "")
                            cboPhuongXa.SelectedValue = MaPhuong;
                        else
                        {
                            cboPhuongXa.Text = "";
                            cboPhuongXa.SelectedIndex = -1;
                            txtMaXaPhuong.Text = "";
                            txtMaXaPhuong.Focus();
                        }
                    }
                    catch
                    {
                        txtMaXaPhuong.Text = "";
                        txtMaXaPhuong.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// A second Enter handler for txtMaPhuong that goes straight to txtSoTo, where
        /// txtMaPhuong_KeyDown goes to cboHuyen instead.
        /// </summary>
        void txtMaPhuong_KeyDown1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtSoTo.Focus();
        }
        void cboPhuongXa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtMaDuong1.Focus();
        }
        void cboQuanHuyen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cboXa.Focus();
        }
        void cboTinh1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cboQuanHuyen.Focus();
        }
        /// <summary>
        /// SoLuongDienTich receives the original sender and event args, so it can inspect and
        /// handle the keystroke for whichever box raised it.
        /// </summary>
        void txtSoTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            SoLuongDienTich(sender, e);
        }
        void txtSoThua_KeyPress(object sender, KeyPressEventArgs e)
        {
            SoLuongDienTich(sender, e);
        }

        void txtSoTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtSoThua.Focus();
        }
        void txtSoThua_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) dNhanhThua.Focus();
        }

        void txtMaDuong1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cboLoaiDuong.Focus();
        }
        void cboDuong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtMaDoan.Focus();
        }


        void txtMaDoan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cboDoan.Focus();
        }
        /// <summary>
        /// Alternate handler for txtMaDoan that targets cboDoanDuong rather than cboDoan.
        /// </summary>
        void txtMaDoan_KeyDown1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cboDoanDuong.Focus();
        }
        void txtTongDT_KeyPress(object sender, KeyPressEventArgs e)
        {
            SoLuongDienTich(sender, e);
        }
        void txtDtTuGiay_KeyPress(object sender, KeyPressEventArgs e)
        {
            SoLuongDienTich(sender, e);
        }
        void cboDoan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) sonha.Focus();
        }

        void txtSonha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtMaDuong.Focus();
        }

        void dNhanhThua_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) dToBanDo.Focus();
        }
        void dToBanDo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cbLoaiDat.Focus();
        }
        void cbLoaiDat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cbNguonGocSuDung.Focus();
        }
        void cbDoan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) spSoNha.Focus();
        }

        void spSoNha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtMDSoThuHeSo.Focus();
        }

        void txtMDSoThuHeSo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtMaXa.Focus();
        }

        /// <summary>
        /// cbThoiHanSuDung leads to BarCode, and BarCode in turn to cbPurpose.
        /// </summary>
        void cbThoiHanSuDung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) BarCode.Focus();
        }

        void BarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cbPurpose.Focus();
        }

        void SoThuTuThua_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtGhiChu.Focus();
        }

        /// <summary>
        /// This moves focus on Enter.
        /// </summary>
        void txtProperty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtAddress.Focus();
        }

        void ugc_Tinh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) ugc_TinhTT.Focus();
        }

        void cboKieuDangKy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtDoiTuongSuDung.Focus();
        }

        void dtpIssued1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) dtpExpirse1.Focus();
        }

        void dtpExpirse1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cboTinhTrang1.Focus();
        }

        void cboTinhTrang1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtRemarkGCN.Focus();
        }

        /// <summary>
        /// The chain ends here on btnLuuTheoDoi, so pressing Enter twice more from txtExpires
        /// reaches and then triggers that button.
        /// </summary>
        void txtExpires_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) btnLuuTheoDoi.Focus();
        }

        void cbDVT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtDienTich.Focus();
        }

        /// <summary>
        /// Enter in the paper-area box fills in a value only when the current text fails isNumber,
        /// and then moves to txtDTChungNhan whether or not it changed anything.
        /// </summary>
        void txtDtTuGiay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if(!isNumber(txtDtTuGiay.Text.Trim()))
                {
                    // Both checks use trimmed text, so "  0 " counts as zero. For example,
                    // txtDienTich "120" calls ChuyenSoThanhTienLe("120"), while a blank or "0"
                    // falls through to the parameterless overload.
                    if (txtDienTich.Text.Trim() != "" && txtDienTich.Text.Trim() != "0")
                    {
                        txtDtTuGiay.Text = ChuyenSoThanhTienLe(txtDienTich.Text.Trim());
                    }
                    else
                    {
                        txtDtTuGiay.Text = ChuyenSoThanhTienLe();
                    }
                }
                txtDTChungNhan.Focus();
            }
        }
        void txtDienTich_KeyPress(object sender, KeyPressEventArgs e)
        {
            SoLuongDienTich(sender, e);
        }
        void txtTongDT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtDtTuGiay.Focus();
        }

        /// <summary>
        /// Enter in txtDienTich fills txtSoThua1 from chuyenDTtoSoThuaKhacVaChuaNhap only when
        /// txtSoThua1 is blank, so a value the user typed is never overwritten.
        /// </summary>
        void txtDienTich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The conversion reads txtDtTuGiay, the paper-area box, rather than the
                // txtDienTich box that received the key.
                if (txtSoThua1.Text.Trim() == "") txtSoThua1.Text = chuyenDTtoSoThuaKhacVaChuaNhap(txtDtTuGiay.Text);
                txtSoThua1.Focus();
            }
        }
        void txtDienTich_KeyPress1(object sender, KeyPressEventArgs e)
        {
            SoLuongDienTich(sender, e);
        }
        void txtYKienChinhLyBoSung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtQuyetDinhSo.Focus();
        }
        void txtDTChungNhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            SoLuongDienTich(sender, e);
        }
        void cboApartmentCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtPrivateArea.Focus();
        }
        /// <summary>
        /// Repeats the Enter rule on Leave, so tabbing or clicking away from a non-numeric paper
        /// area also refills it from txtDienTich or the default overload.
        /// </summary>
        void txtDtTuGiay_Leave(object sender, EventArgs e)
        {
            if (!isNumber(txtDtTuGiay.Text.Trim()))
            {
                if (txtDienTich.Text.Trim() != "" && txtDienTich.Text.Trim() != "0")
                {
                    txtDtTuGiay.Text = ChuyenSoThanhTienLe(txtDienTich.Text.Trim());
                }
                else
                {
                    txtDtTuGiay.Text = ChuyenSoThanhTienLe();
                }
            }
        }
        void cbLoaiGiayTo2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cb_LoaiGiayTo.Focus();
            }
        }
        /// <summary>
        /// Enter in cb_LoaiGiayTo treats its text as a house type code and selects the matching
        /// entry in cbb_LoaiGiayTo.
        /// </summary>
        void cbLoaiGiayTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Focus advances to inpLoaiNha before the assignment, and the catch block moves it
                // back to cb_LoaiGiayTo when the assignment throws. An empty code skips the
                // assignment and leaves cbb_LoaiGiayTo unchanged.
                inpLoaiNha.Focus();
                if (cb_LoaiGiayTo.Text != String.Empty)
                {
                    try
                    {
                        cbb_LoaiGiayTo.SelectedValue = cb_LoaiGiayTo.Text;
                    }
                    catch
                    {
                        // The message box is modal, so the user must dismiss it before focus
                        // returns to cb_LoaiGiayTo for another try.
                        System.Windows.Forms.DialogResult kq = MessageBox.Show("Không có mã số loại nhà này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        cb_LoaiGiayTo.Focus();
                    }
                }

            }
        }
        void inpLoaiNha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) ugc_KetCau.Focus();
        }

        /// <summary>
        /// Enter on ugc_KetCau copies the structure code typed in cb_KetcauT into
        /// cb_KetcauH.SelectedValue and moves focus to cb_LoaiGiayTo.
        /// </summary>
        void ugc_KetCau_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cb_LoaiGiayTo.Focus();
                if (cb_KetcauT.Text != String.Empty)
                {
                    try
                    {
                        // If the assignment throws, a message box appears and focus goes back to
                        // cb_KetcauT. An empty cb_KetcauT skips the assignment entirely.
                        cb_KetcauH.SelectedValue = cb_KetcauT.Text;
                    }
                    catch
                    {
                        System.Windows.Forms.DialogResult kq = MessageBox.Show("Không có mã số loại kết cấu này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        cb_KetcauT.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The remaining handlers chain the construction fields in order: cboArea1,
        /// cboLoaiCapCongTrinh, the two date pickers, then cboArea2.
        /// </summary>
        void txtDataLoaiGiayTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cboArea1.Focus();
        }

        void cboArea1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cboLoaiCapCongTrinh.Focus();
        }

        void cboLoaiCapCongTrinh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) dtpDateCapCongTrinh.Focus();
        }

        void dtpDateCapCongTrinh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) dtpKetThucXD.Focus();
        }

        /// <summary>
        /// Enter on the end-of-construction date picker hands focus to cboArea2, the last step of
        /// this chain.
        /// </summary>
        void dtpKetThucXD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cboArea2.Focus();
        }
    }
}
