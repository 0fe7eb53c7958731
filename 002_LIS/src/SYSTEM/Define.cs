/*
 * Supplies the ID-card check's report header with the chosen commune's names and codes, each taken
 * from A.Data with the caller's connection except the joined province and district code.
 */
using System.Data.OleDb;
using LIS.Components;

namespace LIS.SYSTEM
{
    /// <summary>
    /// The chosen commune's codes and names for the ID-card check's report header.
    /// </summary>
    public class Define
    {
        private A.Data d = new A.Data();
        public string ReadSoSoHM(OleDbConnection oConnect) { return d.Get_DiaDanhHC(oConnect); }
        /// <summary>
        /// Built from GlobalDefining, not the connection: the province code followed by the
        /// district code, with no separator between them.
        /// </summary>
        public string ReadMaTinhHuyen(OleDbConnection oConnect) { return GlobalDefining.strMaTinh + GlobalDefining.strMaHuyen; }
        public string ReadTenHuyen(OleDbConnection oConnect) { return d.Get_TenHuyen(oConnect); }
        public string ReadTenXa(OleDbConnection oConnect) { return d.Get_TenXa(oConnect); }
        public string ReadMaXa(OleDbConnection oConnect) { return d.Get_MaXa(oConnect); }
        public string ReadTenDVHC(OleDbConnection oConnect) { return d.Get_TenXaDayDu(oConnect); }
        public string ReadMaHuyen(OleDbConnection oConnect) { return d.Get_MaHuyen(oConnect); }
    }
}
