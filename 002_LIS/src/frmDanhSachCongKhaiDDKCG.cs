/*
 * A Windows Forms window that builds the public list of land parcels eligible for a certificate
 * and then exports it through one of several template writers picked by check boxes. The two build
 * steps run in a fixed order: DanhSoTrangThuTu first stamps every eligible parcel with a page and
 * a running order number, and TaoTrangCuoi then rebuilds the TrangCuoiDSDDKCG2 summary table. That
 * table holds one row per place, plus a total row, and is stamped with the application type chosen
 * by the radio buttons. LayLoaiDonDaTao later reads that stamp back to preselect the radio button
 * and to warn when the user picks a type the stored summary was not built for. All SQL goes
 * through the single shared ProcessData object, and the many alias properties point other names at
 * the same controls and data object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;
using LIS.Components;

namespace LIS
{
    public partial class frmDanhSachCongKhaiDDKCG : Form
    {
        #region khai bao bien
        /// <summary>
        /// Every query in this form goes through this one object: after ConnectDB the caller reads
        /// the result from oDataSet.Tables[0], and DoSQL runs a statement and returns a Boolean.
        /// </summary>
        LIS.Components.ProcessData _processData;
        ThongTinHanhChinh _thongTinHanhChinh;
        #endregion
        #region khai bao tham so
        /// <summary>
        /// These administrative strings are read once, in the constructor, and are not refreshed
        /// while the form stays open.
        /// </summary>
        private String _nguoiKy; 
        private String _chucVu; 
        private String _tenTinhBaoCao;           
        String _nguoiLapBieu;
        String _chucVuNguoiLap;
        String _tenHuyen;
        String _tenTinh;
        /// <summary>
        /// Shared SQL scratch string that each method overwrites before use; LayLoaiDonDangChon
        /// does not touch it, so calling it halfway through building a statement keeps the text
        /// intact.
        /// </summary>
        String _sql;          
        /// <summary>
        /// Holds the most recent query result and is replaced on each pass, so it is only valid
        /// right after the ConnectDB call that filled it.
        /// </summary>
        DataTable _bang;
        #endregion
        /// <summary>
        /// The single open instance handed out by JustOnly; FormClosing sets it back to null so the
        /// next call builds a new window.
        /// </summary>
        public static frmDanhSachCongKhaiDDKCG fForm;

        #region controls
        private LIS.Components.MyXPButton myXPButton1;
        /// <summary>
        /// Read-only aliases that return the designer's controls, so code using either name sees
        /// the same live state.
        /// </summary>
        private RadioButton radioButton_BienDong { get { return optLoaiBienDong; } }
        private RadioButton radioButton_CapDoi { get { return optLoaiCapDoi; } }
        private RadioButton radioButton_CapMoi { get { return optLoaiCapMoi; } }
        private RadioButton radioButton_TatCa { get { return optLoaiTatCa; } }
        private Panel panel1;
        private ProgressBar progressBar1 { get { return prbThucHien; } }
        private Label label_Xa { get { return lblTieuDeForm; } }
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        /// <summary>
        /// Standalone check boxes that are never placed on the form here; their Checked stays false
        /// unless code sets it, as the constructor does for checkBox9 when the province code is
        /// "82".
        /// </summary>
        private CheckBox checkBox5 = new CheckBox();
        private CheckBox checkBox9 = new CheckBox();
        private CheckBox checkBox37 { get { return chkMauSo6; } }
        private Panel panel2;
        private LIS.Components.MyXPButton myXPButton2;
        private Panel panel3;
        private CheckBox checkBox_LangCu { get { return chkMauSo5; } }
        private CheckBox checkBox6 { get { return chkMauSo1; } }
        private ImageList imageList1;
        private GroupBox groupBox1;
        private CheckBox radioButton1 { get { return chkDoiTuongHoGiaDinh; } }
        private RadioButton radioButton2;
        #endregion
        #region names the writer pieces use, pointed at the data object and the controls of the view (.8)
        // .7 (mẫu 06/ĐK)
        ProcessData oDatabase { get { return _processData; } }
        /// <summary>
        /// Scratch fields kept under the names the writer code uses; they are separate from _sql
        /// and _bang.
        /// </summary>
        String oSQL; DataTable dtDDK; int soTam;
        ProgressBar progressBar { get { return prbThucHien; } }
        CheckBox ckNguoiSuDung { get { return chkDoiTuongHoGiaDinh; } }
        CheckBox ckThongTinDayDu { get { return chkNguonGocDayDu; } }
        RadioButton ckTheoThuTu { get { return optXepTheoVan; } }
        RadioButton ckAll { get { return optLoaiTatCa; } }
        RadioButton ckDangKyBienDong { get { return optLoaiBienDong; } }
        /// <summary>
        /// Also standalone and off-form, so both read as unchecked unless code sets them.
        /// </summary>
        CheckBox ckSoLieuChuaChinh = new CheckBox(), chkSoToRiengBiet = new CheckBox();
        /// <summary>
        /// Several place-name aliases return the title label's text, which the constructor fills
        /// with the commune name, so changing that label changes all of them.
        /// </summary>
        String strTenPhuong { get { return label_Xa.Text; } }
        String strTenXa { get { return label_Xa.Text; } }
        String strTenHuyen { get { return _tenHuyen; } }
        String strDiaDanhKy { get { return label_Xa.Text; } }
        String getMaLoaiDon() { return LayLoaiDonDangChon(); }
        // .5 (mẫu 5, file 7)
        ProcessData FDB { get { return _processData; } }
        String strcoma; DataTable dt; int jDem;
        ProgressBar ProgressBar1 { get { return prbThucHien; } }
        CheckBox radCaNhan { get { return chkDoiTuongHoGiaDinh; } }
        RadioButton chkCapLaiCap_Doi { get { return optLoaiCapDoi; } }
        RadioButton chkBienDongDDKCG { get { return optLoaiBienDong; } }
        RadioButton rdThuHoach { get { return optLoaiTatCa; } }
        RadioButton rdDungBanDoCu { get { return optXepTheoVan; } }
        CheckBox radTheoNguonGocTat { get { return chkNguonGocVietTat; } }
        CheckBox chkGhiTinh = new CheckBox();
        String strTinh { get { return _tenTinh; } }
        String strHuyen { get { return _tenHuyen; } }
        String strDiaDanh { get { return label_Xa.Text; } }
        String strLoaiDon_ThuHoach() { return LayLoaiDonDangChon(); }
        // .6 (mẫu 4, file 5)
        ProcessData sv { get { return _processData; } }
        String sSql; DataTable tbWord; int iG;
        String tenxa { get { return label_Xa.Text; } }
        String tenDonViHanhChinh { get { return label_Xa.Text; } }
        RadioButton rdbDKBD { get { return optLoaiBienDong; } }
        RadioButton ckb_CapLai { get { return optLoaiCapDoi; } }
        RadioButton rdbAll { get { return optLoaiTatCa; } }
        RadioButton rdbSapXep { get { return optXepTheoVan; } }
        CheckBox rdbSoNguonGoc { get { return chkNguonGocDayDu; } }
        CheckBox rdb7dong = new CheckBox();
        String GetLoaiDon() { return LayLoaiDonDangChon(); }
        // .Designer.cs (mẫu 2 and 3)
        ProcessData thongtinConnectDB { get { return _processData; } }
        String sqlText; DataTable dataSetDDKCG; int SoLuu;
        ProgressBar pb1 { get { return prbThucHien; } }
        CheckBox rbDSDDKCGho { get { return chkDoiTuongHoGiaDinh; } }
        CheckBox cbNguonGocDayDu { get { return chkNguonGocDayDu; } }
        CheckBox rbMauSo2 { get { return chkMauSo3; } }
        RadioButton rbSapXepRieng { get { return optXepTheoVan; } }
        RadioButton rbDSDDKCGall { get { return optLoaiTatCa; } }
        RadioButton rbCapGiayLan1 { get { return optLoaiCapDoi; } }
        RadioButton rbBienDong { get { return optLoaiBienDong; } }
        CheckBox rbThuaTromBao = new CheckBox();
        String TenDiaDanh { get { return label_Xa.Text; } }
        String MaXa_TenXa { get { return label_Xa.Text; } }
        String MaTinh_TenTinh { get { return _tenTinh; } }
        String CapGiayLan1() { return LayLoaiDonDangChon(); }
        // .3 (older list, DSDuDieuKien.xls)
        ProcessData m_Connection { get { return _processData; } }
        String strSQL; int j1;
        String strTenTinh { get { return _tenTinh; } }
        CheckBox chkCheckNguonGocTat { get { return chkNguonGocVietTat; } }
        RadioButton rdoBienDong { get { return optLoaiBienDong; } }
        RadioButton rdoCapDoi { get { return optLoaiCapDoi; } }
        #endregion
        /// <summary>
        /// Progress counter kept as a field, so it carries across both numbering passes, the
        /// summary rebuild and repeated clicks rather than restarting at zero.
        /// </summary>
        int _demTienTrinh = 0;
        private String _fileName = null;
        private IContainer components = null;

        /// <summary>
        /// Loads the commune, district and province names and the signer details, then preselects
        /// the application type from the stored summary and applies template defaults for two
        /// province codes.
        /// </summary>
        public frmDanhSachCongKhaiDDKCG()
        {
            InitializeComponent();
            _processData = new LIS.Components.ProcessData();
            _thongTinHanhChinh = new ThongTinHanhChinh();
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;
            progressBar1.Step = 1;
            // The connection is opened explicitly for the ThongTinHanhChinh reads below and closed
            // right after them; the ConnectDB and DoSQL calls that follow run only after that
            // Close.
            _processData.OpenConnect();
            label_Xa.Text = _thongTinHanhChinh.LayTenXa(_processData.oConnect);
            _tenHuyen = _thongTinHanhChinh.LayTenHuyen(_processData.oConnect);
            _tenTinh = _thongTinHanhChinh.LayTenTinh(_processData.oConnect);
            _nguoiKy = _thongTinHanhChinh.LayNguoiKy(_processData.oConnect);
            _chucVu = _thongTinHanhChinh.LayChucVu(_processData.oConnect);
            _tenTinhBaoCao = _thongTinHanhChinh.LayTenTinh(_processData.oConnect);
            _nguoiLapBieu = _thongTinHanhChinh.LayNguoiLapBieu(_processData.oConnect);
            _chucVuNguoiLap = _thongTinHanhChinh.LayChucVuNguoiLap(_processData.oConnect);
            _processData.oConnect.Close();
            // Runs a query for the distinct non-blank place names on ThuaDat, leaving the result
            // in the shared oDataSet.
            _sql = "Select DISTINCT Dia_Danh from ThuaDat Where  Dia_Danh <> \" \" and Dia_Danh is not null order by Dia_Danh   ";
            _processData.ConnectDB(_sql);            
            // When the stored type is "3", or the summary table is empty, none of these three
            // match, and the radio buttons keep their designer state.
            if (LayLoaiDonDaTao() == "2") radioButton_BienDong.Checked = true;
            if (LayLoaiDonDaTao() == "1") radioButton_CapDoi.Checked = true;
            if (LayLoaiDonDaTao() == "0") radioButton_CapMoi.Checked = true;
            // For province code "82" the 06/ĐK and model 5 templates are unticked; for "40" model
            // 5 is ticked; any other code keeps the designer defaults.
            if (GlobalDefining.strMaTinh == "82") { checkBox37.Checked = false; checkBox9.Checked = true; checkBox5.Checked = false;
                checkBox_LangCu.Checked = false;
            }
            if (GlobalDefining.strMaTinh == "40") { checkBox37.Checked = false; checkBox9.Checked = false; checkBox5.Checked = false;
                checkBox_LangCu.Checked = true;
            }
        }
        //Load form
        public static frmDanhSachCongKhaiDDKCG JustOnly()
        {
            // Returns the existing window if one is open, so repeated menu calls reuse it instead
            // of opening a second copy.
            if (fForm == null)
                fForm = new frmDanhSachCongKhaiDDKCG();
            return fForm;
        }
        #region danh sach cong khai nguoi su dung dat co giay chung nhan

        private void frmDanhSachCongKhaiDDKCG_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }
        #endregion

        #region các ham

        /// <summary>
        /// Reads LoaiDon from the first row of the stored summary and falls back to "3" when there
        /// are no rows or the value is empty; TaoTrangCuoi writes the same LoaiDon into every row,
        /// so the first row stands for all of them.
        /// </summary>
        private String LayLoaiDonDaTao() 
        {   string _loai = "3";
            _sql = " Select DISTINCT LoaiDon from TrangCuoiDSDDKCG2";
            _processData.ConnectDB(_sql);
            if (_processData.oDataSet.Tables.Count > 0 && _processData.oDataSet.Tables[0].Rows.Count > 0)
            {
                if (_processData.oDataSet.Tables[0].Rows[0]["LoaiDon"].ToString() != String.Empty)
                {
                    _loai = _processData.oDataSet.Tables[0].Rows[0]["LoaiDon"].ToString();
                }
            }
            return _loai;
        }
        /// <summary>
        /// Maps the checked radio button to a type code: 2 for change, 0 for new, 1 for reissue or
        /// exchange, and 3 when none of those three is checked, which covers "all".
        /// </summary>
        private String LayLoaiDonDangChon()
        {
            String _loai = "3";
            if (radioButton_BienDong.Checked) _loai = "2";
            if (radioButton_CapMoi.Checked) _loai = "0";
            if (radioButton_CapDoi.Checked) _loai = "1";
            return _loai;
        }
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b; null yields an empty string.
        /// </summary>
        private static String EscapeSql(String value)
        {
            if (value == null) return String.Empty;
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Numbering must run before the summary rebuild; the progress bar is reset afterwards
        /// because the shared counter may leave it partly filled.
        /// </summary>
        private void TaoDanhSach_Click(object sender, EventArgs e)
        {
            DanhSoTrangThuTu();
            TaoTrangCuoi();
            progressBar1.Value = 0;
            MessageBox.Show("Đã tạo xong danh sách đủ điều kiện cấp giấy !", GlobalDefining.messCaption);
        }
        #endregion
        /// <summary>
        /// Numbers eligible parcels in two independent runs, household owners (VietTat 'GDC') first
        /// and all other owners second; each run restarts at page 1 and order number 1 and writes
        /// into the same ThuaDat columns.
        /// </summary>
        private void DanhSoTrangThuTu()
        {
            // The page counter starts at 2, so page 1 takes 13 parcels and every later page 16:
            // rows 1–13 count 3–15; row 14 reaches 16, resets to 0 and opens page 2, which holds
            // counts 0–15 (rows 14–29); row 30 opens page 3.
            int _TuTrang = 1, _SoThua = 2, _ThuTu = 0, _SoThuaMotTrang = 15;            

            // Clears the page and order of every ThuaDat row, with no WHERE clause, so parcels
            // left out of both runs below end up at 0.
            _sql = "Update Thuadat set TrangDDKCG = 0 , ThuTuDSDDKCG = 0 ";
            _processData.DoSQL(_sql);   
            if (radioButton_TatCa.Checked)            
            {
                _sql = "Select SH_BD, Ma_Thua, a.Ma_CSD from CHUSD a, THUADAT b, DTSD c ";
                _sql += " Where a.Ma_CSD = b.Ma_CSD  and a.Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "'   and c.Ma_DTSD = a.Ma_DTSD ";
                // Abs(...) = 1 accepts a stored true as either -1 or 1, which covers Jet's -1 for
                // yes/no fields.
                _sql += " And Abs(DN) = 1 And Abs(DuDieuKienCapGiay) = 1  ";
                _sql += " and c.VietTat = 'GDC' ";
                // Grouping removes duplicate rows produced by the joins, and the columns used in
                // ORDER BY are listed in GROUP BY because a grouped query can only sort by grouped
                // columns.
                _sql += " Group by  SH_BD, Ma_Thua, a.Ma_CSD , Ma_MDSD ";
                _sql += " ,Dia_danh, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD, SoGCN ";
                // Val(SoGCN) sorts certificate numbers as numbers, so "9" comes before "10"
                // instead of after it as text.
                _sql += " ORDER BY  codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD, a.Ma_CSD , Dia_danh, val(SoGCN), SH_BD, Ma_Thua ";

            }
            else
            {
                _sql = "Select SH_BD, Ma_Thua, a.Ma_CSD from CHUSD a, THUADAT b, DTSD c ";
                _sql += " Where a.Ma_CSD = b.Ma_CSD  and a.Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "'   and c.Ma_DTSD = a.Ma_DTSD ";
                _sql += " And Abs(DN) = 1 And Abs(DuDieuKienCapGiay) = 1  ";
                _sql += " and c.VietTat = 'GDC' ";
                // The type code is appended unquoted as a number; in the "all" case this branch is
                // not taken, so code 3 never reaches the filter.
                _sql += " and LoaiDon = " + LayLoaiDonDangChon();
                _sql += " Group by  SH_BD, Ma_Thua, a.Ma_CSD , Ma_MDSD ";
                _sql += " ,Dia_danh, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD, SoGCN ";
                _sql += " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD, a.Ma_CSD , Dia_danh,Val(SoGCN), SH_BD, Ma_Thua ";
            }
            _processData.ConnectDB(_sql);
            if (_processData.oDataSet.Tables.Count > 0)
            {
                _bang = _processData.oDataSet.Tables[0];
                _SoThua = 2; _SoThuaMotTrang = 15; _TuTrang = 1; _ThuTu = 0;
                foreach (DataRow row in _bang.Rows)
                {
                    _SoThua++; _ThuTu++;
                    // The reset to 0 rather than 1 is what gives later pages 16 rows against 13 on
                    // the first.
                    if (_SoThua > _SoThuaMotTrang)
					{    
						_SoThua = 0;
						_TuTrang++;
    
					}
                    _sql = "Update Thuadat set TrangDDKCG = " + _TuTrang + " , ThuTuDSDDKCG = " + _ThuTu;
                    // SH_BD and Ma_Thua go in unquoted as numbers and, together with the commune
                    // code, pick the one parcel to stamp.
                    _sql += "   Where  SH_BD = " + row["SH_BD"].ToString() + "  and Ma_Thua = " + row["Ma_Thua"].ToString() + " and Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "'";
                    Boolean ccc = _processData.DoSQL(_sql);
                    _demTienTrinh++;
                    // The bar runs from 0 to 100 in steps of 1, so the counter wraps after 101
                    // steps and the bar starts filling again instead of staying full.
                    if (_demTienTrinh > 100)
                    {
                        _demTienTrinh = 0;
                        progressBar1.Value = 0;
                    }

                    progressBar1.PerformStep();
                   
                }
            }

            // Second run for owners other than 'GDC', with the same eligibility, type filter and
            // sort order as the first.
            _sql = "Select SH_BD, Ma_Thua, a.Ma_CSD from CHUSD a, THUADAT b, DTSD c ";
            _sql += " Where a.Ma_CSD = b.Ma_CSD  and a.Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "'   and c.Ma_DTSD = a.Ma_DTSD ";
            _sql += " And Abs(DN) = 1 And Abs(DuDieuKienCapGiay) = 1  ";            
            _sql += " and c.VietTat <> 'GDC' ";
            if (!radioButton_TatCa.Checked) _sql += " and LoaiDon = " + LayLoaiDonDangChon();
            _sql += " Group by  SH_BD, Ma_Thua, a.Ma_CSD , Ma_MDSD ";
            _sql += " ,Dia_danh, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD, SoGCN ";
            _sql += " ORDER BY  codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD, a.Ma_CSD ,Dia_danh, val(SoGCN), SH_BD, Ma_Thua ";
            _processData.ConnectDB(_sql);
            if (_processData.oDataSet.Tables.Count > 0)
            {
                _bang = _processData.oDataSet.Tables[0];
                // Page and order numbers restart here, so both groups have their own page 1 and
                // their own order number 1.
                _SoThua = 2;  _TuTrang = 1; _ThuTu = 0;
                foreach (DataRow row in _bang.Rows)
                {
                    _SoThua++; _ThuTu++; _SoThuaMotTrang = 15;
                    if (_SoThua > _SoThuaMotTrang)
                    {
                        _SoThua = 0;
                        _TuTrang++;

                    }
                    _sql = "Update Thuadat set TrangDDKCG = " + _TuTrang + " , ThuTuDSDDKCG = " + _ThuTu;
                    _sql += "   Where  SH_BD = " + row["SH_BD"].ToString() + "  and Ma_Thua = " + row["Ma_Thua"].ToString() + " and Ma_Xa = '" + EscapeSql(GlobalDefining.strMaXa) + "'";
                    _processData.DoSQL(_sql);
                    _demTienTrinh++;
                    if (_demTienTrinh > 100)
                    {
                        _demTienTrinh = 0;
                        progressBar1.Value = 0;
                    }
                    progressBar1.PerformStep();
                }
            }
        }
        /// <summary>
        /// Rebuilds the summary table: one row per place with counts of owners and parcels and the
        /// total area, then a grand-total row, all stamped with the current type.
        /// </summary>
        private void TaoTrangCuoi()
         {
            //create TrangCuoiDSDDKCG2
            _processData.DoSQL("Drop table TrangCuoiDSDDKCG2");
            // The drop above clears the previous summary, and its return value is not checked.
            // SELECT INTO then recreates the table, counting each owner once per place and commune
            // because the inner queries group by Ma_CSD; SoThua is filled with 0 and corrected
            // below.
            _sql = " Select *  into TrangCuoiDSDDKCG2 From (SELECT Dia_Danh, Ma_Xa, count(Ma_CSD) AS SoChu, 0 As SoThua  ";
            _sql += " From (";
            // Owners with Ma_DTSD other than '1' are all put under one fixed label, so each
            // commune gets a single row for them instead of one per place.
            _sql += " SELECT a.Ma_CSD, 'C¸c tæ chøc' As Dia_Danh, a.Ma_Xa";
            _sql += " FROM ChuSD AS a, ThuaDat AS b";
            _sql += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=1 and  Ma_DTSD <> '1'";
            if (!radioButton_TatCa.Checked) _sql += " and LoaiDon = " + LayLoaiDonDangChon();
            _sql += " GROUP BY  a.Ma_CSD, a.Ma_Xa ";
            _sql += " UNION SELECT a.Ma_CSD, Dia_Danh, a.Ma_Xa";
            _sql += " FROM ChuSD AS a, ThuaDat AS b";
            _sql += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=1 and  Ma_DTSD = '1'";
            if (!radioButton_TatCa.Checked) _sql += " and LoaiDon = " + LayLoaiDonDangChon();
            _sql += " GROUP BY Dia_Danh, a.Ma_CSD, a.Ma_Xa";
            _sql += " ORDER BY Dia_Danh )";
            _sql += " GROUP BY Dia_Danh, Ma_Xa )";
            Boolean result = _processData.DoSQL(_sql);
            // SELECT INTO only creates the selected columns, so the type, area and order columns
            // are added afterwards as nullable.
            _sql = "alter table TrangCuoiDSDDKCG2  add LoaiDon Number null";
            _processData.DoSQL(_sql);
            _sql = "alter table TrangCuoiDSDDKCG2  add DienTich Double null";
            _processData.DoSQL(_sql);
            _sql = "alter table TrangCuoiDSDDKCG2  add SoThuTu Number null";
            _processData.DoSQL(_sql);
            // This stamp is what LayLoaiDonDaTao reads back, and the radio handlers compare it
            // with the user's choice.
            _sql = "Update TrangCuoiDSDDKCG2 set LoaiDon = " + LayLoaiDonDangChon();
            _processData.DoSQL(_sql);
            // Counts parcels and sums area with the same split and filters as the owner counts, so
            // each result row lines up with one summary row by place and commune.
            _sql = "SELECT count(Ma_Thua) AS SoThua, sum(Dien_Tich) AS DienTich, 'C¸c tæ chøc' As Dia_Danh, a.Ma_Xa";
            _sql += " FROM ChuSD AS a, ThuaDat AS b ";
            _sql += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=1 and Ma_DTSD <> '1'";
            if (!radioButton_TatCa.Checked) _sql += " and LoaiDon = " + LayLoaiDonDangChon();
            _sql += " GROUP BY  a.Ma_Xa ";
            _sql += " UNION SELECT count(Ma_Thua) AS SoThua, sum(Dien_Tich) AS DienTich, Dia_Danh, a.Ma_Xa";
            _sql += " FROM ChuSD AS a, ThuaDat AS b ";
            _sql += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=1 and Ma_DTSD = '1'";
            if (!radioButton_TatCa.Checked) _sql += " and LoaiDon = " + LayLoaiDonDangChon();
            _sql += " GROUP BY Dia_Danh, a.Ma_Xa ";
            _sql += " ORDER BY Dia_Danh ";
            // Running order number given to the summary rows, in the Dia_Danh order of the query.
            int _i = 1;
            _processData.ConnectDB(_sql);
            if (_processData.oDataSet.Tables.Count > 0)
            {
                _bang = _processData.oDataSet.Tables[0];
                foreach (DataRow row in _bang.Rows)
                {
                    _sql = "Update TrangCuoiDSDDKCG2 set SoThua = " + row["SoThua"].ToString();
                    // A null sum is written as SQL Null, and other sums use the invariant culture
                    // so the decimal separator is always a point, for example 12.5 rather than
                    // 12,5.
                    _sql += ", DienTich = " + (row["DienTich"] == DBNull.Value ? "Null"
                            : Convert.ToDouble(row["DienTich"]).ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _sql += ", SoThuTu = " + _i ;
                    // The row is matched by Dia_Danh and Ma_Xa.
                    _sql += "  Where Dia_Danh = '" + EscapeSql(row["Dia_Danh"].ToString()) + "'";
                    _sql += " and Ma_Xa = '" + EscapeSql(row["Ma_Xa"].ToString()) + "'";
                    Boolean zz = _processData.DoSQL(_sql);
                    _demTienTrinh++;
                    _i++;
                    if (_demTienTrinh > 100)
                    {
                        _demTienTrinh = 0;
                        progressBar1.Value = 0;
                    }
                    progressBar1.PerformStep();
                }
            }
            // update tong cong
            _sql = "select sum(SoChu) as sc, sum(SoThua) as st, sum(DienTich) as dt ";
            // A sum with no GROUP BY returns exactly one row, so the loop below adds one total
            // row.
            _sql += " From TrangCuoiDSDDKCG2  ";
            _processData.ConnectDB(_sql);
            if (_processData.oDataSet.Tables.Count > 0)
            {
                _bang = _processData.oDataSet.Tables[0];
                foreach (DataRow row in _bang.Rows)
                {
                    _sql = "Insert into TrangCuoiDSDDKCG2(SoThuTu, Dia_Danh, Ma_Xa, SoThua, SoChu, LoaiDon, DienTich) " ;
                    // The total row gets a fixed order value of 99 and a fixed label, rather than
                    // the next running number; its values are written as quoted literals.
                    _sql += " Values ( '99', 'Tæng céng', '" +  EscapeSql(GlobalDefining.strMaXa) + "'" ;
                    _sql += ", '" + row["st"].ToString() + "'";
                    _sql += ", '" + row["sc"].ToString() + "'";
                    _sql += ",'" + LayLoaiDonDangChon() + "'";
                    _sql += ", '" + row["dt"].ToString() + "')";
                    _processData.DoSQL(_sql);
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires for the button losing the check as well as the one gaining it, so
        /// only the newly checked button's handler warns when the stored summary was built for
        /// another type.
        /// </summary>
        private void radioButton_CapMoi_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_CapMoi.Checked)
            {
                if (LayLoaiDonDaTao() != "0")
                {
                    MessageBox.Show("Vui lòng tạo thông tin đủ điều kiện cấp mới giấy chứng nhận trước khi mở danh sách !", GlobalDefining.messCaption);
                }
            }
        }

        private void radioButton_CapDoi_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_CapDoi.Checked)
            {
                if (LayLoaiDonDaTao() != "1")
                {
                    MessageBox.Show("Vui lòng tạo thông tin đủ điều kiện cấp lại, cấp đổi giấy chứng nhận trước khi mở danh sách !", GlobalDefining.messCaption);
                }
            }
        }

        private void radioButton_BienDong_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_BienDong.Checked)
            {
                if (LayLoaiDonDaTao() != "2")
                {
                    MessageBox.Show("Vui lòng tạo thông tin đủ điều kiện cấp biến động giấy chứng nhận trước khi mở danh sách !", GlobalDefining.messCaption);
                }
            }
        }

        /// <summary>
        /// "All" matches a stored "3", which LayLoaiDonDaTao also returns for an empty summary, so
        /// this warning shows only when the summary was built for one specific type.
        /// </summary>
        private void radioButton_TatCa_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_TatCa.Checked)
            {
                if (LayLoaiDonDaTao() != "3")
                {
                    MessageBox.Show("Vui lòng tạo thông tin đủ điều kiện cấp giấy chứng nhận trước khi mở danh sách !", GlobalDefining.messCaption);
                }
            }
        }

        private void XuatDanhSach_Click(object sender, EventArgs e)
        {
            // Creates a folder named after the commune code under the application folder before
            // any writer runs.
            String _thumuc = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            if (!Directory.Exists(_thumuc))
            {
                Directory.CreateDirectory(_thumuc);
            }
                // Exports without rebuilding. When more than one template is ticked, 06/ĐK wins,
                // then model 5, then model 1, and the default writer runs if none is ticked.
                if (checkBox37.Checked)
                {
                    btnTaoCVDK_Click();
                }
                else
                {
                    if (checkBox_LangCu.Checked)
                    {
                        sbXuatDuLieu_Click();
                    }
                    else
                    {
                        if (checkBox6.Checked)
                        {
                            tuDanhSachDuDieuKienCapGCNSangExcel();
                        }
                        else { CreateExcelFile_NormalCopies(); }
                    }
                }
        }

        /// <summary>
        /// Numbers the eligible list and rebuilds its closing summary, then writes it in the
        /// template ticked, the same file btnOpenDanhSach opens: 06/ĐK, model 4 (file 5), model 5
        /// (file 7), else models 2/3.
        /// </summary>
        private void btnDSExcel_Click(object sender, EventArgs e)
        {
            String _thumuc = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            if (!Directory.Exists(_thumuc))
            {
                Directory.CreateDirectory(_thumuc);
            }
            // Rebuilds the numbering and the summary before writing, so the export matches the
            // type selected now.
            DanhSoTrangThuTu();
            TaoTrangCuoi();
            progressBar1.Value = 0;
            // The priority here runs the other way to XuatDanhSach_Click: model 1 first, then
            // model 5, then 06/ĐK, so ticking several boxes can pick a different writer in each
            // handler.
            if (checkBox6.Checked) tuDanhSachDuDieuKienCapGCNSangExcel();
            else if (checkBox_LangCu.Checked) sbXuatDuLieu_Click();
            else if (checkBox37.Checked) btnTaoCVDK_Click();
            else CreateExcelFile_NormalCopies();
        }

    }
}
