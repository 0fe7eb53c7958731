/*
 * Flags the commune's parcels whose barcode is malformed or shared: the base form runs the query
 * and keeps each row for which Loc returns true. Loc counts every barcode of the row's table once
 * and caches the counts in dicSoLan until XuLy clears them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Parcels of the commune whose barcode is wrong: not the form [province code] + commune code
    /// + two-digit year + six-digit serial that FrmChuaDangKy builds, or used by another parcel.
    /// </summary>
    public class frmKTMaVach : frmDanhSachTheoXa<frmKTMaVach>
    {
        Dictionary<string, int> dicSoLan;

        public frmKTMaVach()
            : base("Danh sách thửa sai mã vạch",
                "Select SH_BD, Ma_Thua, SoPhatHanhGCN, SoGCN, MaVach, Ma_Xa from ThuaDat Where Ma_Xa = ? and MaVach is not null and MaVach <> '' Order by MaVach",
                "SaiMaVach", true) { }

        protected override bool Loc(DataRow r)
        {
            if (dicSoLan == null)
            {
                dicSoLan = new Dictionary<string, int>();
                foreach (DataRow d in r.Table.Rows)
                {
                    string k = d["MaVach"].ToString().Trim();
                    dicSoLan[k] = (dicSoLan.ContainsKey(k) ? dicSoLan[k] : 0) + 1;
                }
            }
            string s = r["MaVach"].ToString().Trim();
            string xa = GlobalDefining.strMaXa, tinh = GlobalDefining.strMaTinh;
            // With commune code 12345, 1234524000001 passes (5 + 8 digits), and so does the same
            // value behind the province code; 12345A4000001 or a shorter string fails.
            bool bDung = s.All(char.IsDigit)
                && ((s.StartsWith(xa) && s.Length == xa.Length + 8) || (s.StartsWith(tinh + xa) && s.Length == tinh.Length + xa.Length + 8));
            // A well-formed barcode is still listed when another row of the same table holds it,
            // since its count is then above one.
            return !bDung || dicSoLan[s] > 1;
        }

        protected override DataTable XuLy(DataTable tbl)
        {
            // Dropping the counts makes the next Loc call recount them from its own table.
            dicSoLan = null;
            return tbl;
        }
    }
}
