/*
 * Windows form that loads one sheet of an Excel workbook through the Jet OLE DB provider, shows it
 * in a grid, and writes its rows into the ThuaDat and ChuSD tables through ProcessData. Choosing a
 * file lists the workbook's sheets in frmSelectTable, then fills tableExcel and binds it to
 * dgvExcel. The update button then walks tableExcel by column position and builds each SQL
 * statement as text in the shared strCommand field. Each row is matched to a parcel by its sheet
 * and parcel numbers within the commune code GlobalDefining.strMaXa. Only one form instance exists
 * at a time, kept by JustOnly and released by the closing handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using LIS.Components;

using System.IO;
using ADODB;
using ADOX;
namespace LIS
{
    public class frmCapNhatThongTinTuExcel3: Form
    {
        /// <summary>
        /// ProcessData instance that all SQL in this class runs through. ConnectDB runs queries
        /// whose results are then read from oDataSet, and DoSQL runs statements whose bool result
        /// some callers check.
        /// </summary>
        private ProcessData myProcessData;
        /// <summary>
        /// Shared buffer for the SQL text being built. Every query method overwrites it, so its
        /// content only holds until the next method builds a statement.
        /// </summary>
        string strCommand;
        private OleDbCommand oleCommandCopy;
        Library bMyLib;
        /// <summary>
        /// Sheet loaded by ChonBangExcel. CapNhatExcel and ThemMoiVaoPhanMem read its rows by
        /// column index, so the sheet's column order matters, not its header names.
        /// </summary>
        DataTable tableExcel;
        ConvertFont fConvertFont;
        /// <summary>
        /// Filled once in the constructor. The SQL in this class filters by GlobalDefining.strMaXa
        /// rather than by MaXa.
        /// </summary>
        string MaTinh, MaHuyen, MaXa, NamTo;
        GlobalFunction fGlobalFunction;
        /// <summary>
        /// Single live instance handed out by JustOnly and cleared when the form closes.
        /// </summary>
        public static frmCapNhatThongTinTuExcel3 fForm = null;
        /// <summary>
        /// Sheet name that ChonBangExcel reads after the selection dialog closes. Because it is
        /// static, it keeps its value between dialog openings.
        /// </summary>
        public static string SelectedTable = string.Empty;
        Panel panel6;
        Label label8;
        Label label9;
        GroupBox groupBox1;
        Label label11;
        Label label10;
        Label label7;
        Label label6;
        Label label4;
        Label label1;
        Label label5;
        Label label3;
        Label label2;
        /// <summary>
        /// Checked by default in InitializeComponent. When checked, names and several text cells
        /// pass through LIS_Public.TCVN3ToUnicode before they are written.
        /// </summary>
        CheckBox chkUnicode;
        /// <summary>
        /// Advanced by one per processed row and wrapped back to 0 after 100, so it shows activity
        /// rather than a fraction of the sheet.
        /// </summary>
        ProgressBar prbar;
        Panel panel2;
        DataGridView dgvExcel;
        MyXPButton btnOpenFileDlg;
        Panel panel1;
        TextBox txtFileName;
        Label lblTieuDe;
        MyXPButton btnChuyenThongTin;
        /// <summary>
        /// Text read from GetDonGiaCaoSu in the constructor. intDonGiaCaoSu holds its integer
        /// value, which ThemMoiVaoPhanMem uses as the base for new owner codes.
        /// </summary>
        string DonGiaCaoSu = "0";
        int intDonGiaCaoSu = 0;
        private System.ComponentModel.IContainer components = null;

        public frmCapNhatThongTinTuExcel3()
        {
            InitializeComponent();
            myProcessData = new ProcessData();
            oleCommandCopy = new OleDbCommand();
            bMyLib = new Library();
            fGlobalFunction = new GlobalFunction();
            // The bar stays hidden until an import starts; CapNhatExcel and ThemMoiVaoPhanMem show
            // it and hide it again.
            prbar.Minimum = 0;
            prbar.Maximum = 100;
            prbar.Step = 1;
            prbar.Visible = false;
            // The connection is opened only for the lookups below and is closed before the form is
            // used.
            myProcessData.OpenConnect();
            // The title label shows the same value that MaTinh holds.
            lblTieuDe.Text = bMyLib.GetMaTinh(myProcessData.oConnect);
            MaTinh = bMyLib.GetMaTinh(myProcessData.oConnect);
            MaHuyen = bMyLib.GetMaHuyen(myProcessData.oConnect);
            MaXa = bMyLib.GetMaXa(myProcessData.oConnect);
            NamTo = bMyLib.GetNamTo(myProcessData.oConnect);
            DonGiaCaoSu = bMyLib.GetDonGiaCaoSu(myProcessData.oConnect);
            // An empty result is replaced with "0", so int.Parse below receives a number instead
            // of an empty string, which it would reject.
            if (DonGiaCaoSu == "")
                DonGiaCaoSu = "0";
            myProcessData.oConnect.Close();
            intDonGiaCaoSu = int.Parse(DonGiaCaoSu);
            fConvertFont = new ConvertFont();
        }

        /// <summary>
        /// Returns the open form if there is one and otherwise creates it. Callers get the same
        /// instance until FormClosing sets fForm back to null.
        /// </summary>
        public static frmCapNhatThongTinTuExcel3 JustOnly()
        {
            if (fForm == null)
                fForm = new frmCapNhatThongTinTuExcel3();
            return fForm;
        }

        /// <summary>
        /// Wired to FormClosing in InitializeComponent. Clearing fForm lets the next JustOnly call
        /// build a fresh form instead of returning a closed one.
        /// </summary>
        void frmCapNhatThongTinTuExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// O'Ha becomes O''Ha. A null value is returned as null.
        /// </summary>
        private static string ChuoiSQL(string giaTri)
        {
            if (giaTri == null)
                return giaTri;
            return giaTri.Replace("'", "''");
        }

        /// <summary>
        /// Prepares a value that is placed unquoted into SQL. Null, empty text and text that parses
        /// as an invariant-culture number are returned unchanged, and anything else becomes the
        /// literal null. NumberStyles.Float allows no thousands separator, so "12,5" gives "null"
        /// while "12.5" passes, which is why callers replace commas with dots first.
        /// </summary>
        private static string GiaTriSo(string giaTri)
        {
            double so;
            if (string.IsNullOrEmpty(giaTri) || double.TryParse(giaTri, NumberStyles.Float, CultureInfo.InvariantCulture, out so))
                return giaTri;
            return "null";
        }

        /// <summary>
        /// Runs only when the file box is not blank. It lists the workbook's sheets, shows
        /// frmSelectTable, and loads the chosen sheet into tableExcel and the grid. Any exception
        /// from reading the workbook is shown in a message box and leaves the previous grid data in
        /// place.
        /// </summary>
        private void ChonBangExcel()
        {
            if (txtFileName.Text.Trim() != string.Empty)
            {
                try
                {
                    string[] TableNames = GetTableExcel(txtFileName.Text);
                    frmSelectTable fSelect = new frmSelectTable(TableNames, 8);
                    // The dialog result is not checked; whether a sheet is loaded depends only on
                    // SelectedTable being non-empty afterwards.
                    DialogResult result = fSelect.ShowDialog(this);
                    fSelect.Dispose();
                    if (SelectedTable != string.Empty && SelectedTable != null)
                    {
                        tableExcel = GetDataTableExcel(txtFileName.Text, SelectedTable);
                        // CapNhatExcel and ThemMoiVaoPhanMem check dgvExcel.DataSource, which this
                        // binding sets, before they import anything.
                        dgvExcel.DataSource = tableExcel.DefaultView;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Reads a whole sheet with the Jet 4.0 provider as Excel 8.0. HDR=Yes makes the first row
        /// column headers rather than data, and IMEX=1 reads mixed-type columns as text. The using
        /// blocks dispose the connection and adapter, while the returned DataTable outlives them.
        /// </summary>
        public static DataTable GetDataTableExcel(String strFileName, string Table)
        {
            using (OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 8.0;HDR=Yes;IMEX=1\";"))
            {
                conn.Open();
                string strCommand = "SELECT * FROM [" + Table + "]";
                using (OleDbDataAdapter objAdap = new OleDbDataAdapter(strCommand, conn))
                {
                    DataSet ds = new DataSet();
                    int rowsAffected = objAdap.Fill(ds);
                    // Fill puts the SELECT result in the first table of the new DataSet, and that
                    // table is returned.
                    return ds.Tables[0];
                }
            }
        }
        /// <summary>
        /// Uses ADOX over an ADODB connection to list the workbook's entries of type TABLE. The
        /// result always has 100 slots: names fill from index 0 in catalog order, and the remaining
        /// slots stay null. The connection is closed in finally even if reading the catalog throws.
        /// </summary>
        public static string[] GetTableExcel(String strFileName)
        {
            string[] str = new string[100];
            ADOX.Catalog cat = new ADOX.Catalog();
            ADOX.Table tbl = new ADOX.Table();
            ADODB.Connection cnn = new ADODB.Connection();
            cnn.Open("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 8.0;HDR=Yes;IMEX=1\";", "", "", 0);
            try
            {
                cat.ActiveConnection = cnn;
                if (cat.Tables.Count > 0)
                {
                    int i = 0;
                    foreach (ADOX.Table tbl1 in cat.Tables)
                    {
                        // Entries of any other type are skipped without using a slot.
                        if (tbl1.Type == "TABLE")
                        {
                            str[i] = tbl1.Name;
                            i++;
                        }
                    }
                }
            }
            finally
            {
                cnn.Close();
            }
            return str;
        }
        /// <summary>
        /// Limits the dialog to .xls and .xlsx files. On OK it copies the chosen path into
        /// txtFileName and loads a sheet from it.
        /// </summary>
        private void btnOpenFileDlg_Click(object sender, EventArgs e)
        {
            OpenFileDialog myOpenDialog = new OpenFileDialog();
            myOpenDialog.Filter = "Excel files | *.xls;*.xlsx";
            myOpenDialog.InitialDirectory = Application.ExecutablePath;
            if (myOpenDialog.ShowDialog() == DialogResult.OK)
            {
                if ((myOpenDialog.FileName != null) && (myOpenDialog.CheckFileExists == true))
                {
                    txtFileName.Text = myOpenDialog.FileName;
                    ChonBangExcel();
                    // Processes pending window messages so the grid and text box redraw after the
                    // dialogs close.
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// Looks up Ma_DTSD for an abbreviation in DTSD. The default "1" is kept when no table
        /// comes back, when there is no first row (the exception from Rows[0] is swallowed), or
        /// when the value is empty.
        /// </summary>
        private string getLoaiGiayToDD(string MaDD)
        {
            string LoaiGiayTo = "1";
            strCommand = "select Ma_DTSD From DTSD Where VietTat = '" + ChuoiSQL(MaDD) + "'";
            myProcessData.ConnectDB(strCommand);
            if (myProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable tbTam = myProcessData.oDataSet.Tables[0];
                try
                {
                    if (tbTam.Rows[0]["Ma_DTSD"].ToString() != "")
                        LoaiGiayTo = tbTam.Rows[0]["Ma_DTSD"].ToString();
                }
                catch { }
            }
            return LoaiGiayTo;
        }
        /// <summary>
        /// Same pattern against LoaiDat: returns Ma_LD for the given MDSuDung, or "55" when there
        /// is no row or the value is empty. "55" is also the value ThemMoiVaoPhanMem inserts as
        /// Ma_LD.
        /// </summary>
        private string getMaLD(string MaMD)
        {
            string MaLD = "55";
            strCommand = "select Ma_LD From LoaiDat Where MDSuDung = '" + ChuoiSQL(MaMD) + "'";
            myProcessData.ConnectDB(strCommand);
            if (myProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable tbTam = myProcessData.oDataSet.Tables[0];
                try
                {
                    if (tbTam.Rows[0]["Ma_LD"].ToString() != "")
                        MaLD = tbTam.Rows[0]["Ma_LD"].ToString();
                }
                catch { }
            }
            return MaLD;
        }
        /// <summary>
        /// Returns MDSuDungGCN from LoaiDat for the given MDSuDung and defaults to "BCS", the same
        /// value ThemMoiVaoPhanMem inserts as Ma_MDSD.
        /// </summary>
        private string getMaMDGCN(string MaMD)
        {
            string MaMDGCN = "BCS";
            strCommand = "select MDSuDungGCN From LoaiDat Where MDSuDung = '" + ChuoiSQL(MaMD) + "'";
            myProcessData.ConnectDB(strCommand);
            if (myProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable tbTam = myProcessData.oDataSet.Tables[0];
                try
                {
                    if (tbTam.Rows[0]["MDSuDungGCN"].ToString() != "")
                        MaMDGCN = tbTam.Rows[0]["MDSuDungGCN"].ToString();
                }
                catch { }
            }
            return MaMDGCN;
        }
        private string getNguonGoc(string NguonGoc)
        {
            string MaNguonGoc = "Công nhận QSDĐ như giao đất không thu tiền sử dụng đất";
            strCommand = "select MDSuDungGCN From NguonGoc Where NguonGocTat = '" + ChuoiSQL(NguonGoc) + "'";
            myProcessData.ConnectDB(strCommand);
            if (myProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable tbTam = myProcessData.oDataSet.Tables[0];
                try
                {
                    if (tbTam.Rows[0]["NguonGoc"].ToString() != "")
                        MaNguonGoc = tbTam.Rows[0]["NguonGoc"].ToString();
                }
                catch { }
            }
            return MaNguonGoc;
        }

        /// <summary>
        /// For every parcel of the current commune, writes its SH_BD and Ma_Thua into codeten8 and
        /// codeten9 of the owner rows with the same Ma_CSD in that commune. Both numbers go into
        /// the SQL unquoted, so they must be numeric text. CloseDB is called once, after the loop.
        /// </summary>
        private void ThemCanVaoDB()
        {
            strCommand = "Select Ma_CSD, SH_BD, Ma_Thua From ThuaDat where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            myProcessData.ConnectDB(strCommand);
            if (myProcessData.oDataSet.Tables[0].Rows.Count > 0)
            {
                DataTable tb = myProcessData.oDataSet.Tables[0];
                foreach (DataRow r in tb.Rows)
                {
                    strCommand = "Update CHUSD Set codeten8 = " + r["SH_BD"].ToString() + ", codeten9 = " + r["Ma_Thua"].ToString();
                    strCommand = strCommand + " Where Ma_Xa = '" + GlobalDefining.strMaXa + "' and Ma_CSD = '" + r["Ma_CSD"].ToString() + "'";
                    myProcessData.DoSQL(strCommand);
                    if (prbar.Value < 100)
                        ++prbar.Value;
                    else
                        prbar.Value = 0;
                }
            }
            myProcessData.CloseDB();
        }

        /// <summary>
        /// Runs the update-only import. ThemMoiVaoPhanMem, which can also insert, is not called
        /// from here.
        /// </summary>
        private void btnChuyenThongTin_Click(object sender, EventArgs e)
        {
            CapNhatExcel();
        }

        /// <summary>
        /// Updates existing parcels and owners only; no rows are inserted. For each row it first
        /// updates ThuaDat, then calls UpdateVaoChuSD to decide how much of the linked owner to
        /// overwrite. A null grid DataSource means no sheet was loaded, so only a message is shown.
        /// </summary>
        private void CapNhatExcel()
        {
            if (dgvExcel.DataSource != null)
            {
                prbar.Visible = true;
                foreach (DataRow drEx in tableExcel.Rows)
                {
                    // A row is used only when the parcel number at index 4 and the sheet number at
                    // index 5 are both present. Other rows are skipped and do not advance the bar.
                    if (drEx[4].ToString().Trim() != "" && drEx[5].ToString().Trim() != "")
                    {
                        string Ten_CSD = "";
                        string Ho_CSD = "";
                        string TenCSD = drEx[1].ToString().Trim();
                        if (chkUnicode.Checked)
                            TenCSD = LIS_Public.TCVN3ToUnicode(TenCSD);
                        // Splits the name at the last space: the last word becomes Ten_CSD and the
                        // rest Ho_CSD, so "Aa Bb Cc" gives Ho "Aa Bb" and Ten "Cc". With no space,
                        // Ten is "." and Ho is the whole name, or "." as well when the name is
                        // empty.
                        int idx = TenCSD.LastIndexOf(' ');
                        if(idx > 0)
                        {
                            Ten_CSD = TenCSD.Substring(idx + 1);
                            Ho_CSD = TenCSD.Substring(0, idx);
                        }
                        else
                        {
                            Ten_CSD = ".";
                            Ho_CSD = TenCSD;
                            if (Ho_CSD == "")
                                Ho_CSD = ".";
                        }
                        // Setting NguonGocTaoLapCay to null first gives the SET list a fixed first
                        // item, so each following field can be appended with a leading comma.
                        strCommand = "Update ThuaDat set NguonGocTaoLapCay = null ";

                        //ThuaDat: SoPhatHanhGCN
                        if (drEx[2].ToString().Trim() != "")
                        {
                            if (chkUnicode.Checked)
                                strCommand = strCommand + ",  SoPhatHanhGCN = '" + ChuoiSQL(LIS_Public.TCVN3ToUnicode(drEx[2].ToString().Trim())) + "'";
                            else
                                strCommand = strCommand + " , SoPhatHanhGCN = '" + ChuoiSQL(drEx[2].ToString().Trim()) + "'";
                        }
                        else
                            strCommand = strCommand + " ,  SoPhatHanhGCN =  null ";

                        //ThuaDat: SoGCN, NoiCapGCN, DonViCap tu so vao so
                        string SoVaoSo = drEx[0].ToString().Trim();
                        // In the register number, the first two characters give NoiCap and the
                        // rest is parsed as SoGCN. For example, "CT00123" gives NoiCap "CT", SoGCN
                        // 123 and DonViCap 1, and "CS9" gives DonViCap 2. A value of two
                        // characters or fewer keeps NoiCap "CH" and SoGCN 0, and a rest that does
                        // not parse also leaves SoGCN at 0.
                        string NoiCap = "CH";
                        int SoGCN = 0;
                        int DonViCap = 0;
                        if (SoVaoSo != "")
                        {
                            if (SoVaoSo.Length > 2)
                            {
                                NoiCap = SoVaoSo.Substring(0, 2);
                                int.TryParse(SoVaoSo.Substring(2).Trim(), out SoGCN);
                            }
                        }
                        if (NoiCap == "CT")
                            DonViCap = 1;
                        else if (NoiCap == "CS")
                            DonViCap = 2;
                        else
                            DonViCap = 0;
                        // SoGCN is written as a quoted number, so a missing or unparsable register
                        // number stores '0'.
                        strCommand = strCommand + " , SoGCN = '" + SoGCN + "'";

                        //ThuaDat: NoiCapGCN
                        strCommand = strCommand + " ,  NoiCapGCN = '" + ChuoiSQL(NoiCap) + "'";

                        //ThuaDat: DonViCap
                        strCommand = strCommand + ",  DonViCap = " + DonViCap;

                        //ThuaDat: NgayCapGCN
                        if (drEx[3].ToString().Trim() != "")
                        {
                            strCommand = strCommand + " , NgayCapGCN = '" + ChuoiSQL(drEx[3].ToString().Trim()) + "'";
                        }
                        else
                            strCommand = strCommand + " ,  NgayCapGCN  =  null ";

                        //ThuaDat: Dien_Tich
                        if (drEx[8].ToString().Trim() != "")
                        {
                            // Areas are quoted as text here, without the comma-to-dot step used in
                            // ThemMoiVaoPhanMem. The same index 8 value fills both Dien_Tich and
                            // DienTichPhapLy.
                            strCommand = strCommand + " , Dien_Tich = '" + ChuoiSQL(drEx[8].ToString().Trim()) + "'";
                        }
                        else
                            strCommand = strCommand + " ,  Dien_Tich  =  null ";

                        //ThuaDat: DienTichPhapLy
                        if (drEx[8].ToString().Trim() != "")
                        {
                            strCommand = strCommand + " , DienTichPhapLy = '" + ChuoiSQL(drEx[8].ToString().Trim()) + "'";
                        }
                        else
                            strCommand = strCommand + " ,  DienTichPhapLy  =  null ";

                        //ThuaDat: DienTichTho
                        if (drEx[9].ToString().Trim() != "")
                        {
                            // Unlike the other fields, an empty index 9 stores 0 for DienTichTho
                            // rather than null.
                            strCommand = strCommand + " , DienTichTho = '" + ChuoiSQL(drEx[9].ToString().Trim()) + "'";
                        }
                        else
                            strCommand = strCommand + " ,  DienTichTho  =  0 ";

                        //ThuaDat: KyHieuBienDong
                        if (drEx[7].ToString().Trim() != "")
                        {
                            if (chkUnicode.Checked)
                                strCommand = strCommand + ",  KyHieuBienDong = '" + ChuoiSQL(LIS_Public.TCVN3ToUnicode(drEx[7].ToString().Trim())) + "'";
                            else
                                strCommand = strCommand + " , KyHieuBienDong = '" + ChuoiSQL(drEx[7].ToString().Trim()) + "'";
                        }
                        else
                            strCommand = strCommand + " ,  KyHieuBienDong  =  null ";

                        strCommand = strCommand + " ,  dadangKy = True ";
                        // The row is matched by its sheet (index 5) and parcel (index 4) numbers
                        // within the current commune. GiaTriSo turns a non-numeric value into
                        // null, and an equality test against null matches no row in SQL.
                        strCommand = strCommand + " Where SH_BD = " + GiaTriSo(drEx[5].ToString().Trim()) + " and Ma_Thua = " + GiaTriSo(drEx[4].ToString().Trim());
                        strCommand = strCommand + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                        myProcessData.DoSQL(strCommand);

                        // If the owner linked to this parcel already has the same trimmed family
                        // and given names, only the names and DN are rewritten. Otherwise the
                        // owner is treated as changed, and its identity-card, birth, address and
                        // spouse fields are cleared as well.
                        if (UpdateVaoChuSD(Ho_CSD, Ten_CSD, drEx[5].ToString().Trim(), drEx[4].ToString().Trim()))
                        {
                            strCommand = "Update ChuSD set  ";
                            strCommand = strCommand + " Ho_CSD = '" + ChuoiSQL(Ho_CSD) + "'";
                            strCommand = strCommand + ", Ten_CSD = '" + ChuoiSQL(Ten_CSD) + "', DN = true  ";
                            // The owner row is found through the Ma_CSD of the parcel with the
                            // same sheet and parcel numbers, and the update is also limited to the
                            // current commune.
                            strCommand = strCommand + " Where Ma_CSD = (Select Distinct Ma_CSD from ThuaDat ";
                            strCommand = strCommand + " Where SH_BD = " + GiaTriSo(drEx[5].ToString().Trim()) + " and Ma_Thua = " + GiaTriSo(drEx[4].ToString().Trim());
                            strCommand = strCommand + " and Ma_Xa = '" + GlobalDefining.strMaXa + "' ) and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                            bool kq2 = myProcessData.DoSQL(strCommand);
                        }
                        else
                        {
                            strCommand = "Update ChuSD set  ";
                            strCommand = strCommand + " Ho_CSD = '" + ChuoiSQL(Ho_CSD) + "'";
                            strCommand = strCommand + ", Ten_CSD = '" + ChuoiSQL(Ten_CSD) + "', DN = true  ";
                            strCommand = strCommand + ", So_CMND = null,  Ngay_cap = null  ";
                            strCommand = strCommand + ", Cap_Tai = null ,  Nam_Sinh = null  ";
                            strCommand = strCommand + ", [HO_TEN(V/C)] = null, HoTenVoChong = null  ";
                            strCommand = strCommand + ", NamSinhVC = null ,  Dia_Chi = null  ";
                            strCommand = strCommand + ", CMNDVC = null, NgayCapVC = null  ";
                            strCommand = strCommand + ", DiaChiVC = null,  SoNha = null  ";
                            strCommand = strCommand + " Where Ma_CSD = (Select Distinct Ma_CSD from ThuaDat ";
                            strCommand = strCommand + " Where SH_BD = " + GiaTriSo(drEx[5].ToString().Trim()) + " and Ma_Thua = " + GiaTriSo(drEx[4].ToString().Trim());
                            strCommand = strCommand + " and Ma_Xa = '" + GlobalDefining.strMaXa + "' ) and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                            myProcessData.DoSQL(strCommand);
                          }

                        if (prbar.Value < 100)
                            ++prbar.Value;
                        else
                            prbar.Value = 0;
                    }
                }
                // The bar is reset and hidden once every row has been processed, before the
                // completion message appears.
                prbar.Value = 0;
                prbar.Visible = false;
                MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
            }
            else
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }

        /// <summary>
        /// Returns true when a parcel in the current commune with the given sheet and parcel
        /// numbers is joined to an owner whose trimmed Ten_CSD and Ho_CSD equal the given values.
        /// No table or no matching rows gives false.
        /// </summary>
        private bool UpdateVaoChuSD(string HoCSD, string TenCSD, string SHBD, string MaThua)
        {
            bool kq = false;
            strCommand = "select a.Ma_CSD from ThuaDat a, ChuSD b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
            strCommand = strCommand + "  and trim(Ten_CSD) = '" + ChuoiSQL(TenCSD) + "'";
            strCommand = strCommand + "  and trim(Ho_CSD) = '" + ChuoiSQL(HoCSD) + "'";
            strCommand = strCommand + "  and SH_BD = " + GiaTriSo(SHBD) + " ";
            strCommand = strCommand + "  and Ma_Thua = " + GiaTriSo(MaThua) + " ";
            myProcessData.ConnectDB(strCommand);
            if (myProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable tb = myProcessData.oDataSet.Tables[0];
                if (tb.Rows.Count > 0)
                {
                    kq = true;
                }
            }
            return kq;
        }


        /// <summary>
        /// Import that can insert. For each row with a non-empty name at index 1, it prepares four
        /// statements (owner insert, parcel insert, parcel update, owner update) and then picks
        /// which to run. It tries the parcel insert first; if DoSQL reports success, the owner
        /// insert follows with the current MaCSD_MAX. Otherwise the parcel update runs and the
        /// owner is looked up by codetendc and codeten: a found owner is updated, and a missing one
        /// is inserted and the parcel is relinked to it.
        /// </summary>
        private void ThemMoiVaoPhanMem()
        {
            if (dgvExcel.DataSource != null)
            {
                prbar.Visible = true;
                string TenCSD, Ho_CSD, Ten_CSD, sSqlChuSD, SHBD;
                string MaThua = "";
                // DonViCap and LoaiDon are declared outside the loop. Both are reset to 0 for each
                // row before its register number is read.
                int DonViCap = 0, LoaiDon = 0;
                // New owner codes start one above intDonGiaCaoSu and go up by one after each owner
                // insert is issued. For example, a value of 500 makes the first new owner 501.
                long MaCSD_MAX = intDonGiaCaoSu + 1;
                foreach (DataRow drEx in tableExcel.Rows)
                {
                    TenCSD = drEx[1].ToString().Trim();
                    // Rows with an empty name are skipped and do not advance the bar.
                    if (TenCSD != "")
                    {
                        char[] space = new char[1];
                        space[0] = ' ';
                        String[] stringArr = new String[0];
                        stringArr = TenCSD.Split(space);
                        Ho_CSD = ""; Ten_CSD = "";
                        // The name is split on single spaces. Every word but the last is joined
                        // into Ho_CSD with a leading space, and the last word becomes Ten_CSD, so
                        // "Aa Bb Cc" gives Ho " Aa Bb" and Ten "Cc". A one-word name gives an
                        // empty Ho, which the SQL later writes as ".".
                        for (int i = 0; i < stringArr.Length - 1; i++)
                        {
                            Ho_CSD = Ho_CSD + " " + stringArr[i].ToString().Trim();
                        }
                        Ten_CSD = stringArr[stringArr.Length - 1].ToString().Trim();
                        // A family name of 50 or more characters is cut to 48, and a given name of
                        // 10 or more to 9, before any font conversion.
                        if (Ho_CSD.Length >= 50)
                            Ho_CSD = Ho_CSD.Substring(0, 48);
                        if (Ten_CSD.Length >= 10)
                            Ten_CSD = Ten_CSD.Substring(0, 9);
                        if (chkUnicode.Checked == true)
                        {
                            Ho_CSD = LIS_Public.TCVN3ToUnicode(Ho_CSD);
                            Ten_CSD = LIS_Public.TCVN3ToUnicode(Ten_CSD);
                        }

                        //Thua - To dang "thua(to)"
                        string ThuaTo = drEx[6].ToString().Trim();
                        // Sheet and parcel come from indexes 5 and 4, unless index 6 holds text
                        // with a closing bracket such as "12(40)". That text is split at '(' into
                        // parcel 12 and sheet 40.
                        SHBD = drEx[5].ToString();
                        MaThua = drEx[4].ToString();
                        if (ThuaTo != "")
                        {
                            if (ThuaTo.Contains(')'))
                            {
                                string[] arrThuaTo = new string[0];
                                arrThuaTo = ThuaTo.Split(new char[] { '(' });
                                MaThua = arrThuaTo[0];
                                SHBD = arrThuaTo[1].Replace(')', ' ').Trim();
                            }
                        }
                        // Both values are parsed as integers, with 0 for text that does not parse.
                        // When the sheet number is above 38 the two are swapped, so "12(40)" ends
                        // as sheet 12 and parcel 40. These normalised strings replace SHBD and
                        // MaThua in every statement below.
                        int soTo = 0, soThua = 0, soTam = 0;
                        int.TryParse(SHBD, out soTo);
                        int.TryParse(MaThua, out soThua);
                        if (soTo > 38)
                        {
                            soTam = soThua;
                            soThua = soTo;
                            soTo = soTam;
                        }
                        MaThua = soThua.ToString();
                        SHBD = soTo.ToString();

                        //So vao so: tien to xac dinh don vi cap va loai don
                        string SoVaoSo = drEx[0].ToString().Trim();
                        // Register prefix: a single T or H is stripped, with T giving DonViCap 1
                        // and H giving 0. Otherwise, for values longer than two characters, CH, CS
                        // or CT is stripped. CS gives DonViCap 3 and LoaiDon 1, CT gives DonViCap
                        // 1, and any other two-character start gives 0 and 0 without being
                        // stripped. For example, "T123" gives 1, 0 and number 123, and "CS045"
                        // gives 3, 1 and 45.
                        DonViCap = 0;
                        LoaiDon = 0;
                        if (SoVaoSo.Length > 1)
                        {
                            string TienTo = SoVaoSo.Substring(0, 1);
                            if (TienTo == "T" || TienTo == "H")
                            {
                                SoVaoSo = SoVaoSo.Substring(1);
                                if (TienTo == "T")
                                    DonViCap = 1;
                                else
                                    DonViCap = 0;
                                LoaiDon = 0;
                            }
                            else
                            {
                                if (SoVaoSo.Length > 2)
                                {
                                    TienTo = SoVaoSo.Substring(0, 2);
                                    if (TienTo == "CH" || TienTo == "CS" || TienTo == "CT")
                                        SoVaoSo = SoVaoSo.Substring(2);
                                    if (TienTo == "CS")
                                    {
                                        DonViCap = 3;
                                        LoaiDon = 1;
                                    }
                                    else
                                    {
                                        if (TienTo == "CT")
                                            DonViCap = 1;
                                        else
                                            DonViCap = 0;
                                        LoaiDon = 0;
                                    }
                                }
                            }
                        }
                        long SoGCN = 0;
                        // A remainder that does not parse, such as one that still starts with
                        // letters, leaves SoGCN at 0.
                        long.TryParse(SoVaoSo, out SoGCN);

                        //Them moi chu su dung
                        sSqlChuSD = " INSERT INTO CHUSD(Ma_CSD, Ma_Xa,  MA_DTSD, HO_CSD, TEN_CSD, Gioi_Tinh,LoaiGiayTo1, ";
                        sSqlChuSD = sSqlChuSD + "   LoaiGiayTo2,  ChuHo,   ";
                        sSqlChuSD = sSqlChuSD + "  DongChuSuDung,  VoChong, DN, MSDanToc1, MSDanToc2, QuocTich )";
                        // MaCSD_MAX is the code for the owner this row may create; the remaining
                        // values are fixed defaults.
                        sSqlChuSD = sSqlChuSD + " Values( '" + MaCSD_MAX + "', '" + GlobalDefining.strMaXa + "', '1' ";
                        if (Ho_CSD.Trim() != "")
                            sSqlChuSD = sSqlChuSD + ",'" + Ho_CSD.Trim().Replace("'", "''") + "'";
                        else
                            sSqlChuSD = sSqlChuSD + ", '.' ";
                        if (Ten_CSD.Trim() != "")
                            sSqlChuSD = sSqlChuSD + ",'" + Ten_CSD.Trim().Replace("'", "''") + "'";
                        else
                            sSqlChuSD = sSqlChuSD + ", '.' ";
                        sSqlChuSD = sSqlChuSD + ",True";
                        sSqlChuSD = sSqlChuSD + ", 'CMND', 'CMND',  True, False, True , True ";
                        sSqlChuSD = sSqlChuSD + ", 1";
                        sSqlChuSD = sSqlChuSD + ", 1";
                        sSqlChuSD = sSqlChuSD + ", 'Việt Nam' )";

                        //Them moi thua dat
                        string sSql = " INSERT INTO THUADAT ( Ma_Xa, Ma_CSD, SH_BD, Ma_thua,   DIEN_TICH,  Ma_LD, Ma_MDSD, DienTichTho, HanSuDungDatO, MucDichChinh,  ";
                        sSql = sSql + " SoPhatHanhGCN,  NgayCapGCN, SoGCN, KyHieuBienDong, MSLoaiGCN, HinhThucSoHuu, TachHop, DaDangKy,  KhuDanCu,DuDieuKienCapGiay, DonViCap,LoaiDon, NguonGocTat, NguonGoc ) ";
                        sSql = sSql + " Values ('" + GlobalDefining.strMaXa + "' ";
                        // The same MaCSD_MAX links the new parcel to the owner inserted with it.
                        // Ma_LD and Ma_MDSD get the fixed codes '55' and 'BCS'.
                        sSql = sSql + ", " + MaCSD_MAX;
                        sSql = sSql + ", " + SHBD;
                        sSql = sSql + ", " + MaThua;
                        // Commas in areas are replaced by dots before GiaTriSo, so "12,5" is
                        // stored as 12.5. An empty cell gives null.
                        sSql = sSql + ", " + (drEx[8].ToString().Trim() != "" ? GiaTriSo(drEx[8].ToString().Trim().Replace(',', '.')) : "null");
                        sSql = sSql + " ,  '55', 'BCS' ";
                        // A non-empty residential area at index 9 also sets HanSuDungDatO and
                        // MucDichChinh to fixed values. An empty one leaves DienTichTho and
                        // HanSuDungDatO null and sets MucDichChinh to '1'.
                        if (drEx[9].ToString().Trim() != "")
                            sSql = sSql + " , " + GiaTriSo(drEx[9].ToString().Trim().Replace(',', '.')) + ", 'Lâu dài', '1+0' ";
                        else
                            sSql = sSql + " ,  null, null, '1' ";
                        if (drEx[2].ToString().Trim() != "")
                        {
                            if (chkUnicode.Checked == true)
                                sSql = sSql + ",  '" + ChuoiSQL(LIS_Public.TCVN3ToUnicode(drEx[2].ToString().Trim())) + "'";
                            else
                                sSql = sSql + " , '" + ChuoiSQL(drEx[2].ToString().Trim()) + "'";
                        }
                        else
                            sSql = sSql + " ,  null ";
                        if (drEx[3].ToString().Trim() != "")
                            sSql = sSql + " ,  '" + ChuoiSQL(drEx[3].ToString().Trim()) + "'";
                        else
                            sSql = sSql + " ,    null ";
                        sSql = sSql + " ,  '" + SoGCN + "'";
                        if (drEx[7].ToString().Trim() != "")
                            sSql = sSql + " , '" + ChuoiSQL(drEx[7].ToString().Trim()) + "' ";
                        else
                            sSql = sSql + " ,  null ";
                        sSql = sSql + " , 11, 5 , False, True, True, True ";
                        sSql = sSql + ", " + DonViCap;
                        sSql = sSql + ", " + LoaiDon;
                        sSql = sSql + ", 'CNQ-KTT', 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' )";

                        //Cap nhat thua dat da co
                        strCommand = "Update ThuaDat set ";
                        //ThuaDat: Dien_Tich
                        if (drEx[8].ToString() != "")
                        {
                            // This update runs only when the parcel insert fails. Unlike the
                            // insert, it tests Dien_Tich and DienTichTho without Trim.
                            strCommand = strCommand + " Dien_Tich = " + GiaTriSo(drEx[8].ToString().Replace(',', '.'));
                        }
                        else
                            strCommand = strCommand + " Dien_Tich =  null ";

                        //ThuaDat: DienTichTho
                        if (drEx[9].ToString() != "")
                        {
                            strCommand = strCommand + ", DienTichTho = " + GiaTriSo(drEx[9].ToString().Replace(',', '.'));
                        }
                        else
                            strCommand = strCommand + ", DienTichTho =  null ";

                        //ThuaDat: SoPhatHanhGCN
                        if (drEx[2].ToString().Trim() != "")
                        {
                            if (chkUnicode.Checked == true)
                                strCommand = strCommand + ",  SoPhatHanhGCN = '" + ChuoiSQL(LIS_Public.TCVN3ToUnicode(drEx[2].ToString().Trim())) + "'";
                            else
                                strCommand = strCommand + " , SoPhatHanhGCN = '" + ChuoiSQL(drEx[2].ToString().Trim()) + "'";
                        }

                        //ThuaDat: SoGCN
                        if (drEx[3].ToString().Trim() != "")
                        {
                            strCommand = strCommand + " , SoGCN = '" + SoGCN + "'";
                        }

                        //ThuaDat: NgayCapGCN
                        if (drEx[3].ToString().Trim() != "")
                        {
                            strCommand = strCommand + " , NgayCapGCN = '" + ChuoiSQL(drEx[3].ToString().Trim()) + "'";
                        }
                        else
                            strCommand = strCommand + " ,  NgayCapGCN  =  null ";

                        //ThuaDat: KyHieuBienDong
                        if (drEx[7].ToString().Trim() != "")
                        {
                            strCommand = strCommand + " , KyHieuBienDong = '" + ChuoiSQL(drEx[7].ToString().Trim()) + "' ";
                        }
                        else
                            strCommand = strCommand + " ,  KyHieuBienDong =  null ";

                        //ThuaDat: NguonGoc
                        if (drEx[1].ToString().Trim() != "")
                        {
                            if (chkUnicode.Checked == true)
                                strCommand = strCommand + " , NguonGocTaoLapCay = '" + ChuoiSQL(LIS_Public.TCVN3ToUnicode(drEx[1].ToString().Trim())) + "'";
                            else
                                strCommand = strCommand + " , NguonGocTaoLapCay = '" + ChuoiSQL(drEx[1].ToString().Trim()) + "'";
                        }
                        else
                            strCommand = strCommand + " ,  NguonGocTaoLapCay =  null ";
                        //ThuaDat: DonViCap
                        strCommand = strCommand + ", DonViCap = " + DonViCap;

                        //ThuaDat: LoaiDon
                        strCommand = strCommand + ", LoaiDon = " + LoaiDon;

                        strCommand = strCommand + ", DaDangKy = True, DuDieuKienCapGiay = True ";

                        // QuaTrinhThayDoi is rebuilt inside the SQL by joining, with &, the
                        // parcel's Dien_Tich, DienTichTho, Ma_MDSD and NguonGocTat columns and
                        // fixed text.
                        strCommand = strCommand + " ,  QuaTrinhThayDoi =  Dien_Tich &' m2;§Êt ë: '& DienTichTho&' m2;Môc ®Ých sö dông: '&Ma_MDSD&'; Nguån gèc: '&NguonGocTat  ";

                        // SHBD and MaThua are unquoted integers from the normalised parse, so a
                        // value that failed to parse matches sheet or parcel 0.
                        strCommand = strCommand + " Where SH_BD = " + SHBD + " and Ma_Thua = " + MaThua;
                        strCommand = strCommand + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";

                        //Cap nhat chu su dung da co
                        string sSqlCapNhatChuSD = "Update ChuSD set  ";
                        if (Ho_CSD.Trim() != "")
                        {
                            sSqlCapNhatChuSD = sSqlCapNhatChuSD + " Ho_CSD = '" + Ho_CSD.Trim().Replace("'", "''") + "'";
                        }
                        else
                            sSqlCapNhatChuSD = sSqlCapNhatChuSD + " Ho_CSD = '.' ";

                        if (Ten_CSD.Trim() != "")
                        {
                            sSqlCapNhatChuSD = sSqlCapNhatChuSD + " , Ten_CSD = '" + Ten_CSD.Trim().Replace("'", "''") + "'";
                        }
                        else
                            sSqlCapNhatChuSD = sSqlCapNhatChuSD + ", Ten_CSD = '.' ";
                        sSqlCapNhatChuSD = sSqlCapNhatChuSD + ", SO_CMND = null, NGAY_CAP = null,  CAP_TAI = null, NAM_SINH = null , SO_HOKHAU = null, NgayCapHK = null ";
                        sSqlCapNhatChuSD = sSqlCapNhatChuSD + ", [HO_TEN(V/C)] = null, HoTenVoChong = null, CMNDVC = null, NgayCapVC = null,  CapTaiVC = null, NamSinhVC = null ";

                        sSqlCapNhatChuSD = sSqlCapNhatChuSD + ", DN = True ";
                        sSqlCapNhatChuSD = sSqlCapNhatChuSD + ",  NoiCapHoKhau = Ho_CSD & ' ' & Ten_CSD & ';' & So_CMND&';'&Ngay_Cap &'-'&HoTenVoChong&';'&CMNDVC&';'&NgayCapVC ";
                        // The existing owner is matched by codetendc and codeten rather than by
                        // Ma_CSD. UpdateChuSD is what fills those two fields from SH_BD and
                        // Ma_Thua.
                        sSqlCapNhatChuSD = sSqlCapNhatChuSD + " Where codetendc = " + SHBD + " and codeten = " + MaThua;
                        sSqlCapNhatChuSD = sSqlCapNhatChuSD + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";

                        // The parcel insert is tried first, and its result picks the branch.
                        // Success means a new parcel, so its owner is inserted too; failure leads
                        // to the update path.
                        bool kq = myProcessData.DoSQL(sSql);
                        if(kq == true)
                        {
                            bool kq1 = myProcessData.DoSQL(sSqlChuSD);
                            MaCSD_MAX += 1;
                        }
                        else
                        {
                            bool kq2 = myProcessData.DoSQL(strCommand);

                            string sSqlTim = "select * from ChuSD Where ";
                            sSqlTim = sSqlTim + " codetendc = " + SHBD + " and codeten = " + MaThua;
                            sSqlTim = sSqlTim + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                            myProcessData.ConnectDB(sSqlTim);
                            if (myProcessData.oDataSet.Tables.Count > 0)
                            {
                                DataTable tb = myProcessData.oDataSet.Tables[0];
                                if (tb.Rows.Count > 0)
                                {
                                    myProcessData.DoSQL(sSqlCapNhatChuSD);
                                }
                                else
                                {
                                    // No owner has these codes, so a new owner is inserted and the
                                    // parcel's Ma_CSD is pointed at it. The counter then moves on
                                    // so the next new owner gets a different code.
                                    bool kq3 = myProcessData.DoSQL(sSqlChuSD);
                                    string sSqlMaCSD = "Update ThuaDat set ";
                                    sSqlMaCSD = sSqlMaCSD + " Ma_CSD = '" + MaCSD_MAX + "'";
                                    sSqlMaCSD = sSqlMaCSD + " Where SH_BD = " + SHBD + " and Ma_Thua = " + MaThua;
                                    sSqlMaCSD = sSqlMaCSD + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                                    bool kq4 = myProcessData.DoSQL(sSqlMaCSD);
                                    MaCSD_MAX += 1;
                                }
                            }
                        }

                        if (prbar.Value < 100)
                            ++prbar.Value;
                        else
                            prbar.Value = 0;
                    }
                }
                prbar.Value = 0;
                prbar.Visible = false;
                MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
            }
            else
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }

        /// <summary>
        /// Across all communes, copies each distinct parcel's SH_BD and Ma_Thua into codetendc and
        /// codeten of the owner with the same Ma_CSD. ThemMoiVaoPhanMem matches existing owners on
        /// these two fields. When a statement reports failure, its SQL text is left in txtFileName.
        /// </summary>
        void UpdateChuSD()
        {
            prbar.Value = 0;
            //Cap nhat SH_BD, Ma_Thua
            strCommand = "Select distinct Ma_CSD, SH_BD, Ma_Thua from ThuaDat  order by SH_BD, Ma_Thua ";
            myProcessData.ConnectDB(strCommand);
            if (myProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable tb = myProcessData.oDataSet.Tables[0];
                foreach (DataRow r in tb.Rows)
                {
                    strCommand = "Update ChuSD set codetendc = " + r["SH_BD"].ToString().Trim();
                    strCommand = strCommand + ", codeten = " + r["Ma_Thua"].ToString().Trim();
                    strCommand = strCommand + " Where Ma_CSD = '" + r["Ma_CSD"].ToString().Trim() + "'";
                    bool kq = myProcessData.DoSQL(strCommand);
                    if (kq == false)
                    {
                        txtFileName.Text = strCommand;
                    }
                    if (prbar.Value < 100)
                        ++prbar.Value;
                    else
                        prbar.Value = 0;
                }
            }
            prbar.Value = 0;
        }

        /// <summary>
        /// Disposes the component container on explicit disposal, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: the grid, file box, two buttons, the Unicode check box (checked by
        /// default), the progress bar, and labels listing the expected sheet columns. It also wires
        /// the two Click handlers and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel6 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkUnicode = new System.Windows.Forms.CheckBox();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvExcel = new System.Windows.Forms.DataGridView();
            this.btnOpenFileDlg = new LIS.Components.MyXPButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.btnChuyenThongTin = new LIS.Components.MyXPButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(697, 2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 509);
            this.panel6.TabIndex = 609;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(45, 375);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(450, 16);
            this.label8.TabIndex = 608;
            this.label8.Text = "File Excel phải có các cột như sau  (các cột C đến I, cột nào không có dữ liệu thì để trống)";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(4, 374);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 22);
            this.label9.TabIndex = 607;
            this.label9.Text = "Chú ý:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.btnChuyenThongTin);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(6, 389);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(683, 98);
            this.groupBox1.TabIndex = 606;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 16);
            this.label2.TabIndex = 541;
            this.label2.Text = "Cột A: Số vào sổ (F1)";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(129, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 16);
            this.label3.TabIndex = 542;
            this.label3.Text = "Cột B: Họ và tên (F2)";
            // 
            // chkUnicode
            // 
            this.chkUnicode.AutoSize = true;
            this.chkUnicode.Checked = true;
            this.chkUnicode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUnicode.Location = new System.Drawing.Point(543, 375);
            this.chkUnicode.Name = "chkUnicode";
            this.chkUnicode.Size = new System.Drawing.Size(149, 17);
            this.chkUnicode.TabIndex = 600;
            this.chkUnicode.Text = "Font File Excel là Unicode";
            this.chkUnicode.UseVisualStyleBackColor = true;
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(5, 493);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(689, 9);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 605;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(-2, 502);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(699, 9);
            this.panel2.TabIndex = 604;
            // 
            // dgvExcel
            // 
            this.dgvExcel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExcel.Location = new System.Drawing.Point(3, 101);
            this.dgvExcel.Name = "dgvExcel";
            this.dgvExcel.Size = new System.Drawing.Size(686, 270);
            this.dgvExcel.TabIndex = 603;
            // 
            // btnOpenFileDlg
            // 
            this.btnOpenFileDlg.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new System.Drawing.Point(437, 62);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(170, 26);
            this.btnOpenFileDlg.TabIndex = 599;
            this.btnOpenFileDlg.Text = "Chọn file excel";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Location = new System.Drawing.Point(-2, 47);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(697, 8);
            this.panel1.TabIndex = 602;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(48, 66);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(360, 20);
            this.txtFileName.TabIndex = 598;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(2, 0);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(693, 46);
            this.lblTieuDe.TabIndex = 601;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnChuyenThongTin
            // 
            this.btnChuyenThongTin.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnChuyenThongTin.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnChuyenThongTin.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnChuyenThongTin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChuyenThongTin.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnChuyenThongTin.Location = new System.Drawing.Point(403, 70);
            this.btnChuyenThongTin.Name = "btnChuyenThongTin";
            this.btnChuyenThongTin.Size = new System.Drawing.Size(274, 22);
            this.btnChuyenThongTin.TabIndex = 610;
            this.btnChuyenThongTin.Text = "Cập nhật dữ liệu từ file excel vào phần mềm";
            this.btnChuyenThongTin.UseVisualStyleBackColor = true;
            this.btnChuyenThongTin.Click += new System.EventHandler(this.btnChuyenThongTin_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(129, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 16);
            this.label1.TabIndex = 543;
            this.label1.Text = "Cột E: Thửa đất số (F5)";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(259, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(151, 16);
            this.label4.TabIndex = 544;
            this.label4.Text = "Cột F: Tờ bản đồ số (F6)";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(259, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(165, 16);
            this.label5.TabIndex = 545;
            this.label5.Text = "Cột C:  Số phát hành GCN (F3)";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(7, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 16);
            this.label6.TabIndex = 546;
            this.label6.Text = "Cột H: Loại hồ sơ (F8)";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(7, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 16);
            this.label7.TabIndex = 547;
            this.label7.Text = "Cột D: Ngày cấp (F4)";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(129, 70);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(119, 16);
            this.label10.TabIndex = 548;
            this.label10.Text = "Cột I: Diện tích (F9)";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(259, 70);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(140, 16);
            this.label11.TabIndex = 611;
            this.label11.Text = "Cột K: Diện tích đất ở (F10)";
            // 
            // frmCapNhatThongTinTuExcel3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 511);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkUnicode);
            this.Controls.Add(this.prbar);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dgvExcel);
            this.Controls.Add(this.btnOpenFileDlg);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblTieuDe);
            this.Name = "frmCapNhatThongTinTuExcel3";
            this.Text = "Cập nhật thông tin từ Excel Tân Mẫu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCapNhatThongTinTuExcel_FormClosing);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
