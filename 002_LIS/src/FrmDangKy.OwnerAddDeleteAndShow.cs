/*
 * Adds, copies, deletes and displays CHUSD rows for the current Ma_Xa, working through FrmDangKy's
 * shared fields (_MaCSD, _MaDTSD, strSQL, command, reader) and the shared connection
 * ConnectDataBase.oConnect. cmbThemCSD_Click checks the name fields that match _MaCai, then calls
 * ThemCSD, which runs the insert SQL for the branch and refreshes the grid through FillListView.
 * New codes are the value returned by ConstuctorMaCSD.KetQuaTraVe plus one. Clicking a row in
 * dgCSD stores its code in _MaCSD and loads the record through ShowCSDPara. Deleting moves the
 * record's THUADAT rows to code '-1' before removing the CHUSD row, and QuyenXoaCSD runs last to
 * decide whether delete stays enabled.
 */
using System;
using System.Windows.Forms;

using System.Data.OleDb;

using LIS;
using LIS.Components;




using A;
namespace LIS
{
	/// <summary>
	/// Summary description for FrmDangKy.
	/// </summary>
	public partial class FrmDangKy : System.Windows.Forms.Form
    {
        /// <summary>
		/// Them chu su dung
		/// </summary>
		private void cmbThemCSD_Click(object sender, System.EventArgs e)
		{
			// The add is blocked only when txtMaCSD has text and the required name is blank, so an
			// empty txtMaCSD skips validation and ThemCSD still runs with an empty code.
			bool IsInsertCSD = true;
			if (this._MaCai == 1)
			{
				if (txtMaCSD.Text != String.Empty)
				{
					// Both fields must be blank to block the add, so a surname with an empty given
					// name passes.
					if (txtHoTen.Text.Trim() == "" && txtTenCSD.Text.Trim() == "")
					{
						IsInsertCSD = false;
						MessageBox.Show("Vui long nhap ho va ten chu su dung.");
					}
				}
			}
			else
			{// Neu la to chuc thi em thi kiem tra ten chu su dung
				if (txtMaCSD.Text != String.Empty)
				{
					if (txtTenTC.Text.Trim() == "")
					{
						IsInsertCSD = false;
						MessageBox.Show("Vui long nhap ten to chuc.");
					}
				}
			}

			if (!IsInsertCSD)
				return;

			// Any exception from ThemCSD is caught and shown as a generic message, and the button
			// updates below run whether or not the insert succeeded.
			try
			{
				ThemCSD(true, txtMaCSD.Text);
			}
			catch
			{
				MessageBox.Show("Chua them duoc Chu su dung moi, vui long lam lai !",LIS.Components.GlobalDefining.messCaption);
			}
			// QuyenXoaCSD must run after cmbXoaCSD is enabled here, because it can turn delete off
			// again under the licence rule.
			this.cmbXoaCSD.Enabled = true;
			this.cmbNhapDat.Enabled = true;
			this.ContextMenuCSD_Chuyen2.Enabled = true;
			this.BtnBoQua.Enabled = false;
			QuyenXoaCSD();
		}

		/// <summary>
		/// Sinh tu dong ma chu su dung + Click button them CSD
		/// </summary>
		private void cmbThemCSD_Click1(object sender, System.EventArgs e)
		{
            // The next code is the number from KetQuaTraVe plus one, so "57" gives "58". If the
            // text isn't a valid Int32, TryParse leaves 0 and the code becomes "1". Unlike
            // cmbThemCSD_Click, this path runs no name checks and has no try/catch.
            A.ConstuctorMaCSD db = new A.ConstuctorMaCSD();
			int MA_CSD = 0;
			Int32.TryParse(db.KetQuaTraVe(ConnectDataBase.oConnect), out MA_CSD);
			MA_CSD = MA_CSD + 1;
			txtMaCSD.Text = MA_CSD.ToString();
			ThemCSD(false, txtMaCSD.Text);
		}

