/*
 * Imports the land parcels (ThuaDat) and owners (ChuSD) of one commune from a chosen Access .mdb
 * file into the LIS side, which is read through processData and written through processData.DoSQL
 * or ChayLenh. btnOpenFileDlg_Click opens the file on mellazaConnection, and
 * btnTongHopThongTin_Click refuses to run until that connection is open. It then runs XoaThua if
 * chkXoaThua is checked, and after that either CapNhatDaDangKy or CapNhatTatCa. File rows are
 * matched to LIS rows by SH_BD and Ma_Thua within GlobalDefining.strMaXa, then updated or inserted
 * by statements whose file values go through ThamSo as '?' markers; ChayLenh binds those values in
 * the same order. Both update paths end with a fixed series of code-normalising UPDATEs, each
 * limited to the commune by TheoXa. JustOnly hands out the form held in fForm, and FormClosing
 * clears it.
 */
#pragma warning disable 109
#pragma warning disable 163
#pragma warning disable 219
#pragma warning disable 414
namespace LIS
{
	using System.Data;
	using System.Windows.Forms;

	using System.Linq;
	using System;
	using System.Collections.Generic;
	using System.Data.OleDb;
	using LIS.Components;
	using A;

	public partial class frmCapNhatThongTinTuMellaza : Form
	{
		/// <summary>
		/// Gives access to the LIS side: after ConnectDB the results are read from oDataSet, DoSQL
		/// runs plain statements, and the constructor also uses its oConnect directly.
		/// </summary>
		private ProcessData processData = new ProcessData();
		/// <summary>
		/// Ma_CSD given to an owner that CapNhatTatCa inserts; the same value is written into the
		/// new ThuaDat row, so the parcel points at that owner.
		/// </summary>
		long lMaCSD = 0;
		string strMaSo = "0";
		private OleDbCommand oleDbCommand = new OleDbCommand();
		/// <summary>
		/// Connection to the chosen .mdb file, created by btnOpenFileDlg_Click; XoaThua,
		/// CapNhatTatCa and CapNhatDaDangKy read their source rows through it, while all of their
		/// writes go to the LIS side.
		/// </summary>
		private OleDbConnection mellazaConnection;
		private Ctinh tinh = new Ctinh();
		private Functions functions = new Functions();
		string strTenXa;
		string strTenHuyen;
		string strTenTinh;
		string strTenCoQuan;
		/// <summary>
		/// Scratch text for XoaThua's statements; it is rebuilt before each use, so nothing carries
		/// over between statements.
		/// </summary>
		string strSQL;
		string strConnectString;
		string strDiaChi;
		// The values of the chosen file for the statement being built, in the order of its '?' markers.
		List<object> thamSo = new List<object>();
		private System.Windows.Forms.OpenFileDialog openFileDialog = new OpenFileDialog();
		/// <summary>
		/// Offset added to the Ma_CSD read from the file to form the key of an inserted owner; at
		/// its initial 0 the file's number is used unchanged.
		/// </summary>
		long lMaCSDGoc = 0;
		/// <summary>
		/// Instance handed out by JustOnly; it is set on the first request and cleared when the
		/// form closes, so the next request builds a fresh form.
		/// </summary>
		public static frmCapNhatThongTinTuMellaza fForm;
		CheckStyle checkStyle = new CheckStyle();

		/// <summary>
		/// Normalising statements that CapNhatDaDangKy runs in array order, each narrowed to the
		/// commune by TheoXa. The order matters: the second entry copies Ma_MDSD into MDSDKiemKe
		/// after the first has folded LNC, LNK and LNQ into CLN, so a parcel with LNK ends with CLN
		/// in both columns. A parcel with 'ONT+LNK' keeps 'ONT+LNK' in MDSDKiemKe, because its
		/// Ma_MDSD is only rewritten by the fourth entry, after the copy.
		/// </summary>
		private static readonly string[] CacLenhChuanHoa = new string[]
		{
			"Update ThuaDat set Ma_MDSD = 'CLN' Where Ma_MDSD = 'LNC' or Ma_MDSD = 'LNK' or Ma_MDSD = 'LNQ' ",
			"Update ThuaDat set MDSDKiemKe = Ma_MDSD ",
			"Update ThuaDat set MDSDKiemKe = 'HNK' Where Ma_MDSD = 'BHK' or Ma_MDSD = 'NHK'",
			"Update ThuaDat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'ONT+LNK' or Ma_MDSD = 'ONT+LNC' or Ma_MDSD = 'ONT+LNQ'  ",
			"Update ThuaDat set MDSDKiemKe = 'ONT+HNK' Where Ma_MDSD = 'ONT+BHK' or Ma_MDSD = 'ONT+NHK' ",
			"Update ThuaDat set TrangMucKe = null ",
			"Update ThuaDat set LoaiDon = 1 Where  DienTichCu is not null and DienTichCu <> 0 ",
			"update Thuadat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'LNC+ONT' or Ma_MDSD = 'LNK+ONT' or Ma_MDSD = 'LNQ+ONT'",
			"update Thuadat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'CLN+ONT' ",
			"update Thuadat set Ma_MDSD = 'ONT+BHK' Where Ma_MDSD = 'BHK+ONT' or Ma_MDSD = 'NHK+ONT'",
			"update Thuadat set Ma_MDSD = 'NTS' Where Ma_MDSD = 'TSN' ",
			"update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat = 'CN-KTT'    or  NguonGoctat = 'CNQ-CTT*KTT' ",
			"update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat = 'CN-KTT' ",
			"update Thuadat set NguonGocTat = 'CNQ-CTT', NguonGoc = 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where NguonGoctat = 'CN-CTT' ",
			"update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất', NguonGocDatO = 'DG-CTT'  Where NguonGoctat = 'CN-DG-CTT*CN-CNQ-KTT' ",
			"update Thuadat set NguonGocTat = 'NTK-CNQ-CTT', NguonGoc = 'Nhận thừa kế đất được Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where NguonGocTat = 'TK-CNQ-CTT' ",
			"update Thuadat set NguonGocTat = 'NTK-CNQ-KTT', NguonGoc = 'Nhận thừa kế đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'TK-CNQ-KTT' ",
			"update Thuadat set NguonGocTat = 'NTC-CNQ-KTT', NguonGoc = 'Nhận tặng cho đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'TC-CNQ-KTT' ",
			"update Thuadat set NguonGocTat = 'NTC-CNQ-CTT', NguonGoc = 'Nhận tặng cho đất được Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where NguonGocTat = 'TC-CNQ-CTT' ",
			"update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất', NguonGocDatO = 'NCN-CNQ-CTT'  Where NguonGocTat = 'CN-CNQ-CTT*KTT' or NguonGocTat = 'CN-KTT*NCN' ",
			"update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'CN-CNQ-KTT' ",
			"update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'CN-CNQ-KTT' ",
			"update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*Khai ph¸**' and ma_MDSD <> 'ONT' ",
			"update Thuadat set NguonGocTat = 'CNQ-CTT', NguonGoc = 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Khai ph¸*' or NguonGoctat like  '*khai ph¸*' ) and ma_MDSD = 'ONT' ",
			"update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*Khai phá*' and ma_MDSD <> 'ONT' ",
			"update Thuadat set NguonGocTat = 'CNQ-CTT', NguonGoc = 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Khai phá*' or NguonGoctat like  '*khai phá*' ) and ma_MDSD = 'ONT' ",
			"update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang ngh\u00ADîng*' or NguonGoctat like  '*sang ngh\u00ADîng*' ) and ma_MDSD <> 'ONT' ",
			"update Thuadat set NguonGocTat = 'NCN-CNQ-CTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang ngh\u00ADîng*' or NguonGoctat like  '*sang nh\u00ADîng*' ) and ma_MDSD = 'ONT' ",
			"update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang nhượng*' or NguonGoctat like  '*sang nhượng*' ) and ma_MDSD <> 'ONT' ",
			"update Thuadat set NguonGocTat = 'NCN-CNQ-CTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang nhượng*' or NguonGoctat like  '*sang nhượng*' ) and ma_MDSD = 'ONT' ",
			"update Thuadat set NguonGocTat = 'NTC-CNQ-KTT', NguonGoc = 'Nhận tặng cho đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*cho*' ",
			"update Thuadat set NguonGocTat = 'NTC-CNQ-KTT', NguonGoc = 'Nhận tặng cho đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*cho*' ",
			"update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*Cấp*' or NguonGoctat like  '*Cấp*'   ",
			"update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*CÊp*' or NguonGoctat like  '*cÊp*'   "
		};

