/*
 * Builds the text descriptions of a parcel's land use and origin from a compound land-use code and
 * its areas, as part of the FrmDangKy form. BuildAreaDescription and BuildOriginDescription both
 * split the code into up to three three-character codes and pair each with an area. They turn each
 * land code into a name through GetLandTypeName and each origin code into a name through
 * GetOriginName. Both lookups overwrite strQuery, run it through the shared oProcessDB and read
 * the first row of its oDataSet, with EscapeSqlText doubling quotes in the value placed inside the
 * SQL literal.
 */
namespace LIS
{
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Data.SQLite;

    using System.Windows.Forms;

    using LIS.Components;

    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// Joins origin name, area, the strDonViDienTich text and land type name for each code
        /// part, separated by semicolons, and every part starts with a space; the last part always
        /// uses remainingOriginCode, and with a single code only that origin name is returned, with
        /// no area or land type.
        /// </summary>
        private string BuildOriginDescription(string landUseCode, string firstOriginCode, string remainingOriginCode, string secondOriginCode, double totalArea,
                                            double firstArea, double secondArea)
        {
            string result = "";
            string firstCode = "";
            string secondCode = "";
            string thirdCode = "";
            // The last part takes whatever area the first two leave, rounded to one decimal to
            // drop floating-point noise: 100 - 40.5 - 20 gives 39.5.
            double remainingArea = totalArea - firstArea - secondArea;
            remainingArea = Math.Round(remainingArea, 1);

            string totalAreaText = "";
            string firstAreaText = "";
            string secondAreaText = "";
            string remainingAreaText = "";

            // Replacing the dot shows a dot-separated decimal with a comma, so 12.5 is written as
            // 12,5.
            totalAreaText = totalArea.ToString().Replace(".", ",");
            firstAreaText = firstArea.ToString().Replace(".", ",");
            secondAreaText = secondArea.ToString().Replace(".", ",");
            remainingAreaText = remainingArea.ToString().Replace(".", ",");

            // The code is read as three-character codes joined by one separator character: for
            // "ONT+CLN+LUC" the first code is ONT, skipping the separator leaves "CLN+LUC", and
            // the second code is CLN.
            firstCode = landUseCode.Substring(0, 3);
            landUseCode = landUseCode.Substring(4);
            if (landUseCode.Length >= 3)
            {
                secondCode = landUseCode.Substring(0, 3);
            }
            // Fewer than three characters after the separator leave no second code: secondCode
            // stays empty.
            landUseCode = landUseCode.Substring(Math.Min(3, landUseCode.Length));
            // Only a separator plus three more characters gives a third code, read after skipping
            // the separator, so "+LUC" yields LUC; because the second code must be found first, a
            // third code never exists without a second.
            if (landUseCode.Length > 3)
            {
                thirdCode = landUseCode.Substring(1, 3);
            }

            // With only the first code found, none of the areas are written.
            if (thirdCode == "" & secondCode == "")
            {
                result = " " + this.GetOriginName(remainingOriginCode);
            }
            else
            {
                string secondLandName = this.GetLandTypeName(secondCode);
                string thirdLandName = this.GetLandTypeName(thirdCode);
                if (secondCode != "" && thirdCode == "")
                {
                    result = " " + this.GetOriginName(firstOriginCode) + " " + firstAreaText + this.strDonViDienTich + " " + this.GetLandTypeName(firstCode);
                    result = result + "; ";
                    result = result + " " + this.GetOriginName(remainingOriginCode) + " " +
                     remainingAreaText + this.strDonViDienTich + " " + secondLandName;
                }
                else
                {
                    result = " " + this.GetOriginName(firstOriginCode) + " " + firstAreaText + this.strDonViDienTich + " " + this.GetLandTypeName(firstCode);
                    // The middle part is written only when a second origin code is given; if that
                    // code's name comes back blank, the remaining origin's name is used instead.
                    if (secondOriginCode != "")
                    {
                        string secondOriginName = this.GetOriginName(secondOriginCode);
                        if (secondOriginName.Trim() == "")
                            secondOriginName = this.GetOriginName(remainingOriginCode);
                        result = result + "; ";
                        result = result + " " + secondOriginName + " " + secondAreaText + this.strDonViDienTich + " " + secondLandName;
                    }
                    result = result + ";  " + this.GetOriginName(remainingOriginCode) + " " + remainingAreaText + this.strDonViDienTich + " " + thirdLandName;
                }
            }
            return result;
        }

