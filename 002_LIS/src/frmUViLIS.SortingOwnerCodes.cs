/*
 * Handles a form's radio toggles and the sorting run that writes owner codes onto persons,
 * registrations and parcels of one commune ID (strXaID). cmdContinue_Click opens the shared
 * connection, resolves strXaID and calls UpdateMa_CSD, which reads owner/parcel rows in name-code
 * order. For each row it issues UPDATEs for the parcel, and when the owner code changes it appends
 * the previous owner's code to the persons' Ma_CSD text. checkNguoi and SumCSD query through
 * ExecuteSQL into the shared ds and oDT fields. SumCSD regroups registrations under one person per
 * parcel code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using LIS.Components;

namespace LIS
{
    public partial class frmUViLIS : Form
    {
        /// <summary>
        /// Date boxes are disabled and cleared while rdSapXepSoThua is checked. Otherwise they are
        /// enabled and get defaults only when empty, so values the user typed survive toggling.
        /// </summary>
        private void SortTBD2(object sender, EventArgs e)
        {
            if (this.rdSapXepSoThua.Checked)
            {
                this.txtTungay.Enabled = false;
                this.txtDenngay.Enabled = false;
                this.txtTungay.Text = "";
                this.txtDenngay.Text = "";
                this.lblDenNgay.Enabled = false;
                this.lblTungay.Enabled = false;
            }
            else
            {
                this.txtTungay.Enabled = true;
                this.txtDenngay.Enabled = true;
                // Default start is 30 days back, written as day/month/year without zero padding,
                // so day 5 of month 3 gives "5/3/" followed by the year.
                DateTime dateTime = DateTime.Now.AddDays(-(double)30);
                if (this.txtTungay.Text == "")
                {
                    this.txtTungay.Text = string.Concat(new object[]
                    {
                        dateTime.Day,
                        "/",
                        dateTime.Month,
                        "/",
                        dateTime.Year
                    });
                }
                // Default end is tomorrow, giving a range that includes today.
                dateTime = DateTime.Now.AddDays(1.0);
                if (this.txtDenngay.Text == "")
                {
                    this.txtDenngay.Text = string.Concat(new object[]
                    {
                        dateTime.Day,
                        "/",
                        dateTime.Month,
                        "/",
                        dateTime.Year
                    });
                }
                this.lblDenNgay.Enabled = true;
                this.lblTungay.Enabled = true;
            }
        }
        /// <summary>
        /// Same date-box logic as SortTBD2 with the condition inverted: the range is active only
        /// while rdKhongCapNhat is checked.
        /// </summary>
        private void MaSortTBD2(object sender, EventArgs e)
        {
            if (!this.rdKhongCapNhat.Checked)
            {
                this.txtTungay.Enabled = false;
                this.txtDenngay.Enabled = false;
                this.txtTungay.Text = "";
                this.txtDenngay.Text = "";
                this.lblDenNgay.Enabled = false;
                this.lblTungay.Enabled = false;
            }
            else
            {
                this.txtTungay.Enabled = true;
                this.txtDenngay.Enabled = true;
                DateTime dateTime = DateTime.Now.AddDays(-(double)30);
                if (this.txtTungay.Text == "")
                {
                    this.txtTungay.Text = string.Concat(new object[]
                    {
                        dateTime.Day,
                        "/",
                        dateTime.Month,
                        "/",
                        dateTime.Year
                    });
                }
                dateTime = DateTime.Now.AddDays(1.0);
                if (this.txtDenngay.Text == "")
                {
                    this.txtDenngay.Text = string.Concat(new object[]
                    {
                        dateTime.Day,
                        "/",
                        dateTime.Month,
                        "/",
                        dateTime.Year
                    });
                }
                this.lblDenNgay.Enabled = true;
                this.lblTungay.Enabled = true;
            }
        }
        private void cmdContinue_Click(object sender, EventArgs e)
        {
            this.ProgressBar1.Visible = true;
            // conn is opened here and closed at the end, so the Execute calls inside UpdateMa_CSD
            // run between those two points.
            this.connString = this.GetConnString();
            this.conn = new SqlConnection(this.connString);
            this.conn.Open();
            // An entered map-sheet text takes priority. An empty box falls back to the global
            // commune code, and either is turned into strXaID by GetStringAxaID.
            if (this.txtTBD.Text != "")
            {
                this.strXaID = this.GetStringAxaID(this.txtTBD.Text);
            }
            else
            {
                this.strXaID = this.GetStringAxaID(GlobalDefining.strMaXa);
            }
            this.UpdateMa_CSD();
            // Resetting to 0 clears whatever partial position the wrap-around stepping in
            // UpdateMa_CSD left behind.
            this.ProgressBar1.Value = 0;
            MessageBox.Show("Đã sắp xếp xong", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.conn.Close();
            this.ProgressBar1.Visible = false;
        }
        private void UpdateMa_CSD()
        {
            // Each ALTER adds a column only if it is absent. Any exception from Execute, such as
            // when the column already exists, is swallowed so the run continues.
            this.strSQL = "ALTER TABLE DangKyThua ADD MaCSD int NULL  ";
            try
            {
                bool blnFlag = this.Execute(this.strSQL);
            }
            catch
            {
            }
            this.strSQL = "ALTER TABLE Nguoi ADD Ma_CSD  [nvarchar](100) NULL  ";
            try
            {
                bool blnFlag = this.Execute(this.strSQL);
            }
            catch
            {
            }
            this.strSQL = "ALTER TABLE Nguoi ADD duThua  bit NULL  ";
            try
            {
                bool blnFlag = this.Execute(this.strSQL);
            }
            catch
            {
            }
            // Ma_CSD starts as an empty string rather than NULL so the later Ma_CSD + ',code'
            // concatenation in AppendCode builds a list, e.g. '' becomes ',12'.
            this.strSQL = " Update Nguoi set maCSD = null, Ma_CSD = '' , duThua = 0 Where XaID = " + this.strXaID;
            bool blnFlag2 = this.Execute(this.strSQL);
            string maCSD = "";
            string soHieuToBanDo = "";
            string soThuTuThua = "";
            string sql = "";
            // Owners are filtered by GlobalDefining.strMaXa even when txtTBD gave strXaID. Sorting
            // by the name codes first keeps all rows of one Ma_CSD adjacent, which the change
            // detection below relies on.
            this.strSQL = " select a.Ma_CSD, SH_BD, ma_Thua from THUADAT a, CHUSD b  Where a.Ma_CSD = b.Ma_CSD ";
            this.strSQL = this.strSQL + " and b.Ma_Xa ='" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            this.strSQL += " order by  codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, a.Ma_CSD, SH_BD, Ma_Thua";
            this.oPro.ConnectDB(this.strSQL);
            int count = 0;
            bool flag = this.oPro.oDataSet.Tables.Count > 0;
            if (flag)
            {
                this.oDT = this.oPro.oDataSet.Tables[0];
                foreach (DataRow dataRow in this.oDT.Rows)
                {
                    // count counts consecutive rows for the same owner and restarts at 1 when
                    // Ma_CSD changes.
                    bool flag2 = maCSD == dataRow["Ma_CSD"].ToString();
                    if (flag2)
                    {
                        count++;
                    }
                    else
                    {
                        // On an owner change, AppendCode still sees the previous row's maCSD,
                        // sheet and parcel, because these are reassigned only after the updates
                        // below. The first row is skipped since maCSD is still empty.
                        bool flag3 = maCSD != "";
                        if (flag3)
                        {
                            AppendCode();
                        }
                        count = 1;
                    }
                    // Stamps the owner code on every person registered on the active parcel with
                    // this sheet and parcel number in the commune.
                    sql = "Update Nguoi set maCSD  = " + dataRow["Ma_CSD"].ToString();
                    sql += " Where NguoiID in (Select Distinct b.NguoiID from DangKyThua b, ThuaDat c Where b.ThuaDatID = c.ThuaDatID  ";
                    sql = sql + " and SoHieuToBanDo = " + dataRow["SH_BD"].ToString();
                    sql = sql + " and SoThuTuThua = " + dataRow["Ma_Thua"].ToString();
                    sql = sql + " and c.TrangThai = 1 and c.xaID =  " + this.strXaID + ")";
                    blnFlag2 = this.Execute(sql);
                    // The same parcel filter is applied to the registrations themselves.
                    sql = " Update DangKyThua set maCSD  = " + dataRow["Ma_CSD"].ToString();
                    sql += " Where DangKyThuaID in (Select Distinct b.DangKyThuaID from DangKyThua b, ThuaDat c Where b.ThuaDatID = c.ThuaDatID  ";
                    sql = sql + " and SoHieuToBanDo = " + dataRow["SH_BD"].ToString();
                    sql = sql + " and SoThuTuThua = " + dataRow["Ma_Thua"].ToString();
                    sql = sql + " and c.TrangThai = 1 and c.xaID =  " + this.strXaID + ")";
                    blnFlag2 = this.Execute(sql);
                    // The parcel row gets the code directly, without the registration join.
                    sql = " Update ThuaDat set maCSD  = " + dataRow["Ma_CSD"].ToString();
                    sql += " Where  ";
                    sql = sql + "  SoHieuToBanDo = " + dataRow["SH_BD"].ToString();
                    sql = sql + " and SoThuTuThua = " + dataRow["Ma_Thua"].ToString();
                    sql = sql + " and TrangThai = 1 and xaID =  " + this.strXaID + " ";
                    this.Execute(sql);
                    maCSD = dataRow["Ma_CSD"].ToString();
                    soHieuToBanDo = dataRow["SH_BD"].ToString();
                    soThuTuThua = dataRow["Ma_Thua"].ToString();
                    // The bar wraps back to zero after passing 999, so it cycles on long runs
                    // instead of reporting real progress.
                    bool flag4 = this.ProgressBar1.Value > 999;
                    if (flag4)
                    {
                        this.ProgressBar1.Value = 0;
                    }
                    else
                    {
                        this.ProgressBar1.PerformStep();
                    }
                }
                // The loop only appends on a change, so the last owner is flushed here.
                if (maCSD != "")
                    AppendCode();
            }
            // Appends the owner code maCSD to the persons of the parcel soHieuToBanDo-soThuTuThua.
            void AppendCode()
            {
                // Only persons whose MaCSD already equals maCSD get the suffix, so persons since
                // restamped by another owner are left alone.
                sql = "Update Nguoi set  ";
                sql += " Ma_CSD = Ma_CSD + '," + maCSD.Replace("'", "''") + "'";
                sql += " Where NguoiID in (Select Distinct b.NguoiID from DangKyThua b, ThuaDat c Where b.ThuaDatID = c.ThuaDatID  ";
                sql += " and SoHieuToBanDo = " + soHieuToBanDo;
                sql += " and SoThuTuThua = " + soThuTuThua;
                sql += " and c.TrangThai = 1 and c.xaID =  " + this.strXaID + ")";
                sql = sql + " and MaCSD = " + maCSD;
                this.Execute(sql);
            }
        }
        /// <summary>
        /// Returns true when the active person with this NguoiID exists in the current commune. The
        /// result goes through the shared ds and oDT, and oDT is disposed before returning.
        /// </summary>
        private bool checkNguoi(string NguoiID)
        {
            bool result = false;
            string text = "SELECT * from Nguoi Where  ";
            text = text + " NguoiID = " + NguoiID + "  ";
            text = text + " and TrangThai = 1  and XaID = " + this.strXaID;
            this.ExecuteSQL(text);
            bool flag = this.ds.Tables.Count > 0;
            if (flag)
            {
                this.oDT = this.ds.Tables[0];
                bool flag2 = this.oDT.Rows.Count > 0;
                if (flag2)
                {
                    result = true;
                }
                this.oDT.Dispose();
            }
            return result;
        }
        /// <summary>
        /// Rows are ordered by parcel code c.MaCSD, then person, so each parcel code forms a run.
        /// The first person seen in a run becomes nguoiIDGoc.
        /// </summary>
        private void SumCSD()
        {
            int count = 0;
            string maCSD = "";
            string maSoChu = "";
            string maSoChu2 = "";
            string nguoiID = "";
            string nguoiIDGoc = "";
            string sql = "";
            this.strSQL = " select a.Ma_CSD, a.MaCSD  ,b.MaCSD as masochu, c.MaCSD as masochu2, a.nguoiID ";
            this.strSQL += "  from Nguoi a, DangKyThua b, ThuaDat c  ";
            this.strSQL += " Where a.NguoiID = b.NguoiID and b.ThuaDatID = c.ThuaDatID  and c.TrangThai = 1 and b.TrangThai = 1  ";
            this.strSQL = this.strSQL + "  and c.xaID = " + this.strXaID;
            this.strSQL += "  group by  a.Ma_CSD, a.MaCSD,b.MaCSD, c.MaCSD , a.nguoiID  ";
            this.strSQL += "   order by c.MaCSD, a.nguoiID, a.Ma_CSD ";
            this.ExecuteSQL(this.strSQL);
            bool flag = this.ds.Tables.Count > 0;
            if (flag)
            {
                this.oDT = this.ds.Tables[0];
                foreach (DataRow dataRow in this.oDT.Rows)
                {
                    // Inside a run, a row for a different person moves that person's registrations
                    // carrying this registration code onto nguoiIDGoc, and count grows.
                    bool flag2 = maSoChu2 == dataRow["masochu2"].ToString();
                    if (flag2)
                    {
                        bool flag3 = nguoiID != dataRow["nguoiID"].ToString();
                        if (flag3)
                        {
                            sql = "Update DangKyThua set NguoiID = " + nguoiIDGoc + " Where NguoiID = " + dataRow["nguoiID"].ToString();
                            sql = sql + " and maCSD = " + dataRow["masochu"].ToString();
                            sql = sql + "  and xaID = " + this.strXaID;
                            bool blnFlag = this.Execute(sql);
                            count++;
                        }
                        count++;
                    }
                    else
                    {
                        // Any run with more than one row leaves count above zero, so on the next
                        // run's first row its first person gets DuThua = 1.
                        bool flag4 = count > 0;
                        if (flag4)
                        {
                            sql = "Update Nguoi set DuThua = 1 Where NguoiID = " + nguoiIDGoc;
                            sql = sql + "  and xaID = " + this.strXaID;
                            bool blnFlag2 = this.Execute(sql);
                        }
                        count = 0;
                        // count and nguoiIDGoc are reset together so the next run starts with its
                        // own first person.
                        nguoiIDGoc = dataRow["nguoiID"].ToString();
                    }
                    maCSD = dataRow["MaCSD"].ToString();
                    maSoChu = dataRow["masochu"].ToString();
                    maSoChu2 = dataRow["masochu2"].ToString();
                    nguoiID = dataRow["nguoiID"].ToString();
                    // Same wrap-around stepping as in UpdateMa_CSD.
                    bool flag5 = this.ProgressBar1.Value > 999;
                    if (flag5)
                    {
                        this.ProgressBar1.Value = 0;
                    }
                    else
                    {
                        this.ProgressBar1.PerformStep();
                    }
                }
            }
        }
        /// <summary>
        /// Only re-enables groupBox1, and changes no data.
        /// </summary>
        private void Continue_Click(object sender, EventArgs e)
        {
            this.groupBox1.Enabled = true;
        }
        /// <summary>
        /// Designer components are released only on an explicit dispose, not from a finalizer call,
        /// before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
