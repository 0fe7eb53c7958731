/*
 * Runs a staged data transfer driven by buttons: one handler runs every step in one go, and three
 * others split the same steps into passes that must be run in order. Each run first rewrites code
 * values in ThuaDat and rebuilds the MucDichSuDung table, then resolves XaID and calls the Import*
 * steps in a fixed sequence. The small helpers look up IDs, check input text, and map a source
 * code to a number, a flag or a name. All of them share the sSql, ds, dt, XaID and nCount fields,
 * so each call overwrites what the previous one left there.
 */
using System;
using System.Windows.Forms;
using LIS.Components;
using System.Data;
using System.Data.SqlClient;

namespace LIS
{
    public partial class frmViLis : Form {

        /// <summary>
        /// Doubles each single quote so the value can be placed inside a quoted SQL literal; null
        /// becomes an empty string.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the highest DanhSachHoSoQuetID as text, or "0" when the table is empty. In that
        /// case MAX yields NULL, whose ToString is "", so the default is kept. The result is read
        /// from the shared ds field after GetDataset fills it, and the shared dt field is left
        /// disposed.
        /// </summary>
        string _max_ThuaDatID()
        {
            string mxID = "0";
            sSql = "SELECT Max(DanhSachHoSoQuetID) as maxThua from DanhSachHoSoQuet";
            this.GetDataset(sSql);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxThua"].ToString() != "")
                    {
                        mxID = dt.Rows[0]["maxThua"].ToString();
                    }
                }
                dt.Dispose();
            }
            return mxID;
        }

        /// <summary>
        /// Despite sharing a name with the method above, this overload applies no MAX. It returns
        /// the DanhSachHoSoQuetID of the first row whose GhiChu equals mName, or "0" when no row
        /// matches.
        /// </summary>
        string _max_ThuaDatID(string mName)
        {
            string mxID = "0";
            sSql = "SELECT DanhSachHoSoQuetID as maxThua from DanhSachHoSoQuet";
            sSql = sSql + " Where GhiChu = '" + SqlText(mName) + "' ";
            this.GetDataset(sSql);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxThua"].ToString() != "")
                    {
                        mxID = dt.Rows[0]["maxThua"].ToString();
                    }
                }
                dt.Dispose();
            }
            return mxID;
        }

        /// <summary>
        /// Same pattern as _max_ThuaDatID, but over HoSoQuet; "0" means the table holds no rows.
        /// </summary>
        string _max_ThuaDatID2()
        {
            string mxID = "0";
            sSql = "SELECT Max(HoSoQuetID) as maxThua from HoSoQuet";
            this.GetDataset(sSql);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxThua"].ToString() != "")
                    {
                        mxID = dt.Rows[0]["maxThua"].ToString();
                    }
                }
                dt.Dispose();
            }
            return mxID;
        }

        /// <summary>
        /// Highest QuanLySoDienTuID as text, "0" on an empty table.
        /// </summary>
        string _max_QLGiaoDatID()
        {
            string mxID = "0";
            sSql = "SELECT Max(QuanLySoDienTuID) as maxThua from QuanLySoDienTu";
            this.GetDataset(sSql);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxThua"].ToString() != "")
                    {
                        mxID = dt.Rows[0]["maxThua"].ToString();
                    }
                }
                dt.Dispose();
            }
            return mxID;
        }

        /// <summary>
        /// Highest SoDienTuID as text, "0" on an empty table.
        /// </summary>
        string _max_QLGDPT()
        {
            string mxID = "0";
            sSql = "SELECT Max(SoDienTuID) as maxThua from SoDienTu";
            this.GetDataset(sSql);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxThua"].ToString() != "")
                    {
                        mxID = dt.Rows[0]["maxThua"].ToString();
                    }
                }
                dt.Dispose();
            }
            return mxID;
        }

        /// <summary>
        /// Finds the HoSoQuetID for a khoHoSo2 value within the current XaID. It returns the first
        /// match, or "0" if there is none. XaID must already be set, because it is appended
        /// unquoted as a number.
        /// </summary>
        string geHoSoQuetID(string khosoQuet)
        {
            string mxID = "0";
            // The N prefix makes the literal Unicode, so accented text compares correctly.
            sSql = "SELECT HoSoQuetID from HoSoQuet  Where khoHoSo2 = N'" + SqlText(khosoQuet) + "' and XaID = " + XaID;
            this.GetDataset(sSql);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["HoSoQuetID"].ToString() != "")
                    {
                        mxID = dt.Rows[0]["HoSoQuetID"].ToString();
                    }
                }
                dt.Dispose();
            }
            return mxID;
        }

        /// <summary>
        /// Narrows the lookup above by dayHoSo2 as well. It still returns only the first match, or
        /// "0".
        /// </summary>
        string geHoSoQuetID(string khosoQuet,string dayHoSo)
        {
            string mxID = "0";
            sSql = "SELECT HoSoQuetID from HoSoQuet  Where khoHoSo2 = N'" + SqlText(khosoQuet) + "' and XaID = " + XaID;
            sSql = sSql + "   and  dayHoSo2 = N'" + SqlText(dayHoSo) + "'  ";
            this.GetDataset(sSql);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["HoSoQuetID"].ToString() != "")
                    {
                        mxID = dt.Rows[0]["HoSoQuetID"].ToString();
                    }
                }
                dt.Dispose();
            }
            return mxID;
        }

        /// <summary>
        /// Maps a source code to a numeric string. With optCheckCode checked, CH gives "0", CS
        /// gives "2" and CT gives "1", and any other code keeps "0". When it is unchecked, the
        /// code's value is ignored: m_nguonGocTao "1" gives "0", and anything else gives "1". A
        /// blank or all-space code always gives "0".
        /// </summary>
        string getNguonSD(string sNguongocCode, string m_nguonGocTao)
        {
            string s = "0";
            if (sNguongocCode.Trim() != "")
            {
                if (optCheckCode.Checked)
                {
                    switch (sNguongocCode)
                    {
                        case "CH":
                            s = "0";
                            break;
                        case "CS":
                            s = "2";
                            break;
                        case "CT":
                            s = "1";
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    if (m_nguonGocTao == "1")
                    {
                        s = "0";
                    }
                    else
                    {
                        s = "1";
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Same branching as getNguonSD, but in checked mode only CT yields "1"; CH, CS and unknown
        /// codes yield "0".
        /// </summary>
        string getChoPhepTachThua(string sNguongocCode, string m_nguonGocTao)
        {
            string s = "0";
            if (sNguongocCode.Trim() != "")
            {
                if (optCheckCode.Checked)
                {
                    switch (sNguongocCode)
                    {
                        case "CH":
                            s = "0";
                            break;
                        case "CS":
                            s = "0";
                            break;
                        case "CT":
                            s = "1";
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    if (m_nguonGocTao == "1")
                    {
                        s = "0";
                    }
                    else
                    {
                        s = "1";
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Builds a display name by the same branching, defaulting to the "UBND " + txt_XaName
        /// form. With optCheckCode checked, a CS code selects the department-of-the-province text,
        /// and CT selects the province form.
        /// </summary>
        string getTenNguonGoc(string sNguongocCode, string m_nguonGocTao)
        {
            string s = "UBND " + txt_XaName;
            if (sNguongocCode.Trim() != "")
            {
                if (optCheckCode.Checked)
                {
                    switch (sNguongocCode)
                    {
                        case "CH":
                            s = "UBND " + txt_XaName;
                            break;
                        case "CS":
                            s = "Sở Tài nguyên và Môi trường " + txt_TinhName;
                            break;
                        case "CT":
                            s = "UBND " + txt_TinhName;
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    if (m_nguonGocTao == "1")
                    {
                        s = "UBND " + txt_XaName;
                    }
                    else
                    {
                        s = "UBND " + txt_TinhName;
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Splits text at its first '-' into code and remainder. For example, "ABCD-XY" gives
        /// ["ABCD", "XY"]. If the part before the dash is shorter than 3 characters, or is exactly
        /// "CNQ", the whole text is kept as the code. So "DG-CTT" gives ["DG-CTT", ""] and
        /// "CNQ-CTT" gives ["CNQ-CTT", ""]. Text with no dash, or with a dash at index 0, is
        /// returned whole with an empty remainder.
        /// </summary>
        private string[] getNguonGocLast(string myText)
        {
            string[] returnString = new string[2];
            returnString[0] = "";
            returnString[1] = "";
            
            string sCode = myText;
            string s = "";
            int i = myText.IndexOf('-');
            if (i > 0)
            {
                sCode = myText.Substring(0, i);
                s = myText.Substring(i + 1);
            }
            if (sCode.Length < 3 || sCode == "CNQ")
            {
                sCode = myText;
                s = "";
            }

            returnString[0] = sCode;
            returnString[1] = s;
            return returnString;
        }

        /// <summary>
        /// True only when Convert.ToInt32 accepts the text. Decimals such as "1.5", values beyond
        /// the Int32 range and non-digit text return false.
        /// </summary>
        static bool IsNumber(string str)
        {
            try
            {
                int i = Convert.ToInt32(str);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uses DateTime.Parse with the current culture, so the same text can pass or fail
        /// depending on the machine's regional settings. Any parse exception yields false.
        /// </summary>
        bool IsValiDateTime(string ngayI)
        {
            bool bl = false;
            try
            {
                DateTime dtryd = DateTime.Parse(ngayI);
                bl = true;
            }
            catch { }
            return bl;
        }

        /// <summary>
        /// Tests the connection string by opening and closing a connection. Any exception shows the
        /// error message. The string and connection are also stored in the shared fields.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            dbConnectionString = getConnectionString();
            try
            {
                dbConnection = new SqlConnection(dbConnectionString);
                dbConnection.Open();
                dbConnection.Close();
                MessageBox.Show("Ket noi duoc voi co so du lieu ViLis", GlobalDefining.messCaption);
            }
            catch
            {
                MessageBox.Show("Khong ket noi duoc co so ViLis, vui long kiem tra lai", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Drops MucDichSuDung, trims MDSDKiemKe, and zeroes DienTichTho where Ma_MDSD is shorter
        /// than 5 characters. The DoSQL results are not checked.
        /// </summary>
        private void AddMDSDTable()
        {
            try
            {
                string sql = "Drop Table MucDichSuDung";
                bool bl = processData.DoSQL(sql);

                sql = "Update ThuaDat set MDSDKiemKe = trim(MDSDKiemKe) ";
                bool bl1 = processData.DoSQL(sql);

                sql = "Update ThuaDat set DienTichTho = 0 Where len(Ma_MDSD) < 5 ";
                bool bl2 = processData.DoSQL(sql);


            }
            catch { }

            // Runs outside the try, so the table is recreated even if an earlier step threw.
            processData.DoSQL(GlobalDefining.strCreateTableMDSD);
        }

        /// <summary>
        /// Removes the MucDichSuDung table built by AddMDSDTable. Any exception is swallowed, so a
        /// missing table is ignored.
        /// </summary>
        private void DropMDSDTable()
        {
            try
            {
                string sql = "Drop Table MucDichSuDung";
                bool bl = processData.DoSQL(sql);
            }
            catch { }
        }

        /// <summary>
        /// Full transfer in one run. It is the only path that applies these NguonGocTat rewrites,
        /// the MSLoaiGCN 26-to-2 change and the NgayCapCu column change; the three pass buttons
        /// skip them.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            // Collapses repeated or trailing variants back to a single code. For example,
            // 'CNQ-CTT-CNQ-CTT' becomes 'CNQ-CTT'. Each statement matches exact text only.
            sSql = "update ThuaDat set NguonGocTat = 'CNQ-CTT' Where NguonGocTat = 'CNQ-CTT--'";
            processData.DoSQL(sSql);

            sSql = "update ThuaDat set NguonGocTat = 'CNQ-CTT' Where NguonGocTat = 'CNQ-CTT-DG-CTT'";
            processData.DoSQL(sSql);


            sSql = "update ThuaDat set NguonGocTat = 'DG-CTT' Where NguonGocTat = 'DG-CTT-CNQ-CTT'";
            processData.DoSQL(sSql);

            sSql = "update ThuaDat set MSLoaiGCN = 2 Where MSLoaiGCN = 26  ";
            processData.DoSQL(sSql);

            sSql = "update ThuaDat set NguonGocTat = 'CNQ-CTT' Where NguonGocTat = 'CNQ-CTT-CNQ-CTT'";
            processData.DoSQL(sSql);

            sSql = "update ThuaDat set NguonGocTat = 'CNQ-CTT' Where NguonGocTat = 'CNQ-CTT-CNQ-CTT-CNQ-CTT'";
            processData.DoSQL(sSql);

            progressBar1.Visible = true;

            dbConnectionString = getConnectionString();
            if (opt1.Checked)
                ChuyenViDiaCu();

            try
            {

                // Widens NgayCapCu to nvarchar(Max). A failure is swallowed, so the run continues
                // if the change cannot be applied.
                sSql = "ALTER TABLE Thuadat  ALTER COLUMN  NgayCapCu nvarchar(Max) Null";
                bool cmdSuccess4 = GetCommand(sSql);

            }
            catch { }

            // These two extra import steps run only when the province code is "95".
            if (GlobalDefining.strMaTinh == "95")
            {
                TransferToaDoMinhKhai();
                ImportPhuongAn();
            }


            AddMDSDTable();
            UpdateNgayCapGCN();

            // The connection is opened after the table setup and stays open for all Import* steps,
            // which run in this order. It is closed only after the final message.
            dbConnection = new SqlConnection(dbConnectionString);
            dbConnection.Open();

            // A source code typed in txtMaXaNguon takes precedence over the configured
            // GlobalDefining.strMaXa.
            if (txtMaXaNguon.Text != "")
            {
                XaID = getXaIDbyMaXa(txtMaXaNguon.Text);
            }
            else
                XaID = getXaIDbyMaXa(GlobalDefining.strMaXa);

            ImportThong();
            ImportThong2();
            ImportThong3();
            ImportThong4();
            ImportThong1();
            importQLGiaoDat();
            ImportTDDC();
            DropMDSDTable();
            try
            {
                // Exceptions from the coordinate import are swallowed, so the completion message
                // still shows.
                ImportToaDo();
            }
            catch { }

            MessageBox.Show("Đã chuyển xong dữ liệu sang ViLis 2.0. \n Cảm ơn bạn đã sử dụng phần mềm MELLAZA. ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            dbConnection.Close();
            progressBar1.Visible = false;
        }

        /// <summary>
        /// First of three passes. It rebuilds MucDichSuDung and runs ImportThong and ImportThong2.
        /// The table stays until the third pass drops it.
        /// </summary>
        private void btn_ThuaDat_Click(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            dbConnectionString = getConnectionString();
            AddMDSDTable();
            UpdateNgayCapGCN();
            dbConnection = new SqlConnection(dbConnectionString);
            dbConnection.Open();

            if (txtMaXaNguon.Text != "")
            {
                XaID = getXaIDbyMaXa(txtMaXaNguon.Text);
            }
            else
                XaID = getXaIDbyMaXa(GlobalDefining.strMaXa);

            ImportThong();
            ImportThong2();
            MessageBox.Show("Da chuyen xong du lieu sang ViLis 2.0 lần 1, vui lòng chuyển tiếp lần 2 ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            dbConnection.Close();
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Second pass, ImportThong3 and ImportThong4. It does not rebuild MucDichSuDung, so it
        /// runs against whatever the first pass left.
        /// </summary>
        private void btn_GiaoDat_Click(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            dbConnectionString = getConnectionString();
            dbConnection = new SqlConnection(dbConnectionString);
            dbConnection.Open();

            if (txtMaXaNguon.Text != "")
            {
                XaID = getXaIDbyMaXa(txtMaXaNguon.Text);
            }
            else
                XaID = getXaIDbyMaXa(GlobalDefining.strMaXa);

            ImportThong3();
            ImportThong4();
            MessageBox.Show("Da chuyen xong du lieu sang ViLis 2.0 lần 2, vui lòng chuyển tiếp lần 3 ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            dbConnection.Close();
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Third pass. It runs the remaining imports in the same order as the full transfer, then
        /// drops MucDichSuDung and imports coordinates with exceptions swallowed.
        /// </summary>
        private void btn_HS_Click(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            dbConnectionString = getConnectionString();
            dbConnection = new SqlConnection(dbConnectionString);
            dbConnection.Open();

            if (txtMaXaNguon.Text != "")
            {
                XaID = getXaIDbyMaXa(txtMaXaNguon.Text);
            }
            else
                XaID = getXaIDbyMaXa(GlobalDefining.strMaXa);

            ImportThong1();
            importQLGiaoDat();
            ImportTDDC();


            DropMDSDTable();
            try
            {
                ImportToaDo();
            }
            catch { }


            MessageBox.Show("Da chuyen xong du lieu sang ViLis 2.0 \n Cảm ơn bạn đã sử dụng phần mềm MELLAZA. ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            dbConnection.Close();
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Selects this XaID's rows in ThuaDat that are eligible for a certificate
        /// (DuDieuKienCapGiay true and dn false) and have a matching chusd row. It then clears
        /// DuDieuKienCapGiay on each one by its SH_BD, Ma_thua and Ma_CSD key. After that it
        /// normalises codes and fills blank certificate fields.
        /// </summary>
        private void ImportThong()
        {

            sSql = "SELECT thuadat.* ";
            sSql += " From thuadat, chusd ";
            sSql = sSql + " Where thuadat.Ma_CSD = chusd.Ma_CSD And DuDieuKienCapGiay = True And dn = False and thuadat.Ma_xa = '" + SqlText(GlobalDefining.strMaXa) + "' ";
            sSql += " order by thuadat.Ma_CSD,SH_BD,Ma_thua";

            processData.ConnectDB(sSql);
            if (processData.oDataSet.Tables.Count > 0)
            {
                dt = processData.oDataSet.Tables[0];
                foreach (DataRow drP in dt.Rows)
                {

                    sSql = "Update thuadat ";
                    sSql += " set DuDieuKienCapGiay = 0 ";
                    // SH_BD and Ma_thua are inserted unquoted, so they must hold numeric text.
                    // Rows with equal keys are updated more than once, which has no further
                    // effect.
                    sSql = sSql + " Where SH_BD = " + drP["SH_BD"].ToString() + " and Ma_thua=" + drP["Ma_thua"].ToString() + " and Ma_CSD='" + SqlText(drP["Ma_CSD"].ToString()) + "'";
                    processData.DoSQL(sSql);
                    nCount++;
                    // nCount is a shared field. After 1001 rows the bar is reset to 0 so
                    // PerformStep keeps moving.
                    if (nCount > 1000)
                    {
                        nCount = 0;
                        progressBar1.Value = 0;
                    }
                    progressBar1.PerformStep();
                }
            }

            sSql = "Update ThuaDat set NguonGocTat = 'CNQ' Where NguonGocTat = 'CN' ";
            processData.DoSQL(sSql);

            sSql = "Update ThuaDat set NguonGocTat = 'CNQ-CTT' Where NguonGocTat = 'CN-CTT' ";
            processData.DoSQL(sSql);

            sSql = "Update ThuaDat set NguonGocTat = 'CNQ-KTT' Where NguonGocTat = 'CN-KTT' ";
            processData.DoSQL(sSql);

            // Any row without a certificate type, whether null or 0, gets type 11.
            sSql = "Update ThuaDat set MSLoaiGCN = 11 Where MSLoaiGCN is null or MSLoaiGCN = 0 ";
            processData.DoSQL(sSql);

            // abs(...) = 1 matches a flag stored as either 1 or -1. Rows selected above already
            // had the flag cleared, so only remaining flagged rows, such as those with dn true or
            // no chusd match, receive '0'.
            sSql = "Update ThuaDat set SoPhatHanhGCN = '0' Where SoPhatHanhGCN is null and abs(DuDieuKienCapGiay) = 1 ";
            processData.DoSQL(sSql);

			
			sSql = "Update ThuaDat set SoGCN = '0' Where SoGCN is null and abs(DuDieuKienCapGiay) = 1 ";
            processData.DoSQL(sSql);

        }

        /// <summary>
        /// Counts this XaID's ThuaDat rows by loading them all and reading Rows.Count. It returns 0
        /// if no table comes back, and leaves the loaded table in the shared dt field.
        /// </summary>
        private int getSoLuongThuaDat()
        {
            int returnCode = 0;
            sSql = "SELECT * ";
            sSql += " From thuadat ";
            sSql = sSql + " Where Ma_xa = '" + SqlText(GlobalDefining.strMaXa) + "' ";

            processData.ConnectDB(sSql);
            if (processData.oDataSet.Tables.Count > 0)
            {
                dt = processData.oDataSet.Tables[0];
                returnCode = dt.Rows.Count;
            }
            return returnCode;
        }

    }
}
