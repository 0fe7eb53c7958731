namespace LIS
{
    /// <summary>
    /// Parcels of the commune whose certificate has been printed (a serial SoPhatHanhGCN is set).
    /// </summary>
    public class frmDanhSachThuaDaInGCN : frmDanhSachTheoXa<frmDanhSachThuaDaInGCN>
    {
        public frmDanhSachThuaDaInGCN()
            : base("Danh sách thửa đã in giấy chứng nhận",
                "Select b.SH_BD, b.Ma_Thua, a.HO_CSD, a.Ten_CSD, b.Dien_Tich, b.SoPhatHanhGCN, b.SoGCN, b.NgayCapGCN, b.MaVach from ChuSD a, ThuaDat b"
                + " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? and b.SoPhatHanhGCN is not null and b.SoPhatHanhGCN <> '' and b.SoPhatHanhGCN <> '0' Order by b.SH_BD, b.Ma_Thua",
                "DSThuaDaInGCN", false) { }
    }
}
