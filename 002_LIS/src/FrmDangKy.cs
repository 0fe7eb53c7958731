/*
 * A registration form, opened through a static single instance, whose load step fills dozens of
 * lookup combo boxes and summary labels from the database. The constructor reads the paper path
 * and sub-folder choice from GlobalDefining. The load handler then builds the grid and fills each
 * combo by setting strSQL, calling oProcessData.ConnectDB and binding oDataSet.Tables[0], so every
 * binding must read the table right after its own query. After that it counts owners and parcels
 * for the current commune (strMaXa), fills the totals labels and the name fields through
 * AdminToolKit, and loads the village filter and the list. FormClosing clears the static instance
 * so that JustOnly builds a fresh form next time.
 */
using System;

namespace LIS {

	
	public partial class FrmDangKy : System.Windows.Forms.Form {

		
		private string strSelectedOwner = null;
		private string strSelectedParcel = null;
		private string strSelectedMap = null;
		/// <summary>
		/// Filled during load from AdminToolKit.GetNguoiKy.
		/// </summary>
		private string strNguoiKy = null;
		private bool bFirstLoad = true;
		/// <summary>
		/// Appended after every rounded area in the summary labels, e.g. 1234.57 becomes "1234.57
		/// m²".
		/// </summary>
		private string strAreaUnit = " m²";
		private bool bEditing = false;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		
		public FrmDangKy() {
			InitializeComponent();

			CenterToScreen();
			oMissing = System.Reflection.Missing.Value;
			bShowAll = true;
			bChanged = false;
			oProcessData = new LIS.Components.ProcessData();
			
			txtPaperPath.Text = LIS.Components.GlobalDefining.strPaperPath;
			// Any sub-folder setting other than "" or "0" selects the sub-folder option, and a
			// null setting also passes both tests. Only an empty string or "0" selects the
			// no-sub-folder option.
			if(LIS.Components.GlobalDefining.strSubFolder != "" && LIS.Components.GlobalDefining.strSubFolder != "0") {
				rdoSubFolder.Checked = true;
				rdoNoSubFolder.Checked = false;
			} else  {
				rdoSubFolder.Checked = false;
				rdoNoSubFolder.Checked = true;
			}
			pnlOptions.Visible = false;
		}
		/// <summary>
		/// Entry 0 holds 14 plain letters and entries 1 to 14 hold, in the same order, the accented
		/// forms of each of those letters. For example, 'a' pairs with entry 1 and 'Đ' (the 12th
		/// letter) pairs with entry 12 "Đ".
		/// </summary>
		private static readonly string[] VietnameseSigns = {"aAeEoOuUiIdDyY", "áàạảãâấầậẩẫăắằặẳẵ", "ÁÀẠẢÃÂẤẦẬẨẪĂẮẰẶẲẴ", "éèẹẻẽêếềệểễ", "ÉÈẸẺẼÊẾỀỆỂỄ", "óòọỏõôốồộổỗơớờợởỡ", "ÓÒỌỎÕÔỐỒỘỔỖƠỚỜỢỞỠ", "úùụủũưứừựửữ", "ÚÙỤỦŨƯỨỪỰỬỮ", "íìịỉĩ", "ÍÌỊỈĨ", "đ", "Đ", "ýỳỵỷỹ", "ÝỲỴỶỸ"};
				
