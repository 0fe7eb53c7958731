/*
 * Runs batch maintenance over a land-registry database through OleDb. It builds name sort codes
 * for land users in CHUSD, deletes users who hold no parcel, reduces certificate entry numbers to
 * plain integers and re-keys long land-use codes. It also inserts placeholder rows for gaps in
 * parcel numbering and copies data from a PhuocTan import table into ChuSD, ThuaDat and
 * MucDichSuDung. Each routine reads rows through the shared pro object, either as a reader on
 * pro.oConnect or from pro.oDataSet after ConnectDB, then builds one SQL statement per row as text
 * and runs it with pro.DoSQL. Most queries filter by LIS.Components.GlobalDefining.strMaXa, and
 * lookup helpers such as GetMaLD overwrite the shared strSQL field, while prbar advances one step
 * per row. JustOnly and FormClosing together hand out one shared instance through fForm until it
 * closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace LIS
{
    public partial class frmSapXep : Form
    {
        /// <summary>
        /// Shared data-access object used by every routine. The constructor opens and closes it
        /// once to read the title, and each routine afterwards opens it again itself with
        /// OpenConnect or ConnectDB.
        /// </summary>
        private LIS.Components.ProcessData pro;
        /// <summary>
        /// Supplies sortCHUSD, which SapTen calls to compute the values it writes unquoted into the
        /// CHUSD code columns.
        /// </summary>
        A.xString.Functions funtion;
        A.Form.Base.FormBase fb;
        /// <summary>
        /// Scratch SQL text shared by all methods. GetMaLD, GetMDSDGCN, TraNguonGoc,
        /// LayMaxThuaChuSD and KiemTraThuaTonTai all assign strSQL, so a caller must not read
        /// strSQL back after calling one of them. SetAccessPhuocTan builds its statements in
        /// strWhereClause, which none of those helpers touch, so calling them mid-build leaves the
        /// statement intact.
        /// </summary>
        private string strSQL, strWhereClause;
        /// <summary>
        /// Used once, in the constructor, to get the title text shown in lblTieuDe from the open
        /// connection.
        /// </summary>
        A.Controls.cMessage.cMessage oMgs;
        /// <summary>
        /// Instance handed out by JustOnly. It is cleared in frmSapXep_FormClosing so that the next
        /// JustOnly call builds a fresh form instead of returning the closed one.
        /// </summary>
        public static frmSapXep fForm;

        public frmSapXep()
        {
            InitializeComponent();
            oMgs = new A.Controls.cMessage.cMessage();
            pro = new LIS.Components.ProcessData();
            funtion = new A.xString.Functions();
            // When no commune code is set, the constructor warns and returns early. The instance
            // is still created, but the title is never read and prbar keeps its designer settings.
            if ((LIS.Components.GlobalDefining.strMaXa == String.Empty) || (LIS.Components.GlobalDefining.strMaXa == ""))
            {
                MessageBox.Show("Vui lòng chọn xã (phường, thị trấn) làm việc !", LIS.Components.GlobalDefining.messCaption);
                return;
            }

            // AppTitle receives pro.oConnect while it is open. The connection is closed right
            // after, so no later routine finds it already open.
            pro.OpenConnect();
            lblTieuDe.Text = oMgs.AppTitle(pro.oConnect);
            pro.oConnect.Close();

            // The range is 0 to 900 with step 1, but every loop resets the bar only after its
            // counter passes 1000. PerformStep stops at Maximum, so for a 1500-row table the bar
            // is full by row 900 and stays full through row 1000. It then drops to 1 at row 1001
            // and reaches 500 by the end.
            prbar.Minimum = 0;
            prbar.Maximum = 900;
            prbar.Step = 1;
            prbar.Visible = false;
        }
        /// <summary>
        /// Returns the cached form, creating it on first use or after the previous one has closed.
        /// Repeated calls therefore return the same window while it is open.
        /// </summary>
        public static frmSapXep JustOnly()
        {
            if (fForm == null) fForm = new frmSapXep();
            return fForm;
        }
        /// <summary>
        /// Clearing fForm here is what lets JustOnly create a new form after this one closes;
        /// otherwise JustOnly would keep returning the closed, disposed instance.
        /// </summary>
        private void frmSapXep_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }
        /// <summary>
        /// Shows the bar, rebuilds the sort codes through SapTen, then resets the bar. SapTen
        /// catches its own exceptions, so control always reaches the completion message here.
        /// </summary>
        private void btnSapXep_Click(object sender, EventArgs e)
        {
            prbar.Visible = true;
            SapTen();
            prbar.Value = 0;
            MessageBox.Show("Da sap xep thong tin Chu su dung theo van tu A den Z !", LIS.Components.GlobalDefining.messCaption);
            prbar.Visible = false;
        }

        /// <summary>
        /// Normalises missing names and fills the CHUSD code columns for every land user of the
        /// current commune. Null HO_CSD and TEN_CSD are first replaced by '..', so those rows later
        /// take the sortCHUSD branch instead of the zero branch. Each user row then gets codetendc
        /// and codeten through codeten6 from TEN_CSD, and codeten7, codeten8 and codeten89 from up
        /// to three words of HO_CSD. The rows are matched by Ma_Xa and Ma_CSD.
        /// </summary>
        private void SapTen()
        {
            OleDbCommand oleCom = new OleDbCommand();

            string strHo, strTen, strTen2, strTenCSD;
            strHo = string.Empty;
            strTen = string.Empty;
            strTen2 = string.Empty;
            try
            {
                // These two updates and the HanSuDung update below have no Ma_Xa filter, so they
                // change rows of every commune in the database, not just the selected one.
                strSQL = "Update CHUSD Set TEN_CSD = '..'  Where TEN_CSD is null ";
                pro.DoSQL(strSQL);
                strSQL = "Update CHUSD Set HO_CSD = '..'  Where HO_CSD is null ";
                pro.DoSQL(strSQL);



                // Only parcels whose Ma_MDSD is exactly ONT or ODT get the fixed term 'Lâu dài'.
                // Combined codes such as 'ONT+CLN' do not match these equality tests.
                strSQL = "Update ThuaDat set HanSuDung = 'Lâu dài'   Where  Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT'";
                pro.DoSQL(strSQL);
                // The ORDER BY only sets the order in which the per-row updates run; each row's
                // codes depend on that row alone.
                strSQL = "Select Ma_CSD, HO_CSD, TEN_CSD from CHUSD ";
                strSQL += " Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
                strSQL += " Order by TEN_CSD,HO_CSD ";
                pro.OpenConnect();
                oleCom.CommandText = strSQL;
                oleCom.Connection = pro.oConnect;
                // The reader stays open on pro.oConnect for the whole loop while pro.DoSQL issues
                // one UPDATE per user.
                OleDbDataReader oReader = oleCom.ExecuteReader();
                int i = 0;
                while (oReader.Read())
                {
                    strHo = oReader["HO_CSD"].ToString().Trim();
                    strTen = string.Empty;
                    strTen2 = string.Empty;
                    // HO_CSD is split on single spaces. "X Y Z W" gives strHo "X", strTen "Y" and
                    // strTen2 "Z", and later words are dropped. "X Y" leaves strTen2 empty, and a
                    // single word leaves both strTen and strTen2 empty. Two adjacent spaces
                    // produce an empty element, so "X  Y" yields strTen "" and strTen2 "Y".
                    if (strHo != string.Empty)
                    {
                        if (strHo.IndexOf(' ') != -1)
                        {
                            string[] words = strHo.Split(' ');
                            strHo = words[0];
                            strTen = words[1];
                            if (words.Length > 2)
                            {
                                strTen2 = words[2];
                            }
                            else
                            {
                                strTen2 = string.Empty;
                            }
                        }
                        else
                        { //CHỈ CÓ HỌ KHÔNG CÓ TÊN
                            strTen = "";
                        }
                    }
                    strTenCSD = oReader["Ten_CSD"].ToString().Trim();
                    // After the '..' update TEN_CSD is not null here. A blank or all-space value
                    // still trims to empty and takes the zero branch.
                    if (strTenCSD != string.Empty)
                    {
                        strSQL = "Update CHUSD set ";
                        // sortCHUSD is called once without an index for codetendc and with indexes
                        // 0 to 5 for codeten through codeten6. Its results are concatenated
                        // without quotes, so whatever it returns must read as a valid SQL number.
                        strSQL += " codetendc = " + funtion.sortCHUSD(strTenCSD);
                        strSQL += ", codeten = " + funtion.sortCHUSD(strTenCSD, 0);
                        strSQL += ", codeten2 = " + funtion.sortCHUSD(strTenCSD, 1);
                        strSQL += ", codeten3 = " + funtion.sortCHUSD(strTenCSD, 2);
                        strSQL += ", codeten4 = " + funtion.sortCHUSD(strTenCSD, 3);
                        strSQL += ", codeten5 = " + funtion.sortCHUSD(strTenCSD, 4);
                        strSQL += ", codeten6 = " + funtion.sortCHUSD(strTenCSD, 5);
                        strSQL += ", codeten7 = " + funtion.sortCHUSD(strHo, 0);
                        strSQL += ", codeten8 = " + funtion.sortCHUSD(strTen, 0);
                        strSQL += ", codeten89 = " + funtion.sortCHUSD(strTen2, 0);
                        // Ma_CSD goes through ChuoiSQL so that an apostrophe in the key is
                        // doubled; the commune code is inserted as stored.
                        strSQL += "  Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
                        strSQL += " and Ma_CSD = '" + ChuoiSQL(oReader["Ma_CSD"].ToString()) + "'";
                    }
                    else
                    {
                        // Users with an empty TEN_CSD get the literal 0 in codetendc and in
                        // codeten through codeten8.
                        strSQL = "Update CHUSD set ";
                        strSQL += " codetendc = 0 ";
                        strSQL += ", codeten = 0 ";
                        strSQL += ", codeten2 = 0 ";
                        strSQL += ", codeten3 = 0 ";
                        strSQL += ", codeten4 = 0 ";
                        strSQL += ", codeten5 = 0 ";
                        strSQL += ", codeten6 = 0 ";
                        strSQL += ", codeten7 = 0 ";
                        strSQL += ", codeten8 = 0 ";
                        strSQL += "  Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
                        strSQL += " and Ma_CSD = '" + ChuoiSQL(oReader["Ma_CSD"].ToString()) + "'";
                    }
                    // The DoSQL result is not checked, so a failed update for one user does not
                    // stop the loop.
                    bool upSapTen = pro.DoSQL(strSQL);
                    i++;
                    if (i > 1000)
                    {
                        i = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
                prbar.Value = 0;
            }
            catch
            {
                // Any exception in the block, including one from opening the connection or the
                // reader, ends the whole pass with this message. Updates that already ran stay
                // applied.
                MessageBox.Show("Chưa sắp xếp được, vui lòng làm lại !", LIS.Components.GlobalDefining.messCaption);
            }
        }

        /// <summary>
        /// Deletes land users of the current commune whose MA_CSD appears in no THUADAT row of that
        /// commune. Ma_CSD '-1' is excluded; it is the owner code that button2_Click gives to the
        /// placeholder parcels it inserts. Under standard SQL NOT IN semantics, a NULL MA_CSD
        /// returned by the subquery makes the test unknown for every row, and then nothing is
        /// deleted.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            strSQL = "Delete from CHUSD Where  Ma_CSD <> '-1' and  MA_CSD not in ";
            strSQL += " ( Select MA_CSD From  THUADAT Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
            strSQL += "   Group by MA_CSD) and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
            pro.DoSQL(strSQL);
            DialogResult dlr1 = MessageBox.Show("Đã xóa tất cả những chủ sử dụng không có đất !", LIS.Components.GlobalDefining.messCaption);
        }

        /// <summary>
        /// Reduces each certificate entry number SoGCN in the current commune to a plain integer. A
        /// leading T or H is removed, or failing that a leading CH, CS or CT. The rest is parsed as
        /// a long, and the row is rewritten only when the number's text differs from the original.
        /// So "T00123" becomes '123' and "0456" becomes '456', while "789" and the unparsable
        /// "CHABC" are left alone.
        /// </summary>
        private void btnSoVaoSoGCN_Click(object sender, EventArgs e)
        {

            prbar.Visible = true;
            string soCSD;
            string checkSoCSD;
            long refSoCSD = 0;
            string r = "";
            int j = 0;
            strSQL = "Select SoGCN, SH_BD, Ma_Thua from ThuaDat ";
            strSQL += " Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
            strSQL += " and SoGCN is not null and SoGCN <> '0' ";
            strSQL += " Order by SH_BD, Ma_Thua ";
            // The rows are read from pro.oDataSet, a disconnected DataSet, so the per-row UPDATEs
            // do not change the rows being iterated.
            pro.ConnectDB(strSQL);
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                int iCountRow = oDataTable.Rows.Count;
                foreach (DataRow dr in oDataTable.Rows)
                {

                    soCSD = dr["SoGCN"].ToString().Trim();
                    // r keeps the untouched value so that the comparison below can skip rows that
                    // are already plain integers.
                    r = soCSD;
                    // Prefixes are stripped only when something follows them. A one-character
                    // value is parsed as is, and the two-letter test needs at least three
                    // characters, so "CH" alone fails to parse and stays.
                    if (soCSD.Length > 1)
                    {
                        checkSoCSD = soCSD.Substring(0, 1);
                        if ((checkSoCSD == "T") || (checkSoCSD == "H"))
                        {
                            soCSD = soCSD.Substring(1);
                        }
                        else
                        {
                            if (soCSD.Length > 2)
                            {
                                checkSoCSD = soCSD.Substring(0, 2);
                                if ((checkSoCSD == "CH") || (checkSoCSD == "CS") || (checkSoCSD == "CT"))
                                {
                                    soCSD = soCSD.Substring(2);
                                }
                            }
                        }
                    }
                    // refSoCSD is 0 when parsing fails, but b is then false, so no update runs.
                    bool b = long.TryParse(soCSD, out refSoCSD);

                    if (b && refSoCSD.ToString() != r)
                    {
                        // The parsed value is written back as text. SH_BD and Ma_Thua are spliced
                        // in unquoted, so they must read as numbers.
                        strSQL = "Update ThuaDat set SoGCn = '" + refSoCSD + "' Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                        strSQL += " and SH_BD = " + dr["SH_BD"].ToString();
                        strSQL += " and Ma_Thua = " + dr["Ma_Thua"].ToString();
                        pro.DoSQL(strSQL);
                    }
                    j++;
                    if (j > 1000)
                    {
                        j = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
            }
            prbar.Value = 0;
            pro.CloseDB();
            MessageBox.Show("Đã cập nhật lại số vào sổ giấy chứng nhận !");
            prbar.Visible = false;
        }

        /// <summary>
        /// Marks land-use codes longer than five characters by appending '*'. It then looks up
        /// LoaiDat for the starred code to fill Ma_LD and MDSDKiemKe, falling back to '55' and
        /// 'BCS' when no MDSuDung matches. A starred code is still longer than five characters, so
        /// each further run appends another '*'.
        /// </summary>
        private void btnCapNhat_Click(object sender, EventArgs e)
        {
            prbar.Visible = true;
            string mdsdcu = "";
            int j = 0;
            strSQL = "Select Ma_MDSD, SH_BD, Ma_Thua from ThuaDat ";
            strSQL += " Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
            pro.ConnectDB(strSQL);
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                int iCountRow = oDataTable.Rows.Count;
                foreach (DataRow dr in oDataTable.Rows)
                {
                    mdsdcu = dr["Ma_MDSD"].ToString().Trim();
                    // Codes of five characters or fewer, including empty ones, are left untouched.
                    if (mdsdcu.Length > 5)
                    {
                        mdsdcu = mdsdcu + "*";
                        // GetMaLD and GetMDSDGCN assign strSQL themselves, but both calls are
                        // evaluated before this assignment completes. Their lookup text is
                        // therefore replaced by this UPDATE, and the += lines below extend the
                        // right statement.
                        strSQL = "Update ThuaDat set Ma_MDSD = '" + ChuoiSQL(mdsdcu) + "', Ma_LD = '" + ChuoiSQL(GetMaLD(mdsdcu)) + "', MDSDKiemKe = '" + ChuoiSQL(GetMDSDGCN(mdsdcu)) + "' Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                        strSQL += " and SH_BD = " + dr["SH_BD"].ToString();
                        strSQL += " and Ma_Thua = " + dr["Ma_Thua"].ToString();
                        bool up = pro.DoSQL(strSQL);
                    }
                    j++;
                    if (j > 1000)
                    {
                        j = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
            }
            prbar.Value = 0;
            pro.CloseDB();
            MessageBox.Show("Đã cập nhật lại mục đích sử dụng đất !");
            prbar.Visible = false;
        }

        /// <summary>
        /// Looks up Ma_LD for a land-use code with a new ConnectDB query. It returns '55' when the
        /// stored value is empty or no row exists; in that case Rows[0] throws and the empty catch
        /// keeps the default. It overwrites strSQL.
        /// </summary>
        private string GetMaLD(string mucdich)
        {
            string ml = "55";
            strSQL = "select Ma_LD From LoaiDat Where MDSuDung = '" + mucdich.Trim().Replace("'", "''") + "'";
            pro.ConnectDB(strSQL);
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                try
                {
                    if (oDataTable.Rows[0]["Ma_LD"].ToString() != "") ml = oDataTable.Rows[0]["Ma_LD"].ToString();
                }
                catch { }
            }
            return ml;
        }
        /// <summary>
        /// Same lookup as GetMaLD, but for MDSuDungGCN, with 'BCS' as the default. The apostrophes
        /// are doubled inline rather than through ChuoiSQL, to the same effect, after a Trim.
        /// </summary>
        private string GetMDSDGCN(string mucdich)
        {
            string ml = "BCS";
            strSQL = "select MDSuDungGCN From LoaiDat Where MDSuDung = '" + mucdich.Trim().Replace("'", "''") + "'";
            pro.ConnectDB(strSQL);
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                try
                {
                    if (oDataTable.Rows[0]["MDSuDungGCN"].ToString() != "") ml = oDataTable.Rows[0]["MDSuDungGCN"].ToString();
                }
                catch { }
            }
            return ml;
        }
        /// <summary>
        /// Rewrites GhiChu for every ThuaDat row in the database with the text returned by
        /// fb.ChuanHoaForm. Each row is matched by SH_BD, Ma_Thua and its own Ma_Xa.
        /// </summary>
        private void UpdateMucDichChuSD()
        {
            OleDbCommand oleCom = new OleDbCommand();
            OleDbDataReader oReader;
            int i = 0;
            fb = new A.Form.Base.FormBase();
            strSQL = "Select SH_BD, Ma_Thua, GhiChu, Ma_Xa from ThuaDat ";
            pro.OpenConnect();
            oleCom.CommandText = strSQL;
            oleCom.Connection = pro.oConnect;
            oReader = oleCom.ExecuteReader();
            while (oReader.Read())
            {
                strWhereClause = "Update ThuaDat set ";
                if (oReader["GhiChu"].ToString() != "")
                {
                    strWhereClause += " GhiChu = '" + ChuoiSQL(fb.ChuanHoaForm(oReader["GhiChu"].ToString())) + "'";
                }

                strWhereClause += "  Where SH_BD = " + oReader["SH_BD"].ToString();
                strWhereClause += " and Ma_Thua = " + oReader["Ma_Thua"].ToString();
                // Unlike most routines, this one takes Ma_Xa from each row, so it covers all
                // communes.
                strWhereClause += " and Ma_Xa = '" + ChuoiSQL(oReader["Ma_Xa"].ToString()) + "'";
                pro.DoSQL(strWhereClause);
                i++;
                if (i > 1000)
                {
                    i = 0;
                    prbar.Value = 0;
                }
                prbar.PerformStep();
            }
            oReader.Dispose();
            prbar.Value = 0;
        }

        /// <summary>
        /// Applies the same fb.ChuanHoaForm rewrite to TenLoaiBienDong and MoTa of every
        /// LoaiBienDong row, matched by maBienDong. MoTa is rewritten only when TenLoaiBienDong is
        /// non-empty.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OleDbCommand oleCom = new OleDbCommand();
            OleDbDataReader oReader;
            int i = 0;
            fb = new A.Form.Base.FormBase();
            strSQL = "Select * from LoaiBienDong ";
            pro.OpenConnect();
            oleCom.CommandText = strSQL;
            oleCom.Connection = pro.oConnect;
            oReader = oleCom.ExecuteReader();
            while (oReader.Read())
            {
                strWhereClause = "Update LoaiBienDong set ";
                if (oReader["TenLoaiBienDong"].ToString() != "")
                {
                    strWhereClause += " TenLoaiBienDong = '" + ChuoiSQL(fb.ChuanHoaForm(oReader["TenLoaiBienDong"].ToString())) + "'";
                    strWhereClause += ", MoTa = '" + ChuoiSQL(fb.ChuanHoaForm(oReader["MoTa"].ToString())) + "'";
                }

                strWhereClause += "  Where maBienDong = '" + ChuoiSQL(oReader["maBienDong"].ToString()) + "'";
                pro.DoSQL(strWhereClause);
                i++;
                if (i > 1000)
                {
                    i = 0;
                    prbar.Value = 0;
                }
                prbar.PerformStep();
            }
            oReader.Dispose();
            prbar.Value = 0;
        }
        /// <summary>
        /// Returns the highest parcel number on the sheet whose SH_BD is passed in; Cint turns each
        /// Ma_Thua into an integer before Max is taken. The result is 0 when the sheet has no
        /// parcels, when the maximum is null, or when it does not parse as Int32.
        /// </summary>
        private int LayMaxThuaChuSD(string So_Phat_Hanh_GCN)
        {
            int giatri = 0;
            strSQL = "SELECT Max(Cint(Ma_Thua)) as maxNguoi from ThuaDat Where SH_BD = " + So_Phat_Hanh_GCN; ;

            pro.ConnectDB(strSQL);
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                if (oDataTable.Rows.Count > 0)
                {
                    if (oDataTable.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        Int32.TryParse(oDataTable.Rows[0]["maxNguoi"].ToString(), out giatri);
                    }
                }
                oDataTable.Dispose();
            }
            return giatri;
        }
        /// <summary>
        /// Returns true when at least one ThuaDat row in any commune has that sheet and parcel
        /// number. Both arguments are spliced in unquoted.
        /// </summary>
        private bool KiemTraThuaTonTai(string So_Phat_Hanh_GCN, string So_Thua)
        {
            bool kq = false;
            strSQL = "SELECT * from ThuaDat Where SH_BD = " + So_Phat_Hanh_GCN + " and Ma_Thua = " + So_Thua;
            pro.ConnectDB(strSQL);
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                if (oDataTable.Rows.Count > 0)
                {
                    kq = true;
                }
                oDataTable.Dispose();
            }
            return kq;
        }

        /// <summary>
        /// Fills gaps in parcel numbering. For each distinct sheet it finds the highest parcel
        /// number and inserts a placeholder ThuaDat row, with Ma_CSD '-1' and area 0, for every
        /// missing number from 1 up to that maximum. For a sheet holding parcels 1, 2 and 5, rows 3
        /// and 4 are inserted. Each candidate number costs one existence query, so the work grows
        /// with the highest parcel number rather than with the number of gaps.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            prbar.Visible = true;
            // The sheet list spans every commune, but inserted rows carry the current strMaXa, and
            // KiemTraThuaTonTai ignores Ma_Xa when it checks for an existing parcel.
            strSQL = " SELECT distinct SH_BD from ThuaDat ";
            strSQL += " ORDER BY SH_BD ";
            pro.ConnectDB(strSQL);
            String[] bando;
            int j;
            int iCountRow;
            int refSoCSD;
            j = 0;
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                iCountRow = oDataTable.Rows.Count;
                bando = new String[iCountRow];
                j = 0;
                // Copying the sheet numbers into bando first means the outer loop no longer reads
                // pro.oDataSet, which LayMaxThuaChuSD and KiemTraThuaTonTai query again through
                // ConnectDB.
                while (j < iCountRow)
                {

                    DataRow dr = oDataTable.Rows[j];
                    bando[j] = dr["SH_BD"].ToString().Trim();
                    j = j + 1;
                }
                oDataTable.Dispose();
                pro.oDataSet.Dispose();
                j = 0;


                for (int h = 0; h < iCountRow; h = h + 1)
                {
                    refSoCSD = LayMaxThuaChuSD(bando[h]);
                    // A sheet whose maximum is 0 skips the inner loop entirely.
                    for (int k = 1; k <= refSoCSD; k = k + 1)
                    {

                        if (!(KiemTraThuaTonTai(bando[h], k.ToString())))
                        {

                            // The placeholder sets only owner, commune, sheet, parcel number and a
                            // zero area.
                            strSQL = "Insert into  ThuaDat(Ma_CSD, Ma_Xa, SH_BD, Ma_Thua, Dien_Tich) ";
                            strSQL = strSQL + " Values('-1', '" + LIS.Components.GlobalDefining.strMaXa + "'";
                            strSQL = strSQL + ", " + bando[h] + "," + k + ", 0 )";
                            // textBox1 ends up showing the text of the last INSERT issued.
                            textBox1.Text = strSQL;
                            pro.DoSQL(strSQL);

                        }

                        j++;
                        if (j > 1000)
                        {
                            j = 0;
                            prbar.Value = 0;
                        }
                        prbar.PerformStep();
                    }
                    refSoCSD = 0;
                }
            }
            prbar.Visible = false;
            MessageBox.Show("Da insert thua so bot !", LIS.Components.GlobalDefining.messCaption);
        }
        /// <summary>
        /// Writes each owner's sheet number into ChuSD.codetendc and parcel number into codeten.
        /// Rows arrive ordered by SH_BD and Ma_Thua, so an owner of several parcels is updated once
        /// per parcel and keeps the last one. An owner of parcels (2,10) and (5,3) ends with
        /// codetendc 5 and codeten 3. SapTen writes sort codes into these same columns, and
        /// SetAccessPhuocTan finds ChuSD rows by these values, so it depends on this having run
        /// with no SapTen run in between.
        /// </summary>
        private void SapXepLaiChuSD()
        {
            int j = 0;
            prbar.Value = 0;
            strSQL = @"Select distinct Ma_CSD, SH_BD, Ma_Thua from ThuaDat  order by SH_BD, Ma_Thua ";
            pro.ConnectDB(strSQL);
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                int iCountRow = oDataTable.Rows.Count;
                foreach (DataRow dr in oDataTable.Rows)
                {
                    strWhereClause = "Update ChuSD set codetendc = " + dr["SH_BD"].ToString().Trim();
                    strWhereClause += ", codeten = " + dr["Ma_Thua"].ToString().Trim();
                    strWhereClause += " Where Ma_CSD = '" + ChuoiSQL(dr["Ma_CSD"].ToString().Trim()) + "'";
                    bool update = pro.DoSQL(strWhereClause);
                    j++;
                    if (j > 1000)
                    {
                        j = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
            }
            prbar.Value = 0;
        }

        /// <summary>
        /// Builds a MaVach value from a certificate entry number. The number is parsed as a long,
        /// left-padded with zeros to six digits, and prefixed with the commune code and the last
        /// two digits of the previous calendar year. The province code strMaTinh goes in front
        /// unless tinhThanh is "CH". For "42" with "CH", the result is strMaXa, then the two year
        /// digits, then "000042". Values of 100000 and above are used unpadded.
        /// </summary>
        private string ConvertSoCapGCN(string strSoCSD, string tinhThanh)
        {
            string kq;
            string strSoCSD2;
            DateTime d = DateTime.Now;
            long refSoCSD = 0;
            long.TryParse(strSoCSD, out refSoCSD);
            strSoCSD2 = refSoCSD.ToString();
            if (refSoCSD < 10)
            {
                strSoCSD2 = "00000" + refSoCSD;
            }
            else
            {
                if (refSoCSD < 100)
                {
                    strSoCSD2 = "0000" + refSoCSD;
                }
                else
                {
                    if (refSoCSD < 1000)
                    {
                        strSoCSD2 = "000" + refSoCSD;
                    }
                    else
                    {
                        if (refSoCSD < 10000)
                        {
                            strSoCSD2 = "00" + refSoCSD;
                        }
                        else
                        {
                            if (refSoCSD < 100000)
                            {
                                strSoCSD2 = "0" + refSoCSD;
                            }
                        }
                    }
                }
            }
            if (tinhThanh == "CH")
            {
                // (d.Year - 1).ToString().Substring(2) keeps the last two digits of a four-digit
                // year.
                kq = LIS.Components.GlobalDefining.strMaXa + (d.Year - 1).ToString().Substring(2) + strSoCSD2;
            }
            else
            {
                kq = LIS.Components.GlobalDefining.strMaTinh + LIS.Components.GlobalDefining.strMaXa + (d.Year - 1).ToString().Substring(2) + strSoCSD2;
            }
            // This check comes last, so a parse failure or a literal 0 overrides whatever was
            // built above and returns an empty string.
            if (refSoCSD == 0) kq = "";
            return kq;

        }
        /// <summary>
        /// Recomputes MaVach for every ThuaDat row that has a SoGCN, across all communes, using
        /// each row's NoiCapGCN to choose the prefix. A SoGCN that still carries a letter prefix,
        /// such as "T123", fails to parse in ConvertSoCapGCN and yields an empty MaVach. For the
        /// current commune, btnSoVaoSoGCN_Click removes those prefixes.
        /// </summary>
        private void UPdateMaVach()
        {

            int j = 0;
            prbar.Value = 0;
            strSQL = "Select distinct SoGCN, SH_BD, Ma_Thua, NoiCapGCN from ThuaDat ";
            strSQL += " Where SoGCN is not null and SoGCN <> '0' ";
            strSQL += " order by SH_BD, Ma_Thua ";
            pro.ConnectDB(strSQL);
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                int iCountRow = oDataTable.Rows.Count;
                foreach (DataRow dr in oDataTable.Rows)
                {
                    strWhereClause = "Update ThuaDat set MaVach = '" + ConvertSoCapGCN(dr["SoGCN"].ToString().Trim(), dr["NoiCapGCN"].ToString().Trim()) + "' ";
                    strWhereClause += " Where SH_BD = " + dr["SH_BD"].ToString().Trim() + " and Ma_Thua = " + dr["Ma_Thua"].ToString().Trim();
                    bool update = pro.DoSQL(strWhereClause);
                    j++;
                    if (j > 1000)
                    {
                        j = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
            }
            prbar.Value = 0;
        }
        /// <summary>
        /// For each distinct CapTaiVC value in ChuSD, this applies three fixed text replacements,
        /// trims the result and doubles apostrophes. It then updates every row holding the original
        /// value, so it issues one statement per distinct value rather than one per row.
        /// </summary>
        private void CapNhatCapTaiVC()
        {

            int j = 0;
            prbar.Value = 0;
            prbar.Value = 0;
            strSQL = "Select distinct CapTaiVC from ChuSD ";

            pro.ConnectDB(strSQL);
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                int iCountRow = oDataTable.Rows.Count;
                foreach (DataRow dr in oDataTable.Rows)
                {
                    strWhereClause = "Update ChuSD set CapTaiVC = '" + dr["CapTaiVC"].ToString().Replace("Tünh", "").Replace("Tp Hå Chý Minh", "Tp Hå ChÝ Minh").Replace("Vünh", "VÜnh").Trim().Replace("'", "''") + "'";
                    strWhereClause += " Where CapTaiVC = '" + dr["CapTaiVC"].ToString().Trim().Replace("'", "''") + "'";
                    bool update = pro.DoSQL(strWhereClause);
                    j++;
                    if (j > 1000)
                    {
                        j = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
            }
            prbar.Value = 0;
        }

        /// <summary>
        /// Copies land-user and parcel data from the PhuocTan import table into ChuSD and ThuaDat,
        /// taking rows with a fixed maxa in STT order. Rows whose sothua or to_bando is not a
        /// non-zero integer are skipped. For the rest, the owner fields of every ChuSD row linked
        /// to that sheet and parcel are overwritten, then the ThuaDat row is updated. The first
        /// failed statement ends the import at once, leaving the bar visible and skipping the
        /// closing message.
        /// </summary>
        private void SetThuAccess(object sender, EventArgs e)
        {
            prbar.Visible = true;
            string ho;
            string ten;
            string ten2;
            string loaidat;
            string loaiDatCu;
            string dtich;
            string soVaoSoGCN;
            long thuhang = 0;
            string sThuHang = "";
            string r = "";
            int z = 0;
            fb = new A.Form.Base.FormBase();
            pro.ConnectDB(@" Select * from PhuocTan   Where  maxa= '25252' order by STT ");
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                int iCountRow = oDataTable.Rows.Count;
                foreach (DataRow dr in oDataTable.Rows)
                {
                    int intsthua = 0;
                    bool b = Int32.TryParse(dr["sothua"].ToString().Trim(), out intsthua);
                    int inttobando = 0;
                    bool b1 = Int32.TryParse(dr["to_bando"].ToString().Trim(), out inttobando);
                    // to_bando and sothua are later spliced into WHERE clauses as raw text, so
                    // this check also keeps non-numeric values out of them.
                    if (intsthua != 0 && inttobando != 0)
                    {
                        ho = dr["TenchuSD"].ToString().Trim();
                        ten = ho;
                        ten2 = "";
                        char[] tokens = new char[1];
                        tokens[0] = '-';
                        string[] elements = new string[0];
                        // TenchuSD is split at '-', so "A - B" gives ten "A" and ten2 "B", which
                        // is later written to HoTenVoChong. When the part before '-' is empty, as
                        // in "-B", ten becomes "B" and ten2 also stays "B". Any third part is
                        // dropped.
                        elements = ho.Split(tokens);
                        if (elements.Length > 1)
                        {
                            ten = elements[0].Trim();
                            ten2 = elements[1].Trim();
                            if (ten == "")
                            {
                                ten = elements[1].Trim();
                            }
                            else
                            {
                                ten2 = elements[1].Trim();
                            }
                        }
                        char[] tokens1 = new char[1];
                        tokens1[0] = ' ';
                        string[] elements1 = new string[0];
                        // The last space-separated word of ten becomes ten1, later Ten_CSD, and
                        // the earlier words form chu, later Ho_CSD. So "aa bb cc" gives chu " aa
                        // bb" and ten1 "cc". chu starts with a space, which ChuanHoaChu trims away
                        // after capitalising, leaving "Aa Bb" and "Cc".
                        elements1 = ten.Split(tokens1);
                        string chu = "";
                        string ten1 = "";
                        for (z = 0; z < elements1.Length - 1; z++)
                        {
                            chu = chu + " " + elements1[z].ToString().Trim();
                        }

                        ten1 = elements1[elements1.Length - 1].ToString().Trim();
                        // The length limits are applied before normalisation. A chu of 50 or more
                        // characters, counting its leading space, is cut to 48, and a ten1 of 10
                        // or more is cut to 9.
                        if (chu.Length >= 50)
                            chu = chu.Substring(0, 48);
                        if (ten1.Length >= 10)
                            ten1 = ten1.Substring(0, 9);
                        chu = ChuanHoaChu(chu);
                        ten1 = ChuanHoaChu(ten1);
                        if (ten2 != "") ten2 = fb.ChuanHoaForm(ChuanHoaChu(ten2));
                        if (chu != "") chu = fb.ChuanHoaForm(chu);
                        if (ten1 != "") ten1 = fb.ChuanHoaForm(ten1);


                        // Empty parts are stored as '.', so this import never leaves Ho_CSD or
                        // Ten_CSD empty.
                        strSQL = "Update ChuSD set ";
                        if (chu != "")
                        {
                            strSQL = strSQL + "  Ho_CSD = '" + chu.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += "   Ho_CSD = '.' ";
                        }
                        if (ten1 != "")
                        {
                            strSQL = strSQL + " , Ten_CSD = '" + ten1.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += " ,  Ten_CSD = '.' ";
                        }

                        strSQL += " , LoaiGiayTo1 = 'CMND' ";
                        if (dr["CMNDchusd"].ToString().Trim() != "")
                        {
                            strSQL = strSQL + " , So_CMND = '" + ChuoiSQL(dr["CMNDchusd"].ToString().Trim()) + "'";
                        }
                        else
                        {
                            strSQL += " , So_CMND = null ";
                        }
                        // ChuHo is true exactly when a second name was found after '-'.
                        if (ten2 != "")
                        {
                            strSQL = strSQL + " , [HO_TEN(V/C)] = '" + ten2.Replace("'", "''") + "'";
                            strSQL = strSQL + " , HoTenVoChong = '" + ten2.Replace("'", "''") + "'";
                            strSQL += ", ChuHo = true ";
                        }
                        else
                        {
                            strSQL += " , [HO_TEN(V/C)] = null ";
                            strSQL += " , HoTenVoChong = null ";
                            strSQL += ", ChuHo = false ";
                        }
                        strSQL += " , LoaiGiayTo2 = 'CMND' ";
                        if (dr["CMNDvochong"].ToString().Trim() != "")
                        {
                            strSQL = strSQL + " , CMNDVC = '" + ChuoiSQL(dr["CMNDvochong"].ToString().Trim()) + "'";
                        }
                        else
                        {
                            strSQL += " , CMNDVC = null ";
                        }
                        // The WHERE reaches owners through the parcel, so every ChuSD row whose
                        // Ma_CSD appears on that sheet and parcel receives the same values, and DN
                        // is set to true for each.
                        strSQL = strSQL + " , DN = true  Where ma_CSD in (Select Ma_CSD from Thuadat Where SH_BD = " + dr["to_bando"].ToString().Trim() + " and Ma_Thua = " + dr["sothua"].ToString().Trim() + " )";
                        bool cs = pro.DoSQL(strSQL);
                        // A failed owner update stops the whole import here; rows handled before
                        // this one stay written.
                        if (!cs)
                        {
                            return;
                        }
                        // Thua dat
                        // So Gcn
                        soVaoSoGCN = dr["vaosoGCN"].ToString().Trim();
                        r = soVaoSoGCN;
                        if (soVaoSoGCN.Length > 1)
                        {
                            sThuHang = soVaoSoGCN.Substring(0, 1);
                            if ((sThuHang == "T") || (sThuHang == "H"))
                            {
                                soVaoSoGCN = soVaoSoGCN.Substring(1);
                            }
                            else
                            {
                                if (soVaoSoGCN.Length > 2)
                                {
                                    sThuHang = soVaoSoGCN.Substring(0, 2);
                                    if (sThuHang == "CH")
                                    {
                                        soVaoSoGCN = soVaoSoGCN.Substring(2);
                                    }
                                }
                            }
                        }
                        bool b2 = long.TryParse(soVaoSoGCN, out thuhang);
                        // Dien tich
                        double refDtTheoCsDThua = 0;
                        double dt2 = 0;
                        dtich = dr["dientich"].ToString().Trim();
                        bool b1dt = double.TryParse(dr["dientich"].ToString().Trim(), out refDtTheoCsDThua);
                        bool b4 = double.TryParse(dr["ONT"].ToString().Trim(), out dt2);

                        string loaidat1 = "";
                        string loaidat2 = "";
                        // Loại đất
                        loaidat = dr["loaidat"].ToString().Trim();
                        if (loaidat == "LNC" || loaidat == "LNQ" || loaidat == "LNK")
                            loaidat = "CLN";
                        if (loaidat1 == "LNC" || loaidat1 == "LNQ" || loaidat1 == "LNK")
                            loaidat1 = "CLN";
                        if (loaidat2 == "LNC" || loaidat2 == "LNQ" || loaidat2 == "LNK")
                            loaidat2 = "CLN";

                        if (loaidat == "TSL" || loaidat == "TSN")
                            loaidat = "NTS";

                        // Loai dat cu
                        loaiDatCu = dr["loaidattruocBD"].ToString().Trim();

                        // A dientich that does not parse leaves refDtTheoCsDThua at 0, which is
                        // still written as the area. The ONT column supplies DienTichTho only when
                        // it parses to a non-zero value.
                        strWhereClause = "Update ThuaDat set Dien_Tich = " + refDtTheoCsDThua;
                        if (dt2 != 0)
                        {
                            strWhereClause = strWhereClause + " , DienTichTho = " + dt2 + " ";
                        }
                        else
                        {
                            strWhereClause += " , DienTichTho = null ";
                        }

                        if (loaidat != "")
                        {
                            strWhereClause = strWhereClause + " , Ma_MDSD = '" + ChuoiSQL(loaidat) + "'";
                        }
                        else
                        {
                            strWhereClause += " , Ma_MDSD = 'BCS' ";
                        }
                        if (dr["tobandocu"].ToString().Trim() != "")
                        {
                            strWhereClause = strWhereClause + " , ToCu = '" + ChuoiSQL(fb.ChuanHoaForm(dr["tobandocu"].ToString().Trim())) + "'";
                        }
                        else
                        {
                            strWhereClause += " , ToCu = null ";
                        }
                        // A non-empty sothua_cu stores the old parcel number and sets LoaiDon to
                        // 1. Otherwise LoaiDon is 0 and ThuaCu keeps its existing value, because
                        // it is not in the SET list.
                        if (dr["sothua_cu"].ToString().Trim() != "")
                        {
                            strWhereClause = strWhereClause + " , ThuaCu = '" + ChuoiSQL(fb.ChuanHoaForm(dr["sothua_cu"].ToString().Trim())) + "'";
                            strWhereClause += " , LoaiDon = 1 ";
                        }
                        else
                        {
                            strWhereClause += " , LoaiDon = 0 ";
                        }
                        if (dr["TenChuSDcu"].ToString().Trim() != "")
                        {
                            strWhereClause = strWhereClause + " , NguoiSDCu = '" + ChuoiSQL(fb.ChuanHoaForm(ChuanHoaChu(dr["TenChuSDcu"].ToString().Trim()))) + "'";
                        }
                        else
                        {
                            strWhereClause += " , NguoiSDCu = null ";
                        }
                        if (dr["CMNDchucu"].ToString().Trim() != "")
                        {
                            strWhereClause = strWhereClause + " , DiaChiChuCu = '" + ChuoiSQL(fb.ChuanHoaForm(dr["CMNDchucu"].ToString().Trim())) + "'";
                        }
                        else
                        {
                            strWhereClause += " , DiaChiChuCu = null ";
                        }

                        if (loaiDatCu != "")
                        {
                            strWhereClause = strWhereClause + " , MDSDCu = '" + ChuoiSQL(loaiDatCu) + "' ";
                        }
                        else
                        {
                            strWhereClause += " , MDSDCu = null ";
                        }
                        if (dr["so_phoi_GCN"].ToString().Trim() != "")
                        {
                            strWhereClause = strWhereClause + " , SoPhatHanhGCN = '" + ChuoiSQL(fb.ChuanHoaForm(dr["so_phoi_GCN"].ToString().Trim())) + "'";
                        }
                        else
                        {
                            strWhereClause += " , SoPhatHanhGCN = null ";
                        }

                        // SoGCN receives the import text as given, prefix included; only
                        // SetAccessPhuocTan stores the stripped number.
                        if (dr["vaosoGCN"].ToString().Trim() != "")
                        {
                            strWhereClause = strWhereClause + " , CanCuPhapLy= '" + ChuoiSQL(fb.ChuanHoaForm(dr["vaosoGCN"].ToString().Trim())) + "'";
                            strWhereClause = strWhereClause + " , SoGCN = '" + ChuoiSQL(fb.ChuanHoaForm(dr["vaosoGCN"].ToString().Trim())) + "'";
                        }
                        else
                        {
                            strWhereClause += " , SoGCN = null ";
                        }
                        // Nguon MDSD
                        if (dr["maloaihs"].ToString().Trim() != "")
                        {
                            strWhereClause = strWhereClause + " , GiayToVeNguonGoc = '" + ChuoiSQL(fb.ChuanHoaForm(dr["maloaihs"].ToString().Trim())) + "'";
                        }
                        else
                        {
                            strWhereClause += " , GiayToVeNguonGoc = null ";
                        }
                        // The issue date and the registry date both take the same ngay_ky_GCN
                        // value, reformatted by ChuyenDinhDangNgay.
                        if (dr["ngay_ky_GCN"].ToString().Trim() != "")
                        {
                            strWhereClause = strWhereClause + " , NgayCapGCN = '" + ChuyenDinhDangNgay(dr["ngay_ky_GCN"].ToString().Trim()) + "'";
                            strWhereClause = strWhereClause + " , NgayVaoSoDiaChinh = '" + ChuyenDinhDangNgay(dr["ngay_ky_GCN"].ToString().Trim()) + "'";
                        }
                        else
                        {
                            strWhereClause += " , NgayCapGCN = null ";
                            strWhereClause += " , NgayVaoSoDiaChinh = null ";
                        }
                        if (dr["so_GCN_cu"].ToString().Trim() != "")
                        {

                            strWhereClause = strWhereClause + " , SoVaoSoGCNCu = '" + ChuoiSQL(dr["so_GCN_cu"].ToString().Trim()) + "'";
                        }
                        else
                        {
                            strWhereClause += " , SoVaoSoGCNCu = null ";
                        }
                        if (dr["ma_vach"].ToString().Trim() != "")
                        {
                            strWhereClause = strWhereClause + " , MaVach = '" + ChuoiSQL(dr["ma_vach"].ToString().Trim()) + "'";
                        }
                        else
                        {
                            strWhereClause += " , MaVach = null ";
                        }
                        // Every imported parcel is stamped with NoiCapGCN 'CH', so ConvertSoCapGCN
                        // later builds its MaVach without the province prefix.
                        strWhereClause += " , NoiCapGCN = 'CH', DonViCap = 0   ";
                        strWhereClause += " , DuDieuKienCapGiay = true ";
                        strWhereClause += " , HinhThucSoHuu = 5 ";
                        // bool.ToString yields True or False, which is spliced in as a bare SQL
                        // literal. KhuDenCuKHK decides the value from the mapped land-use code.
                        strWhereClause = strWhereClause + " , KhuDanCu = " + KhuDenCuKHK(loaidat).ToString();

                        strWhereClause += ", DaDangKy = true ";

                        strWhereClause = strWhereClause + " Where SH_BD = " + dr["to_bando"].ToString().Trim() + " and Ma_Thua = " + dr["sothua"].ToString().Trim();
                        bool up = pro.DoSQL(strWhereClause);
                        if (!up)
                        {
                            return;
                        }
                    }
                    z++;
                    if (z > 1000)
                    {
                        z = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();

                }
            }
            prbar.Value = 0;
            pro.CloseDB();
            MessageBox.Show("Đã cập nhật thong tin !");
            prbar.Visible = false;
        }
        /// <summary>
        /// Reparses a date string with the current culture and writes it back as day/month/year
        /// without zero padding. A string that does not parse leaves ngay at DateTime's default
        /// value, so the result is "1/1/1".
        /// </summary>
        private string ChuyenDinhDangNgay(string strNgay)
        {
            string kq = "";
            DateTime ngay;
            DateTime.TryParse(strNgay, out ngay);
            kq = ngay.Day + "/" + ngay.Month + "/" + ngay.Year;
            return kq;
        }
        /// <summary>
        /// Second importer from PhuocTan, reading a different set of columns. It finds ChuSD rows
        /// by codetendc and codeten, which SapXepLaiChuSD fills with sheet and parcel numbers, then
        /// rewrites the ThuaDat row and that parcel's MucDichSuDung rows. Area and land-use columns
        /// may hold two '+'-separated parts. The first part goes to the MucDichSuDung rows coded
        /// ONT or ODT, and the second goes to the others.
        /// </summary>
        private void SetAccessPhuocTan()
        {
            prbar.Visible = true;
            string ho;
            string loaidat;
            string loaiDat;
            string thoHanSD;
            string dtich;
            string soVaoSoGCN;
            string giaytonguon;
            long thuhang = 0;
            string sThuHang = "";
            string r = "";
            int z = 0;
            fb = new A.Form.Base.FormBase();
            pro.ConnectDB(@" Select * from PhuocTan   Where  maxa= '25252' order by STT ");
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                int iCountRow = oDataTable.Rows.Count;
                foreach (DataRow dr in oDataTable.Rows)
                {
                    // The owner name is split as in SetThuAccess, but without the '-' step: the
                    // last word becomes ten1 and the earlier words become chu.
                    ho = dr["TenChu1"].ToString().Trim();
                    char[] tokens1 = new char[1];
                    tokens1[0] = ' ';
                    string[] elements1 = new string[0];
                    elements1 = ho.Split(tokens1);
                    string chu = "";
                    string ten1 = "";
                    for (z = 0; z < elements1.Length - 1; z++)
                    {
                        chu = chu + " " + elements1[z].ToString().Trim();
                    }
                    ten1 = elements1[elements1.Length - 1].ToString().Trim();
                    if (chu.Length >= 50)
                        chu = chu.Substring(0, 48);
                    if (ten1.Length >= 10)
                        ten1 = ten1.Substring(0, 9);
                    chu = ChuanHoaChu(chu);
                    ten1 = ChuanHoaChu(ten1);

                    if (chu != "") chu = fb.ChuanHoaForm(chu);
                    if (ten1 != "") ten1 = fb.ChuanHoaForm(ten1);

                    bool BChu1 = true;
                    bool GChu2 = false;
                    string gchu1 = dr["GioiTinh1"].ToString().Trim();
                    if (gchu1 == "0") BChu1 = false;
                    gchu1 = dr["GioiTinh2"].ToString().Trim();
                    if (gchu1 == "1") GChu2 = true;


                    gchu1 = dr["DanToc1"].ToString().Trim();
                    string dtChu1 = "1";
                    string dtChu2 = "1";
                    if (gchu1 == "Chăm")
                        dtChu1 = "17";
                    if (gchu1 == "Ra-glai" || gchu1 == "Raglai")
                        dtChu1 = "21";
                    gchu1 = dr["DanToc2"].ToString().Trim();
                    if (gchu1 == "Chăm")
                        dtChu2 = "17";
                    if (gchu1 == "Ra-glai" || gchu1 == "Raglai")
                        dtChu2 = "21";

                    string dChi1 = fb.ChuanHoaForm(ChuanHoaCT((dr["ThonAp1"].ToString().Trim())));
                    string dChi1XP = "";
                    string dChi2 = "";
                    if (dr["XaPhuong1"].ToString().Trim() == "Xã Phước Tân")
                    {
                        dChi1 = fb.ChuanHoaForm(ChuanHoaCT((dr["ThonAp1"].ToString().Trim())));
                    }
                    else
                    {
                        // Xam canh
                        dChi1 = "Xâm canh";
                        dChi1XP = ChuanHoaCT(dr["ThonAp1"].ToString().Trim());
                        dChi1XP = dChi1XP + ", " + ChuanHoaCT(dr["XaPhuong1"].ToString().Trim());
                        dChi1XP = dChi1XP + ", " + ChuanHoaCT(dr["HuyenThi1"].ToString().Trim());
                        dChi1XP = dChi1XP + ", tỉnh " + dr["Tinh1"].ToString().Trim();
                        dChi1XP = fb.ChuanHoaForm(dChi1XP);
                    }
                    if (dr["ThonAp2"].ToString().Trim() != "")
                    {
                        dChi2 = ChuanHoaCT(dr["ThonAp2"].ToString().Trim());
                        dChi2 = dChi2 + ", " + ChuanHoaCT(dr["XaPhuong2"].ToString().Trim());
                        dChi2 = dChi2 + ", " + ChuanHoaCT(dr["HuyenThi2"].ToString().Trim());
                        dChi2 = dChi2 + ", tỉnh " + dr["Tinh2"].ToString().Trim();
                        dChi2 = fb.ChuanHoaForm(dChi2);
                    }

                    strSQL = "Update ChuSD set ";
                    if (chu != "")
                    {
                        strSQL = strSQL + "  Ho_CSD = '" + chu.Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += "   Ho_CSD = '.' ";
                    }
                    if (ten1 != "")
                    {
                        strSQL = strSQL + " , Ten_CSD = '" + ten1.Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += " ,  Ten_CSD = '.' ";
                    }
                    // Matching on codetendc and codeten assumes SapXepLaiChuSD has stored sheet
                    // and parcel numbers there. After a SapTen run these columns hold sort codes
                    // instead.
                    strSQL = strSQL + " Where codetendc = " + dr["ToBanDoMoi"].ToString().Trim() + " and codeten = " + dr["SHThuaMoi"].ToString().Trim();
                    pro.DoSQL(strSQL);

                    // Thua dat
                    // So Gcn
                    soVaoSoGCN = dr["SoVaoSo"].ToString().Trim();
                    r = soVaoSoGCN;
                    if (soVaoSoGCN.Length > 1)
                    {
                        sThuHang = soVaoSoGCN.Substring(0, 1);
                        if ((sThuHang == "T") || (sThuHang == "H"))
                        {
                            soVaoSoGCN = soVaoSoGCN.Substring(1);
                        }
                        else
                        {
                            if (soVaoSoGCN.Length > 2)
                            {
                                sThuHang = soVaoSoGCN.Substring(0, 2);
                                if (sThuHang == "CH")
                                {
                                    soVaoSoGCN = soVaoSoGCN.Substring(2);
                                }
                            }
                        }
                    }
                    bool b2 = long.TryParse(soVaoSoGCN, out thuhang);

                    // Dien tich
                    double refDtTheoCsDThua = 0;
                    double dt1 = 0;
                    double dt2 = 0;
                    dtich = dr["MDSDDienTich"].ToString().Trim();
                    // "200+300" gives dt2 200 (written to DienTichTho), dt1 300 and a total of
                    // 500, and DienTichMoi is then ignored. Without '+', the total comes from
                    // DienTichMoi and dt2 stays 0, so DienTichTho becomes null.
                    if (dtich.Contains('+'))
                    {
                        string[] emm = dtich.Split('+');
                        if (emm.Length > 1)
                        {
                            bool b5 = double.TryParse(emm[0], out dt2);
                            bool b = double.TryParse(emm[1], out dt1);
                            refDtTheoCsDThua = dt2 + dt1;
                        }
                    }
                    else
                    {
                        bool b1dt = double.TryParse(dr["DienTichMoi"].ToString().Trim(), out refDtTheoCsDThua);
                    }
                    string loaidat1 = "";
                    string loaidat2 = "";

                    // Loại đất
                    loaidat = dr["MDSDKiemKe"].ToString().Trim();
                    // "ONT+LNC" gives loaidat1 "ONT" and loaidat2 "LNC", which the lines below map
                    // to "CLN". loaidat keeps the combined text "ONT+LNC", and that is what
                    // Ma_MDSD and KhuDenCuKHK receive.
                    if (loaidat.Contains('+'))
                    {
                        string[] emm = loaidat.Split('+');
                        if (emm.Length > 1)
                        {
                            loaidat1 = emm[0];
                            loaidat2 = emm[1];
                        }
                    }
                    if (loaidat == "LNC" || loaidat == "LNQ" || loaidat == "LNK")
                        loaidat = "CLN";
                    if (loaidat1 == "LNC" || loaidat1 == "LNQ" || loaidat1 == "LNK")
                        loaidat1 = "CLN";
                    if (loaidat2 == "LNC" || loaidat2 == "LNQ" || loaidat2 == "LNK")
                        loaidat2 = "CLN";

                    if (loaidat == "TSL" || loaidat == "TSN")
                        loaidat = "NTS";

                    string hanSD1 = "";
                    string hanSD2 = "";
                    // ThoiHanSD "A+B" gives hanSD1 and hanSD2 for the two MucDichSuDung updates.
                    // HanSuDung in ThuaDat takes the whole raw string.
                    thoHanSD = dr["ThoiHanSD"].ToString().Trim();
                    if (thoHanSD.Contains('+'))
                    {
                        string[] emm = thoHanSD.Split('+');
                        if (emm.Length > 1)
                        {
                            hanSD1 = fb.ChuanHoaForm(emm[0]);
                            hanSD2 = fb.ChuanHoaForm(emm[1]);
                        }
                        else
                        {
                            hanSD1 = "Lâu dài";
                            hanSD2 = fb.ChuanHoaForm(emm[0]);
                        }
                    }


                    string NguonMDSD1 = "";
                    string NguonMDSD2 = "";
                    // The origin code is split the same way: NguonMDSD1 and NguonMDSD2 go to the
                    // two MucDichSuDung groups. NguonGocTat in ThuaDat gets the whole string, or
                    // 'CNQ-KTT' when it is empty.
                    giaytonguon = dr["NguonGocMDSD"].ToString().Trim();
                    if (giaytonguon.Contains('+'))
                    {
                        string[] emm = giaytonguon.Split('+');
                        if (emm.Length > 1)
                        {
                            NguonMDSD1 = emm[0];
                            NguonMDSD2 = emm[1];
                        }
                        else
                        {
                            NguonMDSD1 = "CNQ-CTT";
                            NguonMDSD2 = emm[0];
                        }
                    }

                    // Loai dat cu
                    string loaiDatCu1 = "";
                    string loaiDatCu2 = "";
                    // With '+', loaiDat keeps the raw combined text that MDSDCu receives, and the
                    // normalised parts go to loaiDatCu1 and loaiDatCu2. Without '+', loaiDat
                    // itself passes through fb.ChuanHoaForm.
                    loaiDat = dr["LoaiDatCu"].ToString().Trim();
                    if (loaiDat.Contains('+'))
                    {
                        string[] emm = loaiDat.Split('+');
                        if (emm.Length > 1)
                        {
                            loaiDatCu1 = fb.ChuanHoaForm(emm[0]);
                            loaiDatCu2 = fb.ChuanHoaForm(emm[1]);
                        }
                    }
                    else
                    {
                        loaiDat = fb.ChuanHoaForm(loaiDat);
                    }

                    // DienTichCu is split like the current area. "50+70" gives dtcu2 50
                    // (DienTichThoCu), dtcu1 70 and refDtCu 120, and a zero total writes null.
                    dtich = dr["DienTichCu"].ToString().Trim();
                    double refDtCu = 0;
                    double dtcu1 = 0;
                    double dtcu2 = 0;
                    if (dtich.Contains('+'))
                    {
                        string[] emm = dtich.Split('+');
                        if (emm.Length > 1)
                        {
                            bool b6 = double.TryParse(emm[0], out dtcu2);
                            bool b7 = double.TryParse(emm[1], out dtcu1);
                            refDtCu = dtcu1 + dtcu2;
                        }
                    }
                    else
                    {
                        bool bcu = double.TryParse(dtich, out refDtCu);
                    }

                    strWhereClause = "Update ThuaDat set Dien_Tich = " + refDtTheoCsDThua + "";
                    if (dt2 != 0.000)
                    {
                        strWhereClause = strWhereClause + " , DienTichTho = " + dt2 + " ";
                    }
                    else
                    {
                        strWhereClause += " , DienTichTho = null ";
                    }
                    if (loaidat != "")
                    {
                        strWhereClause = strWhereClause + " , Ma_MDSD = '" + ChuoiSQL(loaidat) + "'";
                    }
                    else
                    {
                        strWhereClause += " , Ma_MDSD = 'BCS' ";
                    }
                    // Dia_Danh goes through ChuanHoaChu, then ChuanHoaCT, then fb.ChuanHoaForm.
                    // Each word is capitalised and the first letter is then lowered again, so "ab
                    // cd" reaches the last step as "ab Cd".
                    if (dr["Thonap"].ToString().Trim() != "")
                    {
                        strWhereClause = strWhereClause + " , Dia_Danh = '" + ChuoiSQL(fb.ChuanHoaForm(ChuanHoaCT(ChuanHoaChu(dr["Thonap"].ToString().Trim())))) + "'";
                    }
                    else
                    {
                        strWhereClause += " , Dia_Danh = null ";
                    }

                    if (dr["MDSDGCN"].ToString().Trim() != "")
                    {
                        strWhereClause = strWhereClause + " , MDSDKiemKe = '" + ChuoiSQL(fb.ChuanHoaForm(dr["MDSDGCN"].ToString().Trim())) + "'";
                    }
                    else
                    {
                        strWhereClause += " , MDSDKiemKe = null ";
                    }
                    if (dr["MDSDChiTiet"].ToString().Trim() != "")
                    {
                        strWhereClause = strWhereClause + " , MDSDChiTiet = '" + ChuoiSQL(fb.ChuanHoaForm(dr["MDSDChiTiet"].ToString().Trim())) + "'";
                    }
                    else
                    {
                        strWhereClause += " , MDSDChiTiet = null ";
                    }
                    // Nguon MDSD
                    if (giaytonguon != "")
                    {
                        strWhereClause = strWhereClause + " , NguonGocTat = '" + ChuoiSQL(giaytonguon) + "'";
                    }
                    else
                    {

                        strWhereClause += " , NguonGocTat = 'CNQ-KTT' ";
                    }
                    if (dr["NguonGocMDSDKhac"].ToString().Trim() != "")
                    {
                        strWhereClause = strWhereClause + " , NguonGoc = '" + ChuoiSQL(fb.ChuanHoaForm(dr["NguonGocMDSDKhac"].ToString().Trim())) + "'";
                    }
                    else
                    {
                        strWhereClause += " , NguonGoc = null ";
                    }
                    if (thoHanSD != "")
                    {
                        strWhereClause = strWhereClause + " , HanSuDung = '" + ChuoiSQL(thoHanSD) + "'";
                    }
                    else
                    {
                        strWhereClause += " , HanSuDung = null ";
                    }
                    if (dr["ToBanDoCu"].ToString().Trim() != "")
                    {
                        strWhereClause = strWhereClause + " , ToCu = '" + ChuoiSQL(fb.ChuanHoaForm(dr["ToBanDoCu"].ToString().Trim())) + "'";
                    }
                    else
                    {
                        strWhereClause += " , ToCu = null ";
                    }
                    if (dr["SHThuaCu"].ToString().Trim() != "")
                    {
                        strWhereClause = strWhereClause + " , ThuaCu = '" + ChuoiSQL(fb.ChuanHoaForm(dr["SHThuaCu"].ToString().Trim())) + "'";
                    }
                    else
                    {
                        strWhereClause += " , ThuaCu = null ";
                    }
                    if (loaiDat != "")
                    {
                        strWhereClause = strWhereClause + " , MDSDCu = '" + ChuoiSQL(loaiDat) + "' ";
                    }
                    else
                    {
                        strWhereClause += " , MDSDCu = null ";
                    }
                    if (refDtCu != 0)
                    {
                        strWhereClause = strWhereClause + " , DienTichCu = " + refDtCu + " ";
                    }
                    else
                    {
                        strWhereClause += " , DienTichCu = null ";
                    }
                    if (dtcu2 != 0)
                    {
                        strWhereClause = strWhereClause + " , DienTichThoCu = " + dtcu2 + " ";
                    }
                    else
                    {
                        strWhereClause += " , DienTichThoCu = null ";
                    }
                    if (dr["SoPhatHanhGCN"].ToString().Trim() != "")
                    {
                        strWhereClause = strWhereClause + " , SoPhatHanhGCN = '" + ChuoiSQL(fb.ChuanHoaForm(dr["SoPhatHanhGCN"].ToString().Trim())) + "'";
                    }
                    else
                    {
                        strWhereClause += " , SoPhatHanhGCN = null ";
                    }
                    // SoGCN gets the stripped number, so "T0042" is stored as '42' and an
                    // unparsable value as '0'.
                    if (dr["SoVaoSo"].ToString().Trim() != "")
                    {
                        strWhereClause = strWhereClause + " , SoGCN = '" + thuhang.ToString() + "'";
                    }
                    else
                    {
                        strWhereClause += " , SoGCN = null ";
                    }
                    // NgayVaoSo and NgayVaoSoCu are stored as given, unlike SetThuAccess, which
                    // reformats its date through ChuyenDinhDangNgay.
                    if (dr["NgayVaoSo"].ToString().Trim() != "")
                    {
                        strWhereClause = strWhereClause + " , NgayCapGCN = '" + ChuoiSQL(dr["NgayVaoSo"].ToString().Trim()) + "'";
                        strWhereClause = strWhereClause + " , NgayVaoSoDiaChinh = '" + ChuoiSQL(dr["NgayVaoSo"].ToString().Trim()) + "'";
                    }
                    else
                    {
                        strWhereClause += " , NgayCapGCN = null ";
                        strWhereClause += " , NgayVaoSoDiaChinh = null ";
                    }
                    if (dr["SoVaoSoCu"].ToString().Trim() != "")
                    {
                        strWhereClause = strWhereClause + " , SoVaoSoGCNCu = '" + ChuoiSQL(dr["SoVaoSoCu"].ToString().Trim()) + "'";
                    }
                    else
                    {
                        strWhereClause += " , SoVaoSoGCNCu = null ";
                    }
                    if (dr["NgayVaoSoCu"].ToString().Trim() != "")
                    {
                        strWhereClause = strWhereClause + " , NgayCapCu = '" + ChuoiSQL(dr["NgayVaoSoCu"].ToString().Trim()) + "'";
                    }
                    else
                    {
                        strWhereClause += " , NgayCapCu = null ";
                    }
                    if (dr["SoMaVach"].ToString().Trim() != "")
                    {
                        strWhereClause = strWhereClause + " , MaVach = '" + ChuoiSQL(dr["SoMaVach"].ToString().Trim()) + "'";
                    }
                    else
                    {
                        strWhereClause += " , MaVach = null ";
                    }
                    // NoiCapGCN 'CH', DonViCap 0 and MSLoaiGCN 6 are set on every imported parcel.
                    // As in SetThuAccess, 'CH' makes ConvertSoCapGCN leave out the province
                    // prefix.
                    strWhereClause += " , NoiCapGCN = 'CH', DonViCap = 0, MSLoaiGCN = 6 ";
                    // A parcel is marked eligible for a certificate only when its entry number
                    // parsed to a non-zero value.
                    if (thuhang != 0)
                    {
                        strWhereClause += " , DuDieuKienCapGiay = true ";
                    }
                    else
                    {
                        strWhereClause += " , DuDieuKienCapGiay = false ";
                    }
                    strWhereClause += " , HinhThucSoHuu = 5 ";
                    strWhereClause = strWhereClause + " , KhuDanCu = " + KhuDenCuKHK(loaidat).ToString();
                    // DaDangKy is true whenever NamSinh1 is filled for the first owner.
                    if (dr["NamSinh1"].ToString().Trim() != "")
                    {
                        strWhereClause += ", DaDangKy = true ";
                    }
                    else
                    {
                        strWhereClause += " , DaDangKy = false ";
                    }
                    strWhereClause = strWhereClause + " Where SH_BD = " + dr["ToBanDoMoi"].ToString().Trim() + " and Ma_Thua = " + dr["SHThuaMoi"].ToString().Trim();
                    bool up = pro.DoSQL(strWhereClause);
                    // For a single-purpose parcel, every MucDichSuDung row of the parcel gets the
                    // total area and the mapped code, with MaLoaiDat and MucDichSuDungGCN looked
                    // up through GetMaLD and GetMDSDGCN. Those helpers overwrite strSQL only, so
                    // strWhereClause keeps growing correctly across the calls.
                    if (loaidat1 == "")
                    {
                        // Hinh Thuc Su Dung
                        strWhereClause = "Update MucDichSuDung Set ";
                        strWhereClause = strWhereClause + " DienTich = " + refDtTheoCsDThua + " ";
                        if (loaidat != "")
                        {
                            strWhereClause = strWhereClause + ",  MucDichSuDung = '" + ChuoiSQL(loaidat) + "'";
                            strWhereClause = strWhereClause + ", MaLoaiDat = '" + ChuoiSQL(GetMaLD(loaidat)) + "'";
                            strWhereClause = strWhereClause + ", MucDichSuDungGCN = '" + ChuoiSQL(GetMDSDGCN(loaidat)) + "'";
                        }
                        else
                        {
                            strWhereClause += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
                            strWhereClause += ",  MucDichSuDungGCN = 'BCS' ";
                        }
                        if (dr["MDSDChiTiet"].ToString().Trim() != "")
                        {
                            strWhereClause = strWhereClause + " , MucDichSuDungChiTiet = '" + ChuoiSQL(fb.ChuanHoaForm(dr["MDSDChiTiet"].ToString().Trim())) + "'";
                        }
                        else
                        {
                            strWhereClause += " , MucDichSuDungChiTiet = null ";
                        }

                        if (thoHanSD != "")
                        {
                            strWhereClause = strWhereClause + " , HanSuDung = '" + ChuoiSQL(thoHanSD) + "'";
                        }
                        else
                        {
                            // With no term in the import, ONT and ODT rows default to 'Lâu dài'
                            // and other codes get null.
                            if ((loaidat != "ONT") && (loaidat != "ODT"))
                            {
                                strWhereClause += ",  HanSuDung = null ";
                            }
                            else
                            {
                                strWhereClause += ", HanSuDung = 'Lâu dài' ";
                            }
                        }
                        if (giaytonguon != "")
                        {
                            strWhereClause = strWhereClause + " , NguonGoc = '" + ChuoiSQL(giaytonguon) + "'";
                        }
                        else
                        {
                            strWhereClause += " , NguonGoc = 'CNQ-KTT' ";
                        }
                        strWhereClause += ",  SuDungChung =  False ";
                        strWhereClause = strWhereClause + " Where SoHieuToBanDo = " + dr["ToBanDoMoi"].ToString().Trim() + " and SoThuTuThua = " + dr["SHThuaMoi"].ToString().Trim();

                        bool up1 = pro.DoSQL(strWhereClause);
                    }
                    else
                    {
                        // Hinh Thuc Su Dung
                        strWhereClause = "Update MucDichSuDung Set ";
                        // Mixed parcel, first part: rows currently coded ONT or ODT receive dt2,
                        // loaidat1, hanSD1 and NguonMDSD1, selected by the filter at the end of
                        // this statement.
                        strWhereClause = strWhereClause + " DienTich = " + dt2 + " ";
                        if (loaidat1 != "")
                        {
                            strWhereClause = strWhereClause + ",  MucDichSuDung = '" + ChuoiSQL(loaidat1) + "'";
                            strWhereClause = strWhereClause + ", MaLoaiDat = '" + ChuoiSQL(GetMaLD(loaidat1)) + "'";
                            strWhereClause = strWhereClause + ", MucDichSuDungGCN = '" + ChuoiSQL(GetMDSDGCN(loaidat1)) + "'";
                        }
                        else
                        {
                            strWhereClause += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
                            strWhereClause += ",  MucDichSuDungGCN = 'BCS' ";
                        }
                        if (dr["MDSDChiTiet"].ToString().Trim() != "")
                        {
                            strWhereClause = strWhereClause + " , MucDichSuDungChiTiet = '" + ChuoiSQL(fb.ChuanHoaForm(dr["MDSDChiTiet"].ToString().Trim())) + "'";
                        }
                        else
                        {
                            strWhereClause += " , MucDichSuDungChiTiet = null ";
                        }
                        if (thoHanSD != "")
                        {
                            strWhereClause = strWhereClause + " , HanSuDung = '" + ChuoiSQL(hanSD1) + "'";
                        }
                        else
                        {
                            strWhereClause += ", HanSuDung = 'Lâu dài' ";
                        }
                        if (giaytonguon != "")
                        {
                            strWhereClause = strWhereClause + " , NguonGoc = '" + ChuoiSQL(NguonMDSD1) + "'";
                        }
                        else
                        {
                            strWhereClause += " , NguonGoc = 'CNQ-CTT' ";
                        }
                        strWhereClause += ",  SuDungChung =  False ";
                        strWhereClause = strWhereClause + " Where SoHieuToBanDo = " + dr["ToBanDoMoi"].ToString().Trim() + " and SoThuTuThua = " + dr["SHThuaMoi"].ToString().Trim();
                        // This relies on loaidat1 being ONT or ODT. If it were CLN, for example,
                        // the rows renamed by this update would match the second update's filter
                        // below and be overwritten with loaidat2.
                        strWhereClause += " and ( MucDichSuDung = 'ONT' or  MucDichSuDung = 'ODT' )";
                        bool up1 = pro.DoSQL(strWhereClause);


                        // Mixed parcel, second part: all other rows of the parcel receive dt1 and
                        // loaidat2, with hanSD2 and NguonMDSD2. With "200+300" and "ONT+CLN", the
                        // ONT row ends with 200, and the other rows end with 300 and code CLN.
                        strWhereClause = "Update MucDichSuDung Set ";
                        strWhereClause = strWhereClause + " DienTich = " + dt1 + " ";
                        if (loaidat1 != "")
                        {
                            strWhereClause = strWhereClause + ",  MucDichSuDung = '" + ChuoiSQL(loaidat2) + "'";
                            strWhereClause = strWhereClause + ", MaLoaiDat = '" + ChuoiSQL(GetMaLD(loaidat2)) + "'";
                            strWhereClause = strWhereClause + ", MucDichSuDungGCN = '" + ChuoiSQL(GetMDSDGCN(loaidat2)) + "'";
                        }
                        else
                        {
                            strWhereClause += ",  MucDichSuDung = 'BCS', MaLoaiDat = '55' ";
                            strWhereClause += ",  MucDichSuDungGCN = 'BCS' ";
                        }
                        if (dr["MDSDChiTiet"].ToString().Trim() != "")
                        {
                            strWhereClause = strWhereClause + " , MucDichSuDungChiTiet = '" + ChuoiSQL(fb.ChuanHoaForm(dr["MDSDChiTiet"].ToString().Trim())) + "'";
                        }
                        else
                        {
                            strWhereClause += " , MucDichSuDungChiTiet = null ";
                        }
                        if (thoHanSD != "")
                        {
                            strWhereClause = strWhereClause + " , HanSuDung = '" + ChuoiSQL(hanSD2) + "'";
                        }
                        else
                        {
                            strWhereClause += ", HanSuDung = null ";
                        }
                        if (giaytonguon != "")
                        {
                            strWhereClause = strWhereClause + " , NguonGoc = '" + ChuoiSQL(NguonMDSD2) + "'";
                        }
                        else
                        {
                            strWhereClause += " , NguonGoc = 'CNQ-KTT' ";
                        }
                        strWhereClause += ",  SuDungChung =  False ";
                        strWhereClause = strWhereClause + " Where SoHieuToBanDo = " + dr["ToBanDoMoi"].ToString().Trim() + " and SoThuTuThua = " + dr["SHThuaMoi"].ToString().Trim();
                        strWhereClause += " and  MucDichSuDung <> 'ONT' and  MucDichSuDung <> 'ODT' ";
                        pro.DoSQL(strWhereClause);
                    }
                    z++;
                    if (z > 1000)
                    {
                        z = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();

                }
            }
            prbar.Value = 0;
            pro.CloseDB();
            MessageBox.Show("Đã cập nhật thong tin !");
            prbar.Visible = false;
        }
        /// <summary>
        /// Returns false for an empty code and for each code in the three lists below, and true for
        /// any other code. So "ONT" and combined values such as "ONT+CLN" give true, while "LUC"
        /// gives false. The nested ifs only skip later lists once a match has been found, so the
        /// result equals one combined test.
        /// </summary>
        private bool KhuDenCuKHK(string maLD)
        {
            bool kq = true;
            maLD = maLD.Trim();
            if ((maLD == "") || (maLD == "LUC") || (maLD == "LUN") || (maLD == "LUK") || (maLD == "NTS") || (maLD == "LMU") || (maLD == "RSX") || (maLD == "RPH") || (maLD == "RDD"))
            {
                kq = false;
            }
            if (kq)
            {
                if ((maLD == "MVT") || (maLD == "MVR") || (maLD == "MVK") || (maLD == "DCS") || (maLD == "NCS") || (maLD == "NTD") || (maLD == "SON") || (maLD == "MNC"))
                {
                    kq = false;
                }
                if (kq)
                {
                    if ((maLD == "DGT") || (maLD == "DTL") || (maLD == "DRA") || (maLD == "DDT") || (maLD == "DDL") || (maLD == "DNL") || (maLD == "SKC") || (maLD == "SKX") || (maLD == "SKK") || (maLD == "SKN") || (maLD == "SKT") || (maLD == "CQP") || (maLD == "CAN")) kq = false;
                }

            }
            return kq;
        }
        /// <summary>
        /// Looks up Ma_DTSD in DTSD by its VietTat value. It returns "1" when no row matches or the
        /// value is empty, and like GetMaLD it overwrites strSQL.
        /// </summary>
        private string TraNguonGoc(string capKH)
        {
            string kq = "1";
            strSQL = "select Ma_DTSD From DTSD Where VietTat = '" + capKH.Trim().Replace("'", "''") + "'";
            pro.ConnectDB(strSQL);
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0];
                try
                {
                    if (oDataTable.Rows[0]["Ma_DTSD"].ToString() != "") kq = oDataTable.Rows[0]["Ma_DTSD"].ToString();
                }
                catch { }
                oDataTable.Dispose();
            }
            return kq;
        }
        /// <summary>
        /// Capitalises each space-separated word, so "aa BB" gives "Aa Bb". Empty entries from
        /// repeated spaces are kept, so "aa  bb" becomes "Aa  Bb" with the double space intact. The
        /// final Trim removes only the leading space added before the first word.
        /// </summary>
        private string ChuanHoaChu(string clasString)
        {
            string removeStart = "";

            if (clasString.Contains(' '))
            {
                string[] array = clasString.Split(' ');
                for (int i = 0; i < array.Length; i++)
                {
                    removeStart += " " + ChangeC(array[i]);
                }
            }
            else
            {
                removeStart = ChangeC(clasString);
            }
            removeStart = removeStart.Trim();
            return removeStart;
        }
        /// <summary>
        /// Lowercases the whole word, then uppercases its first character using the current
        /// culture, so "bB" gives "Bb". An empty word is returned empty.
        /// </summary>
        private string ChangeC(string clasString)
        {
            string removeStart = "";
            removeStart = clasString.ToLower();
            if (removeStart.Length > 0)
            {
                removeStart = removeStart.Substring(0, 1).ToUpper() + removeStart.Substring(1);
            }
            return removeStart;
        }
        /// <summary>
        /// Lowercases only the first character and leaves the rest as is: "ABC" gives "aBC", and an
        /// empty string is returned unchanged.
        /// </summary>
        private string ChuanHoaCT(string clasString)
        {
            string removeStart = "";
            removeStart = clasString;
            if (removeStart.Length > 0)
            {
                removeStart = removeStart.Substring(0, 1).ToLower() + removeStart.Substring(1);
            }
            return removeStart;
        }
        /// <summary>
        /// Doubles each apostrophe so the text can sit inside a single-quoted SQL literal: "a'b"
        /// becomes "a''b". A null argument throws NullReferenceException.
        /// </summary>
        private string ChuoiSQL(string giaTri)
        {
            return giaTri.Replace("'", "''");
        }
        private void button2_Click_1(object sender, EventArgs e)
        {
            SetMDSDPhu();
        }
        /// <summary>
        /// Rebuilds ThuaDat.Dien_Tich and Ma_MDSD from MucDichSuDung. The join returns one row per
        /// purpose, sorted by sheet and parcel, and consecutive rows of the same parcel are folded
        /// together, with codes joined by '+' and areas summed. A parcel with ONT 200 and CLN 300
        /// gets Ma_MDSD 'ONT+CLN' and Dien_Tich 500, the combined form that SetAccessPhuocTan
        /// splits. Each group is written when the next parcel starts, and the last one after the
        /// loop ends.
        /// </summary>
        private void SetMDSDPhu()
        {
            // This local strSQL hides the field, so the shared field keeps its previous text.
            string strSQL = "Select SoHieuToBanDo, SoThuTuThua, DienTich, MucDichSuDung ";
            strSQL += " from ThuaDat a, MucDichSuDung b Where a.Ma_Thua = b.SoThuTuThua and a.SH_BD = SoHieuToBanDo ";
            strSQL += " order by SoHieuToBanDo, SoThuTuThua";
            pro.ConnectDB(strSQL);
            string strSoTo = "";
            string strSothua = "";
            string strMDSD = "";
            // Despite its name, strDienTich is a running double total of the current parcel's
            // areas.
            double strDienTich = 0.0;
            int i = 0;
            int j = 0;
            prbar.Visible = true;
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0]; int iCountRow = oDataTable.Rows.Count;
                foreach (DataRow dr in oDataTable.Rows)
                {
                    double dthua = 0.0;
                    double.TryParse(dr["DienTich"].ToString().Trim(), out dthua);
                    if ((strSoTo == dr["SoHieuToBanDo"].ToString().Trim()) && (strSothua == dr["SoThuTuThua"].ToString().Trim()))
                    {
                        strMDSD = strMDSD + "+" + dr["MucDichSuDung"].ToString().Trim();
                        strDienTich = strDienTich + dthua;

                    }
                    else
                    {
                        // i is 0 only on the first row, when the held group still has its empty
                        // starting values and must not be written.
                        if (i > 0)
                        {
                            strWhereClause = "Update ThuaDat set Dien_Tich = " + strDienTich + ", Ma_MDSD = '" + ChuoiSQL(strMDSD) + "'";
                            strWhereClause += " Where SH_BD = " + strSoTo + " and Ma_Thua = " + strSothua;
                            pro.DoSQL(strWhereClause);

                        }
                        strDienTich = dthua;
                        strMDSD = dr["MucDichSuDung"].ToString().Trim();
                        strSoTo = dr["SoHieuToBanDo"].ToString().Trim();
                        strSothua = dr["SoThuTuThua"].ToString().Trim();
                    }
                    i++;
                    j += 1;
                    if (j > 1000)
                    {
                        j = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
                // Writes the final parcel, which no later row would trigger.
                if (i > 0)
                {
                    strWhereClause = "Update ThuaDat set Dien_Tich = " + strDienTich + ", Ma_MDSD = '" + ChuoiSQL(strMDSD) + "'";
                    strWhereClause += " Where SH_BD = " + strSoTo + " and Ma_Thua = " + strSothua;
                    pro.DoSQL(strWhereClause);
                }
            }
            prbar.Value = 0;
            MessageBox.Show("OK");
        }
        /// <summary>
        /// Folds MucDichSuDung rows per parcel in the same way as SetMDSDPhu. Each time the next
        /// parcel starts, it writes the previous parcel's summed area and '+'-joined codes to
        /// ThuaDat.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string strSQL = "Select a.Ma_CSD, b.MSChu, SoHieuToBanDo, SoThuTuThua, DienTich, MucDichSuDung ";
            strSQL += " from ThuaDat a, MucDichSuDung b Where a.Ma_Thua = b.SoThuTuThua and a.SH_BD = SoHieuToBanDo ";
            strSQL += " order by SoHieuToBanDo, SoThuTuThua";
            pro.ConnectDB(strSQL);
            string strSoTo = "";
            string strSothua = "";
            string strMDSD = "";
            double strDienTich = 0.0;
            int i = 0;
            int j = 0;
            prbar.Visible = true;
            if (pro.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = pro.oDataSet.Tables[0]; int iCountRow = oDataTable.Rows.Count;
                foreach (DataRow dr in oDataTable.Rows)
                {
                    double dthua = 0.0;
                    double.TryParse(dr["DienTich"].ToString().Trim(), out dthua);
                    if ((strSoTo == dr["SoHieuToBanDo"].ToString().Trim()) && (strSothua == dr["SoThuTuThua"].ToString().Trim()))
                    {
                        strMDSD = strMDSD + "+" + dr["MucDichSuDung"].ToString().Trim();
                        strDienTich = strDienTich + dthua;

                    }
                    else
                    {
                        if (i > 0)
                        {
                            strWhereClause = "Update ThuaDat set Dien_Tich = " + strDienTich + ", Ma_MDSD = '" + ChuoiSQL(strMDSD) + "'";
                            strWhereClause += " Where SH_BD = " + strSoTo + " and Ma_Thua = " + strSothua;
                            pro.DoSQL(strWhereClause);

                        }
                        strDienTich = dthua;
                        strMDSD = dr["MucDichSuDung"].ToString().Trim();
                        strSoTo = dr["SoHieuToBanDo"].ToString().Trim();
                        strSothua = dr["SoThuTuThua"].ToString().Trim();
                    }
                    i++;
                    j += 1;
                    if (j > 1000)
                    {
                        j = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
            }
            prbar.Value = 0;
            MessageBox.Show("OK");
        }
    }
}
