/*
 * Builds SQL UPDATE statements for a CHUSD row from the form's input controls, clears those
 * controls back to defaults, and fills the parcel list for the current owner. There are two UPDATE
 * builders: BuildUpdateSqlCaNhan reads the individual-owner controls and BuildUpdateSqlToChuc
 * reads the organization controls. Both store the text in the shared strUpdate field and also
 * return it, and both target the row matching maCSD and GlobalDefining.strMaXa. The LoadThuaDat
 * overloads and the list view click handler keep shBanDo and maThua in step with the selected
 * ThuaDat row, which ShowThua then receives.
 */
using System;
using System.Windows.Forms;
using LIS.Components;
namespace LIS
{
	public partial class FrmChuaDangKy : Form
	{
		/// <summary>
		/// Assembles a single UPDATE for the individual-owner panel by appending one SET pair per
		/// field, so every listed column is written each time, either with a value or null. Text
		/// fields follow one pattern: the trimmed text has each single quote doubled and is wrapped
		/// in quotes, so a'b becomes 'a''b'. A blank field becomes null or, for a few columns, a
		/// fixed default.
		/// </summary>
		private string BuildUpdateSqlCaNhan()
		{
			this.strUpdate = " Update CHUSD Set ";
			// Concatenating a bool writes its ToString result, so the SQL gets an unquoted True or
			// False, for example "ChuHo = True". The same holds for the five flags that follow.
			this.strUpdate = string.Concat(new object[]
			{
				this.strUpdate,
				"  ChuHo = ",
				this.chkChuho.Checked
			});
			this.strUpdate = string.Concat(new object[]
			{
				this.strUpdate,
				", Gioi_Tinh =  ",
				this.rdoGioiTinh.Checked
			});
			this.strUpdate = string.Concat(new object[]
			{
				this.strUpdate,
				", VoChong = ",
				this.chkVoChong.Checked
			});
			this.strUpdate = string.Concat(new object[]
			{
				this.strUpdate,
				", DongChuSuDung =  ",
				this.chkDongCSD.Checked
			});
			this.strUpdate = string.Concat(new object[]
			{
				this.strUpdate,
				", GioiTinhDongSuDung = ",
				this.chkGioiTinhDong.Checked
			});
			this.strUpdate = string.Concat(new object[]
			{
				this.strUpdate,
				", DN = ",
				this.chkDN.Checked
			});
			if (this.txtHo.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", HO_CSD = '" + this.txtHo.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", HO_CSD = null ";
			}
			if (this.txtTen.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", Ten_CSD = '" + this.txtTen.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", Ten_CSD = null ";
			}
			if (this.txtCMND.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", So_CMND = '" + this.txtCMND.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", So_CMND = null ";
			}
			if (this.txtNgayCapCMND.Text.Trim() != string.Empty)
			{
				// Only the emptiness test trims here, so any surrounding spaces typed in the date
				// field stay inside the quoted value.
				this.strUpdate = this.strUpdate + ", Ngay_cap = '" + this.txtNgayCapCMND.Text.Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", Ngay_cap = null ";
			}
			if (this.txtNoiCapCMND.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", Cap_Tai = '" + this.txtNoiCapCMND.Text.Trim().Replace("'", "''") + "'";
			}
			else if (this.cmbLoaiGiayTo1.Text.Trim() == "CCCD")
			{
				this.strUpdate += ", Cap_Tai = 'Cục Cảnh sát'";
			}
			else
			{
				this.strUpdate += ", Cap_Tai = null ";
			}
			if (this.txtNamSinh.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", Nam_Sinh = '" + this.txtNamSinh.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", Nam_Sinh = null ";
			}
			if (this.txtNamMat.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", NamMat = '" + this.txtNamMat.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", NamMat = null ";
			}
			if (this.txtCMNDVC.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", CMNDVC = '" + this.txtCMNDVC.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", CMNDVC = null ";
			}
			if (this.txtNgayCapVC.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", NgayCapVC = '" + this.txtNgayCapVC.Text.Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", NgayCapVC = null ";
			}
			if (this.txtCapTaiVC.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", CapTaiVC = '" + this.txtCapTaiVC.Text.Trim().Replace("'", "''") + "'";
			}
			else if (this.cmbLoaiGiayTo2.Text.Trim() == "CCCD")
			{
				this.strUpdate += ", CapTaiVC = 'Cục Cảnh sát'";
			}
			else
			{
				this.strUpdate += ", CapTaiVC = null ";
			}
			if (this.txtNamSinhVC.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", NamSinhVC = '" + this.txtNamSinhVC.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", NamSinhVC = null ";
			}
			if (this.txtSoHoKhau.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ",So_HoKhau = '" + this.txtSoHoKhau.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", So_HoKhau = null ";
			}
			if (this.txtNgayCapHK.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", NgayCapHK = '" + this.txtNgayCapHK.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", NgayCapHK = null ";
			}
			// Unlike most fields, this test does not trim, so a value of only spaces is written as
			// a quoted blank string instead of null.
			if (this.txtDiaDanhO.Text != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", Dia_DanhO = '" + this.txtDiaDanhO.Text.Replace("'", "''") + "' ";
			}
			else
			{
				this.strUpdate += ", Dia_DanhO = null ";
			}
			if (this.txtDiaChi.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", Dia_Chi = '" + this.txtDiaChi.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", Dia_Chi = null ";
			}
			if (this.txtTenVoChong.Text.Trim() != string.Empty)
			{
				// The column name contains parentheses and a slash, so it must stay in square
				// brackets. The same spouse name is written to both [HO_TEN(V/C)] and
				// HoTenVoChong, and a blank one nulls both.
				this.strUpdate = this.strUpdate + ",  [HO_TEN(V/C)] = '" + this.txtTenVoChong.Text.Trim().Replace("'", "''") + "'";
				this.strUpdate = this.strUpdate + ",  HoTenVoChong = '" + this.txtTenVoChong.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", [HO_TEN(V/C)] = null ";
				this.strUpdate += ", HoTenVoChong = null ";
			}
			if (this.txtDiaChiVoChong.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ",  DiaChiVC = '" + this.txtDiaChiVoChong.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", DiaChiVC = null ";
			}
			if (this.txtQuocTichVC.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ",  QuocTichVC = '" + this.txtQuocTichVC.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", QuocTichVC = null ";
			}
			if (this.cmbLoaiGiayTo1.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ",  LoaiGiayTo1 = '" + this.cmbLoaiGiayTo1.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", LoaiGiayTo1 = null ";
			}
			if (this.cmbLoaiGiayTo2.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ",  LoaiGiayTo2 = '" + this.cmbLoaiGiayTo2.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", LoaiGiayTo2 = null ";
			}
			if (this.txtNamMatVC.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", NamMatVC = '" + this.txtNamMatVC.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", NamMatVC = null ";
			}
			if (this.txtDienThoai.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", DienThoai = '" + this.txtDienThoai.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", DienThoai = null ";
			}
			if (this.txtTenTC.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ",  TenTC = '" + this.txtTenTC.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", TenTC = null ";
			}
			if (this.txtSoNha.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", SoNha = '" + this.txtSoNha.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", SoNha = null ";
			}
			if (this.txtQuocTich.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ",QuocTich = '" + this.txtQuocTich.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				// A blank nationality is stored as 'Việt Nam', not null.
				this.strUpdate += ", QuocTich = 'Việt Nam' ";
			}
			if (this.txtNgheNghiep.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", NgheNghiep = '" + this.txtNgheNghiep.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", NgheNghiep = null ";
			}
			if (this.cmbDTSD.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + " ,Ma_DTSD = '" + this.cmbDTSD.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				// A blank cmbDTSD falls back to '1'. The organization builder uses '3' for its own
				// blank case.
				this.strUpdate += ", Ma_DTSD ='1'";
			}
			if (this.cboDanToc.Text != "")
			{
				// The test uses the combo's display Text, but the value written is SelectedValue,
				// which is not quote-escaped. If Text is non-empty while SelectedValue is null,
				// string concatenation yields ''.
				this.strUpdate = this.strUpdate + ", MSDanToc1 = '" + this.cboDanToc.SelectedValue + "'";
			}
			else
			{
				// A blank ethnicity combo stores '1'. ClearInputs also resets both ethnicity
				// combos to value 1.
				this.strUpdate += ", MSDanToc1 = '1'";
			}
			if (this.cboDTVC.Text != "")
			{
				this.strUpdate = this.strUpdate + ", MSDanToc2 = '" + this.cboDTVC.SelectedValue + "'";
			}
			else
			{
				this.strUpdate += ", MSDanToc2 = '1'";
			}
			// The WHERE clause limits the update to one owner code within the current commune
			// code. A null maCSD becomes an empty string, and GlobalDefining.strMaXa is inserted
			// as it stands.
			this.strUpdate = string.Concat(new string[]
			{
				this.strUpdate,
				"  Where Ma_CSD = '",
				(this.maCSD ?? string.Empty).Replace("'", "''"),
				"' and Ma_Xa = '",
				GlobalDefining.strMaXa,
				"'"
			});
			return this.strUpdate;
		}

