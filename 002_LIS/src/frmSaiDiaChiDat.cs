using System;
using System.Collections.Generic;
using System.Data;

namespace LIS
{
    /// <summary>
    /// Parcels of the commune whose land address (ThuaDat.Dia_Danh) is not one of the commune's
    /// place names in Dia_Danh; the address can be corrected in the grid.
    /// </summary>
    public class frmSaiDiaChiDat : frmDanhSachTheoXa<frmSaiDiaChiDat>
    {
        HashSet<string> hsDiaDanh;

        public frmSaiDiaChiDat()
            : base("Danh sách thửa sai địa chỉ đất",
                "Select SH_BD, Ma_Thua, Dia_Danh, Ma_MDSD, Ma_Xa from ThuaDat Where Ma_Xa = ? Order by SH_BD, Ma_Thua",
                "SaiDiaChiDat", true) { }

        protected override bool Loc(DataRow r)
        {
            if (hsDiaDanh == null)
            {
                hsDiaDanh = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataRow d in Doc("Select Ten_DD from Dia_Danh Where Ma_Xa = ?", Components.GlobalDefining.strMaXa).Rows)
                    hsDiaDanh.Add(d[0].ToString().Trim());
            }
            return !hsDiaDanh.Contains(r["Dia_Danh"].ToString().Trim());
        }
    }
}