		/// <summary>
		/// ThuaDat columns that CapNhatDaDangKy copies from the file as trimmed text; each is
		/// written as a '?' parameter, or as null when the field is blank or DBNull.
		/// </summary>
		private static readonly string[] CotThuaDatChuoi = new string[]
		{
			"MDSDCu", "ToCu", "ThuaCu", "ThuaSo", "DienTichCu", "NguoiSDCu", "DiaChiCu", "DiaChiChuCu",
			"GiayToVeNguonGoc", "HanCheQSDD", "HanCheQSDThuaLienKe", "SoPhatHanhCu", "SoVaoSoGCNCu",
			"NgayCapCu", "CoQuanCapCu", "NamThanhLapBDCu", "LyDo", "ChuaDuDieuKien", "GiayToKemTheo",
			"QuaTrinhThayDoi", "SoPhatHanhGCN", "NgayDangKyLanDau", "NgayCapGCN", "NgayVaoSoDiaChinh",
			"SoGCN", "SoHoSoGoc", "GhiChu", "ThoiDiemBienDong", "ThoiDiemSuDungDat", "DienTichThoCu",
			"HanSuDungCu", "CanCuPhapLy", "NghiaVuTaiChinh", "NoiCapGCN", "DonViCap", "MaVach", "MaVachCu"
		};

		/// <summary>
		/// Sets up the progress bar, then reads the title, address, commune, district, province and
		/// agency names and the code strings from the LIS side through Functions. All of this uses
		/// one processData connection, which is closed at the end.
		/// </summary>
		public frmCapNhatThongTinTuMellaza()
		{
			InitializeComponent();
			CenterToParent();
			
			// The bar runs from 0 to 100, and the loops below wrap it back to 0 after 100 instead
			// of scaling it to the row count, so it shows activity rather than how much is done.
			prbar.Minimum = 0;
			prbar.Maximum = 100;
			prbar.Step = 1;
			processData.OpenConnect();
			lblTieuDe.Text = this.functions.GetTieuDe(this.processData.oConnect);
			strDiaChi = this.functions.GetDiaChi(this.processData.oConnect);
			strTenXa = functions.GetTenXa(processData.oConnect);
			strTenHuyen = functions.GetTenHuyen(processData.oConnect);
			strTenTinh = functions.GetTenTinh(processData.oConnect);
			strTenCoQuan = functions.GetTenCoQuan(processData.oConnect);
			strMaSo = functions.GetMaSo(processData.oConnect);
			if (strMaSo == "") strMaSo = "0";

			// The district and province codes are stored on GlobalDefining, a static holder, so
			// they outlive this form.
			GlobalDefining.strMaHuyen = functions.GetMaHuyen(processData.oConnect);
			GlobalDefining.strMaTinh = functions.GetMaTinh(processData.oConnect);
			// This constructor is the only place in the form that uses oConnect directly; later
			// reads and writes go through ConnectDB, DoSQL and ChayLenh.
			processData.oConnect.Close();
		}

		/// <summary>
		/// Returns the form held in fForm, building it on the first call or after the previous form
		/// has closed, so callers get the same window while it is open.
		/// </summary>
		public static frmCapNhatThongTinTuMellaza JustOnly()
		{
			if (fForm == null)
				fForm = new frmCapNhatThongTinTuMellaza();
			return fForm;
		}

		private void frmCapNhatThongTinTuMellaza_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Clearing fForm stops JustOnly from handing back this closing form.
			fForm = null;
		}

		private void btnOpenFileDlg_Click(object sender, System.EventArgs e)
		{
			// Limits the picker to .mdb files; InitialDirectory is given the executable's full
			// path, including the file name.
			openFileDialog.Filter = "Access files (Mellaza)| *.mdb";
			openFileDialog.InitialDirectory = System.Windows.Forms.Application.ExecutablePath;
			// FileName is tested against null. CheckFileExists is the dialog's own setting (true
			// by default) that makes the dialog reject missing files, so with the default setting
			// the inner block runs whenever OK is pressed.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
				if (openFileDialog.FileName != null && openFileDialog.CheckFileExists)
				{
					txtPath.Text = openFileDialog.FileName;
					// Jet 4.0 OLE DB provider string with the chosen path as the Data Source.
					strConnectString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source = " + openFileDialog.FileName + " ;Persist Security Info=False";
					try
					{
						// If Open throws, mellazaConnection still holds the new, closed
						// connection, so the state test in btnTongHopThongTin_Click refuses to run
						// until a file that opens is chosen. Either way, any connection from an
						// earlier choice is replaced.
						mellazaConnection = new OleDbConnection(strConnectString);
						mellazaConnection.Open();
					}
					catch
					{
						MessageBox.Show("Không kết nối được với Mellaza, vui lòng chọn lại file !", GlobalDefining.messCaption);
					}
				}
		}

		private void btnTongHopThongTin_Click(object sender, System.EventArgs e)
		{
			// Every import path reads its source rows through mellazaConnection, so nothing runs
			// unless the last chosen file opened.
			if (mellazaConnection == null || mellazaConnection.State != ConnectionState.Open)
			{
				MessageBox.Show("Không kết nối được với Mellaza, vui lòng chọn lại file !", GlobalDefining.messCaption);
				return;
			}
			prbar.Visible = true;

			// Deletion runs before the update pass, so parcels no longer in the file are gone from
			// the LIS side before rows are matched and, in CapNhatTatCa, inserted.
			if (chkXoaThua.Checked)
				XoaThua();
			// Either registered-owner option leads to CapNhatDaDangKy, which only updates rows
			// already present; any other choice leads to CapNhatTatCa, which updates parcels that
			// are present and inserts missing ones.
			if (rbThuaChuDDK.Checked || rbThuaChuTrungTenDDK.Checked)
			{
				CapNhatDaDangKy();
			}
			else
			{
				CapNhatTatCa();
			}

			MessageBox.Show("Đã cập nhật xong thông tin từ MELLAZA !", GlobalDefining.messCaption);
			prbar.Visible = false;
		}

		/// <summary>
		/// Removes from the LIS side each parcel of the commune that the file no longer holds with
		/// an owner, then removes the commune's owners left with no parcel. The parcel keys are
		/// copied into arrays before any query against the file runs.
		/// </summary>
		private void XoaThua()
		{
			int i;
			int soThua = 0;

			// Starts the bar midway; each row of both loops then advances it, wrapping to 0 after
			// 100.
			prbar.Value = 50;
			// Only parcels joined to an owner row are listed, so a LIS parcel whose Ma_CSD matches
			// no CHUSD row is never checked or deleted here.
			strSQL = " SELECT DISTINCT MA_THUA , SH_BD, DN, DaDangKy From CHUSD a, THUADAT b ";
			strSQL += " Where  a.MA_CSD = b.MA_CSD  ";
			strSQL = strSQL + " and b.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
			strSQL += " ORDER BY SH_BD, MA_THUA";
			processData.ConnectDB(strSQL);
			string[] maThua, shBanDo;
			DataTable tblThua = processData.oDataSet.Tables[0];
			// If the commune has no LIS parcels, neither the parcel loop nor the owner cleanup
			// runs.
			if (tblThua.Rows.Count > 0)
			{
				soThua = tblThua.Rows.Count;
				maThua = new string[soThua];
				shBanDo = new string[soThua];
				i = 0;
				while (i < soThua)
				{
					DataRow dr = tblThua.Rows[i];
					maThua[i] = dr["MA_THUA"].ToString();
					shBanDo[i] = dr["SH_BD"].ToString();
					if (prbar.Value < 100)
					{
						prbar.Value++;
					}
					else
					{
						prbar.Value = 0;
					}

					i++;
				}
				// The LIS table is disposed once the keys are in the arrays; the loop below uses
				// only maThua and shBanDo.
				tblThua.Dispose();

				i = 0;
				for (; i < soThua; i++)
				{
					// Looks the parcel up in the file by commune, Ma_Thua and SH_BD, joined to
					// CHUSD, so a parcel that the file holds without a matching owner counts as
					// missing. Both keys are spliced in unquoted, so the SQL reads them as numeric
					// literals.
					strSQL = " Select *  from CHUSD a,  THUADAT b ";
					strSQL = strSQL + " Where  a.MA_CSD = b.Ma_CSD and b.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
					strSQL = strSQL + " and Ma_Thua = " + maThua[i] + " and SH_BD = " + shBanDo[i];
					OleDbCommand cmd = new OleDbCommand(strSQL, mellazaConnection);
					OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
					DataSet ds = new DataSet();
					adapter.Fill(ds);
					if (ds.Tables.Count > 0)
					{
						DataTable tblMellaza = ds.Tables[0];
						// Deletes every LIS THUADAT row with these keys in the commune, whatever
						// its owner. Example: a LIS parcel with SH_BD 5 and Ma_Thua 12 that has no
						// row in the file's join is removed.
						if (tblMellaza.Rows.Count == 0)
						{
							strSQL = "Delete from THUADAT Where Ma_Thua = " + maThua[i] + " and SH_BD = " + shBanDo[i] + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
							processData.DoSQL(strSQL);
						}
					}
					// Each command, adapter and data set is disposed before the next parcel is
					// checked.
					ds.Dispose();
					adapter.Dispose();
					cmd.Dispose();
					if (prbar.Value < 100)
					{
						prbar.Value++;
					}
					else
					{
						prbar.Value = 0;
					}
				}
				// Removes the commune's CHUSD rows whose Ma_CSD no parcel of the commune
				// references any more, keeping the row with Ma_CSD '-1'. It must run after the
				// parcel deletes, so that owners of the parcels just deleted are caught.
				strSQL = "Delete from CHUSD Where  Ma_CSD <> '-1' and Ma_Xa = '" + GlobalDefining.strMaXa + "' and  MA_CSD not in ";
				strSQL += " ( Select MA_CSD From  THUADAT Where Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
				strSQL += "   Group by MA_CSD)";
				processData.DoSQL(strSQL);
			}
			// Leaves the bar at 0 for the update pass that follows.
			prbar.Value = 0;
		}

