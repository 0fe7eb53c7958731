/*
 * Drives a WinForms screen for grouping land users into approval rounds, reading commune and
 * office headings from the database when the form is built. Filter_CC_CN lists owners with
 * qualifying parcels that are in no round yet, and Load_List_CSD_DaXetDuyet lists the owners of
 * one given round. Each listing method builds Access SQL text, runs it through the shared
 * ProcessData object, and copies the first result table into a ListView and a count label.
 * JustOnly hands out one cached instance, which the closing handler clears. Many alias properties
 * and one-line forwarders map other names onto these same controls, the data object and the
 * listing methods.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using LIS.Components;
using A;
using System.IO;
using Microsoft.Office.Interop.Word;

namespace LIS
{
    public partial class frmXetDuyetDonDangKy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared data object for every query on the form. Each listing method reads
        /// oDataSet.Tables[0] right after its own ConnectDB call, before any other query runs.
        /// </summary>
        private LIS.Components.ProcessData myProcessData;
        A.MucdichSD myMucdich;
        /// <summary>
        /// Headings and signer details, read once in the constructor. sDiaDanh also backs the
        /// strTenHuyen and sTenHuyen properties.
        /// </summary>
        String sDuongPho, sKhuPho, sTenUBND, sNguoiKy, sChucDanh, sTenPhong, sTenCanBoDC, sDiaDanh;
        /// <summary>
        /// Holds the SQL text last built by a listing method. The constructor declares a local of
        /// the same name, so its query text never lands in this field.
        /// </summary>
        string strSQL;
        int nLAN = 0;
        string sDotXD = null;
        OleDbCommand oCmd = null;
        OleDbDataReader oReader = null;
        /// <summary>
        /// Set in the constructor to Missing.Value, true and false, so they can be passed by
        /// reference as object arguments to Word interop calls.
        /// </summary>
        Object oMissing;
        object tBool;
        object fBool;
        Microsoft.Office.Interop.Word.Application oWord;
        Microsoft.Office.Interop.Word.Document oWordDoc;
        System.Data.DataTable oTable;
        /// <summary>
        /// Cached instance returned by JustOnly; null means no form is open.
        /// </summary>
        public static frmXetDuyetDonDangKy fForm = null;
        /// <summary>
        /// Creates the form on the first call and returns the same object afterwards. Once the
        /// closing handler nulls fForm, the next call builds a fresh form and reruns the
        /// constructor's database reads.
        /// </summary>
        public static frmXetDuyetDonDangKy JustOnly()
        {
            if (fForm == null) fForm = new frmXetDuyetDonDangKy();
            return fForm;
        }
        private void frmXetDuyetDonDangKy_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Dropping the reference makes JustOnly construct a new form next time instead of
            // returning the closed one.
            fForm = null;
        }
        LIS.Components.MyXPButton btnThoat;
        private System.Windows.Forms.Panel panel_title;
        private System.Windows.Forms.Label label_CN_VPDK { get { return lblTieuDe; } }
        private System.Windows.Forms.RadioButton RdSuDung;
        private System.Windows.Forms.RadioButton RdQuanRi;
        private System.Windows.Forms.Panel panel_c;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private LIS.Components.MyXPButton btnIn;
        private LIS.Components.MyXPButton btnDB;
        /// <summary>
        /// Alias for the left list, lvwCSD1, which Filter_CC_CN fills with owners not yet in any
        /// round.
        /// </summary>
        private System.Windows.Forms.ListView lstCSD { get { return lvwCSD1; } }
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.TextBox txtTDO = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.Label label5;
        private LIS.Components.MyXPButton btnLocTheodieukien;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ComboBox DcbKhuPho { get { return cboChonDiaDanh; } }
        private System.Windows.Forms.Label label10 { get { return lbSoChuSD; } }
        /// <summary>
        /// Alias for lvwCSD2. Despite its name, Load_List_CSD_DaXetDuyet fills it with owners
        /// already assigned to the given round.
        /// </summary>
        private System.Windows.Forms.ListView lstChuaDuyet { get { return lvwCSD2; } }
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.Label label8 { get { return lbChuSDXetDuyet; } }
        private LIS.Components.MyXPButton btnDuyet;
        private LIS.Components.MyXPButton btnDatCav;
        private System.Windows.Forms.TextBox txtMaThua;
        private System.Windows.Forms.TextBox txtTimSoTo;
        private System.Windows.Forms.TextBox txtMaCSD;
        private System.Windows.Forms.TextBox txtSoThua;
        private LIS.Components.MyXPButton btnGCSDCHO;
        private System.Windows.Forms.Label lbmaCCCD;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button myXPButton2;
        private System.Windows.Forms.Button myXPButton3;
        private System.Windows.Forms.Button myXPButton4;
        private System.Windows.Forms.Button myXPButton5;
        private System.Windows.Forms.Button myXPButton6;
        private System.Windows.Forms.Button myXPButton7;
        private System.Windows.Forms.Button myXPButton8;
        private System.Windows.Forms.Button myXPButton9;
        private System.Windows.Forms.Button myXPButton10;
        private System.Windows.Forms.Button myXPButton11;
        private System.Windows.Forms.Button myXPButton12;
        private System.Windows.Forms.Button myXPButton13;
        private System.Windows.Forms.Button myXPButton14;
        private System.Windows.Forms.Button myXPButton15;
        private System.Windows.Forms.Button myXPButton16;
        private System.Windows.Forms.Button myXPButton17;
        private System.Windows.Forms.Button myXPButton18;
        private System.Windows.Forms.Button myXPButton19;
        private System.Windows.Forms.Button myXPButton20;
        private System.Windows.Forms.Button myXPButton21;
        private System.Windows.Forms.Button myXPButton22;
        private System.Windows.Forms.Button myXPButton24;
        private System.Windows.Forms.Button myXPButton25;
        private System.Windows.Forms.Button myXPButton26;
        private System.Windows.Forms.Button myXPButton27;
        private System.Windows.Forms.Button btnTimCSD;
        private System.Windows.Forms.RadioButton radioButton_NhacSD;
        private System.Windows.Forms.RadioButton radioButton_SoDo;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// ProBarDHinh, pbLapBan and prgXuat all return the same prbar, so the 0–1000 range set in
        /// the constructor applies under every one of these names.
        /// </summary>
        private System.Windows.Forms.ProgressBar ProBarDHinh { get { return prbar; } }
        private System.Windows.Forms.ComboBox DcbLoaiTimKiem;
        private System.Windows.Forms.Label label12;
        private LIS.Components.MyXPButton btnXemCSD;
        private LIS.Components.MyXPButton btnExcel;
        private LIS.Components.MyXPButton btxIn;
        private LIS.Components.MyXPButton myXPButton23;
        private LIS.Components.MyXPButton btnTim;
        private System.Windows.Forms.CheckBox ckHienThiTenNMD;
        private System.Windows.Forms.CheckBox ckHienThiThuaDat;
        private LIS.Components.MyXPButton btnLuu;
        private System.Windows.Forms.Panel panel4;
        #region names the pieces use, pointed at the data object and the controls of the view (.7)
        /// <summary>
        /// The properties below give several names to a few shared objects. Every ProcessData alias
        /// returns myProcessData, and each control alias returns one designer control; for example,
        /// optLoaiCapDoi and chkLoaiGiayMoi are both optCapDoi. Changing a control through any
        /// alias changes the shared control.
        /// </summary>
        String strQuery, sSQL, strSQLStatement, strTruyVanCapXa, sSelect;
        System.Data.DataTable tbTam;
        LIS.Components.ProcessData oProcessDB { get { return myProcessData; } }
        LIS.Components.ProcessData accTable { get { return myProcessData; } }
        LIS.Components.ProcessData _oDatatable { get { return myProcessData; } }
        LIS.Components.ProcessData OleDB { get { return myProcessData; } }
        LIS.Components.ProcessData MyProcessData { get { return myProcessData; } }
        OleDbCommand MyCommand;
        Microsoft.Office.Interop.Word.Application m_objWord;
        Microsoft.Office.Interop.Word.Document m_objDoc, oDoc;
        /// <summary>
        /// Nothing is the Missing.Value marker for skipped optional Word arguments; readOnly and
        /// oFalse are boxed false values for by-reference object parameters.
        /// </summary>
        object Nothing = System.Reflection.Missing.Value, readOnly = false, oFalse = false;
        System.Windows.Forms.ListView lvwDanhSachBanDau { get { return lvwCSD1; } }
        System.Windows.Forms.ListView lvwDanhSachXetDuyet { get { return lvwCSD2; } }
        System.Windows.Forms.Label lblSoChuXetDuyet { get { return lbChuSDXetDuyet; } }
        System.Windows.Forms.ComboBox cboThon { get { return cboChonDiaDanh; } }
        System.Windows.Forms.ComboBox cboDotXetDuyet { get { return cboDotCongKhai; } }
        System.Windows.Forms.ComboBox cmbDotXetDuyet { get { return cboDotCongKhai; } }
        /// <summary>
        /// txtBBXD, txtLanXetDuyet, cboTienTo, cboDotXetDuyet and cmbDotXetDuyet all resolve to the
        /// single combo cboDotCongKhai, whatever their names suggest.
        /// </summary>
        System.Windows.Forms.ComboBox txtBBXD { get { return cboDotCongKhai; } }
        System.Windows.Forms.ComboBox txtLanXetDuyet { get { return cboDotCongKhai; } }
        System.Windows.Forms.ComboBox cboTienTo { get { return cboDotCongKhai; } }
        System.Windows.Forms.TextBox txtSoDotXetDuyet { get { return txtDotXetDuyet; } }
        System.Windows.Forms.TextBox txtTimHo { get { return txtTHo; } }
        System.Windows.Forms.TextBox txtTimTen { get { return txtTTen; } }
        System.Windows.Forms.TextBox txtTimToBD { get { return txtTToBD; } }
        System.Windows.Forms.TextBox txtTimThuaSo { get { return txtTThuaSo; } }
        LIS.Components.MyXPButton btnTimChu { get { return btnTimKiem; } }
        System.Windows.Forms.RadioButton optLoaiCapMoi { get { return optCapMoi; } }
        System.Windows.Forms.RadioButton optLoaiCapDoi { get { return optCapDoi; } }
        System.Windows.Forms.RadioButton optLoaiBienDong { get { return optBienDong; } }
        System.Windows.Forms.RadioButton chkLoaiGiayMoi { get { return optCapDoi; } }
        System.Windows.Forms.RadioButton chkLoaiBienDong { get { return optBienDong; } }
        System.Windows.Forms.RadioButton optThuTuTatCa { get { return optTatCa; } }
        System.Windows.Forms.RadioButton rdLapBan { get { return optTheoDiaChiChuSuDung; } }
        System.Windows.Forms.CheckBox optNguonGocCu { get { return chkNguonGoc; } }
        System.Windows.Forms.ProgressBar pbLapBan { get { return prbar; } }
        System.Windows.Forms.ProgressBar prgXuat { get { return prbar; } }
        /// <summary>
        /// These seven string properties read GlobalDefining.TenXa on every access, so they follow
        /// later changes to it instead of holding a copy.
        /// </summary>
        String strTenXa { get { return GlobalDefining.TenXa; } }
        String strTenXa2 { get { return GlobalDefining.TenXa; } }
        String strTenXaDiaChi { get { return GlobalDefining.TenXa; } }
        String strTableName { get { return GlobalDefining.TenXa; } }
        String sTenXa { get { return GlobalDefining.TenXa; } }
        String sTaiXaPhuong { get { return GlobalDefining.TenXa; } }
        String sNoiKy { get { return GlobalDefining.TenXa; } }
        String strTenHuyen { get { return sDiaDanh; } }
        String sTenHuyen { get { return sDiaDanh; } }
        /// <summary>
        /// LoadPhe and LoadChuSD go to the two Filter_CC_CN overloads, LoadHienThi goes to
        /// Load_List_CSD_DaXetDuyet, and both LoaiXetDuyet and sLoaiDon return CheckDe65's result.
        /// </summary>
        void LoadPhe(string thon) { Filter_CC_CN(thon); }
        void LoadHienThi(string lan) { Load_List_CSD_DaXetDuyet(lan); }
        void LoadChuSD(string s1, string s2) { Filter_CC_CN(s1, s2); }
        string LoaiXetDuyet() { return CheckDe65(); }
        string sLoaiDon() { return CheckDe65(); }
        /// <summary>
        /// SumSoHo forwards to TimSoDonDangKy. SumSoThua and SumSoThuaTinhTrang both forward to
        /// DanhSachDonDangKy, and the latter also passes iCap.
        /// </summary>
        string SumSoHo(int iLanDK, int iLoaiDon, string strPhe, bool chiPhe_O) { return TimSoDonDangKy(iLanDK, iLoaiDon, strPhe, chiPhe_O); }
        string SumSoThua(int iLanDK, int iLoaiDon, string strPhe, bool chiPhe_O) { return DanhSachDonDangKy(iLanDK, iLoaiDon, strPhe, chiPhe_O); }
        string SumSoThuaTinhTrang(int iLanDK, int iLoaiDon, string strPhe, bool chiPhe_O, int iCap) { return DanhSachDonDangKy(iLanDK, iLoaiDon, strPhe, chiPhe_O, iCap); }
        #endregion

        /// <summary>The heading of the residence place, the commune.</summary>
        private string Load_TieuDeODanh()
        {
            // Read from the global on each call, not cached.
            return GlobalDefining.TenXa;
        }

        /// <summary>Public list of the round: eligible (06) and not eligible (062).</summary>
        private void btnDanhSach06_Click(object sender, EventArgs e)
        {
            // Both buttons call CongKhaiCapGiay; only the flag decides which list is produced.
            CongKhaiCapGiay(true);
        }

        private void btnDanhSach062_Click(object sender, EventArgs e)
        {
            CongKhaiCapGiay(false);
        }

        /// <summary>
        /// Closes (true) or opens (false) the round to changes: the buttons that move owners in or
        /// out of it, save it or delete it.
        /// </summary>
        private void Luu_CongKhaiXetDuyet_LockXetDuyet(bool bKhoa)
        {
            // One chained assignment sets all six Enabled flags to !bKhoa, so true disables every
            // one of them and false enables every one.
            btnAdd.Enabled = btnAddAll.Enabled = btnRemove.Enabled = btnRemoveAll.Enabled = btnDotXetDuyet.Enabled = btnDelete.Enabled = !bKhoa;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Constructor
        /// </summary>
        public frmXetDuyetDonDangKy()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The data object and the lookup helper must exist before the progress bar setup and
            // the heading reads below.
            myProcessData = new LIS.Components.ProcessData();
            myMucdich = new A.MucdichSD();
            // Range 0–1000 with step 1. The value of 50 set in btnSave_Click therefore fills 5% of
            // the bar.
            ProBarDHinh.Minimum = 0;
            ProBarDHinh.Maximum = 1000;
            ProBarDHinh.Step = 1;

            // The connection is opened explicitly for the lookups that take oConnect and closed
            // right after the last one.
            myProcessData.OpenConnect();
            label_CN_VPDK.Text = myMucdich.Get_Ten_Phong_DC(myProcessData.oConnect);
            sTenPhong = myMucdich.Get_Ten_UBND(myProcessData.oConnect);
            sNguoiKy = myMucdich.Get_TenNguoiKy(myProcessData.oConnect);
            sChucDanh = myMucdich.Get_ChucDanh(myProcessData.oConnect);
            sDuongPho = myMucdich.Get_Ten_Duong(myProcessData.oConnect);
            sKhuPho = myMucdich.Get_TenNguoiKy(myProcessData.oConnect);
            sTenCanBoDC = myMucdich.Get_Ten_Bien_Ban(myProcessData.oConnect);
            sDiaDanh = myMucdich.Get_Ten_Huyen_DC(myProcessData.oConnect);
            myProcessData.oConnect.Close();
            // The first SELECT has no WHERE, so it yields one identical row per Dia_Danh row.
            // UNION (not UNION ALL) collapses these into a single extra row with DD_ID '0'. If
            // Dia_Danh is empty, that extra row does not appear.
            string strSQL = "Select '0' as DD_ID, '- TÊt c¶ th«n(Êp, khu phè) -' as Ten_DD " + " from Dia_Danh";
            // Real place names are limited to the current commune. ORDER BY Ten_DD sorts the fixed
            // row by its text along with the others, so its position depends on that text.
            strSQL = strSQL + " union Select DD_ID, Ten_DD " + " From Dia_Danh" + " Where Ma_Xa = '" + GlobalDefining.strMaXa + "' "
                + " order by Ten_DD ";
            myProcessData.ConnectDB(strSQL);
            DcbKhuPho.DataSource = myProcessData.oDataSet.Tables[0];
            txtTDO.Text = Load_TieuDeODanh();
            // Runs only after the data object and the headings are ready.
            Hien_cmbLanDK();
            //--------Gan tham bien Doc - noi dung viet trong file Word;
            oMissing = System.Reflection.Missing.Value;
            tBool = true;
            fBool = false;
            // Per-commune folder under the application's startup directory, created on the first
            // run.
            string strFolder = System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            if (System.IO.Directory.Exists(strFolder) == false)
            {
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(strFolder);
            }
        }
        #endregion
        /// <summary>
        /// slbDD is a place name to match against Dia_DanhO; an empty string lists owners from
        /// every place.
        /// </summary>
        private void Filter_CC_CN(string slbDD)
        {
            //--------Lọc kết quả theo điều kiện đã Checked lên (ThuaDat + CHUSD) - > DataTable.
            strSQL = "Select  a.Ma_CSD, Dia_DanhO, Ho_CSD & \" \" & Ten_CSD, Nam_Sinh  From CHUSD a, ThuaDat b ";
            // Joins each owner to their parcels in the same commune. abs(DN) = 1 accepts a DN of 1
            // or -1 (Access stores true as -1) and rejects 0.
            strSQL += " Where  a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and ";
            strSQL += " a.Ma_Xa = '" + GlobalDefining.strMaXa + "'  and abs(DN) = 1 " ;
            // loc theo Khu pho
            if (slbDD != "")
            {
                // Doubling each apostrophe keeps a place name that contains one inside a single
                // SQL string literal.
                strSQL = strSQL + " and Dia_DanhO = '" + slbDD.Replace("'", "''") + "'";
            }  
            // chi lay CSD chua thuoc dot xet duyet
            strSQL += " and (DotXetDuyet is null or DotXetDuyet = 0 ) " ;
            // CheckDe65 runs twice here. An empty result skips the LoaiDon filter; any other value
            // is inserted unquoted, so it must be numeric SQL text.
            if (LoaiXetDuyet() != "") strSQL = strSQL + " and LoaiDon = " + LoaiXetDuyet();
            // Grouping turns an owner's many parcel rows into one list row. Access requires every
            // ORDER BY column of a grouped query to be grouped, which is why the code columns
            // appear in both clauses.
            strSQL += " group by a.Ma_CSD, Dia_DanhO, Ho_CSD, Ten_CSD, Nam_Sinh, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8,codeten89 ";
            strSQL += " Order by Dia_DanhO, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8,codeten89 , Ho_CSD";
            myProcessData.ConnectDB(strSQL);
            // Cleared first so the list shows only this query's rows.
            lstCSD.Items.Clear();
            A.CommonFunction ofrm = new CommonFunction();
            ofrm.fillDataGrid(lstCSD, myProcessData.oDataSet.Tables[0]);
            // The count is the number of grouped rows, which is one per owner shown.
            label10.Text = "Có " + myProcessData.oDataSet.Tables[0].Rows.Count.ToString() + "  Chủ sử dụng";
        }
        /// <summary>
        /// Both arguments are SQL fragments appended verbatim after the abs(DN) condition, so each
        /// must start with " and ". An empty string skips that fragment.
        /// </summary>
        private void Filter_CC_CN(String sqlString_Find_DB1, String sqlString_Find_DB2)
        {
            //--------Lọc kết quả theo điều kiện đã Checked lên (ThuaDat + CHUSD) - > DataTable.
            strSQL = "Select  a.Ma_CSD, Dia_DanhO, Ho_CSD & \" \" & Ten_CSD, Nam_Sinh  From CHUSD a, ThuaDat b ";
            strSQL += " Where  a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and ";
            strSQL += " a.Ma_Xa = '" + GlobalDefining.strMaXa + "'  and abs(DN) = 1   ";
            if (sqlString_Find_DB1 != "")
            {
                strSQL += sqlString_Find_DB1;
            }
            if (sqlString_Find_DB2 != "")
            {
                strSQL += sqlString_Find_DB2;
            }
            // Same "no round yet" rule as the single-place overload.
            strSQL += " and (DotXetDuyet is null or DotXetDuyet = 0 ) ";
            if (LoaiXetDuyet() != "") strSQL = strSQL + " and LoaiDon = " + LoaiXetDuyet();
            strSQL += " group by a.Ma_CSD, Dia_DanhO, Ho_CSD, Ten_CSD, Nam_Sinh, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8,codeten89 ";
            strSQL += " Order by Dia_DanhO, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8,codeten89 , Ho_CSD";
            myProcessData.ConnectDB(strSQL);
            lstCSD.Items.Clear();
            A.CommonFunction ofrm = new CommonFunction();
            ofrm.fillDataGrid(lstCSD, myProcessData.oDataSet.Tables[0]);
            label10.Text = "Có " + myProcessData.oDataSet.Tables[0].Rows.Count.ToString() + "  Chủ sử dụng";
        }
        /// <summary>
        /// Lists the owners of round sDotXetDuyet. An empty string drops the round filter, so
        /// owners in any round and owners in none all appear.
        /// </summary>
        private void Load_List_CSD_DaXetDuyet(string sDotXetDuyet)
        {
            //--------Lọc kết quả theo điều kiện đã Checked lên (ThuaDat + CHUSD) - > DataTable.
            strSQL = "Select  a.Ma_CSD, Dia_DanhO, Ho_CSD & \" \" & Ten_CSD, Nam_Sinh  From CHUSD a, ThuaDat b ";
            strSQL += " Where  a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and ";
            strSQL += " a.Ma_Xa = '" + GlobalDefining.strMaXa + "'  and abs(DN) = 1 " ;
            //Them dieu kien loai don la Dot Xet Duyet
            if (sDotXetDuyet != "")
            {
                // Inserted unquoted, so sDotXetDuyet must be numeric text such as "3".
                strSQL = strSQL + " and DotXetDuyet = " + sDotXetDuyet;
            }
            strSQL += " group by a.Ma_CSD, Dia_DanhO, Ho_CSD, Ten_CSD, Nam_Sinh, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8,codeten89 ";
            strSQL += " Order by Dia_DanhO, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8,codeten89 , Ho_CSD";
            myProcessData.ConnectDB(strSQL);
            lstChuaDuyet.Items.Clear();
            A.CommonFunction ofrm = new CommonFunction();
            ofrm.fillDataGrid(lstChuaDuyet, myProcessData.oDataSet.Tables[0]);
            // label8 resolves to lbChuSDXetDuyet, the count label for the round list.
            label8.Text = "Có " + myProcessData.oDataSet.Tables[0].Rows.Count.ToString() + "  Chủ sử dụng được xét duyệt";
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // The bar is shown at 50 of 1000 while LapBienBanXetDuyet runs and is hidden once it
            // returns.
            ProBarDHinh.Visible = true;
            ProBarDHinh.Value = 50;
            LapBienBanXetDuyet();
            ProBarDHinh.Visible = false;
        }
    }
}
