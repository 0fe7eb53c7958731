/*
 * Transfers land-parcel data from the local database, reached through myCommon, into a SQL Server
 * ViLis database. btnProc_VL_Click only tests the SQL connection. Each transfer handler rebuilds
 * and fills MucDichSuDung, opens the shared myConnection, sets strGhiChu from GetTieuDe,
 * normalizes ThuaDat with Update_NguonGocIn_TaoTD_CD, and then runs UpdateThuaDat. The second-pass
 * handler also updates owners and related registration tables, then drops MucDichSuDung. The
 * methods share the fields strSQL_Temp, myTableDS, mBien_tam, strCon1 and myConnection, so each
 * call overwrites what an earlier one left there.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SQLite;
using LIS.Components;
using System.Globalization;


namespace LIS
{
    /// <summary>
    /// frmUViLIS will be used to transfer data to ViLis.
    /// </summary>
    public partial class frmUViLIS : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts with the district UBND, and an empty or blank strTable keeps it. In indirect mode
        /// the table code decides: CH gives the district, CS the provincial department, CT the
        /// province, and any other code keeps the default. strCapUBND is ignored in that mode.
        /// Otherwise "1" gives the district and any other value the province.
        /// </summary>
        private string GetHeader_TenCoQuanKy(string strTable, string strCapUBND)
        {
            string strHeader = "UBND " + strTenHuyen ;
            if (strTable.Trim() != "")
            {
                if (rdbGianTiep.Checked)
                {
                    switch (strTable)
                    {
                        case "CH":
                            strHeader = "UBND " + strTenHuyen;
                            break;
                        case "CS":
                            strHeader = "Sở Tài nguyên và Môi trường " + strTenTinh;
                            break;
                        case "CT":
                            strHeader = "UBND " + strTenTinh;
                            break;
                    }
                }
                else
                {
                    if (strCapUBND == "1")
                        strHeader = "UBND " + strTenHuyen;
                    else
                        strHeader = "UBND " + strTenTinh;
                }
            }
  
            return strHeader;
        }

        /// <summary>
        /// Splits at the first '-' into [0] entry number and [1] issue number, so "AB123-456" gives
        /// ["AB123","456"]. A string with no dash, or starting with one, stays whole. If the prefix
        /// is shorter than 3 characters or is exactly "CNQ", the whole string goes to [0] and [1]
        /// is empty: "CNQ-12" gives ["CNQ-12",""]. A null argument throws at IndexOf.
        /// </summary>
        private string[] GetSo_phat_hanh(string str)
        {
            string[] arrayValue=new string[2];
            arrayValue[0] = "";
            arrayValue[1] = "";
            string strSo_Vaoso = str;
            string strSo_Phathanh = "";
            int pos = str.IndexOf('-');
            if (pos > 0)
            {
                strSo_Vaoso = str.Substring(0, pos);
                strSo_Phathanh = str.Substring(pos + 1);
            }

            if (strSo_Vaoso.Length < 3 || strSo_Vaoso == "CNQ" )
            {
                strSo_Vaoso = str;
                strSo_Phathanh = "";
            }
            arrayValue[0] = strSo_Vaoso;
            arrayValue[1] = strSo_Phathanh;
            return arrayValue;

        }
        /// <summary>
        /// Convert.ToInt32 returns 0 for null, so null counts as an integer. Non-numeric or
        /// out-of-range text throws and yields false.
        /// </summary>
        private static bool Check_Is_Integer(string str_so)
        {

            try
            {
                int pos = System.Convert.ToInt32(str_so);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// DateTime.Parse follows the current culture, so the same text can pass on one machine and
        /// fail on another. Null or unparsable text yields false.
        /// </summary>
        private bool Check_is_DateTime(string newday)
        {
            bool returnV = false;
            try
            {
                DateTime testtime = DateTime.Parse(newday);
                
                returnV = true;
            }
            catch { }
            return returnV;
        }
        /// <summary>
        ///     Checks the connection to the ViLis database
        /// </summary>
        private void btnProc_VL_Click(object sender, System.EventArgs e)
        {
            //Step 0: Turn on connection
            strCon1 = GetSql_ConString();
            // The connection is opened and closed at once, only to prove it is reachable. Any
            // exception, including a malformed connection string, shows the error box. strCon1
            // stays set for later handlers.
            try
            {
                myConnection = new SqlConnection(strCon1);
                myConnection.Open();
                myConnection.Close();
                System.Windows.Forms.DialogResult kq = MessageBox.Show("Ket noi duoc voi co so du lieu ViLis",LIS.Components.GlobalDefining.messCaption);
            }
            catch
            {
                System.Windows.Forms.DialogResult kq = MessageBox.Show("Khong ket noi duoc co so ViLis, vui long kiem tra lai", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return;

        }
        /// <summary>
        /// The three statements share one try, so an exception skips the rest of them, but the
        /// create statement still runs. It sits outside the try, so its own exception propagates.
        /// The last update zeroes DienTichTho for parcels whose Ma_MDSD is shorter than 5
        /// characters.
        /// </summary>
        private void DropAndCreate_Table_MDSD()
        {
            try
            {
                string SQLString = "Drop Table MucDichSuDung";
                bool kq = myCommon.DoSQL(SQLString);
                SQLString = "Update ThuaDat set MDSDKiemKe = trim(MDSDKiemKe) ";
                kq = myCommon.DoSQL(SQLString);
                SQLString = "Update ThuaDat set DienTichTho = 0 Where len(Ma_MDSD) < 5 ";
                kq = myCommon.DoSQL(SQLString);
            }
            catch { }
            myCommon.DoSQL(GlobalDefining.strCreateTableMDSD);
        }
        /// <summary>
        /// Removes the working MucDichSuDung table once the second pass has finished with it.
        /// </summary>
        private void Drop_Table_MDSD()
        {
            try
            {
                string SQLString = "Drop Table MucDichSuDung";
                bool kq = myCommon.DoSQL(SQLString);
            }
            catch { }
        }
        private void btnProc_ViLIS_2(object sender, System.EventArgs e)
        {
            progBarSoLieu.Visible = true;
            strCon1 = GetSql_ConString();
            // With "all" chosen and not by date, both dates must match d/M/yyyy in the invariant
            // culture and are stored in dNgayBatDau and dNgayDen. A failure returns before any
            // data is touched.
            if (rdbByDate.Checked == false)
            {
                if (rdbAll.Checked)
                {
                    if (!System.DateTime.TryParseExact(txFromDate.Text.Trim(), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dNgayBatDau))
                    {
                        MessageBox.Show("Vui lòng nhập ngày bắt đầu không được cập nhật vào hồ sơ của VPĐK.");
                        return;
                    }
                    if (!System.DateTime.TryParseExact(txToDate.Text.Trim(), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dNgayDen))
                    {
                        MessageBox.Show("Vui lòng nhập đến ngày không được cập nhật vào hồ sơ của VPĐK.");
                        return;
                    }
                }
            }
            // The "all" mode prepares and creates parcel and owner records before the
            // MucDichSuDung table is rebuilt and filled.
            if (rdbAll.Checked)
                Prepare_TaoTD_CD();
            if (rdbAll.Checked)
            {
                Creat_TD();
                Creat_CHUSD();
            }
            DropAndCreate_Table_MDSD();
            Fill_Table_MDSD();
            // The connection stays open across all update steps and is closed after the final
            // message.
            myConnection = new SqlConnection(strCon1);
            myConnection.Open();
            // Lay tieu de cua QHD
            if (txDbName.Text != "")
            {
                strGhiChu = GetTieuDe(txDbName.Text);
            }
            else
            {
                strGhiChu = GetTieuDe(LIS.Components.GlobalDefining.strMaXa);
            }
            Update_NguonGocIn_TaoTD_CD();
            UpdateThuaDat();
            UpdateChuSD();
            UpdateCacBangDangKyLienQuan();
            Drop_Table_MDSD();
            MessageBox.Show("Đã cập nhật xong dữ liệu sang ViLis 2.0. \n Cảm ơn bạn đã sử dụng phần mềm MELLAZA. ", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            myConnection.Close();
            progBarSoLieu.Visible = false;

        }

        //Lan 1
        private void btnProc_ViLIS(object sender, System.EventArgs e)
        {
            // First pass: the same pipeline as the second pass, without date checks, record
            // creation, owner and related-table updates, and without dropping MucDichSuDung.
            progBarSoLieu.Visible = true;
            strCon1 = GetSql_ConString();
            DropAndCreate_Table_MDSD();
            Fill_Table_MDSD();
            myConnection = new SqlConnection(strCon1);
            myConnection.Open();
            // Lay tieu de cua QHD
            if (txDbName.Text != "")
            {
                strGhiChu = GetTieuDe(txDbName.Text);
            }
            else
            {
                strGhiChu = GetTieuDe(LIS.Components.GlobalDefining.strMaXa);
            }
            Update_NguonGocIn_TaoTD_CD();
            UpdateThuaDat();

            MessageBox.Show("Da chuyen xong du lieu sang ViLis 2.0 lần 1, vui lòng chuyển tiếp lần 2 ", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            myConnection.Close();
            progBarSoLieu.Visible = false;
        }
        private void Update_NguonGocIn_TaoTD_CD()
        {
            // Selects parcels of the current commune that are joined to an owner, marked eligible
            // for a certificate, and have dn false. Each match is then marked not eligible.
            strSQL_Temp = "SELECT thuadat.* ";
            strSQL_Temp = strSQL_Temp + " From thuadat, chusd "; ;
            strSQL_Temp = strSQL_Temp + " Where thuadat.Ma_CSD = chusd.Ma_CSD And DuDieuKienCapGiay = True And dn = False and thuadat.Ma_xa = '" + (LIS.Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "' ";
            strSQL_Temp = strSQL_Temp + " order by thuadat.Ma_CSD,SH_BD,Ma_thua";
            myCommon.ConnectDB(strSQL_Temp);

            if (myCommon.oDataSet.Tables.Count > 0)
            {
                myTableDS = myCommon.oDataSet.Tables[0];
                foreach (DataRow dr in myTableDS.Rows)
                {
                    strSQL_Temp = "Update thuadat ";
                    strSQL_Temp = strSQL_Temp + " set DuDieuKienCapGiay = 0 ";
                    // SH_BD and Ma_thua are concatenated unquoted, so they must be numeric. Ma_CSD
                    // and the commune code have single quotes doubled so they stay inside the
                    // string literal.
                    strSQL_Temp = strSQL_Temp + " Where SH_BD = " + dr["SH_BD"].ToString()
                        + " and Ma_thua=" + dr["Ma_thua"].ToString() + " and Ma_CSD='" + dr["Ma_CSD"].ToString().Replace("'", "''") + "'";
                    myCommon.DoSQL(strSQL_Temp);
                    // mBien_tam is a field, so the count carries over between calls. Once it
                    // exceeds 1000 both the counter and the bar restart from zero.
                    mBien_tam++;
                    if (mBien_tam > 1000)
                    {
                        mBien_tam = 0;
                        progBarSoLieu.Value = 0;

                    }
                    progBarSoLieu.PerformStep();
                }

            }
            // Exact matches only: CN, CN-CTT and CN-KTT become CNQ, CNQ-CTT and CNQ-KTT. These
            // updates cover every ThuaDat row, not only the current commune.
            strSQL_Temp = "Update ThuaDat set NguonGocTat = 'CNQ' Where NguonGocTat = 'CN' ";
            bool rs = myCommon.DoSQL(strSQL_Temp);

            strSQL_Temp = "Update ThuaDat set NguonGocTat = 'CNQ-CTT' Where NguonGocTat = 'CN-CTT' ";
            rs = myCommon.DoSQL(strSQL_Temp);
            strSQL_Temp = "Update ThuaDat set NguonGocTat = 'CNQ-KTT' Where NguonGocTat = 'CN-KTT' ";
            rs = myCommon.DoSQL(strSQL_Temp);

            // A missing or zero certificate type defaults to 11. Eligible rows get '0' for null
            // issue and certificate numbers, and abs() accepts a true flag stored as either 1 or
            // -1.
            strSQL_Temp = "Update ThuaDat set MSLoaiGCN = 11 Where MSLoaiGCN is null or MSLoaiGCN = 0 ";
            rs = myCommon.DoSQL(strSQL_Temp);
            strSQL_Temp = "Update ThuaDat set SoPhatHanhGCN = '0' Where SoPhatHanhGCN is null and abs(DuDieuKienCapGiay) = 1 ";
            rs = myCommon.DoSQL(strSQL_Temp);
            strSQL_Temp = "Update ThuaDat set SoGCN = '0' Where SoGCN is null and abs(DuDieuKienCapGiay) = 1 ";
            rs = myCommon.DoSQL(strSQL_Temp);
        }
        private int Get_NoTD_CD()
        {
            // Returns the row count of thuadat for the current commune, or 0 when the query yields
            // no table. It overwrites strSQL_Temp and myTableDS.
            int returnValue = 0;
            strSQL_Temp = "SELECT * ";
            strSQL_Temp = strSQL_Temp + " From thuadat ";
            strSQL_Temp = strSQL_Temp + " Where Ma_xa = '" + (LIS.Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "' ";
            myCommon.ConnectDB(strSQL_Temp);
            if (myCommon.oDataSet.Tables.Count > 0)
            {
                myTableDS = myCommon.oDataSet.Tables[0];
                returnValue = myTableDS.Rows.Count;
            }
            return returnValue;
        }
    }
}
