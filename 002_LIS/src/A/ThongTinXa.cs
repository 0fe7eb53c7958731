using System;
using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// Reads the chosen commune (GlobalDefining.strMaXa) and its district and province from the
    /// tables Xa, Huyen and Tinh, on a connection the caller has opened, for the titles and codes
    /// the list and transfer screens show. A value the database does not hold comes back as "".
    /// </summary>
    public class ThongTinXa
    {
        private const string XaHuyenTinh = " From Xa x, Huyen h, Tinh t Where x.Ma_Huyen = h.Ma_Huyen and h.Ma_Tinh = t.Ma_Tinh and x.Ma_Xa = ?";

        /// <summary>The largest owner code (ChuSD.Ma_CSD) in use; a new owner takes the next one.</summary>
        public string GetMaxMaCSD(OleDbConnection oConnect)
        {
            return Doc(oConnect, "Select Max(Val(Ma_CSD)) From ChuSD", false);
        }

        public string Ma7Tinh(OleDbConnection oConnect) { return Doc(oConnect, "Select t.Ma_Tinh" + XaHuyenTinh, true); }
        public string Ma7Huyen(OleDbConnection oConnect) { return Doc(oConnect, "Select h.Ma_Huyen" + XaHuyenTinh, true); }
        public string Ma7Xa(OleDbConnection oConnect) { return Doc(oConnect, "Select x.Ma_Xa" + XaHuyenTinh, true); }
        public string Ten7Tinh(OleDbConnection oConnect) { return Doc(oConnect, "Select t.Ten_Tinh" + XaHuyenTinh, true); }
        public string Ten7Huyen(OleDbConnection oConnect) { return Doc(oConnect, "Select h.Ten_Huyen" + XaHuyenTinh, true); }
        public string Ten7Xa(OleDbConnection oConnect) { return Doc(oConnect, "Select x.Ten_Xa" + XaHuyenTinh, true); }

        /// <summary>The kind of the commune (Xa.Cap_HC): xã, phường or thị trấn.</summary>
        public string LoaiTenHuyenXa(OleDbConnection oConnect) { return Doc(oConnect, "Select x.Cap_HC" + XaHuyenTinh, true); }

        /// <summary>The number of parcels of the commune whose owners have not registered (DN = 0).</summary>
        public string So7Xa(OleDbConnection oConnect)
        {
            return Doc(oConnect, "Select count(*) From ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and ABS(a.DN) = 0 and b.Ma_Xa = ?", true);
        }

        /// <summary>The title of a list: the commune with its kind, district and province, e.g. "Xã A - Huyện B - Tỉnh C".</summary>
        public string Ten7bang(OleDbConnection oConnect)
        {
            string strXa = (LoaiTenHuyenXa(oConnect) + " " + Ten7Xa(oConnect)).Trim();
            return strXa + " - " + Ten7Huyen(oConnect) + " - " + Ten7Tinh(oConnect);
        }

        /// <summary>The heading of the transfer screen, the same text as Ten7bang.</summary>
        public string ChuyenBaoVeSangChuoi(OleDbConnection oConnect) { return Ten7bang(oConnect); }
        public string ChuyenMaHuyenSangChuoi(OleDbConnection oConnect) { return Ma7Huyen(oConnect); }
        public string ChuyenMaTinhSangChuoi(OleDbConnection oConnect) { return Ma7Tinh(oConnect); }
        public string ChuyenTenHuyenSangChuoi(OleDbConnection oConnect) { return Ten7Huyen(oConnect); }
        public string ChuyenTenTinhSangChuoi(OleDbConnection oConnect) { return Ten7Tinh(oConnect); }
        public string ChuyenTenXaSangchuoi(OleDbConnection oConnect) { return Ten7Xa(oConnect); }
        public string ChuyenHuyenSangChuoi(OleDbConnection oConnect) { return Ten7Huyen(oConnect); }
        public string ChuyenTinhSangChuoi(OleDbConnection oConnect) { return Ten7Tinh(oConnect); }

        /// <summary>The last three digits of the commune code, its number within the district.</summary>
        public string ChuyenMa3ChuSoCuaXaSangChuoi(OleDbConnection oConnect)
        {
            string strMa = Ma7Xa(oConnect);
            return strMa.Length > 3 ? strMa.Substring(strMa.Length - 3) : strMa;
        }

        /// <summary>
        /// First value of the query, with the chosen commune code as its parameter when withXa.
        /// </summary>
        private string Doc(OleDbConnection oConnect, string strSQL, bool withXa)
        {
            return withXa ? DocGiaTri(oConnect, strSQL, GlobalDefining.strMaXa) : DocGiaTri(oConnect, strSQL);
        }

        /// <summary>
        /// First value of a query, trimmed, with the values as its ? parameters in order; "" when
        /// there is none or the read fails. A closed connection is opened for the read and closed
        /// again. The one scalar read of the commune, owner-list and lookup helpers.
        /// </summary>
        internal static string DocGiaTri(OleDbConnection oConnect, string strSQL, params object[] arrGiaTri)
        {
            bool opened = oConnect.State != System.Data.ConnectionState.Open;
            try
            {
                if (opened) oConnect.Open();
                OleDbCommand cmd = new OleDbCommand(strSQL, oConnect);
                foreach (object giaTri in arrGiaTri) cmd.Parameters.AddWithValue("?", giaTri);
                object value = cmd.ExecuteScalar();
                return value == null || value == DBNull.Value ? "" : value.ToString().Trim();
            }
            catch
            {
                return "";
            }
            finally
            {
                if (opened) oConnect.Close();
            }
        }
    }
}