		/// <summary>
		/// Them chu su dung
		/// </summary>
		private void ThemCSD(bool ThemHoacCopy, string MaCSD)
		{
			// ThemHoacCopy true means add and false means copy. It is passed to the SQL builders
			// and picks the message text. MaCSD is used only to select the row in FillListView.
			if (this._MaCai == 1)
			{
				// The person row is built by BuildPersonInsertSql, the organisation row by
				// BuildOrganizationInsertSql.
				bool Result = ConnectDataBase.DoSQL(BuildPersonInsertSql(ThemHoacCopy));
				if (Result)
				{
					if (ThemHoacCopy == true)
					{
                        DialogResult ab = MessageBox.Show("Da them Chu su dung moi nay!", LIS.Components.GlobalDefining.messCaption);
					}
					else
					{
                        DialogResult ab = MessageBox.Show("Da copy Chu su dung nay, vui long nhap Thua dat cho Chu su dung nay!", LIS.Components.GlobalDefining.messCaption);
					}
					// The grid is reloaded only after DoSQL returns true. On failure the grid
					// keeps its old contents.
					FillListView("", "", MaCSD);//show du lieu len grid
				}
				else
				{
					if (ThemHoacCopy == true)
					{
						MessageBox.Show("Chua them duoc Chu su dung moi, vui long lam lai !", LIS.Components.GlobalDefining.messCaption);
					}
					else
					{
						DialogResult ab = MessageBox.Show("Chua copy duoc Chu su dung nay, vui long lam lai !", LIS.Components.GlobalDefining.messCaption);
					}
				}
			}
			else
			{
				bool Result = ConnectDataBase.DoSQL(BuildOrganizationInsertSql(ThemHoacCopy));
				if (Result)
				{
					if (ThemHoacCopy == true)
					{
                        DialogResult ab = MessageBox.Show("Da them To chuc moi nay!", LIS.Components.GlobalDefining.messCaption);
					}
					else
					{
						MessageBox.Show("Da copy Chu su dung nay, vui long nhap Thua dat cho Chu su dung nay!", LIS.Components.GlobalDefining.messCaption);
					}
					FillListView("", "", MaCSD);//show du lieu len grid
				}
				else
				{
					if (ThemHoacCopy == true)
					{
                        MessageBox.Show("Chua them duoc Chu su dung moi, vui long lam lai !", LIS.Components.GlobalDefining.messCaption);
					}
					else
					{
                        MessageBox.Show("Chua copy duoc Chu su dung nay, vui long lam lai !", LIS.Components.GlobalDefining.messCaption);
					}
				}
			}

		}

