/*
 * Copies parcel and owner data from one or more selected .mdb map-sheet files into the main
 * database through MyData, and removes main-database parcels that those files no longer contain.
 * The open-file button fills lvwFile with one row per chosen file and keeps the paths in
 * lstFileName. Each row holds the sheet number parsed from the name, the file name and a hidden
 * full path. The transfer button then opens each checked file with the Jet OLE DB provider and
 * runs Update_ThuaDat followed by Delele_ThuaDat_ChuSD on that connection. The helpers share
 * MyData, whose oDataSet holds the result of the latest ConnectDB, and the m_query_string field;
 * every main-database statement is limited to the commune in GlobalDefining.strMaXa.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using LIS.Components;
namespace LIS
{
    public partial class frmCapNhatTuVietMap : Form
    {
        /// <summary>
        /// Main-database wrapper: ConnectDB fills its oDataSet with a query result, and DoSQL runs
        /// a statement and returns a bool that Update_ThuaDat uses to decide whether the next step
        /// runs.
        /// </summary>
        private ProcessData MyData = new ProcessData();
        /// <summary>
        /// Shared SQL text buffer. IsFound_ThuaDat, Get_LoaiDatID_from_MaSD and Get_MaCSD_Count
        /// overwrite it, so any statement being built here must be read before one of them is
        /// called.
        /// </summary>
        string m_query_string;
        string strCN_DDS;
        string strCN_TBH;
        string strCN_DAN;
        string strCN_Khac;
        string strThongTinXa;
        private DataAccess MyDas = null;

        // nếu muon tắng tốc thì declare connection và datadapter luôn
        private OleDbCommand cmdAccess = new OleDbCommand();
        /// <summary>
        /// Replaced by a new connection for each checked file in btnChuyenThongTin_Click, then
        /// passed down to Update_ThuaDat and Delele_ThuaDat_ChuSD.
        /// </summary>
        private OleDbConnection cnAccess = null;
        private OpenFileDialog dlgOpenFileAccess = new OpenFileDialog();
        private CommonFunctions MyFunc = new CommonFunctions();
        /// <summary>
        /// Single instance handed out by JustOnly; FormClosing resets it to null.
        /// </summary>
        public static frmCapNhatTuVietMap fForm=null;
        /// <summary>
        /// Holds the connection string for the file currently being processed.
        /// </summary>
        private string strCheckConnectExcel="";
       
        public frmCapNhatTuVietMap()
        {
            InitializeComponent();
            MyDas = new DataAccess();

            // The bar runs 0..100 in steps of one. The update loops wrap it back to 0 once it
            // reaches 100, so it shows activity rather than a share of rows done.
            prbar.Minimum = 0;
            prbar.Maximum = 100;
            prbar.Step = 1;
            prbar.Visible = false;

            // The connection is opened once for the MyDas lookups below, which all read through
            // MyData.oConnect, and it is closed after the last of them.
            MyData.OpenConnect();
           
            strCN_DDS = MyDas.Get_CN_DDS(MyData.oConnect);

            strCN_TBH = MyDas.Get_CN_TBH(MyData.oConnect);

            strCN_DAN = MyDas.Get_CN_DAN( MyData.oConnect );

            strCN_Khac = MyDas.Get_CN_Khac(MyData.oConnect);

            
            lblTieuDe.Text= MyDas.Get40077_TenXa(MyData.oConnect);

            strThongTinXa = MyDas.Get_ThongTinXa(MyData.oConnect);
            
            MyData.oConnect.Close();

            
            // Lets one dialog pick several sheet files; btnOpenFileDlg_Click reads them back from
            // FileNames.
            dlgOpenFileAccess.Multiselect = true; // cho phep chon nhieu file

        }
        
        /// <summary>
        /// Returns the existing form or creates one, so callers reuse a single window until it
        /// closes. The constructor's database reads run only when a new form is built.
        /// </summary>
        public static frmCapNhatTuVietMap JustOnly()
        {
            if (fForm == null)
                fForm = new frmCapNhatTuVietMap();
            return fForm;
        }

       

        /// <summary>
        /// Rebuilds lvwFile from the files picked in the dialog and stores their full paths in
        /// lstFileName for the transfer button.
        /// </summary>
        private void btnOpenFileDlg_Click(object sender, EventArgs e)
        {
            dlgOpenFileAccess.InitialDirectory = "c:\\";
            dlgOpenFileAccess.Filter = "txt files (*.mdb)| *.mdb";
            // Of the two InitialDirectory assignments, this later one (the executable's path) is
            // the one in effect when the dialog opens.
            dlgOpenFileAccess.InitialDirectory = Application.ExecutablePath;

            int iRow = 0, iRowCount=0;
            
            // The list is cleared before the dialog is shown, so cancelling leaves lvwFile empty
            // while lstFileName keeps the previous selection. The transfer button then reports
            // that no file is checked.
            lvwFile.Items.Clear();

            if (dlgOpenFileAccess.ShowDialog() == DialogResult.OK)
            {
                if (dlgOpenFileAccess.FileName != null && dlgOpenFileAccess.CheckFileExists == true)
                {
                    lstFileName = dlgOpenFileAccess.FileNames;

                    foreach (string n in lstFileName)
                    {
                        string[] strRow = new string[3];

                        // Strips the directory part at the last backslash or slash; for example, a
                        // path ending in DC12.mdb leaves DC12.mdb.
                        int t1 = n.LastIndexOfAny(new[] { '\\', '/' });
                        string fileName = n.Substring(t1 + 1);

                        iRow = fileName.LastIndexOf( "\\" );
                        fileName = fileName.Substring( iRow + 1 );

                        iRowCount = fileName.Length;
                        iRow = fileName.LastIndexOf( "." );
                        string ThienChobao = fileName.Substring( iRow );
                        // The sheet number is the text between a fixed two-character prefix and
                        // the extension. For DC12.mdb, length 8 minus ".mdb" (4) minus 2 gives 2,
                        // and Substring(2, 2) is "12".
                        iRowCount = iRowCount - ThienChobao.Length - 2;
                        int strToBD = 0;
                        // When the count is not positive, TryParse is skipped and strToBD keeps 0,
                        // as with DC.mdb. When the text is not an integer, TryParse sets it to 0.
                        // Either way the row is listed as sheet 0.
                        bool a = iRowCount > 0 && Int32.TryParse(fileName.Substring(2, iRowCount).Trim(), out strToBD);
                        strRow[0] = strToBD.ToString();
                        strRow[1] = fileName;
                        // Column 0 (the item Text) carries the sheet number later passed on as
                        // strToBD, and column 2 keeps the full path. The designer gives that third
                        // column zero width, so the path is stored but not shown.
                        strRow[2] = n;
                        ListViewItem lvwItem = new ListViewItem(strRow);
                        ListViewItem itemslvw = lvwFile.Items.Add(lvwItem);
                        
                        iRow++;
                    }
                }
            }
        }

        string[] lstFileName;

        /// <summary>
        /// Processes every checked list row in order. Each file gets its own try block, so an
        /// exception on one sheet only puts that sheet in the failure list and the loop moves on.
        /// The exception may come from opening, querying, or a FormatException from ToSqlNumber.
        /// </summary>
        private void btnChuyenThongTin_Click(object sender, EventArgs e)
        {

            prbar.Visible = true;


            // lstFileName stays null until the open-file dialog has been confirmed once. Both this
            // case and the empty case stop before any database work and hide the progress bar
            // again.
            if (lstFileName == null)
            {
                DialogResult RESULT = MessageBox.Show("Vui lòng mở các file Access bản đồ VietMap để cập nhật thông tin vào eLand !",
                                            GlobalDefining.messCaption);

                prbar.Visible = false;
                return;
            }
            else if (lstFileName.Length == 0)
            {
                DialogResult RESULT = MessageBox.Show("Vui lòng mở các file Access bản đồ VietMap để cập nhật thông tin vào eLand !",
                                            GlobalDefining.messCaption);

                prbar.Visible = false;
                return;
            }

            // dem counts checked rows; str4 collects the sheet numbers that finished and str2
            // those that threw, each as a comma-separated list.
            int iCountFile = lvwFile.Items.Count;
            int i;
            int dem = 0;
            string str2 = "";
            string str4 = "";

            for (i = 0; i < iCountFile; i++)
            {
                if (lvwFile.Items[i].Checked == true)
                {
                    dem++;
                    
                    // The connection string points at the hidden full path in column 2 of the row.
                    strCheckConnectExcel = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source = "
                        + lvwFile.Items[i].SubItems[2].Text + "; Persist Security Info=False";

                    try
                    {
                        // The update runs first; the deletion pass then compares the main database
                        // against the same open file.
                        cnAccess = new System.Data.OleDb.OleDbConnection( strCheckConnectExcel );
                        cnAccess.Open();
                        // The row Text is the sheet number parsed from the file name.
                        // Update_ThuaDat writes it only as SH_BD of newly inserted parcels, while
                        // Delele_ThuaDat_ChuSD uses it to choose which main-database parcels to
                        // check.
                        Update_ThuaDat(lvwFile.Items[i].Text, cnAccess);
                        Delele_ThuaDat_ChuSD( lvwFile.Items[i].Text, cnAccess );
                        // The sheet is added to the success list only after both steps finish.
                        if (str4 != "")
                        {
                            str4 = str4 + ", " + lvwFile.Items[i].Text;
                        }
                        else
                        {
                            str4 = lvwFile.Items[i].Text;
                        }
                    }
                    catch
                    {
                        // Any exception from the steps above lands here, including one thrown
                        // after some rows were already written through MyData, so a sheet in this
                        // list may be partly updated.
                        if (str2 != "")
                        {
                            str2 = str2 + ", " + lvwFile.Items[i].Text;
                        }
                        else
                        {
                            str2 = lvwFile.Items[i].Text;
                        }

                    }
                }
                
                
            }
            // With at least one checked row, the success message is shown even if every sheet
            // failed, in which case str4 is empty. A second message listing the failures follows.
            if (dem > 0)
            {
                DialogResult RESULT = MessageBox.Show("Đã cập nhật xong thông tin từ tờ bản đồ: "
                    + str4 + " vào eLand", GlobalDefining.messCaption);
                if (str2 != "")
                {
                    MessageBox.Show("Không cập nhật được thông tin từ tờ bản đồ: "
                        + str2, GlobalDefining.messCaption);
                }

            }
            else
            {

                DialogResult RESULT = MessageBox.Show("Vui lòng tích chọn các file Access bản đồ VietMap để cập nhật thông tin vào eLand !",
                                            GlobalDefining.messCaption);

            }
            
                prbar.Visible = false;
            

        }

        /// <summary>
        /// Walks every row of the file's Thuadat table ordered by TCT. For each row it either
        /// updates the matching main-database parcel and its owner or inserts a new owner and
        /// parcel. Lookups and updates use the row's own ToBD and TCT.
        /// </summary>
        private void Update_ThuaDat(string strToBD, OleDbConnection cnAccess)
        {

            string sqlSelect = " SELECT * from  Thuadat  ";
            sqlSelect = sqlSelect + " order by TCT ";

            OleDbCommand cmd = new OleDbCommand(sqlSelect, cnAccess);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            var ds = new DataSet();
            int i;
            int j;

            i = da.Fill( ds );
            j = 0;

            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                    string strHo = "";
                    string strTen = "";
                    string sHoVaTen = "";
                    j = 0;

                    /////////////////////////////////////////
                    /// Tách tên và họ cho CSD
                    sHoVaTen = r["TenChu"].ToString().Trim();
                    // Splits the owner's full name at the last space. Ho gets everything before
                    // it, and Ten gets the rest starting with that space: "A B C" gives Ho "A B"
                    // and Ten " C". A one-word name gives Ho as the word and Ten "."; an empty
                    // name gives "." for both.
                    if (sHoVaTen != string.Empty)
                    {
                        // After Trim the name cannot start with a space, so j is either -1 (no
                        // space) or greater than 0; the j > 0 test only separates one-word names.
                        j = sHoVaTen.LastIndexOf( ' ' );
                        if (j > 0)
                        {
                            strTen = sHoVaTen.Substring( j );
                            strHo = sHoVaTen.Substring( 0, j );
                        }
                        else
                        {
                            strTen = ".";
                            strHo = sHoVaTen;
                        }
                    }
                    else
                    {
                        strHo = ".";
                        strTen = ".";
                    }
                    /////////////////////////////////////////

                    string sql;
                    bool r1;

                    // The parcel is matched by the row's ToBD and TCT within the current commune.
                    // A match leads to the update path, and no match leads to inserting a new
                    // owner and parcel.
                    if (IsFound_ThuaDat(r["ToBD"].ToString().Trim(), r["TCT"].ToString().Trim()) == true)
                    {
                        // DienTichCoCay = 0 gives the statement a first assignment, so each
                        // optional column below can be appended with a leading comma even when no
                        // box is ticked.
                        sql = "Update ThuaDat set DienTichCoCay = 0 ";

                        // Each checkbox decides whether its column is written at all. When a box
                        // is ticked, an empty source value writes a fixed fallback (null, 0 or
                        // 'BCS') instead of keeping the old value.
                        if (ckbDiaDanh.Checked == true)
                        {
                            if (r["XuDong"].ToString().Trim().ToLower() != "")
                            {
                                sql = sql + ", Dia_Danh = '" + r["XuDong"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                sql += ", Dia_Danh = null ";
                            }
                        }

                        if (ckbDienTich.Checked == true)
                        {
                            if (r["DienTich"].ToString().Trim().ToLower() != "")
                            {
                                sql = sql + ", Dien_Tich = '" + r["DienTich"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                sql += ", Dien_Tich = 0 ";
                            }
                        }

                        if (cbMDSD.Checked == true)
                        {
                            if (r["LRD"].ToString().Trim().ToLower() != "")
                            {
                                sql = sql + ", Ma_MDSD = '" + r["LRD"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                sql += ", Ma_MDSD = 'BCS' ";
                            }
                        }


                        // ToSqlNumber throws for a non-numeric ToBD or TCT, which ends the whole
                        // file through the caller's catch.
                        sql = sql + " Where SH_BD  = " + ToSqlNumber(r["ToBD"].ToString());
                        sql = sql + " and Ma_Thua  = " + ToSqlNumber(r["TCT"].ToString());
                        sql = sql + " and Ma_xa  = '" + GlobalDefining.strMaXa + "'";


                        // The owner step runs only if DoSQL reports success for the parcel update.
                        r1 = MyData.DoSQL(sql);

                        if (r1 == true)
                        {
                            // The owner is compared by trimmed family and given name against the
                            // owner rows joined to this parcel. The same name updates the existing
                            // owner row; a different name creates a new owner and repoints the
                            // parcel to it.
                            if (IsFound_ChuSD(r["ToBD"].ToString().Trim(), r["TCT"].ToString().Trim(), strHo, strTen) == true)
                            {
                                // codeten9 = '0' plays the same leading-assignment role as
                                // DienTichCoCay above. A non-empty address fills both Dia_DanhO
                                // and Dia_Chi.
                                sql = "Update ChuSD set codeten9 = '0' ";

                                if (ckbHoTen.Checked == true)
                                {
                                    sql = sql + " ,Ten_CSD = '" + strTen.Replace("'", "''") + "'";
                                    sql = sql + " , Ho_CSD = '" + strHo.Replace("'", "''") + "'";
                                }

                                if (ckbDiaChi.Checked == true)
                                {
                                    if (r["DiaChi"].ToString().Trim() != "")
                                    {
                                        sql = sql + ", Dia_DanhO = '" + r["DiaChi"].ToString().Trim().Replace("'", "''") + "'";
                                        sql = sql + ", Dia_Chi = '" + r["DiaChi"].ToString().Trim().Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        sql += ", Dia_DanhO = '.'  , Dia_Chi = '.' ";
                                    }
                                }

                                // The subquery limits the update to the owner codes this parcel
                                // references, and both the parcel and the owner are restricted to
                                // the commune.
                                sql += " Where Ma_CSD in (Select Distinct Ma_CSD from ThuaDat ";
                                sql = sql + " Where SH_BD  = " + ToSqlNumber(r["ToBD"].ToString());
                                sql = sql + " and Ma_Thua  = " + ToSqlNumber(r["TCT"].ToString());
                                sql = sql + " and Ma_xa  = '" + GlobalDefining.strMaXa + "' ) and Ma_Xa = '" + GlobalDefining.strMaXa + "'";

                                bool r3 = MyData.DoSQL(sql);
                            }
                            else
                            {
                                // The new owner code is one more than the largest numeric Ma_CSD
                                // in ChuSD and is written as text into both ChuSD and ThuaDat.
                                long lCount = Get_MaCSD_Count();
                                string strSQL1 = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, HO_CSD, TEN_CSD, Dia_danho, DIA_CHI,  Ma_CSD,   ";
                                strSQL1 += " GIOI_TINH,  ";
                                strSQL1 += " VoChong,";
                                strSQL1 += " LoaiGiayTo1, LoaiGiayTo2, MSDanToc1, MSDanToc2,  ";
                                strSQL1 += " QuocTich, QuocTichVC, CHUHO, DN )";
                                
                                strSQL1 = strSQL1 + " Values ('" + GlobalDefining.strMaXa + "',";
                                string str_Mdsd = r["LRD"].ToString().Trim();

                                // The owner type code comes from the first matching rule. A name
                                // containing "ubnd" (case-insensitive) gives 10 for DGT, DTL, BCS,
                                // DCS, NCS, SON and MNC, and 3 otherwise. Otherwise "công ty"
                                // gives 2; after that the LRD code alone decides, and anything
                                // unlisted gives 1. For example, "UBND ..." with ONT gives 3, and
                                // a plain name with TMD gives 2. LRD is trimmed but compared
                                // case-sensitively.
                                int iMaLoaiTC = 1;
                                if (sHoVaTen.ToLower().Contains( "ubnd" ) == true)
                                {
                                    if (str_Mdsd == "DGT" || str_Mdsd == "DTL" || str_Mdsd == "BCS" || str_Mdsd == "DCS" || str_Mdsd == "NCS" || str_Mdsd == "SON" || str_Mdsd == "MNC")
                                    {
                                        iMaLoaiTC = 10;
                                    }
                                    else
                                    {
                                        iMaLoaiTC = 3;
                                    }
                                }
                                else if (sHoVaTen.ToLower().Contains( "công ty" ) == true)
                                {
                                    iMaLoaiTC = 2;
                                }
                                else if (str_Mdsd == "DGD" || str_Mdsd == "DYT" || str_Mdsd == "DVH" || str_Mdsd == "DXH" || str_Mdsd == "DTT" || str_Mdsd == "DKH")
                                {
                                    iMaLoaiTC = 4;
                                }
                                else if (str_Mdsd == "SKK" || str_Mdsd == "SKC" || str_Mdsd == "TMD" || str_Mdsd == "SKS" || str_Mdsd == "SKX" || str_Mdsd == "SKN" || str_Mdsd == "DBV")
                                {
                                    iMaLoaiTC = 2;
                                }
                                else if (str_Mdsd == "DRA" || str_Mdsd == "DCK" || str_Mdsd == "DDT" || str_Mdsd == "DKV" || str_Mdsd == "DCH" || str_Mdsd == "NTD")
                                {
                                    iMaLoaiTC = 3;
                                }
                                else if (str_Mdsd == "TON" || str_Mdsd == "TIN" || str_Mdsd == "ONT+TON" || str_Mdsd == "ONT+TIN")
                                {
                                    iMaLoaiTC = 9;
                                }
                                else if (str_Mdsd == "DSH")
                                {
                                    iMaLoaiTC = 9;
                                }
                                else iMaLoaiTC = 1;



                                // Values follow the column list order: type code, Ho, Ten, the
                                // address twice (or '.' and null when it is empty), then the new
                                // code.
                                strSQL1 = strSQL1 + " '" + iMaLoaiTC + "' ,";
                                strSQL1 = strSQL1 + " '" + strHo.Replace("'", "''") + "',";
                                strSQL1 = strSQL1 + " '" + strTen.Replace("'", "''") + "',";
                                if (r["DiaChi"].ToString().Trim() != "")
                                {
                                    strSQL1 = strSQL1 + " '" + r["DiaChi"].ToString().Trim().Replace("'", "''") + "',";
                                    strSQL1 = strSQL1 + " '" + r["DiaChi"].ToString().Trim().Replace("'", "''") + "',";
                                }
                                else
                                {
                                    strSQL1 += " '.', null,  ";
                                }
                                strSQL1 = strSQL1 + " '" + lCount + "',";


                                // GIOI_TINH is False when the lowercased name contains "thị" and
                                // True otherwise; the remaining columns get the fixed values that
                                // follow.
                                if (sHoVaTen.ToLower().Contains( "thị" ) == true)
                                {
                                    strSQL1 += " False ,";
                                }
                                else
                                {
                                    strSQL1 += " True ,";
                                }

                                strSQL1 += " True ,";

                                strSQL1 += " 'CMND',";
                                strSQL1 += " 'CMND',";
                                strSQL1 += " 1 ,";
                                strSQL1 += " 1 ,";
                                // Quoc tich
                                strSQL1 += " 'Việt Nam', 'Việt Nam', ";
                                // chu ho
                                strSQL1 += "  True ,";
                                // doan nha
                                strSQL1 += " False  )";

                                // ThuaDat is repointed to the new code only when the owner insert
                                // reports success, so a failed insert leaves the parcel on its
                                // previous owner.
                                bool r4 = MyData.DoSQL( strSQL1 );

                                if (r4 == true)
                                {
                                    string strSQL4 = "Update ThuaDat set Ma_CSD= '" + lCount + "' ";
                                    strSQL4 = strSQL4 + " Where SH_BD  = " + ToSqlNumber(r["ToBD"].ToString());
                                    strSQL4 = strSQL4 + " and Ma_Thua  = " + ToSqlNumber(r["TCT"].ToString());
                                    strSQL4 = strSQL4 + " and Ma_xa  = '" + GlobalDefining.strMaXa + "'";
                                    bool r5 = MyData.DoSQL( strSQL4 );
                                }
                            }
                        }
                    }
                    else
                    {
                        // Insert Thửa Vào Thửa Đất ######
                        long lCount = Get_MaCSD_Count();
                        // Same owner insert and type-code rules as in the update branch; the two
                        // copies must be changed together.
                        string strSQL1 = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, HO_CSD, TEN_CSD, Dia_danho, DIA_CHI,  Ma_CSD,   ";
                        strSQL1 += " GIOI_TINH,  ";
                        strSQL1 += " VoChong,";
                        strSQL1 += " LoaiGiayTo1, LoaiGiayTo2, MSDanToc1, MSDanToc2,  ";
                        strSQL1 += " QuocTich, QuocTichVC, CHUHO, DN )";

                        strSQL1 = strSQL1 + " Values ('" + GlobalDefining.strMaXa + "',";
                        string str_Mdsd = r["LRD"].ToString().Trim();

                        int iMaLoaiTC = 1;
                        if (sHoVaTen.ToLower().Contains( "ubnd" ) == true)
                        {
                            if (str_Mdsd == "DGT" || str_Mdsd == "DTL" || str_Mdsd == "BCS" || str_Mdsd == "DCS" || str_Mdsd == "NCS" || str_Mdsd == "SON" || str_Mdsd == "MNC")
                            {
                                iMaLoaiTC = 10;
                            }
                            else
                            {
                                iMaLoaiTC = 3;
                            }
                        }
                        else if (sHoVaTen.ToLower().Contains( "công ty" ) == true)
                        {
                            iMaLoaiTC = 2;
                        }
                        else if (str_Mdsd == "DGD" || str_Mdsd == "DYT" || str_Mdsd == "DVH" || str_Mdsd == "DXH" || str_Mdsd == "DTT" || str_Mdsd == "DKH")
                        {
                            iMaLoaiTC = 4;
                        }
                        else if (str_Mdsd == "SKK" || str_Mdsd == "SKC" || str_Mdsd == "TMD" || str_Mdsd == "SKS" || str_Mdsd == "SKX" || str_Mdsd == "SKN" || str_Mdsd == "DBV")
                        {
                            iMaLoaiTC = 2;
                        }
                        else if (str_Mdsd == "DRA" || str_Mdsd == "DCK" || str_Mdsd == "DDT" || str_Mdsd == "DKV" || str_Mdsd == "DCH" || str_Mdsd == "NTD")
                        {
                            iMaLoaiTC = 3;
                        }
                        else if (str_Mdsd == "TON" || str_Mdsd == "TIN" || str_Mdsd == "ONT+TON" || str_Mdsd == "ONT+TIN")
                        {
                            iMaLoaiTC = 9;
                        }
                        else if (str_Mdsd == "DSH")
                        {
                            iMaLoaiTC = 9;
                        }
                        else iMaLoaiTC = 1;



                        strSQL1 = strSQL1 + " '" + iMaLoaiTC + "' ,";
                        strSQL1 = strSQL1 + " '" + strHo.Replace("'", "''") + "',";
                        strSQL1 = strSQL1 + " '" + strTen.Replace("'", "''") + "',";
                        if (r["DiaChi"].ToString().Trim() != "")
                        {
                            strSQL1 = strSQL1 + " '" + r["DiaChi"].ToString().Trim().Replace("'", "''") + "',";
                            strSQL1 = strSQL1 + " '" + r["DiaChi"].ToString().Trim().Replace("'", "''") + "',";
                        }
                        else
                        {
                            strSQL1 += " '.', null,  ";
                        }
                        strSQL1 = strSQL1 + " '" + lCount + "',";


                        if (sHoVaTen.ToLower().Contains( "thị" ) == true)
                        {
                            strSQL1 += " False ,";
                        }
                        else
                        {
                            strSQL1 += " True ,";
                        }

                        strSQL1 += " True ,";

                        strSQL1 += " 'CMND',";
                        strSQL1 += " 'CMND',";
                        strSQL1 += " 1 ,";
                        strSQL1 += " 1 ,";
                        // Quoc tich
                        strSQL1 += " 'Việt Nam', 'Việt Nam', ";
                        // chu ho
                        strSQL1 += "  True ,";
                        // doan nha
                        strSQL1 += " False  )";


                        bool r4 = MyData.DoSQL( strSQL1 );

                        // The parcel insert reuses lCount as Ma_CSD so that the parcel points at
                        // the owner just inserted. SH_BD comes from strToBD rather than from the
                        // row's ToBD.
                        m_query_string = "Insert into ThuaDat(SH_BD, Ma_Thua, Ma_CSD, Ma_Xa,   Dia_Danh,  Dien_Tich, DienTichTho, ";
                        m_query_string += " ma_LD, Ma_MDSD,  HanSuDung,  NguonGocTat, NguonGoc, NguonGocDatO,   ";
                        m_query_string += " MSLoaiGCN, HinhThucSoHuu, SuDungChung, MucDichChinh, DaDangKy, LoaiDon, DuDieuKienCapGiay) ";
                        m_query_string = m_query_string + " Values( '" + strToBD + "','";
                        m_query_string = m_query_string + r["TCT"].ToString().Replace("'", "''") + "'";
                        m_query_string = m_query_string + " ,'" + lCount + "','" + GlobalDefining.strMaXa + "'";
                        // An empty XuDong writes '.', and an empty DienTich writes 0.
                        if (r["XuDong"].ToString().Trim() != "")
                        {
                            m_query_string = m_query_string + " ,'" + r["XuDong"].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            m_query_string += ",'.' ";
                        }

                        if (r["DienTich"].ToString() != "")
                        {
                            m_query_string = m_query_string + " ,'" + r["DienTich"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            m_query_string += ",0 ";
                        }

                        // DienTichTho takes dtThocu when it is neither empty nor "0". Otherwise it
                        // is 300 for use codes longer than three characters, such as "ONT+TIN",
                        // and 0 for the rest.
                        if (r["dtThocu"].ToString() != "" && r["dtThocu"].ToString() != "0")
                        {
                            m_query_string = m_query_string + " ,'" + r["dtThocu"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            if (r["LRD"].ToString().Trim().Length > 3)
                            {
                                m_query_string += " ,'300'";
                            }
                            else
                                m_query_string += ", 0 ";
                        }

                        if (r["LRD"].ToString().Trim() != "")
                        {
                            // Get_LoaiDatID_from_MaSD overwrites m_query_string, but C# evaluates
                            // the left operand first, so the text built so far is captured before
                            // the call and the assignment stores the complete statement. Moving
                            // the call ahead of this read would lose that text.
                            m_query_string = m_query_string + " ,'" + Get_LoaiDatID_from_MaSD(r["LRD"].ToString()).Replace("'", "''") + "' ,'" + r["LRD"].ToString().Replace("'", "''") + "'";

                            // ONT and ODT parcels get the fixed HanSuDung text; other codes get
                            // null.
                            if (r["LRD"].ToString().Trim() == "ONT" || r["LRD"].ToString().Trim() == "ODT")
                            {
                                m_query_string += ", 'Lâu dài' ";
                            }
                            else
                            {
                                m_query_string += ", null ";
                            }

                        }
                        else
                        {
                            // With no LRD, the land type defaults to '55', the use code to 'BCS'
                            // and HanSuDung to null. These are the same fallbacks
                            // Get_LoaiDatID_from_MaSD and the update branch use.
                            m_query_string += ", '55', 'BCS', null ";
                        }

                        // ONT and ODT select the 'CNQ-CTT' origin pair; every other code,
                        // including an empty one, selects 'CNQ-KTT'.
                        if (r["LRD"].ToString().Trim() == "ONT" || r["LRD"].ToString().Trim() == "ODT")
                        {
                            m_query_string += " ,'CNQ-CTT'";
                            m_query_string += " ,'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'";
                        }
                        else
                        {
                            m_query_string += ", 'CNQ-KTT', 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' ";
                        }


                        // NguonGocDatO is 'CNQ-CTT' when dtThocu is non-empty (even "0") or the
                        // use code is longer than three characters, so this test is broader than
                        // the DienTichTho one above.
                        if (r["dtThocu"].ToString() != "" || r["LRD"].ToString().Trim().Length > 3)
                        {
                            m_query_string += " ,'CNQ-CTT'";
                        }
                        else
                        {
                            m_query_string += ", null ";
                        }
                        // The seven trailing values fill, in order, MSLoaiGCN, HinhThucSoHuu,
                        // SuDungChung, MucDichChinh, DaDangKy, LoaiDon and DuDieuKienCapGiay.
                        m_query_string += ",   11 , 5, '0', '1' ";

                        m_query_string += ", True ";
                        m_query_string += ", 0 ";
                        m_query_string += ", True )";

                        string strSQLx = m_query_string;

                        bool r2 = MyData.DoSQL(m_query_string);

                        // Inserted rows advance the bar here and again below, so each insert moves
                        // it two steps and each update one; it wraps to 0 at 100.
                        if (prbar.Value < 100)
                            prbar.Value = prbar.Value + 1;
                        else
                            prbar.Value = 0;
                    }

                    if (prbar.Value < 100)
                        prbar.Value = prbar.Value + 1;
                    else
                        prbar.Value = 0;
                    dt.Dispose();
                }
            }
        }



        #region "Search"
        

        /// <summary>
        /// Deletes main-database parcels of the given sheet and commune that have no row with the
        /// same ToBD and TCT in the file. It then deletes each removed parcel's owner once no
        /// parcel in the commune references it. strToBD goes into the SQL as a bare number, and the
        /// sheet number parsed from the file name is always an integer.
        /// </summary>
        private void Delele_ThuaDat_ChuSD(string strToBD, OleDbConnection cnAccess)
        {
            
                string sqlSelect = " SELECT * from  Thuadat  ";
                sqlSelect = sqlSelect + " Where Ma_Xa = '" + GlobalDefining.strMaXa + "' and SH_BD = " + strToBD + "   ";
              
                sqlSelect = sqlSelect + " order by SH_BD, Ma_Thua ";

                // dt keeps the parcel list while IsDelete_ChuSD runs further ConnectDB calls on
                // MyData inside this loop.
                MyData.ConnectDB(sqlSelect);
                if (MyData.oDataSet.Tables.Count > 0)
                {
                    DataTable dt = MyData.oDataSet.Tables[0];

                    foreach (DataRow r in dt.Rows)
                    {
                        // The file is searched by Trim(ToBD) and TCT; an empty result is what
                        // marks the parcel as gone from the map.
                        string sql = "select * From ThuaDat Where Trim(ToBD) = " + ToSqlNumber(r["SH_BD"].ToString()) + " and TCT = " + ToSqlNumber(r["Ma_Thua"].ToString()) + " ";

                        OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql, cnAccess);
                        OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(cmd);
                        var ds = new System.Data.DataSet();

                        da.Fill(ds);
                        if (ds.Tables.Count > 0)
                        {
                            DataTable dt1 = ds.Tables[0];
                            if (dt1.Rows.Count == 0)
                            {
                                string strSQL = "Delete from ThuaDat Where ";
                                strSQL = strSQL + " SH_BD = " + ToSqlNumber(r["SH_BD"].ToString()) + " and Ma_Thua = " + ToSqlNumber(r["Ma_Thua"].ToString()) + " ";
                                strSQL = strSQL + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                                // The parcel is deleted before the owner check, so IsDelete_ChuSD
                                // no longer counts it and an owner whose only parcel this was is
                                // deleted too.
                                MyData.DoSQL(strSQL);
                                if (IsDelete_ChuSD(r["Ma_CSD"].ToString().Trim()) == false)
                                {
                                    string strSQL1 = "Delete from ChuSD Where  Ma_CSD = '" + r["Ma_CSD"].ToString().Trim().Replace("'", "''") + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                                    MyData.DoSQL(strSQL1);
                                }

                            }
                        }
                        // The bar advances once per checked parcel and wraps at 100.
                        if (prbar.Value < 100)
                            prbar.Value++;
                        else
                            prbar.Value = 0;

                        dt.Dispose();
                    }
                }
            
        }


        /// <summary>
        /// True when ThuaDat has at least one row with this sheet and parcel number in the current
        /// commune. Both numbers go through ToSqlNumber, so non-numeric input throws instead of
        /// returning false.
        /// </summary>
        private bool IsFound_ThuaDat(string ToBD, string TCT)
        {
            bool result = false;
            m_query_string = "select * From ThuaDat Where SH_BD = " + ToSqlNumber(ToBD) + " and Ma_thua = "
                + ToSqlNumber(TCT) + " ";
            m_query_string = m_query_string + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            MyData.ConnectDB( m_query_string );

            if (MyData.oDataSet.Tables.Count > 0)
            {
                DataTable dt1 = MyData.oDataSet.Tables[0];
                if (dt1.Rows.Count > 0)
                    result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns true while some parcel in the commune still references MaCSD; the caller deletes
        /// the owner only when this is false.
        /// </summary>
        private bool IsDelete_ChuSD(string MaCSD)
        {
            bool result = false;
            string strSQL = "select * From ThuaDat Where Ma_CSD = '" + MaCSD.Replace("'", "''") + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
            MyData.ConnectDB( strSQL );
            if (MyData.oDataSet.Tables.Count > 0)
            {
                DataTable dt1 = MyData.oDataSet.Tables[0];
                if (dt1.Rows.Count > 0)
                    result = true;
            }
            return result;
        }


        /// <summary>
        /// Joins ChuSD to ThuaDat on Ma_CSD and looks for an owner of this parcel whose trimmed
        /// Ho_CSD and Ten_CSD equal the trimmed arguments. Trimming matters because the name split
        /// leaves a leading space on the given name.
        /// </summary>
        private bool IsFound_ChuSD(string ToBD, string TCT, string ho_csd, string ten_csd)
        {
            bool result = false;
            string strSQL = "select * From ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and SH_BD = " + ToSqlNumber(ToBD) + " and Ma_thua = " + ToSqlNumber(TCT) + " ";
            strSQL = strSQL + " and trim(Ho_CSD) = '" + ho_csd.Trim().Replace("'", "''") + "' and trim(Ten_CSD) = '" + ten_csd.Trim().Replace("'", "''") + "'  ";
            strSQL = strSQL + " and b.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            MyData.ConnectDB( strSQL );

            if (MyData.oDataSet.Tables.Count > 0)
            {
                DataTable dt1 = MyData.oDataSet.Tables[0];
                if (dt1.Rows.Count > 0)
                    result = true;
            }
            return result;
        }

        /// <summary>
        /// Looks up Ma_LD for the use code in LoaiDat. It falls back to "55" when there is no row
        /// (Rows[0] throws and the catch keeps the default) or when the value is empty or null.
        /// </summary>
        private string Get_LoaiDatID_from_MaSD(string MaSD)
        {
            string result = "55";
            m_query_string = "select Ma_LD From LoaiDat Where MDSuDung = '" + MaSD.Trim().Replace("'", "''") + "'";
            MyData.ConnectDB( m_query_string );
            if (MyData.oDataSet.Tables.Count > 0)
            {
                DataTable dt1 = MyData.oDataSet.Tables[0];
                try
                {
                    if (dt1.Rows[0]["Ma_LD"].ToString() != "")
                        result = dt1.Rows[0]["Ma_LD"].ToString();
                }
                catch { }
            }
            return result;
        }

       

        
       

        /// <summary>
        /// Checks numbers that are placed unquoted into SQL. The trimmed text is returned unchanged
        /// if it parses as a floating-point number in the invariant culture; otherwise a
        /// FormatException is thrown. For example, " 12 " gives "12", while "12a", an empty string
        /// and null all throw.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            string s = (value ?? "").Trim();
            double d;
            if (!Double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                throw new FormatException("Giá trị số không hợp lệ: " + s);
            return s;
        }

        /// <summary>
        /// Returns one more than the largest numeric Ma_CSD in ChuSD across all communes, so a
        /// maximum of 41 gives 42. With no rows the maximum is null, TryParse fails and leaves lan
        /// at 0, so the first code is 1. A non-integer maximum also parses as 0.
        /// </summary>
        private long Get_MaCSD_Count()
        {
            long result = 0;
            m_query_string = "Select Max(Val(Ma_CSD)) As a from ChuSD ";
            MyData.ConnectDB( m_query_string );
            if (MyData.oDataSet.Tables.Count > 0)
            {
                DataTable dt1 = MyData.oDataSet.Tables[0];
                try
                {
                    long lan;
                    bool a = Int64.TryParse(dt1.Rows[0]["a"].ToString(), out lan);
                    lan = lan + 1;
                    result = lan;
                }
                catch { }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Clearing the static reference lets JustOnly build a fresh form after this one closes.
        /// </summary>
        private void frmCapNhatTuVietMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }
          

    }
}
