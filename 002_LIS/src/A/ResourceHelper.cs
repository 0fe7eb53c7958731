using System;
using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// Catalogue look-ups of FrmChuaDangKy: the land-use name of a code and the code of a dossier type.
    /// Each opens the given connection for the read and closes it again.
    /// </summary>
    public class ResourceHelper
    {
        /// <summary>
        /// Ten_LD of the LoaiDat row whose MDSuDung is the code, or "" when there is none.
        /// </summary>
        public string GetNameLoaiDat(OleDbConnection connection, string maMDSD)
        {
            return Doc(connection, "Select trim(Ten_LD) From LoaiDat Where MDSuDung = ?", maMDSD);
        }

        /// <summary>
        /// LoaiDon code of a dossier type given by its name or code, or "" when LoaiDon holds neither.
        /// </summary>
        public string get_type(OleDbConnection connection, string loaiHoSo)
        {
            return Doc(connection, "Select LoaiDon From LoaiDon Where TenLoaiDon = ? or LoaiDon = ?", loaiHoSo, loaiHoSo);
        }

        private static string Doc(OleDbConnection connection, string sql, params string[] values)
        {
            bool opened = connection.State != System.Data.ConnectionState.Open;
            if (opened) connection.Open();
            try
            {
                OleDbCommand command = new OleDbCommand(sql, connection);
                foreach (string value in values)
                    command.Parameters.AddWithValue("?", (value ?? "").Trim());
                object result = command.ExecuteScalar();
                return result == null || result == DBNull.Value ? "" : result.ToString();
            }
            finally
            {
                if (opened) connection.Close();
            }
        }
    }
}
