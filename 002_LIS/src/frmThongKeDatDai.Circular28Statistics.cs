using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class frmThongKeDatDai : Form
    {
        /// <summary>
        /// Runs the report steps strictly in order: clean parcel data, rebuild the temporary
        /// MucDichSuDung table, process purposes, compile statistics, then drop the table.
        /// </summary>
        private void btnTao_Click(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            progressBar1.Value = 50;
            // Parcels whose Ma_MDSD is shorter than four characters get DienTichTho reset to 0
            // before the statistics are compiled.
            strSQL = " update ThuaDat set  DienTichTho = 0 Where len(Ma_MDSD) < 4 and DienTichTho > 0 ";

           cProcess.DoSQL(strSQL);
           _createTableMDSD();
           _XuLyMucDichSD();
           ThongKeDatDai28(progressBar1);
           _dropTableMDSD();
            progressBar1.Value = 0;
            progressBar1.Visible = false;
        }
        //TaoBangMDSD
        private void _createTableMDSD()
        {
            try
            {
                // Dropping first means the create below starts from an empty table even if an
                // earlier run left one behind; a failure here is ignored.
                var strSQL = "Drop Table MucDichSuDung";
                bool kq = cProcess.DoSQL(strSQL);
            }
            catch { }

            cProcess.DoSQL(GlobalDefining.strCreateTableMDSD);
        }

        // The screen's data object and bar under the names this piece uses.
        ProcessData cProcess { get { return AccessData; } }
        ProgressBar progressBar1 { get { return pb; } }

        /// <summary>
        /// Leaves in MucDichSuDung only the parts of parcels that have an area, with their purpose
        /// codes trimmed, so that each row counts once under its code.
        /// </summary>
        private void _XuLyMucDichSD()
        {
            cProcess.DoSQL("Delete From MucDichSuDung Where DienTich Is Null Or DienTich = 0");
            cProcess.DoSQL("Update MucDichSuDung Set MucDichSuDung = Trim(MucDichSuDung)");
        }

        /// <summary>
        /// Land statistics of the chosen commune (Circular 28/2014): the statistics tables are
        /// zeroed, then each purpose row gets the area of the commune's parcels of that purpose
        /// (MucDichSuDung, split by purpose) in the column of their user: code n of DTSD goes into
        /// column 5 + n, the users 1-8 into columns 6-13 (communities and religious bodies, 9,
        /// with 13) and the managers 10-12 into 15-17, with the totals in [4], users in [5] and
        /// managers in [14]. The group rows are then summed from their members.
        /// </summary>
        private void ThongKeDatDai28(ProgressBar pBar)
        {
            XoaThongKe();
            string[] bang = { "TKDatNongNghiep", "TKDatPhiNongNghiep", "TKDatDai" };
            DataTable t = A.XmlExcel.Bang("Select m.MucDichSuDung, c.Ma_DTSD, Sum(m.DienTich) As DienTich From MucDichSuDung m, ChuSD c"
                + " Where m.MSChu = c.Ma_CSD and c.Ma_Xa = m.MSXa and m.MSXa = ? Group By m.MucDichSuDung, c.Ma_DTSD", GlobalDefining.strMaXa);
            foreach (DataRow r in t.Rows)
            {
                int iMa;
                int.TryParse(r["Ma_DTSD"].ToString(), out iMa);
                if (iMa < 1 || iMa > 12) continue;
                string cot = "[" + Math.Min(5 + iMa, iMa < 10 ? 13 : 17) + "]", nhom = iMa < 10 ? "[5]" : "[14]";
                foreach (string b in bang)
                {
                    OleDbCommand cmd = new OleDbCommand("Update " + b + " Set " + cot + " = " + cot + " + ?, " + nhom + " = " + nhom + " + ?, [4] = [4] + ? Where MDSuDung = ?",
                        new OleDbConnection(GlobalDefining.sConn));
                    for (int i = 0; i < 3; i++) cmd.Parameters.AddWithValue("?", r["DienTich"]);
                    cmd.Parameters.AddWithValue("?", r["MucDichSuDung"].ToString());
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
                UpdateProgress(pBar);
            }
            foreach (string b in new string[] { "TKDatNongNghiep", "TKDatDai" })
            {
                ThongKeLUA(b); ThongKeHNK(b); ThongKeCHN(b); ThongKeLNP(b); ThongKeSXN(b); ThongKeNNP(b);
            }
            foreach (string b in new string[] { "TKDatPhiNongNghiep", "TKDatDai" })
            {
                ThongKeOCT(b); ThongKeDSN(b); ThongKeCSK(b); ThongKeCCC(b); ThongKeCDG(b);
            }
            TongHop();
        }

        //_dropTableMDSD
        private void _dropTableMDSD()
        {
            try
            {
                var strSQL = "Drop Table MucDichSuDung";
                bool kq = cProcess.DoSQL(strSQL);
            }
            catch { }
        }
    }
}
