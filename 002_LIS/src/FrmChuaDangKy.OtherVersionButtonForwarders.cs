/*
 * Forwards three WinForms button click events to parameterless methods of this form, discarding
 * the sender and event arguments.
 */
namespace LIS
{
    using System;
    using System.Windows.Forms;

    public partial class FrmChuaDangKy : Form
    {
        #region UI event handlers

        private void button1_Click(object sender, EventArgs e)
        {
            btnIn_Click();
        }

        private void btnNhapPhac_Click(object sender, EventArgs e)
        {
            // Only the exact value "89" runs the _Phac routine; any other value, including null,
            // runs the _Cu routine.
            if (LIS.Components.GlobalDefining.strMaTinh != "89")
            {
                btnNhapPhac_Click_Cu();
            }
            else
            {
                btnNhapPhac_Click_Phac();
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            Button_Search_Click();
        }

        #endregion
    }
}
