using System.Globalization;
using System.Text;

namespace A
{
    /// <summary>Text helpers of the certificate-results screen.</summary>
    class LibString
    {
        /// <summary>Vietnamese text without its accents ("Đông Hòa" gives "Dong Hoa").</summary>
        public string BoDauTiengViet(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s.Replace('đ', 'd').Replace('Đ', 'D').Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark) sb.Append(c);
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
