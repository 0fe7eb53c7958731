namespace LIS
{
    /// <summary>
    /// The land register of frmSoDiaChinh, grouped by the owners' hamlet (Dia_DanhO).
    /// </summary>
    public class frmSoDiaChinhTheoThonAp : frmDanhSachTheoXa<frmSoDiaChinhTheoThonAp>
    {
        public frmSoDiaChinhTheoThonAp()
            : base("Sổ địa chính theo thôn, ấp", frmSoDiaChinh.strSQLSo + " Order by a.Dia_DanhO, a.Ma_CSD, b.SH_BD, b.Ma_Thua", "SoDiaChinhTheoThonAp", false) { }
    }
}