		/// <summary>
		/// Clears the form and proposes the next code the same way as cmbThemCSD_Click1, but it
		/// parses into Int64. Delete, land entry and the transfer menu are disabled until a saved
		/// record is selected again.
		/// </summary>
		private void BtnBoQua_Click(object sender, System.EventArgs e)
		{
			ResetControls();
			txtHoTen.Focus();
			ConstuctorMaCSD f = new ConstuctorMaCSD();
			Int64 v_id = 0;
			Int64.TryParse(f.KetQuaTraVe(ConnectDataBase.oConnect), out v_id);
			v_id = v_id + 1;
			this.txtMaCSD.Text = v_id.ToString();
			this.cmbXoaCSD.Enabled = false;
			this.cmbNhapDat.Enabled = false;
			this.ContextMenuCSD_Chuyen2.Enabled = false;
			this.BtnBoQua.Enabled = true;
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' SQL literal, so O'Neil
		/// becomes O''Neil. Null becomes an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		private void btnDelCSD_Click(object sender, System.EventArgs e)
		{
            // "-1" is the code that deletion gives to THUADAT rows it moves off a deleted record,
            // so that record itself may not be deleted.
            if (this._MaCSD == "-1")
            {
                MessageBox.Show("Vui lòng không xóa thùng rác!", LIS.Components.GlobalDefining.messCaption);
                return;
            }

			if(MessageBox.Show("Bạn muốn xoá chủ sử dụng này không? Nếu bạn xoá thì tất cả các thửa đất của chủ sử dụng này sẽ sang thùng rác. " , LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand)== DialogResult.Yes)
			{
				// The THUADAT rows are moved first, limited to the current strMaXa. The CHUSD
				// delete runs only if that update returned true. The result of the delete itself
				// is not checked before the success message appears.
				strSQL = "Update THUADAT  Set Ma_CSD = '-1'  Where Ma_Xa = '"  + SqlText(GlobalDefining.strMaXa) + "'  and Ma_CSD = '" + SqlText(this._MaCSD) + "' ";
				bool daChuyen = ConnectDataBase.DoSQL(strSQL);
				strSQL = "Delete from CHUSD Where Ma_CSD = '"  + SqlText(this._MaCSD) + "' and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
			    if (daChuyen == true)
				{
                    ConnectDataBase.DoSQL(strSQL);
					MessageBox.Show("Đã xoá chủ sử dụng này!", LIS.Components.GlobalDefining.messCaption);
					// Empty arguments reload the grid without selecting any row.
					FillListView("", "", "");
				}
				else
				{
                    MessageBox.Show("Chưa xoá được, vui lòng làm lại !", LIS.Components.GlobalDefining.messCaption);
				}
			}
		}

		/// <summary>
		/// After Close and Dispose the handler keeps running and opens FrmChuaDangKy modally, so
		/// ShowDialog blocks until that form closes.
		/// </summary>
		private void btnThoat_Click(object sender, System.EventArgs e)
		{
			this.Close();
            this.Dispose();
			FrmChuaDangKy f = new FrmChuaDangKy();
			f.ShowDialog();
		}

		/// <summary>
		/// The prefix depends on two radio buttons. rbtnChuHo picks the "Hộ" form and rbtnOngChuHo
		/// picks "ông"/"Ông". For example, rbtnChuHo checked with rbtnOngChuHo unchecked gives "Hộ
		/// bà".
		/// </summary>
		private void btnDsCSD_Click(object sender, System.EventArgs e)
		{
			frmDongChuSuDung newFrom = new frmDongChuSuDung();
			string checkChuHo = "";
			if (rbtnChuHo.Checked)
			{
				if (rbtnOngChuHo.Checked)
				{
					checkChuHo = "Hộ ông";
				}
				else
				{
					checkChuHo = "Hộ bà";
				}
			}
			else
			{
				if (rbtnOngChuHo.Checked)
				{
					checkChuHo = "Ông";
				}
				else
				{
					checkChuHo = "Bà";
				}
			}
			// The form is shown before it loads data. The code passed is _MaCSD, which is the last
			// row clicked in dgCSD, not whatever is typed in txtMaCSD.
			newFrom.Show();
			newFrom.loadDataParaChuSuDung(_MaCSD, checkChuHo, txtHoTen.Text.Trim(), txtTenCSD.Text.Trim());
		}

		private void btLoadKP_Click(object sender, System.EventArgs e)
		{
            frmKhuPho f = new frmKhuPho();
            f.Show();
		}

        /// <summary>
        /// lua chon chu su dung de hien thi duoc cac thong tin chi tiet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgCSD_Click(object sender, System.EventArgs e)
        {
            // Only the first selected item is used, and its Text (the first column) becomes
            // _MaCSD, which the delete handler and btnDsCSD_Click also read.
            if (dgCSD.SelectedItems.Count > 0)
            {
                _MaCSD = dgCSD.Items[dgCSD.SelectedIndices[0]].Text;
                txtMaCSD.Text = _MaCSD;
                ShowCSDPara(_MaCSD);
            }
        }

        /// <summary>
        /// Show thong tin de sua chu su dung dang chon len object
        /// </summary>
        /// <param name="MaChuSuDung"></param>
        private void ShowCSDPara(string MaChuSuDung)
        {
            // Opens the shared connection here and closes it at the end, so it must be closed when
            // this method is called, because OleDbConnection.Open throws on a connection that is
            // already open.
            command = new OleDbCommand();
            ConnectDataBase.oConnect.Open();
            strSQL = "Select * From CHUSD Where Ma_CSD = ?  and Ma_Xa = ? ";
            command = new OleDbCommand(strSQL, ConnectDataBase.oConnect);
            // OleDb binds "?" placeholders by position, not by name, so these two parameters must
            // stay in the same order as Ma_CSD and Ma_Xa in the query.
            command.Parameters.AddWithValue("@Ma_CSD", MaChuSuDung ?? string.Empty);
            command.Parameters.AddWithValue("@Ma_Xa", GlobalDefining.strMaXa ?? string.Empty);
            reader = command.ExecuteReader();
            // Only the first matching row is read. If no row matches, the fields and button states
            // stay as they were.
            if (reader.Read())
            {
                _MaDTSD = reader["MA_DTSD"].ToString();
                // MA_DTSD "1" selects tab 0 and fills the individual fields. Any other value
                // selects tab 1 and fills the "_CQ" fields.
                if (_MaDTSD != "1")
                {
                    TabPage thispage = tabChiTietLydo.TabPages[1];
                    tabChiTietLydo.SelectedTab = thispage;
                    if (txtTenTC.Text != String.Empty)
                    {
                        txtLyDoThem.Text = txtTenTC.Text;
                    }
                }
                else
                {
                    TabPage thispage = tabChiTietLydo.TabPages[0];
                    tabChiTietLydo.SelectedTab = thispage;
                }
                A.ConstuctorMaCSD tienIch = new A.ConstuctorMaCSD();
             
                if (_MaDTSD == "1")
                {
                    // txtLyDoThem is built from the two name parts joined by a space, so "Nguyen"
                    // and "An" give "Nguyen An".
                    txtHoTen.Text = reader["Ho_CSD"].ToString();
                    txtTenCSD.Text = reader["Ten_CSD"].ToString();
                    txtLyDoThem.Text = txtHoTen.Text + " " + txtTenCSD.Text;
                    txtSoCMND.Text = reader["SO_CMND"].ToString();
                    txtNamSinh.Text = reader["NAM_SINH"].ToString();
                    txtNamMat.Text = reader["NamMat"].ToString();

                    txtNgayCap.Text = reader["NGAY_CAP"].ToString();
                    txtNoiCap.Text = reader["CAP_TAI"].ToString();
                    txtQuocTich.Text = reader["QuocTich"].ToString();
                    txtSoHouKhau.Text = reader["SO_HOKHAU"].ToString();
                    txtNgayCapHK.Text = reader["NgayCapHK"].ToString();
                    txtDiaChi.Text = reader["DIA_CHI"].ToString();
                    txtSoNha.Text = reader["SoNha"].ToString();

                    edtHoTen.Text = reader["HO_TEN(V/C)"].ToString();
                    edtNamSinhVC.Text = reader["NamSinhVC"].ToString();
                    edtNamMatVC.Text = reader["NamMatVC"].ToString();
                    edtCMNDVC.Text = reader["CMNDVC"].ToString();
                    edtNgayCapVC.Text = reader["NgayCapVC"].ToString();
                    edtCapTaiVC.Text = reader["CapTaiVC"].ToString();
                    edtQuocTichVC.Text = reader["QuocTichVC"].ToString();

                    edtNgheNghiep.Text = reader["NgheNghiep"].ToString();
                    txtSoDienThoai.Text = reader["DienThoai"].ToString();
                    txtLoaiGiayTo.Text = reader["LoaiGiayTo1"].ToString();
                    edLoaiGiayTo.Text = reader["LoaiGiayTo2"].ToString();
                    cmbDoiTuongSD.SelectedValue = reader["MA_DTSD"].ToString();
                    // Convert.ToBoolean on a string accepts only "True" or "False" (any letter
                    // case). Any other text, including the empty string a NULL column gives,
                    // throws FormatException.
                    rbtnChuHo.Checked = System.Convert.ToBoolean(reader["CHUHO"].ToString());
                    rbtnOngChuHo.Checked = System.Convert.ToBoolean(reader["Gioi_Tinh"].ToString());
                    chkVoChong.Checked = System.Convert.ToBoolean(reader["VoChong"].ToString());
                    chkGioiTinh.Checked = System.Convert.ToBoolean(reader["GioiTinhDongSuDung"].ToString());
                    chkDocNgoai.Checked = System.Convert.ToBoolean(reader["DN"].ToString());
                    chkDongChuSuDung.Checked = System.Convert.ToBoolean(reader["DongChuSuDung"].ToString());

                    _MaDTSD = reader["MA_DTSD"].ToString();

                    // hien thi dia phan ho
                    if (reader["Dia_danho"].ToString() != String.Empty)
                    {
                        // ReturnDTSDToCode turns the stored Dia_danho name into a code, which
                        // selects the cmbDiaDanh item. Text is then set back to the stored name.
                        cboDiaChi.Text = tienIch.ReturnDTSDToCode(ConnectDataBase.oConnect, reader["Dia_danho"].ToString());
                        cmbDiaDanh.SelectedValue = cboDiaChi.Text;
                        cmbDiaDanh.Text = reader["Dia_danho"].ToString();

                        // The comparison is case-sensitive and lists three spellings, so a form
                        // such as "XÂM CANH" does not match. When it matches, a non-empty DIA_CHI
                        // is written to txtDiaChi.
                        if (cmbDiaDanh.Text.Trim() == "xâm canh"
                            || cmbDiaDanh.Text.Trim() == "Xâm canh"
                            || cmbDiaDanh.Text.Trim() == "Xâm Canh")
                        {
                            if (reader["DIA_CHI"].ToString() != "") txtDiaChi.Text = reader["DIA_CHI"].ToString();
                        }
                        
                    }
                    else
                    {
                        cboDiaChi.Text = string.Empty;
                        cmbDiaDanh.Text = string.Empty;
                    }
                    // end

                    // gan gia tri
                    edtDiaChiVC.Text = reader["DiaChiVC"].ToString();
                    // The two cmbDanToc lists are set only when the column has a value, so an
                    // empty column leaves the previous selection in place.
                    if (reader["MSDanToc1"].ToString() != string.Empty)
                    {
                        cmbDanToc1.SelectedValue = reader["MSDanToc1"].ToString();
                    }
                    if (reader["MSDanToc2"].ToString() != string.Empty)
                    {
                        cmbDanToc2.SelectedValue = reader["MSDanToc2"].ToString();
                    }
                    
                }
                else // la to chuc
                {
                    // When TenTC is blank, the name falls back to Ho_CSD and Ten_CSD joined by a
                    // space.
                    if (reader["TenTC"].ToString().Trim() == "")
                    {
                        txtTenTC.Text = reader["Ho_CSD"].ToString() + " " + reader["Ten_CSD"].ToString();
                    }
                    else
                    {
                        txtTenTC.Text = reader["TenTC"].ToString();
                    }
                    txtLyDoThem.Text = txtTenTC.Text;
                    string LoaiGiayTo = reader["LoaiGiayTo1"].ToString().Trim();
                    // If LoaiGiayTo1 is any of the five listed codes, both document fields are
                    // cleared. Otherwise the code is shown and the number comes from So_QDTL for
                    // "Q§TL", GiayPhepDKKD for "GPKD", or SO_CMND in all other cases.
                    if (LoaiGiayTo != "CMND" && LoaiGiayTo != "CCCD" && LoaiGiayTo != "CMQ§" && LoaiGiayTo != "GKS" && LoaiGiayTo != "Hé chiÕu")
                    {
                         txtLoaiGiayTo_CQ.Text = reader["LoaiGiayTo1"].ToString().Trim();

                        if (reader["SO_CMND"].ToString() != "")
                        {
                            txtSoGiayTo_CQ.Text = reader["SO_CMND"].ToString();
                        } 
                        if (LoaiGiayTo == "Q§TL")
                        {//quyet dinh giao dat
                            if (reader["So_QDTL"].ToString().Trim() != "")
                            {
                                // For "Q§TL" and "GPKD", these assignments replace the SO_CMND
                                // number copied just above, and an empty source column clears the
                                // field.
                                txtSoGiayTo_CQ.Text = reader["So_QDTL"].ToString().Trim();
                            }
                            else
                            {
                                txtSoGiayTo_CQ.Text = "";
                            }
                        }
                        else if (LoaiGiayTo == "GPKD")
                        {//Giay phep dang ky kinh doanh
                            if (reader["GiayPhepDKKD"].ToString() != "")
                            {
                                 txtSoGiayTo_CQ.Text = reader["GiayPhepDKKD"].ToString().Trim();
                            }
                            else
                            {
                                 txtSoGiayTo_CQ.Text = "";
                            }
                        }
                        else
                        {
                            if (reader["SO_CMND"].ToString() != "")
                            {
                                txtSoGiayTo_CQ.Text = reader["SO_CMND"].ToString().Trim();
                            }
                        }
                    }
                    else
                    {
                         txtLoaiGiayTo_CQ.Text = "";
                         txtSoGiayTo_CQ.Text = "";
                    }

                    // The date falls back in order through NGAY_CAP, NGAY_QD and NgayCapDKKD. For
                    // example, an empty NGAY_CAP with a filled NGAY_QD shows NGAY_QD.
                    if (reader["NGAY_CAP"].ToString() != "")
                    {
                        txtNgayCap_CQ.Text = reader["NGAY_CAP"].ToString();
                    }
                    else
                    {
                        if (reader["NGAY_QD"].ToString() != "")
                        {
                            txtNgayCap_CQ.Text = reader["NGAY_QD"].ToString();
                        }
                        else
                        {
                            if (reader["NgayCapDKKD"].ToString() != "")
                            {
                                txtNgayCap_CQ.Text = reader["NgayCapDKKD"].ToString();
                            }
                            else
                            {
                                txtNgayCap_CQ.Text = "";
                            }
                        }
                    }
                    // The issuing place falls back from CAP_TAI to CoQuanQDTL, and is empty if
                    // both are blank.
                    if (reader["CAP_TAI"].ToString() != "")
                    {
                        txtNoiCap_CQ.Text = reader["CAP_TAI"].ToString();
                    }
                    else
                    {
                        if (reader["CoQuanQDTL"].ToString() != "")
                        {
                            txtNoiCap_CQ.Text = reader["CoQuanQDTL"].ToString();
                        }
                        else
                        {
                            txtNoiCap_CQ.Text = "";
                        }
                    }
                    txtSoDienThoai_CQ.Text = reader["DienThoai"].ToString();
                    // The raw MA_DTSD is shown in the text box and also selects the matching
                    // cmbDTSD_CQ item.
                    txtDoiTuongSD_CQ.Text = reader["MA_DTSD"].ToString();
                    cmbDTSD_CQ.SelectedValue = reader["MA_DTSD"].ToString();
                    // hien thi dia phan ho
                    if (reader["Dia_danho"].ToString() != String.Empty)
                    {
                        // This uses the same name-to-code lookup and the same three-spelling
                        // DIA_CHI override as the individual branch, applied to the "_CQ"
                        // controls.
                        cboDiaChi_CQ.Text = tienIch.ReturnDTSDToCode(ConnectDataBase.oConnect, reader["Dia_danho"].ToString());
                        cmbDiaDanh_CQ.SelectedValue = cboDiaChi_CQ.Text;
                        cmbDiaDanh_CQ.Text = reader["Dia_danho"].ToString();

                        if (cmbDiaDanh_CQ.Text.Trim() == "xâm canh"
                            || cmbDiaDanh_CQ.Text.Trim() == "Xâm canh"
                            || cmbDiaDanh_CQ.Text.Trim() == "Xâm Canh")
                        {
                            if (reader["DIA_CHI"].ToString() != "") txtDiaChi_CQ.Text = reader["DIA_CHI"].ToString();
                        }

                    }
                    else
                    {
                        cboDiaChi_CQ.Text = string.Empty;
                        cmbDiaDanh_CQ.Text = string.Empty;
                    }
                    // end
                    chkDN_CQ.Checked = System.Convert.ToBoolean(reader["DN"].ToString());
                    txtSoNha_CQ.Text = reader["SoNha"].ToString();
                }
                // Clears the image filename and the picture and old-button fields, so nothing from
                // the previously shown record carries over to this one.
                this.txtImageFilename.Text = null;
                this.btThemCSD_Old = null;
                this._PictureChuSuDung = null;
                this.BtnBoQua.Enabled = false;
                this.cmbXoaCSD.Enabled = true;
                this.cmbNhapDat.Enabled = true;
                this.ContextMenuCSD_Chuyen2.Enabled = true;

                // FormTangGiam runs before QuyenXoaCSD, so the licence rule gets the last word on
                // the enabled state of cmbXoaCSD.
                FormTangGiam();

                QuyenXoaCSD();
            }
            // This cleanup runs whether or not a row was found.
            command.Dispose();
            reader.Close();
            ConnectDataBase.oConnect.Close();
        }

        // The licence rule of "Xóa chủ", applied wherever an owner is shown.
        private void QuyenXoaCSD()
        {
                // When bTinh is true, delete is always enabled. Otherwise VISA decides, so bTinh
                // false with VISA false disables it.
                if (GlobalDefining.bTinh == true)
                {
                    this.cmbXoaCSD.Enabled = true;
                }
                else
                {
                    this.cmbXoaCSD.Enabled = GlobalDefining.VISA;
                }       
        }
	}
}
