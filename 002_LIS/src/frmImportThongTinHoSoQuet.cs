/*
 * Imports scanned record information for the current commune from a chosen folder, as a form that
 * keeps a single instance. The constructor reads district and province data over ProcessData's
 * connection and presets the radio buttons from global settings. The Load handler tries to add two
 * nullable columns and stores the folder path in PaperPath. It then hands the rows shown in the
 * grid to one of three transfer routines, chosen by the radio buttons and the province code. The
 * remaining helpers double quotes for the SQL strings and test or parse numbers and dates.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class frmImportThongTinHoSoQuet : Form
    {
        #region Global Variables
        /// <summary>
        /// ProcessData holds the connection (oConnect) that the constructor opens and closes, and
        /// it runs every SQL command in Load through DoSQL.
        /// </summary>
        LIS.Components.ProcessData ProcessData;
        string strSQL;
        LIS.DataAccess oDA;
        string strMaTinh;
        DataTable dtThongTinStt;
        string strMaHuyen;
        #endregion

        #region Define Forms
        /// <summary>
        /// Holds the one open instance: JustOnly creates it when null, and FormClosing sets it back
        /// to null so the next JustOnly call builds a new form.
        /// </summary>
        public static frmImportThongTinHoSoQuet fForm;
        public static string SelectedTable = string.Empty;
        #endregion

        #region Controls
        private System.Windows.Forms.Label label1;
        private LIS.Components.MyXPButton myXPButton1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private LIS.Components.MyXPButton myXPButton2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lblHuyen;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private LIS.Components.MyXPButton myXPButton3;
        private System.Windows.Forms.TextBox txtLink;
        private System.Windows.Forms.Label label2;
        private LIS.Components.MyXPButton myXPButton4;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.RadioButton rbChuaXacDinh;
        private System.Windows.Forms.RadioButton chkDK;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbSoHieu;
        private System.Windows.Forms.RadioButton rbSoTo;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel3;
        private System.ComponentModel.IContainer components = null;
        #endregion

        // Returns the single instance of the form, creating it when needed
        public static frmImportThongTinHoSoQuet JustOnly()
        {
            if (fForm == null)
                fForm = new frmImportThongTinHoSoQuet();
            return fForm;
        }
        public frmImportThongTinHoSoQuet()
        {
            InitializeComponent();

            ProcessData = new LIS.Components.ProcessData();
            oDA = new LIS.DataAccess();
            //progressBar1
            progressBar1.Minimum = 0;
            // The bar runs from 0 to 100 in steps of 1 and stays hidden until Load shows it for
            // the length of the import.
            progressBar1.Maximum = 100;
            progressBar1.Step = 1;
            progressBar1.Visible = false;

            // The connection is opened only for the three lookups below and is closed right after
            // them.
            ProcessData.OpenConnect();
            lblHuyen.Text = oDA.GetTenHuyen(ProcessData.oConnect);
            strMaHuyen = oDA.GetMaHuyen(ProcessData.oConnect);
            strMaTinh = oDA.GetMaTinh(ProcessData.oConnect);
            ProcessData.oConnect.Close();

            // The radio presets apply in order, so later blocks override earlier ones. For
            // example, with province "14" and strSubFolder "0", the last block leaves
            // rbChuaXacDinh checked and chkDK unchecked, while rbSoTo stays checked.
            if (LIS.Components.GlobalDefining.strMaTinh == "44")
            {
                rbChuaXacDinh.Checked = true; chkDK.Checked = false;
            }
            else
            {
                rbChuaXacDinh.Checked = false; chkDK.Checked = true;
            }
            if (LIS.Components.GlobalDefining.strMaTinh == "14")
            {
                rbChuaXacDinh.Checked = false; chkDK.Checked = true; rbSoTo.Checked = true;
            }
            // Load writes strSubFolder as "0" or "1" from chkDK, so this block restores the last
            // choice; an empty value or "0" selects rbChuaXacDinh.
            if (LIS.Components.GlobalDefining.strSubFolder != "" && LIS.Components.GlobalDefining.strSubFolder != "0")
            {
                chkDK.Checked = true; rbChuaXacDinh.Checked = false;
            }
            else
            {
                chkDK.Checked = false; rbChuaXacDinh.Checked = true;
            }
        }
        #region Event handlers for the Forms
        private void frmImportThongTinHoSoQuet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the static reference lets JustOnly create a fresh form after this one
            // closes.
            fForm = null;
        }
        private void frmImportThongTinHoSoQuet_Load(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            #region Them truong Subfolder HSQ trong PaperPath
            // Each command runs through DoSQL whether or not the column already exists. The update
            // after it fills rows left null, with SubFolder 1 here and CapLichSu 0 below.
            strSQL = "ALTER TABLE PaperPath add  SubFolder int Null";
            bool flagResutl;
            flagResutl = ProcessData.DoSQL(strSQL);
            strSQL = "Update PaperPath set SubFolder = 1 Where SubFolder is null ";
            ProcessData.DoSQL(strSQL);
            #endregion

            #region Them truong Cap lich su trong Paper
            strSQL = "ALTER TABLE Paper add  CapLichSu int Null ";
            bool flagResutl1;
            flagResutl1 = ProcessData.DoSQL(strSQL);
            strSQL = "Update Paper set CapLichSu = 0 Where CapLichSu is null ";
            bool flagResutl2;
            flagResutl2 = ProcessData.DoSQL(strSQL);

            #endregion
            UpdateOwner();
            // intSubFolder mirrors chkDK (1 when checked, 0 when not). It is saved with the path
            // in PaperPath and copied to the global strSubFolder, which the constructor reads the
            // next time the form opens.
            int intSubFolder = 1;
            if (chkDK.Checked == false)
            {
                intSubFolder = 0;
                LIS.Components.GlobalDefining.strSubFolder = "0";
            }
            else
            {
                intSubFolder = 1;
                LIS.Components.GlobalDefining.strSubFolder = "1";
            }
            // Work proceeds only when the path box is filled, names an existing folder, and the
            // grid has a data source. Each failing check ends in its own error message.
            if (txtLink.Text != "")
            {
                if (System.IO.Directory.Exists(txtLink.Text))
                {
                    #region Xoa bo thong tin noi luu hồ sơ quét của xã đang xử lý
                    // Deleting before inserting leaves one PaperPath row for this commune code,
                    // holding the new path. EscapeSql doubles any quotes in the code and the path.
                    strSQL = "Delete from PaperPath Where MSXa = '" + EscapeSql(GlobalDefining.strMaXa) + "'";
                    bool flagResult;
                    flagResult = ProcessData.DoSQL(strSQL);
                    #endregion
                    #region Bo sung thong tin noi luu hồ sơ quét mới của xã đang xử lý
                    strSQL = "Insert into PaperPath(MSXa,SubFolder, PaperPath) Values('" + EscapeSql(GlobalDefining.strMaXa) + "', ";
                    strSQL = strSQL + intSubFolder + ", '" + EscapeSql(txtLink.Text.Trim()) + "')";

                    flagResult = ProcessData.DoSQL(strSQL);
                    #endregion
                    #region Chuyen thong tin Hồ sơ quét vào phần mềm 
                    if (dataGridView1.DataSource != null)
                    {
                        int intCountHSQ = 0;
                        // With rbSoTo checked, ChuyenTThongTinHSQBaoTonFile runs. Otherwise
                        // province "91" uses ChuyenTThongTinGiayChungNhanMau01_03_91 and every
                        // other province uses ChuyenThongTinHSQ_all. Each returns the count of
                        // records that could not be transferred.
                        if (rbSoTo.Checked == false)
                        {
                            if (LIS.Components.GlobalDefining.strMaTinh != "91")
                            {
                                intCountHSQ = ChuyenThongTinHSQ_all();
                            }
                            else
                            {
                                intCountHSQ = ChuyenTThongTinGiayChungNhanMau01_03_91();
                            }
                        }
                        else
                        {
                            intCountHSQ = ChuyenTThongTinHSQBaoTonFile();
                        }
                        GlobalDefining.strPaperPath = txtLink.Text.Trim();
                        // The completion message appears in every case, and a second message
                        // follows only when the failed count is above zero.
                        DialogResult resultNhacNho = MessageBox.Show("Đã chuyển xong thông tin Hồ sơ quét vào phần mềm MELLAZA."
                                            , GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (intCountHSQ > 0)
                        {
                            DialogResult resultNhacNho1 = MessageBox.Show("Có " + intCountHSQ + " Hồ sơ quét không chuyển vào được phần mềm MELLAZA."
                                                            , GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The list of failed items is opened with its default program only if
                            // that file exists in a subfolder, named after the commune code, under
                            // the startup folder.
                            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\DSToThuaKhongVao.xls"))
                            {
                                System.Diagnostics.Process proNhacNho = System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\DSToThuaKhongVao.xls");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển thông tin hồ sơ quét vào phần mềm !", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    #endregion
                }
                else
                {
                    MessageBox.Show("Vui lòng chọn thư mục Set at Home dir của phần mềm FileZilla  !\n Đặt tên thư mục là: Tên Huyện(Quận)   Ví dụ: D:\\DamDoi", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Vui lòng chọn thư mục lưu file Excel Hồ sơ quét Vilis2.0 !", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null yields an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Tests by converting to Int32, so text with decimals or outside the Int32 range returns
        /// false. A null string converts to 0 and returns true.
        /// </summary>
        private static bool IsNumeric(string Expression)
        {

            try
            {
                Convert.ToInt32(Expression);
                return true;
            }
            catch { return false; }

        }
        private bool IsDate(string Expression)
        {
            // DateTime.Parse follows the current culture, so the same text can pass or fail
            // depending on the machine's regional settings.
            bool flagResult = false;
            try
            {
                DateTime objDate = DateTime.Parse(Expression);
                flagResult = true;
            }
            catch { }
            return flagResult;
        }
        /// <summary>
        /// Removes up to two leading characters until the rest passes IsNumeric: "A123" gives 123,
        /// "AB45" gives 45, and "ABC" or "" gives 0. The input must not be null, since Trim is
        /// called on it.
        /// </summary>
        private long ConvertToInt64(string Expression)
        {
            Int64 intResult = 0;
            Expression = Expression.Trim();
            // Because IsNumeric checks the Int32 range, a longer number fails here and takes the
            // stripping path. For example, "3000000000" becomes "000000000" and yields 0.
            if (IsNumeric(Expression))
            {
                Int64.TryParse(Expression, out intResult);
            }
            else
            {
                if (Expression.Length > 1)
                {
                    Expression = Expression.Substring(1);
                    if (IsNumeric(Expression))
                    {
                        Int64.TryParse(Expression, out intResult);
                    }
                    else
                    {
                        if (Expression.Length > 1)
                        {
                            Expression = Expression.Substring(1);
                            if (IsNumeric(Expression))
                            {
                                Int64.TryParse(Expression, out intResult);
                            }
                        }
                    }
                }
            }
            return intResult;
        }
        #endregion //Event handlers for the Forms
    }
}
