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
        public void frChuaDangKyClose()
        {
            // Removes the tab keyed by this tool's form. Clearing the static instance afterwards
            // lets the next call to frChuaDangKy create a fresh form instead of selecting a tab
            // that no longer exists.
            c69df65fc00dba632d644740f0442f623.TabPages.Remove(c69df65fc00dba632d644740f0442f623.TabPages[c290084beef72800a738857429ff5ef4b]);
            // Must stay after the tab removal, because the lookup above relies on the stored form
            // reference.
            FrmChuaDangKy.fFrmChuaDangKy = null;
        }
        /// <summary>
        /// Opens this tool as a single tab. A repeat call brings the existing tab forward instead
        /// of adding a second one. A commune must be selected first.
        /// </summary>
        public void frChuaDangKy()
        {
            // An empty strMaXa means no commune is selected. The tool is not opened, and the user
            // is asked to pick one.
            if (GlobalDefining.strMaXa != string.Empty)
            {
                // The tab host only takes the whole client area once the first tool opens.
                // Checking for None keeps any docking already set.
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                // A null fFrmChuaDangKy means no instance is open. JustOnly hands back the single
                // instance that the static field tracks.
                if (FrmChuaDangKy.fFrmChuaDangKy == null)
                {
                    // The form is kept in a field because the tab collection is indexed by the
                    // form itself, both here and when the tab is closed.
                    c290084beef72800a738857429ff5ef4b = FrmChuaDangKy.JustOnly();

                    c69df65fc00dba632d644740f0442f623.TabPages.Add(c290084beef72800a738857429ff5ef4b);
                    c69df65fc00dba632d644740f0442f623.TabPages[c290084beef72800a738857429ff5ef4b].Select();
                }
                else
                {
                    // The field still holds the form from the earlier open, so the lookup finds
                    // its existing tab.
                    c69df65fc00dba632d644740f0442f623.TabPages[c290084beef72800a738857429ff5ef4b].Select();
                }
                // fFrm_FormClosed runs when the user closes this tool's form.
                c290084beef72800a738857429ff5ef4b.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                   
            }
        }
        /// <summary>
        /// Same single-instance pattern as frChuaDangKy, but for FrmDangKy. It checks
        /// FrmDangKy.fFrmDangKy instead of fForm.
        /// </summary>
        private void chuaDangKyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No tab is opened without a selected commune.
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                // A null value means no open instance, so a new form and tab are created.
                // Otherwise the stored form's tab is reselected.
                if (FrmDangKy.fFrmDangKy == null)
                {
                    c02d2fabaddedbc4d0cd740235bf0f765 = FrmDangKy.JustOnly();

                    c69df65fc00dba632d644740f0442f623.TabPages.Add(c02d2fabaddedbc4d0cd740235bf0f765);
                    c69df65fc00dba632d644740f0442f623.TabPages[c02d2fabaddedbc4d0cd740235bf0f765].Select();
                }
                else c69df65fc00dba632d644740f0442f623.TabPages[c02d2fabaddedbc4d0cd740235bf0f765].Select();
                c02d2fabaddedbc4d0cd740235bf0f765.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Opens the place-name listing. Unlike most tools, it opens without a selected commune.
        /// </summary>
        private void lietKeDiaDanhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

            // The tool keeps its single open instance in fForm, and JustOnly returns it.
            if (frmLietKeDiaDanh.fForm == null)
            {
                cbb2258dc683fb17969ddd9df7c99f261 = frmLietKeDiaDanh.JustOnly();

                // The returned tab page is not used later. Selection goes through the indexer
                // instead.
                MdiTabControl.TabPage tabPage = c69df65fc00dba632d644740f0442f623.TabPages.Add(cbb2258dc683fb17969ddd9df7c99f261);
                c69df65fc00dba632d644740f0442f623.TabPages[cbb2258dc683fb17969ddd9df7c99f261].Select();
                cbb2258dc683fb17969ddd9df7c99f261.FormClosed += delegate { ChonXa(sender, e); };

               
            }
            else c69df65fc00dba632d644740f0442f623.TabPages[cbb2258dc683fb17969ddd9df7c99f261].Select();
            // The close handler is attached on both branches, that is, after a new open and after
            // a reselect.
            cbb2258dc683fb17969ddd9df7c99f261.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
        }

        /// <summary>
        /// The catalogue editors below open as modal dialogs, not as tabs. They need no selected
        /// commune, and the dialog result is not acted on.
        /// </summary>
        private void danToc_Click(object sender, EventArgs e)
        {
            frmDanToc fdantoc = new frmDanToc();
            DialogResult drs = fdantoc.ShowDialog();
        }

        private void dTSD_Click(object sender, EventArgs e)
        {
            frmDTSD fdtsd = new frmDTSD();
            DialogResult drs = fdtsd.ShowDialog();
        }

        private void mDSD_Click(object sender, EventArgs e)
        {
            frmMDSD fmdsd = new frmMDSD();
            DialogResult drs = fmdsd.ShowDialog();
        }

        private void nguonGoc_Click(object sender, EventArgs e)
        {
            frmNguonGoc f = new frmNguonGoc();
            f.ShowDialog();
        }

        private void lBD_Click(object sender, EventArgs e)
        {
            frmLoaiBienDong f = new frmLoaiBienDong();
            f.ShowDialog();
        }

        private void lGCN_Click(object sender, EventArgs e)
        {
            frmLoaiGiayCN f = new frmLoaiGiayCN();
            DialogResult drs = f.ShowDialog();
        }

        private void tTR_Click(object sender, EventArgs e)
        {
            frmTrangThaiRung f = new frmTrangThaiRung();
            DialogResult drs = f.ShowDialog();
        }

        /// <summary>
        /// Imports parcel data from a map source as a single tab. A commune must be selected first.
        /// </summary>
        private void layThongTinTuViDTo_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                // A null fForm means the tool is not open yet.
                if (frmLayThongTinTuBanDo.fForm == null)
                {
                    cbcc44119ec4f76a6d2c961510cb04b1c = frmLayThongTinTuBanDo.JustOnly();

                    MdiTabControl.TabPage tabPage = c69df65fc00dba632d644740f0442f623.TabPages.Add(cbcc44119ec4f76a6d2c961510cb04b1c);
                    c69df65fc00dba632d644740f0442f623.TabPages[cbcc44119ec4f76a6d2c961510cb04b1c].Select();
                }
                else c69df65fc00dba632d644740f0442f623.TabPages[cbcc44119ec4f76a6d2c961510cb04b1c].Select();
                cbcc44119ec4f76a6d2c961510cb04b1c.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Imports data from XML using the same single-tab, commune-required pattern.
        /// </summary>
        private void layThongTinTuXML_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                // When the form is already open, its tab is only reselected, and its current state
                // is kept.
                if (frmLayThongTinTuXML.fForm == null)
                {
                    c05ad3fc428f0094d8bd81a7d9212b2ff = frmLayThongTinTuXML.JustOnly();

                    MdiTabControl.TabPage tabPage = c69df65fc00dba632d644740f0442f623.TabPages.Add(c05ad3fc428f0094d8bd81a7d9212b2ff);
                    c69df65fc00dba632d644740f0442f623.TabPages[c05ad3fc428f0094d8bd81a7d9212b2ff].Select();
                }
                else
                {
                    c69df65fc00dba632d644740f0442f623.TabPages[c05ad3fc428f0094d8bd81a7d9212b2ff].Select();
                }
                c05ad3fc428f0094d8bd81a7d9212b2ff.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Imports data from a spreadsheet. A commune must be selected first.
        /// </summary>
        private void layThongTinTuExcel_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                if (frmLayThongTinTuExcel.fForm == null)
                {
                    c843bf4394bef5f02b7f055f002713f47 = frmLayThongTinTuExcel.JustOnly();

                    c69df65fc00dba632d644740f0442f623.TabPages.Add(c843bf4394bef5f02b7f055f002713f47);
                    c69df65fc00dba632d644740f0442f623.TabPages[c843bf4394bef5f02b7f055f002713f47].Select();
                }
                else c69df65fc00dba632d644740f0442f623.TabPages[c843bf4394bef5f02b7f055f002713f47].Select();
                c843bf4394bef5f02b7f055f002713f47.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Imports data from LandData. A commune must be selected first.
        /// </summary>
        private void layThongTinTuLandData_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                if (frmLayThongTinTuLandData.fForm == null)
                {
                    c1dc92d3d46679abd45c1842e96dc5fe9 = frmLayThongTinTuLandData.JustOnly();

                    MdiTabControl.TabPage tabPage = c69df65fc00dba632d644740f0442f623.TabPages.Add(c1dc92d3d46679abd45c1842e96dc5fe9);
                    c69df65fc00dba632d644740f0442f623.TabPages[c1dc92d3d46679abd45c1842e96dc5fe9].Select();
                }
                else
                {
                    c69df65fc00dba632d644740f0442f623.TabPages[c1dc92d3d46679abd45c1842e96dc5fe9].Select();
                }
                c1dc92d3d46679abd45c1842e96dc5fe9.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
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
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                if (frmLayThongTinTuPMObteRix.fForm == null)
                {
                    c108d60be93b54bba99c2a9394675e9ca = frmLayThongTinTuPMObteRix.JustOnly();

                    MdiTabControl.TabPage tabPage = c69df65fc00dba632d644740f0442f623.TabPages.Add(c108d60be93b54bba99c2a9394675e9ca);
                    c69df65fc00dba632d644740f0442f623.TabPages[c108d60be93b54bba99c2a9394675e9ca].Select();
                }
                else
                {
                    c69df65fc00dba632d644740f0442f623.TabPages[c108d60be93b54bba99c2a9394675e9ca].Select();
                }
                c108d60be93b54bba99c2a9394675e9ca.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Imports data from the land register. A commune must be selected first.
        /// </summary>
        private void layThongTinTuMucKe_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                if (frmLayThongTinTuSoMucKe.fForm == null)
                {
                    c62e0a5e8ffcd4b3b003a26a5ea63e896 = frmLayThongTinTuSoMucKe.JustOnly();

                    c69df65fc00dba632d644740f0442f623.TabPages.Add(c62e0a5e8ffcd4b3b003a26a5ea63e896);
                    c69df65fc00dba632d644740f0442f623.TabPages[c62e0a5e8ffcd4b3b003a26a5ea63e896].Select();
                }
                else c69df65fc00dba632d644740f0442f623.TabPages[c62e0a5e8ffcd4b3b003a26a5ea63e896].Select();
                c62e0a5e8ffcd4b3b003a26a5ea63e896.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Imports data from ViLis. A commune must be selected first.
        /// </summary>
        private void layThongTinViLis_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                if (frmLayThongTinTuViLis.fForm == null)
                {
                    c8329fb6ac348c9a31c77c7c9c2fb7fb8 = frmLayThongTinTuViLis.JustOnly();

                    c69df65fc00dba632d644740f0442f623.TabPages.Add(c8329fb6ac348c9a31c77c7c9c2fb7fb8);
                    c69df65fc00dba632d644740f0442f623.TabPages[c8329fb6ac348c9a31c77c7c9c2fb7fb8].Select();
                }
                else c69df65fc00dba632d644740f0442f623.TabPages[c8329fb6ac348c9a31c77c7c9c2fb7fb8].Select();
                c8329fb6ac348c9a31c77c7c9c2fb7fb8.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens the ViLis2 import without checking strMaXa, so it opens whether or not a commune
        /// is selected.
        /// </summary>
        private void layThongTinViLis2_Click(object sender, EventArgs e)
        {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                // Single instance, tracked in frmLayThongTinTuViLis.fForm.
                if (frmLayThongTinTuViLis.fForm == null)
                {
                    ce915a306d310ebacad53cc1035bee7ab = frmLayThongTinTuViLis.JustOnly();

                    c69df65fc00dba632d644740f0442f623.TabPages.Add(ce915a306d310ebacad53cc1035bee7ab);
                    c69df65fc00dba632d644740f0442f623.TabPages[ce915a306d310ebacad53cc1035bee7ab].Select();
                }
                else c69df65fc00dba632d644740f0442f623.TabPages[ce915a306d310ebacad53cc1035bee7ab].Select();
                ce915a306d310ebacad53cc1035bee7ab.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
        }
        /// <summary>
        /// Updates existing records from a spreadsheet. This is a separate form from the
        /// spreadsheet import tool, and each keeps its own tab.
        /// </summary>
        private void capNhatThongTinTuExcel_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                if (frmCapNhatThongTinTuExcel2.fForm == null)
                {
                    c686dbdbbb964449dc38fc52490043dce = frmCapNhatThongTinTuExcel2.JustOnly();

                    c69df65fc00dba632d644740f0442f623.TabPages.Add(c686dbdbbb964449dc38fc52490043dce);
                    c69df65fc00dba632d644740f0442f623.TabPages[c686dbdbbb964449dc38fc52490043dce].Select();
                }
                else c69df65fc00dba632d644740f0442f623.TabPages[c686dbdbbb964449dc38fc52490043dce].Select();
                c686dbdbbb964449dc38fc52490043dce.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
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
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                if (frmCapNhatThongTinTuMellaza.fForm == null)
                {
                    c61450b239af039a0bdd3225ffbac4673 = frmCapNhatThongTinTuMellaza.JustOnly();

                    c69df65fc00dba632d644740f0442f623.TabPages.Add(c61450b239af039a0bdd3225ffbac4673);
                    c69df65fc00dba632d644740f0442f623.TabPages[c61450b239af039a0bdd3225ffbac4673].Select();
                }
                else c69df65fc00dba632d644740f0442f623.TabPages[c61450b239af039a0bdd3225ffbac4673].Select();
                c61450b239af039a0bdd3225ffbac4673.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Updates records from the land register. This is separate from the land-register import,
        /// and each has its own single instance.
        /// </summary>
        private void capNhatTuSoMucKe_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                if (frmCapNhatTuSoMucKe.fForm == null)
                {
                    c6cf47d7ab59c85667ad53fd32dc34c7a = frmCapNhatTuSoMucKe.JustOnly();

                    MdiTabControl.TabPage tabPage = c69df65fc00dba632d644740f0442f623.TabPages.Add(c6cf47d7ab59c85667ad53fd32dc34c7a);
                    c69df65fc00dba632d644740f0442f623.TabPages[c6cf47d7ab59c85667ad53fd32dc34c7a].Select();
                }
                else
                {
                    c69df65fc00dba632d644740f0442f623.TabPages[c6cf47d7ab59c85667ad53fd32dc34c7a].Select();
                }
                c6cf47d7ab59c85667ad53fd32dc34c7a.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens the list-sorting tool. A commune must be selected first.
        /// </summary>
        private void sapXepDanhSach_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                if (frmSapXep.fForm == null)
                {
                    caa0595f6403c0bc8fc2ac1fd5ea9b656 = frmSapXep.JustOnly();

                    MdiTabControl.TabPage tabPage = c69df65fc00dba632d644740f0442f623.TabPages.Add(caa0595f6403c0bc8fc2ac1fd5ea9b656);
                    c69df65fc00dba632d644740f0442f623.TabPages[caa0595f6403c0bc8fc2ac1fd5ea9b656].Select();
                }
                else
                {
                    c69df65fc00dba632d644740f0442f623.TabPages[caa0595f6403c0bc8fc2ac1fd5ea9b656].Select();
                }
                caa0595f6403c0bc8fc2ac1fd5ea9b656.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Flags parcels with wrong land use. A commune must be selected first.
        /// </summary>
        private void saiMucDichSuDung_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                if (frmSaiMucDichSuDung.fForm == null)
                {
                    cf42f60e315bd421361a5160e9b249138 = frmSaiMucDichSuDung.JustOnly();

                    c69df65fc00dba632d644740f0442f623.TabPages.Add(cf42f60e315bd421361a5160e9b249138);
                    c69df65fc00dba632d644740f0442f623.TabPages[cf42f60e315bd421361a5160e9b249138].Select();
                }
                else c69df65fc00dba632d644740f0442f623.TabPages[cf42f60e315bd421361a5160e9b249138].Select();
                cf42f60e315bd421361a5160e9b249138.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Flags parcels whose area or land use is wrong. This is a separate tool and tab from the
        /// land-use-only check.
        /// </summary>
        private void sai_DTMD_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (c69df65fc00dba632d644740f0442f623.Dock == DockStyle.None)
                    c69df65fc00dba632d644740f0442f623.Dock = DockStyle.Fill;

                // The single instance is tracked in frmSaiDienTichHoacMucDich.fForm.
                if (frmSaiDienTichHoacMucDich.fForm == null)
                {
                    c1bbd33b6aa4ac6b321b9b026218090c8 = frmSaiDienTichHoacMucDich.JustOnly();

                    MdiTabControl.TabPage tabPage = c69df65fc00dba632d644740f0442f623.TabPages.Add(c1bbd33b6aa4ac6b321b9b026218090c8);
                    c69df65fc00dba632d644740f0442f623.TabPages[c1bbd33b6aa4ac6b321b9b026218090c8].Select();
                }
                else
                {
                    c69df65fc00dba632d644740f0442f623.TabPages[c1bbd33b6aa4ac6b321b9b026218090c8].Select();
                }
                c1bbd33b6aa4ac6b321b9b026218090c8.FormClosed += new FormClosedEventHandler(fFrm_FormClosed);
            }
            else
            {
                DialogResult rs = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
