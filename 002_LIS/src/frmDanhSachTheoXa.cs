using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Base of the plain list, check and update screens that FrmMain opens as tabs. The grid shows
    /// the rows the screen's query returns for the chosen commune (the first ? is
    /// GlobalDefining.strMaXa) and that pass Loc. A query of one table with its key can be edited
    /// and saved; "Tạo danh sách Excel" writes the rows as SpreadsheetML to
    /// StartupPath\MaXa\MaXa + strTenFile + ".xls", which "Mở danh sách" opens. Each screen keeps
    /// its single open instance in fForm, cleared when it closes.
    /// </summary>
    public class frmDanhSachTheoXa<T> : Form where T : frmDanhSachTheoXa<T>, new()
    {
        public static T fForm;
        public static T JustOnly()
        {
            if (fForm == null) fForm = new T();
            return fForm;
        }

        protected string strSQL, strTenFile;
        protected DataTable tblDanhSach;
        OleDbDataAdapter daDanhSach;
        protected Label lblSoDong = new Label();
        protected DataGridView dgvDanhSach = new DataGridView();
        protected FlowLayoutPanel pnlNut = new FlowLayoutPanel();
        protected Button btnCapNhat, btnTaoDanhSach, btnMoDanhSach;
        /// <summary>The sheet opens with the screen's title on a row of its own, above the column titles.</summary>
        protected bool bTieuDe;

        static readonly Dictionary<string, string> dicTieuDe = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            {"SH_BD", "Tờ bản đồ"}, {"Ma_Thua", "Thửa số"}, {"HO_CSD", "Họ"}, {"Ten_CSD", "Tên"}, {"Dien_Tich", "Diện tích"},
            {"DienTichTho", "DT đất ở"}, {"Ma_MDSD", "Mục đích SD"}, {"Ma_LD", "Loại đất"}, {"Dia_Danh", "Địa chỉ đất"},
            {"Dia_DanhO", "Thôn, ấp"}, {"Dia_Chi", "Địa chỉ"}, {"Nam_Sinh", "Năm sinh"}, {"So_CMND", "Số CMND"},
            {"SoPhatHanhGCN", "Số phát hành GCN"}, {"SoGCN", "Số vào sổ GCN"}, {"NgayCapGCN", "Ngày cấp GCN"},
            {"MaVach", "Mã vạch"}, {"Ma_Xa", "Mã xã"}, {"NguonGocTat", "Nguồn gốc"}, {"HoTenVoChong", "Họ tên vợ/chồng"}
        };

        public frmDanhSachTheoXa()
        {
            FormClosing += delegate { fForm = null; };
        }

        /// <summary>
        /// bSua: the query reads one table with its key, so the grid's edits can be saved.
        /// </summary>
        public frmDanhSachTheoXa(string strTieuDe, string strSQL, string strTenFile, bool bSua) : this()
        {
            this.strSQL = strSQL;
            this.strTenFile = strTenFile;
            Text = strTieuDe;
            Label lblTieuDe = new Label();
            lblTieuDe.Text = strTieuDe.ToUpper();
            lblTieuDe.Dock = DockStyle.Top;
            lblTieuDe.TextAlign = ContentAlignment.MiddleCenter;
            lblTieuDe.Font = new Font("Times New Roman", 10F, FontStyle.Bold);
            dgvDanhSach.Dock = DockStyle.Fill;
            dgvDanhSach.ReadOnly = !bSua;
            dgvDanhSach.AllowUserToAddRows = false;
            dgvDanhSach.AllowUserToDeleteRows = false;
            dgvDanhSach.DataBindingComplete += delegate
            {
                foreach (DataGridViewColumn c in dgvDanhSach.Columns) c.HeaderText = TieuDe(c.DataPropertyName);
            };
            pnlNut.Dock = DockStyle.Bottom;
            pnlNut.Height = 36;
            if (bSua) btnCapNhat = ThemNut("Cập nhật thông tin đã sửa", btnCapNhat_Click);
            btnTaoDanhSach = ThemNut("Tạo danh sách Excel", btnTaoDanhSach_Click);
            btnMoDanhSach = ThemNut("Mở danh sách", btnMoDanhSach_Click);
            lblSoDong.AutoSize = true;
            lblSoDong.Padding = new Padding(0, 8, 0, 0);
            pnlNut.Controls.Add(lblSoDong);
            Controls.Add(dgvDanhSach);
            Controls.Add(pnlNut);
            Controls.Add(lblTieuDe);
            ClientSize = new Size(900, 540);
            LoadData();
        }

        protected Button ThemNut(string strText, EventHandler handler)
        {
            Button btn = new Button();
            btn.Text = strText;
            btn.AutoSize = true;
            btn.Click += handler;
            pnlNut.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// The screen of a job on a chosen file: the file box, the button that picks the file (of the
        /// dialog filter strLoc), the button that runs the job, and the label of its result, in one row
        /// that fills the screen.
        /// </summary>
        protected void ThemDongChonFile(TextBox txtFile, Button btnChon, string strChon, string strLoc, Button btnLam, string strLam, EventHandler lam, Label lblKetQua)
        {
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Fill;
            txtFile.Width = 420;
            btnChon.Text = strChon;
            btnLam.Text = strLam;
            btnChon.AutoSize = btnLam.AutoSize = lblKetQua.AutoSize = true;
            btnChon.Click += delegate
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = strLoc;
                if (dlg.ShowDialog() == DialogResult.OK) txtFile.Text = dlg.FileName;
            };
            btnLam.Click += lam;
            pnl.Controls.AddRange(new Control[] { txtFile, btnChon, btnLam, lblKetQua });
            Controls.Add(pnl);
            ClientSize = new Size(700, 200);
        }

        protected static string TieuDe(string strCot)
        {
            string s;
            return dicTieuDe.TryGetValue(strCot, out s) ? s : strCot;
        }

        /// <summary>
        /// Values of the query's ? parameters, in order.
        /// </summary>
        protected virtual object[] ThamSo()
        {
            return new object[] { GlobalDefining.strMaXa };
        }

        /// <summary>
        /// Whether a row the query returned is listed; a check screen keeps only the failing rows.
        /// </summary>
        protected virtual bool Loc(DataRow r)
        {
            return true;
        }

        /// <summary>
        /// The table that is shown and written; a screen may reshape the rows here.
        /// </summary>
        protected virtual DataTable XuLy(DataTable tbl)
        {
            return tbl;
        }

        protected static OleDbCommand Lenh(string sql, OleDbConnection cn, params object[] thamSo)
        {
            OleDbCommand cmd = new OleDbCommand(sql, cn);
            foreach (object o in thamSo) cmd.Parameters.AddWithValue("?", o ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// Reads a query with ? parameters from the program's database.
        /// </summary>
        protected static DataTable Doc(string sql, params object[] thamSo)
        {
            DataTable tbl = new DataTable();
            new OleDbDataAdapter(Lenh(sql, new OleDbConnection(GlobalDefining.sConn), thamSo)).Fill(tbl);
            return tbl;
        }

        public void LoadData()
        {
            daDanhSach = new OleDbDataAdapter(Lenh(strSQL, new OleDbConnection(GlobalDefining.sConn), ThamSo()));
            DataTable tbl = new DataTable("DS");
            try
            {
                daDanhSach.Fill(tbl);
            }
            catch (Exception ex)
            {
                lblSoDong.Text = ex.Message;
                return;
            }
            // Rows.Remove drops the row without marking it deleted, so a save leaves it alone.
            foreach (DataRow r in tbl.Select())
                if (!Loc(r)) tbl.Rows.Remove(r);
            tblDanhSach = XuLy(tbl);
            dgvDanhSach.DataSource = tblDanhSach;
            lblSoDong.Text = "Có " + tblDanhSach.Rows.Count + " dòng";
        }

        protected void btnCapNhat_Click(object sender, EventArgs e)
        {
            dgvDanhSach.EndEdit();
            if (tblDanhSach != null)
            {
                // The grid's blank new-row line, nothing typed into it, is left pending (it is not saved); a real row's pending edit is kept.
                CurrencyManager cm = (CurrencyManager)BindingContext[tblDanhSach];
                if (!(cm.Position >= 0 && cm.Current is DataRowView v && v.IsNew && dgvDanhSach.CurrentRow?.IsNewRow != false)) cm.EndCurrentEdit();
            }
            if (tblDanhSach == null || tblDanhSach.GetChanges() == null) return;
            try
            {
                OleDbCommandBuilder cb = new OleDbCommandBuilder(daDanhSach);
                daDanhSach.UpdateCommand = cb.GetUpdateCommand();
                daDanhSach.InsertCommand = cb.GetInsertCommand();
                daDanhSach.DeleteCommand = cb.GetDeleteCommand();
                daDanhSach.Update(tblDanhSach);
                LoadData();
                lblSoDong.Text = "Đã cập nhật xong! " + lblSoDong.Text;
            }
            catch (Exception ex)
            {
                lblSoDong.Text = ex.Message;
            }
        }

        protected string DuongDan()
        {
            return Path.Combine(Path.Combine(Application.StartupPath, GlobalDefining.strMaXa), GlobalDefining.strMaXa + strTenFile + ".xls");
        }

        protected void btnTaoDanhSach_Click(object sender, EventArgs e)
        {
            if (tblDanhSach == null) return;
            string s = DuongDan();
            Directory.CreateDirectory(Path.GetDirectoryName(s));
            using (StreamWriter sw = new StreamWriter(s))
            {
                sw.WriteLine("<?xml version='1.0'?>");
                sw.WriteLine("<?mso-application progid='Excel.Sheet'?>");
                sw.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'>");
                sw.WriteLine("<Worksheet ss:Name='" + strTenFile + "'><Table>");
                if (bTieuDe) GhiDong(sw, new object[] { Text });
                List<object> lstTieuDe = new List<object>();
                foreach (DataColumn c in tblDanhSach.Columns) lstTieuDe.Add(TieuDe(c.ColumnName));
                GhiDong(sw, lstTieuDe.ToArray());
                foreach (DataRow r in tblDanhSach.Rows) GhiDong(sw, r.ItemArray);
                sw.WriteLine("</Table></Worksheet></Workbook>");
            }
            lblSoDong.Text = "Đã tạo danh sách " + s;
        }

        static void GhiDong(StreamWriter sw, object[] arrGiaTri)
        {
            sw.Write("<Row>");
            foreach (object o in arrGiaTri)
            {
                bool bSo = o is int || o is short || o is long || o is double || o is float || o is decimal;
                sw.Write("<Cell><Data ss:Type='" + (bSo ? "Number" : "String") + "'>"
                    + SecurityElement.Escape(Convert.ToString(o, CultureInfo.InvariantCulture)) + "</Data></Cell>");
            }
            sw.WriteLine("</Row>");
        }

        protected void btnMoDanhSach_Click(object sender, EventArgs e)
        {
            if (File.Exists(DuongDan())) Process.Start(DuongDan());
            else lblSoDong.Text = "Chưa có danh sách, vui lòng tạo danh sách trước!";
        }
    }
}
