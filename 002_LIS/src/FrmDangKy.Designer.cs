#pragma warning disable 1591
using System;

namespace LIS
{
    public partial class FrmDangKy : System.Windows.Forms.Form
    {
        private static string SqlNumber(string value)
        {
            decimal number;
            System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.AllowLeadingWhite
                | System.Globalization.NumberStyles.AllowTrailingWhite
                | System.Globalization.NumberStyles.AllowLeadingSign
                | System.Globalization.NumberStyles.AllowDecimalPoint;
            if (value != null && decimal.TryParse(value, styles, System.Globalization.CultureInfo.InvariantCulture, out number))
                return value.Trim();
            return "null";
        }

        private static bool IsInsideFolder(string baseDir, string path)
        {
            string root = System.IO.Path.GetFullPath(baseDir).TrimEnd('\\');
            string full = System.IO.Path.GetFullPath(path).TrimEnd('\\');
            return full.Equals(root, System.StringComparison.OrdinalIgnoreCase)
                || full.StartsWith(root + System.IO.Path.DirectorySeparatorChar, System.StringComparison.OrdinalIgnoreCase);
        }

        private void LoadDataGrid()
        {
            this.dgList.DataSource = null;
            this.dgList.Rows.Clear();
            this.dgList.Columns.Clear();

            strSQL = "  Select a.MSHoSoQuet, Num, FileName,FilePath, a.GhiChu,LoaiGiayTo,  LichSu, MSPaper   ";
            strSQL += " from Paper a, HoSoQuet b  ";
            strSQL += " Where a.MSHoSoQuet = b.MSHoSoQuet and SoHieuToBanDo = " + SqlNumber(txtSoToBanDo.Text) + " and SoThuTuThua = " + SqlNumber(txtSoThuaDat.Text);
            strSQL += " and b.MSXa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";

            strSQL += "  order by CapLichSu, LichSu, Num ";

            cData.ConnectDB(strSQL);

            cData.oDataSet.Tables[0].TableName = "GiayTo";
            System.Data.DataTable dGiayTo = cData.oDataSet.Tables["GiayTo"];

            this.dgList.AutoGenerateColumns = false;
            this.dgList.DataSource = dGiayTo;

            System.Windows.Forms.DataGridViewTextBoxColumn col0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col0.HeaderText = "Mã số hồ sơ";
            col0.Width = 80;
            col0.DataPropertyName = "MSHoSoQuet";
            int cho0 = this.dgList.Columns.Add(col0);
            this.dgList.Columns[0].Visible = false;

            System.Windows.Forms.DataGridViewTextBoxColumn col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col1.HeaderText = "STT";
            col1.Width = 39;
            col1.DataPropertyName = "Num";
            int cho1 = this.dgList.Columns.Add(col1);
            this.dgList.Columns[1].DefaultCellStyle.Alignment =
                    System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            System.Windows.Forms.DataGridViewTextBoxColumn col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col2.HeaderText = "Tên file";
            col2.Width = 268;
            col2.DataPropertyName = "FileName";
            cho1 = this.dgList.Columns.Add(col2);
            this.dgList.Columns[2].ReadOnly = true;

            System.Windows.Forms.DataGridViewTextBoxColumn col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col3.HeaderText = "Đường dẫn";
            col3.Width = 438;
            col3.DataPropertyName = "FilePath";
            cho1 = this.dgList.Columns.Add(col3);
            this.dgList.Columns[3].ReadOnly = true;

            System.Windows.Forms.DataGridViewTextBoxColumn col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col5.HeaderText = "Loại giấy";
            col5.Width = 108;
            col5.DataPropertyName = "LoaiGiayTo";
            cho1 = this.dgList.Columns.Add(col5);

            System.Windows.Forms.DataGridViewCheckBoxColumn col7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            col7.HeaderText = "LS";
            col7.Width = 39;
            col7.DataPropertyName = "LichSu";
            cho1 = this.dgList.Columns.Add(col7);
            this.dgList.Columns[5].DefaultCellStyle.Alignment =
                    System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            System.Windows.Forms.DataGridViewButtonColumn col8 = new System.Windows.Forms.DataGridViewButtonColumn();
            col8.HeaderText = "T";
            col8.Width = 38;
            col8.Text = "T";
            col8.Name = "btn";
            col8.DataPropertyName = "";

            col8.CellTemplate.Style.BackColor = System.Drawing.Color.Green;   // the new color
            col8.UseColumnTextForButtonValue = true;
           
            cho1 = this.dgList.Columns.Add(col8);
            this.dgList.Columns[6].Visible = true;

            System.Windows.Forms.DataGridViewButtonColumn col9 = new System.Windows.Forms.DataGridViewButtonColumn();
            col9.HeaderText = "M";
            col9.Width = 38;
            col9.Text = "M";
            col9.Name = "btn";
            col9.DataPropertyName = "";
            col9.CellTemplate.Style.BackColor = System.Drawing.Color.Blue;   // the new color
            col9.UseColumnTextForButtonValue = true;
            cho1 = this.dgList.Columns.Add(col9);
            this.dgList.Columns[7].Visible = true;

            System.Windows.Forms.DataGridViewButtonColumn col10 = new System.Windows.Forms.DataGridViewButtonColumn();
            col10.HeaderText = "X";
            col10.Width = 39;
            col10.DataPropertyName = "";
            col10.Text = "X";
            col10.Name = "btn";
            col10.CellTemplate.Style.BackColor = System.Drawing.Color.Red;   // the new color
            col10.UseColumnTextForButtonValue = true;  
            cho1 = this.dgList.Columns.Add(col10);
           
            System.Windows.Forms.DataGridViewTextBoxColumn col11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col11.HeaderText = "Mã số";
            col11.Width = 80;
            col11.DataPropertyName = "MSPaper";
            cho1 = this.dgList.Columns.Add(col11);
            this.dgList.Columns[9].Visible = false;

            // Kiem tra duong dẫn
            string strCurrentPath = System.Windows.Forms.Application.StartupPath + "\\HoSoQuet\\" + LIS.Components.GlobalDefining.strMaXa;
            if (!System.IO.Directory.Exists(strCurrentPath))
            {
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(strCurrentPath);
            }
        }

