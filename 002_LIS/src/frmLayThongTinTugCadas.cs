/*
 * Windows Forms dialog that lets the user pick gCadas *.gtp files, opens the chosen ones as SQLite
 * databases and pulls their parcel data into the main database reached through ProcessData. The
 * load handler fills the file list. The run button then works in a fixed order: CreateData, then
 * either the per-file path (rdTT checked) or the single-file path, then UpdateGTPGRShow, then a
 * batch of UPDATE and INSERT statements that adjust ThuaDat, DangKy and CHUSD. The field
 * _strVirtualSource holds the current file's connection string, and all the SQLite helpers build
 * their connections from it, so it must be set before they run. Query results pass through the
 * shared ds and dt fields rather than through return values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Data.OleDb;


namespace LIS
{
    /// <summary>
    /// Lay thong tin thua dat tu cac file *.gtp cua gCadas.
    /// </summary>
    public partial class frmLayThongTinTugCadas : Form
    {
        /// <summary>
        /// Gateway to the main database: oConnect is opened and closed around the lookups in the
        /// constructor, DoSQL runs statements, and ConnectDB runs queries whose results are read
        /// from oDataSet.
        /// </summary>
        LIS.Components.ProcessData myPro;
        A.MDBID A_MDBID;
        String _Ma_XaLViec;
        String _Ma_HuyenLViec;
        String _Ma_TinhLViec;
        string _NgayStamp;
        string _Nhan_BanChupDo;
        /// <summary>
        /// Connection string of the gtp file being processed, made of Data Source plus
        /// GtpFile.PasswordPart. It is empty until an update method sets it, and each checked file
        /// overwrites it in turn.
        /// </summary>
        private string _strVirtualSource = "";

        OleDbCommand mySQL1;

        System.Windows.Forms.OpenFileDialog openFileDialog1;

        /// <summary>
        /// Paths from the last confirmed file dialog. It stays null until the user confirms one,
        /// and btnThucHien_Click uses that null to refuse to run.
        /// </summary>
        string[] openFilePath;

        private System.Data.SQLite.SQLiteConnection m_dbConnection;
        A.MDBHelper A_Helper;

        private System.Data.SQLite.SQLiteCommand sqlite_cmd_SQ1;
        private System.Data.SQLite.SQLiteConnection m_dbConnection2;

        /// <summary>
        /// Adapter and DataSet are rebuilt on each doSQLiteQB call, so every new query replaces the
        /// previous result that XaID reads.
        /// </summary>
        SQLiteDataAdapter ad;
        DataSet ds;

        String strSQL;
        /// <summary>
        /// XaID read from the gtp file that is currently open; it is refreshed for each file before
        /// LoadThuaDat runs.
        /// </summary>
        String _Ma_XaGtp;

        /// <summary>
        /// Single live instance handed out by JustOnly. The closing handler resets it to null so
        /// that the next call builds a fresh form.
        /// </summary>
        public static frmLayThongTinTugCadas fForm = null;
        private System.Windows.Forms.ProgressBar pbLayThongTin;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView ContactList;
        private System.Windows.Forms.ColumnHeader ColumnHeader1;
        private System.Windows.Forms.ColumnHeader ColumnHeader2;
        private System.Windows.Forms.Panel barClient;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label13;

        private LIS.Components.MyXPButton btnExit;
        private LIS.Components.MyXPButton btnThucHien;

        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel Panel_ChonThongTin;
        private System.Windows.Forms.Panel pnlLayThongTin;
        private System.Windows.Forms.LinkLabel lnkChonFileQuocBoXuongGpGr;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rdTT;
        private System.Windows.Forms.RadioButton rdQB;

        private Int64 _idConfig = 1;
        private string _strDonViDienTich = " m²";

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public frmLayThongTinTugCadas()
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();

            myPro = new LIS.Components.ProcessData();
            mySQL1 = new OleDbCommand();            
            A_MDBID = new A.MDBID();
            openFileDialog1 = new OpenFileDialog();
            A_Helper = new A.MDBHelper();

            // The bar runs from 0 to 100; btnThucHien_Click sets it to 77 while the import is
            // running.
            pbLayThongTin.Minimum = 0;
            pbLayThongTin.Maximum = 100;
            pbLayThongTin.Step = 1;

            // The lookups below need oConnect open; it is closed again before the LoaiDat updates,
            // which go through DoSQL instead.
            myPro.OpenConnect();

            _Ma_TinhLViec = A_MDBID.GetMaTinhLV(myPro.oConnect);
            _Ma_HuyenLViec = A_MDBID.GetMaHuyenLV(myPro.oConnect);

            _Ma_XaLViec = A_MDBID.GetMaXaLV(myPro.oConnect);
            _Nhan_BanChupDo = A_MDBID.GetNhanBanChupDo(myPro.oConnect);

            // label11 shows the result of get_MaXaLV, which is a separate call from the GetMaXaLV
            // used for _Ma_XaLViec.
            label11.Text = A_MDBID.get_MaXaLV(myPro.oConnect);
            _NgayStamp = A_MDBID.GetGiaTri(myPro.oConnect);

            myPro.oConnect.Close();

            // Multiselect lets one pick collect several DC*.gtp files, as the per-file mode
            // expects.
            openFileDialog1.Multiselect = true;
            // cap nhat ma so

            string strSQLMaSo = "Update LoaiDat set LoaiMucDichSuDungID = 149 Where MDSuDung = 'TIN'";
            // Both updates run every time the form is constructed. Repeating them changes nothing
            // further, since they write fixed IDs keyed on MDSuDung.
            myPro.DoSQL(strSQLMaSo);
            strSQLMaSo = "Update LoaiDat set LoaiMucDichSuDungID = 148 Where MDSuDung = 'TON'";
            myPro.DoSQL(strSQLMaSo);
        }

        /// <summary>
        /// Creates an instance of the form if necessary otherwise it returns current instance
        /// </summary>
        /// <returns></returns>
        public static frmLayThongTinTugCadas JustOnly()
        {
            // Reuses fForm while it is alive; once the form has closed and cleared it, a new form
            // is built.
            if (fForm == null)
                fForm = new frmLayThongTinTugCadas();

            return fForm;
        }

        private void frmSDMap_Closing(Object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }
     
        /// <summary>
        /// kiem tra chuoi nhap tu ban phim co phai la so hay khong - integer
        /// </summary>
        static bool IsInt32(String text)
        {
            try
            {
                // Convert.ToInt32 returns 0 for a null string, so null counts as numeric. Text
                // with letters, or a value outside the Int32 range, throws and gives false.
                int iTemp = Convert.ToInt32(text);
                // Parsing was successful.
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// kiem tra chuoi nhap tu ban phim co phai la ngay hay khong - DateTime
        /// </summary>
        bool IsDateTime(string txtDate)
        {
            bool bReturn = false;
            try
            {
                // DateTime.Parse follows the current culture, so which day and month order is
                // accepted depends on the machine. Null or unparseable text gives false.
                DateTime dt = DateTime.Parse(txtDate);
                bReturn = true;
            }
            catch { }
            return bReturn;
        }

        /// <summary>
        /// Turns a map-sheet label into a number, allowing up to two leading characters that are
        /// not digits. Example: "DC12" fails, "C12" fails, and "12" gives 12. With "ABC5" it stops
        /// at "C5" and returns 0. A null input throws at Trim.
        /// </summary>
        private Int64 GetValueForInMapSheetNoNew(String inMapSheetNoNew)
        {
            Int64 inMapSheetNo = 0;
            inMapSheetNoNew = inMapSheetNoNew.Trim();
            if (IsInt32(inMapSheetNoNew))
            {
                Int64.TryParse(inMapSheetNoNew, out inMapSheetNo);
            }
            else
            {
                // The length test guarantees that at least one character is left after the first
                // one is dropped.
                if (inMapSheetNoNew.Length > 1)
                {
                    inMapSheetNoNew = inMapSheetNoNew.Substring(1);
                    if (IsInt32(inMapSheetNoNew))
                    {
                        Int64.TryParse(inMapSheetNoNew, out inMapSheetNo);
                    }
                    else
                    {
                        if (inMapSheetNoNew.Length > 1)
                        {
                            inMapSheetNoNew = inMapSheetNoNew.Substring(1);
                            if (IsInt32(inMapSheetNoNew))
                            {
                                Int64.TryParse(inMapSheetNoNew, out inMapSheetNo);
                            }
                        }
                    }
                }
            }

            return inMapSheetNo;
        }

        private DataTable dt;

        /// <summary>
        /// ham dung thi hanh cac cau lenh SQLite, khi lay du lieu tu CAdast & QBCAdast
        /// </summary>

        private void doSQLiteQB(String strSQLSource)
        {
            // Each call opens its own connection from _strVirtualSource. Fill opens and closes
            // that connection itself and leaves the result in the ds field for the caller. On an
            // error, the SQL text is shown before the message, and ds keeps either its earlier
            // value or the empty set just created.
            try
            {
                m_dbConnection2 = new SQLiteConnection(_strVirtualSource);
                sqlite_cmd_SQ1 = new SQLiteCommand(strSQLSource, m_dbConnection2);
                sqlite_cmd_SQ1.CommandTimeout = 9999;

                ad = new SQLiteDataAdapter(sqlite_cmd_SQ1);
                ds = new DataSet();
                ad.Fill(ds);

                m_dbConnection2.Close();
                m_dbConnection2.Dispose();
                sqlite_cmd_SQ1.Dispose();
                ad.Dispose();
            }
            catch (OleDbException ex)
            {
                DialogResult result
                    = MessageBox.Show(strSQLSource + String.Format("Database Error: {0}", ex.Message),
                    Components.GlobalDefining.messCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                DialogResult result
                    = MessageBox.Show(strSQLSource + String.Format("Error: {0}", ex.Message),
                    Components.GlobalDefining.messCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ham thuc thi cac cau lenh SQLite, khi khong lay du lieu tu CAdast & QBCAdast
        /// </summary>
        private bool oDoSQLite(String strSQLSource)
        {
            // Returns true unless one of its handlers catches an error. The connection is opened
            // here and closed in finally, whatever happens to the statement.
            bool bRet = true;
            try
            {
                //khoi tao
                SQLiteConnection SQLiteConnection_NoData;
                SQLiteConnection_NoData = new SQLiteConnection(_strVirtualSource);
                SQLiteConnection_NoData.Open();

                try
                {
                    SQLiteCommand sqlite_cmd_with_NoData = new SQLiteCommand(strSQLSource, SQLiteConnection_NoData);
                    sqlite_cmd_with_NoData.CommandTimeout = 9999;
                    int iCountDoSQLiteWithNoData = sqlite_cmd_with_NoData.ExecuteNonQuery();
                }
                catch (OleDbException ex2)
                {
                    MessageBox.Show(String.Format("Database Error: {0}", ex2.Message),
                    Components.GlobalDefining.messCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                    bRet = false;
                }
                finally
                {
                    SQLiteConnection_NoData.Close();
                    SQLiteConnection_NoData.Dispose();
                }
            }
            catch (OleDbException ex)
            {
                bRet = false;
                DialogResult result
                    = MessageBox.Show(String.Format("Database Error: {0}", ex.Message),
                    Components.GlobalDefining.messCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            return bRet;
        }

        /// <summary>
        /// Runs one non-query and returns the number of affected rows, or 0 when a handled error
        /// occurs. The return inside try still passes through finally, so the connection is closed
        /// before the count is returned.
        /// </summary>
        private int oDoSQLiteWithNoData(String strSQLSource)
        {
            SQLiteConnection SQLiteConnection_NoData;
            int iCountDoSQLiteWithNoData = 0; 
            try
            {                
                SQLiteConnection_NoData = new SQLiteConnection(_strVirtualSource);
                SQLiteConnection_NoData.Open();

                try
                {
                    SQLiteCommand sqlite_cmd_with_NoData = new SQLiteCommand(strSQLSource, SQLiteConnection_NoData);
                    iCountDoSQLiteWithNoData = sqlite_cmd_with_NoData.ExecuteNonQuery();

                    return iCountDoSQLiteWithNoData;
                }
                catch (OleDbException)
                {
                }
                finally
                {
                    SQLiteConnection_NoData.Close();
                    SQLiteConnection_NoData.Dispose();
                }               
            }
            catch (OleDbException)
            {               
            }
            return iCountDoSQLiteWithNoData;
        }


        /// <summary>
        /// On load the picker opens straight away and ContactList is rebuilt. Cancelling leaves the
        /// list empty and keeps openFilePath as it was before.
        /// </summary>
        private void frmTinhMapIndex_Load(Object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = "c:\\";
            openFileDialog1.Filter = "gCadas files (*.gtp)| *.gtp";

            // Overrides the c:\\ start folder set just above, so the dialog starts from the
            // executable's path.
            openFileDialog1.InitialDirectory = Application.ExecutablePath;
            int i = 0;
            ContactList.Items.Clear();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // CheckFileExists is the dialog's own option, true by default, and not a test of
                // the chosen path.
                if ((openFileDialog1.FileName != null) && openFileDialog1.CheckFileExists)
                {
                    openFilePath = openFileDialog1.FileNames;
                    foreach (String filename in openFilePath)
                    {
                        // Row layout used later: Text holds the 1-based position, SubItems[1] the
                        // bare file name, and SubItems[2] the full path that the update methods
                        // open. Every row starts checked.
                        ListViewItem item = new ListViewItem();
                        item.Text = (i + 1).ToString();
                        // Example: C:\\data\\DC12.gtp finds j at the last backslash and yields the
                        // name DC12.gtp.
                        int j = filename.LastIndexOfAny(new[] { '\\', '/' });
                        ListViewItem.ListViewSubItem lsiNameFile = item.SubItems.Add(filename.Substring(j + 1));
                        ListViewItem.ListViewSubItem lsiPathFile = item.SubItems.Add(filename);
                        item.Checked = true;

                        ListViewItem selectedIndex = ContactList.Items.Add(item);
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Next free numeric owner code, computed as Max(Val(Ma_CSD)) over ChuSD plus one, so a max
        /// of 57 gives 58. Val compares the text codes as numbers. An empty table gives a null max,
        /// which parses as 0 and returns 1; if no result table comes back, 0 is returned.
        /// </summary>
        private Int64 getMax_Ma_CSD()
        {
            Int64 Max_Ma_CSD = 0;
            strSQL = "Select Max(Val(Ma_CSD)) As a from ChuSD ";
            myPro.ConnectDB(strSQL);
            if (myPro.oDataSet.Tables.Count > 0)
            {
                DataTable A = myPro.oDataSet.Tables[0];
                try
                {
                    Int64 ia = 0;
                    Int64.TryParse(A.Rows[0]["a"].ToString(), out ia);

                    ia = ia + 1;
                    Max_Ma_CSD = ia;
                }
                catch { }

            }
            return Max_Ma_CSD;
        }

        /// <summary>
        /// True only when both inputs parse as Int64 and ThuaDat has a row with that sheet and
        /// parcel number. Because parsing comes first, only digits reach the SQL text. Example:
        /// "12" and "045" search sheet 12, parcel 45.
        /// </summary>
        private bool CheckExitsThuaDat(String strSHTo, String strSTTThua)
        {
            bool bCheck = false;
            Int64 iSHTo = 0;
            Int64 iSTTThua = 0;
            if (!Int64.TryParse(strSHTo, out iSHTo) || !Int64.TryParse(strSTTThua, out iSTTThua))
                return bCheck;
            strSQL = "Select * from ThuaDat Where SoHieuToBanDo = " + iSHTo + " and SoThuTuthua = " + iSTTThua + "";
            myPro.ConnectDB(strSQL);
            if (myPro.oDataSet.Tables.Count > 0)
            {
                DataTable A = myPro.oDataSet.Tables[0];

                if (A.Rows.Count > 0)
                    bCheck = true;
            }

            return bCheck;
        }

        /// <summary>
        /// The gtp data is loaded first; the statements after it then adjust the rows that were
        /// just loaded.
        /// </summary>
        private void btnThucHien_Click(Object sender, EventArgs e)
        {
            // bo sung them file gpgr --> 13/2/2014
            if (openFilePath == null)
            {
                // The prompt depends on the mode: with rdTT checked it asks for the DC*.gtp files,
                // otherwise for the single total file.
                if (!rdTT.Checked)
                {
                    MessageBox.Show("Vui lòng mở file *.gtp tổng của gCadas để cập nhật thông tin !", LIS.Components.GlobalDefining.messCaption);
                }
                else
                {
                    MessageBox.Show("Vui lòng mở các file DC*.gtp của gCadas để cập nhật thông tin !", LIS.Components.GlobalDefining.messCaption);
                }
            }
            else
            {
                pbLayThongTin.Value = 77;
                pbLayThongTin.Visible = true;

                CreateData();

                // The rdTT mode processes every checked file; the other mode reads only the first
                // entry in the list.
                if (rdTT.Checked)
                {
                    UpdateGTPGROtherMethod();
                }
                else
                {
                    UpdateGTPGR();
                }


                UpdateGTPGRShow();

                // xoa noi dung ke khai nghia vu tai chinh
                strSQL = "Update ThuaDat set NghiaVuTaiChinh = null Where Ma_Xa = '" + (Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
                // The commune code is embedded with single quotes doubled and null turned into an
                // empty string, so only rows of the current commune change.
                myPro.DoSQL(strSQL);

                strSQL = "Update DangKy set GhiChu = null Where MSXa = '" + (Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
                myPro.DoSQL(strSQL);

                // Codes up to four characters long get DienTichTho and NguonGocDatO cleared, and
                // codes longer than three get HanSuDungDatO set, so four-character codes are
                // affected by both updates.
                strSQL = "Update ThuaDat set DienTichTho = null, NguonGocDatO = null Where len(Ma_MDSD) < 5 ";
                myPro.DoSQL(strSQL);


                strSQL = "Update ThuaDat set HanSuDungDatO = 'Lâu dài' Where len(Ma_MDSD) > 3 ";
                myPro.DoSQL(strSQL);

                // cap nhat han su dung dat lau dai
                strSQL = "Update ThuaDat set HanSuDung = 'Lâu dài' Where Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT' ";
                myPro.DoSQL(strSQL);

                // Each click inserts one more CHUSD row with Ma_CSD '-1' for the current commune.
                strSQL = "Insert into CHUSD(Ma_Xa,MSCSDSH, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + (Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "','SD', '..Thùng rác','..','-1','1') ";
                myPro.DoSQL(strSQL);
                pbLayThongTin.Value = 0;

                // Parcels with no NguonGocTat get CNQ-KTT, while ONT and ODT parcels are then set
                // to CNQ-CTT whatever they held before.
                strSQL = "update ThuaDat set NguonGocTat = 'CNQ-KTT' Where NguonGocTat is null ";
                myPro.DoSQL(strSQL);

                strSQL = "update ThuaDat set NguonGocTat = 'CNQ-CTT' Where  Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT' ";
                myPro.DoSQL(strSQL);

                strSQL = "update ThuaDat set hanSuDung = 'Lâu dài' Where Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT' ";
                myPro.DoSQL(strSQL);

                // This statement and the next two fold combined values into a single one; for
                // example, 'CNQ-CTT-DG-CTT' becomes 'CNQ-CTT'.
                strSQL = "update ThuaDat set NguonGocTat = 'CNQ-CTT' Where NguonGocTat = 'CNQ-CTT--'";
                myPro.DoSQL(strSQL);

                strSQL = "update ThuaDat set NguonGocTat = 'CNQ-CTT' Where NguonGocTat = 'CNQ-CTT-DG-CTT'";
                myPro.DoSQL(strSQL);

                strSQL = "update ThuaDat set NguonGocTat = 'DG-CTT' Where NguonGocTat = 'DG-CTT-CNQ-CTT'";
                myPro.DoSQL(strSQL);

                // Any parcel still lacking LoaiDon gets the value 1.
                strSQL = "update ThuaDat set LoaiDon = 1 Where  LoaiDon is null ";                
                myPro.DoSQL(strSQL);
                pbLayThongTin.Visible = false;
                MessageBox.Show("Đã lấy xong dữ liệu từ gCadas vào Mellaza !", LIS.Components.GlobalDefining.messCaption);
            }
        }
        /// <summary>
        /// Reads XaID from the first ThuaDat row of the gtp file named by _strVirtualSource. It
        /// returns "0" when the table has no rows or the value is blank.
        /// </summary>
        private string XaID(string strMaxa)
        {
            string strMaXaEdit = "0";
            int iCheck = 0;
            Int32.TryParse(strMaxa, out iCheck);
            strSQL = "Select XaID From ThuaDat ";
            doSQLiteQB(strSQL);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["XaID"].ToString() != "")
                    {
                        strMaXaEdit = dt.Rows[0]["XaID"].ToString();
                    }
                }
                dt.Dispose();
            }
            return strMaXaEdit;
        }

        /// <summary>
        /// Per-file mode: walks ContactList and, for each checked entry, opens that gtp file,
        /// stores its XaID in _Ma_XaGtp and passes LoadThuaDat the sheet part of the file name.
        /// m_dbConnection stays open while LoadThuaDat runs and is closed afterwards.
        /// </summary>
        private void UpdateGTPGROtherMethod()
        {
            if (openFilePath == null)
            {
                MessageBox.Show("Vui lòng mở các file *.gtp của gCadas để cập nhật thông tin !", LIS.Components.GlobalDefining.messCaption);
                return;
            }
            else if (openFilePath.Length == 0)
            {
                MessageBox.Show("Vui lòng mở các file *.gtp của gCadas để lấy thông tin !", LIS.Components.GlobalDefining.messCaption);
                return;
            }

            int iRow = ContactList.Items.Count;

            int i = 0;
            int iPos = 0;

            string StrDuLieu = "";
            string tenfile = "";
            int lengan = 0;

            for (i = 0; i < iRow; i++)
            {
                if (ContactList.Items[i].Checked == true)
                {
                    SQLiteConnection m_dbConnection1;
                    m_dbConnection1 = new SQLiteConnection();
                    // The trailing space separates the Data Source part from PasswordPart, which
                    // is appended next.
                    _strVirtualSource = "Data Source = " + ContactList.Items[i].SubItems[2].Text + " ";
                    // An encrypted survey file opens with the password the user set (GtpFile).
                    _strVirtualSource += GtpFile.PasswordPart;
                    m_dbConnection = new SQLiteConnection(_strVirtualSource);
                    m_dbConnection.Open();

                    _Ma_XaGtp = XaID(Components.GlobalDefining.strMaXa);
                    // StrDuLieu collects the 1-based list numbers, such as "1, 3", for the final
                    // message; if it stays empty, nothing was checked.
                    if (StrDuLieu != "")
                    {
                        StrDuLieu = StrDuLieu + ", " + ContactList.Items[i].Text;
                    }
                    else
                    {
                        StrDuLieu = ContactList.Items[i].Text;
                    }

                    // tenfile is the file name with the folder, the first two characters and the
                    // extension removed. Example: DC12.gtp has length 8 and its dot at 4, so the
                    // extension ".gtp" has length 4, lengan = 8 - 4 - 2 = 2, and Substring(2, 2)
                    // gives "12". The name must contain a dot and have at least two characters
                    // before it.
                    strSQL = ContactList.Items[i].SubItems[2].Text;

                    iPos = strSQL.LastIndexOfAny(new[] { '\\', '/' });

                    strSQL = strSQL.Substring(iPos + 1);
                    lengan = strSQL.Length;
                    iPos = strSQL.LastIndexOf(".");
                    String chuoi2 = strSQL.Substring(iPos);
                    lengan = lengan - chuoi2.Length - 2;
                    tenfile = strSQL.Substring(2, lengan);
                    
                    LoadThuaDat(tenfile);
                    m_dbConnection.Close();

                }
            }

            if (StrDuLieu != "")
            {
                MessageBox.Show("Đã lấy xong dữ liệu từ gCadas: " + StrDuLieu + " vào MELLAZA", LIS.Components.GlobalDefining.messCaption);
            }
            else
            {
                MessageBox.Show("Vui lòng tích chọn các file *.gtp của gCadas để lấy thông tin !", LIS.Components.GlobalDefining.messCaption);
            }

        }

        /// <summary>
        /// Single-file mode: reads only the first ContactList entry, if it is checked, and calls
        /// LoadThuaDat with an empty tenfile; other entries are ignored. openFilePath is read here
        /// without a null test, so the caller's check must run first.
        /// </summary>
        private void UpdateGTPGR()
        {
            if (openFilePath.Length == 0)
            {
                MessageBox.Show("Vui lòng mở các file *.gtp của gCadas để lấy thông tin !", LIS.Components.GlobalDefining.messCaption);
                return;
            }

            int iRow = ContactList.Items.Count;

            string StrDuLieu = "";
            string tenfile = "";

            // An unchecked first entry skips the import and falls through to the prompt to tick
            // files.
            if (ContactList.Items[0].Checked == true)
            {
                SQLiteConnection m_dbConnection1;
                m_dbConnection1 = new SQLiteConnection();
                _strVirtualSource = "Data Source = " + ContactList.Items[0].SubItems[2].Text + " ";
                _strVirtualSource += GtpFile.PasswordPart;
                m_dbConnection = new SQLiteConnection(_strVirtualSource);
                m_dbConnection.Open();

                _Ma_XaGtp = XaID(Components.GlobalDefining.strMaXa);
                if (StrDuLieu != "")
                {
                    StrDuLieu = StrDuLieu + ", " + ContactList.Items[0].Text;
                }
                else
                {
                    StrDuLieu = ContactList.Items[0].Text;
                }

                //Load Thua Dat
                tenfile = "";
                LoadThuaDat(tenfile);
                m_dbConnection.Close();

            }

            // StrDuLieu is set only when the first entry was read, so it chooses between the done
            // message and the prompt.
            if (StrDuLieu != "")
            {
                MessageBox.Show("Đã lấy xong dữ liệu từ gCadas: " + StrDuLieu + " vào MELLAZA", LIS.Components.GlobalDefining.messCaption);
            }
            else
            {
                MessageBox.Show("Vui lòng tích chọn các file *.gtp của gCadas để lấy thông tin !", LIS.Components.GlobalDefining.messCaption);
            }

        }
    }
}
