using System;
using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>Settings and conditions the land statistics screen reads when it opens.</summary>
    class GetXX
    {
        public string GetVersion(OleDbConnection conn) { return "Phiên bản " + GlobalDefining.VERSION_USING; }
        public string GetDate(OleDbConnection conn) { return DateTime.Now.ToShortDateString(); }
        public string CoMaDN(OleDbConnection conn) { return "1"; }
        public string GioiHanCuaXa(OleDbConnection conn) { return " Ma_Xa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "' "; }
        public string GetMaHuyen(OleDbConnection conn) { return GlobalDefining.strMaHuyen; }
        public string HSTepThua(OleDbConnection conn) { return ""; }

        /// <summary>
        /// Condition on ThuaDat picking the commune's parcels whose purpose code is none of the
        /// codes of LoaiDat: they have to be put right before the statistics are made.
        /// </summary>
        public string TrangThaiThuaHien()
        {
            return " Ma_Xa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "' and Ma_MDSD not in (Select MDSuDung From LoaiDat) ";
        }
    }
}
