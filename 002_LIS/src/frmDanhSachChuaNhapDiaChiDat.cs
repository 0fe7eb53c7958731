/*
 * Lists the parcels in ThuaDat whose address field Dia_Danh is null, empty, '.' or 'CN', lets the
 * user edit them in a grid and save, and can fill blank addresses from each owner's address. The
 * constructor builds the query sSQL once, and HienThi and the save both reuse it, so the grid, the
 * save and the reload all work on the same selection. JustOnly keeps one cached form until that
 * form closes. The bulk fill runs its own select and then one UPDATE per row, and then calls
 * HienThi to load the list again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class frmDanhSachChuaNhapDiaChiDat : Form
    {
        /// <summary>
        /// Holds the dataset that HienThi binds to the grid and that btnUpdate_Click saves;
        /// btnUpdateDiaChiDat_Click also runs a query through it, which is why it calls HienThi at
        /// the end.
        /// </summary>
        LIS.Components.ProcessData ds;
        String sSQL;

        public frmDanhSachChuaNhapDiaChiDat()
        {

            InitializeComponent();
            // The column names selected here are the ones HienThi looks up by name, so renaming
            // one here means updating HienThi too.
            sSQL = "Select SH_BD , Ma_Thua ,Dia_Danh, Ma_MDSD ,Ma_Xa  from ThuaDat ";
            sSQL += " Where  Dia_danh is null or Dia_Danh = \"\"  or Dia_Danh = '.' or Dia_Danh = 'CN' ";
            sSQL += " Order by SH_BD , Ma_Thua, Ma_MDSD, Ma_LD,SH_BD, Ma_Thua ";

            ds = new ProcessData();
            prbar.Minimum = 0;
            prbar.Maximum = 100;
            prbar.Step = 1;
          
            HienThi();
        }

        public static frmDanhSachChuaNhapDiaChiDat fForm;
        /// <summary>
        /// Returns the cached form, creating it only if none exists yet.
        /// </summary>
        public static frmDanhSachChuaNhapDiaChiDat JustOnly()
        {
            if (fForm == null)
                fForm = new frmDanhSachChuaNhapDiaChiDat();
            return fForm;
        }

        private void frmDanhSachChuaNhapDiaChiDat_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the cache makes the next JustOnly call build a new form instead of
            // returning the closed one.
            fForm = null;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // With no pending edits, nothing is saved and no message is shown.
            if (ds.oDataSet.HasChanges())
            {
                ds.UpdateDB(ds.oDataSet, "MDSD", sSQL);
                MessageBox.Show("Đã cập nhật xong những thửa chưa nhập địa chỉ đất !", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                HienThi();
            }
        }

        private void HienThi()
        {
            ds.ConnectDB(sSQL);
            if (ds.oDataSet.Tables.Count > 0)
            {
                // The table is renamed so that both the lookup on the next line and the "MDSD"
                // passed to UpdateDB refer to it.
                ds.oDataSet.Tables[0].TableName = "MDSD";
                dgvThuaDat.DataSource = ds.oDataSet.Tables["MDSD"];
                dgvThuaDat.Columns["SH_BD"].HeaderText = "Tờ";
                dgvThuaDat.Columns["SH_BD"].Width = 55;

                dgvThuaDat.Columns["Ma_Thua"].HeaderText = "Thửa số";
                dgvThuaDat.Columns["Ma_Thua"].Width = 65;

                dgvThuaDat.Columns["Dia_Danh"].HeaderText = "Địa chỉ đất";
                dgvThuaDat.Columns["Dia_Danh"].Width = 150;

                dgvThuaDat.Columns["Ma_MDSD"].HeaderText = "Mục đích sử dụng";
                dgvThuaDat.Columns["Ma_MDSD"].Width = 99;

                dgvThuaDat.Columns["Ma_Xa"].HeaderText = "Mã xã";
                dgvThuaDat.Columns["Ma_Xa"].Width = 55;

                DataTable tb = ds.oDataSet.Tables[0];
                lbSoThuaChuaNhapDiaChi.Text = "Có " + tb.Rows.Count + " thửa chưa nhập địa chỉ thửa đất";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel reloads the list from sSQL; it does not close the form.
            HienThi();
        }

        private void btnUpdateDiaChiDat_Click(object sender, EventArgs e)
        {
            String SQLExecute;
            // Pairs each parcel that has no address with its owner, matched on Ma_CSD and Ma_Xa.
            // 'CN' is not in this filter, so parcels marked 'CN' stay in the list.
            SQLExecute = "Select Dia_DanhO, a.Ma_CSD, b.Ma_Xa, b.SH_BD, b.Ma_Thua From ChuSD a, ThuaDat b ";
            SQLExecute += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and (Dia_danh is null or Dia_Danh =\"\" or Dia_Danh = '.') and Dia_DanhO is not null  ";
            SQLExecute += " and Dia_DanhO <> 'Xâm canh' and Dia_DanhO <> 'Xâm canh' and Dia_DanhO <> 'Xâm canh' and Dia_DanhO <> 'Xâm canh' ";
            ds.ConnectDB(SQLExecute);
            if (ds.oDataSet.Tables.Count > 0)
            {
                DataTable tb = ds.oDataSet.Tables[0];
                int CountProcess = 0;

                foreach (DataRow dr in tb.Rows)
                {
                    // The listed parcel, if it still has no address, receives its owner's address. Quotes
                    // are doubled so the value stays a valid SQL string literal.
                    SQLExecute = "Update ThuaDat set Dia_Danh = '" + dr["Dia_DanhO"].ToString().Replace("'", "''") + "'";
                    SQLExecute = SQLExecute + " Where Ma_CSD = '" + dr["Ma_CSD"].ToString().Replace("'", "''") + "'";
                    SQLExecute = SQLExecute + " and (Dia_danh is null or Dia_Danh =\"\" or Dia_Danh = '.')";
                    // SH_BD and Ma_Thua are written unquoted as numbers, formatted with the
                    // invariant culture so any decimal separator is a dot.
                    SQLExecute = SQLExecute + " and Ma_Xa = '" + dr["Ma_Xa"].ToString().Replace("'", "''") + "' and SH_BD = " + Convert.ToString(dr["SH_BD"], System.Globalization.CultureInfo.InvariantCulture) + " and Ma_Thua = " + Convert.ToString(dr["Ma_Thua"], System.Globalization.CultureInfo.InvariantCulture);
                    ds.DoSQL(SQLExecute);
                    CountProcess++;
                    // The bar wraps rather than showing a percentage: on row 101 the count exceeds
                    // 100, the bar resets to 0 and steps to 1, and on row 102 it shows 2.
                    if (CountProcess > 100)
                    {
                        CountProcess = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
            }

            // The bar is reset even when the select returned no rows.
            prbar.Value = 0;

            MessageBox.Show("Đã cập nhật xong những thửa chưa nhập địa chỉ đất theo địa chỉ thường trú của chủ sử dụng !", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            HienThi();
        }
    }
}
