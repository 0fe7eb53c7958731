using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// Place names typed into the residents'-opinion sheet.
    /// </summary>
    public class Common
    {
        /// <summary>The address tail after a house or hamlet: "commune, district, province".</summary>
        public string getPractu(OleDbConnection oConnect) { return GlobalDefining.TenXa + ", " + GlobalDefining.TenHuyen + ", " + GlobalDefining.TenTinh; }
        public string getStreet(OleDbConnection oConnect) { return GlobalDefining.TenXa; }
        /// <summary>The commune's name (the sheet's "tenxa" field).</summary>
        public string getBuilding(OleDbConnection oConnect) { return GlobalDefining.TenXa; }
    }
}
