/*
 * Builds a form whose constructor opens one connection through ProcessData, reads a header title
 * and several parameter strings from it into fields, then closes that connection. The title is
 * shown in the header label and also kept in S_TIEUDE. The progress bar gets a 0–100 range with
 * step 1 but starts hidden. The single button is wired to btnTaoCSDL_Click.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;

using System.Windows.Forms;
using LIS.Components;
using static LIS.Components.emunType;
namespace LIS
{
	public class frmThongKeDatDat55 : Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ProgressBar prbar;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblTieuDe;
		private LIS.Components.MyXPButton btnTaoCSDL;
		private System.Windows.Forms.Panel panel6;
		private LIS.Components.ProcessData pd;
		OleDbCommand _cmd;
		string S_QMD = "";
		string S_TDG = "";
		string S_TKID = "";
		string S_YCPHTHUAID = "";
		string S_YCDKBD_TODIA_NGAY = "";
		string S_YCDKBD_TODIA_SO = "";

		string S_YCDKBD_NGAY = "";
		string S_YCDKBD_SO = "";

		int iSoDong;
		int phuluc = 0;
		DataTable dtTKDEN = null;
		A.DuLieu _A;
		A.Xuly _Xuly;
		private string S_TIEUDE = null;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first so that prbar and lblTieuDe exist before they are
		/// set, and pd.OpenConnect must come before every read through pd.oConnect.
		/// </summary>
		public frmThongKeDatDat55()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			pd = new ProcessData();
			_cmd = new System.Data.OleDb.OleDbCommand();
			_A = new A.DuLieu();
			_Xuly = new A.Xuly();
			prbar.Minimum = 0;
			prbar.Maximum = 100;
			prbar.Step = 1;
			prbar.Visible = false;
			pd.OpenConnect();


			lblTieuDe.Text = _A.Get_Title_MaSoDVHC(pd.oConnect);
			S_TIEUDE = lblTieuDe.Text;
			S_TDG = _A.Get_TenDVHC(pd.oConnect);
			S_QMD = _A.Get_MaDVHC(pd.oConnect);
			S_YCDKBD_TODIA_SO = _Xuly.AddNumeric(_A.Get_ParamNumberTT(pd.oConnect));

			S_TKID = _A.Get_TKID(pd.oConnect);

			S_YCDKBD_TODIA_NGAY = _Xuly.AddNumeric(_A.Get_ParamDate(pd.oConnect));

			// Get_ParamNumberYC is called twice: S_YCDKBD_SO stores its result after AddNumeric,
			// while S_YCPHTHUAID stores the raw result.
			S_YCDKBD_SO = _Xuly.AddNumeric(_A.Get_ParamNumberYC(pd.oConnect));
			S_YCPHTHUAID = _A.Get_ParamNumberYC(pd.oConnect);

			S_YCDKBD_NGAY = _A.Get_ParamDateYC(pd.oConnect);

			pd.oConnect.Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.prbar = new System.Windows.Forms.ProgressBar();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblTieuDe = new System.Windows.Forms.Label();
			this.btnTaoCSDL = new LIS.Components.MyXPButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel6);
			this.panel1.Controls.Add(this.prbar);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.lblTieuDe);
			this.panel1.Controls.Add(this.btnTaoCSDL);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(386, 261);
			this.panel1.TabIndex = 0;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.SteelBlue;
			this.panel6.Location = new System.Drawing.Point(382, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(3, 257);
			this.panel6.TabIndex = 600;
			// 
			// prbar
			// 
			this.prbar.Location = new System.Drawing.Point(-1, 234);
			this.prbar.Name = "prbar";
			this.prbar.Size = new System.Drawing.Size(386, 18);
			this.prbar.Step = 1;
			this.prbar.TabIndex = 522;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.SteelBlue;
			this.panel2.Location = new System.Drawing.Point(-1, 253);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(386, 8);
			this.panel2.TabIndex = 521;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.SteelBlue;
			this.panel3.Location = new System.Drawing.Point(-2, 46);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(386, 8);
			this.panel3.TabIndex = 520;
			// 
			// lblTieuDe
			// 
			this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblTieuDe.Location = new System.Drawing.Point(2, -1);
			this.lblTieuDe.Name = "lblTieuDe";
			this.lblTieuDe.Size = new System.Drawing.Size(382, 46);
			this.lblTieuDe.TabIndex = 519;
			this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnTaoCSDL
			// 
			this.btnTaoCSDL.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnTaoCSDL.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
			this.btnTaoCSDL.BtnStyle = LIS.Components.emunType.XPStyle.Default;
			this.btnTaoCSDL.Location = new System.Drawing.Point(12, 165);
			this.btnTaoCSDL.Name = "btnThongKeDatDaiBDDC";
			this.btnTaoCSDL.Size = new System.Drawing.Size(359, 40);
			this.btnTaoCSDL.TabIndex = 518;
			this.btnTaoCSDL.Text = "Thống kê đất đai theo hiện trạng đo đạc và thành lập bản đồ địa chính (Theo Phụ lụ" +
    "c 15, Thông tư 55/2013)";
			this.btnTaoCSDL.UseVisualStyleBackColor = true;
			this.btnTaoCSDL.Click += new System.EventHandler(this.btnTaoCSDL_Click);
			// 
			// frmThongKeDatDat55
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(386, 261);
			this.Controls.Add(this.panel1);
			this.Name = "frmThongKeDatDat55";
			this.Text = "Thống kê đất đai (Phụ lục 15-TT55)";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


		private void btnTaoCSDL_Click(object sender, System.EventArgs e)
		{
		}



		/// <summary>
		/// Disposes the designer container only when disposing is true; base.Dispose handles the
		/// form's controls either way.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
