/*
 * Copies the ChuSD data found through oProcess into one or more selected *.gtp SQLite files,
 * rewriting the file's Nguoi, ThongTinBoSung, ThuaDat, DaMucDichSuDung, NguonGocGiaoDat,
 * DangKyThua and GiayChungNhan rows. The open button lists the chosen files as ticked rows, and
 * each row keeps its full path. The import button then walks the ticked rows. For each one it
 * points the shared connection string oconnectdata at that file, takes a number from the file name
 * and hands it to ChuyenDoi_BangSaoLuuCest. Reads from the file go through loadData into
 * oDataSet1, and writes go through DoSQL and DoSQLReturn, each opening its own connection from
 * oconnectdata. Lookups in the other database go through oProcess.ConnectDB and oProcess.oDataSet.
 * The str, dtUpdate and oDataSet1 fields are shared scratch state that nearly every helper
 * overwrites, so statements are built and run strictly one after another.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SQLite;

using Microsoft.Win32;
using System.Text.RegularExpressions;

using System.Xml.XPath;
using System.Xml.Xsl;

using LIS.Components;

namespace LIS
{
    /// <summary>
    /// A single instance is reached through JustOnly and the static fForm. The form's work runs on
    /// the UI thread from the two button handlers: one fills lvwFile, the other runs Import over
    /// the ticked rows.
    /// </summary>
    public class frmgCadas : System.Windows.Forms.Form
    {
        /// <summary>
        /// The constructor opens this helper for its header lookups. idGCNMax, GetIdMDSDZ,
        /// GetIdNNGD, GetIdQSDD1, GetTenLD and the ChuSD query in both conversion methods run
        /// ConnectDB on it and then read oProcess.oDataSet, so each of those calls replaces the
        /// previous result.
        /// </summary>
        private ProcessData oProcess;
        /// <summary>
        /// Used only in the constructor, to fill the header fields and the title label while
        /// oProcess.oConnect is open.
        /// </summary>
        private A.AddItem oAdd;
        private string strTenTinh;
        private string strTenHuyen;
        private string strTenXa;
        private string strMaTinh;
        /// <summary>
        /// Shared SQL text buffer. Most methods build their statement here, and idGCNMax,
        /// GetMaXaByMaCSD, GetIdGCNMax and GetIdQSDD1 assign it as well. A statement under
        /// construction must therefore be run before any of them is called, unless the call sits
        /// inside the very expression being assigned to str.
        /// </summary>
        private string str;
        private string strTenTinhCSDL;
        private OpenFileDialog openFileDialog1;

        /// <summary>
        /// Holds the paths from the last accepted open dialog. Import only tests it for null or
        /// zero length; the files it actually converts come from the ticked rows of lvwFile.
        /// </summary>
        private string[] sFileNames;
        private OleDbCommand oCommand;
        /// <summary>
        /// Import opens this connection on each selected file before converting it.
        /// </summary>
        private SQLiteConnection oConnect;
        private A.ReadFile oReadFile;
        private SQLiteCommand oCommandData;
        private SQLiteConnection oConnectData;
        private SQLiteDataAdapter oAdapterData;
        /// <summary>
        /// Holds the result of the latest loadData call. Each call assigns a new DataSet, so a
        /// DataTable taken from an earlier result keeps its rows while later loadData calls run.
        /// </summary>
        private DataSet oDataSet1;
        /// <summary>
        /// Import reads this value from the current file's ThuaDat. ChuyenDoi_BangSaoLuu writes it
        /// unquoted as the XaID of the DaMucDichSuDung and DangKyThua rows it inserts.
        /// </summary>
        private string strMaXa;
        /// <summary>
        /// Scratch table shared by the lookups and the ChuSD query. Every assignment replaces it,
        /// so its content is valid only until the next GetId..., GetTenLD or owner-row query.
        /// </summary>
        private DataTable dtUpdate;

        /// <summary>
        /// The one live instance. JustOnly creates it and frmCadas_FormClosing clears it, so after
        /// a close the next JustOnly call builds a new form.
        /// </summary>
        public static frmgCadas fForm;
        private ProgressBar prbar;
        private GroupBox groupBox1;
        private ListView lvwFile;
        private ColumnHeader codes;
        private ColumnHeader filename;
        private Panel panel3;
        private GroupBox groupBox2;
        private MyXPButton btngCadas2MellaZa;
        private MyXPButton btnOpenFileDlg;
        private Label lblTieuDe;
        private Panel panel1;
        private Panel panel6;
        /// <summary>
        /// Connection string of the *.gtp file being converted. Import sets it per ticked row, and
        /// loadData, DoSQL and DoSQLReturn build a new connection from it on every call, so all
        /// file reads and writes go to whichever file Import last chose.
        /// </summary>
        private string oconnectdata = "";
        /// <summary>
        /// btngCadas2MellaZa_Click overwrites this with idGCNMax each time the import starts.
        /// </summary>
        long idcuso = 1;
        /// <summary>
        /// Suffix that GetMDSD2 appends after each number it writes; for example, 200 becomes "200
        /// m²".
        /// </summary>
        const string strMDT= " m²";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the helper objects and sets the progress bar to a hidden 0..100 scale with step
        /// 1. It then reads the header values through oAdd while oProcess.oConnect is open and
        /// closes that connection afterwards. The title label shows the text returned by GetSoCSDL.
        /// </summary>
        public frmgCadas()
        {
            InitializeComponent();

            oProcess = new ProcessData();
            oCommand = new OleDbCommand();
            oAdd = new A.AddItem();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            oReadFile = new A.ReadFile();

            prbar.Minimum = 0;
            prbar.Maximum = 100;
            prbar.Step = 1;
            prbar.Visible = false;

            // The oAdd getters below all receive oProcess.oConnect, so the connection is opened
            // first and closed only after the last getter.
            oProcess.OpenConnect();
            
            strTenTinh = oAdd.GetTenTinh(oProcess.oConnect);
            strTenHuyen = oAdd.GetTenHuyen(oProcess.oConnect);
            strTenXa = oAdd.GetTenXa(oProcess.oConnect);
            strMaTinh = oAdd.GetMaTinh(oProcess.oConnect);
            lblTieuDe.Text = oAdd.GetSoCSDL(oProcess.oConnect);
            strTenTinhCSDL = oAdd.GetTenTinhCSDL(oProcess.oConnect);
            oProcess.oConnect.Close();
            // Multiselect lets one dialog pick several *.gtp files, and each one becomes its own
            // ticked row in lvwFile.
            openFileDialog1.Multiselect = true;

        }
        private void btnExit_Click(object sender, System.EventArgs e)
        {
        }

        //check format
        private static bool IsInteger(string s)
        {
            // Counts as an integer any text that Convert.ToInt32 accepts, so the value must fit in
            // Int32. Leading or trailing spaces and a sign are allowed. "12345" gives true, while
            // "12a" and "3000000000" give false. A null string gives true, because Convert.ToInt32
            // maps null to 0.
            try
            {
                Int32 idf = Convert.ToInt32(s); return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when DateTime.Parse accepts the text under the current culture. CreateDate
        /// uses this to drop values that have the right shape but are not real dates.
        /// </summary>
        private bool IsDate(string Value)
        {
            bool rs = false;
            try
            {
                DateTime f = DateTime.Parse(Value);
                rs = true;
            }
            catch { }
            return rs;
        }
        /// <summary>
        /// Pulls a number out of text that has up to two leading non-digit characters, removing one
        /// character from the front at a time. "CH01234" fails, then "H01234" fails, then "01234"
        /// parses to 1234. Text that still fails after two removals, such as "ABC1", yields 0. A
        /// blank value also yields 0, since the empty string is not an integer.
        /// </summary>
        private long CheckInteger(string s)
        {
            long SoCM = 0;
            s = s.Trim();
            if (IsInteger(s))
            {
                Int64.TryParse(s, out SoCM);
            }
            else
            {
                // A further removal happens only while more than one character is left, so a
                // single non-numeric character returns 0 at once.
                if (s.Length > 1)
                {
                    s = s.Substring(1);
                    if (IsInteger(s))
                    {
                        Int64.TryParse(s, out SoCM);
                    }
                    else
                    {
                        if (s.Length > 1)
                        {
                            s = s.Substring(1);
                            if (IsInteger(s))
                            {
                                Int64.TryParse(s, out SoCM);
                            }
                        }
                    }
                }
            }
            return SoCM;
        }
        /// <summary>
        /// Runs a query against the file named by oconnectdata and leaves the rows in a fresh
        /// oDataSet1. The adapter opens and closes the connection itself during Fill. On an
        /// exception it shows the SQL text with the message and returns, so callers check
        /// oDataSet1.Tables.Count before reading.
        /// </summary>
        private void loadData(string cSQL)
        {
            try
            {
                oConnectData = new SQLiteConnection(oconnectdata);
                oCommandData = new SQLiteCommand(cSQL, oConnectData);
                // CommandTimeout is in seconds, so a long query on a large file runs for well over
                // two hours before it is stopped.
                oCommandData.CommandTimeout = 9999;
                oAdapterData = new SQLiteDataAdapter(oCommandData);
                // Fill the DataSet.
                oDataSet1 = new DataSet();
                oAdapterData.Fill(oDataSet1);

                oConnectData.Close();
                oConnectData.Dispose();
                oCommandData.Dispose();
                oAdapterData.Dispose();
            }
            catch (System.Data.OleDb.OleDbException esql)
            {
                DialogResult result = MessageBox.Show(cSQL + string.Format("Database Error: {0}", esql.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(cSQL + string.Format("Error: {0}", e.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        

        /// <summary>
        /// Runs one statement against the current file on a connection opened here and closed in
        /// finally. The conversion methods call it once per table change, so each statement commits
        /// on its own, and a later failure leaves earlier changes to the file in place.
        /// </summary>
        private bool DoSQL(string cSQL)
        {
            SQLiteConnection SQLconnection;
            bool myOk = true;
            try
            {
                SQLconnection = new SQLiteConnection(oconnectdata);
                SQLconnection.Open();
                try
                {
                    SQLiteCommand SQLAppend = new SQLiteCommand(cSQL, SQLconnection);
                    SQLAppend.CommandTimeout = 9999;
                    // The number of affected rows is discarded here; callers that need it use
                    // DoSQLReturn.
                    SQLAppend.ExecuteNonQuery();
                    
                }
                catch (System.Data.OleDb.OleDbException esql)
                {
                    DialogResult result = MessageBox.Show(string.Format("Database Error: {0}", esql.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    myOk = false;
                }
                finally
                {
                    SQLconnection.Close();
                    SQLconnection.Dispose();
                }
            }
            catch (System.Data.OleDb.OleDbException esql)
            {
                myOk = false;
                MessageBox.Show(string.Format("Database Error: {0}", esql.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return myOk;
        }

        /// <summary>
        /// Returns the row count from ExecuteNonQuery, which for an UPDATE is the number of rows it
        /// matched. The conversion methods read 0 as "no row exists yet" and then insert one. For
        /// example, updating NguonGocGiaoDat for a daMucDichSuDungId that has no row returns 0, and
        /// the Insert follows.
        /// </summary>
        private int DoSQLReturn(string cSQL)
        {
            SQLiteConnection SQLconnection;
            int iCount = 0;
            try
            {
                SQLconnection = new SQLiteConnection(oconnectdata);
                SQLconnection.Open();
                try
                {
                    SQLiteCommand SQLAppend = new SQLiteCommand(cSQL, SQLconnection);
                    iCount = SQLAppend.ExecuteNonQuery();
                    // A return inside try still runs the finally block, so the connection is
                    // closed before the count reaches the caller.
                    return iCount;
                }
                catch (System.Data.OleDb.OleDbException)
                {
                }
                finally
                {
                    SQLconnection.Close();
                    SQLconnection.Dispose();
                }
            }
            catch (System.Data.OleDb.OleDbException)
            {
            }
            return iCount;
        }

        /// <summary>
        /// Returns the existing form or creates one, so repeated calls show the same window while
        /// it is open. Once FormClosing has reset fForm, the next call builds a new form and runs
        /// the constructor's lookups again.
        /// </summary>
        public static frmgCadas JustOnly()
        {
            if (fForm == null) fForm = new frmgCadas();
            return fForm;
        }
        /// <summary>
        /// Rebuilds lvwFile from the files chosen in the dialog. Each row's text is its 1-based
        /// position, subitem 1 is the file name and subitem 2 is the full path, and every row
        /// starts ticked. Import reads the path back from SubItems[2] and reports rows by their
        /// text, so this layout must be kept.
        /// </summary>
        private void btnOpenFileDlg_Click(object sender, System.EventArgs e)
        {

            openFileDialog1.InitialDirectory = "c:\\";
            openFileDialog1.Filter = "txt files (*.gtp)| *.gtp";
            // This assignment replaces the one two lines above, so the dialog starts from the
            // location given by Application.ExecutablePath.
            openFileDialog1.InitialDirectory = Application.ExecutablePath;
            int j = 0;
            // The list is cleared before the dialog appears. Cancelling therefore leaves it empty
            // while sFileNames keeps the earlier selection, and Import then finds no ticked rows
            // and shows its tick-files message.
            lvwFile.Items.Clear();
            // Show the dialog and get result.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                if (openFileDialog1.FileName != null)
                    if (openFileDialog1.CheckFileExists)
                    {
                        sFileNames = openFileDialog1.FileNames;
    
                        foreach (string file in sFileNames)
                        {
                           ListViewItem lvi = new ListViewItem();
                            lvi.Text = (j + 1).ToString();
                            // Splits off the name after the last back or forward slash. With no
                            // slash, LastIndexOfAny returns -1 and the whole path is kept. For
                            // C:\data\DC12.gtp the name is DC12.gtp.
                            int i = file.LastIndexOfAny(new[] { '\\', '/' });
                            ListViewItem.ListViewSubItem lv1 = lvi.SubItems.Add(file.Substring(i + 1));
                            // The list has only two column headers, so this full path is stored on
                            // the row without being displayed.
                            ListViewItem.ListViewSubItem lv2 = lvi.SubItems.Add(file);
                            lvi.Checked = true;
                            ListViewItem lv0 = lvwFile.Items.Add(lvi);
                            j = j + 1;
                        }
                    }

        }

        /// <summary>
        /// Clearing the static reference makes JustOnly create a new form after this one closes,
        /// instead of handing back the closed one.
        /// </summary>
        private void frmCadas_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
            
        }
        /// <summary>
        /// Returns one more than the largest Val(Ma_CSD) in ChuSD, read through oProcess; a maximum
        /// of 57 gives 58. When ChuSD has no rows, the maximum is empty, TryParse leaves 0 and the
        /// result is 1. When the query returns no table, or reading row 0 throws, the result stays
        /// 0.
        /// </summary>
        private long idGCNMax()
        {
            long idMax = 0;
            str = "Select Max(Val(Ma_CSD)) As a from ChuSD ";
            oProcess.ConnectDB(str);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                DataTable oTable = oProcess.oDataSet.Tables[0];
                try
                {
                    long nxt = 0;
                    long.TryParse(oTable.Rows[0]["a"].ToString(), out nxt);

                    nxt++;

                    idMax = nxt;
                }
                catch { }
            }
            return idMax;
        }

        /// <summary>
        /// Sets idcuso, shows the progress bar for the duration of Import and hides it afterwards.
        /// Import runs on the UI thread, so the form does not respond to input until every ticked
        /// file has been handled and its messages closed.
        /// </summary>
        private void btngCadas2MellaZa_Click(object sender, System.EventArgs e)
        {
            idcuso = idGCNMax();
            prbar.Visible = true;
            Import();
            prbar.Visible = false;
        }
        
        /// <summary>
        /// Converts each ticked row of lvwFile in list order. For every ticked row it points
        /// oconnectdata at that file, opens it and reads strMaXa. It then takes a number from the
        /// file name and calls ChuyenDoi_BangSaoLuuCest. The row text goes into a2 when the call
        /// returns and into a1 when any exception escapes. After the loop it reports both lists, or
        /// asks for ticked files when none were ticked.
        /// </summary>
        private void Import()
        {
            // sFileNames stays null until a dialog has been accepted, so starting the import
            // before choosing any file shows this message.
            if (sFileNames == null)
            {
                DialogResult resul = MessageBox.Show("Vui lòng mở các file *.gtp của gCadas để cập nhật thông tin !", GlobalDefining.messCaption);
            }
            else
            {
                if (sFileNames.Length > 0)
                {
                    // oCount is the number of listed rows, while j counts only the ticked ones. If
                    // j is still 0 after the loop, nothing was selected, even when files are
                    // listed.
                    int oCount = lvwFile.Items.Count;
                    int i;
                    int j = 0;
                    string a1 = "";
                    string a2 = "";
                    string Ma_XaDB = "";
                    int N = 0;
                    for (i = 0; i < oCount; i++)
                    {
                        if (lvwFile.Items[i].Checked)
                        {
                            j = j + 1;
                            SQLiteConnection sqlconnection = new SQLiteConnection();
                            // Every later loadData, DoSQL and DoSQLReturn call reads this field,
                            // so it must be set before GetMaXaByMaCSD and the conversion below.
                            // The path comes from the hidden third subitem, and
                            // GtpFile.PasswordPart is appended to complete the string.
                            oconnectdata = "Data Source = " + lvwFile.Items[i].SubItems[2].Text + " ";
                            oconnectdata = oconnectdata + GtpFile.PasswordPart;

                            try
                            {
                                oConnect = new SQLiteConnection(oconnectdata);
                                oConnect.Open();
                                // GetMaXaByMaCSD reads through loadData, so it queries the file
                                // configured just above. Moving this call before the oconnectdata
                                // assignment would make it read the previous file.
                                strMaXa = GetMaXaByMaCSD(GlobalDefining.strMaXa);
                                str = lvwFile.Items[i].SubItems[2].Text;
                                // Reduces the path to the bare file name. k is then reused for the
                                // position of the extension dot.
                                int k = str.LastIndexOfAny(new[] { '\\', '/' });
                                str = str.Substring(k + 1);

                                N = str.Length;
                                k = str.LastIndexOf(".");
                                string s2 = str.Substring(k);
                                // The file-name length, minus the extension with its dot, minus
                                // two gives the length of the middle part. For "DC12.gtp" that is
                                // 8 - 4 - 2 = 2, and Substring(2, 2) gives "12". A name without a
                                // dot makes Substring(-1) throw. A name that is too short, such as
                                // "D.gtp" (5 - 4 - 2 = -1), also throws, and either case puts the
                                // row into a1.
                                N = N - s2.Length - 2;
                                // Ma_XaDB is pasted without quotes into the conversion SQL as the
                                // value compared with soHieuToBanDo and SH_BD. The middle of the
                                // file name therefore has to be plain digits for those queries to
                                // match rows.
                                Ma_XaDB = str.Substring(2, N);
                                ChuyenDoi_BangSaoLuuCest(Ma_XaDB);
                                // Row numbers build up into a comma-separated list such as "1, 3,
                                // 4". The first entry goes in without a separator.
                                if (a2 != "")
                                {
                                    a2 = a2 + ", " + lvwFile.Items[i].Text;
                                }
                                else
                                {
                                    a2 = lvwFile.Items[i].Text;
                                }
                            }
                            catch
                            {
                                // Statements that ran before the failure have already been
                                // committed, each on its own connection. A row reported here can
                                // therefore have part of its data updated; only the row number is
                                // recorded, not the error.
                                if (a1 != "")
                                {
                                    a1 = a1 + ", " + lvwFile.Items[i].Text;
                                }
                                else
                                {
                                    a1 = lvwFile.Items[i].Text;
                                }
                            }
                        }

                    
                    }
                    // The two lists are reported in separate messages, so one run can show a
                    // success message and then a failure message.
                    if (j > 0)
                    {
                        if (a2 != "")
                        {
                            System.Windows.Forms.DialogResult resul = MessageBox.Show("Đã cập nhật xong thông tin từ Mellaza: " + a2 + " vào gCadas", GlobalDefining.messCaption);
                        }
                        if (a1 != "")
                        {
                            MessageBox.Show("Chưa cập nhật được thông tin vào các file gCadas: " + a1, GlobalDefining.messCaption);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Vui lòng tích chọn các file *.gtp của gCadas để cập nhật thông tin !", GlobalDefining.messCaption);
                    }
                }
                else
                {
                    MessageBox.Show("Vui lòng mở các file *.gtp của gCadas để cập nhật thông tin !", GlobalDefining.messCaption);
                }
            }
        }

        /// <summary>
        /// Turns day/month/year text into yyyy-MM-dd for SQL, or returns "" when it cannot. Doubled
        /// slashes are collapsed first, and a day or month that is out of range becomes 1. A year
        /// that is not four characters long, or is below 1900, becomes 2010. For example,
        /// "5/3/2012" gives "2012-03-05", "15//08/99" gives "2010-08-15", and "3/2015" (month/year)
        /// gives "2015-03-01".
        /// </summary>
        private string CreateDate(string Value)
        {
            string a1, a2, a3;
            string[] mang;
            string str1 = "";
            try
            {
                if (Value != "")
                {
                    if (Value.Contains("//"))
                    {
                        Value = Value.Replace("//", "/");
                    }
                    // Only the first three parts are read, so "5/3/2012/x" is treated the same as
                    // "5/3/2012".
                    mang = Value.Split('/');
                    if (mang.Length > 2)
                    {
                        a1 = mang[0];
                        a2 = mang[1];
                        a3 = mang[2];
                        int ngay = 0;
                        int thang = 0;
                        int nam = 0;
                        int.TryParse(a1, out ngay);
                        int.TryParse(a2, out thang);
                        int.TryParse(a3, out nam);
                        // The checks use the parsed numbers but keep the original text when it is
                        // valid: "05" stays "05", and "5" is padded later by CreateSoGiay. A part
                        // that does not parse counts as 0 and is replaced by "1".
                        if (ngay < 1 || ngay > 31) a1 = "1";
                        if (thang < 1 || thang > 12) a2 = "1";
                        // The year is tested by text length and then by value, so "12" and "1850"
                        // both end up as "2010", while "2030" is kept.
                        if (a3.Length != 4) a3 = "2010";
                        if (nam < 1900) a3 = "2010";
                        str1 = CreateSoGiay(a1, a2, a3);
                    }
                    else
                    {
                        if (mang.Length == 2)
                        {
                            a2 = mang[0];
                            a3 = mang[1];
                            int thang = 0;
                            int nam = 0;
                            int.TryParse(a2, out thang);
                            int.TryParse(a3, out nam);
                            if (thang < 1 || thang > 12) a2 = "1";
                            if (a3.Length != 4) a3 = "2010";
                            if (nam < 1900) a3 = "2010";
                            str1 = CreateSoGiay("1", a2, a3);
                        }
                        else
                        {
                            // Text with no slash at all, such as "2012", gives no date.
                            str1 = "";
                        }
                    }
                    // This last check drops values that pass the range checks but are not real
                    // dates. "31/2/2012" becomes "2012-02-31", DateTime.Parse rejects it, and the
                    // result is "".
                    if (!IsDate(str1))
                    {
                        str1 = "";
                    }
                }
                else
                {
                    str1 = "";
                }
            }
            catch
            {
                str1 = "";
            }
            return str1;
        }
       
        /// <summary>
        /// Joins the parts as year-month-day and puts a zero before a one-character month or day;
        /// ("5", "12", "2011") gives "2011-12-05". The year is copied unchanged, and parts longer
        /// than two characters are not shortened.
        /// </summary>
        private string CreateSoGiay(string a1, string a2, string a3)
        {
            string str = "";
            if (a1.Length < 2)
            {
                if (a2.Length < 2)
                {
                    str = a3 + "-0" + a2 + "-0" + a1;
                }
                else
                {
                    str = a3 + "-" + a2 + "-0" + a1;
                }
            }
            else
            {
                if (a2.Length < 2)
                {
                    str = a3 + "-0" + a2 + "-" + a1;
                }
                else
                {
                    str = a3 + "-" + a2 + "-" + a1;
                }
            }
            return str;
        }
        
        private void lblTieuDe_Click()
        {

        }
        

        /// <summary>
        /// Takes the last six characters of text longer than six and keeps them as text, so leading
        /// zeros survive: "9900012345" gives "012345". When those six characters read as 0 or are
        /// not a number, or the input has six characters or fewer, it returns a single space.
        /// </summary>
        private string SHS(string str)
        {
            string str1 = "";
            if (str.Length > 6)
            {
                str1 = str.Substring(str.Length - 6);
            }

            long n = 0; Int64.TryParse(str1, out n);
            if (n == 0)str1 = " ";
            return str1;
        }
        /// <summary>
        /// Maps the code to the number written unquoted into DonViCap: "CH" gives 0, "CT" gives 1
        /// and "CS" gives 2. A blank value, or any other value, gives 0. The match is exact on the
        /// untrimmed text, so " CS" or "cs" also falls through to 0.
        /// </summary>
        private string DonVi(string str, string ma_DTSD)
        {
            string str1 = "0";
            if (str.Trim() != "")
            {
                switch (str)
                {
                    case "CH":
                        str1 = "0";
                        break;
                    case "CS":
                        str1 = "2";
                        break;
                    case "CT":
                        str1 = "1";
                        break;
                }
            }
            return str1;
        }
        /// <summary>
        /// Builds the CoQuanCap text from the same codes as DonVi, using names held in
        /// GlobalDefining. "CS" gives its fixed prefix plus TenTinh, and "CT" gives "UBND " plus
        /// TenTinh. "CH", a blank value or any other code gives "UBND " plus TenHuyen.
        /// </summary>
        private string CoQuanCap(string str, string ma_DTSD)
        {
            string str1 = "UBND " + GlobalDefining.TenHuyen;
            if (str.Trim() != "")
            {
                switch (str)
                {
                    case "CH":
                        str1 = "UBND " + GlobalDefining.TenHuyen;
                        break;
                    case "CS":
                        str1 = "Sở Tài nguyên và Môi trường " + GlobalDefining.TenTinh;
                        break;
                    case "CT":
                        str1 = "UBND " + GlobalDefining.TenTinh;
                        break;
                }
            }
            return str1;
        }
        /// <summary>
        /// Works on the same last six characters as SHS but returns the parsed number, so leading
        /// zeros are lost and a failed parse gives "0": "9900012345" gives "12345". It needs more
        /// than seven characters, so seven-character input gives "0" here, while SHS would still
        /// shorten it.
        /// </summary>
        private string String2Gmail(string str)
        {
            string str1 = "";
            if (str.Length > 7)
            {
                str1 = str.Substring(str.Length - 6);
            }

            long n = 0; Int64.TryParse(str1, out n);
            str1 = n.ToString();
            return str1;
        }

        /// <summary>
        /// Returns the XaID of the first ThuaDat row in the current file. It returns "0" when the
        /// table has no rows or that value is blank. It reads through loadData, so oconnectdata
        /// must already name the file.
        /// </summary>
        private string GetMaXaByMaCSD(string macsd)
        {
            string str1 = "0";
            int n = 0;
            int.TryParse(macsd, out n);
            str ="Select XaID From ThuaDat ";

            loadData(str);
            if (oDataSet1.Tables.Count > 0)
            {
                dtUpdate = oDataSet1.Tables[0];
                if (dtUpdate.Rows.Count > 0)
                {
                    if (dtUpdate.Rows[0]["XaID"].ToString() != "")
                    {
                        str1 = dtUpdate.Rows[0]["XaID"].ToString();
                    }
                }
                dtUpdate.Dispose();
            }
            return str1;
        }
        /// <summary>
        /// Reads the largest GiayChungNhanID in the current file, or "0" when there is none. After
        /// a GiayChungNhan insert, the callers take this value as the id of the new row, so that
        /// insert must be the most recent write to GiayChungNhan when this runs.
        /// </summary>
        private string GetIdGCNMax()
        {
            string str1 = "0";
            str = "SELECT Max(GiayChungNhanID) as maxNguoi from GiayChungNhan";
            loadData(str);
            if (oDataSet1.Tables.Count > 0)
            {
                dtUpdate = oDataSet1.Tables[0];
                if (dtUpdate.Rows.Count > 0)
                {
                    if (dtUpdate.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        str1 = dtUpdate.Rows[0]["maxNguoi"].ToString();
                    }
                }
                dtUpdate.Dispose();
            }
            return str1;
        }
        /// <summary>
        /// Looks up the LoaiMucDichSuDungID for a code in LoaiDat through oProcess, with quotes
        /// doubled. It falls back to 273 when no row matches or the value is blank, so every call
        /// returns a non-empty id.
        /// </summary>
        private string GetIdMDSDZ(string ma_MDSD) {
            string str1 = "273";
            string str = "Select LoaiMucDichSuDungID From LoaiDat Where MDSuDung ='" + (ma_MDSD ?? "").Replace("'", "''") + "'";
            oProcess.ConnectDB(str);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                dtUpdate = oProcess.oDataSet.Tables[0];
                if (dtUpdate.Rows.Count > 0)
                {
                    if (dtUpdate.Rows[0]["LoaiMucDichSuDungID"].ToString() != "")
                    {
                        str1 = dtUpdate.Rows[0]["LoaiMucDichSuDungID"].ToString();
                    }
                }
                dtUpdate.Dispose();
            }
            return str1;
        }
        /// <summary>
        /// Performs the same kind of lookup in NguonGoc by NguonGocTat, but falls back to "".
        /// Callers test for an empty result; the Cest conversion, for example, inserts '5' in its
        /// place.
        /// </summary>
        private string GetIdNNGD(string ma_MDSD)
        {
            string str1 = "";
            string str = "Select LoaiNguonGocSuDungDatID From NguonGoc Where NguonGocTat =  '" + (ma_MDSD ?? "").Replace("'", "''") + "'";
            oProcess.ConnectDB(str);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                dtUpdate = oProcess.oDataSet.Tables[0];
                if (dtUpdate.Rows.Count > 0)
                {
                    if (dtUpdate.Rows[0]["LoaiNguonGocSuDungDatID"].ToString() != "")
                    {
                        str1 = dtUpdate.Rows[0]["LoaiNguonGocSuDungDatID"].ToString();
                    }
                }
                dtUpdate.Dispose();
            }
            return str1;
        }
        /// <summary>
        /// Returns the largest DaMucDichSuDungID read through oProcess, or "0".
        /// ChuyenDoi_BangSaoLuu calls it right after inserting a DaMucDichSuDung row through
        /// oProcess.DoSQL and takes the result as that row's id.
        /// </summary>
        private string GetIdQSDD1()
        {
            string str1 = "0";
            str = "SELECT Max(DaMucDichSuDungID) as maxNguoi from DaMucDichSuDung";
            oProcess.ConnectDB(str);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                dtUpdate = oProcess.oDataSet.Tables[0];
                if (dtUpdate.Rows.Count > 0)
                {
                    if (dtUpdate.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        str1 = dtUpdate.Rows[0]["maxNguoi"].ToString();
                    }
                }
                dtUpdate.Dispose();
            }
            return str1;
        }
        /// <summary>
        /// Returns the trimmed Ten_LD of the LoaiDat row whose MDSuDung equals the code, or "" when
        /// no row matches. It builds its query in a local str, so calling it while a statement is
        /// being built leaves the shared buffer untouched.
        /// </summary>
        private string GetTenLD(string ma_MDSD)
        {
            string str1 = "";
            string str = "Select Ten_LD From LoaiDat  Where  MDSuDung = '" + (ma_MDSD ?? "").Replace("'", "''") + "'";
            oProcess.ConnectDB(str);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                DataTable oTable = oProcess.oDataSet.Tables[0];
                if (oTable.Rows.Count > 0)
                {
                    DataRow dr = oTable.Rows[0];
                    str1 = dr["Ten_LD"].ToString().Trim();
                }
                oTable.Dispose();
            }
            return str1;
        }

        /// <summary>
        /// Builds the text stored in thoiHanSuDung. A code without '+' returns hansudung trimmed. A
        /// code with '+' is split, and each non-empty value is prefixed with the GetTenLD name of
        /// its part: hansudungdato with part 0, hansudung with part 1 and hansudung2 with part 2,
        /// joined by "; ". With names N0 and N1, code "P0+P1", hansudungdato "X" and hansudung "Y"
        /// give "N0: X; N1: Y". When hansudungdato is empty, the result is "N1: Y".
        /// </summary>
        private string CreateThoiHan(string ma_MDSD, string hansudung, string hansudungdato, string hansudung2)
        {
            string str1 = hansudungdato.Trim();
            string[] str11;
            string str2 = "";
            string str3 = "";
            string str4 = "";
            if (Enumerable.Contains(ma_MDSD, '+'))
            {
                str11 = ma_MDSD.Split('+');
                int xx = str11.Length;
                if (str11.Length > 1)
                {
                    str2 = str11[0];
                    str3 = str11[1];
                    if (str11.Length > 2) { str4 = str11[2]; }
                }
                if (str1 != "")
                {
                    str1 = GetTenLD(str11[0]) + ": " + str1;
                    
                }

                // xx is the number of parts, so hansudung is used only with at least two parts and
                // hansudung2 only with three. Extra values beyond the parts of the code are left
                // out.
                if (xx > 1)
                {
                    if (hansudung != "")
                    {
                        if (str1 != "")
                        {
                            str1 = str1 + "; " + GetTenLD(str11[1]) + ": " + hansudung;
                        }
                        else
                        {
                            str1 = str1 + GetTenLD(str11[1]) + ": " + hansudung;
                        }

                    }
                }
                if (xx > 2)
                {
                    if (hansudung2 != "")
                    {
                        if (str1 != "")
                        {
                            str1 = str1 + "; " + GetTenLD(str11[2]) + ": " + hansudung2;
                        }
                        else
                        {
                            str1 = str1 + GetTenLD(str11[2]) + ": " + hansudung2;
                        }

                    }
                }


            }
            else
            {
                str1 = hansudung.Trim();
            }
            return str1;
        }

        /// <summary>
        /// Builds a list of LoaiDat names with areas for a code of up to three parts. The first
        /// part gets ODT, the second gets lnpNong, and the third gets what remains of dientich
        /// after both. Parts A+B+C with dientich 500, ODT 200 and lnpNong 100 give "name(A): 200
        /// m²; name(B): 100 m²; name(C): 200 m²". When neither lnpNong nor the remainder is
        /// positive, only the first name is returned, without an area. A code without '+' returns
        /// just its name.
        /// </summary>
        private string GetMDSD2(string ma_MDSD, double dientich, double ODT, double lnpNong)
        {
            string str1 = "";
            // When ODT and lnpNong together exceed dientich, the remainder is negative and the
            // tests below treat it the same as zero.
            double dtlai = dientich - ODT - lnpNong;
            string[] str11;
            string str2 = "";
            string str3 = "";
            string str4 = "";
            if (Enumerable.Contains(ma_MDSD, '+'))
            {
                str11 = ma_MDSD.Split('+');
                int xx = str11.Length;
                if (str11.Length > 1)
                {
                    str2 = str11[0];
                    str3 = str11[1];
                    if (str11.Length > 2) { str4 = str11[2]; }
                }
                str1 = GetTenLD(str11[0]);
                // Numbers are written with double.ToString, so the decimal separator follows the
                // current culture.
                if (lnpNong > 0 || dtlai > 0) str1 =str1+ ": " + ODT.ToString() + strMDT;

                if (lnpNong > 0)
                {
                    str1 = str1 + "; " + GetTenLD(str3) + ": " + lnpNong.ToString() + strMDT;
                }

                if (dtlai > 0)
                {
                    str1 = str1 + "; " + GetTenLD(str4) + ": " + dtlai.ToString() + strMDT;
                }


            }
            else
            {
                str1 = GetTenLD(ma_MDSD);
            }
            return str1;
        }

        /// <summary>
        /// Converts the rows of the current file whose soHieuToBanDo equals macssx. For each
        /// DangKyThua row joined to ThuaDat, it queries ChuSD and Thuadat through oProcess by
        /// GlobalDefining.strMaXa, macssx and the row's soThuTuThua. Each match then drives, in
        /// order: Nguoi, both ThongTinBoSung rows, ThuaDat, the first active DaMucDichSuDung and
        /// its NguonGocGiaoDat, DangKyThua, and an update or insert of GiayChungNhan, all through
        /// DoSQL against the file. A DangKyThua row with no match changes nothing.
        /// </summary>
        private void ChuyenDoi_BangSaoLuuCest(string macssx)
        {
            long ub;
            
            // The Group by collapses repeated joined rows, so each combination of NguoiID,
            // ThuaDatID, GiayChungNhanID, DonDangKyID and DangKyThuaID is handled once, ordered by
            // soHieuToBanDo and then soThuTuThua.
            str = "select a.NguoiID, b.thuaDatId, GiayChungNhanID,   ";
            str = str + " donDangKyId, DangKyThuaID, b.soHieuToBanDo, b.soThuTuThua ";
            str = str + " from DangKyThua a, ThuaDat b";
            str = str + " Where a.thuaDatId = b.thuaDatId  ";
            str = str + " and b.soHieuToBanDo = " + macssx;
            str = str + " Group by a.NguoiID, b.thuaDatId, GiayChungNhanID,donDangKyId, DangKyThuaID, b.soHieuToBanDo, b.soThuTuThua ";
            str = str + " order by b.soHieuToBanDo, b.soThuTuThua ";


            // Later loadData calls inside the loop replace oDataSet1 again. oTable keeps the rows
            // of this query because it references this particular table, not the field.
            loadData(str);
            if (oDataSet1.Tables.Count > 0)
            {
                DataTable oTable = oDataSet1.Tables[0];
                foreach (DataRow dr in oTable.Rows)
                {
                    #region vong sosanh
                    string thuadatid = "";
                    string sothua = "";
                    string nguoiid = "";
                    string gcnid = "";
                    string donid = "";
                    string dangkythuaid = "";
                    
                    string diachi = "";

                    // All ids stay as text and are pasted into later statements. An empty
                    // GiayChungNhanID makes the last section insert a new GiayChungNhan row
                    // instead of updating one.
                    sothua = dr["soThuTuThua"].ToString();
                    nguoiid = dr["NguoiID"].ToString();
                    thuadatid = dr["ThuaDatID"].ToString();
                    gcnid = dr["GiayChungNhanID"].ToString();

                    dangkythuaid = dr["DangKyThuaID"].ToString();
                    donid = dr["donDangKyID"].ToString();

                    string hoten = "";

                    // This query goes to the database behind oProcess, not to the file. Rows match
                    // on Ma_Xa from GlobalDefining.strMaXa and on the number pair, so if several
                    // ChuSD rows match, each runs the full set of updates and the last one's
                    // values remain.
                    str = "Select * from ChuSD a, Thuadat b Where a.ma_CSD= b.ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa= '" + GlobalDefining.strMaXa + "'";
                    str = str + " and SH_BD = " + macssx + " and Ma_Thua = " + sothua;

                    oProcess.ConnectDB(str);
                    if (oProcess.oDataSet.Tables.Count > 0)
                    {
                        // GetIdMDSDZ, GetIdNNGD and GetTenLD reassign dtUpdate later in this body.
                        // The foreach keeps its own reference to these rows, but code added below
                        // must not read dtUpdate expecting the ChuSD rows.
                        dtUpdate = oProcess.oDataSet.Tables[0];
                        foreach (DataRow dr1 in dtUpdate.Rows)
                        {
                            // The name is Ho_CSD and Ten_CSD joined by one space; its quotes are
                            // doubled when it is placed in the SQL.
                            hoten = dr1["Ho_CSD"].ToString() + " " + dr1["Ten_CSD"].ToString();
                            
                            diachi = dr1["Dia_DanhO"].ToString().Trim();

                            bool DN = true;
                            bool GioiTinh = true;
                            bool vochong = true;
                            bool hogia = true;
                            bool gioitinhsudung = true;

                            // TryParse sets its output to false whenever the text is not "True" or
                            // "False". A blank or numeric field therefore gives false, not the
                            // initial true.
                            bool.TryParse(dr1["DN"].ToString(), out DN);
                            bool.TryParse(dr1["Gioi_Tinh"].ToString(), out GioiTinh);
                            bool.TryParse(dr1["VoChong"].ToString(), out vochong);
                            bool.TryParse(dr1["ChuHo"].ToString(), out hogia);
                            bool.TryParse(dr1["GioiTinhDongSuDung"].ToString(), out gioitinhsudung);

                            // When Dia_DanhO equals the fixed text (compared in lower case), the
                            // value written to DiaChi falls back to Dia_Chi.
                            if (diachi.ToLower() == "xâm canh") diachi = dr1["Dia_Chi"].ToString().Trim();
                            #region add tt theo nguoiID
                            // Builds one UPDATE for the Nguoi row of this registration. Each
                            // optional column gets either its quoted value, with quotes doubled,
                            // or null. A blank source field therefore clears the column instead of
                            // keeping the old value.
                            str = " Update Nguoi set ";
                            str = str + " HoTen = '" + hoten.Replace("'", "''") + "'";

                            if (dr1["Nam_Sinh"].ToString().Trim() != "")
                            {
                                str = str + ", namSinh = '" + dr1["Nam_Sinh"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", namSinh = null ";
                            }
                            // DiaChi2 is written only together with HoTen2: it takes DiaChiVC when
                            // that is present, otherwise the first DiaChi value. Without
                            // HoTenVoChong, both columns are set to null.
                            if (dr1["HoTenVoChong"].ToString().Trim() != "")
                            {
                                str = str + ", HoTen2 = '" + dr1["HoTenVoChong"].ToString().Trim().Replace("'", "''") + "'";
                                if (dr1["DiaChiVC"].ToString().Trim() != "")
                                {
                                    str = str + ", DiaChi2 = '" + dr1["DiaChiVC"].ToString().Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str = str + ", DiaChi2 = '" + diachi.Replace("'", "''") + "'";
                                }
                            }
                            else
                            {
                                str += ", HoTen2 = null, DiaChi2 = null ";
                            }
                            if (dr1["NamSinhVC"].ToString().Trim() != "")
                            {
                                str = str + ", namSinh2 = '" + dr1["NamSinhVC"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", namSinh2 = null ";
                            }
                            // Each flag becomes 1 or 0; ChuHo sets hoGiaDinh and inHoOngBa to the
                            // same value.
                            if (!GioiTinh)
                            {
                                str += ", gioiTinh = 0  ";
                            }
                            else
                            {
                                str += ", gioiTinh = 1 ";
                            }
                            if (!hogia)
                            {
                                str += ", hoGiaDinh = 0 , inHoOngBa = 0 ";
                            }
                            else
                            {
                                str += " , hoGiaDinh = 1 , inHoOngBa = 1 ";
                            }
                            if (!vochong)
                            {
                                str += ", voChongDongSuDung = 0 ";
                            }
                            else
                            {
                                str += " , voChongDongSuDung = 1 ";
                            }

                            str = str + ", DiaChi = '" + diachi.Replace("'", "''") + "'";

                            // NguoiID comes from the file and is pasted without quotes, so it must
                            // be numeric text for the statement to match.
                            str = str + " Where NguoiID = " + nguoiid;

                            bool yesno1 = DoSQL(str);

                            // The ThongTinBoSung row with laThongTinCuaChuThe = 1 gets So_CMND and
                            // its related fields. The next statement writes CMNDVC and its fields
                            // to the row with 0. If either row is missing, its UPDATE matches
                            // nothing and no row is created.
                            str = " Update ThongTinBoSung set ";
                            if (dr1["So_CMND"].ToString().Trim() != string.Empty)
                            {
                                str = str + " SoGiayTo = '" + dr1["So_CMND"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += " SoGiayTo = null ";
                            }
                            if (dr1["LoaiGiayTo1"].ToString().Trim() != string.Empty)
                            {
                                str = str + ",  LoaiGiayTo = '" + dr1["LoaiGiayTo1"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", LoaiGiayTo = null ";
                            }
                            if (dr1["NGAY_CAP"].ToString().Trim() != string.Empty)
                            {
                                // CreateDate can return "", which writes an empty string rather
                                // than null when the source date cannot be read.
                                str = str + ", Ngaycap = '" + CreateDate(dr1["NGAY_CAP"].ToString().Trim()).Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", Ngaycap = null ";
                            }
                            if (dr1["CAP_TAI"].ToString().Trim() != string.Empty)
                            {
                                str = str + ", noiCap = '" + dr1["CAP_TAI"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", noiCap = null ";
                            }
                            str = str + "  Where nguoiId = '" + nguoiid.Replace("'", "''") + "' and laThongTinCuaChuThe = 1 ";
                            bool yesno7 = DoSQL(str);

                            str = " Update ThongTinBoSung set ";
                            if (dr1["CMNDVC"].ToString().Trim() != string.Empty)
                            {
                                str = str + " SoGiayTo = '" + dr1["CMNDVC"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += " SoGiayTo = null ";
                            }
                            if (dr1["LoaiGiayTo2"].ToString().Trim() != string.Empty)
                            {
                                str = str + ",  LoaiGiayTo = '" + dr1["LoaiGiayTo2"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", LoaiGiayTo = null ";
                            }
                            if (dr1["NgayCapVC"].ToString().Trim() != string.Empty)
                            {
                                str = str + ", Ngaycap = '" + CreateDate(dr1["NgayCapVC"].ToString().Trim()).Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", Ngaycap = null ";
                            }
                            if (dr1["CapTaiVC"].ToString().Trim() != string.Empty)
                            {
                                str = str + ", noiCap = '" + dr1["CapTaiVC"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", noiCap = null ";
                            }
                            str = str + "  Where nguoiId = '" + nguoiid.Replace("'", "''") + "' and laThongTinCuaChuThe = 0 ";
                            bool yesno8 = DoSQL(str);
                            #endregion

                            #region add tt theo thua dat
                            // ThuaDat receives the DienTich values, mucDichSuDungGhep, diaChi and
                            // the columns ending in Cu. dienTichCu is the only one pasted without
                            // quotes, so its source text must be a plain number.
                            str = " Update ThuaDat set ";
                            if (dr1["dien_Tich"].ToString().Trim() != string.Empty)
                            {
                                str = str + " dienTich = '" + dr1["dien_Tich"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += " dienTich = null ";
                            }
                            if (dr1["dienTichPhapLy"].ToString().Trim() != string.Empty)
                            {
                                str = str + ", dienTichPhapLy = '" + dr1["dienTichPhapLy"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", dienTichPhapLy = null ";
                            }
                            if (dr1["Ma_MDSD"].ToString().Trim() != string.Empty)
                            {
                                str = str + ", mucDichSuDungGhep = '" + dr1["Ma_MDSD"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                // A blank Ma_MDSD is stored as the code 'BCS'.
                                str += ", mucDichSuDungGhep = 'BCS' ";
                            }
                            if (dr1["Dia_Danh"].ToString().Trim() != "")
                            {
                                str = str + ",  diaChi = '" + dr1["Dia_Danh"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ",  diaChi = null ";
                            }
                            if (dr1["ToCu"].ToString().Trim() != "")
                            {
                                str = str + ",  soHieuToBanDoCu = '" + dr1["ToCu"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ",  soHieuToBanDoCu = null ";
                            }
                            if (dr1["ThuaCu"].ToString().Trim() != "")
                            {
                                str = str + ",  soThuTuThuaCu = '" + dr1["ThuaCu"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ",  soThuTuThuaCu = null ";
                            }
                            if (dr1["dienTichCu"].ToString().Trim() != "")
                            {
                                str = str + ",  dienTichCu = " + dr1["dienTichCu"].ToString().Trim() + " ";
                            }
                            else
                            {
                                str += ",  dienTichCu = null ";
                            }
                            if (dr1["SoPhatHanhCu"].ToString().Trim() != "")
                            {
                                str = str + ",  SoPhatHanhCu = '" + dr1["SoPhatHanhCu"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ",  SoPhatHanhCu = null ";
                            }
                            if (dr1["NgayCapCu"].ToString().Trim() != "")
                            {
                                str = str + ",  NgayCapGiayCu = '" + CreateDate(dr1["NgayCapCu"].ToString().Trim()).Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ",  NgayCapGiayCu = null ";
                            }
                            if (dr1["MDSDCu"].ToString().Trim() != "")
                            {
                                str = str + ",  MucDichSuDungCu = '" + dr1["MDSDCu"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ",  MucDichSuDungCu = null ";
                            }
                            if (dr1["soVaoSoGCNCu"].ToString().Trim() != "")
                            {
                                str = str + ",  soVaoSoCu = '" + dr1["soVaoSoGCNCu"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ",  soVaoSoCu = null ";
                            }
                            if (dr1["GiayToKemTheo"].ToString().Trim() != "")
                            {
                                str = str + ",  loaiGiayToHienCo = '" + dr1["GiayToKemTheo"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ",  loaiGiayToHienCo = null ";
                            }
                            // Convert.ToBoolean accepts only "True" or "False" text, in any case
                            // and with surrounding spaces. Any other value, including a blank
                            // field, throws; Import then lists this file under a1, with the
                            // statements above already committed.
                            if (System.Convert.ToBoolean(dr1["khuDanCu"].ToString().Trim()))
                            {
                                str += " ,khuDanCu =  1 ";
                            }
                            else
                            {
                                str += ", khuDanCu = 0 ";
                            }

                            str = str + " Where ThuaDatID = " + thuadatid;

                            bool yesno10 = DoSQL(str);
                            #endregion

                            #region update thong tin ve Dadmuc
                            // Row 0 of dadmuc holds up to three daMucDichSuDungId values and row 1
                            // the matching loaiMucDichSuDungKiemKeId, in query order. All nine
                            // cells start as "", so an empty cell means the DaMucDichSuDung row
                            // does not exist.
                            string[,] dadmuc;//0 daMucDichSuDungId, 1 loaiMucDichSuDungKiemKeId
                            dadmuc = new string[3, 3];
                            string temp = dr1["Ma_MDSD"].ToString().Trim();
                            int i, j;
                            for (i = 0; i < 3; i++)
                                for (j = 0; j < 3; j++)
                                    dadmuc[i, j] = "";

                            string[] mang;
                            mang = temp.Split('+');

                            // Finds, in the file, the DaMucDichSuDung rows with TrangThai = 1 that
                            // link to this soHieuToBanDo and soThuTuThua through DangKyThua.
                            str = "Select distinct a.daMucDichSuDungId,  loaiMucDichSuDungKiemKeId, c.ThuaDatID From DaMucDichSuDung a, ";
                            str = str + " DangKyThua b, ThuaDat c Where a.daMucDichSuDungId = b.daMucDichSuDungId ";
                            str = str + " and b.ThuaDatID = c.ThuaDatId ";
                            str = str + " and a.TrangThai = 1  ";
                            str = str + " and c.soHieuToBanDo = " + macssx + " and c.soThuTuThua = " + sothua;

                            loadData(str);
                            if (oDataSet1.Tables.Count > 0)
                            {
                                DataTable oTable1 = oDataSet1.Tables[0];
                                int k = 0;
                                foreach (DataRow dr11 in oTable1.Rows)
                                {
                                    // Only the first three rows are kept, although k still counts
                                    // them all.
                                    if (k < 3) { dadmuc[0, k] = dr11["daMucDichSuDungId"].ToString(); dadmuc[1, k] = dr11["loaiMucDichSuDungKiemKeId"].ToString(); }

                                    k = k + 1;
                                }
                                oTable1.Dispose();
                            }

                            Boolean sddung = false;
                            Boolean chinh = true;
                            // The whole Ma_MDSD text is looked up, so a code containing '+' gets
                            // whatever id LoaiDat holds for that exact text, or the 273 fallback.
                            string Madadmuc = GetIdMDSDZ(dr1["Ma_MDSD"].ToString());
                            //update the DaMucDichSuDung
                            str = "Update DaMucDichSuDung Set ";
                            // Dien_Tich is pasted without quotes, so it must be numeric text for
                            // this UPDATE to run.
                            str = str + " DienTich = " + dr1["Dien_Tich"].ToString() + " ";

                            // The two id columns are set only when Ma_MDSD is not blank; otherwise
                            // they keep their current values.
                            if (temp != "")
                            {
                                str = str + ",  loaiMucDichSuDungKiemKeId = '" + Madadmuc.Replace("'", "''") + "'";
                                str = str + ",  loaiMucDichSuDungId = '" + Madadmuc.Replace("'", "''") + "'";
                            }

                            if (dr1["MDSDChiTiet"].ToString() != "")
                            {
                                str = str + ",  MucDichSuDungChiTiet = '" + dr1["MDSDChiTiet"].ToString().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ",  MucDichSuDungChiTiet = null ";
                            }
                            if (dr1["HanSuDung"].ToString() != "")
                            {
                                // When HanSuDung is present, the text comes from CreateThoiHan,
                                // which labels each value with its LoaiDat name for a code
                                // containing '+'.
                                str = str + ",  thoiHanSuDung = '" + CreateThoiHan(dr1["Ma_MDSD"].ToString(), dr1["HanSuDung"].ToString(), dr1["HanSuDungDatO"].ToString(), dr1["HanSuDung2"].ToString()).Replace("'", "''") + "'";
                            }
                            else
                            {
                                // When HanSuDung is blank, codes "ONT" and "ODT" get the fixed
                                // text and every other code gets null.
                                if (dr1["Ma_MDSD"].ToString() != "ONT" && dr1["Ma_MDSD"].ToString() != "ODT")
                                {
                                    str += ",  thoiHanSuDung = null ";
                                }
                                else
                                {
                                    str += ", thoiHanSuDung = 'Lâu dài' ";
                                }
                            }
                            // sddung and chinh are fixed above, so this method always writes
                            // SuDungChung = 0 and LaMucDichChinh = 1.
                            if (sddung)
                            {
                                str += ",  SuDungChung =  1 ";
                            }
                            else
                            {
                                str += ",  SuDungChung =  0 ";
                            }
                            if (chinh)
                            {
                                str += ",  LaMucDichChinh =  1 ";
                            }
                            else
                            {
                                str += ",  LaMucDichChinh =  0 ";
                            }
                            str = str + " Where  daMucDichSuDungId = " + dadmuc[0, 0];
                            // A parcel with no active use row has no use to update or to give an origin.
                            if (dadmuc[0, 0] != "") DoSQL(str);
                            string thangNNGD = GetIdNNGD(dr1["NguonGocTat"].ToString());
                            // update nguon goc
                            str = "Update NguonGocGiaoDat Set trangthai= 1 ";
                            if (thangNNGD != "")
                            {
                                str = str + ",  loaiNguonGocSuDungDatId = '" + thangNNGD + "'";
                            }
                            str = str + " Where daMucDichSuDungId = " + dadmuc[0, 0];

                            // kk is -1 when there is no DaMucDichSuDung row, which skips both the
                            // update and the insert. It is 0 when the update matched no
                            // NguonGocGiaoDat row, and only then is a row inserted. For example,
                            // dadmuc[0, 0] = "17" with no matching row gives kk = 0 and an insert
                            // carrying thuadatid, '17' and TrangThai 1.
                            int kk = dadmuc[0, 0] != "" ? DoSQLReturn(str) : -1;
                            if (kk == 0)
                            {
                                str = "Insert into NguonGocGiaoDat(LoaiNguonGocSuDungDatID,";
                                str = str + " ThuaDatID, DaMucDichSuDungID, TrangThai)";
                                str = str + " Values( ";
                                if (thangNNGD != "")
                                {
                                    str += thangNNGD;
                                }
                                else
                                {
                                    // When GetIdNNGD finds no id, the new row gets the id '5'.
                                    str += " '5' ";
                                }
                                str = str + ", " + thuadatid;
                                str = str + ", '" + dadmuc[0, 0] + "'";
                                str = str + " , 1)";
                                bool yesno2 = DoSQL(str);
                            }
                            #endregion

                            #region update dang ky thua
                            // DaDangKy comes from DN and DuDieuKien from DuDieuKienCapGiay. Both
                            // use Convert.ToBoolean, so the same True/False requirement applies as
                            // for khuDanCu.
                            str = "Update DangKyThua set ";
                            if (System.Convert.ToBoolean(dr1["DN"].ToString()))
                            {
                                str = str + " DaDangKy = 1 ";
                            }
                            else
                            {
                                str = str + " DaDangKy =  0 ";
                            }
                            if (System.Convert.ToBoolean(dr1["DuDieuKienCapGiay"].ToString()))
                            {
                                str = str + ", DuDieuKien =  1 ";
                            }
                            else
                            {
                                str = str + ", DuDieuKien = 0 ";
                            }
                            if (dr1["HanSuDung"].ToString() != "")
                            {
                                // DangKyThua gets HanSuDung as it is, whereas DaMucDichSuDung gets
                                // the labelled text from CreateThoiHan.
                                str = str + ", ThoiHanSuDung = '" + dr1["HanSuDung"].ToString().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", ThoiHanSuDung = null ";
                            }
                            str = str + "  Where DangKyThuaID = " + dangkythuaid;
                            bool yesno9 = DoSQL(str);
                            #endregion

                            #region  update va hoac add gcn
                            // Cleans the source values first. It then either updates the
                            // GiayChungNhan row named by gcnid, or inserts a new row and links it
                            // to this DangKyThua row.
                            string sosp = "";
                            string sosp2 = "";
                            string sogcn = "";
                            string sosogcn = "";
                            string ngaycap = "";
                            string ngaycapcu = "";
                            string mavach = "";
                            string mavachcu = "";
                            long mavach1 = 0;
                            int sogcn1 = 0;
                            int sosogcn1 = 0;

                            if (dr1["SoPhatHanhGCN"].ToString().Trim() != "0" && dr1["SoPhatHanhGCN"].ToString().Trim() != "")
                            {
                                // Values longer than 20 characters are cut to their first 19,
                                // while exactly 20 characters are kept whole. A 25-character
                                // SoPhatHanhGCN therefore becomes its first 19 characters.
                                if (dr1["SoPhatHanhGCN"].ToString().Trim().Length > 20)
                                {
                                    sosp = dr1["SoPhatHanhGCN"].ToString().Trim().Substring(0, 19);
                                }
                                else
                                {
                                    sosp = dr1["SoPhatHanhGCN"].ToString().Trim();
                                }
                            }
                            // Quotes are doubled once here, so sosp and sosp2 are pasted into the
                            // SQL later without further escaping.
                            sosp = sosp.Replace("'", "''");
                            if (dr1["SoPhatHanhCu"].ToString().Trim() != "0" && dr1["SoPhatHanhCu"].ToString().Trim() != "")
                            {
                                if (dr1["SoPhatHanhCu"].ToString().Trim().Length > 20)
                                {
                                    sosp2 = dr1["SoPhatHanhCu"].ToString().Trim().Substring(0, 19);
                                }
                                else
                                {
                                    sosp2 = dr1["SoPhatHanhCu"].ToString().Trim();
                                }
                            }
                            sosp2 = sosp2.Replace("'", "''");

                            // ngaycap stays "" when CreateDate rejects the text, and the checks
                            // below then treat it like a missing date and write null.
                            if (dr1["NgayCapGCN"].ToString().Trim() != "")
                            {
                                ngaycap = CreateDate(dr1["NgayCapGCN"].ToString().Trim()).Replace("'", "''"); ;
                            }
                            else
                            {
                                ngaycap = "";
                            }
                            if (dr1["NgayCapCu"].ToString().Trim() != "")
                            {
                                ngaycapcu = CreateDate(dr1["NgayCapCu"].ToString().Trim()).Replace("'", "''"); ;
                            }

                            // SoGCN is used as it is when it fits Int32; otherwise CheckInteger
                            // strips up to two leading characters, so "CH01234" becomes "1234". A
                            // blank value or "0" gives "0", which is turned into "" further down.
                            if (dr1["SoGCN"].ToString().Trim() != "" && dr1["SoGCN"].ToString().Trim() != "0")
                            {
                                if (IsInteger(dr1["SoGCN"].ToString().Trim()))
                                {
                                    sogcn = dr1["SoGCN"].ToString().Trim();
                                }
                                else
                                {
                                    sogcn = CheckInteger(dr1["SoGCN"].ToString().Trim()).ToString();
                                }
                            }
                            else
                            {
                                sogcn = "0";
                            }
                            if (dr1["SoVaoSoGCNCu"].ToString().Trim() != "" && dr1["SoVaoSoGCNCu"].ToString().Trim() != "0")
                            {
                                if (IsInteger(dr1["SoVaoSoGCNCu"].ToString().Trim()))
                                {
                                    sosogcn = dr1["SoVaoSoGCNCu"].ToString().Trim();
                                }
                                else
                                {
                                    sosogcn = CheckInteger(dr1["SoVaoSoGCNCu"].ToString().Trim()).ToString();
                                }
                            }
                            else
                            {
                                sosogcn = "0";
                            }
                            if (dr1["MaVach"].ToString().Trim() != "")
                            {
                                mavach = dr1["MaVach"].ToString().Trim();
                            }
                            if (dr1["MaVachCu"].ToString().Trim() != "")
                            {
                                mavachcu = dr1["MaVachCu"].ToString().Trim();
                            }

                            // Turning "0" into "" lets the checks below treat zero and blank in
                            // the same way.
                            if (sosp == "0") sosp = "";
                            if (sosp2 == "0") sosp2 = "";
                            if (sogcn == "0") sogcn = "";
                            // mavach1 is 0 when MaVach is not an Int64, such as "AB123" or a
                            // number too large for Int64. The update then writes MaVach as null
                            // with CoInMaVach = 0.
                            bool yescho0 = System.Int64.TryParse(mavach, out mavach1);
                            bool yescho1 = Int32.TryParse(sogcn, out sogcn1);
                            bool yescho2 = Int32.TryParse(sosogcn, out sosogcn1);
                            // A non-empty GiayChungNhanID means the row is updated in place;
                            // otherwise the else branch inserts a new one.
                            if (gcnid != "")
                            {
                                str = " Update GiayChungNhan Set LoaiGiayChungNhanID = ";
                                if (dr1["MSLoaiGCN"].ToString().Trim() != "")
                                {
                                    // MSLoaiGCN is written unquoted. "8", "9" and "10" become 6, a
                                    // blank value becomes 11, and any other value is copied, so it
                                    // must be numeric text.
                                    if (dr1["MSLoaiGCN"].ToString().Trim() != "8" && dr1["MSLoaiGCN"].ToString().Trim() != "9" && dr1["MSLoaiGCN"].ToString().Trim() != "10")
                                    {
                                        str += dr1["MSLoaiGCN"].ToString().Trim();
                                    }
                                    else
                                    {
                                        str += " 6 ";
                                    }
                                }
                                else
                                {
                                    str += " 11 ";
                                }
                                // daCongNhanPhapLy follows sosp only: 1 when a number is present,
                                // and 0 with soHieuGiayChungNhan, soPhatHanh and
                                // soHieuGiayChungNhanId cleared when it is not.
                                if (sosp != "")
                                {
                                    str = str + ", daCongNhanPhapLy = 1 , soHieuGiayChungNhan = '" + sosp + "' ";
                                    str = str + ", soPhatHanh = '" + sosp + "' ";
                                }
                                else
                                {
                                    str += ", daCongNhanPhapLy = 0 , soHieuGiayChungNhan = null ";
                                    str += ", soPhatHanh = null, soHieuGiayChungNhanId = null ";
                                }
                                // MaVach is stored as the parsed number, so leading zeros are
                                // lost: "00123" is written as '123'.
                                if (dr1["MaVach"].ToString().Trim() != "")
                                {
                                    if (mavach1 != 0)
                                    {
                                        str = str + " , MaVach = '" + mavach1 + "', CoInMaVach = 1  ";
                                    }
                                    else
                                    {
                                        str += ", MaVach = null, CoInMaVach = 0 ";
                                    }
                                }
                                else
                                {
                                    str += ", MaVach = null, CoInMaVach = 0 ";
                                }
                                // NgayVaoSo and NgayVaoSoDiaChinh both take the same ngaycap
                                // value.
                                if (ngaycap != "")
                                {
                                    str = str + ", NgayVaoSo = '" + ngaycap + "' ";
                                }
                                else
                                {
                                    str += ", NgayVaoSo = null ";
                                }
                                if (ngaycap != "")
                                {
                                    str = str + ", NgayVaoSoDiaChinh = '" + ngaycap + "' ";
                                }
                                else
                                {
                                    str += ", NgayVaoSoDiaChinh = null ";
                                }

                                if (dr1["CanCuPhapLy"].ToString().Trim() != "")
                                {
                                    str = str + " ,CanCuPhapLy = '" + dr1["CanCuPhapLy"].ToString().Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str += ",CanCuPhapLy = null";
                                }

                                // SoVaoSo and SoVaoSoMax take the Int32 value. A sogcn that does
                                // not fit Int32 leaves sogcn1 at 0, and 0 is written.
                                if (sogcn != "" && sogcn != "0")
                                {
                                    str = str + ", SoVaoSo = " + sogcn1 + ", SoVaoSoMax = " + sogcn1;
                                }
                                else
                                {
                                    str += ",SoVaoSo = 0, SoVaoSoMax = 0 ";
                                }

                                // With a blank SoHoSoGoc, SHS derives one from MaVach, so
                                // "9900012345" gives '012345'. A SoHoSoGoc of 50 characters or
                                // more is cut to its first 48.
                                if (dr1["SoHoSoGoc"].ToString().Trim() == "")
                                {
                                    if (dr1["MaVach"].ToString().Trim() != "")
                                    {
                                        str = str + " ,SoHoSoGoc = '" + SHS(mavach) + "'  ";
                                    }
                                    else
                                    {
                                        str += ",SoHoSoGoc = null ";
                                    }
                                }
                                else
                                {
                                    long so = 0;
                                    long.TryParse(dr1["SoHoSoGoc"].ToString().Trim(), out so);
                                    if (dr1["SoHoSoGoc"].ToString().Trim().Length < 50)
                                    {

                                        str = str + " ,SoHoSoGoc = '" + dr1["SoHoSoGoc"].ToString().Trim().Replace("'", "''") + "'  ";
                                    }
                                    else
                                    {
                                        str = str + " ,SoHoSoGoc = '" + dr1["SoHoSoGoc"].ToString().Trim().Substring(0, 48).Replace("'", "''") + "'  ";
                                    }
                                }


                                // ThoiHan keeps text of up to 119 characters; 120 characters or
                                // more are cut to the first 118.
                                if (dr1["HanSuDung"].ToString().Trim() != "")
                                {
                                    if (dr1["HanSuDung"].ToString().Trim().Length < 120)
                                    {
                                        str = str + ",ThoiHan =  '" + dr1["HanSuDung"].ToString().Trim().Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        str = str + ",ThoiHan =  '" + dr1["HanSuDung"].ToString().Trim().Substring(0, 118).Replace("'", "''") + "'";
                                    }
                                }
                                else
                                {
                                    str += ",ThoiHan = null";
                                }
                                // NgayHetHan is filled only when HanSuDung contains a slash. Text
                                // without one leaves it null, and CreateDate can still return ""
                                // for a value it cannot read.
                                if (dr1["HanSuDung"].ToString().Trim() != "")
                                {
                                    if (dr1["HanSuDung"].ToString().Trim().Contains("/"))
                                    {
                                        str = str + ", NgayHetHan = '" + CreateDate(dr1["HanSuDung"].ToString().Trim()).Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        str += ", NgayHetHan = null ";
                                    }
                                }
                                else
                                {
                                    str += ", NgayHetHan = null ";
                                }
                                // ngaycapcu stays "" both when NgayCapCu is blank and when
                                // CreateDate rejects it, so both cases write null.
                                if (ngaycapcu != "")
                                {
                                    str = str + " ,NgayVaoSoCu  = '" + ngaycapcu + "' ";
                                }
                                else
                                {
                                    str += " ,NgayVaoSoCu = null ";
                                }

                                if (dr1["GhiChu"].ToString().Trim() != "")
                                {
                                    str = str + ", GhiChuTrang2 = '" + dr1["GhiChu"].ToString().Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str += ", GhiChuTrang2 = null";
                                }
                                if (sosp != "")
                                {
                                    str = str + ", soHieuGiayChungNhan = '" + sosp + "'";
                                }
                                else
                                {
                                    str += ", soHieuGiayChungNhan= null  ";
                                }

                                // CoQuanCap and DonVi both key on NoiCapGCN, so the CoQuanCap text
                                // and the DonViCap number always come from the same code.
                                str = str + " , CoQuanCap = '" + CoQuanCap(dr1["NoiCapGCN"].ToString(), dr1["Ma_DTSD"].ToString().Trim()) + "'";
                                str = str + " , DonViCap = " + DonVi(dr1["NoiCapGCN"].ToString(), dr1["Ma_DTSD"].ToString().Trim());
                                // Every updated GiayChungNhan row gets hinhThucSoHuu = 2.
                                str += " , hinhThucSoHuu = 2 ";
                                str = str + " Where GiayChungNhanID = " + gcnid;
                                DoSQL(str);
                            }
                            else
                            {
                                // The value list below is built in the same order as this column
                                // list, one fragment per column. Adding or removing a column means
                                // changing both lists at the same position. The last fragment
                                // supplies TinhTrangGiayChungNhan, hinhThucSoHuu and TrangThai.
                                str = "Insert into GiayChungNhan(LoaiGiayChungNhanID,DaCongNhanPhapLy, SoPhatHanh, NgayVaoSo, ngayVaoSoDiaChinh,CanCuPhapLy, SoVaoSo, SoVaoSoMax, SoHoSoGoc,  ";
                                str = str + " ThoiHan, NgayHetHan, SovaoSoCu,SoHoSoGocCu, NgayVaoSoCu,SoHieuGiayChungNhan,GhiChuTrang2,  MaVach, CoInMaVach, ";
                                str = str + "  CoQuanCap, DonViCap, TinhTrangGiayChungNhan, hinhThucSoHuu ,TrangThai )";
                                str = str + " Values( ";
                                if (dr1["MSLoaiGCN"].ToString() != "")
                                {
                                    if (dr1["MSLoaiGCN"].ToString() != "8" && dr1["MSLoaiGCN"].ToString() != "9" && dr1["MSLoaiGCN"].ToString() != "10")
                                    {
                                        str += dr1["MSLoaiGCN"].ToString();
                                    }
                                    else
                                    {
                                        str += " 6 ";
                                    }
                                }
                                else
                                {
                                    str += " 11 ";
                                }
                                // Unlike the update branch, DaCongNhanPhapLy is 1 here when either
                                // sosp or sosp2 is present.
                                if (sosp != string.Empty || sosp2 != string.Empty)
                                {
                                    str = str + " , 1 ";
                                }
                                else
                                {
                                    str = str + " , 0 ";
                                }

                                if (sosp != "0" && sosp != "")
                                {
                                    str = str + " , '" + sosp + "'";
                                }
                                else
                                {
                                    str += " , null ";
                                }
                                if (ngaycap != "")
                                {
                                    str = str + ", '" + ngaycap + "' ";
                                }
                                else
                                {
                                    str += ", null ";
                                }
                                if (ngaycap != "")
                                {
                                    str = str + ", '" + ngaycap + "' ";
                                }
                                else
                                {
                                    str += ", null ";
                                }
                                if (dr1["CanCuPhapLy"].ToString() != "")
                                {
                                    str = str + " , '" + dr1["CanCuPhapLy"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str += ",null";
                                }
                                if (sogcn != "" && sogcn != "0")
                                {
                                    str = str + ", " + sogcn1 + ", " + sogcn1;
                                }
                                else
                                {
                                    str += ", 0, 0 ";
                                }
                                // This test uses the untrimmed SoHoSoGoc, so a value made only of
                                // spaces counts as present and is written as it is.
                                if (dr1["SoHoSoGoc"].ToString() == "")
                                {
                                    if (dr1["MaVach"].ToString().Trim() != "")
                                    {
                                        str = str + " , '" + SHS(mavach) + "' ";
                                    }
                                    else
                                    {
                                        str += ",null ";
                                    }
                                }
                                else
                                {
                                    if (dr1["SoHoSoGoc"].ToString().Length < 50)
                                    {
                                        str = str + " , '" + dr1["SoHoSoGoc"].ToString().Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        str = str + " , '" + dr1["SoHoSoGoc"].ToString().Substring(0, 48).Replace("'", "''") + "'  ";
                                    }
                                }
                                if (dr1["HanSuDung"].ToString().Trim() != "")
                                {
                                    if (dr1["HanSuDung"].ToString().Trim().Length < 120)
                                    {
                                        str = str + ", '" + dr1["HanSuDung"].ToString().Trim().Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        str = str + ", '" + dr1["HanSuDung"].ToString().Trim().Substring(0, 118).Replace("'", "''") + "'";
                                    }
                                }
                                else
                                {
                                    str += ", null";
                                }
                                if (dr1["HanSuDung"].ToString() != "")
                                {
                                    if (dr1["HanSuDung"].ToString().Contains("/"))
                                    {
                                        // Quotes are doubled before CreateDate runs; CreateDate's
                                        // output holds only digits and dashes, or is empty.
                                        str = str + ", '" + CreateDate(dr1["HanSuDung"].ToString().Replace("'", "''")) + "'";
                                    }
                                    else
                                    {
                                        str += ", null ";
                                    }
                                }
                                else
                                {
                                    str += ", null";
                                }
                                // SovaoSoCu takes sosogcn as quoted text; "0" or a blank value
                                // gives null.
                                if (sosogcn != "" && sosogcn != "0")
                                {
                                    if (sosogcn.Length < 50)
                                    {
                                        str = str + " ,'" + sosogcn + "'";
                                    }
                                    else
                                    {
                                        str = str + " ,'" + sosogcn.Substring(0, 48) + "'";
                                    }
                                }
                                else
                                {
                                    str += ",null ";
                                }
                                // SoHoSoGocCu is always inserted as null.
                                str += ",null ";
                                if (ngaycapcu != "")
                                {
                                    str = str + " ,'" + ngaycapcu + "' ";
                                }
                                else
                                {
                                    str += " ,null ";
                                }

                                if (sosp != "0" && sosp != "")
                                {
                                    str = str + " , '" + sosp + "'";
                                }
                                else
                                {
                                    str += " , null ";
                                }

                                if (dr1["GhiChu"].ToString() != "")
                                {
                                    str = str + ", '" + dr1["GhiChu"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str += ", null";
                                }
                                // MaVach values longer than 30 characters keep their last 30.
                                // CoInMaVach follows with 1, or with 0 when MaVach is blank.
                                if (mavach != "")
                                {
                                    if (mavach.ToString().Length > 30)
                                    {
                                        str = str + " ,'" + mavach.ToString().Substring(mavach.ToString().Length - 30).Replace("'", "''") + "', 1 ";
                                    }
                                    else
                                    {
                                        str = str + " ,'" + mavach.ToString().Replace("'", "''") + "', 1 ";
                                    }
                                }
                                else
                                {
                                    str += ",null, 0 ";
                                }
                                str = str + " , '" + CoQuanCap(dr1["NoiCapGCN"].ToString(), dr1["Ma_DTSD"].ToString().Trim()).Replace("'", "''") + "'";
                                str = str + " , " + DonVi(dr1["NoiCapGCN"].ToString(), dr1["Ma_DTSD"].ToString().Trim());
                                // These three values fill TinhTrangGiayChungNhan, hinhThucSoHuu
                                // and TrangThai with 1, 2 and 1.
                                str += " , 1, 2, 1 )";

                                bool yesno6 = DoSQL(str);
                                // GetIdGCNMax overwrites str while the right-hand side is
                                // evaluated. The assignment happens only after the whole
                                // expression is built, so the statement comes out complete and
                                // links this DangKyThua row to the largest GiayChungNhanID.
                                str = "Update DangKyThua set GiayChungNhanID  = " + GetIdGCNMax() + " Where DangKyThuaID = " + dangkythuaid;
                                bool yesno3 = DoSQL(str);
                            }
                            #endregion
                                                        
                            // The bar advances by one for each ChuSD row and wraps to 0 after
                            // reaching 100, so it shows activity rather than the share of work
                            // done.
                            if (prbar.Value < 100)
                            {
                                prbar.Value = prbar.Value + 1;
                            }
                            else
                            {
                                prbar.Value = 0;
                            }
                    }
                    #endregion
                }
            }
            }
            // Resets the bar once every row for this number is finished.
            prbar.Value = 0;
        }
        /// <summary>
        /// Follows the same per-row order as ChuyenDoi_BangSaoLuuCest, with these differences.
        /// ThuaDat gets fewer columns ending in Cu. DaMucDichSuDung is handled per part of Ma_MDSD.
        /// The GiayChungNhan update also writes soHoSoGocGoiY and SoMaVachGoiY, and the insert
        /// carries SoMaVachGoiY in place of hinhThucSoHuu. A code without '+' updates one
        /// DaMucDichSuDung row. A code with '+' splits Dien_Tich between two rows and can insert
        /// the second row together with its DangKyThua and NguonGocGiaoDat rows.
        /// </summary>
        private void ChuyenDoi_BangSaoLuu(string macssx)
        {
            long ub;

            str = "select a.NguoiID, b.thuaDatId, GiayChungNhanID,   ";
            str = str + " donDangKyId, DangKyThuaID, b.soHieuToBanDo, b.soThuTuThua ";
            str = str + " from DangKyThua a, ThuaDat b";
            str = str + " Where a.thuaDatId = b.thuaDatId  ";
            str = str + " and b.soHieuToBanDo = " + macssx;
            str = str + " Group by a.NguoiID, b.thuaDatId, GiayChungNhanID,donDangKyId, DangKyThuaID, b.soHieuToBanDo, b.soThuTuThua ";
            str = str + " order by b.soHieuToBanDo, b.soThuTuThua ";

            // As in the other method, the local oTable keeps these rows while later loadData calls
            // replace oDataSet1.
            loadData(str);

            if (oDataSet1.Tables.Count > 0)
            {
                DataTable oTable = oDataSet1.Tables[0];
                foreach (DataRow dr in oTable.Rows)
                {
                    #region vong sosanh
                    string thuadatid = "";
                    string sothua = "";
                    string nguoiid = "";
                    string gcnid = "";
                    string donid = "";
                    string dangkythuaid = "";

                    string diachi = "";

                    sothua = dr["soThuTuThua"].ToString();
                    nguoiid = dr["NguoiID"].ToString();
                    thuadatid = dr["ThuaDatID"].ToString();
                    gcnid = dr["GiayChungNhanID"].ToString();

                    dangkythuaid = dr["DangKyThuaID"].ToString();
                    donid = dr["donDangKyID"].ToString();

                    string hoten = "";

                    // The ChuSD rows come from the database behind oProcess, matched on
                    // GlobalDefining.strMaXa, macssx and soThuTuThua. Each match runs every update
                    // below.
                    str = "Select * from ChuSD a, Thuadat b Where a.ma_CSD= b.ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa= '" + GlobalDefining.strMaXa + "'";
                    str = str + " and SH_BD = " + macssx + " and Ma_Thua = " + sothua;


                    oProcess.ConnectDB(str);
                    if (oProcess.oDataSet.Tables.Count > 0)
                    {
                        dtUpdate = oProcess.oDataSet.Tables[0];
                        foreach (DataRow dr1 in dtUpdate.Rows)
                        {
                            hoten = dr1["Ho_CSD"].ToString() + " " + dr1["Ten_CSD"].ToString();

                            diachi = dr1["Dia_DanhO"].ToString().Trim();

                            bool DN = true;
                            bool GioiTinh = true;
                            bool vochong = true;
                            bool hogia = true;
                            bool gioitinhsudung = true;

                            // TryParse writes false for any text other than "True" or "False",
                            // overriding the initial true.
                            bool.TryParse(dr1["DN"].ToString(), out DN);
                            bool.TryParse(dr1["Gioi_Tinh"].ToString(), out GioiTinh);
                            bool.TryParse(dr1["VoChong"].ToString(), out vochong);
                            bool.TryParse(dr1["ChuHo"].ToString(), out hogia);
                            bool.TryParse(dr1["GioiTinhDongSuDung"].ToString(), out gioitinhsudung);

                            if (diachi.ToLower() == "xâm canh") diachi = dr1["Dia_Chi"].ToString().Trim();
                            #region add tt theo nguoiID
                            // Writes the same Nguoi columns as the other method, with null for
                            // blank source fields.
                            str = " Update Nguoi set ";
                            str = str + " HoTen = '" + hoten.Replace("'", "''") + "'";

                            if (dr1["Nam_Sinh"].ToString().Trim() != "")
                            {
                                str = str + ", namSinh = '" + dr1["Nam_Sinh"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", namSinh = null ";
                            }
                            if (dr1["HoTenVoChong"].ToString().Trim() != "")
                            {
                                str = str + ", HoTen2 = '" + dr1["HoTenVoChong"].ToString().Trim().Replace("'", "''") + "'";
                                if (dr1["DiaChiVC"].ToString().Trim() != "")
                                {
                                    str = str + ", DiaChi2 = '" + dr1["DiaChiVC"].ToString().Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str = str + ", DiaChi2 = '" + diachi.Replace("'", "''") + "'";
                                }
                            }
                            else
                            {
                                str += ", HoTen2 = null, DiaChi2 = null ";
                            }
                            if (dr1["NamSinhVC"].ToString().Trim() != "")
                            {
                                str = str + ", namSinh2 = '" + dr1["NamSinhVC"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", namSinh2 = null ";
                            }
                            if (!GioiTinh)
                            {
                                str += ", gioiTinh = 0  ";
                            }
                            else
                            {
                                str += ", gioiTinh = 1 ";
                            }
                            if (!hogia)
                            {
                                str += ", hoGiaDinh = 0 , inHoOngBa = 0 ";
                            }
                            else
                            {
                                str += " , hoGiaDinh = 1 , inHoOngBa = 1 ";
                            }
                            if (!vochong)
                            {
                                str += ", voChongDongSuDung = 0 ";
                            }
                            else
                            {
                                str += " , voChongDongSuDung = 1 ";
                            }

                            str = str + ", DiaChi = '" + diachi.Replace("'", "''") + "'";

                            str = str + " Where NguoiID = " + nguoiid;

                            bool yesno1 = DoSQL(str);

                            // The row with laThongTinCuaChuThe = 1 takes So_CMND and its fields,
                            // and the row with 0 takes CMNDVC and its fields. Rows that are
                            // missing are not created.
                            str = " Update ThongTinBoSung set ";
                            if (dr1["So_CMND"].ToString().Trim() != string.Empty)
                            {
                                str = str + " SoGiayTo = '" + dr1["So_CMND"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += " SoGiayTo = null ";
                            }
                            if (dr1["LoaiGiayTo1"].ToString().Trim() != string.Empty)
                            {
                                str = str + ",  LoaiGiayTo = '" + dr1["LoaiGiayTo1"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", LoaiGiayTo = null ";
                            }
                            if (dr1["NGAY_CAP"].ToString().Trim() != string.Empty)
                            {
                                str = str + ", Ngaycap = '" + CreateDate(dr1["NGAY_CAP"].ToString().Trim()).Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", Ngaycap = null ";
                            }
                            if (dr1["CAP_TAI"].ToString().Trim() != string.Empty)
                            {
                                str = str + ", noiCap = '" + dr1["CAP_TAI"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", noiCap = null ";
                            }
                            str = str + "  Where nguoiId = '" + nguoiid.Replace("'", "''") + "' and laThongTinCuaChuThe = 1 ";
                            bool yesno7 = DoSQL(str);

                            str = " Update ThongTinBoSung set ";
                            if (dr1["CMNDVC"].ToString().Trim() != string.Empty)
                            {
                                str = str + " SoGiayTo = '" + dr1["CMNDVC"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += " SoGiayTo = null ";
                            }
                            if (dr1["LoaiGiayTo2"].ToString().Trim() != string.Empty)
                            {
                                str = str + ",  LoaiGiayTo = '" + dr1["LoaiGiayTo2"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", LoaiGiayTo = null ";
                            }
                            if (dr1["NgayCapVC"].ToString().Trim() != string.Empty)
                            {
                                str = str + ", Ngaycap = '" + CreateDate(dr1["NgayCapVC"].ToString().Trim()).Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", Ngaycap = null ";
                            }
                            if (dr1["CapTaiVC"].ToString().Trim() != string.Empty)
                            {
                                str = str + ", noiCap = '" + dr1["CapTaiVC"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", noiCap = null ";
                            }
                            str = str + "  Where nguoiId = '" + nguoiid.Replace("'", "''") + "' and laThongTinCuaChuThe = 0 ";
                            bool yesno8 = DoSQL(str);
                            #endregion

                            #region add tt theo thua dat
                            // Unlike the other method, this ThuaDat update stops at soThuTuThuaCu
                            // and leaves the other columns ending in Cu unchanged.
                            str = " Update ThuaDat set ";
                            if (dr1["dien_Tich"].ToString().Trim() != string.Empty)
                            {
                                str = str + " dienTich = '" + dr1["dien_Tich"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += " dienTich = null ";
                            }
                            if (dr1["dienTichPhapLy"].ToString().Trim() != string.Empty)
                            {
                                str = str + ", dienTichPhapLy = '" + dr1["dienTichPhapLy"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", dienTichPhapLy = null ";
                            }
                            if (dr1["Ma_MDSD"].ToString().Trim() != string.Empty)
                            {
                                str = str + ", mucDichSuDungGhep = '" + dr1["Ma_MDSD"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ", mucDichSuDungGhep = 'BCS' ";
                            }
                            if (dr1["Dia_Danh"].ToString().Trim() != "")
                            {
                                str = str + ",  diaChi = '" + dr1["Dia_Danh"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ",  diaChi = null ";
                            }
                            if (dr1["ToCu"].ToString().Trim() != "")
                            {
                                str = str + ",  soHieuToBanDoCu = '" + dr1["ToCu"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ",  soHieuToBanDoCu = null ";
                            }
                            if (dr1["ThuaCu"].ToString().Trim() != "")
                            {
                                str = str + ",  soThuTuThuaCu = '" + dr1["ThuaCu"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                str += ",  soThuTuThuaCu = null ";
                            }

                            // Convert.ToBoolean throws on anything other than True/False text,
                            // which ends this file's import.
                            if (System.Convert.ToBoolean(dr1["khuDanCu"].ToString().Trim()))
                            {
                                str += " ,khuDanCu =  1 ";
                            }
                            else
                            {
                                str += ", khuDanCu = 0 ";
                            }

                            str = str + " Where ThuaDatID = " + thuadatid;

                            bool yesno10 = DoSQL(str);
                            #endregion

                            #region update thong tin ve Dadmuc
                            // Holds the same layout as in the other method: row 0 holds up to
                            // three daMucDichSuDungId values and row 1 their
                            // loaiMucDichSuDungKiemKeId, with "" for rows that do not exist.
                            string[,] dadmuc;//0 daMucDichSuDungId, 1 loaiMucDichSuDungKiemKeId
                            dadmuc = new string[3, 3];
                            string temp = dr1["Ma_MDSD"].ToString().Trim();
                            int i, j;
                            for (i = 0; i < 3; i++)
                                for (j = 0; j < 3; j++)
                                    dadmuc[i, j] = "";

                            string[] mang;
                            // Split gives one element for a code without '+', a blank code
                            // included, which sends it down the single-part path below.
                            mang = temp.Split('+');

                            str = "Select distinct a.daMucDichSuDungId,  loaiMucDichSuDungKiemKeId, c.ThuaDatID From DaMucDichSuDung a, ";
                            str = str + " DangKyThua b, ThuaDat c Where a.daMucDichSuDungId = b.daMucDichSuDungId ";
                            str = str + " and b.ThuaDatID = c.ThuaDatId ";
                            str = str + " and a.TrangThai = 1  ";
                            str = str + " and c.soHieuToBanDo = " + macssx + " and c.soThuTuThua = " + sothua;

                            loadData(str);
                            if (oDataSet1.Tables.Count > 0)
                            {
                                DataTable oTable1 = oDataSet1.Tables[0];
                                int k = 0;
                                foreach (DataRow dr11 in oTable1.Rows)
                                {
                                    // Only the first three rows are kept; dadmuc[0, 1] being
                                    // non-empty is what later tells the code that a second row
                                    // exists.
                                    if (k < 3) { dadmuc[0, k] = dr11["daMucDichSuDungId"].ToString(); dadmuc[1, k] = dr11["loaiMucDichSuDungKiemKeId"].ToString(); }


                                    k = k + 1;
                                }
                                dtUpdate.Dispose();
                            }

                            // A code without '+' updates a single DaMucDichSuDung row and its
                            // NguonGocGiaoDat row. The else branch handles codes with two or more
                            // parts.
                            if (mang.Length < 2)
                            {
                                Boolean sddung = false;
                                Boolean chinh = true;

                                // Here SuDungChung and MucDichChinh come from the source row.
                                // Since TryParse gives false for anything but True/False text, a
                                // blank MucDichChinh writes LaMucDichChinh = 0.
                                bool.TryParse(dr1["SuDungChung"].ToString(), out sddung);
                                bool.TryParse(dr1["MucDichChinh"].ToString(), out chinh);
                                //update the DaMucDichSuDung
                                str = "Update DaMucDichSuDung Set ";
                                // Dien_Tich is pasted without quotes, so it must be numeric text.
                                str = str + " DienTich = " + dr1["Dien_Tich"].ToString() + " ";

                                // The lookup runs once for each of the two id columns and returns
                                // the LoaiDat id or the 273 fallback.
                                str = str + ",  loaiMucDichSuDungKiemKeId = '" + GetIdMDSDZ(dr1["Ma_MDSD"].ToString()) + "'";
                                str = str + ",  loaiMucDichSuDungId = '" + GetIdMDSDZ(dr1["Ma_MDSD"].ToString()) + "'";

                                if (dr1["MDSDChiTiet"].ToString() != "")
                                {
                                    str = str + ",  MucDichSuDungChiTiet = '" + dr1["MDSDChiTiet"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str += ",  MucDichSuDungChiTiet = null ";
                                }
                                if (dr1["HanSuDung"].ToString() != "")
                                {
                                    str = str + ",  thoiHanSuDung = '" + CreateThoiHan(dr1["Ma_MDSD"].ToString(), dr1["HanSuDung"].ToString(), dr1["HanSuDungDatO"].ToString(), dr1["HanSuDung2"].ToString()).Replace("'", "''") + "'";
                                }
                                else
                                {
                                    if (dr1["Ma_MDSD"].ToString() != "ONT" && dr1["Ma_MDSD"].ToString() != "ODT")
                                    {
                                        str += ",  thoiHanSuDung = null ";
                                    }
                                    else
                                    {
                                        str += ", thoiHanSuDung = 'Lâu dài' ";
                                    }
                                }
                                if (sddung)
                                {
                                    str += ",  SuDungChung =  1 ";
                                }
                                else
                                {
                                    str += ",  SuDungChung =  0 ";
                                }
                                if (chinh)
                                {
                                    str += ",  LaMucDichChinh =  1 ";
                                }
                                else
                                {
                                    str += ",  LaMucDichChinh =  0 ";
                                }
                                str = str + " Where  daMucDichSuDungId = " + dadmuc[0, 0];
                                if (dadmuc[0, 0] != "") DoSQL(str);

                                str = "Update NguonGocGiaoDat Set ";
                                if (dr1["NguonGocTat"].ToString() != "")
                                {
                                    str = str + "  loaiNguonGocSuDungDatId = '" + GetIdNNGD(dr1["NguonGocTat"].ToString()) + "'";
                                }
                                else
                                {
                                    // A blank NguonGocTat writes the id '40'; otherwise the id
                                    // GetIdNNGD returns is used.
                                    str += "  loaiNguonGocSuDungDatId = '40'";
                                }
                                str = str + " Where daMucDichSuDungId = " + dadmuc[0, 0];
                                // As in the other method: -1 skips both statements when there is
                                // no DaMucDichSuDung row, and 0 means the update matched nothing,
                                // so a row is inserted.
                                int kk = dadmuc[0, 0] != "" ? DoSQLReturn(str) : -1;
                                if (kk == 0)
                                {
                                    str = "Insert into NguonGocGiaoDat(LoaiNguonGocSuDungDatID,";
                                    str = str + " ThuaDatID, DaMucDichSuDungID, TrangThai)";

                                    // The id from GetIdNNGD is pasted unquoted as the first value.
                                    str = str + " Values( " + GetIdNNGD(dr1["NguonGocTat"].ToString());
                                    str = str + ", " + thuadatid;
                                    str = str + ", '" + dadmuc[0, 0] + "'";
                                    str = str + " , 1)";
                                    bool yesno2 = DoSQL(str);
                                }

                            }
                            else
                            {
                                string[] TPhan = new string[2];

                                // e1 comes from Dien_Tich and e3 from DienTichTho, and e6 = e1 -
                                // e3 goes to the second row. Dien_Tich 300 with DienTichTho 100
                                // gives 100 to the first row and 200 to the second. A blank
                                // DienTichTho leaves e3 at 0, so the first row gets 0 and the
                                // second 300.
                                double e1 = 0;
                                double e3 = 0;
                                double e4 = 0;
                                double e6 = 0;
                                double.TryParse(dr1["Dien_Tich"].ToString(), out e1);
                                bool yes1 = double.TryParse(dr1["DienTichTho"].ToString(), out e3);
                                bool yes2 = double.TryParse(dr1["DienTich2"].ToString(), out e4);
                                e6 = e1 - e3;

                                string sd1 = "0";
                                string sd2 = "0";
                                string sd3 = "0";
                                string sd = dr1["SuDungChung"].ToString();
                                string chinh1 = "1";
                                string chinh2 = "0";
                                string chinh3 = "0";
                                string chinh = dr1["MucDichChinh"].ToString();

                                // SuDungChung and MucDichChinh hold one flag per part, separated
                                // by '+'. For SuDungChung "1+0", sd1 becomes 1 and sd2 stays 0,
                                // while text without '+' leaves every sd value at 0. For
                                // MucDichChinh, a first part of "0" sets chinh1 to 0; otherwise
                                // the first row keeps LaMucDichChinh = 1.
                                TPhan = sd.Split('+');
                                if (TPhan.Length > 1)
                                {
                                    if (TPhan[0].Trim() == "1") sd1 = "1";
                                    if (TPhan[1].Trim() == "1") sd2 = "1";
                                    if (TPhan.Length > 2) { if (TPhan[1].Trim() == "1") sd3 = "1"; }
                                }
                                TPhan = chinh.Split('+');
                                if (TPhan.Length > 1)
                                {
                                    if (TPhan[0].Trim() == "0") chinh1 = "0";
                                    if (TPhan[1].Trim() == "1") chinh2 = "0";
                                    if (TPhan.Length > 2) { if (TPhan[1].Trim() == "1") chinh3 = "0"; }
                                }

                                //update DaMucDichSuDung
                                str = "Update DaMucDichSuDung Set ";
                                // The first row gets e3, written with double.ToString, so the
                                // decimal separator follows the current culture.
                                str = str + " DienTich = " + e3 + " ";

                                // Part 0 of the code gives the first row's two id columns.
                                str = str + ",  loaiMucDichSuDungKiemKeId = '" + GetIdMDSDZ(mang[0]) + "'";
                                str = str + ",  loaiMucDichSuDungId = '" + GetIdMDSDZ(mang[0]) + "'";
                                if (dr1["MDSDChiTiet"].ToString() != "")
                                {
                                    str = str + ",  MucDichSuDungChiTiet = '" + dr1["MDSDChiTiet"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str += ",  MucDichSuDungChiTiet = null ";
                                }
                                if (dr1["HanSuDung"].ToString() != "")
                                {
                                    // The first row takes HanSuDungDatO as it is, while the second
                                    // row below takes HanSuDung.
                                    str = str + ",  thoiHanSuDung = '" + dr1["HanSuDungDatO"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    if (dr1["HanSuDung"].ToString() != "ONT" && dr1["HanSuDungDatO"].ToString() != "ODT")
                                    {
                                        str += ",  thoiHanSuDung = null ";
                                    }
                                    else
                                    {
                                        str += ", thoiHanSuDung = 'Lâu dài' ";
                                    }
                                }
                                // sd1 and chinh1 are "0" or "1" and are pasted unquoted.
                                str = str + ",  SuDungChung =  " + sd1;
                                str = str + ",  LaMucDichChinh =  " + chinh1;

                                str = str + " Where  daMucDichSuDungId = " + dadmuc[0, 0];
                                if (dadmuc[0, 0] != "") DoSQL(str);


                                //update NguonGocGiaoDat 0
                                str = "Update NguonGocGiaoDat Set ";
                                // The first row's NguonGocGiaoDat id comes from NguonGocDatO, with
                                // '39' when that field is blank.
                                if (dr1["NguonGocDatO"].ToString() != "")
                                {
                                    str = str + "  loaiNguonGocSuDungDatId = '" + GetIdNNGD(dr1["NguonGocDatO"].ToString()) + "'";
                                }
                                else
                                {
                                    str += "  loaiNguonGocSuDungDatId = '39'";
                                }
                                str = str + " Where daMucDichSuDungId = " + dadmuc[0, 0];
                                // -1 skips the update and the insert when the first
                                // DaMucDichSuDung row is missing, and 0 leads to an insert.
                                int kk = dadmuc[0, 0] != "" ? DoSQLReturn(str) : -1;
                                if (kk == 0)
                                {
                                    str = "Insert into NguonGocGiaoDat(LoaiNguonGocSuDungDatID,";
                                    str = str + " ThuaDatID, DaMucDichSuDungID, TrangThai)";

                                    str = str + " Values( " + GetIdNNGD(dr1["NguonGocDatO"].ToString());
                                    str = str + ", " + thuadatid;
                                    str = str + ", '" + dadmuc[0, 0] + "'";
                                    str = str + " , 1)";

                                    bool yesno2 = DoSQL(str);
                                }


                                //update DaMucDichSuDung 1
                                str = "Update DaMucDichSuDung Set ";
                                // The second row gets the remainder e6 and the ids for part 1 of
                                // the code.
                                str = str + " DienTich = " + e6 + " ";

                                str = str + ",  loaiMucDichSuDungKiemKeId = '" + GetIdMDSDZ(mang[1]) + "'";
                                str = str + ",  loaiMucDichSuDungId = '" + GetIdMDSDZ(mang[1]) + "'";

                                if (dr1["MDSDChiTiet"].ToString() != "")
                                {
                                    str = str + ",  MucDichSuDungChiTiet = '" + dr1["MDSDChiTiet"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str += ",  MucDichSuDungChiTiet = null ";
                                }
                                if (dr1["HanSuDung"].ToString() != "")
                                {
                                    str = str + ",  thoiHanSuDung = '" + dr1["HanSuDung"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    if (dr1["HanSuDung"].ToString() != "ONT" && dr1["HanSuDung"].ToString() != "ODT")
                                    {
                                        str += ",  thoiHanSuDung = null ";
                                    }
                                    else
                                    {
                                        str += ", thoiHanSuDung = 'Lâu dài' ";
                                    }
                                }
                                str = str + ",  SuDungChung =  " + sd2;
                                str = str + ",  LaMucDichChinh =  " + chinh2;

                                str = str + " Where  daMucDichSuDungId = " + dadmuc[0, 1];
                                // Unlike the first row, a missing second row gives kk = 0, so a
                                // new DaMucDichSuDung row is created. An update that matches
                                // nothing leads to the same insert.
                                kk = dadmuc[0, 1] != "" ? DoSQLReturn(str) : 0;
                                if (kk == 0)
                                {
                                    // Inserts the second DaMucDichSuDung row with TrangThai 1. It
                                    // carries the soHieuToBanDo and soThuTuThua values as numbers
                                    // and e6 as text.
                                    str = " Insert into DaMucDichSuDung(XaID, thuaDatId, SoHieuToBanDo, SoThuTuThua, DienTich,ThoiHanSuDung, KyHieuNguonGoc2, ";
                                    str = str + "  LoaiMucDichSuDungID, LoaiMucDichSuDungKiemKeID, ";
                                    str = str + "  mucDichSuDungChiTiet, SuDungChung, LaMucDichChinh,  TrangThai)";
                                    // strMaXa, the XaID Import read from the file's ThuaDat,
                                    // becomes the XaID of the new row.
                                    str = str + " Values( " + strMaXa;
                                    str = str + ", " + thuadatid;
                                    str = str + ", " + macssx + ", " + sothua;
                                    str = str + " ,'" + e6 + "' ";
                                    if (dr1["HanSuDung"].ToString() != string.Empty)
                                    {
                                        str = str + " ,'" + dr1["HanSuDung"].ToString().Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        str += ",null";
                                    }
                                    str = str + " ,'" + GetIdMDSDZ(mang[1]) + "'";
                                    str = str + " ,'" + GetIdMDSDZ(mang[1]) + "'";
                                    if (dr1["MDSDChiTiet"].ToString() != "")
                                    {
                                        str = str + ", '" + dr1["MDSDChiTiet"].ToString().Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        str += ",  null ";
                                    }

                                    str = str + ",   " + sd2;
                                    str = str + ",  " + chinh2;
                                    str += ", 1 ) ";
                                    // This insert goes through oProcess.DoSQL, and GetIdQSDD1 then
                                    // reads the largest DaMucDichSuDungID through oProcess as
                                    // well. That id links the DangKyThua and NguonGocGiaoDat rows
                                    // created next.
                                    bool yesno2 = oProcess.DoSQL(str);
                                    // end update DaMucDichSuDung 1

                                    // update DangKyThua (tao moi)
                                    string idDaMuc = GetIdQSDD1();
                                    // The new DangKyThua row reuses DonDangKyID, NguoiID and
                                    // GiayChungNhanID from the current row, and gets
                                    // DaMucDichSuDungID from idDaMuc.
                                    string str1 = "Insert into DangKyThua(XaID, DonDangKyID, NguoiID, giayChungNhanId, DaMucDichSuDungID, ";
                                    str1 = str1 + " ThuaDatID,  DaDangKy,DuDieuKien, lyDoKhongDuDieuKien, ";
                                    str1 = str1 + " ThoiHanSuDung, nguoisuaid, TrangThai )";
                                    str1 = str1 + " Values(" + strMaXa;
                                    str1 = str1 + ", " + donid + ", " + nguoiid + ", " + gcnid + ", " + idDaMuc;
                                    str1 = str1 + ", " + thuadatid;

                                    // DN and DuDieuKienCapGiay use Convert.ToBoolean, so anything
                                    // other than True/False text throws here.
                                    if (System.Convert.ToBoolean(dr1["DN"].ToString()))
                                    {
                                        str1 = str1 + ", 1 ";
                                    }
                                    else
                                    {
                                        str1 = str1 + ", 0 ";
                                    }
                                    if (System.Convert.ToBoolean(dr1["DuDieuKienCapGiay"].ToString()))
                                    {
                                        str1 = str1 + ", 1 ";
                                    }
                                    else
                                    {
                                        str1 = str1 + ", 0 ";
                                    }

                                    if (dr1["HanSuDung"].ToString() != "")
                                    {
                                        str1 = str1 + ", '" + dr1["HanSuDung"].ToString().Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        str1 = str1 + ", null ";
                                    }
                                    str1 = str1 + ", 1 )";
                                    // Like the DaMucDichSuDung insert, this statement goes through
                                    // oProcess.DoSQL.
                                    bool yesno3 = oProcess.DoSQL(str1);
                                    // end update DangKyThua

                                    str = "Insert into NguonGocGiaoDat(LoaiNguonGocSuDungDatID,";
                                    str = str + " ThuaDatID, DaMucDichSuDungID, TrangThai)";
                                    str = str + " Values( " + GetIdNNGD(dr1["NguonGocTat"].ToString());
                                    str = str + ", " + thuadatid;
                                    str = str + ", '" + idDaMuc + "'";
                                    str += " , 1)";
                                    // This NguonGocGiaoDat row goes to the file through the form's
                                    // DoSQL and points at idDaMuc, with the id from NguonGocTat.
                                    bool yesno4 = DoSQL(str);

                                }
                                else
                                {
                                    // When a second DaMucDichSuDung row already exists, its
                                    // NguonGocGiaoDat row is updated with the id from NguonGocTat,
                                    // or with '39' when NguonGocDatO is blank. If the update
                                    // matches nothing, a row is inserted.
                                    str = "Update NguonGocGiaoDat Set ";
                                    if (dr1["NguonGocDatO"].ToString() != "")
                                    {
                                        str = str + "  loaiNguonGocSuDungDatId = '" + GetIdNNGD(dr1["NguonGocTat"].ToString()) + "'";
                                    }
                                    else
                                    {
                                        str += "  loaiNguonGocSuDungDatId = '39'";
                                    }
                                    str = str + " Where daMucDichSuDungId = " + dadmuc[0, 1];
                                    kk = DoSQLReturn(str);
                                    if (kk == 0)
                                    {
                                        str = "Insert into NguonGocGiaoDat(LoaiNguonGocSuDungDatID,";
                                        str = str + " ThuaDatID, DaMucDichSuDungID, TrangThai)";
                                        str = str + " Values( " + GetIdNNGD(dr1["NguonGocTat"].ToString());
                                        str = str + ", " + thuadatid;
                                        str = str + ", '" + dadmuc[0, 1] + "'";
                                        str = str + " , 1)";
                                        bool yesno2 = DoSQL(str);
                                    }
                                }
                            }
                            #endregion

                            #region  update va hoac add gcn
                            // Cleans the values the same way as the other method, with the same
                            // cut lengths and the same handling of "0" and blank fields.
                            string sosp = "";
                            string sosp2 = "";
                            string sogcn = "";
                            string sosogcn = "";
                            string ngaycap = "";
                            string ngaycapcu = "";
                            string mavach = "";
                            string mavachcu = "";
                            long mavach1 = 0;
                            int sogcn1 = 0;
                            int sosogcn1 = 0;

                            if (dr1["SoPhatHanhGCN"].ToString().Trim() != "0" && dr1["SoPhatHanhGCN"].ToString().Trim() != "")
                            {
                                if (dr1["SoPhatHanhGCN"].ToString().Trim().Length > 20)
                                {
                                    sosp = dr1["SoPhatHanhGCN"].ToString().Trim().Substring(0, 19);
                                }
                                else
                                {
                                    sosp = dr1["SoPhatHanhGCN"].ToString().Trim();
                                }
                            }
                            sosp = sosp.Replace("'", "''");
                            if (dr1["SoPhatHanhCu"].ToString().Trim() != "0" && dr1["SoPhatHanhCu"].ToString().Trim() != "")
                            {
                                if (dr1["SoPhatHanhCu"].ToString().Trim().Length > 20)
                                {
                                    sosp2 = dr1["SoPhatHanhCu"].ToString().Trim().Substring(0, 19);
                                }
                                else
                                {
                                    sosp2 = dr1["SoPhatHanhCu"].ToString().Trim();
                                }
                            }
                            sosp2 = sosp2.Replace("'", "''");

                            if (dr1["NgayCapGCN"].ToString().Trim() != "")
                            {
                                ngaycap = CreateDate(dr1["NgayCapGCN"].ToString().Trim()).Replace("'", "''"); ;
                            }
                            else
                            {
                                ngaycap = "";
                            }
                            if (dr1["NgayCapCu"].ToString().Trim() != "")
                            {
                                ngaycapcu = CreateDate(dr1["NgayCapCu"].ToString().Trim()).Replace("'", "''"); ;
                            }

                            if (dr1["SoGCN"].ToString().Trim() != "" && dr1["SoGCN"].ToString().Trim() != "0")
                            {
                                if (IsInteger(dr1["SoGCN"].ToString().Trim()))
                                {
                                    sogcn = dr1["SoGCN"].ToString().Trim();
                                }
                                else
                                {
                                    sogcn = CheckInteger(dr1["SoGCN"].ToString().Trim()).ToString();
                                }
                            }
                            else
                            {
                                sogcn = "0";
                            }
                            if (dr1["SoVaoSoGCNCu"].ToString().Trim() != "" && dr1["SoVaoSoGCNCu"].ToString().Trim() != "0")
                            {
                                if (IsInteger(dr1["SoVaoSoGCNCu"].ToString().Trim()))
                                {
                                    sosogcn = dr1["SoVaoSoGCNCu"].ToString().Trim();
                                }
                                else
                                {
                                    sosogcn = CheckInteger(dr1["SoVaoSoGCNCu"].ToString().Trim()).ToString();
                                }
                            }
                            else
                            {
                                sosogcn = "0";
                            }
                            if (dr1["MaVach"].ToString().Trim() != "")
                            {
                                mavach = dr1["MaVach"].ToString().Trim();
                            }
                            if (dr1["MaVachCu"].ToString().Trim() != "")
                            {
                                mavachcu = dr1["MaVachCu"].ToString().Trim();
                            }

                            if (sosp == "0") sosp = "";
                            if (sosp2 == "0") sosp2 = "";
                            if (sogcn == "0") sogcn = "";
                            bool yescho0 = System.Int64.TryParse(mavach, out mavach1);
                            bool yescho1 = Int32.TryParse(sogcn, out sogcn1);
                            bool yescho2 = Int32.TryParse(sosogcn, out sosogcn1);
                            // An existing GiayChungNhanID is updated in place; otherwise the else
                            // branch inserts a row and links it.
                            if (gcnid != "")
                            {
                                str = " Update GiayChungNhan Set LoaiGiayChungNhanID = ";
                                if (dr1["MSLoaiGCN"].ToString().Trim() != "")
                                {
                                    // MSLoaiGCN follows the same mapping as before: "8", "9" and
                                    // "10" give 6, a blank value gives 11, and other values are
                                    // copied unquoted.
                                    if (dr1["MSLoaiGCN"].ToString().Trim() != "8" && dr1["MSLoaiGCN"].ToString().Trim() != "9" && dr1["MSLoaiGCN"].ToString().Trim() != "10")
                                    {
                                        str += dr1["MSLoaiGCN"].ToString().Trim();
                                    }
                                    else
                                    {
                                        str += " 6 ";
                                    }
                                }
                                else
                                {
                                    str += " 11 ";
                                }
                                if (sosp != "")
                                {
                                    str = str + ", daCongNhanPhapLy = 1 , soHieuGiayChungNhan = '" + sosp + "' ";
                                    str = str + ", soPhatHanh = '" + sosp + "' ";
                                }
                                else
                                {
                                    str += ", daCongNhanPhapLy = 0 , soHieuGiayChungNhan = null ";
                                    str += ", soPhatHanh = null, soHieuGiayChungNhanId = null ";
                                }
                                if (dr1["MaVach"].ToString().Trim() != "")
                                {
                                    // mavach1 is 0 when MaVach is not an Int64, and MaVach is then
                                    // written as null.
                                    if (mavach1 != 0)
                                    {
                                        str = str + " , MaVach = '" + mavach1 + "', CoInMaVach = 1  ";
                                    }
                                    else
                                    {
                                        str += ", MaVach = null, CoInMaVach = 0 ";
                                    }
                                }
                                else
                                {
                                    str += ", MaVach = null, CoInMaVach = 0 ";
                                }
                                if (ngaycap != "")
                                {
                                    str = str + ", NgayVaoSo = '" + ngaycap + "' ";
                                }
                                else
                                {
                                    str += ", NgayVaoSo = null ";
                                }
                                if (ngaycap != "")
                                {
                                    str = str + ", NgayVaoSoDiaChinh = '" + ngaycap + "' ";
                                }
                                else
                                {
                                    str += ", NgayVaoSoDiaChinh = null ";
                                }

                                if (dr1["CanCuPhapLy"].ToString().Trim() != "")
                                {
                                    str = str + " ,CanCuPhapLy = '" + dr1["CanCuPhapLy"].ToString().Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str += ",CanCuPhapLy = null";
                                }

                                // SoVaoSo and SoVaoSoMax take sogcn1, which is 0 when sogcn does
                                // not fit Int32.
                                if (sogcn != "" && sogcn != "0")
                                {
                                    str = str + ", SoVaoSo = " + sogcn1 + ", SoVaoSoMax = " + sogcn1;
                                }
                                else
                                {
                                    str += ",SoVaoSo = 0, SoVaoSoMax = 0 ";
                                }

                                if (dr1["SoHoSoGoc"].ToString().Trim() == "")
                                {
                                    if (dr1["MaVach"].ToString().Trim() != "")
                                    {
                                        str = str + " ,SoHoSoGoc = '" + SHS(mavach) + "'  ";
                                    }
                                    else
                                    {
                                        str += ",SoHoSoGoc = null ";
                                    }
                                }
                                else
                                {
                                    long so = 0;
                                    long.TryParse(dr1["SoHoSoGoc"].ToString().Trim(), out so);
                                    if (dr1["SoHoSoGoc"].ToString().Trim().Length < 50)
                                    {

                                        // soHoSoGocGoiY takes SoHoSoGoc as a long, or 0 when the
                                        // text is not a number: "00123" gives 123 and "12/A" gives
                                        // 0.
                                        str = str + " ,SoHoSoGoc = '" + dr1["SoHoSoGoc"].ToString().Trim().Replace("'", "''") + "' ,soHoSoGocGoiY = " + so + " ";
                                    }
                                    else
                                    {
                                        str = str + " ,SoHoSoGoc = '" + dr1["SoHoSoGoc"].ToString().Trim().Substring(0, 48).Replace("'", "''") + "' ,soHoSoGocGoiY = " + so + " ";
                                    }
                                }


                                if (dr1["HanSuDung"].ToString().Trim() != "")
                                {
                                    if (dr1["HanSuDung"].ToString().Trim().Length < 120)
                                    {
                                        str = str + ",ThoiHan =  '" + dr1["HanSuDung"].ToString().Trim().Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        str = str + ",ThoiHan =  '" + dr1["HanSuDung"].ToString().Trim().Substring(0, 118).Replace("'", "''") + "'";
                                    }
                                }
                                else
                                {
                                    str += ",ThoiHan = null";
                                }
                                if (dr1["HanSuDung"].ToString().Trim() != "")
                                {
                                    // NgayHetHan is filled only when HanSuDung contains a slash,
                                    // and CreateDate can still return "".
                                    if (dr1["HanSuDung"].ToString().Trim().Contains("/"))
                                    {
                                        str = str + ", NgayHetHan = '" + CreateDate(dr1["HanSuDung"].ToString().Trim()).Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        str += ", NgayHetHan = null ";
                                    }
                                }
                                else
                                {
                                    str += ", NgayHetHan = null ";
                                }
                                if (ngaycapcu != "")
                                {
                                    str = str + " ,NgayVaoSoCu  = '" + ngaycapcu + "' ";
                                }
                                else
                                {
                                    str += " ,NgayVaoSoCu = null ";
                                }

                                if (dr1["GhiChu"].ToString().Trim() != "")
                                {
                                    str = str + ", GhiChuTrang2 = '" + dr1["GhiChu"].ToString().Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str += ", GhiChuTrang2 = null";
                                }
                                if (sosp != "")
                                {
                                    str = str + ", soHieuGiayChungNhan = '" + sosp + "'";
                                }
                                else
                                {
                                    str += ", soHieuGiayChungNhan= null  ";
                                }
                                if (mavach != "")
                                {
                                    // SoMaVachGoiY stores the last six characters of MaVach as a
                                    // number via String2Gmail. "9900012345" gives '12345', and a
                                    // MaVach of seven characters or fewer gives '0'.
                                    str = str + " ,SoMaVachGoiY = '" + String2Gmail(mavach) + "' ";
                                }
                                else
                                {
                                    str += ", SoMaVachGoiY = null ";
                                }

                                // CoQuanCap and DonViCap come from the same NoiCapGCN code.
                                str = str + " , CoQuanCap = '" + CoQuanCap(dr1["NoiCapGCN"].ToString(), dr1["Ma_DTSD"].ToString().Trim()) + "'";
                                str = str + " , DonViCap = " + DonVi(dr1["NoiCapGCN"].ToString(), dr1["Ma_DTSD"].ToString().Trim());
                                str = str + " Where GiayChungNhanID = " + gcnid;
                                DoSQL(str);
                            }
                            else
                            {
                                // The values are appended in the same order as these columns, one
                                // fragment per column. The last two fragments fill
                                // TinhTrangGiayChungNhan and TrangThai; this insert has no
                                // hinhThucSoHuu column.
                                str = "Insert into GiayChungNhan(LoaiGiayChungNhanID,DaCongNhanPhapLy, SoPhatHanh, NgayVaoSo, ngayVaoSoDiaChinh,CanCuPhapLy, SoVaoSo, SoVaoSoMax, SoHoSoGoc,  ";
                                str = str + " ThoiHan, NgayHetHan, SovaoSoCu,SoHoSoGocCu, NgayVaoSoCu,SoHieuGiayChungNhan,GhiChuTrang2,  MaVach, CoInMaVach, ";
                                str = str + " SoMaVachGoiY,  CoQuanCap, DonViCap, TinhTrangGiayChungNhan, TrangThai )";
                                str = str + " Values( ";
                                if (dr1["MSLoaiGCN"].ToString() != "")
                                {
                                    if (dr1["MSLoaiGCN"].ToString() != "8" && dr1["MSLoaiGCN"].ToString() != "9" && dr1["MSLoaiGCN"].ToString() != "10")
                                    {
                                        str += dr1["MSLoaiGCN"].ToString();
                                    }
                                    else
                                    {
                                        str += " 6 ";
                                    }
                                }
                                else
                                {
                                    str += " 11 ";
                                }
                                // DaCongNhanPhapLy is 1 when either sosp or sosp2 is present.
                                if (sosp != string.Empty || sosp2 != string.Empty)
                                {
                                    str = str + " , 1 ";
                                }
                                else
                                {
                                    str = str + " , 0 ";
                                }

                                if (sosp != "0" && sosp != "")
                                {
                                    str = str + " , '" + sosp + "'";
                                }
                                else
                                {
                                    str += " , null ";
                                }
                                if (ngaycap != "")
                                {
                                    str = str + ", '" + ngaycap + "' ";
                                }
                                else
                                {
                                    str += ", null ";
                                }
                                if (ngaycap != "")
                                {
                                    str = str + ", '" + ngaycap + "' ";
                                }
                                else
                                {
                                    str += ", null ";
                                }
                                if (dr1["CanCuPhapLy"].ToString() != "")
                                {
                                    str = str + " , '" + dr1["CanCuPhapLy"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str += ",null";
                                }
                                if (sogcn != "" && sogcn != "0")
                                {
                                    str = str + ", " + sogcn1 + ", " + sogcn1;
                                }
                                else
                                {
                                    str += ", 0, 0 ";
                                }
                                if (dr1["SoHoSoGoc"].ToString() == "")
                                {
                                    if (dr1["MaVach"].ToString().Trim() != "")
                                    {
                                        str = str + " , '" + SHS(mavach) + "' ";
                                    }
                                    else
                                    {
                                        str += ",null ";
                                    }
                                }
                                else
                                {
                                    if (dr1["SoHoSoGoc"].ToString().Length < 50)
                                    {
                                        str = str + " , '" + dr1["SoHoSoGoc"].ToString().Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        str = str + " , '" + dr1["SoHoSoGoc"].ToString().Substring(0, 48).Replace("'", "''") + "'  ";
                                    }
                                }
                                if (dr1["HanSuDung"].ToString().Trim() != "")
                                {
                                    if (dr1["HanSuDung"].ToString().Trim().Length < 120)
                                    {
                                        str = str + ", '" + dr1["HanSuDung"].ToString().Trim().Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        str = str + ", '" + dr1["HanSuDung"].ToString().Trim().Substring(0, 118).Replace("'", "''") + "'";
                                    }
                                }
                                else
                                {
                                    str += ", null";
                                }
                                if (dr1["HanSuDung"].ToString() != "")
                                {
                                    if (dr1["HanSuDung"].ToString().Contains("/"))
                                    {
                                        str = str + ", '" + CreateDate(dr1["HanSuDung"].ToString().Replace("'", "''")) + "'";
                                    }
                                    else
                                    {
                                        str += ", null ";
                                    }
                                }
                                else
                                {
                                    str += ", null";
                                }
                                // SovaoSoCu takes sosogcn as text, or null for "0" and blank
                                // values; 2748 then writes null for SoHoSoGocCu.
                                if (sosogcn != "" && sosogcn != "0")
                                {
                                    if (sosogcn.Length < 50)
                                    {
                                        str = str + " ,'" + sosogcn + "'";
                                    }
                                    else
                                    {
                                        str = str + " ,'" + sosogcn.Substring(0, 48) + "'";
                                    }
                                }
                                else
                                {
                                    str += ",null ";
                                }
                                str += ",null ";
                                if (ngaycapcu != "")
                                {
                                    str = str + " ,'" + ngaycapcu + "' ";
                                }
                                else
                                {
                                    str += " ,null ";
                                }

                                if (sosp != "0" && sosp != "")
                                {
                                    str = str + " , '" + sosp + "'";
                                }
                                else
                                {
                                    str += " , null ";
                                }

                                if (dr1["GhiChu"].ToString() != "")
                                {
                                    str = str + ", '" + dr1["GhiChu"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    str += ", null";
                                }
                                // MaVach values longer than 30 characters keep their last 30,
                                // followed by CoInMaVach.
                                if (mavach != "")
                                {
                                    if (mavach.ToString().Length > 30)
                                    {
                                        str = str + " ,'" + mavach.ToString().Substring(mavach.ToString().Length - 30).Replace("'", "''") + "', 1 ";
                                    }
                                    else
                                    {
                                        str = str + " ,'" + mavach.ToString().Replace("'", "''") + "', 1 ";
                                    }
                                }
                                else
                                {
                                    str += ",null, 0 ";
                                }
                                // This fragment fills SoMaVachGoiY with the same String2Gmail
                                // value the update branch writes.
                                if (mavach != "")
                                {
                                    str = str + " ,'" + String2Gmail(mavach) + "' ";
                                }
                                else
                                {
                                    str += ", null ";
                                }
                                str = str + " , '" + CoQuanCap(dr1["NoiCapGCN"].ToString(), dr1["Ma_DTSD"].ToString().Trim()) + "'";
                                str = str + " , " + DonVi(dr1["NoiCapGCN"].ToString(), dr1["Ma_DTSD"].ToString().Trim());
                                // These two values fill TinhTrangGiayChungNhan and TrangThai, both
                                // with 1.
                                str += " , 1, 1 )";

                                bool yesno6 = DoSQL(str);

                                // GetIdGCNMax runs while this expression is built, and str is
                                // assigned only afterwards. The new GiayChungNhan row is linked by
                                // being the one with the largest id.
                                str = "Update DangKyThua set GiayChungNhanID  = " + GetIdGCNMax() + " Where DangKyThuaID = " + dangkythuaid;
                                bool yesno3 = DoSQL(str);
                            }
                            #endregion

                            // The bar steps once per ChuSD row and wraps to 0 after 100.
                            if (prbar.Value < 100)
                            {
                                prbar.Value = prbar.Value + 1;
                            }
                            else
                            {
                                prbar.Value = 0;
                            }
                        }
                    }
                    #endregion
                }
            }
            // Resets the bar when all rows for this number are done.
            prbar.Value = 0;
        }

        /// <summary>
        /// Disposes the designer container and then the form. Clearing fForm is done in
        /// FormClosing, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the title label, the button group on the left, the ticked file list on the
        /// right and the thin progress bar above the bottom strip. It wires the two button Click
        /// handlers and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvwFile = new System.Windows.Forms.ListView();
            this.codes = new System.Windows.Forms.ColumnHeader();
            this.filename = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btngCadas2MellaZa = new LIS.Components.MyXPButton();
            this.btnOpenFileDlg = new LIS.Components.MyXPButton();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(3, 378);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(480, 9);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 557;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvwFile);
            this.groupBox1.Location = new System.Drawing.Point(308, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(175, 324);
            this.groupBox1.TabIndex = 556;
            this.groupBox1.TabStop = false;
            // 
            // lvwFile
            // 
            this.lvwFile.CheckBoxes = true;
            this.lvwFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.codes,
            this.filename});
            this.lvwFile.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwFile.FullRowSelect = true;
            this.lvwFile.GridLines = true;
            this.lvwFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwFile.HideSelection = false;
            this.lvwFile.HoverSelection = true;
            this.lvwFile.Location = new System.Drawing.Point(6, 10);
            this.lvwFile.MultiSelect = false;
            this.lvwFile.Name = "lvwFile";
            this.lvwFile.Size = new System.Drawing.Size(162, 308);
            this.lvwFile.TabIndex = 519;
            this.lvwFile.UseCompatibleStateImageBehavior = false;
            this.lvwFile.View = System.Windows.Forms.View.Details;
            // 
            // codes
            // 
            this.codes.Text = "";
            this.codes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.codes.Width = 35;
            // 
            // filename
            // 
            this.filename.Width = 99;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(2, 387);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(483, 8);
            this.panel3.TabIndex = 555;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btngCadas2MellaZa);
            this.groupBox2.Controls.Add(this.btnOpenFileDlg);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(10, 48);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(280, 324);
            this.groupBox2.TabIndex = 554;
            this.groupBox2.TabStop = false;
            // 
            // btngCadas2MellaZa
            // 
            this.btngCadas2MellaZa.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btngCadas2MellaZa.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btngCadas2MellaZa.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btngCadas2MellaZa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btngCadas2MellaZa.ForeColor = System.Drawing.Color.Black;
            this.btngCadas2MellaZa.Location = new System.Drawing.Point(6, 283);
            this.btngCadas2MellaZa.Name = "btngCadas2MellaZa";
            this.btngCadas2MellaZa.Size = new System.Drawing.Size(261, 26);
            this.btngCadas2MellaZa.TabIndex = 516;
            this.btngCadas2MellaZa.Text = "Cập nhật dữ liệu từ MELLAZA vào gCadas";
            this.btngCadas2MellaZa.UseVisualStyleBackColor = true;
            this.btngCadas2MellaZa.Click += new System.EventHandler(this.btngCadas2MellaZa_Click);
            // 
            // btnOpenFileDlg
            // 
            this.btnOpenFileDlg.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new System.Drawing.Point(67, 109);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(200, 24);
            this.btnOpenFileDlg.TabIndex = 550;
            this.btnOpenFileDlg.Text = "Mở chọn các file dữ liệu (DCx.gtp)";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(1, 1);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(482, 34);
            this.lblTieuDe.TabIndex = 552;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(483, 7);
            this.panel1.TabIndex = 553;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(483, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 395);
            this.panel6.TabIndex = 615;
            // 
            // frmgCadas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 396);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.prbar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblTieuDe);
            this.Controls.Add(this.panel1);
            this.Name = "frmgCadas";
            this.Text = "gCadas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCadas_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
