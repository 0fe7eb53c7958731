/*
 * Two string helpers for the Excel export: one folds several origin codes into NCQ, the other
 * finds the last space in a leading span.
 */
using System;
using System.Data.SqlClient;

namespace LIS.ExcelComponents
{
    internal partial class ExportExcel
    {
        private string getKyHieuNguonGoc(String strNguonGoc)
        {
            string strKyHieu = "CNQ-KTT";

            strNguonGoc = strNguonGoc.Replace("NCN", "NCQ").Replace("NTC", "NCQ").Replace("NTA", "NCQ");
            strNguonGoc = strNguonGoc.Replace("NCD", "NCQ").Replace("NTK", "NCQ").Replace("NGV", "NCQ");
            strNguonGoc = strNguonGoc.Replace("NTB", "NCQ").Replace("NTL", "NCQ").Replace("NCA", "NCQ");

            // Only an empty string keeps the default; any other input is returned, whether or not
            // it was replaced.
            if (strNguonGoc != "") strKyHieu = strNguonGoc;
            return strKyHieu;
        }
        public int getKhoangTrang(string str, int len)
        {
            int result = 0;
            // Yields the 1-based position of the last space among the first len characters, or 0
            // if there is none; for example, "ab cd e" with len 5 gives 3.
            for (int i = 1; i <= len; i++)
            {
                string s1 = str.Substring(i - 1, 1);
                if (s1 == " ")
                {
                    result = i;
                }
            }
            return (result);
        }
    }
}
