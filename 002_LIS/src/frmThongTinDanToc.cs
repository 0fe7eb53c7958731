using System;
using System.Data;
using System.Windows.Forms;

namespace LIS
{
    /// <summary>
    /// Ethnic group of the commune's owners and spouses (ChuSD.MSDanToc1/MSDanToc2, codes of table
    /// DanToc): edited in the grid, or the group chosen in the list given to every person
    /// (Ma_DTSD '1') or named spouse that has none.
    /// </summary>
    public class frmThongTinDanToc : frmDanhSachTheoXa<frmThongTinDanToc>
    {
        public ComboBox cboDanToc = new ComboBox();
        public Button btnGanDanToc;

        public frmThongTinDanToc()
            : base("Cập nhật thông tin dân tộc",
                "Select Ma_CSD, HO_CSD, Ten_CSD, Ma_DTSD, MSDanToc1, HoTenVoChong, MSDanToc2, Ma_Xa from ChuSD Where Ma_Xa = ? and Ma_CSD <> '-1' Order by Ten_CSD, HO_CSD",
                "ThongTinDanToc", true)
        {
            cboDanToc.DropDownStyle = ComboBoxStyle.DropDownList;
            pnlNut.Controls.Add(cboDanToc);
            cboDanToc.DisplayMember = "TenDanToc";
            cboDanToc.ValueMember = "MSDanToc";
            cboDanToc.DataSource = Doc("Select MSDanToc, TenDanToc From DanToc order by MSDanToc");
            btnGanDanToc = ThemNut("Gán cho người chưa có dân tộc", btnGanDanToc_Click);
        }

        void btnGanDanToc_Click(object sender, EventArgs e)
        {
            if (cboDanToc.SelectedValue == null) return;
            foreach (DataRow r in tblDanhSach.Rows)
            {
                if (r["Ma_DTSD"].ToString().Trim() == "1" && r["MSDanToc1"].ToString().Trim() == "") r["MSDanToc1"] = cboDanToc.SelectedValue;
                if (r["HoTenVoChong"].ToString().Trim() != "" && r["MSDanToc2"].ToString().Trim() == "") r["MSDanToc2"] = cboDanToc.SelectedValue;
            }
            btnCapNhat_Click(sender, e);
        }
    }
}
