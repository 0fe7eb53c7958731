/*
 * Builds the text describing a land parcel's origin of use, purposes of use, areas and terms of
 * use, either from codes passed in or from rows of the MucDichSuDung table. Every query filters on
 * the sheet and parcel numbers and on the code in GlobalDefining.strMaXa, writes its text into the
 * shared sCommand field and reads the result from oCon.oDataSet, so each call overwrites the
 * previous query and its data. Several methods group consecutive rows with the same code and sum
 * their areas. Areas are followed by strMachVuong, and the cbProvinceDot check box switches the
 * decimal point to a comma. Methods returning two strings put multi-line display text in element 0
 * and single-line text in element 1.
 */
#region Using directives

using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using LIS.Components;

#endregion

namespace LIS
{
    public partial class frmSoDiaChinhDienTu : Form
    {
        /// <summary>
        /// Describes one, two or three origin codes, depending on how many three-character segments
        /// sMa holds after its first segment; the parameter order is sMa1, sMa3, sMa2, and sMa3 is
        /// always the last code shown.
        /// </summary>
        private string[] Get2MaNguonGocSD(string sMa, string sMa1, string sMa3, string sMa2)
        {
            string[] arr = { "", "" };
            string sNguonGoc = "";
            string strNguonGoc = "";
            string nameNguonGoc = "Nguồn gốc sử dụng";
            string sHuyen = "";
            string sXa = "";
            string sThua = "";
            // sMa is read as three characters, one skipped character, three more, then one skipped
            // character and three more; for "ABC-DEF-GHI" this gives "ABC", sXa "DEF" and sThua
            // "GHI", while "ABC-DEF" gives sXa "DEF" and an empty sThua.
            sHuyen = sMa.Substring(0, 3);
            sMa = sMa.Substring(4);
            if (sMa.Length >= 3) sXa = sMa.Substring(0, 3);
            sMa = sMa.Substring(3);
            if (sMa.Length > 3) sThua = sMa.Substring(1, 3);
            if (sThua == "" && sXa == "")
            {
                sNguonGoc = GetTenNguonGocSD(sMa3);
                strNguonGoc = sNguonGoc;
                // Element 0 puts the code on its own indented line under the name, while element 1
                // keeps name and code on one line, separated by a comma.
                sNguonGoc += "\r\n       Mã: " + ConvertUpdateSuggest(sMa3);
                strNguonGoc += ", Mã: " + ConvertUpdateSuggest(sMa3);
            }
            else
            {
                // A second segment without a third describes sMa1 and then sMa3; in element 1 each
                // part is prefixed with the numbered nameNguonGoc label.
                if (sXa != "" && sThua == "")
                {
                    strNguonGoc = nameNguonGoc + " 1: ";
                    sNguonGoc = " " + GetTenNguonGocSD(sMa1);
                    strNguonGoc += GetTenNguonGocSD(sMa1);
                    sNguonGoc += "       Mã: " + ConvertUpdateSuggest(sMa1);
                    strNguonGoc += ", Mã: " + ConvertUpdateSuggest(sMa1);
                    sNguonGoc += "\r\n";
                    strNguonGoc += "; " + nameNguonGoc + " 2: ";
                    sNguonGoc += " " + GetTenNguonGocSD(sMa3);
                    strNguonGoc += GetTenNguonGocSD(sMa3);
                    sNguonGoc += "       Mã: " + ConvertUpdateSuggest(sMa3);
                    strNguonGoc += ", Mã: " + ConvertUpdateSuggest(sMa3);
                }
                else
                {
                    // All three segments present: sMa1, sMa2 and sMa3 in that order, and element 0
                    // ends each part except the last with a semicolon and line break.
                    strNguonGoc = nameNguonGoc + " 1: ";
                    sNguonGoc = " " + GetTenNguonGocSD(sMa1);
                    strNguonGoc += GetTenNguonGocSD(sMa1);
                    sNguonGoc += "       Mã: " + ConvertUpdateSuggest(sMa1);
                    strNguonGoc += ", Mã: " + ConvertUpdateSuggest(sMa1);
                    sNguonGoc += ";\r\n";
                    strNguonGoc += "; " + nameNguonGoc + " 2: ";
                    sNguonGoc += " " + GetTenNguonGocSD(sMa2);
                    strNguonGoc += GetTenNguonGocSD(sMa2);
                    sNguonGoc += "       Mã: " + ConvertUpdateSuggest(sMa2);
                    strNguonGoc += ", Mã: " + ConvertUpdateSuggest(sMa2);
                    sNguonGoc += ";\r\n";
                    strNguonGoc += "; " + nameNguonGoc + " 3: ";
                    sNguonGoc += " " + GetTenNguonGocSD(sMa3);
                    strNguonGoc += GetTenNguonGocSD(sMa3);
                    sNguonGoc += "       Mã: " + ConvertUpdateSuggest(sMa3);
                    strNguonGoc += ", Mã: " + ConvertUpdateSuggest(sMa3);
                }
            }
            arr[0] = sNguonGoc;
            arr[1] = strNguonGoc;
            return arr;
        }

