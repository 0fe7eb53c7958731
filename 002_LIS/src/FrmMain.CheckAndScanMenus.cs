/*
 * Menu click handlers on the main form that open tools either as tabs in the shared tabControl or
 * as modal dialogs. Every tab-opening handler follows one pattern. It requires a non-empty
 * GlobalDefining.strMaXa and makes sure tabControl fills the form. It then either gets the form
 * from its static JustOnly() and adds it as a page, or, when the form class's static fForm is
 * already set, reselects the existing page. Each tabbed form is kept in a FrmMain field so later
 * clicks can find its page, and all of them get the same fDotDangKy_FormClosed handler. Six other
 * items open a new form instance as a modal dialog with no strMaXa check, and one item starts an
 * external image viewer.
 */
using System.Windows.Forms;
using System;
using LIS.Components;
using MdiTabControl;
using System.Data;
using System.Xml.Schema;
namespace LIS
{
	public partial class FrmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows the frmDotDangKy page, creating it on first use. The strMaXa test runs first, so
		/// with an empty value nothing is created, the tab control is not touched and only the
		/// message box appears.
		/// </summary>
		private void tmenuNhapDotDK_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				// Docking is switched to Fill only when it is None, so the tab control takes the
				// whole client area once a page opens. Any other Dock value set elsewhere is left
				// as it is.
				if(this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				// The static fForm on the form class picks the branch. Null means a new page is
				// needed. Non-null means the page is reselected through the instance field
				// fDotDangKy, which was filled by an earlier click.
				if (frmDotDangKy.fForm == null)
				{
					// The form is stored in the field because the else branch and the FormClosed
					// wiring below both use this field, not fForm.
					this.fDotDangKy = frmDotDangKy.JustOnly();
					this.tabControl.TabPages.Add(this.fDotDangKy);
					// The page is looked up by its form and selected right after it is added, so
					// the new tool becomes the visible tab.
					this.tabControl.TabPages[this.fDotDangKy].Select();
				}
				else
				{
					this.tabControl.TabPages[this.fDotDangKy].Select();
				}
				// Attached in both branches, after the field holds the form. Every tabbed form in
				// this file uses this same handler.
				this.fDotDangKy.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				// Shown instead of opening anything when no xã code is set. The caption comes from
				// GlobalDefining.messCaption, as with the other message boxes here.
				MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Each click creates a fresh frmTaiLieuDoDac and shows it modally. ShowDialog blocks this
		/// handler until the dialog closes, so the main form cannot be used meanwhile.
		/// </summary>
		private void tmenuNhapLoaiTaiLieuDo_Click(object sender, EventArgs e)
		{
			frmTaiLieuDoDac frmTaiLieuDoDac = new frmTaiLieuDoDac();
			frmTaiLieuDoDac.ShowDialog();
		}

		/// <summary>
		/// Same modal pattern for frmDonViDoVe: a new instance on every click and no strMaXa
		/// requirement.
		/// </summary>
		private void tmenuNhapDonViDo_Click(object sender, EventArgs e)
		{
			frmDonViDoVe frmDonViDoVe = new frmDonViDoVe();
			frmDonViDoVe.ShowDialog();
		}

		/// <summary>
		/// Same modal pattern for frmDonViKiemDinh. The handler does nothing further after the
		/// dialog closes.
		/// </summary>
		private void tmenuNhapDonViKiemDinh_Click(object sender, EventArgs e)
		{
			frmDonViKiemDinh frmDonViKiemDinh = new frmDonViKiemDinh();
			DialogResult dialogResult = frmDonViKiemDinh.ShowDialog();
		}

		/// <summary>
		/// Same modal pattern for frmLoaiQuyetDinh.
		/// </summary>
		private void tmenuNhapLoaiQuyetDinh_Click(object sender, EventArgs e)
		{
			frmLoaiQuyetDinh frmLoaiQuyetDinh = new frmLoaiQuyetDinh();
			DialogResult dialogResult = frmLoaiQuyetDinh.ShowDialog();
		}

		/// <summary>
		/// Same open-or-reselect pattern as the frmDotDangKy handler, applied to
		/// frmCapNhatThongTinTuExcel2 and its field fCapNhatThongTinTuExcel2.
		/// </summary>
		private void tmenuCapNhatExcel2_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if (this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmCapNhatThongTinTuExcel2.fForm == null)
				{
					this.fCapNhatThongTinTuExcel2 = frmCapNhatThongTinTuExcel2.JustOnly();
					// Add returns the new page, but selection still looks the page up by form,
					// which matches what the reselect branch does.
					MdiTabControl.TabPage tabPage = this.tabControl.TabPages.Add(this.fCapNhatThongTinTuExcel2);
					this.tabControl.TabPages[this.fCapNhatThongTinTuExcel2].Select();
				}
				else
				{
					this.tabControl.TabPages[this.fCapNhatThongTinTuExcel2].Select();
				}
				this.fCapNhatThongTinTuExcel2.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				DialogResult dialogResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same pattern for frmCapNhatThongTinTuExcel3. Without braces, the else covers only the
		/// Select line, so the FormClosed line still runs in both branches.
		/// </summary>
		private void tmenuCapNhatExcel3_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if(this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmCapNhatThongTinTuExcel3.fForm == null)
				{
					this.fCapNhatThongTinTuExcel3 = frmCapNhatThongTinTuExcel3.JustOnly();
					this.tabControl.TabPages.Add(this.fCapNhatThongTinTuExcel3);
					this.tabControl.TabPages[this.fCapNhatThongTinTuExcel3].Select();
				}
				else
					this.tabControl.TabPages[this.fCapNhatThongTinTuExcel3].Select();
				this.fCapNhatThongTinTuExcel3.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same pattern for frmCapNhatMaVachSoVaoSo, with the instance held in
		/// fCapNhatMaVachSoVaoSo.
		/// </summary>
		private void tmenuCapNhatMaVach_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if(this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmCapNhatMaVachSoVaoSo.fForm == null)
				{
					this.fCapNhatMaVachSoVaoSo = frmCapNhatMaVachSoVaoSo.JustOnly();
					MdiTabControl.TabPage tabPage = this.tabControl.TabPages.Add(this.fCapNhatMaVachSoVaoSo);
					this.tabControl.TabPages[this.fCapNhatMaVachSoVaoSo].Select();
				}
				else
				{
					this.tabControl.TabPages[this.fCapNhatMaVachSoVaoSo].Select();
				}
				this.fCapNhatMaVachSoVaoSo.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Unlike the other modal items, this one passes this to ShowDialog, which makes the main
		/// form the dialog's owner. The dialog then stays above it and is centred by it when its
		/// start position asks for the parent.
		/// </summary>
		private void saiThuaDatChuaCoChuSuDungTaoCChuchoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmSaiThuaDatChuaCoChuSD frmSaiThuaDatChuaCoChuSD = new frmSaiThuaDatChuaCoChuSD();
			DialogResult dialogResult = frmSaiThuaDatChuaCoChuSD.ShowDialog(this);
		}

