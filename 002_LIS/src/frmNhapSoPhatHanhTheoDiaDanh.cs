/*
 * Certificate-number entry filtered by the parcels' Dia_Danh values.
 */
namespace LIS
{
    public class frmNhapSoPhatHanhTheoDiaDanh : frmNhapSoPhatHanh<frmNhapSoPhatHanhTheoDiaDanh>
    {
        public frmNhapSoPhatHanhTheoDiaDanh() : base("Nhập số phát hành GCN theo địa danh", "Dia_Danh", "SoPhatHanhTheoDiaDanh") { }
    }
}