        private void CheckColor()
        {
            foreach (System.Windows.Forms.DataGridViewRow oneRow in dgList.Rows)
            {
                if (oneRow.Cells[7].Value != null)
                {
                    if (oneRow.Cells[7].Value.ToString() == "1")
                        oneRow.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    else
                    {
                        if (oneRow.Cells[0].Value.ToString().Trim() == "")
                            // Moi cap nhat
                            oneRow.DefaultCellStyle.ForeColor = System.Drawing.Color.SteelBlue;
                    }
                }
            }
        }

        private void dgList_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int cellRowIndex = e.RowIndex;
            if (cellRowIndex < 0)
                return;
            System.Windows.Forms.DataGridViewRow tmpRow = dgList.Rows[cellRowIndex];

            if (e.ColumnIndex == 6)
            {
                // Bo sung day giay to
                System.Windows.Forms.OpenFileDialog tbOpenFile = new System.Windows.Forms.OpenFileDialog();
                tbOpenFile.Filter = "Images files | *.pdf;*.jpg;*.png;*.bmp";
                tbOpenFile.InitialDirectory = System.Windows.Forms.Application.ExecutablePath;

                if (tbOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (tbOpenFile.FileName != null && tbOpenFile.CheckFileExists == true)
                    {
                        dgList.Rows[cellRowIndex].Cells[3].Value = tbOpenFile.FileName;
                        if (dgList.Rows[cellRowIndex].Cells[3].Value.ToString().Trim() != "")
                        {
                            int iMaGiayTo = getMaxNum();
                            if (dgList.Rows[cellRowIndex].Cells[1].Value.ToString().Trim() == "")
                            {
                                if (dgList.Rows[cellRowIndex].Cells[1].Value.ToString().Trim() == "")
                                {
                                    dgList.Rows[cellRowIndex].Cells[1].Value = iMaGiayTo;
                                }
                            }

                            if (dgList.Rows[cellRowIndex].Cells[4].Value.ToString().Trim() == "")
                            {
                                if (cellRowIndex == 0)
                                    dgList.Rows[0].Cells[4].Value = "GCN";
                                else if (cellRowIndex == 1)
                                    dgList.Rows[cellRowIndex].Cells[4].Value = "GT";
                                else
                                    dgList.Rows[cellRowIndex].Cells[4].Value = "GT" + cellRowIndex; 
                            }                                
                            
                            // Cap nhat du lieu
                            string MSHSGiaoDich = "";
                            MSHSGiaoDich = GetMaHoSo(txtSoToBanDo.Text.Trim(), txtSoThuaDat.Text.Trim());
                            
                            if (MSHSGiaoDich == "")
                            {
                                string strTenChuSDD = txtHo.Text + " " + txtTen.Text;
                                strTenChuSDD = strTenChuSDD.Replace("'", "''");
                                strSQL = "Insert into HoSoQuet(MSXa, SoHieuToBanDo,SoThuTuThua,SoHieuToBanDoCu, SoThuTuThuaCu, LoaiGiay";
                                strSQL += ", SoGiayChungNhan, NgayCap,SoVaoSo,  SoVaoSoCu, NgayVaoSoCu, MSChuSD, HoTen, SoCMND) ";
                                strSQL += " values('" + LIS.Components.GlobalDefining.strMaXa + "'";
                                strSQL += ", " + SqlNumber(txtSoToBanDo.Text) + ", " + SqlNumber(txtSoThuaDat.Text);
                                if (txtToBanDoCu.Text.Trim() != "")
                                    strSQL += ",'" + SqlText(txtToBanDoCu.Text.Trim()) + "' ";
                                else
                                    strSQL += ",null ";
                                if (txtSoThuaCu.Text.Trim() != "")
                                    strSQL += ",'" + SqlText(txtSoThuaCu.Text.Trim()) + "' ";
                                else
                                    strSQL += ",null ";

                                if (cboLoaiGiay.Text != "")
                                    strSQL += ",'" + SqlText(cboLoaiGiay.SelectedValue.ToString()) + "' ";
                                else
                                    strSQL += ",null ";

                                if (txtSoGiayChungNhan.Text.Trim() != "" && txtSoGiayChungNhan.Text.Trim() != "0")
                                    strSQL += ",'" + SqlText(txtSoGiayChungNhan.Text.Trim()) + "' ";
                                else
                                    strSQL += ",null ";

                                if (txtNgayCap.Text.Trim() != "" && txtNgayCap.Text.Trim() != "0")
                                    strSQL += ",'" + SqlText(txtNgayCap.Text.Trim()) + "' ";
                                else
                                    strSQL += ",null ";

                                if (txtSoVaoSo.Text.Trim() != "" && txtSoVaoSo.Text.Trim() != "0")
                                    strSQL += ",'" + SqlText(txtSoVaoSo.Text.Trim()) + "' ";
                                else
                                    strSQL += ",null ";

                                if (txtSoVaoSoCu.Text.Trim() != "" && txtSoVaoSoCu.Text.Trim() != "0")
                                    strSQL += ",'" + SqlText(txtSoVaoSoCu.Text.Trim()) + "' ";
                                else
                                    strSQL += ",null ";

                                if (txtNgayVaoSoCu.Text.Trim() != "" && txtNgayVaoSoCu.Text.Trim() != "0")
                                    strSQL += ",'" + SqlText(txtNgayVaoSoCu.Text.Trim()) + "' ";
                                else
                                    strSQL += ",null ";

                                strSQL += ",'" + SqlText(txtMSChuSD.Text) + "' ";

                                if (strTenChuSDD != "")
                                    strSQL += ",'" + strTenChuSDD + "' ";
                                else
                                    strSQL += ",null ";

                                if (txtMSCMND.Text.Trim() != "")
                                    strSQL += ",'" + SqlText(txtMSCMND.Text.Trim()) + "' )";
                                else
                                    strSQL += ",null )";
                                cData.DoSQL(strSQL);

                                MSHSGiaoDich = GetMaHoSo(txtSoToBanDo.Text.Trim(), txtSoThuaDat.Text.Trim());
                            }

                            string strDir = LIS.Components.GlobalDefining.strPaperPath + "\\" + LIS.Components.GlobalDefining.strMaXa;
                            if (rchkSortCanBe.Checked)
                            {
                                strDir = strDir + "\\" + txtSoToBanDo.Text + "-" + txtSoThuaDat.Text;
                            }
                            string strBaseDir = LIS.Components.GlobalDefining.strPaperPath + "\\" + LIS.Components.GlobalDefining.strMaXa;
                            if (!IsInsideFolder(strBaseDir, strDir))
                            {
                                var reDir = System.Windows.Forms.MessageBox.Show("Đường dẫn lưu file ảnh giấy tờ không hợp lệ, vui lòng kiểm tra lại !",
                                            LIS.Components.GlobalDefining.messCaption);
                                return;
                            }
                            if (!System.IO.Directory.Exists(strDir))
                            {
                                System.IO.DirectoryInfo di1 = System.IO.Directory.CreateDirectory(strDir);
                            }

                            string sqlRowPaper = "";
                            int idLoaiCap = 0;
                            int.TryParse(dgList.Rows[cellRowIndex].Cells[1].Value.ToString().Trim(), out idLoaiCap);
                            if (idLoaiCap == 0)
                                idLoaiCap = iMaGiayTo;
                            // Xử lý lưu file
                            int iPosFile = dgList.Rows[cellRowIndex].Cells[3].Value.ToString().Trim().LastIndexOfAny(new[] { '\\', '/' });
                            string sFile = dgList.Rows[cellRowIndex].Cells[3].Value.ToString().Trim().Substring(iPosFile + 1);
                            iPosFile = sFile.LastIndexOf(".");
                            string kieuFile = sFile.Substring(iPosFile);
                            sFile = LIS.Components.GlobalDefining.strMaXa + "-" + dgList.Rows[cellRowIndex].Cells[4].Value.ToString();
                            if (rchkSapXepTheoLoaiGiay.Checked)
                            {
                                if (txtSoGiayChungNhan.Text.Trim() != "" && txtSoGiayChungNhan.Text.Trim() != "0")
                                    sFile = sFile + "-" + txtSoGiayChungNhan.Text.Trim();
                                else
                                {
                                    if (txtSoVaoSo.Text.Trim() != "" && txtSoVaoSo.Text.Trim() != "0")
                                        sFile = sFile + "-" + txtSoVaoSo.Text.Trim();
                                    else
                                    {                 
                                        sFile = LIS.Components.GlobalDefining.strMaXa;
                                        sFile = sFile + "-" + txtSoToBanDo.Text + "-" + txtSoThuaDat.Text;
                                        sFile = sFile + "-" + dgList.Rows[cellRowIndex].Cells[4].Value.ToString();
                                    }
                                }
                            }
                            else
                            {
                                if (txtSoPhatHanh.Text.Trim() != "" && txtSoPhatHanh.Text.Trim() != "0")
                                    sFile = sFile + "-" + txtSoPhatHanh.Text.Trim();
                                else
                                {
                                    if (txtSoVaoSo.Text.Trim() != "" && txtSoVaoSo.Text.Trim() != "0")
                                        sFile = sFile + "-" + txtSoVaoSo.Text.Trim();
                                    else
                                    {
                                        sFile = LIS.Components.GlobalDefining.strMaXa;
                                        sFile = sFile + "-" + txtSoToBanDo.Text + "-" + txtSoThuaDat.Text;
                                        sFile = sFile + "-" + dgList.Rows[cellRowIndex].Cells[4].Value.ToString();
                                    }
                                }
                            }
                            sFile += kieuFile;
                            string targetPath = strDir + "\\" + sFile;
                            if (!IsInsideFolder(strBaseDir, targetPath))
                            {
                                var reFile = System.Windows.Forms.MessageBox.Show("Tên file ảnh giấy tờ không hợp lệ, vui lòng kiểm tra lại !",
                                            LIS.Components.GlobalDefining.messCaption);
                                return;
                            }
                            // Qua trinh cap nhat
                            if (dgList.Rows[cellRowIndex].Cells[0].Value.ToString().Trim() == "")
                            {
                                strSQL = "Insert into Paper(MSXa, MSHoSoQuet, Num, LoaiGiayTo, FileName, FilePath) ";
                                strSQL = strSQL + " values('" + LIS.Components.GlobalDefining.strMaXa + "'";
                                strSQL = strSQL + "," + MSHSGiaoDich;

                                sqlRowPaper = "";
                                System.IO.File.Copy(tbOpenFile.FileName, targetPath, true);

                                string sFile1 = "/" + LIS.Components.GlobalDefining.strMaXa + "/" + sFile;
                                if (rchkSortCanBe.Checked)
                                {
                                    sFile1 = "/" + LIS.Components.GlobalDefining.strMaXa + "/" + txtSoToBanDo.Text + "-" + txtSoThuaDat.Text + "/" + sFile;
                                }

                                sqlRowPaper = strSQL + ", " + idLoaiCap;

                                if (dgList.Rows[cellRowIndex].Cells[4].Value.ToString().Trim() != "")
                                    sqlRowPaper = sqlRowPaper + ", '" + SqlText(dgList.Rows[cellRowIndex].Cells[4].Value.ToString().Trim()) + "'";
                                else
                                    sqlRowPaper += ", null ";
                                sqlRowPaper = sqlRowPaper + ", '" + SqlText(sFile) + "'";
                                sqlRowPaper = sqlRowPaper + ", '" + SqlText(sFile1) + "')";
                                cData.DoSQL(sqlRowPaper);
                                iMaGiayTo++;
                            }
                            else
                            {
                                System.IO.File.Copy(dgList.Rows[cellRowIndex].Cells[3].Value.ToString().Trim(), targetPath, true);
                                // Cap nhat file vao

                                string sFile1 = "/" + LIS.Components.GlobalDefining.strMaXa + "/" + sFile;
                                if (rchkSortCanBe.Checked)
                                {
                                    sFile1 = "/" + LIS.Components.GlobalDefining.strMaXa + "/" + txtSoToBanDo.Text + "-" + txtSoThuaDat.Text + "/" + sFile;
                                }

                                strSQL = "update Paper set Num = " + idLoaiCap;
                                if (dgList.Rows[cellRowIndex].Cells[4].Value.ToString().Trim() != "")
                                    strSQL = strSQL + ", LoaiGiayTo = '" + SqlText(dgList.Rows[cellRowIndex].Cells[4].Value.ToString().Trim()) + "'";
                                else
                                    strSQL += ", LoaiGiayTo = null ";
                                strSQL = strSQL + ", FileName = '" + SqlText(sFile) + "'";
                                strSQL = strSQL + ",  FilePath = '" + SqlText(sFile1) + "'";

                                bool isLSVal = false;
                                bool p = Boolean.TryParse(dgList.Rows[cellRowIndex].Cells[5].Value.ToString(), out isLSVal);
                                strSQL = strSQL + ", LichSu = " + isLSVal;
                                strSQL = strSQL + " Where MSPaper = " + dgList.Rows[cellRowIndex].Cells[9].Value.ToString().Trim();
                                var re1 = cData.DoSQL(strSQL);

                                iMaGiayTo++;
                            }

                            LoadDataGrid();
                        }
                    }
                }
            }

