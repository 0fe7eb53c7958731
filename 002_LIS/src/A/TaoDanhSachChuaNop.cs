/*
 * Two string helpers: one folds several three-letter codes in a unit code into NCQ, the other
 * finds the last space within the first given number of characters.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;

namespace A
{
    partial class TaoDanhSachChuaNop
    {
        private string NormalizeUnitCode(string unitCode)
        {
            string result = "CNQ-KTT";

            unitCode = unitCode.Replace("NCN", "NCQ").Replace("NTC", "NCQ").Replace("NTA", "NCQ");
            unitCode = unitCode.Replace("NCD", "NCQ").Replace("NTK", "NCQ").Replace("NGV", "NCQ");
            unitCode = unitCode.Replace("NTB", "NCQ").Replace("NTL", "NCQ").Replace("NCA", "NCQ");

            // An empty input is still empty after the replacements, so it falls back to the
            // default code.
            if (unitCode != "") result = unitCode;
            return result;
        }
        public int LastSpacePosition(string text, int length)
        {
            int result = 0;
            // Positions are 1-based and 0 means no space; for "ab cd e" with length 5 the result
            // is 3.
            for (int position = 1; position <= length; position++)
            {
                if (text.Substring(position - 1, 1) == " ")
                {
                    result = position;
                }
            }
            return result;
        }
    }
}
