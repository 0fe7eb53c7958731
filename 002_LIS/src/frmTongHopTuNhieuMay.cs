/*
 * Merges into this database the current commune's parcels from other copies of it. The user lists
 * .mdb files, and the merge button reads each file's ThuaDat and ChuSD rows for the commune, then
 * inserts the parcels not already present. Owners are renumbered above the highest numeric owner
 * code found here. One set of sheet-parcel keys, loaded from this database and grown as parcels
 * are added, stops a parcel being added twice across all listed files; the owner-code map is
 * rebuilt for every file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Gathers into this database the commune's parcels entered on other machines: for each chosen
    /// copy of the program's database, every ThuaDat row of the commune whose map sheet and parcel
    /// number are not here yet is added, with its ChuSD owner under a new owner code (the
    /// placeholder owner '-1' is kept). Columns are copied where both databases have them.
    /// </summary>
    public class frmTongHopTuNhieuMay : frmDanhSachTheoXa<frmTongHopTuNhieuMay>
    {
        public ListBox lstFile = new ListBox();
        public Button btnChonFile = new Button(), btnTongHop = new Button();
        public Label lblKetQua = new Label();

        public frmTongHopTuNhieuMay()
        {
            Text = "Tổng hợp dữ liệu từ nhiều máy";
            lstFile.Dock = DockStyle.Fill;
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Bottom;
            pnl.Height = 36;
            btnChonFile.Text = "Chọn file dữ liệu (*.mdb)";
            btnTongHop.Text = "Tổng hợp";
            btnChonFile.AutoSize = btnTongHop.AutoSize = lblKetQua.AutoSize = true;
            btnChonFile.Click += btnChonFile_Click;
            btnTongHop.Click += btnTongHop_Click;
            pnl.Controls.AddRange(new Control[] { btnChonFile, btnTongHop, lblKetQua });
            Controls.Add(lstFile);
            Controls.Add(pnl);
            ClientSize = new Size(700, 400);
        }

        void btnChonFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Access files | *.mdb";
            dlg.Multiselect = true;
            // Files are appended, never replaced, and a file chosen twice stays in the list twice;
            // its second pass adds nothing, because all its parcels are keyed by then.
            if (dlg.ShowDialog() == DialogResult.OK) lstFile.Items.AddRange(dlg.FileNames);
        }

        void btnTongHop_Click(object sender, EventArgs e)
        {
            int iThua = 0;
            string maXa = GlobalDefining.strMaXa;
            using (OleDbConnection cn = new OleDbConnection(GlobalDefining.sConn))
            {
                cn.Open();
                HashSet<string> hsThua = new HashSet<string>();
                // Keys join sheet and parcel with a dash, e.g. sheet 12, parcel 345 gives
                // "12-345"; the same form is built from each source row below.
                foreach (DataRow r in Doc("Select SH_BD, Ma_Thua from ThuaDat Where Ma_Xa = ?", maXa).Rows) hsThua.Add(r[0] + "-" + r[1]);
                long maxCSD = 0, l;
                // Owner codes that do not parse as whole numbers are ignored; with none numeric,
                // maxCSD stays 0 and the first new owner gets "1". The owner table is read with no
                // commune filter.
                foreach (DataRow r in Doc("Select Ma_CSD from ChuSD").Rows)
                    if (long.TryParse(r[0].ToString(), out l) && l > maxCSD) maxCSD = l;
                foreach (string strFile in lstFile.Items)
                {
                    DataTable tblThua = new DataTable(), tblChu = new DataTable();
                    // This connection is not opened here; each Fill opens and closes it itself.
                    using (OleDbConnection cnNguon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + strFile))
                    {
                        new OleDbDataAdapter(Lenh("Select * from ThuaDat Where Ma_Xa = ?", cnNguon, maXa)).Fill(tblThua);
                        new OleDbDataAdapter(Lenh("Select * from ChuSD Where Ma_Xa = ?", cnNguon, maXa)).Fill(tblChu);
                    }
                    // Rebuilt per file because the same owner code in two files need not be the
                    // same owner; "-1" maps to itself, so parcels with the placeholder keep it and
                    // no ChuSD row is copied for it.
                    Dictionary<string, string> dicMaCSD = new Dictionary<string, string>();
                    dicMaCSD["-1"] = "-1";
                    foreach (DataRow r in tblThua.Rows)
                    {
                        // Add returns false for a key already here or added earlier in this run,
                        // so that parcel is skipped, and so is its owner if no new parcel names
                        // it.
                        if (!hsThua.Add(r["SH_BD"] + "-" + r["Ma_Thua"])) continue;
                        string ma = r["Ma_CSD"].ToString();
                        if (!dicMaCSD.ContainsKey(ma))
                        {
                            // An owner's ChuSD rows are copied once per file, on the first new
                            // parcel that names it, under the next free code; e.g. with maxCSD 40,
                            // source owners "5" and "9" become "41" and "42".
                            dicMaCSD[ma] = (++maxCSD).ToString();
                            // Quotes in the code are doubled so it can sit inside the filter
                            // expression's literal.
                            foreach (DataRow c in tblChu.Select("Ma_CSD = '" + ma.Replace("'", "''") + "'"))
                                Them(cn, "ChuSD", c, dicMaCSD[ma]);
                        }
                        Them(cn, "ThuaDat", r, dicMaCSD[ma]);
                        iThua++;
                    }
                }
            }
            lblKetQua.Text = "Đã tổng hợp " + iThua + " thửa";
        }

        /// <summary>
        /// Inserts a copy of a row of another database into the same table here, under owner code maCSD.
        /// </summary>
        static void Them(OleDbConnection cn, string strBang, DataRow r, string maCSD)
        {
            DataTable tblCot = new DataTable();
            // The query with no matching rows yields just the destination's columns; only those
            // the source row's table also has are inserted, in bracketed names, with one
            // positional ? per value.
            new OleDbDataAdapter(Lenh("Select * from " + strBang + " Where 1 = 0", cn)).Fill(tblCot);
            List<string> lstCot = new List<string>();
            List<object> lstGiaTri = new List<object>();
            foreach (DataColumn c in tblCot.Columns)
            {
                if (!r.Table.Columns.Contains(c.ColumnName)) continue;
                lstCot.Add("[" + c.ColumnName + "]");
                // Any column named Ma_CSD, in either table, takes the new code, so copied owners
                // and their parcels stay linked.
                lstGiaTri.Add(c.ColumnName.Equals("Ma_CSD", StringComparison.OrdinalIgnoreCase) ? maCSD : r[c.ColumnName]);
            }
            Lenh("Insert into " + strBang + "(" + string.Join(", ", lstCot) + ") Values(" + string.Join(", ", lstCot.Select(s => "?")) + ")",
                cn, lstGiaTri.ToArray()).ExecuteNonQuery();
        }
    }
}