            // Xem giay to 
            if (e.ColumnIndex == 7)
            {
                string Appname = "";

                if (dgList.Rows[cellRowIndex].Cells[3].Value.ToString() != "")
                {
                    if (dgList.Rows[cellRowIndex].Cells[3].Value.ToString().Substring(0, 1) == "/")
                    {
                        Appname = LIS.Components.GlobalDefining.strPaperPath + dgList.Rows[cellRowIndex].Cells[3].Value.ToString();
                    }
                    else
                    {
                        Appname = dgList.Rows[cellRowIndex].Cells[3].Value.ToString();
                    }

                    System.IO.FileInfo _fileInfor;
                    _fileInfor = new System.IO.FileInfo(Appname);
                    if (_fileInfor.Exists == true)
                    {
                        System.Diagnostics.Process.Start(Appname);
                    }
                    else
                    {
                        var re1 = System.Windows.Forms.MessageBox.Show("File ảnh giấy tờ này không tồn tại, vui lòng kiểm tra lại !",
                                            LIS.Components.GlobalDefining.messCaption);
                    }
                }
                else
                {
                    var re1 = System.Windows.Forms.MessageBox.Show("Không có file ảnh giấy tờ để mở !", LIS.Components.GlobalDefining.messCaption);
                }
            }

            // Xoa file
            if (e.ColumnIndex == 8)
            {
                string Appname = "";
                if (dgList.Rows[cellRowIndex].Cells[9].Value.ToString() != "")
                {                    
                    if (dgList.Rows[cellRowIndex].Cells[3].Value.ToString().Substring(0, 1) == "/")
                    {
                        var re1 = System.Windows.Forms.MessageBox.Show("Bạn muốn xoá file ảnh giấy tờ này không?", LIS.Components.GlobalDefining.messCaption,
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Hand);
                        if (re1 == System.Windows.Forms.DialogResult.Yes)
                        {
                            Appname = LIS.Components.GlobalDefining.strPaperPath + dgList.Rows[cellRowIndex].Cells[3].Value.ToString();
                            try
                            {
                                System.IO.FileInfo _fileInfor;
                                _fileInfor = new System.IO.FileInfo(Appname);
                                if (_fileInfor.Exists == true)
                                {
                                    System.IO.File.Delete(Appname);
                                }

                                strSQL = "Delete from Paper ";
                                strSQL = strSQL + " Where MSPaper = " + dgList.Rows[cellRowIndex].Cells[9].Value.ToString().Trim();
                                var re = cData.DoSQL(strSQL);
                                LoadDataGrid();
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        var re1 = System.Windows.Forms.MessageBox.Show("File ảnh giấy tờ này không tồn tại trong bộ hồ sơ, vui lòng kiểm tra lại !",
                                    LIS.Components.GlobalDefining.messCaption);
                    }
                }
                else
                {
                    var re1 = System.Windows.Forms.MessageBox.Show("Không có file ảnh để xóa !", LIS.Components.GlobalDefining.messCaption);
                }
            }
        }

        private void ChonFileAnh(System.Windows.Forms.TextBox txtFile)
        {
            System.Windows.Forms.OpenFileDialog tbOpenFile = new System.Windows.Forms.OpenFileDialog();

            tbOpenFile.Filter = "Images files | *.pdf;*.jpg;*.png;*.bmp";
            tbOpenFile.InitialDirectory = System.Windows.Forms.Application.ExecutablePath;

            if (tbOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (tbOpenFile.FileName != null && tbOpenFile.CheckFileExists == true)
                {
                    txtFile.Text = tbOpenFile.FileName;
                }
            }
        }

        private void MoFileAnh(System.Windows.Forms.TextBox txtFile)
        {
            string Appname = "";
            if (txtFile.Text != "")
            {
                if (txtFile.Text.Substring(0, 1) == "\\")
                {
                    Appname = System.Windows.Forms.Application.StartupPath + txtFile.Text;
                }
                else
                {
                    Appname = txtFile.Text;
                }
                
                System.IO.FileInfo _fileInfor;
                _fileInfor = new System.IO.FileInfo(Appname);
                if (_fileInfor.Exists == true)
                {
                    System.Diagnostics.Process.Start(Appname);
                }
                else
                {
                    var re1 = System.Windows.Forms.MessageBox.Show("File ảnh giấy tờ này không tồn tại, vui lòng kiểm tra lại !",
                                        LIS.Components.GlobalDefining.messCaption);
                }
            }
            else
            {
                var re1 = System.Windows.Forms.MessageBox.Show("Không có file ảnh giấy tờ để mở !", LIS.Components.GlobalDefining.messCaption);
            }
        }
        
        private void CapNhatAnhGiayToVaKySoGCN(System.Windows.Forms.TextBox pictName, string colField, string nameOfFile)
        {
            string TenFile = "";
            string targetPath = "";
            if (pictName.Text.Trim() != "")
            {
                string MSHSGiaoDich = GetMaHoSo(txtSoToBanDo.Text.Trim(), txtSoThuaDat.Text.Trim());
                // A parcel with no scanned dossier yet is named by its commune, sheet and number.
                if (MSHSGiaoDich == "") MSHSGiaoDich = LIS.Components.GlobalDefining.strMaXa + "-" + txtSoToBanDo.Text.Trim() + "-" + txtSoThuaDat.Text.Trim();
                string fSourceDir = System.Windows.Forms.Application.StartupPath + "\\HoSo\\" + MSHSGiaoDich;
                if (!System.IO.Directory.Exists(fSourceDir))
                {
                    System.IO.DirectoryInfo di1 = System.IO.Directory.CreateDirectory(fSourceDir);
                }

                if (pictName.Text.Trim().Substring(0, 1) != "\\")
                {
                    // Xử lý lưu file
                    int iPosFile = pictName.Text.Trim().LastIndexOf("\\");
                    string sFile = pictName.Text.Trim().Substring(iPosFile + 1);
                    iPosFile = sFile.LastIndexOf(".");
                    string kieuFile = sFile.Substring(iPosFile);
                    TenFile = MSHSGiaoDich + "-" + nameOfFile + kieuFile;
                    targetPath = "\\HoSo\\" + MSHSGiaoDich + "\\" + TenFile;
                    TenFile = fSourceDir + "\\" + TenFile;

                    // Qua trinh cap nhat
                    System.IO.File.Copy(pictName.Text.Trim(), TenFile, true);

                    strSQL = "Update HoSo set " + colField + " = '" + SqlText(targetPath) + "'";
                    strSQL += " Where MSXa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "' and ToBanDo = " + SqlNumber(txtSoToBanDo.Text) + " and ThuaSo = " + SqlNumber(txtSoThuaDat.Text);
                    bool b = cData.DoSQL(strSQL);
                    pictName.Text = targetPath;
                }               
            }
        }
    }
}

#pragma warning restore 1591
