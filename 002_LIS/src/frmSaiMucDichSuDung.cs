using System;
using System.Collections.Generic;
using System.Data;

namespace LIS
{
    /// <summary>
    /// Parcels of the commune whose land-use code (each part of a combined code such as
    /// "ONT+CLN") is empty or missing from LoaiDat.MDSuDung; the codes can be corrected in the grid.
    /// </summary>
    public class frmSaiMucDichSuDung : frmDanhSachTheoXa<frmSaiMucDichSuDung>
    {
        HashSet<string> hsMaMDSD;

        public frmSaiMucDichSuDung()
            : base("Danh sách thửa cần kiểm tra lại mục đích sử dụng đất",
                "Select SH_BD, Ma_Thua, Ma_MDSD, Ma_LD, Dien_Tich, DienTichTho, Ma_Xa from ThuaDat Where Ma_Xa = ? Order by SH_BD, Ma_Thua",
                "SaiMucDichSuDung", true) { }

        protected override bool Loc(DataRow r)
        {
            if (hsMaMDSD == null)
            {
                hsMaMDSD = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataRow d in Doc("Select MDSuDung from LoaiDat").Rows) hsMaMDSD.Add(d[0].ToString().Trim());
            }
            foreach (string s in r["Ma_MDSD"].ToString().Split('+'))
                if (!hsMaMDSD.Contains(s.Trim())) return true;
            return false;
        }
    }
}
