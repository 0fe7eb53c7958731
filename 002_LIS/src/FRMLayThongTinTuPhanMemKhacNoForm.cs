/*
 * Migrates and tidies land records by building SQL text with values spliced in, escaped through
 * the two static literal helpers, and running it one statement at a time through g_ProcessData.
 * The import handler reads HOSO rows through ConnectMDB. For each row it inserts a CHUSD owner and
 * a ThuaDat parcel that share a Ma_CSD taken from a running counter. Two clean-up routines rework
 * stored data: one strips prefixes from numeric SoGCN values, the other folds matching CHUSD
 * owners onto one record and then deletes owners left without parcels. All routines share
 * g_strSQL, g_ProcessData and pBarImport, whose value wraps back to zero as the work goes on.
 */
using LIS.Components;
using MdiTabControl;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Globalization;

using System.Data;

namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac
    {
        /// <summary>
        /// Doubles every single quote so the value can sit between quotes in a SQL literal, so
        /// "a'b" becomes "a''b". A null input returns null, which the callers' string concatenation
        /// turns into the empty literal ''.
        /// </summary>
        private static string m_SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Renders a value as an unquoted SQL numeric literal, or as the bare keyword null when the
        /// value does not parse as a decimal.
        /// </summary>
        private static string m_SqlNumber(object value)
        {
            decimal number;
            // Convert.ToString gives an empty string for null and DBNull, and an empty string then
            // fails the parse and yields "null". The invariant culture keeps the decimal separator
            // as '.'.
            string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            // NumberStyles.Float accepts surrounding whitespace, a leading sign, a decimal point
            // and an exponent, but not a thousands separator. So "1.5e2" gives 150, while "1,234"
            // or a value beyond decimal's range falls through to "null".
            if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                // The invariant format keeps the parsed scale, so "12.50" comes back as "12.50"
                // and never uses a comma separator.
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return "null";
        }

        /// <summary>
        /// Rewrites ThuaDat.SoGCN for the current Ma_Xa so that values made of an optional T, H or
        /// CH prefix plus digits are stored as the bare number without leading zeros.
        /// </summary>
        private void m_Update_Table_CHUSD_THUADAT()
        {
            string strSoCMND;
            long LrSoCMND = 0;
            string Prefix, SoCMND_OLD;
            int i = 0;
            // Rows whose SoGCN is null or '0' are excluded. Rows are visited in SH_BD, Ma_Thua
            // order.
            g_strSQL = "Select SoGCN, SH_BD, Ma_Thua from ThuaDat  Where Ma_Xa = '" + GlobalDefining.strMaXa + "'" +
                "  and SoGCN is not null and SoGCN <> '0' " +
                " Order by SH_BD, Ma_Thua ";
            g_ProcessData.ConnectDB(g_strSQL);
            // Only the first table of oDataSet is read. If none came back, nothing is updated, but
            // the bar is still reset and the connection closed below.
            if (g_ProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = g_ProcessData.oDataSet.Tables[0];
                int l_RowCount = oDataTable.Rows.Count;
                foreach (DataRow oDataRow in oDataTable.Rows)
                {
                    strSoCMND = oDataRow["SoGCN"].ToString().Trim();
                    SoCMND_OLD = strSoCMND;
                    // A one-character value is left whole, so a lone "T" or "H" reaches TryParse
                    // unchanged and fails.
                    if (strSoCMND.Length > 1)
                    {
                        Prefix = strSoCMND.Substring(0, 1);
                        // T and H are checked on the first character. Only values longer than two
                        // characters are checked for CH, so at least one character remains after
                        // stripping.
                        if (Prefix == "T" || Prefix == "H")
                        {
                            strSoCMND = strSoCMND.Substring(1);
                        }
                        else if (strSoCMND.Length > 2)
                        {
                            Prefix = strSoCMND.Substring(0, 2);
                            if (Prefix == "CH")
                            {
                                strSoCMND = strSoCMND.Substring(2);
                            }
                        }
                    }
                    // Example: "T00123" strips to "00123" and parses to 123. Because "123" differs
                    // from "T00123", the row is updated. A plain "123" parses back to itself and
                    // is left alone.
                    bool bParsed = Int64.TryParse(strSoCMND, out LrSoCMND);
                    // A remainder that is not an Int64, such as "AB12" or a number beyond its
                    // range, fails the parse and leaves the row unchanged.
                    if (bParsed && LrSoCMND.ToString() != SoCMND_OLD)
                    {
                        //Cap Nhap ThuaDat
                        g_strSQL = "Update ThuaDat set SoGCn = '" + LrSoCMND
                               + "' Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                        // SH_BD and Ma_Thua are spliced unquoted, as numeric literals. Together
                        // with Ma_Xa they select the row just read.
                        g_strSQL = g_strSQL + " and SH_BD = " + oDataRow["SH_BD"].ToString() + " and Ma_Thua = " + oDataRow["Ma_Thua"].ToString();
                        bool bResult = g_ProcessData.DoSQL(g_strSQL);
                    }
                    // The bar steps once per row read, whether or not the row was updated, and is
                    // reset after every 101 rows so it keeps cycling instead of stopping at its
                    // maximum.
                    i++;
                    if (i > 100)
                    {
                        i = 0;
                        pBarImport.Value = 0;
                    }
                    pBarImport.PerformStep();
                }
            }
            pBarImport.Value = 0;
            g_ProcessData.CloseDB();
        }
		/// <summary>
		/// Merges CHUSD owners that share trimmed Ten_CSD, DN type, trimmed SO_CMND, ChuHo and
		/// Ma_Xa by moving their THUADAT parcels onto one record. It then deletes every owner left
		/// without parcels, except Ma_CSD '-1'.
		/// </summary>
		private void m_Update_CSD_Thua()
        {
            string strSQL;
            int i, intStep = 0;

            // Xác định chủ SD
            strSQL = " SELECT MA_CSD,TEN_CSD,HO_CSD,SO_CMND, ChuHo, DN " +
                        " From CHUSD " +
                        " Where So_CMND <> \" \" and So_CMND is not null " +
                        " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, MA_CSD ;";
            // Owners with a blank SO_CMND are excluded here. The sort order decides which member
            // of a matching group ends up holding the parcels, as traced in the update loop below.
            g_ProcessData.ConnectDB(strSQL);
            if (g_ProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = g_ProcessData.oDataSet.Tables[0];
                int l_RowCount = oDataTable.Rows.Count;
                // The needed columns are copied into parallel arrays indexed like the rows. This
                // lets the table be disposed, and g_ProcessData.oDataSet be replaced by each
                // ConnectDB call in the second loop, without losing the list.
                string[] ArrMa_CSD = new string[l_RowCount];
                string[] ArrSoCMND = new string[l_RowCount];
                string[] ArrTenCSD = new string[l_RowCount];
                string[] ArrHoCSD = new string[l_RowCount];
                string[] ArrNoiCuTru = new string[l_RowCount];
                int[] ArrType = new int[l_RowCount];
                int i1 = 0;
                DataRow oDataRow;
                while (i1 < l_RowCount)
                {
                    oDataRow = oDataTable.Rows[i1];
                    ArrMa_CSD[i1] = oDataRow["MA_CSD"].ToString().Trim();
                    ArrTenCSD[i1] = oDataRow["TEN_CSD"].ToString().Trim();
                    ArrHoCSD[i1] = oDataRow["HO_CSD"].ToString().Trim();
                    ArrNoiCuTru[i1] = oDataRow["ChuHo"].ToString().Trim();
                    // An empty SO_CMND is stored as the sentinel "0", which the second loop skips.
                    // An SO_CMND that is literally "0" is skipped the same way.
                    if (oDataRow["SO_CMND"].ToString() != "")
                    {
                        ArrSoCMND[i1] = oDataRow["SO_CMND"].ToString().Trim();
                    }
                    else
                    {
                        ArrSoCMND[i1] = "0";
                    }
                    // DN's text must be "True" or "False" in any letter case. Anything else,
                    // including the empty string of a null column, makes Convert.ToBoolean throw
                    // FormatException. ArrType holds 1 for true and 0 for false.
                    if (!Convert.ToBoolean(oDataRow["DN"].ToString()))
                    {
                        ArrType[i1] = 0;
                    }
                    else
                    {
                        ArrType[i1] = 1;
                    }
                    i1 = i1 + 1;
                }
                oDataTable.Dispose();
                g_ProcessData.oDataSet.Dispose();

                i1 = 0;
                for (; i1 < l_RowCount; i1++)
                {
                    if (ArrSoCMND[i1] != "0")
                    {
                        // The join only returns owners that currently have parcels, one row per
                        // parcel, so the same owner id can appear several times. Repeated updates
                        // for that id find nothing left to move.
                        strSQL = "SELECT a.MA_CSD From CHUSD a, THUADAT b ";
                        strSQL = strSQL + " Where  a.Ma_CSD = b.MA_CSD  and  Trim(Ten_CSD) = '" + m_SqlText(ArrTenCSD[i1]) + "'";
                        // ABS(DN) folds a stored true of -1 or 1 to 1 so it compares with ArrType.
                        strSQL = strSQL + "   and ABS(DN) =  " + ArrType[i1] +
                            " and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'   ";
                        strSQL = strSQL + " and Trim(SO_CMND) = '" + m_SqlText(ArrSoCMND[i1]) + "'";
                        // ChuHo is spliced unquoted from its text form, so it is compared as a
                        // bare literal rather than a quoted string.
                        strSQL = strSQL + " and ChuHo = " + ArrNoiCuTru[i1];

                        strSQL = strSQL + " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, a.MA_CSD " ;
                        g_ProcessData.ConnectDB(strSQL);
                        if (g_ProcessData.oDataSet.Tables.Count > 0)
                        {
                            DataTable oDataTable1 = g_ProcessData.oDataSet.Tables[0];
                            i = 0;
                            // Trace with owners A then B in sort order: A's pass moves B's parcels
                            // to A. B's pass then finds all parcels under A and moves them to B.
                            // Each group therefore ends on its last member, and the delete below
                            // removes A.
                            while (i < oDataTable1.Rows.Count)
                            {
                                oDataRow = oDataTable1.Rows[i];
                                strSQL = " Update THUADAT Set ";
                                strSQL = strSQL + " MA_CSD = '" + m_SqlText(ArrMa_CSD[i1]) + "'";
                                strSQL = strSQL + "   Where MA_CSD = '" + m_SqlText(oDataRow["MA_CSD"].ToString()) + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                                g_ProcessData.DoSQL(strSQL);
                                i = i + 1;
                                // intStep counts parcel updates across all owners and resets the
                                // bar after every 101.
                                intStep = intStep + 1;
                                if (intStep > 100)
                                {
                                    intStep = 0;
                                    pBarImport.Value = 0;
                                }
                                pBarImport.PerformStep();
                            }
                        }
                    }
                }
            }
            // Xoa Bo nhung chu SD khong Sd dat
            strSQL = "Delete from CHUSD Where  Ma_CSD <> '-1' and  MA_CSD not in ";
            strSQL = strSQL + " ( Select MA_CSD From  THUADAT   ";
            // Grouping by MA_CSD yields each parcel owner id once.
            strSQL = strSQL + "   Group by MA_CSD)";
            g_ProcessData.DoSQL(strSQL);
            g_ProcessData.CloseDB();
            pBarImport.Value = 0;
        }

        /// <summary>
        /// Handles a UI event: for each HOSO row with a non-blank GIAY_CN, it inserts one CHUSD
        /// owner and one ThuaDat parcel linked by the same Ma_CSD.
        /// </summary>
        private void m_ChuyenDLHoso(object sender, System.EventArgs e)
        {   
            pBarImport.Visible = true;
            // intCMND starts at 0 on each call and advances once per HOSO row, so Ma_CSD values
            // are '0', '1', '2' and so on, in read order.
            Int64 intCMND = 0;
            g_strSQL = "select * from HOSO where GIAY_CN <> \" \" " +
                            " and GIAY_CN  is not null " ;
            ConnectMDB(g_strSQL);            
            // Rows come from the first table of oDataSetMDB after ConnectMDB. With no table,
            // nothing is inserted and the bar stays visible.
            if (oDataSetMDB.Tables.Count > 0)
            {
                g_oDataTable = oDataSetMDB.Tables[0];
                foreach (DataRow oDataRow in g_oDataTable.Rows)
                {
                    g_strSQL = "Update HOSO_LUU set ";
                    if (oDataRow["XU_DONG"].ToString().Trim() != "")
                    {
                        g_strSQL = g_strSQL + " XU_DONG = '" + oDataRow["XU_DONG"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + " XU_DONG = null ";
                    }
                    if (oDataRow["NSD"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", NSD = '" + oDataRow["NSD"].ToString() + "'";
                    } else
                    {
                        g_strSQL = g_strSQL + ", NSD = null " ;
                    }
                    if (oDataRow["HO"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", HO = '" + oDataRow["HO"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", HO = null ";
                    }
                    if (oDataRow["TEN"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", TEN = '" + oDataRow["TEN"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", TEN = null ";
                    }
                    if (oDataRow["HO_VC"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", HO_VC = '" + oDataRow["HO_VC"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", HO_VC = null ";
                    }
                    if (oDataRow["TEN_VC"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", TEN_VC = '" + oDataRow["TEN_VC"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", TEN_VC = null ";
                    }
                    if (oDataRow["NAM_SINH"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", NAM_SINH = '" + oDataRow["NAM_SINH"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", NAM_SINH = null ";
                    }
                    if (oDataRow["NAM_SINH_VC"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", NAM_SINH_VC = '" + oDataRow["NAM_SINH_VC"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", NAM_SINH_VC = null ";
                    }
                    g_strSQL = g_strSQL + ", GIOITINH = " + oDataRow["gioiTinh"].ToString();
                    if (oDataRow["NG_NGHIEP"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", NG_NGHIEP = '" + oDataRow["NG_NGHIEP"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", NG_NGHIEP = null ";
                    }
                    if (oDataRow["DIACHI"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", DIACHI = '" + oDataRow["DIACHI"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", DIACHI = null ";
                    }
                    if (oDataRow["DIACHI_VC"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", DIACHI_VC = '" + oDataRow["DIACHI_VC"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", DIACHI_VC = null ";
                    }
                    if (oDataRow["CMND"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", CMND = '" + oDataRow["CMND"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", CMND = null ";
                    }
                    if (oDataRow["CMND_NGAYCAP"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", CMND_NGAYCAP = '" + oDataRow["CMND_NGAYCAP"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", CMND_NGAYCAP = null ";
                    }
                    if (oDataRow["CMND_NOICAP"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", CMND_NOICAP = '" + oDataRow["CMND_NOICAP"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", CMND_NOICAP = null ";
                    }
                    if (oDataRow["CMND_VC"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", CMND_VC = '" + oDataRow["CMND_VC"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", CMND_VC = null ";
                    }
                    if (oDataRow["CMND_NGAYCAP_VC"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", CMND_NGAYCAP_VC = '" + oDataRow["CMND_NGAYCAP_VC"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", CMND_NGAYCAP_VC = null ";
                    }
                    if (oDataRow["CMND_NOICAP_VC"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", CMND_NOICAP_VC = '" + oDataRow["CMND_NOICAP_VC"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", CMND_NOICAP_VC = null ";
                    }
                    if (oDataRow["SOHOKHAU"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", SOHOKHAU = '" + oDataRow["SOHOKHAU"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", SOHOKHAU = null ";
                    }
                    if (oDataRow["SOHOKHAU_NGAY"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", SOHOKHAU_NGAY = '" + oDataRow["SOHOKHAU_NGAY"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", SOHOKHAU_NGAY = null ";
                    }
                    if (oDataRow["HOGIADINH"].ToString().Trim() == "1" || oDataRow["HOGIADINH"].ToString().Trim() == "True" )
                    {
                        g_strSQL = g_strSQL + ", HOGIADINH  = true ";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", HOGIADINH  = False ";                        
                    }
                    g_strSQL = g_strSQL + ", CANHAN  = " + oDataRow["CANHAN"].ToString();
                    if (oDataRow["DiaChiCu"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", DiaChiCu = '" + oDataRow["DiaChiCu"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", DiaChiCu = null ";
                    }
                    if (oDataRow["DiaChiCu"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", DiaChiCu = '" + oDataRow["DiaChiCu"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", DiaChiCu = null ";
                    }
                    if (oDataRow["DiaChiCu"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", DiaChiCu = '" + oDataRow["DiaChiCu"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", DiaChiCu = null ";
                    }
                    if (oDataRow["DiaChiCu"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", DiaChiCu = '" + oDataRow["DiaChiCu"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", DiaChiCu = null ";
                    }
                    if (oDataRow["DiaChiCu"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", DiaChiCu = '" + oDataRow["DiaChiCu"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", DiaChiCu = null ";
                    }
                    if (oDataRow["DiaChiCu"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ", DiaChiCu = '" + oDataRow["DiaChiCu"].ToString() + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", DiaChiCu = null ";
                    }

                    // The 22 columns are filled by position from the values appended below, so
                    // adding or dropping one value shifts every later column. Ma_CSD takes
                    // intCMND, and MSCSDSH and MA_DTSD take fixed values.
                    g_strSQL = " INSERT INTO CHUSD(Ma_CSD, Ma_Xa, MSCSDSH,  MA_DTSD, HO_CSD, TEN_CSD, NAM_SINH, Gioi_Tinh,";
                    g_strSQL = g_strSQL + " Dia_DanhO, Dia_Chi, [HO_TEN(V/C)],HoTenVoChong, NamSinhVC,  DiaChiVC, DN, ChuHo, VoChong,";
                    g_strSQL = g_strSQL + " NamMat, NamMatVC, codeten2, codeten3, QuocTich )";
                    g_strSQL = g_strSQL + " Values( '" + intCMND + "', '" + GlobalDefining.strMaXa + "', 'SD'";
                    g_strSQL = g_strSQL + ", '3' ";

                    if (oDataRow["HO"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ",'" + m_SqlText(oDataRow["HO"].ToString()) + "' ";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", null " ;
                    }
                    // Lookups here mix letter case with other lookups on the same row ("TEN"
                    // versus "ten"). DataTable column lookup falls back to a case-insensitive
                    // match when no exact name exists.
                    if (oDataRow["ten"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ",'" + m_SqlText(oDataRow["ten"].ToString()) + "' ";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", null " ;
                    }
                    if (oDataRow["NAM_SINH"].ToString().Trim() != "")
                    {
                        g_strSQL = g_strSQL + ",'" + m_SqlText(oDataRow["NAM_SINH"].ToString().Trim()) + "' ";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", null ";
                    }
                    // Gioi_Tinh is written as False when gioiTinh is "1" or "True", and as True
                    // for anything else, including empty.
                    if (oDataRow["gioiTinh"].ToString() == "1" || oDataRow["gioiTinh"].ToString() == "True")
                    {
                        g_strSQL = g_strSQL + ", False ";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", True ";
                    }
                    // Dia_DanhO gets this fixed text for every imported owner.
                    g_strSQL = g_strSQL + ", 'Xâm canh' ";
                    if (oDataRow["DiaChi"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ",'" + m_SqlText(oDataRow["DiaChi"].ToString()) + "' ";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", null " ;
                    }
                    // The spouse name is Ho_VC and Ten_VC joined by a space. When both are empty,
                    // the lone space trims away and null is written. The same value fills both
                    // [HO_TEN(V/C)] and HoTenVoChong.
                    string l_HoVCTheoCMND = oDataRow["Ho_VC"].ToString() + " " + oDataRow["Ten_VC"].ToString();

                    if (l_HoVCTheoCMND.Trim() != "")
                    {
                        g_strSQL = g_strSQL + ",'" + m_SqlText(l_HoVCTheoCMND.Trim()) + "' ";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", null " ;
                    }
                    if (l_HoVCTheoCMND.Trim() != "")
                    {
                        g_strSQL = g_strSQL + ",'" + m_SqlText(l_HoVCTheoCMND.Trim()) + "' ";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", null " ;
                    }
                    if (oDataRow["nam_Sinh_VC"].ToString() != "")
                    {
                        g_strSQL = g_strSQL + ",'" + m_SqlText(oDataRow["nam_Sinh_VC"].ToString()) + "' ";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", null " ;
                    }
                    if (oDataRow["DIACHI_VC"].ToString().Trim() != "" )
                    {
                        g_strSQL = g_strSQL + ",'" + m_SqlText(oDataRow["DIACHI_VC"].ToString().Trim()) + "' ";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", null ";
                    }
                    // DN is always False for imported owners. ChuHo follows hoGiaDinh ("1" or
                    // "True" gives True), and VoChong is always True.
                    g_strSQL = g_strSQL + ", False ";
                    if ( oDataRow["hoGiaDinh"].ToString().Trim() == "1"
                        || oDataRow["hoGiaDinh"].ToString().Trim() == "True")
                    {
                        g_strSQL = g_strSQL + ", True ";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", False ";
                    }
                    g_strSQL = g_strSQL + ", True " ;
                    // By position, To_Anh fills NamMat, Thua_Anh fills NamMatVC, To_BD_CT fills
                    // codeten2 and so_Thua_CT fills codeten3.
                    if (oDataRow["To_Anh"].ToString().Trim() != "")
                    {
                        g_strSQL = g_strSQL + ", '" + m_SqlText(oDataRow["To_Anh"].ToString()) + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", null ";
                    }
                    if (oDataRow["Thua_Anh"].ToString().Trim() != "")
                    {
                        g_strSQL = g_strSQL + ", '" + m_SqlText(oDataRow["Thua_Anh"].ToString()) + "'";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", null ";
                    }
                    if (oDataRow["To_BD_CT"].ToString().Trim() != "")
                    {
                        // m_SqlNumber writes null for a To_BD_CT that is not numeric, so the
                        // statement still has a valid literal.
                        g_strSQL = g_strSQL + ", " + m_SqlNumber(oDataRow["To_BD_CT"]);
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", null " ;
                    }
                    if (oDataRow["so_Thua_CT"].ToString().Trim() != "")
                    {
                        g_strSQL = g_strSQL + ",'" + m_SqlText(oDataRow["so_Thua_CT"].ToString()) + "' ";
                    }
                    else
                    {
                        g_strSQL = g_strSQL + ", null " ;
                    }
                    g_strSQL = g_strSQL + ",  'Việt Nam')";
                    // The parcel insert below runs whatever this call returns.
                    bool bres = g_ProcessData.DoSQL(g_strSQL);

                    // The 20 columns are matched by position. Ma_CSD reuses the intCMND just
                    // written to the owner row, which is what links the parcel to its owner.
                    string l_strSQL = "Insert into ThuaDat(Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dia_Danh,Dien_Tich, ";
                    l_strSQL = l_strSQL + " HinhThucSuDungRieng,HinhThucSuDungChung,  DienTichTho, Ma_MDSD, ";
                    l_strSQL = l_strSQL + " MDSDKiemKe, Ma_LD,  NguonGocTat, NguonGoc, NguonGocDatO, SoPhatHanhGCN, SoGCN, NgayCapGCN,   ";
                    l_strSQL = l_strSQL + " LoaiDon, DuDieuKienCapGiay )";
                    l_strSQL = l_strSQL + " Values( '" + GlobalDefining.strMaXa + "', '" + intCMND + "'";

                    // SH_BD gets 0 when To_BD_CT is empty and null when it is not numeric. Ma_Thua
                    // gets the quoted so_Thua_CT, or 0.
                    if (oDataRow["To_BD_CT"].ToString() != "")
                    {
                        l_strSQL = l_strSQL + ", " + m_SqlNumber(oDataRow["To_BD_CT"]);
                    }
                    else
                    {
                        l_strSQL = l_strSQL + ", 0 ";
                    }
                    if (oDataRow["so_Thua_CT"].ToString().Trim() != "")
                    {
                        l_strSQL = l_strSQL + ",'" + m_SqlText(oDataRow["so_Thua_CT"].ToString()) + "' ";
                    }
                    else
                    {
                        l_strSQL = l_strSQL + ", 0 ";
                    }
                    if (oDataRow["XU_DONG"].ToString().Trim() != "")
                    {
                        l_strSQL = l_strSQL + ",'" + m_SqlText(oDataRow["XU_DONG"].ToString().Trim()) + "' ";
                    }
                    else
                    {
                        l_strSQL = l_strSQL + ", null ";
                    }
                    // A non-empty DIEN_TICH fills Dien_Tich and HinhThucSuDungRieng with the same
                    // quoted value and HinhThucSuDungChung with '0'. An empty DIEN_TICH gives 0
                    // for all three.
                    if (oDataRow["DIEN_TICH"].ToString().Trim() != "")
                    {
                        l_strSQL = l_strSQL + ",'" + m_SqlText(oDataRow["DIEN_TICH"].ToString()) + "', '" + m_SqlText(oDataRow["DIEN_TICH"].ToString()) + "', '0' ";
                    }
                    else
                    {
                        l_strSQL = l_strSQL + ", 0, 0, 0 ";
                    }
                    if (oDataRow["DIEN_TICH_NHA"].ToString().Trim() != "")
                    {
                        // DienTichTho gets DIEN_TICH_NHA as a number, null if it does not parse,
                        // or 0 when it is empty.
                        l_strSQL = l_strSQL + ", " + m_SqlNumber(oDataRow["DIEN_TICH_NHA"]);
                    }
                    else
                    {
                        l_strSQL = l_strSQL + ", 0 ";
                    }
                    string l_LRD = "", MaMDSD = "", Ma_MDSD = "55";
                    if (oDataRow["LRD"].ToString().Trim() != "")
                    {
                        l_LRD = oDataRow["LRD"].ToString();
                        // An LRD containing an upper-case T has every T removed, and 17 or 18
                        // becomes 20. That code goes into Ma_MDSD before conversion. For example,
                        // "T17" with g_strLoaiHS "1" gives Ma_MDSD "2053" and l_LRD "ONT*" plus
                        // the converted code plus "*". A lower-case t does not take this branch.
                        if ( new List<char>(l_LRD).Contains('T') )
                        {
                            l_LRD = l_LRD.Replace("T", "");
                            if (l_LRD == "17" || l_LRD == "18")
                                l_LRD = "20";
                            Ma_MDSD = l_LRD;
                            l_LRD = g_Function.m_Convert_LRD(g_ProcessData.oConnect, l_LRD);
                            // g_strLoaiHS values 1, 6, 7, 8 and 10 select the ONT wrapping and
                            // suffix 53. Any other value, including null, selects ODT and 52.
                            if (g_strLoaiHS == "1" || g_strLoaiHS == "6"
                                || g_strLoaiHS == "7" || g_strLoaiHS == "8" || g_strLoaiHS == "10"
                                  )
                            {
                                l_LRD = "ONT*" + l_LRD + "*";
                                Ma_MDSD = Ma_MDSD + "53";
                            }
                            else
                            {
                                l_LRD = "ODT*" + l_LRD + "*";
                                Ma_MDSD = Ma_MDSD + "52";
                            }
                        }
                        else
                        {
                            // Without a T, 17 and 18 still become 20. Ma_MDSD keeps the plain
                            // code, and l_LRD gets the converted value with no wrapping.
                            if (l_LRD == "17" || l_LRD == "18")
                                l_LRD = "20";
                            Ma_MDSD = l_LRD;
                            l_LRD = g_Function.m_Convert_LRD(g_ProcessData.oConnect, l_LRD);
                        }
                        // The three values fill Ma_MDSD, MDSDKiemKe and Ma_LD in that order. If
                        // m_Convert_MDSD returns an empty string, l_LRD is used twice. If l_LRD is
                        // also empty, the fixed 'BCS', 'BCS', '55' triple is written, as it is for
                        // an empty LRD.
                        MaMDSD = g_Function.m_Convert_MDSD(g_ProcessData.oConnect, l_LRD);

                        if (MaMDSD != "")
                        {
                            l_strSQL = l_strSQL + ",'" + m_SqlText(l_LRD) + "','" + m_SqlText(MaMDSD) + "', '" + m_SqlText(Ma_MDSD) + "'";
                        }
                        else
                        {
                            if (l_LRD != "")
                            {
                                l_strSQL = l_strSQL + ",'" + m_SqlText(l_LRD) + "','" + m_SqlText(l_LRD) + "', '" + m_SqlText(Ma_MDSD) + "'";
                            }
                            else
                            {
                                l_strSQL = l_strSQL + ", 'BCS', 'BCS', '55' ";
                            }
                        }
                    }
                    else
                    {
                        l_strSQL = l_strSQL + ", 'BCS', 'BCS', '55' ";
                    }

                    // NguonGocTat and NguonGoc get fixed text. NguonGocDatO gets 'CN-CTT' only
                    // when the trimmed LRD contains T, the same test used for the land-use codes.
                    l_strSQL = l_strSQL + ", 'CN-KTT'";
                    l_strSQL = l_strSQL + ", 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'";
                    if ( new List<char>(oDataRow["LRD"].ToString().Trim()).Contains('T') )
                    {
                        l_strSQL = l_strSQL + ", 'CN-CTT'";
                    }
                    else
                    {
                        l_strSQL = l_strSQL + ", null";
                    }
                    // Giay_CN fills SoPhatHanhGCN and VaoSo fills SoGCN, each passed through
                    // g_ArrDataSub.m_Convert_SoCMND before quoting.
                    if (oDataRow["Giay_CN"].ToString().Trim() != "")
                    {
                        l_strSQL = l_strSQL + ",'" + m_SqlText(g_ArrDataSub.m_Convert_SoCMND(oDataRow["Giay_CN"].ToString())) + "' ";
                    }
                    else
                    {
                        l_strSQL = l_strSQL + ", null " ;
                    }
                    if (oDataRow["VaoSo"].ToString().Trim() != "")
                    {
                        l_strSQL = l_strSQL + ",'" + m_SqlText(g_ArrDataSub.m_Convert_SoCMND(oDataRow["VaoSo"].ToString())) + "' ";
                    }
                    else
                    {
                        l_strSQL = l_strSQL + ", null " ;
                    }
                    // NgayCapGCN is parsed with the current culture's date rules and written as
                    // day/month/year with no zero padding. For example, day 5 of month 3 gives
                    // '5/3/' followed by the year.
                    if (oDataRow["NgayKy_CN"].ToString() != "")
                    {
                        DateTime dTmp1;
                        bool bResult = DateTime.TryParse(oDataRow["NgayKy_CN"].ToString(), out dTmp1);
                        string strDate1 = dTmp1.Day + "/" + dTmp1.Month + "/" + dTmp1.Year;
                        l_strSQL = l_strSQL + ",'" + strDate1 + "' ";
                    }
                    else
                    {
                        l_strSQL = l_strSQL + ", null " ;
                    }
                    if (oDataRow["LyDo"].ToString() != "")
                    {
                        // LoaiDon is 2 when LyDo matches either of the first two literals, 1 when
                        // it matches the third literal or is empty, and 3 for any other text. Both
                        // sides are lower-cased with the current culture, and only the source is
                        // trimmed.
                        if (oDataRow["LyDo"].ToString().Trim().ToLower() == "cÊp l¹i".ToLower() ||
                            oDataRow["LyDo"].ToString().Trim().ToLower() == "cÊp ®æi".ToLower())
                        {
                            l_strSQL = l_strSQL + ", 2 " ;
                        }
                        else if (oDataRow["LyDo"].ToString().Trim().ToLower() != "biÕn ®éng".ToLower())
                        {
                            l_strSQL = l_strSQL + ", 3 " ;
                        }
                        else
                        {
                            l_strSQL = l_strSQL + ", 1 " ;
                        }
                    }
                    else
                    {
                        l_strSQL = l_strSQL + ", 1 " ;
                    }
                    // DuDieuKienCapGiay is always False.
                    l_strSQL = l_strSQL + ", False ) ";
                    bool bResult1 = g_ProcessData.DoSQL(l_strSQL);
                    // The counter advances only here, after both inserts, so the next HOSO row
                    // gets a fresh Ma_CSD.
                    intCMND++;
                    // The bar counts up by one per row and drops back to 0 once it reaches 100.
                    if (pBarImport.Value < 100)
                    {
                        pBarImport.Value = pBarImport.Value + 1;
                    }
                    else
                    {
                        pBarImport.Value = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Lets the user pick an .xls file. On OK, the chosen path is put into txtPathExcel before
        /// Open_Excel is called.
        /// </summary>
        private void BrowserExcel(object sender, System.EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "Excel files | *.xls";
            op.InitialDirectory = Application.ExecutablePath;
            if ( op.ShowDialog() == DialogResult.OK)
            {
                if( op.FileName != null && op.CheckFileExists)
                {
                    txtPathExcel.Text = op.FileName;
                    Open_Excel();
                    // DoEvents lets the form process pending messages, such as repaints, after
                    // Open_Excel returns.
                    Application.DoEvents();
                } 
            }
        }
    }

}
