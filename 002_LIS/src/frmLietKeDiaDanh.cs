/*
 * Shows every commune with its district and province in a read-only grid, sorted by province,
 * district and commune name, and keeps one open instance through JustOnly. Choosing a row copies
 * its codes and names into GlobalDefining, looks up the commune's paper path, creates a folder for
 * the commune under the program folder, records the next screen, and closes with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Lists the communes of the database with their district and province. A button takes the
    /// chosen row as the commune to work on (GlobalDefining.strMaXa and the names and codes beside
    /// it) and sets OPEN_FROM_DIADANH to the screen FrmMain opens next: 1 the unregistered owners,
    /// 2 the registered ones, 3 the map sheets and parcels.
    /// </summary>
    public class frmLietKeDiaDanh : Form
    {
        public static frmLietKeDiaDanh fForm;

        /// <summary>
        /// Reuses the open window; the FormClosed handler clears fForm, so a closed window is never
        /// handed out again.
        /// </summary>
        public static frmLietKeDiaDanh JustOnly()
        {
            if (fForm == null)
                fForm = new frmLietKeDiaDanh();
            return fForm;
        }

        private ProcessData oData = new ProcessData();
        private DataGridView dgXa = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private Button btnChuaDangKy = new Button { Text = "Chưa đăng ký", AutoSize = true }, btnDangKy = new Button { Text = "Đã đăng ký", AutoSize = true },
            btnToBanDo = new Button { Text = "Tờ bản đồ và thửa đất", AutoSize = true }, btnDong = new Button { Text = "Đóng", AutoSize = true };

        public frmLietKeDiaDanh()
        {
            Text = "Chọn xã (phường, thị trấn)";
            FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            pnl.Controls.AddRange(new Control[] { btnDong, btnToBanDo, btnDangKy, btnChuaDangKy });
            Controls.AddRange(new Control[] { dgXa, pnl });
            ClientSize = new Size(700, 450);
            StartPosition = FormStartPosition.CenterParent;
            btnChuaDangKy.Click += delegate { Chon(1); };
            btnDangKy.Click += delegate { Chon(2); };
            btnToBanDo.Click += delegate { Chon(3); };
            btnDong.Click += delegate { Close(); };
            FormClosed += delegate { if (fForm == this) fForm = null; };
            // This is reset at construction, so a window closed without a choice leaves 0.
            GlobalDefining.OPEN_FROM_DIADANH = 0;
            // The left joins keep communes whose district or province is missing, with empty names
            // beside them.
            oData.ConnectDB("Select a.Ma_Xa, a.Ten_Xa, b.Ma_Huyen, b.Ten_Huyen, c.Ma_Tinh, c.Ten_Tinh From (Xa a Left Join Huyen b On a.Ma_Huyen = b.Ma_Huyen) Left Join Tinh c On b.Ma_Tinh = c.Ma_Tinh Order by c.Ten_Tinh, b.Ten_Huyen, a.Ten_Xa");
            // With no result table, the grid stays empty.
            if (oData.oDataSet.Tables.Count > 0)
                dgXa.DataSource = oData.oDataSet.Tables[0];
        }

        private void Chon(int moTiep)
        {
            // With no current row, for example an empty list, the three buttons do nothing.
            if (dgXa.CurrentRow == null) return;
            DataRowView r = (DataRowView)dgXa.CurrentRow.DataBoundItem;
            // Both commune-code globals get the same code.
            GlobalDefining.strMaXa = GlobalDefining.strMaXa2 = r["Ma_Xa"].ToString();
            // Max yields one row even when the commune has no PaperPath row; its value is then
            // DBNull, and ToString gives an empty string.
            GlobalDefining.strPaperPath = A.XmlExcel.Bang("Select Max(PaperPath) From PaperPath Where MSXa = ?", GlobalDefining.strMaXa).Rows[0][0].ToString();
            // CreateDirectory does nothing when the folder already exists.
            System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa);
            GlobalDefining.TenXa = r["Ten_Xa"].ToString();
            GlobalDefining.strMaHuyen = r["Ma_Huyen"].ToString();
            GlobalDefining.TenHuyen = r["Ten_Huyen"].ToString();
            GlobalDefining.strMaTinh = r["Ma_Tinh"].ToString();
            GlobalDefining.TenTinh = r["Ten_Tinh"].ToString();
            // This is set after all the other globals, so the next screen finds a complete
            // commune.
            GlobalDefining.OPEN_FROM_DIADANH = moTiep;
            // OK separates a choice from Đóng, which closes without setting a result.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
