using System.Data.OleDb;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// The chosen commune's codes for the Excel (Tân Mẫu) update screen, read on a connection
    /// the caller has opened.
    /// </summary>
    public class Library
    {
        private readonly A.ThongTinXa xa = new A.ThongTinXa();

        public string GetMaTinh(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }
        public string GetMaHuyen(OleDbConnection oConnect) { return xa.Ma7Huyen(oConnect); }
        public string GetMaXa(OleDbConnection oConnect) { return xa.Ma7Xa(oConnect); }

        /// <summary>The year the commune's old map was made, as its parcels record it.</summary>
        public string GetNamTo(OleDbConnection oConnect)
        {
            return TraCuuPhanMemKhac.Doc(oConnect, "Select Max(NamThanhLapBDCu) From ThuaDat Where Ma_Xa = ?", GlobalDefining.strMaXa);
        }

        /// <summary>The seed of new owner codes: the largest owner code in use.</summary>
        public string GetDonGiaCaoSu(OleDbConnection oConnect) { return xa.GetMaxMaCSD(oConnect); }
    }

    /// <summary>Held by the Excel (Tân Mẫu) update screen; it calls no member of it.</summary>
    public class GlobalFunction
    {
    }
}
