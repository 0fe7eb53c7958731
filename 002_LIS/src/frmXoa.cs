/*
 * Lets the user wipe stored data, either for the currently selected commune or across every table
 * it lists. The constructor opens the connection once to put the commune's name, read by
 * fGetTenXa, into the title label, and shows the per-commune button only when a commune code is
 * set. Each button asks for Yes/No confirmation, then runs a fixed series of DELETE statements
 * through the shared ProcessData and reports success or a single retry message. JustOnly hands out
 * one live instance, and closing the form clears it.
 */
using System;
using System.Windows.Forms;
using LIS.Components;
using A;

namespace LIS
{
    public partial class frmXoa : Form
    {
        /// <summary>
        /// Created once per form and shared by the constructor and both delete handlers, so every
        /// statement goes through the same object.
        /// </summary>
        ProcessData	m_Process;
        SQLzip  m_SQLzip;
        /// <summary>
        /// Holds each statement just before it runs and is overwritten by the next one.
        /// </summary>
        string  strSQL;
        /// <summary>
        /// The open instance used by JustOnly, set back to null by frmXoa_FormClosing.
        /// </summary>
        public static frmXoa fForm;

        public frmXoa()
        {
            InitializeComponent();
            m_Process=new ProcessData();
            m_SQLzip=new SQLzip(); 
            // An empty commune code means there is no commune to delete by, so the per-commune
            // button is hidden.
            if (GlobalDefining.strMaXa != string.Empty)
            {
                m_Process.OpenConnect();
                lblTieuDe.Text = m_SQLzip.fGetTenXa(m_Process.oConnect);
                // The connection is closed right after the name is read, so it stays open only for
                // that one lookup.
                m_Process.oConnect.Close();
                btnDelete.Visible = true;
            }
            else
            {
                btnDelete.Visible = false;
            }
        }

        /// <summary>
        /// Builds a form only when none is held, so repeated calls return the same window until it
        /// closes.
        /// </summary>
        public static frmXoa JustOnly()
        {
            if (fForm == null) fForm = new frmXoa();
            return fForm;
        }

        private void frmXoa_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without this reset, the next JustOnly call would hand back the closed form instead
            // of building a new one.
            fForm = null;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Bạn muốn xoá toàn bộ dữ liệu xã (phường, thị trấn) này không? ", GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                try
                {
                    // Doubling each single quote keeps the code as one SQL literal, so O'Ha is
                    // written as 'O''Ha'; a null code becomes the empty string.
                    string maXa = (GlobalDefining.strMaXa ?? string.Empty).Replace("'", "''");
                    strSQL = "Delete From ThuaTrung Where Ma_Xa = '" + maXa + "'";
                    bool t1 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From LUUDLBD Where Ma_Xa = '" + maXa + "'";
                    bool t2 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From LUUDLBDErr Where Ma_Xa = '" + maXa + "'";
                    bool t3 = m_Process.DoSQL(strSQL);
                    // HopThua holds no commune: the merge records of the commune's parcels are found
                    // by sheet and parcel number, so they go before the parcels do.
                    strSQL = "Delete From HopThua Where ToBanDo & '-' & ThuaSo In (Select SH_BD & '-' & Ma_Thua From THUADAT Where Ma_Xa = '" + maXa + "')";
                    bool t4 = m_Process.DoSQL(strSQL);
                    // The parcels themselves go only after HopThua has used them in its subquery.
                    strSQL = "Delete From THUADAT Where Ma_Xa = '" + maXa + "'";
                    m_Process.DoSQL(strSQL);
                    strSQL = "Delete From CHUSD   Where Ma_Xa = '" + maXa + "'";
                    m_Process.DoSQL(strSQL);
                    // These tables key the commune by MSXa rather than Ma_Xa.
                    strSQL = "Delete From MucDichSuDung Where MSXa = '" + maXa + "'";
                    bool t5 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From DangKy Where MSXa = '" + maXa + "'";
                    bool t6 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From Dia_Danh Where Ma_Xa = '" + maXa + "'";
                    bool t7 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From DongChuSuDung Where Ma_Xa =  '" + maXa + "'";
                    bool t8 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From CongTrinh";
                    bool t9 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From SoDiaChinh Where MSXa =  '" + maXa + "'";
                    bool t10 = m_Process.DoSQL(strSQL);

                    strSQL = "Delete From HoSoQuet Where MSXa =  '" + maXa + "'";
                    bool t11 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From Paper Where MSXa =  '" + maXa + "'";
                    bool t12 = m_Process.DoSQL(strSQL);

                    DialogResult r = MessageBox.Show("Đã xoá toàn bộ dữ liệu trong xã (phường, thị trấn) này!", GlobalDefining.messCaption);
                }
                catch
                {
                    MessageBox.Show("Chưa xoá được, vui lòng làm lại !", GlobalDefining.messCaption);
                }
            }
        }

        /// <summary>
        /// Unlike the per-commune path, these statements carry no Where clause, so each listed
        /// table is emptied whatever commune its rows belong to.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Bạn muốn xoá toàn bộ dữ liệu không? ", GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                try
                {
                    strSQL = "Delete From ThuaTrung ";
                    bool t1 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From LUUDLBD ";
                    m_Process.DoSQL(strSQL);
                    strSQL = "Delete From LUUDLBDErr ";
                    bool t1Err = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From THUADAT ";
                    bool t2 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From CHUSD ";
                    bool t3 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From MucDichSuDung ";
                    bool t4 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From DangKy ";
                    bool t5 = m_Process.DoSQL(strSQL);
                    // No parcel lookup is needed here because THUADAT is emptied anyway, so
                    // HopThua can go after it.
                    strSQL = "Delete From HopThua ";
                    bool t6 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From Dia_Danh ";
                    m_Process.DoSQL(strSQL);
                    strSQL = "Delete From DongChuSuDung ";
                    bool t7 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From CongTrinh ";
                    bool t8 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From SoDiaChinh ";
                    bool t9 = m_Process.DoSQL(strSQL);
                    strSQL = "Delete From HoSoQuet ";
                    m_Process.DoSQL(strSQL);
                    strSQL = "Delete From Paper ";
                    bool t10 = m_Process.DoSQL(strSQL);

                    DialogResult r = MessageBox.Show("Đã xoá toàn bộ dữ liệu !", GlobalDefining.messCaption);
                }
                catch
                {
                    MessageBox.Show("Chưa xoá được, vui lòng làm lại !", GlobalDefining.messCaption);
                }
            }
        }
    }
}
