using System.Data.OleDb;

namespace LIS
{
    /// <summary>
    /// The chosen commune's title, codes and names (local Xa, Huyen and Tinh tables) for the transfer screen
    /// frmUViLIS, in the order frmViLis reads the same values through A.ThongTinXa.
    /// </summary>
    public class ThongBaoBiaThua : A.ThongTinXa
    {
        public string _gl_GetMaMaxInBangMa(OleDbConnection oConnect) { return Ten7bang(oConnect); }
        public string _gl_GetCMTField(OleDbConnection oConnect) { return Ma7Huyen(oConnect); }
        public string _gl_GetMaXaField(OleDbConnection oConnect) { return Ma7Xa(oConnect); }
        public string _gl_GetMaHuyenField(OleDbConnection oConnect) { return Ten7Huyen(oConnect); }
        public string _gl_GetMaTinhField(OleDbConnection oConnect) { return Ten7Tinh(oConnect); }
        public string _gl_GetMaBangField(OleDbConnection oConnect) { return Ten7Xa(oConnect); }
        public string _gl_GetTKMaXaField(OleDbConnection oConnect) { return ChuyenMa3ChuSoCuaXaSangChuoi(oConnect); }
        public string _gl_GetTKMaHuyenField(OleDbConnection oConnect) { return Ten7Huyen(oConnect); }
        public string _gl_GetTKMaTinhField(OleDbConnection oConnect) { return Ten7Tinh(oConnect); }
    }
}
