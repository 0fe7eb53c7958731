using System.Data.OleDb;

namespace B
{
    /// <summary>
    /// Place-name lookups for the scanned-records delete screen's title.
    /// </summary>
    public class FileLocal
    {
        /// <summary>Tên địa danh hành chính: the chosen commune with its level, district and province.</summary>
        public string MTenDiaDanhHC(OleDbConnection oConnect)
        {
            return new A.Data().Get_DiaDanhHC(oConnect);
        }
    }
}