		/// <summary>
		/// Builds the UPDATE for the organization panel from its own controls (the ones ending in
		/// 2, plus txtTenTC, cbLoaiGPTL and the GPTL_DKKD fields). It uses the same quote-doubling
		/// and blank-to-null pattern, the same WHERE clause, and writes to the shared strUpdate
		/// field.
		/// </summary>
		private string BuildUpdateSqlToChuc()
		{
			this.strUpdate = " Update CHUSD Set ";
			// The bool is appended through its ToString, giving "DN = True" or "DN = False". This
			// pair has no leading comma, which is why every later pair starts with one.
			this.strUpdate = this.strUpdate + " DN = " + this.chkDN2.Checked;
			if (this.txtTenTC.Text.Trim() != string.Empty)
			{
				// The organization name goes into both HO_CSD and TenTC, and Ten_CSD is cleared. A
				// blank name nulls all three.
				this.strUpdate = this.strUpdate + ", HO_CSD = '" + this.txtTenTC.Text.Trim().Replace("'", "''") + "'";
				this.strUpdate += ", Ten_CSD = null ";
				this.strUpdate = this.strUpdate + ", TenTC = '" + this.txtTenTC.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", HO_CSD = null ";
				this.strUpdate += ", Ten_CSD = null ";
				this.strUpdate += ", TenTC = null ";
			}
			if (this.txtSoGPTL_DKKD.Text.Trim() != "")
			{
				// The licence or registration number is always stored in So_CMND, whatever the
				// document type.
				this.strUpdate = this.strUpdate + ", So_CMND = '" + this.txtSoGPTL_DKKD.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", So_CMND = null ";
			}
			string text = "";
			if (this.cbLoaiGPTL.Text.Trim() != string.Empty)
			{
				text = this.cbLoaiGPTL.Text.Trim();
			}
			if (this.txtSoGPTL_DKKD.Text.Trim() != string.Empty)
			{
				// The number is also copied to a type-specific column chosen by the cbLoaiGPTL
				// text: "Q§TL" targets So_QDTL and "GPKD" targets GiayPhepDKKD. For any other or
				// blank type, neither column appears in the statement and both keep their stored
				// values.
				if (text == "Q§TL")
				{
					this.strUpdate = this.strUpdate + ", So_QDTL = '" + this.txtSoGPTL_DKKD.Text.Trim().Replace("'", "''") + "'";
				}
				else if (text == "GPKD")
				{
					this.strUpdate = this.strUpdate + ", GiayPhepDKKD = '" + this.txtSoGPTL_DKKD.Text.Trim().Replace("'", "''") + "'";
				}
			}
			else if (text == "Q§TL")
			{
				this.strUpdate += ", So_QDTL =  null ";
			}
			else if (text == "GPKD")
			{
				this.strUpdate += ", GiayPhepDKKD =  null ";
			}
			if (this.txtNgayCapGPTL_DKKD.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", Ngay_cap = '" + this.txtNgayCapGPTL_DKKD.Text.Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", Ngay_cap = null ";
			}
			if (this.txtCapTaiGPTL_DKKD.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", Cap_Tai = '" + this.txtCapTaiGPTL_DKKD.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", Cap_Tai = null ";
			}
			if (this.txtDiaDanhO2.Text != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", Dia_DanhO = '" + this.txtDiaDanhO2.Text.Replace("'", "''") + "' ";
			}
			else
			{
				this.strUpdate += ", Dia_DanhO = null ";
			}
			if (this.txtDiaChi2.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", Dia_Chi = '" + this.txtDiaChi2.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", Dia_Chi = null ";
			}
			if (this.cbLoaiGPTL.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ",  LoaiGiayTo1 = '" + this.cbLoaiGPTL.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", LoaiGiayTo1 = null ";
			}
			if (this.txtDienThoai2.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", DienThoai = '" + this.txtDienThoai2.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", DienThoai = null ";
			}
			if (this.txtSoNha2.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + ", SoNha = '" + this.txtSoNha2.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				this.strUpdate += ", SoNha = null ";
			}
			if (this.cbDTSD2.Text.Trim() != string.Empty)
			{
				this.strUpdate = this.strUpdate + " ,Ma_DTSD = '" + this.cbDTSD2.Text.Trim().Replace("'", "''") + "'";
			}
			else
			{
				// A blank cbDTSD2 stores '3', unlike the '1' default in the individual builder.
				this.strUpdate += ", Ma_DTSD = '3'";
			}
			this.strUpdate = string.Concat(new string[]
			{
				this.strUpdate,
				"  Where Ma_CSD = '",
				(this.maCSD ?? string.Empty).Replace("'", "''"),
				"' and Ma_Xa = '",
				GlobalDefining.strMaXa,
				"'"
			});
			return this.strUpdate;
		}

