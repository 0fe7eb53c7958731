/*
 * Certificate-number entry filtered by the parcels' map sheet.
 */
namespace LIS
{
    public class frmNhapSoPhatHanhTheoToBanDo : frmNhapSoPhatHanh<frmNhapSoPhatHanhTheoToBanDo>
    {
        public frmNhapSoPhatHanhTheoToBanDo() : base("Nhập số phát hành GCN theo tờ bản đồ", "SH_BD", "SoPhatHanhTheoTo") { }
    }
}
