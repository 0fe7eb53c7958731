namespace LIS
{
    /// <summary>
    /// Provisional parcel index (sổ mục kê tạm) of the commune, taken straight from ThuaDat and ChuSD
    /// by map sheet and parcel number, before frmSoMucKe builds the book.
    /// </summary>
    public class frmSoMucKeTam : frmDanhSachTheoXa<frmSoMucKeTam>
    {
        public frmSoMucKeTam()
            : base("Sổ mục kê tạm",
                "Select b.SH_BD, b.Ma_Thua, a.HO_CSD, a.Ten_CSD, b.Dien_Tich, b.DienTichTho, b.Ma_MDSD, b.Ma_LD, b.Dia_Danh from ChuSD a, ThuaDat b"
                + " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? Order by b.SH_BD, b.Ma_Thua",
                "SoMucKeTam", false) { }
    }
}