		/// <summary>
		/// Resets both panels to fixed defaults: the document types become "CCCD", the issuing
		/// place becomes "Cục Cảnh sát", the nationality becomes "Việt Nam", and the owner-type
		/// combos become "1" and "3". Because of these defaults, saving right after a reset with
		/// the individual issuing place untouched writes 'Cục Cảnh sát' for Cap_Tai. With
		/// cmbLoaiGiayTo2 at "CCCD", a blank spouse issuing place also gets that value through the
		/// builder's fallback.
		/// </summary>
		private void ClearInputs()
		{
			LIS.A.SysCommon sysCommon = new LIS.A.SysCommon();
			// The shared connection is opened before the resets and closed after them, so it is
			// open while the combo SelectedValue setters run.
			this.oSystem.oConnect.Open();
			this.txtHo.Text = null;
			this.txtTen.Text = null;
			this.txtGioiTinh.Text = null;
			this.txtCMND.Text = null;
			this.txtNamSinh.Text = null;
			this.txtNamMat.Text = null;
			this.txtNgayCapCMND.Text = null;
			this.txtNoiCapCMND.Text = "Cục Cảnh sát";
			this.txtSoHoKhau.Text = null;
			this.txtQuocTich.Text = "Việt Nam";
			this.txtQuocTichVC.Text = null;
			this.txtDiaChi.Text = null;
			this.txtSoNha.Text = null;
			this.txtTenVoChong.Text = null;
			this.txtNamSinhVC.Text = null;
			this.txtNamMatVC.Text = null;
			this.txtCMNDVC.Text = null;
			this.txtNgayCapVC.Text = null;
			this.txtCapTaiVC.Text = null;
			this.txtDiaChiVoChong.Text = null;
			this.txtDienThoai.Text = null;
			this.txtNgheNghiep.Text = null;
			this.cboLoaiCSD.SelectedValue = "1";
			this.cmbLoaiGiayTo1.Text = "CCCD";
			this.cmbLoaiGiayTo2.Text = "CCCD";
			// These flag defaults go straight into the individual builder's unquoted True/False
			// pairs. Four are set to True and two to False.
			this.chkChuho.Checked = true;
			this.rdoGioiTinh.Checked = true;
			this.chkVoChong.Checked = true;
			this.chkGioiTinhDong.Checked = false;
			this.chkDN.Checked = true;
			this.chkDongCSD.Checked = false;
			this.txtTenTC.Text = null;
			this.cboLoaiCSD2.SelectedValue = "3";
			this.cbLoaiGPTL.Text = "";
			this.txtNgayCapGPTL_DKKD.Text = null;
			this.txtCapTaiGPTL_DKKD.Text = null;
			this.chkDN2.Checked = true;
			this.txtDienThoai2.Text = null;
			this.txtSoGPTL_DKKD.Text = null;
			this.txtSoNha2.Text = null;
			this.txtDiaChi2.Text = null;
			this.cboDanToc.SelectedValue = 1;
			this.cboDTVC.SelectedValue = 1;
			this.oSystem.oConnect.Close();
		}

