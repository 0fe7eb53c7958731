using System;
using System.Data;
using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// Codes the registration screen (FrmDangKy) needs when it adds an owner or shows one: the
    /// largest owner code in use and the code of a place name of the chosen commune. The
    /// connection is opened here when the caller left it closed.
    /// </summary>
    public class ConstuctorMaCSD
    {
        /// <summary>The largest owner code in use ("" when there is none); a new owner takes the next one.</summary>
        public string KetQuaTraVe(OleDbConnection oConnect)
        {
            bool bMo = oConnect.State != ConnectionState.Open;
            if (bMo) oConnect.Open();
            string strMa = new ThongTinXa().GetMaxMaCSD(oConnect);
            if (bMo) oConnect.Close();
            return strMa;
        }

        /// <summary>The code (DD_ID) of the commune's place with this name, or "" when there is none.</summary>
        public string ReturnDTSDToCode(OleDbConnection oConnect, string strTenDiaDanh)
        {
            bool bMo = oConnect.State != ConnectionState.Open;
            if (bMo) oConnect.Open();
            OleDbCommand cmd = new OleDbCommand("Select DD_ID From Dia_Danh Where Ten_DD = ? and Ma_Xa = ?", oConnect);
            cmd.Parameters.AddWithValue("@Ten_DD", strTenDiaDanh);
            cmd.Parameters.AddWithValue("@Ma_Xa", GlobalDefining.strMaXa);
            object value = cmd.ExecuteScalar();
            if (bMo) oConnect.Close();
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
