namespace LIS
{
    /// <summary>
    /// Registration applications of the commune: the parcels of owners who have applied
    /// (abs(DN) = 1) with the application type LoaiDon, by owner.
    /// </summary>
    public class frmDonDangKy : frmDanhSachTheoXa<frmDonDangKy>
    {
        public frmDonDangKy()
            : base("Danh sách đơn đăng ký",
                "Select a.HO_CSD, a.Ten_CSD, a.Dia_Chi, b.SH_BD, b.Ma_Thua, b.Dien_Tich, b.Ma_MDSD, b.LoaiDon from ChuSD a, ThuaDat b"
                + " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? and abs(a.DN) = 1 Order by a.Ten_CSD, a.HO_CSD, b.SH_BD, b.Ma_Thua",
                "DSDonDangKy", false) { }
    }
}
