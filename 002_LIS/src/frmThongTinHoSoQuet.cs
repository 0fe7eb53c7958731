using System.Data.OleDb;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Scanned records (HoSoQuet) of the commune: shown, corrected or deleted in the grid and saved;
    /// the Paper rows of a deleted record are deleted with it.
    /// </summary>
    public class frmThongTinHoSoQuet : frmDanhSachTheoXa<frmThongTinHoSoQuet>
    {
        public frmThongTinHoSoQuet()
            : base("Cập nhật thông tin hồ sơ quét", "Select * from HoSoQuet Where MSXa = ? Order by SoHieuToBanDo, SoThuTuThua", "HoSoQuet", true)
        {
            dgvDanhSach.AllowUserToDeleteRows = true;
            // After the save: the commune's Paper rows whose record is gone from HoSoQuet.
            btnCapNhat.Click += delegate
            {
                using (OleDbConnection cn = new OleDbConnection(GlobalDefining.sConn))
                {
                    cn.Open();
                    Lenh("Delete From Paper Where MSXa = ? and MSHoSoQuet not in (Select MSHoSoQuet From HoSoQuet)", cn, GlobalDefining.strMaXa).ExecuteNonQuery();
                }
            };
        }
    }
}
