/*
 * Drives keyboard data entry on the registration form: each key handler here acts only on
 * Keys.Return and moves focus to a fixed next control, so these handlers form chains the user
 * follows by pressing Enter. Several code text boxes are paired with lookup combo boxes and kept
 * in step both ways. Picking a combo item writes its SelectedValue into the text box. Pressing
 * Enter in the text box assigns the typed code back as SelectedValue, and if no item matches it
 * shows a message and returns focus. Two update buttons check required fields, pass SQL text from
 * UpdateDatSauCap or UpdateTaiSanKhac to KETNOI.DoSQL, and report its boolean result.
 */
using System;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        #region Form events

        /// <summary>
        /// Enter in txtSHGCN starts the location chain txtSHGCN → txtBD_KhuVucV → txtBD_ViTriV →
        /// txt4A, continued by the next two handlers.
        /// </summary>
        private void txtSHGCN_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
               bool g = txtBD_KhuVucV.Focus();
            }
        }

        /// <summary>
        /// Every KeyPress handler in this group has the same body: it forwards the original sender
        /// and event args to Change_Power_TextBox. Whatever filtering or changing of typed
        /// characters happens lives in that shared method and applies alike to txt1A–txt6C,
        /// txtBD_ShoTo, txtThuadat and txtBD_Dientichdat.
        /// </summary>
        private void txt4A_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Change_Power_TextBox(sender, e);
        }
        private void txt5B_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Change_Power_TextBox(sender, e);
        }
        private void txt6C_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Change_Power_TextBox(sender, e);
        }
        private void txt1A_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Change_Power_TextBox(sender, e);
        }
        private void txt2B_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Change_Power_TextBox(sender, e);
        }
        private void txt3C_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Change_Power_TextBox(sender, e);
        }
        private void txtBD_ShoTo_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Change_Power_TextBox(sender, e);
        }
        private void txtThuadat_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Change_Power_TextBox(sender, e);
        }

        private void txtBD_KhuVucV_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool f = txtBD_ViTriV.Focus();
            }
        }

        private void txtBD_ViTriV_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = txt4A.Focus();
            }
        }

        /// <summary>
        /// The six small boxes are walked in the order txt4A → txt5B → txt6C → txt1A → txt2B →
        /// txt3C, then on to txtThuadat. The letter-number order is not the visual order.
        /// </summary>
        private void txt4A_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txt5B.Focus();
            }
        }


        private void txt5B_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txt6C.Focus();
            }
        }
        private void txt6C_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txt1A.Focus();
            }
        }
        private void txt1A_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txt2B.Focus();
            }
        }
        private void txt2B_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txt3C.Focus();
            }
        }

        /// <summary>
        /// Only a non-blank txt3C, checked after Trim, triggers the copy. txtThuadat is reset to
        /// "0" and txtBD_ShoTo receives txt3C's untrimmed text. Example: txt3C = " 12" gives
        /// txtThuadat "0" and txtBD_ShoTo " 12", while an all-space txt3C leaves both boxes as they
        /// were. Focus moves to txtThuadat in either case.
        /// </summary>
        private void txt3C_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txt3C.Text.Trim() != "")
                {
                    txtThuadat.Text = "0";
                    txtBD_ShoTo.Text = txt3C.Text;
                }
                txtThuadat.Focus();
            }
        }

        /// <summary>
        /// On Return this handler sends focus to txtBD_ShoTo, a different target from txt6C_Enter
        /// (txt1A). Which one takes effect depends on which events each is attached to.
        /// </summary>
        private void txt6C_Leave(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool f= txtBD_ShoTo.Focus();
            }
        }

        /// <summary>
        /// txtBD_ShoTo → txtBD_ToBando, whose handler below validates a structure code.
        /// </summary>
        private void txtBD_ShoTo_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g= txtBD_ToBando.Focus();
            }
        }

        /// <summary>
        /// Focus is moved forward to txtBD_Duongtoado before the code is checked. On a miss the
        /// catch pulls focus back to txtBD_ToBando, so the final caret position depends on this
        /// order. An empty box skips the check entirely.
        /// </summary>
        private void txtBD_ToBando_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = txtBD_Duongtoado.Focus();
                if (txtBD_ToBando.Text != string.Empty)
                {
                    try
                    {
                        // Assigning SelectedValue selects the matching item. If the index changes,
                        // cboBD_KetCau_SelectedIndexChanged writes that item's value back into
                        // txtBD_ToBando. A resulting index of -1 is treated as an unknown code.
                        cboBD_KetCau.SelectedValue = txtBD_ToBando.Text;
                        if (cboBD_KetCau.SelectedIndex == -1) throw new ArgumentException();
                    }
                    catch
                    {
                        // The bare catch handles every exception the same way: both the explicit
                        // ArgumentException and any exception raised by the SelectedValue
                        // assignment lead to this message and refocus.
                        MessageBox.Show("Không có mã số loại kết cấu này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        txtBD_ToBando.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Return here focuses txtBD_Duongtoado itself, the box this handler is named for, rather
        /// than moving forward.
        /// </summary>
        private void txtBD_Duongtoado_Leave(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool f = txtBD_Duongtoado.Focus();
            }
        }

        /// <summary>
        /// Uses the same lookup pattern as txtBD_ToBando, this time against cboBD_Nha. Focus first
        /// goes forward to txtBD_Nha and returns to txtBD_Duongtoado only when the house-type code
        /// is not found.
        /// </summary>
        private void txtBD_Duongtoado_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool h = txtBD_Nha.Focus();
                if (txtBD_Duongtoado.Text != string.Empty)
                {
                    try
                    {
                        cboBD_Nha.SelectedValue = txtBD_Duongtoado.Text;
                        if (cboBD_Nha.SelectedIndex == -1) throw new ArgumentException();
                    }
                    catch
                    {
                        MessageBox.Show("Không có mã số loại nhà này, vui lòng chọn lại!", GlobalDefining.messCaption);
                        bool k = txtBD_Duongtoado.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// As with txtBD_Duongtoado_Leave, Return refocuses the handler's own box, txtBD_Nha.
        /// </summary>
        private void txtBD_Nha_Leave(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = txtBD_Nha.Focus();

            }


        }

        /// <summary>
        /// txtBD_Nha → txtBD_SNhadat, and the next handler continues to txtBD_DientichXD.
        /// </summary>
        private void txtBD_Nha_Enter(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                bool g = txtBD_SNhadat.Focus();
                
            }

        }

        private void txtBD_SNhadat_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtBD_DientichXD.Focus();
            }
        }

        /// <summary>
        /// Area chain: txtBD_Dientichdat → txtBD_SNhacap4 → txtSoCayLN.
        /// </summary>
        private void txtBD_Dientichdat_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = txtBD_SNhacap4.Focus();
            }
        }

        private void txtBD_SNhacap4_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtSoCayLN.Focus();
            }
        }

        /// <summary>
        /// txtBD_Ngaytao → txtBD_LoaiDD.
        /// </summary>
        private void txtBD_Ngaytao_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool f = txtBD_LoaiDD.Focus();
            }
        }

        private void txtBD_Dientichdat_KeyPress(object sender, KeyPressEventArgs e)
        {
            Change_Power_TextBox(sender, e);
        }

        /// <summary>
        /// txtTuThua → txtToThua.
        /// </summary>
        private void txtTuThua_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtToThua.Focus();
            }
        }

        /// <summary>
        /// Administrative-unit chain: txtBD_Huyendo → txtBD_Xado → txtBD_Thondo → txtBD_Sonha.
        /// </summary>
        private void txtBD_Huyendo_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = txtBD_Xado.Focus();
            }
        }

        private void txtBD_Xado_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = txtBD_Thondo.Focus();
            }
        }

        private void txtBD_Thondo_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtBD_Sonha.Focus();
            }
        }

        /// <summary>
        /// This is the combo-to-text direction of each pairing. Only a real selection (index other
        /// than -1) copies SelectedValue.ToString() into the paired box, so clearing the combo
        /// leaves the text unchanged. The same rule holds for cboBD_Xa → txtBD_VungV, cboBD_Nha →
        /// txtBD_Duongtoado and cboBD_KetCau → txtBD_ToBando.
        /// </summary>
        private void cboAn_Bd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboAn_Bd.SelectedIndex != -1)
            {
                txtBD_KhuVucV.Text = cboAn_Bd.SelectedValue.ToString();
           
            }
        }

        private void cboBD_Xa_SelectedIndexChanged_4(object sender, EventArgs e)
        {
            if (cboBD_Xa.SelectedIndex != -1)
            {
                txtBD_VungV.Text = cboBD_Xa.SelectedValue.ToString();

            }
        }

        private void cboBD_Nha_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboBD_Nha.SelectedIndex != -1)
            {
                txtBD_Duongtoado.Text = cboBD_Nha.SelectedValue.ToString();

            }
        }

        private void cboBD_KetCau_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboBD_KetCau.SelectedIndex != -1)
            {
                txtBD_ToBando.Text = cboBD_KetCau.SelectedValue.ToString();

            }
        }


        /// <summary>
        /// txtDC_chuandoDTS → txtNgayhlBD → txtDC_TinhtrangPhapLy → txtDC_MTinh, where the address
        /// chain begins.
        /// </summary>
        private void txtDC_chuandoDTS_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
               bool f=  txtNgayhlBD.Focus();
            }
        }

        private void txtNgayhlBD_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g= txtDC_TinhtrangPhapLy.Focus();
            }
        }

        private void txtDC_TinhtrangPhapLy_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g= txtDC_MTinh.Focus();
            }
        }

        /// <summary>
        /// The address chain alternates code box and combo: txtDC_MTinh → cboMTinh → txtDC_MHuyen →
        /// cboMHuyen → txtDC_MXa → cboMXa → txtDC_MVung → txtDC_TwChuyen. The text-box halves of
        /// this chain are the handlers after the region.
        /// </summary>
        private void cboMTinh_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDC_MHuyen.Focus();
            }
        }

        private void cboMHuyen_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDC_MXa.Focus();
            }
        }

        private void cboMXa_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool f = txtDC_MVung.Focus();
            }
        }

        /// <summary>
        /// txtDC_TwChuyen → txtDC_DenChuyen → txtDC_Ghichu → txtDC_NgayDK ends this chain.
        /// </summary>
        private void txtDC_TwChuyen_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDC_DenChuyen.Focus();
            }
        }

        private void txtDC_DenChuyen_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = txtDC_Ghichu.Focus();
            }
        }

        private void txtDC_Ghichu_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool f = txtDC_NgayDK.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Moves focus from the province code box to its combo, cboMTinh, whose handler then moves
        /// on to txtDC_MHuyen.
        /// </summary>
        private void txtDC_MTinh_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = cboMTinh.Focus();
            }
        }

        private void txtDC_MHuyen_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = cboMHuyen.Focus();
            }
        }

        private void txtDC_MXa_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = cboMXa.Focus();
            }
        }

        /// <summary>
        /// txtDC_MVung leaves the address block and continues at txtDC_TwChuyen.
        /// </summary>
        private void txtDC_MVung_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = txtDC_TwChuyen.Focus();
            }
        }

        /// <summary>
        /// The land area must be non-blank after trimming. Otherwise the method returns before
        /// UpdateDatSauCap is called, so no SQL is built or run. Only DoSQL's boolean decides which
        /// message appears.
        /// </summary>
        private void btUpdate_Click(object sender, EventArgs e)
        {
            if (txtBD_Dientichdat.Text.Trim() == "")
            {
                MessageBox.Show("Vui lòng nhập diện tích !", GlobalDefining.messCaption);
                return;
            }
            bool result = KETNOI.DoSQL(UpdateDatSauCap());
            if (result)
            {
                DialogResult l = MessageBox.Show("Da cap nhat thong tin nhà và tai san khac gan voi dat!", GlobalDefining.messCaption);
            }
            else
            {
                DialogResult m = MessageBox.Show("Chua cap nhat duoc, vui long lam lai !", GlobalDefining.messCaption);
            }

        }

        /// <summary>
        /// At least one of forest area or perennial-tree count must be filled in; only when both
        /// are blank after Trim is the save refused. Example: txtDienTichRung "" with txtSoCayLN
        /// "5" passes and runs UpdateTaiSanKhac through DoSQL.
        /// </summary>
        private void btnUpdate_RungLamNghiep_Click(object sender, EventArgs e)
        {
            if (txtDienTichRung.Text.Trim() == "" && txtSoCayLN.Text.Trim() == "")
            {
                MessageBox.Show("Vui lòng nhập diện tích rừng hoặc cây lâu năm !", GlobalDefining.messCaption);
                return;
            }
            bool result = KETNOI.DoSQL(UpdateTaiSanKhac());
            if (result)
            {
                DialogResult o = MessageBox.Show("Da cap nhat thong tin tai san khac gan voi dat!", GlobalDefining.messCaption);
            }
            else
            {
                DialogResult p = MessageBox.Show("Chua cap nhat duoc, vui long lam lai !", GlobalDefining.messCaption);
            }
        }

        /// <summary>
        /// Uses the same combo-to-text rule as above for these pairs: cboLoaiCapQD → txtLoaiCapQD,
        /// cboLyDoCapGCN → txtDoiTuSDlyDo, cboHTSD → txtHTSD, cboHanSD → txtHanSD, cboLoaiDon →
        /// txtLoaiDon and cboSoGCN → txtSoGCN.
        /// </summary>
        private void cboLoaiCapQD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboLoaiCapQD.SelectedIndex != -1)
                txtLoaiCapQD.Text = cboLoaiCapQD.SelectedValue.ToString();
        }
            
        private void cboLyDoCapGCN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboLyDoCapGCN.SelectedIndex != -1)
                txtDoiTuSDlyDo.Text = cboLyDoCapGCN.SelectedValue.ToString();
        }

        private void cboHTSD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboHTSD.SelectedIndex != -1)
                txtHTSD.Text = cboHTSD.SelectedValue.ToString();
        }

        private void cboHanSD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboHanSD.SelectedIndex != -1)
                txtHanSD.Text = cboHanSD.SelectedValue.ToString();
        }

        private void cboLoaiDon_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboLoaiDon.SelectedIndex != -1)
                txtLoaiDon.Text = cboLoaiDon.SelectedValue.ToString();
        }

        private void cboSoGCN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSoGCN.SelectedIndex != -1)
                txtSoGCN.Text = cboSoGCN.SelectedValue.ToString();
        }

        private void txtLoaiQD_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter moves focus to txtDC_NguoiKyQD and runs the lookup below.
            if (e.KeyCode != Keys.Return) return;
            bool f = txtDC_NguoiKyQD.Focus();
            // The code checked is txtLoaiCapQD's text, matched against cboLoaiCapQD. As in the
            // other lookups, focus has already moved to txtDC_NguoiKyQD and returns to
            // txtLoaiCapQD only when no item matches.
            if (txtLoaiCapQD.Text != string.Empty)
            {
                try
                {
                    cboLoaiCapQD.SelectedValue = txtLoaiCapQD.Text;
                    if (cboLoaiCapQD.SelectedIndex == -1) throw new ArgumentException();
                }
                catch
                {
                    DialogResult h = MessageBox.Show("Không có mã số loại Quyết định này, vui lòng chọn lại!", GlobalDefining.messCaption);
                    txtLoaiCapQD.Focus();
                }
            }
        }

        /// <summary>
        /// txtDoiTuong hands off to its combo, cboDoiTuongSD.
        /// </summary>
        private void txtDoiTuong_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cboDoiTuongSD.Focus();
            }
        }

        /// <summary>
        /// txtDienTichNhaODo → cboHinhThucSD, and txtHTSD → cboThoiHanSD in the next handler.
        /// </summary>
        private void txtDienTichNhaODo_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cboHinhThucSD.Focus();
            }
        }

        private void txtHTSD_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cboThoiHanSD.Focus();
            }
        }

        /// <summary>
        /// txtHanSD → txtNguonGocSD → txtLoaiCapQD, which leads toward the decision-type lookup.
        /// </summary>
        private void txtHanSD_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = txtNguonGocSD.Focus();
            }
        }

        private void txtNguonGocSD_Enter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool g = txtLoaiCapQD.Focus();
            }
        }
    }

}
