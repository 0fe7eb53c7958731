/*
 * Shows and maintains the scanned paper images for one land parcel, chosen by the sheet number in
 * txtSoToCu and the parcel number in txtSoThuTuThua. dgDataBanGoc loads the Paper rows joined to
 * HoSoQuet into dgBanGoc, and dgBanGoc_CellClick handles three button columns by fixed index:
 * upload, open and delete. An upload first creates the HoSoQuet record if the parcel has none,
 * copies the file under GlobalDefining.strPaperPath with a derived name, inserts or updates the
 * Paper row, and then calls dgDataBanGoc again to rebuild the grid. EscapeSqlText and
 * SqlNumberOrText build the SQL literals. LayFileTu, MoFile and CopyFile do the same pick, open
 * and copy steps for a single text box that holds a path.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using System.Windows;
using System.IO;
using System.Xml.XPath;
using LIS.Components;


namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Brien becomes O''Brien. A null comes back as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null) return value;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Numbers are written bare and any other text is quoted. For example "12" gives 12, " 7.50
        /// " gives 7.50, "1,000" fails NumberStyles.Float and gives '1,000', and null gives ''
        /// because concatenating null adds nothing.
        /// </summary>
        private static string SqlNumberOrText(string value)
        {
            decimal number;
            // The invariant culture fixes the decimal separator as a dot both when parsing and
            // when writing, so the result does not depend on the machine's regional settings.
            if (value != null && decimal.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "'" + EscapeSqlText(value) + "'";
        }

        /// <summary>
        /// Rebuilds the grid from scratch each time. Because the columns are always recreated in
        /// the same order, other code can address cells by fixed indexes 0 to 9.
        /// </summary>
        private void dgDataBanGoc()
        {
            // The data source is detached and the rows and columns are cleared first, so a reload
            // does not add a second set of columns on top of the old ones.
            this.dgBanGoc.DataSource = null;
            this.dgBanGoc.Rows.Clear();
            this.dgBanGoc.Columns.Clear();

            SQL = "  Select a.MSHoSoQuet, Num, FileName,FilePath, GhiChu,LoaiGiayTo,  LichSu, MSPaper   ";
            SQL += " from Paper a, HoSoQuet b  ";
            // The parcel is matched by its current sheet and parcel number. Both are written as
            // bare numbers when they parse and as quoted text otherwise.
            SQL += " Where a.MSHoSoQuet = b.MSHoSoQuet and SoHieuToBanDo = " + SqlNumberOrText(txtSoToCu.Text) + " and SoThuTuThua = " + SqlNumberOrText(txtSoThuTuThua.Text);
            // CapLichSu and LichSu come first in the ordering, so Num orders rows only within each
            // of those groups.
            SQL += "  order by CapLichSu, LichSu, Num ";

            // oAccess.ConnectDB is expected to fill oAccess.oDataSet, and the first table is
            // renamed so it can be fetched by name on the next lines.
            oAccess.ConnectDB(SQL);
            oAccess.oDataSet.Tables[0].TableName = "GiayTo";
            DataTable table = oAccess.oDataSet.Tables["GiayTo"];

            // With automatic columns turned off, only the ten columns added below are shown, each
            // bound through DataPropertyName.
            this.dgBanGoc.AutoGenerateColumns = false;
            this.dgBanGoc.DataSource = table;

            //Tạo các cột cho datagrid

            DataGridViewTextBoxColumn MSHoSoQuet = new DataGridViewTextBoxColumn();
            MSHoSoQuet.HeaderText = "Mã số hồ sơ"; MSHoSoQuet.Width = 80; MSHoSoQuet.DataPropertyName = "MSHoSoQuet";
            dgBanGoc.Columns.Add(MSHoSoQuet);
            // Column 0 holds MSHoSoQuet and is hidden. A blank value there marks a grid row that
            // has no Paper record yet.
            dgBanGoc.Columns[0].Visible = false;

            DataGridViewTextBoxColumn Num = new DataGridViewTextBoxColumn();
            Num.HeaderText = "STT"; Num.Width = 39; Num.DataPropertyName = "Num";
            dgBanGoc.Columns.Add(Num);
            dgBanGoc.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn FileName = new DataGridViewTextBoxColumn();
            FileName.HeaderText = "Tên file"; FileName.Width = 268; FileName.DataPropertyName = "FileName";
            dgBanGoc.Columns.Add(FileName);
            // The file name and path columns are read-only. Column 3 is filled in code by the
            // upload button rather than typed by the user.
            dgBanGoc.Columns[2].ReadOnly = true;

            DataGridViewTextBoxColumn FilePath = new DataGridViewTextBoxColumn();
            FilePath.HeaderText = "Đường dẫn"; FilePath.Width = 438; FilePath.DataPropertyName = "FilePath";
            dgBanGoc.Columns.Add(FilePath);
            dgBanGoc.Columns[3].ReadOnly = true;

            DataGridViewTextBoxColumn oLoaiGiay = new DataGridViewTextBoxColumn();
            oLoaiGiay.HeaderText = "Loại giấy"; oLoaiGiay.Width = 108; oLoaiGiay.DataPropertyName = "LoaiGiayTo";
            dgBanGoc.Columns.Add(oLoaiGiay);

            DataGridViewCheckBoxColumn oLichSu = new DataGridViewCheckBoxColumn();
            oLichSu.HeaderText = "LS"; oLichSu.Width = 39; oLichSu.DataPropertyName = "LichSu";
            dgBanGoc.Columns.Add(oLichSu);
            // Column 5, LichSu, is the value that the update branch parses with bool.TryParse.
            dgBanGoc.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            

            // Column 6 is the upload button, checked by index in dgBanGoc_CellClick. The three
            // button columns share the Name "btn", so code must find them by index and not by
            // name.
            DataGridViewButtonColumn oTai = new DataGridViewButtonColumn();
            oTai.HeaderText = "T"; oTai.Width = 38; oTai.Text = "T"; oTai.Name = "btn"; oTai.DataPropertyName = "";
            oTai.CellTemplate.Style.BackColor = Color.Green;
            oTai.UseColumnTextForButtonValue = true;
            dgBanGoc.Columns.Add(oTai);
            dgBanGoc.Columns[6].Visible = true;

            DataGridViewButtonColumn oMo = new DataGridViewButtonColumn();
            oMo.HeaderText = "M"; oMo.Width = 38; oMo.Text = "M"; oMo.Name = "btn"; oMo.DataPropertyName = "";
            oMo.CellTemplate.Style.BackColor = Color.Blue;
            oMo.UseColumnTextForButtonValue = true;
            dgBanGoc.Columns.Add(oMo);
            dgBanGoc.Columns[7].Visible = true;


            // Column 8 is the delete button.
            DataGridViewButtonColumn oXoa = new DataGridViewButtonColumn();
            oXoa.HeaderText = "X"; oXoa.Width = 39; oXoa.DataPropertyName = ""; oXoa.Text = "X"; oXoa.Name = "btn";
            oXoa.CellTemplate.Style.BackColor = Color.Red;
            oXoa.UseColumnTextForButtonValue = true;
            dgBanGoc.Columns.Add(oXoa);

            DataGridViewTextBoxColumn oMSPaper = new DataGridViewTextBoxColumn();
            oMSPaper.HeaderText = "Mã số"; oMSPaper.Width = 80; oMSPaper.DataPropertyName = "MSPaper";
            dgBanGoc.Columns.Add(oMSPaper);
            // Column 9 holds MSPaper, the key used in the update and delete statements, and is
            // hidden.
            dgBanGoc.Columns[9].Visible = false;

            //Tạo folder
            string strFolder = Application.StartupPath + "\\HoSoQuet\\"  +  GlobalDefining.strMaXa;
            // Ensures a per-commune folder exists under the program folder each time the grid
            // loads.
            if (!Directory.Exists(strFolder))
            {
                DirectoryInfo di = Directory.CreateDirectory(strFolder);
            }

        }

        /// <summary>
        /// Recolours the rows: red where cell 7 holds "1", and steel blue where that cell holds
        /// another value and cell 0 is blank.
        /// </summary>
        private void ChangeStyle()
        {
            foreach (DataGridViewRow oRow in dgBanGoc.Rows)
            {
                if (oRow.Cells[7].Value != null)
                {
                    if (oRow.Cells[7].Value.ToString() == "1")
                        oRow.DefaultCellStyle.ForeColor = Color.Red;
                    else
                    {
                        if (oRow.Cells[0].Value.ToString().Trim() == "")
                        {
                            oRow.DefaultCellStyle.ForeColor = Color.SteelBlue;
                        }
                    }
                }
            }
        }

        private void dgBanGoc_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index comes from a header click and is ignored.
            int iRow = e.RowIndex;
            if (iRow < 0) return;
            DataGridViewRow gvRow =  dgBanGoc.Rows[iRow];
            // Upload branch. The chosen file's path is put into column 3, and a number and a
            // paper-type label are filled in if they are blank.
            if (e.ColumnIndex == 6)
            {
                //Tải file

                OpenFileDialog file = new OpenFileDialog();
                file.Filter = "Images files | *.pdf;*.jpg;*.png;*.bmp";
                file.InitialDirectory = Application.ExecutablePath;
                if (file.ShowDialog() == DialogResult.OK)
                {
                    if (file.FileName != null && file.CheckFileExists == true)
                    {
                        dgBanGoc.Rows[iRow].Cells[3].Value = file.FileName;
                        if (dgBanGoc.Rows[iRow].Cells[3].Value.ToString().Trim() != "")
                        {
                            int max = GetMaxNum();
                            if(dgBanGoc.Rows[iRow].Cells[1].Value.ToString().Trim() == "")
                            {
                                if (dgBanGoc.Rows[iRow].Cells[1].Value.ToString().Trim() == "")
                                {
                                    // A blank number takes the value returned by GetMaxNum.
                                    dgBanGoc.Rows[iRow].Cells[1].Value = max;
                                }
                            }
                            // A blank type label is set by row position. Row 0 gets "GCN", row 1
                            // gets "GT", and row 3, for example, gets "GT3".
                            if (dgBanGoc.Rows[iRow].Cells[4].Value.ToString().Trim() == "")
                            {
                                if (iRow == 0) dgBanGoc.Rows[0].Cells[4].Value = "GCN";
                                else if (iRow == 1) dgBanGoc.Rows[iRow].Cells[4].Value = "GT";
                                else dgBanGoc.Rows[iRow].Cells[4].Value = "GT" + iRow;
                            }
                            string QSDChuaDK = "";
                            // An empty result means the parcel has no HoSoQuet record yet. One is
                            // inserted, and the lookup is then repeated to get its key.
                            QSDChuaDK = GetMSHoSoQuet(txtSoToCu.Text.Trim(), txtSoThuTuThua.Text.Trim());
                            if (QSDChuaDK == "")
                            {
                                // The name and the paper number are joined with a space, so HoTen
                                // always contains at least that space. Quotes are doubled by hand
                                // here instead of through EscapeSqlText.
                                string HoTen = txtChuSoHuuCu.Text + " " + txtSoGTCu.Text;
                                HoTen = HoTen.Replace("'", "''");
                                SQL = "Insert into HoSoQuet(MSXa, SoHieuToBanDo,SoThuTuThua,SoHieuToBanDoCu, SoThuTuThuaCu, LoaiGiay";
                                SQL += ", SoGiayChungNhan, NgayCap,SoVaoSo,  SoVaoSoCu, NgayVaoSoCu, MSChuSD, HoTen, SoCMND) ";
                                SQL += " values('" + GlobalDefining.strMaXa + "'";
                                SQL += ", " + SqlNumberOrText(txtSoToCu.Text) +", " + SqlNumberOrText(txtSoThuTuThua.Text);
                                if (txtSoToBanDoCu.Text.Trim() != "") SQL += ",'" + EscapeSqlText(txtSoToBanDoCu.Text.Trim()) + "' ";
                                else SQL += ",null ";
                                if (txtSoThuTuThuaCu.Text.Trim() != "") SQL += ",'" + EscapeSqlText(txtSoThuTuThuaCu.Text.Trim()) + "' ";
                                else SQL += ",null ";
                                // This branch tests the combo's Text but writes its SelectedValue,
                                // the code behind the visible entry.
                                if (cboLoaiGiayCu.Text != "") SQL += ",'" + EscapeSqlText(cboLoaiGiayCu.SelectedValue.ToString()) + "' ";
                                else SQL += ",null ";
                                if (txtSoGiayChuNhanCu.Text.Trim() != ""  && txtSoGiayChuNhanCu.Text.Trim() != "0") SQL += ",'" + EscapeSqlText(txtSoGiayChuNhanCu.Text.Trim()) + "' ";
                                else SQL += ",null ";
                                if (txtNgayCapCu.Text.Trim() != "" && txtNgayCapCu.Text.Trim() != "0") SQL += ",'" + EscapeSqlText(txtNgayCapCu.Text.Trim()) + "' ";
                                else SQL += ",null ";
                                if (txtSoVaoSoCu.Text.Trim() != "" && txtSoVaoSoCu.Text.Trim() != "0") SQL += ",'" + EscapeSqlText(txtSoVaoSoCu.Text.Trim()) + "' ";
                                else SQL += ",null ";
                                if (txtSoVaoSo.Text.Trim() != "" && txtSoVaoSo.Text.Trim() != "0") SQL += ",'" + EscapeSqlText(txtSoVaoSo.Text.Trim()) + "' ";
                                else SQL += ",null ";
                                if (txtNgayVaoSo.Text.Trim() != "" && txtNgayVaoSo.Text.Trim() != "0") SQL += ",'" + EscapeSqlText(txtNgayVaoSo.Text.Trim()) + "' ";
                                else SQL += ",null ";
                                SQL += ",'" + EscapeSqlText(txtGCN_MaChuSH.Text) + "' ";
                                if (HoTen  != "") SQL += ",'" + HoTen + "' ";
                                else SQL += ",null ";
                                if (txtSoCMNDCu.Text.Trim() != "") SQL += ",'" + EscapeSqlText(txtSoCMNDCu.Text.Trim()) + "' )";
                                else SQL += ",null )";
                                Boolean bex = oAccess.DoSQL(SQL);
                                QSDChuaDK = GetMSHoSoQuet(txtSoToCu.Text.Trim(), txtSoThuTuThua.Text.Trim());
                            }
                            string HoSoQuetPath = "";
                            // The target folder is the paper root plus the commune code. When
                            // chkThuMucThua is checked, it also gets a subfolder named
                            // sheet-parcel, for example 12-45.
                            HoSoQuetPath = GlobalDefining.strPaperPath + "\\" + GlobalDefining.strMaXa;
                            if (chkThuMucThua.Checked) HoSoQuetPath += "\\" + txtSoToCu.Text + "-" + txtSoThuTuThua.Text;
                            if (!Directory.Exists(HoSoQuetPath))
                            {
                                DirectoryInfo di = Directory.CreateDirectory(HoSoQuetPath);
                            }

                            //update PathFile

                            string strPath = "";
                            int num = 0;
                            // A number that does not parse, or that is 0, falls back to max.
                            int.TryParse(dgBanGoc.Rows[iRow].Cells[1].Value.ToString().Trim(), out num);
                            if (num == 0) num = max;
                            // The original name and extension are cut from the full path, for
                            // example C:\scan\a.pdf gives a.pdf and then .pdf. Only the extension
                            // is kept.
                            int iPoint = dgBanGoc.Rows[iRow].Cells[3].Value.ToString().Trim().LastIndexOf("\\");
                            string FileName = dgBanGoc.Rows[iRow].Cells[3].Value.ToString().Trim().Substring(iPoint + 1);
                            iPoint = FileName.LastIndexOf(".");
                            string FileNameExt = FileName.Substring(iPoint);
                            // The new name starts as commune-type, for example 27-GT. With chkGCN
                            // checked it gets the certificate number (27-GT-AB123), or else the
                            // entry number. If neither is set, it becomes
                            // commune-sheet-parcel-type, for example 27-12-45-GT.
                            FileName = GlobalDefining.strMaXa + "-" + dgBanGoc.Rows[iRow].Cells[4].Value.ToString();
                            if (chkGCN.Checked)
                            {
                                if (txtSoGiayChuNhanCu.Text.Trim() != "" && txtSoGiayChuNhanCu.Text.Trim() != "0")
                                {
                                    FileName += "-" + txtSoGiayChuNhanCu.Text.Trim();
                                }
                                else if (txtSoVaoSoCu.Text.Trim() != "" && txtSoVaoSoCu.Text.Trim() != "0")
                                {
                                    FileName += "-" + txtSoVaoSoCu.Text.Trim();
                                }
                                else
                                {
                                    FileName = GlobalDefining.strMaXa; ;
                                    FileName = FileName + "-" + txtSoToCu.Text + "-" + txtSoThuTuThua.Text;
                                    FileName = FileName + "-" + dgBanGoc.Rows[iRow].Cells[4].Value.ToString();
                                }
                            }
                            else
                            {
                                // Without chkGCN, the issue number is used in place of the
                                // certificate number, with the same fallbacks.
                                if (txtSoPhatHanhCu.Text.Trim() != "" && txtSoPhatHanhCu.Text.Trim() != "0")
                                {
                                    FileName += "-" + txtSoPhatHanhCu.Text.Trim();
                                }
                                else if (txtSoVaoSoCu.Text.Trim() != "" && txtSoVaoSoCu.Text.Trim() != "0")
                                {
                                    FileName += "-" + txtSoVaoSoCu.Text.Trim();
                                }
                                else
                                {
                                    FileName = GlobalDefining.strMaXa; ;
                                    FileName = FileName + "-" + txtSoToCu.Text + "-" + txtSoThuTuThua.Text;
                                    FileName = FileName + "-" + dgBanGoc.Rows[iRow].Cells[4].Value.ToString();
                                }
                            }

                            // The extension is added back, for example 27-GT-AB123.pdf, and joined
                            // to the folder to give the copy target.
                            FileName += FileNameExt;
                            strPath = HoSoQuetPath + "\\" + FileName;

                            // A blank MSHoSoQuet means the row is new, so a Paper row is inserted.
                            // Otherwise the existing Paper row, found by MSPaper in cell 9, is
                            // updated.
                            if (dgBanGoc.Rows[iRow].Cells[0].Value.ToString().Trim() == "")
                            {
                                SQL = "Insert into Paper(MSXa, MSHoSoQuet, Num, LoaiGiayTo, FileName, FilePath) ";
                                SQL += " values('" +  GlobalDefining.strMaXa  + "'";
                                SQL +=   "," + QSDChuaDK;

                                string querry = "";
                                // The file is copied before the insert runs, and any file already
                                // at the target path is overwritten.
                                File.Copy(file.FileName, strPath, true);
                                // The stored path is relative and begins with "/", for example
                                // /27/27-GT-AB123.pdf. The open and delete branches add
                                // strPaperPath in front of such paths.
                                string path = "/" + GlobalDefining.strMaXa + "/" + FileName ;
                                if (chkThuMucThua.Checked) path = "/" + GlobalDefining.strMaXa + "/" + txtSoToCu.Text + "-" + txtSoThuTuThua.Text + "/" + FileName;
                                querry = SQL + ", " + num;

                                if (dgBanGoc.Rows[iRow].Cells[4].Value.ToString().Trim() != "") querry += ", '" + EscapeSqlText(dgBanGoc.Rows[iRow].Cells[4].Value.ToString().Trim()) + "'";
                                else querry += ", null ";
                                querry += ", '" + EscapeSqlText(FileName) + "'";
                                querry += ", '" + EscapeSqlText(path) + "')";
                                Boolean bex = oAccess.DoSQL(querry);
                                max++;
                            }
                            else
                            {
                                // Here the source is the path in cell 3, which the dialog set
                                // earlier in this branch.
                                File.Copy(dgBanGoc.Rows[iRow].Cells[3].Value.ToString().Trim(), strPath, true);
                                string path = "/" + GlobalDefining.strMaXa + "/" + FileName;
                                if (chkThuMucThua.Checked) path = "/" + GlobalDefining.strMaXa + "/" + txtSoToCu.Text + "-" + txtSoThuTuThua.Text + "/" + FileName;
                                SQL = "update Paper set Num = " + num ;
                                if (dgBanGoc.Rows[iRow].Cells[4].Value.ToString().Trim() != "")
                                {
                                    SQL += ", LoaiGiayTo = '" + EscapeSqlText(dgBanGoc.Rows[iRow].Cells[4].Value.ToString().Trim()) + "'";
                                }
                                else SQL += ", LoaiGiayTo = null ";
                                SQL += ", FileName = '" + EscapeSqlText(FileName) + "'";
                                SQL += ",  FilePath = '" + EscapeSqlText(path) + "'";
                                bool bLS=false;
                                // Only "True" or "False", in any case, parse. Anything else leaves
                                // bLS false, which is written unquoted as False.
                                bool.TryParse(dgBanGoc.Rows[iRow].Cells[5].Value.ToString(), out bLS);
                                SQL += ", LichSu = " + bLS.ToString();
                                SQL += " Where MSPaper = " + dgBanGoc.Rows[iRow].Cells[9].Value.ToString().Trim();
                                oAccess.DoSQL(SQL);
                                max++;
                            }
                            // The reload rebuilds every column and row, replacing the values
                            // edited in the grid with what is now stored.
                            dgDataBanGoc(); //Reload lại
                            
                        }
                    }
                }
            }
            // Open branch. A path beginning with "/" is relative to strPaperPath, and any other
            // value is used as a full path. Substring(0, 1) needs the value to be non-empty, which
            // the check above ensures.
            if (e.ColumnIndex == 7)
            {
                //Mở file
                string strPath = "";
                if (dgBanGoc.Rows[iRow].Cells[3].Value.ToString() != "")
                {
                    if (dgBanGoc.Rows[iRow].Cells[3].Value.ToString().Substring(0, 1) == "/")
                    {
                        strPath = GlobalDefining.strPaperPath + dgBanGoc.Rows[iRow].Cells[3].Value.ToString();
                    }
                    else strPath = dgBanGoc.Rows[iRow].Cells[3].Value.ToString();
                    FileInfo fInfo = new FileInfo(strPath);
                    if (fInfo.Exists)
                    {
                        // Process.Start opens the file with the program the system associates with
                        // its extension.
                        System.Diagnostics.Process.Start(strPath);
                    }
                    else
                    {
                        DialogResult traloi = MessageBox.Show("File ảnh giấy tờ này không tồn tại, vui lòng kiểm tra lại !", GlobalDefining.messCaption);

                    }
                }
                else
                {
                    DialogResult traloi = MessageBox.Show("Không có file ảnh giấy tờ để mở !", GlobalDefining.messCaption);
                }
            }
            // Delete branch. It needs a MSPaper key in cell 9 and a stored path beginning with
            // "/". Rows that point at some other location only show a message.
            if (e.ColumnIndex == 8)
            {
                //Xoa file

                string strPath = "";
                if (dgBanGoc.Rows[iRow].Cells[9].Value.ToString() != "")
                {
                    if (dgBanGoc.Rows[iRow].Cells[3].Value.ToString().Substring(0, 1) == "/")
                    {
                        if (MessageBox.Show("Bạn muốn xoá file ảnh giấy tờ này không?", GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
                        {
                            strPath = GlobalDefining.strPaperPath + dgBanGoc.Rows[iRow].Cells[3].Value.ToString();
                            // If deleting the file or the record throws, the exception is
                            // swallowed and the grid is not reloaded.
                            try
                            {
                                FileInfo fInfo = new FileInfo(strPath);
                                if (fInfo.Exists)
                                {
                                    // The file is deleted before the database row, so the row is
                                    // only removed once the file is gone or was already missing.
                                    File.Delete(strPath);
                                }
                                SQL = "Delete from Paper ";
                                SQL += " Where MSPaper = " + dgBanGoc.Rows[iRow].Cells[9].Value.ToString().Trim();
                                Boolean bex = oAccess.DoSQL(SQL);
                                dgDataBanGoc();
                            }
                            catch
                            {
                            }

                        }
                    }
                    else
                    {
                        DialogResult traloi = MessageBox.Show("File ảnh giấy tờ này không tồn tại trong bộ hồ sơ, vui lòng kiểm tra lại !", GlobalDefining.messCaption);

                    }
                }
                else
                {
                    DialogResult traloi = MessageBox.Show("Không có file ảnh để xóa !", GlobalDefining.messCaption);
                }
            }

        }

        /// <summary>
        /// Puts the path the user picks into the given text box, and leaves the box unchanged if
        /// the dialog is cancelled.
        /// </summary>
        void LayFileTu(TextBox txtTxtBox)
        {
            OpenFileDialog file = new OpenFileDialog();
            file.Filter = "Images files | *.pdf;*.jpg;*.png;*.bmp";
            file.InitialDirectory = Application.ExecutablePath;
            if (file.ShowDialog() == DialogResult.OK)
            {
                if (file.FileName != null && file.CheckFileExists == true)
                {
                    txtTxtBox.Text = file.FileName;
                }
            }
        }

        /// <summary>
        /// A text box value beginning with "\" is taken as relative to the program folder, matching
        /// the paths CopyFile stores. Any other value is opened as it stands.
        /// </summary>
        void MoFile(TextBox txtTxtBox)
        {
            string strPath = "";
            if (txtTxtBox.Text != "")
            {
                if (txtTxtBox.Text.Substring(0, 1) == "\\") strPath = Application.StartupPath + txtTxtBox.Text;
                else strPath = txtTxtBox.Text;
                FileInfo fInfo = new FileInfo(strPath);
                if (fInfo.Exists)
                {
                    System.Diagnostics.Process.Start(strPath);
                }
                else
                {
                    DialogResult traloi = MessageBox.Show("File ảnh giấy tờ này không tồn tại, vui lòng kiểm tra lại !", GlobalDefining.messCaption);
                }
            }
            else
            {
                DialogResult traloi = MessageBox.Show("Không có file ảnh giấy tờ để mở !", GlobalDefining.messCaption);
            }
        }

        /// <summary>
        /// Copies the file named in the text box into the HoSo folder under the program folder. It
        /// then writes the relative path into the HoSo column named by tKhongGian for the current
        /// parcel, and puts that path back in the box.
        /// </summary>
        void CopyFile(TextBox txtTxtBox, String tKhongGian, String MaGoc)
        {
            string strPath = "";
            string DuongDan = "";
            if (txtTxtBox.Text.Trim() != "")
            {
                string Xa = "";
                string strFolder = Application.StartupPath + "\\HoSo\\" + Xa;
                if (!Directory.Exists(strFolder))
                {
                    DirectoryInfo di = Directory.CreateDirectory(strFolder);
                }
                // A value already beginning with "\" has been stored before and is skipped, so
                // calling this again does not copy the same file a second time.
                if (txtTxtBox.Text.Trim().Substring(0, 1) != "\\")
                {
                    int iPoint = txtTxtBox.Text.Trim().LastIndexOf("\\");
                    string FileName = txtTxtBox.Text.Trim().Substring(iPoint + 1);
                    iPoint = FileName.LastIndexOf(".");
                    string FileNameExt = FileName.Substring(iPoint);
                    FileName = "";
                    // The new name is built from Xa and MaGoc plus the original extension, so each
                    // MaGoc has one file that is overwritten on each copy.
                    FileName = Xa + "-" + MaGoc + FileNameExt;
                    DuongDan = "\\HoSo" + "\\" + Xa + "\\" + FileName;
                    strPath = strFolder + "\\" + FileName;
                    
                    File.Copy(txtTxtBox.Text.Trim(), strPath, true);
                    // The column name is concatenated into the SQL text, while the four values are
                    // passed to ChayLenh in the order of the ? placeholders: path, commune, sheet,
                    // parcel.
                    SQL = "Update HoSo set " + tKhongGian + " = ? Where MSXa = ? and ToBanDo = ? and ThuaSo = ?";
                    Boolean bex = ChayLenh(SQL, DuongDan, GlobalDefining.strMaXa, txtSoToCu.Text.Trim(), txtSoThuTuThua.Text.Trim());

                    txtTxtBox.Text = DuongDan;
                }
            }
        }
    }
}
