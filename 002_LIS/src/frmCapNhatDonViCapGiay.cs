/*
 * Imports rows from an Excel sheet and writes, for each certificate number in the sheet, an
 * issuing-authority code into the ThuaDat table of the current commune. The constructor reads
 * location settings through xLoad and closes the connection. Picking a file lists the workbook's
 * tables with GetTableExcel, shows them in frmSelectTable, and loads the chosen one with
 * GetDataTableExcel into dt and the grid. The update button then walks dt row by row and issues
 * one UPDATE per non-empty certificate number. The lookup helpers and CapNhatBienDongCoBanDoSo
 * share the sSQL field and xLoad's dataset, so each call overwrites the previous query and result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using LIS.Components;
using System.Data.OleDb;
using ADODB;
using ADOX;

namespace LIS
{
    public class frmCapNhatDonViCapGiay : Form
    {
        Components.ProcessData xLoad = new LIS.Components.ProcessData();
        private string sSQL;
        private OleDbCommand dbcmd = new OleDbCommand();
        LuuTruFunction cls = new LuuTruFunction();
        /// <summary>
        /// Holds the sheet loaded by LayThongTinExcel; the update button reads it only after
        /// checking that the grid has a data source, which is set in the same step.
        /// </summary>
        private DataTable dt;
        LIS.MainForm.LuuTruUtil myClass;
        private string sMaTinh;
        private string sMaHuyen;
        private string sMaXa;
        private string sDienBien;

        private LuuTruUtils3 Auto = new LuuTruUtils3();

        public frmCapNhatDonViCapGiay()
        {
            InitializeComponent();

            // The bar runs 0 to 100 in steps of 1; the update loops wrap it back to 0 instead of
            // exceeding Maximum.
            this.prbar.Minimum = 0;
            this.prbar.Maximum = 100;
            this.prbar.Step = 1;
            this.prbar.Visible = false;

            ///tinhchinh thong tin 
            xLoad.OpenConnect();
            lblTieuDe.Text = cls.GetXaPhuong(xLoad.oConnect);
            sMaTinh = cls.GetMaTinh(xLoad.oConnect);
            sMaHuyen = cls.GetMaHuyen(xLoad.oConnect);
            sMaXa = cls.GetMaXa(xLoad.oConnect);

            sDienBien = cls.GetDienBien(xLoad.oConnect);
            sMa_ApDung = cls.GetMa_ApDung(xLoad.oConnect);
            // An empty setting becomes "0" so that int.Parse below succeeds; a non-numeric value
            // would still throw FormatException.
            if (sMa_ApDung == "") sMa_ApDung = "0";
            xLoad.oConnect.Close();
            giaTriMa_ApDung = int.Parse(sMa_ApDung);

            myClass = new LIS.MainForm.LuuTruUtil();
        }
        /// <summary>
        /// Static, so a sheet chosen in an earlier dialog stays set across calls until something
        /// overwrites it.
        /// </summary>
        public static string SelectedTable = String.Empty;
        public static frmCapNhatDonViCapGiay fForm;
        /// <summary>
        /// Keeps one open instance: repeated calls return the same form until FormClosing clears
        /// fForm, and the next call then builds a new one.
        /// </summary>
        public static frmCapNhatDonViCapGiay JustOnly()
        {
            if (fForm == null)
                fForm = new frmCapNhatDonViCapGiay();
            return fForm;
        }
        private void frmImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }
        private void LayThongTinExcel()
        {
            if (txtFileName.Text.Trim() != String.Empty)
            {
                try
                {
                    string[] sSheets = GetTableExcel(txtFileName.Text);
                    var frm = new frmSelectTable(sSheets, 5);
                    DialogResult res = frm.ShowDialog(this);
                    frm.Dispose();
                    // The dialog result is not checked; whatever sheet name SelectedTable holds
                    // when the dialog closes is loaded.
                    if (SelectedTable != String.Empty && SelectedTable != null)
                    {
                        dt = GetDataTableExcel(txtFileName.Text, SelectedTable);
                        dgvExcel.DataSource = dt.DefaultView;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }
        /// <summary>
        /// HDR=Yes turns the first sheet row into column names, so data starts on the second row.
        /// The using blocks close the connection, but the returned DataTable stays usable because
        /// Fill copies the rows into the DataSet.
        /// </summary>
        public static DataTable GetDataTableExcel(string strFileName, string Table)
        {
            // IMEX=1 makes the Jet provider read mixed-type columns as text, so numeric
            // certificate numbers come back as strings.
            using (OleDbConnection cnn = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 8.0;HDR=Yes;IMEX=1\";"))
            {
                cnn.Open();
                string sQuery = "SELECT * FROM [" + Table + "]";
                using (OleDbDataAdapter da = new OleDbDataAdapter(sQuery, cnn))
                {
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    return ds.Tables[0];
                }
            }
        }
        public static string[] GetTableExcel(string strFileName)
        {
            // The array has a fixed 100 slots. Unused slots stay null, and a workbook with more
            // than 100 TABLE entries throws IndexOutOfRangeException at the assignment.
            string[] sTables = new string[100];
            ADOX.Catalog cat = new ADOX.Catalog();
            ADODB.Connection cnn = new ADODB.Connection();
            cnn.Open("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 8.0;HDR=Yes;IMEX=1\";", "", "", 0);
            try
            {
                cat.ActiveConnection = cnn;
                if (cat.Tables.Count > 0)
                {
                    int i = 0;
                    foreach (ADOX.Table tbl in cat.Tables)
                    {
                        // Only entries whose ADOX type is "TABLE" are listed. Other catalog types
                        // are skipped without using a slot.
                        if (tbl.Type == "TABLE")
                        {
                            sTables[i] = tbl.Name;
                            i++;
                        }
                    }
                }
            }
            finally
            {
                // The ADODB connection is closed even if reading the catalog throws.
                cnn.Close();
            }
            return sTables;
        }
        private void btnOpenPathExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel files | *.xls;*.xlsx";
            dlg.InitialDirectory = Application.ExecutablePath;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dlg.FileName != null && dlg.CheckFileExists)
                {
                    txtFileName.Text = dlg.FileName;
                    LayThongTinExcel();
                    // Lets the form repaint the newly bound grid before the handler returns.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// Returns "3" when the query yields no table, no row (Rows[0] throws and the empty catch
        /// swallows it) or an empty Ma_DTSD. Single quotes in the input are doubled, so O'Ha is
        /// matched as the literal 'O''Ha'.
        /// </summary>
        private string GetMaDTSD(string sVietTat)
        {
            string sResult = "3";
            sSQL = "select Ma_DTSD From DTSD Where VietTat = '" + (sVietTat ?? "").Replace("'", "''") + "'";
            xLoad.ConnectDB(sSQL);
            if (xLoad.oDataSet.Tables.Count > 0)
            {
                DataTable dt1 = xLoad.oDataSet.Tables[0];
                try
                {
                    if (dt1.Rows[0]["Ma_DTSD"].ToString() != "")
                        sResult = dt1.Rows[0]["Ma_DTSD"].ToString();
                }
                catch { }
            }
            return sResult;
        }
        /// <summary>
        /// Same fallback pattern as GetMaDTSD: "3" unless the first LoaiDat row matching MDSuDung
        /// has a non-empty Ma_LD.
        /// </summary>
        private string GetMaMDSD(string sMa_MDSD)
        {
            string sResult = "3";
            sSQL = "select Ma_LD From LoaiDat Where MDSuDung = '" + (sMa_MDSD ?? "").Replace("'", "''") + "'";
            xLoad.ConnectDB(sSQL);
            if (xLoad.oDataSet.Tables.Count > 0)
            {
                DataTable dt2 = xLoad.oDataSet.Tables[0];
                try
                {
                    if (dt2.Rows[0]["Ma_LD"].ToString() != "")
                        sResult = dt2.Rows[0]["Ma_LD"].ToString();
                }
                catch { }
            }
            return sResult;
        }
        /// <summary>
        /// Returns "BCS" unless the first matching LoaiDat row has a non-empty MDSuDungGCN.
        /// </summary>
        private string GetMDSuDungGCN(string sMa_MDSuDung)
        {
            string sResult = "BCS";
            sSQL = "select MDSuDungGCN From LoaiDat Where MDSuDung = '" + (sMa_MDSuDung ?? "").Replace("'", "''") + "'";
            xLoad.ConnectDB(sSQL);
            if (xLoad.oDataSet.Tables.Count > 0)
            {
                DataTable dt3 = xLoad.oDataSet.Tables[0];
                try
                {
                    if (dt3.Rows[0]["MDSuDungGCN"].ToString() != "") sResult = dt3.Rows[0]["MDSuDungGCN"].ToString();
                }
                catch {}
            }
            return sResult;
        }
        /// <summary>
        /// Returns the fixed default sentence unless the first row of the query has a non-empty
        /// value in the column read below; any exception while reading leaves the default.
        /// </summary>
        private string GetNguonGocSuDungGCN(string sMa_MDSuDung)
        {
            string sResult = "Công nhận QSDĐ như giao đất không thu tiền sử dụng đất";
            sSQL = "select MDSuDungGCN From NguonGoc Where NguonGocTat = '" + (sMa_MDSuDung ?? "").Replace("'", "''") + "'";
            xLoad.ConnectDB(sSQL);
            if (xLoad.oDataSet.Tables.Count > 0)
            {
                DataTable dt4 = xLoad.oDataSet.Tables[0];
                try
                {
                    if (dt4.Rows[0]["NguonGoc"].ToString() != "") sResult = dt4.Rows[0]["NguonGoc"].ToString();
                }
                catch {}
            }
            return sResult;
        }

        /// <summary>
        /// Copies each commune parcel's SH_BD and Ma_Thua into codeten8 and codeten9 of the CHUSD
        /// rows with the same Ma_CSD. The values are concatenated without quotes, so the database
        /// receives them as numeric literals.
        /// </summary>
        private void CapNhatBienDongCoBanDoSo()
        {
            sSQL = "Select Ma_CSD, SH_BD, Ma_Thua From ThuaDat where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            xLoad.ConnectDB(sSQL);
            if (xLoad.oDataSet.Tables[0].Rows.Count > 0)
            {
                System.Data.DataTable xButDo = xLoad.oDataSet.Tables[0];
                foreach (DataRow sRow in xButDo.Rows)
                {
                    sSQL = "Update CHUSD Set codeten8 = " + sRow["SH_BD"].ToString() + ", codeten9 = " + sRow["Ma_Thua"].ToString();
                    sSQL = sSQL + " Where Ma_Xa = '" + GlobalDefining.strMaXa + "' and Ma_CSD = '" + sRow["Ma_CSD"].ToString().Replace("'", "''") + "'";
                    xLoad.DoSQL(sSQL);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                    {
                        prbar.Value = 0;
                    }
                }
            }
            // Closes xLoad after the loop so every DoSQL above runs on the same open state.
            xLoad.CloseDB();
        }
        private void btnCapSoThuaCungBanDo_Click(object sender, EventArgs e)
        {
            // Runs before the data-source check, so null DonViCap values in the whole ThuaDat
            // table become 0 even when no sheet is loaded.
            sSQL = "Update ThuaDat set DonViCap = 0  Where DonViCap is null ";
            xLoad.DoSQL(sSQL);
            if (dgvExcel.DataSource != null)
            {
                this.prbar.Visible = true;
                String sSoPhatHanh = "";
                Int32 lLoai = 0;
                String sNoiCapGCN = "CH";
                foreach (DataRow dRow in dt.Rows)
                {
                    // Column B (index 1) is the certificate number and column C (index 2) is the
                    // issuing unit; column A is ignored.
                    sSoPhatHanh = dRow[1].ToString().Trim();
                    Int32.TryParse(dRow[2].ToString().Trim(), out lLoai);
                    // The raw column C text is kept as NoiCapGCN when it is not a nonzero number.
                    // For example, "CT" fails TryParse, so lLoai stays 0 and the row is written
                    // with DonViCap 0 and NoiCapGCN "CT".
                    sNoiCapGCN = dRow[2].ToString().Trim();
                    // Numeric codes are mapped: "1" gives CT, "2" gives CS, and any other nonzero
                    // number, such as "5", gives CH while DonViCap stores 5 itself.
                    if (lLoai != 0)
                    {
                        if (lLoai == 1)
                        {
                            sNoiCapGCN = "CT";
                        }
				        else if (lLoai == 2)
				        {
					        sNoiCapGCN = "CS"; 
				        }
                        else
                        {
                            sNoiCapGCN = "CH";
                        }
                    }
                    // Rows with an empty column B issue no UPDATE but still advance the progress
                    // bar below.
                    if (sSoPhatHanh != "")
                    {
                        // When chkUnicode is checked, the number goes through
                        // Convert_TCVN3_To_Unicode before it is matched against the table.
                        if (chkUnicode.Checked) sSoPhatHanh = myClass.Convert_TCVN3_To_Unicode(sSoPhatHanh);
                        sSQL = "Update ThuaDat Set ";
                        sSQL += " DonViCap = " + lLoai;
                        sSQL = sSQL + " ,  NoiCapGCN = '" + sNoiCapGCN.Replace("'", "''") + "'";
                        sSQL += " Where ";
                        // The radio choice decides which ThuaDat column the sheet's number must
                        // equal: SoPhatHanhGCN or SoGCN.
                        if (optSoPhatHanh.Checked)
                        {
                            sSQL += " SoPhatHanhGCN = ";
                        }
                        else
                        {
                            sSQL += " SoGCN = ";
                        }
                        sSQL = sSQL + "'" + (sSoPhatHanh ?? "").Replace("'", "''") + "' ";
                        // The match is limited to the current commune, so the same number in
                        // another commune is left untouched.
                        sSQL = sSQL + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                        xLoad.DoSQL(sSQL);
                    }
                    
                    // For example, 250 rows make the bar climb to 100, reset, climb again and stop
                    // partway; it is reset and hidden after the loop.
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                    {
                        prbar.Value = 0;
                    }
                }
                MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
                prbar.Value = 0;
                prbar.Visible = false;
            }
            else
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");

            }
        }
        //==========================================================
        // Private variables
        #region "Private variables"
        private String sMa_ApDung = "0";
        /// <summary>
        /// Parsed from sMa_ApDung in the constructor; it is 0 when the setting is empty.
        /// </summary>
        private Int32 giaTriMa_ApDung = 0;
        #endregion
        //==========================================================

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkUnicode;
        private System.Windows.Forms.ProgressBar prbar;
        private LIS.Components.MyXPButton btnCapSoThuaCungBanDo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvExcel;
        private LIS.Components.MyXPButton btnOpenPathExcel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton optSoVaoSo;
        private System.Windows.Forms.RadioButton optSoPhatHanh;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel6;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.optSoVaoSo = new System.Windows.Forms.RadioButton();
            this.optSoPhatHanh = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkUnicode = new System.Windows.Forms.CheckBox();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.btnCapSoThuaCungBanDo = new LIS.Components.MyXPButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvExcel = new System.Windows.Forms.DataGridView();
            this.btnOpenPathExcel = new LIS.Components.MyXPButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).BeginInit();
            this.SuspendLayout();
            //
            // pnlMain
            //
            this.pnlMain.Controls.Add(this.panel6);
            this.pnlMain.Controls.Add(this.label11);
            this.pnlMain.Controls.Add(this.label6);
            this.pnlMain.Controls.Add(this.label10);
            this.pnlMain.Controls.Add(this.label4);
            this.pnlMain.Controls.Add(this.optSoVaoSo);
            this.pnlMain.Controls.Add(this.optSoPhatHanh);
            this.pnlMain.Controls.Add(this.label3);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Controls.Add(this.label8);
            this.pnlMain.Controls.Add(this.label9);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.chkUnicode);
            this.pnlMain.Controls.Add(this.prbar);
            this.pnlMain.Controls.Add(this.btnCapSoThuaCungBanDo);
            this.pnlMain.Controls.Add(this.panel2);
            this.pnlMain.Controls.Add(this.dgvExcel);
            this.pnlMain.Controls.Add(this.btnOpenPathExcel);
            this.pnlMain.Controls.Add(this.panel3);
            this.pnlMain.Controls.Add(this.txtFileName);
            this.pnlMain.Controls.Add(this.lblTieuDe);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "panel1";
            this.pnlMain.Size = new System.Drawing.Size(699, 500);
            this.pnlMain.TabIndex = 0;
            //
            // label11
            //
            this.label11.Location = new System.Drawing.Point(203, 461);
            this.label11.Name = "label7";
            this.label11.Size = new System.Drawing.Size(117, 19);
            this.label11.TabIndex = 562;
            this.label11.Text = "CS (hoặc 2): cấp Sở";
            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(40, 461);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(135, 17);
            this.label6.TabIndex = 561;
            this.label6.Text = "CT (hoặc1):    cấp Tỉnh";
            //
            // label10
            //
            this.label10.Location = new System.Drawing.Point(40, 448);
            this.label10.Name = "label5";
            this.label10.Size = new System.Drawing.Size(156, 13);
            this.label10.TabIndex = 560;
            this.label10.Text = "CH (hoặc 0) : cấp Huyện";
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(8, 434);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(246, 15);
            this.label4.TabIndex = 559;
            this.label4.Text = "Cột C: Đơn vị cấp giấy ";
            //
            // optSoVaoSo
            //
            this.optSoVaoSo.AutoSize = true;
            this.optSoVaoSo.Location = new System.Drawing.Point(352, 432);
            this.optSoVaoSo.Name = "optSoVaoSo";
            this.optSoVaoSo.Size = new System.Drawing.Size(115, 17);
            this.optSoVaoSo.TabIndex = 558;
            this.optSoVaoSo.Text = "Cột B là Số vào Sổ";
            this.optSoVaoSo.UseVisualStyleBackColor = true;
            //
            // optSoPhatHanh
            //
            this.optSoPhatHanh.AutoSize = true;
            this.optSoPhatHanh.Checked = true;
            this.optSoPhatHanh.Location = new System.Drawing.Point(352, 410);
            this.optSoPhatHanh.Name = "optSoPhatHanh";
            this.optSoPhatHanh.Size = new System.Drawing.Size(129, 17);
            this.optSoPhatHanh.TabIndex = 557;
            this.optSoPhatHanh.TabStop = true;
            this.optSoPhatHanh.Text = "Cột B là Số phát hành";
            this.optSoPhatHanh.UseVisualStyleBackColor = true;
            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(8, 417);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(314, 27);
            this.label3.TabIndex = 554;
            this.label3.Text = "Cột B: Là Số phát hành Giấy chứng nhận hoặc Số vào sổ (F2)";
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(8, 398);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(210, 27);
            this.label2.TabIndex = 553;
            this.label2.Text = "Cột A: Số thứ tự (F1, có thể để trống)";
            //
            // label8
            //
            this.label8.Location = new System.Drawing.Point(51, 376);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(255, 21);
            this.label8.TabIndex = 552;
            this.label8.Text = "File Excel phải có ít nhất các cột như sau :";
            //
            // label9
            //
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(5, 375);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 22);
            this.label9.TabIndex = 551;
            this.label9.Text = "Chú ý:";
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(7, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 16);
            this.label1.TabIndex = 550;
            this.label1.Text = "File";
            //
            // chkUnicode
            //
            this.chkUnicode.AutoSize = true;
            this.chkUnicode.Location = new System.Drawing.Point(514, 375);
            this.chkUnicode.Name = "chkUnicode";
            this.chkUnicode.Size = new System.Drawing.Size(149, 17);
            this.chkUnicode.TabIndex = 543;
            this.chkUnicode.Text = "Font File Excel là Unicode";
            this.chkUnicode.UseVisualStyleBackColor = true;
            //
            // prbar
            //
            this.prbar.Location = new System.Drawing.Point(0, 481);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(694, 15);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 549;
            //
            // btnCapSoThuaCungBanDo
            //
            this.btnCapSoThuaCungBanDo.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnCapSoThuaCungBanDo.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnCapSoThuaCungBanDo.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnCapSoThuaCungBanDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapSoThuaCungBanDo.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnCapSoThuaCungBanDo.Location = new System.Drawing.Point(352, 455);
            this.btnCapSoThuaCungBanDo.Name = "btnChuyenThongTin";
            this.btnCapSoThuaCungBanDo.Size = new System.Drawing.Size(340, 22);
            this.btnCapSoThuaCungBanDo.TabIndex = 547;
            this.btnCapSoThuaCungBanDo.Text = "Cập nhật cơ quan cấp giấy từ file excel vào phần mềm";
            this.btnCapSoThuaCungBanDo.UseVisualStyleBackColor = true;
            this.btnCapSoThuaCungBanDo.Click += new System.EventHandler(this.btnCapSoThuaCungBanDo_Click);
            //
            // panel2
            //
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(-2, 493);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(698, 10);
            this.panel2.TabIndex = 548;
            //
            // dgvExcel
            //
            this.dgvExcel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExcel.Location = new System.Drawing.Point(3, 99);
            this.dgvExcel.Name = "dgvExcel";
            this.dgvExcel.Size = new System.Drawing.Size(686, 270);
            this.dgvExcel.TabIndex = 546;
            //
            // btnOpenPathExcel
            //
            this.btnOpenPathExcel.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenPathExcel.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenPathExcel.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenPathExcel.Location = new System.Drawing.Point(437, 60);
            this.btnOpenPathExcel.Name = "btnOpenFileDlg";
            this.btnOpenPathExcel.Size = new System.Drawing.Size(170, 26);
            this.btnOpenPathExcel.TabIndex = 542;
            this.btnOpenPathExcel.Text = "Chọn file excel";
            this.btnOpenPathExcel.UseVisualStyleBackColor = true;
            this.btnOpenPathExcel.Click += new System.EventHandler(this.btnOpenPathExcel_Click);
            //
            // panel3
            //
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(-2, 45);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(697, 8);
            this.panel3.TabIndex = 545;
            //
            // txtFileName
            //
            this.txtFileName.Location = new System.Drawing.Point(48, 64);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(360, 20);
            this.txtFileName.TabIndex = 541;
            //
            // lblTieuDe
            //
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(2, -2);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(693, 46);
            this.lblTieuDe.TabIndex = 544;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // panel6
            //
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(695, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 499);
            this.panel6.TabIndex = 602;
            //
            // frmCapNhatDonViCapGiay
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 500);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmCapNhatDonViCapGiay";
            this.Text = "Cập nhật cơ quan cấp giấy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImport_FormClosing);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets Form release the
        /// controls and the handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
