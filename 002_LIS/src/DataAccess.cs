using System.Data.OleDb;

namespace LIS
{
    /// <summary>
    /// The chosen commune's district and province, and the titles the import and update screens
    /// show, read on a connection the caller has opened. Partial: a screen family adds the members
    /// only it calls in its own file.
    /// </summary>
    public partial class DataAccess
    {
        private readonly A.cd5b09e995256779c43dc733a4221ac8f xa = new A.cd5b09e995256779c43dc733a4221ac8f();

        public string GetTenHuyen(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }
        public string GetMaHuyen(OleDbConnection oConnect) { return xa.Ma7Huyen(oConnect); }
        public string GetMaTinh(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }

        /// <summary>The screen title: the commune with its kind, district and province.</summary>
        public string Get40077_TenXa(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }

        /// <summary>Commune, district and province names, e.g. "A, B, C".</summary>
        public string Get_ThongTinXa(OleDbConnection oConnect)
        {
            return xa.Ten7Xa(oConnect) + ", " + xa.Ten7Huyen(oConnect) + ", " + xa.Ten7Tinh(oConnect);
        }
    }
}
