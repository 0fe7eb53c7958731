/*
 * Toolbar and menu click handlers for the main window. Most handlers open a working form as a tab
 * in tbTabbedMDIManager1, but only after GlobalDefining.strMaXa has been set; otherwise they show
 * an information box captioned with GlobalDefining.messCaption. Each such handler follows the same
 * steps: make the tab manager fill the window, create the form through JustOnly when its fForm is
 * null or reselect the existing tab, then attach SomeForm_FormClosed. The settings dialogs (frmXa,
 * frmHuyen, frmKhuPho, frmLoaiNha, frmLoaiKetCau, frmAbout) skip the commune check and open as new
 * modal instances. The remaining handlers close the window, open the help document, or are empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using LIS.Components;

namespace LIS
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Opens the frmDonDangKy tab. An empty strMaXa means no commune has been chosen, so no tab
        /// is opened and the user is prompted to choose one.
        /// </summary>
        private void btnDonDangKy_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                // The tab manager can be left undocked, which would leave the new tab small.
                // Setting Fill here, before the page is added, makes it take the whole client area
                // on the first open.
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // A null fForm is treated as "no live instance". JustOnly's result replaces the
                // frmDonDangKy field, and that same reference is then used as the key for
                // TabPages.Add and the TabPages indexer.
                if (frmDonDangKy.fForm == null)
                {
                    frmDonDangKy = frmDonDangKy.JustOnly();                 
                    // Adding the page does not select it. The indexer lookup by form on the next
                    // line is what brings the new tab to the front.
                    MdiTabControl.TabPage m = tbTabbedMDIManager1.TabPages.Add(frmDonDangKy);
                    tbTabbedMDIManager1.TabPages[frmDonDangKy].Select();

                }
                else
                {
                    // The form is already open, so no second copy is created. Its existing tab is
                    // brought forward instead.
                    tbTabbedMDIManager1.TabPages[frmDonDangKy].Select();
                }
                // This line runs after both branches, so every click attaches the handler again,
                // including clicks that only reselect an open tab. SomeForm_FormClosed then runs
                // once for each time it was attached.
                frmDonDangKy.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                // The DialogResult is not read, and the OK-only box returns on any dismissal.
                // Nothing is opened afterward.
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Same open-or-reselect flow for the frmGMLXML tab, gated on a chosen commune.
        /// </summary>
        private void btnGML_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // When fForm is null, JustOnly supplies the instance stored in frmGMLXML before it
                // is added as a tab page.
                if (frmGMLXML.fForm == null)
                {
                    frmGMLXML = frmGMLXML.JustOnly();
                    MdiTabControl.TabPage i = tbTabbedMDIManager1.TabPages.Add(frmGMLXML);
                    tbTabbedMDIManager1.TabPages[frmGMLXML].Select();
                }
                else
                    tbTabbedMDIManager1.TabPages[frmGMLXML].Select();
                // Attached on both paths, so repeated clicks on an open tab stack further
                // subscriptions.
                frmGMLXML.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Opens or reselects the frmSoGiayChungNhan tab once a commune code is present in strMaXa.
        /// </summary>
        private void btnThongTinGCN_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // A null fForm sends control to creation through JustOnly. Otherwise only Select
                // runs on the existing page.
                if (frmSoGiayChungNhan.fForm == null)
                {
                    frmSoGiayChungNhan = frmSoGiayChungNhan.JustOnly();
                    MdiTabControl.TabPage k = tbTabbedMDIManager1.TabPages.Add(frmSoGiayChungNhan);
                    tbTabbedMDIManager1.TabPages[frmSoGiayChungNhan].Select();
                }
                else
                    tbTabbedMDIManager1.TabPages[frmSoGiayChungNhan].Select();
                // Placed outside the if/else, so the handler is attached whether the tab was new
                // or already open.
                frmSoGiayChungNhan.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                // Unlike most handlers here, the MessageBox result is discarded without a local
                // variable. The behaviour is the same.
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }
		 /// <summary>
		 /// Opens frmXa as a modal dialog. A new instance is created on every click, and the main
		 /// window is blocked until it closes. No commune check applies here.
		 /// </summary>
		 private void cmdLoaiDoiTuong_Click(object sender, EventArgs e)
        {
            frmXa thietlapthongtin = new frmXa();
            thietlapthongtin.ShowDialog();
        }
        /// <summary>
        /// Shows a fresh frmHuyen modally. Control returns to the main window only after the dialog
        /// is dismissed.
        /// </summary>
        private void cmdLoaiNguoiCap_Click(object sender, EventArgs e)
        {
            frmHuyen thietlapthongtin = new frmHuyen();
            thietlapthongtin.ShowDialog();
        }
        /// <summary>
        /// Shows a fresh frmKhuPho modally with no dependency on strMaXa.
        /// </summary>
        private void btnToBanDo_Click(object sender, EventArgs e)
        {
            frmKhuPho thietlapthongtin = new frmKhuPho();
            thietlapthongtin.ShowDialog();
        }
        /// <summary>
        /// Opens or reselects the frmThongTinChungMucKeDiaChinh tab, using the same commune guard
        /// and dock fix as the other tab handlers.
        /// </summary>
        private void btnCapSoMoi_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // Creation happens only when fForm is null. The field is reassigned from JustOnly
                // before it is used as the tab key.
                if (frmThongTinChungMucKeDiaChinh.fForm == null)
                {
                    frmThongTinChungMucKeDiaChinh = frmThongTinChungMucKeDiaChinh.JustOnly();
                    MdiTabControl.TabPage i = this.tbTabbedMDIManager1.TabPages.Add(frmThongTinChungMucKeDiaChinh);
                    tbTabbedMDIManager1.TabPages[frmThongTinChungMucKeDiaChinh].Select();
                }
                else
                    tbTabbedMDIManager1.TabPages[frmThongTinChungMucKeDiaChinh].Select();
                // Runs on both paths, so reselecting an open tab also attaches another FormClosed
                // handler.
                frmThongTinChungMucKeDiaChinh.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }
        /// <summary>
        /// Closing the main form raises its own FormClosing and FormClosed events. In a typical
        /// WinForms app this also ends the message loop if this is the main form.
        /// </summary>
        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Menu counterpart of btnThoat_Click, with identical behaviour.
        /// </summary>
        private void btnMenuThoat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Opens or reselects the frmSoDiaChinh tab after confirming a commune has been chosen.
        /// </summary>
        private void btnSoDiaChinh_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // When fForm is not null, no new instance is made and the existing page is
                // selected.
                if (frmSoDiaChinh.fForm == null)
                {
                    frmSoDiaChinh = frmSoDiaChinh.JustOnly();
                    MdiTabControl.TabPage k = tbTabbedMDIManager1.TabPages.Add(frmSoDiaChinh);
                    tbTabbedMDIManager1.TabPages[frmSoDiaChinh].Select();
                }
                else
                    tbTabbedMDIManager1.TabPages[frmSoDiaChinh].Select();
                // Attached after either branch. Each click adds one more subscription to the same
                // form.
                frmSoDiaChinh.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Opens or reselects the frmSoDiaChinhDienTu tab, behind the strMaXa guard.
        /// </summary>
        private void btnSoDiaChinhDienTu_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // Null fForm leads to creation through JustOnly. The tab is then added and
                // selected by looking it up with the same form reference.
                if (frmSoDiaChinhDienTu.fForm == null)
                {
                    frmSoDiaChinhDienTu = frmSoDiaChinhDienTu.JustOnly();
                    MdiTabControl.TabPage k = tbTabbedMDIManager1.TabPages.Add(frmSoDiaChinhDienTu);
                    tbTabbedMDIManager1.TabPages[frmSoDiaChinhDienTu].Select();
                    
                }
                else
                {
                    tbTabbedMDIManager1.TabPages[frmSoDiaChinhDienTu].Select();
                }
                // Attached for both the new and the already-open case.
                frmSoDiaChinhDienTu.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Same flow for frmSoDiaChinhDienTu2, which keeps a separate field and tab from
        /// frmSoDiaChinhDienTu.
        /// </summary>
        private void btnSoDiaChinhDienTu2_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // Creation and tab registration happen only when fForm is null.
                if (frmSoDiaChinhDienTu2.fForm == null)
                {
                    frmSoDiaChinhDienTu2 = frmSoDiaChinhDienTu2.JustOnly();
                    MdiTabControl.TabPage k = this.tbTabbedMDIManager1.TabPages.Add(frmSoDiaChinhDienTu2);
                    tbTabbedMDIManager1.TabPages[frmSoDiaChinhDienTu2].Select();
                }
                else
                {
                    tbTabbedMDIManager1.TabPages[frmSoDiaChinhDienTu2].Select();
                }
                // Every click attaches SomeForm_FormClosed again, even when only reselecting.
                frmSoDiaChinhDienTu2.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Opens or reselects the frmSoDiaChinhTheoThonAp tab once a commune is chosen.
        /// </summary>
        private void btnSoDiaChinhTheoThonAp_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // A null fForm triggers JustOnly. Otherwise the existing page is selected.
                if (frmSoDiaChinhTheoThonAp.fForm == null)
                {
                    frmSoDiaChinhTheoThonAp = frmSoDiaChinhTheoThonAp.JustOnly();
                    MdiTabControl.TabPage k = this.tbTabbedMDIManager1.TabPages.Add(frmSoDiaChinhTheoThonAp);
                    tbTabbedMDIManager1.TabPages[frmSoDiaChinhTheoThonAp].Select();
                }
                else
                {
                    tbTabbedMDIManager1.TabPages[frmSoDiaChinhTheoThonAp].Select();
                }
                // Attached on both branches of the fForm test.
                frmSoDiaChinhTheoThonAp.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Opens or reselects the frmNhapSoPhatHanhTheoToBanDo tab, gated on strMaXa.
        /// </summary>
        private void btnNhapSoPhatHanhTheoToBanDo_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // JustOnly runs only when fForm is null. The returned form becomes both the field
                // value and the tab key.
                if (frmNhapSoPhatHanhTheoToBanDo.fForm == null)
                {
                    frmNhapSoPhatHanhTheoToBanDo = frmNhapSoPhatHanhTheoToBanDo.JustOnly();
                    MdiTabControl.TabPage k = this.tbTabbedMDIManager1.TabPages.Add(frmNhapSoPhatHanhTheoToBanDo);
                    tbTabbedMDIManager1.TabPages[frmNhapSoPhatHanhTheoToBanDo].Select();
                }
                else
                    tbTabbedMDIManager1.TabPages[frmNhapSoPhatHanhTheoToBanDo].Select();
                // Attached regardless of whether the tab was just created.
                frmNhapSoPhatHanhTheoToBanDo.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }

        }
       
        private void cmdLoaiQuanHe_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens or reselects the frmCapNhatDonViCapGiay tab, with the same commune guard as the
        /// other tab handlers.
        /// </summary>
        private void cboIDCapNhatCapGiay_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                if (frmCapNhatDonViCapGiay.fForm == null)
                {
                    frmCapNhatDonViCapGiay = frmCapNhatDonViCapGiay.JustOnly();
                    // The returned TabPage is not kept. Selection relies on the indexer lookup by
                    // form on the next line.
                    tbTabbedMDIManager1.TabPages.Add(frmCapNhatDonViCapGiay);  
                    tbTabbedMDIManager1.TabPages[frmCapNhatDonViCapGiay].Select();
                }
                else
                {
                    tbTabbedMDIManager1.TabPages[frmCapNhatDonViCapGiay].Select();
                }
                // Attached on both paths, so repeated clicks stack subscriptions.
                frmCapNhatDonViCapGiay.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Opens or reselects the frmSoDaNgoai tab once strMaXa is set.
        /// </summary>
        private void btnSoDaNgoai_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // Null fForm means create through JustOnly and add a page. Otherwise the existing
                // page is selected.
                if (frmSoDaNgoai.fForm == null)
                {
                    frmSoDaNgoai = frmSoDaNgoai.JustOnly();                   
                    tbTabbedMDIManager1.TabPages.Add(frmSoDaNgoai);  
                    tbTabbedMDIManager1.TabPages[frmSoDaNgoai].Select();
                }
                else
                {
                    tbTabbedMDIManager1.TabPages[frmSoDaNgoai].Select();
                }
                // Attached after either branch of the fForm test.
                frmSoDaNgoai.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }
        private void cmdMucDichSuDung_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Opens or reselects the frmSoMucKe tab. This is the only handler here that also adjusts
        /// the form's window style after adding it.
        /// </summary>
        private void btnSoMucKe_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                if (frmSoMucKe.fForm == null)
                {
                    frmSoMucKe = frmSoMucKe.JustOnly();

                    // The page is added first, and the style changes follow before selection.
                    MdiTabControl.TabPage k = tbTabbedMDIManager1.TabPages.Add(frmSoMucKe);
                    // TopLevel false lets the form sit inside the tab page as a child control. A
                    // top-level form cannot be parented to another control.
                    frmSoMucKe.TopLevel = false;
                    // Removing the border drops the title bar and frame, so the form appears flush
                    // inside the tab.
                    frmSoMucKe.FormBorderStyle = FormBorderStyle.None;
                    tbTabbedMDIManager1.TabPages[frmSoMucKe].Select();
                }
                else
                    tbTabbedMDIManager1.TabPages[frmSoMucKe].Select();

                // Attached on both the creation and reselection paths.
                frmSoMucKe.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Opens or reselects the frmSoMucKeTam tab, gated on a chosen commune.
        /// </summary>
        private void btnSoMucKeTam_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // Creation through JustOnly happens only when fForm is null.
                if (frmSoMucKeTam.fForm == null)
                {
                    frmSoMucKeTam = frmSoMucKeTam.JustOnly();
                    MdiTabControl.TabPage k = tbTabbedMDIManager1.TabPages.Add(frmSoMucKeTam);
                    tbTabbedMDIManager1.TabPages[frmSoMucKeTam].Select();
                   
                }
                else
                {
                    tbTabbedMDIManager1.TabPages[frmSoMucKeTam].Select();
                    
                }
                // Attached regardless of which branch ran.
                frmSoMucKeTam.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Opens or reselects the frmCacBieuVaPhuLucKhac tab once strMaXa is non-empty.
        /// </summary>
        private void cmdCacBieuVaPhuLucKhac_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // A null fForm leads to a new instance from JustOnly, which is then added and
                // selected.
                if (frmCacBieuVaPhuLucKhac.fForm == null)
                {
                    frmCacBieuVaPhuLucKhac = frmCacBieuVaPhuLucKhac.JustOnly();                  
                    MdiTabControl.TabPage m = this.tbTabbedMDIManager1.TabPages.Add(frmCacBieuVaPhuLucKhac);
                    tbTabbedMDIManager1.TabPages[frmCacBieuVaPhuLucKhac].Select();
                }
                else
                {
                    tbTabbedMDIManager1.TabPages[frmCacBieuVaPhuLucKhac].Select();

                }
                // Attached after both branches, adding another subscription on each click.
                frmCacBieuVaPhuLucKhac.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens or reselects the frmNhapSoPhatHanhTheoDiaDanh tab, with the same commune guard.
        /// </summary>
        private void btnNhapSoPhatHanhTheoDiaDanh_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tbTabbedMDIManager1.Dock == DockStyle.None)
                {
                    tbTabbedMDIManager1.Dock = DockStyle.Fill;
                }
                // JustOnly is consulted only when fForm is null. Otherwise the open tab is brought
                // forward.
                if (frmNhapSoPhatHanhTheoDiaDanh.fForm == null)
                {
                    frmNhapSoPhatHanhTheoDiaDanh = frmNhapSoPhatHanhTheoDiaDanh.JustOnly();
                    MdiTabControl.TabPage k = this.tbTabbedMDIManager1.TabPages.Add(frmNhapSoPhatHanhTheoDiaDanh);
                    tbTabbedMDIManager1.TabPages[frmNhapSoPhatHanhTheoDiaDanh].Select();
                }
                else
                    tbTabbedMDIManager1.TabPages[frmNhapSoPhatHanhTheoDiaDanh].Select();
                // Attached on both paths of the fForm check.
                frmNhapSoPhatHanhTheoDiaDanh.FormClosed += new FormClosedEventHandler(this.SomeForm_FormClosed);
            }
            else
            {
                DialogResult iResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK,
MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Shows a new frmAbout modally. It is not gated on strMaXa.
        /// </summary>
        private void btnVeHoSo_Click(object sender, EventArgs e)
        {
            frmAbout thietlapthongtin = new frmAbout();
            thietlapthongtin.ShowDialog();
        }
        /// <summary>
        /// Opens the help document that sits in a Huongdan folder beside the executable.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // StartupPath has no trailing separator, so the literal starts with a backslash to
            // produce a well-formed path.
            string str = Application.StartupPath + @"\Huongdan\huongdan.doc";
            try
            {
                // Process.Start with a file path asks the shell to open it with the application
                // associated with .doc files.
                System.Diagnostics.Process.Start(str);
            }
            catch
            {
                // The bare catch turns any failure into this one message, for example a missing
                // file or no associated program. No exception reaches the caller.
                MessageBox.Show("Không tìm thấy file hướng dẫn !", GlobalDefining.messCaption);
            }
        }

        /// <summary>
        /// Shows a new frmLoaiNha modally, blocking the main window until it closes.
        /// </summary>
        private void cboLoaiNha_Click(object sender, EventArgs e)
        {
            frmLoaiNha thietlapthongtin = new frmLoaiNha();
            thietlapthongtin.ShowDialog();
        }

        /// <summary>
        /// Shows a new frmLoaiKetCau modally. No commune check applies here either.
        /// </summary>
        private void cboLoaiKetCau_Click(object sender, EventArgs e)
        {
            frmLoaiKetCau thietlapthongtin = new frmLoaiKetCau();
            thietlapthongtin.ShowDialog();
        }

        private void cboCapNhatLyDoBienDong_Click(object sender, EventArgs e)
        {
        }
    }
}
