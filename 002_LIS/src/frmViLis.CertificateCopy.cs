/*
 * Rebuilds land-certificate records in a SQL Server database for a single commune, using parcel,
 * owner and registration tables. btnSaveAs_Click opens the shared sma_SqlConnection, resolves the
 * commune id into the shared field strMaXa and calls delete_TableOfCn; if any of these steps
 * throws, it calls get_BackupSQLite and shows a connection error instead. CopyData first deletes
 * the commune's certificate rows and their dependents. It then reads each source parcel in map
 * order and runs text INSERT statements through Cn. For each parcel it may add a serial-number row
 * and an entry-number row before the certificate row, so those rows already exist when their ids
 * are looked up. strMaXa must be set before CopyData runs, and the shared strSql, oData and
 * progressBar_Status fields carry state between the steps.
 */
namespace LIS
{
  using System;
  using System.Data;
  using System.Data.SqlClient;
  using System.Windows.Forms;


  using LIS.Components;
  using LIS.Properties;

  public partial class frmViLis : Form
  {
        /// <summary>
        /// Opens the connection and fixes strMaXa before delete_TableOfCn runs. The success message
        /// and the Close call sit inside the try, so an exception at any step skips both and goes
        /// to get_BackupSQLite and the error message.
        /// </summary>
        void btnSaveAs_Click(object sender, EventArgs e)
        {

            // The bar is shown for the whole run and hidden at the end in either outcome, because
            // the catch swallows every exception.
            progressBar_Status.Visible = true;
            strConn = ConnectString();
            try
            {
                sma_SqlConnection = new SqlConnection(strConn);
                sma_SqlConnection.Open();
                // A commune code typed in cboCommuneCode wins. An empty box falls back to the
                // global default code, and GetCommuneId turns either one into the id that later
                // SQL splices in without quotes.
                if (cboCommuneCode.Text != "")
                {
                    strMaXa = GetCommuneId(cboCommuneCode.Text);
                }
                else
                {
                    strMaXa = GetCommuneId(LIS.Components.GlobalDefining.strMaXa);
                }
                delete_TableOfCn();
                MessageBox.Show("Da cập nhật xong du lieu Nguon goc, Thoi han sang ViLis 2.0. \n Cam on ban da su dung phan mem MELLAZA. "
                        , LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                 sma_SqlConnection.Close();             

            }
            catch
            {
                get_BackupSQLite();
                MessageBox.Show("Không kết nối được cơ sở dữ liệu, vui lòng kiểm tra lại", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            progressBar_Status.Visible = false;

        }





        /// <summary>
        /// Two commune keys are used. The deletes and the XaID values use the id in strMaXa, while
        /// the source query filters THUADAT by the code in GlobalDefining.strMaXa, so both must
        /// name the same commune for the result to be consistent.
        /// </summary>
        private void CopyData()
        {

            long lngSoToTrinh = 0;
            Double dbl = 0; Double dBlDienTichCu = 0;
            strSql = "";
            // Xoa du lieu trong bang cu 
            strSql = " delete from SoHieuGiayChungNhan Where SoHieuGiayChungNhanID  in ";
            // This first serial-number delete runs while the commune's GiayChungNhan rows still
            // exist, so its subquery can still find their SoHieuGiayChungNhanID values.
            strSql = strSql + " (select Distinct SoHieuGiayChungNhanID from GiayChungNhan Where XaID = " + strMaXa + " ) ";
            Cn(strSql);

            // Tables keyed by GiayChungNhanID are cleared before GiayChungNhan itself. Each
            // subquery looks up the commune's certificate ids, and it would match nothing once
            // those rows were gone.
            strSql = " delete from NguoiPhapLy Where GiayChungNhanID  in  ";
            strSql = strSql + " (select Distinct GiayChungNhanID from GiayChungNhan Where XaID = " + strMaXa + " ) ";
            Cn(strSql);

            strSql = " delete from NguoiPhapLy Where GiayChungNhanID in ";
            strSql = strSql + " (select Distinct GiayChungNhanID from GiayChungNhan Where XaID = " + strMaXa + " ) ";
            Cn(strSql);

            strSql = " delete from GhiChuGiayChungNhan Where GiayChungNhanID in ";
            strSql = strSql + " (select Distinct GiayChungNhanID from GiayChungNhan Where XaID = " + strMaXa + " ) ";
            Cn(strSql);


            strSql = " delete from DangKyThua Where GiayChungNhanID in ";
            strSql = strSql + " (select Distinct GiayChungNhanID from GiayChungNhan Where XaID = " + strMaXa + " ) ";
            Cn(strSql);



            strSql = " delete from DaMucDichSuDungPhapLy Where GiayChungNhanID in ";
            strSql = strSql + " (select Distinct GiayChungNhanID from GiayChungNhan Where XaID = " + strMaXa + " ) ";
            Cn(strSql);


            strSql = " delete from GiayChungNhan Where XaID = " + strMaXa;
            Cn(strSql);
            strSql = " delete from  SoVaoSoGiayChungNhan Where XaID = " + strMaXa;
            Cn(strSql);
            strSql = " delete from SoHieuGiayChungNhan Where SoHieuGiayChungNhanID  in ";
            strSql = strSql + " (select Distinct SoHieuGiayChungNhanID from GiayChungNhan Where XaID = " + strMaXa + " ) ";
            Cn(strSql);

            // Inner joins keep only parcels that have both an owner in CHUSD (by Ma_CSD) and a
            // registration in DangKy (by map sheet, parcel number and commune code). Ordering by
            // sheet, then parcel, makes the inserts follow map order.
            strSql = " select a.*, b.DongChuSuDung, b.DN, b.Ma_DTSD, c.DonDangKy from THUADAT a, CHUSD b, DangKy c  Where a.Ma_CSD = b.Ma_CSD ";


            strSql += " and a.SH_BD = c.SoHieuToBanDo and a.Ma_Thua = c.SoThuTuThua and a.Ma_Xa = c.MSXa ";
            strSql = strSql + " and a.Ma_Xa ='" + LIS.Components.GlobalDefining.strMaXa + "'";

            strSql += " order by  SH_BD, Ma_Thua";

            // The rows are read from oData.oDataSet. When no table comes back, nothing is inserted
            // after the deletes above.
            oData.ConnectDB(strSql);
            if (oData.oDataSet.Tables.Count > 0)
            {
                oDataTable = oData.oDataSet.Tables[0];
                lngSoToTrinh = 0;
                foreach (DataRow dr in oDataTable.Rows)
                {
                    // These locals are declared inside the loop, so no value from the previous
                    // parcel carries over.
                    string strSoHieuGCN = "";
                    string strSoHieuGCNCu = "";
                    string strSoVaoSo = "";
                    string strSoVaoSoCN = "";
                    string strNgayCap = "";
                    string strNgayCapCu = "";
                    string strMaVach = "";
                    string strMaVachCu = "";
                    long lngMaVach = 0; int lngSoVaoSoCN = 0; int lngSoVaoSo = 0;
                    // An empty serial or "0" counts as none. A trimmed serial longer than 20
                    // characters keeps only its first 19, while one of exactly 20 is kept whole;
                    // for example, a 22-character serial becomes 19 characters.
                    if (dr["SoPhatHanhGCN"].ToString().Trim() != "0" && dr["SoPhatHanhGCN"].ToString().Trim() != "")
                    {
                        if (dr["SoPhatHanhGCN"].ToString().Trim().Length > 20)
                        {
                            strSoHieuGCN = dr["SoPhatHanhGCN"].ToString().Trim().Substring(0, 19);
                        }
                        else
                        {
                            strSoHieuGCN = dr["SoPhatHanhGCN"].ToString().Trim();
                        }

                    }
                    // Quotes are doubled because the serial is later placed inside N'...'
                    // literals; the doubling happens after truncation, so the text can grow again.
                    strSoHieuGCN = strSoHieuGCN.Replace("'", "''");
                    // This test compares untrimmed text, so a value such as " 0" passes here and
                    // becomes "0" only after Trim.
                    if (dr["SoPhatHanhCu"].ToString() != "0" && dr["SoPhatHanhCu"].ToString() != "")
                    {
                        if (dr["SoPhatHanhCu"].ToString().Trim().Length > 20)
                        {
                            strSoHieuGCNCu = dr["SoPhatHanhCu"].ToString().Trim().Substring(0, 19);
                        }
                        else
                        {
                            strSoHieuGCNCu = dr["SoPhatHanhCu"].ToString().Trim();
                        }
                    }

                    strSoHieuGCNCu = strSoHieuGCNCu.Replace("'", "''");

                    // chkBasedAtRegister picks the date source for the issue date:
                    // NgayVaoSoDiaChinh when checked, NgayCapGCN otherwise. An empty source leaves
                    // the date empty, and it is later written as null.
                    if (chkBasedAtRegister.Checked)
                    {
                        if (dr["NgayVaoSoDiaChinh"].ToString().Trim() != "")
                        {
                            strNgayCap = convertDateTime(dr["NgayVaoSoDiaChinh"].ToString().Replace("'", "''"));
                        }
                        else
                            strNgayCap = "";
                    }
                    else
                    {
                        if (dr["NgayCapGCN"].ToString().Trim() != "")
                        {
                            strNgayCap = convertDateTime(dr["NgayCapGCN"].ToString().Replace("'", "''"));
                        }
                        else
                            strNgayCap = "";
                    }
                    if (dr["NgayCapCu"].ToString().Trim() != "")
                    {
                        strNgayCapCu = convertDateTime(dr["NgayCapCu"].ToString().Replace("'", "''"));

                    }
                    // A numeric entry number is kept as the raw column text; any other text goes
                    // through getNumberAsString. Empty or "0" becomes "0", which parses to 0, and
                    // the later checks read 0 as no entry number.
                    if (dr["SoGCN"].ToString().Trim() != "" && dr["SoGCN"].ToString().Trim() != "0")
                    {
                        if (IsNumeric(dr["SoGCN"].ToString().Trim()))
                        {
                            strSoVaoSoCN = dr["SoGCN"].ToString();
                        }
                        else
                        {
                            strSoVaoSoCN = getNumberAsString(dr["SoGCN"].ToString().Trim()).ToString();

                        }
                    }
                    else
                        strSoVaoSoCN = "0";
                    // Same rule for the old entry number, except the empty and "0" tests here are
                    // made on untrimmed text.
                    if (dr["SoVaoSoGCNCu"].ToString() != "" && dr["SoVaoSoGCNCu"].ToString() != "0")
                    {
                        if (IsNumeric(dr["SoVaoSoGCNCu"].ToString().Trim()))
                        {
                            strSoVaoSo = dr["SoVaoSoGCNCu"].ToString();
                        }
                        else
                            strSoVaoSo = getNumberAsString(dr["SoVaoSoGCNCu"].ToString().Trim()).ToString();
                    }
                    else
                        strSoVaoSo = "0";
                    if (dr["MaVach"].ToString() != "")
                        strMaVach = dr["MaVach"].ToString();
                    if (dr["MaVachCu"].ToString() != "")
                        strMaVachCu = dr["MaVachCu"].ToString();
                    if (strSoHieuGCN == "0")
                        strSoHieuGCN = "";
                    // This catches an old serial such as " 0", which passed the untrimmed test
                    // above and was trimmed to "0", and resets it to empty.
                    if (strSoHieuGCNCu == "0")
                        strSoHieuGCNCu = "";
                    // For any province code other than "72", a parcel without a current serial
                    // takes over its old certificate. The old serial, entry number, date and
                    // barcode become the current ones and the old fields are cleared. For example,
                    // an empty new serial with an old one of "AB 123" is written as SoPhatHanh AB
                    // 123, with a null old entry number.
                    if (LIS.Components.GlobalDefining.strMaTinh != "72")
                    {
                        if (strSoHieuGCN == "")
                        {
                            strSoHieuGCN = strSoHieuGCNCu;
                            strSoVaoSoCN = strSoVaoSo;
                            strNgayCap = strNgayCapCu;
                            strMaVach = strMaVachCu;

                            strSoHieuGCNCu = "";
                            strSoVaoSo = "";
                            strNgayCapCu = "";
                            strMaVachCu = "";

                        }
                    }

                    // Each TryParse leaves 0 on failure, and 0 is what the later checks treat as
                    // absent.
                    long.TryParse(strMaVach, out lngMaVach);
                    int.TryParse(strSoVaoSoCN, out lngSoVaoSoCN);
                    int.TryParse(strSoVaoSo, out lngSoVaoSo);

                    Double DblDienTichPhapLy = 0;
                    bool res4 = Double.TryParse(dr["DienTichPhapLy"].ToString(), out DblDienTichPhapLy);
                    bool res5 = Double.TryParse(dr["DIEN_TICH"].ToString(), out dbl);
                    // Areas are rounded to one decimal, for example 125.46 to 125.5. An empty
                    // DienTichCu gives 0.
                    dbl = Math.Round(dbl, 1);
                    if (dr["DienTichCu"].ToString() != "")
                    {
                        bool res6 = Double.TryParse(dr["DienTichCu"].ToString(), out dBlDienTichCu);
                        dBlDienTichCu = Math.Round(dBlDienTichCu, 1);
                    }
                    else
                        dBlDienTichCu = 0;
                    // A serial that IsSoHieu does not report is registered as used, with the entry
                    // number in oid (null when the number is 0). This happens before getSoHieuId
                    // is called for the same serial further down.
                    if (strSoHieuGCN != "")
                    {
                        if (!IsSoHieu(strSoHieuGCN))
                        {
                            strSql = "Insert into SoHieuGiayChungNhan(DaSuDung,SoHieuGiayChungNhan, oid, TrangThai) Values(";
                            strSql += " 1, ";
                            strSql = strSql + "N'" + strSoHieuGCN + "', ";
                            if (lngSoVaoSoCN != 0)
                            {
                                strSql += lngSoVaoSoCN + " , ";
                            }
                            else
                                strSql += "  null, ";
                            strSql += " 1)";
                            bool res7 = Cn(strSql);
                        }
                    }
                    // IsSoVaoSo receives the entry number as text, while the insert writes the
                    // parsed integer. DonViCap comes from getLoaiCapGCN, using the place of issue
                    // and the land-use subject code.
                    if (lngSoVaoSoCN != 0)
                    {
                        if (!IsSoVaoSo(strSoVaoSoCN))
                        {
                            strSql = "Insert into SoVaoSoGiayChungNhan(DonViCap,SoVaoSo,DaSuDung, XaID, TrangThai) Values(";
                            strSql = strSql + " " + getLoaiCapGCN(dr["NoiCapGCN"].ToString(), dr["Ma_DTSD"].ToString().Trim());
                            strSql += " , " + lngSoVaoSoCN;
                            strSql = strSql + " , 1, " + strMaXa + ", ";
                            strSql += " 1)";
                            bool res8 = Cn(strSql);
                        }
                    }

                    string strUyQuyenKy = dr["UyQuyenKy"].ToString().Trim();
                    if (strUyQuyenKy == "")
                        strUyQuyenKy = "True";
                    bool UyQuyen = true;
                    bool res10 = bool.TryParse(dr["UyQuyenKy"].ToString(), out UyQuyen);

              
               


                    // The ALTER runs once per row. Any exception it raises is swallowed, so later
                    // rows carry on even once the column exists.
                    strSql = "ALTER TABLE GiayChungNhan ADD SoToTrinh INT NULL ";
                    try
                    {
                        bool res12 = Cn(strSql);
                    }
                    catch { }
                    // A certificate whose serial CheckGCNCoSHGCN reports is skipped. A parcel
                    // without a serial never goes through that check, so it always gets a new row.
                    bool GCNCoSHGCN = false;
                    if (strSoHieuGCN != "" && strSoHieuGCN != null)
                    {
                        GCNCoSHGCN = CheckGCNCoSHGCN(strSoHieuGCN);
                    }
                    if (GCNCoSHGCN == false)
                    {
                        // Values are matched to columns by position only: there are 35 columns,
                        // and the branches below append 35 values. By position, GetOid fills
                        // DonViChinhSua. The map sheet and parcel numbers fill FontIndex and oid
                        // unquoted, and nguoiThamDinhId and soToTrinh quoted. The constant 5 fills
                        // HinhThucSoHuu, and getDonViCap fills CoQuanCap while getCoQuanCap fills
                        // DonViCap.
                        string strSqlGCN = "Insert into GiayChungNhan(LoaiGiayChungNhanID,DaCongNhanPhapLy, SoPhatHanh, NgayVaoSo, CanCuPhapLy, SoVaoSo, SoVaoSoMax, SoHoSoGoc,soHoSoGocGoiY, ";
                        strSqlGCN += " ThoiHan, NgayHetHan, SovaoSoCu,SoHoSoGocCu, NgayVaoSoCu,SoHieuGiayChungNhan,GhiChuTrang2,  MaVach, CoInMaVach, ";
                        strSqlGCN += " XaID,DonViChinhSua, SoHieuGiayChungNhanID,SoVaoSoGiayChungNhanID,";
                        strSqlGCN += " FontIndex,oid,  SoMaVachGoiY, HinhThucSoHuu, CoQuanCap, DonViCap, thamDinhHoSoCapTinh, TenNguoiKy, UyQuyenKy, KyThay, nguoiThamDinhId, soToTrinh, TinhTrangGiayChungNhan )";
                        strSqlGCN = strSqlGCN + " Values( ";
                        // Certificate type codes 8, 9 and 10 are written as 6, an empty code as
                        // 11, and any other code is copied unquoted; for example, "9" becomes 6.
                        if (dr["MSLoaiGCN"].ToString() != "")
                        {
                            if (dr["MSLoaiGCN"].ToString() != "8" && dr["MSLoaiGCN"].ToString() != "9" && dr["MSLoaiGCN"].ToString() != "10")
                            {
                                strSqlGCN = strSqlGCN + dr["MSLoaiGCN"].ToString();
                            }
                            else
                            {
                                strSqlGCN += " 6 ";

                            }
                        }
                        else
                            strSqlGCN += " 11 ";

                        // For every province except "68", the legal-recognition flag comes from
                        // DuDieuKienCapGiay. Convert.ToBoolean throws FormatException on empty or
                        // non-boolean text, and that exception propagates out of CopyData. For
                        // "68", the flag is 1 when either serial is present.
                        if (LIS.Components.GlobalDefining.strMaTinh != "68")
                        {
                            if (System.Convert.ToBoolean(dr["DuDieuKienCapGiay"].ToString()) == true)
                            {
                                strSqlGCN += " , 1 ";
                            }
                            else
                            {
                                strSqlGCN += " , 0 ";
                            }
                        }
                        else
                        {
                            if (strSoHieuGCN != string.Empty || strSoHieuGCNCu != string.Empty)
                            {
                                strSqlGCN += " , 1 ";
                            }
                            else
                            {
                                strSqlGCN += " , 0 ";
                            }
                        }
                      

                        if (strSoHieuGCN != "0" && strSoHieuGCN != "" )
                        {
                            strSqlGCN = strSqlGCN + " ,N'" + strSoHieuGCN + "'";
                        }
                        else
                            strSqlGCN += " , null ";

                        if (strNgayCap != "")
                        {
                            strSqlGCN = strSqlGCN + ", '" + strNgayCap + "' ";
                        }
                        else
                            strSqlGCN += ", null ";

                        // The legal basis text has its quotes doubled but is not shortened.
                        if (dr["CanCuPhapLy"].ToString() != "")
                        {
                            strSqlGCN = strSqlGCN + " ,N'" + dr["CanCuPhapLy"].ToString().Replace("'", "''") + "'";
                        }
                        else
                            strSqlGCN += ",null";
                        // SoVaoSo and SoVaoSoMax both receive the parsed number. Text that passes
                        // this test but does not parse writes 0 to both.
                        if (strSoVaoSoCN != "" && strSoVaoSoCN != "0" )
                        {
                            strSqlGCN = strSqlGCN + ", " + lngSoVaoSoCN + ", " + lngSoVaoSoCN;
                        }
                        else
                            strSqlGCN += ", 0, 0 ";
                        // Without an original file number, the barcode passed through toMaVach
                        // fills both the text column and the unquoted numeric column. With a file
                        // number, its text is written (cut to 48 characters when 50 or longer) and
                        // the numeric column gets its long parse; for example, "HS-12" gives
                        // N'HS-12' and 0.
                        if (dr["SoHoSoGoc"].ToString() == "")
                        {
                            if (dr["MaVach"].ToString() != "")
                            {
                                strSqlGCN = strSqlGCN + " ,N'" + toMaVach(strMaVach) + "' ," + toMaVach(strMaVach) + " ";

                            }
                            else
                            {
                                strSqlGCN += ",null, null ";
                            }
                        }
                        else
                        {
                            long lngSoHoSoGoc = 0;
                            bool res9 = long.TryParse(dr["SoHoSoGoc"].ToString().Trim(), out lngSoHoSoGoc);
                            if (dr["SoHoSoGoc"].ToString().Length < 50)
                            {
                                strSqlGCN = strSqlGCN + " ,N'" + dr["SoHoSoGoc"].ToString().Replace("'", "''") + "' ," + lngSoHoSoGoc + " ";
                            }
                            else
                                strSqlGCN = strSqlGCN + " ,N'" + dr["SoHoSoGoc"].ToString().Substring(0, 48).Replace("'", "''") + "' ," + lngSoHoSoGoc + " ";
                        }
                        // The term text is trimmed, and 120 characters or more are cut to 118.
                        if (dr["HanSuDung"].ToString().Trim() != "")
                        {
                            if (dr["HanSuDung"].ToString().Trim().Length < 120)
                            {
                                strSqlGCN = strSqlGCN + ", N'" + dr["HanSuDung"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                strSqlGCN = strSqlGCN + ", N'" + dr["HanSuDung"].ToString().Trim().Substring(0, 118).Replace("'", "''") + "'";
                            }
                        }
                        else
                        {
                            strSqlGCN += ", null";
                        }

                        // An expiry date is written only when the term contains "/", as in
                        // "31/12/2050". A term without a slash gives null.
                        if (dr["HanSuDung"].ToString() != "")
                        {

                            if (dr["HanSuDung"].ToString().Contains("/"))
                            {
                                strSqlGCN = strSqlGCN + ", '" + convertDateTime(dr["HanSuDung"].ToString().Replace("'", "''")) + "'";
                            }
                            else
                            {
                                strSqlGCN = strSqlGCN + ", null ";
                            }
                        }
                        else
                            strSqlGCN += ", null";

                        // The old entry number goes in as a plain literal, cut to 48 characters
                        // when 50 or longer. After a takeover above it is "", which gives null.
                        // The next value, the old original file number, is always null.
                        if (strSoVaoSo != "" && strSoVaoSo != "0" )
                        {
                            if (strSoVaoSo.Length < 50)
                            {
                                strSqlGCN = strSqlGCN + " ,'" + strSoVaoSo + "'";
                            }
                            else
                                strSqlGCN = strSqlGCN + " ,'" + strSoVaoSo.Substring(0, 48) + "'";
                        }
                        else
                        {
                            strSqlGCN += ",null ";
                        }
                        strSqlGCN += ",null ";
                        if (strNgayCapCu != "")
                        {
                            strSqlGCN = strSqlGCN + " ,'" + strNgayCapCu + "' ";
                        }
                        else
                        {
                            strSqlGCN += " ,null ";
                        }




                        // The serial is written a second time here, into the SoHieuGiayChungNhan
                        // text column.
                        if (strSoHieuGCN != "0" && strSoHieuGCN != "")
                        {
                            strSqlGCN = strSqlGCN + " ,N'" + strSoHieuGCN + "'";
                        }
                        else
                            strSqlGCN += " , null ";



                        if (dr["GhiChu"].ToString() != "")
                        {
                            strSqlGCN = strSqlGCN + ", N'" + dr["GhiChu"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSqlGCN += ", null";
                        }


                        // A barcode longer than 30 characters keeps its last 30; for example, a
                        // 35-character code drops its first five. The print flag after it is 1
                        // with a barcode and 0 without one.
                        if (strMaVach != "")
                        {
                            if (strMaVach.ToString().Length > 30)
                            {
                                strSqlGCN = strSqlGCN + " ,'" + strMaVach.ToString().Substring(strMaVach.ToString().Length - 30).Replace("'", "''") + "', 1 ";
                            }
                            else
                            {
                                strSqlGCN = strSqlGCN + " ,'" + strMaVach.ToString().Replace("'", "''") + "', 1 ";
                            }
                        }
                        else
                        {
                            strSqlGCN += ",null, 0 ";
                        }
                        strSqlGCN = strSqlGCN + "," + strMaXa + ", " + GetOid();
                        string SoHieuID = "";
                        // getSoHieuId is called even for an empty serial. A result of "" or "0" is
                        // written as null.
                        SoHieuID = getSoHieuId(strSoHieuGCN);
                        if (SoHieuID != "" && SoHieuID != "0")
                        {
                            strSqlGCN = strSqlGCN + ", " + SoHieuID;
                        }
                        else
                            strSqlGCN += ", null ";
                        // From here on, strSoVaoSoCN holds the id returned by getSoVaoSoId, not
                        // the entry number.
                        strSoVaoSoCN = getSoVaoSoId(strSoVaoSoCN);
                        if (strSoVaoSoCN != "" && strSoVaoSoCN != "0")
                        {
                            strSqlGCN = strSqlGCN + ", " + strSoVaoSoCN;
                        }
                        else
                            strSqlGCN += ", null ";

                        strSqlGCN = strSqlGCN + ", " + dr["SH_BD"].ToString() + ", " + dr["Ma_Thua"].ToString();
                        if (strMaVach != "")
                        {
                            strSqlGCN = strSqlGCN + " ,'" + formatMaVach(strMaVach) + "' ";
                        }
                        else
                        {
                            strSqlGCN += ", null ";
                        }
                        strSqlGCN += " , 5 ";

                        strSqlGCN = strSqlGCN + " , N'" + getDonViCap(dr["NoiCapGCN"].ToString(), dr["Ma_DTSD"].ToString().Trim()) + "'";
                        strSqlGCN = strSqlGCN + " , " + getCoQuanCap(dr["NoiCapGCN"].ToString(), dr["Ma_DTSD"].ToString().Trim());
                        // The value in this position is 1 unless the trimmed place of issue is
                        // "CH", in which case it is 0.
                        if (dr["NoiCapGCN"].ToString().Trim() != "CH")
                        {
                            strSqlGCN += " , 1 ";
                        }
                        else
                        {
                            strSqlGCN += " , 0 ";
                        }

                        if (dr["NguoiKyGCN"].ToString() != "")
                        {
                            strSqlGCN = strSqlGCN + ", N'" + dr["NguoiKyGCN"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSqlGCN += ", null";
                        }
                        // UyQuyenKy and KyThay are always written as 1.
                        strSqlGCN += " , 1, 1 ";
                        strSqlGCN = strSqlGCN + ", '" + dr["SH_BD"].ToString() + "','";
                        strSqlGCN = strSqlGCN + dr["Ma_Thua"].ToString() + "'";

                        strSqlGCN += " , 1 )";


                        // The flag returned by Cn is not checked, so the loop moves on to the next
                        // parcel whatever Cn reports.
                        bool res11 = Cn(strSqlGCN);


                    }
                    // iTotalRecordOfPage is not zeroed at the start of this method, so a count
                    // left from an earlier run carries over. The bar is reset once the count
                    // passes 1000 rows, so it does not run past its maximum.
                    iTotalRecordOfPage++;
                    if (iTotalRecordOfPage > 1000)
                    {
                        iTotalRecordOfPage = 0;
                        progressBar_Status.Value = 0;
                    }
                    progressBar_Status.PerformStep();

                }
            }
        }


    }
}
