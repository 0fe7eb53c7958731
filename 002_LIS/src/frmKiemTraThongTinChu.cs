using System;
using System.Data;

namespace LIS
{
    /// <summary>
    /// Owners of the commune with missing information: no family or given name ("", "." or "..")
    /// or no address, and for a household or person (Ma_DTSD '1') no year of birth or ID number.
    /// </summary>
    public class frmKiemTraThongTinChu : frmDanhSachTheoXa<frmKiemTraThongTinChu>
    {
        public frmKiemTraThongTinChu()
            : base("Danh sách chủ sử dụng thiếu thông tin",
                "Select Ma_CSD, HO_CSD, Ten_CSD, Nam_Sinh, So_CMND, Dia_Chi, Ma_DTSD, Ma_Xa from ChuSD Where Ma_Xa = ? and Ma_CSD <> '-1' Order by Ten_CSD, HO_CSD",
                "KiemTraThongTinChu", true) { }

        static bool Trong(object o)
        {
            string s = o.ToString().Trim();
            return s == "" || s == "." || s == "..";
        }

        protected override bool Loc(DataRow r)
        {
            if (Trong(r["HO_CSD"]) || Trong(r["Ten_CSD"]) || Trong(r["Dia_Chi"])) return true;
            return r["Ma_DTSD"].ToString().Trim() == "1" && (Trong(r["Nam_Sinh"]) || Trong(r["So_CMND"]));
        }
    }
}
