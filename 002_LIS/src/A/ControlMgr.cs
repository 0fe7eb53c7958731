using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// The chosen commune's province, district and commune (local Xa, Huyen and Tinh tables) for the ViLis Excel
    /// export screen (frmViLisExcel), read on the connection it has opened.
    /// </summary>
    public class ControlMgr : ThongTinXa
    {
        /// <summary>The heading: the commune with its district and province.</summary>
        public string GetTencqcapTrenByID(OleDbConnection oConnect) { return Ten7bang(oConnect); }
        /// <summary>The kind of the commune (Xa.Cap_HC).</summary>
        public string GetMaLoaiHinhSDDTrenByID(OleDbConnection oConnect) { return LoaiTenHuyenXa(oConnect); }
        public string GetMaqhByID(OleDbConnection oConnect) { return Ma7Tinh(oConnect); }
        public string Get68MaqhByID(OleDbConnection oConnect) { return Ma7Tinh(oConnect); }
        public string GetMaCapHuyenTrungUong(OleDbConnection oConnect) { return Ma7Huyen(oConnect); }
        public string GetMaCapXaTrungUong(OleDbConnection oConnect) { return Ma7Xa(oConnect); }
        /// <summary>The number of the commune's parcels whose owners have not registered.</summary>
        public string GetMaDoiTuong(OleDbConnection oConnect) { return So7Xa(oConnect); }
        public string GetQueryChungThuc(OleDbConnection oConnect) { return Ten7Xa(oConnect); }
        /// <summary>The largest owner code in use; a new owner takes the next one.</summary>
        public string GetIDInsert(OleDbConnection oConnect) { return GetMaxMaCSD(oConnect); }
    }
}
