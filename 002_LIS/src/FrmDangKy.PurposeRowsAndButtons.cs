/*
 * Manages the land-use purpose rows of the parcel form: removing the second or third purpose row,
 * saving up to three rows, and building the purpose and term text shown for the parcel. Before a
 * row is deleted, its area goes to one remaining row, computed as the parcel total minus the
 * row-one area, and ThuaDat.Ma_MDSD is rewritten to the remaining purpose codes; the form then
 * reloads through HienThiThuaDat. All SQL is built in the shared strQuery field, run by
 * oProcessDB.DoSQL with values passed through SqlNumber or SqlText, and limited to the commune in
 * GlobalDefining.strMaXa. Saving an update calls CanDoiDienTich before LuuThuaDat, and bDaCoThua
 * chooses between updating an existing parcel and adding a new one.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        #region Muc dich su dung

        /// <summary>
        /// Gives row three's area to row two: with a total of 500 and row one at 300, row two gets
        /// 200 and Ma_MDSD becomes the row-one code, "+", then the row-two code. If the total is
        /// blank, unparsable or 0, nothing is reassigned and the row is only deleted.
        /// </summary>
        private void btnXoaMucDich3_Click(object sender, EventArgs e)
        {
            double tongDienTich = 0;
            double dienTich1 = 0;
            double dienTich2 = 0;
            double.TryParse(txtDienTichThua.Text.Trim(), out tongDienTich);
            double.TryParse(txtDienTich1.Text.Trim(), out dienTich1);
            if (tongDienTich > 0)
            {
                // phan dien tich con lai chuyen sang muc dich thu hai
                dienTich2 = tongDienTich - dienTich1;
                txtDienTich2.Text = dienTich2.ToString();
                // InvariantCulture keeps "." as the decimal separator in the SQL text, whatever
                // the UI culture; the textbox above gets the current-culture form.
                strQuery = "update MucDichSuDung set DienTich = " + dienTich2.ToString(CultureInfo.InvariantCulture) + " Where MSMucDichSuDung = " + SqlNumber(txtMSMucDich2.Text);
                strQuery = strQuery + " and MSXa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                oProcessDB.DoSQL(strQuery);
                strQuery = "Update ThuaDat set Ma_MDSD = '" + SqlText(txtMucDich1.Text + "+" + cboMucDich2.Text) + "' ";
                strQuery = strQuery + " Where SH_BD = " + SqlNumber(txtSoTo.Text) + " and Ma_Thua = " + SqlNumber(txtSoThua.Text);
                strQuery = strQuery + " and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                oProcessDB.DoSQL(strQuery);
            }
            // The delete runs whether or not area was reassigned, and HienThiThuaDat then reloads
            // the form from the database.
            strQuery = "Delete from MucDichSuDung Where MSMucDichSuDung = " + SqlNumber(txtMSMucDich3.Text);
            strQuery = strQuery + " and MSXa = '" + SqlText(GlobalDefining.strMaXa) + "'";
            oProcessDB.DoSQL(strQuery);
            HienThiThuaDat();
        }

        /// <summary>
        /// Deleting row two works in one of two ways. If row three's area box is hidden, row one
        /// takes the whole parcel area. Otherwise row three gets the total minus row one, and
        /// Ma_MDSD lists row one and row three.
        /// </summary>
        private void btnXoaMucDich2_Click(object sender, EventArgs e)
        {
            double tongDienTich = 0;
            double dienTich1 = 0;
            double dienTich3 = 0;
            double.TryParse(txtDienTichThua.Text.Trim(), out tongDienTich);
            double.TryParse(txtDienTich1.Text.Trim(), out dienTich1);
            if (tongDienTich > 0)
            {
                // When the second-purpose group is hidden, no area or code is rewritten; only the
                // delete below runs.
                if (grpMucDich2.Visible)
                {
                    if (!txtDienTich3.Visible)
                    {
                        // chi con mot muc dich: nhan toan bo dien tich
                        txtDienTich2.Text = "0";
                        strQuery = "Update ThuaDat set Ma_MDSD = '" + SqlText(txtMucDich1.Text) + "' ";
                        strQuery = strQuery + " Where SH_BD = " + SqlNumber(txtSoTo.Text) + " and Ma_Thua = " + SqlNumber(txtSoThua.Text);
                        strQuery = strQuery + " and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                        oProcessDB.DoSQL(strQuery);
                        // Row one's record is set to the full total, for example 500 when the
                        // parcel is 500, so the stored rows still add up to the parcel area.
                        strQuery = "update MucDichSuDung set DienTich = " + tongDienTich.ToString(CultureInfo.InvariantCulture) + " Where MSMucDichSuDung = " + SqlNumber(txtMSMucDich1.Text);
                        strQuery = strQuery + " and MSXa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                        oProcessDB.DoSQL(strQuery);
                    }
                    else
                    {
                        // phan dien tich con lai chuyen sang muc dich thu ba
                        dienTich3 = tongDienTich - dienTich1;
                        txtDienTich3.Text = dienTich3.ToString();
                        strQuery = "Update ThuaDat set Ma_MDSD = '" + SqlText(txtMucDich1.Text + "+" + cboMucDich3.Text) + "' ";
                        strQuery = strQuery + " Where SH_BD = " + SqlNumber(txtSoTo.Text) + " and Ma_Thua = " + SqlNumber(txtSoThua.Text);
                        strQuery = strQuery + " and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                        oProcessDB.DoSQL(strQuery);
                        strQuery = "update MucDichSuDung set DienTich = " + dienTich3.ToString(CultureInfo.InvariantCulture) + " Where MSMucDichSuDung = " + SqlNumber(txtMSMucDich3.Text);
                        strQuery = strQuery + " and MSXa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                        oProcessDB.DoSQL(strQuery);
                    }
                }
            }
            strQuery = "Delete from MucDichSuDung Where MSMucDichSuDung = " + SqlNumber(txtMSMucDich2.Text);
            strQuery = strQuery + " and MSXa = '" + SqlText(GlobalDefining.strMaXa) + "'";
            oProcessDB.DoSQL(strQuery);
            HienThiThuaDat();
        }

        /// <summary>
        /// Inserts purpose records through ThemMucDichSuDung. Row one is always inserted, with code
        /// "BCS" when its box is blank. Rows two and three are inserted only when their area parses
        /// above 0. Row one passes a number formatted in the current culture; rows two and three
        /// pass the raw textbox text.
        /// </summary>
        private void LuuMucDichSuDung()
        {
            double dienTich2 = 0;
            double dienTich3 = 0;
            string maMucDich = "BCS";
            if (txtMucDich1.Text.Trim() != "") maMucDich = txtMucDich1.Text.Trim();
            double.TryParse(txtDienTich2.Text.Trim(), out dienTich2);
            double.TryParse(txtDienTich3.Text.Trim(), out dienTich3);
            double dienTich1 = 0;
            // With a single purpose, row one takes the whole parcel area rather than its own area
            // box.
            if (!grpMucDich2.Visible)
                double.TryParse(txtDienTichThua.Text.Trim(), out dienTich1);
            else
                double.TryParse(txtDienTich1.Text.Trim(), out dienTich1);

            ThemMucDichSuDung(txtSoTo.Text, txtSoThua.Text, dienTich1.ToString(), maMucDich,
                txtMucDichGCN1.Text, txtMucDichQuyHoach1.Text, txtMucDichChiTiet1.Text, txtHanSuDung1.Text,
                txtNguonGoc1.Text, chkSuDungChung1.Checked, chkMucDichChinh1.Checked);
            if (dienTich2 > 0)
            {
                ThemMucDichSuDung(txtSoTo.Text, txtSoThua.Text, txtDienTich2.Text, cboMucDich2.Text,
                    txtMucDichGCN2.Text, txtMucDichQuyHoach2.Text, txtMucDichChiTiet2.Text, txtHanSuDung2.Text,
                    cboNguonGocMD2.Text, chkSuDungChung2.Checked, chkMucDichChinh2.Checked);
            }
            if (dienTich3 > 0)
            {
                ThemMucDichSuDung(txtSoTo.Text, txtSoThua.Text, txtDienTich3.Text, cboMucDich3.Text,
                    txtMucDichGCN3.Text, txtMucDichQuyHoach3.Text, txtMucDichChiTiet3.Text, txtHanSuDung3.Text,
                    cboNguonGocMD3.Text, chkSuDungChung3.Checked, chkMucDichChinh3.Checked);
            }
        }

        #endregion Muc dich su dung

        #region Nut lenh

        /// <summary>
        /// Saving needs both a map sheet and a parcel number. Area balancing must run before
        /// LuuThuaDat so the stored areas are already adjusted, and bDaCoThua tells LuuThuaDat
        /// whether to update an existing parcel or add a new one.
        /// </summary>
        private void btnCapNhat_Click(object sender, EventArgs e)
        {
            if (strSoTo != string.Empty && strSoThua != string.Empty)
            {
                CanDoiDienTich();
                LuuThuaDat(bDaCoThua);
            }
            else if (bDaCoThua)
            {
                // In existing-parcel mode, a missing sheet or parcel means none was selected.
                // Otherwise the user is asked to type new ones.
                MessageBox.Show("Ban vui long hay chon Thua dat can cap nhat ! ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                MessageBox.Show("Ban vui long nhap to ban do, thua dat moi ! ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clears the form and clears bDaCoThua, so the next btnCapNhat saves a new parcel instead
        /// of updating one.
        /// </summary>
        private void btnThemMoi_Click(object sender, EventArgs e)
        {
            XoaTrangThuaDat();
            txtSoTo.Focus();
            bDaCoThua = false;
        }

        private void btnChon0_Click(object sender, EventArgs e)
        {
            ChonLoaiDon("0");
        }

        private void btnChon1_Click(object sender, EventArgs e)
        {
            ChonLoaiDon("1");
        }

        private void btnTachHopThua_Click(object sender, EventArgs e)
        {
            // The split/merge form opens without blocking and only then gets the current sheet and
            // parcel, so this form stays usable.
            frmTachHopThua frm = new frmTachHopThua();
            frm.Show();
            frm.loadDataParaTachHop(strSoTo, strSoThua);
        }

        #endregion Nut lenh

        #region Chuoi hien thi

        /// <summary>
        /// Builds the purpose text. With one purpose it is just the row-one land type name. With
        /// names X and Y and areas 300, 200 and 0 it gives "X: 300", the unit, "; Y: 200", the
        /// unit. Areas use the default current-culture number format.
        /// </summary>
        private string LayChuoiMucDichSuDung()
        {
            string ketQua = GetLandTypeName(txtMucDich1.Text.Trim());
            double dienTich1 = 0;
            double dienTich2 = 0;
            double dienTich3 = 0;
            double.TryParse(txtDienTich1.Text.Trim(), out dienTich1);
            double.TryParse(txtDienTich2.Text.Trim(), out dienTich2);
            double.TryParse(txtDienTich3.Text.Trim(), out dienTich3);
            if (grpMucDich2.Visible)
            {
                // Row one's area appears only if another row has an area, so a single purpose has
                // no area suffix.
                if (dienTich2 > 0 || dienTich3 > 0)
                    ketQua = ketQua + ": " + dienTich1 + strDonViDienTich;
                if (dienTich2 > 0)
                    ketQua = ketQua + "; " + GetLandTypeName(cboMucDich2.Text) + ": " + dienTich2 + strDonViDienTich;
                if (dienTich3 > 0)
                    ketQua = ketQua + "; " + GetLandTypeName(cboMucDich3.Text) + ": " + dienTich3 + strDonViDienTich;
            }
            return ketQua;
        }

        /// <summary>
        /// Builds the term-of-use text in the same pattern. With one purpose it is only row one's
        /// term, with no land type name. Otherwise each row with an area adds its name and term,
        /// joined by "; ".
        /// </summary>
        private string LayChuoiThongTinSuDung()
        {
            string ketQua = txtHanSuDung1.Text.Trim();
            double dienTich2 = 0;
            double dienTich3 = 0;
            double.TryParse(txtDienTich2.Text.Trim(), out dienTich2);
            double.TryParse(txtDienTich3.Text.Trim(), out dienTich3);
            if (grpMucDich2.Visible)
            {
                if (dienTich2 > 0 || dienTich3 > 0)
                    ketQua = GetLandTypeName(txtMucDich1.Text.Trim()) + ": " + txtHanSuDung1.Text.Trim();
                if (dienTich2 > 0)
                    ketQua = ketQua + "; " + GetLandTypeName(cboMucDich2.Text) + ": " + txtHanSuDung2.Text.Trim();
                if (dienTich3 > 0)
                    ketQua = ketQua + "; " + GetLandTypeName(cboMucDich3.Text) + ": " + txtHanSuDung3.Text.Trim();
            }
            return ketQua;
        }

        #endregion Chuoi hien thi
    }
}
