/*
 * Copies land-record data for one commune from a ViLIS SQL Server database into this program's own
 * tables, and tests the ViLIS connection beforehand. Rows are read from ViLIS through
 * LayDuLieuvilis into oDataSetfordatasource, and each insert statement is built as text and run
 * through oData.DoSQL. Lookups against the local tables go through oData.ConnectDB and read
 * oData.oDataSet. Several methods read or overwrite the shared sSQL field, so the order of string
 * building and lookups matters. Helper methods turn ViLIS date text into year/month/day form, map
 * object-type codes, title-case names and escape single quotes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using LIS.Components;
namespace LIS
{
    public partial class frmLayThongTinTuViLis : Form
    {
        /// <summary>
        /// Turns a day/month/year or month/year string into year/month/day text. Out-of-range parts
        /// are replaced with fallback values, and any parse failure gives "2010/02/01". An empty
        /// input returns an empty string. For example, "5//3/1999" becomes "5/3/1999" and then
        /// "1999/3/5".
        /// </summary>
        private string nguyenLyLayDuLieu(string inputString)
        {
            string day, month, year;
            string[] stemp;
            string returnString="";
            try
            {
                if (inputString!="")
                {
                    // A doubled slash is collapsed first so that it does not produce an empty
                    // part, which Int32.Parse would reject and which would send the whole value to
                    // the catch fallback.
                    if(inputString.Contains("//"))
                    {
                        inputString = inputString.Replace("//", "/");
                    }
                    stemp = inputString.Split('/');
                    // With three or more parts, only the first three are used as day, month and
                    // year. For example, "31/13/85" keeps day 31, resets month 13 to 1, and
                    // replaces the two-digit year with 2010, giving "2010/1/31".
                    if (stemp.Length > 2)
                    {
                        day = stemp[0];
                        month = stemp[1];
                        year = stemp[2];
                        if (Int32.Parse(day) < 1 || Int32.Parse(day) > 31) day = "1";
                        if (Int32.Parse(month) < 1 || Int32.Parse(month) > 12) month = "1";
                        // The length test comes before the range test, so a two-digit year never
                        // reaches Int32.Parse as a year. A four-digit year below 1900, such as
                        // "0999", is still replaced.
                        if (year.Length != 4) year = "2010";
                        if (Int32.Parse(year) < 1900) year = "2010";
                        returnString = year + '/' + month + '/' + day;
                    }
                    else
                    {
                        // With exactly two parts, the input is read as month/year and the day is
                        // fixed to "01". For example, "13/2005" gives "2005/1/01".
                        if (stemp.Length == 2)
                        {
                            month = stemp[0];
                            year = stemp[1];
                            if (Int32.Parse(month) < 1 || Int32.Parse(month) > 12) month = "1";
                            if (year.Length != 4) year = "2010";
                            if (Int32.Parse(year) < 1900) year = "2010";
                            returnString = year + '/' + month + '/' + "01";
                        }
                        else
                        {
                            // A single part with no slash cannot be split into a date, so the
                            // fixed fallback is used.
                            returnString = "2010/02/01";
                        }
                    }
                    // Each part is range-checked on its own, so an impossible combination can
                    // still get through. For example, "31/2/2000" builds "2000/2/31", IsDate
                    // rejects it, and the fallback date is used instead.
                    if (!IsDate(returnString))
                    {
                        returnString = "2010/02/01";
                    }
                }
                else
                {
                    returnString = "";
                }
                
            }
            catch
            {
                returnString = "2010/02/01";
            }
            return returnString;
        }
        /// <summary>
        /// Maps a ViLIS code string to a local numeric type ID. Several codes share a result: "4"
        /// and "5" both give 5, "6" and "7" both give 6, "10" and "13" both give 12, and "2" and
        /// "14" both give 3.
        /// </summary>
        private int LoaiDoiTuongID(string giatrivilis)
        {
            // Any code not listed below, including an empty string, keeps the default of 2.
            int result = 2;
            string maloai = giatrivilis;
            switch (maloai)
            {
                case "1":
                    result = 1;
                    break;
                case "2":
                    result = 3;
                    break;
                case "3":
                    result = 2;
                    break;
                case "4":
                    result = 5;
                    break;
                case "5":
                    result = 5;
                    break;
                case "6":
                    result = 6;
                    break;
                case "7":
                    result = 6;
                    break;
                case "8":
                    result = 8;
                    break;
                case "9":
                    result = 9;
                    break;
                case "10":
                    result = 12;
                    break;
                case "11":
                    result = 10;
                    break;
                case "12":
                    result = 11;
                    break;
                case "13":
                    result = 12;
                    break;
                case "14":
                    result = 3;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Reports whether Convert.ToInt32 accepts the text. Non-numeric text or a value beyond the
        /// Int32 range throws and returns false. A null string converts to 0 and so returns true.
        /// </summary>
        private static bool IsIntegerbatky(string text)
        {
            try
            {
                int i = Convert.ToInt32(text);
                return true;
            }
            catch
            {

            }
            return false;
        }
        /// <summary>
        /// DateTime.Parse uses the current culture, so whether a string like "2000/2/31" or
        /// "1999/3/5" is accepted depends on it. Any exception becomes false.
        /// </summary>
        private bool IsDate(string strDate)
        {
             bool blnFormat = false ;
            try
            {
                DateTime myDate = DateTime.Parse(strDate);
                blnFormat = true;
            }
            catch {
                
            }
            return blnFormat;
        }
        /// <summary>
        /// Title-cases each space-separated word. For example, "nguyen VAN a" becomes "Nguyen Van
        /// A". A null input throws in Contains.
        /// </summary>
        private string ChuanHoaTen(string inputstring)
        {
            string result = "";
            if (inputstring.Contains(' '))
            {
                string[] myArr = inputstring.Split(' ');
                for (int i = 0; i < myArr.Length; i++)
                {
                    // Each word is added with a leading space, and the final Trim removes the one
                    // before the first word. Repeated spaces give empty words, which ConvertName
                    // returns unchanged, so those inner spaces stay.
                    result = result + " " + ConvertName(myArr[i]);
                }
            }
            else
            {
                result = ConvertName(inputstring);
            }
            result = result.Trim();
            return result;
        }
        private string ConvertName(string inputstring)
        {
            string result = "";
            result = inputstring.ToLower();
            // An empty word has no first letter to capitalise, so it is returned empty.
            if (result.Length > 0)
            {
                result = result.Substring(0, 1).ToUpper()+result.Substring(1);
                
            }
            return result;
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string ChuoiSQL(string giaTri)
        {
            return giaTri.Replace("'", "''");
        }
        /// <summary>
        /// Only opens and then closes a connection to ViLIS, and reports by message box whether the
        /// open succeeded.
        /// </summary>
        private void cmdConnect_Click(object sender, EventArgs e)
        {
            networkPath2 = GetConnectionString();
            try
            {
                conn = new SqlConnection(networkPath2);
                conn.Open();
                conn.Close();
                DialogResult dr = MessageBox.Show("Ket noi duoc voi co so du lieu ViLis", LIS.Components.GlobalDefining.messCaption);
            }
            catch
            {
                MessageBox.Show("Khong ket noi duoc co so ViLis, vui long kiem tra lai", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs the full transfer for one commune. It opens the shared ViLIS connection, picks the
        /// commune code from the text box or from the global setting, and calls
        /// saveVILISToMELLAZA_MaSo_4 with it. It calls reCreateMaNhaMaCSD only when that call
        /// returns true, then closes both connections and hides the progress bar.
        /// </summary>
        private void cmdChuyenDuLieu_Click(object sender, EventArgs e)
        {
            prbMaNha.Visible = true;
            networkPath2 = GetConnectionString();
            conn = new SqlConnection(networkPath2);
            // The connection is opened before the transfer and closed only at the end of this
            // handler, so every ViLIS read made during the transfer can use it.
            conn.Open();
            if (txtMaXa.Text != "")
            {
                maXa = CompleteStringVilis(txtMaXa.Text);
            }
            else
            {
                maXa = CompleteStringVilis(LIS.Components.GlobalDefining.strMaXa);
            }
            if (saveVILISToMELLAZA_MaSo_4(maXa))
            {
                reCreateMaNhaMaCSD();
                DialogResult ds = MessageBox.Show("Đã chuyển xong dữ liệu từ ViLIS sang MELLAZA. \n Cảm ơn bạn đã sử dụng phần mềm MELLAZA. ", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Không có dữ liệu xã (phường, thị trấn) " +tenXa+ " trong ViLIS !", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            conn.Close();
            oData.oConnect.Close();  
            prbMaNha.Visible = false;     
        }
        /// <summary>
        /// lay du lieu tu HoSoQuet, ThongTinHoSoQuet cua xa trong ViLIS
        /// 1. insert into HoSoQuet
        /// 2. insert into Paper
        /// </summary>
        private int saveVILISToMELLAZA_HoSoQuet()
        {
            int returnValue = 0;

            sSQL = "select * from HoSoQuet a, ThongTinHoSoQuet b ";
            sSQL = sSQL + " Where a.HoSoQuetID = b.HoSoQuetID and a.XaId = " + maXa +" ";
            // Sorting by map sheet and parcel, with issue date newest first, groups each parcel's
            // certificates together with the most recent one first.
            sSQL += "  order by SoHieuToBanDo,SoThuTuThua, ngaycap desc ";
            LayDuLieuvilis(sSQL);

            

            if (oDataSetfordatasource.Tables.Count > 0)
            {
                oDataTableFordatasource = oDataSetfordatasource.Tables[0];
                if (oDataTableFordatasource.Rows.Count > 0)
                {
                    foreach (DataRow iRow in oDataTableFordatasource.Rows)
                    {
                        sSQL = "Insert into HoSoQuet(MSXa, giayMoiNhat, SoHieuToBanDo,SoThuTuThua,SoHieuToBanDoCu, SoThuTuThuaCu, LoaiGiay ";
                        sSQL = sSQL + ", SoGiayChungNhan, NgayCap,SoVaoSo, SoHoSoGoc,  SoVaoSoCu, NgayVaoSoCu, MSChuSD, HoTen, SoCMND ) ";
                        // MSXa comes from the global commune code, not from maXa, and every
                        // inserted row gets giayMoiNhat set to True.
                        sSQL = sSQL + " values('" + LIS.Components.GlobalDefining.strMaXa + "', True ";
                        // The map sheet and parcel numbers are inserted unquoted, so they must
                        // already be numeric in ViLIS.
                        sSQL = sSQL + ",  " + iRow["SoHieuToBanDo"].ToString() +", " + iRow["SoThuTuThua"].ToString() ;
                        // The same pattern repeats for each optional column: an empty source value
                        // becomes SQL null, and any other value is quote-escaped and wrapped in
                        // single quotes.
                        if (iRow["SoHieuToBanDoCu"].ToString() !="")
                        {
                            sSQL = sSQL + ",'" + ChuoiSQL(iRow["SoHieuToBanDoCu"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        if (iRow["SoThuTuThuaCu"].ToString() != "")
                        {
                            sSQL = sSQL + ",'" + ChuoiSQL(iRow["SoThuTuThuaCu"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        if (iRow["LoaiGiay"].ToString() != "")
                        {
                            sSQL = sSQL + "," + iRow["LoaiGiay"].ToString() + "  ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        // A certificate number that is empty or "0" is replaced with the literal
                        // '11' instead of null.
                        if (iRow["SoGiayChungNhan"].ToString() != "" && iRow["SoGiayChungNhan"].ToString() !="0")
                        {
                            sSQL = sSQL + ", '" + ChuoiSQL(iRow["SoGiayChungNhan"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + " , '11' ";
                        }
                        if (iRow["NgayCap"].ToString() != "")
                        {
                            // Dates are rewritten by nguyenLyLayDuLieu to year/month/day text, so
                            // a malformed date is stored as the fallback "2010/02/01" and not
                            // rejected.
                            sSQL = sSQL + ",'" + nguyenLyLayDuLieu(iRow["NgayCap"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        
                        if (iRow["SoVaoSo"].ToString() != "")
                        {
                            sSQL = sSQL + ",'" + ChuoiSQL(iRow["SoVaoSo"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        if (iRow["SoHoSoGoc"].ToString() != "")
                        {
                            sSQL = sSQL + ",'" + ChuoiSQL(iRow["SoHoSoGoc"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        if (iRow["SoVaoSoCu"].ToString() != "")
                        {
                            sSQL = sSQL + ",'" + ChuoiSQL(iRow["SoVaoSoCu"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        if (iRow["NgayVaoSoCu"].ToString() != "")
                        {
                            sSQL = sSQL + ",'" + nguyenLyLayDuLieu(iRow["NgayVaoSoCu"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        
                        // lay ma chu su dung
                        string mayCsd;
                        // The lookup uses its own local query string and leaves the shared sSQL
                        // alone, so the insert text being built here is not overwritten. When no
                        // parcel matches, it gives "0", so '0' is stored.
                        mayCsd = returnMaCSD_From_HoSoQuetID(iRow["SoHieuToBanDo"].ToString(), iRow["SoThuTuThua"].ToString());
                        if (mayCsd != "")
                        {
                            sSQL = sSQL + ",'" + ChuoiSQL(mayCsd) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        if (iRow["HoTen"].ToString() != "")
                        {
                            sSQL = sSQL + ",'" + ChuoiSQL(iRow["HoTen"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        if (iRow["SoCMND"].ToString() != "")
                        {
                            sSQL = sSQL + ",'" + ChuoiSQL(iRow["SoCMND"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        sSQL = sSQL + "  )";
                        oData.DoSQL(sSQL);
                        // The progress bar counts rows from 0 to 100 and then wraps back to 0, so
                        // it shows activity and not overall progress.
                        if (prbMaNha.Value < 100)
                        {
                            prbMaNha.Value = prbMaNha.Value + 1;
                        }
                        else
                        {
                            prbMaNha.Value = 0;
                        }
                    }
                }
            }
            

            // The ViLIS page table name is built by appending the global commune code to "Paper",
            // so each commune has its own table.
            sSQL = "select soHieuToBanDo, soThuTuThua, c.*  from HoSoQuet a, ThongTinHoSoQuet b, Paper" + LIS.Components.GlobalDefining.strMaXa + " c ";
            sSQL += " where a.HoSoQuetID = b.HoSoQuetID and a.hoSoQuetId = c.HoSoQuetId ";
            LayDuLieuvilis(sSQL);
            if (oDataSetfordatasource.Tables.Count > 0)
            {
                oDataTableFordatasource = oDataSetfordatasource.Tables[0];
                if (oDataTableFordatasource.Rows.Count > 0)
                {
                    foreach (DataRow iRow in oDataTableFordatasource.Rows)
                    {
                        sSQL = "Insert into Paper(MSXa, MSHoSoQuet, Num, FileName, FilePath) ";
                        sSQL = sSQL + " values('" + LIS.Components.GlobalDefining.strMaXa +"'";
                        // ReturnHoSoQuetIDFromMaThuaMaTo overwrites the shared sSQL field. This
                        // line still works because the left operand sSQL is read before the method
                        // is called, so the concatenation uses the text built so far. The lookup
                        // returns "0" when no HoSoQuet row from the first phase matches.
                        sSQL = sSQL + "," + ReturnHoSoQuetIDFromMaThuaMaTo(iRow["soHieuToBanDo"].ToString(), iRow["soThuTuThua"].ToString()); 
                        if (iRow["Num"].ToString() != "")
                        {
                            sSQL = sSQL + ",'" + ChuoiSQL(iRow["Num"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        if (iRow["FileName"].ToString() != "")
                        {
                            sSQL = sSQL + ",'" + ChuoiSQL(iRow["FileName"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        if (iRow["GhiChu"].ToString() != "")
                        {
                            sSQL = sSQL + ",'" + ChuoiSQL(iRow["GhiChu"].ToString()) + "' ";
                        }
                        else
                        {
                            sSQL = sSQL + ",null ";
                        }
                        sSQL = sSQL + " ) ";
                        string sank = sSQL;
                        oData.DoSQL(sSQL);
                        if (prbMaNha.Value < 100)
                        {
                            prbMaNha.Value = prbMaNha.Value + 1;
                        }
                        else
                        {
                            prbMaNha.Value = 0;
                        }
                    }
                }
            }
            // Resets the progress bar once both phases are done.
            prbMaNha.Value = 0;
            return returnValue;
        }
        /// <summary>
        /// Reads Ma_CSD for a parcel from ThuaDat in the global commune. It returns the first row's
        /// value, or "0" when there is no row or the value is empty. The map sheet and parcel
        /// numbers are placed unquoted in the query.
        /// </summary>
        private string returnMaCSD_From_HoSoQuetID(string SoHieuToBanDo, string SoThuTuThua)
        {
            string retunString = "0";
            string sSQLCsd = "SELECT Ma_CSD from ThuaDat  Where SH_BD = " +SoHieuToBanDo;
            sSQLCsd = sSQLCsd + " and Ma_Thua = " + SoThuTuThua + " and ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
            oData.ConnectDB(sSQLCsd);
            if (oData.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataRow iRow = dt.Rows[0];
                    if (dt.Rows[0]["Ma_CSD"].ToString() != "")
                    {
                        retunString = dt.Rows[0]["Ma_CSD"].ToString();
                    }
                }
                dt.Dispose();
            }
            return retunString;
        }
        /// <summary>
        /// Finds the local HoSoQuet ID for a map sheet and parcel number in the global commune. It
        /// returns the first matching row's MSHoSoQuet, or "0" if none is found. When a parcel has
        /// several rows, which one comes first is left to the database because the query has no
        /// ORDER BY. It overwrites the shared sSQL field.
        /// </summary>
        private string ReturnHoSoQuetIDFromMaThuaMaTo(string soHieutoBdo, string soThuTuThua) 
        {
            string returnValue = "0";
            sSQL = "SELECT MSHoSoQuet as maxHoSoQuet from HoSoQuet  Where SoHieuToBanDo = " + soHieutoBdo;
            sSQL = sSQL + " and SoThuTuThua = " + soThuTuThua + " and MSXa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
            oData.ConnectDB(sSQL);
            if (oData.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataRow iRow = dt.Rows[0];
                    if (dt.Rows[0]["maxHoSoQuet"].ToString()!="")
                    {
                        returnValue = dt.Rows[0]["maxHoSoQuet"].ToString();
                    }
                }
                dt.Dispose();
            }
            return returnValue;
        }
        /// <summary>
        /// Finds the local HoSoQuet ID by matching the certificate number against SoGCNDauTu. The
        /// value is quote-escaped before it goes into the query, and "0" is returned when nothing
        /// matches. Like the lookup above, it overwrites sSQL.
        /// </summary>
        private string ReturnHoSoQuetIDFromSoGiayChungNhan(string soGiayChungNhan)
        {
            string returnValue = "0";
            sSQL = "SELECT MSHoSoQuet as maxHoSoQuet from HoSoQuet  Where ";
            sSQL = sSQL + " SoGCNDauTu = '" + ChuoiSQL(soGiayChungNhan) + "' and MSXa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
            oData.ConnectDB(sSQL);
            if (oData.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataRow iRow = dt.Rows[0];
                    if (dt.Rows[0]["maxHoSoQuet"].ToString() != "")
                    {
                        returnValue = dt.Rows[0]["maxHoSoQuet"].ToString();
                    }
                }
                dt.Dispose();
            }
            return returnValue;
        }
    }
}