		/// <summary>
		/// Same open-or-reselect pattern for frmSaiDiaChiDat. It shares the strMaXa precondition
		/// and the common close handler.
		/// </summary>
		private void tsmSaiDiaChiDat_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if(this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmSaiDiaChiDat.fForm == null)
				{
					this.fSaiDiaChiDat = frmSaiDiaChiDat.JustOnly();
					MdiTabControl.TabPage tabPage = this.tabControl.TabPages.Add(this.fSaiDiaChiDat);
					this.tabControl.TabPages[this.fSaiDiaChiDat].Select();
				}
				else
					this.tabControl.TabPages[this.fSaiDiaChiDat].Select();
				this.fSaiDiaChiDat.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				DialogResult dialogResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same pattern for frmSaiDoiTuongSDQL, stored in fSaiDoiTuongSDQL.
		/// </summary>
		private void phamViSDQLTbTSDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if (this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmSaiDoiTuongSDQL.fForm == null)
				{
					this.fSaiDoiTuongSDQL = frmSaiDoiTuongSDQL.JustOnly();
					this.tabControl.TabPages.Add(this.fSaiDoiTuongSDQL);
					this.tabControl.TabPages[this.fSaiDoiTuongSDQL].Select();
				}
				else
					this.tabControl.TabPages[this.fSaiDoiTuongSDQL].Select();
				this.fSaiDoiTuongSDQL.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same pattern for frmKiemTraThongTinChu.
		/// </summary>
		private void ktThongTinChuMenuItem_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if (this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmKiemTraThongTinChu.fForm == null)
				{
					this.fKiemTraThongTinChu = frmKiemTraThongTinChu.JustOnly();
					MdiTabControl.TabPage tabPage = this.tabControl.TabPages.Add(this.fKiemTraThongTinChu);
					this.tabControl.TabPages[this.fKiemTraThongTinChu].Select();
				}
				else
					this.tabControl.TabPages[this.fKiemTraThongTinChu].Select();
				this.fKiemTraThongTinChu.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same pattern for frmKTNhapGioiTinhChu. Only the brace style differs from its neighbours.
		/// </summary>
		private void ktraGioiTinhMenuItem_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if (this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmKTNhapGioiTinhChu.fForm == null) {
					this.fKTNhapGioiTinhChu = frmKTNhapGioiTinhChu.JustOnly();
					this.tabControl.TabPages.Add(this.fKTNhapGioiTinhChu);
					this.tabControl.TabPages[this.fKTNhapGioiTinhChu].Select();
				}
				else {
					this.tabControl.TabPages[this.fKTNhapGioiTinhChu].Select();
				}
				this.fKTNhapGioiTinhChu.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same pattern for frmSaiCMND, stored in fSaiCMND.
		/// </summary>
		private void saiSoCMNDMenuItem_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if (this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmSaiCMND.fForm == null)
				{
					this.fSaiCMND = frmSaiCMND.JustOnly();
					this.tabControl.TabPages.Add(this.fSaiCMND);
					this.tabControl.TabPages[this.fSaiCMND].Select();
				}
				else
				{
					this.tabControl.TabPages[this.fSaiCMND].Select();
				}
				this.fSaiCMND.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				DialogResult dialogResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same pattern for frmSaiCCCD. It is a separate form and field from frmSaiCMND, so both
		/// tabs can be open at once.
		/// </summary>
		private void saiSoThongTinCMNDCCCDMenuItem_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if (this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmSaiCCCD.fForm == null)
				{
					this.fSaiCCCD = frmSaiCCCD.JustOnly();
					MdiTabControl.TabPage tabPage = this.tabControl.TabPages.Add(this.fSaiCCCD);
					this.tabControl.TabPages[this.fSaiCCCD].Select();
				}
				else
				{
					this.tabControl.TabPages[this.fSaiCCCD].Select();
				}
				this.fSaiCCCD.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same pattern for frmThongTinDanToc.
		/// </summary>
		private void thôngTinDânTộcMenuItem_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if (this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmThongTinDanToc.fForm == null)
				{
					this.fThongTinDanToc = frmThongTinDanToc.JustOnly();
					MdiTabControl.TabPage tabPage = this.tabControl.TabPages.Add(this.fThongTinDanToc);
					this.tabControl.TabPages[this.fThongTinDanToc].Select();
				}
				else
				{
					this.tabControl.TabPages[this.fThongTinDanToc].Select();
				}
				this.fThongTinDanToc.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same pattern for frmExportThongTinHoSoQuet, stored in fExportThongTinHoSoQuet.
		/// </summary>
		private void tHÔNGTINHỒSƠQUÉTToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if (this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmExportThongTinHoSoQuet.fForm == null)
				{
					this.fExportThongTinHoSoQuet = frmExportThongTinHoSoQuet.JustOnly();
					MdiTabControl.TabPage tabPage = this.tabControl.TabPages.Add(this.fExportThongTinHoSoQuet);
					this.tabControl.TabPages[this.fExportThongTinHoSoQuet].Select();
				}
				else
					this.tabControl.TabPages[this.fExportThongTinHoSoQuet].Select();
				this.fExportThongTinHoSoQuet.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				DialogResult dialogResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Starts an external program instead of a tab. No strMaXa check is made, so this item
		/// works before any xã is chosen.
		/// </summary>
		private void viTriHoSoQuetMenuItem_Click(object sender, EventArgs e)
		{
			// The image viewer is expected to sit next to this program's executable, not in the
			// working directory. For example, a StartupPath of C:\Mellaza resolves to
			// C:\Mellaza\CesImages.exe.
			string text = Application.StartupPath + "\\CesImages.exe";
			// Process.Start returns without waiting for the viewer to exit, so the click handler
			// finishes at once and both programs run side by side.
			try
			{
				System.Diagnostics.Process.Start(text);
			}
			catch
			{
				// The bare catch takes any exception from Process.Start, not only a missing file.
				// Every start failure therefore shows this same message instead of escaping the
				// click handler.
				MessageBox.Show("Không tìm thấy file CesImages.exe, vui lòng cập nhật bộ phần mềm Mellaza mới!", GlobalDefining.messCaption);
			}

		}