		/// <summary>
		/// Reloads the list view with the SH_BD and Ma_Thua rows of ThuaDat for the current maCSD
		/// and commune, then refreshes the count labels and the owner-code box. The first row is
		/// selected, and its values become the current shBanDo and maThua.
		/// </summary>
		private void LoadThuaDat()
		{
			this.strSQL = "Select SH_BD, Ma_Thua From ThuaDat Where Ma_CSD ='" + (this.maCSD ?? string.Empty).Replace("'", "''") + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
			// ConnectDB runs the query, and the rows are then read from
			// oSystem.oDataSet.Tables[0], so this call must come before FormatListview.
			this.oSystem.ConnectDB(this.strSQL);
			this.lvSelectBB.Items.Clear();
			LIS.A.Listview listview = new LIS.A.Listview();
			listview.FormatListview(this.lvSelectBB, this.oSystem.oDataSet.Tables[0]);
			LIS.A.SysCommon sysCommon = new LIS.A.SysCommon();
			this.lblSoThua.Text = sysCommon.SoKhoanh(this.oSystem.oConnect, this.maCSD);
			this.lblTongThua.Text = "Tổng Thửa:    " + sysCommon.TongThua(this.oSystem.oConnect, this.maCSD);
			this.txtMaSoCSD.Text = this.maCSD;
			// With no rows, shBanDo and maThua keep whatever values they held before this call.
			if (this.lvSelectBB.Items.Count > 0)
			{
				this.lvSelectBB.Items[0].Selected = true;
				this.shBanDo = this.lvSelectBB.Items[0].Text;
				// SubItems[1] is the Ma_Thua column because of the column order in the SELECT. The
				// item text is SH_BD.
				this.maThua = this.lvSelectBB.Items[0].SubItems[1].Text;
			}
		}

