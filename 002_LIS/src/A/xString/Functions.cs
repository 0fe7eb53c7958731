using System.Text;

namespace A.xString
{
    /// <summary>
    /// Sort codes of owner names in Vietnamese alphabetical order (columns codetendc, codeten...).
    /// </summary>
    public class Functions
    {
        private const string ABC = "aăâbcdđeêghiklmnoôơpqrstuưvxyfjwz";
        private const string TONES = "\u0300\u0301\u0309\u0303\u0323";

        /// <summary>Code of the first letter alone, without its tone: "Ánh" and "an" give the same code.</summary>
        public int sortCHUSD(string s)
        {
            return sortCHUSD(s, 0) / 10;
        }
        /// <summary>
        /// Code of the letter at index i: its place in the alphabet times ten plus its tone (none,
        /// huyền, sắc, hỏi, ngã, nặng), so "a" &lt; "à" &lt; "á" &lt; "ă" &lt; "b". 0 past the end or for a non-letter.
        /// </summary>
        public int sortCHUSD(string s, int i)
        {
            s = (s ?? "").Trim().ToLower();
            if (i >= s.Length) return 0;
            string d = s[i].ToString().Normalize(NormalizationForm.FormD);
            int tone = 0;
            StringBuilder b = new StringBuilder();
            foreach (char c in d)
            {
                int t = TONES.IndexOf(c);
                if (t >= 0) tone = t + 1; else b.Append(c);
            }
            int k = ABC.IndexOf(b.ToString().Normalize(NormalizationForm.FormC)[0]);
            return k < 0 ? 0 : (k + 1) * 10 + tone;
        }
    }
}
