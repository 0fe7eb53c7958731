namespace LIS
{
    /// <summary>
    /// Parcels of the commune's registered owners (abs(DN) = 1) that are eligible for a certificate
    /// (DuDieuKienCapGiay), by hamlet and owner; the twin of frmDanhSachChuaDuDieuKienCapGiay.
    /// </summary>
    public class frmDanhSachDuDieuKienCapGiay : frmDanhSachTheoXa<frmDanhSachDuDieuKienCapGiay>
    {
        public frmDanhSachDuDieuKienCapGiay()
            : base("Danh sách đủ điều kiện cấp giấy chứng nhận",
                "Select a.Dia_DanhO, a.HO_CSD, a.Ten_CSD, b.SH_BD, b.Ma_Thua, b.Dien_Tich, b.Ma_MDSD, b.NguonGocTat from ChuSD a, ThuaDat b"
                + " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? and abs(a.DN) = 1 and abs(b.DuDieuKienCapGiay) = 1 Order by a.Dia_DanhO, a.Ten_CSD, a.HO_CSD, b.SH_BD, b.Ma_Thua",
                "DSDuDkCapGiay", false) { }
    }
}