        /// <summary>
        /// Same segment parsing as the overload above, but each described code also carries an
        /// area. sMa1 is paired with dbNguonGoc1, sMa2 with dbNguonGoc2, and sMa3 with whatever
        /// area of dbMDSD is left over.
        /// </summary>
        private string[] Get2MaNguonGocSD(string sMa, string sMa1, string sMa3, string sMa2, double dbMDSD, double dbNguonGoc1, double dbNguonGoc2)
        {
            string[] arr = { "", "" };
            string sNguonGoc = "";
            string strNguonGoc = "";
            string sHuyen = "";
            string sXa = "";
            string sThua = "";
            // The remainder is rounded to one decimal, e.g. 1000 - 600.33 - 200 gives 199.67 and
            // becomes 199.7; despite its name, sSoTotal holds this remainder, not dbMDSD.
            double dbNguonGoc3 = dbMDSD - dbNguonGoc1 - dbNguonGoc2;
            dbNguonGoc3 = Math.Round(dbNguonGoc3, 1);
            string sSoTotal = "";
            string sSo1 = "";
            string sSo2 = "";
            string sSo3 = "";
            // double.ToString uses the current culture, so the replacement only changes the output
            // when that culture writes a dot as the decimal separator.
            if (cbProvinceDot.Checked)
            {
                sSo1 = dbMDSD.ToString().Replace(".", ",");
                sSo2 = dbNguonGoc1.ToString().Replace(".", ",");
                sSo3 = dbNguonGoc2.ToString().Replace(".", ",");
                sSoTotal = dbNguonGoc3.ToString().Replace(".", ",");
            }
            else
            {
                sSo1 = dbMDSD.ToString();
                sSo2 = dbNguonGoc1.ToString();
                sSo3 = dbNguonGoc2.ToString();
                sSoTotal = dbNguonGoc3.ToString();
            }
            sHuyen = sMa.Substring(0, 3);
            sMa = sMa.Substring(4);
            if (sMa.Length >= 3) sXa = sMa.Substring(0, 3);
            sMa = sMa.Substring(3);
            if (sMa.Length > 3) sThua = sMa.Substring(1, 3);
            if (sThua == "" && sXa == "")
            {
                // When no further segment is present, only sMa3 is described, and no area is
                // appended.
                sNguonGoc = " " + GetTenNguonGocSD(sMa3);
                strNguonGoc = sNguonGoc;
                sNguonGoc += "   Mã: " + ConvertUpdateSuggest(sMa3);
                strNguonGoc += ", Mã: " + ConvertUpdateSuggest(sMa3);
            }
            else
            {
                if (sXa != "" && sThua == "")
                {
                    // Two-segment case: sMa1 with dbNguonGoc1, then sMa3 with the rounded
                    // remainder.
                    sNguonGoc = " " + GetTenNguonGocSD(sMa1) + " " + sSo2 + strMachVuong;
                    strNguonGoc = " " + GetTenNguonGocSD(sMa1) + " " + sSo2 + strMachVuong;
                    sNguonGoc += "   Mã: " + ConvertUpdateSuggest(sMa1);
                    strNguonGoc += ", Mã: " + ConvertUpdateSuggest(sMa1);
                    sNguonGoc += ";\r\n";
                    strNguonGoc += "; ";
                    sNguonGoc += " " + GetTenNguonGocSD(sMa3) + " " + sSoTotal + strMachVuong;
                    strNguonGoc += GetTenNguonGocSD(sMa3) + " " + sSoTotal + strMachVuong;
                    sNguonGoc += "   Mã: " + ConvertUpdateSuggest(sMa3);
                    strNguonGoc += ", Mã: " + ConvertUpdateSuggest(sMa3);
                }
                else
                {
                    sNguonGoc = " " + GetTenNguonGocSD(sMa1) + " " + sSo2 + strMachVuong;
                    // strNguonGoc is still empty here, so element 1 starts with the name directly,
                    // without the leading space that element 0 gets.
                    strNguonGoc += GetTenNguonGocSD(sMa1) + " " + sSo2 + strMachVuong;
                    sNguonGoc += "   Mã: " + ConvertUpdateSuggest(sMa1);
                    strNguonGoc += ", Mã: " + ConvertUpdateSuggest(sMa1);
                    // An empty sMa2 drops the middle part, leaving only sMa1 and sMa3.
                    if (sMa2 != "")
                    {
                        string strTenNguonGoc1 = GetTenNguonGocSD(sMa2);
                        // If sMa2 yields a blank name, the name for sMa3 is shown instead, but the
                        // code printed next to it is still sMa2's.
                        if (strTenNguonGoc1.Trim() == "") strTenNguonGoc1 = GetTenNguonGocSD(sMa3);
                        sNguonGoc += ";\r\n";
                        strNguonGoc += "; ";
                        sNguonGoc += " " + strTenNguonGoc1 + " " + sSo3 + strMachVuong;
                        strNguonGoc += strTenNguonGoc1 + " " + sSo3 + strMachVuong;
                        sNguonGoc += "   Mã: " + ConvertUpdateSuggest(sMa2);
                        strNguonGoc += ", Mã: " + ConvertUpdateSuggest(sMa2);
                    }
                    sNguonGoc += ";\r\n";
                    strNguonGoc += "; ";
                    sNguonGoc += " " + GetTenNguonGocSD(sMa3) + " " + sSoTotal + strMachVuong;
                    strNguonGoc += GetTenNguonGocSD(sMa3) + " " + sSoTotal + strMachVuong;
                    sNguonGoc += "   Mã: " + ConvertUpdateSuggest(sMa3);
                    strNguonGoc += ", Mã: " + ConvertUpdateSuggest(sMa3);
                }
            }
            arr[0] = sNguonGoc;
            arr[1] = strNguonGoc;
            return arr;
        }

