namespace LIS
{
    /// <summary>
    /// Land register (sổ địa chính) of the commune: each registered owner (abs(DN) = 1) with the
    /// owner's details and parcels, by owner.
    /// </summary>
    public class frmSoDiaChinh : frmDanhSachTheoXa<frmSoDiaChinh>
    {
        public const string strSQLSo = "Select a.Dia_DanhO, a.Ma_CSD, a.HO_CSD, a.Ten_CSD, a.Nam_Sinh, a.So_CMND, a.Dia_Chi, b.SH_BD, b.Ma_Thua, b.Dien_Tich,"
            + " b.Ma_MDSD, b.HanSuDung, b.NguonGocTat, b.SoPhatHanhGCN, b.SoGCN from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? and abs(a.DN) = 1";

        public frmSoDiaChinh()
            : base("Sổ địa chính", strSQLSo + " Order by a.Ma_CSD, b.SH_BD, b.Ma_Thua", "SoDiaChinh", false) { }
    }
}
