/*
 * Builds the list of filed registration applications for the current commune and opens it as a
 * spreadsheet. The constructor reads region names and table names through A.GlobalInfo, fills the
 * place-name list and restores the application-type radio button from the DaDangKy table. The
 * build button recreates DaDangKy from ChuSD, ThuaDat and DTSD, has CapNhatThongTinApDung number
 * pages and rows, then hands off to A.TaoDanhSachNop; the open button launches the resulting file.
 * The exchange button instead writes an XML Spreadsheet itself in Update_CapDoi and opens it.
 * Every query shares dbCommon, strSQL and myTable1, so each result must be read before the next
 * query runs.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using LIS.Components;

namespace LIS
{
	public class frmDanhSachNopDon : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared data helper: ConnectDB runs a query and leaves its result in oDataSet, and DoSQL
		/// runs a statement. Each ConnectDB call replaces oDataSet, so every caller reads Tables[0]
		/// straight after its own query.
		/// </summary>
		private LIS.Components.ProcessData dbCommon = new LIS.Components.ProcessData();
		/// <summary>
		/// Counts rows processed across CapNhatThongTinApDung and Update_CapDoi for the progress
		/// bar. It is never reset between runs, so the bar can wrap part way through a later run.
		/// </summary>
		private int iCountSoThua=0;

		//Khai bao cac cau lenh ket noi
		string strSQL=null;
			
		/// <summary>
		/// Source of the province, district, commune names and table names that the constructor
		/// reads once while the connection is open.
		/// </summary>
		private A.GlobalInfo  dbUsing= new  A.GlobalInfo();
		/// <summary>
		/// Commune value read in the constructor and printed in the "Tại" title row of the exchange
		/// spreadsheet.
		/// </summary>
		string strComNa="";
		string strMatinh="";
		string strTenHuyen="";
		string strTenXa="";

		/// <summary>
		/// Scratch table reused by CapNhatThongTinApDung and Update_CapDoi for whatever query ran
		/// last.
		/// </summary>
		DataTable myTable1=new DataTable();
		/// <summary>
		/// strUBBang, strThanhPhoBang and strThanhPhoBang_Drop are passed to fTaoDanhSachNopPhong;
		/// strHuyenBang and strTinhBang are printed in the exchange spreadsheet header.
		/// </summary>
		string strUBBang="";
		string strHuyenBang="";
		string strThanhPhoBang="";
		string strTinhBang="";
		string strThanhPhoBang_Drop="";
		/// <summary>
		/// Holds the text of the second column of the place name last selected in lvwDiaDanh.
		/// </summary>
		private string strLobGong=null;
		/// <summary>
		/// The single open instance handed out by JustOnly and cleared when the form closes.
		/// </summary>
		public static frmDanhSachNopDon fForm = null;
		private System.Windows.Forms.RadioButton optBienDong;
		private System.Windows.Forms.RadioButton optCapDoi;
		private System.Windows.Forms.RadioButton optCapMoi;
		private System.Windows.Forms.RadioButton optTatCa;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView lvwDiaDanh;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader ColumnHeader2;
		private LIS.Components.MyXPButton btnTaoThongTinNopDon;
		private System.Windows.Forms.Label lblTieuDe;
		private System.Windows.Forms.ProgressBar prbar;
		private LIS.Components.MyXPButton btnOpenDanhSach;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel2;
		private LIS.Components.MyXPButton btnCapDoi;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Loads the header label, the region values, the place-name list and the initial radio
		/// choice, in that order, before the user can act.
		/// </summary>
		public frmDanhSachNopDon()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The bar runs from 0 to 100 and each PerformStep adds 1, so one processed row moves
			// it one unit; the row loops reset it after 101 rows.
			prbar.Minimum = 0;
			prbar.Maximum = 100;
			prbar.Step = 1;
			// Every GlobalInfo getter below takes oConnect, so the connection is opened first and
			// closed only after the last read.
			dbCommon.OpenConnect();
			lblTieuDe.Text=dbUsing.getNameTinh(dbCommon.oConnect);
			strMatinh=dbUsing.getMaTinh(dbCommon.oConnect);
			strTinhBang=dbUsing.getBangTinh(dbCommon.oConnect);
			strHuyenBang=dbUsing.getBangHuyen(dbCommon.oConnect);
			strTenHuyen=dbUsing.getNameHuyen(dbCommon.oConnect);
			strTenXa=dbUsing.getNameXa(dbCommon.oConnect);
			strUBBang=dbUsing.getBangUB(dbCommon.oConnect);
			strThanhPhoBang=dbUsing.getBangThanhPho(dbCommon.oConnect);
			strThanhPhoBang_Drop=dbUsing.getNameThanhPho_Drop(dbCommon.oConnect);
			strComNa=dbUsing.getMaXa(dbCommon.oConnect);
			dbCommon.oConnect.Close();
			//Tìm kiếm địa danh trong địa bàn xã
			strSQL="Select DISTINCT Dia_DanhO from CHUSD Where ABS(DN) = 1 and Dia_DanhO <> \" \" and Dia_DanhO is not null order by Dia_DanhO   ";
			dbCommon.ConnectDB(strSQL);
			lvwDiaDanh.Items.Clear();
			A.clsCommon Class1=new A.clsCommon();
			// Fills the two-column list view from the first result table of the query above.
			Class1.fTaoColHienThilvwV2(lvwDiaDanh,dbCommon.oDataSet.Tables[0]);
			// Preselects the first place name so a selection exists before the user clicks; an
			// empty list stays unselected.
			if (lvwDiaDanh.Items.Count>0)
			{
				lvwDiaDanh.Items[0].Selected=true;
			} // End if (lvwDiaDanh.Items.Count>0)
			// Restores the type used by the last build. Setting Checked raises that button's
			// CheckedChanged, but the stored type then matches, so no warning appears; for "3"
			// nothing is set and the designer default optTatCa stays checked.
			string strType=getLoaiDon();
			if (strType=="2") optBienDong.Checked = true;
			if (strType=="1") optCapDoi.Checked = true;
			if (strType=="0") optCapMoi.Checked = true;
			//Can cu MaTinh kho hien thi nut btnCapDoi
			if (GlobalDefining.strMaTinh=="54")
			{
				btnCapDoi.Visible = true;
			}
		}// End of Constructor function
		//---------------------------------
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not during
			// finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}// End of function Dispose
		//---------------------------------
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.optBienDong = new System.Windows.Forms.RadioButton();
			this.optCapDoi = new System.Windows.Forms.RadioButton();
			this.optCapMoi = new System.Windows.Forms.RadioButton();
			this.optTatCa = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lvwDiaDanh = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.btnTaoThongTinNopDon = new LIS.Components.MyXPButton();
			this.lblTieuDe = new System.Windows.Forms.Label();
			this.prbar = new System.Windows.Forms.ProgressBar();
			this.btnOpenDanhSach = new LIS.Components.MyXPButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnCapDoi = new LIS.Components.MyXPButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			this.optBienDong.AutoSize = true;
			this.optBienDong.Location = new System.Drawing.Point(357, 79);
			this.optBienDong.Name = "optBienDong";
			this.optBienDong.Size = new System.Drawing.Size(95, 17);
			this.optBienDong.TabIndex = 514;
			this.optBienDong.Text = "Cấp biến động";
			this.optBienDong.UseVisualStyleBackColor = true;
			this.optBienDong.CheckedChanged += new System.EventHandler(this.optBienDong_CheckedChanged);
			this.optCapDoi.AutoSize = true;
			this.optCapDoi.Location = new System.Drawing.Point(289, 79);
			this.optCapDoi.Name = "optCapDoi";
			this.optCapDoi.Size = new System.Drawing.Size(62, 17);
			this.optCapDoi.TabIndex = 513;
			this.optCapDoi.Text = "Cấp đổi";
			this.optCapDoi.UseVisualStyleBackColor = true;
			this.optCapDoi.CheckedChanged += new System.EventHandler(this.optCapDoi_CheckedChanged);
			this.optCapMoi.AutoSize = true;
			this.optCapMoi.Location = new System.Drawing.Point(209, 79);
			this.optCapMoi.Name = "optCapMoi";
			this.optCapMoi.Size = new System.Drawing.Size(63, 17);
			this.optCapMoi.TabIndex = 512;
			this.optCapMoi.Text = "Cấp mới";
			this.optCapMoi.UseVisualStyleBackColor = true;
			this.optCapMoi.CheckedChanged += new System.EventHandler(this.optCapMoi_CheckedChanged);
			this.optTatCa.AutoSize = true;
			this.optTatCa.Checked = true;
			this.optTatCa.Location = new System.Drawing.Point(289, 128);
			this.optTatCa.Name = "optTatCa";
			this.optTatCa.Size = new System.Drawing.Size(56, 17);
			this.optTatCa.TabIndex = 511;
			this.optTatCa.TabStop = true;
			this.optTatCa.Text = "Tất cả";
			this.optTatCa.UseVisualStyleBackColor = true;
			this.optTatCa.CheckedChanged += new System.EventHandler(this.optTatCa_CheckedChanged);
			this.panel1.BackColor = System.Drawing.Color.SteelBlue;
			this.panel1.Location = new System.Drawing.Point(-2, 49);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(494, 8);
			this.panel1.TabIndex = 510;
			this.groupBox1.Controls.Add(this.lvwDiaDanh);
			this.groupBox1.Location = new System.Drawing.Point(1, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(168, 267);
			this.groupBox1.TabIndex = 509;
			this.groupBox1.TabStop = false;
			this.lvwDiaDanh.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.ColumnHeader2});
			this.lvwDiaDanh.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvwDiaDanh.FullRowSelect = true;
			this.lvwDiaDanh.GridLines = true;
			this.lvwDiaDanh.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvwDiaDanh.HideSelection = false;
			this.lvwDiaDanh.HoverSelection = true;
			this.lvwDiaDanh.Location = new System.Drawing.Point(7, 14);
			this.lvwDiaDanh.MultiSelect = false;
			this.lvwDiaDanh.Name = "lvwDiaDanh";
			this.lvwDiaDanh.Size = new System.Drawing.Size(155, 245);
			this.lvwDiaDanh.TabIndex = 479;
			this.lvwDiaDanh.UseCompatibleStateImageBehavior = false;
			this.lvwDiaDanh.View = System.Windows.Forms.View.Details;
			this.lvwDiaDanh.SelectedIndexChanged += new System.EventHandler(this.lvwDiaDanh_SelectedIndexChanged);
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = 38;
			this.ColumnHeader2.Text = "";
			this.ColumnHeader2.Width = 108;
			this.btnTaoThongTinNopDon.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnTaoThongTinNopDon.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
			this.btnTaoThongTinNopDon.BtnStyle = LIS.Components.emunType.XPStyle.Default;
			this.btnTaoThongTinNopDon.Location = new System.Drawing.Point(214, 191);
			this.btnTaoThongTinNopDon.Name = "btnTaoThongTinNopDon";
			this.btnTaoThongTinNopDon.Size = new System.Drawing.Size(236, 26);
			this.btnTaoThongTinNopDon.TabIndex = 508;
			this.btnTaoThongTinNopDon.Text = "Tạo danh sách đã nộp đơn đăng ký";
			this.btnTaoThongTinNopDon.UseVisualStyleBackColor = true;
			this.btnTaoThongTinNopDon.Click += new System.EventHandler(this.btnTaoThongTinNopDon_Click);
			this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblTieuDe.Location = new System.Drawing.Point(1, -1);
			this.lblTieuDe.Name = "lblTieuDe";
			this.lblTieuDe.Size = new System.Drawing.Size(476, 47);
			this.lblTieuDe.TabIndex = 507;
			this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.prbar.Location = new System.Drawing.Point(-2, 315);
			this.prbar.Name = "prbar";
			this.prbar.Size = new System.Drawing.Size(494, 11);
			this.prbar.Step = 1;
			this.prbar.TabIndex = 515;
			this.btnOpenDanhSach.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnOpenDanhSach.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
			this.btnOpenDanhSach.BtnStyle = LIS.Components.emunType.XPStyle.Default;
			this.btnOpenDanhSach.Location = new System.Drawing.Point(188, 272);
			this.btnOpenDanhSach.Name = "btnOpenDanhSach";
			this.btnOpenDanhSach.Size = new System.Drawing.Size(284, 26);
			this.btnOpenDanhSach.TabIndex = 520;
			this.btnOpenDanhSach.Text = "Mở danh sách nộp đơn";
			this.btnOpenDanhSach.UseVisualStyleBackColor = true;
			this.btnOpenDanhSach.Click += new System.EventHandler(this.btnOpenDanhSach_Click);
			this.panel6.BackColor = System.Drawing.Color.SteelBlue;
			this.panel6.Location = new System.Drawing.Point(493, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(3, 329);
			this.panel6.TabIndex = 608;
			this.panel2.BackColor = System.Drawing.Color.SteelBlue;
			this.panel2.Location = new System.Drawing.Point(0, 321);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(494, 8);
			this.panel2.TabIndex = 609;
			this.btnCapDoi.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnCapDoi.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
			this.btnCapDoi.BtnStyle = LIS.Components.emunType.XPStyle.Default;
			this.btnCapDoi.Location = new System.Drawing.Point(169, 229);
			this.btnCapDoi.Name = "btnCapDoi";
			this.btnCapDoi.Size = new System.Drawing.Size(324, 26);
			this.btnCapDoi.TabIndex = 610;
			this.btnCapDoi.Text = "Tạo danh sách đã nộp đơn đăng ký cấp đổi có thông tin thửa cũ";
			this.btnCapDoi.UseVisualStyleBackColor = true;
			this.btnCapDoi.Visible = false;
			this.btnCapDoi.Click += new System.EventHandler(this.btnCapDoi_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(495, 329);
			this.Controls.Add(this.btnCapDoi);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.btnOpenDanhSach);
			this.Controls.Add(this.prbar);
			this.Controls.Add(this.optBienDong);
			this.Controls.Add(this.optCapDoi);
			this.Controls.Add(this.optCapMoi);
			this.Controls.Add(this.optTatCa);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnTaoThongTinNopDon);
			this.Controls.Add(this.lblTieuDe);
			this.MaximizeBox = false;
			this.Name = "frmDanhSachNopDon";
			this.Text = "Danh sách nộp đơn";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDanhSachNopDon_Closing);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		//---------------------------------
		public static frmDanhSachNopDon JustOnly()
		{
			// Lazily creates the form, so every caller that goes through JustOnly shares one
			// instance until it is closed.
			if (fForm == null)
				fForm = new frmDanhSachNopDon();
			return fForm;
		}
		//----------------------------------
		private void frmDanhSachNopDon_Closing(object sender, FormClosingEventArgs e)
		{
			// Clearing the instance lets the next JustOnly call build a fresh form, which reloads
			// the place names and the stored type.
			fForm = null;
		}// End of function frmDanhSachNopDon_Closing
		//----------------------------------
		private string getType()
		{
			// Maps the checked radio button to a type code: cấp mới 0, cấp đổi 1, biến động 2, and
			// 3 when "Tất cả" is checked. The buttons are exclusive, so at most one assignment
			// applies.
			string strLoaiDon ="3";
			if (optBienDong.Checked) strLoaiDon = "2";
			if (optCapMoi.Checked) strLoaiDon = "0";
			if (optCapDoi.Checked) strLoaiDon = "1";
			return strLoaiDon;
		}// End of function getType
		//----------------------------------
		private string getLoaiDon()
		{
			// Defaults to "3" when DaDangKy yields no table, no rows, or an empty value.
			string strThuTuLoaiDon="3" ;//Mac dinh chon 3
			// CapNhatThongTinApDung writes the same ThuTuLoaiDon into every row, so DISTINCT is
			// expected to return one value; only the first row is read.
			strSQL=" Select DISTINCT ThuTuLoaiDon from DaDangKy";
			dbCommon.ConnectDB(strSQL);
			if (dbCommon.oDataSet.Tables.Count > 0)
			{
				if (dbCommon.oDataSet.Tables[0].Rows.Count > 0)
				{
					if (dbCommon.oDataSet.Tables[0].Rows[0]["ThuTuLoaiDon"].ToString() != string.Empty)
					{
						strThuTuLoaiDon = dbCommon.oDataSet.Tables[0].Rows[0]["ThuTuLoaiDon"].ToString();
					}
				} // End if (dbCommon.oDataSet.Tables[0].Rows.Count > 0)
			} // End if (odataset.Tables.Count > 0)
			return strThuTuLoaiDon;
		} // End of function getLoaiDon
		
		//----------------------------------
		private void btnTaoThongTinNopDon_Click(object sender, System.EventArgs e)
		{
			// Shows the bar for the whole build; it is hidden again after the output is written.
			prbar.Visible=true;		
			//Bước 1: Tạo các cột thuococds tổ, số thử tự trang, số thứ tự trong trang
			//Tao DaDangKy
			dbCommon.ConnectDB("Drop table DaDangKy");
			// One row per parcel of each owner whose DN is 1 or -1, joined to DTSD for the
			// user-type abbreviation. NguonGoc takes the full origin when LoaiDon is 0 and the
			// short form otherwise, fixed at this point. Trang and ThuTu start at 0 and
			// ThuTuLoaiDon at 3, and the codeten columns are carried along for sorting later.
			strSQL =" Select *  into DaDangKy  " ;
			strSQL+=" From (" ; 
			strSQL+=" SELECT SH_BD As ToBanDo, Ma_Thua AS ThuaSo, LoaiDon, Dien_Tich AS DienTich, DienTichTho,IIF (LoaiDon = 0, NguonGoc, NguonGocTat) As NguonGoc,  " ;
			strSQL+=" Ma_MDSD AS MDSuDung,TENTC,Ho_CSD As Ho, Ten_CSD As Ten, Dia_DanhO as DiaDanh,Dia_Chi As DiaChi, VietTat As DTSuDung,  0 as Trang,0 as ThuTu,3 as ThuTuLoaiDon, a.Ma_Xa, " ;
			strSQL+=" codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 " ;
			strSQL+=" FROM ChuSD AS a, ThuaDat AS b, DTSD c " ;
			strSQL+=" WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 "; 
			strSQL+=" and a.Ma_DTSD = c.Ma_DTSD ";
			strSQL+=" ORDER BY SH_BD, Ma_Thua )";

			// DaDangKy has to exist before CapNhatThongTinApDung runs, because that method updates
			// the table in place.
			dbCommon.ConnectDB(strSQL);
			//Buoc 2: Danh dau thua co doi tuong su dung dat la GDC(Dai chi bang so nha+ duong pho+to+thuado)
			//Thuoc hanh dinh theo to hoac cau
			CapNhatThongTinApDung();
			//Ghi ds
			string strMaXaTemp = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
			// The output folder is named after the commune code under the startup path;
			// btnOpenDanhSach_Click looks for the finished list in this folder.
			if (!Directory.Exists(strMaXaTemp))
			{
				Directory.CreateDirectory(strMaXaTemp);
			} // End if (! Directory.Exists(strMaXaTemp))
			// Runs only after paging is written into DaDangKy, so the page and order numbers are
			// in place when the list is produced.
			TaoDanhSachDangKy();	
			prbar.Value=0;
			prbar.Visible=false;
			DialogResult iRet = MessageBox.Show("Đã tạo xong danh sách đã nộp đơn đăng ký !" , GlobalDefining.messCaption);
		}// End of function btnTaoThongTinNopDon_Click
        //---------------------------------
		private void lvwDiaDanh_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Thuc hien viec clear du lieu tren form
			if (lvwDiaDanh.SelectedItems.Count > 0)
			{
				// MultiSelect is off, so the first selected index is the only one; SubItems[1] is
				// the second column of the row.
				strLobGong = lvwDiaDanh.Items[lvwDiaDanh.SelectedIndices[0]].SubItems[1].Text;
			} // End if (this.lvwDiaDanh.SelectedItems.Count > 0)
		} // End of function lvwDiaDanh_SelectedIndexChanged
		//----------------------------------
		private void CapNhatThongTinApDung()
		{
			// i indexes place names, j is the line position on the current page, k the page
			// number, m the running order number and iMax the lines allowed per page.
			int i,j,k,m,iMax;
			
			int iInt=0;
			// A null commune code becomes empty, and single quotes are doubled so the value fits
			// inside the quoted SQL literals below.
			string strMaXaSQL = (GlobalDefining.strMaXa ?? "").Replace("'","''");
			// For "all", LoaiDon is also overwritten with 3 in DaDangKy, so the per-type filter
			// further down is skipped. For a single type only ThuTuLoaiDon is stamped and each row
			// keeps its real LoaiDon. NguonGoc was already chosen from the original LoaiDon when
			// the table was built.
			if (getType() == "3" ) 
			{
				strSQL="Update DaDangKy set ThuTuLoaiDon = " + getType() + ", LoaiDon = " + getType() ;
				dbCommon.DoSQL(strSQL);
			} // End if (getType() == "3" ) 
			else
			{
				strSQL="Update DaDangKy set ThuTuLoaiDon = " + getType() ;
				dbCommon.DoSQL(strSQL);
			} // End if (getType() == "3" ) 
			
			//Tìm địa danh
			strSQL =" Select DISTINCT TEN_DD From Dia_Danh  Where ";
			strSQL = strSQL + "  ma_Xa = '" + strMaXaSQL  + "'";

			dbCommon.ConnectDB(strSQL);
			// The non-GDC pass below also sits inside this check, so it runs only when the
			// place-name query returned a table.
			if (dbCommon.oDataSet.Tables.Count > 0) 
			{ 

				// Names are copied into an array, trimmed, because myTable1 and oDataSet are
				// replaced by the per-place queries in the loop.
				myTable1 = dbCommon.oDataSet.Tables[0];
				iInt = myTable1.Rows.Count;
				string[] as_Dd = new string[iInt];
				i=0;
				foreach(DataRow oRows in myTable1.Rows)
				{
					as_Dd[i]=oRows["Ten_DD"].ToString().Trim();
					i++; 
				} // End foreach(DataRow oRows in myTable1.Rows)
				myTable1.Dispose();

				//Tìm trong địa danh đã chọn
				for(i=0;i<iInt;i++)
				{
					// GDC rows of this commune at one place name, limited to the selected type
					// unless it is "3", in the codeten order and then by map sheet and parcel.
					strSQL="Select * From DaDangKy ";
					strSQL = strSQL + " Where  Ma_Xa = '" + strMaXaSQL  + "' "; //Chọn đúng xã đang làm việc
					// Quotes in the place name are doubled for the same reason as the commune
					// code.
					strSQL = strSQL + " and DiaDanh = '" + as_Dd[i].Replace("'","''")  + "'"; 
					if (getType() != "3") strSQL = strSQL + " and LoaiDon = " + getType() ; 
					strSQL += " and DTSuDung = 'GDC' "; //Nguoi cu trú
					strSQL += " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, ToBanDo, ThuaSo ";
					dbCommon.ConnectDB(strSQL);
					if (dbCommon.oDataSet.Tables.Count > 0) 
					{ 
						myTable1 = dbCommon.oDataSet.Tables[0];

						// The starting offset sets how many rows fit on the first page. With j=4
						// and iMax=24, rows 1 to 20 reach j=5..24 on page 1; row 21 gives j=25,
						// resets j to 0 and opens page 2, which then holds rows 21 to 45.
						if (as_Dd[i]=="Xâm canh" || as_Dd[i]=="Xâm canh" || as_Dd[i]=="Xâm canh") 
						{
							j=2;
						}
						else
						{
							j=4;
						} // End if (as_Dd[i]=="Xam canh")
						// Page and order number restart for every place name, so ThuTu counts from
						// 1 within each place.
						k=1;
						m=0;
						foreach(DataRow oRows in myTable1.Rows)
						{
							j+=1;
							m+=1;
							//Chia trang (trang bang so line) 
							if (as_Dd[i]=="Xâm canh" || as_Dd[i]=="Xâm canh" || as_Dd[i]=="Xâm canh")
							{
								iMax=15;
							}
							else
							{
								iMax=24;
							} // End if (as_Dd[i]=="Xam canh")
							if (j > iMax) 
							{
								j=0;
								k+=1;
							} // End if (j > iMax)
							// The row is located by map sheet, parcel and commune, with sheet and
							// parcel inserted unquoted as numbers. Every DaDangKy row with that
							// sheet and parcel in the commune receives these values, including
							// rows of other owners.
							strSQL="Update DaDangKy set Trang = " + k + " , ThuTu = " + m ;
							strSQL=strSQL + "   Where  ToBanDo = " + oRows["ToBanDo"].ToString() + "  and ThuaSo = " + oRows["ThuaSo"].ToString() + " and Ma_Xa = '" + strMaXaSQL  + "'";
							bool bMk=dbCommon.DoSQL(strSQL);
							// Worked cycle: on the 101st row the counter reaches 101, is reset to
							// 0, the bar drops to 0 and PerformStep moves it to 1.
							iCountSoThua+=1;
							if (iCountSoThua>100)
							{
								iCountSoThua=0;
								prbar.Value=0; 
							} // End if (iCountSoThua>100)
							prbar.PerformStep();
						} // End foreach(DataRow oRows in myTable1.Rows)
					} // End if(dbCommon.oDataSet.Tables.Count > 0)		
				} // End for(i=0;i<iInt;i++)
				// All remaining non-GDC rows of the commune, whatever their place name or type,
				// are paged as one group in the same sort order.
				strSQL="Select * From DaDangKy ";
				strSQL = strSQL + " Where  Ma_Xa = '" + strMaXaSQL  + "' "; //Chọn đúng xã đang làm việc
				strSQL += " and DTSuDung <> 'GDC' "; //Nguoi cu trú
				strSQL += " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, ToBanDo, ThuaSo ";
				dbCommon.ConnectDB(strSQL);

				if (dbCommon.oDataSet.Tables.Count > 0) 
				{ 
					myTable1 = dbCommon.oDataSet.Tables[0];
					// Numbering starts over here, so ThuTu for non-GDC rows begins again at 1
					// alongside the GDC numbering.
					j=2;
					k=1;
					m=0;
					foreach(DataRow oRows in myTable1.Rows)
					{
						j+=1;
						m+=1;
						//Chia trang (trang bang so line) 
						if (getType() == "0")
						{
							iMax=15;
						}
						else
						{
							iMax=15;
						} // End if (getType() == "0")
						if (j > iMax) 
						{
							j=0;
							k+=1;
						} // End if (j > iMax)
						// Same lookup by sheet, parcel and commune as in the GDC pass.
						strSQL="Update DaDangKy set Trang = " + k + " , ThuTu = " + m ;
						strSQL=strSQL + "   Where  ToBanDo = " + oRows["ToBanDo"].ToString() + "  and ThuaSo = " + oRows["ThuaSo"].ToString() + " and Ma_Xa = '" + strMaXaSQL  + "'";
						bool bMk=dbCommon.DoSQL(strSQL);
						i=i+1;
						iCountSoThua+=1;
						if (iCountSoThua>100)
						{
							iCountSoThua=0;
							prbar.Value=0; 
						} // End if (iCountSoThua>100)
						prbar.PerformStep();
					} // for
				}
			} // End if(dbCommon.oDataSet.Tables.Count > 0)		
		}// End of function CapNhatThongTinApDung
		//---------------------------------------------
		private void optCapMoi_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only warns when the stored build type differs from the chosen one; the selection is
			// kept and nothing is rebuilt.
			if (optCapMoi.Checked)
			{
				if (getLoaiDon() != "0")
				{
					MessageBox.Show("Vui lòng tạo thông tin nộp đơn đăng ký cấp mới giấy chứng nhận trước khi mở danh sách !" , GlobalDefining.messCaption);
				} // End if (getLoaiDon() != "0")
			} // End if (optCapMoi.Checked)
		}// End of function optCapMoi_CheckedChanged
		//----------------------------------
		private void optCapDoi_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same check against type 1.
			if (optCapDoi.Checked)
			{
				if (getLoaiDon() != "1")
				{
					MessageBox.Show("Vui lòng tạo thông tin nộp đơn đăng ký cấp lại, cấp đổi giấy chứng nhận trước khi mở danh sách !" , GlobalDefining.messCaption);
				} // End if (getLoaiDon() != "1")
			} // End if (optCapDoi.Checked)
		}// End of function optCapDoi_CheckedChanged
		//----------------------------------
		private void optBienDong_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same check against type 2.
			if (optBienDong.Checked)
			{
				if (getLoaiDon() != "2")
				{
					MessageBox.Show("Vui lòng tạo thông tin nộp đơn đăng ký cấp biến động giấy chứng nhận trước khi mở danh sách !" , GlobalDefining.messCaption);
				} // End if (getLoaiDon() != "2")
			} // End if (optBienDong.Checked)
		}// End of function optBienDong_CheckedChanged
		//-------------------------------
		private void optTatCa_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same check against "3", the code for all types.
			if (optTatCa.Checked)
			{
				if (getLoaiDon() != "3")
				{
					DialogResult iRet = MessageBox.Show("Vui lòng tạo thông tin nộp đơn đăng ký cấp giấy chứng nhận trước khi mở danh sách !" , GlobalDefining.messCaption);
				} // End if (getLoaiDon() != "3")
			} // End if (optTatCa.Checked)
		}// End of function optTatCa_CheckedChanged
		//----------------------------------
		private void TaoDanhSachDangKy()
		{
			// Moves the bar to the middle before the writer runs; fTaoDanhSachNopPhong gets the
			// bar itself and may move it further.
			prbar.Value=50;
			A.TaoDanhSachNop TaoDSNop=new A.TaoDanhSachNop();
			// The type passed is the current radio choice, which is the one CapNhatThongTinApDung
			// just stamped into DaDangKy.
			TaoDSNop.fTaoDanhSachNopPhong(prbar,strUBBang,strThanhPhoBang,strThanhPhoBang_Drop,getType());
			prbar.Value=0;
		} // End of function TaoDanhSachDangKy
		//-----------------------------
		private void btnOpenDanhSach_Click(object sender, System.EventArgs e)
		{
			// The list file is named by the commune code followed by "DSNopDonDK.xls" inside the
			// commune folder.
			FileInfo f = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa  + "\\" + GlobalDefining.strMaXa + "DSNopDonDK.xls");
			if ( f.Exists)
			{ 
				// Process.Start on a file path opens it with the program associated with its
				// extension.
				Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "DSNopDonDK.xls"); 
			}
			else
			{
				MessageBox.Show("Vui lòng tạo danh sách nộp đơn đăng ký !" , GlobalDefining.messCaption);
			}
		}//End of function btnOpenDanhSach_Click
		//--------------------------
		private void btnCapDoi_Click(object sender, System.EventArgs e)
		{
			// StreamWriter does not create missing folders, so the commune folder is made before
			// Update_CapDoi writes into it.
			string strMaXaTemp = Application.StartupPath + "\\" + GlobalDefining.strMaXa ;
			if (!Directory.Exists(strMaXaTemp))
			{
				DirectoryInfo di = Directory.CreateDirectory(strMaXaTemp);
			} // End if (! Directory.Exists(strMaXaTemp))
			// Update_CapDoi shows its own completion message before the file is opened below.
			prbar.Visible=true;		
			//Tao file excel			
			Update_CapDoi();
			prbar.Value=0;
			prbar.Visible=false;
			// Must match the name Update_CapDoi writes, or the existence check below fails and the
			// user is asked to build the list again.
			string strFileXSL = GlobalDefining.strMaXa + "DSCapDoi5.xls";
			FileInfo f = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + strFileXSL);
			if (f.Exists)
			{ 
				Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + strFileXSL); 
			} // End if 
			else
			{
				MessageBox.Show("Vui lòng tạo danh sách đăng ký cấp đổi, cấp lại !", GlobalDefining.messCaption);
			}
		}// End of function btnCapDoi_Click
		//------------------------
		private void Update_CapDoi()
		{
			// Dia chi xu ly file XML
			int iMax=0,i=0;

			//Trường hợp đổi giấy mới theo thửa
			string strFileXSL = GlobalDefining.strMaXa + "DSCapDoi5.xls";

			string strFile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + strFileXSL;
			// StreamWriter with only a path creates or overwrites the file and writes UTF-8, which
			// matches the XML declaration that names no encoding.
			StreamWriter objStreamWriter = new StreamWriter(strFile);
			//Phần mở đầu
			objStreamWriter.WriteLine("<?xml version='1.0'?> ");
			// The mso-application instruction makes the XML Spreadsheet open in Excel even though
			// the file carries an .xls extension.
			objStreamWriter.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
			objStreamWriter.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
			objStreamWriter.WriteLine("  xmlns:o='urn:schemas-microsoft-com:office:office'");
			objStreamWriter.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel'");
			objStreamWriter.WriteLine("  xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
			objStreamWriter.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'> ");
			// Fixed document properties written verbatim; none of them depend on the data.
			objStreamWriter.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
			objStreamWriter.WriteLine(" <Author>UserA</Author> ");
			objStreamWriter.WriteLine(" <LastAuthor>UserB</LastAuthor> ");
			objStreamWriter.WriteLine(" <LastPrinted>2012-04-10T07:33:38Z</LastPrinted> ");
			objStreamWriter.WriteLine(" <Created>2006-09-16T00:32:45Z</Created> ");
			objStreamWriter.WriteLine(" <LastSaved>2012-04-10T07:34:39Z</LastSaved> ");
			objStreamWriter.WriteLine(" <Company>Example Company</Company> ");
			objStreamWriter.WriteLine(" <Version>12.00</Version> ");
			objStreamWriter.WriteLine(" </DocumentProperties>");
			// Window size and position for the workbook; ProtectStructure True locks sheet
			// insertion and deletion.
			objStreamWriter.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
			objStreamWriter.WriteLine(" <WindowHeight>8850</WindowHeight> ");
			objStreamWriter.WriteLine(" <WindowWidth>11355</WindowWidth> ");
			objStreamWriter.WriteLine(" <WindowTopX>480</WindowTopX> ");
			objStreamWriter.WriteLine(" <WindowTopY>60</WindowTopY> ");
			objStreamWriter.WriteLine(" <ProtectStructure>True</ProtectStructure> ");
			objStreamWriter.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
			objStreamWriter.WriteLine(" </ExcelWorkbook> ");
			//Cac style mo ta hinh dang, font chu
			objStreamWriter.WriteLine(" <Styles>");
			objStreamWriter.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
			objStreamWriter.WriteLine(" <NumberFormat ss:Format='Fixed'/>");
			objStreamWriter.WriteLine(" </Style>");
			// Centred bold style with borders on all sides; m38044096 is used by the merged-down
			// address header cell.
			objStreamWriter.WriteLine(" <Style ss:ID='m38044096'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			// This style leaves the colour of its bottom border unset; m38044196 is used by the
			// merged-down name header cell.
			objStreamWriter.WriteLine(" <Style ss:ID='m38044196'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='m38043912'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='m38043932'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='m38043952'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='m24576100'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			// s62 to s75 format the header block: s62 for the committee line, s65 and s69 for the
			// national motto lines, s75 for the document-number line.
			objStreamWriter.WriteLine(" <Style ss:ID='s62'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/>");
			objStreamWriter.WriteLine(" <Borders/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/>");
			objStreamWriter.WriteLine(" <Protection ss:Protected='0'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s65'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			// s66, s71 and s72 are applied to empty filler cells beside the header text.
			objStreamWriter.WriteLine(" <Style ss:ID='s66'>");
			objStreamWriter.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s67'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/>");
			objStreamWriter.WriteLine(" <Borders/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s69'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1' ss:Underline='Single'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s71'>");
			objStreamWriter.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s72'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/>");
			objStreamWriter.WriteLine(" <Borders/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1' ss:Underline='Single'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s74'>");
			objStreamWriter.WriteLine(" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
			objStreamWriter.WriteLine(" <Borders/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s75'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s77'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s78'>");
			objStreamWriter.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			// s81 is the row style of the commune row and of the per-page spacer and page-number
			// rows.
			objStreamWriter.WriteLine(" <Style ss:ID='s81'>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Arial'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s83'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			// s85 formats the empty merged spacer cell at the top of each page.
			objStreamWriter.WriteLine(" <Style ss:ID='s85'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
			objStreamWriter.WriteLine(" </Style>");
			// s87 right-aligns the "Trang số" page label above each header.
			objStreamWriter.WriteLine(" <Style ss:ID='s87'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Top'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
			objStreamWriter.WriteLine(" </Style>");
			// s95, s153, s154 and s165 to s168 are data-row styles with a dotted bottom border and
			// solid side borders, so rows look ruled within the page frame.
			objStreamWriter.WriteLine(" <Style ss:ID='s95'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
			objStreamWriter.WriteLine(" <NumberFormat/>");
			objStreamWriter.WriteLine(" </Style>");
			// s107, s108 and s109 are defined but not referenced by the cells written below.
			objStreamWriter.WriteLine(" <Style ss:ID='s107'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" <NumberFormat/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s108'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" <NumberFormat ss:Format='0.0'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s109'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" <NumberFormat ss:Format='0.0'/>");
			objStreamWriter.WriteLine(" </Style>");
			// s139 underlines the province line in the header block.
			objStreamWriter.WriteLine(" <Style ss:ID='s139'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/>");
			objStreamWriter.WriteLine(" <Borders/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' ss:Underline='Single'/>");
			objStreamWriter.WriteLine(" </Style>");
			// s145 centres the commune row under the title.
			objStreamWriter.WriteLine(" <Style ss:ID='s145'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s146'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Italic='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s153'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
			objStreamWriter.WriteLine(" <NumberFormat/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s154'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
			objStreamWriter.WriteLine(" <NumberFormat/>");
			objStreamWriter.WriteLine(" </Style>");
			// s165 shows whole numbers (format 0); s167 and s168 show one decimal place (format
			// 0.0).
			objStreamWriter.WriteLine(" <Style ss:ID='s165'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
			objStreamWriter.WriteLine(" <NumberFormat ss:Format='0'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s166'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
			objStreamWriter.WriteLine(" <NumberFormat/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s167'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
			objStreamWriter.WriteLine(" <NumberFormat ss:Format='0.0'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s168'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
			objStreamWriter.WriteLine(" <NumberFormat ss:Format='0.0'/>");
			objStreamWriter.WriteLine(" </Style>");
			// s175 to s177 draw only a top border; they close each page's table under the blank
			// row.
			objStreamWriter.WriteLine(" <Style ss:ID='s175'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s176'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" <NumberFormat/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s177'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" <NumberFormat ss:Format='0.0'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s178'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Top'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
			objStreamWriter.WriteLine(" </Style>");
			// s179 to s188 style the two header rows; the left, top and bottom border mix joins
			// the two rows into one header block.
			objStreamWriter.WriteLine(" <Style ss:ID='s179'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s181'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s182'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s183'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s184'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			// s186 has only left and bottom borders and closes the lower half of header cells
			// whose upper half uses s181 or s182.
			objStreamWriter.WriteLine(" <Style ss:ID='s186'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s187'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" <NumberFormat/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" <Style ss:ID='s188'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
			objStreamWriter.WriteLine(" <Borders>");
			objStreamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
			objStreamWriter.WriteLine(" ss:Color='#000000'/>");
			objStreamWriter.WriteLine(" </Borders>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			// s189 is the large bold title style.
			objStreamWriter.WriteLine(" <Style ss:ID='s189'>");
			objStreamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
			objStreamWriter.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/>");
			objStreamWriter.WriteLine(" </Style>");
			objStreamWriter.WriteLine(" </Styles>");
			//Dau bang excel
			string strTieUde="Các trường hợp cấp đổi, cấp lại Giấy chứng nhận quyền sử dụng đất,";
			// ExpandedColumnCount must be at least the widest row; rows here use 16 columns,
			// within the declared 18.
			objStreamWriter.WriteLine(" <Worksheet ss:Name='DSCapDoi'>");
			objStreamWriter.WriteLine(" <Table ss:ExpandedColumnCount='18' ss:ExpandedRowCount='9999999' x:FullColumns='1'");
			objStreamWriter.WriteLine("  x:FullRows='1' ss:DefaultRowHeight='15'>");
			// Column widths in points: columns 1 to 6 are set one by one, Span='1' on the seventh
			// covers columns 7 and 8, so the next entry sets ss:Index='9' explicitly.
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.75'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='80'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='29.25'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='88.75'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.5'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.25'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='32' ss:Span='1'/>");
			objStreamWriter.WriteLine(" <Column ss:Index='9' ss:AutoFitWidth='0' ss:Width='50.5'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='31.25'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.5'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='32.5'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='46.5'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='45.5'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.5'/>");
			objStreamWriter.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='46.5'/>");
			objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.25'>");
			// Four merged cells for the district line plus seven for the national motto, followed
			// by three filler cells.
			objStreamWriter.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s62'><Data ss:Type='String'>ỦY BAN NHÂN DÂN " + strHuyenBang.ToUpper()  +  "</Data></Cell>");
			objStreamWriter.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s65'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s66'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s66'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s66'/>");
			objStreamWriter.WriteLine(" </Row>");
			objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.25'>");
			objStreamWriter.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s139'><Data ss:Type='String'>                " + strTinhBang.ToUpper()    +  "              </Data></Cell>");
			objStreamWriter.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s69'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s71'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s71'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s71'/>");
			objStreamWriter.WriteLine(" </Row>");
			objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.25'>");
			// Fixed document-number line whose number is left blank for filling in by hand.
			objStreamWriter.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s75'><Data ss:Type='String'>                   Số:              /DSTB-</Data></Cell>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s72'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s72'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s74'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s69'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s69'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s69'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s69'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s71'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s71'/>");
			objStreamWriter.WriteLine(" <Cell ss:StyleID='s71'/>");
			objStreamWriter.WriteLine(" </Row>");
			objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
			// MergeAcross='15' makes each title line span all 16 data columns.
			objStreamWriter.WriteLine(" <Cell ss:MergeAcross='15' ss:StyleID='s189'><Data ss:Type='String'>DANH SÁCH NỘP ĐƠN ĐĂNG KÝ</Data></Cell>");
			objStreamWriter.WriteLine(" </Row>");
			objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
			// strTieUde is the first half of the title; the row after it carries the second half.
			objStreamWriter.WriteLine(" <Cell ss:MergeAcross='15' ss:StyleID='s83'><Data ss:Type='String'>" + strTieUde + "</Data></Cell>");
			objStreamWriter.WriteLine(" </Row>");
			objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.75'>");
			objStreamWriter.WriteLine(" <Cell ss:MergeAcross='15' ss:StyleID='s83'><Data ss:Type='String'>quyền sở hữu nhà ở và tài sản khác gắn liền với đất</Data></Cell>");
			objStreamWriter.WriteLine(" </Row>");
			objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0875' ss:StyleID='s81'>");
			// The commune value read in the constructor completes the "Tại" line.
			objStreamWriter.WriteLine(" <Cell ss:MergeAcross='15' ss:StyleID='s145'><Data ss:Type='String'>Tại " + strComNa + "</Data></Cell>");
			objStreamWriter.WriteLine(" </Row>");
			// i counts owner changes; the printed sequence number comes from i1 instead.
			i=0;
			// Access concatenates surname and given name with two spaces into HoTen; the old
			// sheet, parcel, use and area columns feed the right-hand half of each row.
			strSQL="SELECT a.Ma_CSD, b.ThuTuDSCDDKCG, b.TrangCDDKCG, a.TENTC, " ;
			strSQL += " Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, NAM_SINH, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, " ; 
			strSQL += " b.SH_BD, b.Dien_Tich, b.DienTichTho, b.Ma_Thua, c.MDSuDung, b.NguonGoc, b.NguonGocTat, b.ThoiDiemSuDungDat, a.Ma_Xa " ;
			strSQL += " ,SoNha,SoPhatHanhGCN, SoGCN, LoaiDon, ToCu, ThuaCu,MDSDCu, DienTichCu " ;
			strSQL += "  FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c " ;
			// Only the current commune's exchange applications (LoaiDon = 1) are listed, ordered
			// by map sheet and parcel.
			strSQL += " WHERE a.Ma_CSD=b.Ma_CSD AND b.MA_MDSD=c.MDSuDung AND Abs(DN)=1 AND LoaiDon = 1 " ;
			// Owner and parcel must belong to the same commune, and the single ? placeholder takes
			// the commune code passed to A.XmlExcel.Bang below.
			strSQL += " and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? " ;
			strSQL += " order by SH_BD,Ma_Thua " ;
			// A new DataSet discards earlier results, so only the exchange query's table is in it.
			dbCommon.oDataSet = new DataSet();
			dbCommon.oDataSet.Tables.Add(A.XmlExcel.Bang(strSQL, GlobalDefining.strMaXa));
			if (dbCommon.oDataSet.Tables.Count > 0) 
			{
				myTable1 =dbCommon.oDataSet.Tables[0];
				iMax=myTable1.Rows.Count;
				string strDdGphep="";
				string strGP="";
				string strChuGoc="";
				// The first page holds 16 rows and every later page 24; j1 is the row position on
				// the page, starting at 1, and i1 the zero-based row index.
				int iPageThua=24;
				int iPageThua1=16;
				int j1=1;
				int page=1;
				string strDD="";
				bool bClick=true;
				int i1=0;
				foreach(DataRow oRows in myTable1.Rows)
				{	
					// j1 equals 1 on the first row of every page, so each page repeats the spacer,
					// page number and two header rows.
					if (j1==1) 
					{
						objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.1875' ss:StyleID='s81'>");
						objStreamWriter.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s85'/>");
						objStreamWriter.WriteLine(" </Row>");
						objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.25' ss:StyleID='s81'>");
						objStreamWriter.WriteLine(" <Cell ss:MergeAcross='15' ss:StyleID='s87'><Data ss:Type='String'>Trang số: " + page + "</Data></Cell>");
						objStreamWriter.WriteLine(" </Row>");
						objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
						// Two-row header: the name and address cells span both rows with
						// MergeDown, so the second row skips columns 2 and 4 by ss:Index.
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Số</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Họ và tên</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Năm</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Số</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Số </Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Tờ</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Thửa</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Diện tích</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Đất ở </Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Mục đích</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Số tờ</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Số thửa</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Diện tích</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Loại đất</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Ghi chú</Data></Cell>");

						objStreamWriter.WriteLine(" </Row>");
						objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>TT</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:Index='3' ss:StyleID='s186'><Data ss:Type='String'>sinh</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:Index='5' ss:StyleID='s186'><Data ss:Type='String'>GCN</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>vào sổ</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s186'><Data ss:Type='String'>bản đồ</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s186'><Data ss:Type='String'>số</Data></Cell>");
						// Rich-text data in the HTML namespace shows the unit with a superscript
						// 2; the tags inside must stay balanced for the file to load.
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s184'><ss:Data ss:Type='String'");
						objStreamWriter.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s184'><ss:Data ss:Type='String'");
						objStreamWriter.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>sử dụng</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>cũ</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>cũ</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s184'><ss:Data ss:Type='String'");
						objStreamWriter.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>cũ (m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>cũ</Data></Cell>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'></Data></Cell>");
						objStreamWriter.WriteLine(" </Row>");
					} // End if (j1=1) 
					//Tim dia danh
					strDdGphep="";
					// By default the address shown is the residence place name, prefixed with the
					// house number further down when one is present.
					strDD=oRows["Dia_danhO"].ToString().Trim();	
					// For the listed place-name literals the address comes from Dia_Chi instead.
					// When it has 8 words or fewer it is used whole, untrimmed; splitting on
					// single spaces counts empty strings between double spaces as words.
					if (strDD=="Xâm canh" || strDD=="Xâm canh" || strDD=="Xâm canh" || strDD=="Xâm canh") 
					{
						strDD=oRows["Dia_Chi"].ToString();	
						string[] astr=new string[0];
						char[] charSeparators = new char[] {' '};
						astr = strDD.Split(charSeparators);
						// Longer addresses keep the first seven words and add the eighth, then the
						// ninth, while the text stays under 33 characters. Ten words of three
						// letters: seven give 27 characters, the eighth makes 31, the ninth 35,
						// and the tenth goes into strDdGphep.
						if (astr.Length>8) 
						{
							//Ket hop dia chi
							strDD=astr[0].ToString().Trim() + " " + astr[1].ToString().Trim() + " " + astr[2].ToString().Trim();
							strDD=strDD + " " + astr[3].ToString().Trim() + " " + astr[4].ToString().Trim();
							strDD=strDD + " " + astr[5].ToString().Trim() + " " + astr[6].ToString().Trim();
							// With exactly nine words, the eighth is added and the ninth goes to
							// strDdGphep; if adding the eighth reaches 33 characters, words from
							// the ninth on go there.
							if (strDD.Length<33) 
							{
								strDD=strDD + " " + astr[7].ToString().Trim();
								if (strDD.Length<33) 
								{
									if (astr.Length>9) 
									{
										strDD=strDD + " " + astr[8].ToString().Trim();
										for(int g=9;g<astr.Length;g++)
										{
											strDdGphep=strDdGphep + " " + astr[g].ToString().Trim();
										}
									}
									else
									{
										for(int g=8;g<astr.Length;g++)
										{
											strDdGphep=strDdGphep + " " + astr[g].ToString().Trim();
										}
									}
								}
								else
								{
									for(int g=8;g<astr.Length;g++)
									{
										strDdGphep=strDdGphep + " " + astr[g].ToString().Trim();
									}
								}
							}
							else
							{
								// When the seven-word text is 33 characters or more it stays at
								// seven words, or is cut to six if it exceeds 40, and every later
								// word goes to strDdGphep.
								if (strDD.Length>40) 
								{
									strDD=astr[0].ToString().Trim() + " " + astr[1].ToString().Trim() + " " + astr[2].ToString().Trim();
									strDD=strDD + " " + astr[3].ToString().Trim() + " " + astr[4].ToString().Trim();
									strDD=strDD + " " + astr[5].ToString().Trim();
									for(int g=6;g<astr.Length;g++)
									{
										strDdGphep=strDdGphep + " " + astr[g].ToString().Trim();
									}
								}
								else
								{
									for(int g=7;g<astr.Length;g++)
									{
										strDdGphep=strDdGphep + " " + astr[g].ToString().Trim();
									}
								}
							}
							// Trimmed to drop the leading space left by the first appended word.
							strDdGphep=strDdGphep.Trim();
						}
					}
					else
					{
						// Any other place name is prefixed with the house number when SoNha is not
						// blank.
						if (oRows["SoNha"].ToString().Trim()!="") 
						{
							strDD=oRows["SoNha"].ToString().Trim() + " " + strDD;
						}	
					}
					
					strGP="";
					// Rows are ordered by sheet and parcel, not by owner, so a Ma_CSD seen earlier
					// counts as new again if another owner's row came between.
					if (strChuGoc!=oRows["Ma_CSD"].ToString().Trim())
					{
						i=i+1;
						bClick=true;
					}  
					else
					{
						bClick=false;
					} // End if (strChuGoc!=oRows["Ma_CSD"].ToString().Trim())

					//Ban Cong goc
					objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.1575'>");
					// Sequence number per row, continuing across pages: the first row is 1, the
					// first row of page 2 is 17.
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='Number'>" + (i1+1) + "</Data></Cell>");
					// SecurityElement.Escape replaces the XML special characters so names and
					// addresses cannot break the surrounding markup.
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRows["HoTen"].ToString()) + "</Data></Cell>");
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRows["Nam_Sinh"].ToString()) + "</Data></Cell>");
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strDD) + "</Data></Cell>");
					// Empty or "0" issue numbers leave the cell blank rather than showing a zero.
					if (oRows["SoPhatHanhGCN"].ToString()!="" && oRows["SoPhatHanhGCN"].ToString()!="0") 
					{
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRows["SoPhatHanhGCN"].ToString()) + "</Data></Cell>");
					}	
					else
					{
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s153'></Cell>");
					}
					// The certificate number is printed as "CH" plus five zero-padded digits: 123
					// becomes CH00123. A value that does not parse gives 0 and so CH00000; numbers
					// over five digits print in full.
					if (oRows["SoGCN"].ToString()!="" && oRows["SoGCN"].ToString()!="0") 
					{
						int iSoTemp;
						int.TryParse(oRows["SoGCN"].ToString(),out iSoTemp);
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>" + "CH" +  string.Format("{0:00000}",iSoTemp) + "</Data></Cell>");
					}	
					else
					{
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'></Data></Cell>");
					}
					// Number cells take the raw text of sheet and parcel, so these columns must
					// hold plain numbers.
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s165'><Data ss:Type='Number'>" + oRows["SH_BD"].ToString() + "</Data></Cell>");
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s166'><Data ss:Type='Number'>" + oRows["Ma_Thua"].ToString() + "</Data></Cell>");
					// Areas are written with the invariant culture so the decimal separator is
					// always a dot, which a Number cell requires: 120.5 and not 120,5 on a comma
					// locale.
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + Convert.ToString(oRows["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>");
					// A blank or zero residential area leaves the cell empty.
					if (oRows["DienTichTho"].ToString()!="" && oRows["DienTichTho"].ToString()!="0") 
					{
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + Convert.ToString(oRows["DienTichTho"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>");
					}
					else
					{
						objStreamWriter.WriteLine("<Cell ss:StyleID='s167'/>");
					}
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRows["MDSuDung"].ToString()) + "</Data></Cell>");
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRows["ToCu"].ToString()) + "</Data></Cell>");
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRows["ThuaCu"].ToString()) + "</Data></Cell>");
					// The old area goes in as text, so it appears exactly as stored.
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + oRows["DienTichCu"].ToString() + "</Data></Cell>");
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oRows["MDSDCu"].ToString()) + "</Data></Cell>");
					objStreamWriter.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'></Data></Cell>");
					objStreamWriter.WriteLine(" </Row>");
					// Closes the page frame after its last row: the 16th row of page 1, the 24th
					// row of a later page, or the last row of the result. It writes a blank ruled
					// row and then a row with only a top border.
					if ((j1==iPageThua1 && page==1)  || (j1==iPageThua && page!=1) || i1==iMax-1)
					{
						objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s153'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s154'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s154'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s154'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s153'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s153'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s165'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s153'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s167'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s167'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s168'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s168'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s168'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s168'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s168'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s168'/>");
						objStreamWriter.WriteLine(" </Row>");
						objStreamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s175'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s175'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s175'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s175'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s175'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s175'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s175'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s176'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s177'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s177'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s176'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s176'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s176'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s176'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s176'/>");
						objStreamWriter.WriteLine(" <Cell ss:StyleID='s176'/>");
						objStreamWriter.WriteLine(" </Row>");
					} // End if 
					// At a page end j1 is set to 0 and then raised to 1 below, so the next row
					// prints a new header. Page 1 takes i1 0 to 15, page 2 i1 16 to 39.
					if(j1==iPageThua1 && page==1) 
					{
						j1=0;
						page+=1;
					} // End if
					if(j1==iPageThua && page!=1)
					{
						j1=0;
						page+=1;
					} // End if 
					j1+=1;
					// Remembered so the next row can tell whether the owner changed.
					strChuGoc=oRows["Ma_CSD"].ToString().Trim();
					
					i1=i1+1;
					// Same progress wrap as in CapNhatThongTinApDung, sharing the same counter.
					iCountSoThua+=1;
					if (iCountSoThua>100)
					{
						iCountSoThua=0;
						prbar.Value=0; 
					} // End if (iCountSoThua>100)
					prbar.PerformStep();
				} // End foreach(DataRow oRows in myTable1.Rows)
			} // End if(odataset.Tables.Count > 0)

			// With no result rows no page header or closing rows are written, and the sheet holds
			// only the title block.
			objStreamWriter.WriteLine(" </Table>");
			// Print and view settings: landscape layout with fixed margins, zoom and the active
			// pane; the protection flags leave formatting, resizing and sorting allowed.
			objStreamWriter.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
			objStreamWriter.WriteLine(" <PageSetup> ");
			objStreamWriter.WriteLine(" <Layout x:Orientation='Landscape'/>");
			objStreamWriter.WriteLine(" <Header x:Margin='0'/> ");
			objStreamWriter.WriteLine(" <Footer x:Margin='0'/> ");
			objStreamWriter.WriteLine(" <PageMargins x:Bottom='0.5' x:Left='0.7' x:Right='0.4' x:Top='0.5'/> ");
			objStreamWriter.WriteLine(" </PageSetup> ");
			objStreamWriter.WriteLine(" <Unsynced/> ");
			objStreamWriter.WriteLine(" <Print> ");
			objStreamWriter.WriteLine(" <ValidPrinterInfo/> ");
			objStreamWriter.WriteLine(" <PaperSizeIndex>9</PaperSizeIndex> ");
			objStreamWriter.WriteLine(" <HorizontalResolution>300</HorizontalResolution> ");
			objStreamWriter.WriteLine(" <VerticalResolution>300</VerticalResolution> ");
			objStreamWriter.WriteLine(" </Print> ");
			objStreamWriter.WriteLine(" <Zoom>115</Zoom> ");
			objStreamWriter.WriteLine(" <Selected/> ");
			objStreamWriter.WriteLine(" <TopRowVisible>3</TopRowVisible> ");
			objStreamWriter.WriteLine(" <Panes> ");
			objStreamWriter.WriteLine(" <Pane> ");
			objStreamWriter.WriteLine(" <Number>3</Number> ");
			objStreamWriter.WriteLine(" <ActiveRow>1</ActiveRow> ");
			objStreamWriter.WriteLine(" <ActiveCol>5</ActiveCol> ");
			objStreamWriter.WriteLine(" </Pane> ");
			objStreamWriter.WriteLine(" </Panes> ");
			objStreamWriter.WriteLine(" <ProtectObjects>False</ProtectObjects> ");
			objStreamWriter.WriteLine(" <ProtectScenarios>False</ProtectScenarios> ");
			objStreamWriter.WriteLine(" <AllowFormatCells/> ");
			objStreamWriter.WriteLine(" <AllowSizeCols/> ");
			objStreamWriter.WriteLine(" <AllowSizeRows/> ");
			objStreamWriter.WriteLine(" <AllowSort/> ");
			objStreamWriter.WriteLine(" </WorksheetOptions> ");
			objStreamWriter.WriteLine(" </Worksheet> ");
			objStreamWriter.WriteLine(" </Workbook> ");

			// Closing flushes the buffered XML and releases the file before btnCapDoi_Click checks
			// for it and opens it.
			objStreamWriter.Close();

			prbar.Value=0;
			// The message appears while the bar is back at 0, before the caller opens the file.
			MessageBox.Show("Đã tạo xong danh sách đăng ký cấp đổi!" , GlobalDefining.messCaption);
		}//End of function Update_CapDoi

	} // End of Class frmDanhSachNopDon
} // End of namespace LIS
