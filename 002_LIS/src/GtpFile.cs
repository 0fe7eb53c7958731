using System.Configuration;

namespace LIS
{
    /// <summary>
    /// The gCadas .gtp files are SQLite databases. An encrypted one opens with the password the user
    /// gives as the setting "GtpPassword" in the program's .config; with no password set, the file
    /// opens as a plain SQLite file.
    /// </summary>
    internal static class GtpFile
    {
        /// <summary>" ; Password=..." for the connection string, or nothing when no password is set.</summary>
        internal static string PasswordPart
        {
            get
            {
                string s = ConfigurationManager.AppSettings["GtpPassword"] ?? "";
                return s == "" ? "" : " ; Password=" + s + " ";
            }
        }
    }
}
