using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// Place-name lookups for the delete screen's title.
    /// </summary>
    public class SQLzip
    {
        public string fGetTenXa(OleDbConnection oConnect)
        {
            return new Data().Get_TenXaDayDu(oConnect);
        }
    }
}
