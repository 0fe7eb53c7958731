using System;
using System.Data;

namespace LIS
{
    /// <summary>
    /// Parcels of the commune whose area does not fit the land-use code: no area, a residential
    /// part larger than the parcel, or a combined code ("ONT+CLN") whose residential part
    /// DienTichTho is not between 0 and the parcel area.
    /// </summary>
    public class frmSaiDienTichHoacMucDich : frmDanhSachTheoXa<frmSaiDienTichHoacMucDich>
    {
        public frmSaiDienTichHoacMucDich()
            : base("Danh sách thửa có diện tích không phù hợp với mục đích sử dụng đất",
                "Select SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, DienTichTho, Ma_Xa from ThuaDat Where Ma_Xa = ? Order by SH_BD, Ma_Thua",
                "SaiDienTichMucDich", true) { }

        protected override bool Loc(DataRow r)
        {
            double dt, dtTho;
            double.TryParse(r["Dien_Tich"].ToString(), out dt);
            double.TryParse(r["DienTichTho"].ToString(), out dtTho);
            if (dt <= 0 || dtTho > dt) return true;
            return r["Ma_MDSD"].ToString().Contains("+") && (dtTho <= 0 || dtTho >= dt);
        }
    }
}
