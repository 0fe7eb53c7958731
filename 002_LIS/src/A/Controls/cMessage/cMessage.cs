using System.Data.OleDb;

namespace A.Controls.cMessage
{
    /// <summary>
    /// Screen titles.
    /// </summary>
    public class cMessage
    {
        /// <summary>The chosen commune's full name, shown as the screen's title.</summary>
        public string AppTitle(OleDbConnection oConnect)
        {
            return new A.Data().Get_DiaDanhHC(oConnect);
        }
    }
}
