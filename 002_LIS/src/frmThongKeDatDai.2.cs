using System;
using System.Windows.Forms;
using LIS.Forms;
using LIS.BaseCustomControl.TableDatabase;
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

           bool kq = cProcess.DoSQL(strSQL);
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

            bool tt = cProcess.DoSQL(GlobalDefining.strCreateTableMDSD);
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