        /// <summary>
        /// Returns purpose names with areas. A trimmed code shorter than four characters is looked
        /// up as a single purpose without areas. A longer code is split like the origin codes, and
        /// its segments are paired in order with dbNguonGoc1, dbNguonGoc2 and the rounded remainder
        /// of dbMDSD.
        /// </summary>
        private string GetTenNguonGocSD_1(string sMa, double dbMDSD, double dbNguonGoc1, double dbNguonGoc2)
        {
            string sNguonGoc = "";
            string sMDSD = "";
            double dbNguonGoc3 = dbMDSD - dbNguonGoc1 - dbNguonGoc2;
            dbNguonGoc3 = Math.Round(dbNguonGoc3, 1);
            string sSoTotal = "";
            string sSo1 = "";
            string sSo2 = "";
            string sSo3 = "";
            if (cbProvinceDot.Checked)
            {
                sSo1 = dbMDSD.ToString().Replace(".", ",");
                sSo2 = dbNguonGoc1.ToString().Replace(".", ",");
                sSo3 = dbNguonGoc2.ToString().Replace(".", ",");
                sSoTotal = dbNguonGoc3.ToString().Replace(".", ",");
            }
            else
            {
                sSo1 = dbMDSD.ToString();
                sSo2 = dbNguonGoc1.ToString();
                sSo3 = dbNguonGoc2.ToString();
                sSoTotal = dbNguonGoc3.ToString();
            }
            sMa = sMa.Trim();
            if (sMa.Length < 4)
            {
                // Short codes skip the segment parsing, so no area or trailing full stop is added.
                sNguonGoc = GetTenMucDich_1(sMa);
            }
            else
            {
                string sHuyen = "";
                string sXa = "";
                string sThua = "";
                sHuyen = sMa.Substring(0, 3);
                sMa = sMa.Substring(4);
                if (sMa.Length >= 3) sXa = sMa.Substring(0, 3);
                sMa = sMa.Substring(3);
                if (sMa.Length > 3) sThua = sMa.Substring(1, 3);
                if (sThua == "" && sXa == "")
                {
                    // With no further segments, the first segment's name is paired with
                    // dbNguonGoc1 only.
                    sMDSD = GetTenMucDich_1(sHuyen) + " " + sSo2 + strMachVuong;
                }
                else
                {
                    if (sXa != "" && sThua == "")
                    {
                        // Two segments: the first gets dbNguonGoc1, the second gets the remainder,
                        // and the list ends with a full stop.
                        sMDSD = GetTenMucDich_1(sHuyen) + " " + sSo2 + strMachVuong + "; " + GetTenMucDich_1(sXa) + " " + sSoTotal + strMachVuong + ".";
                    }
                    else
                    {
                        // Three segments: the areas go first, second and remainder in that order,
                        // so the second segment takes dbNguonGoc2 and the third takes the
                        // remainder.
                        sMDSD = GetTenMucDich_1(sHuyen) + " " + sSo2 + strMachVuong + "; " + GetTenMucDich_1(sXa) + " " + sSo3 + strMachVuong + "; ";
                        sMDSD = sMDSD + GetTenMucDich_1(sThua) + " " + sSoTotal + strMachVuong + ".";
                    }
                }
                sNguonGoc = sMDSD;
            }
            return sNguonGoc;
        }

