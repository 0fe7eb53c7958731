/*
 * Menu handlers of the main window that open server-tool screens as pages of tabMain, plus two
 * modal dialogs. Most handlers run one sequence: require a non-empty GlobalDefining.strMaXa,
 * switch an undocked tabMain to Fill, then either get the screen from its class's static JustOnly
 * and add it as a tab page, or, when that class's static fForm is already non-null, only select
 * its page, and finally attach FrmMain.fForm_FormClosed to the form's FormClosed. Some screen
 * classes are opened by several items: frmViLis by three handlers, frmUViLIS by four and
 * FrmDongBoLisSDE by two, each storing the instance in a FrmMain field, with fELis shared by two
 * frmViLis handlers. When no commune code is set, every handler except menuItem3_Click shows an
 * information box instead of opening anything.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using MdiTabControl;
namespace LIS
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the frmKiemTraNguonGoc screen as a tab, or brings its page forward if the class
        /// already reports an instance; the click is refused with a message while no commune is
        /// selected.
        /// </summary>
        private void menuItem84_Click(object sender, System.EventArgs e)
        {
            // A commune code must be set before any server tool opens. The comparison is against
            // string.Empty only, so a null strMaXa is also unequal to it and takes the open path;
            // the ternary just yields the comparison's own value.
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                // An undocked tabMain (DockStyle.None) is switched to Fill so the tab area
                // occupies the main window before a page is added; any other Dock value is left as
                // it is.
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                // The screen class's static fForm is the open-or-not test: null leads to creation,
                // any other value takes the select-only path.
                if (frmKiemTraNguonGoc.fForm == null)
                {
                    // JustOnly supplies the instance, which is kept in fKiemTraNguonGoc so later
                    // clicks can find its page; it is added to TabPages before the TabPages[form]
                    // indexer is used to select it.
                    this.fKiemTraNguonGoc = frmKiemTraNguonGoc.JustOnly();
                    this.tabMain.TabPages.Add(this.fKiemTraNguonGoc);
                    this.tabMain.TabPages[this.fKiemTraNguonGoc].Select();
                }
                else
                {
                    // Selection goes through fKiemTraNguonGoc, so this branch depends on that
                    // field having been filled by an earlier click of this same menu item.
                    this.tabMain.TabPages[this.fKiemTraNguonGoc].Select();
                }
                // Placed after the if/else, so the handler is attached on every accepted click,
                // both when the form is created and when its page is only selected;
                // FrmMain.fForm_FormClosed receives the close.
                this.fKiemTraNguonGoc.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                // Information box asking the user to pick a commune (ward, town) first, titled
                // with the application-wide messCaption; tabMain and its Dock are left as they
                // were.
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Opens or reselects the frmKTMaVach page through fKTMaVach, following the same commune
        /// check and tab sequence as menuItem84_Click.
        /// </summary>
        private void menuItem85_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                // The one-line else below selects through fKTMaVach; in this file only this
                // handler's create branch assigns that field.
                if (frmKTMaVach.fForm == null)
                {
                    this.fKTMaVach = frmKTMaVach.JustOnly();
                    this.tabMain.TabPages.Add(this.fKTMaVach);
                    this.tabMain.TabPages[this.fKTMaVach].Select();
                }
                else this.tabMain.TabPages[this.fKTMaVach].Select();
                // Attached whether or not the form was newly created, as in the other handlers.
                this.fKTMaVach.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Same sequence for frmCapNhatMucDichChiTiet, holding the instance in
        /// fCapNhatMucDichChiTiet.
        /// </summary>
        private void menuItem87_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                // A non-null fForm skips creation entirely, so a repeated click neither calls
                // JustOnly again nor adds a second page for this screen.
                if (frmCapNhatMucDichChiTiet.fForm == null)
                {
                    this.fCapNhatMucDichChiTiet = frmCapNhatMucDichChiTiet.JustOnly();
                    this.tabMain.TabPages.Add(this.fCapNhatMucDichChiTiet);
                    this.tabMain.TabPages[this.fCapNhatMucDichChiTiet].Select();
                }
                else
                {
                    this.tabMain.TabPages[this.fCapNhatMucDichChiTiet].Select();
                }
                this.fCapNhatMucDichChiTiet.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);
            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                // Without a commune code the message is shown and the method returns with no tab
                // touched and no Dock change.
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same sequence for frmDanhSachChuaNhapDiaChiDat, stored in fDanhSachChuaNhapDiaChiDat.
        /// </summary>
        private void menuItem90_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                // Dock is adjusted only on the commune-selected path; a refused click leaves
                // tabMain docked as before.
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                if (frmDanhSachChuaNhapDiaChiDat.fForm == null)
                {
                    this.fDanhSachChuaNhapDiaChiDat = frmDanhSachChuaNhapDiaChiDat.JustOnly();
                    this.tabMain.TabPages.Add(this.fDanhSachChuaNhapDiaChiDat);
                    this.tabMain.TabPages[this.fDanhSachChuaNhapDiaChiDat].Select();
                }
                else
                {
                    this.tabMain.TabPages[this.fDanhSachChuaNhapDiaChiDat].Select();
                }
                this.fDanhSachChuaNhapDiaChiDat.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);
            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                // Same refusal as the other handlers; clicking again once a commune code is set
                // opens the screen.
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);

            }

        }
        /// <summary>
        /// Same sequence for frmTongHopTuNhieuMay, stored in fTongHopTuNhieuMay.
        /// </summary>
        private void MENUITEM130_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                if (frmTongHopTuNhieuMay.fForm == null)
                {
                    this.fTongHopTuNhieuMay = frmTongHopTuNhieuMay.JustOnly();
                    this.tabMain.TabPages.Add(this.fTongHopTuNhieuMay);
                    this.tabMain.TabPages[this.fTongHopTuNhieuMay].Select();
                }
                else
                {
                    this.tabMain.TabPages[this.fTongHopTuNhieuMay].Select();
                }
                this.fTongHopTuNhieuMay.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                // MessageBoxButtons.OK gives the user a single choice, so the method simply ends
                // once the box is dismissed.
                System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Asterisk);

            }

        }
        /// <summary>
        /// Same sequence for frmViLisExcel, stored in fViLisExcel.
        /// </summary>
        private void menuItem14_4_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                if (frmViLisExcel.fForm == null)
                {
                    this.fViLisExcel = frmViLisExcel.JustOnly();
                    this.tabMain.TabPages.Add(this.fViLisExcel);
                    this.tabMain.TabPages[this.fViLisExcel].Select();
                }
                else
                {
                    this.tabMain.TabPages[this.fViLisExcel].Select();
                }
                // fViLisExcel is read here after either branch, so on the select-only branch it
                // must already hold the instance from an earlier click.
                this.fViLisExcel.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);
            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Same sequence for frmUViLIS, stored in fUViLIS. frmUViLIS is also opened by
        /// menuItem14_11_Click, menuItem14_6_Click and menuItem14_7_Click, and all four test the
        /// same static frmUViLIS.fForm.
        /// </summary>
        private void menuItem14_5_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                // Because the test is on the class-wide fForm, an instance reported by the class
                // after any of the four frmUViLIS handlers makes this one take the select-only
                // path.
                if (frmUViLIS.fForm == null)
                {
                    this.fUViLIS = frmUViLIS.JustOnly();
                    this.tabMain.TabPages.Add(this.fUViLIS);
                    this.tabMain.TabPages[this.fUViLIS].Select();
                }
                else
                {
                    // That path looks the page up by fUViLIS, which in this file is assigned only
                    // by this handler's create branch.
                    this.tabMain.TabPages[this.fUViLIS].Select();
                }

                this.fUViLIS.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Same sequence for frmViLis, stored in fViLis; menuItem14_10_Click and menuItem14_8_Click
        /// open the same class but store it in fELis instead.
        /// </summary>
        private void menuItem14_3_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                // frmViLis.fForm is the single create-or-select flag for all three frmViLis
                // handlers.
                if (frmViLis.fForm == null)
                {
                    this.fViLis = frmViLis.JustOnly();
                    this.tabMain.TabPages.Add(this.fViLis);
                    this.tabMain.TabPages[this.fViLis].Select();
                }
                else
                {
                    this.tabMain.TabPages[this.fViLis].Select();
                }
                this.fViLis.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same sequence for frmLayThongTinTuViLis, kept in the field fLayThongTinTuELis.
        /// </summary>
        private void menuItem14_9_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                if (frmLayThongTinTuViLis.fForm == null)
                {
                    this.fLayThongTinTuELis = frmLayThongTinTuViLis.JustOnly();
                    this.tabMain.TabPages.Add(this.fLayThongTinTuELis);
                    this.tabMain.TabPages[this.fLayThongTinTuELis].Select();
                }
                else
                {
                    this.tabMain.TabPages[this.fLayThongTinTuELis].Select();
                }
                this.fLayThongTinTuELis.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Opens frmViLis like menuItem14_3_Click but keeps it in fELis, the field
        /// menuItem14_8_Click also uses, so those two handlers select through the same reference.
        /// </summary>
        private void menuItem14_10_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                if (frmViLis.fForm == null)
                {
                    this.fELis = frmViLis.JustOnly();
                    this.tabMain.TabPages.Add(this.fELis);
                    this.tabMain.TabPages[this.fELis].Select();
                }
                else
                {
                    // Looks the page up by fELis, which either this handler or menuItem14_8_Click
                    // may have assigned.
                    this.tabMain.TabPages[this.fELis].Select();
                }
                this.fELis.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Opens frmUViLIS and keeps it in fELis2ELis; the create-or-select test is the shared
        /// frmUViLIS.fForm described at menuItem14_5_Click.
        /// </summary>
        private void menuItem14_11_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                if (frmUViLIS.fForm == null)
                {
                    this.fELis2ELis = frmUViLIS.JustOnly();
                    this.tabMain.TabPages.Add(this.fELis2ELis);
                    this.tabMain.TabPages[this.fELis2ELis].Select();
                }
                else
                {
                    this.tabMain.TabPages[this.fELis2ELis].Select();
                }
                // Hookup on fELis2ELis, whose value comes only from this handler's create branch.
                this.fELis2ELis.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same sequence for frmLayThongTinTuPhanMemKhac, kept in fLayThongTinTuSouthLIS.
        /// </summary>
        private void menuItem14_12_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                if (frmLayThongTinTuPhanMemKhac.fForm == null)
                {
                    this.fLayThongTinTuSouthLIS = frmLayThongTinTuPhanMemKhac.JustOnly();
                    this.tabMain.TabPages.Add(this.fLayThongTinTuSouthLIS);
                    this.tabMain.TabPages[this.fLayThongTinTuSouthLIS].Select();
                }
                else
                {
                    this.tabMain.TabPages[this.fLayThongTinTuSouthLIS].Select();
                }
                this.fLayThongTinTuSouthLIS.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Opens frmUViLIS and keeps it in fKiemTraViLis, one more of the four frmUViLIS handlers
        /// sharing the same fForm test.
        /// </summary>
        private void menuItem14_6_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                if (frmUViLIS.fForm == null)
                {
                    this.fKiemTraViLis = frmUViLIS.JustOnly();
                    this.tabMain.TabPages.Add(this.fKiemTraViLis);
                    this.tabMain.TabPages[this.fKiemTraViLis].Select();
                }
                else
                {
                    this.tabMain.TabPages[this.fKiemTraViLis].Select();
                }
                this.fKiemTraViLis.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same open-once tab pattern, for the second check of the server database (frmUViLIS, the
        /// same tab as the first check).
        /// </summary>
        private void menuItem14_7_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                if (frmUViLIS.fForm == null)
                {
                    // Stored in fKiemTraViLis2, a field separate from the other three frmUViLIS
                    // handlers' fields, though the decision above reads the same frmUViLIS.fForm.
                    this.fKiemTraViLis2 = frmUViLIS.JustOnly();
                    this.tabMain.TabPages.Add(this.fKiemTraViLis2);
                    this.tabMain.TabPages[this.fKiemTraViLis2].Select();
                }
                else
                {
                    this.tabMain.TabPages[this.fKiemTraViLis2].Select();
                }
                this.fKiemTraViLis2.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same sequence for FrmDongBoLisSDE, stored in fDongBoLisSDE; menuItem14_15_Click opens
        /// the same class into fDongBoSHP and tests the same FrmDongBoLisSDE.fForm.
        /// </summary>
        private void menuItem14_14_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                if (FrmDongBoLisSDE.fForm == null)
                {
                    this.fDongBoLisSDE = FrmDongBoLisSDE.JustOnly();
                    this.tabMain.TabPages.Add(this.fDongBoLisSDE);
                    this.tabMain.TabPages[this.fDongBoLisSDE].Select();
                }
                else
                {
                    this.tabMain.TabPages[this.fDongBoLisSDE].Select();
                }
                this.fDongBoLisSDE.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same open-once tab pattern, for the screen that deletes the server's scanned records (frmViLis, "Xóa hồ sơ quét ViLis"; the tab of "ViLis").
        /// </summary>
        private void menuItem14_8_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                if (frmViLis.fForm == null)
                {
                    // Assigns fELis, the same field menuItem14_10_Click fills, so later clicks of
                    // either item select through whichever instance was stored last.
                    this.fELis = frmViLis.JustOnly();
                    this.tabMain.TabPages.Add(this.fELis);
                    this.tabMain.TabPages[this.fELis].Select();

                }
                else
                {
                    this.tabMain.TabPages[this.fELis].Select();
                }
                // Hooks FrmMain.fForm_FormClosed onto whatever fELis currently refers to.
                this.fELis.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Opens FrmDongBoLisSDE again, this time held in fDongBoSHP; creation happens only while
        /// FrmDongBoLisSDE.fForm is null, the same test menuItem14_14_Click uses.
        /// </summary>
        private void menuItem14_15_Click(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.tabMain.Dock == System.Windows.Forms.DockStyle.None) this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
                if (FrmDongBoLisSDE.fForm == null)
                {
                    this.fDongBoSHP = FrmDongBoLisSDE.JustOnly();
                    this.tabMain.TabPages.Add(this.fDongBoSHP);
                    this.tabMain.TabPages[this.fDongBoSHP].Select();
                }
                else
                {
                    this.tabMain.TabPages[this.fDongBoSHP].Select();
                }
                this.fDongBoSHP.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fForm_FormClosed);

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Shows a new frmBackUp modally after the same commune check; unlike the tab screens it is
        /// not kept in a field, and ShowDialog blocks this handler until the dialog closes.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            if (LIS.Components.GlobalDefining.strMaXa != string.Empty)
            {
                // No fForm test here: every accepted click constructs its own frmBackUp, and it is
                // never added to tabMain.
                frmBackUp afrm = new frmBackUp();
                System.Windows.Forms.DialogResult ADialogResult = afrm.ShowDialog();
            }
            else
            {
                // Unlike menuItem3_Click below, this dialog is gated on a commune code and refused
                // with the usual message.
                System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Shows a new frmXoa modally with no commune check, so it opens even when strMaXa is
        /// empty.
        /// </summary>
        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            // ShowDialog keeps the main window inactive until frmXoa closes; no FormClosed handler
            // is attached and nothing is added to tabMain.
            frmXoa afrm = new frmXoa();
            System.Windows.Forms.DialogResult ADialogResult = afrm.ShowDialog();
        }

    }
}
