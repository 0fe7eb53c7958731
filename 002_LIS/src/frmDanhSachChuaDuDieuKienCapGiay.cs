/*
 * Builds numbering and summary data for parcels whose DuDieuKienCapGiay flag is 0, and opens the
 * resulting workbook. On open, the form reads the commune's details into fields and lists the
 * owners' place names. The generate button runs three steps in a fixed order. First, parcels are
 * numbered into pages and a running sequence. Then the summary table TrangCuoiDSCDDKCG is rebuilt.
 * Finally, the commune and unit names are handed to an exporter. The steps share processdata,
 * strSQL, tblThuaDat and the m_Count counter that drives prbar. JustOnly and the closing handler
 * keep at most one form alive through fForm.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using LIS.Components;

namespace LIS
{
	public class frmDanhSachChuaDuDieuKienCapGiay : System.Windows.Forms.Form
	{
		#region Fields
		/// <summary>
		/// Every query result is read from processdata.oDataSet.Tables[0] right after its own
		/// ConnectDB call, before the next query is issued.
		/// </summary>
		Components.ProcessData processdata = new Components.ProcessData();
		A.AccessFunctions Ac = new A.AccessFunctions();
        private System.Windows.Forms.Label lblTieuDe;   
        private LIS.Components.MyXPButton btnTaoThongTinDuDieuKienCapGiay;
        private LIS.Components.MyXPButton btnOpenDanhSach;
		/// <summary>
		/// Shared by both numbering loops and the summary loop. It lets the bar keep advancing
		/// across steps and restarts it after 1000 steps, matching prbar.Maximum.
		/// </summary>
		private int m_Count = 0;
		/// <summary>
		/// Holds the second-column text of the selected place-name row. It stays null if the list
		/// is empty.
		/// </summary>
		private string m_Nhom = null;
        /// <summary>
        /// The single live instance handed out by JustOnly. The FormClosing handler sets it back to
        /// null.
        /// </summary>
        public static frmDanhSachChuaDuDieuKienCapGiay fForm;

		string m_Pro, m_Ext, m_TenDonVi, m_Xa, m_TenKhuVuc, m_Huyen, m_GiamDoc, m_Tinh, strSQL;
		DataTable tblThuaDat;
        private Panel panel1;
        public ProgressBar prbar;
        private GroupBox groupBox1;
        private ListView lvwDiaDanh;
        private ColumnHeader colSTT;
        private ColumnHeader colDiaDanh;
        private Panel panel6;
        private Panel panel2;
		#endregion
		#region Constructor and Destructor
		public frmDanhSachChuaDuDieuKienCapGiay()
		{
			InitializeComponent();
			// A range of 0 to 1000 with step 1 means each PerformStep below adds one thousandth of
			// the bar.
			prbar.Minimum= 0;
			prbar.Maximum= 1000;
			prbar.Step=1;
			// The connection is opened only for the commune lookups and is closed again once they
			// finish.
			processdata.OpenConnect();
			lblTieuDe.Text = Ac.getXa_Pro_Ext_ByMaXa(processdata.oConnect);
			m_Pro = Ac.getPro_ByMaXa(processdata.oConnect);
			m_Ext=Ac.getExt_ByMaXa(processdata.oConnect);
			m_Xa=Ac.getXa_ByMaXa(processdata.oConnect);
			m_Huyen=Ac.getHuyen_ByMaXa(processdata.oConnect);
			m_Tinh=Ac.getTinh_ByMaXa(processdata.oConnect);
			m_TenDonVi=Ac.getTenDonVi_ByMaXa(processdata.oConnect);
			m_TenKhuVuc=Ac.getTenKhuVuc_ByMaXa(processdata.oConnect);
			m_GiamDoc=Ac.getGiamDoc_ByMaXa(processdata.oConnect);
			processdata.oConnect.Close();
            
			//Load cac dia danh;
			
			strSQL = "Select DISTINCT Dia_DanhO from CHUSD Where ABS(DN) = 1 and Dia_DanhO <> \" \" and Dia_DanhO is not null order by Dia_DanhO   ";
			// ABS(DN) = 1 matches a flag stored as either 1 or -1. Blank and null place names are
			// left out of the list.
			processdata.ConnectDB(strSQL);
			lvwDiaDanh.Items.Clear();
			A.CommonFunction A1 =new A.CommonFunction();
			A1.fillDataGridV2(lvwDiaDanh ,processdata.oDataSet.Tables[0]);
            // When the query returns no rows, nothing is selected and m_Nhom keeps its null value.
            if (lvwDiaDanh.Items.Count > 0) 
            { 
                lvwDiaDanh.Items[0].Selected= true; 
                m_Nhom = lvwDiaDanh.Items[0].SubItems[1].Text; 
            }
		}
        /// <summary>
        /// Creates the form on the first call and on the first call after a close. Otherwise it
        /// returns the same form.
        /// </summary>
        public static frmDanhSachChuaDuDieuKienCapGiay JustOnly()
        {
            if (fForm == null) fForm = new frmDanhSachChuaDuDieuKienCapGiay();
            return fForm;
        }
		
		#region Close Form
        /// <summary>
        /// Wired to FormClosing in InitializeComponent. Clearing fForm makes the next JustOnly call
        /// build a new form rather than return a closed one.
        /// </summary>
        private void frmInDanhSachTheoMauBangExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }
		#endregion
		/// <summary>
		/// Returns "3" unless a table comes back whose first row has a non-empty LoaiDon. In that
		/// case it returns that value.
		/// </summary>
		string LoaiTrinhKy()
		{
			string strLoaiDon = "3";
			strSQL =" Select DISTINCT LoaiDon from TrangCuoiDSCDDKCG";
			processdata.ConnectDB(strSQL);
			if (processdata.oDataSet.Tables.Count>0)
			{
				if (processdata.oDataSet.Tables[0].Rows[0]["LoaiDon"].ToString()!= string.Empty)
				{
					strLoaiDon = processdata.oDataSet.Tables[0].Rows[0]["LoaiDon"].ToString();
				}
			}
			return strLoaiDon;
		}
		#endregion
		#region Buttons Functions
        /// <summary>
        /// Numbering must come first, because the summary and the export run after it. The bar is
        /// reset afterwards because the counters leave it partly filled.
        /// </summary>
        private void btnTaoThongTinDuDieuKienCapGiay_Click(object sender, EventArgs e)
        {
            TaoThongTinSHKCapGiayTheoDiaDanh();
            ThongTinChuaUQCapGiayCuoiTrang();
            TaoDanhSachXeptheoMauKhac();
            prbar.Value = 0;
            DialogResult result;
            result = MessageBox.Show("Đã tạo xong danh sách chưa đủ điều kiện cấp giấy !", GlobalDefining.messCaption);
        }
        #endregion
        #region Create Access DB Method
        /// <summary>
        /// Gives each qualifying parcel a page number (TrangCDDKCG) and a sequence number
        /// (ThuTuDSCDDKCG). It does this one place name at a time.
        /// </summary>
        void TaoThongTinSHKCapGiayTheoDiaDanh()
		{
			//Xoa thong tin cu
			strSQL="Update Thuadat set "+
				"TrangCDDKCG = 0 , ThuTuDSCDDKCG = 0 ";
			// This update has no WHERE clause, so every ThuaDat row is reset to 0. Parcels that no
			// longer qualify keep 0 after the numbering below.
			processdata.DoSQL(strSQL);

            //Tao danh sach theo dia danh dat truoc sach theo nhom ngoai xa

            //Lay ten dia danh
            strSQL = "select Distinct Dia_DanhO from ThuaDat a, ChuSD b Where a.Ma_CSD = b.Ma_CSD ";
            strSQL += " and abs(DN) = 1 and  Abs(DuDieuKienCapGiay)=0  ";
            strSQL += "  and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'   order by Dia_DanhO ";
            // Place names are taken only from parcels of the current commune whose owners have DN
            // set and DuDieuKienCapGiay at 0.
            processdata.ConnectDB(strSQL);
            if (processdata.oDataSet.Tables.Count > 0)
            {
                tblThuaDat = processdata.oDataSet.Tables[0];
                int dem = tblThuaDat.Rows.Count;
                string[] DiaDanh = new string[dem];
                int i = 0;
                foreach (DataRow r in tblThuaDat.Rows)
                {
                    DiaDanh[i] = r["Dia_DanhO"].ToString().Trim();
                    i++;
                }
                // The names are copied into DiaDanh first, because tblThuaDat is reassigned by
                // each query in the loop.
                tblThuaDat.Dispose();

                for (i = 0; i < dem; i++)
                {
                    strSQL = "Select SH_BD, Ma_Thua, a.Ma_CSD from CHUSD a, THUADAT b, DTSD c ";
                    strSQL += " Where a.Ma_CSD = b.Ma_CSD  and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'   and c.Ma_DTSD = a.Ma_DTSD ";
                    // Single quotes are doubled so a place name with an apostrophe stays inside
                    // the SQL literal.
                    strSQL += " And Abs(DN) = 1 And Abs(DuDieuKienCapGiay) = 0  and Dia_danho = '" + DiaDanh[i].Replace("'", "''") + "'";
                    strSQL += " and c.VietTat = 'GDC' ";
                    strSQL += " Group by  SH_BD, Ma_Thua, a.Ma_CSD , Ma_MDSD ";
                    strSQL += " ,Dia_danhO, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 ";
                    // This ordering decides the order in which rows receive sequence numbers.
                    // Grouping by owner, sheet and parcel fields can return the same parcel once
                    // per owner, and the later update wins.
                    strSQL += " ORDER BY Dia_danhO, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, a.Ma_CSD , SH_BD, Ma_Thua ";

                    processdata.ConnectDB(strSQL);
                    if (processdata.oDataSet.Tables.Count > 0)
                    {
                        tblThuaDat = processdata.oDataSet.Tables[0];
                        int s1, s2, tt1, tt2, tt3;
                        // s1 is the row position on the current page and s2 the last allowed
                        // position. A name equal to any of the three literals starts at 2 with a
                        // limit of 14.
                        if ((DiaDanh[i] == "Xâm canh") || (DiaDanh[i] == "Xâm canh") || (DiaDanh[i] == "Xâm canh"))
                        {
                            s1 = 2;
                            s2 = 14;
                        }
                        else
                        {
                            s1 = 4;
                            s2 = 23;
                        }
                        tt1 = 1;
                        tt2 = 0;
                        foreach (DataRow r in tblThuaDat.Rows)
                        {
                            // For example, with s1 = 4 and s2 = 23, rows 1 to 19 take positions 5
                            // to 23 on page 1. Row 20 makes s1 = 24, so s1 resets to 0 and the row
                            // moves to page 2. Later pages hold 24 rows, at positions 0 to 23.
                            s1 = s1 + 1;
                            tt2++;
                            if (s1 > s2)
                            {
                                s1 = 0;
                                tt1 = tt1 + 1;
                            }

                            // tt1 and tt2 are concatenated unquoted, and each row is matched by
                            // SH_BD, Ma_Thua and the current commune.
                            strSQL = "Update Thuadat set TrangCDDKCG = " + tt1 + " , ThuTuDSCDDKCG = " + tt2;
                            strSQL = strSQL + "   Where " +
                                                " SH_BD = " + r["SH_BD"].ToString() +
                                                "  and Ma_Thua = " + r["Ma_Thua"].ToString() + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                            bool result = processdata.DoSQL(strSQL);
                            m_Count++;
                            // Restarting the bar after 1000 steps keeps PerformStep within
                            // prbar.Maximum.
                            if (m_Count > 1000)
                            {
                                m_Count = 0;
                                prbar.Value = 0;
                            }
                            prbar.PerformStep();
                        }
                    }

                    //xep ngoai dia danh phan con lai

                    strSQL = "Select SH_BD, Ma_Thua, a.Ma_CSD from CHUSD a, THUADAT b, DTSD c ";
                    // This query has no place-name filter, so each pass of the outer loop returns
                    // and renumbers the same rows with the same values.
                    strSQL += " Where a.Ma_CSD = b.Ma_CSD  and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'   and c.Ma_DTSD = a.Ma_DTSD ";
                    strSQL += " And Abs(DN) = 1 And Abs(DuDieuKienCapGiay) = 0  ";
                    strSQL += " and c.VietTat <> 'GDC' ";
                    strSQL += " Group by  SH_BD, Ma_Thua, a.Ma_CSD , Ma_MDSD ";
                    strSQL += " ,Dia_danhO, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 ";
                    strSQL += " ORDER BY Dia_danhO, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, a.Ma_CSD ,SH_BD, Ma_Thua ";

                    processdata.ConnectDB(strSQL);
                    if (processdata.oDataSet.Tables.Count > 0)
                    {
                        tblThuaDat = processdata.oDataSet.Tables[0];
                        int s1, s2, tt1, tt2;
                        // With s1 starting at 2 and s2 at 14, the first page holds 12 rows and
                        // later pages hold 15. tt2 restarts at 0 on each pass.
                        s1 = 2;
                        tt1 = 1;
                        tt2 = 0;
                        foreach (DataRow r in tblThuaDat.Rows)
                        {
                            s1 = s1 + 1;
                            tt2++;
                            s2 = 14;
                            if (s1 > s2)
                            {
                                s1 = 0;
                                tt1 = tt1 + 1;
                            }

                            strSQL = "Update Thuadat set TrangCDDKCG = " + tt1 + " , ThuTuDSCDDKCG = " + tt2;
                            strSQL = strSQL + "   Where " +
                                                " SH_BD = " + r["SH_BD"].ToString() +
                                                "  and Ma_Thua = " + r["Ma_Thua"].ToString() + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                            processdata.DoSQL(strSQL);
                            m_Count++;
                            if (m_Count > 1000)
                            {
                                m_Count = 0;
                                prbar.Value = 0;
                            }
                            prbar.PerformStep();
                        }
                    }
                } //i < dem
            }
		}
		/// <summary>
		/// Rebuilds TrangCuoiDSCDDKCG with one row per place name and commune, holding owner,
		/// parcel and area totals. Owners with Ma_DTSD other than '1' are grouped under one fixed
		/// label.
		/// </summary>
		void ThongTinChuaUQCapGiayCuoiTrang()
		{
			// The table is dropped so that SELECT INTO can create it again. The result is not
			// checked, so the step continues when the table is absent.
			processdata.DoSQL("Drop table TrangCuoiDSCDDKCG");
			
			// The summary counts owners and starts SoThua and DienTich at 0. The update loop below
			// fills those two columns.
			strSQL=" Select *  into TrangCuoiDSCDDKCG From (SELECT Dia_DanhO, Ma_Xa, count(Ma_CSD) AS SoChu, 0 As SoThua, 0 As DienTich  ";
			strSQL += " From (";
			strSQL += " SELECT a.Ma_CSD, 'C¸c tæ chøc' As Dia_DanhO, a.Ma_Xa";
			strSQL += " FROM ChuSD AS a, ThuaDat AS b";
			strSQL += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=0 and  Ma_DTSD <> '1'";
			strSQL += " GROUP BY  a.Ma_CSD, a.Ma_Xa ";
			// UNION drops duplicate rows, so an owner with several parcels is counted once in each
			// place-name and commune group.
			strSQL += " UNION SELECT a.Ma_CSD, Dia_DanhO, a.Ma_Xa";
			strSQL += " FROM ChuSD AS a, ThuaDat AS b";
			strSQL += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=0 and  Ma_DTSD = '1'";
			strSQL += " GROUP BY Dia_DanhO, a.Ma_CSD, a.Ma_Xa";
			strSQL += " ORDER BY Dia_DanhO )";
			strSQL += " GROUP BY Dia_DanhO, Ma_Xa )";
			bool result =  processdata.DoSQL(strSQL);

			// The parcel count and area total use the same split, so each row matches one summary
			// row by Dia_DanhO and Ma_Xa.
			strSQL ="SELECT count(Ma_Thua) AS SoThua, sum(Dien_Tich) AS DienTich, 'C¸c tæ chøc' As Dia_DanhO, a.Ma_Xa";
			strSQL += " FROM ChuSD AS a, ThuaDat AS b ";
			strSQL += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=0 and Ma_DTSD <> '1'";
			strSQL += " GROUP BY  a.Ma_Xa ";
			strSQL += " UNION SELECT count(Ma_Thua) AS SoThua, sum(Dien_Tich) AS DienTich, Dia_DanhO, a.Ma_Xa";
			strSQL += " FROM ChuSD AS a, ThuaDat AS b ";
			strSQL += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=0 and Ma_DTSD = '1'";
			strSQL += " GROUP BY Dia_DanhO, a.Ma_Xa ";
			strSQL += " ORDER BY Dia_DanhO ";
			processdata.ConnectDB(strSQL);
			if (processdata.oDataSet.Tables.Count>0)
			{
				tblThuaDat=processdata.oDataSet.Tables[0];
				foreach(DataRow R in tblThuaDat.Rows)
				{
					strSQL ="Update TrangCuoiDSCDDKCG set SoThua = " + R["SoThua"].ToString() ;
					// A null area sum is written as SQL Null. Other sums use the invariant
					// culture, so the decimal separator is '.' whatever the machine's locale.
					strSQL = strSQL +  ", DienTich = " + (R["DienTich"] == DBNull.Value ? "Null"
						: Convert.ToDouble(R["DienTich"]).ToString(System.Globalization.CultureInfo.InvariantCulture));
					strSQL = strSQL +  " Where Dia_DanhO = '" + R["Dia_DanhO"].ToString().Replace("'", "''") + "'"; 
					strSQL = strSQL +  " and Ma_Xa = '" + R["Ma_Xa"].ToString().Replace("'", "''") + "'";
					result = processdata.DoSQL(strSQL);
					m_Count++;
					if (m_Count > 1000)
					{
						m_Count = 0;
						prbar.Value = 0;
					}
					prbar.PerformStep();
				}
			}
		}
        /// <summary>
        /// SelectedIndexChanged also fires when a row is deselected, so the count check avoids
        /// indexing an empty selection.
        /// </summary>
        private void lvwDiaDanh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(lvwDiaDanh.SelectedItems.Count > 0)
                m_Nhom = lvwDiaDanh.Items[lvwDiaDanh.SelectedIndices[0]].SubItems[1].Text;
        }

        #endregion
        #region XuatBoMauExcel
        /// <summary>
        /// The bar is set to 50 while the exporter runs. The exporter receives the bar and the
        /// unit, area and director names read by the constructor.
        /// </summary>
        void TaoDanhSachXeptheoMauKhac()
        {
            prbar.Value = 50;
            A.ExportDanhSachXepTheoMauKhac eds = new A.ExportDanhSachXepTheoMauKhac();
            eds.ExportDanhSachXep1(prbar, m_TenDonVi, m_TenKhuVuc, m_GiamDoc);
            prbar.Value = 0;
        }

        private void btnOpenDanhSach_Click(object sender, EventArgs e)
        {
            // The expected workbook path is the startup folder, then a subfolder named after the
            // commune code, then a file name starting with that code.
            string strFileNameExcel = GlobalDefining.strMaXa + "DSChuaDuDkCapGiay.xls";
            FileInfo fif = new FileInfo(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + strFileNameExcel);

            // An existing file is opened through the shell. Otherwise the user is asked to create
            // the list first.
            if (fif.Exists)
            { System.Diagnostics.Process p = System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + strFileNameExcel); }
            else
            {
                DialogResult result;
                result = MessageBox.Show(@"Vui lòng tạo danh sách chưa đủ điều kiện cấp giấy theo địa danh chủ sử dụng !", GlobalDefining.messCaption);
            }
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvwDiaDanh = new System.Windows.Forms.ListView();
            this.colSTT = new System.Windows.Forms.ColumnHeader();
            this.colDiaDanh = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnTaoThongTinDuDieuKienCapGiay = new LIS.Components.MyXPButton();
            this.btnOpenDanhSach = new LIS.Components.MyXPButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(2, 3);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(414, 47);
            this.lblTieuDe.TabIndex = 488;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(-2, 323);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(418, 13);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 499;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvwDiaDanh);
            this.groupBox1.Location = new System.Drawing.Point(2, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(168, 264);
            this.groupBox1.TabIndex = 500;
            this.groupBox1.TabStop = false;
            // 
            // lvwDiaDanh
            // 
            this.lvwDiaDanh.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSTT,
            this.colDiaDanh});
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
            // 
            // colSTT
            // 
            this.colSTT.Text = "";
            this.colSTT.Width = 38;
            // 
            // colDiaDanh
            // 
            this.colDiaDanh.Text = "";
            this.colDiaDanh.Width = 108;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Location = new System.Drawing.Point(-1, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(417, 8);
            this.panel1.TabIndex = 501;
            // 
            // btnTaoThongTinDuDieuKienCapGiay
            // 
            this.btnTaoThongTinDuDieuKienCapGiay.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnTaoThongTinDuDieuKienCapGiay.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnTaoThongTinDuDieuKienCapGiay.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnTaoThongTinDuDieuKienCapGiay.Location = new System.Drawing.Point(176, 144);
            this.btnTaoThongTinDuDieuKienCapGiay.Name = "btnTaoThongTinDuDieuKienCapGiay";
            this.btnTaoThongTinDuDieuKienCapGiay.Size = new System.Drawing.Size(227, 39);
            this.btnTaoThongTinDuDieuKienCapGiay.TabIndex = 498;
            this.btnTaoThongTinDuDieuKienCapGiay.Text = "Tạo thông tin danh sách chưa đủ điều kiện cấp giấy theo địa danh chủ sử dụng";
            this.btnTaoThongTinDuDieuKienCapGiay.UseVisualStyleBackColor = true;
            this.btnTaoThongTinDuDieuKienCapGiay.Click += new System.EventHandler(this.btnTaoThongTinDuDieuKienCapGiay_Click);
            // 
            // btnOpenDanhSach
            // 
            this.btnOpenDanhSach.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenDanhSach.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenDanhSach.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenDanhSach.Location = new System.Drawing.Point(176, 280);
            this.btnOpenDanhSach.Name = "btnOpenDanhSach";
            this.btnOpenDanhSach.Size = new System.Drawing.Size(227, 39);
            this.btnOpenDanhSach.TabIndex = 548;
            this.btnOpenDanhSach.Text = "Mở danh sách chưa đủ điều kiện cấp giấy theo địa danh  chủ sử dụng";
            this.btnOpenDanhSach.UseVisualStyleBackColor = true;
            this.btnOpenDanhSach.Click += new System.EventHandler(this.btnOpenDanhSach_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(413, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 339);
            this.panel6.TabIndex = 603;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(-15, 332);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(431, 8);
            this.panel2.TabIndex = 604;
            // 
            // frmDanhSachChuaDuDieuKienCapGiay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 340);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.btnOpenDanhSach);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.prbar);
            this.Controls.Add(this.btnTaoThongTinDuDieuKienCapGiay);
            this.Controls.Add(this.lblTieuDe);
            this.MaximizeBox = false;
            this.Name = "frmDanhSachChuaDuDieuKienCapGiay";
            this.Text = "DS chưa ĐĐK CG theo địa danh chủ SD";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInDanhSachTheoMauBangExcel_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Disposes the designer container when disposing from code, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
