namespace LIS
{
    /// <summary>
    /// Certificate register of the commune: the parcels with a register number SoGCN, in number order.
    /// </summary>
    public class frmSoGiayChungNhan : frmDanhSachTheoXa<frmSoGiayChungNhan>
    {
        public frmSoGiayChungNhan()
            : base("Sổ cấp giấy chứng nhận",
                "Select b.SoGCN, b.SoPhatHanhGCN, b.NgayCapGCN, a.HO_CSD, a.Ten_CSD, b.SH_BD, b.Ma_Thua, b.Dien_Tich, b.Ma_MDSD from ChuSD a, ThuaDat b"
                + " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? and b.SoGCN is not null and b.SoGCN <> '' and b.SoGCN <> '0' Order by b.SoGCN",
                "SoCapGCN", false) { }
    }
}
