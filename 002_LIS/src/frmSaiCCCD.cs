using System;
using System.Data;

namespace LIS
{
    /// <summary>
    /// Owners of the commune whose ID document type does not fit the number: a CCCD needs 12
    /// characters and a CMND 9 (own: LoaiGiayTo1/So_CMND, spouse: LoaiGiayTo2/CMNDVC).
    /// </summary>
    public class frmSaiCCCD : frmDanhSachTheoXa<frmSaiCCCD>
    {
        public frmSaiCCCD()
            : base("Danh sách chủ sử dụng sai thông tin CMND/CCCD",
                "Select Ma_CSD, HO_CSD, Ten_CSD, LoaiGiayTo1, So_CMND, LoaiGiayTo2, CMNDVC, Ma_Xa from ChuSD Where Ma_Xa = ? Order by Ten_CSD, HO_CSD",
                "SaiCCCD", true) { }

        static bool Sai(object loai, object so)
        {
            int n = so.ToString().Trim().Length;
            string s = loai.ToString().Trim();
            return (s == "CCCD" && n != 12) || (s == "CMND" && n != 9);
        }

        protected override bool Loc(DataRow r)
        {
            return Sai(r["LoaiGiayTo1"], r["So_CMND"]) || Sai(r["LoaiGiayTo2"], r["CMNDVC"]);
        }
    }
}
