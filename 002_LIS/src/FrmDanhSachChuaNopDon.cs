/*
 * Builds a table named ChuaDangKy from a join of the ChuSD, ThuaDat and DTSD tables, numbers its
 * rows into pages, then passes locality names and a name-visibility flag to an export class that
 * writes an .xls file, which a second button opens. The constructor reads the title and locality
 * codes and names through oFunc2 over oFunc's connection, then closes that connection. JustOnly
 * keeps one instance in the static fForm, and closing the form clears it. oFunc.oDataSet holds the
 * result of the most recent ConnectDB call, and sqlSelect is reused for every query.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using LIS.Components;
using A;
namespace LIS
{
    public class FrmDanhSachChuaNopDon : System.Windows.Forms.Form
    {
        private Components.ProcessData oFunc;
        private A.ThongTinXa oFunc2;
        private string strMaTinh;
        private string strMaHuyen;
        private string strMaXa;
        private string strTenTinh;
        private string strTenHuyen;
        private string strTenXa;
        private string strLoaiHuyenXa;
        private string strSo;
        private string sqlSelect;
        private System.Data.DataTable dt;
        #region [ Private Declarations ]
        public static FrmDanhSachChuaNopDon fForm;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar prbar;
        private System.Windows.Forms.Label lblTieuDe;
        private Components.MyXPButton btnTaoThongTinChuaNopDon;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkHoTenVisible;
        private Components.MyXPButton btnOpenDanhSach;
        private System.Windows.Forms.Panel panel6; private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkHGD;
        #endregion
        #region[ add them bien cho hop ly hoa ]
	    /// <summary>
	    /// Counts progress steps across rows and across clicks, so the bar restarts at zero after
	    /// every 101 steps rather than overflowing its Maximum of 100.
	    /// </summary>
	    private int iMax=0;
	    #endregion
        private  System.ComponentModel.IContainer components = null;
		#region [ Constructor , Dispose ]
        public FrmDanhSachChuaNopDon()
        {
            
            InitializeComponent();
            #region[ FrmDanhSachChuaNopDon ]
		oFunc=new Components.ProcessData();
		oFunc2= new A.ThongTinXa();
		// Khởi tạo các giá trị cho thanh Progress Bar
		prbar.Minimum = 0;
		prbar.Maximum = 100;
		prbar.Step = 1;
		// Lấy thông tin
		oFunc.OpenConnect();	
		lblTieuDe.Text=oFunc2.Ten7bang(oFunc.oConnect);	
		// lấy mã tỉnh
		strMaTinh=oFunc2.Ma7Tinh(oFunc.oConnect);
		// lấy mã huyện
		strMaHuyen=oFunc2.Ma7Huyen(oFunc.oConnect);
		// lấy mã Xã
		strMaXa=oFunc2.Ma7Xa(oFunc.oConnect);
		// lấy tên tỉnh
		strTenTinh=oFunc2.Ten7Tinh(oFunc.oConnect);
		// lấy tên huyện
		strTenHuyen=oFunc2.Ten7Huyen(oFunc.oConnect);
		// lấy tên xã
		strTenXa=oFunc2.Ten7Xa(oFunc.oConnect);
		// lấy tên loại huyện xã
		strLoaiHuyenXa=oFunc2.LoaiTenHuyenXa(oFunc.oConnect);	
		strSo=oFunc2.So7Xa(oFunc.oConnect);
		oFunc.oConnect.Close();
		// Restores the name checkbox from the Visible value stored by the previous run; with no
		// earlier table or no rows, GetVisibleHGD returns "1" and the box is checked.
		if(GetVisibleHGD() == "0")
		{
		    chkHoTenVisible.Checked = false;
		}
		else
		{
		    chkHoTenVisible.Checked = true;
		}
        #endregion							 
	}	        
	/// <summary>
	/// Returns the existing instance while one is open; after FormClosing sets fForm to null, the
	/// next call builds a new form.
	/// </summary>
	public static FrmDanhSachChuaNopDon JustOnly()
	{
		if(fForm == null)
			fForm = new FrmDanhSachChuaNopDon();
		return fForm;
	}	
	private void FrmDanhSachChuaNopDon_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		fForm =null;
	}
	#region [ Tab CapVaoCSDL ]
 	private void Tao_ThongTinCMND_CLick(object sender, System.EventArgs e)
	{
		int i, iQuery, iMaxCol;
		int iHGD = 0;
		if(chkHoTenVisible.Checked == true)
		    iHGD = 1;
        // SELECT ... INTO creates ChuaDangKy, so any table left by an earlier run is dropped
        // first.
        oFunc.ConnectDB("Drop table ChuaDangKy");
		sqlSelect = " Select *  into ChuaDangKy  ";
		sqlSelect += " From (";
		sqlSelect += " SELECT SH_BD As ToBanDo, Ma_Thua AS ThuaSo, Dien_Tich AS DienTich, ";
		sqlSelect += " Ma_MDSD AS MDSuDung,Ho_CSD As Ho, Ten_CSD As Ten, Dia_DanhO as DiaDanh, b.Dia_Danh as DiaDanhDat, VietTat As DTSuDung,  0 as Trang, 0 as Visible, a.Ma_Xa";
        sqlSelect += " FROM ChuSD AS a, ThuaDat AS b, DTSD c ";
        sqlSelect += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=0  and a.Ma_DTSD = c.Ma_DTSD ";
        sqlSelect += " and Ma_MDSD <>'DGT' and  Ma_MDSD <>'DTL' and  Ma_MDSD <>'SON' ";
        sqlSelect += " and Ma_MDSD <>'BCS' and  Ma_MDSD <>'DCS' and  Ma_MDSD <>'NCS'";
        // When chkHGD is checked, only owners whose Ma_DTSD is '1' are kept.
        if (chkHGD.Checked == true)
        {
            sqlSelect += " and a.ma_DTSD = '1' ";
        }
        sqlSelect += " ORDER BY SH_BD, Ma_Thua )";
		oFunc.ConnectDB(sqlSelect);
		
		// Every row gets the same Visible value (1 when the name box is checked, else 0), which
		// GetVisibleHGD reads back when the form next opens.
		sqlSelect  ="Update ChuaDangKy set Visible = " + iHGD;
		oFunc.ConnectDB(sqlSelect);

		sqlSelect = "SELECT * from ChuaDangKy";
		sqlSelect += " ORDER BY ToBanDo, ThuaSo ";
		
		i = 0;
		iQuery = 1;
		oFunc.ConnectDB(sqlSelect);
		if(oFunc.oDataSet.Tables.Count > 0)
		{
			dt = oFunc.oDataSet.Tables[0];
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				// Page 1 holds 31 rows and later pages 39. For example, rows 1 to 31 get Trang 1,
				// row 32 resets i to 1 and gets Trang 2, rows 32 to 70 stay on page 2, and row 71
				// starts page 3.
				if (iQuery == 1)
				{
					iMaxCol = 31;
				}
				else
				{
					iMaxCol = 39;
				}
				i = i + 1;
				if (i > iMaxCol)
				{
					i = 1;
					iQuery = iQuery + 1;
					
				}
				// Rows are matched on ToBanDo and ThuaSo, so rows sharing both values all end with
				// the page of the last one processed.
				sqlSelect = "Update ChuaDangKy set Trang = " + iQuery;
				sqlSelect = sqlSelect + " Where ToBanDo = " + dr["ToBanDo"].ToString();	
				sqlSelect = sqlSelect + " and ThuaSo = " + dr["ThuaSo"].ToString();
				oFunc.ConnectDB(sqlSelect);
				this.iMax = this.iMax+1;
				if(this.iMax > 100)
				{
			    	this.iMax = 0;
					this.prbar.Value = 0;
				}
				this.prbar.PerformStep();								
			}
		}
		//in danh sach ra excel
		TaoDanhSachChuaNopDonBangExcel();		
		this.prbar.Value = 0;
		MessageBox.Show("Đã tạo xong danh sách chưa nộp đơn đăng ký !",GlobalDefining.messCaption);
	}
	/// <summary>
	/// Returns the first distinct Visible value in ChuaDangKy as a string, or "1" when there is no
	/// table, no row, or an empty value.
	/// </summary>
	private string GetVisibleHGD()
	{
	    string result = "1";
	    sqlSelect = " Select DISTINCT Visible from ChuaDangKy";
		oFunc.ConnectDB(sqlSelect);
		if(oFunc.oDataSet.Tables.Count > 0 )
		{
            if (oFunc.oDataSet.Tables[0].Rows.Count > 0)
            {
                if (oFunc.oDataSet.Tables[0].Rows[0]["Visible"].ToString() != string.Empty)
                {
                    result = oFunc.oDataSet.Tables[0].Rows[0]["Visible"].ToString();
                }

            }
		}
		return result;
	}
	/// <summary>
	/// The bar is set to 50 and handed to the export call, then reset to 0 once it returns.
	/// </summary>
	private void TaoDanhSachChuaNopDonBangExcel()
	{
		prbar.Value = 50;
		A.TaoDanhSachChuaNop oExprot = new TaoDanhSachChuaNop();
		// The export receives the locality name, locality type and number read in the constructor,
		// plus whether owner names are shown.
		oExprot.TaoDSThuaBiThieu(prbar, strTenXa, strLoaiHuyenXa, strSo, chkHoTenVisible.Checked);
		prbar.Value = 0;
	}		
	#endregion	
	private void btnOpenDanhSach_Click(object sender, EventArgs e)
	{
		// The path is built from GlobalDefining.strMaXa, not from this form's strMaXa: the
		// application folder, a subfolder with that code, and a file named with that code followed
		// by DSChuaNopDonDK.xls.
		System.IO.FileInfo oF=new System.IO.FileInfo(System.Windows.Forms.Application.StartupPath+"\\"+GlobalDefining.strMaXa+"\\"+GlobalDefining.strMaXa+"DSChuaNopDonDK.xls");
		if(oF.Exists == true)
		{
			// Process.Start opens the file with the program associated with .xls files.
			System.Diagnostics.Process proc = System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath+"\\"+GlobalDefining.strMaXa+"\\"+GlobalDefining.strMaXa+"DSChuaNopDonDK.xls");
		}
		else
		{
			MessageBox.Show("Vui lòng tạo danh sách nộp đơn đăng ký !",GlobalDefining.messCaption);
		}
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	#endregion	
	private void InitializeComponent()
	{
		this.panel1 = new System.Windows.Forms.Panel();
		this.prbar = new System.Windows.Forms.ProgressBar();
		this.lblTieuDe = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.chkHoTenVisible = new System.Windows.Forms.CheckBox();
		this.btnOpenDanhSach = new LIS.Components.MyXPButton();
		this.btnTaoThongTinChuaNopDon = new LIS.Components.MyXPButton();
		this.panel6 = new System.Windows.Forms.Panel();
		this.panel2 = new System.Windows.Forms.Panel();
		this.label1 = new System.Windows.Forms.Label();
		this.chkHGD = new System.Windows.Forms.CheckBox();
		this.SuspendLayout();
		// 
		// panel1
		// 
		this.panel1.BackColor = System.Drawing.Color.SteelBlue;
		this.panel1.Location = new System.Drawing.Point(-1, 47);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(384, 8);
		this.panel1.TabIndex = 487;
		// 
		// prbar
		// 
		this.prbar.Location = new System.Drawing.Point(-1, 261);
		this.prbar.Name = "prbar";
		this.prbar.Size = new System.Drawing.Size(384, 15);
		this.prbar.Step = 1;
		this.prbar.TabIndex = 486;
		// 
		// lblTieuDe
		// 
		this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
		this.lblTieuDe.Location = new System.Drawing.Point(-1, -3);
		this.lblTieuDe.Name = "lblTieuDe";
		this.lblTieuDe.Size = new System.Drawing.Size(384, 47);
		this.lblTieuDe.TabIndex = 485;
		this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// label4
		// 
		this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label4.Location = new System.Drawing.Point(59, 83);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(256, 23);
		this.label4.TabIndex = 501;
		this.label4.Text = "Hiện tên chủ sử dụng chưa nộp đơn đăng ký";
		// 
		// chkHoTenVisible
		// 
		this.chkHoTenVisible.Checked = true;
		this.chkHoTenVisible.CheckState = System.Windows.Forms.CheckState.Checked;
		this.chkHoTenVisible.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.chkHoTenVisible.Location = new System.Drawing.Point(317, 79);
		this.chkHoTenVisible.Name = "chkHoTenVisible";
		this.chkHoTenVisible.Size = new System.Drawing.Size(29, 24);
		this.chkHoTenVisible.TabIndex = 500;
		// 
		// btnOpenDanhSach
		// 
		this.btnOpenDanhSach.AdjustImageLocation = new System.Drawing.Point(0, 0);
		this.btnOpenDanhSach.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
		this.btnOpenDanhSach.BtnStyle = LIS.Components.emunType.XPStyle.Default;
		this.btnOpenDanhSach.Location = new System.Drawing.Point(55, 213);
		this.btnOpenDanhSach.Name = "btnOpenDanhSach";
		this.btnOpenDanhSach.Size = new System.Drawing.Size(282, 26);
		this.btnOpenDanhSach.TabIndex = 521;
		this.btnOpenDanhSach.Text = "Mở danh sách chưa nộp đơn";
		this.btnOpenDanhSach.UseVisualStyleBackColor = true;
		this.btnOpenDanhSach.Click += new System.EventHandler(this.btnOpenDanhSach_Click);
		// 
		// btnTaoThongTinChuaNopDon
		// 
		this.btnTaoThongTinChuaNopDon.AdjustImageLocation = new System.Drawing.Point(0, 0);
		this.btnTaoThongTinChuaNopDon.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
		this.btnTaoThongTinChuaNopDon.BtnStyle = LIS.Components.emunType.XPStyle.Default;
		this.btnTaoThongTinChuaNopDon.Location = new System.Drawing.Point(73, 156);
		this.btnTaoThongTinChuaNopDon.Name = "btnTaoThongTinChuaNopDon";
		this.btnTaoThongTinChuaNopDon.Size = new System.Drawing.Size(245, 26);
		this.btnTaoThongTinChuaNopDon.TabIndex = 488;
		this.btnTaoThongTinChuaNopDon.Text = "Tạo danh sách chưa nộp đơn đăng ký";
		this.btnTaoThongTinChuaNopDon.UseVisualStyleBackColor = true;
		this.btnTaoThongTinChuaNopDon.Click += new System.EventHandler(this.Tao_ThongTinCMND_CLick);
		// 
		// panel6
		// 
		this.panel6.BackColor = System.Drawing.Color.SteelBlue;
		this.panel6.Location = new System.Drawing.Point(380, 0);
		this.panel6.Name = "panel6";
		this.panel6.Size = new System.Drawing.Size(3, 277);
		this.panel6.TabIndex = 605;
		// 
		// panel2
		// 
		this.panel2.BackColor = System.Drawing.Color.SteelBlue;
		this.panel2.Location = new System.Drawing.Point(-2, 271);
		this.panel2.Name = "panel2";
		this.panel2.Size = new System.Drawing.Size(385, 8);
		this.panel2.TabIndex = 606;
		// 
		// label1
		// 
		this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label1.Location = new System.Drawing.Point(29, 111);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(287, 23);
		this.label1.TabIndex = 608;
		this.label1.Text = "Danh sách hộ gia đình cá nhân (không kể tổ chức)";
		// 
		// chkHGD
		// 
		this.chkHGD.Checked = true;
		this.chkHGD.CheckState = System.Windows.Forms.CheckState.Checked;
		this.chkHGD.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.chkHGD.Location = new System.Drawing.Point(318, 108);
		this.chkHGD.Name = "chkHGD";
		this.chkHGD.Size = new System.Drawing.Size(29, 24);
		this.chkHGD.TabIndex = 607;
		// 
		// FrmDanhSachChuaNopDon
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(383, 280);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.chkHGD);
		this.Controls.Add(this.panel2);
		this.Controls.Add(this.panel6);
		this.Controls.Add(this.btnOpenDanhSach);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.chkHoTenVisible);
		this.Controls.Add(this.btnTaoThongTinChuaNopDon);
		this.Controls.Add(this.panel1);
		this.Controls.Add(this.prbar);
		this.Controls.Add(this.lblTieuDe);
		this.MaximizeBox = false;
		this.Name = "FrmDanhSachChuaNopDon";
		this.Text = "Danh sách chưa nộp đơn đăng ký";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDanhSachChuaNopDon_Closing);
		this.ResumeLayout(false);
	}
}
}
