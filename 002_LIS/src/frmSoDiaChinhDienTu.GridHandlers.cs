/*
 * Loads rows of the SoDiaChinh table for the current commune code (GlobalDefining.strMaXa) into
 * dgGiayTo and handles the form's clicks around that grid. A map sheet picked in listHeThong, or
 * conditions built from the search boxes, are passed to loadDataBangGCN, which rebuilds the query
 * in SQLPublic, fills it through dt and recreates a fixed column layout. dgGiayTo_CellClick relies
 * on that column order to find the sheet number, file name and button column, then opens the
 * matching file. Other handlers delete the commune's SoDiaChinh rows, set or clear
 * NgayVaoSoDiaChinh on its ThuaDat rows, and keep pairs of check controls in step.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using LIS.Components;


namespace LIS
{
    public partial class frmSoDiaChinhDienTu : Form
    {
        #region Hàm Dùng Chung
        /// <summary>
        /// Reformats a date string as day/month/year without zero padding; the 5th of March of some
        /// year becomes "5/3/" followed by the full year.
        /// </summary>
        private string Roundtime(string oldDate)
        {
            string newDate = "";
            DateTime date;
            // The TryParse result is ignored, so unparsable or empty input leaves date at
            // DateTime's default and the method returns "1/1/1".
            DateTime.TryParse(oldDate, out date);

            newDate = date.Day + "/" + date.Month + "/" + date.Year;
            return newDate;
        }

        /// <summary>
        /// Returns the text unchanged when it parses as a decimal under the invariant culture
        /// (optional leading sign and decimal point only), otherwise the SQL literal NULL. "12" and
        /// "-3.5" pass; "1,5", "12a" and " 12" (leading space is not allowed) become NULL.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            return decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number) ? value : "NULL";
        }
        
        #endregion
       
        
        #region Sự kiện
        private void loadDataThuaDat(string StrMaThua, string query)
        {
        }

        //ham giay to
        private void loadDataBangGCN(string StrMaThua, string query)
        {
            #region Sql

            // The grid is unbound and its columns removed first, so each call rebuilds one set of
            // columns instead of adding another set beside the old ones.
            dgGiayTo.DataSource = null;
            dgGiayTo.Rows.Clear();
            dgGiayTo.Columns.Clear();

            SQLPublic = " SELECT * ";
            SQLPublic = SQLPublic + " FROM  SoDiaChinh Where MSXa  = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
            // A sheet value that is not a number turns into "SoToBanDo = NULL", which in SQL
            // matches no rows, so the grid comes back empty.
            if (StrMaThua != "") SQLPublic = SQLPublic + " and SoToBanDo = " + SqlNumber(StrMaThua);
            // query is appended directly after the WHERE conditions, so callers must start it with
            // " and".
            if (query != "") SQLPublic += query;
            SQLPublic += "  order by SoToBanDo, SoThua ";

            dt.ConnectDB(SQLPublic);
            // The first table of dt.oDataSet is renamed so it can be looked up by name on the next
            // line.
            dt.oDataSet.Tables[0].TableName = "GiayTo";
            DataTable dtbl = dt.oDataSet.Tables["GiayTo"];
            // With auto-generation off, only the columns added below are shown, whatever other
            // fields SELECT * returns.
            dgGiayTo.AutoGenerateColumns = false;
            dgGiayTo.DataSource = dtbl;
            DataGridViewTextBoxColumn colMaXa = new DataGridViewTextBoxColumn();
            colMaXa.HeaderText = "MS";
            colMaXa.Width = 30;
            colMaXa.DataPropertyName = "MSSoDiaChinh";
            dgGiayTo.Columns.Add(colMaXa);
            // Column indexes follow the order of the Add calls: 0 key (hidden), 1 sheet, 2 parcel,
            // 3 area, 4 MDSD, 5 address, 6 and 7 names, 8 file name, 9 check box, 10 button.
            // dgGiayTo_CellClick reads 1, 8 and 10, so reordering the adds breaks it.
            dgGiayTo.Columns[0].Visible = false;
            DataGridViewTextBoxColumn colSoTo = new DataGridViewTextBoxColumn();
            colSoTo.HeaderText = "Tờ";
            colSoTo.Width = 38;
            colSoTo.DataPropertyName = "SoToBanDo";
            dgGiayTo.Columns.Add(colSoTo);
            DataGridViewTextBoxColumn colSoThua = new DataGridViewTextBoxColumn();
            colSoThua.HeaderText = "Thửa";
            colSoThua.Width = 38;
            colSoThua.DataPropertyName = "SoThua";
            dgGiayTo.Columns.Add(colSoThua);
            DataGridViewTextBoxColumn colDienTich = new DataGridViewTextBoxColumn();
            colDienTich.HeaderText = "Diện tích";
            colDienTich.Width = 68;
            colDienTich.DataPropertyName = "DienTich";
            dgGiayTo.Columns.Add(colDienTich);
            dgGiayTo.Columns[3].DefaultCellStyle.Alignment =
                       DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn colMDSuDung = new DataGridViewTextBoxColumn();
            colMDSuDung.HeaderText = "MDSD";
            colMDSuDung.Width = 90;
            colMDSuDung.DataPropertyName = "MDSuDung";
            dgGiayTo.Columns.Add(colMDSuDung);
            dgGiayTo.Columns[4].DefaultCellStyle.Alignment =
                                  DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn colDiaChi = new DataGridViewTextBoxColumn();
            colDiaChi.HeaderText = "ĐC đất";
            colDiaChi.Width = 80;
            colDiaChi.DataPropertyName = "DiaChiThuaDat";
            dgGiayTo.Columns.Add(colDiaChi);
            DataGridViewTextBoxColumn colHoten = new DataGridViewTextBoxColumn();
            colHoten.HeaderText = "Họ và tên";
            colHoten.Width = 99;
            colHoten.DataPropertyName = "HoTen";
            dgGiayTo.Columns.Add(colHoten);
            DataGridViewTextBoxColumn colHoten2 = new DataGridViewTextBoxColumn();
            colHoten2.HeaderText = "Họ và tên VC";
            colHoten2.Width = 99;
            colHoten2.DataPropertyName = "HoTen2";
            dgGiayTo.Columns.Add(colHoten2);
            DataGridViewTextBoxColumn colFileName = new DataGridViewTextBoxColumn();
            colFileName.HeaderText = "File sổ điện tử";
            colFileName.Width = 115;
            colFileName.DataPropertyName = "FileName";
            dgGiayTo.Columns.Add(colFileName);
            DataGridViewCheckBoxColumn ckDuDieuKien = new DataGridViewCheckBoxColumn();
            ckDuDieuKien.HeaderText = "Đủ ĐK";
            ckDuDieuKien.Width = 70;
            ckDuDieuKien.DataPropertyName = "DuDieuKienCapGiay";
            dgGiayTo.Columns.Add(ckDuDieuKien);
            // Unbound button column at index 10; every row shows the text "M" because
            // UseColumnTextForButtonValue is set.
            DataGridViewButtonColumn btnEdit = new DataGridViewButtonColumn();
            btnEdit.HeaderText = "";
            btnEdit.Width = 29;
            btnEdit.Text = "M";
            btnEdit.Name = "btn";
            btnEdit.DataPropertyName = "";
            btnEdit.CellTemplate.Style.BackColor = Color.Blue;
            btnEdit.UseColumnTextForButtonValue = true;
            dgGiayTo.Columns.Add(btnEdit);

            #endregion
        }

        private void dgGiayTo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int irow = e.RowIndex;
            // Clicks on the column header arrive with RowIndex -1 and are ignored.
            if (irow < 0) return;
            DataGridViewRow rows = this.dgGiayTo.Rows[irow];
            
            if (e.ColumnIndex == 10)
            {
                // The path is StartupPath\code\codeSDC\code-sheet\fileName; with code X, sheet 7
                // and file a.pdf it ends in \X\XSDC\X-7\a.pdf.
                string link = Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\"+ LIS.Components.GlobalDefining.strMaXa + "SDC\\";//Link góc
                link = link + LIS.Components.GlobalDefining.strMaXa + "-" + dgGiayTo.Rows[e.RowIndex].Cells[1].Value.ToString() + "\\";
                link = link + dgGiayTo.Rows[e.RowIndex].Cells[8].Value.ToString();
                FileInfo fileExistCheck = new FileInfo(link);
                if (fileExistCheck.Exists)/// kiểm tra file có tồn tại hay không
                {
                    // Process.Start with a file path opens it in the application Windows
                    // associates with its extension.
                    Process test = Process.Start(link);/// Phương thức mở ảnh bằng ứng dụng mặc định
                }
                else
                {
                    MessageBox.Show("File ảnh giấy tờ này không tồn tại, vui lòng kiểm tra lại !", LIS.Components.GlobalDefining.messCaption);
                }
            }
        }

 
        #endregion

        #region Sự kiện listview
        private void listHeThong_Click(object sender, EventArgs e)
        {
            if (listHeThong.SelectedItems.Count > 0)
            {
                // The text of the first selected item is used as the map sheet number and kept in
                // linkhoso, and the grid is reloaded for that sheet only.
                linkhoso = listHeThong.Items[listHeThong.SelectedIndices[0]].Text;  
                loadDataBangGCN(linkhoso,"");
            }
        }
        #endregion

        #region Sự kiện Button
        private void btnXoa_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Bạn muốn thông tin sổ địa chính điện tử không không? Nếu bạn xoá thì tất cả thông tin sổ địa chính sẽ mất. ", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
            switch (result)
            {
                // Only Yes proceeds; any other answer leaves the data untouched.
                case DialogResult.Yes:
                    try
                    {
                        // Removes the commune's rows of SoDiaChinh. If any step throws, the catch
                        // hides it, so there is no message and no refresh.
                        dt.DoSQL("Delete from SoDiaChinh Where MSXa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'");
                        // The chosen sheet is forgotten, the list is rebuilt, and the grid is
                        // reloaded for the whole commune with no filter.
                        linkhoso = "";
                        ListViewDataBase();
                        loadDataBangGCN("", "");
                        DialogResult message = MessageBox.Show("Đã xóa thông tin sổ địa chính điện tử !", LIS.Components.GlobalDefining.messCaption);
                    }
                    catch
                    {
                    }

                    break;
            }
        }
        private void btnLuuNgayVaoSo_Click(object sender, EventArgs e)
        {
            string sql = "";
            if (txtNgayVaoSo.Text.Trim() != "")
            {
                // The typed text is written as a quoted string for every ThuaDat row of the
                // commune; it is not parsed as a date here.
                sql = "Update ThuaDat set NgayVaoSoDiaChinh = '" + SqlText(txtNgayVaoSo.Text.Trim()) + "' where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
                bool ketQua = dt.DoSQL(sql);
                MessageBox.Show("Đã lưu ngày vào sổ địa chính cho tất cả các thửa đất là " + txtNgayVaoSo.Text.Trim() + " !", LIS.Components.GlobalDefining.messCaption);
            }
            else
            {
                DialogResult result = MessageBox.Show("Bạn muốn xóa ngày vào sổ địa chính không? Nếu bạn xoá thì tất cả ngày vào sổ địa chính của các thửa đất sẽ mất. ", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                if (result == DialogResult.Yes)
                {
                    // An empty box means clearing, so after a Yes the column is set to SQL null
                    // for all of the commune's parcels.
                    sql = "Update ThuaDat set NgayVaoSoDiaChinh = null where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
                    dt.DoSQL(sql);
                    MessageBox.Show("Đã xóa ngày vào sổ địa chính cho tất ca các thửa đất !", LIS.Components.GlobalDefining.messCaption);
                }
            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SQLPublic = "";
            string query = "";
            // At least one of the five boxes must be filled; otherwise only a prompt is shown and
            // the grid is left as it is.
            if (txtTenChuSuDung.Text.Trim() == string.Empty && txtSoToBanDo.Text.Trim() == string.Empty && txtSoThuaDat.Text.Trim() == string.Empty && txtSoCapGCN.Text.Trim() == string.Empty  && txtSoVaoSo.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Vui lòng nhập thông tin tìm kiếm!", LIS.Components.GlobalDefining.messCaption);

            }
            else
            {
                // Filled boxes each add an " and" condition, so they combine as AND. Name "Ng"
                // plus parcel "12" gives " and trim(Ten_CSD) Like 'Ng%' and soThua = 12", a prefix
                // match on the owner name.
                if (txtTenChuSuDung.Text.Trim() != string.Empty) query = query + " and  trim(Ten_CSD) Like '" + SqlText(txtTenChuSuDung.Text.Trim()) + "%'  ";
                if (txtSoToBanDo.Text.Trim() != string.Empty) query = query + " and  soToBanDo = " + SqlNumber(txtSoToBanDo.Text.Trim()) + "  ";
                if (txtSoThuaDat.Text.Trim() != string.Empty) query = query + " and  soThua = " + SqlNumber(txtSoThuaDat.Text.Trim()) + "  ";
                if (txtSoCapGCN.Text.Trim() != string.Empty) query = query + " and  soPhatHanhGCN = '" + SqlText(txtSoCapGCN.Text.Trim()) + "'  ";
                if (txtSoVaoSo.Text.Trim() != string.Empty) query = query + " and  SoVaoSoGCN = '" + SqlText(txtSoVaoSo.Text.Trim()) + "'  ";
                // An empty sheet argument means a search ignores any sheet picked in listHeThong.
                loadDataBangGCN("", query);
            }
        }
        #endregion

        #region Sự kiện checkbox
        private void chkPD_CheckedChanged(object sender, EventArgs e)
        {
            // chkPD and rdBD are kept opposite: setting one here may raise the other's
            // CheckedChanged, which sets this one back to the same value, and check_boss runs
            // after each handler.
            if (chkPD.Checked)
            {
                rdBD.Checked = false;
            }
            else rdBD.Checked = true;
            check_boss();
        }
        private void rdBD_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBD.Checked)
            {
                chkPD.Checked=false;
            }else chkPD.Checked=true;
            check_boss();
           
        }
      
        #endregion

        #region Sự kiện DateTimePicker

        private void chkRdungCheckPhVe1_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches set the same states, so rdHDdk ends up enabled and rdTNMT and rdBLD
            // disabled, with rdTNMT unchecked, whether chek1 is checked or not.
            if (!chek1.Checked)
            {
                rdHDdk.Enabled = true;
                rdTNMT.Enabled = false;
                rdBLD.Enabled = false;
                rdTNMT.Checked = false;
            }
            else
            {
                rdHDdk.Enabled = true;
                rdTNMT.Enabled = false;
                rdBLD.Enabled = false;
                rdTNMT.Checked = false;
            }
        }
        #endregion

        private void chkScanDayDu_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one scan box unchecks the other, but unchecking one does not check the
            // other, so both may be unchecked.
            if (chkScanDayDu.Checked == true)
                chkScanThieu.Checked = false;
        }

        private void chkScanThieu_CheckedChanged(object sender, EventArgs e)
        {
            if (chkScanThieu.Checked == true)
                chkScanDayDu.Checked = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not from a
            // finalizer, before the base Form cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
