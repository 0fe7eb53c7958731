using System.Text;

namespace LIS.Components
{
    /// <summary>
    /// Text read from a workbook or another program's database, in the form this program's
    /// database keeps it: Unicode, precomposed. Older files hold Vietnamese in TCVN3 (ABC); such
    /// text is converted through ConvertFont, Unicode text is left as it is.
    /// </summary>
    public static class LIS_Public
    {
        // The Latin-1 letters that Vietnamese Unicode text uses. Any other character from 161 to
        // 254, in a text with no character above 255, is a TCVN3 one.
        private const string ChuViet = "ÀÁÂÃÈÉÊÌÍÒÓÔÕÙÚÝàáâãèéêìíòóôõùúý";

        public static string TCVN3ToUnicode(string s)
        {
            if (string.IsNullOrEmpty(s)) return s ?? "";
            bool tcvn3 = false;
            foreach (char c in s)
            {
                if (c > 255) return s;
                if (c >= 161 && c <= 254 && ChuViet.IndexOf(c) < 0) tcvn3 = true;
            }
            return tcvn3 ? new ConvertFont().cUni(s) : s;
        }

        /// <summary>The stored form of a text: Unicode, with its marks precomposed.</summary>
        public static string convertKodauToUnicode(string s)
        {
            return TCVN3ToUnicode(s).Normalize(NormalizationForm.FormC);
        }
    }
}

namespace LIS.Extension
{
    public static class StringExtension
    {
        /// <summary>A sheet's text as the database keeps it (see LIS_Public).</summary>
        public static string convertUnicodeToKoDau(this string s)
        {
            return LIS.Components.LIS_Public.convertKodauToUnicode(s);
        }
    }
}
