using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// Titles of the data-entry screens.
    /// </summary>
    public class clsLIS
    {
        /// <summary>The chosen commune's full name, shown as the screen's title.</summary>
        public string TieuDeFormNhapDL(OleDbConnection oConnect)
        {
            return new Data().Get_DiaDanhHC(oConnect);
        }
    }
}