        /// <summary>
        /// tinh dien tich
        /// </summary>
        private string BuildAreaDescription(string landUseCode,
                                                         double totalArea,
                                                         double firstArea,
                                                         double secondArea
                            )
        {
            string result = "";
            double remainingArea = totalArea - firstArea - secondArea;
            remainingArea = Math.Round(remainingArea, 1);
            string totalAreaText = "";
            string firstAreaText = "";
            string secondAreaText = "";
            string remainingAreaText = "";
            totalAreaText = totalArea.ToString().Replace(".", ",");
            firstAreaText = firstArea.ToString().Replace(".", ",");
            secondAreaText = secondArea.ToString().Replace(".", ",");
            remainingAreaText = remainingArea.ToString().Replace(".", ",");
            // Trimming comes first so that surrounding spaces do not shift the fixed positions
            // used to split the code.
            landUseCode = landUseCode.Trim();
            // Codes shorter than four characters are treated as a single land type and returned as
            // its name alone, with no area.
            if (landUseCode.Length < 4)
            {
                result = this.GetLandTypeName(landUseCode);
            }
            else
            {
                string firstCode = "";
                string secondCode = "";
                string thirdCode = "";

                firstCode = landUseCode.Substring(0, 3);
                landUseCode = landUseCode.Substring(4);
                if (landUseCode.Length >= 3)
                {
                    secondCode = landUseCode.Substring(0, 3);
                }
                landUseCode = landUseCode.Substring(Math.Min(3, landUseCode.Length));
                if (landUseCode.Length >3)
                {
                    thirdCode = landUseCode.Substring(1, 3);
                }

                // The split matches BuildOriginDescription: one code gets firstArea, two codes get
                // firstArea and the remaining area, and three get firstArea, secondArea and the
                // remaining area, each written as name, area and the strDonViDienTich text.
                if (thirdCode == "" & secondCode == "")
                {
                    result = this.GetLandTypeName(firstCode) + " " + firstAreaText + this.strDonViDienTich;
                }
                else
                {
                    if (secondCode != "" && thirdCode == "")
                    {
                        result = this.GetLandTypeName(firstCode) + " " + firstAreaText + this.strDonViDienTich;
                        result = result + "; ";
                        result = result + this.GetLandTypeName(secondCode) + " " + remainingAreaText + this.strDonViDienTich;
                    }
                    else
                    {
                        result = this.GetLandTypeName(firstCode) + " " + firstAreaText + this.strDonViDienTich;
                        result = result + "; ";
                        result = result + this.GetLandTypeName(secondCode) + " " + secondAreaText + this.strDonViDienTich + "; ";
                        result = result + this.GetLandTypeName(thirdCode) + " " + remainingAreaText + this.strDonViDienTich;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up a land-use code in LoaiDat by MDSuDungGCN and returns the first row's trimmed
        /// Ten_LD, or an empty string when no table or no row comes back.
        /// </summary>
        private string GetLandTypeName(string code)
        {
            string name = "";
            // strQuery and oProcessDB are shared form state, so each lookup replaces the previous
            // query, and its result is read straight after ConnectDB.
            this.strQuery = "Select Ten_LD   From LoaiDat  Where  MDSuDungGCN = '" + EscapeSqlText(code) + "'";
            this.oProcessDB.ConnectDB(this.strQuery);
            if (this.oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable table = this.oProcessDB.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    DataRow row = table.Rows[0];
                    name = row["Ten_LD"].ToString().Trim();
                }
            }
            return name;
        }

        /// <summary>
        /// Follows the same pattern for origin codes: it trims the code, matches NguonGocTat in
        /// NguonGoc, and returns the trimmed NguonGoc text or an empty string.
        /// </summary>
        private string GetOriginName(string code)
        {
            string name = "";
            this.strQuery = "Select NguonGoc  From NguonGoc  Where  NguonGocTat = '" + EscapeSqlText(code.Trim()) + "'";
            this.oProcessDB.ConnectDB(this.strQuery);
            if (this.oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable table = this.oProcessDB.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    DataRow row = table.Rows[0];
                    name = row["NguonGoc"].ToString().Trim();
                }
                table.Dispose();
            }
            return name;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal, turning O'X
        /// into O''X; null is returned as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