		/// <summary>
		/// Creates the form lazily and hands back the same instance until FormClosing sets
		/// fFrmDangKy back to null. Callers therefore never receive a closed form.
		/// </summary>
		public static FrmDangKy JustOnly() {
			if (fFrmDangKy == null) fFrmDangKy = new FrmDangKy(); 
			return (fFrmDangKy);
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
		/// becomes a''b. Null stays null, and string concatenation turns it into an empty literal,
		/// so the Where clause becomes Ma_Xa = ''.
		/// </summary>
		private static string SqlQuote(string value) {
			return value == null ? null : value.Replace("'", "''");
		}

		private void FrmDangKy_FormClosing(object sender
			, System.Windows.Forms.FormClosingEventArgs e) {
			fFrmDangKy = null;
		}

		private void FrmDangKy_Load(object sender, System.EventArgs e) {
			// The grid and its columns are set up before any data is loaded into them.
			InitGrid();
			InitGridColumns();
			dtTemplate = CreateTemplateTable();
			LoadData();
			LoadDataLoaiDoiTuong();
			
			// The same query runs again for the second combo, and each combo binds the table that
			// is present right after its own ConnectDB call.
			strSQL = "Select Ma_DTSD, TEN_DTSD " 
				+ " From DTSD order by Ten_DTSD ";
			oProcessData.ConnectDB(strSQL);
			cboDoiTuongSuDung1.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select Ma_DTSD, TEN_DTSD " 
				+ " From DTSD order by Ten_DTSD ";
			oProcessData.ConnectDB(strSQL);
			cboDoiTuongSuDung2.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSDanToc, TenDanToc " 
				+ " From DanToc order by MSDanToc ";
			oProcessData.ConnectDB(strSQL);
			cboDanToc1.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSDanToc, TenDanToc " 
				+ " From DanToc order by MSDanToc ";
			oProcessData.ConnectDB(strSQL);
			cboDanToc2.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select DD_ID, Ten_DD " 
				+ " From Dia_Danh Ten_DD "
				+ "Where Ma_Xa = '" + SqlQuote(LIS.Components.GlobalDefining.strMaXa) + "' " 
				+ " order by Ten_DD ";
			oProcessData.ConnectDB(strSQL);
			cboDiaDanh1.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select DD_ID, Ten_DD " 
				+ " From Dia_Danh Ten_DD "
				+ "Where Ma_Xa = '" + SqlQuote(LIS.Components.GlobalDefining.strMaXa) + "' " 
				+ " order by Ten_DD ";
			oProcessData.ConnectDB(strSQL);
			cboDiaDanh2.DataSource = oProcessData.oDataSet.Tables[0];

			// This third village list is the only one that leaves out the three spellings of 'Xâm
			// canh'.
			strSQL = "Select DD_ID, Ten_DD " 
				+ " From Dia_Danh "
				+ "Where Ma_Xa = '" + SqlQuote(LIS.Components.GlobalDefining.strMaXa) + "' ";
			strSQL +=  
				" and Ten_DD <> 'Xâm canh' and Ten_DD <> 'xâm canh' and Ten_DD <> 'Xâm Canh' "
				+ " order by Ten_DD ";
			oProcessData.ConnectDB(strSQL);
			cboDiaDanh3.DataSource = oProcessData.oDataSet.Tables[0];

			// Only rows with ChiTiet = 1 are offered, ordered by ThuTu, with the trimmed name
			// exposed as the column Ten.
			strSQL = "Select MDSuDung, trim(TEN_LD) as Ten " 
				+ " From LoaiDat Where ChiTiet = 1 order by ThuTu ";
			oProcessData.ConnectDB(strSQL);
			cboLoaiDat1.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select "
				+ " MDSuDung, trim(TEN_LD) as Ten "
				+ " From LoaiDat Where ChiTiet = 1 order by ThuTu ";
			oProcessData.ConnectDB(strSQL);
			cboLoaiDat2.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MDSuDung, trim(TEN_LD) as Ten "
				+ " From LoaiDat Where ChiTiet = 1 order by ThuTu ";
			oProcessData.ConnectDB(strSQL);
			cboLoaiDat3.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select NguonGocTat, NguonGoc " 
				+ " From NguonGoc order by MSNguonGoc ";
			oProcessData.ConnectDB(strSQL);
			cboNguonGoc1.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select NguonGocTat, NguonGoc " 
				+ " From NguonGoc order by MSNguonGoc ";
			oProcessData.ConnectDB(strSQL);
			cboNguonGoc2.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select NguonGoctat, NguonGoc " 
				+ " From NguonGoc order by MSNguonGoc ";
			oProcessData.ConnectDB(strSQL);
			cboNguonGoc3.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select LoaiDon, TenLoaiDon " 
				+ " From LoaiDon order by LoaiDon ";
			oProcessData.ConnectDB(strSQL);
			cboLoaiDon.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSLoaiGCN, LoaiGCN " 
				+ " From LoaiGiayCN order by ThuTu ";
			oProcessData.ConnectDB(strSQL);
			cboLoaiGCN.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSLoaiBienDong, TenLoaiBienDong " 
				+ " From LoaiBienDong order by ThuTu ";
			oProcessData.ConnectDB(strSQL);
			cboLoaiBienDong1.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSLoaiBienDong, TenLoaiBienDong " 
				+ " From LoaiBienDong order by ThuTu ";
			oProcessData.ConnectDB(strSQL);
			cboLoaiBienDong2.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu"
				+ " From LoaiHinhThucSoHuu order by ThuTu ";
			oProcessData.ConnectDB(strSQL);
			cboHinhThucSoHuu.DataSource = oProcessData.oDataSet.Tables[0];

			// Registration rounds are limited to the current commune and have no ORDER BY, so they
			// appear in whatever order the database returns.
			strSQL = "Select MSDotDangKy, TenDot " 
				+ " From DotDangKy   ";
			strSQL = strSQL 
				+ " Where MSXa = '" + SqlQuote(LIS.Components.GlobalDefining.strMaXa) + "'";
			oProcessData.ConnectDB(strSQL);
			cboDotDangKy.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSLoaiNha, LoaiNha " 
				+ " From LoaiNha order by MSLoaiNha ";
			oProcessData.ConnectDB(strSQL);
			cboLoaiNha1.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSLoaiNha, LoaiNha " 
				+ " From LoaiNha order by MSLoaiNha ";
			oProcessData.ConnectDB(strSQL);
			cboLoaiNha2.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSLoaiKetCau, LoaiKetCau " 
				+ " From LoaiKetCau order by MSLoaiKetCau ";
			oProcessData.ConnectDB(strSQL);
			cboKetCau1.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSLoaiKetCau, LoaiKetCau " 
				+ " From LoaiKetCau order by MSLoaiKetCau ";
			oProcessData.ConnectDB(strSQL);
			cboKetCau2.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSLoaiQuyetDinh, TenLoaiQuyetDinh " 
				+ " From LoaiQuyetDinh order by MSLoaiQuyetDinh ";
			oProcessData.ConnectDB(strSQL);
			cboLoaiQuyetDinh.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSNguoiDung, HoTen " 
				+ " From NguoiDung order by MSNguoiDung";
			oProcessData.ConnectDB(strSQL);
			cboNguoiDung1.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSNguoiDung, HoTen " 
				+ " From NguoiDung order by MSNguoiDung";
			oProcessData.ConnectDB(strSQL);
			cboNguoiDung2.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSTaiLieuDodac, TaiLieuDodac " 
				+ " From TaiLieuDoDac order by MSTaiLieuDoDac ";
			oProcessData.ConnectDB(strSQL);
			cboTaiLieuDoDac.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSDonViDoVe, TenDonViDoVe " 
				+ " From DonViDoVe order by MSDonViDoVe ";
			oProcessData.ConnectDB(strSQL);
			cboDonViDoVe.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSCoQuanKiemDinh, TenCoQuanKiemDinh " 
				+ " From CoQuanKiemDinh order by MSCoQuanKiemDinh ";
			oProcessData.ConnectDB(strSQL);
			cboCoQuanKiemDinh.DataSource = oProcessData.oDataSet.Tables[0];

			strSQL = "Select MSTrangThaiRung, TenTrangThaiRung " + " From TrangThaiRung order by MSTrangThaiRung ";
			oProcessData.ConnectDB(strSQL);
			cboTrangThaiRung.DataSource = oProcessData.oDataSet.Tables[0];

			// Each counter starts at "0" so that a failed count query, whose error is swallowed
			// below, still leaves a number for the labels.
			string strSoChuDuDieuKien = "0";
			string strSoThua = "0";
			string strSoThuaCapMoi = "0";
			string strSoThuaCapDoi = "0";
			string strSoThuaBienDong = "0";
			string strSoThuaDuDieuKien = "0";
			oProcessData.OpenConnect();
			strSQL = "Select Ma_CSD, Ho_CSD, Ten_CSD from CHUSD" 
				+ " Where Ma_Xa = '" + SqlQuote(LIS.Components.GlobalDefining.strMaXa) + "' and ABS(DN) = 1 ";
			oProcessData.ConnectDB(strSQL);
			// Grouping by owner counts each eligible owner once, so an owner with three eligible
			// parcels adds 1 to strSoChuDuDieuKien.
			strSQL = "Select a.Ma_CSD, Ho_CSD, Ten_CSD from CHUSD a,  THUADAT b " 
				+ " Where a.Ma_CSD = b.Ma_CSD " 
				+ " and abs(DuDieuKienCapGiay) = 1 "
				+ " and  a.Ma_Xa = '" + SqlQuote(LIS.Components.GlobalDefining.strMaXa) + "' and ABS(DN) = 1 ";
			strSQL += " group by a.Ma_CSD, Ho_CSD, Ten_CSD ";
			oProcessData.ConnectDB(strSQL);
			try {
				strSoChuDuDieuKien = oProcessData.oDataSet.Tables[0].Rows.Count.ToString();
				} catch {
			}
			// Counts every owner and parcel pair with ABS(DN) = 1 in the commune. This gives the
			// parcel total shown in lblTongSo.
			strSQL = "SELECT  SH_BD, Ma_Thua from CHUSD a, THUADAT b  ";
			strSQL = strSQL 
				+ " Where a.Ma_CSD = b.Ma_CSD  And Abs(DN) = 1 " 
				+ " and b.Ma_Xa = '" + SqlQuote(LIS.Components.GlobalDefining.strMaXa) + "' ";
			strSQL += " order by SH_BD, Ma_Thua ";
			oProcessData.ConnectDB(strSQL);
			try {
				strSoThua = oProcessData.oDataSet.Tables[0].Rows.Count.ToString();
				} catch {
			}
			strSQL = "SELECT  SH_BD, Ma_Thua from CHUSD a, THUADAT b  ";
			strSQL = strSQL 
				+ " Where a.Ma_CSD = b.Ma_CSD  And Abs(DN) = 1 "
				+ " and b.Ma_Xa = '" + SqlQuote(LIS.Components.GlobalDefining.strMaXa) + "' ";
			// Rows with LoaiDon = 0 feed the "cấp mới" figure in the label.
			strSQL += " and LoaiDon = 0  order by SH_BD, Ma_Thua ";
			oProcessData.ConnectDB(strSQL);
			try {
				strSoThuaCapMoi = oProcessData.oDataSet.Tables[0].Rows.Count.ToString();
				} catch {
			}
			strSQL = "SELECT  SH_BD, Ma_Thua from CHUSD a, THUADAT b  ";
			strSQL = strSQL 
				+ " Where a.Ma_CSD = b.Ma_CSD  And Abs(DN) = 1 "
				+ " and b.Ma_Xa = '" + SqlQuote(LIS.Components.GlobalDefining.strMaXa) + "' ";
			// Rows with LoaiDon = 1 feed the "cấp đổi" figure.
			strSQL += " and LoaiDon = 1  order by SH_BD, Ma_Thua ";
			oProcessData.ConnectDB(strSQL);
			try {
				strSoThuaCapDoi = oProcessData.oDataSet.Tables[0].Rows.Count.ToString();
				} catch {
			}
			strSQL = "SELECT  SH_BD, Ma_Thua from CHUSD a, THUADAT b  ";
			strSQL = strSQL 
				+ " Where a.Ma_CSD = b.Ma_CSD  And Abs(DN) = 1 "
				+ " and b.Ma_Xa = '" + SqlQuote(LIS.Components.GlobalDefining.strMaXa) + "' ";
			// Every other LoaiDon value is counted as "đăng ký biến động". The three counts
			// therefore add up to strSoThua when LoaiDon is never null, because a null LoaiDon
			// matches none of the three filters.
			strSQL += " and LoaiDon <> 0 and LoaiDon <> 1  order by SH_BD, Ma_Thua ";
			oProcessData.ConnectDB(strSQL);
			try {
				strSoThuaBienDong = oProcessData.oDataSet.Tables[0].Rows.Count.ToString();
				} catch {
			}
			strSQL = "SELECT  SH_BD, Ma_Thua from CHUSD a, THUADAT b  ";
			strSQL = strSQL 
				+ " Where a.Ma_CSD = b.Ma_CSD  And Abs(DN) = 1 "
				+ " and b.Ma_Xa = '" + SqlQuote(LIS.Components.GlobalDefining.strMaXa) + "' ";
			// Only parcels marked eligible for a certificate, counted on either sign of the flag,
			// go into this count.
			strSQL += " and abs(DuDieuKienCapGiay) = 1 ";
			strSQL += " order by SH_BD, Ma_Thua ";
			oProcessData.ConnectDB(strSQL);
			try {
				strSoThuaDuDieuKien = oProcessData.oDataSet.Tables[0].Rows.Count.ToString();
				} catch {
			}
			// Each AdminToolKit call below uses the explicitly opened oConnect. An exception
			// anywhere in this block skips every later label and name assignment, along with the
			// Close call.
			try {
				oProcessData.oConnect.Open();
				LIS.Globals.AdminToolKit oToolKit = new LIS.Globals.AdminToolKit();
				LIS.Components.GlobalDefining.strMaTinh = oToolKit.GetMaTinh(oProcessData.oConnect);
				lblTongSo.Text = "Tổng số  " + oToolKit.GetSoChuSuDung(oProcessData.oConnect) 
					+ " chủ sử dụng và " + strSoThua + " thửa đất";
				// double.Parse throws on a non-numeric total, which ends the block at this point.
				// The total is rounded to two places, e.g. 1234.567 becomes 1234.57.
				lblTongSo.Text += "  =  " + Math.Round(double.Parse(oToolKit.GetTongDienTich(oProcessData.oConnect, 0)),2) + strAreaUnit;
				lblTongSo.Text += " (" + strSoThuaCapMoi + " cấp mới,  " + strSoThuaCapDoi + " cấp đổi,  " + strSoThuaBienDong + " đăng ký biến động)";
				lblDuDieuKien.Text = "Trong đó có  " + strSoChuDuDieuKien + " chủ sử dụng và " + strSoThuaDuDieuKien + " thửa đất";
				double dDienTichDuDieuKien; 
				// TryParse leaves 0 when the eligible area text does not parse, so this label
				// shows "0 m²" instead of aborting.
				bool ff = Double.TryParse(oToolKit.GetTongDienTich(oProcessData.oConnect, 1), out dDienTichDuDieuKien);
				lblDuDieuKien.Text += "  =  " + Math.Round(dDienTichDuDieuKien,2) + strAreaUnit + "  đủ diều kiện cấp giấy";
				grpThongTin.Text = "Thông tin Đăng ký - " + oToolKit.GetTenDonVi(oProcessData.oConnect);
				// The unit name is stored with a leading space.
				strTenDonVi = " "  + oToolKit.GetTenDonVi(oProcessData.oConnect);
				strTenXa = oToolKit.GetTenXa(oProcessData.oConnect);
				strTenHuyen = oToolKit.GetTenHuyen(oProcessData.oConnect);
				strTenTinh = oToolKit.GetTenTinh(oProcessData.oConnect);
				strTenCoQuan = oToolKit.GetTenCoQuan(oProcessData.oConnect);
				strNguoiKy = oToolKit.GetNguoiKy(oProcessData.oConnect);
				strXa = oToolKit.GetTenXa(oProcessData.oConnect);
				strChucVu = oToolKit.GetChucVu(oProcessData.oConnect);
				strDiaChi = oToolKit.GetDiaChi(oProcessData.oConnect);
				strMaTinh = oToolKit.GetMaTinh(oProcessData.oConnect);
				strMaHuyen = oToolKit.GetMaHuyen(oProcessData.oConnect);
				// The kind of the commune (xã, phường...) heads its name: "Xã " + "An Bình".
				sPhanHieuXa = new HelpClass().strGetPhanHieu(oProcessData.oConnect) + " ";
				oProcessData.oConnect.Close();
			} catch {
			}

			try {
				// The union adds a row whose DD_ID is '0' to stand for all villages. It sorts by
				// Ten_DD together with the real villages.
				strSQL = "Select '0' as DD_ID, '- Tất cả thôn(ấp, khu phố) -' as Ten_DD " 
					+ " from Dia_Danh";
				strSQL = strSQL 
					+ " union Select DD_ID, Ten_DD  From Dia_Danh Where Ma_Xa = '" + SqlQuote(LIS.Components.GlobalDefining.strMaXa) + "' "
					+ " order by Ten_DD ";
				oProcessData.ConnectDB(strSQL);
				cboLocThon.DataSource = oProcessData.oDataSet.Tables[0];
				} catch {
			}

			QuyenXoaCSD();

			FillListView("", "", ""); 
			// The progress panel is hidden only after the first list fill has run.
			pnlProgress.Visible = false;

			// The DangKy table is created after the first list load, so FillListView cannot rely
			// on dtDangKy during form load.
			dsDangKy = new DsDangKy();
			dtDangKy = dsDangKy.Tables.Add("DangKy");
		}
	}
}
