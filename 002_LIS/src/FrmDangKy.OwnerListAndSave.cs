/*
 * Lists land-use owners from CHUSD for the commune in GlobalDefining.strMaXa, optionally joined to
 * their ThuaDat parcels, and saves edits to the selected owner. The button handlers turn the
 * user's choices into SQL condition fragments and pass them to a FillListView overload. That
 * overload runs the query through oProcessDB.ConnectDB, fills lvChuSuDung, stores the chosen owner
 * code in the shared field sMaCSD and in txtMaChuSD, and calls DisplayData. saveButton_Click
 * relies on sMaCSD having been set this way, and on nLoaiChu to choose between the individual
 * update and the organisation update. When the registered box is cleared, it also resets the
 * DangKy and ThuaDat flags and reloads the list.
 */
using System;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        private void FillListView(int TaoMoi)
        {
            // Lists only owners that have at least one ThuaDat row in the same commune with
            // LoaiDon = 0. The join returns one row per parcel, so the group by collapses them to
            // one row per owner.
            sSQL = "Select a.Ma_CSD, Ho_CSD , Ten_CSD  From CHUSD a, ThuaDat b Where DN= -1  and a.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
            sSQL += " and a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
            sSQL += " and  LoaiDon  = 0 ";
            sSQL += " group by a.Ma_CSD, Ho_CSD , Ten_CSD ";
            // Every ORDER BY column is repeated in the GROUP BY, because a grouped query can only
            // sort on grouped or aggregated columns. Names sort by codetendc, then codeten through
            // codeten89, then Ho_CSD.
            sSQL += " ,codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 , Ho_CSD";
            sSQL += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";
            // ConnectDB does not return the rows; they are read back from
            // oProcessDB.oDataSet.Tables[0].
            oProcessDB.ConnectDB(sSQL);
            lvChuSuDung.Items.Clear();
            Functions fc = new Functions();
            fc.ShowlistView(lvChuSuDung, oProcessDB.oDataSet.Tables[0]);
            // The first item is selected by default. Its Text becomes sMaCSD, is mirrored in
            // txtMaChuSD, and is passed to DisplayData so the detail fields follow the list.
            if (lvChuSuDung.Items.Count > 0)
            {
                lvChuSuDung.Items[0].Selected = true;
                sMaCSD = lvChuSuDung.Items[lvChuSuDung.SelectedIndices[0]].Text;
                txtMaChuSD.Text = sMaCSD;
                DisplayData(sMaCSD);
            }
            else
            {
                MessageBox.Show("Không tìm thấy các thửa đất cấp mới này!", GlobalDefining.messCaption);
            }
        }

        private void FillListView(string strTo, string strSo, string IDCSD)
        {
            // strTo holds conditions on CHUSD columns and strSo holds conditions on parcel
            // columns. A non-empty strSo switches to the ThuaDat join, and strTo is then ignored.
            // Both fragments are appended straight after the WHERE conditions, so each must begin
            // with " and ".
            if (strSo == "")
            {
                sSQL = "Select Ma_CSD, Ho_CSD , Ten_CSD  From CHUSD Where DN= -1  and Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                if (strTo != "") sSQL += strTo;
                sSQL += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";
            }
            else
            {
                sSQL = "Select a.Ma_CSD, Ho_CSD , Ten_CSD  From CHUSD a, ThuaDat b Where DN= -1  and a.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                sSQL += " and a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
                sSQL += strSo;
                sSQL += " group by a.Ma_CSD, Ho_CSD , Ten_CSD ";
                sSQL += " ,codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 , Ho_CSD";
                sSQL += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";
            }

            oProcessDB.ConnectDB(sSQL);
            lvChuSuDung.Items.Clear();
            Functions fc = new Functions();
            fc.ShowlistView(lvChuSuDung, oProcessDB.oDataSet.Tables[0]);
            if (lvChuSuDung.Items.Count > 0)
            {
                // With an empty IDCSD the first row is taken. Otherwise IDCSD is selected in the
                // list and copied into sMaCSD directly, not read back from the list.
                if (IDCSD == string.Empty)
                {
                    lvChuSuDung.Items[0].Selected = true;
                    sMaCSD = lvChuSuDung.Items[lvChuSuDung.SelectedIndices[0]].Text;
                }
                else
                {
                    fc.SetValuelistView(lvChuSuDung, IDCSD);
                    sMaCSD = IDCSD;
                }

                txtMaChuSD.Text = sMaCSD;
                DisplayData(sMaCSD);
            }
            else
            {
                // No message appears when only strTo or nothing was given, so an empty letter or
                // hamlet filter just leaves the list blank.
                if (strSo != string.Empty)
                {
                    MessageBox.Show("Không tìm thấy chủ sử dụng thửa đất này!", GlobalDefining.messCaption);
                }
            }
        }


        private void FillListView(string strTo, string strSo, string IDCSD, string para3)
        {
            if (strSo == "")
            {
                sSQL = "Select Ma_CSD, Ho_CSD , Ten_CSD  From CHUSD Where DN = -1  and Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                if (strTo != "")
                {
                    sSQL += strTo;
                }
                else
                {
                    // para3 is applied only when strTo and strSo are both empty. "All" adds no
                    // filter, "ToChuc" excludes Ma_DTSD '1', and any other value must equal
                    // Ma_DTSD exactly.
                    if (para3 != "ToChuc")
                    {
                        if (para3 != "All") sSQL = sSQL + " and Ma_DTSD = '" + para3 + "'";
                    }
                    else
                    {
                        sSQL += " and Ma_DTSD <> '1' ";
                    }
                }
                sSQL += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";
            }
            else
            {
                sSQL = "Select a.Ma_CSD, Ho_CSD , Ten_CSD  From CHUSD a, ThuaDat b Where DN= -1  and a.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                sSQL += " and a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
                sSQL += strSo;
                sSQL += " group by a.Ma_CSD, Ho_CSD , Ten_CSD ";
                sSQL += " ,codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 , Ho_CSD";
                sSQL += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";
            }

            oProcessDB.ConnectDB(sSQL);
            lvChuSuDung.Items.Clear();
            Functions fc = new Functions();
            // Unlike the other overloads, this one fills the list only if ConnectDB produced at
            // least one table. Otherwise the list stays cleared and no message is shown.
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                fc.ShowlistView(lvChuSuDung, oProcessDB.oDataSet.Tables[0]);

                if (lvChuSuDung.Items.Count > 0)
                {
                    if (IDCSD == string.Empty)
                    {
                        lvChuSuDung.Items[0].Selected = true;

                        sMaCSD = lvChuSuDung.Items[lvChuSuDung.SelectedIndices[0]].Text;

                    }
                    else
                    {
                        fc.SetValuelistView(lvChuSuDung, IDCSD);
                        sMaCSD = IDCSD;
                    }

                    txtMaChuSD.Text = sMaCSD;

                    DisplayData(sMaCSD);

                }
                else
                {
                    if (strSo != string.Empty)
                    {
                        MessageBox.Show("Không tìm thấy chủ sử dụng thửa đất này!", GlobalDefining.messCaption);
                    }
                }
            }
        }

        /// <summary>
        /// Lists every owner of the commune with DN = -1, with no further filter, and preselects
        /// strChuSuDung when it is given. On an empty result, only the cleared list changes.
        /// </summary>
        public void loadDataPara(string strChuSuDung)
        {
            sSQL = "Select Ma_CSD, Ho_CSD , Ten_CSD  From CHUSD Where DN= -1  and Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
            sSQL += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8,codeten89 , Ho_CSD ";
            oProcessDB.ConnectDB(sSQL);
            lvChuSuDung.Items.Clear();
            Functions fc = new Functions();
            fc.ShowlistView(lvChuSuDung, oProcessDB.oDataSet.Tables[0]);

            if (lvChuSuDung.Items.Count > 0)
            {
                if (strChuSuDung == string.Empty)
                {
                    lvChuSuDung.Items[0].Selected = true;
                    sMaCSD = lvChuSuDung.Items[lvChuSuDung.SelectedIndices[0]].Text;
                }
                else
                {
                    fc.SetValuelistView(lvChuSuDung, strChuSuDung);
                    sMaCSD = strChuSuDung;
                }

                txtMaChuSD.Text = sMaCSD;

                DisplayData(sMaCSD);
            }
        }

        private void LoadData()
        {
            // Both personal ID-type boxes get the same eight codes in the same order.
            cboLoaiGiayTo1.Items.Add("CCCD");
            cboLoaiGiayTo1.Items.Add("CMND");
            cboLoaiGiayTo1.Items.Add("CMCAND");
            cboLoaiGiayTo1.Items.Add("CMSQQĐND");
            cboLoaiGiayTo1.Items.Add("GKS");
            cboLoaiGiayTo1.Items.Add("HC");
            cboLoaiGiayTo1.Items.Add("HK");
            cboLoaiGiayTo1.Items.Add("GTK");

            cboLoaiGiayTo2.Items.Add("CCCD");
            cboLoaiGiayTo2.Items.Add("CMND");
            cboLoaiGiayTo2.Items.Add("CMCAND");
            cboLoaiGiayTo2.Items.Add("CMSQQĐND");
            cboLoaiGiayTo2.Items.Add("GKS");
            cboLoaiGiayTo2.Items.Add("HC");
            cboLoaiGiayTo2.Items.Add("HK");
            cboLoaiGiayTo2.Items.Add("GTK");

            // The organisation document box starts with an empty entry so it can be left blank.
            cboLoaiGiayToTC.Items.Add("");
            cboLoaiGiayToTC.Items.Add("QĐTL");
            cboLoaiGiayToTC.Items.Add("GPKD");
            cboLoaiGiayToTC.Items.Add("GPĐT");
        }

        private void LoadDataLoaiDoiTuong()
        {
            cc868897c68935615ee7d1046b8a15905.Items.Add("CH");
            cc868897c68935615ee7d1046b8a15905.Items.Add("CS");
            cc868897c68935615ee7d1046b8a15905.Items.Add("CT");
        }

        private void LoadDataCapMoi()
        {
            // Add list item.
            ListItem item = new ListItem("0", "CÊp míi");
            ListItem item1 = new ListItem("1", "CÊp ®æi");
            ListItem item2 = new ListItem("2", "BiÕn ®éng");
            ListItem item3 = new ListItem("3", "CÊp míi BiÕn ®éng");

            cboLoaiDonDK.Items.Add(item);
            cboLoaiDonDK.Items.Add(item1);
            cboLoaiDonDK.Items.Add(item2);
            cboLoaiDonDK.Items.Add(item3);

            // DisplayMember makes the combo show each item's Name text, while the codes "0" to "3"
            // stay in ID.
            cboLoaiDonDK.ValueMember = "ID";
            cboLoaiDonDK.DisplayMember = "Name";
        }

        private void btnChuNhanSuDung_Click(object sender, EventArgs e)
        {
            // Any button wired to this handler is read through its caption. A one-character
            // caption such as "H" lists individual owners (Ma_DTSD '1') whose trimmed Ten_CSD
            // matches Like 'H%'. Any longer caption drops the letter filter and restricts only to
            // the hamlet in cboThon. An empty caption takes the letter path and matches every
            // name.
            ResetControls();
            Button btnTheloaiCSD = (Button)sender;

            strQuery = btnTheloaiCSD.Text;
            if (strQuery.Length > 1)
            {
                strQuery = "";
                // The literal must match cboThon's all-hamlets entry exactly, or that entry would
                // be used as a Dia_DanhO filter.
                if (cboThon.Text != "- Tất cả thôn(ấp, khu phố) -") strQuery = " and  Dia_DanhO = '" + EscapeSql(cboThon.Text) + "' ";
            }
            else
            {
                strQuery = "  and Trim(Ten_CSD) Like '" + EscapeSql(strQuery) + "%' and Ma_DTSD = '1' ";
            }

            // strSo is empty here, so only CHUSD is queried.
            FillListView(strQuery, "", "");
        }

        private void btnCapMoi_Click(object sender, EventArgs e)
        {
            FillListView(0);
        }

        private void btnChuNhanSuDungTC_Click(object sender, EventArgs e)
        {
            ResetControls();
            Button btnTheloaiCSD = (Button)sender;
            // The caption is trimmed and mapped to a Ma_DTSD code for the four-argument
            // FillListView. For example, "TKT" gives "2" and the query gains and Ma_DTSD = '2'.
            // "Tất cả chủ" gives "All", which adds no type filter. Any unlisted caption falls to
            // "ToChuc", which lists every owner whose Ma_DTSD is not '1'.
            strQuery = btnTheloaiCSD.Text.Trim();
            string s = "";
            string MaDoiTuong = strQuery;
            switch (MaDoiTuong)
            {
                case "Tất cả chủ":
                    s = "All";
                    break;
                case "TSN":
                    s = "4";
                    break;
                case "TCN":
                    s = "3";
                    break;
                case "TKT":
                    s = "2";
                    break;
                case "UBQ":
                    s = "10";
                    break;
                case "CDS":
                    s = "9";
                    break;
                case "TKH":
                    s = "5";
                    break;
                case "TKQ":
                    s = "12";
                    break;
                default:
                    s = "ToChuc";
                    break;
            }
            FillListView("", "", "", s);

        }

        private void btnTimChuNhanSuDung_Click(object sender, EventArgs e)
        {
            strQuery = "";

            string StrText = "";
            bool Check;
            // The search runs only if at least one of the seven boxes is non-blank after trimming.
            Check = txtTimHo.Text.Trim() == string.Empty && txtTimTen.Text.Trim() == string.Empty && txtTimToBD.Text.Trim() == string.Empty && txtTimThuaSo.Text.Trim() == string.Empty && txtTimThuaCu.Text.Trim() == string.Empty && txtTimToCu.Text.Trim() == string.Empty && txtTimSoPhatHanh.Text.Trim() == string.Empty;
            if (Check)
            {
                MessageBox.Show("Vui lòng nhập thông tin tìm kiếm!", GlobalDefining.messCaption);
            }
            else
            {

                ResetControls();


                // Name conditions go into strQuery, which holds CHUSD columns, and are prefix
                // matches.
                if (txtTimHo.Text.Trim() != string.Empty) strQuery = strQuery + " and  trim(Ho_CSD) Like '" + EscapeSql(txtTimHo.Text.Trim()) + "%' ";
                if (txtTimTen.Text.Trim() != string.Empty) strQuery = strQuery + " and  trim(Ten_CSD) Like '" + EscapeSql(txtTimTen.Text.Trim()) + "%' ";


                // Parcel conditions go into StrText. SH_BD and Ma_Thua are inserted through
                // SqlNumber without quotes. The old sheet and parcel numbers and the certificate
                // number are quoted, escaped and matched exactly.
                if (txtTimToBD.Text.Trim() != string.Empty) StrText = StrText + " and  SH_BD = " + SqlNumber(txtTimToBD.Text.Trim()) + " ";
                if (txtTimThuaSo.Text.Trim() != string.Empty) StrText = StrText + " and  Ma_Thua = " + SqlNumber(txtTimThuaSo.Text.Trim()) + " ";
                if (txtTimToCu.Text.Trim() != string.Empty) StrText = StrText + " and  ToCu = '" + EscapeSql(txtTimToCu.Text.Trim()) + "' ";
                if (txtTimThuaCu.Text.Trim() != string.Empty) StrText = StrText + " and  ThuaCu = '" + EscapeSql(txtTimThuaCu.Text.Trim()) + "' ";

                if (txtTimSoPhatHanh.Text.Trim() != string.Empty) StrText = StrText + " and  SoPhatHanhGCN = '" + EscapeSql(txtTimSoPhatHanh.Text.Trim()) + "'  ";
                // Example: with only Ho "Le" filled, StrText is empty and only CHUSD is searched.
                // Adding To BD "5" makes StrText non-empty, so the ThuaDat join is used and the Ho
                // condition in strQuery is ignored.
                FillListView(strQuery, StrText, "");
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            bool bln = true;
            // Validation: an individual (nLoaiChu 1) needs a surname or a given name, and anything
            // else needs an organisation name. On failure, nothing is written.
            if (nLoaiChu == 1)
            {
                if (txtHoCSD.Text.Trim() == "" && txtTenChuSD.Text.Trim() == "")
                {
                    bln = false;
                    MessageBox.Show("Vui long nhap ho va ten chu su dung.");
                }
            }
            else
            {
                if (txtTenToChuc.Text.Trim() == "")
                {
                    bln = false;
                    MessageBox.Show("Vui long nhap ten to chuc.");
                }
            }
            if (bln == false)
            {
                return;
            }
            // An empty sMaCSD means no owner has been loaded through FillListView or loadDataPara.
            if (sMaCSD != string.Empty)
            {
                if (nLoaiChu == 1)
                {
                    // DString builds the individual update and strUpdateTenTC the organisation
                    // update. The DoSQL result decides between the follow-up steps and the retry
                    // message.
                    bln = oProcessDB.DoSQL(DString());
                    if (bln)
                    {
                        // While the registered box stays ticked, only the header name is
                        // refreshed: surname plus a space plus given name. It is replaced by
                        // txtTenToChuc when the type code is not "1" and that name is non-empty.
                        // strMaDTSD takes the current type code.
                        if (chkDaDangKy.Checked)
                        {
                            MessageBox.Show("Da cap nhat thong tin Chu su dung nay!", GlobalDefining.messCaption);
                            txtHoTenCSD.Text = txtHoCSD.Text + " " + txtTenChuSD.Text;

                            if (txtMaDTSD.Text.Trim() != "1")
                            {
                                if (txtTenToChuc.Text != string.Empty)
                                {
                                    txtHoTenCSD.Text = txtTenToChuc.Text;
                                }
                            }
                            strMaDTSD = txtMaDTSD.Text.Trim();
                        }
                        else
                        {
                            // Clearing the box marks this owner unregistered in DangKy and in all
                            // of its ThuaDat rows for the commune. It then reloads the unfiltered
                            // list, which selects the first owner and so changes sMaCSD.
                            UpdateDangKy(false, sMaCSD);
                            UpdateDataThuaDat(false, sMaCSD);
                            MessageBox.Show("Da cap nhat thong tin Chu su dung nay va chuyen sang Chua Dang ky!", GlobalDefining.messCaption);
                            FillListView("", "", "");
                        }
                    }
                    else {
                        MessageBox.Show("Chua cap nhat duoc, vui long lam lai !", GlobalDefining.messCaption);
                    }
                }
                else
                {
                    bln = oProcessDB.DoSQL(strUpdateTenTC());
                    if (bln)
                    {
                        if (chkDaDangKyTC.Checked)
                        {
                            MessageBox.Show("Da cap nhat thong tin To chuc nay!", GlobalDefining.messCaption);
                            // This is the same name refresh as the individual branch, but it is
                            // gated on chkDaDangKyTC.
                            txtHoTenCSD.Text = txtHoCSD.Text + " " + txtTenChuSD.Text;
                            if (txtMaDTSD.Text.Trim() != "1")
                            {
                                if (txtTenToChuc.Text != string.Empty)
                                {
                                    txtHoTenCSD.Text = txtTenToChuc.Text;
                                }
                            }
                            strMaDTSD = txtMaDTSD.Text.Trim();
                        }
                        else
                        {
                            // Same unregister-and-reload sequence as the individual branch, so the
                            // saved organisation may no longer be the selected owner.
                            UpdateDangKy(false, sMaCSD);
                            UpdateDataThuaDat(false, sMaCSD);
                            MessageBox.Show("Da cap nhat thong tin To chuc nay va chuyen sang Chua Dang ky!", GlobalDefining.messCaption);
                            FillListView("", "", "");
                        }
                    }
                    else {
                        MessageBox.Show("Chua cap nhat duoc, vui long lam lai !", GlobalDefining.messCaption);
                    }
                }


            }
            else
            {
                MessageBox.Show("Ban vui long chon Chu su dung can cap nhat ?", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void UpdateDangKy(bool value, string id_CSD)
        {
            // value.ToString() writes True or False unquoted into the statement, so the DangKy
            // column must accept those words as boolean literals. Every DangKy row of the owner in
            // this commune is changed.
            strQuery = "Update DangKy set DangKy = " + value.ToString() + " Where MSChu = '" + EscapeSql(id_CSD) + "' and MSXa = '" + GlobalDefining.strMaXa + "'";
            bool processbool = oProcessDB.DoSQL(strQuery);
        }

        private void UpdateDataThuaDat(bool value, string id_CSD)
        {
            // Sets DaDangKy on every parcel of the owner in this commune, using the same True or
            // False text.
            strQuery = "Update ThuaDat set DaDangKy = " + value.ToString() + " Where Ma_CSD = '" + EscapeSql(id_CSD) + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            oProcessDB.DoSQL(strQuery);
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the text stays inside a quoted SQL literal, for example
            // O'Neil becomes O''Neil. A null value yields an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
