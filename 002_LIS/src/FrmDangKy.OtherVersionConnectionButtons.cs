/*
 * Forwards three button clicks on the form to its handlers; the connection button picks one of
 * three connection routines from the string in GlobalDefining.strMaTinh.
 */
using System;
using System.Windows.Forms;
using LIS.Components;
using LIS.Components.CParameters;
using LIS.Components.COperations;
using LIS.Components.CResource;
using LIS.Components.CServer;
using LIS.Components.MsgFormType;
using System.Data.SQLite;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        private void btnDangKy_Click(object sender, EventArgs e)
        {
            onDangKy();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // "89" runs onKetNoicovid and "44" runs onKetNoi; any other value, null included,
            // falls through to onKetNoiChuan.
            if (GlobalDefining.strMaTinh != "89")
            {
                if (GlobalDefining.strMaTinh == "44")
                {
                    onKetNoi();
                }
                else
                {
                    onKetNoiChuan();
                }
            }
            else
            {
                onKetNoicovid();
            }
        }

        private void btnInKQ_Click(object sender, EventArgs e)
        {
            onInKetQua();
        }
    }
}
