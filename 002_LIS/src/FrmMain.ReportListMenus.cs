/*
 * Opens the land-record lists, statistics and review screens from the main menu as tabs inside
 * tabControl1. Each handler keeps one tab per screen class. Every handler first requires a commune
 * code in GlobalDefining.strMaXa. It then makes the tab control fill the window. Next it either
 * creates the screen through the form class's JustOnly() and adds it as a new tab, or selects the
 * tab already hosting it. The form class's static reference decides which branch runs, while a
 * FrmMain field holds the instance used to look up the tab. Each handler ends by routing the
 * screen's FormClosed event to ActivateClosedForm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;
using System.Data.SQLite;

using LIS;
using MdiTabControl;

namespace LIS
{
    public partial class FrmMain : Form
    {
        #region User defind events
        /// <summary>
        /// Opens or re-selects the map-sheet and parcel information screen. Unlike the other
        /// handlers, its open check reads the static ffrmThongTinToBanDoVaThuaDat rather than an
        /// fForm member.
        /// </summary>
        private void tsTHTTDD_Click(object sender, EventArgs e)
        {
            // An empty commune code means none has been chosen, so no screen is created and the
            // user gets a prompt instead; every handler below guards the same way.
            if (GlobalDefining.strMaXa != string.Empty)
            {
                // Only an undocked tab control is switched to Fill, so the first screen opened
                // makes the tabs take the whole client area; any other dock style is left as it
                // is.
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                // A null static reference means this screen class has no open instance, so a new
                // tab is needed; otherwise the existing tab is reused and no second copy appears.
                if (frmThongTinToBanDoVaThuaDat.ffrmThongTinToBanDoVaThuaDat == null)
                {
                    // The instance is stored on FrmMain because the else branch and the FormClosed
                    // subscription below both reach the screen through this field.
                    this.fTHTTDD = frmThongTinToBanDoVaThuaDat.JustOnly();
                    // Add comes before Select, because looking up a tab page by its form only
                    // finds the page once the form has been added to the collection.
                    this.tabControl1.TabPages.Add(this.fTHTTDD);
                    this.tabControl1.TabPages[this.fTHTTDD].Select();
                }
                else
                    this.tabControl1.TabPages[this.fTHTTDD].Select();
                // This runs after either branch, so it follows the assignment above and the field
                // already refers to the screen when the handler is attached.
                this.fTHTTDD.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                // Shown when no commune is selected; it asks the user to pick a commune, ward or
                // town first and uses the shared messCaption as its title.
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same open-or-select flow for frmChiTietTaiLieuDoDac, whose instance is kept in fTMCGCN.
        /// </summary>
        private void tsTMCGCN_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                // The static fForm on the form class, not the fTMCGCN field, decides whether
                // JustOnly() is called. On a first click it is null, so a tab is added. On a
                // second click it is set, so the existing tab is only selected.
                if (frmChiTietTaiLieuDoDac.fForm == null)
                {
                    this.fTMCGCN = frmChiTietTaiLieuDoDac.JustOnly();
                    this.tabControl1.TabPages.Add(this.fTMCGCN);
                    this.tabControl1.TabPages[this.fTMCGCN].Select();
                }
                else
                {
                    // The existing tab is found through fTMCGCN, so this lookup depends on the
                    // field still referring to the instance the branch above stored.
                    this.tabControl1.TabPages[this.fTMCGCN].Select();
                }
                // FrmMain's ActivateClosedForm is notified when the detail screen closes.
                this.fTMCGCN.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same open-or-select flow for frmThongTinTongHopToThua, with its instance tracked in
        /// fTHTT.
        /// </summary>
        private void tsTHTT_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                // A non-null fForm sends the click straight to the selection branch; no new form
                // is constructed.
                if (frmThongTinTongHopToThua.fForm == null)
                {
                    this.fTHTT = frmThongTinTongHopToThua.JustOnly();
                    this.tabControl1.TabPages.Add(this.fTHTT);
                    this.tabControl1.TabPages[this.fTHTT].Select();
                }
                else
                {
                    this.tabControl1.TabPages[this.fTHTT].Select();
                }
                // Ties the close of the summary screen to ActivateClosedForm on this main form.
                this.fTHTT.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens or re-selects the frmDanhSachNopDon list. The tab is tied to the fXLDNCGCN field,
        /// whatever the menu item is called.
        /// </summary>
        private void tsDatCapGCN_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                if (frmDanhSachNopDon.fForm == null)
                {
                    // JustOnly() supplies the instance; this handler only stores it, hosts it in a
                    // tab and focuses that tab.
                    this.fXLDNCGCN = frmDanhSachNopDon.JustOnly();
                    this.tabControl1.TabPages.Add(this.fXLDNCGCN);
                    this.tabControl1.TabPages[this.fXLDNCGCN].Select();
                }
                else
                    this.tabControl1.TabPages[this.fXLDNCGCN].Select();
                this.fXLDNCGCN.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same flow for frmDanhSachDeNghiCapDoiBienDong, whose instance is held in fFormDSDC.
        /// </summary>
        private void tsDatBDCG_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                if (frmDanhSachDeNghiCapDoiBienDong.fForm == null)
                {
                    this.fFormDSDC = frmDanhSachDeNghiCapDoiBienDong.JustOnly();
                    this.tabControl1.TabPages.Add(this.fFormDSDC);
                    // Selecting right after adding brings the new screen to the front instead of
                    // leaving the previously active tab in view.
                    this.tabControl1.TabPages[this.fFormDSDC].Select();
                }
                else
                {
                    this.tabControl1.TabPages[this.fFormDSDC].Select();
                }
                this.fFormDSDC.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                // Same commune prompt as the other handlers, shown with an OK button and an
                // information icon.
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same flow for FrmDanhSachChuaNopDon, whose instance is held in fXLCTN; the class name
        /// here starts with a capital F.
        /// </summary>
        private void tsChuaDatCapGCN_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                if (FrmDanhSachChuaNopDon.fForm == null)
                {
                    // Runs only when the static fForm is null, so at most one tab for this class
                    // is created per open instance.
                    this.fXLCTN = FrmDanhSachChuaNopDon.JustOnly();
                    this.tabControl1.TabPages.Add(this.fXLCTN);
                    this.tabControl1.TabPages[this.fXLCTN].Select();
                }
                else
                    this.tabControl1.TabPages[this.fXLCTN].Select();
                this.fXLCTN.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same flow for frmXetDuyetDonDangKy, whose instance is kept in fXetDuyetHuyDonDangKy.
        /// </summary>
        private void tsThuLyDo_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                if (frmXetDuyetDonDangKy.fForm == null)
                {
                    this.fXetDuyetHuyDonDangKy = frmXetDuyetDonDangKy.JustOnly();
                    this.tabControl1.TabPages.Add(this.fXetDuyetHuyDonDangKy);
                    this.tabControl1.TabPages[this.fXetDuyetHuyDonDangKy].Select();
                }
                else
                {
                    this.tabControl1.TabPages[this.fXetDuyetHuyDonDangKy].Select();
                }
                // The close handler is attached through the FrmMain field, which both branches
                // above leave pointing at this screen.
                this.fXetDuyetHuyDonDangKy.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same flow for frmDSXetDuyet, whose instance is held in fDSXetDuyet.
        /// </summary>
        private void tsDSXetDuyet_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                // Docking is checked on every click, not only on first open, so a tab control
                // reset to None elsewhere is filled again here.
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                if (frmDSXetDuyet.fForm == null)
                {
                    this.fDSXetDuyet = frmDSXetDuyet.JustOnly();
                    this.tabControl1.TabPages.Add(this.fDSXetDuyet);
                    this.tabControl1.TabPages[this.fDSXetDuyet].Select();
                }
                else
                {
                    this.tabControl1.TabPages[this.fDSXetDuyet].Select();
                }
                this.fDSXetDuyet.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens frmDanhSachDuDieuKienCapGiay into fDSDDKCG. tsDSDuDKCG2_Click uses the same class
        /// and the same field, so either menu item lands on the same single tab.
        /// </summary>
        private void tsDSDuDKCG_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                // If the screen was first opened from tsDSDuDKCG2_Click, fForm is already set
                // here, and the else branch selects that tab through the shared fDSDDKCG.
                if (frmDanhSachDuDieuKienCapGiay.fForm == null)
                {
                    this.fDSDDKCG = frmDanhSachDuDieuKienCapGiay.JustOnly();
                    this.tabControl1.TabPages.Add(this.fDSDDKCG);
                    this.tabControl1.TabPages[this.fDSDDKCG].Select();
                }
                else
                {
                    this.tabControl1.TabPages[this.fDSDDKCG].Select();
                }
                this.fDSDDKCG.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens frmDanhSachCongKhaiDDKCG and keeps the instance in fDSDDKCG2.
        /// </summary>
        private void tsCongkhai02_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                if (frmDanhSachCongKhaiDDKCG.fForm == null)
                {
                    // The new instance goes into fDSDDKCG2, which the else branch below uses to
                    // find this screen's tab.
                    this.fDSDDKCG2 = frmDanhSachCongKhaiDDKCG.JustOnly();
                    this.tabControl1.TabPages.Add(this.fDSDDKCG2);
                    this.tabControl1.TabPages[this.fDSDDKCG2].Select();
                }
                else
                {
                    this.tabControl1.TabPages[this.fDSDDKCG2].Select();
                }
                this.fDSDDKCG2.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens frmDanhSachChuaDuDieuKienCapGiay into fDSCDDKCG. tsDSChuaDDKCG2_Click shares both
        /// the class and the field, so the two menu items reach one tab.
        /// </summary>
        private void tsDSChuaDDKCG_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                if (frmDanhSachChuaDuDieuKienCapGiay.fForm == null)
                {
                    this.fDSCDDKCG = frmDanhSachChuaDuDieuKienCapGiay.JustOnly();
                    this.tabControl1.TabPages.Add(this.fDSCDDKCG);
                    this.tabControl1.TabPages[this.fDSCDDKCG].Select();
                }
                else
                    this.tabControl1.TabPages[this.fDSCDDKCG].Select();
                // Attached on every pass through this handler, once the field refers to the
                // screen.
                this.fDSCDDKCG.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Second entry point for the frmDanhSachDuDieuKienCapGiay list, identical in flow to
        /// tsDSDuDKCG_Click. A tab already opened by that handler is re-selected here through
        /// fDSDDKCG.
        /// </summary>
        private void tsDSDuDKCG2_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                if (frmDanhSachDuDieuKienCapGiay.fForm == null)
                {
                    // Assigns the same fDSDDKCG field as tsDSDuDKCG_Click, so after either handler
                    // runs the field points at the one open instance.
                    this.fDSDDKCG = frmDanhSachDuDieuKienCapGiay.JustOnly();
                    this.tabControl1.TabPages.Add(this.fDSDDKCG);
                    this.tabControl1.TabPages[this.fDSDDKCG].Select();
                }
                else
                {
                    this.tabControl1.TabPages[this.fDSDDKCG].Select();
                }
                this.fDSDDKCG.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens frmDanhSachCongKhaiDDKCG and keeps this handler's instance in fCongKhaiDDKCG.
        /// </summary>
        private void tsCongKhaiCG_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                // The check reads the form class's static fForm, so it reports any open instance
                // of frmDanhSachCongKhaiDDKCG.
                if (frmDanhSachCongKhaiDDKCG.fForm == null)
                {
                    this.fCongKhaiDDKCG = frmDanhSachCongKhaiDDKCG.JustOnly();
                    this.tabControl1.TabPages.Add(this.fCongKhaiDDKCG);
                    this.tabControl1.TabPages[this.fCongKhaiDDKCG].Select();
                }
                else
                    this.tabControl1.TabPages[this.fCongKhaiDDKCG].Select();
                this.fCongKhaiDDKCG.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens frmDanhSachCongKhaiChuaDDKCG and keeps the instance in fCongKhaiCDDKCG.
        /// </summary>
        private void tsCongKhaiXL_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                if (frmDanhSachCongKhaiChuaDDKCG.fForm == null)
                {
                    this.fCongKhaiCDDKCG = frmDanhSachCongKhaiChuaDDKCG.JustOnly();
                    this.tabControl1.TabPages.Add(this.fCongKhaiCDDKCG);
                    // Selection follows the Add so the new screen becomes the active tab.
                    this.tabControl1.TabPages[this.fCongKhaiCDDKCG].Select();
                }
                else
                {
                    this.tabControl1.TabPages[this.fCongKhaiCDDKCG].Select();
                }
                this.fCongKhaiCDDKCG.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Second entry point for frmDanhSachChuaDuDieuKienCapGiay, sharing fDSCDDKCG with
        /// tsDSChuaDDKCG_Click, so both reach the same single tab.
        /// </summary>
        private void tsDSChuaDDKCG2_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                if (frmDanhSachChuaDuDieuKienCapGiay.fForm == null)
                {
                    this.fDSCDDKCG = frmDanhSachChuaDuDieuKienCapGiay.JustOnly();
                    this.tabControl1.TabPages.Add(this.fDSCDDKCG);
                    this.tabControl1.TabPages[this.fDSCDDKCG].Select();
                }
                else
                    this.tabControl1.TabPages[this.fDSCDDKCG].Select();
                // Both branches end here, after the shared field has been assigned by this handler
                // or by tsDSChuaDDKCG_Click.
                this.fDSCDDKCG.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens frmDanhSachCongKhaiChuaDDKCG and keeps this handler's instance in fDSCDDKCG2.
        /// </summary>
        private void tsCongkhaiChua02_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                if (frmDanhSachCongKhaiChuaDDKCG.fForm == null)
                {
                    // fDSCDDKCG2 is the field the else branch below relies on to find the tab.
                    this.fDSCDDKCG2 = frmDanhSachCongKhaiChuaDDKCG.JustOnly();
                    this.tabControl1.TabPages.Add(this.fDSCDDKCG2);
                    this.tabControl1.TabPages[this.fDSCDDKCG2].Select();
                }
                else
                {
                    this.tabControl1.TabPages[this.fDSCDDKCG2].Select();
                }
                this.fDSCDDKCG2.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens or re-selects the land statistics screen frmThongKeDatDai, with its instance held
        /// in fTKDD.
        /// </summary>
        private void tgtTKDD_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (this.tabControl1.Dock == DockStyle.None) this.tabControl1.Dock = DockStyle.Fill;
                // As in every handler here, the class's static fForm decides between creating a
                // new tab and re-selecting the existing one.
                if (frmThongKeDatDai.fForm == null)
                {
                    this.fTKDD = frmThongKeDatDai.JustOnly();
                    this.tabControl1.TabPages.Add(this.fTKDD);
                    this.tabControl1.TabPages[this.fTKDD].Select();
                }
                else
                {
                    this.tabControl1.TabPages[this.fTKDD].Select();
                }
                // The statistics screen's close is routed to ActivateClosedForm like every other
                // screen opened from this menu.
                this.fTKDD.FormClosed += new FormClosedEventHandler(ActivateClosedForm);
            }
            else
            {
                // Without a selected commune, the statistics screen is not opened at all; only
                // this prompt appears.
                DialogResult ret = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