		/// <summary>
		/// Matches every file parcel of the commune against the LIS side by SH_BD and Ma_Thua. A
		/// match whose LIS owner has DN false is updated, and its owner row only when rbThuaChuCDK
		/// is checked; a match with DN true is left alone; an unmatched parcel is inserted together
		/// with a new owner row. The commune-wide normalising statements then run: the same ones as
		/// CacLenhChuanHoa, in the same order.
		/// </summary>
		private void CapNhatTatCa()
		{
			long maCSD = 0;
			string sSQL;

			// Reads the owner columns by name and every ThuaDat column through a.*, so both owner
			// and parcel fields come from one row.
			sSQL = " SELECT  ";
			sSQL += "  HO_CSD, TEN_CSD, GIOI_TINH, SO_CMND, NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, DN,  ";
			sSQL += "  Dia_DanhO,DIA_CHI, [HO_TEN(V/C)], HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD, ";
			sSQL += "  SoNha,  VoChong, DongChuSuDung, GioiTinhDongSuDung, ";
			sSQL += "  Ma_DTSD, CHUHO , DienThoai, LoaiGiayTo1, LoaiGiayTo2,   ";
			sSQL += "  MSDanToc1, MSDanToc2, NamMat, NamMatVC, DienThoai, ";
			sSQL += "  CoQuanQDTL,QuocTich,QuocTichVC , a.* ";
			sSQL = sSQL + "  from ThuaDat a, ChuSD b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
			// Sorting by owner name and identity fields puts each owner's parcels next to each
			// other; within an owner, rows follow map sheet and parcel number.
			sSQL += " order by Ten_CSD  , Ho_CSD , NAM_SINH , SO_CMND , NGAY_CAP  , [HO_TEN(V/C)]  , Dia_DanhO,  SH_BD, Ma_Thua ";
			OleDbCommand cmd = new OleDbCommand(sSQL, mellazaConnection);
			OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
			DataSet ds = new DataSet();
			adapter.Fill(ds);
			if (ds.Tables.Count > 0)
			{
				DataTable tblMellaza = ds.Tables[0];
				foreach (DataRow dr in tblMellaza.Rows)
				{
					// Finds the LIS parcel with the same map sheet and parcel number in the
					// commune, joined to its owner. Only the first row found is used, and its
					// Ma_CSD and DN decide what follows.
					sSQL = "select a.Ma_CSD, DN, a.Dia_Danh from ThuaDat a, ChuSD b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
					sSQL = sSQL + "  and SH_BD = " + dr["SH_BD"].ToString().Trim() + " ";
					sSQL = sSQL + "  and Ma_Thua = " + dr["Ma_Thua"].ToString().Trim() + " ";
					processData.ConnectDB(sSQL);
					if (processData.oDataSet.Tables.Count > 0)
					{
						DataTable tblLIS = processData.oDataSet.Tables[0];
						// So sánh với bên cơ sở dữ liệu LIS
						// Nếu có thì Update
						// Nếu không có thì INSERT
						if (tblLIS.Rows.Count > 0)
						{
							DataRow drLIS = tblLIS.Rows[0];
							// Parcels whose LIS owner has DN set are skipped entirely, so this
							// path never overwrites them. The DN text is parsed by
							// Convert.ToBoolean, which throws on the empty text of a DBNull value.
							if (Convert.ToBoolean(drLIS["DN"].ToString()) == false)
							{
								string sSQLUpdate = "Update ChuSD set ";
								// Flags are written as the literal True or False rather than as
								// parameters, so they add no '?' and need no entry in thamSo.
								if (Convert.ToBoolean(dr["ChuHo"].ToString()) == false)
								{
									sSQLUpdate += " ChuHo = False ";
								}
								else
								{
									sSQLUpdate += " ChuHo = True ";
								}
								if (Convert.ToBoolean(dr["Gioi_Tinh"].ToString()) == false)
								{
									sSQLUpdate += " , Gioi_Tinh =  False ";
								}
								else
								{
									sSQLUpdate += ", Gioi_Tinh = True ";
								}
								if (Convert.ToBoolean(dr["VoChong"].ToString()) == false)
								{
									sSQLUpdate += " , VoChong =  False ";
								}
								else
								{
									sSQLUpdate += ", VoChong = True ";
								}

								// Each text field is trimmed and passed as a parameter, or set to
								// null when it is blank after trimming, so a value made only of
								// spaces is stored as null.
								if (dr["So_CMND"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", So_CMND = " + ThamSo(dr["So_CMND"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", So_CMND = null ";
								}

								if (dr["Ngay_cap"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", Ngay_cap = " + ThamSo(dr["Ngay_cap"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", Ngay_cap = null ";
								}

								if (dr["Cap_Tai"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", Cap_Tai = " + ThamSo(dr["Cap_Tai"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", Cap_Tai = null ";
								}

								if (dr["Nam_Sinh"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", Nam_Sinh = " + ThamSo(dr["Nam_Sinh"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", Nam_Sinh = null ";
								}

								if (dr["CMNDVC"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", CMNDVC = " + ThamSo(dr["CMNDVC"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", CMNDVC = null ";
								}

								if (dr["NgayCapVC"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", NgayCapVC = " + ThamSo(dr["NgayCapVC"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", NgayCapVC = null ";
								}

								if (dr["CapTaiVC"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", CapTaiVC = " + ThamSo(dr["CapTaiVC"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", CapTaiVC = null ";
								}

								if (dr["NamSinhVC"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", NamSinhVC = " + ThamSo(dr["NamSinhVC"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", NamSinhVC = null ";
								}

								if (dr["So_HoKhau"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ",So_HoKhau = " + ThamSo(dr["So_HoKhau"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", So_HoKhau = null ";
								}

								if (dr["NgayCapHK"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", NgayCapHK = " + ThamSo(dr["NgayCapHK"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", NgayCapHK = null ";
								}

								if (dr["Dia_DanhO"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", Dia_DanhO = " + ThamSo(dr["Dia_DanhO"].ToString().Trim()) + " ";
								}
								else
								{
									sSQLUpdate += ", Dia_DanhO = null ";
								}

								if (dr["Dia_Chi"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", Dia_Chi = " + ThamSo(dr["Dia_Chi"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", Dia_Chi = null ";
								}

								// The spouse name feeds two columns, so ThamSo is called twice and
								// two copies of the value sit in thamSo, one for each of the two
								// markers.
								if (dr["HO_TEN(V/C)"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ",  [HO_TEN(V/C)] = " + ThamSo(dr["HO_TEN(V/C)"].ToString().Trim());
									sSQLUpdate = sSQLUpdate + ",  HoTenVoChong = " + ThamSo(dr["HO_TEN(V/C)"].ToString().Trim());
								}

								else
								{
									sSQLUpdate += ", [HO_TEN(V/C)] = null ";
									sSQLUpdate += ", HoTenVoChong = null ";
								}

								if (dr["DiaChiVC"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ",  DiaChiVC = " + ThamSo(dr["DiaChiVC"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", DiaChiVC = null ";
								}

								if (dr["LoaiGiayTo1"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ",  LoaiGiayTo1 = " + ThamSo(dr["LoaiGiayTo1"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", LoaiGiayTo1 = null ";
								}

								if (dr["LoaiGiayTo2"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ",  LoaiGiayTo2 = " + ThamSo(dr["LoaiGiayTo2"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", LoaiGiayTo2 = null ";
								}

								if (dr["DienThoai"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", DienThoai = " + ThamSo(dr["DienThoai"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", DienThoai = null ";
								}

								if (dr["TenTC"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ",  TenTC = " + ThamSo(dr["TenTC"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", TenTC = null ";
								}

								if (dr["SoNha"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + ", SoNha = " + ThamSo(dr["SoNha"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", SoNha = null ";
								}
								//
								if (dr["Ma_DTSD"].ToString().Trim() != string.Empty)
								{
									sSQLUpdate = sSQLUpdate + " , Ma_DTSD = " + ThamSo(dr["Ma_DTSD"].ToString().Trim());
								}
								else
								{
									// A blank Ma_DTSD falls back to the literal '1' rather than
									// null.
									sSQLUpdate += ", Ma_DTSD ='1'";
								}

								// The LIS owner key is spliced in as quoted text, not as a
								// parameter, so the '?' markers already written are all the values
								// this statement needs.
								sSQLUpdate = sSQLUpdate + " Where Ma_CSD = '" + drLIS["Ma_CSD"].ToString().Trim() + "' ";
								sSQLUpdate = sSQLUpdate + " and Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
								// The owner row is overwritten only when rbThuaChuCDK is checked;
								// otherwise the LIS owner data stays as it is and only the parcel
								// below is updated.
								if (rbThuaChuCDK.Checked == true)
								{
									ChayLenh(sSQLUpdate);
								}
								thamSo.Clear(); // the owner's values when its update is not run
								//
								sSQLUpdate = "Update ThuaDat set ";
								if (dr["Dia_Danh"].ToString().Trim() != "")
								{
									sSQLUpdate = sSQLUpdate + "  Dia_Danh = " + ThamSo(dr["Dia_Danh"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += "  Dia_Danh = null ";
								}

								if (dr["Ma_MDSD"].ToString().Trim() != "")
								{
									sSQLUpdate = sSQLUpdate + ", Ma_MDSD = " + ThamSo(dr["Ma_MDSD"].ToString().Trim());
								}
								else
								{
									// Blank land-use and land-type codes get the literals 'BCS'
									// and '55', while blank MDSDKiemKe and MDSDQuyHoach become
									// null.
									sSQLUpdate += ", Ma_MDSD = 'BCS'  ";
								}

								if (dr["Ma_LD"].ToString().Trim() != "")
								{
									sSQLUpdate = sSQLUpdate + ", Ma_LD = " + ThamSo(dr["Ma_LD"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ",  Ma_LD = '55'  ";
								}

								//
								if (dr["MDSDKiemKe"].ToString().Trim() != "")
								{
									sSQLUpdate = sSQLUpdate + ", MDSDKiemKe = " + ThamSo(dr["MDSDKiemKe"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", MDSDKiemKe = null ";
								}

								//
								if (dr["MDSDQuyHoach"].ToString().Trim() != "")
								{
									sSQLUpdate = sSQLUpdate + ", MDSDQuyHoach = " + ThamSo(dr["MDSDQuyHoach"].ToString().Trim());
								}
								else
								{
									sSQLUpdate += ", MDSDQuyHoach = null ";
								}

								//
								if (dr["Dien_Tich"].ToString().Trim() != "")
								{
									// Dien_Tich is passed as the raw field object, so its numeric
									// type reaches the parameter; a blank area becomes 0 rather
									// than null.
									sSQLUpdate = sSQLUpdate + ", Dien_Tich = " + ThamSo(dr["Dien_Tich"]) + " ";
								}
								else
								{
									sSQLUpdate += ", Dien_Tich = 0 ";
								}
								//
								sSQLUpdate = sSQLUpdate + "  Where ma_Xa = '" + GlobalDefining.strMaXa + "' ";
								// SH_BD and then ma_Thua are the last two ThamSo calls, matching
								// the last two markers. The string is built left to right, so the
								// order of calls and the order of markers stay the same.
								sSQLUpdate = sSQLUpdate + " and SH_BD = " + ThamSo(dr["SH_BD"]) + " and Ma_Thua = " + ThamSo(dr["ma_Thua"]);

								// The return value is ignored, so a failed parcel update leaves no
								// trace and the loop moves on.
								ChayLenh(sSQLUpdate);
							}
						}
						else
						{
							// Tìm số thứ tự
							if ( dr["Ma_CSD"].ToString() == "")
							{
								// A blank Ma_CSD in the file gives 0; text that long.TryParse
								// cannot read also leaves maCSD at 0.
								maCSD = 0;
							}
							else
							{
								long.TryParse(dr["Ma_CSD"].ToString(), out maCSD);
							}
							// Example: with lMaCSDGoc at 0 and a file Ma_CSD of 17, the new owner
							// and its parcel both get Ma_CSD '17'; a blank or unreadable file
							// value gives '0'.
							lMaCSD = lMaCSDGoc + maCSD;
							//------------------------------
							sSQL = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, HO_CSD, TEN_CSD, DIA_CHI, Dia_danho, Ma_CSD,  ";
							sSQL += " GIOI_TINH, SO_CMND, NGAY_CAP,CAP_TAI,NAM_SINH, SO_HOKHAU,NgayCapHK, ";
							sSQL += " [HO_TEN(V/C)],NamSinhVC,CMNDVC,NgayCapVC,CapTaiVC, ";
							sSQL += " DiaChiVC,VoChong,GioiTinhDongSuDung,SoNha, ";
							sSQL += " LoaiGiayTo1, LoaiGiayTo2, MSDanToc1, MSDanToc2, NamMat, NamMatVC, DienThoai, ";
							sSQL += " TENTC,SO_QDTL,NGAY_QD,CHUHO,CoQuanQDTL,QuocTich,QuocTichVC, DongChuSuDung,  DN )";
							// The commune code is literal text; every file value after it goes in
							// as a parameter.
							sSQL = sSQL + " Values ('" + GlobalDefining.strMaXa + "',";

							// Unlike the update branch, blanks are tested without trimming and the
							// raw field object is passed, so text keeps its spaces and a value
							// made only of spaces is stored as it is.
							if (dr["Ma_DTSD"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["Ma_DTSD"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["HO_CSD"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["HO_CSD"]) + ",";
							}
							else
							{
								// Blank family and given names become '.', so the inserted owner
								// row has some name text.
								sSQL += " '.',";
							}

							if (dr["TEN_CSD"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["TEN_CSD"]) + ",";
							}
							else
							{
								sSQL += " '.',";
							}

							if (dr["DIA_CHI"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["DIA_CHI"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["Dia_danho"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["Dia_danho"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							// Ma_CSD is written as quoted text built from lMaCSD, like the quoted
							// Ma_CSD comparisons in the owner update and in XoaThua's owner
							// cleanup.
							sSQL = sSQL + "'" + lMaCSD + "', ";

							// Gender and the other flags are read with Convert.ToBoolean, so a
							// DBNull flag in the file raises a FormatException and ends the run.
							if (System.Convert.ToBoolean(dr["GIOI_TINH"].ToString()) == false)
							{
								sSQL += "  False ,";
							}
							else
							{
								sSQL += " True ,";
							}

							if (dr["SO_CMND"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["SO_CMND"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["NGAY_CAP"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["NGAY_CAP"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["CAP_TAI"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["CAP_TAI"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["NAM_SINH"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["NAM_SINH"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["SO_HOKHAU"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["SO_HOKHAU"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["NgayCapHK"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["NgayCapHK"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["HO_TEN(V/C)"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["HO_TEN(V/C)"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["NamSinhVC"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["NamSinhVC"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["CMNDVC"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["CMNDVC"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["NgayCapVC"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["NgayCapVC"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["CapTaiVC"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["CapTaiVC"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["DiaChiVC"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["DiaChiVC"]) + ",";
							}

							else
							{
								sSQL += " null,";
							}

							if (Convert.ToBoolean(dr["VoChong"].ToString()) == false)
							{
								sSQL += " False ,";
							}
							else
							{
								sSQL += " True ,";
							}

							if (Convert.ToBoolean(dr["GioiTinhDongSuDung"].ToString()) == false)
							{
								sSQL += " False ,";
							}
							else
							{
								sSQL += " True ,";
							}

							if (dr["SoNha"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["SoNha"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["LoaiGiayTo1"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["LoaiGiayTo1"]) + ",";
							}
							else
							{
								// A blank ID-paper type defaults to 'CMND' instead of null.
								sSQL += " 'CMND',";
							}

							if (dr["LoaiGiayTo2"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["LoaiGiayTo2"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["MSDanToc1"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["MSDanToc1"]) + ",";
							}
							else
							{
								// Blank ethnicity codes default to 1, for the owner and for the
								// spouse.
								sSQL += " 1 ,";
							}

							if (dr["MSDanToc2"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["MSDanToc2"]) + ",";
							}
							else
							{
								sSQL += " 1 ,";
							}

							if (dr["NamMat"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["NamMat"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["NamMatVC"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["NamMatVC"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["DienThoai"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["DienThoai"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["TENTC"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["TENTC"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["SO_QDTL"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["SO_QDTL"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["NGAY_QD"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["NGAY_QD"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (Convert.ToBoolean(dr["CHUHO"].ToString()) == false)
							{
								sSQL += " False ,";
							}
							else
							{
								sSQL += " True ,";
							}

							if (dr["CoQuanQDTL"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["CoQuanQDTL"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (dr["QuocTich"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["QuocTich"]) + ",";
							}
							else
							{
								// A blank nationality for the owner defaults to 'Việt Nam'; the
								// spouse's stays null.
								sSQL += " 'Việt Nam',";
							}

							if (dr["QuocTichVC"].ToString() != "")
							{
								sSQL = sSQL + " " + ThamSo(dr["QuocTichVC"]) + ",";
							}
							else
							{
								sSQL += " null,";
							}

							if (Convert.ToBoolean(dr["DongChuSuDung"].ToString()) == false)
							{
								sSQL += " False ,";
							}
							else
							{
								sSQL += "  True ,";
							}

							// DN is the last value, and it closes the VALUES list with its
							// parenthesis.
							if (Convert.ToBoolean(dr["DN"].ToString()) == false)
							{
								sSQL += " False )";
							}
							else
							{
								sSQL += " True )";
							}
							//
							ChayLenh(sSQL);
							// The owner insert has already run and cleared thamSo, so the parcel
							// insert starts with an empty value list. If the owner insert failed,
							// the parcel is still inserted and points at lMaCSD.
							sSQL = "Insert into ThuaDat(SH_BD, Ma_Thua, Ma_CSD,Ma_Xa,Dia_Danh, ma_LD,Dien_Tich,DienTichTho, DienTich2, ";
							//
							sSQL += " ToCu, ThuaCu, DienTichCu, MDSDCu, NguoiSDCu,DiaChiCu,";
							sSQL += " Ma_MDSD, MDSDQuyHoach,";
							sSQL += " MDSDKiemKe, MDSDChiTiet,MDSDDatO, HanSuDung, HanCheQSDD, NguonGoc, NguonGocTat, NguonGocTat2,   ";
							//
							sSQL += " DienTichCoCay ,";
							//
							sSQL += " SoPhatHanhCu, SoVaoSoGCNCu, NgayCapCu, CoQuanCapCu, LyDo,";
							sSQL += " GiayToKemTheo, GhiChu,  SoPhatHanhGCN, CanCuPhapLy, SoGCN, NgayCapGCN,";
							sSQL += " TrangSoGCN, DienTichChuaCapGiay, ThoiDiemBienDong, DienTichThoCu, HanSuDungCu,LoaiDon, MSLoaiGCN, NguonGocDatO,NgayGiaoGCN,";
							//
							sSQL += " MSTrangThaiRung, LoaiNha, ";
							sSQL += " DiaChiNha, DienTichXayDung, DienTichSan, SuDungChung, MucDichChinh, KetCau, CapHang, SoTang, NamHoanThanhXayDung, ThoiHanSoHuu,";
							sSQL += " DienTichXayDungCu, DienTichSanCu, KetCauCu, CapHangCu, NamHoanThanhXayDungCu, SoTangCu, ThoiHanSoHuuCu, ThongTinNhaThayDoi,";
							sSQL += " LoaiCayGanVoiDat, NguonGocTaoLapCay, ThongTinCayTrenGCNCu, ThongTinCayCoThayDoi,";
							sSQL += " DienTichCoRung, TuTrongRung, NhanChuyenQuyen, NhaNuocGiaoKTT, HoSoGiaoRung, NguonVonTrongRung, ThongTinRungTrenGCNCu, ThongTinRungCoThayDoi,TenCongTrinh,";
							sSQL += "  MaVach,  ChuaDuDieuKien,HanSuDung2, HanSuDungDatO,  ThoiDiemSuDungDat,   ";
							sSQL += "  NamThanhLapBDCu, QuaTrinhThayDoi,TachHop,  ThuaCuTach, KyHieuBienDong, NoiCapGCN, DonViCap, HinhThucSoHuu, ";
							sSQL += "  NgayDangKyLanDau,   ";
							sSQL += "  HanCheQSDThuaLienKe, MaVachCu, NguoiKyGCN,NguoiKyGCNCu,  SoHoSoGoc,DiaChiChuCu,  KhuDanCu,  DaDangKy, DuDieuKienCapGiay)";
							//
							sSQL = sSQL + " Values( " + ThamSo(dr["SH_BD"]) + ",";
							sSQL = sSQL + ThamSo(dr["Ma_Thua"]);
							sSQL = sSQL + " ,'" + lMaCSD + "','" + GlobalDefining.strMaXa + "'";
							//
							if (dr["Dia_Danh"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["Dia_Danh"]);
							}
							else
							{
								sSQL += ",null";
							}
							//
							if (dr["ma_LD"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ma_LD"]);
							}
							else
							{
								sSQL += ",null";
							}

							// Dien_Tich, DienTichTho and DienTich2 fall back to 0 when blank,
							// unlike most columns here, which fall back to null.
							if (dr["Dien_Tich"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["Dien_Tich"]);
							}
							else
							{
								sSQL += ",0 ";
							}

							if (dr["DienTichTho"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DienTichTho"]);
							}
							else
							{
								sSQL += ",0 ";
							}

							if (dr["DienTich2"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DienTich2"]);
							}
							else
							{
								sSQL += ",0 ";
							}
							//
							if (dr["ToCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ToCu"]);
							}
							else
							{
								sSQL += ",null ";
							}

							if (dr["ThuaCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ThuaCu"]);
							}
							else
							{
								sSQL += ",null ";
							}

							// A blank DienTichCu becomes null; the later LoaiDon = 1 statement
							// picks only parcels whose DienTichCu is neither null nor 0.
							if (dr["DienTichCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DienTichCu"]);
							}
							else
							{
								sSQL += ",null ";
							}

							if (dr["MDSDCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["MDSDCu"]);
							}
							else
							{
								sSQL += ",null ";
							}

							if (dr["NguoiSDCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NguoiSDCu"]);
							}
							else
							{
								sSQL += ",null ";
							}

							if (dr["DiaChiCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DiaChiCu"]);
							}
							else
							{
								sSQL += ",null ";
							}

							if (dr["Ma_MDSD"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["Ma_MDSD"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["MDSDQuyHoach"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["MDSDQuyHoach"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["MDSDKiemKe"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["MDSDKiemKe"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["MDSDChiTiet"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["MDSDChiTiet"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["MDSDDatO"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["MDSDDatO"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["HanSuDung"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["HanSuDung"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["HanCheQSDD"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["HanCheQSDD"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["NguonGoc"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NguonGoc"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["NguonGocTat"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NguonGocTat"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["NguonGocTat2"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NguonGocTat2"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["DienTichCoCay"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DienTichCoCay"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["SoPhatHanhCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["SoPhatHanhCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["SoVaoSoGCNCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["SoVaoSoGCNCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["NgayCapCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NgayCapCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["CoQuanCapCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["CoQuanCapCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["LyDo"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["LyDo"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["GiayToKemTheo"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["GiayToKemTheo"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["GhiChu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["GhiChu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["SoPhatHanhGCN"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["SoPhatHanhGCN"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["CanCuPhapLy"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["CanCuPhapLy"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["SoGCN"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["SoGCN"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["NgayCapGCN"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NgayCapGCN"]);
							}
							else
							{
								sSQL += ",null";
							}

							// TrangSoGCN, DienTichChuaCapGiay, DienTichThoCu, LoaiDon, MSLoaiGCN
							// and MSTrangThaiRung also fall back to 0.
							if (dr["TrangSoGCN"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["TrangSoGCN"]);
							}
							else
							{
								sSQL += ",0 ";
							}

							if (dr["DienTichChuaCapGiay"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DienTichChuaCapGiay"]);
							}
							else
							{
								sSQL += ",0 ";
							}

							if (dr["ThoiDiemBienDong"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ThoiDiemBienDong"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["DienTichThoCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DienTichThoCu"]);
							}
							else
							{
								sSQL += ",0 ";
							}

							if (dr["HanSuDungCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["HanSuDungCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["LoaiDon"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["LoaiDon"]);
							}
							else
							{
								sSQL += ",0 ";
							}

							if (dr["MSLoaiGCN"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["MSLoaiGCN"]);
							}
							else
							{
								sSQL += ",0 ";
							}

							// NguonGocDatO is kept only when the Ma_MDSD text is longer than three
							// characters. Example: 'ONT+CLN' (7 characters) takes the file's
							// value, or 'CNQ-CTT' when that is blank; 'ONT' (3 characters) gets
							// null even when the file has a value.
							if (dr["Ma_MDSD"].ToString().Length > 3)
							{
								if (dr["NguonGocDatO"].ToString() != "")
								{
									sSQL = sSQL + " ," + ThamSo(dr["NguonGocDatO"]);
								}
								else
								{
									sSQL += ",'CNQ-CTT'";
								}
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["NgayGiaoGCN"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NgayGiaoGCN"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["MSTrangThaiRung"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["MSTrangThaiRung"]);
							}
							else
							{
								sSQL += ",0 ";
							}

							if (dr["LoaiNha"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["LoaiNha"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["DiaChiNha"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DiaChiNha"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["DienTichXayDung"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DienTichXayDung"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["DienTichSan"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DienTichSan"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["SuDungChung"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["SuDungChung"]);
							}
							else
							{
								// Blank SuDungChung and MucDichChinh become the quoted texts '0'
								// and '1'.
								sSQL += ",'0'";
							}

							if (dr["MucDichChinh"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["MucDichChinh"]);
							}
							else
							{
								sSQL += ",'1'";
							}

							if (dr["KetCau"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["KetCau"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["CapHang"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["CapHang"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["SoTang"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["SoTang"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["NamHoanThanhXayDung"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NamHoanThanhXayDung"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["ThoiHanSoHuu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ThoiHanSoHuu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["DienTichXayDungCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DienTichXayDungCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["DienTichSanCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DienTichSanCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["KetCauCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["KetCauCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["CapHangCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["CapHangCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["NamHoanThanhXayDungCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NamHoanThanhXayDungCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["SoTangCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["SoTangCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["ThoiHanSoHuuCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ThoiHanSoHuuCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["ThongTinNhaThayDoi"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ThongTinNhaThayDoi"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["LoaiCayGanVoiDat"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["LoaiCayGanVoiDat"]);
							}
							else
							{
								sSQL += ",null";
							}


							if (dr["NguonGocTaoLapCay"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NguonGocTaoLapCay"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["ThongTinCayTrenGCNCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ThongTinCayTrenGCNCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["ThongTinCayCoThayDoi"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ThongTinCayCoThayDoi"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["DienTichCoRung"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DienTichCoRung"]);
							}
							else
							{
								sSQL += ",null";
							}
							//
							if (System.Convert.ToBoolean(dr["TuTrongRung"].ToString()) == true)
							{
								sSQL += ", True ";
							}
							else
							{
								sSQL += ", False  ";
							}
							//
							if (System.Convert.ToBoolean(dr["NhanChuyenQuyen"].ToString()) == true)
							{
								sSQL += ", True ";
							}
							else
							{
								sSQL += ", False  ";
							}
							//
							if (System.Convert.ToBoolean(dr["NhaNuocGiaoKTT"].ToString()) == true)
							{
								sSQL += ", True ";
							}
							else
							{
								sSQL += ", False  ";
							}
							//
							if (dr["HoSoGiaoRung"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["HoSoGiaoRung"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["NguonVonTrongRung"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NguonVonTrongRung"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["ThongTinRungTrenGCNCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ThongTinRungTrenGCNCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["ThongTinRungCoThayDoi"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ThongTinRungCoThayDoi"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["TenCongTrinh"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["TenCongTrinh"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["MaVach"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["MaVach"]);
							}
							else
							{
								sSQL += ",null";
							}

							//
							if (dr["ChuaDuDieuKien"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ChuaDuDieuKien"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["HanSuDung2"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["HanSuDung2"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["HanSuDungDatO"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["HanSuDungDatO"]);
							}
							else
							{
								sSQL += ",null";
							}

							//
							if (dr["ThoiDiemSuDungDat"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ThoiDiemSuDungDat"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["NamThanhLapBDCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NamThanhLapBDCu"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["QuaTrinhThayDoi"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["QuaTrinhThayDoi"]);
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["TachHop"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["TachHop"]) + " ";
							}
							else
							{
								sSQL += ", 0 ";
							}

							if (dr["ThuaCuTach"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["ThuaCuTach"]) + " ";
							}
							else
							{
								sSQL += ",null";
							}

							if (dr["KyHieuBienDong"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["KyHieuBienDong"]);
							}
							else
							{
								sSQL += ", null ";
							}

							if (dr["NoiCapGCN"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NoiCapGCN"]);
							}
							else
							{
								// A blank NoiCapGCN defaults to 'CH'; below, DonViCap defaults to
								// 0 and HinhThucSoHuu to 5.
								sSQL += ", 'CH' ";
							}

							if (dr["DonViCap"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DonViCap"]) + " ";
							}
							else
							{
								sSQL += ", 0 ";
							}

							if (dr["HinhThucSoHuu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["HinhThucSoHuu"]) + " ";
							}
							else
							{
								sSQL += ", 5 ";
							}

							if (dr["NgayDangKyLanDau"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NgayDangKyLanDau"]);
							}
							else
							{
								sSQL += ", null ";
							}

							if (dr["HanCheQSDThuaLienKe"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["HanCheQSDThuaLienKe"]);
							}
							else
							{
								sSQL += ", null ";
							}
							if (dr["MaVachCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["MaVachCu"]);
							}
							else
							{
								sSQL += ", null ";
							}

							if (dr["NguoiKyGCN"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NguoiKyGCN"]);
							}
							else
							{
								sSQL += ", null ";
							}

							if (dr["NguoiKyGCNCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["NguoiKyGCNCu"]);
							}
							else
							{
								sSQL += ", null ";
							}

							if (dr["SoHoSoGoc"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["SoHoSoGoc"]);
							}
							else
							{
								sSQL += ", null ";
							}

							if (dr["DiaChiChuCu"].ToString() != "")
							{
								sSQL = sSQL + " ," + ThamSo(dr["DiaChiChuCu"]);
							}
							else
							{
								sSQL += ", null ";
							}

							// KhuDanCu, DaDangKy and DuDieuKienCapGiay are written as the literal
							// True or False; the last of them closes the VALUES list.
							if (Convert.ToBoolean(dr["KhuDanCu"].ToString()) == false)
							{
								sSQL += ", False ";
							}
							else
							{
								sSQL += ", True  ";
							}

							if (Convert.ToBoolean(dr["DaDangKy"].ToString()) == false)
							{
								sSQL += ", False ";
							}
							else
							{
								sSQL += ", True  ";
							}

							if (Convert.ToBoolean(dr["DuDieuKienCapGiay"].ToString()) == false)
							{
								sSQL += ", False )";
							}
							else
							{
								sSQL += ", True ) ";
							}
							//
							ChayLenh(sSQL);
						}
					}
					// One step for each file row, wrapping to 0 after 100.
					if (prbar.Value < 100)
					{
						prbar.Value++;
					}
					else
					{
						prbar.Value = 0;
					}
				}
				// The bar is reset here only when the file query returned a table.
				prbar.Value = 0;
				tblMellaza.Dispose();
			}
			// From here, the same normalising statements as CacLenhChuanHoa run one by one in the
			// same order, each limited to the commune by TheoXa. They cover every parcel of the
			// commune, not only the ones touched above.
			sSQL = "Update ThuaDat set Ma_MDSD = 'CLN' Where Ma_MDSD = 'LNC' or Ma_MDSD = 'LNK' or Ma_MDSD = 'LNQ' ";
			processData.DoSQL(TheoXa(sSQL));
			// Overwrites every MDSDKiemKe in the commune with Ma_MDSD, so MDSDKiemKe values
			// written by the loop above do not survive; only the BHK/NHK and ONT+BHK/ONT+NHK rules
			// below set it to something else.
			sSQL = "Update ThuaDat set MDSDKiemKe = Ma_MDSD ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "Update ThuaDat set MDSDKiemKe = 'HNK' Where Ma_MDSD = 'BHK' or Ma_MDSD = 'NHK'";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "Update ThuaDat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'ONT+LNK' or Ma_MDSD = 'ONT+LNC' or Ma_MDSD = 'ONT+LNQ'  ";
			// This runs after the copy into MDSDKiemKe, so a parcel with 'ONT+LNK' gets Ma_MDSD
			// 'ONT+CLN' while MDSDKiemKe keeps 'ONT+LNK'; the reordering rules further down work
			// the same way.
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "Update ThuaDat set MDSDKiemKe = 'ONT+HNK' Where Ma_MDSD = 'ONT+BHK' or Ma_MDSD = 'ONT+NHK' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "Update ThuaDat set TrangMucKe = null ";
			// Clears TrangMucKe for every parcel of the commune.
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "Update ThuaDat set LoaiDon = 1 Where  DienTichCu is not null and DienTichCu <> 0 ";
			// Example: a parcel with DienTichCu 120 gets LoaiDon 1; one with null or 0 keeps the
			// value it had.
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'LNC+ONT' or Ma_MDSD = 'LNK+ONT' or Ma_MDSD = 'LNQ+ONT'";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'CLN+ONT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set Ma_MDSD = 'ONT+BHK' Where Ma_MDSD = 'BHK+ONT' or Ma_MDSD = 'NHK+ONT'";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set Ma_MDSD = 'NTS' Where Ma_MDSD = 'TSN' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat = 'CN-KTT'    or  NguonGoctat = 'CNQ-CTT*KTT' ";
			// Origin rules replace a code in NguonGocTat with a new code and set NguonGoc to
			// matching wording. Example: NguonGocTat 'CN-CTT' becomes 'CNQ-CTT' two statements
			// down.
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat = 'CN-KTT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'CNQ-CTT', NguonGoc = 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where NguonGoctat = 'CN-CTT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất', NguonGocDatO = 'DG-CTT'  Where NguonGoctat = 'CN-DG-CTT*CN-CNQ-KTT' ";
			// Besides the code and the wording, this rule also sets NguonGocDatO to 'DG-CTT'.
			processData.DoSQL(TheoXa(sSQL));
			// 
			sSQL = "update Thuadat set NguonGocTat = 'NTK-CNQ-CTT', NguonGoc = 'Nhận thừa kế đất được Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where NguonGocTat = 'TK-CNQ-CTT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'NTK-CNQ-KTT', NguonGoc = 'Nhận thừa kế đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'TK-CNQ-KTT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'NTC-CNQ-KTT', NguonGoc = 'Nhận tặng cho đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'TC-CNQ-KTT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'NTC-CNQ-CTT', NguonGoc = 'Nhận tặng cho đất được Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where NguonGocTat = 'TC-CNQ-CTT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất', NguonGocDatO = 'NCN-CNQ-CTT'  Where NguonGocTat = 'CN-CNQ-CTT*KTT' or NguonGocTat = 'CN-KTT*NCN' ";
			// This rule also sets NguonGocDatO, to 'NCN-CNQ-CTT'.
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'CN-CNQ-KTT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'CN-CNQ-KTT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*Khai ph¸**' and ma_MDSD <> 'ONT' ";
			// The text-pattern rules come in pairs split on ma_MDSD, so the same origin text gives
			// a different code for 'ONT' parcels than for all others. Because Ma_MDSD was
			// normalised above, combined codes such as 'ONT+CLN' fall on the non-'ONT' side.
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'CNQ-CTT', NguonGoc = 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Khai ph¸*' or NguonGoctat like  '*khai ph¸*' ) and ma_MDSD = 'ONT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*Khai phá*' and ma_MDSD <> 'ONT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'CNQ-CTT', NguonGoc = 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Khai phá*' or NguonGoctat like  '*khai phá*' ) and ma_MDSD = 'ONT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang ngh\u00ADîng*' or NguonGoctat like  '*sang ngh\u00ADîng*' ) and ma_MDSD <> 'ONT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'NCN-CNQ-CTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang ngh\u00ADîng*' or NguonGoctat like  '*sang nh\u00ADîng*' ) and ma_MDSD = 'ONT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang nhượng*' or NguonGoctat like  '*sang nhượng*' ) and ma_MDSD <> 'ONT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'NCN-CNQ-CTT', NguonGoc = 'Nhận chuyển nhượng đất được Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang nhượng*' or NguonGoctat like  '*sang nhượng*' ) and ma_MDSD = 'ONT' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'NTC-CNQ-KTT', NguonGoc = 'Nhận tặng cho đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*cho*' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'NTC-CNQ-KTT', NguonGoc = 'Nhận tặng cho đất được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*cho*' ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*Cấp*' or NguonGoctat like  '*Cấp*'   ";
			processData.DoSQL(TheoXa(sSQL));
			//
			sSQL = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*CÊp*' or NguonGoctat like  '*cÊp*'   ";
			processData.DoSQL(TheoXa(sSQL));
		}

		// Cập nhật các thửa, chủ sử dụng đã đăng ký
		private void CapNhatDaDangKy()
		{
			// Uses the same columns and order as CapNhatTatCa but reads only the file's owners
			// flagged DN. abs(DN) = 1 matches a true flag whether it is stored as -1 or 1.
			string sSQL = " SELECT  ";
			sSQL += "  HO_CSD, TEN_CSD, GIOI_TINH, SO_CMND, NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, DN,  ";
			sSQL += "  Dia_DanhO,DIA_CHI, [HO_TEN(V/C)], HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD, ";
			sSQL += "  SoNha,  VoChong, DongChuSuDung, GioiTinhDongSuDung, ";
			sSQL += "  Ma_DTSD, CHUHO , DienThoai, LoaiGiayTo1, LoaiGiayTo2, ";
			sSQL += "  MSDanToc1, MSDanToc2, NamMat, NamMatVC, DienThoai, ";
			sSQL += "  CoQuanQDTL,QuocTich,QuocTichVC , a.* ";
			sSQL += "  from ThuaDat a, ChuSD b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
			sSQL += " and abs(DN) = 1 ";
			sSQL += " order by Ten_CSD  , Ho_CSD , NAM_SINH , SO_CMND , NGAY_CAP  , [HO_TEN(V/C)]  , Dia_DanhO,  SH_BD, Ma_Thua ";

			OleDbCommand cmd = new OleDbCommand(sSQL, mellazaConnection);
			OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
			DataSet ds = new DataSet();
			adapter.Fill(ds);
			if (ds.Tables.Count > 0)
			{
				DataTable tblMellaza = ds.Tables[0];
				foreach (DataRow dr in tblMellaza.Rows)
				{
					string sSQLTim = "select a.Ma_CSD from ThuaDat a, ChuSD b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
					// With rbThuaChuTrungTenDDK, the LIS parcel must also have an owner with the
					// same trimmed given and family names; otherwise the map sheet and parcel
					// number alone decide the match.
					if (rbThuaChuTrungTenDDK.Checked)
					{
						// Single quotes are doubled, so a name containing an apostrophe stays
						// inside the SQL string literal.
						sSQLTim += "  and trim(Ten_CSD) = '" + dr["Ten_CSD"].ToString().Trim().Replace("'", "''") + "'";
						sSQLTim += "  and trim(Ho_CSD) = '" + dr["Ho_CSD"].ToString().Trim().Replace("'", "''") + "'";
					}
					sSQLTim += "  and SH_BD = " + dr["SH_BD"].ToString().Trim() + " ";
					sSQLTim += "  and Ma_Thua = " + dr["Ma_Thua"].ToString().Trim() + " ";
					processData.ConnectDB(sSQLTim);

					// Unmatched file rows are skipped; this path never inserts parcels or owners.
					if (processData.oDataSet.Tables.Count > 0 && processData.oDataSet.Tables[0].Rows.Count > 0)
					{
						DataRow drLIS = processData.oDataSet.Tables[0].Rows[0];

						// Chủ sử dụng
						List<string> chuSD = new List<string>();
						// Flags go in as the literal True or False, including DongChuSuDung and
						// GioiTinhDongSuDung, which CapNhatTatCa's owner update leaves out.
						foreach (string cot in new string[] { "ChuHo", "Gioi_Tinh", "VoChong", "DongChuSuDung", "GioiTinhDongSuDung" })
						{
							chuSD.Add(cot + " = " + GiaTriLogic(dr, cot));
						}
						// DN is forced to True on the LIS owner, in line with the DN filter of the
						// source query.
						chuSD.Add("DN = True");
						// Text fields go through GiaTri, trimmed and with null for blanks; each
						// call appends its value to thamSo in the same order as its item is added
						// to chuSD.
						foreach (string cot in new string[] { "So_CMND", "Ngay_cap", "Cap_Tai", "Nam_Sinh", "CMNDVC", "NgayCapVC", "CapTaiVC", "NamSinhVC", "So_HoKhau", "NgayCapHK", "Dia_DanhO", "Dia_Chi" })
						{
							chuSD.Add(cot + " = " + GiaTri(dr, cot, true, "null"));
						}
						// The spouse name fills both [HO_TEN(V/C)] and HoTenVoChong, adding two
						// parameters with the same text.
						chuSD.Add("[HO_TEN(V/C)] = " + GiaTri(dr, "HO_TEN(V/C)", true, "null"));
						chuSD.Add("HoTenVoChong = " + GiaTri(dr, "HO_TEN(V/C)", true, "null"));
						foreach (string cot in new string[] { "DiaChiVC", "LoaiGiayTo1", "LoaiGiayTo2", "DienThoai", "TenTC", "SoNha" })
						{
							chuSD.Add(cot + " = " + GiaTri(dr, cot, true, "null"));
						}
						// A blank Ma_DTSD is written as the literal '1', as in CapNhatTatCa.
						chuSD.Add("Ma_DTSD = " + GiaTri(dr, "Ma_DTSD", true, "'1'"));

						// Joining the list in its own order keeps each '?' at the position of its
						// value in thamSo. The owner key and the commune in the WHERE clause are
						// literals and add no markers.
						string sSQLUpdate = "Update ChuSD set " + string.Join(", ", chuSD.ToArray());
						sSQLUpdate += " Where Ma_CSD = '" + drLIS["Ma_CSD"].ToString().Trim() + "' ";
						sSQLUpdate += " and Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
						// A failed owner update shows the statement text in a message box, and the
						// parcel update still runs. ChayLenh has already cleared thamSo, so the
						// parcel statement starts with no values left over.
						if (!ChayLenh(sSQLUpdate))
						{
							MessageBox.Show(sSQLUpdate);
						}

						// Thửa đất
						List<string> thuaDat = new List<string>();
						// Blank Ma_MDSD and Ma_LD fall back to 'BCS' and '55', as in CapNhatTatCa;
						// the other code columns fall back to null.
						thuaDat.Add("Dia_Danh = " + GiaTri(dr, "Dia_Danh", true, "null"));
						thuaDat.Add("Ma_MDSD = " + GiaTri(dr, "Ma_MDSD", true, "'BCS'"));
						thuaDat.Add("Ma_LD = " + GiaTri(dr, "Ma_LD", true, "'55'"));
						foreach (string cot in new string[] { "MDSDKiemKe", "MDSDQuyHoach", "HanSuDung", "HanSuDung2", "NguonGocTat", "NguonGocTat2", "NguonGocDatO", "HanSuDungDatO", "MDSDChiTiet", "MDSDChiTiet2", "MDSDDatO" })
						{
							thuaDat.Add(cot + " = " + GiaTri(dr, cot, true, "null"));
						}
						// Areas are passed as the raw field objects (coNhay false), so their
						// numeric type reaches the parameter. A blank Dien_Tich becomes 0; blank
						// DienTichTho and DienTich2 become null.
						thuaDat.Add("Dien_Tich = " + GiaTri(dr, "Dien_Tich", false, "0"));
						thuaDat.Add("DienTichTho = " + GiaTri(dr, "DienTichTho", false, "null"));
						thuaDat.Add("DienTich2 = " + GiaTri(dr, "DienTich2", false, "null"));
						foreach (string cot in CotThuaDatChuoi)
						{
							thuaDat.Add(cot + " = " + GiaTri(dr, cot, true, "null"));
						}
						foreach (string cot in new string[] { "DuDieuKienCapGiay", "DaDangKy", "KhuDanCu" })
						{
							thuaDat.Add(cot + " = " + GiaTriLogic(dr, cot));
						}
						foreach (string cot in new string[] { "KyHieuBienDong", "SuDungChung", "MucDichChinh" })
						{
							thuaDat.Add(cot + " = " + GiaTri(dr, cot, true, "null"));
						}
						// The defaults for HinhThucSoHuu and LoaiDon are the quoted texts '5' and
						// '0' here, whereas CapNhatTatCa's insert writes the unquoted numbers 5
						// and 0.
						thuaDat.Add("HinhThucSoHuu = " + GiaTri(dr, "HinhThucSoHuu", true, "'5'"));
						thuaDat.Add("LoaiDon = " + GiaTri(dr, "LoaiDon", true, "'0'"));

						sSQLUpdate = "Update ThuaDat set " + string.Join(", ", thuaDat.ToArray());
						sSQLUpdate += "  Where ma_Xa = '" + GlobalDefining.strMaXa + "' ";
						// The two key parameters are added last, after all SET values, matching
						// the position of their markers at the end of the statement.
						sSQLUpdate += " and SH_BD = " + ThamSo(dr["SH_BD"]) + " and Ma_Thua = " + ThamSo(dr["ma_Thua"]);
						// A failing parcel update is not reported, unlike the owner update above.
						ChayLenh(sSQLUpdate);
					}

					if (prbar.Value < 100)
					{
						prbar.Value++;
					}
					else
					{
						prbar.Value = 0;
					}
				}
				tblMellaza.Dispose();
			}

			// The normalising statements run after the loop and apply to every parcel of the
			// commune, each filtered by TheoXa.
			foreach (string lenh in CacLenhChuanHoa)
			{
				processData.DoSQL(TheoXa(lenh));
			}
		}

		// Limits a normalising statement to the chosen commune.
		private static string TheoXa(string lenh)
		{
			// The filter is plain text built from GlobalDefining.strMaXa.
			string xa = " Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
			// Finds the first " Where " without regard to case, so a lower-case "where" also
			// matches.
			int i = lenh.IndexOf(" Where ", StringComparison.OrdinalIgnoreCase);
			// Without a WHERE clause the filter is appended. With one, the commune test goes first
			// and the original condition is wrapped in parentheses, so its ORs stay inside the
			// commune. Example: "... set Ma_MDSD = 'CLN' Where Ma_MDSD = 'LNC' or Ma_MDSD = 'LNK'"
			// becomes "... set Ma_MDSD = 'CLN' Where Ma_Xa = 'X' and (Ma_MDSD = 'LNC' or Ma_MDSD =
			// 'LNK')". The 7 characters skipped are " Where ".
			return i < 0 ? lenh + xa : lenh.Substring(0, i) + xa + " and (" + lenh.Substring(i + 7) + ")";
		}

		// Hands a value of the chosen file to the statement being built as a '?' marker.
		private string ThamSo(object giaTri)
		{
			// OLE DB '?' markers are positional, so values must be added in the order their
			// markers appear in the final text. The values of a statement that is built but not
			// run must be cleared before the next statement is built.
			thamSo.Add(giaTri);
			return "?";
		}

		// Runs a statement built with ThamSo as DoSQL does (false on a database error), then forgets its values.
		private bool ChayLenh(string lenh)
		{
			// Each call opens its own connection from GlobalDefining.sConn, separate from
			// processData's.
			OleDbConnection cn = new OleDbConnection(GlobalDefining.sConn);
			OleDbCommand cm = new OleDbCommand(lenh, cn);
			// All the parameters share the name "?", and OleDbCommand binds them by position.
			// AddWithValue takes each parameter's type from its value, so a string field goes as
			// text and a raw numeric object as a number.
			foreach (object giaTri in thamSo)
				cm.Parameters.AddWithValue("?", giaTri);
			// Because the list is cleared before Open, the values are dropped even if opening the
			// connection throws.
			thamSo.Clear();
			// Open is outside the try, so a connection failure reaches the caller instead of
			// returning false; only an OleDbException from ExecuteNonQuery becomes false.
			cn.Open();
			try
			{
				cm.ExecuteNonQuery();
				return true;
			}
			catch (OleDbException)
			{
				return false;
			}
			finally
			{
				cn.Close();
			}
		}

		/// <summary>
		/// Returns the SQL text for one field: macDinh as written when the field is blank after
		/// trimming, otherwise a '?' marker whose value is added to thamSo. macDinh is pasted in
		/// unchanged, so it must already be valid SQL, such as null, 0 or '1'.
		/// </summary>
		private string GiaTri(DataRow dr, string cot, bool coNhay, string macDinh)
		{
			// DBNull turns into an empty string here, so null fields also take macDinh.
			string giaTri = dr[cot].ToString().Trim();
			if (giaTri == string.Empty)
				return macDinh;
			// With coNhay the trimmed string is bound; without it the original object is bound and
			// keeps its type. Example: a Dien_Tich of 125.5 gives "?" with 125.5 bound, and a
			// blank one gives "0".
			if (coNhay)
				return ThamSo(giaTri);
			return ThamSo(dr[cot]);
		}

		/// <summary>
		/// Yields the literal True or False for a flag column. Convert.ToBoolean accepts only true
		/// or false text, so a DBNull field, whose text is empty, throws a FormatException.
		/// </summary>
		private static string GiaTriLogic(DataRow dr, string cot)
		{
			return Convert.ToBoolean(dr[cot].ToString()) ? "True" : "False";
		}
	}
}
