using System;
using System.Data;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Survey documents of the commune (table ChiTietTaiLieuDoDac, which the ViLIS transfer reads):
    /// added, edited or deleted in the grid and saved; new rows get the commune code.
    /// </summary>
    public class frmChiTietTaiLieuDoDac : frmDanhSachTheoXa<frmChiTietTaiLieuDoDac>
    {
        public frmChiTietTaiLieuDoDac()
            : base("Chi tiết tài liệu đo đạc", "Select * from ChiTietTaiLieuDoDac Where MSXa = ? Order by MSChiTietTaiLieuDoDac", "TaiLieuDoDac", true)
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
