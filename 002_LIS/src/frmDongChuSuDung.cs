using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// The co-users (table DongChuSuDung) of one land user, opened from the registration screens:
    /// a grid of that user's rows in which rows are added, edited and deleted; "Lưu" writes the
    /// changes back and reloads, "Đóng" closes. A new row takes the user's code, the commune and
    /// the next co-user number.
    /// </summary>
    public class frmDongChuSuDung : Form
    {
        private ProcessData oData = new ProcessData();
        private DataSet dsDong = new DataSet();
        private string strMaCSD = "";
        private Label lblChuSuDung = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft, Font = new Font("Times New Roman", 11F, FontStyle.Bold) };
        private DataGridView dgDongChu = new DataGridView { Dock = DockStyle.Fill };
        private Button btnLuu = new Button { Text = "Lưu" }, btnDong = new Button { Text = "Đóng" };

        public frmDongChuSuDung()
        {
            Text = "Đồng sử dụng";
            FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            pnl.Controls.AddRange(new Control[] { btnDong, btnLuu });
            Controls.AddRange(new Control[] { dgDongChu, lblChuSuDung, pnl });
            ClientSize = new Size(760, 400);
            StartPosition = FormStartPosition.CenterParent;
            btnLuu.Click += btnLuu_Click;
            btnDong.Click += delegate { Close(); };
        }

        /// <summary>
        /// Shows the co-users of the land user maCSD; the heading names the user with the title
        /// prefix, e.g. "Hộ ông" + family name + given name.
        /// </summary>
        public void loadDataParaChuSuDung(string maCSD, string strTieuDe, string strHo, string strTen)
        {
            strMaCSD = maCSD ?? "";
            lblChuSuDung.Text = "Đồng sử dụng với: " + (strTieuDe + " " + strHo + " " + strTen).Trim();
            HienThi();
        }

        private void HienThi()
        {
            dsDong = new DataSet();
            try
            {
                using (OleDbConnection oConnect = new OleDbConnection(GlobalDefining.sConn))
                {
                    OleDbDataAdapter da = new OleDbDataAdapter("Select * From DongChuSuDung Where Ma_CSD = ? and Ma_xa = ? order by MaDongChuSuDung", oConnect);
                    da.SelectCommand.Parameters.AddWithValue("@Ma_CSD", strMaCSD);
                    da.SelectCommand.Parameters.AddWithValue("@Ma_xa", GlobalDefining.strMaXa);
                    da.Fill(dsDong, "DongChuSuDung");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GlobalDefining.messCaption);
                return;
            }
            DataTable dt = dsDong.Tables["DongChuSuDung"];
            dt.Columns["Ma_CSD"].DefaultValue = strMaCSD;
            dt.Columns["Ma_Xa"].DefaultValue = GlobalDefining.strMaXa;
            dt.TableNewRow += delegate (object sender, DataTableNewRowEventArgs e)
            {
                int iMax = 0, iSo;
                foreach (DataRow dr in dt.Rows)
                    if (dr.RowState != DataRowState.Deleted && int.TryParse(dr["MaDongChuSuDung"].ToString(), out iSo) && iSo > iMax) iMax = iSo;
                e.Row["MaDongChuSuDung"] = Convert.ChangeType(iMax + 1, dt.Columns["MaDongChuSuDung"].DataType);
            };
            dgDongChu.DataSource = dt;
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            dgDongChu.EndEdit();
            if (dgDongChu.DataSource != null) BindingContext[dgDongChu.DataSource].EndCurrentEdit();
            if (dsDong.HasChanges())
            {
                oData.UpdateDB(dsDong, "DongChuSuDung", "Select * From DongChuSuDung");
                HienThi();
            }
        }
    }
}
