using System;
using System.Collections.Generic;
using System.Data;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Writes the commune's parcels as the scanned-record sheet that frmImportThongTinHoSoQuet
    /// reads: a title row, then the column titles and a row a parcel: STT, owner, map sheet, parcel,
    /// then the certificate file and up to five document files already recorded for the parcel
    /// (Paper rows of its HoSoQuet, in Num order).
    /// </summary>
    public class frmExportThongTinHoSoQuet : frmDanhSachTheoXa<frmExportThongTinHoSoQuet>
    {
        static readonly string[] arrCot = { "STT", "Họ và tên", "Tờ BĐ", "Thửa số", "Tên file Giấy chứng nhận",
            "Tên file Giấy tờ 1", "Tên file Giấy tờ 2", "Tên file Giấy tờ 3", "Tên file Giấy tờ 4", "Tên file Giấy tờ 5" };

        public frmExportThongTinHoSoQuet()
            : base("Thông tin hồ sơ quét",
                "Select a.HO_CSD, a.Ten_CSD, b.SH_BD, b.Ma_Thua from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? Order by b.SH_BD, b.Ma_Thua",
                "ThongTinHoSoQuet", false)
        {
            bTieuDe = true;
        }

        protected override DataTable XuLy(DataTable tbl)
        {
            Dictionary<string, List<string>> dicFile = new Dictionary<string, List<string>>();
            DataTable tblFile = Doc("Select b.SoHieuToBanDo, b.SoThuTuThua, a.FileName from Paper a, HoSoQuet b"
                + " Where a.MSHoSoQuet = b.MSHoSoQuet and b.MSXa = ? Order by a.Num", GlobalDefining.strMaXa);
            foreach (DataRow r in tblFile.Rows)
            {
                string k = r[0] + "-" + r[1];
                if (!dicFile.ContainsKey(k)) dicFile[k] = new List<string>();
                dicFile[k].Add(r[2].ToString());
            }
            DataTable tblHoSo = new DataTable("DS");
            foreach (string s in arrCot) tblHoSo.Columns.Add(s);
            int stt = 0;
            foreach (DataRow r in tbl.Rows)
            {
                DataRow d = tblHoSo.Rows.Add(++stt, (r["HO_CSD"] + " " + r["Ten_CSD"]).Trim(), r["SH_BD"], r["Ma_Thua"]);
                List<string> lst;
                if (dicFile.TryGetValue(r["SH_BD"] + "-" + r["Ma_Thua"], out lst))
                    for (int i = 0; i < lst.Count && i < 6; i++) d[4 + i] = lst[i];
            }
            return tblHoSo;
        }
    }
}
