namespace LIS
{
    /// <summary>
    /// Scanned records (HoSoQuet) of the commune: shown, corrected or deleted in the grid and saved.
    /// </summary>
    public class frmThongTinHoSoQuet : frmDanhSachTheoXa<frmThongTinHoSoQuet>
    {
        public frmThongTinHoSoQuet()
            : base("Cập nhật thông tin hồ sơ quét", "Select * from HoSoQuet Where MSXa = ? Order by SoHieuToBanDo, SoThuTuThua", "HoSoQuet", true)
        {
            dgvDanhSach.AllowUserToDeleteRows = true;
        }
    }
}
