using LIS.Components;

namespace LIS.MainForm
{
    /// <summary>
    /// Font conversion for the certificate numbers read from Excel.
    /// </summary>
    public class LuuTruUtil
    {
        /// <summary>TCVN3 (ABC) text to Unicode, through the program's ConvertFont.</summary>
        public string Convert_TCVN3_To_Unicode(string s)
        {
            return new ConvertFont().cUni(s ?? "");
        }
    }
}
