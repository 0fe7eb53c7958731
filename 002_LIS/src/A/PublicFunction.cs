using System.Text;

namespace A
{
    /// <summary>Text helper of the per-sheet summary export.</summary>
    class PublicFunction
    {
        /// <summary>
        /// The text with every character beyond ASCII written as an XML character reference
        /// ("Đất" gives "&amp;#272;&amp;#7845;t"), so it stays readable in any encoding of the file.
        /// </summary>
        public string UnicodeCharsToUniEscape(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s ?? "")
                if (c > 127) sb.Append("&#").Append((int)c).Append(';'); else sb.Append(c);
            return sb.ToString();
        }
    }
}