        /// <summary>
        /// Turns text into a plain integer literal for SQL, using the invariant culture, which
        /// allows surrounding white space and a leading sign. For example, " 12" becomes "12",
        /// while "12a" or "" becomes the literal NULL, so no other input text reaches the query.
        /// </summary>
        private static string ToSqlNumber(string sValue)
        {
            long lValue;
            if (long.TryParse(sValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue))
                return lValue.ToString(CultureInfo.InvariantCulture);
            return "NULL";
        }

        /// <summary>
        /// Replaces a dot with a comma wherever a digit stands on both sides of it. For example,
        /// "12.5 m. 3.0" becomes "12,5 m. 3,0", and the dot after "m" stays because the character
        /// before it is not a digit.
        /// </summary>
        private string AddMachVuongNumber(string sValue)
        {
            // dim
            string sReturn = sValue;

            int iInvisible = 0;
            List<int> arrIndex = new List<int>();
            string sCharIndex = ".";
            int indexChar = 0;

            // GetIndex
            while (true)
            {
                // Collects the position of every dot in the input before any change is made.
                indexChar = sValue.IndexOf(sCharIndex, indexChar);

                if (indexChar == -1)
                    break;

                arrIndex.Add(indexChar);
                indexChar += sCharIndex.Length;
            }

            if (sValue.IndexOf('.') != -1)
            {
                iInvisible = 0;
                for (int i = 0; i < arrIndex.Count; i++)
                {
                    if (arrIndex[i] > 0)
                    {
                        // A dot at index 0 is skipped by the check above, because there is no
                        // character before it.
                        string firstChar = sValue.Substring(arrIndex[i] - 1, 1);
                        if (firstChar == "0" || firstChar == "1" || firstChar == "2" || firstChar == "3" ||
                            firstChar == "4" || firstChar == "5" || firstChar == "6" || firstChar == "7" ||
                            firstChar == "8" || firstChar == "9" || firstChar == "0")
                        {
                            // A dot in the last position has no character after it and is left as
                            // it is.
                            if (arrIndex[i] + 1 < sValue.Length)
                            {
                                string lastChar = sValue.Substring(arrIndex[i] + 1, 1);
                                if (lastChar == "0" || lastChar == "1" || lastChar == "2" || lastChar == "3" ||
                                    lastChar == "4" || lastChar == "5" || lastChar == "6" || lastChar == "7" ||
                                    lastChar == "8" || lastChar == "9" || lastChar == "0")
                                {
                                    string sSearch = firstChar + "." + lastChar;
                                    string sReplace = firstChar + "," + lastChar;
                                    // The replacement has the same length as the text it replaces,
                                    // so the collected positions stay valid. String.Replace
                                    // changes every occurrence of that digit-dot-digit triple at
                                    // once, so later positions may already hold commas, and their
                                    // search then finds nothing.
                                    sValue = sValue.Replace(sSearch, sReplace);
                                }
                            }
                        }
                    }
                }
            }
            sReturn = sValue;
            return sReturn;
        }

        // Lay ra muc dich su dung theo dien tich

