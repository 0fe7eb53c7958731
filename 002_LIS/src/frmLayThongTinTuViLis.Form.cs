/*
 * Lays out the ViLis import screen as stacked groups (server and database, account, commune code,
 * parcel filter, actions) and gives several names to one set of fields and helpers, so every
 * import routine reads the same dataset, database and progress bar. Before parcels are copied, the
 * commune code is turned into the server's XaID and name, and saveVILISToMELLAZA_MaSo_4 stores the
 * id and the address suffixes before it runs ExGDT.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    // The designer of the ViLis import screen, and the names its pieces (each from another version) use for the
    // helpers of frmLayThongTinTuViLis.cs: one server reader (RunSelectCommand), one local database (proDataMain),
    // one progress bar.
    public partial class frmLayThongTinTuViLis
    {
        /// <summary>
        /// Each control is assigned to its field inside the FormLayout call, so every field is set
        /// once this returns; pBar and progressBar then refer to the same bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = FormLayout.Column(this);
            var top = FormLayout.Group(pnlMain, this.pnlTop = new Panel(), "pnlTop");
            FormLayout.Add(top, this.txtTenTinhLis = new Label(), "txtTenTinhLis", "");
            var csdl = FormLayout.Group(pnlMain, this.gbCSDL = new GroupBox(), "gbCSDL", "Cơ sở dữ liệu ViLis");
            FormLayout.Add(csdl, this.lbDBName = new Label(), "lbDBName", "Máy chủ");
            FormLayout.Add(csdl, this.txtDBName = new TextBox(), "txtDBName");
            FormLayout.Add(csdl, this.lbSQLServer = new Label(), "lbSQLServer", "SQL Server");
            FormLayout.Add(csdl, this.txtSQLServer = new TextBox(), "txtSQLServer");
            FormLayout.Add(csdl, this.lbCSDL = new Label(), "lbCSDL", "Cơ sở dữ liệu");
            FormLayout.Add(csdl, this.txtCSDL = new TextBox(), "txtCSDL");
            var tk = FormLayout.Group(pnlMain, this.gbTaiKhoan = new GroupBox(), "gbTaiKhoan", "Tài khoản");
            FormLayout.Add(tk, this.lbSQLUser = new Label(), "lbSQLUser", "Tên đăng nhập");
            FormLayout.Add(tk, this.txtSQLUser = new TextBox(), "txtSQLUser");
            FormLayout.Add(tk, this.lbPassword = new Label(), "lbPassword", "Mật khẩu");
            FormLayout.Add(tk, this.txtPassword = new TextBox { PasswordChar = '*' }, "txtPassword");
            FormLayout.Add(tk, this.rbImportOld = new RadioButton { Checked = true }, "rbImportOld", "Nhập");
            FormLayout.Add(tk, this.rbExportOld = new RadioButton(), "rbExportOld", "Xuất");
            FormLayout.Add(tk, this.btnKetNoi = new MyXPButton(), "btnKetNoi", "Kiểm tra kết nối").Click += cmdConnect_Click;
            var xa = FormLayout.Group(pnlMain, this.gbXa = new GroupBox(), "gbXa", "Xã");
            FormLayout.Add(xa, this.lbMaXa = new Label(), "lbMaXa", "Mã xã");
            FormLayout.Add(xa, this.txtMaXa = new TextBox(), "txtMaXa");
            FormLayout.Add(xa, this.lbXa = new Label(), "lbXa", "");
            var tt = FormLayout.Group(pnlMain, this.gbThucTe = new GroupBox(), "gbThucTe", "Thửa đất");
            FormLayout.Add(tt, this.rbThucTe1 = new RadioButton { Checked = true }, "rbThucTe1", "Tất cả");
            FormLayout.Add(tt, this.rbThucTe2 = new RadioButton(), "rbThucTe2", "Diện tích không lẻ");
            FormLayout.Add(tt, this.rbThucTe3 = new RadioButton(), "rbThucTe3", "Diện tích lẻ");
            var bottom = FormLayout.Group(pnlMain, this.pnlBottom = new Panel(), "pnlBottom");
            FormLayout.Add(bottom, this.btnLayThongTin = new MyXPButton(), "btnLayThongTin", "Lấy thông tin từ ViLis").Click += cmdChuyenDuLieu_Click;
            // Enabled by the VISA licence flag in the constructor (provinces 72, 95, 96); off otherwise.
            FormLayout.Add(bottom, this.btnVISA = new MyXPButton { Enabled = false }, "btnVISA", "Lấy hồ sơ quét").Click += cmdThucHien_Click;
            FormLayout.Add(bottom, this.progressBar = new ProgressBar(), "progressBar");
            this.pBar = this.progressBar;
            this.Text = "Lấy thông tin từ ViLis";
            this.ClientSize = new System.Drawing.Size(700, 560);
            this.FormClosing += frmCapNhatTuMayChuSangChiNhanh_FormClosing;
        }

        /// <summary>
        /// maXa is filled by GetXaCondition and tenXa by CompleteStringVilis; later steps read
        /// whatever the last lookup left here.
        /// </summary>
        string strSQL, sSQL, networkPath2, connectionViLis, maXa, tenXa;
        /// <summary>
        /// These stay empty until saveVILISToMELLAZA_MaSo_4 puts ", " before the commune and
        /// district names; for example, tenXa "Phú Mỹ" becomes ", Phú Mỹ".
        /// </summary>
        string ex_ThanhPho = "", ex_TenHuyen = "";
        /// <summary>
        /// toDanPhoId and strID read this, so they carry the commune id only after
        /// saveVILISToMELLAZA_MaSo_4 has parsed it.
        /// </summary>
        long ex_XaId;
        SqlConnection conn, cnn;
        DataTable dtbTemp, oDataTableFordatasource, oDataTable;

        /// <summary>
        /// These are expression properties, not copies: each access returns the field's current
        /// value, so reassigning proDataMain, oDataSet or progressBar shows through every alias.
        /// </summary>
        ProcessData mdbDiaChinhEx => proDataMain;
        ProcessData pc => proDataMain;
        DataSet dsTemp => oDataSet;
        DataSet ds => oDataSet;
        DataSet oDataset => oDataSet;
        DataSet oDataSetfordatasource => oDataSet;
        ProgressBar pbData => progressBar;
        ProgressBar prbMaNha => progressBar;
        ProgressBar progressBar1 => progressBar;
        /// <summary>
        /// The "area not odd" and "odd area" filter choices.
        /// </summary>
        RadioButton rdTachThua_Khong => rbThucTe2;
        RadioButton rdTachThua_Co => rbThucTe3;
        long toDanPhoId => ex_XaId;
        string strID => ex_XaId.ToString();

        /// <summary>
        /// Returns false for empty text, whitespace, or numbers outside the long range.
        /// </summary>
        static bool IsLong(string s) { long n; return long.TryParse(s, out n); }
        void SQL_GetData(string s) { RunSelectCommand(s); }
        void GetDataSet(string s) { RunSelectCommand(s); }
        void LayDuLieuvilis(string s) { RunSelectCommand(s); }
        void cn_readxml_mdb_dul_full(string s) { RunSelectCommand(s); }
        /// <summary>
        /// Also hands the freshly read dataset to oData, which the other readers here do not do.
        /// </summary>
        void FillDataSet(string s) { RunSelectCommand(s); oData.oDataSet = oDataSet; }
        void Execute_SQL(string s) { RunSelectNonQuery(s); }
        string convertngay(string s) { return nguyenLyLayDuLieu(s); }
        string ConvertDate(string s) { return nguyenLyLayDuLieu(s); }
        string convertNguoi(string s) { return ChuanHoaTen(s); }
        int laymadoituong(string s) { return LoaiDoiTuongID(s); }
        string laymamucdich(string s) { return Get_Ma_MD_ThuaDat(s); }
        string Linhvuc_theoMDSD(string s) { return GetParameterOfLand(s); }
        string MaMucDich_ExGDT(string s) { return GetMucDichSuDung(s); }
        void cvKhoitaoDiaChiThua() { ForDongThap(); }
        void LayThongTinNha() { ForDongThap(); }
        void reCreateMaNhaMaCSD() { GopChuSuDung(); }
        void ChuyenHoSoQuet() { saveVILISToMELLAZA_HoSoQuet(); }

        /// <summary>The server's XaID of a commune code ("0" when the server has none); its name goes to tenXa.</summary>
        string CompleteStringVilis(string strMa)
        {
            // Both lookups use the same code; the name is stored first, and the id is the return
            // value.
            tenXa = GetXaID_SQLTen(strMa);
            return GetXaID_SQL(strMa);
        }

        /// <summary>
        /// Caches the resolved XaID in maXa as well as returning it.
        /// </summary>
        string GetXaCondition(string strMa) { return maXa = CompleteStringVilis(strMa); }

        /// <summary>
        /// Reads the code from the text box at call time.
        /// </summary>
        void CreateTableThuaDatvilis() { saveVILISToMELLAZA_MaSo_4(CompleteStringVilis(txtMaXa.Text)); }

        /// <summary>
        /// Brings the commune's owners, parcels, registrations and certificates from the server (ExGDT), when the
        /// server holds parcels of it. Addresses lose the commune and district names the server appends.
        /// </summary>
        bool saveVILISToMELLAZA_MaSo_4(string strXaID)
        {
            // Returning here leaves ex_XaId and the suffixes as an earlier run set them.
            if (!IsExitsXa(strXaID)) return false;
            ex_XaId = long.Parse(strXaID);
            // These are set before ExGDT so that the import cuts exactly these suffixes from this
            // commune's addresses.
            ex_ThanhPho = ", " + tenXa;
            ex_TenHuyen = ", " + strTenHuyen;
            ExGDT();
            return true;
        }
    }
}
