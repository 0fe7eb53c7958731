namespace LIS
{
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using LIS.Components;

    /// <summary>
    /// The controls the designer creates, and the names the pieces of this screen give to the
    /// same controls, data and database objects. Each piece came from another version of the
    /// form; its names are joined here to the built copy's controls: one progress bar (prbar),
    /// one sheet preview (dgvExcel and the sheet table behind it), the three file boxes and the
    /// check boxes beside the buttons that read them.
    /// </summary>
    public partial class frmLayThongTinTuPhanMemKhac
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.TextBox txtFileNameBanDo;
        private System.Windows.Forms.TextBox txtFileNameEXCEL;
        private System.Windows.Forms.TextBox txtMa_CSD;
        private System.Windows.Forms.ProgressBar prbar;
        private System.Windows.Forms.DataGridView dgvExcel;
        private System.Windows.Forms.CheckBox chkCapNhatDaDk;
        private System.Windows.Forms.CheckBox chkCapNhatLoaiDon;
        private System.Windows.Forms.CheckBox chkCapNhatNNChiTiet;
        private System.Windows.Forms.CheckBox chkCapNhatNguonGocTat;
        private System.Windows.Forms.CheckBox chkCapNhatSoPH;
        private System.Windows.Forms.CheckBox chkDaDangKy;
        private System.Windows.Forms.CheckBox chkDuDKCG;
        private LIS.Components.MyXPButton btnCapNhatNguonInGiayTHIEU;
        private LIS.Components.MyXPButton btnCapNhatTongHopHauGiang;
        private LIS.Components.MyXPButton btnChuyenThongTin;
        private LIS.Components.MyXPButton btnChuyenThongTinEXCEL;
        private LIS.Components.MyXPButton btnOpenFileDlg;
        private LIS.Components.MyXPButton btnOpenFileDlgEXCEL;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnCapNhatDLMELLAZA;
        private System.Windows.Forms.Button btnCapNhatDSDaTrinhKy;
        private System.Windows.Forms.Button btnCapNhatDSDuDKCG;
        private System.Windows.Forms.Button btnCapNhatDSInGCN;
        private System.Windows.Forms.Button btnCapNhatDaDK;
        private System.Windows.Forms.Button btnCapNhatDiaChi;
        private System.Windows.Forms.Button btnCapNhatHOSO;
        private System.Windows.Forms.Button btnCapNhatMaDTSD;
        private System.Windows.Forms.Button btnCapNhatMaLD;
        private System.Windows.Forms.Button btnCapNhatNguonGocDon;
        private System.Windows.Forms.Button btnCapNhatNguonGocTT17;
        private System.Windows.Forms.Button btnCapNhatNguonGocTT24;
        private System.Windows.Forms.Button btnCapNhatSoPHGCN;
        private System.Windows.Forms.Button btnCapNhatTuBD;
        private System.Windows.Forms.Button btnChuyenThongTinBanDo;
        private System.Windows.Forms.Button btnInsertDSExcel;
        private System.Windows.Forms.Button btnOpenFileDlgBanDo;
        private System.Windows.Forms.Button btnSSChenhLech;
        private System.Windows.Forms.Button btnSoSanhChenhLech;
        private System.Windows.Forms.Button btnSoSanhDSDaDK;
        private System.Windows.Forms.Button btnThemThuaTuBD;
        private System.Windows.Forms.Button btnXuatExcel;

        // The progress bar, under each piece's name.
        private ProgressBar progressBar1 { get { return prbar; } }
        private ProgressBar proMain { get { return prbar; } }
        private ProgressBar pbStatusHienTrangDiaChinhExcer { get { return prbar; } }
        private ProgressBar pbrProgress { get { return prbar; } }
        private ProgressBar prbCapNhatChu { get { return prbar; } }
        private ProgressBar pb1 { get { return prbar; } }
        private ProgressBar pbTienTrinh { get { return prbar; } }
        private ProgressBar pBarImport { get { return prbar; } }
        private ProgressBar prbThucHien { get { return prbar; } }

        // The sheet preview and the sheet behind it (filled by LayThongTinTuPhanMemKhac).
        private DataGridView dgvPreview { get { return dgvExcel; } }
        private DataGridView dgvHienThi { get { return dgvExcel; } }
        private DataGridView dataGridView1 { get { return dgvExcel; } }
        private DataGridView dgData_Excel { get { return dgvExcel; } }
        private DataGridView dgvXemExcel { get { return dgvExcel; } }
        private DataTable dtDuLieuExcel;
        private DataTable dtbMDB { get { return dtDuLieuExcel; } }
        private DataTable dt { get { return dtDuLieuExcel; } }
        private DataTable dataTableMSSV { get { return dtDuLieuExcel; } }
        private DataTable dt_ListHop { get { return dtDuLieuExcel; } }

        // The file boxes: the workbook, the map database, and the owner code of an added parcel.
        private TextBox txtTenFileExcel { get { return txtFileNameEXCEL; } }
        private TextBox txtPathExcel { get { return txtFileNameEXCEL; } }
        private TextBox txtPhanMemCu { get { return txtFileNameBanDo; } }
        private TextBox txtMaCSD { get { return txtMa_CSD; } }
        // The database picked last (GDS or map) is the one ConnectMDB reads.
        private string strConStr { get { return stTemp; } set { stTemp = value; } }

        // The check boxes beside the buttons that read them.
        private CheckBox ck_Dong_Duag { get { return chkCapNhatDaDk; } }
        private CheckBox chkXoaTruocKhiXuLy { get { return chkCapNhatLoaiDon; } }
        private CheckBox chkCapNhatMDSD { get { return chkDaDangKy; } }
        private CheckBox chkDuDieuKienCapGiay { get { return chkDuDKCG; } }
        private CheckBox chkXoaKhoangTrangSoPH { get { return chkCapNhatSoPH; } }
        private CheckBox chkCapNhatNguonGocVietTat { get { return chkCapNhatNguonGocTat; } }
        private CheckBox chkCapNhatNguonGocChiTiet { get { return chkCapNhatNNChiTiet; } }

        // label4 (hidden) holds the commune, district and province that end an address here.
        private Label lbChuoiHuyen { get { return label4; } }
        // The number of parcels left out of the signed list; the built copy does not show it.
        private Label lblSoBan = new Label();
        private IContainer componentContainer { get { return components; } }

        // The program's database, under each piece's name.
        private ProcessData clsQuestion = new ProcessData();
        private ProcessData myLIS = new ProcessData();
        private ProcessData oOraConn = new ProcessData();
        private ProcessData oPro = new ProcessData();
        private ProcessData p = new ProcessData();
        private ProcessData Global = new ProcessData();
        private ProcessData procdata = new ProcessData();
        private ProcessData data_Access = new ProcessData();
        private ProcessData g_ProcessData = new ProcessData();
        private ProcessData oProcessDB = new ProcessData();

        // SQL text and the tables read, as each piece names them.
        private string strsql1;
        private string mySQL;
        private string SqlString;
        private string sSQL;
        private string sql;
        private string _str;
        private string g_strSQL;
        private string strQuery;
        private DataTable oDataTable;
        private DataTable _datable;
        private DataTable dtbCSDOld;
        private DataTable dtDanhSach;
        private DataTable oDataExcel;
        private DataTable g_oDataTable;
        private int intDem;
        private int k;
        private int i_DIADANH_ID;
        // The kind of dossier of the other software; no piece sets it, so the combined
        // residential code is always ODT.
        private string strLoaiHoSo = "";
        private string g_strLoaiHS = "";

        // Lookups in the program's own tables and text conversion.
        private TraCuuPhanMemKhac clsRes = new TraCuuPhanMemKhac();
        private TraCuuPhanMemKhac fun = new TraCuuPhanMemKhac();
        private TraCuuPhanMemKhac c10 = new TraCuuPhanMemKhac();
        private TraCuuPhanMemKhac clsTraCuu = new TraCuuPhanMemKhac();
        private TraCuuPhanMemKhac clsChuyenFont = new TraCuuPhanMemKhac();
        private TraCuuPhanMemKhac clsFunc = new TraCuuPhanMemKhac();
        private TraCuuPhanMemKhac g_Function = new TraCuuPhanMemKhac();
        private TraCuuPhanMemKhac g_ArrDataSub = new TraCuuPhanMemKhac();
        private TraCuuPhanMemKhac cbbSoPhatHanh = new TraCuuPhanMemKhac();
    }
}
