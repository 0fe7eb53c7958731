using System.Globalization;

namespace A
{
    /// <summary>
    /// Text forms of the scanned-records lists.
    /// </summary>
    public class Text
    {
        /// <summary>Each word with a capital first letter: "xã an bình" gives "Xã An Bình".</summary>
        public string Chuoi_Viet_Hoa_Chu_Dau(string s)
        {
            return CultureInfo.GetCultureInfo("vi-VN").TextInfo.ToTitleCase((s ?? "").ToLower());
        }
    }
}
