namespace LIS
{
    /// <summary>
    /// Field book (sổ dã ngoại) of the commune: every parcel by map sheet and number, with its owner,
    /// address, area and land use, for checking in the field.
    /// </summary>
    public class frmSoDaNgoai : frmDanhSachTheoXa<frmSoDaNgoai>
    {
        public frmSoDaNgoai()
            : base("Sổ dã ngoại",
                "Select b.SH_BD, b.Ma_Thua, a.HO_CSD, a.Ten_CSD, a.Dia_Chi, b.Dia_Danh, b.Dien_Tich, b.Ma_MDSD from ChuSD a, ThuaDat b"
                + " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? Order by b.SH_BD, b.Ma_Thua",
                "SoDaNgoai", false) { }
    }
}