		/// <summary>
		/// Same reload as the overload without arguments, but it asks SelectItemtoListview to
		/// select the row matching the given map sheet and parcel instead of the first one. This
		/// overload leaves shBanDo and maThua unchanged.
		/// </summary>
		private void LoadThuaDat(string selectShBanDo, string selectMaThua)
		{
			this.strSQL = "Select SH_BD, Ma_Thua From ThuaDat Where Ma_CSD ='" + (this.maCSD ?? string.Empty).Replace("'", "''") + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
			this.oSystem.ConnectDB(this.strSQL);
			this.lvSelectBB.Items.Clear();
			LIS.A.Listview listview = new LIS.A.Listview();
			listview.FormatListview(this.lvSelectBB, this.oSystem.oDataSet.Tables[0]);
			LIS.A.SysCommon sysCommon = new LIS.A.SysCommon();
			this.lblSoThua.Text = sysCommon.SoKhoanh(this.oSystem.oConnect, this.maCSD);
			this.lblTongThua.Text = "Tổng Thửa:    " + sysCommon.TongThua(this.oSystem.oConnect, this.maCSD);
			this.txtMaSoCSD.Text = this.maCSD;
			if (this.lvSelectBB.Items.Count > 0)
			{
				listview.SelectItemtoListview(this.lvSelectBB, selectShBanDo, selectMaThua);
			}
		}

		/// <summary>
		/// Runs only when a row is selected. It copies that row's SH_BD and Ma_Thua into the shared
		/// fields, then clears and disposes picThua and disposes frmMain before ShowThua is called
		/// with the new pair, so ShowThua receives the pair and those objects already disposed.
		/// </summary>
		private void lvSelectBB_Click(object sender, EventArgs e)
		{
			if (this.lvSelectBB.SelectedItems.Count > 0)
			{
				this.shBanDo = this.lvSelectBB.Items[this.lvSelectBB.SelectedIndices[0]].Text;
				this.maThua = this.lvSelectBB.Items[this.lvSelectBB.SelectedIndices[0]].SubItems[1].Text;
				this.picThua.Clear();
				this.picThua.Dispose();
				this.frmMain.Dispose();
				this.ShowThua(this.shBanDo, this.maThua);
			}
		}
	}
}
