/*
 * Imports parcel records from pipe-delimited map text files into the staging table LUUDLBD, shows
 * them per map sheet, and transfers them into the CHUSD, ThuaDat, DangKy and Dia_Danh tables. On
 * the import path, btnOpenFileDlg_Click fills strFiles, and btnLayThongTin_Click parses each line
 * by the checked format radio and hands the fields to InsertDuLieuThuaDat. LayDSToBanDo and
 * LayThongTinThuaTheoToBanDo then refresh the sheet list and the grid. On the transfer path,
 * btnChuyenThongTin_Click runs CapNhat_PhuongBan first, because Chuyen_Thong_Tin_vao_DB uses each
 * staging row's Ma_PB as the owner key. Most methods compose SQL in the shared sSQL field and run
 * it through proData, so a lookup that rewrites sSQL must finish before its caller starts building
 * a statement.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Data.OleDb;

namespace LIS
{
	public class frmLayThongTinTuBanDo : System.Windows.Forms.Form
	{
        #region các biến
	    /// <summary>
	    /// Shared data access for the whole form. After ConnectDB, the code reads the result from
	    /// oDataSet.Tables[0]. DoSQL runs statements that return no rows. oConnect is opened and
	    /// closed by hand where a reader or CF_DLDC call needs a live connection.
	    /// </summary>
	    LIS.Components.ProcessData proData;
        A.CF_DLDC CF_DLDC;
        /// <summary>
        /// These four values are read once in the constructor while the connection is open. Only
        /// strTenTinh and strTenHuyen are used afterwards, to prefill txtCapTai and txtCoQuanCapCu.
        /// </summary>
        string strMaHuyen;
        string strTenHuyen;
        string strTenTinh;
        string strMaTinh;
        /// <summary>
        /// Scratch buffer shared by nearly every method. Lookups such as getMaMDSDFromKyHieu
        /// overwrite it, and LayThongTinThuaTheoToBanDo even stores a query result in it. Callers
        /// must therefore not keep a half-built statement here across such calls.
        /// </summary>
        string sSQL;
        /// <summary>
        /// Full paths chosen in the open dialog. btnLayThongTin_Click reads them, in the same order
        /// as they are listed in lvwFile.
        /// </summary>
        string[] strFiles;
        OpenFileDialog  ofDlg;
        OleDbCommand  myCommand;
        /// <summary>
        /// Holds the value returned by getTenXaFromMaXa. Chuyen_Thong_Tin_vao_DB strips this text,
        /// and ", " followed by it, out of owner addresses and parcel place names before inserting
        /// them.
        /// </summary>
        string strDiachi;
        A.CF_Xml_ADO CF_XML;
        A.CF_TenCSD CF_TenCSD;
        /// <summary>
        /// Chooses how InsertDuLieuThuaDat resolves the land-use symbol. When false, both codes are
        /// looked up by LoaiDat.Ky_Hieu. When true, the symbol is kept as the use code and only
        /// Ma_LD is looked up by MDSuDung.
        /// </summary>
        bool bChoFamis3;
        /// <summary>
        /// The single open instance handed out by JustOnly. It is reset to null when the form
        /// closes, so the next call builds a fresh form.
        /// </summary>
        public static frmLayThongTinTuBanDo fForm = null;
        #endregion

        #region của Select 
        /// <summary>
        /// Builds the helpers, loads commune and district details and the list of imported sheets,
        /// and sets the defaults for the transfer fields. It must run before any button handler,
        /// because they all rely on proData and the CF_ helpers created here.
        /// </summary>
        public frmLayThongTinTuBanDo()
        {
            InitializeComponent();
            proData = new LIS.Components.ProcessData();
            myCommand = new OleDbCommand();
            CF_DLDC = new A.CF_DLDC();
            ofDlg = new OpenFileDialog();
            CF_XML = new A.CF_Xml_ADO();
            CF_TenCSD = new A.CF_TenCSD();
            // The bar runs from 0 to 100 in steps of 1. The loops reset it to 0 after every 101
            // records, so it cycles rather than showing total progress. It stays hidden until a
            // long operation starts.
            prbar.Minimum = 0;
            prbar.Maximum = 100;
            prbar.Step = 1;
            prbar.Visible = false;
            // The CF_DLDC getters are given proData.oConnect, so the connection is opened before
            // them and closed straight after the last one.
            proData.OpenConnect();
            strMaHuyen = CF_DLDC.getMaHuyenFromMaXa(proData.oConnect);
            strTenHuyen = CF_DLDC.getTenHuyenFromMaXa(proData.oConnect);
            strTenTinh = CF_DLDC.getTenTinhFromMaXa(proData.oConnect);
            strMaTinh = CF_DLDC.getMaTinhFromMaXa(proData.oConnect);
            // The title label shows whatever getMaXaFromMaXa returns, while strDiachi keeps the
            // getTenXaFromMaXa value used later to clean addresses.
            lblTieuDe.Text = CF_DLDC.getMaXaFromMaXa(proData.oConnect);
            strDiachi = CF_DLDC.getTenXaFromMaXa(proData.oConnect);
            proData.oConnect.Close();
            txtCapTai.Text = strTenTinh;
            txtCoQuanCapCu.Text = "UBND " + strTenHuyen;
            // Fills lvwCTBD from LUUDLBD rows that an earlier session imported, so data can be
            // checked or transferred without importing again.
            LayDSToBanDo();
            ofDlg.Multiselect = true;
            // Matches rbFamis2011, which the designer checks by default and which has no
            // CheckedChanged handler wired. Without this line the flag would start false.
            bChoFamis3 = true;
            // The area-and-land-type update button is enabled only when the global province code
            // equals "72". For any other value it stays disabled.
            if (LIS.Components.GlobalDefining.strMaTinh == "72")
            {
                btnUpdateMellaza.Enabled = true;
            }
            else
            {
                btnUpdateMellaza.Enabled = false;
            }
        }
        /// <summary>
        /// Returns the cached form, creating it on first use. Because FormClosing clears fForm, a
        /// closed form is never handed out again.
        /// </summary>
        public static frmLayThongTinTuBanDo JustOnly()
        {
            if (fForm == null) fForm = new frmLayThongTinTuBanDo();

            return fForm;
        }
        /// <summary>
        /// Clearing the static reference here lets JustOnly build a new form next time instead of
        /// returning a closed one.
        /// </summary>
        private void frmLayThongTinTuBanDo_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }
        #endregion
        #region Các phương thức lấy dữ liệu

        /// <summary>
        /// Lets the user pick one or more text files, stores their paths in strFiles, and lists
        /// each one in lvwFile with a 1-based number and its bare file name.
        /// </summary>
        private void btnOpenFileDlg_Click(object sender, System.EventArgs e)
        {
            ofDlg.InitialDirectory = "c:\\" ;
            ofDlg.Filter = "txt files (*.txt)| *.txt";
            // This assignment replaces the "c:\\" set two lines above, so the dialog starts from
            // the executable path.
            ofDlg.InitialDirectory = Application.ExecutablePath;
            int count = 0;

            // The list is cleared before the dialog opens, but strFiles is only replaced on OK.
            // After a cancel the list is empty, yet btnLayThongTin_Click would still read the
            // previous selection.
            lvwFile.Items.Clear();
            if(ofDlg.ShowDialog()== DialogResult.OK)
            {
                if(ofDlg.FileName != null && ofDlg.CheckFileExists )
                {					
                    strFiles = ofDlg.FileNames;
                    foreach(string selectedFile in strFiles )
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = (count + 1).ToString();
                        // Takes the text after the last backslash or slash. For example,
                        // "C:\\data\\DC12.txt" gives index 7, and Substring(8) yields "DC12.txt".
                        // With no separator the index is -1 and the whole string is kept.
                        int mylastindex = selectedFile.LastIndexOfAny(new[] { '\\', '/' });
                        ListViewItem.ListViewSubItem titem = item.SubItems.Add(selectedFile.Substring(mylastindex + 1));
                        ListViewItem cItem = lvwFile.Items.Add(item);
                        count ++;
                    }
                }
            }		
        }

        /// <summary>
        /// Reads every selected file line by line, turns each qualifying data row into one LUUDLBD
        /// insert, and refreshes the sheet list after each file. With no files selected it only
        /// shows a prompt.
        /// </summary>
        private void btnLayThongTin_Click(object sender, System.EventArgs e)
        {
            prbar.Visible = true;
            bool result = true;
            if (strFiles != null && strFiles.Length != 0)
            {
                int demBanGhi = 0;
                int dem = 0;
                int viTri = 0;
                int demCoMatBanDo = 1;

                #region
                // The inserts run through proData on the shared connection, so it is opened once
                // here if it is closed. It is not closed again by this method.
                if (proData.oConnect.State == ConnectionState.Closed)
                    proData.oConnect.Open();
                foreach (string selectedFile in strFiles)
                {
                    string strData = "";
                    // ISO-8859-1 maps every byte to one character, so the text is read byte for
                    // byte unless the file begins with a byte-order mark, which StreamReader
                    // detects by default.
                    StreamReader oFile = new StreamReader(selectedFile, Encoding.GetEncoding("ISO-8859-1"));
                    string fileName = selectedFile;
                    dem = fileName.LastIndexOfAny(new[] { '\\', '/' });
                    fileName = fileName.Substring(dem + 1);
                    // Derives nameFile by dropping the first two characters and the extension. For
                    // "DC12.txt", the length is 8 and the extension ".txt" has 4 characters, so
                    // viTri = 8 - 4 - 2 = 2 and Substring(2, 2) gives "12". The name needs a dot
                    // and at least two characters before the extension.
                    viTri = fileName.Length;
                    dem = fileName.LastIndexOf(".");
                    string extFile = fileName.Substring(dem);
                    viTri = viTri - extFile.Length - 2;
                    string nameFile = fileName.Substring(2, viTri);
                    dem = 0;
                    strData = ".";
                    // Declared outside the line loop, so it lives across the rows of one file. A
                    // row with no column 11 value reuses whatever the previous row left in it,
                    // including the loaiDat fallback applied below.
                    string ypsonthua = "";
                    while (!oFile.EndOfStream)
                    {
                        #region
                        // Per-row defaults. Any field that is missing or blank reaches the insert
                        // as ".", "0" or "BCS" rather than an empty string.
                        string thua = ".";
                        string maXa = ".";
                        string toBD = "0";
                        string dtth = "0";
                        string loaiDat = ".";
                        string strTenNguoi = "BCS";
                        strData = oFile.ReadLine(); ;
                        // The line counter dem starts at 0 for each file, so the first three lines
                        // are always skipped. After that, only lines containing a pipe are parsed.
                        if (strData.Contains("|") && dem > 2)
                        {
                            #region
                            // Column 1 (sheet number text) and column 4 (area) sit at the same
                            // positions in every format. The format radios only move the name,
                            // symbol and land-type columns.
                            string[] ArrstrData = strData.Split('|');
                            if (ArrstrData[1].Trim() != string.Empty)
                                toBD = ArrstrData[1].Trim();
                            // Rows with four or fewer fields are passed over entirely: nothing is
                            // inserted, and result keeps its previous value.
                            if (ArrstrData.Length > 4)
                            {
                                if (ArrstrData[4].Trim() != string.Empty)
                                {
                                    try
                                    {
                                        // Parsed with the current culture, rounded to one decimal
                                        // with the default banker's rounding, then written with
                                        // the invariant culture. For example, 123.46 becomes
                                        // "123.5". A parse failure leaves dtth at "0".
                                        double dbldtth = double.Parse(ArrstrData[4]);
                                        dbldtth = System.Math.Round(dbldtth, 1);
                                        dtth = dbldtth.ToString(CultureInfo.InvariantCulture);
                                    }
                                    catch
                                    { }
                                }
                                // Exactly one of the four radios is checked, so one branch sets
                                // the field positions. Each branch sets result to false when the
                                // row is too short for its highest required column.
                                if (rbFamis2011.Checked)
                                {
                                    #region cho famis 2011
                                    strTenNguoi = "BCS";
                                    // Layout for rbFamis2011 and rbFamis2010: column 7 is the
                                    // symbol (default "BCS"), column 8 the two-part name field,
                                    // column 9 loaiDat and column 11 ypsonthua. Columns 9 and 11
                                    // are optional.
                                    if (ArrstrData.Length > 8)
                                    {
                                        if (ArrstrData[7].Trim() != string.Empty)
                                            strTenNguoi = ArrstrData[7].Trim();
                                        strData = ArrstrData[8].Trim();
                                        if (strData != string.Empty)
                                        {
                                            // The name field is split at its last space. For "AB
                                            // CD", maXa becomes "AB" and thua becomes " CD",
                                            // keeping the leading space. A field with no space
                                            // goes whole into maXa, and thua becomes ".".
                                            viTri = strData.LastIndexOf(' ');
                                            if (viTri > 0)
                                            {
                                                thua = strData.Substring(viTri);
                                                maXa = strData.Substring(0, viTri);
                                            }
                                            else
                                            {
                                                thua = ".";
                                                maXa = strData;
                                            }
                                        }
                                        if (ArrstrData.Length > 9)
                                        {
                                            if (ArrstrData[9].Trim() != string.Empty)
                                                loaiDat = ArrstrData[9].Trim();
                                        }
                                        if (ArrstrData.Length > 11)
                                        {
                                            if (ArrstrData[11].Trim() != string.Empty)
                                                ypsonthua = ArrstrData[11].Trim();
                                        }
                                        result = true;
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                    #endregion
                                }
                                else
                                {
                                    if (rbFamis2010.Checked)
                                    {
                                        #region Famis 2007-2010
                                        strTenNguoi = "BCS";
                                        // Same field positions as the rbFamis2011 branch. Here the
                                        // length check decides result directly, before any column
                                        // is read.
                                        result = ArrstrData.Length > 8;
                                        if (result)
                                        {
                                        if (ArrstrData[7].Trim() != string.Empty)
                                            strTenNguoi = ArrstrData[7].Trim();
                                        strData = ArrstrData[8].Trim();
                                        if (strData != string.Empty)
                                        {
                                            viTri = strData.LastIndexOf(' ');
                                            if (viTri > 0)
                                            {
                                                thua = strData.Substring(viTri);
                                                maXa = strData.Substring(0, viTri);
                                            }
                                            else
                                            {
                                                thua = ".";
                                                maXa = strData;
                                            }
                                        }
                                        if (ArrstrData.Length > 9)
                                        {
                                            if (ArrstrData[9].Trim() != string.Empty)
                                                loaiDat = ArrstrData[9].Trim();
                                        }
                                        if (ArrstrData.Length > 11)
                                        {
                                            if (ArrstrData[11].Trim() != string.Empty)
                                                ypsonthua = ArrstrData[11].Trim();
                                        }
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        if (rbFamis2003.Checked)
                                        {
                                            #region Famis 2003-2006
                                            strTenNguoi = "BCS";
                                            // Layout for rbFamis2003: symbol in column 5, name
                                            // field in column 6, and optional loaiDat in column 7.
                                            // There is no ypsonthua column, so that value falls
                                            // back as described above.
                                            result = ArrstrData.Length > 6;
                                            if (result)
                                            {
                                            if (ArrstrData[5].Trim() != string.Empty)
                                                strTenNguoi = ArrstrData[5].Trim();
                                            strData = ArrstrData[6].Trim();
                                            if (strData != string.Empty)
                                            {
                                                viTri = strData.LastIndexOf(' ');
                                                if (viTri > 0)
                                                {
                                                    thua = strData.Substring(viTri);
                                                    maXa = strData.Substring(0, viTri);
                                                }
                                                else
                                                {
                                                    thua = ".";
                                                    maXa = strData;
                                                }
                                            }
                                            if (ArrstrData.Length > 7)
                                            {
                                                if (ArrstrData[7].Trim() != string.Empty)
                                                    loaiDat = ArrstrData[7].Trim();
                                            }
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            if (rbFamis2000.Checked)
                                            {
                                                #region Famis 2000
                                                strTenNguoi = "BCS";
                                                // Layout for rbFamis2000: symbol in column 6, name
                                                // field in column 7, and optional loaiDat in column
                                                // 8. This is the only format that clears bChoFamis3,
                                                // so its symbols are resolved through
                                                // LoaiDat.Ky_Hieu.
                                                result = ArrstrData.Length > 7;
                                                if (result)
                                                {
                                                if (ArrstrData[6].Trim() != string.Empty)
                                                    strTenNguoi = ArrstrData[6].Trim();
                                                strData = ArrstrData[7].Trim();
                                                if (strData != string.Empty)
                                                {
                                                    viTri = strData.LastIndexOf(' ');
                                                    if (viTri > 0)
                                                    {
                                                        thua = strData.Substring(viTri);
                                                        maXa = strData.Substring(0, viTri);
                                                    }
                                                    else
                                                    {
                                                        thua = ".";
                                                        maXa = strData;
                                                    }
                                                }
                                                if (ArrstrData.Length > 8)
                                                {
                                                    if (ArrstrData[8].Trim() != string.Empty)
                                                        loaiDat = ArrstrData[8].Trim();
                                                }
                                                }
                                            #endregion    
                                            }
                                        }
                                    }
                                }

                                demCoMatBanDo++;
                                if (result)
                                {
                                    // A blank or "." place value is replaced by loaiDat, so every
                                    // inserted row carries something in that slot.
                                    if (ypsonthua == "" || ypsonthua == ".")
                                        ypsonthua = loaiDat;
                                    // Arguments bind by position: nameFile goes to TO_BD, column 1
                                    // to TCT, the symbol to KH1, dtth to DT, maXa to HO, thua to
                                    // TEN, loaiDat to DIA_CHI and ypsonthua to DiaDanhdat. The
                                    // parameter names and doc comment of InsertDuLieuThuaDat do
                                    // not describe this call.
                                    InsertDuLieuThuaDat(nameFile, toBD, strTenNguoi, dtth, maXa, thua, loaiDat, ypsonthua);
                                }

                            }
                            #endregion
                        }
                        dem++;
                        demBanGhi++;
                        // Resets the bar after every 101 lines, whether parsed or skipped, so the
                        // bar wraps instead of overflowing its 0–100 range.
                        if (demBanGhi > 100)
                        {
                            demBanGhi = 0;
                            prbar.Value = 0;
                        }
                        prbar.PerformStep();
                        #endregion
                    }
                    oFile.Close();
                    prbar.Value = 0;
                    // Reloads the sheet list after each file, so sheets from a file appear before
                    // the next file is read.
                    LayDSToBanDo();
                }
                #endregion

                // Shown whenever files were selected, even if some rows were dropped because they
                // were too short.
                DialogResult dlr = System.Windows.Forms.MessageBox.Show("Da lay xong thong tin các To ban do !\nVui long kiem tra lai truoc chuyen du lieu vao phan mem."
                    , LIS.Components.GlobalDefining.messCaption);
            }
            else
            {
                DialogResult dlr = System.Windows.Forms.MessageBox.Show("Vui lòng chọn file Text Bản đồ để lấy thông tin  !"
                            , LIS.Components.GlobalDefining.messCaption);
            }
            prbar.Visible = false;
        }
        /// <summary>
        /// Phương thức này được gọi tự động khi click vào nút "Lấy thông tin"
        /// nó thực hiện phục vụ cho phương thức "btnLayThongTin_Click" trên, nó có tác dụng
        /// lưu tất cả các thông tin đã lấy được trên các file text xuống cơ sở dữ liệu
        /// </summary>
        /// <param name="strTobd">Tờ bản đồ</param>
        /// <param name="strThua">Số thửa</param>
        /// <param name="strKyHieu">Ký hiệu mục đích sử dụng</param>
        /// <param name="strDienTich">Diện tích thửa</param>
        /// <param name="strHo">Họ</param>
        /// <param name="strTen">Tên</param>
        /// <param name="strDiachi">Địa chỉ</param>
        /// <param name="strDiaDanh">Địa danh đất</param>
        private void InsertDuLieuThuaDat(string strTobd, string strThua, string strKyHieu, string strDienTich
            , string strHo, string strTen, string strDiachi, string strDiaDanh)
        {
            // Builds one INSERT for LUUDLBD from the values passed by btnLayThongTin_Click. If
            // executing it throws, the same VALUES list is inserted into LUUDLBDErr instead, so no
            // parsed row is lost silently.
            string strInsert, strInsertErr;
            string mda = strKyHieu;
            string maLoaiDat;
            if (!bChoFamis3)
            {
                mda = getMaMDSDFromKyHieu(strKyHieu);
                maLoaiDat = getMaLoaiDatFromKyHieu(strKyHieu);
            }
            else
            {
                maLoaiDat = sGetMaTheoMDSD(strKyHieu);
            }
            // Each text value passes through CF_TenCSD.getTenCSDTenDu before quoting. The symbol
            // is converted too, but only after mda and maLoaiDat have been resolved from its raw
            // form.
            strHo = CF_TenCSD.getTenCSDTenDu(strHo);
            strTen = CF_TenCSD.getTenCSDTenDu(strTen);
            strDiachi = CF_TenCSD.getTenCSDTenDu(strDiachi);
            strDiaDanh = CF_TenCSD.getTenCSDTenDu(strDiaDanh);
            strKyHieu = CF_TenCSD.getTenCSDTenDu(strKyHieu);
            strInsert = "Insert into LUUDLBD(Ma_Xa,TO_BD,TCT,KH1,LRD, DT,HO,TEN, Ma_DTSD, DiaDanhdat,   DIA_CHI)";
            strInsertErr = "Insert into LUUDLBDErr(Ma_Xa,TO_BD,TCT,KH1,LRD, DT,HO,TEN, Ma_DTSD, DiaDanhdat, DIA_CHI)";
            sSQL = " Values('" + LIS.Components.GlobalDefining.strMaXa + "', ";
            // Sheet and parcel values go in unquoted when they parse as decimals, and quoted
            // otherwise. For example, "12" becomes 12, and "12a" becomes '12a'.
            sSQL = sSQL + sGiaTriSoSQL(strTobd) + "," + sGiaTriSoSQL(strThua);
            // An empty use code is written as SQL null rather than an empty string. The same rule
            // applies to the land-type code below.
            if (mda != string.Empty)
            {
                sSQL = sSQL + ", '" + mda.Trim().Replace("'", "''") + "'";
            }
            else
            {
                sSQL += ", null ";
            }
            if (maLoaiDat != string.Empty)
            {
                sSQL = sSQL + ", '" + maLoaiDat.Trim().Replace("'", "''") + "'";
            }
            else
            {
                sSQL += ", null ";
            }
            // Area text is always quoted, and a null becomes ''. The Replace calls double every
            // apostrophe so the literal stays well formed.
            sSQL = sSQL + ", '" + (strDienTich ?? "").Replace("'", "''") + "'";
            sSQL = sSQL + ", '" + strHo.Replace("'", "''") + "'";
            sSQL = sSQL + ", '" + strTen.Replace("'", "''") + "'";
            // Ma_DTSD is derived from the resolved use code and the two name parts. When no code
            // was resolved, the value '1' is used.
            if (mda != "")
            {
                sSQL = sSQL + ", '" + sMaDoiTuongSuDung(mda, strHo, strTen) + "'";
            }
            else
                sSQL += ", '1'";
            // DiaDanhdat is cut to its first 48 characters. A 60-character place name keeps
            // characters 0–47, while DIA_CHI below is written in full.
            if (strDiaDanh.Length > 48)
            {
                sSQL = sSQL + ", '" + strDiaDanh.Substring(0, 48).Replace("'", "''") + "' ";
            }
            else
            {
                sSQL = sSQL + ", '" + strDiaDanh.Replace("'", "''") + "' ";
            }
            sSQL = sSQL + ", '" + strDiachi.Replace("'", "''") + "')";
            strInsert = strInsert + sSQL;
            strInsertErr = strInsertErr + sSQL;
            try
            {
                bool fb = proData.DoSQL(strInsert);
            }
            catch
            {
                proData.DoSQL(strInsertErr);
            }
        }
        /// <summary>
        /// Same insert as the overload above, plus soPB written into Ma_PB. This version skips the
        /// getTenCSDTenDu conversion and inserts the raw texts.
        /// </summary>
        private void InsertDuLieuThuaDat(string strTobd, string strThua, string strKyHieu, string strDienTich
            , string strHo, string strTen, string strDiachi, string strDiaDanh, int soPB)
        {
            string strInsert, strInsertErr;
            string mda = strKyHieu;
            string maLoaiDat;
            if (!bChoFamis3)
            {
                mda = getMaMDSDFromKyHieu(strKyHieu);
                maLoaiDat = getMaLoaiDatFromKyHieu(strKyHieu);
            }
            else
            {
                maLoaiDat = sGetMaTheoMDSD(strKyHieu);
            }
            strInsert = "Insert into LUUDLBD(Ma_Xa, Ma_PB, TO_BD,TCT,KH1,LRD, DT,HO,TEN, Ma_DTSD, DiaDanhdat,   DIA_CHI)";
            strInsertErr = "Insert into LUUDLBDErr(Ma_Xa,TO_BD,TCT,KH1,LRD, DT,HO,TEN, Ma_DTSD, DiaDanhdat, DIA_CHI)";
            // soPB is written as a quoted string, while Ma_PB sits right after Ma_Xa in the column
            // list.
            sSQL = " Values('" + LIS.Components.GlobalDefining.strMaXa + "', '" + soPB + "', ";
            sSQL = sSQL + sGiaTriSoSQL(strTobd) + "," + sGiaTriSoSQL(strThua);
            if (mda != string.Empty)
            {
                sSQL = sSQL + ", '" + mda.Trim().Replace("'", "''") + "'";
            }
            else
            {
                sSQL += ", null ";
            }
            if (maLoaiDat != string.Empty)
            {
                sSQL = sSQL + ", '" + maLoaiDat.Trim().Replace("'", "''") + "'";
            }
            else
            {
                sSQL += ", null ";
            }
            sSQL = sSQL + ", '" + (strDienTich ?? "").Replace("'", "''") + "'";
            sSQL = sSQL + ", '" + strHo.Replace("'", "''") + "'";
            sSQL = sSQL + ", '" + strTen.Replace("'", "''") + "'";
            if (mda != "")
            {
                sSQL = sSQL + ", '" + sMaDoiTuongSuDung(mda, strHo, strTen) + "'";
            }
            else
                sSQL += ", '1'";
            if (strDiaDanh.Length > 48)
            {
                sSQL = sSQL + ", '" + strDiaDanh.Substring(0, 48).Replace("'", "''") + "' ";
            }
            else
            {
                sSQL = sSQL + ", '" + strDiaDanh.Replace("'", "''") + "' ";
            }
            sSQL = sSQL + ", '" + strDiachi.Replace("'", "''") + "')";
            strInsert = strInsert + sSQL;
            strInsertErr = strInsertErr + sSQL;
            try
            {
                proData.DoSQL(strInsert);
            }
            catch
            {
                proData.DoSQL(strInsertErr);
            }
        }
        /// <summary>
        /// Variant that takes the Ma_PB value as text. Here strDiachi feeds both DiaDanhdat (cut to
        /// 48 characters) and DIA_CHI (in full).
        /// </summary>
        private void InsertDuLieuThuaDatTheoPB(string strTobd, string strThua, string strKyHieu, string strDienTich
            , string strHo, string strTen, string strMaPB, string strDiachi)
        {
            string strInsert, strInsertErr;
            string mda = strKyHieu;
            string maLoaiDat;
            if (!bChoFamis3)
            {
                mda = getMaMDSDFromKyHieu(strKyHieu);
                maLoaiDat = getMaLoaiDatFromKyHieu(strKyHieu);
            }
            else
            {
                maLoaiDat = sGetMaTheoMDSD(strKyHieu);
            }
            strInsert = "Insert into LUUDLBD(Ma_Xa,TO_BD,TCT,KH1,LRD, DT,HO,TEN, Ma_DTSD, DiaDanhdat, Ma_PB,  DIA_CHI)";
            strInsertErr = "Insert into LUUDLBDErr(Ma_Xa,TO_BD,TCT,KH1,LRD, DT,HO,TEN, Ma_DTSD, DiaDanhdat, DIA_CHI)";
            sSQL = " Values('" + LIS.Components.GlobalDefining.strMaXa + "', ";
            sSQL = sSQL + sGiaTriSoSQL(strTobd) + "," + sGiaTriSoSQL(strThua);
            if (mda != string.Empty)
            {
                sSQL = sSQL + ", '" + mda.Trim().Replace("'", "''") + "'";
            }
            else
            {
                sSQL += ", null ";
            }
            if (maLoaiDat != string.Empty)
            {
                sSQL = sSQL + ", '" + maLoaiDat.Trim().Replace("'", "''") + "'";
            }
            else
            {
                sSQL += ", null ";
            }
            sSQL = sSQL + ", '" + (strDienTich ?? "").Replace("'", "''") + "'";
            sSQL = sSQL + ", '" + strHo.Replace("'", "''") + "'";
            sSQL = sSQL + ", '" + strTen.Replace("'", "''") + "'";
            if (mda != "")
            {
                sSQL = sSQL + ", '" + sMaDoiTuongSuDung(mda, strHo, strTen) + "'";
            }
            else
                sSQL += ", '1'";
            // Only the DiaDanhdat slot is truncated. The Ma_PB value is inserted next, and the
            // untruncated strDiachi closes the list.
            if (strDiachi.Length > 48)
            {
                sSQL = sSQL + ", '" + strDiachi.Substring(0, 48).Replace("'", "''") + "' ";
            }
            else
            {
                sSQL = sSQL + ", '" + strDiachi.Replace("'", "''") + "' ";
            }
            sSQL = sSQL + ", '" + (strMaPB ?? "").Replace("'", "''") + "'";
            sSQL = sSQL + ", '" + strDiachi.Replace("'", "''") + "')";
            strInsert = strInsert + sSQL;
            strInsertErr = strInsertErr + sSQL;
            try
            {
                bool fb = proData.DoSQL(strInsert);
            }
            catch
            {
                proData.DoSQL(strInsertErr);
            }
        }
        /// <summary>
        /// Formats a value for SQL: a plain decimal as an unquoted literal, anything else as a
        /// quoted, apostrophe-doubled string.
        /// </summary>
        private static string sGiaTriSoSQL(string strGiaTri)
        {
            decimal so;
            // Accepted: surrounding spaces, a leading sign and a '.' decimal point, in invariant
            // culture. For example, " -3.50 " gives "-3.50". Thousands separators and exponents
            // are rejected, so "1,000" is quoted as '1,000'.
            if (decimal.TryParse(strGiaTri, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
                | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out so))
            {
                return so.ToString(CultureInfo.InvariantCulture);
            }
            // A null input does not parse and becomes the empty literal ''.
            return "'" + (strGiaTri ?? "").Replace("'", "''") + "'";
        }
        #endregion

        #region Hiển thị sau khi lấy dữ liệu
        /// <summary>
        /// Fills the totals and the grid for the sheet in _maToBanDo. When no sheet is chosen, only
        /// the grid is refreshed and nothing is queried.
        /// </summary>
        private void LayThongTinThuaTheoToBanDo()
        {
            dgvThuaDat.Refresh();
            if (_maToBanDo != string.Empty)
            {
                #region Hien thi trong 3 list view
                // The parcel count is the number of distinct (TCT, HO, TEN) rows. A parcel with
                // two owner rows therefore counts twice.
                sSQL = "Select DISTINCT TCT ,Ho,TEN from LUUDLBD Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' and To_BD = " + _maToBanDo + "  Order by TEN,HO,TCT";
                proData.ConnectDB( sSQL);
                txtTongThua.Text = proData.oDataSet.Tables[0].Rows.Count.ToString();
                // Sum(DT) is read through the shared myCommand on proData.oConnect, which is
                // opened first if closed.
                sSQL = "Select Sum(DT) as a from LUUDLBD Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' and To_BD = " + _maToBanDo + " ";
                if (proData.oConnect.State == ConnectionState.Closed)
                    proData.oConnect.Open();
                myCommand.CommandText = sSQL;
                myCommand.Connection = proData.oConnect;
                OleDbDataReader  myReader = myCommand.ExecuteReader();
                if (myReader.Read())
                {
                    // The sSQL field is reused to carry the sum into the text box. A null sum
                    // shows as an empty box.
                    sSQL = myReader["a"].ToString();
                }
                txtTongDienTichTo.Text = sSQL;
                // _maToBanDo is compared unquoted, so To_BD is matched as a number.
                sSQL = "Select Ma_Xa,HO,TEN,NamSinh, HoTenVoChong,NamSinhVC, TO_BD,TCT, DT ,KH1,LRD,DIA_CHI, DiaDanhDat,MA_DTSD From LUUDLBD Where Ma_xa = '" + LIS.Components.GlobalDefining.strMaXa + "' and To_BD = " + _maToBanDo + "  Order by TCT, TEN,HO ";
                proData.ConnectDB( sSQL);
                proData.oDataSet.Tables[0].TableName = "BD";
                dgvThuaDat.DataSource = proData.oDataSet.Tables["BD"];
                // Header and width settings look columns up by name, so every column named here
                // must stay in the SELECT above.
                dgvThuaDat.Columns["Ma_Xa"].HeaderText = "MSXã";
                dgvThuaDat.Columns["Ma_Xa"].Width = 55;
                dgvThuaDat.Columns["HO"].HeaderText = "Họ";
                dgvThuaDat.Columns["HO"].Width = 90;
                dgvThuaDat.Columns["TEN"].HeaderText = "Tên";
                dgvThuaDat.Columns["TEN"].Width = 75;
                dgvThuaDat.Columns["NamSinh"].HeaderText = "Năm sinh";
                dgvThuaDat.Columns["NamSinh"].Width = 60;
                dgvThuaDat.Columns["HoTenVoChong"].HeaderText = "Vợ (chồng)";
                dgvThuaDat.Columns["HoTenVoChong"].Width = 75;
                dgvThuaDat.Columns["NamSinhVC"].HeaderText = "N.sinh VC";
                dgvThuaDat.Columns["NamSinhVC"].Width = 65;
                dgvThuaDat.Columns["TO_BD"].HeaderText = "Tờ";
                dgvThuaDat.Columns["TO_BD"].Width = 35;
                dgvThuaDat.Columns["TCT"].HeaderText = "Thửa";
                dgvThuaDat.Columns["TCT"].Width = 35;
                dgvThuaDat.Columns["DT"].HeaderText = "Diện tích";
                dgvThuaDat.Columns["DT"].Width = 65;
                dgvThuaDat.Columns["KH1"].HeaderText = "MDSD";
                dgvThuaDat.Columns["KH1"].Width = 75;
                dgvThuaDat.Columns["LRD"].HeaderText = "Loại đất";
                dgvThuaDat.Columns["LRD"].Width = 45;
                dgvThuaDat.Columns["DIA_CHI"].HeaderText = "Địa chỉ";
                dgvThuaDat.Columns["DIA_CHI"].Width = 95;
                dgvThuaDat.Columns["DiaDanhDat"].HeaderText = "Địa danh đất";
                dgvThuaDat.Columns["DiaDanhDat"].Width = 95;
                dgvThuaDat.Columns["MA_DTSD"].HeaderText = "DTSD";
                dgvThuaDat.Columns["MA_DTSD"].Width = 45;
                #endregion
            }
        }

        /// <summary>
        /// Lists the distinct sheet numbers of the current commune in lvwCTBD, then refreshes the
        /// details for the current or first sheet.
        /// </summary>
        private void LayDSToBanDo()
        {
            sSQL = "Select TO_BD from LUUDLBD Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' Group by TO_BD";
            proData.ConnectDB(sSQL);
            if (proData.oDataSet.Tables.Count > 0)
            {
                lvwCTBD.Items.Clear();
                A.CF_XULY CF_Xuly = new A.CF_XULY();
                // CF_XULY copies the query result into the list view. The sheet number ends up as
                // each item's text, which lvwCTBD_SelectedIndexChanged reads back.
                CF_Xuly.DisPlayListViewInListView(lvwCTBD, proData.oDataSet.Tables[0]);
                if (lvwCTBD.Items.Count > 0)
                {
                    // The first sheet is selected only when none has been chosen yet. Once
                    // _maToBanDo is set, it stays set, even after that sheet is deleted.
                    if (_maToBanDo == string.Empty)
                    {
                        lvwCTBD.Items[0].Selected = true;
                    }
                    LayThongTinThuaTheoToBanDo();
                }
            }
        }
        #endregion

        #region Lấy giá trị của các tham số cập nhật

        /// <summary>
        /// Returns Ma_LD from the first LoaiDat row whose Ky_Hieu equals the symbol, or "55" when
        /// no row matches.
        /// </summary>
        public string getMaLoaiDatFromKyHieu(string strMDSD)
        {

            string sreturn = "55";
            sSQL = "Select Ma_LD   From LoaiDat  Where  Ky_Hieu = '" + strMDSD.Replace("'", "''") + "'";
            proData.ConnectDB( sSQL);

            if (proData.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = proData.oDataSet.Tables[0];
                int ictb = dtb.Rows.Count;
                if (dtb.Rows.Count > 0)
                {
                    DataRow dtrow = dtb.Rows[0];
                    sreturn = dtrow[0].ToString();
                }
                dtb.Dispose();
            }
            proData.CloseDB();
            return sreturn;
        }

        /// <summary>
        /// Returns MA_DTSD from the first DTSD row whose VietTat equals the argument, or "1" when
        /// nothing matches.
        /// </summary>
        public string getMaDTSD(string strMDSD)
        {
            string sreturn = "1";
            OleDbCommand myCommand = new OleDbCommand();
            sSQL = "Select MA_DTSD   From DTSD  Where  VietTat = '" + strMDSD.Replace("'", "''") + "'";
            proData.ConnectDB( sSQL);

            if (proData.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = proData.oDataSet.Tables[0];
                int ictb = dtb.Rows.Count;
                if (dtb.Rows.Count > 0)
                {
                    DataRow dtrow = dtb.Rows[0];
                    sreturn = dtrow[0].ToString();
                }
            }
            proData.CloseDB();
            return sreturn;
        }
        #endregion

        #region Cập nhật dữ liệu từ bản đồ
        /// <summary>
        /// Returns MDSuDung from the first LoaiDat row whose Ky_Hieu equals the symbol, or "BCS"
        /// when no row matches.
        /// </summary>
        public string getMaMDSDFromKyHieu(string strMDSD)
        {

            string sreturn = "BCS";
            OleDbCommand myCommand = new OleDbCommand();
            sSQL = "Select MDSuDung   From LoaiDat  Where  Ky_Hieu = '" + strMDSD.Replace("'", "''") + "'";
            proData.ConnectDB( sSQL);

            if (proData.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = proData.oDataSet.Tables[0];
                int ictb = dtb.Rows.Count;
                if (dtb.Rows.Count > 0)
                {
                    DataRow dtrow = dtb.Rows[0];
                    sreturn = dtrow[0].ToString();
                }
            }
            proData.CloseDB();
            return sreturn;
        }
        #endregion

        #region Sửa mã khi lấy từ bản đồ VNPT
        /// <summary>
        /// Rewrites a combined "A+B" use code into the starred "A*B*" form, collapsing several
        /// second codes into one. For example, "ONT+LNK" becomes "ONT*CLN*". Any code not listed,
        /// such as "ODT+TSN", is returned unchanged.
        /// </summary>
        private string sMaMDSD_VNPT(string strMDSD)
        {
            // Seeding sSQL with the input makes it the result when no case matches. It also
            // overwrites the shared sSQL field.
            sSQL = strMDSD;
            string strKQ = strMDSD;
            switch (strKQ)
            {
                case "ONT+LNQ":
                case "ONT+LNC":
                case "ONT+LNK":
                case "ONT+CLN":
                    sSQL = "ONT*CLN*";
                    break;
                case "ODT+LNK":
                case "ODT+CLN":
                case "ODT+LNQ":
                case "ODT+LNC":
                    sSQL = "ODT*CLN*";
                    break;
                case "TON+LNK":
                    sSQL = "TON*CLN*";
                    break;
                case "ONT+BHK":
                    sSQL = "ONT*BHK*";
                    break;
                case "ONT+NHK":
                    sSQL = "ONT*NHK*";
                    break;
                case "ONT+LUC":
                    sSQL = "ONT*LUC*";
                    break;
                case "ONT+LUN":
                    sSQL = "ONT*LUN*";
                    break;
                case "ONT+LUK":
                    sSQL = "ONT*LUK*";
                    break;
                case "ONT+TSN":
                case "ONT+NTS":
                    sSQL = "ONT*NTS*";
                    break;
                case "ONT+RST":
                case "ONT+RSX":
                    sSQL = "ONT*RSX*";
                    break;
                case "ODT+BHK":
                    sSQL = "ODT*BHK*";
                    break;
                case "ODT+NHK":
                    sSQL = "ODT*NHK*";
                    break;
                case "ODT+LUC":
                    sSQL = "ODT*LUC*";
                    break;
                case "ODT+LUN":
                    sSQL = "ODT*LUN*";
                    break;
                case "ODT+LUK":
                    sSQL = "ODT*LUK*";
                    break;
            }
            return sSQL;
        }
        #endregion

        /// <summary>
        /// Returns Ma_LD from the first LoaiDat row whose MDSuDung equals the use code, or "55"
        /// when none matches. Used when bChoFamis3 is true.
        /// </summary>
        private string sGetMaTheoMDSD(string Ten_Dat)
        {
            string sreturn = "55";
            sSQL = "Select Ma_LD   From LoaiDat  Where  MDSuDung = '" + Ten_Dat.Replace("'", "''") + "'";
            proData.ConnectDB( sSQL);
            if (proData.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = proData.oDataSet.Tables[0];
                int ictb = dtb.Rows.Count;
                if (dtb.Rows.Count > 0)
                {
                    DataRow dtrow = dtb.Rows[0];
                    sreturn = dtrow[0].ToString();
                }
                dtb.Dispose();
            }
            proData.CloseDB();
            return sreturn;
        }

        #region phương thức của list view
        /// <summary>
        /// The event also fires when an item is deselected, so the totals are cleared first. They
        /// are refilled only when an item is still selected.
        /// </summary>
        private void lvwCTBD_SelectedIndexChanged(object sender, EventArgs e)
        {
            HienThiThongTinTruocLayThongTin();
            if(lvwCTBD.SelectedItems.Count > 0)
            {
                // Reads the first selected item's text as the sheet number that every later query
                // uses.
                _maToBanDo = lvwCTBD.Items[lvwCTBD.SelectedIndices[0]].Text;
                txtBanDo.Text = _maToBanDo;
                LayThongTinThuaTheoToBanDo();
            }
        }
        private void HienThiThongTinTruocLayThongTin()
        {
            txtBanDo.Text = "";
            txtTongThua.Text = "";
            txtTongDienTichTo.Text = "";
        }
        #endregion

        #region
        /// <summary>
        /// After confirmation, deletes every LUUDLBD row of the current sheet and commune, then
        /// reloads the sheet list. An exception from DoSQL only shows a retry message.
        /// </summary>
        private void btnXoaToBanDo_Click(object sender, EventArgs e)
        {
            DialogResult r = System.Windows.Forms.MessageBox.Show("Bạn muốn xoá tờ bản đồ này không? "
                , LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
            if (r == DialogResult.Yes)
            {
                try
                {
                    // The sheet number is inserted unquoted, matching how
                    // LayThongTinThuaTheoToBanDo filters To_BD.
                    sSQL = "Delete from LUUDLBD Where To_BD = " + _maToBanDo + " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                    bool fb = proData.DoSQL(sSQL);
                    DialogResult dlr = System.Windows.Forms.MessageBox.Show("Đã xoá tờ bản đồ này!"
                     , LIS.Components.GlobalDefining.messCaption);
                    LayDSToBanDo();
                }
                catch
                {
                    DialogResult dlr = System.Windows.Forms.MessageBox.Show("Chưa xoá được, vui lòng làm lại !"
                       , LIS.Components.GlobalDefining.messCaption);
                }
            }
        }
        #endregion

        #region các phương thức Radio Button

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking. These handlers ignore the sender's
        /// state, so bChoFamis3 ends up as set by whichever handler ran last.
        /// </summary>
        private void rbFamis2000_CheckedChanged(object sender, EventArgs e)
        {
            bChoFamis3 = false;
        }

        private void rbFamis2003_CheckedChanged(object sender, EventArgs e)
        {
            bChoFamis3 = true;
        }

        private void rbFamis2010_CheckedChanged(object sender, EventArgs e)
        {
            bChoFamis3 = true;
        }

        private void rbForVNPT_CheckedChanged(object sender, EventArgs e)
        {
            bChoFamis3 = true;
        }

        private void rbFamis2011_CheckedChanged(object sender, EventArgs e)
        {
            bChoFamis3 = true;
        }

        private void rbKhac_CheckedChanged(object sender, EventArgs e)
        {
            bChoFamis3 = true;
        }

        #endregion

        #region Cập nhật số phát biểu
        /// <summary>
        /// Gives each distinct owner in LUUDLBD its own Ma_PB number, starting one above the
        /// current maximum owner code, so the numbers can later serve as new Ma_CSD keys.
        /// </summary>
        private void CapNhat_PhuongBan()
        {
            // For example, a maximum of "250" makes the first owner 251 and the next 252. An
            // empty, non-numeric or negative maximum starts the numbering at 1.
            string strMaCSD = CF_DLDC.getMaxMaCSD(proData.oConnect);
            if (strMaCSD == "") strMaCSD = "0";
            int iMaPB = 0;
            int.TryParse(strMaCSD, out iMaPB);
            if (iMaPB < 0) iMaPB = 0;
            iMaPB++;
            int dem = 0;
            int icount = 0;
            string strHo = "";
            string strTen = "";
            string strDiaChiChu = "";
            string strMaDTSD = "";
            string strSelect, strUpdate;
            string strNamSinh = "";
            string strCMND = "";
            // An owner is one distinct combination of name parts, address, birth year, ID number
            // and Ma_DTSD. The same person with two addresses gets two numbers.
            strSelect = "Select DISTINCT HO, TEN, DIA_CHI, NamSinh, CMND, Ma_DTSD from LUUDLBD Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' Order by Ten, Ho, DIA_CHI";
            proData.ConnectDB(strSelect);
            DataTable dtb = proData.oDataSet.Tables[0];
            if (dtb.Rows.Count > 0)
            {
                while (dem < dtb.Rows.Count)
                {
                    DataRow dtrow = dtb.Rows[dem];
                    strNamSinh = "";
                    strCMND = "";
                    strHo = "";
                    strTen = "";
                    strDiaChiChu = "";
                    strMaDTSD = "";
                    // A DBNull field reads as an empty string, so empty values are matched with IS
                    // NULL in the update below.
                    if (dtrow["Ho"].ToString() != "")
                    {
                        strHo = dtrow["Ho"].ToString().Replace("'", "''");
                    }
                    if (dtrow["Ten"].ToString() != "")
                    {
                        strTen = dtrow["Ten"].ToString().Replace("'", "''");
                    }
                    if (dtrow["DIA_CHI"].ToString() != "") strDiaChiChu = dtrow["DIA_CHI"].ToString().Replace("'", "''");
                    if (dtrow["NamSinh"].ToString() != "") strNamSinh = dtrow["NamSinh"].ToString();
                    if (dtrow["CMND"].ToString() != "") strCMND = dtrow["CMND"].ToString();
                    if (dtrow["Ma_DTSD"].ToString() != "") strMaDTSD = dtrow["Ma_DTSD"].ToString();
                    // Ma_PB is stored as a quoted string. Every staging row matching all six owner
                    // fields receives the same number.
                    strUpdate = " Update LUUDLBD Set Ma_PB = '" + iMaPB + "' Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                    if (strHo != "")
                    {
                        strUpdate = strUpdate + " and HO = '" + strHo + "'";
                    }
                    else
                    {
                        strUpdate += " and HO is null";
                    }
                    if (strTen != "")
                    {
                        strUpdate = strUpdate + " and TEN = '" + strTen + "'";
                    }
                    else
                    {
                        strUpdate += " and TEN is null";
                    }
                    if (strDiaChiChu != "")
                    {
                        strUpdate = strUpdate + " and DIA_CHI = '" + strDiaChiChu + "'";
                    }
                    else
                    {
                        strUpdate += " and DIA_CHI is null";
                    }
                    if (strNamSinh != "")
                    {
                        strUpdate = strUpdate + " and NamSinh = '" + strNamSinh + "'";
                    }
                    else
                    {
                        strUpdate += " and NamSinh is null";
                    }
                    if (strCMND != "")
                    {
                        strUpdate = strUpdate + " and CMND = '" + strCMND + "'";
                    }
                    else
                    {
                        strUpdate += " and CMND is null";
                    }
                    if (strMaDTSD != "")
                    {
                        strUpdate = strUpdate + " and Ma_DTSD = '" + strMaDTSD + "'";
                    }
                    else
                    {
                        strUpdate += " and MA_DTSD is null";
                    }
                    // The counter advances after the statement text is built, so the number just
                    // written belongs to this owner.
                    iMaPB++;
                    proData.DoSQL(strUpdate);
                    dem++;
                    icount++;
                    if (icount > 100)
                    {
                        icount = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
            }
            proData.CloseDB();
            dtb.Dispose();
            prbar.Value = 0;
        }

        /// <summary>
        /// Numbers the rows by parcel instead of by owner. Each distinct (HO, TEN, TO_BD, TCT) row
        /// gets a new number, but the update is filtered only by sheet and parcel.
        /// </summary>
        private void CapNhat_PhuongBanTheoThua()
        {
            string strMaCSD = CF_DLDC.getMaxMaCSD(proData.oConnect);
            if (strMaCSD == "") strMaCSD = "0";
            // Unlike CapNhat_PhuongBan, this uses int.Parse, so a non-numeric maximum throws here.
            int iMaPB = int.Parse(strMaCSD);
            if (iMaPB < 0) iMaPB = 0;
            iMaPB++;
            int dem = 0;
            int icount = 0;
            string strHo = "";
            string strTen = "";
            string strToBD = "";
            string strThua = "";
            string strSelect = "Select DISTINCT HO, TEN, TO_BD, TCT from LUUDLBD Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' Order by Ten, Ho ";
            proData.ConnectDB(strSelect);
            string strUpdate;
            DataTable dtb = proData.oDataSet.Tables[0];
            if (dtb.Rows.Count > 0)
            {
                while (dem < dtb.Rows.Count)
                {
                    DataRow dtrow = dtb.Rows[dem];
                    strHo = "";
                    strTen = "";
                    if (dtrow["Ho"].ToString() != "")
                    {
                        strHo = dtrow["Ho"].ToString().Replace("'", "''");
                    }
                    if (dtrow["Ten"].ToString() != "")
                    {
                        strTen = dtrow["Ten"].ToString().Replace("'", "''");
                    }
                    if (strTen == ".") strTen += iMaPB.ToString();
                    // strToBD and strThua are not reset between rows, so a null value keeps the
                    // previous row's value in the WHERE clause.
                    if (dtrow["TO_BD"].ToString() != "") strToBD = dtrow["To_BD"].ToString();
                    if (dtrow["TCT"].ToString() != "") strThua = dtrow["TCT"].ToString();
                    // Because only To_BD and TCT are matched, all owner rows of one parcel end up
                    // with the number of the last tuple processed for it.
                    strUpdate = " Update LUUDLBD Set Ma_PB = '" + iMaPB + "' Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                    if (strToBD != "")
                    {
                        strUpdate = strUpdate + " and To_BD = " + strToBD + " ";
                    }
                    else
                    {
                        strUpdate += " and To_BD is null";
                    }
                    if (strThua != "")
                    {
                        strUpdate = strUpdate + " and TCT = " + strThua;
                    }
                    else
                    {
                        strUpdate += " and TCT is null";
                    }
                    iMaPB++;
                    proData.DoSQL(strUpdate);
                    dem++;
                    icount++;
                    if (icount > 100)
                    {
                        icount = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
            }
            proData.CloseDB();
            dtb.Dispose();
            prbar.Value = 0;
        }
        #endregion

        /// <summary>
        /// The transfer needs these steps in this order. Ma_PB must exist before the rows are
        /// copied, the code normalisation must run on the new ThuaDat rows, and the name codes are
        /// computed on the finished CHUSD rows. A second click numbers from the new maximum and
        /// inserts everything again.
        /// </summary>
        private void btnChuyenThongTin_Click(object sender, EventArgs e)
        {
            prbar.Visible = true;
            CapNhat_PhuongBan();
            Chuyen_Thong_Tin_vao_DB();
            CapNhat_MucDich_Phantram();
            CapNhatDiaChi();
            DialogResult dlr = System.Windows.Forms.MessageBox.Show("Da chuyen het du lieu vao phan mem de Dang ky !"
                       , LIS.Components.GlobalDefining.messCaption);
            prbar.Visible = false;
        }

        /// <summary>
        /// Rewrites ThuaDat.Ma_MDSD variants to their canonical codes across the whole table, with
        /// no commune filter. For example, 'LNK' becomes 'CLN' and 'ONT*TSN*' becomes 'ONT*NTS*'.
        /// </summary>
        private void CapNhat_MucDich_Phantram()
        {
            sSQL = "Update ThuaDat set Ma_MDSD = 'CLN' Where Ma_MDSD = 'LNC' or Ma_MDSD = 'LNQ' or Ma_MDSD = 'LNK'";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'RSX'  Where Ma_MDSD = 'RSN' or Ma_MDSD = 'RST' or Ma_MDSD = 'RSK' or Ma_MDSD = 'RSM'";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set Ma_MDSD = 'RPH'  Where Ma_MDSD = 'RPN' or Ma_MDSD = 'RPT' or Ma_MDSD = 'RPK' or Ma_MDSD = 'RPM'";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'RDD'  Where Ma_MDSD = 'RDN' or Ma_MDSD = 'RDT' or Ma_MDSD = 'RDK' or Ma_MDSD = 'RDM'";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'NTS'  Where Ma_MDSD = 'TNL' or Ma_MDSD = 'TSN'";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'BHK'  Where Ma_MDSD = 'COC' ";
            proData.DoSQL(sSQL);
            // The starred compound codes need their own statements, because the single-code
            // updates above match only whole values.
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ONT*BHK*'  Where Ma_MDSD = 'ONT*COC*' ";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ONT*CLN*'  Where Ma_MDSD = 'ONT*LNK*' ";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ONT*CLN*'  Where Ma_MDSD = 'ONT*LNQ*' ";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ONT*CLN*'  Where Ma_MDSD = 'ONT*LNC*' ";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ONT*NTS*'  Where Ma_MDSD = 'ONT*TSL*' or Ma_MDSD = 'ONT*TSN*'";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ONT*CLN*NTS*'  Where Ma_MDSD = 'ONT*LNC*TSN*' or Ma_MDSD = 'ONT*LNC*TSL*'";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ONT*RSX*'  Where Ma_MDSD = 'ONT*RSM*' or Ma_MDSD = 'ONT*RSN*' or Ma_MDSD = 'ONT*RST*' or Ma_MDSD = 'ONT*RSK*'";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ODT*BHK*'  Where Ma_MDSD = 'ODT*COC*' ";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ODT*CLN*'  Where Ma_MDSD = 'ODT*LNK*' ";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ODT*CLN*'  Where Ma_MDSD = 'ODT*LNQ*' ";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ODT*CLN*'  Where Ma_MDSD = 'ODT*LNC*' ";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ODT*NTS*'  Where Ma_MDSD = 'ODT*TSL*' or Ma_MDSD = 'ODT*TSN*'";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ODT*CLN*NTS*'  Where Ma_MDSD = 'ODT*LNC*TSN*' or Ma_MDSD = 'ODT*LNC*TSL*'";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'ODT*RSX*'  Where Ma_MDSD = 'ODT*RSM*' or Ma_MDSD = 'ODT*RSN*' or Ma_MDSD = 'ODT*RST*' or Ma_MDSD = 'ODT*RSK*'";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'TON*CLN*'  Where Ma_MDSD = 'TON*LNK*' or Ma_MDSD = 'TON*LNC*' or Ma_MDSD = 'TON*LNQ*' ";
            proData.DoSQL(sSQL);
            sSQL = "Update ThuaDat set  Ma_MDSD = 'DSK'  Where Ma_MDSD = 'TSK' ";
            proData.DoSQL(sSQL);
        }

        /// <summary>
        /// Fills blank owner names, marks residential parcels as "Lâu dài", and then computes the
        /// code columns for every CHUSD row of the commune. Any exception ends the loop silently,
        /// and the remaining rows keep their previous codes.
        /// </summary>
        private void CapNhatDiaChi()
        {
            // This local hides the strDiachi field, so the commune name used elsewhere is not
            // changed here.
            string strDiachi = "";
            OleDbCommand myCommand = new OleDbCommand();
            string strHo = string.Empty;
            string strTen = string.Empty;
            string strTenCha = string.Empty;
            try
            {
                // A null TEN_CSD or HO_CSD becomes '..' first, so the loop below always finds a
                // non-empty value to encode.
                strDiachi = "Update CHUSD Set TEN_CSD = '..'  Where TEN_CSD is null ";
                bool fb = proData.DoSQL(strDiachi);
                strDiachi = "Update CHUSD Set HO_CSD = '..'  Where HO_CSD is null ";
                bool fb1 = proData.DoSQL(strDiachi);
                strDiachi = "Update ThuaDat set HanSuDung = 'Lâu dài'   Where  Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT'";
                bool fb2 = proData.DoSQL(strDiachi);
                strDiachi = "Select Ma_CSD, HO_CSD, TEN_CSD from CHUSD  Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'  Order by TEN_CSD,HO_CSD ";
                proData.OpenConnect();
                myCommand.CommandText = strDiachi;
                myCommand.Connection = proData.oConnect;
                string[] strs;
                OleDbDataReader  myReader = myCommand.ExecuteReader();
                int i = 0;
                while (myReader.Read())
                {
                    strHo = myReader["HO_CSD"].ToString().Trim();
                    strTen = string.Empty;
                    strTenCha = string.Empty;
                    if (strHo != string.Empty)
                    {
                        // HO_CSD is split on single spaces. For example, "AA BB CC" gives strHo
                        // "AA", strTen "BB" and strTenCha "CC". A single word stays in strHo, and
                        // the other two parts stay empty.
                        if (strHo.IndexOf(' ') != -1)
                        {
                            strs = strHo.Split(' ');
                            strHo = strs[0];
                            strTen = strs[1];
                            if (strs.Length > 2)
                            {
                                strTenCha = strs[2];
                            }
                            else
                            {
                                strTenCha = string.Empty;
                            }
                        }
                        else
                        {
                            strTen = "";
                        }
                    }
                    // strDiachi now holds the TEN_CSD value, not an address. It decides whether
                    // real codes or zeros are written.
                    strDiachi = myReader["Ten_CSD"].ToString().Trim();
                    if (strDiachi != string.Empty)
                    {
                        sSQL = "Update CHUSD set ";

                        // Each code column takes CF_XML.getCodeTen's result unquoted. The TEN_CSD
                        // value is encoded at positions 0 to 5, and the three surname parts each
                        // at position 0.
                        sSQL += " codetendc = " + CF_XML.getCodeTen(strDiachi);
                        sSQL = sSQL + ", codeten = " + CF_XML.getCodeTen(strDiachi, 0);
                        sSQL = sSQL + ", codeten2 = " + CF_XML.getCodeTen(strDiachi, 1);
                        sSQL = sSQL + ", codeten3 = " + CF_XML.getCodeTen(strDiachi, 2);
                        sSQL = sSQL + ", codeten4 = " + CF_XML.getCodeTen(strDiachi, 3);
                        sSQL = sSQL + ", codeten5 = " + CF_XML.getCodeTen(strDiachi, 4);
                        sSQL = sSQL + ", codeten6 = " + CF_XML.getCodeTen(strDiachi, 5);
                        sSQL = sSQL + ", codeten7 = " + CF_XML.getCodeTen(strHo, 0);
                        sSQL = sSQL + ", codeten8 = " + CF_XML.getCodeTen(strTen, 0);
                        sSQL = sSQL + ", codeten89 = " + CF_XML.getCodeTen(strTenCha, 0);
                        sSQL = sSQL + "  Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' and Ma_CSD = '" + myReader["Ma_CSD"].ToString() + "'";
                    }
                    else
                    {
                        // With an empty TEN_CSD every code except codeten89 is reset to 0, and
                        // codeten89 keeps its previous value.
                        sSQL = "Update CHUSD set ";
                        sSQL += " codetendc = 0 ";
                        sSQL += ", codeten = 0 ";
                        sSQL += ", codeten2 = 0 ";
                        sSQL += ", codeten3 = 0 ";
                        sSQL += ", codeten4 = 0 ";
                        sSQL += ", codeten5 = 0 ";
                        sSQL += ", codeten6 = 0 ";
                        sSQL += ", codeten7 = 0 ";
                        sSQL += ", codeten8 = 0 ";

                        sSQL = sSQL + "  Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' and Ma_CSD = '" + myReader["Ma_CSD"].ToString() + "'";
                    }
                    bool fb3 = proData.DoSQL(sSQL);
                    i++;
                    if (i > 100)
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
            }
        }
        #region CHUYỂN THÔNG TIN

        /// <summary>
        /// Copies the numbered staging data into the working tables. It inserts one CHUSD row per
        /// owner group, one ThuaDat and one DangKy row per parcel group, then applies table-wide
        /// defaults and builds the Dia_Danh list from owner addresses.
        /// </summary>
        private void Chuyen_Thong_Tin_vao_DB()
        {
            string strSQL, strChu, strThua;
            int dem = 0;
            // Makes sure a placeholder owner with Ma_CSD '-1' exists for this commune, inserting
            // it once if it is absent.
            strSQL = "SELECT * From CHUSD Where Ma_CSD = '-1' and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
            proData.ConnectDB(strSQL);
            if (proData.oDataSet.Tables[0].Rows.Count < 1)
            {
                strSQL = "Insert into CHUSD(Ma_Xa, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + LIS.Components.GlobalDefining.strMaXa + "', '..Thùng rác','..','-1','1') ";
                proData.DoSQL(strSQL);
            }
            proData.CloseDB();
            #region chủ sử dụng
            // Grouping on every selected column collapses duplicate staging rows of the same
            // owner. Since CapNhat_PhuongBan numbered owners, each group carries its own Ma_PB.
            strSQL = " SELECT MA_XA, MA_DTSD, HO, TEN,NamSinh,SoHoKhau,NgayHoKhau, Dia_Chi, TEN_DD, Ma_PB,  ";
            strSQL += " CMND, NgayCapCMND, NoiCapCMND,GioiTinh,HoTenVoChong,NamSinhVC, SoCMNDVC, NgayCapVC, NoiCapVC";
            strSQL = strSQL + " From LUUDLBD  Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
            strSQL += " GROUP BY MA_XA, MA_DTSD, HO, TEN, DIA_CHI, TEN_DD, Ma_PB ,NamSinh,SoHoKhau,NgayHoKhau, ";
            strSQL += " CMND, NgayCapCMND, NoiCapCMND,GioiTinh,HoTenVoChong,NamSinhVC, SoCMNDVC, NgayCapVC, NoiCapVC";
            strSQL += " order by Ten, Ho ";
            proData.ConnectDB(strSQL);
            DataTable dtbtam = proData.oDataSet.Tables[0];
            int iCountRecords = dtbtam.Rows.Count;
            dem = 0;
            int icount = 0;
            string strTemp;
            if (dtbtam.Rows.Count > 0)
            {
                while (dem < iCountRecords)
                {
                    DataRow dtrow = dtbtam.Rows[dem];
                    // The values below follow this column list one to one. Adding or removing a
                    // column means changing the matching value branch in the same position.
                    strChu = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, HO_CSD, TEN_CSD,NAM_SINH, SO_HOKHAU, NgayCapHK,  Dia_danho, ";
                    strChu += " SO_CMND,NGAY_CAP, CAP_TAI,  ";
                    strChu += " [HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,  CapTaiVC,  ";
                    strChu += " DN, Ma_CSD, Gioi_Tinh, VoChong, LoaiGiayTo1, LoaiGiayTo2, MSDanToc1, MSDanToc2, QuocTich )";
                    strChu = strChu + " Values ('" + LIS.Components.GlobalDefining.strMaXa + "', ";
                    if (dtrow["Ma_DTSD"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["Ma_DTSD"].ToString() + "',";
                    }
                    else
                    {
                        strChu += " '1',";
                    }
                    if (dtrow["Ho"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["Ho"].ToString().Trim().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strChu += " '.',";
                    }
                    if (dtrow["Ten"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["Ten"].ToString().Trim().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strChu += " '.',";
                    }
                    if (dtrow["NamSinh"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["NamSinh"].ToString() + "',";
                    }
                    else
                    {
                        strChu += " null,";
                    }
                    if (dtrow["SoHoKhau"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["SoHoKhau"].ToString() + "',";
                    }
                    else
                    {
                        strChu += " null,";
                    }
                    if (dtrow["NgayHoKhau"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["NgayHoKhau"].ToString() + "',";
                    }
                    else
                    {
                        strChu += " null,";
                    }
                    if (dtrow["Dia_Chi"].ToString().Trim() != "")
                    {
                        // Removes the commune name from the address. For example, with the commune
                        // name "X", the address "Hamlet 3, X" becomes "Hamlet 3". The result is
                        // cut to 48 characters, and an empty result becomes ".".
                        string strDiaChiChu = dtrow["Dia_Chi"].ToString().Replace(", " + strDiachi, "").Replace(strDiachi, "").Trim();
                        if (strDiaChiChu != "")
                        {
                            if (strDiaChiChu.Length > 48)
                            {
                                strChu = strChu + " '" + strDiaChiChu.Substring(0, 48).Replace("'", "''") + "',";
                            }
                            else
                            {
                                strChu = strChu + " '" + strDiaChiChu.Replace("'", "''") + "',";
                            }
                        }
                        else
                        {
                            strChu += " '.',";
                        }
                    }
                    else
                    {
                        strChu += " '.',";
                    }
                    if (dtrow["CMND"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["CMND"].ToString() + "',";
                    }
                    else
                    {
                        strChu += " null,";
                    }
                    if (dtrow["NgayCapCMND"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["NgayCapCMND"].ToString() + "',";
                    }
                    else
                    {
                        strChu += " null,";
                    }
                    if (dtrow["NoiCapCMND"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["NoiCapCMND"].ToString() + "',";
                    }
                    else
                    {
                        strChu += " null,";
                    }
                    if (dtrow["HoTenVoChong"].ToString() != "")
                    {
                        // The spouse name fills both the [HO_TEN(V/C)] and HoTenVoChong columns,
                        // so both branches emit two values.
                        strChu = strChu + " '" + dtrow["HoTenVoChong"].ToString().Trim().Replace("'", "''") + "',  '" + dtrow["HoTenVoChong"].ToString().Trim().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strChu += " null, null, ";
                    }
                    if (dtrow["NamSinhVC"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["NamSinhVC"].ToString() + "',";
                    }
                    else
                    {
                        strChu += " null,";
                    }
                    if (dtrow["SoCMNDVC"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["SoCMNDVC"].ToString() + "',";
                    }
                    else
                    {
                        strChu += " null,";
                    }
                    if (dtrow["NgayCapVC"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["NgayCapVC"].ToString() + "',";
                    }
                    else
                    {
                        strChu += " null,";
                    }
                    if (dtrow["NoiCapVC"].ToString() != "")
                    {
                        strChu = strChu + " '" + dtrow["NoiCapVC"].ToString() + "',";
                    }
                    else
                    {
                        strChu += " null,";
                    }
                    // The DN column mirrors the chkDN box for every owner inserted in this run.
                    if (chkDN.Checked)
                    {
                        strChu += " True, ";
                    }
                    else
                    {
                        strChu += " False, ";
                    }
                    // Ma_PB becomes the owner's Ma_CSD. This is how the parcels inserted below,
                    // which also use Ma_PB, link to their owner.
                    strChu = strChu + "'" + dtrow["Ma_PB"].ToString() + "'";
                    // Gioi_Tinh is False when the surname text contains "Thị" or "thị", and True
                    // otherwise.
                    if (dtrow["Ho"].ToString().Contains("Thị") || dtrow["Ho"].ToString().Contains("thị"))
                    {
                        strChu += ", False ";
                    }
                    else
                    {
                        strChu += ", True ";
                    }
                    // Fixed values for VoChong, both document types, both ethnicity codes and
                    // nationality.
                    strChu += ",  True, 'CMND', 'CMND', 1, 1,  'Việt Nam')";
                    bool fb = proData.DoSQL(strChu);
                    dem++;
                    icount++;
                    if (icount > 100)
                    {
                        icount = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
                txtTongDienTichTo.Text = "";
            }
            proData.CloseDB();
            dtbtam.Dispose();
            #endregion

            #region thửa đất
            // Each distinct parcel group becomes one ThuaDat row. Ordering by sheet then parcel
            // makes the DangKy numbering below follow map order.
            strSQL = " SELECT Ma_Xa, Ma_PB, MA_DTSD,TO_BD, TCT, TTT, LRD, DT, KH1, QuaTrinhThayDoi, DIA_CHI, DTCu, MDSDQuyHoach,  MDSDChiTiet, DiaDanhDat,  ThoiDiemBienDong ";
            strSQL += " FROM LUUDLBD ";
            strSQL = strSQL + " Where  Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
            strSQL += " Group by  Ma_Xa, Ma_PB, MA_DTSD, TO_BD, TCT, TTT, LRD, DT, KH1, DIA_CHI, QuaTrinhThayDoi,DTCu, MDSDQuyHoach,  MDSDChiTiet, DiaDanhDat, ThoiDiemBienDong";
            strSQL += " ORDER BY To_BD, TCT;";
            proData.ConnectDB(strSQL);
            strTemp = "";
            if (proData.oDataSet.Tables.Count > 0)
            {
                dtbtam = proData.oDataSet.Tables[0];
                iCountRecords = dtbtam.Rows.Count;
                dem = 0;
                icount = 0;
                if (dtbtam.Rows.Count > 0)
                {
                    while (dem < iCountRecords)
                    {
                        DataRow dtrowt = dtbtam.Rows[dem];
                        // The area is parsed from the DT text and rounded to one decimal, the same
                        // way the import rounds it. A value that cannot be parsed is written as 0.
                        double d = 0d, dtTho = 0d;
                        double.TryParse(dtrowt["DT"].ToString(), out d);
                        double.TryParse(txtDienTichTho.Text, out dtTho);
                        d = Math.Round(d, 1);
                        dtTho = Math.Round(dtTho, 1);
                        strThua = " INSERT INTO THUADAT ( Ma_Xa, Ma_CSD, SH_BD, Ma_thua, Ma_LD, Dia_Danh, DIEN_TICH, DienTichCu, MDSDQuyHoach,  MDSDChiTiet,";
                        strThua += " NguonGocTat, NguonGoc, QuaTrinhThayDoi,GiayToKemTheo,LyDo, CoQuanCapCu, ";
                        strThua += " ThoiDiemBienDong,HanSuDung,LoaiDon,DuDieuKienCapGiay,";
                        strThua += " DaDangKy, DonViCap, NoiCapGCN, KhuDanCu, MDSDKiemKe,";
                        strThua += " MucDichChinh, SuDungChung, UyQuyenKy,  NguonGocDatO, MA_MDSD )";
                        // Ma_CSD, SH_BD and Ma_thua are all quoted copies of the staging values,
                        // so Ma_PB links each parcel to its owner.
                        strThua = strThua + " Values ('" + LIS.Components.GlobalDefining.strMaXa + "','" + dtrowt["Ma_PB"].ToString() + "','" + dtrowt["TO_BD"].ToString() + "','" + dtrowt["TCT"].ToString() + "'";
                        if (dtrowt["LRD"].ToString() != "")
                        {
                            strThua = strThua + " ,'" + dtrowt["LRD"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strThua += ",null";
                        }
                        if (dtrowt["DiaDanhDat"].ToString().Trim() != "")
                        {
                            // The place name gets the same commune-name removal and 48-character
                            // limit as owner addresses, but an empty result becomes null instead
                            // of ".".
                            string strsql = dtrowt["DiaDanhDat"].ToString().Replace(", " + strDiachi, "").Replace(strDiachi, "").Trim();
                            if (strsql != "")
                            {
                                if (strsql.Length > 48)
                                {
                                    strThua = strThua + ", '" + strsql.Substring(0, 48).Replace("'", "''") + "'  ";
                                }
                                else
                                {
                                    strThua = strThua + ", '" + strsql.Replace("'", "''") + "' ";
                                }
                            }
                            else
                            {
                                strThua += ", null ";
                            }
                        }
                        else
                        {
                            strThua += ", null ";
                        }
                        if (dtrowt["DT"].ToString() != "")
                        {
                            strThua += " ,'" + d.ToString(CultureInfo.InvariantCulture) + "'";//Dientich
                        }
                        else
                        {
                            strThua += ",null";
                        }
                        // A stored old area of "0" is treated like no value and written as null.
                        if (dtrowt["DTCu"].ToString() != "" && dtrowt["DTCu"].ToString() != "0")
                        {
                            strThua = strThua + " ,'" + Convert.ToString(dtrowt["DTCu"], CultureInfo.InvariantCulture) + "'";//Dientich cu
                        }
                        else
                        {
                            strThua += ",null";
                        }
                        if (dtrowt["MDSDQuyHoach"].ToString() != "")
                        {
                            strThua = strThua + " ,'" + dtrowt["MDSDQuyHoach"].ToString() + "'";
                        }
                        else
                        {
                            strThua += ",null";
                        }
                        if (dtrowt["MDSDChiTiet"].ToString() != "")
                        {
                            strThua = strThua + " ,'" + dtrowt["MDSDChiTiet"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strThua += ",null";
                        }
                        // The origin text applies to every parcel, except that Ma_DTSD 10, 11 or
                        // 12 forces "DG-QL". The second column holds check_DoDuocGiaoConHieuLuc's
                        // result for that text, or null when it returns empty.
                        if (txtNguonGoc.Text != "")
                        {
                            strTemp = txtNguonGoc.Text;
                            if (dtrowt["Ma_DTSD"].ToString().Trim() == "10"
                                || dtrowt["Ma_DTSD"].ToString().Trim() == "11" || dtrowt["Ma_DTSD"].ToString().Trim() == "12")
                            {
                                strTemp = "DG-QL";
                            }
                            strThua = strThua + " ,'" + strTemp.Replace("'", "''") + "'";
                            if (CF_DLDC.check_DoDuocGiaoConHieuLuc(strTemp, proData) != "")
                            {
                                strThua = strThua + " ,'" + CF_DLDC.check_DoDuocGiaoConHieuLuc(strTemp, proData) + "' ";
                            }
                            else
                                strThua += ", null ";
                        }
                        else
                        {
                            strThua += ",null, null ";
                        }
                        if (dtrowt["QuaTrinhThayDoi"].ToString() != "")
                        {
                            strThua = strThua + " ,'" + dtrowt["QuaTrinhThayDoi"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strThua += ",null ";
                        }
                        if (txtGiayToKemTheo.Text != "")
                        {
                            strThua = strThua + ", '" + txtGiayToKemTheo.Text.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strThua += ", null";
                        }
                        if (txtLyDo.Text != "")
                        {
                            strThua = strThua + ", '" + txtLyDo.Text.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strThua += ", null";
                        }
                        if (txtCoQuanCapCu.Text != "")
                        {
                            strThua = strThua + ", '" + txtCoQuanCapCu.Text.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strThua += ", null";
                        }
                        if (dtrowt["ThoiDiemBienDong"].ToString() != "")
                        {
                            strThua = strThua + " ,'" + dtrowt["ThoiDiemBienDong"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strThua += ",null ";
                        }
                        
                        if (txtHanSuDung.Text != "")
                        {
                            strThua = strThua + ", '" + txtHanSuDung.Text.Replace("'", "''") + "'";
                        }
                        else
                        {
                            strThua += ", null";
                        }
                        // LoaiDon is 1 and DuDieuKienCapGiay is True for every inserted parcel,
                        // and DaDangKy follows chkDN.
                        strThua += ", 1 ,True ";
                        if (chkDN.Checked)
                        {
                            strThua += ", True ";
                        }
                        else
                        {
                            strThua += ",  False ";
                        }
                        // Ma_DTSD "1" selects DonViCap 2 and NoiCapGCN 'CS'. Any other value
                        // selects 1 and 'CT'.
                        if (dtrowt["Ma_DTSD"].ToString().Trim() == "1")
                        {
                            strThua += ", 2, 'CS', ";
                        }
                        else
                        {
                            strThua += ", 1, 'CT', ";
                        }
                        // KhuDanCu takes is_DoDuocGiaoKhongThoiHan of the use code, so "ONT" gives
                        // True and "LUC" gives False. A parcel with no code gets True.
                        if (dtrowt["KH1"].ToString() != "")
                        {
                            strThua = strThua + " " + is_DoDuocGiaoKhongThoiHan(dtrowt["KH1"].ToString()).ToString() + " ,";
                        }
                        else
                        {
                            strThua += " True , ";
                        }
                        if (dtrowt["KH1"].ToString() != "")
                        {
                            // MDSDKiemKe is looked up from LoaiDat.MDSuDungGCN. An unknown code
                            // yields "" and is written as null.
                            string strtemp = getMDSDtoMDSD_GCN(dtrowt["KH1"].ToString());
                            if (strtemp != "")
                            {
                                strThua = strThua + " '" + strtemp + "', ";
                            }
                            else
                            {
                                strThua += " null, ";
                            }
                        }
                        else
                        {
                            strThua += " null, ";
                        }
                        // Fixed MucDichChinh '1', SuDungChung '0' and UyQuyenKy True.
                        strThua += " '1', '0', True, ";
                        if (dtrowt["KH1"].ToString() != "")
                        {
                            // A trimmed use code longer than three characters, such as "ONT*CLN*",
                            // sets NguonGocDatO to 'CNQ-CTT'. Shorter codes leave it null.
                            if (dtrowt["KH1"].ToString().Trim().Length > 3)
                            {
                                strThua = strThua + " 'CNQ-CTT', '" + dtrowt["KH1"].ToString().Replace("'", "''") + "')";
                            }
                            else
                            {
                                strThua = strThua + " null , '" + dtrowt["KH1"].ToString().Replace("'", "''") + "')";
                            }
                        }
                        else
                        {
                            strThua += " null, null )";
                        }
                        bool fb = proData.DoSQL(strThua);
                        dem++;
                        // DonDangKy takes dem after its increment, so the parcels are numbered 1,
                        // 2, 3 in query order.
                        string strSQl = " INSERT INTO DangKy( MSXa, MSChu, SoHieuToBanDo, SoThuTuThua  ";
                        strSQl += ", DonDangKy, DangKy ) ";
                        strSQl = strSQl + " Values ('" + LIS.Components.GlobalDefining.strMaXa + "','" + dtrowt["Ma_PB"].ToString() + "','" + dtrowt["TO_BD"].ToString() + "','" + dtrowt["TCT"].ToString() + "' ";
                        strSQl += ", " + dem + " ";
                        if (chkDN.Checked)
                        {
                            strSQl += ", True ";
                        }
                        else
                        {
                            strSQl += ", False ";
                        }
                        strSQl += " )";
                        proData.DoSQL(strSQl);
                        icount++;
                        if (icount > 100)
                        {
                            icount = 0;
                            prbar.Value = 0;
                        }
                        prbar.PerformStep();
                    }
                }
            }
            proData.CloseDB();
            dtbtam.Dispose();
            #endregion

            // With chkDN checked, every owner except the placeholder and every ThuaDat row is
            // marked, not only the rows inserted in this run.
            if (chkDN.Checked)
            {
                strSQL = "Update CHUSD set DN = True Where Ma_CSD <> '-1' ";

                bool fb = proData.DoSQL(strSQL);

                strSQL = "Update  ThuaDat set DuDieuKienCapGiay = True";
                proData.DoSQL(strSQL);
            }
            // Overwrites CoQuanCapCu on all ThuaDat rows with the text box value.
            if (txtCoQuanCapCu.Text != "")
            {
                strSQL = "Update ThuaDat set CoQuanCapCu = '" + txtCoQuanCapCu.Text.Replace("'", "''") + "'";
                proData.DoSQL(strSQL);
            }
            if (txtGiayToKemTheo.Text != "")
            {
                strSQL = "Update ThuaDat set GiayToKemTheo ='" + txtGiayToKemTheo.Text.Replace("'", "''") + "'";
            }

            // Fills CAP_TAI only where it is still null, so existing owners keep their values.
            if (txtCapTai.Text != "")
            {
                strSQL = "Update CHUSD set CAP_TAI ='" + txtCapTai.Text.Replace("'", "''") + "' Where Cap_Tai is null ";
                proData.DoSQL(strSQL);
            }
            // MSLoaiGCN and HinhThucSoHuu get the defaults 11 and 5 wherever they are null.
            strSQL = "Update ThuaDat set MSLoaiGCN = 11 Where MSLoaiGCN is null ";
            proData.DoSQL(strSQL);

            strSQL = "Update ThuaDat set HinhThucSoHuu = 5 Where HinhThucSoHuu is null ";
            proData.DoSQL(strSQL);

            double dienTichTho;
            // Sets the residential area only when the box parses as a number. It applies to rows
            // whose Ma_MDSD is longer than five characters: "ONT*CLN*" (8 characters) qualifies,
            // while "ONT" does not.
            if (double.TryParse(txtDienTichTho.Text, out dienTichTho))
            {
                strSQL = "Update ThuaDat set DienTichTho = " + dienTichTho.ToString(CultureInfo.InvariantCulture) + ", HanSuDungDatO = 'Lâu dài' ";
                strSQL += " , MucDichChinh = '1+0'  Where len(Ma_MDSD) > 5 ";
                proData.DoSQL(strSQL);
            }

            strSQL = "Update MucDichSuDung set HanSuDung = 'Lâu dài' Where MucDichSuDung = 'ONT' or MucDichSuDung = 'ODT' ";
            proData.DoSQL(strSQL);
            #region
            // Builds the Dia_Danh list from the distinct non-null Dia_DanhO values of this
            // commune's owners, in alphabetical order.
            strSQL = "Select Dia_DanhO From ChuSD Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
            strSQL += " and Dia_danhO is not null Group by Dia_danhO Order by Dia_DanhO ";
            proData.ConnectDB(strSQL);
            if (proData.oDataSet.Tables.Count > 0)
            {
                dtbtam = proData.oDataSet.Tables[0];
                dem = 1;
                foreach (DataRow dtr in dtbtam.Rows)
                {
                    // ID 10 is skipped for ordinary names and given only to "Xâm canh". Ordinary
                    // names get 1 to 9, then 11, 12 and so on. A "Xâm canh" row still consumes a
                    // counter value.
                    if (dem == 10)
                        dem++;
                    strSQL = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + LIS.Components.GlobalDefining.strMaXa + "', ";
                    if (dtr["Dia_DanhO"].ToString() == "Xâm canh")
                    {
                        strSQL = strSQL + " '" + dtr["Dia_DanhO"].ToString() + "', '10')";
                    }
                    else
                    {
                        if (dtr["Dia_DanhO"].ToString().Trim() != "")
                            strSQL = strSQL + " '" + dtr["Dia_DanhO"].ToString().Trim().Replace("'", "''") + "', '" + dem + "')";
                    }
                    proData.DoSQL(strSQL);
                    dem++;
                    // The bar is stepped by hand here and wraps to 0 once it reaches 100.
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
                // "Xâm canh" is inserted with ID 10 after the loop whether or not it appeared
                // among the addresses.
                strSQL = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + LIS.Components.GlobalDefining.strMaXa + "', ";
                strSQL += " 'Xâm canh', '10')";
                proData.DoSQL(strSQL);
            }
            #endregion
            prbar.Value = 0;
        }

        /// <summary>
        /// Picks an origin code from the use code and Ma_DTSD. Later rules override earlier ones.
        /// For example, "SKC" with Ma_DTSD "11" returns "DG-QL", "ONT" with "1" returns "CNQ-CTT",
        /// and any other pair returns the text box value or "CNQ-KTT".
        /// </summary>
        private string sNguonGoc(string strMDSD, string strMaDTSD)
        {
            string sreturn = "CNQ-KTT";
            if (txtNguonGoc.Text != "")
            {
                sreturn = txtNguonGoc.Text;
            }
            if (strMDSD == "ONT" || strMDSD == "ODT")
            {
                sreturn = "CNQ-CTT";
            }
            if (strMDSD == "SKK" || strMDSD == "SKN" || strMDSD == "SKT" || strMDSD == "SKC"
                || strMDSD == "TMD" || strMDSD == "SKS" || strMDSD == "SKX")
            {
                sreturn = "DG-KTT";
            }
            if (strMaDTSD == "10" || strMaDTSD == "11" || strMaDTSD == "12")
            {
                sreturn = "DG-QL";
            }
            return sreturn;
        }

        /// <summary>
        /// Maps a use code to a Ma_DTSD value. For example, "BCS", the import's default symbol,
        /// gives "10" and "SKC" gives "2". Compound codes match only when written exactly as
        /// listed, such as "TON+CLN".
        /// </summary>
        private string sMaDoiTuongSuDung(string strMDSD, string strHo, string strTen)
        {
            string sreturn = "1";
            switch (strMDSD)
            {
                case "TSC": case "TSK": case "CQP": case "CAN": case "DDL": case "DNL":
                case "DCH": case "DDT": case "DBV": case "DRA": case "RPH": case "RPD":
                    sreturn = "3";
                    break;
                case "TON": case "TON+CLN": case "TON+LNC": case "TON+LNQ": case "TON+LNK":
                case "TON+BHK": case "TON+NHK": case "ONT+TON": case "ODT+TON":
                    sreturn = "9";
                    break;
                case "TIN": case "ODT+TIN": case "ONT+TIN":
                    sreturn = "9";
                    break;
                case "SKK": case "SKN": case "SKT": case "TMD": case "SKC": case "SKX": case "SKS":
                    sreturn = "2";
                    break;
                case "DSH": case "DKV":
                    sreturn = "9";
                    break;
                case "DGT": case "DTL": case "BCS": case "NCS": case "DCS": case "MVT":
                case "MVR": case "MVK": case "SON": case "MNC": case "NTD":
                    sreturn = "10";
                    break;
                case "DNG":
                    sreturn = "6";
                    break;
                case "DTS": case "DVH": case "DXH": case "DYT": case "DGD": case "DTT": case "DKH": case "DSK":
                    sreturn = "4";
                    break;
                // For unlisted codes, the text "UBND" in either name part yields "3", and anything
                // else yields "1".
                default:
                    if (strHo.Contains("UBND") || strTen.Contains("UBND"))
                    {
                        sreturn = "3";
                    }
                    else
                    {
                        sreturn = "1";
                    }
                    break;
            }
            return sreturn;
        }

        /// <summary>
        /// Returns false for an empty code and for each listed code, and true otherwise. The input
        /// is trimmed first, so " LUC " gives false and "ONT" gives true.
        /// </summary>
        private bool is_DoDuocGiaoKhongThoiHan(string strLoaiDu)
        {
            bool i = true;
            strLoaiDu = strLoaiDu.Trim();
            i = (strLoaiDu != "") && (strLoaiDu != "LUC") && (strLoaiDu != "LUN") && (strLoaiDu != "LUK") && (strLoaiDu != "NTS") && (strLoaiDu != "LMU") && (strLoaiDu != "RSX") && (strLoaiDu != "RPH") && (strLoaiDu != "RDD");
            i = i && (strLoaiDu != "MVT") && (strLoaiDu != "MVR") && (strLoaiDu != "MVK") && (strLoaiDu != "DCS") && (strLoaiDu != "NCS") && (strLoaiDu != "NTD") && (strLoaiDu != "SON") && (strLoaiDu != "MNC");
            i = i && (strLoaiDu != "DGT") && (strLoaiDu != "DTL") && (strLoaiDu != "DRA") && (strLoaiDu != "DDT") && (strLoaiDu != "DDL") && (strLoaiDu != "DNL") && (strLoaiDu != "SKC") && (strLoaiDu != "SKX");
            i = i && (strLoaiDu != "SKK") && (strLoaiDu != "SKN") && (strLoaiDu != "SKT") && (strLoaiDu != "CQP") && (strLoaiDu != "CAN");
            return i;
        }

        /// <summary>
        /// Hàm trả về trường mdsdgcn tương ứng với chuỗi sLADM_MDSD
        /// </summary>
        /// <param name="sLADM_MDSD">Mục đích sử dụng</param>
        /// <returns></returns>
        private string getMDSDtoMDSD_GCN(string sLADM_MDSD)
        {
            // An empty result tells Chuyen_Thong_Tin_vao_DB to write null.
            string sreturn = "";
            sSQL = "Select MDSuDungGCN   From LoaiDat  Where  MDSuDung = '" + sLADM_MDSD.Replace("'", "''") + "'";
            proData.ConnectDB( sSQL);

            if (proData.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = proData.oDataSet.Tables[0];
                if (dtb.Rows.Count > 0)
                {
                    DataRow dtrow = dtb.Rows[0];
                    sreturn = dtrow["MDSuDungGCN"].ToString();
                }
                dtb.Dispose();
            }
            return sreturn;
        }
        #endregion

        /// <summary>
        /// Updates ThuaDat rows that already exist from the staging data, matched by sheet, parcel
        /// and commune. It sets the area, land type and, when present, the use code, and inserts
        /// nothing.
        /// </summary>
        private void btnUpdateMellaza_Click(object sender, EventArgs e)
        {
            int dem = 0, iCountRecords = 0, icount = 0;
            sSQL = " SELECT Ma_Xa, Ma_PB, MA_DTSD,TO_BD, TCT, TTT, LRD, DT, KH1, QuaTrinhThayDoi, DIA_CHI, DTCu, MDSDQuyHoach,  MDSDChiTiet, DiaDanhDat,  ThoiDiemBienDong ";
            sSQL += " FROM LUUDLBD ";
            sSQL = sSQL + " Where  Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
            sSQL += " Group by  Ma_Xa, Ma_PB, MA_DTSD, TO_BD, TCT, TTT, LRD, DT, KH1, DIA_CHI, QuaTrinhThayDoi,DTCu, MDSDQuyHoach,  MDSDChiTiet, DiaDanhDat, ThoiDiemBienDong";
            sSQL += " ORDER BY To_BD, TCT;";
            proData.ConnectDB(sSQL);
            if (proData.oDataSet.Tables.Count > 0)
            {
                DataTable dtbtam = proData.oDataSet.Tables[0];
                iCountRecords = dtbtam.Rows.Count;
                dem = 0;
                icount = 0;
                if (dtbtam.Rows.Count > 0)
                {
                    while (dem < iCountRecords)
                    {
                        DataRow dtrowt = dtbtam.Rows[dem];
                        double dttxd=0d;
                        double dtthua = 0d;
                        double.TryParse(dtrowt["DT"].ToString(), out dttxd);
                        double.TryParse(txtDienTichTho.Text, out dtthua);

                        // Unlike the transfer, the area is not rounded. A DT value that cannot be
                        // parsed writes 0.
                        string strSQL = "Update ThuaDat Set Dien_Tich = " + dttxd.ToString(CultureInfo.InvariantCulture);
                        if (dtrowt["LRD"].ToString() != "")
                        {
                            strSQL = strSQL + " , Ma_LD = '" + dtrowt["LRD"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            // A missing land type is written as the unquoted number 55, while
                            // present values are quoted.
                            strSQL += ", Ma_LD = 55";
                        }
                        // A parcel with no KH1 keeps its current Ma_MDSD.
                        if (dtrowt["KH1"].ToString() != "")
                        {
                            strSQL = strSQL + ", Ma_MDSD =  '" + dtrowt["KH1"].ToString().Replace("'", "''") + "' ";
                        }
                        // sGiaTriSoSQL keeps numeric sheet and parcel values unquoted, so they
                        // compare as numbers against SH_BD and Ma_Thua.
                        strSQL += " Where SH_BD = " + sGiaTriSoSQL(dtrowt["TO_BD"].ToString());
                        strSQL += " and Ma_Thua = " + sGiaTriSoSQL(dtrowt["TCT"].ToString());
                        strSQL += " and Ma_xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                        proData.DoSQL(strSQL);
                        dem++;
                        icount++;

                        if (icount > 100)
                        {
                            icount = 0;
                            prbar.Value = 0;
                        }
                        prbar.PerformStep();
                    }
                }
            }
            MessageBox.Show("Đã cập nhật thông tin diện tích và loại đất từ bản đồ !", LIS.Components.GlobalDefining.messCaption);
            prbar.Visible = false;
        }
        #region Code tự sinh
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbFamis2010;
        private System.Windows.Forms.RadioButton rbFamis2003;
        private System.Windows.Forms.RadioButton rbFamis2000;
        private LIS.Components.MyXPButton btnOpenFileDlg;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox panel7;
        private System.Windows.Forms.ListView lvwCTBD;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgvThuaDat;
        private System.Windows.Forms.GroupBox groupBox4;
        private LIS.Components.MyXPButton btnChuyenThongTin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtGiayToKemTheo;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkDN;
        private System.Windows.Forms.TextBox txtCoQuanCapCu;
        private System.Windows.Forms.TextBox txtCapTai;
        private System.Windows.Forms.TextBox txtHanSuDung;
        private System.Windows.Forms.TextBox txtNguonGoc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDienTichTho;
        private LIS.Components.MyXPButton btnLayThongTin;
        private System.Windows.Forms.ProgressBar prbar;
        private LIS.Components.MyXPButton btnXoaToBanDo;
        private System.Windows.Forms.TextBox txtTongDienTichTo;
        private System.Windows.Forms.TextBox txtTongThua;
        private System.Windows.Forms.TextBox txtBanDo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtLyDo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ListView lvwFile;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rbFamis2011;
        private System.Windows.Forms.Panel panel8;
        private LIS.Components.MyXPButton btnUpdateMellaza;
        /// <summary>
        /// The sheet chosen in lvwCTBD. Empty until a selection is made, and every per-sheet query
        /// and the delete button read it.
        /// </summary>
        private string _maToBanDo = string.Empty;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. rbFamis2011 starts checked with no CheckedChanged handler wired,
        /// lvwCTBD carries the control name "lvwToBanDo", and txtDienTichTho, txtNguonGoc, txtLyDo
        /// and txtGiayToKemTheo start with the default values the transfer uses.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbFamis2011 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lvwFile = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnLayThongTin = new LIS.Components.MyXPButton();
            this.rbFamis2010 = new System.Windows.Forms.RadioButton();
            this.rbFamis2003 = new System.Windows.Forms.RadioButton();
            this.rbFamis2000 = new System.Windows.Forms.RadioButton();
            this.btnOpenFileDlg = new LIS.Components.MyXPButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtTongDienTichTo = new System.Windows.Forms.TextBox();
            this.txtTongThua = new System.Windows.Forms.TextBox();
            this.txtBanDo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dgvThuaDat = new System.Windows.Forms.DataGridView();
            this.panel7 = new System.Windows.Forms.GroupBox();
            this.btnXoaToBanDo = new LIS.Components.MyXPButton();
            this.lvwCTBD = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnUpdateMellaza = new LIS.Components.MyXPButton();
            this.txtLyDo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkDN = new System.Windows.Forms.CheckBox();
            this.txtCoQuanCapCu = new System.Windows.Forms.TextBox();
            this.txtCapTai = new System.Windows.Forms.TextBox();
            this.txtHanSuDung = new System.Windows.Forms.TextBox();
            this.txtNguonGoc = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDienTichTho = new System.Windows.Forms.TextBox();
            this.btnChuyenThongTin = new LIS.Components.MyXPButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGiayToKemTheo = new System.Windows.Forms.TextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvThuaDat)).BeginInit();
            this.panel7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(0, 26);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(452, 29);
            this.lblTieuDe.TabIndex = 496;
            this.lblTieuDe.Text = "a";
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbFamis2011);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.btnLayThongTin);
            this.groupBox1.Controls.Add(this.rbFamis2010);
            this.groupBox1.Controls.Add(this.rbFamis2003);
            this.groupBox1.Controls.Add(this.rbFamis2000);
            this.groupBox1.Controls.Add(this.btnOpenFileDlg);
            this.groupBox1.Location = new System.Drawing.Point(458, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(519, 141);
            this.groupBox1.TabIndex = 498;
            this.groupBox1.TabStop = false;
            // 
            // rbFamis2011
            // 
            this.rbFamis2011.AutoSize = true;
            this.rbFamis2011.Checked = true;
            this.rbFamis2011.Location = new System.Drawing.Point(22, 7);
            this.rbFamis2011.Name = "rbFamis2011";
            this.rbFamis2011.Size = new System.Drawing.Size(108, 17);
            this.rbFamis2011.TabIndex = 520;
            this.rbFamis2011.TabStop = true;
            this.rbFamis2011.Text = "Famis2011 trở lên";
            this.rbFamis2011.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lvwFile);
            this.groupBox5.Location = new System.Drawing.Point(163, 7);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(175, 138);
            this.groupBox5.TabIndex = 519;
            this.groupBox5.TabStop = false;
            // 
            // lvwFile
            // 
            this.lvwFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.lvwFile.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwFile.FullRowSelect = true;
            this.lvwFile.GridLines = true;
            this.lvwFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwFile.HideSelection = false;
            this.lvwFile.HoverSelection = true;
            this.lvwFile.Location = new System.Drawing.Point(6, 9);
            this.lvwFile.MultiSelect = false;
            this.lvwFile.Name = "lvwFile";
            this.lvwFile.Size = new System.Drawing.Size(162, 121);
            this.lvwFile.TabIndex = 519;
            this.lvwFile.UseCompatibleStateImageBehavior = false;
            this.lvwFile.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 35;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 99;
            // 
            // btnLayThongTin
            // 
            this.btnLayThongTin.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnLayThongTin.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnLayThongTin.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnLayThongTin.Location = new System.Drawing.Point(372, 101);
            this.btnLayThongTin.Name = "btnLayThongTin";
            this.btnLayThongTin.Size = new System.Drawing.Size(137, 35);
            this.btnLayThongTin.TabIndex = 514;
            this.btnLayThongTin.Text = "Lấy thông tin";
            this.btnLayThongTin.UseVisualStyleBackColor = true;
            this.btnLayThongTin.Click += new System.EventHandler(this.btnLayThongTin_Click);
            // 
            // rbFamis2010
            // 
            this.rbFamis2010.AutoSize = true;
            this.rbFamis2010.Location = new System.Drawing.Point(22, 43);
            this.rbFamis2010.Name = "rbFamis2010";
            this.rbFamis2010.Size = new System.Drawing.Size(109, 17);
            this.rbFamis2010.TabIndex = 502;
            this.rbFamis2010.Text = "Famis2007 - 2010";
            this.rbFamis2010.UseVisualStyleBackColor = true;
            this.rbFamis2010.CheckedChanged += new System.EventHandler(this.rbFamis2010_CheckedChanged);
            // 
            // rbFamis2003
            // 
            this.rbFamis2003.AutoSize = true;
            this.rbFamis2003.Location = new System.Drawing.Point(22, 74);
            this.rbFamis2003.Name = "rbFamis2003";
            this.rbFamis2003.Size = new System.Drawing.Size(112, 17);
            this.rbFamis2003.TabIndex = 501;
            this.rbFamis2003.Text = "Famis 2003 - 2006";
            this.rbFamis2003.UseVisualStyleBackColor = true;
            this.rbFamis2003.CheckedChanged += new System.EventHandler(this.rbFamis2003_CheckedChanged);
            // 
            // rbFamis2000
            // 
            this.rbFamis2000.AutoSize = true;
            this.rbFamis2000.Location = new System.Drawing.Point(22, 108);
            this.rbFamis2000.Name = "rbFamis2000";
            this.rbFamis2000.Size = new System.Drawing.Size(79, 17);
            this.rbFamis2000.TabIndex = 500;
            this.rbFamis2000.Text = "Famis 2000";
            this.rbFamis2000.UseVisualStyleBackColor = true;
            this.rbFamis2000.CheckedChanged += new System.EventHandler(this.rbFamis2000_CheckedChanged);
            // 
            // btnOpenFileDlg
            // 
            this.btnOpenFileDlg.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new System.Drawing.Point(369, 16);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(140, 39);
            this.btnOpenFileDlg.TabIndex = 497;
            this.btnOpenFileDlg.Text = "Mở chọn các file text (DCx.txt)";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.panel7);
            this.groupBox2.Location = new System.Drawing.Point(3, 139);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(975, 293);
            this.groupBox2.TabIndex = 499;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtTongDienTichTo);
            this.groupBox3.Controls.Add(this.txtTongThua);
            this.groupBox3.Controls.Add(this.txtBanDo);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.dgvThuaDat);
            this.groupBox3.Location = new System.Drawing.Point(151, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(822, 272);
            this.groupBox3.TabIndex = 459;
            this.groupBox3.TabStop = false;
            // 
            // txtTongDienTichTo
            // 
            this.txtTongDienTichTo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongDienTichTo.ForeColor = System.Drawing.Color.Black;
            this.txtTongDienTichTo.Location = new System.Drawing.Point(700, 246);
            this.txtTongDienTichTo.Name = "txtTongDienTichTo";
            this.txtTongDienTichTo.Size = new System.Drawing.Size(118, 22);
            this.txtTongDienTichTo.TabIndex = 517;
            this.txtTongDienTichTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTongThua
            // 
            this.txtTongThua.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongThua.ForeColor = System.Drawing.Color.Black;
            this.txtTongThua.Location = new System.Drawing.Point(276, 246);
            this.txtTongThua.Name = "txtTongThua";
            this.txtTongThua.Size = new System.Drawing.Size(71, 22);
            this.txtTongThua.TabIndex = 516;
            this.txtTongThua.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBanDo
            // 
            this.txtBanDo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBanDo.ForeColor = System.Drawing.Color.Black;
            this.txtBanDo.Location = new System.Drawing.Point(83, 246);
            this.txtBanDo.Name = "txtBanDo";
            this.txtBanDo.Size = new System.Drawing.Size(71, 22);
            this.txtBanDo.TabIndex = 515;
            this.txtBanDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(546, 248);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(152, 22);
            this.label11.TabIndex = 507;
            this.label11.Text = "Tổng diện tích tờ bản đồ";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(183, 249);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 22);
            this.label10.TabIndex = 506;
            this.label10.Text = "Tổng số thửa";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(16, 249);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 22);
            this.label9.TabIndex = 505;
            this.label9.Text = "Tờ bản đồ";
            // 
            // dgvThuaDat
            // 
            this.dgvThuaDat.BackgroundColor = System.Drawing.SystemColors.HighlightText;
            this.dgvThuaDat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvThuaDat.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvThuaDat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvThuaDat.Location = new System.Drawing.Point(7, 16);
            this.dgvThuaDat.MultiSelect = false;
            this.dgvThuaDat.Name = "dgvThuaDat";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvThuaDat.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvThuaDat.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvThuaDat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvThuaDat.Size = new System.Drawing.Size(806, 227);
            this.dgvThuaDat.TabIndex = 48;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnXoaToBanDo);
            this.panel7.Controls.Add(this.lvwCTBD);
            this.panel7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel7.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.panel7.Location = new System.Drawing.Point(5, 9);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(140, 273);
            this.panel7.TabIndex = 334;
            this.panel7.TabStop = false;
            this.panel7.Tag = "";
            // 
            // btnXoaToBanDo
            // 
            this.btnXoaToBanDo.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnXoaToBanDo.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnXoaToBanDo.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnXoaToBanDo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXoaToBanDo.ForeColor = System.Drawing.Color.Red;
            this.btnXoaToBanDo.Location = new System.Drawing.Point(6, 247);
            this.btnXoaToBanDo.Name = "btnXoaToBanDo";
            this.btnXoaToBanDo.Size = new System.Drawing.Size(126, 20);
            this.btnXoaToBanDo.TabIndex = 515;
            this.btnXoaToBanDo.Text = "Xóa tờ bản đồ này";
            this.btnXoaToBanDo.UseVisualStyleBackColor = true;
            this.btnXoaToBanDo.Click += new System.EventHandler(this.btnXoaToBanDo_Click);
            // 
            // lvwCTBD
            // 
            this.lvwCTBD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvwCTBD.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwCTBD.FullRowSelect = true;
            this.lvwCTBD.GridLines = true;
            this.lvwCTBD.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwCTBD.HideSelection = false;
            this.lvwCTBD.HoverSelection = true;
            this.lvwCTBD.Location = new System.Drawing.Point(6, 16);
            this.lvwCTBD.MultiSelect = false;
            this.lvwCTBD.Name = "lvwToBanDo";
            this.lvwCTBD.Size = new System.Drawing.Size(128, 225);
            this.lvwCTBD.TabIndex = 75;
            this.lvwCTBD.UseCompatibleStateImageBehavior = false;
            this.lvwCTBD.View = System.Windows.Forms.View.Details;
            this.lvwCTBD.SelectedIndexChanged += new System.EventHandler(this.lvwCTBD_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Tờ bản đồ";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 105;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnUpdateMellaza);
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
            this.groupBox4.Location = new System.Drawing.Point(3, 427);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(975, 128);
            this.groupBox4.TabIndex = 502;
            this.groupBox4.TabStop = false;
            // 
            // btnUpdateMellaza
            // 
            this.btnUpdateMellaza.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnUpdateMellaza.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnUpdateMellaza.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnUpdateMellaza.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateMellaza.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnUpdateMellaza.Location = new System.Drawing.Point(435, 99);
            this.btnUpdateMellaza.Name = "btnUpdateMellaza";
            this.btnUpdateMellaza.Size = new System.Drawing.Size(148, 26);
            this.btnUpdateMellaza.TabIndex = 522;
            this.btnUpdateMellaza.Text = "Cập nhật diện tích, loại đất";
            this.btnUpdateMellaza.UseVisualStyleBackColor = true;
            this.btnUpdateMellaza.Click += new System.EventHandler(this.btnUpdateMellaza_Click);
            // 
            // txtLyDo
            // 
            this.txtLyDo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLyDo.ForeColor = System.Drawing.Color.Black;
            this.txtLyDo.Location = new System.Drawing.Point(426, 37);
            this.txtLyDo.Name = "txtLyDo";
            this.txtLyDo.Size = new System.Drawing.Size(315, 22);
            this.txtLyDo.TabIndex = 521;
            this.txtLyDo.Text = "Xin cấp lại theo số liệu đo đạc chính quy";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(363, 39);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 22);
            this.label12.TabIndex = 520;
            this.label12.Text = "Lý do";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(480, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 22);
            this.label7.TabIndex = 519;
            this.label7.Text = "m2";
            // 
            // chkDN
            // 
            this.chkDN.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDN.Location = new System.Drawing.Point(955, 37);
            this.chkDN.Name = "chkDN";
            this.chkDN.Size = new System.Drawing.Size(20, 24);
            this.chkDN.TabIndex = 518;
            // 
            // txtCoQuanCapCu
            // 
            this.txtCoQuanCapCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCoQuanCapCu.ForeColor = System.Drawing.Color.Black;
            this.txtCoQuanCapCu.Location = new System.Drawing.Point(589, 66);
            this.txtCoQuanCapCu.Name = "txtCoQuanCapCu";
            this.txtCoQuanCapCu.Size = new System.Drawing.Size(379, 22);
            this.txtCoQuanCapCu.TabIndex = 517;
            // 
            // txtCapTai
            // 
            this.txtCapTai.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCapTai.ForeColor = System.Drawing.Color.Black;
            this.txtCapTai.Location = new System.Drawing.Point(851, 11);
            this.txtCapTai.Name = "txtCapTai";
            this.txtCapTai.Size = new System.Drawing.Size(118, 22);
            this.txtCapTai.TabIndex = 516;
            this.txtCapTai.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtHanSuDung
            // 
            this.txtHanSuDung.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHanSuDung.ForeColor = System.Drawing.Color.Black;
            this.txtHanSuDung.Location = new System.Drawing.Point(99, 37);
            this.txtHanSuDung.Name = "txtHanSuDung";
            this.txtHanSuDung.Size = new System.Drawing.Size(206, 22);
            this.txtHanSuDung.TabIndex = 515;
            this.txtHanSuDung.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNguonGoc
            // 
            this.txtNguonGoc.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNguonGoc.ForeColor = System.Drawing.Color.Black;
            this.txtNguonGoc.Location = new System.Drawing.Point(659, 11);
            this.txtNguonGoc.Name = "txtNguonGoc";
            this.txtNguonGoc.Size = new System.Drawing.Size(82, 22);
            this.txtNguonGoc.TabIndex = 514;
            this.txtNguonGoc.Text = "CNQ-KTT";
            this.txtNguonGoc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(789, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(164, 22);
            this.label6.TabIndex = 513;
            this.label6.Text = "Chuyển hết sang đã đăng ký";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 22);
            this.label5.TabIndex = 512;
            this.label5.Text = "Hạn sử dụng";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(431, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(161, 22);
            this.label4.TabIndex = 511;
            this.label4.Text = "Cơ quan cấp GCN QSDĐ cũ";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(754, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 22);
            this.label3.TabIndex = 510;
            this.label3.Text = "Nơi cấp CMND";
            // 
            // txtDienTichTho
            // 
            this.txtDienTichTho.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDienTichTho.ForeColor = System.Drawing.Color.Black;
            this.txtDienTichTho.Location = new System.Drawing.Point(426, 11);
            this.txtDienTichTho.Name = "txtDienTichTho";
            this.txtDienTichTho.Size = new System.Drawing.Size(50, 22);
            this.txtDienTichTho.TabIndex = 509;
            this.txtDienTichTho.Text = "300";
            this.txtDienTichTho.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnChuyenThongTin
            // 
            this.btnChuyenThongTin.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnChuyenThongTin.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnChuyenThongTin.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnChuyenThongTin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChuyenThongTin.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnChuyenThongTin.Location = new System.Drawing.Point(589, 98);
            this.btnChuyenThongTin.Name = "btnChuyenThongTin";
            this.btnChuyenThongTin.Size = new System.Drawing.Size(380, 26);
            this.btnChuyenThongTin.TabIndex = 508;
            this.btnChuyenThongTin.Text = "Chuyển thông tin vào phần mềm (chỉ được click 1 lần)";
            this.btnChuyenThongTin.UseVisualStyleBackColor = true;
            this.btnChuyenThongTin.Click += new System.EventHandler(this.btnChuyenThongTin_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(6, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(458, 21);
            this.label2.TabIndex = 505;
            this.label2.Text = "Những thửa có mục đích kép (ví dụ ONT+CLN) thì tách ra diện tích đất ở là";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(571, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 22);
            this.label1.TabIndex = 504;
            this.label1.Text = "Nguồn gốc";
            // 
            // txtGiayToKemTheo
            // 
            this.txtGiayToKemTheo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGiayToKemTheo.ForeColor = System.Drawing.Color.Black;
            this.txtGiayToKemTheo.Location = new System.Drawing.Point(63, 66);
            this.txtGiayToKemTheo.Multiline = true;
            this.txtGiayToKemTheo.Name = "txtGiayToKemTheo";
            this.txtGiayToKemTheo.Size = new System.Drawing.Size(366, 58);
            this.txtGiayToKemTheo.TabIndex = 502;
            this.txtGiayToKemTheo.Text = "- CMND (phô tô); Sổ hộ khẩu (phô tô); GCNQSDĐ (phô tô)";
            // 
            // label116
            // 
            this.label116.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label116.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label116.Location = new System.Drawing.Point(10, 70);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(57, 55);
            this.label116.TabIndex = 503;
            this.label116.Text = "Giấy tờ nộp kèm theo đơn";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(-2, 568);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(986, 8);
            this.panel2.TabIndex = 505;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(-2, 144);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(985, 7);
            this.panel3.TabIndex = 506;
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(-2, 557);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(980, 12);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 521;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Location = new System.Drawing.Point(289, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0, 145);
            this.panel1.TabIndex = 523;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SteelBlue;
            this.panel4.Location = new System.Drawing.Point(-2, 427);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(988, 8);
            this.panel4.TabIndex = 526;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.SteelBlue;
            this.panel8.Location = new System.Drawing.Point(983, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(3, 575);
            this.panel8.TabIndex = 615;
            // 
            // frmLayThongTinTuBanDo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(987, 577);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.prbar);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblTieuDe);
            this.MaximizeBox = false;
            this.Name = "frmLayThongTinTuBanDo";
            this.Text = "Lấy thông tin từ bản đồ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLayThongTinTuBanDo_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvThuaDat)).EndInit();
            this.panel7.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Code tự sinh
    }
}
