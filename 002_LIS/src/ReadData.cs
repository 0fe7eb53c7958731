using System.Data.OleDb;

namespace LIS.Components
{
    /// <summary>Code and name of the chosen commune (set when it is chosen, GlobalDefining) for the map-sheet screen.</summary>
    public class ReadData
    {
        public string fnMaXaSQLtoMaXa(OleDbConnection conn) { return GlobalDefining.strMaXa; }
        public string fnGetNameByID(OleDbConnection conn) { return GlobalDefining.TenXa; }
    }
}
