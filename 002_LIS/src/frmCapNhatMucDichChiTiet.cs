/*
 * Lists the commune's parcels with their land-use codes and detailed purposes in an editable grid.
 * It fills blank purposes from the LoaiDat catalog, then saves through the base screen's update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace LIS
{
    /// <summary>
    /// Detailed land-use purpose (ThuaDat.MDSDChiTiet) of the commune's parcels: edited in the grid,
    /// or filled where empty with the LoaiDat names (TEN_LD) of the parts of Ma_MDSD.
    /// </summary>
    public class frmCapNhatMucDichChiTiet : frmDanhSachTheoXa<frmCapNhatMucDichChiTiet>
    {
        public Button btnLayTuLoaiDat;

        public frmCapNhatMucDichChiTiet()
            : base("Cập nhật mục đích sử dụng chi tiết",
                "Select SH_BD, Ma_Thua, Ma_MDSD, MDSDChiTiet, Ma_Xa from ThuaDat Where Ma_Xa = ? Order by SH_BD, Ma_Thua",
                "MucDichChiTiet", true)
        {
            btnLayTuLoaiDat = ThemNut("Lấy mục đích chi tiết theo loại đất", btnLayTuLoaiDat_Click);
        }

        void btnLayTuLoaiDat_Click(object sender, EventArgs e)
        {
            // Maps code to name, case-insensitive and trimmed; a code listed twice in LoaiDat
            // keeps the last name read.
            Dictionary<string, string> dicTen = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow d in Doc("Select MDSuDung, TEN_LD from LoaiDat").Rows)
                dicTen[d[0].ToString().Trim()] = d[1].ToString().Trim();
            foreach (DataRow r in tblDanhSach.Rows)
            {
                // Only a blank or whitespace-only purpose is filled; a typed one is never
                // overwritten.
                if (r["MDSDChiTiet"].ToString().Trim() != "") continue;
                List<string> lstTen = new List<string>();
                // Ma_MDSD may join several codes with '+': "A+B" becomes "name of A, name of B".
                // Codes missing from LoaiDat are skipped, and if none match the field stays blank.
                foreach (string s in r["Ma_MDSD"].ToString().Split('+'))
                    if (dicTen.ContainsKey(s.Trim())) lstTen.Add(dicTen[s.Trim()]);
                if (lstTen.Count > 0) r["MDSDChiTiet"] = string.Join(", ", lstTen);
            }
            // Saving also writes any other edits pending in the grid, then reloads the list.
            btnCapNhat_Click(sender, e);
        }
    }
}
