using System;
using System.Data;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Registration rounds of the commune (table DotDangKy, which UpdateDatabase creates): rounds
    /// are added, renamed, dated or deleted in the grid and saved; new rows get the commune code.
    /// </summary>
    public class frmDotDangKy : frmDanhSachTheoXa<frmDotDangKy>
    {
        public frmDotDangKy()
            : base("Đợt đăng ký", "Select MSDotDangKy, TenDot, TuNgay, DenNgay, GhiChu, MSXa from DotDangKy Where MSXa = ? Order by MSDotDangKy", "DotDangKy", true)
        {
            dgvDanhSach.AllowUserToAddRows = dgvDanhSach.AllowUserToDeleteRows = true;
        }

        protected override DataTable XuLy(DataTable tbl)
        {
            tbl.Columns["MSXa"].DefaultValue = GlobalDefining.strMaXa;
            return tbl;
        }
    }
}
