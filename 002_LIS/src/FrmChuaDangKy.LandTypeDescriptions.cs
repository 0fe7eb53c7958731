/*
 * Builds the explanatory text for a parcel's land-use breakdown from a string of up to three
 * three-character codes and a set of area totals. Both giaithich methods split the code string the
 * same way. Each computes the remaining area as the total minus the two given parts, rounded to
 * one decimal, and writes numbers with a comma as the decimal mark. Codes become names through
 * get_loai_dat, and origin abbreviations become text through get_Nguon_Goc. Both lookups overwrite
 * the shared strQuery field and read the first table of oProcessDB.oDataSet, so each result is
 * read before the next lookup runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;
namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Produces segments of "origin area+strDonViDienTich land-type name", separated by "; ",
        /// with one segment for each code found in dat_thang.
        /// </summary>
        private string giaithich_DatList(string dat_thang, string dat_ngang, string dat_khac, string dat_khac_m2, double sum_area, double sum_lua, double sum_m2)
        {
           
            string tra_ve = "";

            string s1 = "";
            string s3 = "";
            string s2 = "";
            string s4 = "";
            double c2 = 0;

            //Diện tích đất

            c2 = sum_area - sum_lua - sum_m2;
            // With sum_area 500, sum_lua 300 and sum_m2 120, c2 is 80; this remainder belongs to
            // the code that has no area argument of its own.
            c2 = Math.Round(c2, 1);

            string giai_thich_chuoi = "";
            string str1 = "";
            string str2 = "";
            string str3 = "";

            // ToString follows the current culture, and replacing '.' with ',' gives a comma
            // decimal mark, so 12.5 becomes "12,5".
            str1 = sum_area.ToString().Replace(".", ",");
            str2 = sum_lua.ToString().Replace(".", ",");
            str3 = sum_m2.ToString().Replace(".", ",");
            giai_thich_chuoi = c2.ToString().Replace(".", ",");

            // dat_thang must be at least 4 characters long, or these Substring calls throw
            // ArgumentOutOfRangeException. For "AAA+BBB+CCC", s1 is "AAA", s2 is "BBB" and s3 is
            // "CCC".
            s1 = dat_thang.Substring(0, 3);
            dat_thang = dat_thang.Substring(4);

            if (dat_thang.Length >= 3)
                s2 = dat_thang.Substring(0, 3);

            // Fewer than 3 characters after the separator leave no second code: s2 stays empty.
            dat_thang = dat_thang.Substring(Math.Min(3, dat_thang.Length));

            // The remainder still starts with the second separator, so s3 is read from index 1 and
            // needs more than 3 characters.
            if (dat_thang.Length > 3)
                s3 = dat_thang.Substring(1, 3);

            // s3 can only be set when s2 is, so this case means a single code: the text is just
            // the origin of dat_khac, with no area.
            if (s3 == "" && s2 == "")
            {
                s4 = string.Format(" {0}", get_Nguon_Goc(dat_khac));
            }
            else
            {
                string str7 = get_loai_dat(s2);
                string str8 = get_loai_dat(s3);
                if (s2 != "" && s3 == "")
                {
                    // Trong truong hop chi co loai dat bang 2                    
                    s4 = string.Format(" {0}", get_Nguon_Goc(dat_ngang)) + " " + str2 + strDonViDienTich + " " + get_loai_dat(s1);
                    s4 += "; ";
                    // The second code is paired with the remainder c2, not with sum_m2.
                    s4 = s4 + " " + get_Nguon_Goc(dat_khac) + " " + giai_thich_chuoi + strDonViDienTich + " " + str7;

                }
                else
                {
                    // With three codes, the first code is paired with sum_lua, the third with
                    // sum_m2 and the second with the remainder c2.
                    s4 = string.Format(" {0}", get_Nguon_Goc(dat_ngang)) + " " + str2 + strDonViDienTich + " " + get_loai_dat(s1);
                    if (dat_khac_m2 != "")
                    {
                        string temp = get_Nguon_Goc(dat_khac_m2);
                        // When the origin lookup for dat_khac_m2 comes back blank, the origin of
                        // dat_khac is used in its place.
                        if (temp.Trim() == "")
                            temp = get_Nguon_Goc(dat_khac);
                        
                        s4 += "; ";
                        s4 = s4 + " " + temp + " " + str3 + strDonViDienTich + " " + str8;
                    }                  
                    s4 = s4 + " " + get_Nguon_Goc(dat_khac) + " " + giai_thich_chuoi + strDonViDienTich + " " + str7;
                }
            }
            tra_ve = s4;
            return tra_ve;
        }
        /// <summary>
        /// Uses the same split and area figures as giaithich_DatList, but lists only land-type
        /// names with their areas, without origins.
        /// </summary>
        private string giaithich_DatList_DX(string dat_thang, double sum_area, double sum_lua, double sum_m2)
        {
           
            string tra_ve = "";
            string s4 = "";
            double c2 = 0;
            //Diện tích đất

            c2 = sum_area - sum_lua - sum_m2;
            c2 = Math.Round(c2, 1);

            string giai_thich_chuoi = "";
            string str1 = "";
            string str2 = "";
            string str3 = "";

            str1 = sum_area.ToString().Replace(".", ",");
            str2 = sum_lua.ToString().Replace(".", ",");
            str3 = sum_m2.ToString().Replace(".", ",");
            giai_thich_chuoi = c2.ToString().Replace(".", ",");

            dat_thang = dat_thang.Trim();

            // A trimmed string shorter than 4 characters is looked up as one whole code and shown
            // with no area, which keeps Substring(4) from running on it.
            if (dat_thang.Length < 4)
                s4 = get_loai_dat(dat_thang);
            else
            {
                string s1 = "";
                string s2 = "";
                string s3 = "";

                s1 = dat_thang.Substring(0, 3);
                dat_thang = dat_thang.Substring(4);

                if (dat_thang.Length >= 3)
                    s2 = dat_thang.Substring(0, 3);

                dat_thang = dat_thang.Substring(Math.Min(3, dat_thang.Length));

                if (dat_thang.Length > 3)
                    s3 = dat_thang.Substring(1, 3);

                if (s3 == "" && s2 == "")
                {
                    s4 = get_loai_dat(s1) + " " + str2 + strDonViDienTich;
                }
                else
                {
                    if (s2 != "" && s3 == "")
                    {
                        // Trong truong hop chi co loai dat bang 2                    
                        s4 = get_loai_dat(s1) + " " + str2 + strDonViDienTich + "; " + get_loai_dat(s2) + " " + giai_thich_chuoi + strDonViDienTich;

                    }
                    else
                    {
                        // Unlike giaithich_DatList, here the second code takes sum_m2 and the
                        // third code takes the remaining area.
                        s4 = get_loai_dat(s1) + " " + str2 + strDonViDienTich + "; " + get_loai_dat(s2) + " " + str3 + strDonViDienTich + "; ";
                        s4 = s4 + get_loai_dat(s3) + " " + giai_thich_chuoi + strDonViDienTich;
                    }
                }
            }
            tra_ve = s4;
            return tra_ve;
        }
        
        private string get_loai_dat(string MDSuDungGCN)
        {
            string tra_ve = "";
            // Single quotes are doubled so that a code cannot close the SQL literal early, and
            // null is treated as an empty code.
            strQuery = "Select Ten_LD   From LoaiDat  Where  MDSuDungGCN = '" + (MDSuDungGCN ?? "").Replace("'", "''") + "'";
            oProcessDB.ConnectDB(strQuery);
            // Returns "" when no table or no row comes back, and only the first row's Ten_LD is
            // used.
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable tblSource = oProcessDB.oDataSet.Tables[0];
                if (tblSource.Rows.Count > 0)
                {
                    DataRow rSource = tblSource.Rows[0];
                    tra_ve = rSource["Ten_LD"].ToString().Trim();
                }
            }

            return tra_ve;
        }
        private string get_Nguon_Goc(string MDSuDungGCN)
        {
            string tra_ve = "";
            // Unlike get_loai_dat, the input is trimmed first, so a null argument throws
            // NullReferenceException.
            strQuery = "Select NguonGoc  From NguonGoc  Where  NguonGocTat = '" + MDSuDungGCN.Trim().Replace("'", "''") + "'";
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable tblSource = oProcessDB.oDataSet.Tables[0];
                if (tblSource.Rows.Count > 0)
                {
                    DataRow rSource = tblSource.Rows[0];
                    tra_ve = rSource["NguonGoc"].ToString().Trim();
                }
                // The table is disposed only after its value has been copied into tra_ve.
                tblSource.Dispose();
            }

            return tra_ve;
        }
    }
}
