/*
 * Handles the controls and grid of the frmSoDiaChinhDienTu2 form. Checkbox handlers keep paired
 * options exclusive, and one pair rebinds the list view through BinDataToListView. BindDataGrid
 * queries SoDiaChinh rows for GlobalDefining.strMaXa, optionally filtered by a SoToBanDo value and
 * extra " and ..." conditions, and builds fixed columns by hand. The list view selection, the
 * search button and the delete button all rebind the grid through it, and a click on its button
 * column opens a file whose path comes from the row's cells. The delete and date buttons loop over
 * a range of SoThua numbers, and the handlers share strQuery, oProcessDB and strToBanDoChon.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using LIS.Components;
using System.IO;
using System.Drawing;
namespace LIS
{
    public partial class frmSoDiaChinhDienTu2 : Form
    {
        #region -----CREATE, INIT, LOAD, CLOSE----
        /// <summary>
        ///  hàm    xử lý Sự kiện khi check vào ô chọn
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // When this box is unchecked, the other box is forced on, so this handler never leaves
            // both of the pair cleared before the list view is rebound.
            if (chkDoiTuongHoGDCN.Checked)
            {
                chkDoiTuongToChuc.Checked = false;
            }
            else
                chkDoiTuongToChuc.Checked = true;
            // Rebinds the list view after every toggle, whichever box ended up checked.
            BinDataToListView();
        }
        /// <summary>
        /// hàm    xử lý Sự kiện khi check vào ô chọn
        /// </summary>
        private void checkBox2A_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of checkBox2_CheckedChanged: unchecking this box checks chkDoiTuongHoGDCN.
            if (chkDoiTuongToChuc.Checked)
            {
                chkDoiTuongHoGDCN.Checked = false;
            }
            else
                chkDoiTuongHoGDCN.Checked = true;
            BinDataToListView();
        }
        /// <summary>
        /// hàm kết nối và đưa dữ liệu vào lưới
        /// </summary>
        /// <param name="strSoTo">Số tờ của thừa</param>
        /// <param name="pWhere">câu lệnh where tìm thừa</param>
        private void BindDataGrid(string strSoTo, string pWhere)
        {
            // DataSource is cleared first because a data-bound DataGridView throws if Rows.Clear
            // is called while still bound.
            dgvDanhSachThua.DataSource = null;
            dgvDanhSachThua.Rows.Clear();
            // Columns are removed so the columns added below do not pile up on each call.
            dgvDanhSachThua.Columns.Clear();
            strQuery = " SELECT * ";
            // Every query starts with the MSXa condition, so any pWhere text must begin with " and
            // " to join onto it.
            strQuery = strQuery + " FROM  SoDiaChinh Where MSXa  = '" + GlobalDefining.strMaXa + "' ";
            // An empty strSoTo means no sheet filter. The value is appended unquoted, so "12"
            // gives "and SoToBanDo = 12".
            if (strSoTo != "")
                strQuery += " and SoToBanDo = " + strSoTo + "";
            if (pWhere != "") strQuery += pWhere;
            strQuery = strQuery + "  order by SoToBanDo, SoThua ";
            // ConnectDB fills oProcessDB.oDataSet. Its first table is renamed GiayTo and then
            // fetched back by that name.
            oProcessDB.ConnectDB(strQuery);
            oProcessDB.oDataSet.Tables[0].TableName = "GiayTo";
            System.Data.DataTable odt = oProcessDB.oDataSet.Tables["GiayTo"];
            // With auto generation off, only the columns added below appear, each bound through
            // its DataPropertyName.
            dgvDanhSachThua.AutoGenerateColumns = false;
            dgvDanhSachThua.DataSource = odt;
            DataGridViewTextBoxColumn colMSSoDiaChinh = new DataGridViewTextBoxColumn();
            colMSSoDiaChinh.HeaderText = "MS";
            colMSSoDiaChinh.Width = 30;
            colMSSoDiaChinh.DataPropertyName = "MSSoDiaChinh";
            dgvDanhSachThua.Columns.Add(colMSSoDiaChinh);
            // The MSSoDiaChinh column at index 0 stays bound but hidden. The click handler depends
            // on the column order built here: index 1 is SoToBanDo, index 8 is FileName and index
            // 10 is the button.
            dgvDanhSachThua.Columns[0].Visible = false;
            DataGridViewTextBoxColumn colSoToBanDo = new DataGridViewTextBoxColumn();
            colSoToBanDo.HeaderText = "Tờ";
            colSoToBanDo.Width = 38;
            colSoToBanDo.DataPropertyName = "SoToBanDo";
            dgvDanhSachThua.Columns.Add(colSoToBanDo);
            DataGridViewTextBoxColumn colSoThua = new DataGridViewTextBoxColumn();
            colSoThua.HeaderText = "Thửa";
            colSoThua.Width = 38;
            colSoThua.DataPropertyName = "SoThua";
            dgvDanhSachThua.Columns.Add(colSoThua);
            DataGridViewTextBoxColumn colDienTich = new DataGridViewTextBoxColumn();
            colDienTich.HeaderText = "Diện tích";
            colDienTich.Width = 68;
            colDienTich.DataPropertyName = "DienTich";
            dgvDanhSachThua.Columns.Add(colDienTich);
            // Index 3 is the DienTich column, right-aligned.
            dgvDanhSachThua.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn colMDSD = new DataGridViewTextBoxColumn();
            colMDSD.HeaderText = "MDSD";
            colMDSD.Width = 90;
            colMDSD.DataPropertyName = "MDSuDung";
            dgvDanhSachThua.Columns.Add(colMDSD);
            // Index 4 is the MDSuDung column, centered.
            dgvDanhSachThua.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn colDC = new DataGridViewTextBoxColumn();
            colDC.HeaderText = "ĐC đất";
            colDC.Width = 80;
            colDC.DataPropertyName = "DiaChiThuaDat";
            dgvDanhSachThua.Columns.Add(colDC);
            DataGridViewTextBoxColumn colNguoiSD = new DataGridViewTextBoxColumn();
            colNguoiSD.HeaderText = "Họ và tên";
            colNguoiSD.Width = 99;
            colNguoiSD.DataPropertyName = "HoTen";
            dgvDanhSachThua.Columns.Add(colNguoiSD);
            DataGridViewTextBoxColumn colVC = new DataGridViewTextBoxColumn();
            colVC.HeaderText = "Họ và tên VC";
            colVC.Width = 99;
            colVC.DataPropertyName = "HoTen2";
            dgvDanhSachThua.Columns.Add(colVC);
            DataGridViewTextBoxColumn colFileName = new DataGridViewTextBoxColumn();
            colFileName.HeaderText = "File sổ điện tử";
            colFileName.Width = 115;
            colFileName.DataPropertyName = "FileName";
            dgvDanhSachThua.Columns.Add(colFileName);
            // Index 9 shows DuDieuKienCapGiay as a checkbox.
            DataGridViewCheckBoxColumn colDiageoi = new DataGridViewCheckBoxColumn();
            colDiageoi.HeaderText = "Đủ ĐK";
            colDiageoi.Width = 70;
            colDiageoi.DataPropertyName = "DuDieuKienCapGiay";
            dgvDanhSachThua.Columns.Add(colDiageoi);
            // This unbound button column lands at index 10. UseColumnTextForButtonValue shows "M"
            // on every row.
            DataGridViewButtonColumn colEdit = new DataGridViewButtonColumn();
            colEdit.HeaderText = "";
            colEdit.Width = 29;
            colEdit.Text = "M";
            colEdit.Name = "btn";
            colEdit.DataPropertyName = "";
            colEdit.CellTemplate.Style.BackColor = Color.Blue;
            colEdit.UseColumnTextForButtonValue = true;
            dgvDanhSachThua.Columns.Add(colEdit);
        }
        /// <summary>
        /// hàm  kiểm tra thông tin và mở file ảnh trang sổ
        /// </summary>
        private void dgvSoDiaChinh_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (rowIndex < 0) return;
            DataGridViewRow selectedRow = dgvDanhSachThua.Rows[rowIndex];
            // 10 is the button column's index from BindDataGrid. Adding or reordering columns
            // there must change this number.
            if (e.ColumnIndex == 10)
            {
                // For strMaXa "X", a Cells[1] value of 12 and a FileName of "a.pdf", the path
                // becomes StartupPath\X\XSDC\X-12\a.pdf.
                string strFile = System.Windows.Forms.Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\" + GlobalDefining.strMaXa + @"SDC\";
                strFile = strFile + GlobalDefining.strMaXa + "-" + dgvDanhSachThua.Rows[rowIndex].Cells[1].Value.ToString() + @"\";
                // A DBNull FileName turns into an empty string. The path then ends at the folder,
                // and FileInfo.Exists is false for a directory, so the message is shown.
                strFile += dgvDanhSachThua.Rows[rowIndex].Cells[8].Value.ToString();
                FileInfo fi = new FileInfo(strFile);
                if (fi.Exists)
                {
                    // Process.Start on a file path opens it with the program the system associates
                    // with its extension.
                    System.Diagnostics.Process.Start(strFile);
                }
                else
                {
                    MessageBox.Show("File ảnh giấy tờ này không tồn tại, vui lòng kiểm tra lại !", GlobalDefining.messCaption);
                }
            }
        }
        #endregion
        /// <summary>
        /// hàm xử lý Sự kiện khi chọn tờ bản đồ trong listview
        /// </summary>
        private void lvToBanDo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, so it only acts when
            // an item is selected.
            if (lvwSoToBanDo.SelectedItems.Count > 0)
            {
                // The chosen text is kept in strToBanDoChon, which btnXoa_Click resets, and it is
                // passed as the sheet filter.
                strToBanDoChon = lvwSoToBanDo.Items[lvwSoToBanDo.SelectedIndices[0]].Text;
                BindDataGrid(strToBanDoChon, "");
            }
        }
        /// <summary>
        ///  hàm xử lý Sự kiện khi button xóa được Click 
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                // TryParse leaves 0 when the text is empty or not a number, so such input is
                // caught by the zero checks below.
                int t1_value = 0;
                int t22_value = 0, t23_value = 0;
                bool r1 = int.TryParse(txtSoTo.Text, out t22_value);
                bool r2 = int.TryParse(txtTuThua.Text, out t1_value);
                bool r3 = int.TryParse(txtDenThua.Text, out t23_value);
                if (t22_value == 0)
                {
                    DialogResult result = MessageBox.Show("Vui lòng nhập số hiệu tờ bản đồ !", GlobalDefining.messCaption);
                    return;
                }
                if (t1_value == 0)
                {
                    DialogResult result = MessageBox.Show("Vui lòng nhập số thứ tự thửa đất !", GlobalDefining.messCaption);
                    return;
                }

                // The order check runs only when txtDenThua has text. An empty field parses to 0
                // and is treated further down as a single parcel. For example, from 5 to 3 shows
                // the message.
                if (t1_value > t23_value && txtDenThua.Text.Trim() != "")
                {
                    DialogResult result = MessageBox.Show("Vui lòng xem nhập lại thông tin Từ thửa số Đến thửa số !", GlobalDefining.messCaption);
                    return;
                }

                try
                {
                    if (t1_value != 0)
                    {
                        // If txtDenThua is empty, the range is the single number t1_value. For
                        // SoTo 4, from 7 to 9, three DELETE statements run, for SoThua 7, 8 and 9.
                        if (txtDenThua.Text.Trim() == "") t23_value = t1_value;
                        for (int i1 = t1_value; i1 <= t23_value; i1++)
                        {
                            // One statement is sent per number, limited to the current strMaXa. A
                            // number with no row deletes nothing.
                            strQuery = "Delete from SoDiaChinh Where  soToBanDo = " + t22_value + " and soThua = " + i1 + " and MSXa = '" + GlobalDefining.strMaXa + "'";
                            oProcessDB.DoSQL(strQuery);
                        }
                    }
                    else
                    {
                        if (t23_value > 0)
                        {
                            strQuery = "Delete from SoDiaChinh Where  soToBanDo = " + t22_value + " and soThua < " + t23_value + " and MSXa = '" + GlobalDefining.strMaXa + "'";
                            oProcessDB.DoSQL(strQuery);
                        }
                        else
                        {
                            strQuery = "Delete from SoDiaChinh Where  soToBanDo = " + t22_value + "  and MSXa = '" + GlobalDefining.strMaXa + "'";
                            oProcessDB.DoSQL(strQuery);
                        }

                    }
                }
                catch { }
                // The stored sheet choice is cleared, the sheet list is refreshed and the grid is
                // rebound with no filters, so it shows all rows for strMaXa.
                strToBanDoChon = "";
                RefreshToBanDo();
                BindDataGrid("", "");
                DialogResult result1 = MessageBox.Show("Đã xóa thông tin sổ địa chính điện tử của những thửa đã chọn !", GlobalDefining.messCaption);
            }
            catch { }
        }
        /// <summary>
        ///   hàm xử lý Sự kiện khi button lưu ngày vào sổ được Click 
        /// </summary>
        private void btnLuuNgay_Click(object sender, EventArgs e)
        {
            string strSQL = "";
            int t22_value = 0, t21_value = 0, t23_value = 0;
            // As in btnXoa_Click, any text that does not parse counts as 0 and is rejected by the
            // checks that follow.
            int.TryParse(txtSoTo.Text, out t22_value);
            int.TryParse(txtTuThua.Text, out t21_value);
            int.TryParse(txtDenThua.Text, out t23_value);

            if (t22_value == 0)
            {
                MessageBox.Show("Vui lòng nhập số hiệu tờ bản đồ !", GlobalDefining.messCaption);
                return;
            }
            if (t21_value == 0)
            {
                MessageBox.Show("Vui lòng nhập số thứ tự thửa đất !", GlobalDefining.messCaption);
                return;
            }

            // Same range check as btnXoa_Click: it applies only when txtDenThua has text.
            if (t21_value > t23_value && txtDenThua.Text.Trim() != "")
            {
                MessageBox.Show("Vui lòng xem nhập lại thông tin Từ thửa số Đến thửa số !", GlobalDefining.messCaption);
                return;
            }
            try
            {

                // An empty txtDenThua limits the update to the single parcel t21_value.
                if (txtDenThua.Text.Trim() == "") t23_value = t21_value;

                // Non-empty text is written as the date string with single quotes doubled. Empty
                // text takes the else branch, which sets NgayVaoSoDiaChinh to null over the same
                // range.
                if (txtNgayVaoSoDiaChinh.Text.Trim() != "")
                {
                    for (int i1 = t21_value; i1 <= t23_value; i1++)
                    {
                        // These updates target the ThuaDat table, keyed by Ma_Xa, SH_BD and
                        // Ma_Thua, not the SoDiaChinh table the grid shows. The grid is not
                        // rebound here.
                        strSQL = "Update ThuaDat set NgayVaoSoDiaChinh = '" + txtNgayVaoSoDiaChinh.Text.Trim().Replace("'", "''") + "' where Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                        strSQL = strSQL + " and SH_BD = " + t22_value + " and Ma_Thua = " + i1 + "";
                        oProcessDB.DoSQL(strSQL);
                    }
                    MessageBox.Show("Đã lưu ngày vào sổ địa chính cho các thửa đất đã chọn !", GlobalDefining.messCaption);
                }
                else
                {

                    // Clears the date for each Ma_Thua from t21_value to t23_value on sheet
                    // t22_value.
                    for (int i1 = t21_value; i1 <= t23_value; i1++)
                    {
                        strSQL = "Update ThuaDat set NgayVaoSoDiaChinh = null where Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                        strSQL = strSQL + " and SH_BD = " + t22_value + " and Ma_Thua = " + i1 + "";
                        bool r = oProcessDB.DoSQL(strSQL);
                    }
                    DialogResult result8 = MessageBox.Show("Đã xóa ngày vào sổ địa chính cho các thửa đất đã chọn !", GlobalDefining.messCaption);
                }
            }
            catch { }
        }
        /// <summary>
        ///  hàm xử lý Sự kiện khi button Tìm kiếm được Click 
        /// </summary>
        private void btnTimKiem_Click(object sender, EventArgs e)
        {
            strQuery = "";
            string pWhere = "";
            // Only when all five search boxes are empty does it show a message, and then no query
            // runs.
            if (txtTimTen.Text.Trim() == string.Empty && txtTimToBD.Text.Trim() == string.Empty && txtTimThuaSo.Text.Trim() == string.Empty && txtTimSoPhatHanh.Text.Trim() == string.Empty && txtTimSoVaoSo.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Vui lòng nhập thông tin tìm kiếm!", GlobalDefining.messCaption);
            }
            else
            {
                // The name matches as a prefix: "Ng" becomes Like 'Ng%', with quotes doubled.
                if (txtTimTen.Text.Trim() != string.Empty) pWhere = pWhere + " and  trim(Ten_CSD) Like '" + txtTimTen.Text.Trim().Replace("'", "''") + "%'  ";

                if (txtTimToBD.Text.Trim() != string.Empty)
                {
                    int soTo;
                    // Text that does not parse leaves soTo at 0, so the filter becomes soToBanDo =
                    // 0.
                    int.TryParse(txtTimToBD.Text.Trim(), out soTo);
                    pWhere = pWhere + " and  soToBanDo = " + soTo + "  ";
                }
                if (txtTimThuaSo.Text.Trim() != string.Empty)
                {
                    int soThua;
                    int.TryParse(txtTimThuaSo.Text.Trim(), out soThua);
                    pWhere = pWhere + " and  soThua = " + soThua + "  ";
                }
                // The two issue numbers must match exactly as quoted strings.
                if (txtTimSoPhatHanh.Text.Trim() != string.Empty) pWhere = pWhere + " and  soPhatHanhGCN = '" + txtTimSoPhatHanh.Text.Trim().Replace("'", "''") + "'  ";
                if (txtTimSoVaoSo.Text.Trim() != string.Empty) pWhere = pWhere + " and  SoVaoSoGCN = '" + txtTimSoVaoSo.Text.Trim().Replace("'", "''") + "'  ";
                // Each fragment starts with " and ". With strSoTo empty, only these conditions are
                // added after the MSXa condition.
                BindDataGrid("", pWhere);
            }
        }
        /// <summary>
        ///  hàm xử lý Sự kiện khi check vào ô chọn
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The exclusion is one-way: checking this box clears chkMauSo2, while unchecking it
            // changes nothing, so both boxes can end up cleared.
            if (chkMauSo1.Checked)
            {
                chkMauSo2.Checked = false;
            }
        }
        /// <summary>
        ///  hàm xử lý Sự kiện khi check vào ô chọn
        /// </summary>
        private void checkBox2B_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of checkBox1_CheckedChanged: checking chkMauSo2 clears chkMauSo1.
            if (chkMauSo2.Checked)
            {
                chkMauSo1.Checked = false;
            }
        }
        /// <summary>
        ///  hàm xử lý Sự kiện khi check vào ô chọn
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkVoChongChung.Checked)
            {
                optXungOngBa.Enabled = true;
                optXungVoLaBa.Enabled = false;
                optXungVoChong.Enabled = false;
                optXungVoLaBa.Checked = false;
            }
            else
            {
                optXungOngBa.Enabled = true;
                optXungVoLaBa.Enabled = false;
                optXungVoChong.Enabled = false;
                optXungVoLaBa.Checked = false;
            }
        }
        /// <summary>
        /// Disposes componentContainer only on an explicit dispose (disposing true), then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && componentContainer != null)
            {
                componentContainer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
