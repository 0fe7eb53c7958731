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
        /// Each menu handler below follows the same pattern: check that a commune is selected, make
        /// sure the tab host fills the form, open the tool's form once as a tab or bring its
        /// existing tab forward, then attach the shared close handler.
        /// </summary>
        private void c46a00c160f4d409ff5b97cbf2c549d19(object sender, System.EventArgs e)
        {
            // Only the empty string counts as "no commune selected". A null code is not equal to
            // string.Empty, so it passes this test and the tool opens.
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                // The tab host is set to fill the window only while its Dock is None. Any other
                // docking set elsewhere is left alone, so a later layout choice is not overridden
                // by opening a tool.
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // The tool's static fForm decides whether a tab already exists. While it is
                // non-null, no new instance or tab is created and the existing one is only
                // selected. This is what keeps each tool to a single tab.
                if (frmKiemTraNguonGoc.fForm == null)
                {
                    // The instance comes from JustOnly rather than a constructor, so the form
                    // class, not this menu, controls how the instance is created. The field keeps
                    // the reference that the later tab lookup and event wiring use.
                    this.c800af752fe8bce6a13ddab9a47ba8787 = frmKiemTraNguonGoc.JustOnly();
                    // The form itself is added to the MdiTabControl collection. The tab page is
                    // then found again by passing that same form to the indexer, so the field must
                    // still point at this instance.
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.c800af752fe8bce6a13ddab9a47ba8787);
                    // A newly added tab is selected right away so the tool the user just opened
                    // comes to the front.
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c800af752fe8bce6a13ddab9a47ba8787].Select();
                }
                else
                {
                    // This branch relies on the field still holding the form that fForm refers to.
                    // The tab page is looked up by that form reference, not by creating anything
                    // new.
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c800af752fe8bce6a13ddab9a47ba8787].Select();
                }
                // The shared close handler is attached on both paths, whether the tab was just
                // created or only reselected.
                this.c800af752fe8bce6a13ddab9a47ba8787.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                // Shown when no commune code is set. No tab is opened and the tab host's Dock is
                // left unchanged. The result is stored but not read.
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Same open-once tab pattern, for the frmKTMaVach tool.
        /// </summary>
        private void caace57545e35b60f50b6ca0b868147e1(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // fForm on frmKTMaVach is the single-instance guard for this tab.
                if (frmKTMaVach.fForm == null)
                {
                    this.cc9ae577562a6f44bd0d17afa4d61b839 = frmKTMaVach.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.cc9ae577562a6f44bd0d17afa4d61b839);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cc9ae577562a6f44bd0d17afa4d61b839].Select();
                }
                else this.c69df65fc00dba632d644740f0442f623.TabPages[this.cc9ae577562a6f44bd0d17afa4d61b839].Select();
                // The close handler is attached on both the create path and the reselect path.
                this.cc9ae577562a6f44bd0d17afa4d61b839.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Same open-once tab pattern, for frmCapNhatMucDichChiTiet.
        /// </summary>
        private void cbee1461d1a1a2a907780169c039577b6(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // A non-null fForm means the tab exists, so it is only selected.
                if (frmCapNhatMucDichChiTiet.fForm == null)
                {
                    this.c9972bd656a8b771a42513e60e996c327 = frmCapNhatMucDichChiTiet.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.c9972bd656a8b771a42513e60e996c327);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c9972bd656a8b771a42513e60e996c327].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c9972bd656a8b771a42513e60e996c327].Select();
                }
                this.c9972bd656a8b771a42513e60e996c327.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);
            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same open-once tab pattern, for frmDanhSachChuaNhapDiaChiDat.
        /// </summary>
        private void cb2e1595072895bfa61a0ef2f47478574(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // The static fForm guard prevents a second tab for this list.
                if (frmDanhSachChuaNhapDiaChiDat.fForm == null)
                {
                    this.c896de20fde57cc9ce8ec34f34d346039 = frmDanhSachChuaNhapDiaChiDat.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.c896de20fde57cc9ce8ec34f34d346039);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c896de20fde57cc9ce8ec34f34d346039].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c896de20fde57cc9ce8ec34f34d346039].Select();
                }
                this.c896de20fde57cc9ce8ec34f34d346039.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);
            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);

            }

        }
        /// <summary>
        /// Same open-once tab pattern, for frmTongHopTuNhieuMay. Unlike most handlers, this one
        /// shows the warning without keeping its DialogResult.
        /// </summary>
        private void c0d5fe722698dd75c7629780428f10089(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // Created only when no instance is recorded in fForm.
                if (frmTongHopTuNhieuMay.fForm == null)
                {
                    this.c6ba4a4a65807589a3d843c878fee873c = frmTongHopTuNhieuMay.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.c6ba4a4a65807589a3d843c878fee873c);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c6ba4a4a65807589a3d843c878fee873c].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c6ba4a4a65807589a3d843c878fee873c].Select();
                }
                this.c6ba4a4a65807589a3d843c878fee873c.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Asterisk);

            }

        }
        /// <summary>
        /// Same open-once tab pattern, for frmViLisExcel.
        /// </summary>
        private void cad8f5b41b233dc8b0304c30498e9945d(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // The static fForm guard prevents a second tab for this tool.
                if (frmViLisExcel.fForm == null)
                {
                    this.cba5d7cfee6e9b461730e433f063a3b17 = frmViLisExcel.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.cba5d7cfee6e9b461730e433f063a3b17);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cba5d7cfee6e9b461730e433f063a3b17].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cba5d7cfee6e9b461730e433f063a3b17].Select();
                }
                this.cba5d7cfee6e9b461730e433f063a3b17.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);
            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Same open-once tab pattern, for frmUViLIS.
        /// </summary>
        private void c0d4275d7dc4e86ffbcb9550a6f779ed4(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // Created only when fForm is null. Otherwise the existing tab is selected.
                if (frmUViLIS.fForm == null)
                {
                    this.c89fbc7b1efe652b7af669961f2883182 = frmUViLIS.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.c89fbc7b1efe652b7af669961f2883182);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c89fbc7b1efe652b7af669961f2883182].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c89fbc7b1efe652b7af669961f2883182].Select();
                }

                this.c89fbc7b1efe652b7af669961f2883182.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Same open-once tab pattern, for frmViLis.
        /// </summary>
        private void c9741c5b95f4d3a20436b346ec5779356(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // The static fForm guard prevents a second tab for this tool.
                if (frmViLis.fForm == null)
                {
                    this.cf230218831783a2c76b78f058715cdd5 = frmViLis.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.cf230218831783a2c76b78f058715cdd5);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cf230218831783a2c76b78f058715cdd5].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cf230218831783a2c76b78f058715cdd5].Select();
                }
                this.cf230218831783a2c76b78f058715cdd5.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same open-once tab pattern, for frmLayThongTinELis.
        /// </summary>
        private void ce24c365ab683b3609eb08b8773a39513(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // Created only when no instance is recorded in fForm.
                if (frmLayThongTinTuViLis.fForm == null)
                {
                    this.c0441135232640be860ef571fb58e2f85 = frmLayThongTinTuViLis.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.c0441135232640be860ef571fb58e2f85);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c0441135232640be860ef571fb58e2f85].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c0441135232640be860ef571fb58e2f85].Select();
                }
                this.c0441135232640be860ef571fb58e2f85.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same open-once tab pattern, for frmELis.
        /// </summary>
        private void cf7945b7d07bcec462c95e273f4c0f31a(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // The static fForm guard prevents a second tab for this tool.
                if (frmViLis.fForm == null)
                {
                    this.c2f0960272c2cb44350c3bb42f91e19d1 = frmViLis.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.c2f0960272c2cb44350c3bb42f91e19d1);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c2f0960272c2cb44350c3bb42f91e19d1].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c2f0960272c2cb44350c3bb42f91e19d1].Select();
                }
                this.c2f0960272c2cb44350c3bb42f91e19d1.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same open-once tab pattern, for frmeLIS2eLIS.
        /// </summary>
        private void c31e5cfe4e37e3a0be69525ccb052d64b(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // Created only when no instance is recorded in fForm.
                if (frmUViLIS.fForm == null)
                {
                    this.c3a1ea9da0b6df0474736b80ddb47ce88 = frmUViLIS.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.c3a1ea9da0b6df0474736b80ddb47ce88);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c3a1ea9da0b6df0474736b80ddb47ce88].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c3a1ea9da0b6df0474736b80ddb47ce88].Select();
                }
                this.c3a1ea9da0b6df0474736b80ddb47ce88.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same open-once tab pattern, for frmLayThongTinTuSouthLIS.
        /// </summary>
        private void c634a126ff532d79e0a12815d8ba4e050(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // The static fForm guard prevents a second tab for this tool.
                if (frmLayThongTinTuPhanMemKhac.fForm == null)
                {
                    this.cfe23a56348315f4de7de1e2c257bd633 = frmLayThongTinTuPhanMemKhac.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.cfe23a56348315f4de7de1e2c257bd633);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cfe23a56348315f4de7de1e2c257bd633].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cfe23a56348315f4de7de1e2c257bd633].Select();
                }
                this.cfe23a56348315f4de7de1e2c257bd633.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same open-once tab pattern, for frmKiemTraViLis.
        /// </summary>
        private void c10f1e6c702adeb4acbc80144fb5a0a57(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // Created only when no instance is recorded in fForm.
                if (frmUViLIS.fForm == null)
                {
                    this.cad60875ca68dce5eee28feae7e03375e = frmUViLIS.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.cad60875ca68dce5eee28feae7e03375e);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cad60875ca68dce5eee28feae7e03375e].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cad60875ca68dce5eee28feae7e03375e].Select();
                }
                this.cad60875ca68dce5eee28feae7e03375e.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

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
        private void c1aee123173e539c7d54b3faf917ee3ad(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // The static fForm guard prevents a second tab for this tool.
                if (frmUViLIS.fForm == null)
                {
                    this.c249839d53b6f52977dbfcb40e0e8caed = frmUViLIS.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.c249839d53b6f52977dbfcb40e0e8caed);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c249839d53b6f52977dbfcb40e0e8caed].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c249839d53b6f52977dbfcb40e0e8caed].Select();
                }
                this.c249839d53b6f52977dbfcb40e0e8caed.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

            }
            else {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same open-once tab pattern, for FrmDongBoLisSDE. Here the warning's result is not
        /// stored.
        /// </summary>
        private void c7167a046c5593a277f6a6535c8473cbd(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // Created only when no instance is recorded in fForm.
                if (FrmDongBoLisSDE.fForm == null)
                {
                    this.cbefe2e8e5b0c2900b8b89c92963de21b = FrmDongBoLisSDE.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.cbefe2e8e5b0c2900b8b89c92963de21b);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cbefe2e8e5b0c2900b8b89c92963de21b].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cbefe2e8e5b0c2900b8b89c92963de21b].Select();
                }
                this.cbefe2e8e5b0c2900b8b89c92963de21b.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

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
        private void cbbf24eb5fa259b2860d435fd555f7f6f(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // The static fForm guard prevents a second tab for this tool.
                if (frmViLis.fForm == null)
                {
                    this.c2f0960272c2cb44350c3bb42f91e19d1 = frmViLis.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.c2f0960272c2cb44350c3bb42f91e19d1);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c2f0960272c2cb44350c3bb42f91e19d1].Select();

                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.c2f0960272c2cb44350c3bb42f91e19d1].Select();
                }
                this.c2f0960272c2cb44350c3bb42f91e19d1.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

            }
            else
            {
                System.Windows.Forms.DialogResult ADialogResult;
                ADialogResult = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Same open-once tab pattern, for frmDongBoSHP. Here the warning's result is not stored.
        /// </summary>
        private void c85e65f5feca39ea26c5d8f7cede29038(object sender, System.EventArgs e)
        {
            bool ALoop = LIS.Components.GlobalDefining.strMaXa != string.Empty ? true : false;
            if (ALoop)
            {
                if (this.c69df65fc00dba632d644740f0442f623.Dock == System.Windows.Forms.DockStyle.None) this.c69df65fc00dba632d644740f0442f623.Dock = System.Windows.Forms.DockStyle.Fill;
                // Created only when no instance is recorded in fForm.
                if (FrmDongBoLisSDE.fForm == null)
                {
                    this.cab9e009300e8aa14966e3d46ca149515 = FrmDongBoLisSDE.JustOnly();
                    this.c69df65fc00dba632d644740f0442f623.TabPages.Add(this.cab9e009300e8aa14966e3d46ca149515);
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cab9e009300e8aa14966e3d46ca149515].Select();
                }
                else
                {
                    this.c69df65fc00dba632d644740f0442f623.TabPages[this.cab9e009300e8aa14966e3d46ca149515].Select();
                }
                this.cab9e009300e8aa14966e3d46ca149515.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cef67554a07ccc876daef49a6d4a04c1c);

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Backup does not use the tab host. It opens as a modal dialog, and only after a commune
        /// code has been set.
        /// </summary>
        private void c430573338f024b5dca1eee4f1ae73f65(object sender, System.EventArgs e)
        {
            // This uses the same empty-string test as the tab handlers, written inline.
            if (LIS.Components.GlobalDefining.strMaXa != string.Empty)
            {
                // A new dialog instance is created on every use, so no open-once guard applies
                // here.
                frmBackUp afrm = new frmBackUp();
                // ShowDialog blocks the main window until the backup dialog closes. The result is
                // kept but not used.
                System.Windows.Forms.DialogResult ADialogResult = afrm.ShowDialog();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", LIS.Components.GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Unlike every other handler here, this one has no commune check. frmXoa opens as a modal
        /// dialog even when no commune code is set.
        /// </summary>
        private void c13d29621d4ba32f4f2250afb43cace8d(object sender, System.EventArgs e)
        {
            // A fresh instance is created on every click, and the dialog result is not acted on.
            frmXoa afrm = new frmXoa();
            System.Windows.Forms.DialogResult ADialogResult = afrm.ShowDialog();
        }

    }
}
