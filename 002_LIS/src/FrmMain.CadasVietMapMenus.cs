/*
 * Handles main-window menu commands that open work screens as tabs in tabControl1, plus a few
 * helpers. Most handlers follow one path: they require a commune code in GlobalDefining.strMaXa,
 * make the tab control fill the window, and then either create the screen through its JustOnly()
 * factory when that class's fForm is null or reselect the tab holding the instance already stored
 * in a FrmMain field. Each of these handlers then subscribes _FormClosed. _FormClosed undocks the
 * tab control once no tab pages remain, so docking switches back and forth as these screens open
 * and close. Other members start an external executable, search MDI children by name, reshape tab
 * outlines, query the Internet connection state and dispose designer components.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using LIS.Components;
using MdiTabControl;

namespace LIS
{
    public partial class FrmMain : System.Windows.Forms.Form
    {

        #region KKKK
             
        
        #endregion


    
        #region HHHHH
        /// <summary>
        /// Opens the frmKetQuaCapGiay screen as a tab, or brings its existing tab to the front; the
        /// other open-or-select handlers below repeat these steps for their own screens.
        /// </summary>
        private void mnuKiemTraDuLieu_Click(object sender, EventArgs e)
        {
            // Only the exact empty string counts as "no commune selected"; because string
            // inequality compares values, a null code would pass this test.
            if (GlobalDefining.strMaXa != string.Empty)
            {
                // Restores Fill docking, because _FormClosed sets Dock to None whenever the last
                // tab closes.
                if (tabControl1.Dock == DockStyle.None) tabControl1.Dock = DockStyle.Fill;
                // A null fForm is taken to mean no instance of this screen is open, so a new one
                // is requested from JustOnly().
                if (frmKetQuaCapGiay.fForm == null)
                {
                    cFrmKetQuaCapGiay = frmKetQuaCapGiay.JustOnly();
                   
                    // The form itself is added as a tab page, and the same form reference is later
                    // used as the TabPages indexer key to find and select that tab.
                    tabControl1.TabPages.Add(cFrmKetQuaCapGiay);
                    tabControl1.TabPages[cFrmKetQuaCapGiay].Select();
                }
                else
                {
                    // Depends on cFrmKetQuaCapGiay having been set by an earlier click that
                    // created the screen; the indexer looks the tab up by that stored reference.
                    tabControl1.TabPages[cFrmKetQuaCapGiay].Select();
                }
                // Runs on both branches, so the handler is subscribed again on every click that
                // gets past the commune check, not only when the screen is first created.
                cFrmKetQuaCapGiay.FormClosed += new FormClosedEventHandler(_FormClosed);
            }
            else
            {
                // Shown instead of opening anything; the message asks the user to choose a commune
                // (ward, town) first.
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same open-or-select path for the frmGopChuCungCMND screen, stored in cFrmGopChuCungCMND.
        /// </summary>
        private void mnugCho_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabControl1.Dock == DockStyle.None) tabControl1.Dock = DockStyle.Fill;
                if (frmGopChuCungCMND.fForm == null)
                {
                    cFrmGopChuCungCMND = frmGopChuCungCMND.JustOnly();
                   
                    tabControl1.TabPages.Add(cFrmGopChuCungCMND);
                    tabControl1.TabPages[cFrmGopChuCungCMND].Select();
                }
                else tabControl1.TabPages[cFrmGopChuCungCMND].Select();
                cFrmGopChuCungCMND.FormClosed += new FormClosedEventHandler(_FormClosed);
            }
            else
            {
                DialogResult _dlg = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same open-or-select path for the frmKTTrungCMND screen; the stored field here is
        /// cfrmKTTrungCMND, with a lowercase prefix.
        /// </summary>
        private void mnuKTTrungCMND_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabControl1.Dock == DockStyle.None) tabControl1.Dock = DockStyle.Fill;
                if (frmKTTrungCMND.fForm == null)
                {
                    cfrmKTTrungCMND = frmKTTrungCMND.JustOnly();
                   
                    tabControl1.TabPages.Add(cfrmKTTrungCMND);
                    tabControl1.TabPages[cfrmKTTrungCMND].Select();
                }
                else
                {
                    tabControl1.TabPages[cfrmKTTrungCMND].Select();
                }
                cfrmKTTrungCMND.FormClosed += new FormClosedEventHandler(_FormClosed);
            }
            else
            {
                DialogResult _dlg = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same open-or-select path for the frmDanhSachThuaDaInGCN screen.
        /// </summary>
        private void mnugChoDanhSachThuaDaInGCN_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabControl1.Dock == DockStyle.None) tabControl1.Dock = DockStyle.Fill;
                if (frmDanhSachThuaDaInGCN.fForm == null)
                {
                    cFrmDanhSachThuaDaInGCN = frmDanhSachThuaDaInGCN.JustOnly();
                   
                    tabControl1.TabPages.Add(cFrmDanhSachThuaDaInGCN);
                    tabControl1.TabPages[cFrmDanhSachThuaDaInGCN].Select();
                }
                else
                {
                    tabControl1.TabPages[cFrmDanhSachThuaDaInGCN].Select();
                }
                cFrmDanhSachThuaDaInGCN.FormClosed += new FormClosedEventHandler(_FormClosed);
            }
            else
            {
                DialogResult _dlg = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Starts a separate executable from the application's startup folder rather than opening a
        /// tab, so it does not check for a selected commune.
        /// </summary>
        private void mnuHoTroLapHoSo_Click(object sender, EventArgs e)
        {
            // The path is built by plain concatenation with a backslash, so it only resolves
            // correctly when StartupPath has no trailing separator.
            string newFile = Application.StartupPath + "\\MellazaImages.exe";
            try
            {
                System.Diagnostics.Process.Start(newFile);
            }
            catch
            {
                // The bare catch handles every exception from Process.Start, so any failure to
                // launch, not only a missing file, produces this file-not-found message.
                MessageBox.Show("Không tìm thấy file MellazaImages.exe, vui lòng cập nhật bộ phần mềm Mellaza mới!", GlobalDefining.messCaption);
            }
        }
        /// <summary>
        /// Returns true as soon as any MDI child's Name equals Frmname; string.Equals here is
        /// ordinal and case-sensitive, and the result is false when there are no MDI children.
        /// </summary>
        public bool ExistsOpen(string Frmname)
        {
            foreach (Form frm in this.MdiChildren)
            {
                if (frm.Name.Equals(Frmname))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same open-or-select path for the frmLayThongTinTuPhanMemKhac screen.
        /// </summary>
        private void mnuLayThongTinTuPhanMemKhac_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabControl1.Dock == DockStyle.None) tabControl1.Dock = DockStyle.Fill;
                if (frmLayThongTinTuPhanMemKhac.fForm == null)
                {
                    cFrmLayThongTinTuPhanMemKhac = frmLayThongTinTuPhanMemKhac.JustOnly();
                   
                    tabControl1.TabPages.Add(cFrmLayThongTinTuPhanMemKhac);
                    tabControl1.TabPages[cFrmLayThongTinTuPhanMemKhac].Select();
                }
                else tabControl1.TabPages[cFrmLayThongTinTuPhanMemKhac].Select();
                cFrmLayThongTinTuPhanMemKhac.FormClosed += new FormClosedEventHandler(_FormClosed);
            }
            else
            {
                DialogResult _dlg = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Replaces the second and third outline points of each tab. For example, with TabHeight
        /// 20, Points[1] becomes (18, 2) and Points[2] becomes (22, 0).
        /// </summary>
        private void tabControl1_GetTabRegion(object sender, MdiTabControl.TabControl.GetTabRegionEventArgs e)
        {
            e.Points[1] = new Point(e.TabHeight - 2, 2);
            e.Points[2] = new Point(e.TabHeight + 2, 0); 
        }

        /// <summary>
        /// Reacts to every closed screen subscribed by the menu handlers, but only undocks when no
        /// tab pages remain at the moment the event fires.
        /// </summary>
        private void _FormClosed(object sender, FormClosedEventArgs e)
        {
            if (tabControl1.TabPages.Count == 0)
            {
                // Returning to DockStyle.None is why every open handler checks for None and
                // restores Fill before adding a tab.
                tabControl1.Dock = DockStyle.None;
            }
        }

        private void mnugCapNhatTuVMApLenCadas_Click(object sender, EventArgs e)
        {
            
        }

        private void tao_mnu1ThuaNhieuDongChuDuNguon_Click(object sender, EventArgs e)
        {
            
        }

        private void mnugThuaNh_Click(object sender, EventArgs e)
        {
           
        }

        private void mnuThongTinCapNhat_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so this handler does not return until the user closes the
            // dialog.
            FrmThongTinCapNhat thongtin = new FrmThongTinCapNhat();
            thongtin.ShowDialog();
        }
       
        #endregion

        #region JJJJ

        /// <summary>
        /// Returns only the boolean from InternetGetConnectedState; the connection-type flags
        /// written to dmysConnType are discarded.
        /// </summary>
        bool CheckConnect()
        {
            int dmysConnType;
            // The second argument is passed as 0.
            return InternetGetConnectedState(out dmysConnType, 0);
        }
       
        #endregion

        #region GGGG

        /// <summary>
        /// Same open-or-select path for the frmLayThongTinTugCadas screen.
        /// </summary>
        private void taoCadas_mnugCadas_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabControl1.Dock == DockStyle.None) tabControl1.Dock = DockStyle.Fill;
                if (frmLayThongTinTugCadas.fForm == null)
                {
                    cFrmLayThongTinTugCadas = frmLayThongTinTugCadas.JustOnly();
                   
                    tabControl1.TabPages.Add(cFrmLayThongTinTugCadas);
                    tabControl1.TabPages[cFrmLayThongTinTugCadas].Select();
                }
                else
                {
                    tabControl1.TabPages[cFrmLayThongTinTugCadas].Select();
                }
                cFrmLayThongTinTugCadas.FormClosed += new FormClosedEventHandler(_FormClosed);
            }
            else
            {
                DialogResult _dlg = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same open-or-select path for the frmSoSanhgCadas screen.
        /// </summary>
        private void mnugSosanhgCADAS_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabControl1.Dock == DockStyle.None) tabControl1.Dock = DockStyle.Fill;
                if (frmSoSanhgCadas.fForm == null)
                {
                    cFrmSoSanhgCadas = frmSoSanhgCadas.JustOnly();
                   
                    tabControl1.TabPages.Add(cFrmSoSanhgCadas);
                    tabControl1.TabPages[cFrmSoSanhgCadas].Select();
                }
                else
                {
                    tabControl1.TabPages[cFrmSoSanhgCadas].Select();
                }
                cFrmSoSanhgCadas.FormClosed += new FormClosedEventHandler(_FormClosed);
            }
            else
            {
                DialogResult _dlg = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void mnu2Ttin_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Same open-or-select path for the frmgCadas screen, kept in cFrmgCadas.
        /// </summary>
        private void mnugTraCuu_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabControl1.Dock == DockStyle.None) tabControl1.Dock = DockStyle.Fill;
                if (frmgCadas.fForm == null)
                {
                    cFrmgCadas = frmgCadas.JustOnly();

                    tabControl1.TabPages.Add(cFrmgCadas);
                    tabControl1.TabPages[cFrmgCadas].Select();
                }
                else tabControl1.TabPages[cFrmgCadas].Select();
                cFrmgCadas.FormClosed += new FormClosedEventHandler(_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region VietMAP
        /// <summary>
        /// Same open-or-select path for the frmLayThongTinTuVietMap screen.
        /// </summary>
        private void taoVLA_Vmap_mnu_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabControl1.Dock == DockStyle.None) tabControl1.Dock = DockStyle.Fill;
                if (frmLayThongTinTuVietMap.fForm == null)
                {
                    cFrmLayThongTinTuVietMap = frmLayThongTinTuVietMap.JustOnly();
                   
                    tabControl1.TabPages.Add(cFrmLayThongTinTuVietMap);
                    tabControl1.TabPages[cFrmLayThongTinTuVietMap].Select();
                }
                else
                {
                    tabControl1.TabPages[cFrmLayThongTinTuVietMap].Select();
                }
                cFrmLayThongTinTuVietMap.FormClosed += new FormClosedEventHandler(_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same open-or-select path for the frmSoSanhThuocTinhVaVietMap screen.
        /// </summary>
        private void taoVmap_mnuSosanhThuoctinh_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabControl1.Dock == DockStyle.None) tabControl1.Dock = DockStyle.Fill;
                if (frmSoSanhThuocTinhVaVietMap.fForm == null)
                {
                    cFrmSoSanhThuocTinhVaVietMap = frmSoSanhThuocTinhVaVietMap.JustOnly();
                   
                    tabControl1.TabPages.Add(cFrmSoSanhThuocTinhVaVietMap);
                    tabControl1.TabPages[cFrmSoSanhThuocTinhVaVietMap].Select();
                }
                else
                {
                    tabControl1.TabPages[cFrmSoSanhThuocTinhVaVietMap].Select();
                }
                cFrmSoSanhThuocTinhVaVietMap.FormClosed += new FormClosedEventHandler(_FormClosed);
            }
            else
            {
                DialogResult _dlg = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same open-or-select path for the frmCapNhatTuVietMap screen.
        /// </summary>
        private void taoVMap_mnuCapNhap_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabControl1.Dock == DockStyle.None) tabControl1.Dock = DockStyle.Fill;
                if (frmCapNhatTuVietMap.fForm == null)
                {
                    cFrmCapNhatTuVietMap = frmCapNhatTuVietMap.JustOnly();
                   
                    tabControl1.TabPages.Add(cFrmCapNhatTuVietMap);
                    tabControl1.TabPages[cFrmCapNhatTuVietMap].Select();
                }
                else
                {
                    tabControl1.TabPages[cFrmCapNhatTuVietMap].Select();
                }
                cFrmCapNhatTuVietMap.FormClosed += new FormClosedEventHandler(_FormClosed);
            }
            else
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same open-or-select path for the frmChuyenVaoVietMap screen.
        /// </summary>
        private void taoVMap_mnu_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaXa != string.Empty)
            {
                if (tabControl1.Dock == DockStyle.None) tabControl1.Dock = DockStyle.Fill;
                if (frmChuyenVaoVietMap.fForm == null)
                {
                    cFrmChuyenVaoVietMap = frmChuyenVaoVietMap.JustOnly();
                   
                    tabControl1.TabPages.Add(cFrmChuyenVaoVietMap);
                    tabControl1.TabPages[cFrmChuyenVaoVietMap].Select();
                }
                else tabControl1.TabPages[cFrmChuyenVaoVietMap].Select();
                cFrmChuyenVaoVietMap.FormClosed += new FormClosedEventHandler(_FormClosed);
            }
            else
            {
                DialogResult _dlg = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void tao_moveMap_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container only when called from Dispose() and the
        /// container exists, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
