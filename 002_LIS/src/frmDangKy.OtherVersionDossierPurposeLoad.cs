/*
 * Loads one land parcel's dossier fields and land-use-purpose fields into the registration form.
 * The parcel is found by map-sheet number and parcel number within the current commune code. Each
 * method first clears its fields, then builds a SQL string from the parsed numbers and the
 * quote-escaped commune code, runs it through the shared okq helper and copies row columns into
 * controls. NapThua reads only the dossier row with the highest MSHoSo, while napMDSD reads up to
 * three purpose rows and shows or hides the extra purpose groups by row count. Both write the
 * shared strS field and read okq.oDataSet, so each call replaces the previous query and result.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Windows.Forms;
using LIS.Components;
using MdiTabControl;


namespace LIS
{
    public partial class FrmDangKy : System.Windows.Forms.Form
    {
        void NapThua(string tobando,string thuaso )
        {
            // The clearing runs before the query, so when no dossier matches, the fields keep
            // whatever XoaTTChung left in them.
            XoaTTChung();
            bool cap_gcn = false;
            bool cap_gcn_chung = false;

            LIS.CD_DangKy.cd_dangky a = new LIS.CD_DangKy.cd_dangky();
            long soTo = 0;
            long soThua = 0;
            // TryParse leaves 0 when parsing fails, so input such as "12a" queries sheet 0 instead
            // of throwing.
            long.TryParse(tobando, out soTo);
            long.TryParse(thuaso, out soThua);
            // The sheet and parcel values are longs, so only digits enter the SQL text. The
            // commune code is quoted with its apostrophes doubled, so a code O'Ha becomes 'O''Ha'.
            strS = "Select * From HoSo Where ToBanDo =" + soTo + " and ThuaSo = " + soThua;
            strS = strS + "  and MSXa = '" + (LIS.Components.GlobalDefining.strMaXa ?? string.Empty).Replace("'", "''") + "'  order by MSHoSo desc ";
            okq.ConnectDB(strS);

            // ConnectDB fills okq.oDataSet, and this check skips all field filling when no table
            // came back.
            if (okq.oDataSet.Tables.Count > 0)
            {

                DataTable dstable = okq.oDataSet.Tables[0];

                int num_rows = dstable.Rows.Count;

                if (num_rows > 0)
                {

                    // Because of "order by MSHoSo desc", row 0 has the largest MSHoSo, and any
                    // other dossiers for the parcel are ignored.
                    DataRow dr = dstable.Rows[0];

                    this.voTxtKhuvuc.Text = dr["KhuVuc"].ToString();
                    this.voTxtViTri.Text = dr["ViTri"].ToString();
                    this.voTxtPhamViThua.Text = dr["PhamVi"].ToString();

                    this.voSoBienNhan.Text = dr["SoBienNhan"].ToString();
                    this.voNgayBienNhan.Text = dr["NgayBienNhan"].ToString();
                    this.voSoVanBanThue.Text = dr["SoVanBanThue"].ToString();

                    this.voTxtLoaiDuong.Text = dr["LoaiDuong"].ToString();

                    if (dr["LoaiHoSo"].ToString() != string.Empty)
                    {
                        this.voTxtLoaiHoSo.Text = dr["LoaiHoSo"].ToString();
                        // The stored LoaiHoSo code is passed to a lookup, and only a non-empty
                        // result is applied as the combo's SelectedValue. An empty result leaves
                        // the combo's selection unchanged.
                        string loaihoso = a.LoaiHoSo(okq.oConnect, dr["LoaiHoSo"].ToString());
                        if (loaihoso != "")
                        {
                            this.voCBLoaiHoSo.SelectedValue = loaihoso;
                        }
                    }
                    else
                    {
                        this.voTxtLoaiHoSo.Text = string.Empty;
                        this.voCBLoaiHoSo.Text = string.Empty;
                    }


                }
                // Only the table is disposed here; okq still holds the data set.
                dstable.Dispose();
            }


        }
       private void napMDSD(string tobando, string thuaso)
        {
            XoaMDSD();
            bool cap_gcn = false;
            bool cap_gcn_chung = false;
            LIS.CD_DangKy.cd_dangky a = new LIS.CD_DangKy.cd_dangky();
            long soTo = 0;
            long soThua = 0;
            long.TryParse(tobando, out soTo);
            long.TryParse(thuaso, out soThua);
            // The query joins purposes with LoaiDat on the purpose code. It sorts by ThuTu
            // descending, then by MSMucDichSuDung, so the first row is the main entry shown in the
            // unsuffixed controls.
            strS = "Select * From MucDichSuDung a , LoaiDat b Where SoHieuToBanDo =" + soTo + " and SoThuTuThua = " + soThua;
            strS = strS + " and a.MucDichSuDung = b.MDSuDung  and MSXa = '" + (LIS.Components.GlobalDefining.strMaXa ?? string.Empty).Replace("'", "''") + "'  order by ThuTu desc , MSMucDichSuDung ";
            okq.ConnectDB(strS);

            if (okq.oDataSet.Tables.Count > 0)
            {

                DataTable dstable = okq.oDataSet.Tables[0];

                int num_rows = dstable.Rows.Count;

                if (num_rows > 0)
                {
                    DataRow dr = dstable.Rows[0];

                    this.voTxtMaMDSD.Text = dr["MSMucDichSuDung"].ToString();
                    this.voTxtMDSD.Text = dr["MucDichSuDung"].ToString();
                    this.voTxtMDSD_GCN.Text = dr["MucDichSuDungGCN"].ToString();
                    this.voTxtMDSD_QH.Text = dr["MucDichSuDungQuyHoach"].ToString();
                    this.voTxtMDSD_CT.Text = dr["MucDichSuDungChiTiet"].ToString();
                    this.voTxtHSD.Text = dr["HanSuDung"].ToString();
                    this.voTxNguonGoc.Text = dr["NguonGoc"].ToString();

                    cap_gcn = false;
                    // bool.TryParse accepts only "True" or "False" in any case. A database null,
                    // whose ToString is empty, or a value such as "1" leaves the box unchecked.
                    bool cap_gcn1 = bool.TryParse(dr["SuDungChung"].ToString(), out cap_gcn);
                    this.voSuDungChung.Checked = cap_gcn;
                    cap_gcn_chung = false;
                    bool cap_gcn2 = bool.TryParse(dr["MucDichChinh"].ToString(), out cap_gcn_chung);
                    this.voMucDichChinh.Checked = cap_gcn_chung;

                    this.voTxtDienTich1.Text = dr["DienTich"].ToString();
                    // This depends on voTxtMDSD having been set above, because the combo text is
                    // looked up from that purpose text.
                    this.voCBMDSD.Text = a.MucDichSuDung_KyHieu(okq.oConnect, voTxtMDSD.Text);
                    this.voCBNguonGoc.SelectedValue = voTxNguonGoc.Text.Trim() ;

                    // The second-purpose area starts hidden and is shown again only in the branch
                    // for more than one row.
                    lbl_thuamdsd.Visible = false;
                    voTxtDienTich1.Visible = false;


                    // With exactly one purpose, the shared-use checkbox is reset and shown, and
                    // the multi-purpose group and its main-purpose and certificate controls are
                    // hidden.
                    if (num_rows == 1)
                    {

                        vocbSudungchung.Checked = false;
                        vocbSudungchung.Visible = true;
                        lbl_sudungchung.Visible = true;
                        grBox_MucDichSuDung.Visible = false;
                        cbTSChinh.Visible = false;
                        lbl_chinh.Visible = false;
                        vocbCapGCN.Visible = false;
                        lbl_capGCN.Visible = false;                       
                       
                    }


                    // With two or more rows, row 1 fills the controls with suffix 1 and makes the
                    // purpose group and second area field visible.
                    if (num_rows > 1)
                    {
                        grBox_MucDichSuDung.Visible = true;
                        lbl_thuamdsd.Visible = true;
                        voTxtDienTich1.Visible = true;

                        DataRow dr1 = dstable.Rows[1];
                        this.voTxtMaMDSD1.Text = dr1["MSMucDichSuDung"].ToString();
                        this.voCBMDSD1.Text = dr1["MucDichSuDung"].ToString();
                        this.voTxtMDSD_GCN1.Text = dr1["MucDichSuDungGCN"].ToString();
                        this.voTxtMDSD_QH1.Text = dr1["MucDichSuDungQuyHoach"].ToString();
                        this.voTxtMDSD_CT1.Text = dr1["MucDichSuDungChiTiet"].ToString();
                        this.voTxtHSD1.Text = dr1["HanSuDung"].ToString();

                        cap_gcn = false;
                        bool cap_gcn3 = bool.TryParse(dr1["SuDungChung"].ToString(), out cap_gcn);
                        this.voSDChung1.Checked = cap_gcn;
                        cap_gcn_chung = false;
                        bool cap_gcn4 = bool.TryParse(dr1["MucDichChinh"].ToString(), out cap_gcn_chung);
                        this.vocbCapGCN1.Checked = cap_gcn_chung;

                        this.voTxtDienTich1_1.Text = dr1["DienTich"].ToString();
                        this.voCBNguonGoc1.Text = dr1["NguonGoc"].ToString();

                        // Only a third row is displayed; rows past index 2 are never read.
                        // HienTTMDSD3 runs before its controls are filled, while with exactly two
                        // rows XoaTTMDSD3 runs instead.
                        if (num_rows > 2 )
                        {
                            HienTTMDSD3();
                            dr1 = dstable.Rows[2];
                            this.voTxtMaMDSD2.Text = dr1["MSMucDichSuDung"].ToString();
                            this.voCBMDSD2.Text = dr1["MucDichSuDung"].ToString();
                            this.voTxtMDSD_GCN2.Text = dr1["MucDichSuDungGCN"].ToString();
                            this.voTxtMDSD_QH2.Text = dr1["MucDichSuDungQuyHoach"].ToString();
                            this.voTxtMDSD_CT2.Text = dr1["MucDichSuDungChiTiet"].ToString();
                            this.voTxtHSD2.Text = dr1["HanSuDung"].ToString();

                            cap_gcn = false;
                            bool cap_gcn5 = bool.TryParse(dr1["SuDungChung"].ToString(), out cap_gcn);
                            this.voSDChung2.Checked = cap_gcn;
                            cap_gcn_chung = false;
                            bool cap_gcn6 = bool.TryParse(dr1["MucDichChinh"].ToString(), out cap_gcn_chung);
                            this.vocbCapGCN.Checked = cap_gcn_chung;

                            this.voTxtDienTich1_2.Text = dr1["DienTich"].ToString();
                            this.voCBNguonGoc2.Text = dr1["NguonGoc"].ToString();
                        }
                        else
                        {
                            XoaTTMDSD3();
                        }
                    }
                }
                // The table is disposed whether or not any rows were found, but only when the data
                // set had a table.
                dstable.Dispose();
            }

        }
    }
}
