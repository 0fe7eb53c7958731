/*
 * Makes the chkMauSo1, chkMauSo2 and chkMauSo3 check boxes act as one exclusive group with
 * chkMauSo5, so that checking any of the first three clears the other three.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SQLite;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
namespace LIS
{
    public partial class frmDanhSachCongKhaiChuaDDKCG : System.Windows.Forms.Form
    {
        private void chkOption1_CheckedChanged(object sender, EventArgs e)
        {
            // Only a box that has just been checked clears the others. Unchecking does nothing, so
            // a box cleared here doesn't start another round of clearing.
            if (chkMauSo1.Checked)
            {
                chkMauSo2.Checked = false;
                chkMauSo3.Checked = false;
                chkMauSo5.Checked = false;
            }
        }

        private void chkOption2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMauSo2.Checked)
            {
                chkMauSo1.Checked = false;
                chkMauSo3.Checked = false;
                chkMauSo5.Checked = false;
            }
        }

        private void chkOption3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMauSo3.Checked)
            {
                chkMauSo2.Checked = false;
                chkMauSo1.Checked = false;
                chkMauSo5.Checked = false;
            }
        }

    }
}
