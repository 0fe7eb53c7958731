/*
 * Menu handlers of the main window that open import, update, check and catalog screens. Most
 * tabbed screens follow one path. First GlobalDefining.strMaXa must be non-empty, or a message
 * asks the user to choose a commune. Then tabMain is set to fill the window if it is undocked.
 * Next, either the form is created through its JustOnly method and added as a tab, or, when the
 * form class's static field is already set, its existing tab is selected. Last, fFrm_FormClosed is
 * hooked to FormClosed. Catalog items open a new modal dialog on each click, and lietKeDiaDanh and
 * layThongTinViLis2 skip the strMaXa check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;
using MdiTabControl;
using System.Data.SQLite;

namespace LIS
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Removes the FrmChuaDangKy tab, found through the fChuaDangKy instance, then clears the
        /// static FrmChuaDangKy.fFrmChuaDangKy so the next frChuaDangKy call takes the create
        /// branch instead of selecting a page that is gone.
        /// </summary>
        public void frChuaDangKyClose()
        {
            // The page is looked up by its form, so fChuaDangKy must still refer to the open form
            // when this runs.
            tabMain.TabPages.Remove(tabMain.TabPages[fChuaDangKy]);
            FrmChuaDangKy.fFrmChuaDangKy = null;
        }
        /// <summary>
        /// Public entry that opens FrmChuaDangKy as a tab, and the only opener in this class with a
        /// matching close method (frChuaDangKyClose).
        /// </summary>
        public void frChuaDangKy()
        {
            // With an empty GlobalDefining.strMaXa nothing is docked or created; control goes
            // straight to the prompt below.
            if (GlobalDefining.strMaXa != string.Empty)
            {
                // Only a Dock of None is changed to Fill; any other dock style already set on
                // tabMain is kept.
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                // The static field decides between the two branches, while the FrmMain field
                // fChuaDangKy keeps the instance that serves as the key into tabMain.TabPages.
                if (FrmChuaDangKy.fFrmChuaDangKy == null)
                {
                    fChuaDangKy = FrmChuaDangKy.JustOnly();

                    // The page is added first and then located again through the indexer by its
                    // form, which is how Select reaches it.
                    tabMain.TabPages.Add(fChuaDangKy);
                    tabMain.TabPages[fChuaDangKy].Select();
                }
                else
                {
                    tabMain.TabPages[fChuaDangKy].Select();
                }
                // Sits after both branches, so fFrm_FormClosed is attached whether the form was
                // just created or only reselected.
                fChuaDangKy.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                // The box has a single OK button, so rs carries no choice and is not read
                // afterwards.
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                   
            }
        }
        /// <summary>
        /// Despite the menu name this opens FrmDangKy, tracked by FrmDangKy.fFrmDangKy and kept in
        /// fDangKy, with the same strMaXa gate and create-or-select steps as frChuaDangKy.
        /// </summary>
        private void chuaDangKyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                // A null FrmDangKy.fFrmDangKy leads to JustOnly and a new tab; otherwise the page
                // holding fDangKy is brought forward.
                if (FrmDangKy.fFrmDangKy == null)
                {
                    fDangKy = FrmDangKy.JustOnly();

                    tabMain.TabPages.Add(fDangKy);
                    tabMain.TabPages[fDangKy].Select();
                }
                else tabMain.TabPages[fDangKy].Select();
                fDangKy.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Opens frmLietKeDiaDanh without testing GlobalDefining.strMaXa, so it works even while
        /// strMaXa is empty.
        /// </summary>
        private void lietKeDiaDanhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabMain.Dock == DockStyle.None)
                tabMain.Dock = DockStyle.Fill;

            if (frmLietKeDiaDanh.fForm == null)
            {
                fLietKeDiaDanh = frmLietKeDiaDanh.JustOnly();

                MdiTabControl.TabPage tabPage = tabMain.TabPages.Add(fLietKeDiaDanh);
                tabMain.TabPages[fLietKeDiaDanh].Select();
                // The anonymous handler captures this click's sender and e and passes them to
                // ChonXa when the form closes. It is attached only on the create branch, and since
                // it subscribes before fFrm_FormClosed, ChonXa runs first.
                fLietKeDiaDanh.FormClosed += delegate { ChonXa(sender, e); };

               
            }
            else tabMain.TabPages[fLietKeDiaDanh].Select();
            fLietKeDiaDanh.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
        }

        /// <summary>
        /// Catalog editors are modal: each click builds a new frmDanToc, and ShowDialog blocks the
        /// main window until it closes; drs is not read.
        /// </summary>
        private void danToc_Click(object sender, EventArgs e)
        {
            frmDanToc fdantoc = new frmDanToc();
            DialogResult drs = fdantoc.ShowDialog();
        }

        /// <summary>
        /// Same modal pattern for frmDTSD. No static field is checked, because the open dialog
        /// keeps the main menu from being clicked again until it returns.
        /// </summary>
        private void dTSD_Click(object sender, EventArgs e)
        {
            frmDTSD fdtsd = new frmDTSD();
            DialogResult drs = fdtsd.ShowDialog();
        }

        /// <summary>
        /// Same modal pattern for frmMDSD; the dialog result is discarded.
        /// </summary>
        private void mDSD_Click(object sender, EventArgs e)
        {
            frmMDSD fmdsd = new frmMDSD();
            fmdsd.ShowDialog();
        }

        /// <summary>
        /// Same modal pattern for frmNguonGoc; a fresh instance is made on each click.
        /// </summary>
        private void nguonGoc_Click(object sender, EventArgs e)
        {
            frmNguonGoc f = new frmNguonGoc();
            f.ShowDialog();
        }

        /// <summary>
        /// Same modal pattern for frmLoaiBienDong.
        /// </summary>
        private void lBD_Click(object sender, EventArgs e)
        {
            frmLoaiBienDong f = new frmLoaiBienDong();
            f.ShowDialog();
        }

        /// <summary>
        /// Same modal pattern for frmLoaiGiayCN; drs is assigned but not used.
        /// </summary>
        private void lGCN_Click(object sender, EventArgs e)
        {
            frmLoaiGiayCN f = new frmLoaiGiayCN();
            DialogResult drs = f.ShowDialog();
        }

        /// <summary>
        /// Same modal pattern for frmTrangThaiRung.
        /// </summary>
        private void tTR_Click(object sender, EventArgs e)
        {
            frmTrangThaiRung f = new frmTrangThaiRung();
            f.ShowDialog();
        }

        /// <summary>
        /// Opens frmLayThongTinTuBanDo as a tab behind the strMaXa gate, with its instance kept in
        /// fLayThongTinTuBanDo.
        /// </summary>
        private void layThongTinTuViDTo_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                if (frmLayThongTinTuBanDo.fForm == null)
                {
                    fLayThongTinTuBanDo = frmLayThongTinTuBanDo.JustOnly();

                    // The TabPage returned by Add is held in a local that is never read; selection
                    // goes through the indexer instead.
                    MdiTabControl.TabPage tabPage = tabMain.TabPages.Add(fLayThongTinTuBanDo);
                    tabMain.TabPages[fLayThongTinTuBanDo].Select();
                }
                else tabMain.TabPages[fLayThongTinTuBanDo].Select();
                fLayThongTinTuBanDo.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Opens frmLayThongTinTuXML as a tab behind the strMaXa gate, with its instance kept in
        /// fLayThongTinTuXML.
        /// </summary>
        private void layThongTinTuXML_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                if (frmLayThongTinTuXML.fForm == null)
                {
                    fLayThongTinTuXML = frmLayThongTinTuXML.JustOnly();

                    MdiTabControl.TabPage tabPage = tabMain.TabPages.Add(fLayThongTinTuXML);
                    tabMain.TabPages[fLayThongTinTuXML].Select();
                }
                else
                {
                    tabMain.TabPages[fLayThongTinTuXML].Select();
                }
                fLayThongTinTuXML.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens the import screen frmLayThongTinTuExcel, which is separate from the update screen
        /// opened by capNhatThongTinTuExcel.
        /// </summary>
        private void layThongTinTuExcel_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                if (frmLayThongTinTuExcel.fForm == null)
                {
                    fLayThongTinTuExcel = frmLayThongTinTuExcel.JustOnly();

                    tabMain.TabPages.Add(fLayThongTinTuExcel);
                    tabMain.TabPages[fLayThongTinTuExcel].Select();
                }
                else tabMain.TabPages[fLayThongTinTuExcel].Select();
                fLayThongTinTuExcel.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens frmLayThongTinTuLandData as a tab behind the strMaXa gate, with its instance kept
        /// in fLayThongTinTuLandData.
        /// </summary>
        private void layThongTinTuLandData_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                if (frmLayThongTinTuLandData.fForm == null)
                {
                    fLayThongTinTuLandData = frmLayThongTinTuLandData.JustOnly();

                    MdiTabControl.TabPage tabPage = tabMain.TabPages.Add(fLayThongTinTuLandData);
                    tabMain.TabPages[fLayThongTinTuLandData].Select();
                }
                else
                {
                    tabMain.TabPages[fLayThongTinTuLandData].Select();
                }
                fLayThongTinTuLandData.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }



        /// <summary>
        /// Imports data through frmLayThongTinTuPMObteRix. The menu item and the form have
        /// different names, so search by the form's name when tracing this entry.
        /// </summary>
        private void layThongTinTuViPhuTrach_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                // The static frmLayThongTinTuPMObteRix.fForm chooses between the branches, and
                // fLayThongTinTuPMObteRix is the key used to find the tab on reselection.
                if (frmLayThongTinTuPMObteRix.fForm == null)
                {
                    fLayThongTinTuPMObteRix = frmLayThongTinTuPMObteRix.JustOnly();

                    MdiTabControl.TabPage tabPage = tabMain.TabPages.Add(fLayThongTinTuPMObteRix);
                    tabMain.TabPages[fLayThongTinTuPMObteRix].Select();
                }
                else
                {
                    tabMain.TabPages[fLayThongTinTuPMObteRix].Select();
                }
                fLayThongTinTuPMObteRix.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens the import screen frmLayThongTinTuSoMucKe; capNhatTuSoMucKe further down opens the
        /// separate form frmCapNhatTuSoMucKe.
        /// </summary>
        private void layThongTinTuMucKe_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                if (frmLayThongTinTuSoMucKe.fForm == null)
                {
                    fLayThongTinTuSoMucKe = frmLayThongTinTuSoMucKe.JustOnly();

                    tabMain.TabPages.Add(fLayThongTinTuSoMucKe);
                    tabMain.TabPages[fLayThongTinTuSoMucKe].Select();
                }
                else tabMain.TabPages[fLayThongTinTuSoMucKe].Select();
                fLayThongTinTuSoMucKe.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens frmLayThongTinTuViLis behind the strMaXa gate and keeps the instance in
        /// fLayThongTinTuViLis.
        /// </summary>
        private void layThongTinViLis_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                if (frmLayThongTinTuViLis.fForm == null)
                {
                    fLayThongTinTuViLis = frmLayThongTinTuViLis.JustOnly();

                    tabMain.TabPages.Add(fLayThongTinTuViLis);
                    tabMain.TabPages[fLayThongTinTuViLis].Select();
                }
                else tabMain.TabPages[fLayThongTinTuViLis].Select();
                fLayThongTinTuViLis.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens the same form class as layThongTinViLis but has no strMaXa check, so it runs even
        /// when strMaXa is empty, and it keeps the instance in fLayThongTinTuViLis2 instead.
        /// </summary>
        private void layThongTinViLis2_Click(object sender, EventArgs e)
        {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                // Single instance, tracked in frmLayThongTinTuViLis.fForm.
                if (frmLayThongTinTuViLis.fForm == null)
                {
                    fLayThongTinTuViLis2 = frmLayThongTinTuViLis.JustOnly();

                    tabMain.TabPages.Add(fLayThongTinTuViLis2);
                    // Dock and create steps match the other tab openers; only the field that
                    // receives the instance differs.
                    tabMain.TabPages[fLayThongTinTuViLis2].Select();
                }
                else tabMain.TabPages[fLayThongTinTuViLis2].Select();
                fLayThongTinTuViLis2.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
        }
        /// <summary>
        /// The menu name says Excel, but the form class is frmCapNhatThongTinTuExcel2, whose static
        /// fForm is checked while the instance is kept in fCapNhatThongTinTuExcel.
        /// </summary>
        private void capNhatThongTinTuExcel_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                if (frmCapNhatThongTinTuExcel2.fForm == null)
                {
                    fCapNhatThongTinTuExcel = frmCapNhatThongTinTuExcel2.JustOnly();

                    tabMain.TabPages.Add(fCapNhatThongTinTuExcel);
                    tabMain.TabPages[fCapNhatThongTinTuExcel].Select();
                }
                else tabMain.TabPages[fCapNhatThongTinTuExcel].Select();
                fCapNhatThongTinTuExcel.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Updates records from Mellaza. A commune must be selected first.
        /// </summary>
        private void capNhatThongTinTuMellazaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                // A set static field sends control straight to selecting the tab keyed by
                // fCapNhatThongTinTuMellaza; otherwise JustOnly supplies a new form.
                if (frmCapNhatThongTinTuMellaza.fForm == null)
                {
                    fCapNhatThongTinTuMellaza = frmCapNhatThongTinTuMellaza.JustOnly();

                    tabMain.TabPages.Add(fCapNhatThongTinTuMellaza);
                    tabMain.TabPages[fCapNhatThongTinTuMellaza].Select();
                }
                else tabMain.TabPages[fCapNhatThongTinTuMellaza].Select();
                fCapNhatThongTinTuMellaza.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens the update screen frmCapNhatTuSoMucKe behind the strMaXa gate, with its instance
        /// kept in fCapNhatTuSoMucKe.
        /// </summary>
        private void capNhatTuSoMucKe_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                if (frmCapNhatTuSoMucKe.fForm == null)
                {
                    fCapNhatTuSoMucKe = frmCapNhatTuSoMucKe.JustOnly();

                    MdiTabControl.TabPage tabPage = tabMain.TabPages.Add(fCapNhatTuSoMucKe);
                    tabMain.TabPages[fCapNhatTuSoMucKe].Select();
                }
                else
                {
                    tabMain.TabPages[fCapNhatTuSoMucKe].Select();
                }
                fCapNhatTuSoMucKe.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens frmSapXep as a tab behind the strMaXa gate, with the same create-or-select steps
        /// and FormClosed hook.
        /// </summary>
        private void sapXepDanhSach_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                if (frmSapXep.fForm == null)
                {
                    fSapXep = frmSapXep.JustOnly();

                    MdiTabControl.TabPage tabPage = tabMain.TabPages.Add(fSapXep);
                    tabMain.TabPages[fSapXep].Select();
                }
                else
                {
                    tabMain.TabPages[fSapXep].Select();
                }
                fSapXep.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens frmSaiMucDichSuDung as a tab behind the strMaXa gate, with its instance kept in
        /// fSaiMucDichSuDung.
        /// </summary>
        private void saiMucDichSuDung_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                if (frmSaiMucDichSuDung.fForm == null)
                {
                    fSaiMucDichSuDung = frmSaiMucDichSuDung.JustOnly();

                    tabMain.TabPages.Add(fSaiMucDichSuDung);
                    tabMain.TabPages[fSaiMucDichSuDung].Select();
                }
                else tabMain.TabPages[fSaiMucDichSuDung].Select();
                fSaiMucDichSuDung.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The handler sai_DTMD opens frmSaiDienTichHoacMucDich, tracked by that class's static
        /// fForm and kept in fSaiDienTichHoacMucDich.
        /// </summary>
        private void sai_DTMD_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabMain.Dock == DockStyle.None)
                    tabMain.Dock = DockStyle.Fill;

                if (frmSaiDienTichHoacMucDich.fForm == null)
                {
                    fSaiDienTichHoacMucDich = frmSaiDienTichHoacMucDich.JustOnly();

                    MdiTabControl.TabPage tabPage = tabMain.TabPages.Add(fSaiDienTichHoacMucDich);
                    tabMain.TabPages[fSaiDienTichHoacMucDich].Select();
                }
                else
                {
                    tabMain.TabPages[fSaiDienTichHoacMucDich].Select();
                }
                // As in every tab opener here, fFrm_FormClosed is attached after both branches, so
                // it also runs on reselection.
                fSaiDienTichHoacMucDich.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