		private void tmnuThongKe_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Opens frmReadFileNameHoSoQuet with the open-or-reselect pattern, even though the handler
		/// sits on a different menu item name.
		/// </summary>
		private void khoáGiaoDịchMenuItem_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if (this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmReadFileNameHoSoQuet.fForm == null)
				{
					this.fReadFileNameHoSoQuet = frmReadFileNameHoSoQuet.JustOnly();
					MdiTabControl.TabPage tabPage = this.tabControl.TabPages.Add(this.fReadFileNameHoSoQuet);
					this.tabControl.TabPages[this.fReadFileNameHoSoQuet].Select();
				}
				else
				{
					this.tabControl.TabPages[this.fReadFileNameHoSoQuet].Select();
				}
				this.fReadFileNameHoSoQuet.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				DialogResult dialogResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same pattern for frmThongTinHoSoQuet. This form is distinct from
		/// frmExportThongTinHoSoQuet and frmImportThongTinHoSoQuet, so each has its own field and
		/// tab.
		/// </summary>
		private void cậpNhậtHồSơQuétToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if (this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmThongTinHoSoQuet.fForm == null)
				{
					this.fThongTinHoSoQuet = frmThongTinHoSoQuet.JustOnly();
					MdiTabControl.TabPage tabPage = this.tabControl.TabPages.Add(this.fThongTinHoSoQuet);
					this.tabControl.TabPages[this.fThongTinHoSoQuet].Select();
				}
				else
				{
					this.tabControl.TabPages[this.fThongTinHoSoQuet].Select();
				}
				this.fThongTinHoSoQuet.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				DialogResult dialogResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same pattern for frmImportThongTinHoSoQuet, stored in fImportThongTinHoSoQuet.
		/// </summary>
		private void tmenuImportHoSoQuet_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if (this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmImportThongTinHoSoQuet.fForm == null)
				{
					this.fImportThongTinHoSoQuet = frmImportThongTinHoSoQuet.JustOnly();
					this.tabControl.TabPages.Add(this.fImportThongTinHoSoQuet);
					this.tabControl.TabPages[this.fImportThongTinHoSoQuet].Select();
				}
				else
					this.tabControl.TabPages[this.fImportThongTinHoSoQuet].Select();
				this.fImportThongTinHoSoQuet.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				DialogResult dialogResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same pattern for frmXoaHoSoQuet. Like the others, it requires a non-empty strMaXa before
		/// anything opens.
		/// </summary>
		private void tmenuXoaDuLieuHoSoQuet_Click(object sender, EventArgs e)
		{
			if (GlobalDefining.strMaXa != string.Empty)
			{
				if (this.tabControl.Dock == DockStyle.None)
					this.tabControl.Dock = DockStyle.Fill;
				if (frmXoaHoSoQuet.fForm == null)
				{
					this.fXoaHoSoQuet = frmXoaHoSoQuet.JustOnly();
					MdiTabControl.TabPage tabPage = this.tabControl.TabPages.Add(this.fXoaHoSoQuet);
					this.tabControl.TabPages[this.fXoaHoSoQuet].Select();
				}
				else
				{
					this.tabControl.TabPages[this.fXoaHoSoQuet].Select();
				}
				this.fXoaHoSoQuet.FormClosed += new FormClosedEventHandler(this.fDotDangKy_FormClosed);
			}
			else
			{
				DialogResult dialogResult = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void BaoHiemMenu_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// A fresh frmTinhThanh is shown modally on each click, with no strMaXa check, matching the
		/// other modal items.
		/// </summary>
		private void tmenuNhapTinhThanh_Click(object sender, EventArgs e)
		{
			frmTinhThanh frmTinhThanh = new frmTinhThanh();
			frmTinhThanh.ShowDialog();
		}
	}
}
