/*
 * Holds a generic catalog editor and the catalog dialogs built on it, each of which only supplies
 * a title, a query and an optional commune column. The constructor loads the data at once through
 * HienThi. Lưu commits the grid's edit, saves through ProcessData.UpdateDB under the table name
 * "DM" and reloads. The commune column only sets a default value and a view filter, so the query
 * itself still reads every commune's rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// A catalog dialog: a grid over its table in which rows are added, edited and deleted; "Lưu"
    /// writes the changes back through ProcessData.UpdateDB and reloads, "Đóng" closes.
    /// </summary>
    public class frmDanhMuc : Form
    {
        /// <summary>
        /// This one ProcessData instance both loads and saves, so oDataSet holds the table whose
        /// changes Lưu writes back.
        /// </summary>
        protected ProcessData oData = new ProcessData();
        protected DataGridView dgDanhMuc = new DataGridView { Dock = DockStyle.Fill };
        protected Button btnLuu = new Button { Text = "Lưu" }, btnDong = new Button { Text = "Đóng" };
        private string strSQL, strCotXa;

        /// <param name="cotXa">Column holding the commune code: the grid then shows the chosen
        /// commune's rows only, and a new row takes its code.</param>
        public frmDanhMuc(string text, string sql, string cotXa = null)
        {
            Text = text;
            strSQL = sql;
            strCotXa = cotXa;
            FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            pnl.Controls.AddRange(new Control[] { btnDong, btnLuu });
            Controls.AddRange(new Control[] { dgDanhMuc, pnl });
            ClientSize = new Size(700, 450);
            StartPosition = FormStartPosition.CenterParent;
            btnLuu.Click += btnLuu_Click;
            btnDong.Click += delegate { Close(); };
            // Loading happens in the constructor, so the grid already has its rows when the dialog
            // opens.
            HienThi();
        }

        private void HienThi()
        {
            oData.ConnectDB(strSQL);
            // If the query yields no table, the grid stays without a data source, and Lưu then
            // finds nothing to save.
            if (oData.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oData.oDataSet.Tables[0];
                // The name "DM" must match the table name passed to UpdateDB in btnLuu_Click.
                dt.TableName = "DM";
                if (strCotXa != null)
                {
                    // A row added in the grid takes the chosen commune's code without the user
                    // typing it.
                    dt.Columns[strCotXa].DefaultValue = GlobalDefining.strMaXa;
                    // Single quotes in the code are doubled so the filter stays a valid string
                    // literal. Rows of other communes stay in the table, only hidden.
                    dt.DefaultView.RowFilter = strCotXa + " = '" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
                }
                dgDanhMuc.DataSource = dt;
            }
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            // Commits the cell being typed into, so its value reaches the row before the check
            // below.
            dgDanhMuc.EndEdit();
            if (dgDanhMuc.DataSource != null)
            {
                // The grid's blank new-row line, nothing typed into it, is left pending (it is not saved); a real row's pending edit is kept.
                CurrencyManager cm = (CurrencyManager)BindingContext[dgDanhMuc.DataSource];
                if (!(cm.Position >= 0 && cm.Current is DataRowView v && v.IsNew && dgDanhMuc.CurrentRow?.IsNewRow != false)) cm.EndCurrentEdit();
            }
            // When nothing changed, nothing is written and the grid is not reloaded.
            if (oData.oDataSet.HasChanges())
            {
                oData.UpdateDB(oData.oDataSet, "DM", strSQL);
                // Reloads so the grid shows the rows as they now stand in the database.
                HienThi();
            }
        }
    }

    /// <summary>
    /// Except frmKhuPho and frmSaiThuaDatChuaCoChuSD, these dialogs pass no commune column, so they
    /// list and edit every row of their table.
    /// </summary>
    public class frmDanToc : frmDanhMuc { public frmDanToc() : base("Dân tộc", "Select * From DanToc order by MSDanToc") { } }
    public class frmDTSD : frmDanhMuc { public frmDTSD() : base("Đối tượng sử dụng", "Select * From DTSD order by Ten_DTSD") { } }
    public class frmMDSD : frmDanhMuc { public frmMDSD() : base("Mục đích sử dụng (loại đất)", "Select * From LoaiDat order by ThuTu") { } }
    public class frmNguonGoc : frmDanhMuc { public frmNguonGoc() : base("Nguồn gốc sử dụng", "Select * From NguonGoc order by MSNguonGoc") { } }
    public class frmLoaiBienDong : frmDanhMuc { public frmLoaiBienDong() : base("Loại biến động", "Select * From LoaiBienDong order by ThuTu") { } }
    public class frmLoaiGiayCN : frmDanhMuc { public frmLoaiGiayCN() : base("Loại giấy chứng nhận", "Select * From LoaiGiayCN order by ThuTu") { } }
    public class frmTrangThaiRung : frmDanhMuc { public frmTrangThaiRung() : base("Trạng thái rừng", "Select * From TrangThaiRung order by MSTrangThaiRung") { } }
    public class frmTinhThanh : frmDanhMuc { public frmTinhThanh() : base("Tỉnh, thành phố", "Select * From Tinh order by Ma_Tinh") { } }
    public class frmHuyen : frmDanhMuc { public frmHuyen() : base("Huyện, quận", "Select * From Huyen order by Ma_Huyen") { } }
    public class frmXa : frmDanhMuc { public frmXa() : base("Xã, phường, thị trấn", "Select * From Xa order by Ma_Xa") { } }
    public class frmKhuPho : frmDanhMuc { public frmKhuPho() : base("Khu phố, địa danh", "Select * From Dia_Danh order by Ten_DD", "Ma_Xa") { } }
    public class frmLoaiNha : frmDanhMuc { public frmLoaiNha() : base("Loại nhà", "Select * From LoaiNha order by MSLoaiNha") { } }
    public class frmLoaiKetCau : frmDanhMuc { public frmLoaiKetCau() : base("Loại kết cấu", "Select * From LoaiKetCau order by MSLoaiKetCau") { } }
    public class frmTaiLieuDoDac : frmDanhMuc { public frmTaiLieuDoDac() : base("Loại tài liệu đo đạc", "Select * From TaiLieuDoDac order by MSTaiLieuDoDac") { } }
    public class frmDonViDoVe : frmDanhMuc { public frmDonViDoVe() : base("Đơn vị đo vẽ", "Select * From DonViDoVe order by MSDonViDoVe") { } }
    public class frmDonViKiemDinh : frmDanhMuc { public frmDonViKiemDinh() : base("Đơn vị kiểm định", "Select * From CoQuanKiemDinh order by MSCoQuanKiemDinh") { } }
    public class frmLoaiQuyetDinh : frmDanhMuc { public frmLoaiQuyetDinh() : base("Loại quyết định", "Select * From LoaiQuyetDinh order by MSLoaiQuyetDinh") { } }

    /// <summary>The commune's parcels whose owner code (or none) names no owner of the commune in CHUSD.</summary>
    public class frmSaiThuaDatChuaCoChuSD : frmDanhMuc
    {
        /// <summary>
        /// The subquery keeps parcels with no CHUSD row of the same Ma_Xa and Ma_CSD, including
        /// those whose Ma_CSD is null, because null equals nothing. The chosen commune is picked by
        /// the grid's filter on Ma_Xa, not by the SQL.
        /// </summary>
        public frmSaiThuaDatChuaCoChuSD() : base("Thửa đất chưa có chủ sử dụng", "Select SH_BD, Ma_Thua, Ma_CSD, Dien_Tich, Ma_MDSD, Dia_Danh, Ma_Xa From THUADAT a"
            + " Where not exists (Select * From CHUSD b Where b.Ma_Xa = a.Ma_Xa and b.Ma_CSD = a.Ma_CSD) order by SH_BD, Ma_Thua", "Ma_Xa") { }
    }
}
