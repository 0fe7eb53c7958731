/*
 * Imports cadastral data from VietMap Access map files into the LIS database and then tidies the
 * result. The user picks one or more .mdb files. The transfer button opens each file with the Jet
 * OLE DB provider and takes a map sheet number from its file name. It then adds missing place
 * names and writes one CHUSD owner and one ThuaDat parcel for each VietMap ThuaDat row, numbering
 * both with a running ID that carries on from file to file. After all files, land-use codes are
 * normalised, and a separate button merges owners with matching identity so their parcels point at
 * one owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;



namespace LIS
{
    public class frmLayThongTinTuVietMap : Form
    {
        #region
        /// <summary>
        /// Connection wrapper for the LIS database; DoSQL runs statements, and ConnectDB fills its
        /// oDataSet, which the lookup helpers read right after each call.
        /// </summary>
        LIS.Components.ProcessData oProcessData = new LIS.Components.ProcessData();
        OleDbCommand oCommand = new OleDbCommand();
        A.A_Lib oNewLib = new A.A_Lib();
        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        string strLoaiDatHN;
        string strLoaiDatHCM;
        string strLoaiDatHN2013;
        string strLoaiDatPmis;
        /// <summary>
        /// Shared SQL buffer that the lookup helpers overwrite; Update_to_ThuaKhai and UpDateQuyChu
        /// build their statements in a local strSQL, so calling a helper mid-build does not clobber
        /// their text.
        /// </summary>
        string strSQL;
        string strFile;
        string strConnect;
        string StrTapBanDo;
        /// <summary>
        /// All paths chosen in the last accepted dialog; the transfer reads this array, not the
        /// list view, so every chosen file is processed.
        /// </summary>
        string[] Files;
        /// <summary>
        /// Connection to the VietMap file being processed; Update_to_ThuaKhai reads through it, so
        /// it must be opened for the current file before that call.
        /// </summary>
        OleDbConnection oOleConnect;
        /// <summary>
        /// Next Ma_CSD value to use; seeded by ThuaDat_NextID at each transfer and replaced by the
        /// value each Update_to_ThuaKhai call returns.
        /// </summary>
        long lngIDThuaKhai = 1;
        A.DBLisNew.sql oTinhToan = new A.DBLisNew.sql();

        private System.ComponentModel.IContainer components = null;
        private ProgressBar prbar;
        private Panel panel3;
        private Panel panel2;
        private Label lblTieuDe;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ListView lvwFile;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Panel panel6;
        private LIS.Components.MyXPButton btnOpenFileDlg;
        private GroupBox groupBox4;
        private TextBox txtLyDo;
        private Label label12;
        private Label label7;
        private CheckBox chkDN;
        private TextBox txtCoQuanCapCu;
        private TextBox txtCapTai;
        private TextBox txtHanSuDung;
        private TextBox txtNguonGoc;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private TextBox txtDienTichTho;
        private LIS.Components.MyXPButton btnChuyenThongTin;
        private Label label2;
        private Label label1;
        private TextBox txtGiayToKemTheo;
        private Label label116;
        private LIS.Components.MyXPButton btnQuyChu;
        private GroupBox groupBox3;
        private Label label9;
        private TextBox txtVan;
        private Label label8;

        #endregion

        #region "Mở, đóng Form "
        public static frmLayThongTinTuVietMap fForm = null;
        /// <summary>
        /// Returns the one live instance, creating it when none exists.
        /// </summary>
        public static frmLayThongTinTuVietMap JustOnly()
        {
            if (fForm == null)
                fForm = new frmLayThongTinTuVietMap();
            return fForm;
        }
        // khởi tạo hàm
        public frmLayThongTinTuVietMap()
        {
            InitializeComponent();
            // The bar runs from 0 to 100 in steps of 1; the import and merge loops wrap it back to
            // 0 rather than push it past Maximum.
            prbar.Minimum = 0;
            prbar.Maximum = 100;
            prbar.Step = 1;
            prbar.Visible = false;
            // Reads the title and settings from the LIS database, then closes the connection; the
            // transfer reopens it when it finds it closed.
            oProcessData.OpenConnect();
            strLoaiDatHN = oNewLib.LayLoaiDatHN(oProcessData.oConnect);
            strLoaiDatHCM = oNewLib.LayLoaiDatHCM(oProcessData.oConnect);
            strLoaiDatHN2013 = oNewLib.LayLoaiDatHN2013(oProcessData.oConnect);
            strLoaiDatPmis = oNewLib.LayLoaiDatPmis(oProcessData.oConnect);
            lblTieuDe.Text = oNewLib.LayTieuDe(oProcessData.oConnect);
            StrTapBanDo = oNewLib.LayTapBanDo(oProcessData.oConnect);
            oProcessData.oConnect.Close();
            // Lets the user pick several map files at once; each becomes one pass of the transfer
            // loop.
            openFileDialog1.Multiselect = true;
        }

        /// <summary>
        /// Disposes designer components when called from Dispose(), then lets Form release the
        /// window.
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
        /// Rebuilds the file list from a fresh dialog selection: each row shows a 1-based number
        /// and the file name, with the full path as an extra subitem.
        /// </summary>
        private void btnOpenFileDlg_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = "c:\\";
            openFileDialog1.Filter = "txt files (*.mdb)| *.mdb";
            // This second assignment replaces the c:\ value set just above.
            openFileDialog1.InitialDirectory = @Application.ExecutablePath;
            int STT = 0;
            lvwFile.Items.Clear();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.FileName != null)
                {
                    if (openFileDialog1.CheckFileExists)
                    {
                        // Files is replaced only when the dialog returns OK; a cancelled dialog
                        // clears the list view but leaves the earlier selection in Files.
                        Files = openFileDialog1.FileNames;
                        foreach (string file in Files)
                        {
                            ListViewItem lv = new ListViewItem();
                            lv.Text = (STT + 1).ToString();
                            // Keeps the text after the last '\' or '/'; with no separator
                            // LastIndex is -1 and the whole path is kept.
                            int LastIndex = file.LastIndexOfAny(new[] { '\\', '/' });
                            lv.SubItems.Add(file.Substring(LastIndex + 1));
                            lv.SubItems.Add(file);
                            lv.Checked = true;
                            lvwFile.Items.Add(lv);
                            STT++;
                        }

                    }
                }
            }
        }
        #endregion
        #region "Program"
        /// <summary>
        /// Runs the full import: seeds the ID from the largest numeric Ma_CSD, imports every chosen
        /// file in turn, then normalises land-use codes once for all of them.
        /// </summary>
        private void btnChuyenThongTin_Click(object sender, EventArgs e)
        {


            // The seed comes from ChuSD because each imported parcel gets its own owner whose
            // Ma_CSD is this same running value.
            lngIDThuaKhai = ThuaDat_NextID();

            prbar.Visible = true;

            if (Files != null && Files.Length > 0)
            {

                int len = 0;
                int strMaXa1 = 1;
                // Opened here and left open for the many DoSQL calls of the import.
                if (oProcessData.oConnect.State == ConnectionState.Closed)
                    oProcessData.oConnect.Open();
                #region
                foreach (string filename in Files)
                {
                    string StrBanDo = "";
                    strConnect = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source = " + filename + " ;Persist Security Info=False";
                    // A file that Jet cannot open is reported and skipped; the remaining files are
                    // still processed.
                    try {
                        oOleConnect = new OleDbConnection(strConnect);
                        oOleConnect.Open();
                    }
                    catch
                    {
                        MessageBox.Show("Không kết nối được với VietMap, vui lòng chọn lại file !", LIS.Components.GlobalDefining.messCaption);
                        continue;
                    }
                    strFile = filename;
                    // Derives the sheet number by dropping the folder, the extension and the first
                    // two characters. Example: C:\maps\DC12.mdb gives DC12.mdb (length 8) and .mdb
                    // (length 4), so 8 - 4 - 2 = 2 characters are taken from index 2, giving 12.
                    // The name before the extension needs at least two characters, or Substring
                    // throws.
                    len = strFile.LastIndexOfAny(new[] { '\\', '/' });
                    strFile = strFile.Substring(len + 1);
                    strMaXa1 = strFile.Length;
                    len = strFile.LastIndexOf(".");
                    string s = strFile.Substring(len);
                    strMaXa1 = strMaXa1 - s.Length - 2;
                    StrBanDo = strFile.Substring(2, strMaXa1);
                    // The returned ID becomes the starting ID for the next file, so IDs keep
                    // rising across files.
                    lngIDThuaKhai = Update_to_ThuaKhai(StrBanDo, lngIDThuaKhai);

                    len = 0;
                    // Resets the bar so each file's progress starts from zero.
                    prbar.Value = 0;
                }

                // Runs after all files so its updates also cover the rows just imported.
                Update_MDSD_195();  // 21/8/2015
                DialogResult dig = MessageBox.Show("Da lay xong thong tin các To ban do !\nVui long kiem tra lai truoc chuyen du lieu vao phan mem.", LIS.Components.GlobalDefining.messCaption);
                #endregion
            }
            else {
                MessageBox.Show("Vui lòng chọn file Access Bản đồ VietMap để lấy thông tin  !", LIS.Components.GlobalDefining.messCaption);
            }
            prbar.Visible = false;
        }

        /// <summary>
        /// Imports one VietMap file. It first adds each distinct XuDong place name, plus 'Xâm
        /// canh', and a placeholder owner. It then inserts one owner and one parcel for each
        /// ThuaDat row, sharing an ID that rises by one per row. The StrTapBanDo parameter holds
        /// the sheet number and hides the field of the same name. Returns the last ID used plus
        /// two: starting at 500 with 3 rows it uses 500 to 502 and returns 504.
        /// </summary>
        private long Update_to_ThuaKhai(string StrTapBanDo, long lngIDThuaKhai)   // 21/5/2015
        {
            int dem = 0;
            long IDThuaKhai = lngIDThuaKhai;
            string strSQL;
            #region
            // First pass: place names. dem numbers the names in the order the query returns them,
            // and that number becomes DD_ID.
            strSQL = " SELECT distinct  XuDong from thuadat ";
            OleDbCommand oCom = new OleDbCommand(strSQL, oOleConnect);
            OleDbDataAdapter oOleDataAdapter = new OleDbDataAdapter(oCom);
            DataSet ods = new DataSet();
            int n = oOleDataAdapter.Fill(ods); // Fill dữ liệu vào DataSet
            string TenDiaDanh;
            if (ods.Tables.Count > 0)
            {
                DataTable odt = ods.Tables[0];
                foreach (DataRow r in odt.Rows)
                {
                    dem++;
                    // Skips the value 10, which is kept for 'Xâm canh': the ninth row gets 9 and
                    // the tenth gets 11. Rows with an empty name still advance dem.
                    if (dem == 10) dem++;
                    TenDiaDanh = r["XuDong"].ToString().Trim();

                    if (TenDiaDanh != "")
                    {
                        // Each name is written to both Dia_Danh and DiaDanh, and each insert has
                        // its own existence check for this commune, so a name already present in
                        // one table is only added to the other.
                        if (!TrungDiaDanhNew(TenDiaDanh))
                        {
                            strSQL = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + LIS.Components.GlobalDefining.strMaXa + "', ";
                            // 'Xâm canh' always gets DD_ID '10', whatever its position in the
                            // list.
                            if (TenDiaDanh == "Xâm canh")
                            {
                                strSQL += " 'Xâm canh', '10')";
                            }
                            else
                            {
                                strSQL += " '" + TenDiaDanh.Replace("'", "''") + "', '" + dem + "')";
                            }
                            oProcessData.DoSQL(strSQL);
                        }
                        if (!TrungDiaDanh(TenDiaDanh))
                        {
                            strSQL = "Insert into DiaDanh(Ma_Xa, TEN_DD, DD_ID) values('" + LIS.Components.GlobalDefining.strMaXa + "', ";
                            if (TenDiaDanh == "Xâm canh")
                            {
                                strSQL += " 'Xâm canh', '10')";
                            }
                            else
                            {
                                strSQL += " '" + TenDiaDanh.Replace("'", "''") + "', '" + dem + "')";
                            }
                            oProcessData.DoSQL(strSQL);
                        }

                        //'-------------------------vòng lặp tạo Prbar
                        if (prbar.Value < 100)
                        {
                            // One step per non-empty name, wrapping to 0 at 100 so Value never
                            // passes Maximum.
                            prbar.Value++;
                        }
                        else
                        {
                            prbar.Value = 0;
                        }
                        // '-------------------------vòng lặp tạo Prbar
                    }
                }
                odt.Dispose();
            }
            // Makes sure 'Xâm canh' exists in both tables even when no parcel in the file uses it.
            if (!TrungDiaDanhNew("Xâm canh"))
            {
                strSQL = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + LIS.Components.GlobalDefining.strMaXa + "', ";
                strSQL += " 'Xâm canh', '10')";
                oProcessData.DoSQL(strSQL);
            }
            if (!TrungDiaDanh("Xâm canh"))
            {
                strSQL = "Insert into DiaDanh(Ma_Xa, TEN_DD, DD_ID) values('" + LIS.Components.GlobalDefining.strMaXa + "', ";
                strSQL += " 'Xâm canh', '10')";
                oProcessData.DoSQL(strSQL);
            }
            // Thêm chủ Thùng rác vào bảng ChuSD
            string Ho_CSD = "";
            string TenCSD = "";
            string ChuCu = "";


            // Placeholder owner with Ma_CSD '-1'; the owner clean-up in UpDateQuyChu excludes this
            // ID from deletion.
            strSQL = "Insert into CHUSD(Ma_Xa, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + LIS.Components.GlobalDefining.strMaXa + "', '..Thùng rác','..','-1','1') ";

            oProcessData.DoSQL(strSQL);

            #endregion

            // Second pass: one owner and one parcel per VietMap row. Sorting by owner name and
            // address puts same-owner rows together, but each row still gets a new owner;
            // UpDateQuyChu merges them later.
            strSQL = " Select *  ";
            strSQL += "  from ThuaDat ";
            strSQL += " order by TenChu, DiaChi  ";
            oCom = new OleDbCommand(strSQL, oOleConnect);
            oOleDataAdapter = new OleDbDataAdapter(oCom);
            ods = new DataSet();
            n = oOleDataAdapter.Fill(ods);
            int nTD;

            nTD = 0;
            if (ods.Tables.Count > 0)
            {
                DataTable odt = ods.Tables[0];
                foreach (DataRow r in odt.Rows)
                {
                    // Splits TenChu at its last space: 'Nguyễn Văn An' gives Ho_CSD 'Nguyễn Văn'
                    // and TenCSD ' An', because Substring keeps the space, and later comparisons
                    // trim it. A single word becomes the surname with '.' as the given name, and
                    // an empty name gives '.' for both.
                    ChuCu = r["TenChu"].ToString().Trim();
                    if (ChuCu != string.Empty)
                    {
                        nTD = ChuCu.LastIndexOf(' ');
                        if (nTD > 0)
                        {
                            TenCSD = ChuCu.Substring(nTD);
                            Ho_CSD = ChuCu.Substring(0, nTD);
                        }
                        else
                        {
                            TenCSD = ".";
                            Ho_CSD = ChuCu;
                        }
                    }
                    else
                    {
                        Ho_CSD = ".";
                        TenCSD = ".";
                    }
                    strSQL = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, HO_CSD, TEN_CSD, Dia_danho, DIA_CHI,  Ma_CSD, CAP_TAI,  ";
                    strSQL += " GIOI_TINH,  ";
                    strSQL += " VoChong,";
                    strSQL += " LoaiGiayTo1, LoaiGiayTo2, MSDanToc1, MSDanToc2,  ";
                    strSQL += " QuocTich, QuocTichVC, CHUHO, DN )";
                    strSQL += " Values ('" + LIS.Components.GlobalDefining.strMaXa + "',";
                    string LoaiDat2 = r["LRD"].ToString().Trim();
                    int strMaDTSD = 1;
                    // Owner type follows a fixed order of tests. A name containing 'ubnd' (any
                    // case) is settled by land code alone, giving 10 or 3. Otherwise 'công ty'
                    // beats any land code, then the code lists give 4, 2, 3 or 9, and anything
                    // else gives 1. Examples: 'UBND' on DGT gives 10 and on ONT gives 3, while
                    // 'Công ty X' on DGD gives 2.
                    if (ChuCu.ToLower().Contains("ubnd"))
                    {
                        if (LoaiDat2 == "DGT" || LoaiDat2 == "DTL" || LoaiDat2 == "BCS" || LoaiDat2 == "DCS" || LoaiDat2 == "NCS" || LoaiDat2 == "SON" || LoaiDat2 == "MNC")
                        {
                            strMaDTSD = 10;//Đất công; 
                        }
                        else
                        {
                            strMaDTSD = 3;
                        }  // Chủ sử dụng Nhà nước
                    }
                    else
                    {
                        if (ChuCu.ToLower().Contains("công ty")) // Tổ chức
                        {
                            strMaDTSD = 2;   // Chủ sử dụng Tổ chức
                        }

                        else if (LoaiDat2 == "DGD" || LoaiDat2 == "DYT" || LoaiDat2 == "DVH" || LoaiDat2 == "DXH" || LoaiDat2 == "DTT" || LoaiDat2 == "DKH")
                        {
                            strMaDTSD = 4;
                        }
                        else if (LoaiDat2 == "SKK" || LoaiDat2 == "SKC" || LoaiDat2 == "TMD" || LoaiDat2 == "SKS" || LoaiDat2 == "SKX" || LoaiDat2 == "SKN" || LoaiDat2 == "DBV")
                        {
                            strMaDTSD = 2;   // Sử dụng đất kiểm kê thì phải ưu tiên cho Tổ chức
                        }
                        else if (LoaiDat2 == "DRA" || LoaiDat2 == "DCK" || LoaiDat2 == "DDT" || LoaiDat2 == "DKV" || LoaiDat2 == "DCH" || LoaiDat2 == "NTD")
                        {
                            strMaDTSD = 3;
                        }
                        else if (LoaiDat2 == "TON" || LoaiDat2 == "TIN" || LoaiDat2 == "ONT+TON" || LoaiDat2 == "ONT+TIN")
                        {
                            strMaDTSD = 9; // tôn giáo
                        }
                        else if (LoaiDat2 == "DSH")
                        {
                            strMaDTSD = 9;

                        }
                        else
                        {
                            strMaDTSD = 1;
                        }
                    }
                    // The values that follow match the column list above one to one; adding a
                    // column means adding its value at the same position.
                    strSQL += " '" + strMaDTSD + "' ,";
                    strSQL += " '" + Ho_CSD.Replace("'", "''") + "',";
                    strSQL += " '" + TenCSD.Replace("'", "''") + "',";
                    // An address fills both Dia_danho and DIA_CHI; without one, Dia_danho gets '.'
                    // and DIA_CHI gets null.
                    if (r["DiaChi"].ToString().Trim() != "")
                    {
                        strSQL += " '" + r["DiaChi"].ToString().Trim().Replace("'", "''") + "',";
                        strSQL += " '" + r["DiaChi"].ToString().Trim().Replace("'", "''") + "',";

                    }
                    else
                    {
                        strSQL += " '.', null,  ";
                    }
                    // Ma_CSD is the running ID, the same value written into the parcel's Ma_CSD
                    // below, and that value links the two rows.
                    strSQL += " '" + IDThuaKhai + "'," ;
                    // Cấp tại
                    if (txtCapTai.Text.Trim() != "")
                    {
                        strSQL += " '" + txtCapTai.Text.Trim().Replace("'", "''") + "', ";
                    }
                    else {
                        strSQL += "   null,  ";
                    }

                    // Giới tính
                    if (ChuCu.ToLower().Contains("thị"))
                    {
                        strSQL += " False ,";
                    }
                    else
                    {
                        strSQL += " True ,";
                    }
                    // VoChong
                    strSQL += " True ,";

                    // LoaiGiayTo1
                    strSQL += " 'CMND',";
                    // LoaiGiayTo2
                    strSQL += " 'CMND',";
                    // MSDanToc1
                    strSQL += " 1 ,";
                    // MSDanToc2
                    strSQL += " 1 ,";
                    // QuocTich, QuocTichVC
                    strSQL += " 'Việt Nam', 'Việt Nam', ";
                    // Chu ho
                    strSQL += "  True ,";
                    // DN
                    strSQL += chkDN.Checked.ToString() + " )";
                    bool kk = oProcessData.DoSQL(strSQL);


                    strSQL = "Insert into ThuaDat(SH_BD, Ma_Thua, Ma_CSD, Ma_Xa,   Dia_Danh,  Dien_Tich, DienTichTho, ";
                    strSQL += " ma_LD, Ma_MDSD,  HanSuDung,  GiayToKemTheo, LyDo, NguonGocTat, NguonGoc, NguonGocDatO,   ";
                    strSQL += " MSLoaiGCN, HinhThucSoHuu, SuDungChung, MucDichChinh, DaDangKy, LoaiDon, DuDieuKienCapGiay) ";
                    // SH_BD is the sheet number from the file name, and Ma_Thua is the VietMap TCT
                    // value.
                    strSQL += " Values( '" + StrTapBanDo.Replace("'", "''") + "','";
                    strSQL += r["TCT"].ToString().Replace("'", "''") + "'";
                    strSQL += " ,'" + IDThuaKhai + "','" + LIS.Components.GlobalDefining.strMaXa + "'";

                    if (r["XuDong"].ToString().Trim() != "")
                    {
                        strSQL += " ,'" + r["XuDong"].ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ",'.' ";
                    }
                    if (r["DienTich"].ToString() != "")
                    {
                        strSQL += " ,'" + r["DienTich"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ",0 ";
                    }


                    // Residential area: a non-empty, non-'0' dtThocu is copied as is. Otherwise a
                    // compound LRD longer than three characters, such as ONT+CLN, takes the area
                    // typed in txtDienTichTho, or null when that box is blank. A simple code gets
                    // 0.
                    if (r["dtThocu"].ToString() != "" && r["dtThocu"].ToString() != "0")
                    {
                        strSQL += " ,'" + r["dtThocu"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        
                        if (r["LRD"].ToString().Trim().Length > 3)
                        {
                            
                            if (txtDienTichTho.Text.Trim() != "")
                            {
                                strSQL += " ,'" + txtDienTichTho.Text.Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                strSQL += ",null ";
                            }
                        }
                        else
                        {
                            strSQL += ", 0 ";
                        }
                        
                    }
                    if (r["LRD"].ToString().Trim() != "")
                    {
                        // ma_LD is looked up in LoaiDat from the trimmed code, giving '55' when no
                        // match is found. Ma_MDSD stores the raw LRD, and only ONT and ODT get
                        // HanSuDung 'Lâu dài'. An empty LRD is stored as ma_LD '55' with Ma_MDSD
                        // 'BCS'.
                        strSQL += " ,'" + Lay_LoaiDat(r["LRD"].ToString()).Replace("'", "''") + "' ,'" + r["LRD"].ToString().Replace("'", "''") + "'";
                        if (r["LRD"].ToString().Trim() == "ONT" || r["LRD"].ToString().Trim() == "ODT")
                        {
                            strSQL += ", 'Lâu dài' ";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                    }
                    else
                    {
                        strSQL += ", '55', 'BCS', null ";
                    }

                    if (txtGiayToKemTheo.Text.Trim() != "")
                    {
                        strSQL += " ,'" + txtGiayToKemTheo.Text.Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ",null ";
                    }
                    if (txtLyDo.Text.Trim() != "")
                    {
                        strSQL += " ,'" + txtLyDo.Text.Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ",null ";
                    }
                    // When txtNguonGoc is filled, ONT and ODT parcels always get CNQ-CTT and its
                    // wording, and other parcels get the typed abbreviation plus its description
                    // from Lay_NguonGoc. When it is blank, every parcel gets CNQ-KTT.
                    if (txtNguonGoc.Text.Trim() != "")
                    {
                        if (r["LRD"].ToString().Trim() == "ONT" || r["LRD"].ToString().Trim() == "ODT")
                        {
                            strSQL += " ,'CNQ-CTT'";
                            strSQL += " ,'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'";
                        }
                        else
                        {
                            strSQL += " ,'" + txtNguonGoc.Text.Trim().Replace("'", "''") + "'";
                            strSQL += " ,'" + Lay_NguonGoc(txtNguonGoc.Text.Trim()).Replace("'", "''") + "'";
                        }
                    }
                    else {
                        strSQL += ", 'CNQ-KTT', 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' ";
                    }

                    // NguonGocDatO is CNQ-CTT when dtThocu is non-empty or LRD is compound. Here a
                    // dtThocu of '0' still counts as present.
                    if (r["dtThocu"].ToString()  != "" || r["LRD"].ToString().Trim().Length > 3)
                    {
                        strSQL += " ,'CNQ-CTT'";
                    }
                    else
                    {
                        strSQL += ", null ";
                    }
                    strSQL += ",   11 , 5, '0', '1' ";// MSLoaiGCN, HinhThucSoHuu, SuDungChung, MucDichChinh
                    // LoaiDon starts at 0 for every parcel; Update_MDSD_195 later sets it to 1
                    // where DienTichCu is non-zero.
                    strSQL += ", True ";  // DaDangKy
                    strSQL += ", 0 ";  // LoaiDon
                    strSQL += ", True )";  // DuDieuKienCapGiay


                    string up = strSQL;
                    bool kq = oProcessData.DoSQL(strSQL);

                    //'-------------------------vòng lặp tạo Prbar
                    if (prbar.Value < 100)
                    {
                        // The bar advances twice per parcel, so it wraps after about 50 parcels.
                        prbar.Value++;
                    }
                    else
                    {
                        prbar.Value = 0;
                    }
                    //'--------------------------vòng lặp tạo Prbar
                    IDThuaKhai++;

                    //'-------------------------vòng lặp tạo Prbar
                    if (prbar.Value < 100)
                    {
                        prbar.Value++;
                    }
                    else
                    {
                        prbar.Value = 0;
                    }
                    //'-------------------------vòng lặp tạo Prbar
                    odt.Dispose();
                }
            }
            // Adds one more after the loop, which leaves one unused ID between files; a file with
            // no rows still returns its start plus one.
            IDThuaKhai++;
            return IDThuaKhai;

        }
        /// <summary>
        /// Merges duplicate owners. It loads CHUSD owners, filtered to type '1' whose trimmed given
        /// name starts with the txtVan prefix unless that box is empty. For each one, it finds
        /// every owner in the commune that has parcels and the same trimmed name, surname, DN,
        /// Dia_danhO and MA_DTSD, then points those parcels at this owner.
        /// </summary>
        private void UpDateQuyChu()
        {
            string strSQL;
            int dem = 0;

            strSQL = " SELECT MA_CSD,MA_DTSD, TEN_CSD,HO_CSD,SO_CMND, ChuHo, NAM_SINH, DN, Dia_danhO   From CHUSD  ";

            string strTenDiaDanh = txtVan.Text.Trim();
            if (strTenDiaDanh != "")
            {
                // The prefix is tried as typed, upper-cased and lower-cased; Trim strips the
                // leading space that the import leaves on given names.
                strSQL = strSQL + " Where (Trim(Ten_CSD) Like '" + strTenDiaDanh.Replace("'", "''") + "%' or Trim(Ten_CSD) Like '" + strTenDiaDanh.ToUpper().Replace("'", "''") + "%' or Trim(Ten_CSD) Like '" + strTenDiaDanh.ToLower().Replace("'", "''") + "%' )  and Ma_DTSD = '1' ";
            }
            strSQL += " ORDER BY TEN_CSD, HO_CSD, Dia_danhO, MA_CSD ;";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable odtChuSD = oProcessData.oDataSet.Tables[0];
                int n = odtChuSD.Rows.Count;
                // The rows are copied into arrays because each ConnectDB call in the loop below
                // refills oProcessData.oDataSet.
                string[] MA_CSD = new string[n];
                string[] SO_CMND = new string[n];
                string[] ten_csd = new string[n];
                string[] ho_csd = new string[n];
                string[] ChuHo = new string[n];
                string[] Nam_sinh = new string[n];
                string[] Dia_danhO = new string[n];
                int[] DN = new int[n];
                string[] MaDTSD = new string[n];
                int i = 0;
                while (i < n)
                {
                    DataRow r = odtChuSD.Rows[i];
                    MA_CSD[i] = r["MA_CSD"].ToString().Trim();
                    ten_csd[i] = r["TEN_CSD"].ToString().Trim();
                    ho_csd[i] = r["HO_CSD"].ToString().Trim();
                    ChuHo[i] = r["ChuHo"].ToString().Trim();
                    Nam_sinh[i] = r["Nam_Sinh"].ToString().Trim(); ;
                    Dia_danhO[i] = r["Dia_danhO"].ToString().Trim();
                    MaDTSD[i] = r["MA_DTSD"].ToString().Trim();
                    if (r["SO_CMND"].ToString() != "")
                    {
                        SO_CMND[i] = r["SO_CMND"].ToString().Trim();
                    }
                    else
                    {
                        SO_CMND[i] = "0";
                    }
                    // DN is held as 0 or 1 and compared below with ABS(DN), since Jet stores True
                    // as -1.
                    if (!Convert.ToBoolean(r["DN"].ToString()))
                    {
                        DN[i] = 0;
                    }
                    else
                    {
                        DN[i] = 1;
                    }

                    i++;
                }
                odtChuSD.Dispose();

                oProcessData.oDataSet.Dispose();
                i = 0;
                // Every owner of a group runs this in turn, so the parcels end on the group's last
                // owner in list order. Example: owners 5 and 9 match, listed in that order. At 5,
                // the parcels of 5 and 9 move to 5; at 9, the join finds owner 5 with all of them
                // and moves them to 9. Owners without parcels are never found by the join.
                for (; i < n; i++)
                {
                    strSQL = "SELECT a.MA_CSD From CHUSD a, THUADAT b ";
                    strSQL = strSQL + " Where  a.Ma_CSD = b.MA_CSD  and  Trim(Ten_CSD) = '" + ten_csd[i].Replace("'", "''") + "'";
                    strSQL = strSQL + "   and ABS(DN) =  " + DN[i];
                    strSQL = strSQL + "   and a.Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'   ";
                    strSQL = strSQL + " and Trim(HO_CSD) = '" + ho_csd[i].Replace("'", "''") + "'";
                    strSQL = strSQL + " and Trim(Dia_danhO) = '" + Dia_danhO[i].Replace("'", "''") + "'";
                    strSQL = strSQL + " and Trim(MA_DTSD) = '" + MaDTSD[i].Replace("'", "''") + "'";
                    strSQL += " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, a.MA_CSD ";
                    oProcessData.ConnectDB(strSQL);
                    if (oProcessData.oDataSet.Tables.Count > 0)
                    {
                        DataTable odtThuaDat = oProcessData.oDataSet.Tables[0];
                        int j = 0;
                        while (j < odtThuaDat.Rows.Count)
                        {
                            DataRow r = odtThuaDat.Rows[j];

                            strSQL = " Update THUADAT Set ";
                            strSQL = strSQL + " MA_CSD = '" + MA_CSD[i].Replace("'", "''") + "'";
                            strSQL = strSQL + "   Where MA_CSD = '" + r["MA_CSD"].ToString().Replace("'", "''") + "' and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                            bool a = oProcessData.DoSQL(strSQL);
                            j++;
                            dem++;
                            // Wraps the bar after about 100 updates so PerformStep stays within
                            // Maximum.
                            if (dem > 100)
                            {
                                dem = 0;
                                prbar.Value = 0;
                            }
                            prbar.PerformStep();
                        }

                    }
                }

            }
            // The clean-up runs only for an unfiltered merge, after every owner was considered.
            if (strTenDiaDanh == "")
            {
                // Removes every owner of the commune no longer referenced by a parcel, except the
                // '-1' placeholder.
                strSQL = "Delete from CHUSD Where  Ma_CSD <> '-1' and  MA_CSD not in ";
                strSQL += " ( Select Distinct MA_CSD From  THUADAT Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
                strSQL += "   Group by MA_CSD) and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                oProcessData.DoSQL(strSQL);
            }

            oProcessData.CloseDB();
            prbar.Value = 0;
        }

        /// <summary>
        /// Normalises land-use codes in ThuaDat. None of these statements filters on Ma_Xa, so they
        /// touch every ThuaDat row. Order matters: MDSDKiemKe is copied from Ma_MDSD right after
        /// LNC, LNK and LNQ become CLN. Later Ma_MDSD rewrites, such as ONT+LNK or LNC+ONT becoming
        /// ONT+CLN, therefore leave MDSDKiemKe holding the earlier code.
        /// </summary>
        private void Update_MDSD_195()
        {
            strSQL = "Update ThuaDat set Ma_MDSD = 'CLN' Where Ma_MDSD = 'LNC' or Ma_MDSD = 'LNK' or Ma_MDSD = 'LNQ' ";
            oProcessData.DoSQL(strSQL);

            // Mục dích sử dụng đất kiểm kê
            strSQL = "Update ThuaDat set MDSDKiemKe = Ma_MDSD ";
            oProcessData.DoSQL(strSQL);

            strSQL = "Update ThuaDat set MDSDKiemKe = 'HNK' Where Ma_MDSD = 'BHK' or Ma_MDSD = 'NHK'";
            oProcessData.DoSQL(strSQL);

            strSQL = "Update ThuaDat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'ONT+LNK' or Ma_MDSD = 'ONT+LNC' or Ma_MDSD = 'ONT+LNQ'  ";
            oProcessData.DoSQL(strSQL);

            strSQL = "Update ThuaDat set MDSDKiemKe = 'ONT+HNK' Where Ma_MDSD = 'ONT+BHK' or Ma_MDSD = 'ONT+NHK' ";
            oProcessData.DoSQL(strSQL);

            strSQL = "Update ThuaDat set TrangMucKe = null ";
            oProcessData.DoSQL(strSQL);

            // Marks parcels that have a non-zero old area with LoaiDon 1, replacing the 0 written
            // at import.
            strSQL = "Update ThuaDat set LoaiDon = 1 Where  DienTichCu is not null and DienTichCu <> 0 ";
            oProcessData.DoSQL(strSQL);

            strSQL = "update Thuadat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'LNC+ONT' or Ma_MDSD = 'LNK+ONT' or Ma_MDSD = 'LNQ+ONT'";
            oProcessData.DoSQL(strSQL);

            strSQL = "update Thuadat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'CLN+ONT' ";
            oProcessData.DoSQL(strSQL);

            strSQL = "update Thuadat set Ma_MDSD = 'ONT+BHK' Where Ma_MDSD = 'BHK+ONT' or Ma_MDSD = 'NHK+ONT'";
            oProcessData.DoSQL(strSQL);

            strSQL = "update Thuadat set Ma_MDSD = 'NTS' Where Ma_MDSD = 'TSN' ";
            oProcessData.DoSQL(strSQL);
        }

        /// <summary>
        /// Looks up the full origin wording for an abbreviation in NguonGoc. With no matching row,
        /// Rows[0] throws and the error is caught; with no match or an empty value, the CNQ-KTT
        /// wording is returned.
        /// </summary>
        private string Lay_NguonGoc(string txtTXT)
        {
            string Nguon = "Công nhận QSDĐ như giao đất không thu tiền sử dụng đất";
            strSQL = "select NguonGoc From NguonGoc Where NguonGocTat = '" + txtTXT.Trim().Replace("'", "''") + "'";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable odt = oProcessData.oDataSet.Tables[0];
                try
                {
                    if (odt.Rows[0]["NguonGoc"].ToString() != "")
                    {
                        Nguon = odt.Rows[0]["NguonGoc"].ToString();
                    }
                }
                catch
                {
                }
            }
            return Nguon;
        }
        /// <summary>
        /// True when the trimmed name already exists in DiaDanh for the current commune;
        /// TrungDiaDanhNew makes the same check against Dia_Danh, and each guards the insert into
        /// its own table.
        /// </summary>
        private bool TrungDiaDanh(string DiaDanh)
        {
            bool v = false;
            strSQL = "select * From DiaDanh Where Ten_DD = '" + DiaDanh.Trim().Replace("'", "''") + "'";

            strSQL = strSQL + " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable odt = oProcessData.oDataSet.Tables[0];
                if (odt.Rows.Count > 0) v = true;
            }
            return v;
        }

        private bool TrungDiaDanhNew(string DiaDanh)
        {
            bool v = false;
            strSQL = "select * From Dia_Danh Where Ten_DD = '" + DiaDanh.Trim().Replace("'", "''") + "'";

            strSQL = strSQL + " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable odt = oProcessData.oDataSet.Tables[0];
                if (odt.Rows.Count > 0) v = true;
            }
            return v;
        }

        /// <summary>
        /// Maps a land-use code to Ma_LD through LoaiDat.MDSuDung; no row or an empty value gives
        /// '55', the same code used for parcels without LRD.
        /// </summary>
        private string Lay_LoaiDat(string txtTXT)
        {
            string Lai = "55";
            strSQL = "select Ma_LD From LoaiDat Where MDSuDung = '" + txtTXT.Trim().Replace("'", "''") + "'";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable odt = oProcessData.oDataSet.Tables[0];
                try
                {
                    if (odt.Rows[0]["Ma_LD"].ToString() != "") Lai = odt.Rows[0]["Ma_LD"].ToString();
                }
                catch
                {
                }
            }
            return Lai;
        }
        /// <summary>
        /// Without this reset JustOnly would hand back the closed, disposed form.
        /// </summary>
        private void frmLayThongTinTuVietMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        /// <summary>
        /// Returns the next owner ID: the largest Val(Ma_CSD) in ChuSD plus one. Example: a maximum
        /// of 250 gives 251. An empty table yields a null maximum that fails TryParse, so secs
        /// stays 0 and the result is 1.
        /// </summary>
        private long ThuaDat_NextID()
        {
            long nextID = 0;
            strSQL = "Select Max(Val(Ma_CSD)) As a from ChuSD ";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable odt = oProcessData.oDataSet.Tables[0];
                try
                {
                    long secs = 0;
                    bool isNumber = Int64.TryParse(odt.Rows[0]["a"].ToString(), out secs);
                    secs++;
                    nextID = secs;
                }
                catch
                {
                }
            }
            return nextID;
        }

        /// <summary>
        /// Runs the merge on the UI thread and reports completion; the bar is left visible
        /// afterwards.
        /// </summary>
        private void btnQuyChu_Click(object sender, EventArgs e)
        {
            prbar.Visible = true;
            UpDateQuyChu();
            MessageBox.Show("Đã quy chủ các chủ sử dụng cùng tên, cùng địa chỉ !", LIS.Components.GlobalDefining.messCaption);
        }
        #endregion

        #region "Thiết kế Form"
        /// <summary>
        /// Designer layout. Several defaults set here feed the import and merge: txtVan 'X' is the
        /// merge prefix, txtDienTichTho '300' is the residential area for compound parcels, and
        /// txtNguonGoc is 'CNQ-KTT'. chkDN is disabled and unchecked, so DN is written as False.
        /// </summary>
        private void InitializeComponent()
        {
            this.prbar = new ProgressBar();
            this.panel3 = new Panel();
            this.panel2 = new Panel();
            this.lblTieuDe = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.label9 = new Label();
            this.txtVan = new TextBox();
            this.label8 = new Label();
            this.btnQuyChu = new LIS.Components.MyXPButton();
            this.groupBox4 = new GroupBox();
            this.txtLyDo = new TextBox();
            this.label12 = new Label();
            this.label7 = new Label();
            this.chkDN = new CheckBox();
            this.txtCoQuanCapCu = new TextBox();
            this.txtCapTai = new TextBox();
            this.txtHanSuDung = new TextBox();
            this.txtNguonGoc = new TextBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.txtDienTichTho = new TextBox();
            this.btnChuyenThongTin = new LIS.Components.MyXPButton();
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtGiayToKemTheo = new TextBox();
            this.label116 = new Label();
            this.btnOpenFileDlg = new LIS.Components.MyXPButton();
            this.groupBox2 = new GroupBox();
            this.lvwFile = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.panel6 = new Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // prbar
            // 
            this.prbar.Location = new Point(0, 468);
            this.prbar.Name = "prbar";
            this.prbar.Size = new Size(642, 7);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 612;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.SteelBlue;
            this.panel3.Location = new Point(0, 474);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(648, 8);
            this.panel3.TabIndex = 611;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.SteelBlue;
            this.panel2.Location = new Point(3, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(642, 8);
            this.panel2.TabIndex = 607;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = Color.SteelBlue;
            this.lblTieuDe.Location = new Point(3, 0);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new Size(645, 38);
            this.lblTieuDe.TabIndex = 606;
            this.lblTieuDe.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.btnOpenFileDlg);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new Point(6, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(639, 413);
            this.groupBox1.TabIndex = 616;
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txtVan);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.btnQuyChu);
            this.groupBox3.Location = new Point(184, 365);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(446, 45);
            this.groupBox3.TabIndex = 618;
            this.groupBox3.TabStop = false;
            // 
            // label9
            // 
            this.label9.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = SystemColors.ControlText;
            this.label9.Location = new Point(260, 18);
            this.label9.Name = "label9";
            this.label9.Size = new Size(173, 22);
            this.label9.TabIndex = 525;
            this.label9.Text = "(không nhập là tất cả các vần)";
            // 
            // txtVan
            // 
            this.txtVan.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVan.ForeColor = Color.Black;
            this.txtVan.Location = new Point(203, 16);
            this.txtVan.Name = "txtVan";
            this.txtVan.Size = new Size(50, 22);
            this.txtVan.TabIndex = 524;
            this.txtVan.Text = "X";
            this.txtVan.TextAlign = HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = SystemColors.ControlText;
            this.label8.Location = new Point(143, 18);
            this.label8.Name = "label8";
            this.label8.Size = new Size(63, 22);
            this.label8.TabIndex = 523;
            this.label8.Text = "Theo vần";
            // 
            // btnQuyChu
            // 
            this.btnQuyChu.AdjustImageLocation = new Point(0, 0);
            this.btnQuyChu.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnQuyChu.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnQuyChu.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnQuyChu.ForeColor = Color.SteelBlue;
            this.btnQuyChu.Location = new Point(72, 13);
            this.btnQuyChu.Name = "btnQuyChu";
            this.btnQuyChu.Size = new Size(65, 26);
            this.btnQuyChu.TabIndex = 522;
            this.btnQuyChu.Text = "Quy chủ";
            this.btnQuyChu.UseVisualStyleBackColor = true;
            this.btnQuyChu.Click += new EventHandler(this.btnQuyChu_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtLyDo);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.chkDN);
            this.groupBox4.Controls.Add(this.txtCoQuanCapCu);
            this.groupBox4.Controls.Add(this.txtCapTai);
            this.groupBox4.Controls.Add(this.txtHanSuDung);
            this.groupBox4.Controls.Add(this.txtNguonGoc);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.txtDienTichTho);
            this.groupBox4.Controls.Add(this.btnChuyenThongTin);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.txtGiayToKemTheo);
            this.groupBox4.Controls.Add(this.label116);
            this.groupBox4.Location = new Point(184, 57);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(446, 311);
            this.groupBox4.TabIndex = 524;
            this.groupBox4.TabStop = false;
            // 
            // txtLyDo
            // 
            this.txtLyDo.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLyDo.ForeColor = Color.Black;
            this.txtLyDo.Location = new Point(160, 150);
            this.txtLyDo.Name = "txtLyDo";
            this.txtLyDo.Size = new Size(278, 22);
            this.txtLyDo.TabIndex = 521;
            this.txtLyDo.Text = "Xin cấp lại theo số liệu đo đạc chính quy";
            // 
            // label12
            // 
            this.label12.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = SystemColors.ControlText;
            this.label12.Location = new Point(119, 152);
            this.label12.Name = "label12";
            this.label12.Size = new Size(57, 22);
            this.label12.TabIndex = 520;
            this.label12.Text = "Lý do";
            // 
            // label7
            // 
            this.label7.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = SystemColors.ControlText;
            this.label7.Location = new Point(418, 67);
            this.label7.Name = "label7";
            this.label7.Size = new Size(26, 22);
            this.label7.TabIndex = 519;
            this.label7.Text = "m2";
            // 
            // chkDN
            // 
            this.chkDN.Enabled = false;
            this.chkDN.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkDN.Location = new Point(424, 36);
            this.chkDN.Name = "chkDN";
            this.chkDN.Size = new Size(20, 24);
            this.chkDN.TabIndex = 518;
            // 
            // txtCoQuanCapCu
            // 
            this.txtCoQuanCapCu.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCoQuanCapCu.ForeColor = Color.Black;
            this.txtCoQuanCapCu.Location = new Point(160, 177);
            this.txtCoQuanCapCu.Name = "txtCoQuanCapCu";
            this.txtCoQuanCapCu.Size = new Size(278, 22);
            this.txtCoQuanCapCu.TabIndex = 517;
            this.txtCoQuanCapCu.Text = "UBND huyện Mẫu";
            // 
            // txtCapTai
            // 
            this.txtCapTai.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCapTai.ForeColor = Color.Black;
            this.txtCapTai.Location = new Point(298, 11);
            this.txtCapTai.Name = "txtCapTai";
            this.txtCapTai.Size = new Size(140, 22);
            this.txtCapTai.TabIndex = 516;
            this.txtCapTai.Text = "Hà Nội";
            this.txtCapTai.TextAlign = HorizontalAlignment.Center;
            // 
            // txtHanSuDung
            // 
            this.txtHanSuDung.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtHanSuDung.ForeColor = Color.Black;
            this.txtHanSuDung.Location = new Point(298, 93);
            this.txtHanSuDung.Name = "txtHanSuDung";
            this.txtHanSuDung.Size = new Size(140, 22);
            this.txtHanSuDung.TabIndex = 515;
            this.txtHanSuDung.TextAlign = HorizontalAlignment.Center;
            // 
            // txtNguonGoc
            // 
            this.txtNguonGoc.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtNguonGoc.ForeColor = Color.Black;
            this.txtNguonGoc.Location = new Point(298, 122);
            this.txtNguonGoc.Name = "txtNguonGoc";
            this.txtNguonGoc.Size = new Size(140, 22);
            this.txtNguonGoc.TabIndex = 514;
            this.txtNguonGoc.Text = "CNQ-KTT";
            // 
            // label6
            // 
            this.label6.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = SystemColors.ControlText;
            this.label6.Location = new Point(263, 39);
            this.label6.Name = "label6";
            this.label6.Size = new Size(164, 22);
            this.label6.TabIndex = 513;
            this.label6.Text = "Chuyển hết sang đã đăng ký";
            // 
            // label5
            // 
            this.label5.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = SystemColors.ControlText;
            this.label5.Location = new Point(216, 96);
            this.label5.Name = "label5";
            this.label5.Size = new Size(86, 22);
            this.label5.TabIndex = 512;
            this.label5.Text = "Hạn sử dụng";
            // 
            // label4
            // 
            this.label4.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = SystemColors.ControlText;
            this.label4.Location = new Point(2, 182);
            this.label4.Name = "label4";
            this.label4.Size = new Size(161, 22);
            this.label4.TabIndex = 511;
            this.label4.Text = "Cơ quan cấp GCN QSDĐ cũ";
            // 
            // label3
            // 
            this.label3.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.Location = new Point(193, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(93, 22);
            this.label3.TabIndex = 510;
            this.label3.Text = "Nơi cấp CMND";
            // 
            // txtDienTichTho
            // 
            this.txtDienTichTho.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDienTichTho.ForeColor = Color.Black;
            this.txtDienTichTho.Location = new Point(364, 63);
            this.txtDienTichTho.Name = "txtDienTichTho";
            this.txtDienTichTho.Size = new Size(50, 22);
            this.txtDienTichTho.TabIndex = 509;
            this.txtDienTichTho.Text = "300";
            this.txtDienTichTho.TextAlign = HorizontalAlignment.Center;
            // 
            // btnChuyenThongTin
            // 
            this.btnChuyenThongTin.AdjustImageLocation = new Point(0, 0);
            this.btnChuyenThongTin.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnChuyenThongTin.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnChuyenThongTin.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnChuyenThongTin.ForeColor = Color.SteelBlue;
            this.btnChuyenThongTin.Location = new Point(72, 270);
            this.btnChuyenThongTin.Name = "btnChuyenThongTin";
            this.btnChuyenThongTin.Size = new Size(366, 26);
            this.btnChuyenThongTin.TabIndex = 508;
            this.btnChuyenThongTin.Text = "Chuyển thông tin vào phần mềm (chỉ được click 1 lần)";
            this.btnChuyenThongTin.UseVisualStyleBackColor = true;
            this.btnChuyenThongTin.Click += new EventHandler(this.btnChuyenThongTin_Click);
            // 
            // label2
            // 
            this.label2.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = SystemColors.ControlText;
            this.label2.Location = new Point(145, 59);
            this.label2.Name = "label2";
            this.label2.Size = new Size(222, 35);
            this.label2.TabIndex = 505;
            this.label2.Text = "Thửa có mục đích kép (ví dụ ONT+CLN) thì tách ra diện tích đất ở là";
            // 
            // label1
            // 
            this.label1.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(224, 124);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 22);
            this.label1.TabIndex = 504;
            this.label1.Text = "Nguồn gốc";
            // 
            // txtGiayToKemTheo
            // 
            this.txtGiayToKemTheo.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGiayToKemTheo.ForeColor = Color.Black;
            this.txtGiayToKemTheo.Location = new Point(72, 207);
            this.txtGiayToKemTheo.Multiline = true;
            this.txtGiayToKemTheo.Name = "txtGiayToKemTheo";
            this.txtGiayToKemTheo.Size = new Size(366, 58);
            this.txtGiayToKemTheo.TabIndex = 502;
            this.txtGiayToKemTheo.Text = "- CMND (phô tô); Sổ hộ khẩu(phô tô); GCN (phô tô)";
            // 
            // label116
            // 
            this.label116.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label116.ForeColor = SystemColors.ControlText;
            this.label116.Location = new Point(10, 215);
            this.label116.Name = "label116";
            this.label116.Size = new Size(57, 55);
            this.label116.TabIndex = 503;
            this.label116.Text = "Giấy tờ nộp kèm theo đơn";
            // 
            // btnOpenFileDlg
            // 
            this.btnOpenFileDlg.AdjustImageLocation = new Point(0, 0);
            this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new Point(184, 17);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new Size(140, 39);
            this.btnOpenFileDlg.TabIndex = 522;
            this.btnOpenFileDlg.Text = "Mở chọn các file Access (DCx.mdb)";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new EventHandler(this.btnOpenFileDlg_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lvwFile);
            this.groupBox2.Location = new Point(3, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(175, 403);
            this.groupBox2.TabIndex = 519;
            this.groupBox2.TabStop = false;
            // 
            // lvwFile
            // 
            this.lvwFile.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvwFile.Font = new Font("Arial Narrow", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lvwFile.FullRowSelect = true;
            this.lvwFile.GridLines = true;
            this.lvwFile.HeaderStyle = ColumnHeaderStyle.None;
            this.lvwFile.HideSelection = false;
            this.lvwFile.HoverSelection = true;
            this.lvwFile.Location = new Point(6, 10);
            this.lvwFile.MultiSelect = false;
            this.lvwFile.Name = "lvwFile";
            this.lvwFile.Size = new Size(162, 382);
            this.lvwFile.TabIndex = 519;
            this.lvwFile.UseCompatibleStateImageBehavior = false;
            this.lvwFile.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.TextAlign = HorizontalAlignment.Center;
            this.columnHeader1.Width = 35;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 99;
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.SteelBlue;
            this.panel6.Location = new Point(645, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(3, 481);
            this.panel6.TabIndex = 617;
            // 
            // frmLayThongTinTuVietMap
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(648, 480);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.prbar);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTieuDe);
            this.Name = "frmLayThongTinTuVietMap";
            this.Text = "VietMap --> MELLAZA";
            this.FormClosing += new FormClosingEventHandler(this.frmLayThongTinTuVietMap_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
