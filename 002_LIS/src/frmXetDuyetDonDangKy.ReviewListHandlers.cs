/*
 * Handles a review form that moves land-user rows between an initial list (lvwDanhSachBanDau) and
 * a review list (lvwDanhSachXetDuyet), then stamps a review round number onto ThuaDat rows. Moves
 * copy the first four subitems of each row into a new item and then refresh lblSoChuXetDuyet with
 * the review-list count. Handlers build SQL text in the shared strQuery field (sSQL when deleting
 * a round), run it through oProcessDB, and read results from oProcessDB.oDataSet after ConnectDB
 * or get a flag from DoSQL. Every statement run here filters on GlobalDefining.strMaXa, and list
 * reloading is left to LoadPhe, LoadChuSD and LoadHienThi.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LIS.Components;
using System.Data.SQLite;

namespace LIS
{
    public partial class frmXetDuyetDonDangKy : System.Windows.Forms.Form
    {
        /// <summary>
        /// strQuery is reset first, so LoadPhe gets an empty string while cboThon shows the fixed
        /// sentinel text; otherwise it gets the trimmed name with single quotes doubled, e.g. O'Mon
        /// becomes O''Mon.
        /// </summary>
        private void ctlThon_Click(object sender, System.EventArgs e)
        {
            strQuery = "";
            if (cboThon.Text.Trim() != "- TÊt c¶ th«n(Êp, khu phè) -")
                strQuery = cboThon.Text.Trim().Replace("'","''");
            LoadPhe(strQuery);
        }

        /// <summary>
        /// Runs in two passes: the first copies every selected row into the review list, the second
        /// removes them. Only subitems 0 to 3 are copied, so any later subitems or a Tag on the
        /// source item are not carried over.
        /// </summary>
        private void ctlChuyenSangDanhSachXETDUYET_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < lvwDanhSachBanDau.Items.Count; i += 1)
            {
                if (lvwDanhSachBanDau.Items[i].Selected)
                {
                    ListViewItem oItem = lvwDanhSachBanDau.Items[i];
                    ListViewItem newItem = new ListViewItem(oItem.SubItems[0].Text);
                    ListViewItem.ListViewSubItem lviSubItem1 = newItem.SubItems.Add(oItem.SubItems[1].Text);
                    ListViewItem.ListViewSubItem lviSubItem2 = newItem.SubItems.Add(oItem.SubItems[2].Text);
                    ListViewItem.ListViewSubItem lviSubItem3 = newItem.SubItems.Add(oItem.SubItems[3].Text);

                    ListViewItem oit = lvwDanhSachXetDuyet.Items.Add(newItem);

                }
            }

            // The i -= 1 after Remove is needed because removal shifts later items down one index.
            // For example, if items 2 and 3 are selected, removing 2 moves old item 3 to index 2,
            // i drops to 1, the loop raises it back to 2, and that item is still checked.
            for (int i = 0; i < lvwDanhSachBanDau.Items.Count; i += 1)
            {
                if (lvwDanhSachBanDau.Items[i].Selected)
                {
                    lvwDanhSachBanDau.Items[i].Remove();
                    i -= 1;
                }
            }
            lblSoChuXetDuyet.Text = "Có " + lvwDanhSachXetDuyet.Items.Count.ToString() + " Chủ sử dụng được xét duyệt";
        }

        /// <summary>
        /// Moves selected rows back in one pass, copying then removing at the same index, with the
        /// same i -= 1 step so the item that slides into index i is not skipped.
        /// </summary>
        private void ctlChuyenSangDanhSachBanDau_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < lvwDanhSachXetDuyet.Items.Count; i += 1)
            {
                if (lvwDanhSachXetDuyet.Items[i].Selected)
                {
                    ListViewItem oItem = lvwDanhSachXetDuyet.Items[i];
                    ListViewItem newItem = new ListViewItem(oItem.SubItems[0].Text);
                    newItem.SubItems.Add(oItem.SubItems[1].Text);
                    ListViewItem.ListViewSubItem lviSubItem2 = newItem.SubItems.Add(oItem.SubItems[2].Text);
                    ListViewItem.ListViewSubItem lviSubItem3 = newItem.SubItems.Add(oItem.SubItems[3].Text);
                    lvwDanhSachBanDau.Items.Add(newItem);
                    lvwDanhSachXetDuyet.Items[i].Remove();
                    i -= 1;
                }
            }
            lblSoChuXetDuyet.Text = "Có " + lvwDanhSachXetDuyet.Items.Count.ToString() + " Chủ sử dụng được xét duyệt";
        }

        /// <summary>
        /// Gives the next round number as the highest DotXetDuyet for the commune plus one, e.g. a
        /// maximum of 3 returns "4". With no rows, Max yields NULL, its text is empty, TryParse
        /// fails and leaves iLan at 0, so the result is "1".
        /// </summary>
        private string TimLanDangKy()
        {
            int iLan = 0;
            strQuery = "Select Max(DotXetDuyet) as a " +
                    "  From ThuaDat " +
                    " Where  Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oProcessDB.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    int.TryParse(dr["a"].ToString(), out iLan);
                }
            }
            iLan += 1;
            return iLan.ToString();
        }

        /// <summary>
        /// set các số đợt xét duyệt vào cmbLanDK
        /// </summary>
        private void Hien_cmbLanDK()
        {
            // Cleared first so repeated calls do not stack duplicate entries; a NULL DotXetDuyet
            // comes back from DBNull.ToString as an empty item.
            cboDotXetDuyet.Items.Clear();
            strQuery = "Select distinct DotXetDuyet " +
                    "  From ThuaDat " +
                    " Where  Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oProcessDB.oDataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i += 1)
                {
                    DataRow dr = dt.Rows[i];
                    cboDotXetDuyet.Items.Add(dr["DotXetDuyet"].ToString());
                }
            }
        }

        /// <summary>
        /// Counts distinct owners (Ma_CSD) rather than parcels by wrapping the select in a derived
        /// table. chiPhe_O switches the place column from Dia_Danh to Dia_DanhO, abs(DN) = 1
        /// matches DN stored as 1 or -1, and iLanDK 0 means no round filter. Returns "0" when no
        /// table comes back.
        /// </summary>
        private string TimSoDonDangKy(int iLanDK, int iLoaiDon, string strPhe, bool chiPhe_O)
        {
            int iKetQua = 0;
            string field = "Dia_Danh";
            
            if (chiPhe_O)
            {
                field = "Dia_DanhO";
            }
            strQuery = "Select count(*) as a From (Select distinct a.Ma_CSD " +
                    "  From ChuSD a, ThuaDat b " +
                    " Where  a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa" +
                    " and abs(DN) = 1" +
                    " and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            strQuery += " and " + field + " = '" + strPhe + "'";
            strQuery += " and LoaiDon = " + iLoaiDon.ToString();
            if (iLanDK != 0)
            {
                strQuery += " and DotXetDuyet = " + iLanDK.ToString();
            }
            // The closing parenthesis ends the derived table opened after count(*) From; without
            // it the statement is incomplete.
            oProcessDB.ConnectDB(strQuery + ")");
            if (oProcessDB.oDataSet.Tables.Count > 0)
                    {
                        DataTable dt = oProcessDB.oDataSet.Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            DataRow dr = dt.Rows[0];
                            int.TryParse(dr["a"].ToString(), out iKetQua);
                        }
                    }
                    return iKetQua.ToString();
            
        }

        /// <summary>
        /// Lấy danh sách những thửa đất
        /// </summary>
        private string DanhSachDonDangKy(int iLanDK, int iLoaiDon, string strPhe, bool chiPhe_O)
        {
            // Same filters as TimSoDonDangKy, but counts joined ChuSD/ThuaDat rows (one per
            // parcel) instead of distinct owners, and returns that count as a string.
            int iKetQua = 0;
            string field = "Dia_Danh";

            if (chiPhe_O)
            {
                field = "Dia_DanhO";
            }
            strQuery = "Select SH_BD, Ma_Thua " +
                    "  From ChuSD a, ThuaDat b " +
                    " Where  a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa" +
                    " and abs(DN) = 1" +
                    " and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            strQuery += " and "+field+" = '" + strPhe + "'";
            strQuery += " and LoaiDon = " + iLoaiDon.ToString();
            if (iLanDK != 0)
            {
                strQuery += " and DotXetDuyet = " + iLanDK.ToString();
            }
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oProcessDB.oDataSet.Tables[0];
                iKetQua = dt.Rows.Count;
            }
            return iKetQua.ToString();
        }

        /// <summary>
        /// lay hết cái thửa hợp lệ cấp giấy
        /// </summary>
        private string DanhSachDonDangKy(int iLanDK, int iLoaiDon, string strPhe, bool chiPhe_O, int bChoPhepCap)
        {
            // Adds a DuDieuKienCapGiay filter to the other overload; bChoPhepCap is appended as an
            // integer, and abs lets a stored -1 match 1.
            int iKetQua = 0;
            string field = "Dia_Danh";

            if (chiPhe_O)
            {
                field = "Dia_DanhO";
            }
            strQuery = "Select SH_BD, Ma_Thua " +
                    "  From ChuSD a, ThuaDat b " +
                    " Where  a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa" +
                    " and abs(DN) = 1" +
                    " and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            strQuery += " and " + field + " = '" + strPhe + "'";
            strQuery += " and LoaiDon = " + iLoaiDon.ToString();
            if (iLanDK != 0)
            {
                strQuery += " and DotXetDuyet = " + iLanDK.ToString();
            }
            strQuery += " and abs(DuDieuKienCapGiay) = " + bChoPhepCap;
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oProcessDB.oDataSet.Tables[0];
                iKetQua = dt.Rows.Count;
            }
            return iKetQua.ToString();
        }



        /// <summary>
        /// Thực hiện ghi lần xét duyệt
        /// </summary>
        private void ctlThucHien_Click(object sender, System.EventArgs e)
        {
            // A non-numeric round box gives lan 0. The first update sets this round back to 0 on
            // all commune rows, so owners taken out of the review list drop out of the round
            // before the current list is written.
            int lan = 0;
            int.TryParse(txtSoDotXetDuyet.Text, out lan);


            
            /// set lại toàn bộ cái lần của thửa này đã rồi set lại theo mới
            strQuery = "Update ThuaDat set DotXetDuyet = 0 "
                + "Where DotXetDuyet = " + lan.ToString() + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            bool ok = oProcessDB.DoSQL(strQuery); //Nếu thao tác ok

            for (int i = 0; i < lvwDanhSachXetDuyet.Items.Count; i += 1)
            {
                ListViewItem lvItem = lvwDanhSachXetDuyet.Items[i];

                // Runs once per review-list row and stamps the round on every ThuaDat row of that
                // owner in the commune, keyed only on Ma_CSD from subitem 0 with quotes doubled.
                strQuery = "Update ThuaDat set DotXetDuyet = " + lan
                    + " Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                strQuery += " and Ma_CSD = '" + lvItem.SubItems[0].Text.Replace("'", "''") + "'";

                bool ok_update = oProcessDB.DoSQL(strQuery); //Nếu thao tác ok
            }
            // Reloads cboDotXetDuyet so a newly written round appears in the choices.
            Hien_cmbLanDK();
            MessageBox.Show("Đã lưu đợt xét duyệt đơn đăng ký cho những chủ sử dụng này  !", GlobalDefining.messCaption);
        }

        /// <summary>
        /// Thực hiện liệt kê theo lần đăng ký
        /// </summary>
        private void ctlHienThi_Click(object sender, System.EventArgs e)
        {
            this.strQuery = "";
            int lan = 0;
            // Non-numeric text in txtSoDotXetDuyet parses to 0, so LoadHienThi receives "0".
            int.TryParse(txtSoDotXetDuyet.Text, out lan);
            LoadHienThi(lan.ToString());
        }

        /// <summary>
        /// Thực hiện xóa đợt xét duyệt
        /// </summary>
        private void ctlXoaDotXD_Click(object sender, System.EventArgs e)
        {
            // Deleting sets DotXetDuyet to NULL, unlike ctlThucHien_Click, which resets to 0. If
            // the combo text is not an integer the condition becomes DotXetDuyet = NULL, which SQL
            // evaluates as unknown, so no row is updated.
            if (cboDotXetDuyet.Text.Trim() != "")
            {
                if (MessageBox.Show("Bạn có đồng ý xóa đợt công khai này không?", GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
                {
                    try
                    {
                        int lanXoa;
                        sSQL = "Update ThuaDat set DotXetDuyet = null "
                         + "Where DotXetDuyet = " + (int.TryParse(cboDotXetDuyet.Text.Trim(), out lanXoa) ? lanXoa.ToString() : "NULL")
                         + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";

                        bool ok = oProcessDB.DoSQL(sSQL);
                        // After the update the review list and label are cleared, LoadPhe("")
                        // reloads the initial list, and the combo is emptied and refilled.
                        lvwDanhSachXetDuyet.Items.Clear();
                        lblSoChuXetDuyet.Text = "";
                        LoadPhe("");
                        cboDotXetDuyet.Text = "";
                        Hien_cmbLanDK();

                        DialogResult r = MessageBox.Show("Đã xóa đợt xét duyệt này !", GlobalDefining.messCaption);

                    }
                    catch
                    {
                        DialogResult r = MessageBox.Show("Chưa xoá đợt xét duyệt này được, vui lòng làm lại !", GlobalDefining.messCaption);
                    }
                }
            }
            else
            {
                MessageBox.Show("Vui lòng chọn đợt xét duyệt !", GlobalDefining.messCaption);
            }
        }

        private void ctlXoatatca_Click(object sender, System.EventArgs e)
        {
            // Copies every row regardless of selection, then empties the source with a single
            // Clear instead of removing items one by one.
            for (int i = 0; i < lvwDanhSachBanDau.Items.Count; i += 1)
            {
                ListViewItem oItem = lvwDanhSachBanDau.Items[i];
                ListViewItem newItem = new ListViewItem(oItem.SubItems[0].Text);
                ListViewItem.ListViewSubItem lviSubItem1 = newItem.SubItems.Add(oItem.SubItems[1].Text);
                ListViewItem.ListViewSubItem lviSubItem2 = newItem.SubItems.Add(oItem.SubItems[2].Text);
                ListViewItem.ListViewSubItem lviSubItem3 = newItem.SubItems.Add(oItem.SubItems[3].Text);
                ListViewItem oit = lvwDanhSachXetDuyet.Items.Add(newItem);
            }
            lvwDanhSachBanDau.Items.Clear();
            lblSoChuXetDuyet.Text = "Có " + lvwDanhSachXetDuyet.Items.Count.ToString() + " Chủ sử dụng được xét duyệt";
        }

        private void ctlLoaiBo_Click(object sender, System.EventArgs e)
        {
            // Empties the review list without returning its rows to the initial list, so the label
            // then reports 0.
            lvwDanhSachXetDuyet.Items.Clear();
            lblSoChuXetDuyet.Text = "Có " + lvwDanhSachXetDuyet.Items.Count.ToString() + " Chủ sử dụng được xét duyệt";
        }

        private void ctlTimChuSD_Click(object sender, System.EventArgs e)
        {
            // Builds two fragments: name filters in strQuery as prefix LIKE matches, e.g. Ho "Ng"
            // gives " and trim(Ho_CSD) Like 'Ng%'", and map-sheet and parcel filters in sSHBD. A
            // number box that does not parse as long adds "= NULL", which matches no row.
            strQuery = "";
            string sSHBD = "";
            long soSHBD;
            long soThua;
            if (txtTimHo.Text.Trim() == string.Empty && txtTimTen.Text.Trim() == string.Empty && txtTimToBD.Text.Trim() == string.Empty && txtTimThuaSo.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Vui lòng nhập thông tin tìm kiếm!", GlobalDefining.messCaption);
                return;
            }
            else
            {
                if (txtTimHo.Text.Trim() != string.Empty) strQuery += " and  trim(Ho_CSD) Like '" + txtTimHo.Text.Trim().Replace("'", "''") + "%'  ";
                if (txtTimTen.Text.Trim() != string.Empty) strQuery += " and  trim(Ten_CSD) Like '" + txtTimTen.Text.Trim().Replace("'", "''") + "%'  ";
                if (txtTimToBD.Text.Trim() != string.Empty) sSHBD += " and  SH_BD = " + (long.TryParse(txtTimToBD.Text.Trim(), out soSHBD) ? soSHBD.ToString() : "NULL") + "  ";
                if (txtTimThuaSo.Text.Trim() != string.Empty) sSHBD += " and  Ma_Thua = " + (long.TryParse(txtTimThuaSo.Text.Trim(), out soThua) ? soThua.ToString() : "NULL") + "  ";
                LoadChuSD(strQuery, sSHBD);
            }
        }

        private void rdo_CheckedChanged(object sender, System.EventArgs e)
        {
           // Text longer than one character is treated as a village filter on Dia_DanhO, skipped
           // while cboThon shows the sentinel text. Text of length 0 or 1 becomes a Ten_CSD prefix
           // filter, e.g. "H" gives " and Trim(Ten_CSD) Like 'H%' ", and an empty text gives Like
           // '%', which matches any name.
           Button btn = (Button)sender;
           strQuery = btn.Text;
           if (strQuery.Length > 1)
           {
               strQuery = "";
               if (cboThon.Text != "- TÊt c¶ th«n(Êp, khu phè) -")
                   strQuery = " and  Dia_DanhO = '" + cboThon.Text.Replace("'", "''") + "' ";
           }
           else
           {
               strQuery = "  and Trim(Ten_CSD) Like '" + strQuery.Replace("'", "''") + "%' ";
           }
           LoadChuSD(strQuery,"");
        }

        /// <summary>
        /// The Enter-key handlers chain focus txtTimTen, txtTimToBD, txtTimThuaSo, then btnTimChu,
        /// so a search can be typed and reached with Return alone.
        /// </summary>
        private void ctlTen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtTimTen.Focus();
            }
        }

        private void ctlSH_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtTimToBD.Focus();
            }
        }

        private void ctlSH_BD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtTimThuaSo.Focus();
            }
        }

        private void ctlThua_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnTimChu.Focus();
            }
        }

        /// <summary>
        /// These four handlers match ctlThon_Click, except that they use a local variable and so
        /// leave strQuery untouched.
        /// </summary>
        private void ctlLocTheoThon_Changed(object sender, System.EventArgs e)
        {
            string thon = "";
            if (cboThon.Text.Trim() != "- TÊt c¶ th«n(Êp, khu phè) -")
                thon = cboThon.Text.Trim().Replace("'", "''");
            LoadPhe(thon);
        }

        private void ctlLocTheoThon2_Changed(object sender, System.EventArgs e)
        {
            string thon = "";
            if (cboThon.Text.Trim() != "- TÊt c¶ th«n(Êp, khu phè) -")
                thon = cboThon.Text.Trim().Replace("'", "''");
            LoadPhe(thon);
        }

        private void ctlLocTheoThon3_Changed(object sender, System.EventArgs e)
        {
            string thon = "";
            if (cboThon.Text.Trim() != "- TÊt c¶ th«n(Êp, khu phè) -")
                thon = cboThon.Text.Trim().Replace("'", "''");
            LoadPhe(thon);
        }

        private void ctlLocTheoThon4_Changed(object sender, System.EventArgs e)
        {
            string thon = "";
            if (cboThon.Text.Trim() != "- TÊt c¶ th«n(Êp, khu phè) -")
                thon = cboThon.Text.Trim().Replace("'", "''");
            LoadPhe(thon);
        }



        #region cac_ham_choi
        private void cmbLanDK_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Uses cboDotXetDuyet rather than the round text box; a blank or non-numeric choice
            // loads round "0".
            strQuery = "";
            int lan = 0;
            int.TryParse(cboDotXetDuyet.Text, out lan);
            LoadHienThi(lan.ToString());
        }

        private string CheckDe65()
        {
            // Returns "0", "1" or "2" for the first checked option, tested in that order, and an
            // empty string when none is checked.
            string str = "";
            if (optLoaiCapMoi.Checked)
            {
                str = "0";
            }
            else if (optLoaiCapDoi.Checked)
            {
                str = "1";
         
            }
            else if (optLoaiBienDong.Checked)
            {
                str = "2";
            }
            return str;
        }
        #endregion
    }
}
