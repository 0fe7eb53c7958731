/*
 * A WinForms screen that reads one sheet of an Excel workbook into a grid and writes its rows into
 * the parcel table ThuaDat and the owner table ChuSD of the commune held in
 * GlobalDefining.strMaXa. Opening a file lists the workbook's tables through ADOX, shows a
 * selection dialog, then loads the chosen sheet with the Jet OLE DB provider into dtTable, which
 * the grid displays. The transfer button runs ChuyenDuLieu, which matches each row to a parcel by
 * its first two columns and updates only the fields whose check boxes are ticked. All database
 * work goes through the shared proData object and the reused sSQL field, with SQL built by
 * concatenation and single quotes doubled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace LIS
{
	public class frmCapNhatThongTinTuExcel2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared data access object for every query on this form; each lookup method reads
		/// proData.oDataSet directly after its own ConnectDB call.
		/// </summary>
		LIS.Components.ProcessData proData = new LIS.Components.ProcessData();
		/// <summary>
		/// Scratch SQL text; every method that uses it assigns it fresh first, so it carries
		/// nothing between calls.
		/// </summary>
		string sSQL;

		OleDbCommand _oleDbCommand = new OleDbCommand();
		LIS.Components.LibStrings _oLS = new LIS.Components.LibStrings();
		/// <summary>
		/// Sheet loaded by GetExcel and bound to dgvExcel; both transfer methods read its cells by
		/// column position, not by header name.
		/// </summary>
		DataTable dtTable;
		/// <summary>
		/// Converts cell text when chkUnicode is ticked; built in the constructor after the
		/// connection is closed.
		/// </summary>
		LIS.Components.InputDataToDB _oInput;
        /// <summary>
        /// Location codes read once in the constructor through _oLS.
        /// </summary>
        string _sCSKT; string _sMaTinh; string _sMaHuyen; string _sMaXa;
        LIS.Components.LibDBService _oLibDBService = new LIS.Components.LibDBService();
		public static frmCapNhatThongTinTuExcel2 fForm;
		private System.Windows.Forms.CheckBox chkUnicode;
		private System.Windows.Forms.ProgressBar prbar;
		private LIS.Components.MyXPButton btnChuyenThongTin;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.DataGridView dgvExcel;
		private LIS.Components.MyXPButton btnOpenFileDlg;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Label lblTieuDe;
		private System.Windows.Forms.Label lblFilename;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkNgayCapGCN;
		private System.Windows.Forms.CheckBox chkSoPhatHanh;
		private System.Windows.Forms.CheckBox chkSoVaoSoGCN;
		private System.Windows.Forms.CheckBox chkMaVach;
		private System.Windows.Forms.CheckBox chkCanCuPL;
		private System.Windows.Forms.CheckBox chkTungAy;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox chkNguoiKyGCN;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox chkGiayTo;
		private System.Windows.Forms.CheckBox chkHoSoGoc;
		private System.Windows.Forms.CheckBox chkNguOndUyQuyenKy;
		private System.Windows.Forms.Panel panel6;
		/// <summary>
		/// Holds the text returned by getCongBND; the constructor turns an empty value into "0"
		/// before parsing it into iCongBND.
		/// </summary>
		string sCSKT = "0";
		/// <summary>
		/// Base for new owner codes in ChuyenKhaiSinh, which numbers from iCongBND + 1.
		/// </summary>
		int iCongBND = 0;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Reads the title and location codes over one connection, closes it, then parses the
		/// CongBND text.
		/// </summary>
		public frmCapNhatThongTinTuExcel2()
		{
			InitializeComponent();

			// The bar stays hidden until a transfer starts; the loops step it by one per row and
			// wrap to 0 after 100, so it shows activity rather than a fraction done.
			prbar.Minimum = 0;
			prbar.Maximum = 100;
			prbar.Step = 1;
			prbar.Visible = false;

			proData.OpenConnect();
			lblTieuDe.Text = _oLS.getTableSite(proData.oConnect);
			_sMaTinh = _oLS.getMaTinh(proData.oConnect);
			_sMaHuyen = _oLS.getMaHuyen(proData.oConnect);
			_sCSKT = _oLS.getMaCSKT(proData.oConnect);
			_sMaXa = _oLS.getMaXa(proData.oConnect);
			sCSKT = _oLS.getCongBND(proData.oConnect);
			// An empty value becomes "0" so int.Parse yields 0; any other non-numeric text still
			// throws and the form is not built.
			if (sCSKT == "") sCSKT = "0";
			proData.oConnect.Close();
			iCongBND = int.Parse(sCSKT);
			
			_oInput = new LIS.Components.InputDataToDB();
		}
		/// <summary>
		/// Nothing in this class assigns it after initialization; GetExcel reads it once the dialog
		/// closes and never clears it, so a name left from an earlier pick stays in place.
		/// </summary>
		public static string SelectedTable = string.Empty;
		/// <summary>
		/// Returns the single instance, creating it on first use or after the previous one has
		/// closed.
		/// </summary>
		public static frmCapNhatThongTinTuExcel2 JustOnly()
		{
			if (fForm == null ) fForm = new frmCapNhatThongTinTuExcel2();
			return fForm;
		}

		/// <summary>
		/// Clearing fForm makes the next JustOnly call build a new form instead of returning this
		/// closed one.
		/// </summary>
		private void frmCapNhatThongTinTuExcel_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs  e)
		{
			fForm = null;
		}
		/// <summary>
		/// Does nothing when the path box is blank; any error from listing tables, the dialog or
		/// loading the sheet is shown as a message and leaves the grid and dtTable as they were.
		/// </summary>
		void GetExcel()
		{
			if (txtFileName.Text.Trim() != string.Empty)
			{
				try
				{
					string[] s = GetTableExcel(txtFileName.Text);
					frmSelectTable f = new frmSelectTable(s, 2);
					f.ShowDialog(this);
					f.Dispose();
					// Both tests are needed because the static field may be null or empty; with no
					// pick the current grid is kept.
					if (SelectedTable != string.Empty && SelectedTable != null)
					{
						dtTable = GetDataTableExcel(txtFileName.Text, SelectedTable);
						dgvExcel.DataSource = dtTable.DefaultView;
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message.ToString());
				}
				
			}

		}
		/// <summary>
		/// Opens the workbook with Jet 4.0 in Excel 8.0 mode; HDR=Yes takes the first sheet row as
		/// column names and IMEX=1 asks the driver to read mixed-type columns as text. The
		/// connection and adapter are disposed on return.
		/// </summary>
		public static DataTable GetDataTableExcel(string strFileName, string Table)
		{

			using (OleDbConnection oConn = new OleDbConnection(
				"Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 8.0;HDR=Yes;IMEX=1\";"))
			{
				oConn.Open();
				// Closing brackets are doubled so a name such as "Data]1$" stays inside the
				// bracketed identifier; a null name becomes an empty one.
				string sSQL = "SELECT * FROM [" + (Table ?? "").Replace("]", "]]") + "]";
				using (OleDbDataAdapter myCommand = new OleDbDataAdapter(sSQL, oConn))
				{
					DataSet ds = new DataSet();
					int RowCount = myCommand.Fill(ds);

					// Fill places the sheet in the first table of the new DataSet, and that
					// DataTable stays usable after the connection is disposed.
					return ds.Tables[0];
				}
			}
		}
		/// <summary>
		/// Lists the workbook's tables through an ADO connection and an ADOX catalog, keeping only
		/// entries whose Type is "TABLE". Names fill a fixed array of 100 from index 0; unused
		/// slots stay null and a 101st table would throw IndexOutOfRangeException. The connection
		/// is closed in finally even when the catalog read fails.
		/// </summary>
		public static string[] GetTableExcel(string strFileName)
		{
			string[] arrTable = new string[100];

			ADOX.Catalog oCat = new ADOX.Catalog();
			ADOX.Table oTable = new ADOX.Table();
			ADODB.Connection oCon = new ADODB.Connection();

			oCon.Open("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 8.0;HDR=Yes;IMEX=1\";", "", "", 0);
			try
			{
				oCat.ActiveConnection = oCon;

				if (oCat.Tables.Count > 0)
				{
					int i = 0;
					foreach (ADOX.Table oTableItem in oCat.Tables)
					{
						if (oTableItem.Type == "TABLE")
						{
							arrTable[i] = oTableItem.Name.ToString();
							i++;
						}
					}
				}
			}
			finally
			{
				oCon.Close();
			}

			return arrTable;
		}
		/// <summary>
		/// After a pick the path goes into txtFileName and GetExcel runs at once, so choosing a
		/// file also opens the sheet dialog.
		/// </summary>
		private void btnOpenFileDlg_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "Excel files | *.xls;*.xlsx";
			openFileDialog1.InitialDirectory = Application.ExecutablePath;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
				if (openFileDialog1.FileName != null && openFileDialog1.CheckFileExists)
				{
					txtFileName.Text = openFileDialog1.FileName;
					GetExcel();
					Application.DoEvents();
				}

		}
		/// <summary>
		/// Looks up Ma_DTSD by its short code and returns "1" when there is no table, no row (the
		/// Rows[0] exception is swallowed) or an empty value; a code missing from DTSD gives "1".
		/// </summary>
		string getDTSD(string sVietTat)
		{
			string sTuSoTo;
			sTuSoTo = "1";
			sSQL = "select Ma_DTSD From DTSD Where VietTat = '" + (sVietTat ?? "").Replace("'", "''") + "'";
			proData.ConnectDB(sSQL);
			if (proData.oDataSet.Tables.Count > 0)
			{
				DataTable dt = proData.oDataSet.Tables[0];
				try { if (dt.Rows[0]["Ma_DTSD"].ToString() != "") sTuSoTo = dt.Rows[0]["Ma_DTSD"].ToString(); }
				catch { }
			}

			return sTuSoTo;
		}
		/// <summary>
		/// Same pattern on LoaiDat: Ma_LD for a matching MDSuDung, or "55" when no usable value is
		/// found.
		/// </summary>
		string getMaDoiTuongSuDung(string sMDSuDung)
		{
			string sMaDoiTuongSuDung;
			sMaDoiTuongSuDung = "55";
			sSQL = "select Ma_LD From LoaiDat Where MDSuDung = '" + (sMDSuDung ?? "").Replace("'", "''") + "'";
			proData.ConnectDB(sSQL);
			if (proData.oDataSet.Tables.Count > 0)
			{
				DataTable dt = proData.oDataSet.Tables[0];
				try { if (dt.Rows[0]["Ma_LD"].ToString() != "") sMaDoiTuongSuDung = dt.Rows[0]["Ma_LD"].ToString(); }
				catch { }
			}

			return sMaDoiTuongSuDung;
		}

		/// <summary>
		/// Same pattern on LoaiDat returning MDSuDungGCN, with "BCS" as fallback; "55" and "BCS"
		/// are the literal Ma_LD and Ma_MDSD values ChuyenKhaiSinh inserts.
		/// </summary>
		string getGNC(string sMDSuDung)		{
			string sGioGoc = "BCS";
			sSQL = "select MDSuDungGCN From LoaiDat Where MDSuDung = '" + (sMDSuDung ?? "").Replace("'", "''") + "'";
			proData.ConnectDB(sSQL);
			if (proData.oDataSet.Tables.Count > 0)
			{
				DataTable dt = proData.oDataSet.Tables[0];
				try { if (dt.Rows[0]["MDSuDungGCN"].ToString() != "") sGioGoc = dt.Rows[0]["MDSuDungGCN"].ToString(); }
				catch { }
			}
			return sGioGoc;
		}
		/// <summary>
		/// Queries NguonGoc by NguonGocTat; the fixed text, the same one ChuyenKhaiSinh inserts, is
		/// returned whenever reading the NguonGoc column of the first row throws or yields an empty
		/// value.
		/// </summary>
		string getMaNguonGoc(string sMDSuDung)
		{
			string sNguonGoc = "Công nhận QSDĐ như giao đất không thu tiền sử dụng đất";
			sSQL = "select MDSuDungGCN From NguonGoc Where NguonGocTat = '" + (sMDSuDung ?? "").Replace("'", "''") + "'";
			proData.ConnectDB(sSQL);
			if (proData.oDataSet.Tables.Count > 0)
			{
				DataTable dt = proData.oDataSet.Tables[0];
				try { if (dt.Rows[0]["NguonGoc"].ToString() != "") sNguonGoc = dt.Rows[0]["NguonGoc"].ToString(); }
				catch { }
			}
			return sNguonGoc;
		}

		/// <summary>
		/// Copies each parcel's SH_BD and Ma_Thua in the current commune into codeten8 and codeten9
		/// of the owner with the same Ma_CSD. Both numbers go into the SQL unquoted, so they must
		/// be numeric text. CloseDB runs after the loop.
		/// </summary>
		void UpdateCodeTenThua()
		{
			sSQL = "Select Ma_CSD, SH_BD, Ma_Thua From ThuaDat where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
			proData.ConnectDB(sSQL);
			if (proData.oDataSet.Tables[0].Rows.Count > 0)
			{
				DataTable dt = proData.oDataSet.Tables[0];
				foreach (DataRow dr in dt.Rows)
				{
					sSQL = "Update CHUSD Set codeten8 = " + dr["SH_BD"].ToString() + ", codeten9 = " + dr["Ma_Thua"].ToString();
					sSQL = sSQL + " Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' and Ma_CSD = '" + dr["Ma_CSD"].ToString().Replace("'", "''") + "'";
					proData.DoSQL(sSQL);
					if (prbar.Value < 100)
						prbar.Value += 1;
					else
						prbar.Value = 0;

				}
			}
			proData.CloseDB();
		}
		private void btnChuyenThongTin_Click(object sender, System.EventArgs e)
		{
			ChuyenDuLieu();
		}
		/// <summary>
		/// Normalises a cell to an invariant-culture decimal string for unquoted SQL, trimming
		/// spaces and taking a comma as the decimal point. Example: "12,5" gives "12.5" and " 7 "
		/// gives "7"; "1.234,5" becomes "1.234.5" and fails, as does "abc" or null, leaving sNumber
		/// null.
		/// </summary>
		private static bool TryFormatNumber(string sValue, out string sNumber)
		{
			decimal dValue;
			if (decimal.TryParse((sValue ?? "").Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
			{
				sNumber = dValue.ToString(CultureInfo.InvariantCulture);
				return true;
			}
			sNumber = null;
			return false;
		}
		/// <summary>
		/// Requires a loaded grid. Columns 0 and 1 are the map sheet and parcel numbers that, with
		/// the commune code, identify the ThuaDat row; rows where either is blank or non-numeric
		/// are skipped and do not move the bar. Each field check box's Name (F4 to F13) is the
		/// one-based column it reads, so F4 reads dr[3] and F13 reads dr[12].
		/// </summary>
		void ChuyenDuLieu()
		{
			if (this.dgvExcel.DataSource != null)
			{
				prbar.Visible = true;
				
				foreach (DataRow dr in dtTable.Rows)
				{
					if (dr[0].ToString().Trim() != "" && dr[1].ToString().Trim() != "")
					{
						string sSH_BD, sMaThua;
						if (!TryFormatNumber(dr[0].ToString(), out sSH_BD) || !TryFormatNumber(dr[1].ToString(), out sMaThua))
							continue;
						// Clears NguonGocTaoLapCay on every matched row, which also gives the SET
						// list a first item so each optional field below can begin with a comma;
						// with no box ticked only this column changes.
						sSQL = "Update ThuaDat set NguonGocTaoLapCay = null ";
						// With Unicode ticked, text passes through _oInput.txtViewToData before
						// quotes are doubled; a blank cell writes null.
						if (chkSoPhatHanh.Checked)
						{
							if (dr[4].ToString().Trim() != "")
							{
								if (chkUnicode.Checked)
									sSQL = sSQL + ",  SoPhatHanhGCN = '" + _oInput.txtViewToData(dr[4].ToString().Trim()).Replace("'", "''") + "'";
								else
									sSQL = sSQL + " , SoPhatHanhGCN = '" + dr[4].ToString().Trim().Replace("'", "''") + "'";
							}
							else
								sSQL = sSQL + " ,  SoPhatHanhGCN =  null ";
						}
						if (chkSoVaoSoGCN.Checked)
						{
							if (dr[3].ToString().Trim() != "")
							{
								if (chkUnicode.Checked)
	                                sSQL = sSQL + " , SoGCN = '" + _oInput.txtViewToData(dr[3].ToString().Trim()).Replace("'", "''") + "'";
								else
									sSQL = sSQL + " , SoGCN = '" + dr[3].ToString().Trim().Replace("'", "''") + "'";
							}
							else
								sSQL = sSQL + " ,  SoGCN =  null ";
						}
						if (chkNgayCapGCN.Checked)
						{
							// Columns from index 5 on are written only when the sheet has that
							// many columns; a narrower sheet leaves these fields unchanged even
							// when ticked.
							if (dtTable.Columns.Count > 5)
							{
								if (dr[5].ToString().Trim() != "")
									sSQL = sSQL + " , NgayCapGCN = '" + dr[5].ToString().Trim().Replace("'", "''") + "'";
								else
									sSQL = sSQL + " ,  NgayCapGCN  =  null ";
							}
						}
                        
                        if (chkMaVach.Checked)
                        {
                            if (dtTable.Columns.Count > 6)
                            {
                                if (dr[6].ToString().Trim() != "")
                                    sSQL = sSQL + " , MaVach = '" + dr[6].ToString().Trim().Replace("'", "''") + "'";
                                else
                                    sSQL = sSQL + " ,  MaVach =  null ";
                            }
                        }

						// In Unicode mode CanCuPhapLy, NguoiKyGCN and GiayToVeNguonGoc take the
						// untrimmed cell text; the other branches trim it.
						if (chkCanCuPL.Checked)
						{
							if (dtTable.Columns.Count > 7)
							{
								if (dr[7].ToString().Trim() != "")
									if (chkUnicode.Checked)
										sSQL = sSQL + ", CanCuPhapLy = '" + _oInput.txtViewToData(dr[7].ToString()).Replace("'", "''") + "'";
									else
										sSQL = sSQL + ", CanCuPhapLy = '" + dr[7].ToString().Replace("'", "''") + "'";
								else
									sSQL = sSQL + " ,  CanCuPhapLy =  null ";
							}
						}
						if (chkTungAy.Checked)
						{
							if (dtTable.Columns.Count > 8)
							{
								if (dr[8].ToString().Trim() != "")
									sSQL = sSQL + " , NgayVaoSoDiaChinh = '" + dr[8].ToString().Trim().Replace("'", "''") + "'";
								else
									sSQL = sSQL + " ,  NgayVaoSoDiaChinh =  null ";
							}
						}
						if (chkHoSoGoc.Checked)
						{
							if (dtTable.Columns.Count > 9)
							{
								if (dr[9].ToString().Trim() != "")
									sSQL = sSQL + " , SoHoSoGoc = '" + dr[9].ToString().Trim().Replace("'", "''") + "' ";
								else
									sSQL = sSQL + " ,  SoHoSoGoc =  null ";
							}
						}
						if (chkNguoiKyGCN.Checked)
						{
							if (dtTable.Columns.Count > 11)
							{
								if (dr[11].ToString().Trim() != "")
									if (chkUnicode.Checked)
										sSQL = sSQL + ", NguoiKyGCN = '" + _oInput.txtViewToData(dr[11].ToString()).Replace("'", "''") + "'";
									else
										sSQL = sSQL + " , NguoiKyGCN = '" + dr[11].ToString().Trim().Replace("'", "''") + "' ";
								else
									sSQL = sSQL + " ,  NguoiKyGCN =  null ";
							}
						}
                        // A blank cell gives True; otherwise only a value parsing to 1 gives True.
                        // int.TryParse writes 0 on failure, so "x" gives False despite the initial
                        // 1, and "2" gives False too.
                        if (chkNguOndUyQuyenKy.Checked)
                        {
                            if (dtTable.Columns.Count > 12)
                            {
                                if (dr[12].ToString().Trim() != "")
                                {
                                    int iTemp = 1;
                                    int.TryParse(dr[12].ToString().Trim(), out iTemp);
                                    if (iTemp == 1)
                                        sSQL += ", UyQuyenKy = True ";
                                    else
                                        sSQL += ", UyQuyenKy = False ";
                                }
                                else
                                    sSQL += ", UyQuyenKy = True ";
                            }
                        }
						// Appended after UyQuyenKy although its column comes earlier; order in the
						// SET list does not change the result.
						if (chkGiayTo.Checked)
						{
							if (dtTable.Columns.Count > 10)
							{
								if (dr[10].ToString().Trim() != "")
									if (chkUnicode.Checked)
										sSQL = sSQL + ", GiayToVeNguonGoc = '" + _oInput.txtViewToData(dr[10].ToString()).Replace("'", "''") + "'";
									else
										sSQL = sSQL + " , GiayToVeNguonGoc = '" + dr[10].ToString().Trim().Replace("'", "''") + "' ";
								else
									sSQL = sSQL + " ,  GiayToVeNguonGoc =  null ";
							}
						}
						// The numbers come from TryFormatNumber, so they can go in unquoted; a row
						// matching no parcel updates nothing, and DoSQL's result is not checked.
						sSQL = sSQL + " Where SH_BD = " + sSH_BD + " and Ma_Thua = " + sMaThua;
						sSQL = sSQL + " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
						
						proData.DoSQL(sSQL);
						if (prbar.Value < 100)
							prbar.Value++;
						else
							prbar.Value = 0;

					}
				}
				prbar.Value = 0;
				prbar.Visible = false;
				DialogResult dl1 = MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
			}
			else
			{
				MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
			}
		}
		/// <summary>
		/// Imports owners and parcels from another layout: 0 prefixed owner code, 1 full name, 2
		/// issue number, 3 issue date, 4 parcel, 5 map sheet, 6 optional "parcel(sheet)", 7 change
		/// symbol, 8 area, 9 residential area. Each row first tries to insert a new parcel; when
		/// DoSQL reports failure, the existing parcel is updated and its owner is updated or newly
		/// inserted.
		/// </summary>
		void ChuyenKhaiSinh()
		{
			if (this.dgvExcel.DataSource != null)
			{
				prbar.Visible = true;

				string sHoTen, sHo, sTenLotGoc, sInsertChuSD, sSoBD;
				string sSoThua = "";
				int iDonViCap = 0;
				int iLoaiDon = 0;
				// New owner codes count up from iCongBND + 1, advancing after each successful
				// parcel insert and each owner added to an existing parcel; with CongBND 500 the
				// first new owner gets 501.
				long lTemp = iCongBND + 1;
				foreach (DataRow dr in dtTable.Rows)
				{
					sHoTen = dr[1].ToString().Trim();
					// Rows with a blank name are skipped, as are rows whose non-blank area cells
					// are not numeric, which keeps the unquoted areas valid.
					if (sHoTen != "")
					{
						string sDienTich = dr[8].ToString().Trim();
						string sDienTichTho = dr[9].ToString().Trim();
						if ((sDienTich != "" && !TryFormatNumber(sDienTich, out sDienTich)) || (sDienTichTho != "" && !TryFormatNumber(sDienTichTho, out sDienTichTho)))
							continue;
						string[] pathList = new string[0];
						// The last word is the given name and earlier words form the surname with
						// a leading space that is trimmed later. "Nguyen Van An" gives "Nguyen
						// Van" and "An"; a one-word name leaves the surname empty, later written
						// as ".".
						pathList = sHoTen.Split(' ');
						sHo = ""; sTenLotGoc = "";
						for (int k = 0; k < pathList.Length - 1; k++)
						{
							sHo = sHo + " " + pathList[k].ToString().Trim();
						}
						sTenLotGoc = pathList[pathList.Length - 1].ToString().Trim();
						// Surnames of 50 or more characters, counting the leading space, are cut
						// to 48; given names of 10 or more to 9.
						if (sHo.Length >= 50) sHo = sHo.Substring(0, 48);
						if (sTenLotGoc.Length >= 10) sTenLotGoc = sTenLotGoc.Substring(0, 9);
						if (chkUnicode.Checked)
						{
							sHo = _oInput.txtViewToData(sHo);
							sTenLotGoc = _oInput.txtViewToData(sTenLotGoc);
						}
						string sTenLot = dr[6].ToString().Trim();
						sSoBD = dr[5].ToString();
						sSoThua = dr[4].ToString();

						// A column 6 value containing ")" is split on "(": "12(3)" gives parcel
						// "12" and sheet "3", overriding columns 4 and 5.
						if (sTenLot != "")
						{
							if (sTenLot.Contains(")"))
							{
								string[] pathList1 = new string[0];
								pathList1 = sTenLot.Split('(');
								sSoThua = pathList1[0];
								sSoBD = pathList1[1].Replace(')',' ').Trim();
							}
						}

						int iSobd;
						int iSoThua, iSoThuaTam;
						iSobd = 0; iSoThua = 0; iSoThuaTam = 0;
						// Unparseable numbers become 0. A sheet number above 38 is treated as
						// swapped with the parcel: sheet 120 with parcel 5 becomes sheet 5, parcel
						// 120.
						int.TryParse(sSoBD, out iSobd);
						int.TryParse(sSoThua, out iSoThua);
						if (iSobd > 38)
						{
							iSoThuaTam = iSoThua;
							iSoThua = iSobd;
							iSobd = iSoThuaTam;
						}
						sSoThua = iSoThua.ToString();
						sSoBD = iSobd.ToString();

						string sMaCSD = dr[0].ToString().Trim();
						iDonViCap = 0;
						iLoaiDon = 0;
						// Prefix handling: "T" gives DonViCap 1 and "H" gives 0, and both are
						// stripped with LoaiDon 0. "CH", "CT" and "CS" are stripped as two
						// letters. "CS" gives DonViCap 3 with LoaiDon 1, and "CT" gives DonViCap
						// 1. For example, "T123" gives 123 with DonViCap 1. A code without a
						// recognised prefix keeps the 0 and 0 set above for each row.
						if (sMaCSD.Length > 1)
						{
							string sTienTo = sMaCSD.Substring(0, 1);
							if (sTienTo == "T" || sTienTo == "H")
							{
								sMaCSD = sMaCSD.Substring(1);
								if (sTienTo == "T")
									iDonViCap = 1;
								else
									iDonViCap = 0;
								iLoaiDon = 0;
							}
							else
							{
								if (sMaCSD.Length > 2)
								{
									sTienTo = sMaCSD.Substring(0, 2);
									if (sTienTo == "CH" || sTienTo == "CS" || sTienTo == "CT")
										sMaCSD = sMaCSD.Substring(2);
									if (sTienTo == "CS")
									{
										iDonViCap = 3;
										iLoaiDon = 1;
									}
									else
									{
										if (sTienTo == "CT")
											iDonViCap = 1;
										else
											iDonViCap = 0;
										iLoaiDon = 0;
									}
								}
							}
						}
						// The code left after prefix removal becomes the certificate number, 0 if
						// not numeric; "CS0045" gives 45 with DonViCap 3 and LoaiDon 1.
						long lSoGCN = 0;
						long.TryParse(sMaCSD, out lSoGCN);

						// The owner row takes lTemp as Ma_CSD, MA_DTSD '1' and fixed flags; lTemp
						// is quoted here but unquoted in the parcel insert.
						sInsertChuSD = " INSERT INTO CHUSD(Ma_CSD, Ma_Xa,  MA_DTSD, HO_CSD, TEN_CSD, Gioi_Tinh,LoaiGiayTo1, ";
						sInsertChuSD += "   LoaiGiayTo2,  ChuHo,   ";
						sInsertChuSD += "  DongChuSuDung,  VoChong, DN, MSDanToc1, MSDanToc2, QuocTich )";
						sInsertChuSD = sInsertChuSD + " Values( '" + lTemp + "', '" + LIS.Components.GlobalDefining.strMaXa + "', '1' ";
						if (sHo.Trim() != "")
							sInsertChuSD = sInsertChuSD + ",'" + sHo.Trim().Replace("'", "''") + "'";
						else
							sInsertChuSD += ", '.' ";
						if (sTenLotGoc.Trim() != "")
							sInsertChuSD = sInsertChuSD + ",'" + sTenLotGoc.Trim().Replace("'", "''") + "'";
						else
							sInsertChuSD += ", '.' ";
						sInsertChuSD += ",True";
						sInsertChuSD += ", 'CMND', 'CMND',  True, False, True , True ";
						sInsertChuSD += ", 1";
						sInsertChuSD += ", 1";
						sInsertChuSD += ", 'Việt Nam' )";

						// The parcel insert fixes Ma_LD '55' and Ma_MDSD 'BCS'; with a residential
						// area it adds 'Lâu dài' and '1+0', otherwise null, null and '1'. Its 24
						// columns match the values in order.
						string sInsertThuaDat = " INSERT INTO THUADAT ( Ma_Xa, Ma_CSD, SH_BD, Ma_thua,   DIEN_TICH, Ma_LD, Ma_MDSD, DienTichTho, HanSuDungDatO, MucDichChinh,  ";
						sInsertThuaDat += " SoPhatHanhGCN,  NgayCapGCN, SoGCN, KyHieuBienDong, MSLoaiGCN, HinhThucSoHuu, TachHop, DaDangKy,  KhuDanCu,DuDieuKienCapGiay, DonViCap,LoaiDon, NguonGocTat, NguonGoc ) ";
						sInsertThuaDat = sInsertThuaDat + " Values ('" + LIS.Components.GlobalDefining.strMaXa + "' ";
						sInsertThuaDat = sInsertThuaDat + ", " + lTemp;
						sInsertThuaDat = sInsertThuaDat + ", " + sSoBD;
						sInsertThuaDat = sInsertThuaDat + ", " + sSoThua;
						sInsertThuaDat = sInsertThuaDat + ", " + (sDienTich != "" ? sDienTich : "null");
						sInsertThuaDat += " ,  '55', 'BCS' ";
						if (dr[9].ToString().Trim() != "")
							sInsertThuaDat = sInsertThuaDat + " , " + sDienTichTho + ", 'Lâu dài', '1+0' ";
						else
							sInsertThuaDat += " ,  null, null, '1' ";
						if (dr[2].ToString().Trim() != "")
						{
							if (chkUnicode.Checked)
								sInsertThuaDat = sInsertThuaDat + ",  '" + _oInput.txtViewToData(dr[2].ToString().Trim()).Replace("'", "''") + "'";
							else
								sInsertThuaDat = sInsertThuaDat + " , '" + dr[2].ToString().Trim().Replace("'", "''") + "'";
						}
						else
							sInsertThuaDat += " ,  null ";
						if (dr[3].ToString().Trim() != "")
							sInsertThuaDat = sInsertThuaDat + " ,  '" + dr[3].ToString().Trim().Replace("'", "''") + "'";
						else
							sInsertThuaDat += " ,    null ";
						sInsertThuaDat = sInsertThuaDat + " ,  '" + lSoGCN + "'";
						if (dr[7].ToString().Trim() != "")
							sInsertThuaDat = sInsertThuaDat + " , '" + dr[7].ToString().Trim().Replace("'", "''") + "' ";
						else
							sInsertThuaDat += " ,  null ";
						sInsertThuaDat += " , 11, 5 , False, True, True, True ";
						sInsertThuaDat = sInsertThuaDat + ", " + iDonViCap;
						sInsertThuaDat = sInsertThuaDat + ", " + iLoaiDon;
						sInsertThuaDat += ", 'CNQ-KTT', 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' )";

						// Used when the parcel insert fails: sets areas, issue date, change
						// symbol, DonViCap, LoaiDon and registration flags, stores the full name
						// in NguonGocTaoLapCay, and rebuilds QuaTrinhThayDoi with Access &
						// concatenation of the stored area, purpose and origin columns.
						// SoPhatHanhGCN is set only when column 2 is filled and SoGCN only when
						// column 3 is.
						sSQL = "Update ThuaDat set ";
						if (dr[8].ToString() != "")
							sSQL = sSQL + " Dien_Tich = " + sDienTich;
						else
							sSQL = sSQL + " Dien_Tich =  null ";
						if (dr[9].ToString() != "")
							sSQL = sSQL + ", DienTichTho = " + sDienTichTho;
						else
							sSQL = sSQL + ", DienTichTho =  null ";
						if (dr[2].ToString().Trim() != "")
						{
							if (chkUnicode.Checked)
								sSQL = sSQL + ",  SoPhatHanhGCN = '" + _oInput.txtViewToData(dr[2].ToString().Trim()).Replace("'", "''") + "'";
							else
								sSQL = sSQL + " , SoPhatHanhGCN = '" + dr[2].ToString().Trim().Replace("'", "''") + "'";
						}
						if (dr[3].ToString().Trim() != "")
						{
							if (chkUnicode.Checked)
								sSQL = sSQL + " , SoGCN = '" + lSoGCN + "'";
							else
								sSQL = sSQL + " , SoGCN = '" + lSoGCN + "'";
						}
						if (dr[3].ToString().Trim() != "")
							sSQL = sSQL + " , NgayCapGCN = '" + dr[3].ToString().Trim().Replace("'", "''") + "'";
						else
							sSQL = sSQL + " ,  NgayCapGCN  =  null ";
						if (dr[7].ToString().Trim() != "")
							sSQL = sSQL + " , KyHieuBienDong = '" + dr[7].ToString().Trim().Replace("'", "''") + "' ";
						else
							sSQL = sSQL + " ,  KyHieuBienDong =  null ";
						if (dr[1].ToString().Trim() != "")
							if (chkUnicode.Checked)
								sSQL = sSQL + " , NguonGocTaoLapCay = '" + _oInput.txtViewToData(dr[1].ToString().Trim()).Replace("'", "''") + "'";
							else
								sSQL = sSQL + " , NguonGocTaoLapCay = '" + dr[1].ToString().Trim().Replace("'", "''") + "'";
						else
							sSQL = sSQL + " ,  NguonGocTaoLapCay =  null ";

						sSQL = sSQL + ", DonViCap = " + iDonViCap;
						sSQL = sSQL + ", LoaiDon = " + iLoaiDon;
						sSQL = sSQL + ", DaDangKy = True, DuDieuKienCapGiay = True ";
						sSQL = sSQL + " ,  QuaTrinhThayDoi =  Dien_Tich &' m2;§Êt ë: '& DienTichTho&' m2;Môc ®Ých sö dông: '&Ma_MDSD&'; Nguån gèc: '&NguonGocTat  ";
						sSQL = sSQL + " Where SH_BD = " + sSoBD + " and Ma_Thua = " + sSoThua;
						sSQL = sSQL + " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";

						// Finds the owner by codetendc and codeten, the sheet and parcel numbers
						// UpdateSoThuTu copies into ChuSD; clears ID and spouse fields and
						// rebuilds NoiCapHoKhau from name and ID columns with &.
						string sUpdateChuSD = "Update ChuSD set  ";
						if (sHo.Trim() != "")
							sUpdateChuSD = sUpdateChuSD + " Ho_CSD = '" + sHo.Trim().Replace("'", "''") + "'";
						else
							sUpdateChuSD = sUpdateChuSD + " Ho_CSD = '.' ";
						if (sTenLotGoc.Trim() != "")
							sUpdateChuSD = sUpdateChuSD + " , Ten_CSD = '" + sTenLotGoc.Trim().Replace("'", "''") + "'";
						else
							sUpdateChuSD = sUpdateChuSD + ", Ten_CSD = '.' ";
						sUpdateChuSD = sUpdateChuSD + ", SO_CMND = null, NGAY_CAP = null,  CAP_TAI = null, NAM_SINH = null , SO_HOKHAU = null, NgayCapHK = null ";
						sUpdateChuSD = sUpdateChuSD + ", [HO_TEN(V/C)] = null, HoTenVoChong = null, CMNDVC = null, NgayCapVC = null,  CapTaiVC = null, NamSinhVC = null ";
						sUpdateChuSD = sUpdateChuSD + ", DN = True ";
						sUpdateChuSD = sUpdateChuSD + ",  NoiCapHoKhau = Ho_CSD & ' ' & Ten_CSD & ';' & So_CMND&';'&Ngay_Cap &'-'&HoTenVoChong&';'&CMNDVC&';'&NgayCapVC ";
						sUpdateChuSD = sUpdateChuSD + " Where codetendc = " + sSoBD + " and codeten = " + sSoThua;
						sUpdateChuSD = sUpdateChuSD + " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";

						// A successful parcel insert is followed by the owner insert under the
						// same lTemp. Otherwise the parcel is updated, and the matching owner is
						// either updated or, if missing, inserted under lTemp with the parcel's
						// Ma_CSD repointed to it.
						bool rs = proData.DoSQL(sInsertThuaDat);
						if (rs)
						{
							bool bRs = proData.DoSQL(sInsertChuSD);
							lTemp++;
						}
						else
						{
							proData.DoSQL(sSQL);

							string sSelectChuSD = "select * from ChuSD Where ";
							sSelectChuSD = sSelectChuSD + " codetendc = " + sSoBD + " and codeten = " + sSoThua;
							sSelectChuSD = sSelectChuSD + " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
							proData.ConnectDB(sSelectChuSD);
							if (proData.oDataSet.Tables.Count > 0)
							{
								DataTable dt = proData.oDataSet.Tables[0];
								if (dt.Rows.Count > 0)
								{
									bool rs1 = proData.DoSQL(sUpdateChuSD);
								}
								else
								{
									proData.DoSQL(sInsertChuSD);
									string sUpdateMaCSD = "Update ThuaDat set ";
									sUpdateMaCSD = sUpdateMaCSD + " Ma_CSD = '" + lTemp + "'";
									sUpdateMaCSD = sUpdateMaCSD + " Where SH_BD = " + sSoBD + " and Ma_Thua = " + sSoThua;
									sUpdateMaCSD = sUpdateMaCSD + " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
									bool rs1 = proData.DoSQL(sUpdateMaCSD);
									lTemp++;
								}
							}
						}

						if (prbar.Value < 100)
							prbar.Value += 1;
						else
							prbar.Value = 0;
					}
				}
				prbar.Value = 0;
				prbar.Visible = false;

				MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
			}
			else
			{
				MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
			}
		}

		/// <summary>
		/// For each distinct owner and parcel pair in ThuaDat, with no commune filter, copies SH_BD
		/// and Ma_Thua into ChuSD codetendc and codeten for that Ma_CSD; a later pair in SH_BD,
		/// Ma_Thua order overwrites an earlier one for the same owner. A failing statement is
		/// written into txtFileName.
		/// </summary>
		void UpdateSoThuTu()
		{
			int i = 0;
			prbar.Value = 0;
			sSQL = "Select distinct Ma_CSD, SH_BD, Ma_Thua from ThuaDat  order by SH_BD, Ma_Thua ";
			proData.ConnectDB(sSQL);
			if (proData.oDataSet.Tables.Count > 0)
			{
				DataTable dt = proData.oDataSet.Tables[0];
				int j = dt.Rows.Count;
				foreach (DataRow dr in dt.Rows)
				{
					sSQL = "Update ChuSD set codetendc = " + dr["SH_BD"].ToString().Trim();
					sSQL = sSQL + ", codeten = " + dr["Ma_Thua"].ToString().Trim() ;
					sSQL = sSQL + " Where Ma_CSD = '" + dr["Ma_CSD"].ToString().Trim().Replace("'", "''") + "'";
					bool rs = proData.DoSQL(sSQL);
					if (!rs)
					{
						txtFileName.Text = sSQL;
					}
					i++;
					if (prbar.Value < 100)
						prbar.Value++;
					else
						prbar.Value = 0;

				}
			}
			prbar.Value = 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// chkUnicode starts ticked, so text cells are converted by default; each field check box's
		/// Name is its F column label, and only the two buttons and FormClosing are wired to code.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkUnicode = new System.Windows.Forms.CheckBox();
			this.prbar = new System.Windows.Forms.ProgressBar();
			this.panel2 = new System.Windows.Forms.Panel();
			this.dgvExcel = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.lblTieuDe = new System.Windows.Forms.Label();
			this.lblFilename = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.chkNgayCapGCN = new System.Windows.Forms.CheckBox();
			this.chkSoPhatHanh = new System.Windows.Forms.CheckBox();
			this.chkSoVaoSoGCN = new System.Windows.Forms.CheckBox();
			this.chkMaVach = new System.Windows.Forms.CheckBox();
			this.chkCanCuPL = new System.Windows.Forms.CheckBox();
			this.chkTungAy = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkNguOndUyQuyenKy = new System.Windows.Forms.CheckBox();
			this.chkHoSoGoc = new System.Windows.Forms.CheckBox();
			this.chkGiayTo = new System.Windows.Forms.CheckBox();
			this.chkNguoiKyGCN = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.btnChuyenThongTin = new LIS.Components.MyXPButton();
			this.btnOpenFileDlg = new LIS.Components.MyXPButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkUnicode
			// 
			this.chkUnicode.AutoSize = true;
			this.chkUnicode.Checked = true;
			this.chkUnicode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUnicode.Location = new System.Drawing.Point(543, 373);
			this.chkUnicode.Name = "chkUnicode";
			this.chkUnicode.Size = new System.Drawing.Size(149, 17);
			this.chkUnicode.TabIndex = 533;
			this.chkUnicode.Text = "Font File Excel là Unicode";
			this.chkUnicode.UseVisualStyleBackColor = true;
			// 
			// prbar
			// 
			this.prbar.Location = new System.Drawing.Point(5, 491);
			this.prbar.Name = "prbar";
			this.prbar.Size = new System.Drawing.Size(689, 9);
			this.prbar.Step = 1;
			this.prbar.TabIndex = 539;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.SteelBlue;
			this.panel2.Location = new System.Drawing.Point(-2, 500);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(699, 9);
			this.panel2.TabIndex = 538;
			// 
			// dgvExcel
			// 
			this.dgvExcel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvExcel.Location = new System.Drawing.Point(3, 99);
			this.dgvExcel.Name = "dgvExcel";
			this.dgvExcel.Size = new System.Drawing.Size(686, 270);
			this.dgvExcel.TabIndex = 536;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.SteelBlue;
			this.panel1.Location = new System.Drawing.Point(-2, 45);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(697, 8);
			this.panel1.TabIndex = 535;
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(48, 64);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(360, 20);
			this.txtFileName.TabIndex = 530;
			// 
			// lblTieuDe
			// 
			this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblTieuDe.Location = new System.Drawing.Point(2, -2);
			this.lblTieuDe.Name = "lblTieuDe";
			this.lblTieuDe.Size = new System.Drawing.Size(693, 46);
			this.lblTieuDe.TabIndex = 534;
			this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFilename
			// 
			this.lblFilename.Location = new System.Drawing.Point(16, 23);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(56, 16);
			this.lblFilename.TabIndex = 529;
			this.lblFilename.Text = "File";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(7, 68);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(27, 16);
			this.label1.TabIndex = 540;
			this.label1.Text = "File";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(7, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(119, 16);
			this.label2.TabIndex = 541;
			this.label2.Text = "Cột A: Tờ bản đồ (F1)";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(135, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(119, 16);
			this.label3.TabIndex = 542;
			this.label3.Text = "Cột B: Thửa đất số (F2)";
			// 
			// chkNgayCapGCN
			// 
			this.chkNgayCapGCN.AutoSize = true;
			this.chkNgayCapGCN.Location = new System.Drawing.Point(7, 61);
			this.chkNgayCapGCN.Name = "F6";
			this.chkNgayCapGCN.Size = new System.Drawing.Size(119, 17);
			this.chkNgayCapGCN.TabIndex = 574;
			this.chkNgayCapGCN.Text = "Ngày cấp GCN (F6)";
			this.chkNgayCapGCN.UseVisualStyleBackColor = true;
			// 
			// chkSoPhatHanh
			// 
			this.chkSoPhatHanh.AutoSize = true;
			this.chkSoPhatHanh.Location = new System.Drawing.Point(135, 38);
			this.chkSoPhatHanh.Name = "F5";
			this.chkSoPhatHanh.Size = new System.Drawing.Size(111, 17);
			this.chkSoPhatHanh.TabIndex = 573;
			this.chkSoPhatHanh.Text = "Số phát hành (F5)";
			this.chkSoPhatHanh.UseVisualStyleBackColor = true;
			// 
			// chkSoVaoSoGCN
			// 
			this.chkSoVaoSoGCN.AutoSize = true;
			this.chkSoVaoSoGCN.Location = new System.Drawing.Point(7, 38);
			this.chkSoVaoSoGCN.Name = "F4";
			this.chkSoVaoSoGCN.Size = new System.Drawing.Size(121, 17);
			this.chkSoVaoSoGCN.TabIndex = 572;
			this.chkSoVaoSoGCN.Text = "Số vào sổ GCN (F4)";
			this.chkSoVaoSoGCN.UseVisualStyleBackColor = true;
			// 
			// chkMaVach
			// 
			this.chkMaVach.AutoSize = true;
			this.chkMaVach.Location = new System.Drawing.Point(250, 38);
			this.chkMaVach.Name = "F7";
			this.chkMaVach.Size = new System.Drawing.Size(89, 17);
			this.chkMaVach.TabIndex = 571;
			this.chkMaVach.Text = "Mã vạch (F7)";
			this.chkMaVach.UseVisualStyleBackColor = true;
			// 
			// chkCanCuPL
			// 
			this.chkCanCuPL.AutoSize = true;
			this.chkCanCuPL.Location = new System.Drawing.Point(135, 61);
			this.chkCanCuPL.Name = "F8";
			this.chkCanCuPL.Size = new System.Drawing.Size(97, 17);
			this.chkCanCuPL.TabIndex = 570;
			this.chkCanCuPL.Text = "Căn cứ PL (F8)";
			this.chkCanCuPL.UseVisualStyleBackColor = true;
			// 
			// chkTungAy
			// 
			this.chkTungAy.AutoSize = true;
			this.chkTungAy.Location = new System.Drawing.Point(250, 61);
			this.chkTungAy.Name = "F9";
			this.chkTungAy.Size = new System.Drawing.Size(156, 17);
			this.chkTungAy.TabIndex = 575;
			this.chkTungAy.Text = "Ngày vào sổ địa chính (F9)";
			this.chkTungAy.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkNguOndUyQuyenKy);
			this.groupBox1.Controls.Add(this.chkHoSoGoc);
			this.groupBox1.Controls.Add(this.chkGiayTo);
			this.groupBox1.Controls.Add(this.chkNguoiKyGCN);
			this.groupBox1.Controls.Add(this.chkMaVach);
			this.groupBox1.Controls.Add(this.chkTungAy);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.chkNgayCapGCN);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.chkSoPhatHanh);
			this.groupBox1.Controls.Add(this.chkCanCuPL);
			this.groupBox1.Controls.Add(this.chkSoVaoSoGCN);
			this.groupBox1.Location = new System.Drawing.Point(6, 387);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(683, 79);
			this.groupBox1.TabIndex = 576;
			this.groupBox1.TabStop = false;
			// 
			// chkNguOndUyQuyenKy
			// 
			this.chkNguOndUyQuyenKy.AutoSize = true;
			this.chkNguOndUyQuyenKy.Location = new System.Drawing.Point(555, 61);
			this.chkNguOndUyQuyenKy.Name = "F13";
			this.chkNguOndUyQuyenKy.Size = new System.Drawing.Size(112, 17);
			this.chkNguOndUyQuyenKy.TabIndex = 584;
			this.chkNguOndUyQuyenKy.Text = "Ủy quyền ký (F13)";
			this.chkNguOndUyQuyenKy.UseVisualStyleBackColor = true;
			// 
			// chkHoSoGoc
			// 
			this.chkHoSoGoc.AutoSize = true;
			this.chkHoSoGoc.Location = new System.Drawing.Point(415, 61);
			this.chkHoSoGoc.Name = "F10";
			this.chkHoSoGoc.Size = new System.Drawing.Size(116, 17);
			this.chkHoSoGoc.TabIndex = 583;
			this.chkHoSoGoc.Text = "Số hồ sơ gốc (F10)";
			this.chkHoSoGoc.UseVisualStyleBackColor = true;
			// 
			// chkGiayTo
			// 
			this.chkGiayTo.AutoSize = true;
			this.chkGiayTo.Location = new System.Drawing.Point(555, 41);
			this.chkGiayTo.Name = "F11";
			this.chkGiayTo.Size = new System.Drawing.Size(121, 17);
			this.chkGiayTo.TabIndex = 582;
			this.chkGiayTo.Text = "Giấy tờ nguồn gốc sử dụng, sở hữu (F11)";
			this.chkGiayTo.UseVisualStyleBackColor = true;
			// 
			// chkNguoiKyGCN
			// 
			this.chkNguoiKyGCN.AutoSize = true;
			this.chkNguoiKyGCN.Location = new System.Drawing.Point(337, 38);
			this.chkNguoiKyGCN.Name = "F12";
			this.chkNguoiKyGCN.Size = new System.Drawing.Size(219, 17);
			this.chkNguoiKyGCN.TabIndex = 581;
			this.chkNguoiKyGCN.Text = "Người ký GCN (F12)";
			this.chkNguoiKyGCN.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.ForeColor = System.Drawing.Color.Red;
			this.label9.Location = new System.Drawing.Point(4, 372);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(50, 22);
			this.label9.TabIndex = 578;
			this.label9.Text = "Chú ý:";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(45, 373);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(450, 16);
			this.label8.TabIndex = 579;
			this.label8.Text = "File Excel phải có các cột như sau  (các cột C đến I, cột nào không có dữ liệu thì để trống)";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(14, 477);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(241, 13);
			this.label10.TabIndex = 580;
			this.label10.Text = "Chỉ cập nhật những cột nào mới đánh dấu cột đó";
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.SteelBlue;
			this.panel6.Location = new System.Drawing.Point(697, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(3, 509);
			this.panel6.TabIndex = 597;
			// 
			// btnChuyenThongTin
			// 
			this.btnChuyenThongTin.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnChuyenThongTin.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
			this.btnChuyenThongTin.BtnStyle = LIS.Components.emunType.XPStyle.Default;
			this.btnChuyenThongTin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnChuyenThongTin.ForeColor = System.Drawing.Color.SteelBlue;
			this.btnChuyenThongTin.Location = new System.Drawing.Point(418, 469);
			this.btnChuyenThongTin.Name = "btnChuyenThongTin";
			this.btnChuyenThongTin.Size = new System.Drawing.Size(274, 22);
			this.btnChuyenThongTin.TabIndex = 537;
			this.btnChuyenThongTin.Text = "Cập nhật dữ liệu từ file excel vào phần mềm";
			this.btnChuyenThongTin.UseVisualStyleBackColor = true;
			this.btnChuyenThongTin.Click += new System.EventHandler(this.btnChuyenThongTin_Click);
			// 
			// btnOpenFileDlg
			// 
			this.btnOpenFileDlg.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
			this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
			this.btnOpenFileDlg.Location = new System.Drawing.Point(437, 60);
			this.btnOpenFileDlg.Name = "btnOpenFileDlg";
			this.btnOpenFileDlg.Size = new System.Drawing.Size(170, 26);
			this.btnOpenFileDlg.TabIndex = 531;
			this.btnOpenFileDlg.Text = "Chọn file excel";
			this.btnOpenFileDlg.UseVisualStyleBackColor = true;
			this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
			// 
			// frmCapNhatThongTinTuExcel2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(699, 511);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chkUnicode);
			this.Controls.Add(this.prbar);
			this.Controls.Add(this.btnChuyenThongTin);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.dgvExcel);
			this.Controls.Add(this.btnOpenFileDlg);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.lblTieuDe);
			this.Controls.Add(this.lblFilename);
			this.MinimizeBox = false;
			this.Name = "frmCapNhatThongTinTuExcel2";
			this.Text = "Cập nhật số phát hành, mã vạch, số vào sổ GCN, ngày vào sổ địa chính từ Excel vào phần mềm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCapNhatThongTinTuExcel_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
