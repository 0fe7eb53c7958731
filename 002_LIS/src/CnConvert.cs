using System.Text.RegularExpressions;

namespace LIS
{
    /// <summary>
    /// Text clean-up for report cells and titles.
    /// </summary>
    public class CnConvert
    {
        /// <summary>Trims and collapses runs of blanks, e.g. "  Nguyễn   Văn A " gives "Nguyễn Văn A".</summary>
        public string StandardNumber(string s)
        {
            return Regex.Replace(s ?? "", @"\s+", " ").Trim();
        }
    }
}
