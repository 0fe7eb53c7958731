/*
 * Fills the unregistered-parcel form from the database for one map sheet and parcel number in the
 * current commune. SelectDuLieu loads dossier fields from HoSo, and HienThiBang loads up to three
 * land-use purposes from MucDichSuDung joined with LoaiDat. Both methods run their query through
 * the shared oData object and overwrite strSQLString. Each one clears its part of the form first,
 * so a lookup with no matching rows leaves those controls in their reset state.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace LIS
{
    public partial class FrmChuaDangKy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared by both loaders: ConnectDB replaces oDataSet, so each method reads Tables[0]
        /// straight after its own call, before anything else queries.
        /// </summary>
        private Components.ProcessData oData = new Components.ProcessData();
        /// <summary>
        /// Holds only the last query built, and each loader overwrites it.
        /// </summary>
        private string strSQLString = "";

        /// <summary>
        /// Shows the dossier for a parcel; with several dossiers, only the one with the highest
        /// MSHoSo is used.
        /// </summary>
        private void SelectDuLieu(string soToBanDo, string thuaSo)
        {
            // Clears earlier search results first, so zero matching rows leave the fields empty
            // rather than showing the previous parcel.
            ResetSearch();
            A.ResourceHelper M_Resource = new A.ResourceHelper();
            // Map sheet and parcel go through SqlNumber, and the commune code through SqlText,
            // before they are joined into the SQL text.
            this.strSQLString = "Select * From HoSo Where ToBanDo =" + SqlNumber(soToBanDo) + " and ThuaSo = " + SqlNumber(thuaSo);
            // The descending MSHoSo order is what makes Rows[0] below the newest dossier.
            this.strSQLString = this.strSQLString + "  and MSXa = '" + SqlText(Components.GlobalDefining.strMaXa) + "'  order by MSHoSo desc ";
            oData.ConnectDB(this.strSQLString);
            // Guards against a query that returned no table, for example after a failed
            // connection.
            if (oData.oDataSet.Tables.Count > 0)
            {
                DataTable dtbProvince = oData.oDataSet.Tables[0];
                int count = dtbProvince.Rows.Count;
                if (count > 0)
                {
                    DataRow dataSourceReader = dtbProvince.Rows[0];
                    txtKhuVuc.Text = dataSourceReader["KhuVuc"].ToString();
                    txtViTri.Text = dataSourceReader["ViTri"].ToString();
                    txtPhamVi.Text = dataSourceReader["PhamVi"].ToString();
                    txtSoBienNhan.Text = dataSourceReader["SoBienNhan"].ToString();
                    txtNgayBienNhan.Text = dataSourceReader["NgayBienNhan"].ToString();
                    txtSoVanBanThue.Text = dataSourceReader["SoVanBanThue"].ToString();
                    txtLoaiDuong.Text = dataSourceReader["LoaiDuong"].ToString();
                    // The raw dossier type always goes into the text box, but the combo changes
                    // only when get_type returns a non-empty value. Otherwise it keeps whatever
                    // selection it already had.
                    if (dataSourceReader["LoaiHoSo"].ToString() != string.Empty)
                    {
                        txtLoaiHoSo.Text = dataSourceReader["LoaiHoSo"].ToString();
                        string n_type = M_Resource.get_type(oData.oConnect, dataSourceReader["LoaiHoSo"].ToString());
                        if (n_type != "")
                        {
                            cboLoaiHoSo.SelectedValue = n_type;
                        }
                    }
                    else
                    {
                        txtLoaiHoSo.Text = string.Empty;
                        cboLoaiHoSo.Text = string.Empty;
                    }
                }
                // The table is disposed only after all its fields have been copied to the
                // controls.
                dtbProvince.Dispose();
            }
        }

        /// <summary>
        /// Maps purpose rows to three fixed slots: row 0 goes to slot 1, row 1 to slot 2 and row 2
        /// to slot 3. Any further rows are ignored. With one row, only slot 1 is filled; with
        /// three, ShowMucDichSuDung3 is called and every slot is filled.
        /// </summary>
        private void HienThiBang(string soToBanDo, string thuaSo)
        {
            ResetLandCertificate();
            bool flag = false;
            bool flag2 = false;
            A.ResourceHelper M_Resource = new A.ResourceHelper();
            // The join keeps only purposes whose MucDichSuDung code matches an MDSuDung in
            // LoaiDat. The sort by ThuTu descending, then MSMucDichSuDung, decides which purpose
            // lands in which slot.
            this.strSQLString = "Select * From MucDichSuDung a , LoaiDat b Where SoHieuToBanDo =" + SqlNumber(soToBanDo) + " and SoThuTuThua = " + SqlNumber(thuaSo);
            this.strSQLString = this.strSQLString + " and a.MucDichSuDung = b.MDSuDung  and MSXa = '" + SqlText(Components.GlobalDefining.strMaXa) + "'  order by ThuTu desc , MSMucDichSuDung ";
            oData.ConnectDB(this.strSQLString);
            if (oData.oDataSet.Tables.Count > 0)
            {
                DataTable dtbProvince = oData.oDataSet.Tables[0];
                int count = dtbProvince.Rows.Count;
                if (count > 0)
                {
                    DataRow dataSourceReader = dtbProvince.Rows[0];
                    txtMSMucDich1.Text = dataSourceReader["MSMucDichSuDung"].ToString();
                    txtMucDich1.Text = dataSourceReader["MucDichSuDung"].ToString();
                    txtMucDichGCN1.Text = dataSourceReader["MucDichSuDungGCN"].ToString();
                    txtMucDichQuyHoach1.Text = dataSourceReader["MucDichSuDungQuyHoach"].ToString();
                    txtMucDichChiTiet1.Text = dataSourceReader["MucDichSuDungChiTiet"].ToString();
                    txtHanSuDung1.Text = dataSourceReader["HanSuDung"].ToString();
                    txtNguonGoc1.Text = dataSourceReader["NguonGoc"].ToString();
                    flag = false;
                    // TryParse sets flag to false when the text is not "True" or "False" (in any
                    // case), so an empty or null value leaves the box unchecked.
                    bool.TryParse(dataSourceReader["SuDungChung"].ToString(), out flag);
                    chkSuDungChung1.Checked = flag;
                    flag2 = false;
                    bool.TryParse(dataSourceReader["MucDichChinh"].ToString(), out flag2);
                    chkMucDichChinh1.Checked = flag2;
                    txtDienTich1.Text = dataSourceReader["DienTich"].ToString();
                    // Slot 1 shows the land-type name looked up from the purpose code, while slots
                    // 2 and 3 show the raw code text.
                    cboLoaiDat1.Text = M_Resource.GetNameLoaiDat(oData.oConnect, txtMucDich1.Text);
                    // Slot 1 selects its origin by value, using trimmed text; slots 2 and 3 set
                    // the combo text directly.
                    cboNguonGocMD1.SelectedValue = txtNguonGoc1.Text.Trim();
                    // Slot 1's area stays hidden for a single purpose and is shown again below
                    // once there is a second row.
                    lblDienTich1.Visible = false;
                    txtDienTich1.Visible = false;
                    // For exactly one purpose, the second group and the slot-3 controls are
                    // hidden.
                    if (count == 1)
                    {
                        c0a481b7b38526531db70070daa45a490.Checked = false;
                        c0a481b7b38526531db70070daa45a490.Visible = true;
                        c0235cb73e349cfc5ffd1a0e82ccc1527.Visible = true;
                        grpMucDich2.Visible = false;
                        chkDienTichConLai.Visible = false;
                        lblDienTichConLai.Visible = false;
                        chkMucDichChinh3.Visible = false;
                        lblMucDichChinh3.Visible = false;
                    }
                }
                // Runs for two or more rows and fills slot 2 from Rows[1].
                if (count > 1)
                {
                    grpMucDich2.Visible = true;
                    lblDienTich1.Visible = true;
                    txtDienTich1.Visible = true;
                    DataRow dataSourceReader = dtbProvince.Rows[1];
                    txtMSMucDich2.Text = dataSourceReader["MSMucDichSuDung"].ToString();
                    cboMucDich2.Text = dataSourceReader["MucDichSuDung"].ToString();
                    txtMucDichGCN2.Text = dataSourceReader["MucDichSuDungGCN"].ToString();
                    txtMucDichQuyHoach2.Text = dataSourceReader["MucDichSuDungQuyHoach"].ToString();
                    txtMucDichChiTiet2.Text = dataSourceReader["MucDichSuDungChiTiet"].ToString();
                    txtHanSuDung2.Text = dataSourceReader["HanSuDung"].ToString();
                    flag = false;
                    bool.TryParse(dataSourceReader["SuDungChung"].ToString(), out flag);
                    chkSuDungChung2.Checked = flag;
                    flag2 = false;
                    bool.TryParse(dataSourceReader["MucDichChinh"].ToString(), out flag2);
                    chkMucDichChinh2.Checked = flag2;
                    txtDienTich2.Text = dataSourceReader["DienTich"].ToString();
                    cboNguonGocMD2.Text = dataSourceReader["NguonGoc"].ToString();
                    // A third row brings in slot 3 through ShowMucDichSuDung3 before its fields
                    // are filled.
                    if (count > 2)
                    {
                        ShowMucDichSuDung3();
                        dataSourceReader = dtbProvince.Rows[2];
                        txtMSMucDich3.Text = dataSourceReader["MSMucDichSuDung"].ToString();
                        cboMucDich3.Text = dataSourceReader["MucDichSuDung"].ToString();
                        txtMucDichGCN3.Text = dataSourceReader["MucDichSuDungGCN"].ToString();
                        txtMucDichQuyHoach3.Text = dataSourceReader["MucDichSuDungQuyHoach"].ToString();
                        txtMucDichChiTiet3.Text = dataSourceReader["MucDichSuDungChiTiet"].ToString();
                        txtHanSuDung3.Text = dataSourceReader["HanSuDung"].ToString();
                        flag = false;
                        bool.TryParse(dataSourceReader["SuDungChung"].ToString(), out flag);
                        chkSuDungChung3.Checked = flag;
                        flag2 = false;
                        bool.TryParse(dataSourceReader["MucDichChinh"].ToString(), out flag2);
                        chkMucDichChinh3.Checked = flag2;
                        txtDienTich3.Text = dataSourceReader["DienTich"].ToString();
                        cboNguonGocMD3.Text = dataSourceReader["NguonGoc"].ToString();
                    }
                    else
                    {
                        // Reached only with exactly two rows, so the page-2 controls are reset
                        // instead.
                        ResetAllTabPage2();
                    }
                }
                dtbProvince.Dispose();
            }
        }

    }
}