        private string GetMucDichSD_DiaChinh(string so_to, string so_ttua)
        {
            // Lists the parcel's purposes of use, each with its name from LoaiDat and the summed
            // area for that purpose.
            string sReturn = "";
            sCommand = "Select a.*, b.Ten_LD  From MucDichSuDung a, LoaiDat b  ";
            sCommand = sCommand + " Where  a.MucDichSuDung = b.MDSuDung and SoHieuToBanDo = " + ToSqlNumber(so_to) + " and  SoThuTuThua = " + ToSqlNumber(so_ttua);
            // Single quotes in the commune code are doubled so that it stays inside the SQL string
            // literal, and a null code is sent as an empty string.
            sCommand = sCommand + " and MSXa = '" + (LIS.Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            // Sorting by MucDichSuDung places rows with the same purpose next to each other, which
            // the grouping loop below depends on.
            sCommand += " order by  MucDichSuDung desc, MucDichChinh desc ";
            // The query text and its result are held in shared fields, so the table must be read
            // before any other query runs.
            oCon.ConnectDB(sCommand);
            if (oCon.oDataSet.Tables.Count > 0)
            {
                DataTable dtbMDSD = oCon.oDataSet.Tables[0];
                int irow = dtbMDSD.Rows.Count;

                if (irow > 0)
                {
                    // A single row gives just the purpose name, with no area.
                    if (irow == 1)
                    {
                        DataRow drNew = dtbMDSD.Rows[0];
                        sReturn = drNew["Ten_LD"].ToString().Trim();
                    }
                    else
                    {
                        string sMDSD_prev = "";
                        string sMDSD_current = "";
                        double dbMucDichChinh = 0.0;
                        string strDienTich = "0.0";
                        int iTotal = 0;
                        // Walks the rows, summing the areas of each run of equal MucDichSuDung
                        // codes, and writes out a run when the code changes. Each area is rounded
                        // to one decimal before it is added, and unparsable areas count as 0.
                        for (int i = 0; i < irow; i++)
                        {
                            DataRow drNew = dtbMDSD.Rows[i];
                            double dbDienTich = 0.0;
                            double.TryParse(drNew["DienTich"].ToString().Trim(), out dbDienTich);
                            dbDienTich = System.Math.Round(dbDienTich, 1);
                            // At a change of code, sMDSD_current still holds the name from the
                            // previous row, so the text written belongs to the run that just
                            // ended. Row 0 never triggers a change, so its area only starts the
                            // first sum.
                            if (sMDSD_prev != drNew["MucDichSuDung"].ToString().Trim() && i > 0)
                            {
                                if (iTotal > 0)
                                {
                                    if (sReturn != "") sReturn += "; ";
                                }
                                sReturn = sReturn + sMDSD_current + ": ";
                                // The format pattern produces one decimal, e.g. a sum of 150
                                // becomes "150.0", or "150,0" once the comma option is applied.
                                strDienTich = string.Format("{0:0.0}", dbMucDichChinh);
                                if (cbProvinceDot.Checked)
                                {
                                    sReturn += strDienTich.Replace(".", ",");
                                }
                                else
                                {
                                    sReturn += strDienTich;
                                }
                                sReturn += strMachVuong;
                                dbMucDichChinh = dbDienTich;
                                // The new run starts with the current row's area, and iTotal
                                // counts the runs already written.
                                iTotal = iTotal + 1;
                            }
                            else
                            {
                                dbMucDichChinh = dbDienTich + dbMucDichChinh;
                            }
                            sMDSD_prev = drNew["MucDichSuDung"].ToString().Trim();
                            sMDSD_current = drNew["Ten_LD"].ToString().Trim();
                        }
                        if (iTotal > 0)
                        {
                            if (sReturn != "") sReturn += "; ";
                        }
                        // If every row had the same purpose, no run was written, and the result is
                        // just the name without an area.
                        if (iTotal < 1)
                        {
                            sReturn = sMDSD_current;
                        }
                        else
                        {
                            sReturn = sReturn + sMDSD_current + ": ";
                            strDienTich = string.Format("{0:0.0}", dbMucDichChinh);
                            if (cbProvinceDot.Checked)
                            {
                                sReturn += strDienTich.Replace(".", ",");
                            }
                            else
                            {
                                sReturn += strDienTich;
                            }
                            sReturn += strMachVuong;
                        }
                    }
                }
                dtbMDSD.Dispose();
            }
            return sReturn;
        }

        /// <summary>
        /// Lists the parcel's origins of use with their areas and codes, grouping consecutive rows
        /// with the same NguonGoc code. The one-argument GetTenNguonGocSD supplies each name, and
        /// ConvertUpdateSuggest supplies each displayed code.
        /// </summary>
        private string[] GetTenNguonGocSD(string so_to, string so_ttua)
        {
            string[] arrInfor = { "", "" };
            string sNguonGoc = "";
            string strNguonGoc = "";
            string sNguonGoc1 = "";
            sCommand = "Select * From MucDichSuDung   ";
            sCommand = sCommand + " Where  SoHieuToBanDo = " + ToSqlNumber(so_to) + " and  SoThuTuThua = " + ToSqlNumber(so_ttua);
            sCommand = sCommand + " and MSXa = '" + (LIS.Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            // Sorting by NguonGoc first keeps rows with the same origin together for the grouping
            // loop below.
            sCommand += " order by NguonGoc, MucDichChinh desc, MucDichSuDung desc ";
            oCon.ConnectDB(sCommand);
            if (oCon.oDataSet.Tables.Count > 0)
            {
                DataTable dtbNguonGocSD = oCon.oDataSet.Tables[0];
                int irow = dtbNguonGocSD.Rows.Count;
                if (irow > 0)
                {
                    if (irow == 1)
                    {
                        DataRow drNew = dtbNguonGocSD.Rows[0];
                        // A single row gives name and code but no area; element 1 uses ", Mã:" and
                        // element 0 uses spaces before the code.
                        sNguonGoc1 = ConvertUpdateSuggest(drNew["NguonGoc"].ToString().Trim());
                        sNguonGoc = GetTenNguonGocSD(drNew["NguonGoc"].ToString().Trim());
                        strNguonGoc = sNguonGoc + ", Mã: " + sNguonGoc1;
                        sNguonGoc = sNguonGoc + "   Mã: " + sNguonGoc1;
                    }
                    else
                    {
                        string sNguonGocTemp = "0.0";
                        string sNguonGoc_prev = "";
                        string sNguonGoc_current = "";
                        double dbNguonGocDienTich = 0.0;
                        double dbDienTich = 0.0;
                        int iTotal = 0;
                        for (int i = 0; i < irow; i++)
                        {
                            DataRow drNew = dtbNguonGocSD.Rows[i];
                            double.TryParse(drNew["DienTich"].ToString().Trim(), out dbDienTich);
                            dbDienTich = System.Math.Round(dbDienTich, 1);
                            // As in the purpose list, a run is written only when the code changes,
                            // and the text is built from sNguonGoc_prev, which is the code of the
                            // run that just ended.
                            if (sNguonGoc_prev != drNew["NguonGoc"].ToString().Trim() && i > 0)
                            {
                                if (iTotal > 0)
                                {
                                    if (sNguonGoc != "") sNguonGoc += "; ";
                                    if (strNguonGoc != "") strNguonGoc += "; ";
                                }
                                sNguonGoc1 = ConvertUpdateSuggest(sNguonGoc_prev);
                                sNguonGoc_current = GetTenNguonGocSD(sNguonGoc_prev) + ": ";
                                sNguonGocTemp = string.Format("{0:0.0}", dbNguonGocDienTich);
                                if (cbProvinceDot.Checked)
                                {
                                    sNguonGoc_current = sNguonGoc_current + sNguonGocTemp.Replace(".", ",") + strMachVuong;
                                }
                                else
                                {
                                    sNguonGoc_current = sNguonGoc_current + sNguonGocTemp + strMachVuong;
                                }
                                // With cbAddSpace checked, element 0 gets a line break after the
                                // separator and before each run except the first, while element 1
                                // stays on one line.
                                if (cbAddSpace.Checked)
                                {
                                    if (iTotal > 0) sNguonGoc += "\r\n";
                                }
                                sNguonGoc = sNguonGoc + sNguonGoc_current + "   Mã: " + sNguonGoc1;
                                // In the multi-row case, element 1 uses the same spaced "Mã:" form
                                // as element 0, not the comma form used for a single row.
                                strNguonGoc = strNguonGoc + sNguonGoc_current + "   Mã: " + sNguonGoc1;
                                dbNguonGocDienTich = dbDienTich;
                                iTotal = iTotal + 1;
                            }
                            else
                            {
                                dbNguonGocDienTich = dbDienTich + dbNguonGocDienTich;
                            }
                            sNguonGoc_prev = drNew["NguonGoc"].ToString().Trim();
                        }
                        if (iTotal > 0)
                        {
                            if (sNguonGoc != "") sNguonGoc += "; ";
                            if (strNguonGoc != "") strNguonGoc += "; ";
                        }
                        sNguonGoc1 = ConvertUpdateSuggest(sNguonGoc_prev);
                        // The last run is written after the loop. It gets an area only if an
                        // earlier run was written, so when all rows share one origin the text is
                        // just the name and the code.
                        sNguonGoc_current = GetTenNguonGocSD(sNguonGoc_prev);
                        if (iTotal > 0)
                        {
                            sNguonGoc_current += ": ";
                            sNguonGocTemp = string.Format("{0:0.0}", dbNguonGocDienTich);
                            if (cbProvinceDot.Checked)
                            {
                                sNguonGoc_current = sNguonGoc_current + sNguonGocTemp.Replace(".", ",") + strMachVuong;
                            }
                            else
                            {
                                sNguonGoc_current = sNguonGoc_current + sNguonGocTemp + strMachVuong;
                            }
                        }
                        if (cbAddSpace.Checked)
                        {
                            if (iTotal > 0) sNguonGoc += "\r\n";
                        }
                        sNguonGoc = sNguonGoc + sNguonGoc_current + "   Mã: " + sNguonGoc1;
                        strNguonGoc = strNguonGoc + sNguonGoc_current + "   Mã: " + sNguonGoc1;
                    }
                }
                dtbNguonGocSD.Dispose();
            }
            arrInfor[0] = sNguonGoc;
            arrInfor[1] = strNguonGoc;
            return arrInfor;
        }

        /// <summary>
        /// Returns only the converted origin codes of the parcel's rows, in the order the query
        /// returns them, with no names or areas. Repeated codes are kept, not grouped.
        /// </summary>
        private string[] Get_InfoNguonGocSD(string so_to, string so_ttua)
        {
            string[] arrInfor = { "", "" };
            string sNguonGoc = "";
            string strNguonGoc = "";
            string sNguonGoc1 = "";
            sCommand = "Select * From MucDichSuDung   ";
            sCommand = sCommand + " Where  SoHieuToBanDo = " + ToSqlNumber(so_to) + " and  SoThuTuThua = " + ToSqlNumber(so_ttua);
            sCommand = sCommand + " and MSXa = '" + (LIS.Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            oCon.ConnectDB(sCommand);
            if (oCon.oDataSet.Tables.Count > 0)
            {
                DataTable dtbNguonGocSD;
                dtbNguonGocSD = oCon.oDataSet.Tables[0];
                int irow = dtbNguonGocSD.Rows.Count;
                if (irow > 0)
                {
                    if (irow == 1)
                    {
                        DataRow drNew = dtbNguonGocSD.Rows[0];
                        sNguonGoc1 = ConvertUpdateSuggest(drNew["NguonGoc"].ToString().Trim());
                        // For one row, element 1 has a single leading space and element 0 has
                        // three.
                        strNguonGoc = " Mã: " + sNguonGoc1;
                        sNguonGoc = sNguonGoc + "   Mã: " + sNguonGoc1;
                    }
                    else
                    {
                        // For several rows, both elements start with the "Mã:" prefix and list the
                        // codes separated by "; ", e.g. "   Mã: c1; c2". Because of the prefix,
                        // the non-empty checks below never block a separator.
                        sNguonGoc += "   Mã: ";
                        strNguonGoc += "   Mã: ";
                        for (int i = 0; i < irow; i++)
                        {
                            DataRow drNew = dtbNguonGocSD.Rows[i];
                            if (i > 0)
                            {
                                if (sNguonGoc != "") sNguonGoc += "; ";
                                if (strNguonGoc != "") strNguonGoc += "; ";
                            }
                            sNguonGoc1 = ConvertUpdateSuggest(drNew["NguonGoc"].ToString().Trim());
                            sNguonGoc += sNguonGoc1;
                            strNguonGoc += sNguonGoc1;
                        }
                    }
                }
                dtbNguonGocSD.Dispose();
            }
            arrInfor[0] = sNguonGoc;
            arrInfor[1] = strNguonGoc;
            return arrInfor;
        }

        /// <summary>
        /// Sums the parcel's areas in two parts: element 0 for rows flagged SuDungChung and element
        /// 1 for all other rows. The areas are not rounded, and an empty result leaves both at 0.0.
        /// </summary>
        private double[] GetDienTichSD(string so_to, string so_ttua)
        {
            double[] arrInfor = { 0.0, 0.0 };
            double dbSD_Chung = 0.0;
            double dbDTHua1 = 0.0;
            double dbTotal = 0.0;
            Boolean bSuDungChung = false;
            sCommand = "Select * From MucDichSuDung   ";
            sCommand = sCommand + " Where  SoHieuToBanDo = " + ToSqlNumber(so_to) + " and  SoThuTuThua = " + ToSqlNumber(so_ttua);
            sCommand = sCommand + " and MSXa = '" + (LIS.Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            oCon.ConnectDB(sCommand);
            if (oCon.oDataSet.Tables.Count > 0)
            {
                DataTable dtbNguonGocSD;
                dtbNguonGocSD = oCon.oDataSet.Tables[0];
                int irow = dtbNguonGocSD.Rows.Count;
                if (irow > 0)
                {
                    for (int i = 0; i < irow; i++)
                    {
                        DataRow drNew = dtbNguonGocSD.Rows[i];
                        // Boolean.TryParse accepts only "True" or "False" in any letter case; any
                        // other value, such as "1", sets the flag to false and puts the row in the
                        // second sum. A failed area parse adds 0.
                        Boolean.TryParse(drNew["SuDungChung"].ToString().Trim(), out bSuDungChung);
                        double.TryParse(drNew["DienTich"].ToString().Trim(), out dbDTHua1);
                        if (bSuDungChung)
                        {
                            dbSD_Chung += dbDTHua1;
                        }
                        else
                        {
                            dbTotal += dbDTHua1;
                        }
                    }
                }
                dtbNguonGocSD.Dispose();
            }
            arrInfor[0] = dbSD_Chung;
            arrInfor[1] = dbTotal;
            return arrInfor;
        }

        /// <summary>
        /// Lists each purpose name with its term of use. When consecutive rows share a purpose
        /// code, the area of the earlier row is added after its entry in parentheses.
        /// </summary>
        private string GetThoiHanSD(string so_to, string so_ttua)
        {
            string sReturn = "";
            sCommand = "Select a.*, b.Ten_LD  From MucDichSuDung a, LoaiDat b  ";
            sCommand = sCommand + " Where  a.MucDichSuDung = b.MDSuDung and SoHieuToBanDo = " + ToSqlNumber(so_to) + " and  SoThuTuThua = " + ToSqlNumber(so_ttua);
            sCommand = sCommand + " and MSXa = '" + (LIS.Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            sCommand += " order by MucDichSuDung desc , HanSuDung desc, MucDichChinh desc ";
            oCon.ConnectDB(sCommand);
            if (oCon.oDataSet.Tables.Count > 0)
            {
                DataTable dtbMDSD = oCon.oDataSet.Tables[0];
                int irow = dtbMDSD.Rows.Count;
                if (irow > 0)
                {
                    if (irow == 1)
                    {
                        DataRow drNew = dtbMDSD.Rows[0];
                        // A single row gives just its HanSuDung value, with no purpose name or
                        // area.
                        sReturn = drNew["HanSuDung"].ToString().Trim();
                    }
                    else
                    {
                        string sMDSD_prev = "";
                        double dbMucDichChinh = 0.0;
                        string strDienTich = "0.0";
                        bool bCheck = false;
                        for (int i = 0; i < irow; i++)
                        {
                            DataRow drNew = dtbMDSD.Rows[i];
                            // dbMucDichChinh still holds the previous row's area here (0 on the
                            // first row); it is not a sum.
                            strDienTich = string.Format("{0:0.0}", dbMucDichChinh);

                            // The area is written only when the current row repeats the previous
                            // row's code. For rows A, A, B it is written after the first A entry,
                            // and the second A entry gets none because B differs.
                            if (sMDSD_prev == drNew["MucDichSuDung"].ToString().Trim() && i > 0)
                            {
                                if (cbProvinceDot.Checked)
                                {
                                    if (sReturn != "") sReturn = sReturn + " (" + strDienTich.Replace(".", ",") + strMachVuong + ")";
                                }
                                else
                                {
                                    if (sReturn != "") sReturn = sReturn + " (" + strDienTich + strMachVuong + ")";
                                }
                                bCheck = true;
                            }
                            else
                            {
                                bCheck = false;
                            }
                            if (i > 0)
                            {
                                if (sReturn != "") sReturn += "; ";
                            }
                            // Rows with a blank term add no entry, but the separator above may
                            // still be written.
                            if (drNew["HanSuDung"].ToString().Trim() != "")
                            {
                                sReturn = sReturn + drNew["Ten_LD"].ToString().Trim() + ": " + drNew["HanSuDung"].ToString().Trim();
                            }
                            double.TryParse(drNew["DienTich"].ToString().Trim(), out dbMucDichChinh);
                            sMDSD_prev = drNew["MucDichSuDung"].ToString().Trim();
                        }
                        // The last row's own area is added only if that row repeated the code of
                        // the row before it.
                        if (bCheck)
                        {
                            strDienTich = string.Format("{0:0.0}", dbMucDichChinh);
                            if (cbProvinceDot.Checked) sReturn = sReturn + " (" + strDienTich.Replace(".", ",") + strMachVuong + ")";
                            else { sReturn = sReturn + " (" + strDienTich + strMachVuong + ")"; }
                        }
                    }
                }
                dtbMDSD.Dispose();
            }
            return sReturn;
        }
    }
}
