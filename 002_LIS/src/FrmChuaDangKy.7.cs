using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace LIS
{
    public partial class FrmChuaDangKy : System.Windows.Forms.Form
    {
        private Components.ProcessData oData = new Components.ProcessData();
        private string strSQLString = "";

        /// <summary>
        /// Fills the dossier fields from the newest HoSo row for this sheet and parcel in the
        /// current commune.
        /// </summary>
        private void SelectDuLieu(string soToBanDo, string thuaSo)
        {
            // Clears the form first, so a parcel with no dossier does not keep the previous
            // parcel's values.
            ResetSearch();
            A.ResourceHelper M_Resource = new A.ResourceHelper();
            this.strSQLString = "Select * From HoSo Where ToBanDo =" + SqlNumber(soToBanDo) + " and ThuaSo = " + SqlNumber(thuaSo);
            // Descending MSHoSo makes row 0 the highest dossier number. Only that row is read.
            this.strSQLString = this.strSQLString + "  and MSXa = '" + SqlText(Components.GlobalDefining.strMaXa) + "'  order by MSHoSo desc ";
            oData.ConnectDB(this.strSQLString);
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
                    if (dataSourceReader["LoaiHoSo"].ToString() != string.Empty)
                    {
                        c1b6d13e2a530e51fcf0d6cccdf2e1edc.Text = dataSourceReader["LoaiHoSo"].ToString();
                        // An empty result from get_type leaves the combo selection as
                        // ResetAllControl left it.
                        string n_type = M_Resource.get_type(oData.oConnect, dataSourceReader["LoaiHoSo"].ToString());
                        if (n_type != "")
                        {
                            c13561cc9938dca6ac290bd3fa6a4a896.SelectedValue = n_type;
                        }
                    }
                    else
                    {
                        c1b6d13e2a530e51fcf0d6cccdf2e1edc.Text = string.Empty;
                        c13561cc9938dca6ac290bd3fa6a4a896.Text = string.Empty;
                    }
                }
                dtbProvince.Dispose();
            }
        }

        /// <summary>
        /// Shows up to three land-use purpose rows for the parcel, one group of controls per row.
        /// Any rows beyond the third are ignored.
        /// </summary>
        private void HienThiBang(string soToBanDo, string thuaSo)
        {
            // Resets the tabs before loading, so groups that no row fills do not keep old data.
            ResetLandCertificate();
            bool flag = false;
            bool flag2 = false;
            A.ResourceHelper M_Resource = new A.ResourceHelper();
            this.strSQLString = "Select * From MucDichSuDung a , LoaiDat b Where SoHieuToBanDo =" + SqlNumber(soToBanDo) + " and SoThuTuThua = " + SqlNumber(thuaSo);
            // Rows are ordered by ThuTu descending, then by MSMucDichSuDung. This order decides
            // which row goes to the first, second and third group.
            this.strSQLString = this.strSQLString + " and a.MucDichSuDung = b.MDSuDung  and MSXa = '" + SqlText(Components.GlobalDefining.strMaXa) + "'  order by ThuTu desc , MSMucDichSuDung ";
            oData.ConnectDB(this.strSQLString);
            if (oData.oDataSet.Tables.Count > 0)
            {
                DataTable dtbProvince = oData.oDataSet.Tables[0];
                int count = dtbProvince.Rows.Count;
                if (count > 0)
                {
                    DataRow dataSourceReader = dtbProvince.Rows[0];
                    c846a06dde36d3adefcbf9825f9945e6c.Text = dataSourceReader["MSMucDichSuDung"].ToString();
                    cd6dd7de756234320d0e3d69744e1dc93.Text = dataSourceReader["MucDichSuDung"].ToString();
                    ccfa378ea4fdb733f4c4308a08d81babd.Text = dataSourceReader["MucDichSuDungGCN"].ToString();
                    cd619d45efeeb3afe12bc6dbe62dd84c1.Text = dataSourceReader["MucDichSuDungQuyHoach"].ToString();
                    c1002a0857f2452406fe5dfe845246680.Text = dataSourceReader["MucDichSuDungChiTiet"].ToString();
                    ca10e9fbe5fdf0a1ccce368afe4d3452e.Text = dataSourceReader["HanSuDung"].ToString();
                    c12c86e5dc81ba5f0ee5f3587293fa9b0.Text = dataSourceReader["NguonGoc"].ToString();
                    // bool.TryParse sets its out value to false on failure anyway. Only "True" or
                    // "False", in any case, parse, so a stored "1" leaves the box unchecked.
                    flag = false;
                    bool.TryParse(dataSourceReader["SuDungChung"].ToString(), out flag);
                    chkSuDungChung1.Checked = flag;
                    flag2 = false;
                    bool.TryParse(dataSourceReader["MucDichChinh"].ToString(), out flag2);
                    chkMucDichChinh1.Checked = flag2;
                    c506d096a8bb65db2ad6ed922278a9ba9.Text = dataSourceReader["DienTich"].ToString();
                    cboLoaiDat1.Text = M_Resource.GetNameLoaiDat(oData.oConnect, cd6dd7de756234320d0e3d69744e1dc93.Text);
                    // Selects the origin entry whose value equals the trimmed NguonGoc text shown
                    // above.
                    cboNguonGocMD1.SelectedValue = c12c86e5dc81ba5f0ee5f3587293fa9b0.Text.Trim();
                    c79c8cd48612835148a7fa88f094e0fcd.Visible = false;
                    c506d096a8bb65db2ad6ed922278a9ba9.Visible = false;
                    // With a single row, the controls for the extra groups are hidden and one
                    // checkbox is shown unchecked.
                    if (count == 1)
                    {
                        c0a481b7b38526531db70070daa45a490.Checked = false;
                        c0a481b7b38526531db70070daa45a490.Visible = true;
                        c0235cb73e349cfc5ffd1a0e82ccc1527.Visible = true;
                        ca773cf0f5b3b80b092c4f576e423acdc.Visible = false;
                        c0e89d1783f7f0317ba8e769c0ba3b2fa.Visible = false;
                        cce770de54b1778c292b75804687191f2.Visible = false;
                        c6ca11e0be273707afd694ca1cfee6116.Visible = false;
                        c515e31b7ba0005a4fcc1b4e703635a8c.Visible = false;
                    }
                }
                // This can only be true when count > 0, so it always runs after the first group is
                // filled.
                if (count > 1)
                {
                    ca773cf0f5b3b80b092c4f576e423acdc.Visible = true;
                    c79c8cd48612835148a7fa88f094e0fcd.Visible = true;
                    c506d096a8bb65db2ad6ed922278a9ba9.Visible = true;
                    DataRow dataSourceReader = dtbProvince.Rows[1];
                    c073d0d2d8e0230939f2ba20928141560.Text = dataSourceReader["MSMucDichSuDung"].ToString();
                    c7c139174acdd2b2de50ea346c3f59d36.Text = dataSourceReader["MucDichSuDung"].ToString();
                    caa6641fff6af0cfc53da3ac92c0e86cd.Text = dataSourceReader["MucDichSuDungGCN"].ToString();
                    ca1dbc5a9649fdec50dcd2a8838cdb18d.Text = dataSourceReader["MucDichSuDungQuyHoach"].ToString();
                    cc30ae90176282c6924fa5187f3fc02c5.Text = dataSourceReader["MucDichSuDungChiTiet"].ToString();
                    c00c01b3e5bdf672d9253d84d0cd1d97a.Text = dataSourceReader["HanSuDung"].ToString();
                    flag = false;
                    bool.TryParse(dataSourceReader["SuDungChung"].ToString(), out flag);
                    chkSuDungChung2.Checked = flag;
                    flag2 = false;
                    bool.TryParse(dataSourceReader["MucDichChinh"].ToString(), out flag2);
                    chkMucDichChinh2.Checked = flag2;
                    c8c1f6a48cb7f9be827416d7cf91adbcf.Text = dataSourceReader["DienTich"].ToString();
                    c5113bd5d06ed5283d0d18d1a89597e84.Text = dataSourceReader["NguonGoc"].ToString();
                    // With exactly two rows, the third group is reset instead of filled.
                    if (count > 2)
                    {
                        ShowMucDichSuDung3();
                        dataSourceReader = dtbProvince.Rows[2];
                        c568f3b87b0e860eb54ee2eb50476d392.Text = dataSourceReader["MSMucDichSuDung"].ToString();
                        c720a9365227ed912ade79dd5d2bbf5a5.Text = dataSourceReader["MucDichSuDung"].ToString();
                        c84ce7db17008d5059e92a8ed10448c8a.Text = dataSourceReader["MucDichSuDungGCN"].ToString();
                        ca23a20c30ffeebb2947be50ab371678c.Text = dataSourceReader["MucDichSuDungQuyHoach"].ToString();
                        c5df4883b3630ff1c0afb88062236aed0.Text = dataSourceReader["MucDichSuDungChiTiet"].ToString();
                        c1ad8663679961edfab93e71a7bf3fcb1.Text = dataSourceReader["HanSuDung"].ToString();
                        flag = false;
                        bool.TryParse(dataSourceReader["SuDungChung"].ToString(), out flag);
                        chkSuDungChung3.Checked = flag;
                        flag2 = false;
                        bool.TryParse(dataSourceReader["MucDichChinh"].ToString(), out flag2);
                        c6ca11e0be273707afd694ca1cfee6116.Checked = flag2;
                        c35044ffa2c5a73c523e5b3a4e30477eb.Text = dataSourceReader["DienTich"].ToString();
                        c2a9e8872766a6b8ac3dbb8632f62f480.Text = dataSourceReader["NguonGoc"].ToString();
                    }
                    else
                    {
                        ResetAllTabPage2();
                    }
                }
                // The table is disposed once its values are copied into the controls.
                dtbProvince.Dispose();
            }
        }

    }
}
