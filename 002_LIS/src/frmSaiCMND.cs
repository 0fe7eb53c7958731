using System;
using System.Data;
using System.Linq;

namespace LIS
{
    /// <summary>
    /// Owners of the commune whose ID number (own or spouse's) is entered but is not 9 or 12
    /// digits; the numbers can be corrected in the grid.
    /// </summary>
    public class frmSaiCMND : frmDanhSachTheoXa<frmSaiCMND>
    {
        public frmSaiCMND()
            : base("Danh sách chủ sử dụng sai số CMND",
                "Select Ma_CSD, HO_CSD, Ten_CSD, So_CMND, HoTenVoChong, CMNDVC, Ma_Xa from ChuSD Where Ma_Xa = ? Order by Ten_CSD, HO_CSD",
                "SaiCMND", true) { }

        static bool Sai(object o)
        {
            string s = o.ToString().Trim();
            return s != "" && (!s.All(char.IsDigit) || (s.Length != 9 && s.Length != 12));
        }

        protected override bool Loc(DataRow r)
        {
            return Sai(r["So_CMND"]) || Sai(r["CMNDVC"]);
        }
    }
}
